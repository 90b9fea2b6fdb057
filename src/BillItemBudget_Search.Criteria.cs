using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	public partial class BillItemBudget_Search
	{

		public BillItemBudget_Search() { }

		#region //--==--==--==-- Search Parameters --==--==--==--

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }
		[Display(Name = "BillItemFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? BillItemFK_1 { get; set; }
		[Display(Name = "BudgetYear"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int16? BudgetYear_1 { get; set; }
		[Display(Name = "BudgetMonth"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Byte? BudgetMonth_1 { get; set; }
		[Display(Name = "BudgetAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
		public Decimal? BudgetAmount_1 { get; set; }
		[Display(Name = "ActualAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
		public Decimal? ActualAmount_1 { get; set; }
		[Display(Name = "VarianceNotes"), MaxLength(500)]
		public String VarianceNotes_1 { get; set; }
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]//EntryID
		public Int32? EntryID_2 { get; set; }
		[Display(Name = "BillItemFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]//BillItemFK
		public Int32? BillItemFK_2 { get; set; }
		[Display(Name = "BudgetYear"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BudgetYear_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]//BudgetYear
		public Int16? BudgetYear_2 { get; set; }
		[Display(Name = "BudgetMonth"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BudgetMonth_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]//BudgetMonth
		public Byte? BudgetMonth_2 { get; set; }
		[Display(Name = "BudgetAmount"), DataType(DataType.Currency), GenericCompare(CompareToPropertyName = "BudgetAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]//BudgetAmount
		public Decimal? BudgetAmount_2 { get; set; }
		[Display(Name = "ActualAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ActualAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]//ActualAmount
		public Decimal? ActualAmount_2 { get; set; }
		[Display(Name = "VarianceNotes"), MaxLength(500)]
		public String VarianceNotes_2 { get; set; }

		#endregion //--==--==--==-- Search Parameters --==--==--==--

		#region //--==--==--==-- Methods -==--==--==--

		#if REPEAT // built in BillItemBudget_Search.cs
		public String SysDataSP { private get; set; } = "UI_BillItemBudget";
		#endif
		public String Search()
		{
			string srch = "";
			srch = $@"EXECUTE {SysDataSP}   
              @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},
              @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}
              {(EntryID_1.HasValue ? $", @EntryID = {MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")}
             {(EntryID_2.HasValue ? $", @EntryID2 = {MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")}
            {(BillItemFK_1.HasValue ? $", @BillItemFK = {MyCode.Utils.valNull(BillItemFK_1.ToString(), true)}" : "")}
             {(BillItemFK_2.HasValue ? $", @BillItemFK2 = {MyCode.Utils.valNull(BillItemFK_2.ToString(), true)}" : "")}
            {(BudgetYear_1.HasValue ? $", @BudgetYear = {MyCode.Utils.valNull(BudgetYear_1.ToString(), true)}" : "")}
             {(BudgetYear_2.HasValue ? $", @BudgetYear2 = {MyCode.Utils.valNull(BudgetYear_2.ToString(), true)}" : "")}
            {(BudgetMonth_1.HasValue ? $", @BudgetMonth = {MyCode.Utils.valNull(BudgetMonth_1.ToString(), true)}" : "")}
             {(BudgetMonth_2.HasValue ? $", @BudgetMonth2 = {MyCode.Utils.valNull(BudgetMonth_2.ToString(), true)}" : "")}
            {(BudgetAmount_1.HasValue ? $", @BudgetAmount = {MyCode.Utils.valNull(BudgetAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}
             {(BudgetAmount_2.HasValue ? $", @BudgetAmount2 = {MyCode.Utils.valNull(BudgetAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}
            {(ActualAmount_1.HasValue ? $", @ActualAmount = {MyCode.Utils.valNull(ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}
             {(ActualAmount_2.HasValue ? $", @ActualAmount2 = {MyCode.Utils.valNull(ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}
            {(VarianceNotes_1 != null ? $", @VarianceNotes = {MyCode.Utils.valNull(VarianceNotes_1, false)}" : "")}
            ";
			return srch;
		}
		#endregion //--==--==--==-- Methods -==--==--==--

	}
}
