/*
 * Maps a row of a database table to the Mda class, renders its values as query-string-style text,
 * and builds EXEC command strings. The procedure name in each command comes from SysDataSP, which
 * callers can assign and which starts as the literal "SELECT". Every command passes the current
 * session's user id and session id as @Parameter1 and @Parameter2 through Utils. Mda_Search holds
 * optional criteria and adds a parameter only for each criterion that is set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.WebPages;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Class that represents the table dbo.tbMda
	/// </summary>
	[Table("tbMda", Schema = "dbo")]
	public partial class Mda
	{
		// Primitives

		public Mda() { }

		/// <summary>
		/// This is static, so one assignment through SysDataSP changes the procedure name for every
		/// Mda instance and every later call to the static builders below.
		/// </summary>
		private static string _SysDataSP = "SELECT";

		public string _ModelName => "Mda"; // Model Name
		public string _TableName => "tbMda"; // Table Name
		public string _SelectSQL => "SELECT * FROM dbo.tbMda"; // Select Statement

		/// <summary>
		/// Strips every '&amp;', so pairs run together: EntryID 5 and MdaName "A" give
		/// "?EntryID=5MdaName=A..." rather than "?EntryID=5&amp;MdaName=A&amp;...".
		/// </summary>
		public override string ToString() => ToStringUrlParameters().Replace("Mda.", "").Replace("Erp.BO.", "").Replace("&", "");
		/// <summary>
		/// The replacements act on the whole text, stored values included, and Replace is
		/// case-sensitive, so "string" becomes "String" but "STRING" stays.
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("Mda.", "").Replace("Erp.BO.", "").Replace(".AspNetUsers", "").Replace("string", "String").Replace("System.", "");
		/// <summary>
		/// The text starts and ends with "?" and every pair ends in "&amp;". An EntryID below 1, an
		/// empty MdaName or an unset nullable field gives "Name=" with no value. Dates use the
		/// current culture's ToString.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => "?" +
			"EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
			$"{(String.IsNullOrEmpty(MdaName) ? "MdaName=&" : $"MdaName={MdaName}" + "&")}" +
			$"{(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}" +
			$"{(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}" +
			$"{(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}" +
			$"{(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}" +
			"IsDeleted=" + IsDeleted.ToString() + "&" +
			"SysRowVersion=" + SysRowVersion.ToString() + "&" + "?";
		/// <summary>
		/// Removes both "?" and "&amp;", leaving only the joined "Name=value" pairs.
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters().Replace("Mda.", "").Replace("?", "").Replace("&", "");

		#region Relationships

		#region Mda_MdaPayment

		/// <summary>
		/// Return the MdaPaymentMdaFKs
		/// </summary>
		/// <returns></returns>
		public virtual async Task<ICollection<MdaPayment>> MdaPaymentMdaFKs(string sqlFilter = "") =>
			// Table [dbo].[tbMdaPayment] dbo.tbMdaPayment as [MdaPayment] on [MdaPayment].[MdaFK] = [Mda].[EntryID]
			DTO.MdaPayment_X("Select * FROM dbo.tbMdaPayment Where MdaFK = " + EntryID.ToString() + (sqlFilter.Contains("Where") ? $" AND {sqlFilter}" : ""));

		#endregion

		#endregion

		#region SPs

		/// <summary>
		/// Outside code can set the name but not read it; only the builders in this class read it.
		/// </summary>
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {SysDataSP} @Action='All', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		public static string RowFirst(int id, string search = "") => $"EXEC {SysDataSP} @Action='First', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowLast(int id, string search = "") => $"EXEC {SysDataSP} @Action='Last', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowPrevious(int id, string search = "") => $"EXEC {SysDataSP} @Action='Previous', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowNext(int id, string search = "") => $"EXEC {SysDataSP} @Action='Next', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string MdaName { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	/// <summary>
	/// Class that represents the table dbo.tbMda
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Mda_Search
    {
		// Primitives

		public Mda_Search() { }

		/// <summary>
		/// Unlike Mda's static field, this is per instance. The Bind exclusion stops MVC model
		/// binding from filling SysDataSP from the request.
		/// </summary>
		private string _SysDataSP = "SELECT";

		// Fields

		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string MdaName_1 { get; set; }

		// SPs

		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		/// <summary>
		/// Query to select all data from the table based on the criteria defined by the <T>Class</T>
		/// </summary>
		/// <returns>SQL executable query as <see cref="string"/>.</returns>
		public string Search() => $"EXEC {SysDataSP} @Action='Search', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + (EntryID_1.HasValue ? $", @Parameter3={Utils.valNull(EntryID_1.ToString(), true)}" : "") + (EntryID_2.HasValue ? $", @Parameter4={Utils.valNull(EntryID_2.ToString(), true)}" : "") + (MdaName_1 != null ? $", @Parameter5={Utils.valNull(MdaName_1, false)}" : "");
	}
}
