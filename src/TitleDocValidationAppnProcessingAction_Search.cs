using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class TitleDocValidationAppnProcessingAction_Search
	{
		#if REPEAT // built in TitleDocValidationAppnProcessingAction.cs
		public TitleDocValidationAppnProcessingAction_Search() { }
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { set; get; }
		[Display(Name = "ProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProcessingActionFK_1 { set; get; }
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1 { set; get; }
		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1 { set; get; }
		[Display(Name = "ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_1 { set; get; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ExpectedDuration")]
		public int? ExpectedDuration_1 { set; get; }
		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DurationUnit_1 { set; get; }
		[Display(Name = "SortOrder")]
		[MaxLength(10)]
		public string SortOrder_1 { set; get; }
		[Display(Name = "IsRequired")]
		public bool? IsRequired_1 { set; get; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { set; get; }
		[Display(Name = "ProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ProcessingActionFK_2 { set; get; }
		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParentFK_2 { set; get; }
		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ActionBy_2 { set; get; }
		[Display(Name = "ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_2 { set; get; }
		[Display(Name = "ExpectedDuration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ExpectedDuration_2 { set; get; }
		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DurationUnit_2 { set; get; }
		[Display(Name = "SortOrder")]
		[MaxLength(10)]
		public string SortOrder_2 { set; get; }
		[Display(Name = "IsRequired")]
		public bool? IsRequired_2 { set; get; }

        #if REPEAT // built in TitleDocValidationAppnProcessingAction.cs
        string _SysDataSP = "FillTitleDocValidationAppnProcessingAction_Search";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            string wc = "";
            wc += " exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
            wc += " ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			wc += (EntryID_1.HasValue ? " ,@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "");
			wc += (EntryID_2.HasValue ? " ,@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "");
			wc += (ProcessingActionFK_1.HasValue ? " ,@ProcessingActionFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true) : "");
			wc += (ProcessingActionFK_2.HasValue ? " ,@ProcessingActionFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true) : "");
			wc += (ParentFK_1.HasValue ? " ,@ParentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "");
			wc += (ParentFK_2.HasValue ? " ,@ParentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "");
			wc += (ActionBy_1.HasValue ? " ,@ActionBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true) : "");
			wc += (ActionBy_2.HasValue ? " ,@ActionBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true) : "");
			wc += ActionRequired_1 != null ? (" ,@ActionRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)) : "";
			wc += (ExpectedDuration_1.HasValue ? " ,@ExpectedDuration_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true) : "");
			wc += (ExpectedDuration_2.HasValue ? " ,@ExpectedDuration_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true) : "");
			wc += (DurationUnit_1.HasValue ? " ,@DurationUnit_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true) : "");
			wc += (DurationUnit_2.HasValue ? " ,@DurationUnit_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true) : "");
			wc += SortOrder_1 != null ? (" ,@SortOrder_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)) : "";
			wc += (IsRequired_1.HasValue ? " ,@IsRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");

            return wc;
        }
	}
}
