/*
 * Builds and runs the SQL text for reading notify rows and for creating, editing and deleting
 * attachment rows. Read methods check their raw string inputs, join them into query text, hand it
 * to V and map the reader through DTO.Notify. Each write method starts with
 * BusinessLogic.ValidateBeforePost, then assembles comma- and AND-separated fragments one field at
 * a time and strips the leading separator before passing them to I, K or M. Edit and delete first
 * call GetNotifyAttachment, which throws when the stored SysRowVersion no longer matches the
 * caller's, so a stale copy stops the write before its SQL is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Looks up Eslestirme rows whose Icerik matches content with LIKE and whose FK equals
		/// foreignKey. Both arguments must be non-null, since ToLower is called on each, and the
		/// literal "null" in any casing skips the check for that argument. Example: a content of
		/// 501 characters throws; a foreignKey of "12" passes and "12a" throws.
		/// </summary>
		public async static Task<List<Notify>> GetNotify(string content, string foreignKey)
		{
			if (content.ToLower() != "null" && content.Length > 500) throw new Exception("Yetkisiz veya hatalı istek");
			if (foreignKey.ToLower() != "null") { int parsed; if (!int.TryParse(foreignKey, out parsed)) throw new Exception("Yetkisiz veya hatalı istek"); }
			SqlDataReader reader = await V("select * from Eslestirme where Icerik like " + SingleQuotesExceptNull(content) + " and FK=" + foreignKey);
			return DTO.Notify(reader);
		}

		/// <summary>
		/// Pages through notify rows using the query text Notify.ALL builds from key, start and
		/// end.
		/// </summary>
		public async static Task<List<Notify>> GetNotify(string key, int start, int end)
		{
			SqlDataReader reader = await V(Notify.ALL(key, start, end));
			return DTO.Notify(reader);
		}

		/// <summary>
		/// filter is appended directly after the Notify.ALL text with no separator, so it has to
		/// supply its own leading space and keyword, and it must first pass IsFilterCondition.
		/// </summary>
		public async static Task<List<Notify>> GetNotify(string key, int start, int end, string filter)
		{
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			SqlDataReader reader = await V(Notify.ALL(key, start, end) + filter);
			return DTO.Notify(reader);
		}

		/// <summary>
		/// Narrows the page to rows where one column equals an integer; the name must pass
		/// IsColumnName and the value is formatted with the invariant culture. Example: column
		/// "NotifyFK" and value 7 append " and NotifyFK=7".
		/// </summary>
		public async static Task<List<Notify>> GetNotify(string key, string column, int value, int start, int end)
		{
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			SqlDataReader reader = await V(Notify.ALL(key, start, end) + " and " + column + "=" + value.ToString(CultureInfo.InvariantCulture));
			return DTO.Notify(reader);
		}

		/// <summary>
		/// Each field adds to four parallel strings: columns and values for an insert, sets as
		/// "[col]=value" pairs, and keys as " AND col=value" conditions. Only NotifyFK and Filename
		/// go into keys, so those two form the match condition handed to I.
		/// </summary>
		public async static Task<List<NotifyAttachment>> CreateNotifyAttachment(NotifyAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);
			string sets = "", columns = "", value = "", values = "", keys = "";
			// Numeric fields pass true as valNull's second argument; text fields and the date
			// string don't.
			value = valNull(attachment.NotifyFK.ToString(CultureInfo.InvariantCulture), true);
			keys += " AND NotifyFK=" + value;
			columns += ", NotifyFK";
			values += ", " + value;
			sets += ", [NotifyFK]=" + value;
			value = valNull(attachment.Filename);
			keys += " AND Filename=" + value;
			columns += ", Filename";
			values += ", " + value;
			sets += ", [Filename]=" + value;
			value = valNull(attachment.FileSize.ToString(), true);
			columns += ", FileSize";
			values += ", " + value;
			sets += ", [FileSize]=" + value;
			value = valNull(attachment.MimeType);
			columns += ", MimeType";
			values += ", " + value;
			sets += ", [MimeType]=" + value;
			value = valNull(attachment.Notes);
			columns += ", Notes";
			values += ", " + value;
			sets += ", [Notes]=" + value;
			value = valNull(attachment.AttachmentType.ToString(), true);
			columns += ", AttachmentType";
			values += ", " + value;
			sets += ", [AttachmentType]=" + value;
			value = valNull(attachment.CreatedBy.ToString(), true);
			columns += ", CreatedBy";
			values += ", " + value;
			sets += ", [CreatedBy]=" + value;
			value = valNull(ToDateString(attachment.CreatedOn));
			columns += ", CreatedOn";
			values += ", " + value;
			sets += ", [CreatedOn]=" + value;
			// The insert text always carries null for the update stamp and 0 for IsDeleted,
			// whatever the caller sent.
			value = "null";
			columns += ", UpdatedBy";
			values += ", " + value;
			sets += ", [UpdatedBy]=" + value;
			value = "null";
			columns += ", UpdatedOn";
			values += ", " + value;
			sets += ", [UpdatedOn]=" + value;
			value = "0";
			columns += ", IsDeleted";
			values += ", " + value;
			sets += ", [IsDeleted]=" + value;
			// Substring(2) drops the leading ", " of each list and Substring(5) the leading " AND
			// ". Example: keys " AND NotifyFK=<a> AND Filename=<b>" becomes "NotifyFK=<a> AND
			// Filename=<b>".
			SqlDataReader reader = await I("tbNotifyAttachment", columns.Substring(2), values.Substring(2), sets.Substring(2), keys.Substring(5).Replace(",@SetId", ""));
			return DTO.NotifyAttachment(reader);
		}

		// The record as stored now
		private static async System.Threading.Tasks.Task<NotifyAttachment> GetNotifyAttachment(NotifyAttachment item)
		{
			// Reads by EntryID through a SqlParameter rather than spliced text. When a row is
			// found but its SysRowVersion differs from item's, it throws and the caller's write
			// stops; when no row is found, it returns null.
			System.Collections.Generic.List<NotifyAttachment> rows = DTO.NotifyAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM NotifyAttachment WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
			if (rows.Count > 0 && rows[0].SysRowVersion != item.SysRowVersion) throw new System.Exception("The record has been changed by another user.");
			return rows.Count > 0 ? rows[0] : null;
		}

		/// <summary>
		/// Sends only changed fields: each field of attachment and of the stored row goes through
		/// the same valNull call, and when the two strings differ "[col]=new" is appended to sets.
		/// CreatedBy and CreatedOn are never compared, so an edit leaves them as stored. keys
		/// always holds the EntryID condition.
		/// </summary>
		public async static Task<List<NotifyAttachment>> EditNotifyAttachment(NotifyAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);
			string sets = "", keys = "", newValue = "", oldValue = "";
			NotifyAttachment current = await GetNotifyAttachment(attachment);
			newValue = valNull(attachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			keys = keys + " AND EntryID=" + newValue;
			newValue = valNull(attachment.NotifyFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = valNull(current.NotifyFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) sets = sets + ", [NotifyFK]=" + newValue;
			newValue = valNull(attachment.Filename);
			oldValue = valNull(current.Filename);
			if (newValue != oldValue) sets = sets + ", [Filename]=" + newValue;
			newValue = valNull(attachment.FileSize.ToString(), true);
			oldValue = valNull(current.FileSize.ToString(), true);
			if (newValue != oldValue) sets = sets + ", [FileSize]=" + newValue;
			newValue = valNull(attachment.MimeType);
			oldValue = valNull(current.MimeType);
			if (newValue != oldValue) sets = sets + ", [MimeType]=" + newValue;
			newValue = valNull(attachment.Notes);
			oldValue = valNull(current.Notes);
			if (newValue != oldValue) sets = sets + ", [Notes]=" + newValue;
			newValue = valNull(attachment.AttachmentType.ToString(), true);
			oldValue = valNull(current.AttachmentType.ToString(), true);
			if (newValue != oldValue) sets = sets + ", [AttachmentType]=" + newValue;
			newValue = valNull(attachment.UpdatedBy.ToString(), true);
			oldValue = valNull(current.UpdatedBy.ToString(), true);
			if (newValue != oldValue) sets = sets + ", [UpdatedBy]=" + newValue;
			newValue = valNull(ToDateString(attachment.UpdatedOn));
			oldValue = valNull(ToDateString(current.UpdatedOn));
			if (newValue != oldValue) sets = sets + ", [UpdatedOn]=" + newValue;
			newValue = valNull(attachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) sets = sets + ", [IsDeleted]=" + newValue;
			// With no changed field, returns null and K is never called. Example: if only Notes
			// differs, sets is ", [Notes]=<v>" and K receives "[Notes]=<v>".
			if (sets == "") return null;
			else
			{
				SqlDataReader reader = await K("tbNotifyAttachment", sets.Substring(2), keys.Substring(5).Replace(",@SetId", ""));
				return DTO.NotifyAttachment(reader);
			}
		}

		/// <summary>
		/// Validates, checks the row version, then passes the condition "EntryID=&lt;id&gt;" to M
		/// and returns the integer M yields.
		/// </summary>
		public async static Task<int> DeleteNotifyAttachment(NotifyAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);
			string keys = "";
			string id = "";
			// Awaited only so that a changed SysRowVersion throws here; the row it returns is not
			// used.
			await GetNotifyAttachment(attachment);
			id = attachment.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(id))
			{
				id = "null";
			}
			keys = keys + " AND EntryID=" + id;
			int deleted = await M("tbNotifyAttachment", keys.Substring(5).Replace(",@SetId", ""));
			return deleted;
		}
	}
}
