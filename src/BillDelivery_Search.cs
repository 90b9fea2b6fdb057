using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillDelivery_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "BillHeaderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillHeaderFK_1 { get; set; }


        [Display(Name = "DateDelivered"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDelivered_1 { get; set; }


        [Display(Name = "DeliveredBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeliveredBy_1 { get; set; }


        [Display(Name = "ReceivedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReceivedBy_1 { get; set; }


        [Display(Name = "BillDeliveryTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDeliveryTypeFK_1 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [Display(Name = "BillHeaderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillHeaderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillHeaderFK_2 { get; set; }


        [Display(Name = "DateDelivered"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateDelivered_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateDelivered_2 { get; set; }


        [Display(Name = "DeliveredBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeliveredBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DeliveredBy_2 { get; set; }


        [Display(Name = "ReceivedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceivedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReceivedBy_2 { get; set; }


        [Display(Name = "BillDeliveryTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDeliveryTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDeliveryTypeFK_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }

        public string SysDataSP { private get; set; } = "dbo.BillDelivery_search";

        #if REPEAT // built in BillDelivery.cs
        public string Search()
        {
            return " exec " + this.SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (BillHeaderFK_1.HasValue ? " , @BillHeaderFK_1 = " + Utils.valNull(BillHeaderFK_1.ToString(), true) : "") + (BillHeaderFK_2.HasValue ? " , @BillHeaderFK_2 = " + Utils.valNull(BillHeaderFK_2.ToString(), true) : "") + (DateDelivered_1.HasValue ? " , @DateDelivered_1 = " + Utils.valNull(Utils.ToDateString(DateDelivered_1)) : "") + (DateDelivered_2.HasValue ? " , @DateDelivered_2 = " + Utils.valNull(Utils.ToDateString(DateDelivered_2)) : "") + (DeliveredBy_1.HasValue ? " , @DeliveredBy_1 = " + Utils.valNull(DeliveredBy_1.ToString(), true) : "") + (DeliveredBy_2.HasValue ? " , @DeliveredBy_2 = " + Utils.valNull(DeliveredBy_2.ToString(), true) : "") + (ReceivedBy_1.HasValue ? " , @ReceivedBy_1 = " + Utils.valNull(ReceivedBy_1.ToString(), true) : "") + (ReceivedBy_2.HasValue ? " , @ReceivedBy_2 = " + Utils.valNull(ReceivedBy_2.ToString(), true) : "") + (BillDeliveryTypeFK_1.HasValue ? " , @BillDeliveryTypeFK_1 = " + Utils.valNull(BillDeliveryTypeFK_1.ToString(), true) : "") + (BillDeliveryTypeFK_2.HasValue ? " , @BillDeliveryTypeFK_2 = " + Utils.valNull(BillDeliveryTypeFK_2.ToString(), true) : "");
        }
        #endif
    }
}
