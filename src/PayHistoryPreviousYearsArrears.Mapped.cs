using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPayHistoryPreviousYearsArrears", Schema = "dbo")]
    public partial class PayHistoryPreviousYearsArrears
    {
        public PayHistoryPreviousYearsArrears()
        {
        }

        private static String _SysDataSP = OTWB.B(1461895);

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("EmployeeEmployeeFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Employee")]
        public int EmployeeFK { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Pay Item")]
        public int PayItemFK { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "p Year")]
        public Int16 pYear { get; set; }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "p Month")]
        public Byte pMonth { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [Required]
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }

        [Display(Name = "Customer Bank Account")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Deduction Beneficiary")]
        public int? DeductionBeneficiaryFK { get; set; }

        [Display(Name = "Deduction Beneficiary Account")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK { get; set; }

        [Display(Name = "Pay Item Deduction Beneficiary")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemDeductionBeneficiaryFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Pay Item Schedule")]
        public int? PayItemScheduleFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        public String _ModelName
        {
            get { return OTWB.B(1461666); }
        }

        public String _TableName
        {
            get { return OTWB.B(1461727); }
        }

        public String _SelectSQL
        {
            get { return OTWB.B(1461792); }
        }

        public override String ToString()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public String ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        #if REPEAT // built in PayHistoryPreviousYearsArrears.cs
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return OTWB.B(8419) +
                   (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) +
                   (EmployeeFK < 1 ? "" : withParents ? OTWB.B(203019) + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(202988) + EmployeeFK.ToString() + OTWB.B(6461)) +
                   (PayItemFK < 1 ? "" : withParents ? OTWB.B(226680) + PayItemPayItemFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(226651) + PayItemFK.ToString() + OTWB.B(6461)) +
                   (pYear < 1 ? OTWB.B(371585) : OTWB.B(371564) + pYear.ToString() + OTWB.B(6461)) +
                   (pMonth < 1 ? OTWB.B(371631) : OTWB.B(371608) + pMonth.ToString() + OTWB.B(6461)) +
                   (Amount == 0 ? OTWB.B(26584) : OTWB.B(26561) + Amount.ToString() + OTWB.B(6461)) +
                   (!CurrencyFK.HasValue ? "" : withParents ? OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(189114) + CurrencyFK.ToString() + OTWB.B(6461)) +
                   (!CustomerBankAccountFK.HasValue ? "" : withParents ? OTWB.B(21360) + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(21307) + CustomerBankAccountFK.ToString() + OTWB.B(6461)) +
                   (!DeductionBeneficiaryFK.HasValue ? "" : withParents ? OTWB.B(529024) + CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(528969) + DeductionBeneficiaryFK.ToString() + OTWB.B(6461)) +
                   (!DeductionBeneficiaryAccountFK.HasValue ? "" : withParents ? OTWB.B(529148) + CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(529079) + DeductionBeneficiaryAccountFK.ToString() + OTWB.B(6461)) +
                   (!PayItemDeductionBeneficiaryFK.HasValue ? "" : withParents ? OTWB.B(529372) + PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(529303) + PayItemDeductionBeneficiaryFK.ToString() + OTWB.B(6461)) +
                   (!PayItemScheduleFK.HasValue ? "" : withParents ? OTWB.B(529486) + PayItemSchedulePayItemScheduleFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(529441) + PayItemScheduleFK.ToString() + OTWB.B(6461)) +
                   (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) +
                   (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) +
                   (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) +
                   (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) +
                   OTWB.B(16108) + IsDeleted +
                   OTWB.B(16137) + SysRowVersion +
                   OTWB.B(6461) + (String.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) +
                   OTWB.B(16224);
        }
        #endif

        public String ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("PayHistoryPreviousYearsArrearsEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (EmployeeFK < 1) return null;
                if (_EmployeeEmployeeFK == null)
                    _EmployeeEmployeeFK = DTO.Employee_X(OTWB.B(22140) + EmployeeFK).FirstOrDefault();
                return _EmployeeEmployeeFK;
            }
        }

        private Employee _EmployeeEmployeeFK;

        [ForeignKey("PayItemFK")]
        [InverseProperty("PayHistoryPreviousYearsArrearsPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                if (PayItemFK < 1) return null;
                if (_PayItemPayItemFK == null)
                    _PayItemPayItemFK = DTO.PayItem_X(OTWB.B(227810) + PayItemFK).FirstOrDefault();
                return _PayItemPayItemFK;
            }
        }

        private PayItem _PayItemPayItemFK;

        [InverseProperty("PayHistoryPreviousYearsArrearsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!CurrencyFK.HasValue) return null;
                if (_CurrencyCurrencyFK == null)
                    _CurrencyCurrencyFK = DTO.Currency_X(OTWB.B(190021) + CurrencyFK).FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }

        private Currency _CurrencyCurrencyFK;

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("PayHistoryPreviousYearsArrearsCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (!CustomerBankAccountFK.HasValue) return null;
                if (_CustomerBankAccountCustomerBankAccountFK == null)
                    _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(OTWB.B(22075) + CustomerBankAccountFK).FirstOrDefault();
                return _CustomerBankAccountCustomerBankAccountFK;
            }
        }

        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        [InverseProperty("PayHistoryPreviousYearsArrearsDeductionBeneficiaryFKs")]
        [ForeignKey("DeductionBeneficiaryFK")]
        public virtual Customer CustomerDeductionBeneficiaryFK
        {
            get
            {
                if (!DeductionBeneficiaryFK.HasValue) return null;
                if (_CustomerDeductionBeneficiaryFK == null)
                    _CustomerDeductionBeneficiaryFK = DTO.Customer_X(OTWB.B(182262) + DeductionBeneficiaryFK).FirstOrDefault();
                return _CustomerDeductionBeneficiaryFK;
            }
        }

        private Customer _CustomerDeductionBeneficiaryFK;

        [ForeignKey("DeductionBeneficiaryAccountFK")]
        [InverseProperty("PayHistoryPreviousYearsArrearsDeductionBeneficiaryAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
        {
            get
            {
                if (!DeductionBeneficiaryAccountFK.HasValue) return null;
                if (_CustomerBankAccountDeductionBeneficiaryAccountFK == null)
                    _CustomerBankAccountDeductionBeneficiaryAccountFK = DTO.CustomerBankAccount_X(OTWB.B(22075) + DeductionBeneficiaryAccountFK).FirstOrDefault();
                return _CustomerBankAccountDeductionBeneficiaryAccountFK;
            }
        }

        private CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;

        [InverseProperty("PayHistoryPreviousYearsArrearsPayItemDeductionBeneficiaryFKs")]
        [ForeignKey("PayItemDeductionBeneficiaryFK")]
        public virtual PayItemDeductionBeneficiary PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK
        {
            get
            {
                if (!PayItemDeductionBeneficiaryFK.HasValue) return null;
                if (_PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK == null)
                    _PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK = DTO.PayItemDeductionBeneficiary_X(OTWB.B(529732) + PayItemDeductionBeneficiaryFK).FirstOrDefault();
                return _PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK;
            }
        }

        private PayItemDeductionBeneficiary _PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK;

        [InverseProperty("PayHistoryPreviousYearsArrearsPayItemScheduleFKs")]
        [ForeignKey("PayItemScheduleFK")]
        public virtual PayItemSchedule PayItemSchedulePayItemScheduleFK
        {
            get
            {
                if (!PayItemScheduleFK.HasValue) return null;
                if (_PayItemSchedulePayItemScheduleFK == null)
                    _PayItemSchedulePayItemScheduleFK = DTO.PayItemSchedule_X(OTWB.B(529866) + PayItemScheduleFK).FirstOrDefault();
                return _PayItemSchedulePayItemScheduleFK;
            }
        }
        private PayItemSchedule _PayItemSchedulePayItemScheduleFK;

        public static string SysDataSP { private get { return PayHistoryPreviousYearsArrears._SysDataSP; } set { PayHistoryPreviousYearsArrears._SysDataSP = value; } }
        
        public static String ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {
            return OTWB.B(5722) + PayHistoryPreviousYearsArrears.SysDataSP + OTWB.B(16373) +
                    Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
                    Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                    Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) +
                    OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowFirst(Int32 id, String search = "")
        {
            return OTWB.B(5722) + PayHistoryPreviousYearsArrears.SysDataSP + OTWB.B(16373) +
                    Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
                    Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                    Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(Int32 id, String search = "")
        {
            return OTWB.B(5722) + PayHistoryPreviousYearsArrears.SysDataSP + OTWB.B(16373) +
                    Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
                    Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                    Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(Int32 id, String search = "")
        {
            return OTWB.B(5722) + PayHistoryPreviousYearsArrears.SysDataSP + OTWB.B(16373) +
                    Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
                    Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                    Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowNext(Int32 id, String search = "")
        {
            return OTWB.B(5722) + PayHistoryPreviousYearsArrears.SysDataSP + OTWB.B(16373) +
                    Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) +
                    Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) +
                    Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
