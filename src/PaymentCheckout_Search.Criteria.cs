using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class PaymentCheckout_Search //Date Type Range pairs for Index page SearchControl
    {
        #if REPEAT // built in PaymentCheckout_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_1 { get; set; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(50)]
        [Display(Name = "OrderId")]
        public string OrderId_1 { get; set; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(50)]
        [Display(Name = "PaymentType")]
        public string PaymentType_1 { get; set; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }
        #endif

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserDataFK_2 { get; set; }

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(50)]
        [Display(Name = "OrderId")]
        public string OrderId_2 { get; set; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(50)]
        [Display(Name = "PaymentType")]
        public string PaymentType_2 { get; set; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }
        #endif

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        #if REPEAT // built in PaymentCheckout_Search.cs
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        #endif


        private string _sysDataSP = "sysDataTemplate";
        #if REPEAT // built in PaymentCheckout_Search.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif

        #if REPEAT // built in PaymentCheckout_Search.cs
        public string Search() => "EXEC " + SysDataSP
            + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1.HasValue ? ", @pEntryID_Start = " + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ", @pEntryID_End = " + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (UserDataFK_1.HasValue ? ", @pUserDataFK_Start = " + Utils.valNull(UserDataFK_1.ToString(), true) : "")
            + (UserDataFK_2.HasValue ? ", @pUserDataFK_End = " + Utils.valNull(UserDataFK_2.ToString(), true) : "")
            + (OrderId_1 == null ? "" : ", @pOrderId_Search = " + Utils.valNull(OrderId_1))
            + (PaymentType_1 == null ? "" : ", @pPaymentType_Search = " + Utils.valNull(PaymentType_1))
            + (PaymentRef_1 == null ? "" : ", @pPaymentRef_Search = " + Utils.valNull(PaymentRef_1))
            + (Amount_1.HasValue ? ", @pAmount_Start = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Amount_2.HasValue ? ", @pAmount_End = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Notes_1 == null ? "" : ", @pNotes_Search = " + Utils.valNull(Notes_1))
            ;
        #endif

    }
}
