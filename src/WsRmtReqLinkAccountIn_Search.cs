using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria. The _1 fields are the range start and the _2 fields the range end.
    /// </summary>
    public partial class WsRmtReqLinkAccountIn_Search
    {
		//kcSelectDetail-start
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtReqLinkAccountHdrFK")]
        public int? WsRmtReqLinkAccountHdrFK_1 { get; set; }
		[MaxLength(400)]
        [Display(Name = "accountNo")]
        public string accountNo_1 { get; set; }
		[MaxLength(50)]
        [Display(Name = "bankCode")]
        public string bankCode_1 { get; set; }
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DatePosted")]
        public DateTime? DatePosted_1 { get; set; }
		[MaxLength(50)]
        [Display(Name = "TransactionId")]
        public string TransactionId_1 { get; set; }
		/// <summary>
		/// Validation fails when the end value is below the start value. Either side left null is
		/// for GenericCompare to handle.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtReqLinkAccountHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtReqLinkAccountHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsRmtReqLinkAccountHdrFK_2 { get; set; }
		[MaxLength(400)]
        [Display(Name = "accountNo")]
        public string accountNo_2 { get; set; }
		[MaxLength(50)]
        [Display(Name = "bankCode")]
        public string bankCode_2 { get; set; }
		/// <summary>
		/// The end date must not be earlier than the start date.
		/// </summary>
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DatePosted")]
        [GenericCompare(CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DatePosted_2 { get; set; }
		[MaxLength(50)]
        [Display(Name = "TransactionId")]
        public string TransactionId_2 { get; set; }
        //kcSelectDetail-end

        public WsRmtReqLinkAccountIn_Search() { }

        /// <summary>
        /// Per instance, unlike the static value on the model. Setting it on one search affects no
        /// other search or the model.
        /// </summary>
        [NonSerialized]
        private string SP = Utils.BOCO("SelleRio");
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public string SysDataSP { private get { return SP; } set { SP = value; } }
        #endif
        // [Search]---------------------
        //kcSelectDetail-start
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public string Search()
        {
            // A criterion is appended only when it has a value. Text fields are checked against
            // null only, so an empty string is still sent. Dates go through Utils.ToDateString.
            // With only EntryID_1 set, a single EntryID_1 pair follows the session pair.
            return $"{SysDataSP}eSysDataSearch?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				(!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)) + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)) + 
				(!WsRmtReqLinkAccountHdrFK_1.HasValue ? "" : "&WsRmtReqLinkAccountHdrFK_1=" + Utils.valNull(WsRmtReqLinkAccountHdrFK_1.ToString(),true)) + (!WsRmtReqLinkAccountHdrFK_2.HasValue ? "" : "&WsRmtReqLinkAccountHdrFK_2=" + Utils.valNull(WsRmtReqLinkAccountHdrFK_2.ToString(),true)) +
				(accountNo_1 == null ? "" : "&accountNo_1=" + System.Uri.EscapeDataString(Utils.valNull(accountNo_1))) +
				(bankCode_1 == null ? "" : "&bankCode_1=" + System.Uri.EscapeDataString(Utils.valNull(bankCode_1))) +
				(!DatePosted_1.HasValue ? "" : "&DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1))) + (!DatePosted_2.HasValue ? "" : "&DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2))) +
				(TransactionId_1 == null ? "" : "&TransactionId_1=" + System.Uri.EscapeDataString(Utils.valNull(TransactionId_1))) +
            "";
        }
        #endif
        //kcSelectDetail-end
    }//class
}//namespace
