using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web.Mvc;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBankDeposit", Schema="dbo")]
    public partial class BankDeposit
    {
        public BankDeposit()
        {
        }

        private static string _SysDataSP = "web_sp_BankDeposit_SELECT";
        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name="Receiving Bank Account")]
        [ForeignKey("CustomerBankAccountReceivingBankAccountFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int ReceivingBankAccountFK { get; set; }

        [Display(Name="Trans Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime TransDate { get; set; }

        [Display(Name="Trans Ref")]
        [Required]
        [MaxLength(50)]
        public string TransRef { get; set; }

        [Display(Name="Job")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? JobFK { get; set; }

        [Display(Name="Amount")]
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal Amount { get; set; }

        [Display(Name="Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? ValueDate { get; set; }

        [Display(Name="Bank Ref")]
        [MaxLength(50)]
        public string BankRef { get; set; }

        [Display(Name="Sender")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? SenderFK { get; set; }

        [Display(Name="Sender Account")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? SenderAccountFK { get; set; }

        [Display(Name="Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? Quantity { get; set; }

        [Display(Name="Units Of Measure")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? UnitsOfMeasureFK { get; set; }

        [Display(Name="Notes")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name="Bank Notes")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string BankNotes { get; set; }

        [Display(Name="Bank Name")]
        [MaxLength(150)]
        public string BankName { get; set; }

        [Display(Name="Branch Name")]
        [MaxLength(150)]
        public string BranchName { get; set; }

        [Display(Name="Terminal Id")]
        [MaxLength(150)]
        public string TerminalId { get; set; }

        [Display(Name="Revenue")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? RevenueFK { get; set; }

        [Display(Name="Agency Code")]
        [MaxLength(50)]
        public string AgencyCode { get; set; }

        [Display(Name="Revenue Code")]
        [MaxLength(50)]
        public string RevenueCode { get; set; }

        [Display(Name="Sending Channel")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? SendingChannelFK { get; set; }

        [Display(Name="Channel Id")]
        [MaxLength(50)]
        public string ChannelId { get; set; }

        [Display(Name="Sender Tax Id")]
        [MaxLength(50)]
        public string SenderTaxId { get; set; }

        [Display(Name="Sender Vat Id")]
        [MaxLength(50)]
        public string SenderVatId { get; set; }

        [Display(Name="Sender Payer ID")]
        [MaxLength(50)]
        public string SenderPayerID { get; set; }

        [Display(Name="Sender Mobile")]
        [MaxLength(50)]
        public string SenderMobile { get; set; }

        [Display(Name="Web Guid")]
        [MaxLength(50)]
        public string WebGuid { get; set; }

        [Display(Name="Bill Header")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? BillHeaderFK { get; set; }

        [Display(Name="Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? BillDetailsFK { get; set; }

        [Display(Name="Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Display(Name="Currency Name")]
        [MaxLength(50)]
        public string CurrencyName { get; set; }

        [Display(Name="Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }

        [Display(Name="Posted By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? PostedBy { get; set; }

        [Display(Name="Post Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? PostDate { get; set; }

        [Display(Name="Bank Account Balance")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? BankAccountBalanceFK { get; set; }

        [Display(Name="Reversal?")]
        [Required]
        public bool IsReversal { get; set; }

        [Display(Name="Reversal")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? ReversalFK { get; set; }

        [Display(Name="Reversed")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? ReversedFK { get; set; }

        [Display(Name="Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name="Ebs Trans ID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EbsTransID { get; set; }

        [Display(Name="Ebs Assess ID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EbsAssessID { get; set; }

        [Display(Name="Ebs Prepay ID")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? EbsPrepayID { get; set; }

        [Display(Name="Payment Ref")]
        [MaxLength(100)]
        public string PaymentRef { get; set; }

        public string _ModelName {
            get { return "BankDeposit"; }
        }
        public string _TableName {
            get { return "tbBankDeposit"; }
        }
        public string _SelectSQL {
            get { return "SELECT " + _TableName + ".* FROM " + _TableName + ""; }
        }

        #if REPEAT // built in BankDeposit.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&",",").Replace("=", ":");
        }
        #endif

        #if REPEAT // built in BankDeposit.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&",",").Replace("\"","'").Replace("'false'", "false").Replace("'true'", "true");;
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                   "EntryID=" +  ( EntryID < 1 ? "null" : EntryID.ToString() ) + "&" +
                   ( ReceivingBankAccountFK < 1 ? "" : ( withParents ? "CustomerBankAccountReceivingBankAccountFK=" + CustomerBankAccountReceivingBankAccountFK.ToStringUrlParameters(withParents) + "&" : "ReceivingBankAccountFK=" + ReceivingBankAccountFK.ToString() + "&" ) ) +
                   "TransDate=" + TransDate.ToString()  + "&" +
                   "TransRef=" + ( string.IsNullOrEmpty(TransRef) ? "null" : "'" + TransRef + "'" ) + "&" +
                   ( JobFK == null ? "" : ( withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + JobFK.ToString() + "&" ) ) +
                   "Amount=" + ( Amount == 0 ? "0" : Amount.ToString() ) + "&" +
                   "ValueDate=" + ( ValueDate == null ? "null" : ValueDate.ToString() ) + "&" +
                   "BankRef=" + ( string.IsNullOrEmpty(BankRef) ? "null" : "'" + BankRef + "'" ) + "&" +
                   ( SenderFK == null ? "" : ( withParents ? "CustomerSenderFK=" + CustomerSenderFK.ToStringUrlParameters(withParents) + "&" : "SenderFK=" + SenderFK.ToString() + "&" ) ) +
                   ( SenderAccountFK == null ? "" : ( withParents ? "CustomerBankAccountSenderAccountFK=" + CustomerBankAccountSenderAccountFK.ToStringUrlParameters(withParents) + "&" : "SenderAccountFK=" + SenderAccountFK.ToString() + "&" ) ) +
                   "Quantity=" + ( Quantity == null ? "null" : Quantity.ToString() ) + "&" +
                   ( UnitsOfMeasureFK == null ? "" : ( withParents ? "UnitsOfMeasureUnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&" ) ) +
                   "Notes=" + ( string.IsNullOrEmpty(Notes) ? "''" : "'" + Notes + "'" ) + "&" +
                   "BankNotes=" + ( string.IsNullOrEmpty(BankNotes) ? "null" : "'" + BankNotes + "'" ) + "&" +
                   "BankName=" + ( string.IsNullOrEmpty(BankName) ? "''" : "'" + BankName + "'" ) + "&" +
                   "BranchName=" + ( string.IsNullOrEmpty(BranchName) ? "null" : "'" + BranchName + "'" ) + "&" +
                   "TerminalId=" + ( string.IsNullOrEmpty(TerminalId) ? "null" : "'" + TerminalId + "'" ) + "&" +
                   ( RevenueFK == null ? "" : ( withParents ? "RevenueRevenueFK=" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "&" : "RevenueFK=" + RevenueFK.ToString() + "&" ) ) +
                   "AgencyCode=" + ( string.IsNullOrEmpty(AgencyCode) ? "null" : "'" + AgencyCode + "'" ) + "&" +
                   "RevenueCode=" + ( string.IsNullOrEmpty(RevenueCode) ? "null" : "'" + RevenueCode + "'" ) + "&" +
                   ( SendingChannelFK == null ? "" : ( withParents ? "PaymentChannelSendingChannelFK=" + PaymentChannelSendingChannelFK.ToStringUrlParameters(withParents) + "&" : "SendingChannelFK=" + SendingChannelFK.ToString() + "&" ) ) +
                   "ChannelId=" + ( string.IsNullOrEmpty(ChannelId) ? "null" : "'" + ChannelId + "'" ) + "&" +
                   "SenderTaxId=" + ( string.IsNullOrEmpty(SenderTaxId) ? "null" : "'" + SenderTaxId + "'" ) + "&" +
                   "SenderVatId=" + ( string.IsNullOrEmpty(SenderVatId) ? "null" : "'" + SenderVatId + "'" ) + "&" +
                   "SenderPayerID=" + ( string.IsNullOrEmpty(SenderPayerID) ? "null" : "'" + SenderPayerID + "'" ) + "&" +
                   "SenderMobile=" + ( string.IsNullOrEmpty(SenderMobile) ? "null" : "'" + SenderMobile + "'" ) + "&" +
                   "WebGuid=" + ( string.IsNullOrEmpty(WebGuid) ? "null" : "'" + WebGuid + "'" ) + "&" +
                   ( BillHeaderFK == null ? "" : ( withParents ? "BillHeaderBillHeaderFK=" + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + "&" : "BillHeaderFK=" + BillHeaderFK.ToString() + "&" ) ) +
                   ( BillDetailsFK == null ? "" : ( withParents ? "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&" ) ) +
                   ( CurrencyFK == null ? "" : ( withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&" ) ) +
                   "CurrencyName=" + ( string.IsNullOrEmpty(CurrencyName) ? "null" : "'" + CurrencyName + "'" ) + "&" +
                   "ReceiptRef=" + ( string.IsNullOrEmpty(ReceiptRef) ? "null" : "'" + ReceiptRef + "'" ) + "&" +
                   ( PostedBy == null ? "" : ( withParents ? "TellerPostedBy=" + TellerPostedBy.ToStringUrlParameters(withParents) + "&" : "PostedBy=" + PostedBy.ToString() + "&" ) ) +
                   "PostDate=" + ( PostDate == null ? "null" : PostDate.ToString() ) + "&" +
                   ( BankAccountBalanceFK == null ? "" : ( withParents ? "BankAccountBalanceBankAccountBalanceFK=" + BankAccountBalanceBankAccountBalanceFK.ToStringUrlParameters(withParents) + "&" : "BankAccountBalanceFK=" + BankAccountBalanceFK.ToString() + "&" ) ) +
                   "IsReversal=" + IsReversal.ToString() + "&" +
                   ( ReversalFK == null ? "" : ( withParents ? "ReversalRequestReversalFK=" + ReversalRequestReversalFK.ToStringUrlParameters(withParents) + "&" : "ReversalFK=" + ReversalFK.ToString() + "&" ) ) +
                   ( ReversedFK == null ? "" : ( withParents ? "BankDepositReversedFK=" + BankDepositReversedFK.ToStringUrlParameters(withParents) + "&" : "ReversedFK=" + ReversedFK.ToString() + "&" ) ) +
                   ( PostingChartFK == null ? "" : ( withParents ? "PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&" ) ) +
                   "CreatedBy=" + ( CreatedBy == null ? "null" : CreatedBy.ToString() ) + "&" +
                   "CreatedOn=" + ( CreatedOn == null ? "null" : CreatedOn.ToString() ) + "&" +
                   "UpdatedBy=" + ( UpdatedBy == null ? "null" : UpdatedBy.ToString() ) + "&" +
                   "UpdatedOn=" + ( UpdatedOn == null ? "null" : UpdatedOn.ToString() ) + "&" +
                   "IsDeleted=" + IsDeleted.ToString() + "&" +
                   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                   "SysRef=" + ( string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'" ) + "&" +
                   "EbsTransID=" + ( EbsTransID == null ? "null" : EbsTransID.ToString() ) + "&" +
                   "EbsAssessID=" + ( EbsAssessID == null ? "null" : EbsAssessID.ToString() ) + "&" +
                   "EbsPrepayID=" + ( EbsPrepayID == null ? "null" : EbsPrepayID.ToString() ) + "&" +
                   "PaymentRef=" + ( string.IsNullOrEmpty(PaymentRef) ? "null" : "'" + PaymentRef + "'" ) + "&";
        }

        #if REPEAT // built in BankDeposit.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&","");
        }
        #endif

        public async virtual Task<ICollection<BankDeposit>> BankDepositReversedFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.BankDeposit("SELECT * FROM tbBankDeposit WHERE ReversedFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }

        public async virtual Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesBankDepositFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.BankDepositBeneficiaries("SELECT * FROM tbBankDepositBeneficiaries WHERE BankDepositFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }

        public async virtual Task<ICollection<CustomsDuty>> CustomsDutyBankDepositFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.CustomsDuty("SELECT * FROM tbCustomsDuty WHERE BankDepositFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }

        public async virtual Task<ICollection<ExpectedFunding>> ExpectedFundingBankDepositFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.ExpectedFunding("SELECT * FROM tbExpectedFunding WHERE BankDepositFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }

        public async virtual Task<ICollection<ProcessingCharge>> ProcessingChargeBankDepositFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.ProcessingCharge("SELECT * FROM tbProcessingCharge WHERE BankDepositFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }

        public async virtual Task<ICollection<ReversalRequest>> ReversalRequestBankDepositFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.ReversalRequest("SELECT * FROM tbReversalRequest WHERE BankDepositFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }

        public async virtual Task<ICollection<SubscriptionPayment>> SubscriptionPaymentBankDepositFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
               sqlFilter = " and "+sqlFilter;
            }
        
            return await DTO.SubscriptionPayment("SELECT * FROM tbSubscriptionPayment WHERE BankDepositFK = "+EntryID+""+sqlFilter+" ORDER BY EntryID");
        }


        [ForeignKey("ReceivingBankAccountFK")]
        [InverseProperty("BankDepositReceivingBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountReceivingBankAccountFK {
            get { return ReceivingBankAccountFK < 1 ? null : _CustomerBankAccountReceivingBankAccountFK ?? (_CustomerBankAccountReceivingBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryID = " + ReceivingBankAccountFK).FirstOrDefault()); }
        }
        private CustomerBankAccount _CustomerBankAccountReceivingBankAccountFK;

        [ForeignKey("JobFK")]
        [InverseProperty("BankDepositJobFKs")]
        public virtual Job JobJobFK {
            get { return JobFK == null ? null : _JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE tbJob.EntryID = " + JobFK).FirstOrDefault()); }
        }
        private Job _JobJobFK;

        [ForeignKey("SenderFK")]
        [InverseProperty("BankDepositSenderFKs")]
        public virtual Customer CustomerSenderFK {
            get { return SenderFK == null ? null : _CustomerSenderFK ?? (_CustomerSenderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + SenderFK).FirstOrDefault()); }
        }
        private Customer _CustomerSenderFK;

        [ForeignKey("SenderAccountFK")]
        [InverseProperty("BankDepositSenderAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderAccountFK {
            get { return SenderAccountFK == null ? null : _CustomerBankAccountSenderAccountFK ?? (_CustomerBankAccountSenderAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryID = " + SenderAccountFK).FirstOrDefault()); }
        }
        private CustomerBankAccount _CustomerBankAccountSenderAccountFK;

        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("BankDepositUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK {
            get { return UnitsOfMeasureFK == null ? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE tbUnitsOfMeasure.EntryID = " + UnitsOfMeasureFK).FirstOrDefault()); }
        }
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;

        [ForeignKey("RevenueFK")]
        [InverseProperty("BankDepositRevenueFKs")]
        public virtual Revenue RevenueRevenueFK {
            get { return RevenueFK == null ? null : _RevenueRevenueFK ?? (_RevenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE tbRevenue.EntryID = " + RevenueFK).FirstOrDefault()); }
        }
        private Revenue _RevenueRevenueFK;

        [ForeignKey("SendingChannelFK")]
        [InverseProperty("BankDepositSendingChannelFKs")]
        public virtual PaymentChannel PaymentChannelSendingChannelFK {
            get { return SendingChannelFK == null ? null : _PaymentChannelSendingChannelFK ?? (_PaymentChannelSendingChannelFK = DTO.PaymentChannel_X("SELECT * FROM tbPaymentChannel WHERE tbPaymentChannel.EntryID = " + SendingChannelFK).FirstOrDefault()); }
        }
        private PaymentChannel _PaymentChannelSendingChannelFK;

        [ForeignKey("BillHeaderFK")]
        [InverseProperty("BankDepositBillHeaderFKs")]
        public virtual BillHeader BillHeaderBillHeaderFK {
            get { return BillHeaderFK == null ? null : _BillHeaderBillHeaderFK ?? (_BillHeaderBillHeaderFK = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE tbBillHeader.EntryID = " + BillHeaderFK).FirstOrDefault()); }
        }
        private BillHeader _BillHeaderBillHeaderFK;

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("BankDepositBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK {
            get { return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE tbBillDetails.EntryID = " + BillDetailsFK).FirstOrDefault()); }
        }
        private BillDetails _BillDetailsBillDetailsFK;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("BankDepositCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK {
            get { return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID = " + CurrencyFK).FirstOrDefault()); }
        }
        private Currency _CurrencyCurrencyFK;

        [ForeignKey("PostedBy")]
        [InverseProperty("BankDepositPostedBys")]
        public virtual Teller TellerPostedBy {
            get { return PostedBy == null ? null : _TellerPostedBy ?? (_TellerPostedBy = DTO.Teller_X("SELECT * FROM tbTeller WHERE tbTeller.EntryID = " + PostedBy).FirstOrDefault()); }
        }
        private Teller _TellerPostedBy;

        [ForeignKey("BankAccountBalanceFK")]
        [InverseProperty("BankDepositBankAccountBalanceFKs")]
        public virtual BankAccountBalance BankAccountBalanceBankAccountBalanceFK {
            get { return BankAccountBalanceFK == null ? null : _BankAccountBalanceBankAccountBalanceFK ?? (_BankAccountBalanceBankAccountBalanceFK = DTO.BankAccountBalance_X("SELECT * FROM tbBankAccountBalance WHERE tbBankAccountBalance.EntryID = " + BankAccountBalanceFK).FirstOrDefault()); }
        }
        private BankAccountBalance _BankAccountBalanceBankAccountBalanceFK;

        [ForeignKey("ReversalFK")]
        [InverseProperty("BankDepositReversalFKs")]
        public virtual ReversalRequest ReversalRequestReversalFK {
            get { return ReversalFK == null ? null : _ReversalRequestReversalFK ?? (_ReversalRequestReversalFK = DTO.ReversalRequest_X("SELECT * FROM tbReversalRequest WHERE tbReversalRequest.EntryID = " + ReversalFK).FirstOrDefault()); }
        }
        private ReversalRequest _ReversalRequestReversalFK;

        [ForeignKey("ReversedFK")]
        [InverseProperty("BankDepositReversedFKs")]
        public virtual BankDeposit BankDepositReversedFK {
            get { return ReversedFK == null ? null : _BankDepositReversedFK ?? (_BankDepositReversedFK = DTO.BankDeposit_X("SELECT * FROM tbBankDeposit WHERE tbBankDeposit.EntryID = " + ReversedFK).FirstOrDefault()); }
        }
        private BankDeposit _BankDepositReversedFK;

        [ForeignKey("PostingChartFK")]
        [InverseProperty("BankDepositPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK {
            get { return PostingChartFK == null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE tbPostingChart.EntryID = " + PostingChartFK).FirstOrDefault()); }
        }
        private PostingChart _PostingChartPostingChartFK;

        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BankDeposit.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25) {
            return "EXEC " + SysDataSP + " " + "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchText=" + Utils.valNull(search) + ", @PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+", @PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BankDeposit.cs
        public static string RowFirst(int id, string search="") {
            return "EXEC " + SysDataSP + " " + "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchText=" + Utils.valNull(search) + ", @WhereClause=' Where tbBankDeposit.EntryID='+cast("+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+" as varchar)";
        }
        public static string RowLast(int id, string search="") {
            return "EXEC " + SysDataSP + " " + "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchText=" + Utils.valNull(search) + ", @WhereClause=' Where tbBankDeposit.EntryID='+cast("+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+" as varchar)";
        }
        public static string RowPrevious(int id, string search="") {
            return "EXEC " + SysDataSP + " " + "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchText=" + Utils.valNull(search) + ", @WhereClause=' Where tbBankDeposit.EntryID='+cast("+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+" as varchar)";
        }
        public static string RowNext(int id, string search="") {
            return "EXEC " + SysDataSP + " " + "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @SearchText=" + Utils.valNull(search) + ", @WhereClause=' Where tbBankDeposit.EntryID='+cast("+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+" as varchar)";
        }
        #endif
    }
}
