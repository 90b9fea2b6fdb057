using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbPlotSurvey", Schema = "dbo")]
	public partial class PlotSurvey
	{
		public PlotSurvey() {}

		private static string _SysDataSP = "spPlotSurveyAll";

		public static string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}

		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID {get; set;}

		[ForeignKey("PlotPlotFK")]
		[Display(Name = "Plot")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PlotFK {get; set;}

		[Display(Name = "Survey Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime SurveyDate {get; set;}

		[Display(Name = "Land Size")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LandSize {get; set;}

		[Display(Name = "Land Size Unit")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LandSizeUnitFK {get; set;}

		[Display(Name = "GPS Complete?")]
		[Required]
		public bool IsGPSComplete {get; set;}

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy {get; set;}

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn {get; set;}

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {get; set;}

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn {get; set;}

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted {get; set;}

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion {get; set;}

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef {get; set;}

		public string _ModelName  {
			get    {
				return "PlotSurvey";
			}
		}

		public string _TableName  {
			get    {
				return "dbo.tbPlotSurvey";
			}
		}

		public string _SelectSQL  {
			get    {
				return "SELECT * FROM [dbo].[tbPlotSurvey]";
			}
		}

		#if REPEAT // built in PlotSurvey.cs
		public override string ToString() {
			return this.ToStringUrlParameters().Replace("?", "").Replace("/", ".").Replace("&", "");
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("/", ".").Replace("dd-MMM-yyyy", "dd-MMM-yyyy").Replace("&", ",\"").Replace("=", "\":\"");
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public string ToStringUrlParameters(bool withParents = false) {
			return "?"
				+ (EntryID < 1 ? "EntryID=null&" : ("EntryID=" + EntryID.ToString() + "&")) + ""
				+ (PlotFK == null ? "" : (withParents ? "PlotPlotFK=" + (PlotPlotFK.ToStringUrlParameters(withParents) + "&") : ("PlotFK=" + PlotFK.ToString() + "&"))) + "SurveyDate=" + SurveyDate.ToString() + "&"
				+ (LandSize == null ? "LandSize=null&" : ("LandSize=" + LandSize.ToString() + "&")) + ""
				+ (LandSizeUnitFK == null ? "" : (withParents ? "LandSizeUnitLandSizeUnitFK=" + (LandSizeUnitLandSizeUnitFK.ToStringUrlParameters(withParents) + "&") : ("LandSizeUnitFK=" + LandSizeUnitFK.ToString() + "&"))) + "IsGPSComplete="
				+ IsGPSComplete + "&"
				+ (CreatedBy == null ? "CreatedBy=null&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) + ""
				+ (CreatedOn == null ? "CreatedOn=null&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) + ""
				+ (UpdatedBy == null ? "UpdatedBy=null&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) + ""
				+ (UpdatedOn == null ? "UpdatedOn=null&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) + "IsDeleted="
				+ IsDeleted + "&SysRowVersion="
				+ SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : ("SysRef=" + SysRef + "&")) + "";
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("?", "").Replace("/", "").Replace("&", "");
		}
		#endif

		public virtual async Task<ICollection<LandSurveyors>> LandSurveyorsPlotSurveyFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
				sqlFilter = "WHERE " + sqlFilter;
			}
			List<LandSurveyors> mLandSurveyorsPlotSurveyFKs = await ErpWeb.Services.Models.DTO.LandSurveyors(
				"EXEC spLandSurveyors_X @PlotSurveyFK=" + this.EntryID.ToString() + sqlFilter + "");
			return mLandSurveyorsPlotSurveyFKs;
		}

		public virtual async Task<ICollection<PlotCoordinates>> PlotCoordinatesPlotSurveyFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
				sqlFilter = "WHERE " + sqlFilter;
			}
			List<PlotCoordinates> mPlotCoordinatesPlotSurveyFKs = await ErpWeb.Services.Models.DTO.PlotCoordinates(
				"EXEC spPlotCoordinates_X @PlotSurveyFK=" + this.EntryID.ToString() + sqlFilter + "");
			return mPlotCoordinatesPlotSurveyFKs;
		}

		public virtual async Task<ICollection<PlotSurveyAttachment>> PlotSurveyAttachmentPlotSurveyFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
				sqlFilter = "WHERE " + sqlFilter;
			}
			List<PlotSurveyAttachment> mPlotSurveyAttachmentPlotSurveyFKs = await ErpWeb.Services.Models.DTO.PlotSurveyAttachment(
				"EXEC spPlotSurveyAttachment_X @PlotSurveyFK=" + this.EntryID.ToString() + sqlFilter + "");
			return mPlotSurveyAttachmentPlotSurveyFKs;
		}

		private Plot _PlotPlotFK;
		#if REPEAT // built in PlotSurvey.cs
		[ForeignKey("PlotFK")]
		[InverseProperty("PlotSurveyPlotFKs")]
		public virtual Plot PlotPlotFK  {
			get {
				if (this.PlotFK == null) return null;
				if (this._PlotPlotFK == null) {
					this._PlotPlotFK = ErpWeb.Services.Models.DTO.Plot_X("EXEC spPlot_X @EntryID=" + this.PlotFK.ToString() + ""
					).FirstOrDefault();
				}
				return this._PlotPlotFK;
			}
		}
		#endif

		private LandSizeUnit _LandSizeUnitLandSizeUnitFK;
		#if REPEAT // built in PlotSurvey.cs
		[ForeignKey("LandSizeUnitFK")]
		[InverseProperty("PlotSurveyLandSizeUnitFKs")]
		public virtual LandSizeUnit LandSizeUnitLandSizeUnitFK  {
			get {
				if (this.LandSizeUnitFK == null) return null;
				if (this._LandSizeUnitLandSizeUnitFK == null) {
					this._LandSizeUnitLandSizeUnitFK = ErpWeb.Services.Models.DTO.LandSizeUnit_X("EXEC spLandSizeUnit_X @EntryID=" + this.LandSizeUnitFK.ToString() + ""
					).FirstOrDefault();
				}
				return this._LandSizeUnitLandSizeUnitFK;
			}
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " 
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", f, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", l, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", p, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in PlotSurvey.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", n, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? Created { get; set; }
		public DateTime? Modified { get; set; }
		public string Creator { get; set; }
		public int Flag { get; set; }
		public int ID { get; set; }
		public string Modifier { get; set; }
		public string Note { get; set; }
		public string PlotCode { get; set; }
		public string PlotName { get; set; }
		public string SurveyCompany { get; set; }
		public string SurveyCompanyTel { get; set; }
		public string SurveyFolder { get; set; }
		public string SurveyResponsibleMan { get; set; }
		public string SurveyResponsibleManTel { get; set; }
		public string SurveyResult { get; set; }
		public string SurveyResultFolder { get; set; }
	}
}
