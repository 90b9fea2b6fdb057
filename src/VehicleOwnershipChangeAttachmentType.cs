/*
 * Maps one row of a database table of attachment types to a class with debugger-hidden backing
 * fields, and turns that row into delimited key=value text in several forms. It also builds T-SQL
 * "exec" strings for a stored procedure whose name is held in a static property, for paged listing
 * and for moving to the first, last, previous or next row. Each of these strings reads the user
 * and session IDs from the current session at the moment it is built. A separate search class
 * builds a similar exec string that carries only the filters that have been set, using its own
 * instance procedure name.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	// -----------------------------------------------------------------------
	/// <summary>
	/// Model class for VehicleOwnershipChangeAttachmentType.
	/// 
	/// Represents the tbVehicleOwnershipChangeAttachmentType table in the database.
	/// 
	/// </summary>

	[Table("tbVehicleOwnershipChangeAttachmentType", Schema = "dbo")]
	public partial class VehicleOwnershipChangeAttachmentType
	{
		/// <summary>
		/// Backing fields for the public properties at the end of the class. The attribute hides
		/// them in the debugger, so only the properties appear there.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleOwnershipChangeAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsRequired;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		/// <summary>
		/// NotMapped keeps these fixed metadata values out of the table mapping, so they are never
		/// read from or written to a column.
		/// </summary>
		[NotMapped()]
		public string _ModelName { get { return "VehicleOwnershipChangeAttachmentType"; } }

		[NotMapped()]
		public string _TableName { get { return "tbVehicleOwnershipChangeAttachmentType"; } }

		[NotMapped()]
		public string _SelectSQL { get { return ""; } }


		/// <summary>
		/// Uses the parameter string without parents, drops the leading '?' and swaps '&amp;' and
		/// '=' for the Utils separators. The doubled '&amp;' between fields stays as two adjacent
		/// separators: with EntryID 5 the text starts
		/// "&amp;EntryID=5&amp;&amp;VehicleOwnershipChangeAttachmentTypeName=".
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", Utils.SplitCard1)
				.Replace("=", Utils.SplitCard2);
		}

		/// <summary>
		/// The quote and separator swaps run first. Backslash doubling comes before the CR and LF
		/// escapes, so the backslashes those escapes add are not doubled a second time.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("&", Utils.SplitCard1)
				.Replace("=", Utils.SplitCard2)
				.Replace("\"", "'")
				.Replace("\\", "\\\\")
				.Replace("\r", "\\r")
				.Replace("\n", "\\n");
		}

		/// <summary>
		/// Writes every column as name=value. A null or empty value becomes "~", and an EntryID
		/// below 1, zero included, is written as -1. Booleans appear as "True" or "False", and the
		/// dates use the current culture's ToString, so their format follows the server locale.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				((EntryID < 1) ? "&EntryID=-1" : ("&EntryID=" + EntryID.ToString() + "&")) +
				((string.IsNullOrEmpty(VehicleOwnershipChangeAttachmentTypeName)) ? "&VehicleOwnershipChangeAttachmentTypeName=~" : ("&VehicleOwnershipChangeAttachmentTypeName=" + VehicleOwnershipChangeAttachmentTypeName + "&")) +
				"&IsRequired=" + IsRequired + "&" +
				((CreatedBy == null) ? "CreatedBy=~&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
				((CreatedOn == null) ? "CreatedOn=~&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
				((UpdatedBy == null) ? "UpdatedBy=~&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
				((UpdatedOn == null) ? "UpdatedOn=~&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
				"&IsDeleted=" + IsDeleted +
				"&SysRowVersion=" + SysRowVersion + "&";
		}

		/// <summary>
		/// Removes only '?' and '&amp;', so the pairs run together with no separator, for example
		/// "EntryID=5VehicleOwnershipChangeAttachmentTypeName=...".
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "");
		}
		//----------------------------------------------------------------------------------------------------
		// VehicleOwnershipChangeAttachment -> VehicleOwnershipChangeAttachments -> AttachmentTypeFK
		public async virtual Task<ICollection<VehicleOwnershipChangeAttachment>> VehicleOwnershipChangeAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// Selects attachment rows whose AttachmentTypeFK equals this EntryID. A filter that is
			// not blank is wrapped in parentheses after AND, so an OR inside it cannot widen the
			// match. With EntryID 7 and filter "x=1" the query ends "WHERE [AttachmentTypeFK]=7
			// AND (x=1)".
			return DTO.VehicleOwnershipChangeAttachment_X("SELECT * FROM tbVehicleOwnershipChangeAttachment WHERE [AttachmentTypeFK]=" + this.EntryID.ToString() + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : (" AND (" + sqlFilter + ")")));

		}

		//==========================================
		// List functions
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// SysDataSP must be set before this is called, or the text holds no procedure name.
			// The page numbers use the invariant culture so their digits are never localized: page
			// 2 of size 25 ends ", @pageNo=2, @pageSize=25".
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// The four row-navigation methods build the same prefix and differ only in the
			// parameter that carries id (@FirstID, @LastID, @PreviousID or @NextID). The procedure
			// then picks the row, using the same search text as the list.
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @FirstID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Shares its string layout with the other navigation methods, so a change to the shared
		/// prefix has to be made in all four and in ALL.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @search=" + Utils.valNull(search) +
				", @NextID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// The serializers treat any value below 1 as "no row" and write -1 for it.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string VehicleOwnershipChangeAttachmentTypeName { get { return _VehicleOwnershipChangeAttachmentTypeName; } set { _VehicleOwnershipChangeAttachmentTypeName = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleOwnershipChangeAttachmentType_Search
	{
		/// <summary>
		/// Each filter starts as null, which Search reads as "not set" and leaves out of the
		/// procedure call.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleOwnershipChangeAttachmentTypeName_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedOn_1 = null;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDeleted = null;

		public VehicleOwnershipChangeAttachmentType_Search()
		{
		}

		public string Search()
		{

			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				(!EntryID_1.HasValue ? "": ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(VehicleOwnershipChangeAttachmentTypeName_1 == null ? "" : ", @VehicleOwnershipChangeAttachmentTypeName_1=" + Utils.valNull(VehicleOwnershipChangeAttachmentTypeName_1, false)) +
				(!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));

		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// Nullable, so that leaving it null skips the filter. When it is set, the text "True" or
		/// "False" is passed on to Utils.valNull.
		/// </summary>
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		public string VehicleOwnershipChangeAttachmentTypeName_1 { get { return _VehicleOwnershipChangeAttachmentTypeName_1; } set { _VehicleOwnershipChangeAttachmentTypeName_1 = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
