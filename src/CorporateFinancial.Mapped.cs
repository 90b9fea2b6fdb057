using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// tbCorporateFinancial
	[Table(name: "tbCorporateFinancial", Schema = "dbo")]
	public partial class CorporateFinancial
	{
		[DatabaseGenerated(DatabaseGeneratedOption.Identity), Key, Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int     EntryID { get; set; }
		[ForeignKey("CorporateCorporateFK"), Required, Display(Name = "Corporate"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int     CorporateFK { get; set; }
        [Required, Display(Name = "Report Date As At"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime ReportDateAsAt { get; set; }
        [Required, Display(Name = "Period Covered In Months"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int     PeriodCoveredInMonths { get; set; }
		[Display(Name = "Staff Strength"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffStrength { get; set; }
		[Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
		[Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required, Display(Name = "Deleted?")]
        public bool    IsDeleted { get; set; }
		[HiddenInput, Display(Name = "Sys Row Version")]
        public long    SysRowVersion { get; set; }
		[MaxLength(150), Display(Name = "Sys Ref")]
        public string  SysRef { get; set; }


		#if REPEAT // built in CorporateFinancial.cs
		public string _ModelName
		{
            get { return "CorporateFinancial"; }
		}
		#endif

		#if REPEAT // built in CorporateFinancial.cs
		public string _TableName
		{
            get { return "tbCorporateFinancial"; }
		}
		#endif

		public string _SelectSQL
		{
			get
			{
				return " SELECT * FROM [tbCorporateFinancial]" + " WHERE IsDeleted = 0" + " ORDER BY [tbCorporateFinancial].[ReportDateAsAt], [tbCorporateFinancial].[CreatedOn] DESC";
			}
		}

		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("&", "").Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("\"", "'").Replace("\r", "").Replace("\n", "");
		}

		#if REPEAT // built in CorporateFinancial.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				"CorporateFinancialEntryID" + "=" + (EntryID < 1 ? " " : EntryID.ToString()) + "&" +
				(CorporateFK < 1 ? "" : withParents ? "CorporateCorporateFK_" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "&" : "CorporateFK" + "=" + CorporateFK.ToString() + "&") +
				"ReportDateAsAt" + "=" + ReportDateAsAt.ToString() + "&" +
				"PeriodCoveredInMonths" + "=" + (PeriodCoveredInMonths < 1 ? " " : PeriodCoveredInMonths.ToString()) + "&" +
				"StaffStrength" + "=" + (StaffStrength == null ? " " : StaffStrength.ToString()) + "&" +
				"CreatedBy" + "=" + (CreatedBy == null ? " " : CreatedBy.ToString()) + "&" +
				"CreatedOn" + "=" + (CreatedOn == null ? " " : CreatedOn.ToString()) + "&" +
				"UpdatedBy" + "=" + (UpdatedBy == null ? " " : UpdatedBy.ToString()) + "&" +
				"UpdatedOn" + "=" + (UpdatedOn == null ? " " : UpdatedOn.ToString()) + "&" +
				"IsDeleted" + "=" + IsDeleted.ToString() + "&" +
				"SysRowVersion" + "=" + SysRowVersion.ToString() + "&" +
				"SysRef" + "=" + (string.IsNullOrEmpty(SysRef) ? " " : SysRef) + "&" +
				"";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
		}

		public virtual async Task<ICollection<CorporateFinancialDetails>> CorporateFinancialDetailsCorporateFinancialFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = " AND " + sqlFilter; }
			return await DTO.CorporateFinancialDetails("WHERE [CorporateFinancialDetails].[CorporateFinancialFK] = " + EntryID + sqlFilter + " ORDER BY [CorporateFinancialDetails].[EntryID] DESC");
		}

		#if REPEAT // built in CorporateFinancial.cs
		[ForeignKey("CorporateFK"), InverseProperty("CorporateFinancialCorporateFKs")]
		public virtual Corporate CorporateCorporateFK
		{
			get
			{
				return CorporateFK < 1 ? null : _CorporateCorporateFK != null ? _CorporateCorporateFK : _CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE [EntryID] = " + CorporateFK.ToString()).FirstOrDefault();
			}
		}
		#endif
		private Corporate _CorporateCorporateFK;

        public static string SysDataSP { private get; set; } = "SysSP_CorporateFinancial";

		#if REPEAT // built in CorporateFinancial.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CorporateFinancial.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @FirstFromRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CorporateFinancial.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @LastToRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CorporateFinancial.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PreviousBeforeRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CorporateFinancial.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @NextAfterRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}

	// tbCorporateFinancial
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CorporateFinancial_Search
	{
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?      EntryID_1 { get; set; }
		[Display(Name = "CorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?      CorporateFK_1 { get; set; }
        [Display(Name = "ReportDateAsAt"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReportDateAsAt_1 { get; set; }
        [Display(Name = "PeriodCoveredInMonths"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?      PeriodCoveredInMonths_1 { get; set; }
        [Display(Name = "StaffStrength"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?      StaffStrength_1 { get; set; }
        
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?      EntryID_2 { get; set; }
        [Display(Name = "CorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?      CorporateFK_2 { get; set; }
        [Display(Name = "ReportDateAsAt"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ReportDateAsAt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReportDateAsAt_2 { get; set; }
        [Display(Name = "PeriodCoveredInMonths"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PeriodCoveredInMonths_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?      PeriodCoveredInMonths_2 { get; set; }
        [Display(Name = "StaffStrength"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "StaffStrength_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?      StaffStrength_2 { get; set; }

        public string SysDataSP { private get; set; } = "SysSP_CorporateFinancial";
		#if REPEAT // built in CorporateFinancial_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!CorporateFK_1.HasValue ? "" : ", @CorporateFK_1 = " + MyCode.Utils.valNull(CorporateFK_1.ToString(), true)) + (!CorporateFK_2.HasValue ? "" : ", @CorporateFK_2 = " + MyCode.Utils.valNull(CorporateFK_2.ToString(), true)) + (!ReportDateAsAt_1.HasValue ? "" : ", @ReportDateAsAt_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReportDateAsAt_1))) + (!ReportDateAsAt_2.HasValue ? "" : ", @ReportDateAsAt_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReportDateAsAt_2))) + (!PeriodCoveredInMonths_1.HasValue ? "" : ", @PeriodCoveredInMonths_1 = " + MyCode.Utils.valNull(PeriodCoveredInMonths_1.ToString(), true)) + (!PeriodCoveredInMonths_2.HasValue ? "" : ", @PeriodCoveredInMonths_2 = " + MyCode.Utils.valNull(PeriodCoveredInMonths_2.ToString(), true)) + (!StaffStrength_1.HasValue ? "" : ", @StaffStrength_1 = " + MyCode.Utils.valNull(StaffStrength_1.ToString(), true)) + (!StaffStrength_2.HasValue ? "" : ", @StaffStrength_2 = " + MyCode.Utils.valNull(StaffStrength_2.ToString(), true));
		}
		#endif
	}
}
