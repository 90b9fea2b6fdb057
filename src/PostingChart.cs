using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PostingChart.Mapped.cs
    [Table("tbPostingChart", Schema = "dbo")]
    #endif
    public partial class PostingChart
    {
        public PostingChart()
        {
        }

        #region Model
        private int _EntryID;
        private int _DebitAccountFK;
        private int _CreditAccountFK;
        private string _Notes;
        private Nullable<int> _CreatedBy;
        private Nullable<DateTime> _CreatedOn;
        private Nullable<int> _UpdatedBy;
        private Nullable<DateTime> _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private GLChart _GLChartDebitAccountFK;
        private GLChart _GLChartCreditAccountFK;


        #if REPEAT // built in PostingChart.Mapped.cs
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get => _EntryID; set => _EntryID = value; }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        [Display(Name = "Debit Account")]
        [Required]
        [ForeignKey("GLChartDebitAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int DebitAccountFK { get => _DebitAccountFK; set => _DebitAccountFK = value; }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        [Required]
        [Display(Name = "Credit Account")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CreditAccountFK { get => _CreditAccountFK; set => _CreditAccountFK = value; }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        [Required]
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get => _Notes; set => _Notes = value; }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        #endif


        #if REPEAT // built in PostingChart.Mapped.cs
        [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public Nullable<DateTime> CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
        #endif


        #if REPEAT // built in PostingChart.Mapped.cs
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
        #endif

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        #if REPEAT // built in PostingChart.Mapped.cs
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get => _SysRef; set => _SysRef = value; }
        #endif

#if REPEAT // built in PostingChart.Mapped.cs
        [ForeignKey("DebitAccountFK")]
        [InverseProperty("PostingChartDebitAccountFKs")]
        public virtual GLChart GLChartDebitAccountFK
        {
            get => DebitAccountFK < 1
                   ? null
                   : _GLChartDebitAccountFK ?? (_GLChartDebitAccountFK = DTO.GLChart_X(Models.GLChart.SysParam.Replace("'Param'", "'Filter'") + DebitAccountFK.ToString()).FirstOrDefault());
        }
#endif

#if REPEAT // built in PostingChart.Mapped.cs
        [ForeignKey("CreditAccountFK")]
        [InverseProperty("PostingChartCreditAccountFKs")]
        public virtual GLChart GLChartCreditAccountFK
        {
            get => CreditAccountFK < 1
                   ? null
                   : _GLChartCreditAccountFK ?? (_GLChartCreditAccountFK = DTO.GLChart_X(Models.GLChart.SysParam.Replace("'Param'", "'Filter'") + CreditAccountFK.ToString()).FirstOrDefault());
        }
#endif

        #endregion

        #region Proxies

        private static string _SysDataSP = "dbo.PostingChart_Crud 'Row'";
        #if REPEAT // built in PostingChart.Mapped.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        #endregion

        #region ToString
        #if REPEAT // built in PostingChart.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace("[{", "<").Replace("}]", ">").Replace("&quot;", "");
        #endif


        #if REPEAT // built in PostingChart.Mapped.cs
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("[{", "<").Replace("}]", ">").Replace("&amp;&amp;", "&&")
            .Replace("&amp;", "&").Replace("%3a", ":");
        #endif


        public string ToStringUrlParameters(bool withParents = false)
            => "?" + (EntryID < 1 ? "" : ("EntryID=" + EntryID.ToString() + "&"))
                    + (DebitAccountFK < 1 ? "" : (withParents
                        ? "GLChartDebitAccountFK=" + GLChartDebitAccountFK.ToStringUrlParameters(withParents) + "&"
                        : "DebitAccountFK=" + DebitAccountFK.ToString() + "&"))
                    + (CreditAccountFK < 1 ? "" : (withParents
                        ? "GLChartCreditAccountFK=" + GLChartCreditAccountFK.ToStringUrlParameters(withParents) + "&"
                        : "CreditAccountFK=" + CreditAccountFK.ToString() + "&"))
                    + (string.IsNullOrEmpty(Notes) ? "" : ("Notes=" + Notes + "&"))
                    + (!CreatedBy.HasValue ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&"))
                    + (!CreatedOn.HasValue ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&"))
                    + (!UpdatedBy.HasValue ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&"))
                    + (!UpdatedOn.HasValue ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&"))
                    + ("IsDeleted=") + IsDeleted.ToString() + "&"
                    + ("SysRowVersion=") + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + "&"))
                    + "";

        #if REPEAT // built in PostingChart.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");
        #endif
        #endregion

        #region DTO
        #if REPEAT // built in PostingChart.Mapped.cs
        public string _ModelName => "PostingChart";
        public string _TableName => "tbPostingChart";
        public string _SelectSQL => "exec dbo.PostingChart_Crud 'Row'";
        #endif

        #region Children


        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BankDeposit>> BankDepositPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BankDeposit(string.Format("Exec dbo.BankDeposit_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BankDepositBeneficiaries(string.Format("Exec dbo.BankDepositBeneficiaries_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BankPayment>> BankPaymentPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BankPayment(string.Format("Exec dbo.BankPayment_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BankTransaction>> BankTransactionPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BankTransaction(string.Format("Exec dbo.BankTransaction_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BankTransactionBeneficiaries>> BankTransactionBeneficiariesPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BankTransactionBeneficiaries(string.Format("Exec dbo.BankTransactionBeneficiaries_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BankTransactionBeneficiary>> BankTransactionBeneficiaryPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BankTransactionBeneficiary(string.Format("Exec dbo.BankTransactionBeneficiary_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BillDetails>> BillDetailsPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BillDetails(string.Format("Exec dbo.BillDetails_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledCacItem>> BilledCacItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledCacItem(string.Format("Exec dbo.BilledCacItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledCustomerItem(string.Format("Exec dbo.BilledCustomerItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledCustomerItemSchedule>> BilledCustomerItemSchedulePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledCustomerItemSchedule(string.Format("Exec dbo.BilledCustomerItemSchedule_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledMeterItem(string.Format("Exec dbo.BilledMeterItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledPropertyItem(string.Format("Exec dbo.BilledPropertyItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyItemSchedule>> BilledPropertyItemSchedulePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledPropertyItemSchedule(string.Format("Exec dbo.BilledPropertyItemSchedule_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledStockItem>> BilledStockItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledStockItem(string.Format("Exec dbo.BilledStockItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledVehicleItem(string.Format("Exec dbo.BilledVehicleItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BilledVehicleItemSchedule>> BilledVehicleItemSchedulePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BilledVehicleItemSchedule(string.Format("Exec dbo.BilledVehicleItemSchedule_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BillItem>> BillItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BillItem(string.Format("Exec dbo.BillItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BillItem>> BillItemPostingChartDiscountFKs(string sqlFilter = "")
        {
            return await new DTO.BillItem(string.Format("Exec dbo.BillItem_Crud 'Filter', {0}{1} ", $"@DiscountPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BillItem>> BillItemPostingChartPenaltyFKs(string sqlFilter = "")
        {
            return await new DTO.BillItem(string.Format("Exec dbo.BillItem_Crud 'Filter', {0}{1} ", $"@PenaltyPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BillItemDiscount>> BillItemDiscountPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BillItemDiscount(string.Format("Exec dbo.BillItemDiscount_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<BillItemTax>> BillItemTaxPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.BillItemTax(string.Format("Exec dbo.BillItemTax_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.CourtFilingType(string.Format("Exec dbo.CourtFilingType_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.CreditNotesTransaction(string.Format("Exec dbo.CreditNotesTransaction_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.CustomerBankAccount(string.Format("Exec dbo.CustomerBankAccount_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<FADisposals>> FADisposalsPostingChartProceedFKs(string sqlFilter = "")
        {
            return await new DTO.FADisposals(string.Format("Exec dbo.FADisposals_Crud 'Filter', {0}{1} ", $"@ProceedPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<FADisposals>> FADisposalsPostingChartDepnCostFKs(string sqlFilter = "")
        {
            return await new DTO.FADisposals(string.Format("Exec dbo.FADisposals_Crud 'Filter', {0}{1} ", $"@DepnCostPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<FuelVoucherAllocation>> FuelVoucherAllocationPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.FuelVoucherAllocation(string.Format("Exec dbo.FuelVoucherAllocation_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuancePostingChartCostFKs(string sqlFilter = "")
        {
            return await new DTO.GoodsIssuance(string.Format("Exec dbo.GoodsIssuance_Crud 'Filter', {0}{1} ", $"@CostPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuancePostingChartMarkupFKs(string sqlFilter = "")
        {
            return await new DTO.GoodsIssuance(string.Format("Exec dbo.GoodsIssuance_Crud 'Filter', {0}{1} ", $"@MarkupPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuancePostingChartDiscountFKs(string sqlFilter = "")
        {
            return await new DTO.GoodsIssuance(string.Format("Exec dbo.GoodsIssuance_Crud 'Filter', {0}{1} ", $"@DiscountPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesPostingChartCostFKs(string sqlFilter = "")
        {
            return await new DTO.GoodsReceivedNotes(string.Format("Exec dbo.GoodsReceivedNotes_Crud 'Filter', {0}{1} ", $"@CostPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<GoodsReceivedNotes>> GoodsReceivedNotesPostingChartDepnFKs(string sqlFilter = "")
        {
            return await new DTO.GoodsReceivedNotes(string.Format("Exec dbo.GoodsReceivedNotes_Crud 'Filter', {0}{1} ", $"@DepnPostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InspectionTypeFees(string.Format("Exec dbo.InspectionTypeFees_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Investment>> InvestmentInvestmentPrincipalPostingFKs(string sqlFilter = "")
        {
            return await new DTO.Investment(string.Format("Exec dbo.Investment_Crud 'Filter', {0}{1} ", $"@InvestmentPrincipalPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Investment>> InvestmentInvestmentRepaymentPostingFKs(string sqlFilter = "")
        {
            return await new DTO.Investment(string.Format("Exec dbo.Investment_Crud 'Filter', {0}{1} ", $"@InvestmentRepaymentPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Investment>> InvestmentInvestmentReturnsPostingFKs(string sqlFilter = "")
        {
            return await new DTO.Investment(string.Format("Exec dbo.Investment_Crud 'Filter', {0}{1} ", $"@InvestmentReturnsPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvestmentReturns>> InvestmentReturnsPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvestmentReturns(string.Format("Exec dbo.InvestmentReturns_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Invoice>> InvoicePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.Invoice(string.Format("Exec dbo.Invoice_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvoiceAdvancePayment(string.Format("Exec dbo.InvoiceAdvancePayment_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvoiceDetails(string.Format("Exec dbo.InvoiceDetails_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvoiceDiscount>> InvoiceDiscountPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvoiceDiscount(string.Format("Exec dbo.InvoiceDiscount_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvoiceItem(string.Format("Exec dbo.InvoiceItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvoiceItemCategory>> InvoiceItemCategoryPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvoiceItemCategory(string.Format("Exec dbo.InvoiceItemCategory_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<InvoicePayment>> InvoicePaymentPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.InvoicePayment(string.Format("Exec dbo.InvoicePayment_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<LandFeeDetails>> LandFeeDetailsPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.LandFeeDetails(string.Format("Exec dbo.LandFeeDetails_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRatePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.LicensedActivityRate(string.Format("Exec dbo.LicensedActivityRate_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Loan>> LoanLoanPrincipalPostingFKs(string sqlFilter = "")
        {
            return await new DTO.Loan(string.Format("Exec dbo.Loan_Crud 'Filter', {0}{1} ", $"@PrincipalPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Loan>> LoanLoanRepaymentPostingFKs(string sqlFilter = "")
        {
            return await new DTO.Loan(string.Format("Exec dbo.Loan_Crud 'Filter', {0}{1} ", $"@RepaymentPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<Loan>> LoanLoanInterestPostingFKs(string sqlFilter = "")
        {
            return await new DTO.Loan(string.Format("Exec dbo.Loan_Crud 'Filter', {0}{1} ", $"@InterestPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<LoanRepaymentSchedule>> LoanRepaymentSchedulePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.LoanRepaymentSchedule(string.Format("Exec dbo.LoanRepaymentSchedule_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<NuisanceType>> NuisanceTypePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.NuisanceType(string.Format("Exec dbo.NuisanceType_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilisedPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.PayGradeEntitlementUtilised(string.Format("Exec dbo.PayGradeEntitlementUtilised_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PayHistory>> PayHistoryPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.PayHistory(string.Format("Exec dbo.PayHistory_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PayItem>> PayItemPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.PayItem(string.Format("Exec dbo.PayItem_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PayItemSchedule>> PayItemSchedulePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.PayItemSchedule(string.Format("Exec dbo.PayItemSchedule_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PhysicalVerification>> PhysicalVerificationPostingChartDifferenceFKs(string sqlFilter = "")
        {
            return await new DTO.PhysicalVerification(string.Format("Exec dbo.PhysicalVerification_Crud 'Filter', {0}{1} ", $"@DifferencePostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingPostingChartFaceValueFKs(string sqlFilter = "")
        {
            return await new DTO.PrepaidParking(string.Format("Exec dbo.PrepaidParking_Crud 'Filter', {0}{1} ", $"@FaceValuePostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingPostingChartDiscountedValueFKs(string sqlFilter = "")
        {
            return await new DTO.PrepaidParking(string.Format("Exec dbo.PrepaidParking_Crud 'Filter', {0}{1} ", $"@DiscountedValuePostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<ScheduledPayments>> ScheduledPaymentsPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.ScheduledPayments(string.Format("Exec dbo.ScheduledPayments_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailPostingChartPrincipalFKs(string sqlFilter = "")
        {
            return await new DTO.StaffLoanDetail(string.Format("Exec dbo.StaffLoanDetail_Crud 'Filter', {0}{1} ", $"@PrincipalPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailPostingChartInterestFKs(string sqlFilter = "")
        {
            return await new DTO.StaffLoanDetail(string.Format("Exec dbo.StaffLoanDetail_Crud 'Filter', {0}{1} ", $"@InterestPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPostingChartPrincipalFKs(string sqlFilter = "")
        {
            return await new DTO.StaffLoanRepmt(string.Format("Exec dbo.StaffLoanRepmt_Crud 'Filter', {0}{1} ", $"@PrincipalPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPostingChartInterestFKs(string sqlFilter = "")
        {
            return await new DTO.StaffLoanRepmt(string.Format("Exec dbo.StaffLoanRepmt_Crud 'Filter', {0}{1} ", $"@InterestPostingFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<StampDutyPayments>> StampDutyPaymentsPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.StampDutyPayments(string.Format("Exec dbo.StampDutyPayments_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<SubscriptionPricing>> SubscriptionPricingPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.SubscriptionPricing(string.Format("Exec dbo.SubscriptionPricing_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<VehicleInspectionFrequency>> VehicleInspectionFrequencyPostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.VehicleInspectionFrequency(string.Format("Exec dbo.VehicleInspectionFrequency_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.VehicleLicenseFee(string.Format("Exec dbo.VehicleLicenseFee_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<VehicleParkingRate>> VehicleParkingRatePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.VehicleParkingRate(string.Format("Exec dbo.VehicleParkingRate_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeePostingChartFKs(string sqlFilter = "")
        {
            return await new DTO.VehicleRoadWorthinessFee(string.Format("Exec dbo.VehicleRoadWorthinessFee_Crud 'Filter', {0}{1} ", $"@PostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<VerificationLog>> VerificationLogPostingChartUsageFKs(string sqlFilter = "")
        {
            return await new DTO.VerificationLog(string.Format("Exec dbo.VerificationLog_Crud 'Filter', {0}{1} ", $"@UsagePostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #if REPEAT // built in PostingChart.Mapped.cs
        public virtual async Task<ICollection<VerificationLog>> VerificationLogPostingServiceChartFKs(string sqlFilter = "")
        {
            return await new DTO.VerificationLog(string.Format("Exec dbo.VerificationLog_Crud 'Filter', {0}{1} ", $"@ServicePostingChartFK={EntryID}", string.IsNullOrEmpty(sqlFilter) ? "" : $"@Filter={sqlFilter}")).ToListAsync();
        }
        #endif

        #endregion

        #region Functions

        private static string SqlText(object value) => Convert.ToString(value).Replace("'", "''");

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP
            + " @UserEntryFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search='" + SqlText(search)
            + "',@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP
            + " @UserEntryFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search='" + SqlText(search)
            + "',@Filter='First: EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";

        public static string RowLast(int id, string search = "") => "exec " + SysDataSP
            + " @UserEntryFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search='" + SqlText(search)
            + "',@Filter='Last: EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";

        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP
           + " @UserEntryFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
           + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search='" + SqlText(search)
          + "',@Filter='Previous: EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";

        public static string RowNext(int id, string search = "") => "exec " + SysDataSP
           + " @UserEntryFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
           + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
           + ",@Search='" + SqlText(search)
           + "',@Filter='Next: EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        #endregion

        #endregion

    }

}
