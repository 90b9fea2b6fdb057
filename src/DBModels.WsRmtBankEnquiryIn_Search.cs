using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
//---SysSubModel_Start:ModelRow_Search

    public partial class WsRmtBankEnquiryIn_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsRmtBankEnquiryHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtBankEnquiryHdrFK_1 { get; set; }
        [Display(Name = "WsRmtBankEnquiryHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtBankEnquiryHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsRmtBankEnquiryHdrFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DatePosted")]
        public DateTime? DatePosted_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DatePosted")]
        [GenericCompare(CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DatePosted_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TransactionId")]
        public string TransactionId_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TransactionId")]
        public string TransactionId_2 { get; set; }

        private string _SysDataSP = "dbo.ErpGetSysData";
        #if REPEAT // built in WsRmtBankEnquiryIn_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "EXEC " + SysDataSP + @"  'tbWsRmtBankEnquiryIn'
,@pSysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
,@pSysUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +

                 (this.EntryID_1.HasValue ? ",@pEntryID=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
 + (this.EntryID_2.HasValue ? ",@pEntryIDTo=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
 + (this.WsRmtBankEnquiryHdrFK_1.HasValue ? ",@pWsRmtBankEnquiryHdrFK=" + Utils.valNull(this.WsRmtBankEnquiryHdrFK_1.ToString(), true) : "")
 + (this.WsRmtBankEnquiryHdrFK_2.HasValue ? ",@pWsRmtBankEnquiryHdrFKTo=" + Utils.valNull(this.WsRmtBankEnquiryHdrFK_2.ToString(), true) : "")
 + (this.DatePosted_1.HasValue ? ",@pDatePosted=" + Utils.valNull(Utils.ToDateString(this.DatePosted_1)) : "")
 + (this.DatePosted_2.HasValue ? ",@pDatePostedTo=" + Utils.valNull(Utils.ToDateString(this.DatePosted_2)) : "")
 + (this.TransactionId_1 != null ? ",@pTransactionId=" + Utils.valNull(this.TransactionId_1, false) : "")
;
        }
    }

    //---SysSubModel_Fin
}
