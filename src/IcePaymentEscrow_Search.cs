using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class IcePaymentEscrow_Search
    {
        private int? _EntryID_1;

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private int? _IcePaymentFK_1;

        [Display(Name = "IcePaymentFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1
        {
            get { return _IcePaymentFK_1; }
            set { _IcePaymentFK_1 = value; }
        }

        private int? _BeneficiaryFK_1;

        [Display(Name = "BeneficiaryFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BeneficiaryFK_1
        {
            get { return _BeneficiaryFK_1; }
            set { _BeneficiaryFK_1 = value; }
        }

        private DateTime? _ExpectedDisbursementDate_1;

        [Display(Name = "ExpectedDisbursementDate"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = @"{0:dd-MMM-yyyy}")]
        public DateTime? ExpectedDisbursementDate_1
        {
            get { return _ExpectedDisbursementDate_1; }
            set { _ExpectedDisbursementDate_1 = value; }
        }

        private decimal? _ProcessingFee_1;

        [Display(Name = "ProcessingFee"), DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = @"{0:0.00}")]
        public decimal? ProcessingFee_1
        {
            get { return _ProcessingFee_1; }
            set { _ProcessingFee_1 = value; }
        }

        private string _EscrowReferenceGuid_1;

        [Display(Name = "EscrowReferenceGuid"), MaxLength(50)]
        public string EscrowReferenceGuid_1
        {
            get { return _EscrowReferenceGuid_1; }
            set { _EscrowReferenceGuid_1 = value; }
        }

        private bool? _IsAgreeWithTC_1;

        [Display(Name = "IsAgreeWithTC")]
        public bool? IsAgreeWithTC_1
        {
            get { return _IsAgreeWithTC_1; }
            set { _IsAgreeWithTC_1 = value; }
        }

        private DateTime? _ActualDisbursementDate_1;

        [Display(Name = "ActualDisbursementDate"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = @"{0:dd-MMM-yyyy}")]
        public DateTime? ActualDisbursementDate_1
        {
            get { return _ActualDisbursementDate_1; }
            set { _ActualDisbursementDate_1 = value; }
        }

        private int? _IceCheckFK_1;

        [Display(Name = "IceCheckFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1
        {
            get { return _IceCheckFK_1; }
            set { _IceCheckFK_1 = value; }
        }

        private bool? _IsDisputed_1;

        [Display(Name = "IsDisputed")]
        public bool? IsDisputed_1
        {
            get { return _IsDisputed_1; }
            set { _IsDisputed_1 = value; }
        }

        private int? _EntryID_2;

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private int? _IcePaymentFK_2;

        [Display(Name = "IcePaymentFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2
        {
            get { return _IcePaymentFK_2; }
            set { _IcePaymentFK_2 = value; }
        }

        private int? _BeneficiaryFK_2;

        [Display(Name = "BeneficiaryFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BeneficiaryFK_2
        {
            get { return _BeneficiaryFK_2; }
            set { _BeneficiaryFK_2 = value; }
        }

        private DateTime? _ExpectedDisbursementDate_2;

        [Display(Name = "ExpectedDisbursementDate"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = @"{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "ExpectedDisbursementDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpectedDisbursementDate_2
        {
            get { return _ExpectedDisbursementDate_2; }
            set { _ExpectedDisbursementDate_2 = value; }
        }

        private decimal? _ProcessingFee_2;

        [Display(Name = "ProcessingFee"), DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = @"{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "ProcessingFee_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFee_2
        {
            get { return _ProcessingFee_2; }
            set { _ProcessingFee_2 = value; }
        }

        private string _EscrowReferenceGuid_2;

        [Display(Name = "EscrowReferenceGuid"), MaxLength(50)]
        public string EscrowReferenceGuid_2
        {
            get { return _EscrowReferenceGuid_2; }
            set { _EscrowReferenceGuid_2 = value; }
        }

        private bool? _IsAgreeWithTC_2;

        [Display(Name = "IsAgreeWithTC")]
        public bool? IsAgreeWithTC_2
        {
            get { return _IsAgreeWithTC_2; }
            set { _IsAgreeWithTC_2 = value; }
        }

        private DateTime? _ActualDisbursementDate_2;

        [Display(Name = "ActualDisbursementDate"), DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = @"{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "ActualDisbursementDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ActualDisbursementDate_2
        {
            get { return _ActualDisbursementDate_2; }
            set { _ActualDisbursementDate_2 = value; }
        }

        private int? _IceCheckFK_2;

        [Display(Name = "IceCheckFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IceCheckFK_2
        {
            get { return _IceCheckFK_2; }
            set { _IceCheckFK_2 = value; }
        }

        private bool? _IsDisputed_2;

        [Display(Name = "IsDisputed")]
        public bool? IsDisputed_2
        {
            get { return _IsDisputed_2; }
            set { _IsDisputed_2 = value; }
        }

        private string _SysDataSP = "edge.usp_IcePaymentEscrow_Search(";
        #if REPEAT // built in IcePaymentEscrow.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in IcePaymentEscrow.cs
        public string Search()
        {
            string r = SysDataSP;
            r += "userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0");
            r += ",crc=" + Utils.GetSessionValue(Sessions.SessionID, "0");
            r += (EntryID_1.HasValue ? ",EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "");
            r += (EntryID_2.HasValue ? ",EntryID__2=" + Utils.valNull(EntryID_2.ToString(), true) : "");
            r += (IcePaymentFK_1.HasValue ? ",IcePaymentFK=" + Utils.valNull(IcePaymentFK_1.ToString(), true) : "");
            r += (IcePaymentFK_2.HasValue ? ",IcePaymentFK__2=" + Utils.valNull(IcePaymentFK_2.ToString(), true) : "");
            r += (BeneficiaryFK_1.HasValue ? ",BeneficiaryFK=" + Utils.valNull(BeneficiaryFK_1.ToString(), true) : "");
            r += (BeneficiaryFK_2.HasValue ? ",BeneficiaryFK__2=" + Utils.valNull(BeneficiaryFK_2.ToString(), true) : "");
            r += (ExpectedDisbursementDate_1.HasValue ? ",ExpectedDisbursementDate=" + Utils.valNull(Utils.ToDateString(ExpectedDisbursementDate_1)) : "");
            r += (ExpectedDisbursementDate_2.HasValue ? ",ExpectedDisbursementDate__2=" + Utils.valNull(Utils.ToDateString(ExpectedDisbursementDate_2)) : "");
            r += (ProcessingFee_1.HasValue ? ",ProcessingFee=" + Utils.valNull(ProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            r += (ProcessingFee_2.HasValue ? ",ProcessingFee__2=" + Utils.valNull(ProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            r += (EscrowReferenceGuid_1 != null ? ",EscrowReferenceGuid=" + Utils.valNull(EscrowReferenceGuid_1, false) : "");
            r += (IsAgreeWithTC_1.HasValue ? ",IsAgreeWithTC=" + Utils.valNull(IsAgreeWithTC_1.ToString(), true) : "");
            r += (ActualDisbursementDate_1.HasValue ? ",ActualDisbursementDate=" + Utils.valNull(Utils.ToDateString(ActualDisbursementDate_1)) : "");
            r += (ActualDisbursementDate_2.HasValue ? ",ActualDisbursementDate__2=" + Utils.valNull(Utils.ToDateString(ActualDisbursementDate_2)) : "");
            r += (IceCheckFK_1.HasValue ? ",IceCheckFK=" + Utils.valNull(IceCheckFK_1.ToString(), true) : "");
            r += (IceCheckFK_2.HasValue ? ",IceCheckFK__2=" + Utils.valNull(IceCheckFK_2.ToString(), true) : "");
            r += (IsDisputed_1.HasValue ? ",IsDisputed=" + Utils.valNull(IsDisputed_1.ToString(), true) : "");
            return r;
        }
        #endif
    }
}
