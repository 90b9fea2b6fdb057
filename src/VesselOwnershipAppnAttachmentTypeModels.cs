/*
 * Maps rows of dbo.tbVesselOwnershipAppnAttachmentType and builds SQL text for them. The entity
 * class keeps column values in private backing fields behind properties. It renders them as a
 * query-string-like text, which its ToString variants strip of separators, and it loads related
 * attachment rows through DTO.VesselOwnershipAppnAttachment. Its static builders compose EXEC
 * statements against a stored procedure whose name is held in a static shared by every instance.
 * The search class turns its set filter values into named arguments of the same procedure. Both
 * builders insert the user and session values read through Utils.GetSessionValue at the moment
 * each string is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using System.Threading.Tasks;
using System.Globalization;
using System.Transactions;
using System.Data.SqlClient;
using Dapper;
using static Dapper.SqlMapper;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
#pragma warning disable CA2100
	[Table("tbVesselOwnershipAppnAttachmentType", Schema = "dbo")]
	public partial class VesselOwnershipAppnAttachmentType
	{
		#region POCO Properties

		/// <summary>
		/// The debugger attribute hides these backing fields from variable windows, so only the
		/// public properties appear there.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VesselOwnershipAppnAttachmentTypeName;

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

		#endregion

		public VesselOwnershipAppnAttachmentType() { }
		
		public string _ModelName => nameof(VesselOwnershipAppnAttachmentType);
		public string _TableName => "dbo.tbVesselOwnershipAppnAttachmentType";
		/// <summary>
		/// The table is aliased to the class name, so callers can qualify columns as
		/// VesselOwnershipAppnAttachmentType.column.
		/// </summary>
		public string _SelectSQL => "SELECT VesselOwnershipAppnAttachmentType.* FROM dbo.tbVesselOwnershipAppnAttachmentType VesselOwnershipAppnAttachmentType";

		public override string ToString()
		{
			// Removes every '&', '?' and '=', including any inside values. For example, EntryID 5,
			// name "Deed", IsRequired true, IsDeleted false and SysRowVersion 0 give
			// "EntryID5VesselOwnershipAppnAttachmentTypeNameDeedIsRequiredTrueIsDeletedFalseSysRowVersion0".
			return ToStringUrlParameters().Replace(@"&", @"").Replace(@"?", @"").Replace(@"=", @"");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Also drops braces and double quotes, including any within the name value.
			return ToStringUrlParameters(withParents).Replace(@"&", @"")
			.Replace(@"?", @"").Replace(@"=", @"").Replace(@"{", @"").Replace(@"}", @"").Replace(@"""", @"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Unset values are left out: EntryID below 1, a null or empty name, and null nullable
			// columns. The two bools and SysRowVersion are always written. Every pair ends in '&',
			// so the text ends with '&'. The dates are formatted with the current culture.
			return $"?"
				+ (EntryID < 1 ? "" : $"EntryID={EntryID}&")
				+ (string.IsNullOrEmpty(VesselOwnershipAppnAttachmentTypeName) ? "" : $"VesselOwnershipAppnAttachmentTypeName={VesselOwnershipAppnAttachmentTypeName}&")
				+ $"IsRequired={IsRequired}&"
				+ (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&")
				+ (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&")
				+ (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&")
				+ (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&")
				+ $"IsDeleted={IsDeleted}&"
				+ $"SysRowVersion={SysRowVersion}&"
				+ $"";
		}

		public string ToStringUrl()
		{
			// Removes the same three characters as ToString, so it returns the same text.
			return ToStringUrlParameters().Replace(@"?",@"").Replace(@"&", @"").Replace(@"=", @"");
		}

		#region POCO Collection Properties
		public virtual async Task<ICollection<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// Selects the attachment rows whose AttachmentType equals this EntryID. A non-empty
			// sqlFilter is appended after an '&' character, and the rows are built by
			// DTO.VesselOwnershipAppnAttachment.
			return await DTO.VesselOwnershipAppnAttachment(@"SELECT * FROM tbVesselOwnershipAppnAttachment WHERE AttachmentType=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : @"&" + sqlFilter));
		}
		#endregion
		
		// Headers can have multiple stored procedures for a single model.
		private static string _SysDataSP = "GetVesselOwnershipAppnAttachmentTypeData";
		/// <summary>
		/// The field is static, so a set here changes the procedure for every later ALL and Row
		/// call on all instances. The private getter lets only this class read it.
		/// </summary>
		public static string SysDataSP 
		{ 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			// With the default name, pageNo 2 and pageSize 25, this yields "EXEC
			// dbo.GetVesselOwnershipAppnAttachmentTypeData 'All', user, session, search, 2, 25".
			// Search is rendered by Utils.valNull, and invariant culture keeps the numbers as
			// plain digits.
			return "EXEC dbo." + SysDataSP + @" 'All', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst (int id, string search = "")
		{
			// Builds a 'Row' call with id as the fifth argument.
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast (int id, string search = "")
		{
			// Produces the same text as RowFirst for the same id and search.
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious (int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext (int id, string search = "")
		{
			return "EXEC dbo." + SysDataSP + @" 'Row', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", "+ Utils.valNull(search) +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string VesselOwnershipAppnAttachmentTypeName { get { return _VesselOwnershipAppnAttachmentTypeName; } set { _VesselOwnershipAppnAttachmentTypeName = value; } }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VesselOwnershipAppnAttachmentType_Search
	{
		#region Search Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VesselOwnershipAppnAttachmentTypeName_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VesselOwnershipAppnAttachmentTypeName_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_2;

		#endregion

		/// <summary>
		/// Unlike the entity's static, this is per instance. The Bind Exclude on the class stops
		/// MVC model binding from setting it from request data.
		/// </summary>
		public string SysDataSP { private get; set; } = "GetVesselOwnershipAppnAttachmentTypeData";

		public string Search ()
		{
			// Only filters that have a value become named arguments. For example, EntryID_1 3 and
			// IsRequired_1 true append ", @EntryID_1=" and ", @IsRequired_1=" followed by
			// Utils.valNull of "3" and "True".
			return "EXEC dbo." + SysDataSP + @" 'SearchArguments', "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)+", "+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
				 + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				 + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				 + (VesselOwnershipAppnAttachmentTypeName_1 == null ? "" : ", @VesselOwnershipAppnAttachmentTypeName_1="+ Utils.valNull(VesselOwnershipAppnAttachmentTypeName_1, false))
				 + (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true))
					;
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		/// <summary>
		/// Only a null name is left out of Search, so an empty string is still sent as an argument.
		/// </summary>
		public string VesselOwnershipAppnAttachmentTypeName_1 { get { return _VesselOwnershipAppnAttachmentTypeName_1; } set { _VesselOwnershipAppnAttachmentTypeName_1 = value; } }
	}
}
