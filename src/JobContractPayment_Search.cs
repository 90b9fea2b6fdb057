using System.Globalization;
using System;
using System.Web;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class JobContractPayment_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_JobFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_ContractAwardMilestoneFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? S_Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? S_TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string S_Reference_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string S_Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_CostAllocation_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_ItemCount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_JobFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_ContractAwardMilestoneFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? S_Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? S_TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string S_Reference_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string S_Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_CostAllocation_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? S_ItemCount_2;

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
		{
			get { return S_EntryID_1; }
			set { S_EntryID_1 = value; }
		}
		
		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1
		{
			get { return S_JobFK_1; }
			set { S_JobFK_1 = value; }
		}
		
		[Display(Name = "ContractAwardMilestoneFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ContractAwardMilestoneFK_1
		{
			get { return S_ContractAwardMilestoneFK_1; }
			set { S_ContractAwardMilestoneFK_1 = value; }
		}
		
		[Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? Amount_1
		{
			get { return S_Amount_1; }
			set { S_Amount_1 = value; }
		}
		
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
		{
			get { return S_CurrencyFK_1; }
			set { S_CurrencyFK_1 = value; }
		}
		
		[Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? TransDate_1
		{
			get { return S_TransDate_1; }
			set { S_TransDate_1 = value; }
		}
		
		[Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1
		{
			get { return S_Reference_1; }
			set { S_Reference_1 = value; }
		}
		
		[Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1
		{
			get { return S_Notes_1; }
			set { S_Notes_1 = value; }
		}
		
		[Display(Name = "CostAllocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1
		{
			get { return S_CostAllocation_1; }
			set { S_CostAllocation_1 = value; }
		}
		
		[Display(Name = "ItemCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1
		{
			get { return S_ItemCount_1; }
			set { S_ItemCount_1 = value; }
		}
		
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
		{
			get { return S_EntryID_2; }
			set { S_EntryID_2 = value; }
		}
		
		[Display(Name = "JobFK")]
		[GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_2
		{
			get { return S_JobFK_2; }
			set { S_JobFK_2 = value; }
		}
		
		[Display(Name = "ContractAwardMilestoneFK")]
		[GenericCompare(CompareToPropertyName = "ContractAwardMilestoneFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ContractAwardMilestoneFK_2
		{
			get { return S_ContractAwardMilestoneFK_2; }
			set { S_ContractAwardMilestoneFK_2 = value; }
		}
		
		[Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2
		{
			get { return S_Amount_2; }
			set { S_Amount_2 = value; }
		}
		
		[Display(Name = "CurrencyFK")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2
		{
			get { return S_CurrencyFK_2; }
			set { S_CurrencyFK_2 = value; }
		}
		
		[Display(Name = "TransDate")]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? TransDate_2
		{
			get { return S_TransDate_2; }
			set { S_TransDate_2 = value; }
		}
		
		[Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2
		{
			get { return S_Reference_2; }
			set { S_Reference_2 = value; }
		}
		
		[Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2
		{
			get { return S_Notes_2; }
			set { S_Notes_2 = value; }
		}
		
		[Display(Name = "CostAllocation")]
		[GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_2
		{
			get { return S_CostAllocation_2; }
			set { S_CostAllocation_2 = value; }
		}
		
		[Display(Name = "ItemCount")]
		[GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_2
		{
			get { return S_ItemCount_2; }
			set { S_ItemCount_2 = value; }
		}
		
		private string S_SysDataSP = "ope_proc_CRUD_JobContractPayment_Search";
		#if REPEAT // built in JobContractPayment.cs
		public string SysDataSP { private get { return S_SysDataSP; } set { S_SysDataSP = value; } }
		#endif

		public string Search()
		{
			var MySqlStatement = "DECLARE @S_ReturnDataTable AS dbo.Utils_ReturnDataTable;"
				+ " DECLARE @rc AS int;"
                + " "
                + " SET @rc=0;"
                + " EXEC @rc=[dbo].[" + SysDataSP + "]"
                + ", @Emp_EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @Sess_SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))

                + (EntryID_1.HasValue ? ", @S_EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @S_EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (JobFK_1.HasValue ? ", @S_JobFK_1 = " + MyCode.Utils.valNull(JobFK_1.ToString(), true) : "")
                + (JobFK_2.HasValue ? ", @S_JobFK_2 = " + MyCode.Utils.valNull(JobFK_2.ToString(), true) : "")
                + (ContractAwardMilestoneFK_1.HasValue ? ", @S_ContractAwardMilestoneFK_1 = " + MyCode.Utils.valNull(ContractAwardMilestoneFK_1.ToString(), true) : "")
                + (ContractAwardMilestoneFK_2.HasValue ? ", @S_ContractAwardMilestoneFK_2 = " + MyCode.Utils.valNull(ContractAwardMilestoneFK_2.ToString(), true) : "")
                + (Amount_1.HasValue ? ", @S_Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Amount_2.HasValue ? ", @S_Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (CurrencyFK_1.HasValue ? ", @S_CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "")
                + (CurrencyFK_2.HasValue ? ", @S_CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "")
                + (TransDate_1.HasValue ? ", @S_TransDate_1 = " + MyCode.Utils.valNull(Utils.ToDateString(TransDate_1)) : "")
                + (TransDate_2.HasValue ? ", @S_TransDate_2 = " + MyCode.Utils.valNull(Utils.ToDateString(TransDate_2)) : "")
                + (Reference_1 != null ? ", @S_Reference_1 = " + MyCode.Utils.valNull(Reference_1, false) : "")
                + (Notes_1 != null ? ", @S_Notes_1 = " + MyCode.Utils.valNull(Notes_1, false) : "")
                + (CostAllocation_1.HasValue ? ", @S_CostAllocation_1 = " + MyCode.Utils.valNull(CostAllocation_1.ToString(), true) : "")
                + (CostAllocation_2.HasValue ? ", @S_CostAllocation_2 = " + MyCode.Utils.valNull(CostAllocation_2.ToString(), true) : "")
                + (ItemCount_1.HasValue ? ", @S_ItemCount_1 = " + MyCode.Utils.valNull(ItemCount_1.ToString(), true) : "")
                + (ItemCount_2.HasValue ? ", @S_ItemCount_2 = " + MyCode.Utils.valNull(ItemCount_2.ToString(), true) : "");

			return MySqlStatement;
		}
	
	}


}
