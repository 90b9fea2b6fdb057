using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
 

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayItemDeductionBeneficiary_Search
    {


		#if REPEAT // built in PayItemDeductionBeneficiary_Search.cs
		public PayItemDeductionBeneficiary_Search() { }
		#endif

		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1=null;
 [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get => _EntryID_1;
			set => _EntryID_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PayItemFK_1=null;
 [Display(Name = "PayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1
        {
            get => _PayItemFK_1;
			set => _PayItemFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK_1=null;
 [Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1
        {
            get => _EmployeeFK_1;
			set => _EmployeeFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryFK_1=null;
 [Display(Name = "DeductionBeneficiaryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryFK_1
        {
            get => _DeductionBeneficiaryFK_1;
			set => _DeductionBeneficiaryFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_1=null;
 [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1
        {
            get => _DateStarted_1;
			set => _DateStarted_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_1=null;
 [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1
        {
            get => _DateStopped_1;
			set => _DateStopped_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeductionID_1=null;
 [Display(Name = "DeductionID")]
 [MaxLength(50)]
        public string DeductionID_1
        {
            get => _DeductionID_1;
			set => _DeductionID_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryAccountFK_1=null;
 [Display(Name = "DeductionBeneficiaryAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_1
        {
            get => _DeductionBeneficiaryAccountFK_1;
			set => _DeductionBeneficiaryAccountFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FixedAmount_1=null;
 [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
 [Display(Name = "FixedAmount")]
        public decimal? FixedAmount_1
        {
            get => _FixedAmount_1;
			set => _FixedAmount_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ParentPercent_1=null;
 [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
 [Display(Name = "ParentPercent")]
        public decimal? ParentPercent_1
        {
            get => _ParentPercent_1;
			set => _ParentPercent_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentPayItemFK_1=null;
 [Display(Name = "ParentPayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentPayItemFK_1
        {
            get => _ParentPayItemFK_1;
			set => _ParentPayItemFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1=null;
 [Display(Name = "Notes")]
 [MaxLength(150)]
        public string Notes_1
        {
            get => _Notes_1;
			set => _Notes_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PayGradeFK_1=null;
 [Display(Name = "PayGradeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeFK_1
        {
            get => _PayGradeFK_1;
			set => _PayGradeFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _StaffLoanRequestFK_1=null;
 [Display(Name = "StaffLoanRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffLoanRequestFK_1
        {
            get => _StaffLoanRequestFK_1;
			set => _StaffLoanRequestFK_1 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2=null;
 [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get => _EntryID_2;
			set => _EntryID_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PayItemFK_2=null;
 [Display(Name = "PayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayItemFK_2
        {
            get => _PayItemFK_2;
			set => _PayItemFK_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK_2=null;
 [Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2
        {
            get => _EmployeeFK_2;
			set => _EmployeeFK_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryFK_2=null;
 [Display(Name = "DeductionBeneficiaryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DeductionBeneficiaryFK_2
        {
            get => _DeductionBeneficiaryFK_2;
			set => _DeductionBeneficiaryFK_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_2=null;
 [DataType(DataType.Date)]
 [Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2
        {
            get => _DateStarted_2;
			set => _DateStarted_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_2=null;
 [DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
 [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2
        {
            get => _DateStopped_2;
			set => _DateStopped_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeductionID_2=null;
 [Display(Name = "DeductionID")]
 [MaxLength(50)]
        public string DeductionID_2
        {
            get => _DeductionID_2;
			set => _DeductionID_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryAccountFK_2=null;
 [Display(Name = "DeductionBeneficiaryAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DeductionBeneficiaryAccountFK_2
        {
            get => _DeductionBeneficiaryAccountFK_2;
			set => _DeductionBeneficiaryAccountFK_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FixedAmount_2=null;
 [DataType(DataType.Currency)]
 [Display(Name = "FixedAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? FixedAmount_2
        {
            get => _FixedAmount_2;
			set => _FixedAmount_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ParentPercent_2=null;
 [DataType(DataType.Currency)]
 [Display(Name = "ParentPercent")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ParentPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParentPercent_2
        {
            get => _ParentPercent_2;
			set => _ParentPercent_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentPayItemFK_2=null;
 [Display(Name = "ParentPayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParentPayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentPayItemFK_2
        {
            get => _ParentPayItemFK_2;
			set => _ParentPayItemFK_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2=null;
 [Display(Name = "Notes")]
 [MaxLength(150)]
        public string Notes_2
        {
            get => _Notes_2;
			set => _Notes_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PayGradeFK_2=null;
 [Display(Name = "PayGradeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayGradeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayGradeFK_2
        {
            get => _PayGradeFK_2;
			set => _PayGradeFK_2 = value;
        }
        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _StaffLoanRequestFK_2=null;
 [Display(Name = "StaffLoanRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "StaffLoanRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? StaffLoanRequestFK_2
        {
            get => _StaffLoanRequestFK_2;
			set => _StaffLoanRequestFK_2 = value;
        }
		
		
		private string _SysDataSP = "v1_PayItemDeductionBeneficiary_SearchV1";
		public string SysDataSP
		{
			set
			{
				_SysDataSP = value;
			}
			private get
			{
				return _SysDataSP;
			}
		}
		public string Search()
		{
			var where = " WHERE 1=1";

			where += SysDataSP + " and @SessionPersonnelFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + " and @SessionPageID=" + Utils.GetSessionValue(Sessions.SessionID);

			where += EntryID_1 == null ? "" : " and PayItemDeductionBeneficiary.EntryID >=" + Utils.valNull(EntryID_1.ToString(), true);
			where += EntryID_2 == null ? "" : " and PayItemDeductionBeneficiary.EntryID <=" + Utils.valNull(EntryID_2.ToString(), true);
			where += PayItemFK_1 == null ? "" : " and PayItemDeductionBeneficiary.PayItemFK >=" + Utils.valNull(PayItemFK_1.ToString(), true);
			where += PayItemFK_2 == null ? "" : " and PayItemDeductionBeneficiary.PayItemFK <=" + Utils.valNull(PayItemFK_2.ToString(), true);
			where += EmployeeFK_1 == null ? "" : " and PayItemDeductionBeneficiary.EmployeeFK >=" + Utils.valNull(EmployeeFK_1.ToString(), true);
			where += EmployeeFK_2 == null ? "" : " and PayItemDeductionBeneficiary.EmployeeFK <=" + Utils.valNull(EmployeeFK_2.ToString(), true);
			where += DeductionBeneficiaryFK_1 == null ? "" : " and PayItemDeductionBeneficiary.DeductionBeneficiaryFK >=" + Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true);
			where += DeductionBeneficiaryFK_2 == null ? "" : " and PayItemDeductionBeneficiary.DeductionBeneficiaryFK <=" + Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true);
			where += DateStarted_1 == null ? "" : " and PayItemDeductionBeneficiary.DateStarted >=" + Utils.valNull(Utils.ToDateString(DateStarted_1));
			where += DateStarted_2 == null ? "" : " and PayItemDeductionBeneficiary.DateStarted <=" + Utils.valNull(Utils.ToDateString(DateStarted_2));
			where += DateStopped_1 == null ? "" : " and PayItemDeductionBeneficiary.DateStopped >=" + Utils.valNull(Utils.ToDateString(DateStopped_1));
			where += DateStopped_2 == null ? "" : " and PayItemDeductionBeneficiary.DateStopped <=" + Utils.valNull(Utils.ToDateString(DateStopped_2));
			where += DeductionID_1 == null ? "" : " and PayItemDeductionBeneficiary.DeductionID LIKE " + Utils.valNull(DeductionID_1, false);
			where += DeductionBeneficiaryAccountFK_1 == null ? "" : " and PayItemDeductionBeneficiary.DeductionBeneficiaryAccountFK >=" + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true);
			where += DeductionBeneficiaryAccountFK_2 == null ? "" : " and PayItemDeductionBeneficiary.DeductionBeneficiaryAccountFK <=" + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true);
			where += FixedAmount_1 == null ? "" : " and PayItemDeductionBeneficiary.FixedAmount >=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			where += FixedAmount_2 == null ? "" : " and PayItemDeductionBeneficiary.FixedAmount <=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			where += ParentPercent_1 == null ? "" : " and PayItemDeductionBeneficiary.ParentPercent >=" + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			where += ParentPercent_2 == null ? "" : " and PayItemDeductionBeneficiary.ParentPercent <=" + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			where += ParentPayItemFK_1 == null ? "" : " and PayItemDeductionBeneficiary.ParentPayItemFK >=" + Utils.valNull(ParentPayItemFK_1.ToString(), true);
			where += ParentPayItemFK_2 == null ? "" : " and PayItemDeductionBeneficiary.ParentPayItemFK <=" + Utils.valNull(ParentPayItemFK_2.ToString(), true);
			where += Notes_1 == null ? "" : " and PayItemDeductionBeneficiary.Notes LIKE " + Utils.valNull(Notes_1, false);
			where += PayGradeFK_1 == null ? "" : " and PayItemDeductionBeneficiary.PayGradeFK >=" + Utils.valNull(PayGradeFK_1.ToString(), true);
			where += PayGradeFK_2 == null ? "" : " and PayItemDeductionBeneficiary.PayGradeFK <=" + Utils.valNull(PayGradeFK_2.ToString(), true);
			where += StaffLoanRequestFK_1 == null ? "" : " and PayItemDeductionBeneficiary.StaffLoanRequestFK >=" + Utils.valNull(StaffLoanRequestFK_1.ToString(), true);
			where += StaffLoanRequestFK_2 == null ? "" : " and PayItemDeductionBeneficiary.StaffLoanRequestFK <=" + Utils.valNull(StaffLoanRequestFK_2.ToString(), true);

			return where;
		}
    }
}
