/*
 * Creates, reads, updates and deletes OnlineJobReportAttachments rows by concatenating SQL text
 * and passing it to the Utils helpers. Update and Delete both call Read first. Read reloads the
 * row by EntryID, requires exactly one match, compares SysRowVersion, and checks permission when
 * the updater is not the creator. Any exception from Read stops the write. Update sends only
 * columns whose formatted value changed and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Builds four strings. names is a comma-terminated column list, and _or holds the values,
		/// each prefixed with ", ". values holds space-prefixed name=value pairs. ir holds only the
		/// OnlineJobReportFK condition, used as the key passed to I.
		/// </summary>
		public static async Task<List<OnlineJobReportAttachment>> Create(OnlineJobReportAttachment DTOObject)
		{
			await BusinessLogic.ValidateBeforePost(DTOObject, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			SqlDataReader rdr;
			string names = "";
			string values = "";
			string ir = "";
			string _or = "";
			string valID = "";
			// Example: with OnlineJobReportFK 7, ir becomes " OnlineJobReportFK=7", which
			// Substring(1) later trims to "OnlineJobReportFK=7".
			valID = valNull(DTOObject.OnlineJobReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			ir += @" OnlineJobReportFK=" + valID;
			_or += @", " + valID;
			names += "OnlineJobReportFK,";
			values += @" OnlineJobReportFK=" + valID;
			valID = valNull(DTOObject.Filename);
			_or += @", " + valID;
			names += "Filename,";
			values += @" Filename=" + valID;
			valID = valNull(DTOObject.FileSize.ToString(), true);
			_or += @", " + valID;
			names += "FileSize,";
			values += @" FileSize=" + valID;
			valID = valNull(DTOObject.MimeType);
			_or += @", " + valID;
			names += "MimeType,";
			values += @" MimeType=" + valID;
			valID = valNull(DTOObject.Notes);
			_or += @", " + valID;
			names += "Notes,";
			values += @" Notes=" + valID;
			valID = valNull(DTOObject.AttachmentType.ToString(), true);
			_or += @", " + valID;
			names += "AttachmentType,";
			values += @" AttachmentType=" + valID;
			valID = valNull(DTOObject.CreatedBy.ToString(), true);
			_or += @", " + valID;
			names += "CreatedBy,";
			values += @" CreatedBy=" + valID;
			valID = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DTOObject.CreatedOn));
			_or += @", " + valID;
			names += "CreatedOn,";
			values += @" CreatedOn=" + valID;
			// UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever
			// DTOObject holds.
			valID = "null";
			_or += @", " + valID;
			names += "UpdatedBy,";
			values += @" UpdatedBy=" + valID;
			valID = "null";
			_or += @", " + valID;
			names += "UpdatedOn,";
			values += @" UpdatedOn=" + valID;
			valID = "0";
			_or += @", " + valID;
			names += "IsDeleted,";
			values += @" IsDeleted=" + valID;
			// TrimEnd drops the trailing comma, and Substring(2) drops the leading ", " of the
			// value list. The Replace turns a quoted 'null' into a bare null in the key condition.
			rdr = await ErpWeb.Services.MyCode.Utils.I(@"OnlineJobReportAttachments", names.TrimEnd(',', ' '), _or.Substring(2), values.Substring(1), ir.Substring(1).Replace(@"'null'", @"null"));
			return DTO.OnlineJobReportAttachment(rdr);
		}
		public static async Task<List<OnlineJobReportAttachment>> Update(OnlineJobReportAttachment DTOObject)
		{
			await BusinessLogic.ValidateBeforePost(DTOObject, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			// Read throws when the row is missing or duplicated, when its SysRowVersion differs
			// from the submitted one, or when the permission check fails. In every such case
			// nothing is written.
			var oldEntry = await Read(DTOObject);
			OnlineJobReportAttachment OldDTOObject = oldEntry;
			oldEntry = null;
			SqlDataReader rdr;
			string names = "";
			string newValues = "";
			string val = "";
			string oldVal = "";
			string valID = "";
			// EntryID becomes the row condition in names and is never compared or changed.
			valID = valNull(DTOObject.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			names += " EntryID=" + valID;
			val = valNull(DTOObject.OnlineJobReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			oldVal = valNull(OldDTOObject.OnlineJobReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// Example: stored FK 7 and submitted FK 9 append " OnlineJobReportFK=9". An unchanged
			// field appends nothing. CreatedBy and CreatedOn are not compared, so they are never
			// updated.
			if (val != oldVal) newValues += " OnlineJobReportFK=" + val;
			val = valNull(DTOObject.Filename);
			oldVal = valNull(OldDTOObject.Filename);
			if (val != oldVal) newValues += " Filename=" + val;
			val = valNull(DTOObject.FileSize.ToString(), true);
			oldVal = valNull(OldDTOObject.FileSize.ToString(), true);
			if (val != oldVal) newValues += " FileSize=" + val;
			val = valNull(DTOObject.MimeType);
			oldVal = valNull(OldDTOObject.MimeType);
			if (val != oldVal) newValues += " MimeType=" + val;
			val = valNull(DTOObject.Notes);
			oldVal = valNull(OldDTOObject.Notes);
			if (val != oldVal) newValues += " Notes=" + val;
			val = valNull(DTOObject.AttachmentType.ToString(), true);
			oldVal = valNull(OldDTOObject.AttachmentType.ToString(), true);
			if (val != oldVal) newValues += " AttachmentType=" + val;
			val = valNull(DTOObject.UpdatedBy.ToString(), true);
			oldVal = valNull(OldDTOObject.UpdatedBy.ToString(), true);
			if (val != oldVal) newValues += " UpdatedBy=" + val;
			val = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DTOObject.UpdatedOn));
			oldVal = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldDTOObject.UpdatedOn));
			if (val != oldVal) newValues += " UpdatedOn=" + val;
			val = valNull(DTOObject.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			oldVal = valNull(OldDTOObject.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (val != oldVal) newValues += " IsDeleted=" + val;
			// don't update empty records
			if (newValues == "")
			{
				return null;
			}
			// Substring(1) removes the leading space of the first changed fragment and of the
			// EntryID condition.
			rdr = await ErpWeb.Services.MyCode.Utils.K(@"OnlineJobReportAttachments", newValues.Substring(1), names.Substring(1).Replace(@"'null'", @"null"));
			return DTO.OnlineJobReportAttachment(rdr);
		}
		/// <summary>
		/// Read is awaited only for its checks, so a stale SysRowVersion or a failed permission
		/// check blocks the delete. The int that M returns is passed straight back.
		/// </summary>
		public static async Task<int> Delete(OnlineJobReportAttachment DTOObject)
		{
			await BusinessLogic.ValidateBeforePost(DTOObject, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			var oldEntry = await Read(DTOObject);
			OnlineJobReportAttachment OldDTOObject = oldEntry;
			oldEntry = null;
			string names = "";
			string valID = "";
			valID = DTOObject.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(valID))
			{
				valID = "null";
			}
			names += " EntryID=" + valID;
			return await ErpWeb.Services.MyCode.Utils.M(@"OnlineJobReportAttachments", names.Substring(1).Replace(@"'null'", @"null"));
		}
		public static async Task<OnlineJobReportAttachment> Read(OnlineJobReportAttachment DTOObject)
		{
			var m = await OnlineJobReportAttachment(DTOObject.EntryID);
			List<OnlineJobReportAttachment> list = m;
			m = null;
			// Exactly one row must match the EntryID. Both zero rows and several rows throw.
			if (list == null || list.Count != 1) { throw new System.Exception("Integrity error: breached read uniqueness!"); }
			OnlineJobReportAttachment oldEntry = list[0];
			// The caller must send back the SysRowVersion it read. Any change saved since then
			// makes the versions differ and throws.
			if (oldEntry.SysRowVersion != DTOObject.SysRowVersion) { throw new System.Exception("You have done antoher change out of this form! Please read before update...."); }
			// The permission check runs only when both UpdatedBy and the stored CreatedBy have
			// values and differ. An edit by the creator, or one with either value missing, skips
			// it.
			if ((DTOObject.UpdatedBy.HasValue) && (oldEntry.CreatedBy.HasValue) && (oldEntry.CreatedBy.Value != DTOObject.UpdatedBy.Value))
			{
				// Any non-deleted Config row for the updater's EmployeeFK ends the check without
				// further queries.
				List<Config> m1 = await DTO.Config(@"AND EmployeeFK=" + DTOObject.UpdatedBy.Value.ToString() + @" AND IsDeleted =0");
				List<Config> config = m1;
				m1 = null;
				if (config == null || config.Count == 0)
				{
					// Session values default to the text "null" when absent. If no active,
					// undeleted user row is found, no roles query runs and Read returns normally.
					List<UserData> m2 = await DTO.UserData(@"AND EmployeeEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" AND UserGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + @"' AND OwnerEmployeeFK=" + oldEntry.CreatedBy.Value.ToString() + @" AND ErrorNum = " + "1" + @" AND pReturnData = " + "1");
					List<UserData> SecurityUser = m2;
					m2 = null;
					if ((SecurityUser != null) && (SecurityUser.Count > 0) && (SecurityUser[0].IsActive) && (!SecurityUser[0].IsDeleted))
					{
						DataTable rolesDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"SELECT read_sec FROM OnlineJobReportAttachments INNER JOIN Roles ON Roles.EntryID=OnlineJobReportAttachments.EntryID WHERE OnlineJobReportAttachments.EntryID IN (" + DTOObject.UpdatedBy.Value.ToString() + ", " + oldEntry.CreatedBy.Value.ToString() + @") AND Roles.IsDeleted=0 AND OnlineJobReportAttachments.IsDeleted=0"
							);
						// Throws when the roles query returns no table or no rows, or when its
						// first cell reads "0".
						if ((rolesDT == null) || (rolesDT.Rows.Count == 0) || (rolesDT.Rows[0][0].ToString() == "0"))
						{
							throw new System.Exception("Sorry! You don't have access to modify other people's job documentation!");
						}
						rolesDT = null;
					}
					SecurityUser = null;
				}
				config = null;
			}
			return oldEntry;
		}
		public static async Task<List<OnlineJobReportAttachment>> OnlineJobReportAttachment(int EntryID)
		{
			// EntryID is an int formatted with the invariant culture, so the appended text is
			// plain digits.
			var rdr = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM OnlineJobReportAttachments WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)
							);
			return DTO.OnlineJobReportAttachment(rdr);
		}
		public static async Task<List<OnlineJobReportAttachment>> OnlineJobReportAttachment()
		{
			// Uses an empty filter and the default page number and page size from Utils.
			var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.OnlineJobReportAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
			return DTO.OnlineJobReportAttachment(rdr);
		}
	}
}
