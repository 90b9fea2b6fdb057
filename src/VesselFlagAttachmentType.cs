/*
 * Maps one row of dbo.tbVesselFlagAttachmentType and renders it as URL-style parameters, as JSON,
 * or as a filename-friendly string derived from the URL form. It loads the attachment rows that
 * reference this type through a parameterized query with an optional filter. Its static builders
 * return, but do not run, EXEC text for the paging and row-navigation procedures, using session
 * values and the shared SysDataSP schema.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Types of attachments if file is an attachment
	/// </summary>
	[Table("tbVesselFlagAttachmentType", Schema="dbo")]
	public class VesselFlagAttachmentType {
		public int EntryID { get; set; }
		public string VesselFlagAttachmentTypeName { get; set; }
		public bool IsRequired { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		public string _ModelName {
			get { return "VesselFlagAttachmentType"; }
		}
		public string _TableName {
			get { return "tbVesselFlagAttachmentType"; }
		}
		public string _SelectSQL {
			get { return @"SELECT EntryID, VesselFlagAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, SessionIDCreatedBy, SessionIDUpdatedBy, IsConfirmed, DeletedBy, DeletedOn, IsDeleted, SysRowVersion FROM [dbo].[tbVesselFlagAttachmentType]"; }
		}

		public override string ToString() {
			// Reuses ToStringUrlParameters with its default withParents of false and turns every
			// "&" separator into "?".
			return this.ToStringUrlParameters().Replace("&", "?").Replace("?&", "?").Replace("?null", "");
		}

		/// <summary>
		/// Serialization of object for WebAPI responses
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			// EntryID is written under the key "id", the other keys take the property names, and
			// null values appear as JSON null under default serializer settings.
			return JsonConvert.SerializeObject(new { id = EntryID, VesselFlagAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion });
		}

		/// <summary>
		/// Uses Properties to generate parameters for URL
		/// </summary>
		/// <param name="withParents">true = include or false = omit properties that are for navigation</param>
		public string ToStringUrlParameters(bool withParents = false) {
			// Omits EntryID when it is below 1, the name when it is null or empty, and each null
			// audit field, but always writes IsRequired, IsDeleted and SysRowVersion. Values are
			// not URL-encoded, and dates use the current culture. For EntryID 0, no name,
			// IsRequired true, IsDeleted false and SysRowVersion 3, the result is
			// "?&IsRequired=True&&IsDeleted=False&SysRowVersion=3".
			return
				"?"
				+ (EntryID < 1 ? "": "EntryID=" + EntryID.ToString() + "&")
				+ (string.IsNullOrEmpty(VesselFlagAttachmentTypeName) ? "" : "VesselFlagAttachmentTypeName=" + VesselFlagAttachmentTypeName + "&")
				+ "&IsRequired=" + IsRequired.ToString() + "&"
				+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ ""
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ ""
				+ "&SysRowVersion=" + SysRowVersion.ToString()
				+ ""
			;
		}

		/// <summary>
		/// For use in URI Content-Disposition header for file downloads.
		/// </summary>
		/// <returns>url parameters without column names and using https encodable characters.</returns>
		public string ToStringUrl() {
			// Tracing the example from ToStringUrlParameters: dropping "?", then turning "&" into
			// "and" and "=" into "_", gives
			// "andIsRequired_TrueandandIsDeleted_FalseandSysRowVersion_3".
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "and").Replace("=", "_");
		}

		/// <summary>
		/// VesselFlagAttachment Attachment Types.AttachmentType FK
		/// </summary>
		public virtual async Task<ICollection<VesselFlagAttachment>> VesselFlagAttachmentAttachmentTypes(string sqlFilter = "") {
			// CRUD.IsFilterCondition checks the caller's filter before any query runs, and a
			// rejected filter throws instead of returning an empty collection.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// This EntryID travels as the @EntryID SQL parameter, while a non-empty filter is
			// appended verbatim after AND; an empty filter leaves only the AttachmentType match.
			return DTO.VesselFlagAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVesselFlagAttachment] WHERE [AttachmentType] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		/// <summary>
		/// Static, so one assignment changes the schema prefix for every later ALL and Row* string
		/// across all instances; the getter is private, so only this class reads it.
		/// </summary>
		private static string _SysDataSP = "dbo";
		public static string SysDataSP {
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + @".spVesselFlagAttachmentType_ALL
				@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + @".spVesselFlagAttachmentType_First
				@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + @".spVesselFlagAttachmentType_Last
				@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + @".spVesselFlagAttachmentType_Previous
				@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + @".spVesselFlagAttachmentType_Next
				@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
