using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MembershipNoncorporateBillingPayments_Search
    {
        private string _SysDataSP = "[GetPostMembershipsArea]";
        public MembershipNoncorporateBillingPayments_Search()
        {
        }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "MembershipNoncorporateBillingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> MembershipNoncorporateBillingFK_1 { get; set; }
        [Display(Name = "TransDate")]

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> TransDate_1 { get; set; }
        [Display(Name = "ValueDate")]

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ValueDate_1 { get; set; }
        [Display(Name = "BankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BankAccountFK_1 { get; set; }
        [Display(Name = "Amount")]

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Amount_1 { get; set; }
        [Display(Name = "PaymentRef")]

        [MaxLength(50)]
        public string PaymentRef_1 { get; set; }
        [Display(Name = "ReceiptRef")]

        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK_1 { get; set; }
        [Display(Name = "PaidBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PaidBy_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "MembershipNoncorporateBillingFK")]
        [GenericCompare(CompareToPropertyName = "MembershipNoncorporateBillingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> MembershipNoncorporateBillingFK_2 { get; set; }
        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> TransDate_2 { get; set; }
        [Display(Name = "ValueDate")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ValueDate_2 { get; set; }
        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BankAccountFK_2 { get; set; }
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Amount_2 { get; set; }
        [Display(Name = "PaymentRef")]

        [MaxLength(50)]
        public string PaymentRef_2 { get; set; }
        [Display(Name = "ReceiptRef")]

        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK_2 { get; set; }
        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PaidBy_2 { get; set; }

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in MembershipNoncorporateBillingPayments_Search.cs
        public string Search()
        {
            return
                "exec " + SysDataSP + " " +
                "@EntryID_PK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                "@SessionID_FK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", " +
                "@EntryID_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) + "', " +
                "@EntryID_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) + "', " +				
                "@MembershipNoncorporateBillingFK_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(MembershipNoncorporateBillingFK_1.ToString(),true) + "', " +
                "@MembershipNoncorporateBillingFK_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(MembershipNoncorporateBillingFK_2.ToString(),true) + "', " +				
                "@TransDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) + ", " +
                "@TransDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) + ", " + 				
                "@ValueDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) + ", " +
                "@ValueDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) + ", " + 				
                "@BankAccountFK_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(),true) + "', " +
                "@BankAccountFK_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(),true) + "', " +				
                "@Amount_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "', " +
                "@Amount_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "', " +				
                "@PaymentRef_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1,false) + ", " +
                "@ReceiptRef_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1,false) + ", " +				
                "@CurrencyFK_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(),true) + "', " +
                "@CurrencyFK_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(),true) + "', " +				
                "@PaidBy_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(),true) + "', " +
                "@PaidBy_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(),true) + "'"				
                ;
        }
        #endif
    }
}
