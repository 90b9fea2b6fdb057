using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class InvoiceRequestProcessingAction_Search {
		private string _sysDataSP = A.OTWB.B(456395);

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set;}


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProcessingActionFK")]
		public int? ProcessingActionFK_1 { get; set;}


		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1 { get; set;}


		[Display(Name = "ActionBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_1 { get; set;}


		[MaxLength(500)]
		[Display(Name = "ActionRequired")]
		public string ActionRequired_1 { get; set;}


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ExpectedDuration")]
		public int? ExpectedDuration_1 { get; set;}


		[Display(Name = "DurationUnit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DurationUnit_1 { get; set;}


		[MaxLength(10)]
		[Display(Name = "SortOrder")]
		public string SortOrder_1 { get; set;}


		[Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set;}


		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set;}


		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ProcessingActionFK")]
		public int? ProcessingActionFK_2 { get; set;}


		[Display(Name = "ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParentFK_2 { get; set;}


		[Display(Name = "ActionBy")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActionBy_2 { get; set;}


		[MaxLength(500)]
		[Display(Name = "ActionRequired")]
		public string ActionRequired_2 { get; set;}


		[Display(Name = "ExpectedDuration")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExpectedDuration_2 { get; set;}


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "DurationUnit")]
		public int? DurationUnit_2 { get; set;}


		[MaxLength(10)]
		[Display(Name = "SortOrder")]
		public string SortOrder_2 { get; set;}


		[Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set;}


		public string SysDataSP {
			private get {
				return _sysDataSP;
			}
			set {
				_sysDataSP = value;
			}
		}

		#if REPEAT // built in InvoiceRequestProcessingAction_Search.cs
		public string Search() {
			return "select * from [" + SysDataSP + "] where CompFK = " + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + " and [RowID] in (select [RowID] from [dbo_InvoiceRequestProcessingAction_WithFilter]('" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
			((EntryID_1 != null) ? " Where (@EntryID >= "+ Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : " and @EntryID <= "+ Utils.valNull(EntryID_2.ToString(), true)) + (!ProcessingActionFK_1.HasValue ? "" : " and (@ProcessingActionFK >= "+  Utils.valNull(ProcessingActionFK_1.ToString(), true))+ (!ProcessingActionFK_2.HasValue ? "" : " and @ProcessingActionFK <= "+  Utils.valNull(ProcessingActionFK_2.ToString(), true)) + (!ParentFK_1.HasValue ? "" : " and (@ParentFK >= "+  Utils.valNull(ParentFK_1.ToString(), true))+ (!ParentFK_2.HasValue ? "" : " and @ParentFK <= "+  Utils.valNull(ParentFK_2.ToString(), true)) + (!ActionBy_1.HasValue ? "" : " and (@ActionBy >= "+  Utils.valNull(ActionBy_1.ToString(), true))+ (!ActionBy_2.HasValue ? "" : " and @ActionBy <= "+  Utils.valNull(ActionBy_2.ToString(), true)) + ((ActionRequired_1 != null) ? " and (@ActionRequired >= "+ Utils.valNull(ActionRequired_1, false) : "") + (!ExpectedDuration_1.HasValue ? "" : " and (@ExpectedDuration >= "+  Utils.valNull(ExpectedDuration_1.ToString(), true))+ (!ExpectedDuration_2.HasValue ? "" : " and @ExpectedDuration <= "+  Utils.valNull(ExpectedDuration_2.ToString(), true)) + (!DurationUnit_1.HasValue ? "" : " and (@DurationUnit >= "+  Utils.valNull(DurationUnit_1.ToString(), true))+ (!DurationUnit_2.HasValue ? "" : " and @DurationUnit <= "+  Utils.valNull(DurationUnit_2.ToString(), true)) + ((SortOrder_1 != null) ? " and (@SortOrder >= "+ Utils.valNull(SortOrder_1, false) : "") + (!IsRequired_1.HasValue ? "" : " and (@IsRequired >= "+  Utils.valNull(IsRequired_1.ToString(), true)); }
		#endif
}
}
