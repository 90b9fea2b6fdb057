using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsTsaRcNotifications_Search
    {
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "EntryID")]
	    public int? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "WsTsaRcRequestFK")]
	    public int? WsTsaRcRequestFK_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
	    public decimal? Amount_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "BankBranchCode")]
	    public string BankBranchCode_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "BankCode")]
	    public string BankCode_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "BatchId")]
	    public string BatchId_1 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "CollectionDate")]
	    public System.DateTime? CollectionDate_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "FeedType")]
	    public string FeedType_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "MdaCode")]
	    public string MdaCode_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "PayerFK")]
	    public int? PayerFK_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "PayerEmailAddress")]
	    public string PayerEmailAddress_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "PayerFullName")]
	    public string PayerFullName_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "PayerPhoneNumber")]
	    public string PayerPhoneNumber_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "PaymentChannelCode")]
	    public string PaymentChannelCode_1 { get; set; }

		[MaxLength(10)]
	    [Display(Name = "PaymentCurrency")]
	    public string PaymentCurrency_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "RequestId")]
	    public string RequestId_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "CollectionCode")]
	    public string CollectionCode_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "GifmisGrrCode")]
	    public string GifmisGrrCode_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "Narration")]
	    public string Narration_1 { get; set; }

		[MaxLength(20)]
	    [Display(Name = "Tin")]
	    public string Tin_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "Bvn")]
	    public int? Bvn_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Fee")]
	    public decimal? Fee_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "PsspCode")]
	    public string PsspCode_1 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "SessionId")]
	    public string SessionId_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "ResponseCode")]
	    public string ResponseCode_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "ResponseDesp")]
	    public string ResponseDesp_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "BeneficiaryFK")]
	    public int? BeneficiaryFK_1 { get; set; }

		[MaxLength(150)]
	    [Display(Name = "MdaBillRef")]
	    public string MdaBillRef_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "BeneficiaryEmailAddress")]
	    public string BeneficiaryEmailAddress_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "BeneficiaryFullName")]
	    public string BeneficiaryFullName_1 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "BeneficiaryPhoneNumber")]
	    public string BeneficiaryPhoneNumber_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "MdaRecipientFK")]
	    public int? MdaRecipientFK_1 { get; set; }


		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "EntryID")]
	    public int? EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "WsTsaRcRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "WsTsaRcRequestFK")]
	    public int? WsTsaRcRequestFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
	    public decimal? Amount_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "BankBranchCode")]
	    public string BankBranchCode_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "BankCode")]
	    public string BankCode_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "BatchId")]
	    public string BatchId_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "CollectionDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "CollectionDate")]
	    public System.DateTime? CollectionDate_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "FeedType")]
	    public string FeedType_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "MdaCode")]
	    public string MdaCode_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "PayerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "PayerFK")]
	    public int? PayerFK_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "PayerEmailAddress")]
	    public string PayerEmailAddress_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "PayerFullName")]
	    public string PayerFullName_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "PayerPhoneNumber")]
	    public string PayerPhoneNumber_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "PaymentChannelCode")]
	    public string PaymentChannelCode_2 { get; set; }

		[MaxLength(10)]
	    [Display(Name = "PaymentCurrency")]
	    public string PaymentCurrency_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "RequestId")]
	    public string RequestId_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "CollectionCode")]
	    public string CollectionCode_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "GifmisGrrCode")]
	    public string GifmisGrrCode_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "Narration")]
	    public string Narration_2 { get; set; }

		[MaxLength(20)]
	    [Display(Name = "Tin")]
	    public string Tin_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "Bvn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "Bvn")]
	    public int? Bvn_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "Fee_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Fee")]
	    public decimal? Fee_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "PsspCode")]
	    public string PsspCode_2 { get; set; }

		[MaxLength(50)]
	    [Display(Name = "SessionId")]
	    public string SessionId_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "ResponseCode")]
	    public string ResponseCode_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "ResponseDesp")]
	    public string ResponseDesp_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "BeneficiaryFK")]
	    public int? BeneficiaryFK_2 { get; set; }

		[MaxLength(150)]
	    [Display(Name = "MdaBillRef")]
	    public string MdaBillRef_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "BeneficiaryEmailAddress")]
	    public string BeneficiaryEmailAddress_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "BeneficiaryFullName")]
	    public string BeneficiaryFullName_2 { get; set; }

		[MaxLength(250)]
	    [Display(Name = "BeneficiaryPhoneNumber")]
	    public string BeneficiaryPhoneNumber_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "MdaRecipientFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "MdaRecipientFK")]
	    public int? MdaRecipientFK_2 { get; set; }


		string DBValue = "[ws_tsarcnotifications_s]";

        #if REPEAT // built in WsTsaRcNotifications_Search.cs
        public string SysDataSP { private get { return DBValue; } set { DBValue = value; } }
        #endif

        #if REPEAT // built in WsTsaRcNotifications_Search.cs
        public string Search()
        {
            return $"{this.SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID, "")}{Utils.GetSessionValue(Sessions.SessionID, "")}{(this.EntryID_1.HasValue ? "            @EntryID1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")}{(this.EntryID_2.HasValue ? "            ,@EntryID2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")}{(this.WsTsaRcRequestFK_1.HasValue ? "            ,@WsTsaRcRequestFK1=" + Utils.valNull(this.WsTsaRcRequestFK_1.ToString(), true) : "")}{(this.WsTsaRcRequestFK_2.HasValue ? "            ,@WsTsaRcRequestFK2=" + Utils.valNull(this.WsTsaRcRequestFK_2.ToString(), true) : "")}{(this.Amount_1.HasValue ? "            ,@Amount1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(this.Amount_2.HasValue ? "            ,@Amount2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(this.BankBranchCode_1 != null ? "            ,@BankBranchCode1=" + Utils.valNull(this.BankBranchCode_1, false) : "")}{(this.BankCode_1 != null ? "            ,@BankCode1=" + Utils.valNull(this.BankCode_1, false) : "")}{(this.BatchId_1 != null ? "            ,@BatchId1=" + Utils.valNull(this.BatchId_1, false) : "")}{(this.CollectionDate_1.HasValue ? "            ,@CollectionDate1=" + Utils.valNull(Utils.ToDateString(this.CollectionDate_1)) : "")}{(this.CollectionDate_2.HasValue ? "            ,@CollectionDate2=" + Utils.valNull(Utils.ToDateString(this.CollectionDate_2)) : "")}{(this.FeedType_1 != null ? "            ,@FeedType1=" + Utils.valNull(this.FeedType_1, false) : "")}{(this.MdaCode_1 != null ? "            ,@MdaCode1=" + Utils.valNull(this.MdaCode_1, false) : "")}{(this.PayerFK_1.HasValue ? "            ,@PayerFK1=" + Utils.valNull(this.PayerFK_1.ToString(), true) : "")}{(this.PayerFK_2.HasValue ? "            ,@PayerFK2=" + Utils.valNull(this.PayerFK_2.ToString(), true) : "")}{(this.PayerEmailAddress_1 != null ? "            ,@PayerEmailAddress1=" + Utils.valNull(this.PayerEmailAddress_1, false) : "")}{(this.PayerFullName_1 != null ? "            ,@PayerFullName1=" + Utils.valNull(this.PayerFullName_1, false) : "")}{(this.PayerPhoneNumber_1 != null ? "            ,@PayerPhoneNumber1=" + Utils.valNull(this.PayerPhoneNumber_1, false) : "")}{(this.PaymentChannelCode_1 != null ? "            ,@PaymentChannelCode1=" + Utils.valNull(this.PaymentChannelCode_1, false) : "")}{(this.PaymentCurrency_1 != null ? "            ,@PaymentCurrency1=" + Utils.valNull(this.PaymentCurrency_1, false) : "")}{(this.RequestId_1 != null ? "            ,@RequestId1=" + Utils.valNull(this.RequestId_1, false) : "")}{(this.CollectionCode_1 != null ? "            ,@CollectionCode1=" + Utils.valNull(this.CollectionCode_1, false) : "")}{(this.GifmisGrrCode_1 != null ? "            ,@GifmisGrrCode1=" + Utils.valNull(this.GifmisGrrCode_1, false) : "")}{(this.Narration_1 != null ? "            ,@Narration1=" + Utils.valNull(this.Narration_1, false) : "")}{(this.Tin_1 != null ? "            ,@Tin1=" + Utils.valNull(this.Tin_1, false) : "")}{(this.Bvn_1.HasValue ? "            ,@Bvn1=" + Utils.valNull(this.Bvn_1.ToString(), true) : "")}{(this.Bvn_2.HasValue ? "            ,@Bvn2=" + Utils.valNull(this.Bvn_2.ToString(), true) : "")}{(this.Fee_1.HasValue ? "            ,@Fee1=" + Utils.valNull(this.Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(this.Fee_2.HasValue ? "            ,@Fee2=" + Utils.valNull(this.Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(this.PsspCode_1 != null ? "            ,@PsspCode1=" + Utils.valNull(this.PsspCode_1, false) : "")}{(this.SessionId_1 != null ? "            ,@SessionId1=" + Utils.valNull(this.SessionId_1, false) : "")}{(this.ResponseCode_1 != null ? "            ,@ResponseCode1=" + Utils.valNull(this.ResponseCode_1, false) : "")}{(this.ResponseDesp_1 != null ? "            ,@ResponseDesp1=" + Utils.valNull(this.ResponseDesp_1, false) : "")}{(this.BeneficiaryFK_1.HasValue ? "            ,@BeneficiaryFK1=" + Utils.valNull(this.BeneficiaryFK_1.ToString(), true) : "")}{(this.BeneficiaryFK_2.HasValue ? "            ,@BeneficiaryFK2=" + Utils.valNull(this.BeneficiaryFK_2.ToString(), true) : "")}{(this.MdaBillRef_1 != null ? "            ,@MdaBillRef1=" + Utils.valNull(this.MdaBillRef_1, false) : "")}{(this.BeneficiaryEmailAddress_1 != null ? "            ,@BeneficiaryEmailAddress1=" + Utils.valNull(this.BeneficiaryEmailAddress_1, false) : "")}{(this.BeneficiaryFullName_1 != null ? "            ,@BeneficiaryFullName1=" + Utils.valNull(this.BeneficiaryFullName_1, false) : "")}{(this.BeneficiaryPhoneNumber_1 != null ? "            ,@BeneficiaryPhoneNumber1=" + Utils.valNull(this.BeneficiaryPhoneNumber_1, false) : "")}{(this.MdaRecipientFK_1.HasValue ? "            ,@MdaRecipientFK1=" + Utils.valNull(this.MdaRecipientFK_1.ToString(), true) : "")}{(this.MdaRecipientFK_2.HasValue ? "            ,@MdaRecipientFK2=" + Utils.valNull(this.MdaRecipientFK_2.ToString(), true) : "")}"
;
        }
        #endif
    }
}
