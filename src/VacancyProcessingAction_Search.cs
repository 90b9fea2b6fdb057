using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VacancyProcessingAction_Search
	{
		[Display(Name = @"EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? EntryID_1
		{
			get;
			set;
		}

		[Display(Name = @"ProcessingActionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? ProcessingActionFK_1
		{
			get;
			set;
		}

		[Display(Name = @"ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? ParentFK_1
		{
			get;
			set;
		}

		[Display(Name = @"ActionBy")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? ActionBy_1
		{
			get;
			set;
		}

		[Display(Name = @"ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_1
		{
			get;
			set;
		}

		[Display(Name = @"ExpectedDuration")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? ExpectedDuration_1
		{
			get;
			set;
		}

		[Display(Name = @"DurationUnit")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? DurationUnit_1
		{
			get;
			set;
		}

		[Display(Name = @"SortOrder")]
		[MaxLength(10)]
		public string SortOrder_1
		{
			get;
			set;
		}

		[Display(Name = @"IsRequired")]
		public bool? IsRequired_1
		{
			get;
			set;
		}

		[Display(Name = @"EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get;
			set;
		}

		[Display(Name = @"ProcessingActionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ProcessingActionFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ProcessingActionFK_2
		{
			get;
			set;
		}

		[Display(Name = @"ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ParentFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ParentFK_2
		{
			get;
			set;
		}

		[Display(Name = @"ActionBy")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ActionBy_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ActionBy_2
		{
			get;
			set;
		}

		[Display(Name = @"ActionRequired")]
		[MaxLength(500)]
		public string ActionRequired_2
		{
			get;
			set;
		}

		[Display(Name = @"ExpectedDuration")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ExpectedDuration_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ExpectedDuration_2
		{
			get;
			set;
		}

		[Display(Name = @"DurationUnit")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(DurationUnit_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DurationUnit_2
		{
			get;
			set;
		}

		[Display(Name = @"SortOrder")]
		[MaxLength(10)]
		public string SortOrder_2
		{
			get;
			set;
		}

		[Display(Name = @"IsRequired")]
		public bool? IsRequired_2
		{
			get;
			set;
		}
		private string _SysDataSP = "Vacancy_ProcessingAction_Search";
		public string SysDataSP
		{
			private get
			{
				return this._SysDataSP;
			}
			set
			{
				this._SysDataSP = value;
			}
		}
		#if REPEAT // built in VacancyProcessingAction.cs
		public string Search()
		{
			string sql = string.Concat(@"EXEC [", this.SysDataSP?.Replace("]", "]]"), @"]", @" @UserEntryID = '", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID), @"'", @", @SessionID = '", ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID), @"'", this.EntryID_1 is null ? string.Empty : @", @EntryID1 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + @"'", this.EntryID_2 is null ? string.Empty : @", @EntryID2 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + @"'", this.ProcessingActionFK_1 is null ? string.Empty : @", @ProcessingActionFK1 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ProcessingActionFK_1.ToString(), true) + @"'", this.ProcessingActionFK_2 is null ? string.Empty : @", @ProcessingActionFK2 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ProcessingActionFK_2.ToString(), true) + @"'", this.ParentFK_1 is null ? string.Empty : @", @ParentFK1 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_1.ToString(), true) + @"'", this.ParentFK_2 is null ? string.Empty : @", @ParentFK2 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_2.ToString(), true) + @"'", this.ActionBy_1 is null ? string.Empty : @", @ActionBy1 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_1.ToString(), true) + @"'", this.ActionBy_2 is null ? string.Empty : @", @ActionBy2 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_2.ToString(), true) + @"'", this.ActionRequired_1 is null ? string.Empty : @", @ActionRequired1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ActionRequired_1, false), this.ExpectedDuration_1 is null ? string.Empty : @", @ExpectedDuration1 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDuration_1.ToString(), true) + @"'", this.ExpectedDuration_2 is null ? string.Empty : @", @ExpectedDuration2 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDuration_2.ToString(), true) + @"'", this.DurationUnit_1 is null ? string.Empty : @", @DurationUnit1 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.DurationUnit_1.ToString(), true) + @"'", this.DurationUnit_2 is null ? string.Empty : @", @DurationUnit2 = '" + ErpWeb.Services.MyCode.Utils.valNull(this.DurationUnit_2.ToString(), true) + @"'", this.SortOrder_1 is null ? string.Empty : @", @SortOrder1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.SortOrder_1, false), this.IsRequired_1 is null ? string.Empty : @", @IsRequired1 = N'" + ErpWeb.Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true) + @"'");
			return sql;
		}
		#endif
	}
}
