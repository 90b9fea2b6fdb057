/*
 * Maps rows of tbEmployeeVehicle, which tie a vehicle to an employee from a start date to an
 * optional end date, and builds the text forms the app passes around. ToStringUrlParameters is the
 * one serializer; ToString, ToStringJson and ToStringUrl only rewrite its output with string
 * replacements. Parent Vehicle and Employee rows are fetched by EntryID on first read and cached
 * in private fields, while child collections are queried on every call. The static SelectSQLs
 * builders produce Exec text for the procedure named in SysDataSP, so it must be set first or the
 * command has no procedure name.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbEmployeeVehicle", Schema = "dbo")]
	public partial class EmployeeVehicle
	{
        #region Variables 
        public int EntryID { get; set; }
		public int VehicleFK { get; set; }
		public int EmployeeFK { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Backing caches for the two parent getters; they stay null until a lookup finds a row.
		/// </summary>
		private Vehicle _VehicleVehicleFK;
		private Employee _EmployeeEmployeeFK;

		#endregion Variables

		#region Model

#pragma warning disable 0067
		public string _ModelName { get { return "EmployeeVehicle"; } }

		public string _TableName { get { return "tbEmployeeVehicle"; } }

		public string _SelectSQL { get { return "SELECT * FROM [tbEmployeeVehicle]"; } }

#pragma warning restore 0067

		public override string ToString()
		{
			// Strips every ampersand and the closing quote, so fields run together, e.g.
			// "&EntryID=5&&VehicleFK=3&" becomes "EntryID=5VehicleFK=3".
			return ToStringUrlParameters().Replace("&quot;", "\"").Replace("'", "").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents true, so parents are nested; it then backslash-escapes
			// double quotes and turns %20 back into spaces.
			return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("'", "").Replace("&amp;", "&").Replace("\"", "\\\"").Replace("%20", " ");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field is written as "&Name=value&", so neighbours join with "&&"; keys below 1
			// and null nullable fields are skipped, dates use the current culture, and a single
			// quote ends the string. With withParents a key is replaced by the parent's own
			// string, which loads that parent.
			return "" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "")
+ (VehicleFK < 1 ? "" : withParents ? "&_VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : "&VehicleFK=" + VehicleFK.ToString() + "&")
+ (EmployeeFK < 1 ? "" : withParents ? "&_EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "&EmployeeFK=" + EmployeeFK.ToString() + "&")
+ "&StartDate="+StartDate.ToString()+"&"
+ (!EndDate.HasValue ? "" : "&EndDate=" + EndDate.ToString() + "&")
+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
+ "&IsDeleted="+IsDeleted.ToString()+"&"
+ "&SysRowVersion="+SysRowVersion.ToString()+"&"
+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
+ "'";
		}

		public string ToStringUrl()
		{
			// Drops every ampersand and quote, leaving bare Name=value pairs joined end to end.
			return ToStringUrlParameters().Replace("&", "").Replace("'", "").Replace("&", "");
		}


		public virtual async Task<ICollection<EmployeeVehicleAttachment>> EmployeeVehicleAttachmentEmployeeVehicleFKs(string sqlFilter = "")
		{
			// A non-blank sqlFilter is ANDed in parentheses, e.g. "IsDeleted=0" gives "WHERE
			// EmployeeVehicleFK=7 AND (IsDeleted=0)"; results are not cached.
			return DTO.EmployeeVehicleAttachment_X("SELECT * FROM tbEmployeeVehicleAttachment WHERE EmployeeVehicleFK=" + this.EntryID.ToString() + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));

		}

		public virtual async Task<ICollection<FuelVoucherAllocation>> FuelVoucherAllocationEmployeeVehicleFKs(string sqlFilter = "")
		{
			return DTO.FuelVoucherAllocation_X("SELECT * FROM tbFuelVoucherAllocation WHERE EmployeeVehicleFK=" + this.EntryID.ToString() + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));

		}


		/// <summary>
		/// Parent Vehicle pointed by [tbEmployeeVehicle].([VehicleFK]) 
		/// </summary>
		[ForeignKey("VehicleFK")]
		[InverseProperty("EmployeeVehicleVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK {
			 get {
          // A key below 1 returns null with no query; a found row is cached, but when none is
          // found the field stays null and the next read queries again.
          return this.VehicleFK < 1 ? null : (_VehicleVehicleFK != null ? _VehicleVehicleFK : this._VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + this.VehicleFK.ToString()).FirstOrDefault()); } }



		/// <summary>
		/// Parent Employee pointed by [tbEmployeeVehicle].([EmployeeFK]) 
		/// </summary>
		[ForeignKey("EmployeeFK")]
		[InverseProperty("EmployeeVehicleEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK {
			 get {
          // Same lazy lookup and caching rule as the vehicle getter, keyed on EmployeeFK.
          return this.EmployeeFK < 1 ? null : (_EmployeeEmployeeFK != null ? _EmployeeEmployeeFK : this._EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.EmployeeFK.ToString()).FirstOrDefault()); } }

		#endregion Model


		#region SelectSQLs

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Every builder sends the session's user and session IDs; numbers use the invariant
			// culture so the command text does not depend on locale.
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Asks for a single row (@NoRows=1) after the given id; RowLast below does the same
			// before it, using the parameter name @BeforEntryID.
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NoRows=1, @AfterEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NoRows=1, @BeforEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			// Unlike RowFirst and RowLast, the step builders send no @NoRows and leave the row
			// count to the procedure.
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PreviousToEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NextToEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion SelectSQLs

        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all SelectSQLs
        /// builders.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
