using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>Model for TaxTransBills search inputs. Contains mapping or user START and END search criteria </summary>
    public partial class TaxTransBills_Search
    {
        #region class propertes

        #if REPEAT // built in TaxTransBills_Search.cs
        public string SysDataSP { private get; set; } = "sp_TaxTransBills_Search";
        #endif

        #endregion

        #region START values

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "TaxTransPayeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> TaxTransPayeeFK_1 { get; set; }

        [Display(Name = "CustomerEmailFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CustomerEmailFK_1 { get; set; }

        [Display(Name = "InvoiceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> InvoiceDate_1 { get; set; }

        [Display(Name = "InvoiceAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> InvoiceAmount_1 { get; set; }

        [Display(Name = "InvoiceRef")]
        [MaxLength(50)]
        public string InvoiceRef_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        #endregion

        #region END values

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "TaxTransPayeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTransPayeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> TaxTransPayeeFK_2 { get; set; }

        [Display(Name = "CustomerEmailFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerEmailFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CustomerEmailFK_2 { get; set; }

        [Display(Name = "InvoiceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "InvoiceDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> InvoiceDate_2 { get; set; }

        [Display(Name = "InvoiceAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "InvoiceAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> InvoiceAmount_2 { get; set; }

        [Display(Name = "InvoiceRef")]
        [MaxLength(50)]
        public string InvoiceRef_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        #endregion

        /// <summary>Building sql string for stored procedure </summary>
        /// <returns>returns string</returns>
        public string Search()
        {
            string s = "";
            s += "Exec " + SysDataSP;
            s += " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0");
            s += ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"));

            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(TaxTransPayeeFK_1?.ToString(), true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(TaxTransPayeeFK_2?.ToString(), true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerEmailFK_1?.ToString(), true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerEmailFK_2?.ToString(), true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString((InvoiceDate_1)));
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString((InvoiceDate_2)));
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRef_1, false);
            s += ", " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false);

            return s;
        }



    }
}
