using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    
[Table("tbPostingChart", Schema = "dbo")]
public partial class PostingChart {
    #if REPEAT // built in PostingChart.cs
    public PostingChart() { }
    #endif

    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = "Id")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }

    [Display(Name = "Debit Account")]
    [Required]
    [ForeignKey("GLChartDebitAccountFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int DebitAccountFK { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    [Display(Name = "Credit Account")]
    public int CreditAccountFK { get; set; }

    [Display(Name = "Notes")]
    [Required]
    [MaxLength(150)]
    public string Notes { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public int? CreatedBy { get; set; }

    [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }

    [Display(Name = "Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }

    #if REPEAT // built in PostingChart.cs
    [DataType(DataType.Date)]
    [Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn { get; set; }
    #endif

    [Required]
    [Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }

    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef { get; set; }

    public string _ModelName { get { return "PostingChart"; } }
    public string _TableName { get { return "PostingChart"; } }
    public string _SelectSQL { get { return "SELECT * FROM PostingChart"; } }

    public override string ToString() {
        return ToStringUrlParameters().Replace("'", "&#39;").Replace("<", "&lt;").Replace("\"", "");
    }

    public string ToStringJson(bool withParents = true) {
        return ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("<", "&lt;").Replace("&quot;", "\\\"").Replace("%3D", "%3").Replace("%3D", "=");
    }

    #if REPEAT // built in PostingChart.cs
    public string ToStringUrlParameters(bool withParents = false) {
        return $"?" +
            (EntryID < 1 ? $"" : $"EntryID={EntryID.ToString()}&") +
            (DebitAccountFK < 1 ? $"" : withParents ? $"GLChartDebitAccountFK={GLChartDebitAccountFK.ToStringUrlParameters(withParents)}&" : $"DebitAccountFK={DebitAccountFK.ToString()}&") +
            (CreditAccountFK < 1 ? $"" : withParents ? $"GLChartCreditAccountFK={GLChartCreditAccountFK.ToStringUrlParameters(withParents)}&" : $"CreditAccountFK={CreditAccountFK.ToString()}&") +
            (String.IsNullOrEmpty(Notes) ? $"Notes=&" : $"Notes={Notes}&") +
            (!CreatedBy.HasValue ? $"CreatedBy=&" : $"CreatedBy={CreatedBy.ToString()}&") +
            (!CreatedOn.HasValue ? $"CreatedOn=&" : $"CreatedOn={CreatedOn.ToString()}&") +
            (!UpdatedBy.HasValue ? $"UpdatedBy=&" : $"UpdatedBy={UpdatedBy.ToString()}&") +
            (!UpdatedOn.HasValue ? $"UpdatedOn=&" : $"UpdatedOn={UpdatedOn.ToString()}&") +
            $"IsDeleted=" + IsDeleted +
            $"&SysRowVersion={SysRowVersion.ToString()}&" +
            (String.IsNullOrEmpty(SysRef) ? $"SysRef=" : $"SysRef={SysRef}&") +
            $"";
    }
    #endif

    public string ToStringUrl() {
        return ToStringUrlParameters().Replace("?", "").Replace("&", "");
    }

    // Lazy loading Child DTO's



    public virtual async Task<ICollection<BankDeposit>> BankDepositPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BankDeposit($@"SELECT * FROM tbBankDeposit WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BankDepositBeneficiaries($@"SELECT * FROM tbBankDepositBeneficiaries WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BankPayment>> BankPaymentPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BankPayment($@"SELECT * FROM tbBankPayment WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BankTransaction>> BankTransactionPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BankTransaction($@"SELECT * FROM tbBankTransaction WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BankTransactionBeneficiaries>> BankTransactionBeneficiariesPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BankTransactionBeneficiaries($@"SELECT * FROM tbBankTransactionBeneficiaries WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BankTransactionBeneficiary>> BankTransactionBeneficiaryPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BankTransactionBeneficiary($@"SELECT * FROM tbBankTransactionBeneficiary WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BillDetails>> BillDetailsPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BillDetails($@"SELECT * FROM tbBillDetails WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledCacItem>> BilledCacItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledCacItem($@"SELECT * FROM tbBilledCacItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledCustomerItem($@"SELECT * FROM tbBilledCustomerItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledCustomerItemSchedule>> BilledCustomerItemSchedulePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledCustomerItemSchedule($@"SELECT * FROM tbBilledCustomerItemSchedule WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledMeterItem($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledPropertyItem($@"SELECT * FROM tbBilledPropertyItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledPropertyItemSchedule>> BilledPropertyItemSchedulePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledPropertyItemSchedule($@"SELECT * FROM tbBilledPropertyItemSchedule WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledStockItem>> BilledStockItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledStockItem($@"SELECT * FROM tbBilledStockItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledVehicleItem($@"SELECT * FROM tbBilledVehicleItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BilledVehicleItemSchedule>> BilledVehicleItemSchedulePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BilledVehicleItemSchedule($@"SELECT * FROM tbBilledVehicleItemSchedule WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BillItem>> BillItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BillItem($@"SELECT * FROM tbBillItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BillItem>> BillItemPostingChartDiscountFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BillItem($@"SELECT * FROM tbBillItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BillItem>> BillItemPostingChartPenaltyFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BillItem($@"SELECT * FROM tbBillItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BillItemDiscount>> BillItemDiscountPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BillItemDiscount($@"SELECT * FROM tbBillItemDiscount WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<BillItemTax>> BillItemTaxPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.BillItemTax($@"SELECT * FROM tbBillItemTax WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.CourtFilingType($@"SELECT * FROM tbCourtFilingType WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.CreditNotesTransaction($@"SELECT * FROM tbCreditNotesTransaction WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.CustomerBankAccount($@"SELECT * FROM tbCustomerBankAccount WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<FADisposals>> FADisposalsPostingChartProceedFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.FADisposals($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<FADisposals>> FADisposalsPostingChartDepnCostFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.FADisposals($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<FuelVoucherAllocation>> FuelVoucherAllocationPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.FuelVoucherAllocation($@"SELECT * FROM tbFuelVoucherAllocation WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuancePostingChartCostFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GoodsIssuance($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuancePostingChartMarkupFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GoodsIssuance($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuancePostingChartDiscountFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GoodsIssuance($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesPostingChartCostFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GoodsReceivedNotes($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesPostingChartDepnFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GoodsReceivedNotes($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InspectionTypeFees($@"SELECT * FROM tbInspectionTypeFees WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Investment>> InvestmentInvestmentPrincipalPostingFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Investment($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Investment>> InvestmentInvestmentRepaymentPostingFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Investment($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Investment>> InvestmentInvestmentReturnsPostingFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Investment($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvestmentReturns>> InvestmentReturnsPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvestmentReturns($@"SELECT * FROM tbInvestmentReturns WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Invoice>> InvoicePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Invoice($@"SELECT * FROM tbInvoice WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvoiceAdvancePayment($@"SELECT * FROM tbInvoiceAdvancePayment WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvoiceDetails($@"SELECT * FROM tbInvoiceDetails WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvoiceDiscount>> InvoiceDiscountPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvoiceDiscount($@"SELECT * FROM tbInvoiceDiscount WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvoiceItem>> InvoiceItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvoiceItem($@"SELECT * FROM tbInvoiceItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvoiceItemCategory>> InvoiceItemCategoryPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvoiceItemCategory($@"SELECT * FROM tbInvoiceItemCategory WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<InvoicePayment>> InvoicePaymentPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.InvoicePayment($@"SELECT * FROM tbInvoicePayment WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<LandFeeDetails>> LandFeeDetailsPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.LandFeeDetails($@"SELECT * FROM tbLandFeeDetails WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRatePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.LicensedActivityRate($@"SELECT * FROM tbLicensedActivityRate WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Loan>> LoanLoanPrincipalPostingFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Loan($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Loan>> LoanLoanRepaymentPostingFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Loan($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<Loan>> LoanLoanInterestPostingFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.Loan($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<LoanRepaymentSchedule>> LoanRepaymentSchedulePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.LoanRepaymentSchedule($@"SELECT * FROM tbLoanRepaymentSchedule WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<NuisanceType>> NuisanceTypePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.NuisanceType($@"SELECT * FROM tbNuisanceType WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilisedPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PayGradeEntitlementUtilised($@"SELECT * FROM tbPayGradeEntitlementUtilised WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PayHistory>> PayHistoryPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PayHistory($@"SELECT * FROM tbPayHistory WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PayItem>> PayItemPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PayItem($@"SELECT * FROM tbPayItem WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PayItemSchedule>> PayItemSchedulePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PayItemSchedule($@"SELECT * FROM tbPayItemSchedule WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PhysicalVerification>> PhysicalVerificationPostingChartDifferenceFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PhysicalVerification($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingPostingChartFaceValueFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PrepaidParking($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingPostingChartDiscountedValueFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.PrepaidParking($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.ScheduledPayments($@"SELECT * FROM tbScheduledPayments WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailPostingChartPrincipalFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.StaffLoanDetail($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailPostingChartInterestFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.StaffLoanDetail($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPostingChartPrincipalFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.StaffLoanRepmt($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPostingChartInterestFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.StaffLoanRepmt($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<StampDutyPayments>> StampDutyPaymentsPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.StampDutyPayments($@"SELECT * FROM tbStampDutyPayments WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<SubscriptionPricing>> SubscriptionPricingPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.SubscriptionPricing($@"SELECT * FROM tbSubscriptionPricing WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<VehicleInspectionFrequency>> VehicleInspectionFrequencyPostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.VehicleInspectionFrequency($@"SELECT * FROM tbVehicleInspectionFrequency WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.VehicleLicenseFee($@"SELECT * FROM tbVehicleLicenseFee WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<VehicleParkingRate>> VehicleParkingRatePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.VehicleParkingRate($@"SELECT * FROM tbVehicleParkingRate WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeePostingChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.VehicleRoadWorthinessFee($@"SELECT * FROM tbVehicleRoadWorthinessFee WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<VerificationLog>> VerificationLogPostingChartUsageFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.VerificationLog($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }
    public virtual async Task<ICollection<VerificationLog>> VerificationLogPostingServiceChartFKs(string sqlFilter = "") {
            if (sqlFilter.Trim() != "")
                sqlFilter = @" AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.VerificationLog($@" WHERE PostingChartFK = {EntryID.ToString()} {sqlFilter}");
        }

    private GLChart _cachedGLChartDebitAccountFK;
    [ForeignKey("DebitAccountFK")]
    [InverseProperty("PostingChartDebitAccountFKs")]
    public virtual GLChart GLChartDebitAccountFK {
        get {
            return DebitAccountFK < 1 ? null : _cachedGLChartDebitAccountFK ?? (_cachedGLChartDebitAccountFK = DTO.GLChart_X(@"SELECT * FROM tbGLChart WHERE EntryID = " + DebitAccountFK.ToString()).FirstOrDefault());
        }
    }

    private GLChart _cachedGLChartCreditAccountFK;
    [ForeignKey("CreditAccountFK")]
    [InverseProperty("PostingChartCreditAccountFKs")]
    public virtual GLChart GLChartCreditAccountFK {
        get {
            return CreditAccountFK < 1 ? null : _cachedGLChartCreditAccountFK ?? (_cachedGLChartCreditAccountFK = DTO.GLChart_X(@"SELECT * FROM tbGLChart WHERE EntryID = " + CreditAccountFK.ToString()).FirstOrDefault());
        }
    }


    private static string name = "ERP_wsTableRecords";

    public static string SysDataSP { private get { return name; } set { name = value; } }

    #if REPEAT // built in PostingChart.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        return $@"EXEC {SysDataSP} 'PostingChart', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in PostingChart.cs
    public static string RowFirst(int id, string search = "") {
        return $@"EXEC {SysDataSP} 'PostingChart', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, 'First', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in PostingChart.cs
    public static string RowLast(int id, string search = "") {
        return $@"EXEC {SysDataSP} 'PostingChart', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, 'Last', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in PostingChart.cs
    public static string RowPrevious(int id, string search = "") {
        return $@"EXEC {SysDataSP} 'PostingChart', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, 'Previous', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in PostingChart.cs
    public static string RowNext(int id, string search = "") {
        return $@"EXEC {SysDataSP} 'PostingChart', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, 'Next', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endif

}

}
