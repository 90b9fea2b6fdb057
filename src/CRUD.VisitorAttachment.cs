/*
 * Updates, deletes and reads visitor attachment rows. UpdateVisitorAttachment and
 * DeleteVisitorAttachment both run BusinessLogic.ValidateBeforePost and then
 * CheckVisitorAttachmentBeforeChange. That check loads the stored row by EntryID and throws if the
 * row is gone, its row version differs, or it belongs to another user and the rights queries
 * refuse. The update compares stored and posted values column by column and sends only the changed
 * columns to Utils.K; the delete sends the key condition to Utils.M. The readers build SQL text,
 * run it through Utils.V and map the reader with DTO.VisitorAttachment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		// UPDATE:
		public async static Task<List<VisitorAttachment>> UpdateVisitorAttachment(VisitorAttachment c) {
			await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);
			string colList = "", values = "", old, neu;
			// l is the stored row, and every comparison below sets it against the posted value.
			VisitorAttachment l = await CheckVisitorAttachmentBeforeChange(c);
			//
			neu = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true); values += " and EntryID = " + neu;
			// A column is added as ", Name = newValue" only when its Utils.valNull text differs
			// from the stored one.
			old = Utils.valNull(l.VisitorFK.ToString(CultureInfo.InvariantCulture), true); neu = Utils.valNull(c.VisitorFK.ToString(CultureInfo.InvariantCulture), true); if (old != neu) { colList += ", VisitorFK" + " = " + neu; }
			old = Utils.valNull(l.Filename); neu = Utils.valNull(c.Filename); if (old != neu) { colList += ", Filename" + " = " + neu; }
			old = Utils.valNull(l.FileSize.ToString(), true); neu = Utils.valNull(c.FileSize.ToString(), true); if (old != neu) { colList += ", FileSize" + " = " + neu; }
			old = Utils.valNull(l.MimeType); neu = Utils.valNull(c.MimeType); if (old != neu) { colList += ", MimeType" + " = " + neu; }
			old = Utils.valNull(l.Notes); neu = Utils.valNull(c.Notes); if (old != neu) { colList += ", Notes" + " = " + neu; }
			old = Utils.valNull(l.AttachmentType.ToString(), true); neu = Utils.valNull(c.AttachmentType.ToString(), true); if (old != neu) { colList += ", AttachmentType" + " = " + neu; }
			old = Utils.valNull(l.UpdatedBy.ToString(), true); neu = Utils.valNull(c.UpdatedBy.ToString(), true); if (old != neu) { colList += ", UpdatedBy" + " = " + neu; }
			old = Utils.valNull(Utils.ToDateString(l.UpdatedOn)); neu = Utils.valNull(Utils.ToDateString(c.UpdatedOn)); if (old != neu) { colList += ", UpdatedOn" + " = " + neu; }
			old = Utils.valNull(l.IsDeleted.ToString(CultureInfo.InvariantCulture), true); neu = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (old != neu) { colList += ", IsDeleted" + " = " + neu; }
			//
			if (colList == "") { return null; } // SHORTCUT without calling sql if there is no change to the saved record.
			//
			SqlDataReader dr = await Utils.K("VisitorAttachment", colList.Substring(2), values.Substring(5).Replace("'null'","NULL"));
			List<VisitorAttachment> l2 = DTO.VisitorAttachment(dr);
			return l2;
		}
		// DELETE:
		public async static Task<int> DeleteVisitorAttachment(VisitorAttachment c) {
			await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
			string condition = "", id = "";
			// CHECK FOR USER RIGHTS:
			VisitorAttachment l = await CheckVisitorAttachmentBeforeChange(c);
			id = c.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(id)) { id = "null"; }
			// For EntryID 5, Substring(5) turns this into "EntryID = 5".
			condition += " and EntryID = " + id;
			//
			return await Utils.M("VisitorAttachment", condition.Substring(5).Replace("'null'", "NULL"));
		}
		/// <summary>
		/// Returns the stored row when the posted change may proceed. The checks run in order:
		/// exactly one stored row, equal row version, then ownership.
		/// </summary>
		private async static Task<VisitorAttachment> CheckVisitorAttachmentBeforeChange(VisitorAttachment c) {
			List<VisitorAttachment> dbAsIs = await VisitorAttachment(c.EntryID);
			if (dbAsIs==null || dbAsIs.Count!=1) { throw new Exception("This item was deleted by someone else"); }
			VisitorAttachment l = dbAsIs[0];
			if (l.SysRowVersion!=c.SysRowVersion) { throw new Exception("This item was edited by someone else since you started the edit"); }
			// Record exists, is NOT religated, and is unchanged, CHECK FOR USER RIGHTS:
			if (c.UpdatedBy != null && l.CreatedBy != null && l.CreatedBy.Value != c.UpdatedBy.Value) {	// Next check the config table//
				var cnf = await DTO.Config("WHERE " + Sessions.UserEntryID + " = " + c.UpdatedBy.Value.ToString() + "");
				if (cnf == null || cnf.Count == 0) {  // if the config table is empty then check ownership.
									// But first, if the Sys Admin has assigned a group and it has rights, then honor it.
					var ud = await DTO.UserData("select " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.GetSessionValue(Sessions.SessionID, "null") + ", SysAdmin, " + l.CreatedBy.Value.ToString() + " GroupFK, HasRight_VAE VAE, " + 1.ToString() + " Sec, " + 1.ToString());
					if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted) {
						// The count query yields 1 only when exactly one group row matches with
						// HasRight_VAE set. Any other value, including no rows, throws.
						var res = await Utils.GetDTAsync("SELECT (case when count(*)=1 then 1 else 0 end) allowed from groups where " + Sessions.UserEntryID + " = " + c.UpdatedBy.Value.ToString() + " and " + Sessions.GroupEntryID + " = " + l.CreatedBy.Value.ToString() + " and HasRight_VAE = 1");
						if (res == null || res.Rows.Count == 0 || res.Rows[0][0].ToString() != "1") { throw new Exception("You have not have the rights to edit another user's record"); }
						res = null;
					}
					ud = null;
				}
				cnf = null;
			}
			return l;
		}
		// END POINTS:
		public async static Task<List<VisitorAttachment>> VisitorAttachment() {
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VisitorAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.VisitorAttachment(dr);
		}
		public async static Task<List<VisitorAttachment>> VisitorAttachment(int EntryID) {
			// EntryID is an int, so the key text is an invariant-culture integer.
			SqlDataReader dr = await Utils.V("select * from VisitorAttachment where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.VisitorAttachment(dr);
		}
		public async static Task<List<VisitorAttachment>> WhereVisitorAttachment(string AttachmentType, string Notes) {
			// The text "null" (any case) selects IS NULL for that column. Otherwise AttachmentType
			// must parse as an integer and Notes must be at most 250 characters. "null" and "Hi"
			// give "AttachmentType IS NULL and Notes = " followed by the quoted note.
			if (AttachmentType.ToLower() != "null" && !Int32.TryParse(AttachmentType, out int e1)) { throw new Exception("Numbers only for AttachmentType"); }
			if (Notes.ToLower() != "null" && Notes.Length > 250) { throw new Exception("Text value for Notes is too long"); }
			SqlDataReader dr = await Utils.V("select * from VisitorAttachment where AttachmentType" + (AttachmentType.ToLower() == "null" ? " IS NULL" : " = " + AttachmentType) + " and Notes" + (Notes.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Notes)));
			return DTO.VisitorAttachment(dr);
		}
		public async static Task<List<VisitorAttachment>> VisitorAttachment(string QuerySQL, int TopCount, int SkipCount) {
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VisitorAttachment.ALL(QuerySQL, TopCount, SkipCount));
			return DTO.VisitorAttachment(dr);
		}
		public async static Task<List<VisitorAttachment>> VisitorAttachment(string QuerySQL, string KeyColumn, int KeyValue, int TopCount, int SkipCount) {
			// KeyColumn is joined into the SQL as a name, so it must pass IsColumnName. The
			// appended condition is " AND KeyColumn = KeyValue".
			if (!IsColumnName(KeyColumn)) throw new ArgumentException("Invalid column name.", nameof(KeyColumn));
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VisitorAttachment.ALL(QuerySQL, TopCount, SkipCount) + " AND " + KeyColumn + " = " + KeyValue.ToString(CultureInfo.InvariantCulture));
			return DTO.VisitorAttachment(dr);
		}
		public async static Task<List<VisitorAttachment>> VisitorAttachment(string QuerySQL, int TopCount, int SkipCount, string Sort) {
			// Sort is appended verbatim after the ALL query, so it is checked with
			// IsFilterCondition first.
			if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VisitorAttachment.ALL(QuerySQL, TopCount, SkipCount) + Sort);
			return DTO.VisitorAttachment(dr);
		}
	}
}
