using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbPlotEncumberance", Schema = "dbo")]
	public partial class PlotEncumberance
	{
		private Plot _PlotPlotFKs;
		private ChargeType _ChargeTypeChargeTypeFKs;
		private BillDetails _BillDetailsBillDetailsFKs;
		private Customer _CustomerApplicants;

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Display(Name="Id")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public  int EntryID { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("PlotPlotFK")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name="Plot")]
		public  int PlotFK { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Charge Type")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Required]
		public  int ChargeTypeFK { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Charged Date")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[System.ComponentModel.DataAnnotations.Required]
		public  DateTime ChargedDate { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Expiry Date")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? ExpiryDate { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Date Submitted")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Required]
		[DataType(DataType.Date)]
		public  DateTime DateSubmitted { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Date Completed")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateCompleted { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Notes")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		[DataType(DataType.MultilineText)]
		public  string Notes { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Bill Details")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? BillDetailsFK { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Applicant")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Required]
		public  int Applicant { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Created On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}" , ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
		[System.ComponentModel.DataAnnotations.Required]
		public  bool IsDeleted { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public  long SysRowVersion { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="Sys Ref")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public  string SysRef { get; set; }

		#region TableInfo
		public string _ModelName { get { return "PlotEncumberance"; } }

		public string _TableName { get { return "tbPlotEncumberance"; } }

		public string _SelectSQL { 
			get { return @"select EntryID, PlotFK, ChargeTypeFK, ChargedDate, ExpiryDate, DateSubmitted, DateCompleted, Notes, BillDetailsFK, Applicant, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbPlotEncumberance(nolock) where "; }
		}

		#if REPEAT // built in PlotEncumberance.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("{", "{{").Replace("}", "}}").Replace("Null", "");
		}
		#endif

		#if REPEAT // built in PlotEncumberance.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{", "{{").Replace("}", "}}").Replace("'Null'", "Null").Replace(@"\", @"\\").Replace("\"", @"\""");
		}
		#endif

		#if REPEAT // built in PlotEncumberance.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" + ((EntryID < 1) ? "" : "\"_EntryID\":" + EntryID.ToString() + ",") + ((PlotFK < 1) ? "" : (!withParents ? "\"_PlotFK\":" + PlotFK.ToString() + "," : "Plot{" + PlotPlotFK.ToStringUrlParameters(withParents) + "},")) + ((ChargeTypeFK < 1) ? "" : (withParents ? "ChargeType{" + ChargeTypeChargeTypeFK.ToStringUrlParameters(withParents) + "}," : "\"_ChargeTypeFK\":" + ChargeTypeFK.ToString() + ",")) + "\"_ChargedDate\":\"" + ChargedDate.ToString() + "\"," + (ExpiryDate == null ? "" : "\"_ExpiryDate\":\"" + ExpiryDate.ToString() + "\",") + "\"_DateSubmitted\":\"" + DateSubmitted.ToString() + "\"," + (DateCompleted == null ? "" : "\"_DateCompleted\":\"" + DateCompleted.ToString() + "\",") + (String.IsNullOrEmpty(Notes) ? "" : "\"_Notes\":\"" + Notes + "\",") + (!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetails{" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}," : "\"_BillDetailsFK\":" + BillDetailsFK.ToString() + ",")) + ((Applicant < 1) ? "" : (withParents ? "Customer_Applicant{" + CustomerApplicant.ToStringUrlParameters(withParents) + "}," : "\"_Applicant\":" + Applicant.ToString() + ",")) + (CreatedBy == null ? "" : "\"_CreatedBy\":" + CreatedBy.ToString() + ",") + (CreatedOn == null ? "" : "\"_CreatedOn\":\"" + CreatedOn.ToString() + "\",") + (UpdatedBy == null ? "" : "\"_UpdatedBy\":" + UpdatedBy.ToString() + ",") + (UpdatedOn == null ? "" : "\"_UpdatedOn\":\"" + UpdatedOn.ToString() + "\",") + "\"_IsDeleted\":" + IsDeleted.ToString().ToLower() + ",\"_SysRowVersion\":" + SysRowVersion.ToString() + "," + (String.IsNullOrEmpty(SysRef) ? "" : "\"_SysRef\":\"" + SysRef + "\",") + "}";
		}
		#endif

		#if REPEAT // built in PlotEncumberance.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&quot;", "");
		}
		#endif
	
		public virtual async System.Threading.Tasks.Task<ICollection<PlotEncumberanceAttachment>> PlotEncumberanceAttachmentPlotEncumberanceFKs (string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
				sqlFilter = " and " + sqlFilter;
			}
			
			return await DTO.PlotEncumberanceAttachment("SELECT * FROM tbPlotEncumberanceAttachment WHERE PlotEncumberanceFK = " + this.EntryID + sqlFilter + " ;");
		}
	
		public virtual async System.Threading.Tasks.Task<ICollection<PlotEncumberanceDetails>> PlotEncumberanceDetailsPlotEncumberanceFKs (string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
				sqlFilter = " and " + sqlFilter;
			}
			
			return await DTO.PlotEncumberanceDetails("SELECT * FROM tbPlotEncumberanceDetails WHERE PlotEncumberanceFK = " + this.EntryID + sqlFilter + " ;");
		}
	
		public virtual async System.Threading.Tasks.Task<ICollection<PlotEncumberanceProcessing>> PlotEncumberanceProcessingPlotEncumberanceFKs (string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
				sqlFilter = " and " + sqlFilter;
			}
			
			return await DTO.PlotEncumberanceProcessing("SELECT * FROM tbPlotEncumberanceProcessing WHERE PlotEncumberanceFK = " + this.EntryID + sqlFilter + " ;");
		}
	
		public virtual async System.Threading.Tasks.Task<ICollection<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingExceptionPlotEncumberanceFKs (string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
				sqlFilter = " and " + sqlFilter;
			}
			
			return await DTO.PlotEncumberanceProcessingException("SELECT * FROM tbPlotEncumberanceProcessingException WHERE PlotEncumberanceFK = " + this.EntryID + sqlFilter + " ;");
		}

		#if REPEAT // built in PlotEncumberance.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("PlotFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotEncumberancePlotFKs")]
		public virtual Plot PlotPlotFK 
		{
			get {
				if (PlotFK >= 1)
				{
					return _PlotPlotFKs ?? (_PlotPlotFKs = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID = " + PlotFK).FirstOrDefault());
				}
				{
					return null;
				}
			}
		}
		#endif

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ChargeTypeFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotEncumberanceChargeTypeFKs")]
		public virtual ChargeType ChargeTypeChargeTypeFK 
		{
			get {
				if (ChargeTypeFK >= 1)
				{
					return _ChargeTypeChargeTypeFKs ?? (_ChargeTypeChargeTypeFKs = DTO.ChargeType_X("SELECT * FROM tbChargeType WHERE EntryID = " + ChargeTypeFK).FirstOrDefault());
				}
				{
					return null;
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillDetailsFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotEncumberanceBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK 
		{
			get {
				if (BillDetailsFK != null)
				{
					return _BillDetailsBillDetailsFKs ?? (_BillDetailsBillDetailsFKs = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
				}
				{
					return null;
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("Applicant")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotEncumberanceApplicants")]
		public virtual Customer CustomerApplicant 
		{
			get {
				if (Applicant >= 1)
				{
					return _CustomerApplicants ?? (_CustomerApplicants = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Applicant).FirstOrDefault());
				}
				{
					return null;
				}
			}
		}
		
		/*********************** Static stuff *********************/
		
		public static string SysDataSP { set; private get; } = "GetAssetProtectionDetails";
			
	    #if REPEAT // built in PlotEncumberance.cs
	    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	    { 	return "Exec " + SysDataSP + " Plot, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", '" + SqlTextLiteral(search) + "', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); } 
	    #endif

		private static string SqlTextLiteral(string value)
		{
			return Convert.ToString((object)value).Replace("'", "''");
		}

		#if REPEAT // built in PlotEncumberance.cs
		public static string RowFirst(int id, string search = "") { return "Exec " + SysDataSP + " Plot, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", '" + SqlTextLiteral(search) + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in PlotEncumberance.cs
		public static string RowLast(int id, string search = "") { return "Exec " + SysDataSP + " Plot, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", '" + SqlTextLiteral(search) + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in PlotEncumberance.cs
		public static string RowPrevious(int id, string search = "") { return "Exec " + SysDataSP + " Plot, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", '" + SqlTextLiteral(search) + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in PlotEncumberance.cs
		public static string RowNext(int id, string search = "") { return "Exec " + SysDataSP + " Plot, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", '" + SqlTextLiteral(search) + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#endregion
	}
}
