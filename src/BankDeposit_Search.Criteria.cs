using System.Globalization;
using System;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankDeposit_Search
    {
        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceivingBankAccountFK")]
        public int? ReceivingBankAccountFK_1 { get; set; }
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "TransRef")]
        public string TransRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        public DateTime? ValueDate_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BankRef")]
        public string BankRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderAccountFK")]
        public int? SenderAccountFK_1 { get; set; }
        [Display(Name = "Quantity")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UnitsOfMeasureFK")]
        public int? UnitsOfMeasureFK_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "BankNotes")]
        [MaxLength(500)]
        public string BankNotes_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "BankName")]
        public string BankName_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "BranchName")]
        public string BranchName_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "TerminalId")]
        public string TerminalId_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RevenueFK")]
        public int? RevenueFK_1 { get; set; }
        [Display(Name = "AgencyCode")]
        [MaxLength(50)]
        public string AgencyCode_1 { get; set; }
        [Display(Name = "RevenueCode")]
        [MaxLength(50)]
        public string RevenueCode_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SendingChannelFK")]
        public int? SendingChannelFK_1 { get; set; }
        [Display(Name = "ChannelId")]
        [MaxLength(50)]
        public string ChannelId_1 { get; set; }
        [Display(Name = "SenderTaxId")]
        [MaxLength(50)]
        public string SenderTaxId_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderVatId")]
        public string SenderVatId_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderPayerID")]
        public string SenderPayerID_1 { get; set; }
        [Display(Name = "SenderMobile")]
        [MaxLength(50)]
        public string SenderMobile_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "WebGuid")]
        public string WebGuid_1 { get; set; }
        [Display(Name = "BillHeaderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillHeaderFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyName")]
        public string CurrencyName_1 { get; set; }
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }
        [Display(Name = "PostedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostedBy_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PostDate")]
        public DateTime? PostDate_1 { get; set; }
        [Display(Name = "BankAccountBalanceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountBalanceFK_1 { get; set; }
        [Display(Name = "IsReversal")]
        public bool? IsReversal_1 { get; set; }
        [Display(Name = "ReversalFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalFK_1 { get; set; }
        [Display(Name = "ReversedFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversedFK_1 { get; set; }
        [Display(Name = "PostingChartFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EbsTransID")]
        public int? EbsTransID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EbsAssessID")]
        public int? EbsAssessID_1 { get; set; }
        [Display(Name = "EbsPrepayID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EbsPrepayID_1 { get; set; }
        [Display(Name = "PaymentRef")]
        [MaxLength(100)]
        public string PaymentRef_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ReceivingBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "ReceivingBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReceivingBankAccountFK_2 { get; set; }
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_2 { get; set; }
        [Display(Name = "TransRef")]
        [MaxLength(50)]
        public string TransRef_2 { get; set; }
        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_2 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        public DateTime? ValueDate_2 { get; set; }
        [Display(Name = "BankRef")]
        [MaxLength(50)]
        public string BankRef_2 { get; set; }
        [Display(Name = "SenderFK")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderAccountFK")]
        [GenericCompare(CompareToPropertyName = "SenderAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderAccountFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Quantity")]
        public int? Quantity_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UnitsOfMeasureFK")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? UnitsOfMeasureFK_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "BankNotes")]
        public string BankNotes_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "BankName")]
        public string BankName_2 { get; set; }
        [Display(Name = "BranchName")]
        [MaxLength(150)]
        public string BranchName_2 { get; set; }
        [Display(Name = "TerminalId")]
        [MaxLength(150)]
        public string TerminalId_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RevenueFK")]
        [GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RevenueFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AgencyCode")]
        public string AgencyCode_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "RevenueCode")]
        public string RevenueCode_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SendingChannelFK")]
        [GenericCompare(CompareToPropertyName = "SendingChannelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SendingChannelFK_2 { get; set; }
        [Display(Name = "ChannelId")]
        [MaxLength(50)]
        public string ChannelId_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderTaxId")]
        public string SenderTaxId_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderVatId")]
        public string SenderVatId_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderPayerID")]
        public string SenderPayerID_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderMobile")]
        public string SenderMobile_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "WebGuid")]
        public string WebGuid_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillHeaderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillHeaderFK")]
        public int? BillHeaderFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "CurrencyName")]
        public string CurrencyName_2 { get; set; }
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }
        [Display(Name = "PostedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostedBy_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PostDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PostDate")]
        [DataType(DataType.Date)]
        public DateTime? PostDate_2 { get; set; }
        [Display(Name = "BankAccountBalanceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountBalanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountBalanceFK_2 { get; set; }
        [Display(Name = "IsReversal")]
        public bool? IsReversal_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ReversalFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReversalFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalFK_2 { get; set; }
        [Display(Name = "ReversedFK")]
        [GenericCompare(CompareToPropertyName = "ReversedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversedFK_2 { get; set; }
        [Display(Name = "PostingChartFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EbsTransID")]
        [GenericCompare(CompareToPropertyName = "EbsTransID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EbsTransID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "EbsAssessID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EbsAssessID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EbsAssessID_2 { get; set; }
        [Display(Name = "EbsPrepayID")]
        [GenericCompare(CompareToPropertyName = "EbsPrepayID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EbsPrepayID_2 { get; set; }
        [MaxLength(100)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }
        private string _SysDataSP = "spBankDeposits_s";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { this._SysDataSP = value; }
        }
        #if REPEAT // built in BankDeposit_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, true) + ", " + Utils.GetSessionValue(Sessions.SessionID, true) + (EntryID_1 != null ? ", @EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (ReceivingBankAccountFK_1 != null ? ", @ReceivingBankAccountFK_1= " + Utils.valNull(ReceivingBankAccountFK_1.ToString(), true) : "") + (ReceivingBankAccountFK_2 != null ? ", @ReceivingBankAccountFK_2= " + Utils.valNull(ReceivingBankAccountFK_2.ToString(), true) : "") + (TransDate_1 != null ? ", @TransDate_1= " + Utils.valNull(Utils.ToDateString(TransDate_1)) : "") + (TransDate_2 != null ? ", @TransDate_2= " + Utils.valNull(Utils.ToDateString(TransDate_2)) : "") + (TransRef_1 != null ? ", @TransRef_1= " + Utils.valNull(TransRef_1, false) : "") + (JobFK_1 != null ? ", @JobFK_1= " + Utils.valNull(JobFK_1.ToString(), true) : "") + (JobFK_2 != null ? ", @JobFK_2= " + Utils.valNull(JobFK_2.ToString(), true) : "") + (Amount_1 != null ? ", @Amount_1= " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Amount_2 != null ? ", @Amount_2= " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (ValueDate_1 != null ? ", @ValueDate_1= " + Utils.valNull(Utils.ToDateString(ValueDate_1)) : "") + (ValueDate_2 != null ? ", @ValueDate_2= " + Utils.valNull(Utils.ToDateString(ValueDate_2)) : "") + (BankRef_1 != null ? ", @BankRef_1= " + Utils.valNull(BankRef_1, false) : "") + (SenderFK_1 != null ? ", @SenderFK_1= " + Utils.valNull(SenderFK_1.ToString(), true) : "") + (SenderFK_2 != null ? ", @SenderFK_2= " + Utils.valNull(SenderFK_2.ToString(), true) : "") + (SenderAccountFK_1 != null ? ", @SenderAccountFK_1= " + Utils.valNull(SenderAccountFK_1.ToString(), true) : "") + (SenderAccountFK_2 != null ? ", @SenderAccountFK_2= " + Utils.valNull(SenderAccountFK_2.ToString(), true) : "") + (Quantity_1 != null ? ", @Quantity_1= " + Utils.valNull(Quantity_1.ToString(), true) : "") + (Quantity_2 != null ? ", @Quantity_2= " + Utils.valNull(Quantity_2.ToString(), true) : "") + (UnitsOfMeasureFK_1 != null ? ", @UnitsOfMeasureFK_1= " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "") + (UnitsOfMeasureFK_2 != null ? ", @UnitsOfMeasureFK_2= " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "") + (Notes_1 != null ? ", @Notes_1= " + Utils.valNull(Notes_1, false) : "") + (BankNotes_1 != null ? ", @BankNotes_1= " + Utils.valNull(BankNotes_1, false) : "") + (BankName_1 != null ? ", @BankName_1= " + Utils.valNull(BankName_1, false) : "") + (BranchName_1 != null ? ", @BranchName_1= " + Utils.valNull(BranchName_1, false) : "") + (TerminalId_1 != null ? ", @TerminalId_1= " + Utils.valNull(TerminalId_1, false) : "") + (RevenueFK_1 != null ? ", @RevenueFK_1= " + Utils.valNull(RevenueFK_1.ToString(), true) : "") + (RevenueFK_2 != null ? ", @RevenueFK_2= " + Utils.valNull(RevenueFK_2.ToString(), true) : "") + (AgencyCode_1 != null ? ", @AgencyCode_1= " + Utils.valNull(AgencyCode_1, false) : "") + (RevenueCode_1 != null ? ", @RevenueCode_1= " + Utils.valNull(RevenueCode_1, false) : "") + (SendingChannelFK_1 != null ? ", @SendingChannelFK_1= " + Utils.valNull(SendingChannelFK_1.ToString(), true) : "") + (SendingChannelFK_2 != null ? ", @SendingChannelFK_2= " + Utils.valNull(SendingChannelFK_2.ToString(), true) : "") + (ChannelId_1 != null ? ", @ChannelId_1= " + Utils.valNull(ChannelId_1, false) : "") + (SenderTaxId_1 != null ? ", @SenderTaxId_1= " + Utils.valNull(SenderTaxId_1, false) : "") + (SenderVatId_1 != null ? ", @SenderVatId_1= " + Utils.valNull(SenderVatId_1, false) : "") + (SenderPayerID_1 != null ? ", @SenderPayerID_1= " + Utils.valNull(SenderPayerID_1, false) : "") + (SenderMobile_1 != null ? ", @SenderMobile_1= " + Utils.valNull(SenderMobile_1, false) : "") + (WebGuid_1 != null ? ", @WebGuid_1= " + Utils.valNull(WebGuid_1, false) : "") + (BillHeaderFK_1 != null ? ", @BillHeaderFK_1= " + Utils.valNull(BillHeaderFK_1.ToString(), true) : "") + (BillHeaderFK_2 != null ? ", @BillHeaderFK_2= " + Utils.valNull(BillHeaderFK_2.ToString(), true) : "") + (BillDetailsFK_1 != null ? ", @BillDetailsFK_1= " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") + (BillDetailsFK_2 != null ? ", @BillDetailsFK_2= " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") + (CurrencyFK_1 != null ? ", @CurrencyFK_1= " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + (CurrencyFK_2 != null ? ", @CurrencyFK_2= " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + (CurrencyName_1 != null ? ", @CurrencyName_1= " + Utils.valNull(CurrencyName_1, false) : "") + (ReceiptRef_1 != null ? ", @ReceiptRef_1= " + Utils.valNull(ReceiptRef_1, false) : "") + (PostedBy_1 != null ? ", @PostedBy_1= " + Utils.valNull(PostedBy_1.ToString(), true) : "") + (PostedBy_2 != null ? ", @PostedBy_2= " + Utils.valNull(PostedBy_2.ToString(), true) : "") + (PostDate_1 != null ? ", @PostDate_1= " + Utils.valNull(Utils.ToDateString(PostDate_1)) : "") + (PostDate_2 != null ? ", @PostDate_2= " + Utils.valNull(Utils.ToDateString(PostDate_2)) : "") + (BankAccountBalanceFK_1 != null ? ", @BankAccountBalanceFK_1= " + Utils.valNull(BankAccountBalanceFK_1.ToString(), true) : "") + (BankAccountBalanceFK_2 != null ? ", @BankAccountBalanceFK_2= " + Utils.valNull(BankAccountBalanceFK_2.ToString(), true) : "") + (IsReversal_1 != null ? ", @IsReversal_1= " + Utils.valNull(IsReversal_1.ToString(), true) : "") + (ReversalFK_1 != null ? ", @ReversalFK_1= " + Utils.valNull(ReversalFK_1.ToString(), true) : "") + (ReversalFK_2 != null ? ", @ReversalFK_2= " + Utils.valNull(ReversalFK_2.ToString(), true) : "") + (ReversedFK_1 != null ? ", @ReversedFK_1= " + Utils.valNull(ReversedFK_1.ToString(), true) : "") + (ReversedFK_2 != null ? ", @ReversedFK_2= " + Utils.valNull(ReversedFK_2.ToString(), true) : "") + (PostingChartFK_1 != null ? ", @PostingChartFK_1= " + Utils.valNull(PostingChartFK_1.ToString(), true) : "") + (PostingChartFK_2 != null ? ", @PostingChartFK_2= " + Utils.valNull(PostingChartFK_2.ToString(), true) : "") + (EbsTransID_1 != null ? ", @EbsTransID_1= " + Utils.valNull(EbsTransID_1.ToString(), true) : "") + (EbsTransID_2 != null ? ", @EbsTransID_2= " + Utils.valNull(EbsTransID_2.ToString(), true) : "") + (EbsAssessID_1 != null ? ", @EbsAssessID_1= " + Utils.valNull(EbsAssessID_1.ToString(), true) : "") + (EbsAssessID_2 != null ? ", @EbsAssessID_2= " + Utils.valNull(EbsAssessID_2.ToString(), true) : "") + (EbsPrepayID_1 != null ? ", @EbsPrepayID_1= " + Utils.valNull(EbsPrepayID_1.ToString(), true) : "") + (EbsPrepayID_2 != null ? ", @EbsPrepayID_2= " + Utils.valNull(EbsPrepayID_2.ToString(), true) : "") + (PaymentRef_1 != null ? ", @PaymentRef_1= " + Utils.valNull(PaymentRef_1, false) : "");
        }
        #endif
    }
}
