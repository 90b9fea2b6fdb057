/*
 * Maps one row of dbo.tbVesselRegisterAppnProcessing to properties and turns it into several text
 * forms, all built by ToStringUrlParameters. Three navigation properties load the parent
 * application, action and employee on first use through DTO queries, then keep them in private
 * fields. The static methods build EXEC statements against the stored-procedure schema held in the
 * shared SysDataSP, adding the session user and session id. Setting SysDataSP changes every
 * statement built after it, from all callers.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbVesselRegisterAppnProcessing", Schema = "dbo")]
	public partial class VesselRegisterAppnProcessing
	{
		/// <summary>
		/// Properties start at their defaults, so a new instance serializes with Entry_ID=Null and
		/// leaves out all three foreign-key parameters.
		/// </summary>
		public VesselRegisterAppnProcessing()
		{ }

		/// <summary>
		/// Caches for the three navigation properties; each is filled on the first successful load
		/// and is not cleared when its foreign key later changes.
		/// </summary>
		private VesselRegisterAppn vesselRegisterAppn; private VesselRegisterAppnProcessingAction vesselRegisterAppnProcessingAction; private Employee employeeActionBy;

		private static string sysDataSP = "SysData";

		public string _ModelName { get { return("VesselRegisterAppnProcessing"); } }
		public string _TableName { get { return("tbVesselRegisterAppnProcessing"); } }

		/// <summary>
		/// Lists the same columns as GetColumns; SysRef, CreatedByName and UpdatedByName are not
		/// among them.
		/// </summary>
		public string _SelectSQL { get { return(@" SELECT [Entry_ID], [Vessel_Register_Appn_FK], [Vessel_Register_Appn_Processing_Action_FK], [Action_By], [Date_Started], [Date_Completed], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbVesselRegisterAppnProcessing] "); } }

		/// <summary>The columns of _SelectSQL, each after prefix (a table alias with its dot, or "").</summary>
		public static string GetColumns(string prefix) { return(string.Join(", ", System.Linq.Enumerable.Select(new[] { "[Entry_ID]", "[Vessel_Register_Appn_FK]", "[Vessel_Register_Appn_Processing_Action_FK]", "[Action_By]", "[Date_Started]", "[Date_Completed]", "[Notes]", "[CreatedBy]", "[CreatedOn]", "[UpdatedBy]", "[UpdatedOn]", "[IsDeleted]", "[SysRowVersion]" }, c => prefix + c))); }

		public override string ToString() { return(ToStringUrlParameters(false).Replace("'", "\"").Replace("\r\n", "&")); }

		/// <summary>
		/// Includes parents by default. The replacements run over the whole text, so a note
		/// containing "True" or "Null" is also lowercased.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return(ToStringUrlParameters(withParents).Replace("'", "\"").Replace("\r\n", "&").Replace("True", "true").Replace("False", "false").Replace("Null", "null")); }

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Keys below 1 leave their parameter out entirely, while empty nullable values write
			// "Null". With withParents, the parent's own parameter text is nested and followed by
			// "~", and reading the parent may run a query. Dates print in the current culture.
			// Example without parents: EntryID 5, ActionBy 7 and both other keys 0 give
			// "&Entry_ID=5&Action_By=7&Date_Started=…", ending with "&".
			return("&Entry_ID=" + (EntryID < 1 ? "Null" : (EntryID.ToString()) + "") + (VesselRegisterAppnFK < 1 ? "" : withParents ? "&Vessel_Register_Appn_FK=" + VesselRegisterAppnVesselRegisterAppnFK.ToStringUrlParameters(withParents) + "~" : "&Vessel_Register_Appn_FK=" + ( VesselRegisterAppnFK.ToString() + "")) + (VesselRegisterAppnProcessingActionFK < 1 ? "" : withParents ? "&Vessel_Register_Appn_Processing_Action_FK=" + VesselRegisterAppnProcessingActionVesselRegisterAppnProcessingActionFK.ToStringUrlParameters(withParents) + "~" : "&Vessel_Register_Appn_Processing_Action_FK=" + ( VesselRegisterAppnProcessingActionFK.ToString() + "")) + (ActionBy < 1 ? "" : withParents ? "&Action_By=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "~" : "&Action_By=" + ( ActionBy.ToString() + "")) + "&Date_Started=" + DateStarted + "" + (!DateCompleted.HasValue ? "&Date_Completed=Null" : "&Date_Completed=" + ( DateCompleted + "")) + (string.IsNullOrEmpty(Notes) ? "&Notes=Null" : "&Notes=" + Notes + "") + (!CreatedBy.HasValue ? "&CreatedBy=Null" : "&CreatedBy=" + ( CreatedBy + "")) + (!CreatedOn.HasValue ? "&CreatedOn=Null" : "&CreatedOn=" + ( CreatedOn + "")) + (!UpdatedBy.HasValue ? "&UpdatedBy=Null" : "&UpdatedBy=" + ( UpdatedBy + "")) + (!UpdatedOn.HasValue ? "&UpdatedOn=Null" : "&UpdatedOn=" + ( UpdatedOn + "")) + "&IsDeleted=" + IsDeleted + "" + "&SysRowVersion=" + SysRowVersion + "" + (string.IsNullOrEmpty(SysRef) ? "&SysRef=Null" : "&SysRef=" + SysRef + "") + "&");
		}

		/// <summary>
		/// Removes the Entry_ID label and every "&amp;", including any in Notes, so the values run
		/// together. The example above becomes "5Action_By=7Date_Started=…".
		/// </summary>
		public string ToStringUrl() { return(ToStringUrlParameters(false).Replace("&Entry_ID=", "").Replace("&", "")); }

		/// <summary>
		/// Runs no query when the key is below 1. If the query finds no row, null is not cached, so
		/// the next read queries again.
		/// </summary>
		[InverseProperty("VesselRegisterAppnProcessingVesselRegisterAppnFKs")] [ForeignKey("VesselRegisterAppnFK")] public virtual VesselRegisterAppn VesselRegisterAppnVesselRegisterAppnFK { get { return(VesselRegisterAppnFK < 1 ? null : vesselRegisterAppn ?? (vesselRegisterAppn = DTO.VesselRegisterAppn_X("SELECT * FROM tbVesselRegisterAppn WHERE EntryID = " + VesselRegisterAppnFK.ToString()).FirstOrDefault())); } }

		[ForeignKey("VesselRegisterAppnProcessingActionFK")] [InverseProperty("VesselRegisterAppnProcessingVesselRegisterAppnProcessingActionFKs")] public virtual VesselRegisterAppnProcessingAction VesselRegisterAppnProcessingActionVesselRegisterAppnProcessingActionFK { get { return(VesselRegisterAppnProcessingActionFK < 1 ? null : vesselRegisterAppnProcessingAction ?? (vesselRegisterAppnProcessingAction = DTO.VesselRegisterAppnProcessingAction_X("SELECT * FROM tbVesselRegisterAppnProcessingAction WHERE EntryID = " + VesselRegisterAppnProcessingActionFK.ToString()).FirstOrDefault())); } }

		[InverseProperty("VesselRegisterAppnProcessingActionBys")] [ForeignKey("ActionBy")] public virtual Employee EmployeeActionBy { get { return(ActionBy < 1 ? null : employeeActionBy ?? (employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ActionBy.ToString()).FirstOrDefault())); } }

		/// <summary>
		/// Static, with a private getter, so callers can only replace the schema name. The change
		/// applies to ALL and all four Row methods.
		/// </summary>
		public static string SysDataSP { private get { return(sysDataSP); } set { sysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return("EXEC " + SysDataSP + ".All_LastN @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" ) + ",  @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public static string RowFirst(int id, string search = "") { return("EXEC " + SysDataSP + ".RowFirst @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" ) + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public static string RowLast(int id, string search = "") { return("EXEC " + SysDataSP + ".RowLast @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" ) + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public static string RowPrevious(int id, string search = "") { return("EXEC " + SysDataSP + ".RowPrevious @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" ) + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public static string RowNext(int id, string search = "") { return("EXEC " + SysDataSP + ".RowNext @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" ) + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int ActionBy { get; set; }
		/// <summary>
		/// When it has no value, it is written as "Null" in every string form; the same holds for
		/// CreatedOn, UpdatedBy and UpdatedOn.
		/// </summary>
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateCompleted { get; set; }
		/// <summary>
		/// Not nullable, so it is always written, even when it holds DateTime's default.
		/// </summary>
		public DateTime DateStarted { get; set; }
		/// <summary>
		/// Values below 1 are treated as no id and serialize as Null.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Appears in the string forms but not in the selected columns.
		/// </summary>
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		// Names of the users who created and last updated the row (set before a save; not columns).
		public string CreatedByName { get; set; }
		public string UpdatedByName { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Values below 1 mean no parent: the navigation property returns null and the parameter is
		/// omitted.
		/// </summary>
		public int VesselRegisterAppnFK { get; set; }
		/// <summary>
		/// Follows the same rule: below 1 means no action and no query.
		/// </summary>
		public int VesselRegisterAppnProcessingActionFK { get; set; }
	}
}
