using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankTransactionBeneficiary_Search
    {
        public BankTransactionBeneficiary_Search()
        {

        }

        #if REPEAT // built in BankTransactionBeneficiary_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankTransactionFK")]
        public int? BankTransactionFK_1 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Beneficiary")]
        public int? Beneficiary_1 { set; get; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RevenueFK")]
        public int? RevenueFK_1 { set; get; }
        [MaxLength(50)]
        [Display(Name = "AgencyCode")]
        public string AgencyCode_1 { set; get; }
        [MaxLength(50)]
        [Display(Name = "RevenueCode")]
        public string RevenueCode_1 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_1 { set; get; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { set; get; }
        #endif


        #if REPEAT // built in BankTransactionBeneficiary_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BankTransactionFK")]
        public int? BankTransactionFK_2 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Beneficiary")]
        [GenericCompare(CompareToPropertyName = "Beneficiary_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Beneficiary_2 { set; get; }
        #endif
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { set; get; }
        #if REPEAT // built in BankTransactionBeneficiary_Search.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RevenueFK")]
        [GenericCompare(CompareToPropertyName = "RevenueFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RevenueFK_2 { set; get; }
        [MaxLength(50)]
        [Display(Name = "AgencyCode")]
        public string AgencyCode_2 { set; get; }
        [MaxLength(50)]
        [Display(Name = "RevenueCode")]
        public string RevenueCode_2 { set; get; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_2 { set; get; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { set; get; }
        #endif

        private string _sysData_SP = "SP_pk_chk_a_BankTransactionBeneficiary";
        public string SysDataSP
        {
            set
            {
                _sysData_SP = value;
            }
            private get
            {
                return _sysData_SP;
            }
        }

        public string Search()
        {
            return "exec " + SysDataSP + " @iRespond=\"\"" +
                ",@iUser='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
                ",@PK_SessionFk=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (BankTransactionFK_1.HasValue ? ",@BankTransactionFK_1=" + Utils.valNull(BankTransactionFK_1.ToString(), true) : "") +
                (BankTransactionFK_2.HasValue ? ",@BankTransactionFK_2=" + Utils.valNull(BankTransactionFK_2.ToString(), true) : "") +
                (Beneficiary_1.HasValue ? ",@Beneficiary_1=" + Utils.valNull(Beneficiary_1.ToString(), true) : "") +
                (Beneficiary_2.HasValue ? ",@Beneficiary_2=" + Utils.valNull(Beneficiary_2.ToString(), true) : "") +
                (Amount_1.HasValue ? ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (Amount_2.HasValue ? ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (RevenueFK_1.HasValue ? ",@RevenueFK_1=" + Utils.valNull(RevenueFK_1.ToString(), true) : "") +
                (RevenueFK_2.HasValue ? ",@RevenueFK_2=" + Utils.valNull(RevenueFK_2.ToString(), true) : "") +
                (AgencyCode_1 ==null? "" :  ",@AgencyCode_1=" + Utils.valNull(AgencyCode_1, false)) +
                (RevenueCode_1 ==null? "" :  ",@RevenueCode_1=" + Utils.valNull(RevenueCode_1, false)) +
                (PostingChartFK_1.HasValue ? ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "") +
                (PostingChartFK_2.HasValue ? ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "") +
                (Notes_1 ==null? "" :  ",@Notes_1=" + Utils.valNull(Notes_1, false));
        }
    }
}
