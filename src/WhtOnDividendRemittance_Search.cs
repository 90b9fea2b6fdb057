using System.Globalization;
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria as from/to pairs: each _1 property is the start of a range and the matching
    /// _2 property is its end. Binding excludes SysDataSP so posted form values can never set the
    /// procedure name; only code can change it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class WhtOnDividendRemittance_Search
    {
        /// <summary>
        /// Checks that the entered text contains digits only, so a minus sign or decimal point is
        /// rejected.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WhtOnDividendFK")]
        public int? WhtOnDividendFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_1 { get; set; }

        /// <summary>
        /// Shown with two decimals in both display and edit mode, so 12.5 appears as 12.50.
        /// </summary>
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? AmountPaid_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValueDate")]
        public DateTime? ValueDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }

        /// <summary>
        /// Longer text fails validation before it reaches Search.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_1 { get; set; }

        /// <summary>
        /// Each _2 bound is checked against its _1 bound, so an end below its start is rejected.
        /// For example, EntryID_1 = 10 with EntryID_2 = 5 fails.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WhtOnDividendFK")]
        [GenericCompare(CompareToPropertyName = "WhtOnDividendFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WhtOnDividendFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        [GenericCompare(CompareToPropertyName = "TaxAuthorityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuthorityFK_2 { get; set; }

        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountPaid_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValueDate")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }

        private string _SysDataSP = "SP_GetWHT_Div_Rem";
        public string SysDataSP
        { 
            // Only this class can read the procedure name, but outside code can set it.
            private get
            {
                return _SysDataSP;
            } 
            set
            { 
                this._SysDataSP = value; 
            } 
        }

        #if REPEAT // built in WhtOnDividendRemittance.cs
        public string Search()
        {
            // The request is built by string concatenation, so every value placed in it must
            // already be JSON-ready: numbers and dates go through valNull, and text first goes
            // through JsonText. SessionData carries the user's entry ID and session ID read from
            // the session.
            return 
            "{\"Op\":\"SRH\",\"SysDataSP\":\"" + SysDataSP + "\",\"SessionData\":[" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "int") + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID, "int") + "],\"Params\":[{" +
            "\"SrchCol\":\"EntryID\",\"Start\":" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + ",\"End\":" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + "}," + 
            "{\"SrchCol\":\"WhtOnDividendFK\",\"Start\":" + MyCode.Utils.valNull(this.WhtOnDividendFK_1.ToString(), true) + ",\"End\":" + MyCode.Utils.valNull(this.WhtOnDividendFK_2.ToString(), true) + "}," + 
            "{\"SrchCol\":\"TaxAuthorityFK\",\"Start\":" + MyCode.Utils.valNull(this.TaxAuthorityFK_1.ToString(), true) + ",\"End\":" + MyCode.Utils.valNull(this.TaxAuthorityFK_2.ToString(), true) + "}," + 
            "{\"SrchCol\":\"AmountPaid\",\"Start\":" + MyCode.Utils.valNull(this.AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",\"End\":" + MyCode.Utils.valNull(this.AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "}," + 
            "{\"SrchCol\":\"CurrencyFK\",\"Start\":" + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true) + ",\"End\":" + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true) + "}," + 
            "{\"SrchCol\":\"TransDate\",\"Start\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_1))  + ",\"End\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_2))  + "}," + 
            "{\"SrchCol\":\"ValueDate\",\"Start\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ValueDate_1))  + ",\"End\":" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ValueDate_2))  + "}," + 
            "{\"SrchCol\":\"BankAccountFK\",\"Start\":" + MyCode.Utils.valNull(this.BankAccountFK_1.ToString(), true) + ",\"End\":" + MyCode.Utils.valNull(this.BankAccountFK_2.ToString(), true) + "}," + 
            "{\"SrchCol\":\"PaymentRef\",\"Start\":" + MyCode.Utils.valNull(JsonText(this.PaymentRef_1), false) + "}," + 
            "{\"SrchCol\":\"ReceiptRef\",\"Start\":" + MyCode.Utils.valNull(JsonText(this.ReceiptRef_1), false) + "}," + 
            "{\"SrchCol\":\"PaidBy\",\"Start\":" + MyCode.Utils.valNull(this.PaidBy_1.ToString(), true) + ",\"End\":" + MyCode.Utils.valNull(this.PaidBy_2.ToString(), true) + "}]}";
        }
        #endif

        /// <summary>
        /// Escapes text for use inside a JSON string without adding the surrounding quotes. For
        /// example, a"b becomes "a\"b" from JsonConvert.ToString, and trimming the first and last
        /// characters leaves a\"b.
        /// </summary>
        private static string JsonText(string value)
        {
            // Null stays null rather than becoming an empty quoted string.
            if (value == null) return null;
            string quoted = JsonConvert.ToString(value);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
