namespace ErpWeb.Services.Models
{
    #region using

    using System;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

    #endregion

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorUploadFileXml_Search
    {
		string sysDataSP = "Sp_Database_Insert_";
        #region ***** Variables Declaration *****

            #region ***** 1. Normal Search *****
        [Display(Name = "EntryID")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? EntryID_1{ get; set; }
        [Display(Name = "WsElvedorApiFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? WsElvedorApiFK_1{ get; set; }
        [Display(Name = "CustomerId")]
	[MaxLength(50)]
        public string CustomerId_1{ get; set; }
        [Display(Name = "BatchId")]
	[MaxLength(50)]
        public string BatchId_1{ get; set; }
        [Display(Name = "Username")]
	[MaxLength(50)]
        public string Username_1{ get; set; }
        [Display(Name = "Password")]
	[MaxLength(50)]
        public string Password_1{ get; set; }
        [Display(Name = "Hash")]
	[MaxLength(250)]
        public string Hash_1{ get; set; }
        [Display(Name = "SenderFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? SenderFK_1{ get; set; }
        [Display(Name = "Responsecode")]
	[MaxLength(10)]
        public string Responsecode_1{ get; set; }
        [Display(Name = "Responsedesc")]
	[MaxLength(250)]
        public string Responsedesc_1{ get; set; }
        [Display(Name = "Token")]
	[MaxLength(50)]
        public string Token_1{ get; set; }
        [Display(Name = "DateConfirmed")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateConfirmed_1{ get; set; }
        [Display(Name = "CustomerMandateFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? CustomerMandateFK_1{ get; set; }
        [Display(Name = "IppFundingAccountFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? IppFundingAccountFK_1{ get; set; }
        [Display(Name = "IceCheckFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? IceCheckFK_1{ get; set; }
        [Display(Name = "IcePaymentFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? IcePaymentFK_1{ get; set; }
            #endregion

            #region ***** Range Search *****
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public int? EntryID_2{ get; set; }
        [Display(Name = "WsElvedorApiFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsElvedorApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsElvedorApiFK_2{ get; set; }
        [Display(Name = "CustomerId")]
	[MaxLength(50)]
        public string CustomerId_2{ get; set; }
        [Display(Name = "BatchId")]
	[MaxLength(50)]
        public string BatchId_2{ get; set; }
        [Display(Name = "Username")]
	[MaxLength(50)]
        public string Username_2{ get; set; }
        [Display(Name = "Password")]
	[MaxLength(50)]
        public string Password_2{ get; set; }
        [Display(Name = "Hash")]
	[MaxLength(250)]
        public string Hash_2{ get; set; }
        [Display(Name = "SenderFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SenderFK_2{ get; set; }
        [Display(Name = "Responsecode")]
	[MaxLength(10)]
        public string Responsecode_2{ get; set; }
        [Display(Name = "Responsedesc")]
	[MaxLength(250)]
        public string Responsedesc_2{ get; set; }
        [Display(Name = "Token")]
	[MaxLength(50)]
        public string Token_2{ get; set; }
        [Display(Name = "DateConfirmed")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2{ get; set; }
        [Display(Name = "CustomerMandateFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerMandateFK_2{ get; set; }
        [Display(Name = "IppFundingAccountFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IppFundingAccountFK_2{ get; set; }
        [Display(Name = "IceCheckFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IceCheckFK_2{ get; set; }
[Display(Name = "IcePaymentFK")]
	[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2{ get; set; }
            #endregion

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #endregion

        #region ***** Normal Search Code *****
        #if REPEAT // built in WsElvedorUploadFileXml_Search.cs
        public string Search()
        {
            return " exec " + this.SysDataSP + "WsElvedorUploadFileXml_Search @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionReference=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + (!EntryID_1.HasValue ? "" : ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!WsElvedorApiFK_1.HasValue ? "" : ",@WsElvedorApiFK=" + Utils.valNull(WsElvedorApiFK_1.ToString(), true)) + (!WsElvedorApiFK_2.HasValue ? "" : ",@WsElvedorApiFK2=" + Utils.valNull(WsElvedorApiFK_2.ToString(), true)) + (CustomerId_1 == null ? "" : ",@CustomerId=" + Utils.valNull(CustomerId_1,false)) + (BatchId_1 == null ? "" : ",@BatchId=" + Utils.valNull(BatchId_1,false)) + (Username_1 == null ? "" : ",@Username=" + Utils.valNull(Username_1,false)) + (Password_1 == null ? "" : ",@Password=" + Utils.valNull(Password_1,false)) + (Hash_1 == null ? "" : ",@Hash=" + Utils.valNull(Hash_1,false)) + (!SenderFK_1.HasValue ? "" : ",@SenderFK=" + Utils.valNull(SenderFK_1.ToString(), true)) + (!SenderFK_2.HasValue ? "" : ",@SenderFK2=" + Utils.valNull(SenderFK_2.ToString(), true)) + (Responsecode_1 == null ? "" : ",@Responsecode=" + Utils.valNull(Responsecode_1,false)) + (Responsedesc_1 == null ? "" : ",@Responsedesc=" + Utils.valNull(Responsedesc_1,false)) + (Token_1 == null ? "" : ",@Token=" + Utils.valNull(Token_1,false)) + (!DateConfirmed_1.HasValue ? "" : ",@DateConfirmed=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (!DateConfirmed_2.HasValue ? "" : ",@DateConfirmed2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + (!CustomerMandateFK_1.HasValue ? "" : ",@CustomerMandateFK=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (!CustomerMandateFK_2.HasValue ? "" : ",@CustomerMandateFK2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + (!IppFundingAccountFK_1.HasValue ? "" : ",@IppFundingAccountFK=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (!IppFundingAccountFK_2.HasValue ? "" : ",@IppFundingAccountFK2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true)) + (!IceCheckFK_1.HasValue ? "" : ",@IceCheckFK=" + Utils.valNull(IceCheckFK_1.ToString(), true)) + (!IceCheckFK_2.HasValue ? "" : ",@IceCheckFK2=" + Utils.valNull(IceCheckFK_2.ToString(), true)) + (!IcePaymentFK_1.HasValue ? "" : ",@IcePaymentFK=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (!IcePaymentFK_2.HasValue ? "" : ",@IcePaymentFK2=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) + "";
        }
        #endif
        #endregion

    }
}
