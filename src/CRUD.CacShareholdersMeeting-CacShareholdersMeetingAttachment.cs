/*
 * Reads CacShareholdersMeeting rows with sorting, and reads CacShareholdersMeetingAttachment rows
 * for a meeting or by EntryID. It also creates, updates and deletes attachments. Every write
 * starts with ValidateBeforePost. Update and delete then call UpdateNotallowed, which reloads the
 * row by EntryID, rejects a SysRowVersion mismatch and runs Config, user and branch queries when
 * the editor is not the creator. Command parts are built with tab, comma, tab separators and an
 * underscore that becomes @ before they go to the Utils helpers. Each reader sits in a using
 * block, so it is disposed after mapping.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting(string filter, int PageNumber,
         int PageSize, string Sorting)
        {
            // Sorting is appended after the query from ALL only when IsFilterCondition accepts it.
            // Otherwise the method throws.
            if (!IsFilterCondition(Sorting)) throw new Exception("Invalid filter");
            using (SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.CacShareholdersMeeting.ALL(filter, PageNumber, PageSize) + Sorting))
                return DTO.CacShareholdersMeeting(Reader);
        }
        /// <summary>
        /// Uses the default page number and page size from Utils with an empty filter.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachment()
        {
            using (SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.CacShareholdersMeetingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                return DTO.CacShareholdersMeetingAttachment(Reader);
        }
        /// <summary>
        /// Returns every attachment of one meeting, with no paging.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachment(int CacShareholdersMeetingFK)
        {
            using (SqlDataReader Reader = await Utils.V(@"select CacShareholdersMeetingAttachment.* from CacShareholdersMeetingAttachment where CacShareholdersMeetingFK = " + CacShareholdersMeetingFK.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""))
                return DTO.CacShareholdersMeetingAttachment(Reader);
        }
        /// <summary>
        /// UpdateNotallowed uses this lookup, and it must return exactly one row for an update or
        /// delete to go ahead.
        /// </summary>
        private static async Task<List<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachmentByEntryID(int EntryID)
        {
            using (SqlDataReader Reader = await Utils.V(@"select CacShareholdersMeetingAttachment.* from CacShareholdersMeetingAttachment where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""))
                return DTO.CacShareholdersMeetingAttachment(Reader);
        }
        public static async Task<List<CacShareholdersMeetingAttachment>> CreateCacShareholdersMeetingAttachment(
      CacShareholdersMeetingAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // v collects "@Name" placeholders and u collects the values. vl collects "Name =
            // _value" lines, and c collects only the first two columns with their values.
            string v = "", c = "", u = "", vl = "";

            string s = "";

            s = Utils.valNull(obj.CacShareholdersMeetingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // On Windows, each entry in c starts with a two-character line break followed by tab,
            // comma, tab. c.Substring(5) removes all five characters from the first entry.
            c = c + Environment.NewLine + @"	,	CacShareholdersMeetingFK" + s;
            u = u + @"	,	" + s;
            v = v + @"	,	@CacShareholdersMeetingFK ";
            vl = vl + Environment.NewLine + @"	,	CacShareholdersMeetingFK = _" + s;
            s = Utils.valNull(obj.Filename);
            c = c + Environment.NewLine + @"	,	Filename" + s;
            u = u + @"	,	" + s;
            v = v + @"	,	@Filename ";
            vl = vl + Environment.NewLine + @"	,	Filename = _" + s;
            // From FileSize on, no entries are added to c.
            s = Utils.valNull(obj.FileSize.ToString(), true);
            u = u + @"	,	" + s;
            v = v + @"	,	@FileSize ";
            vl = vl + Environment.NewLine + @"	,	FileSize = _" + s;
            s = Utils.valNull(obj.MimeType);
            u = u + @"	,	" + s;
            v = v + @"	,	@MimeType ";
            vl = vl + Environment.NewLine + @"	,	MimeType = _" + s;
            s = Utils.valNull(obj.Notes);
            u = u + @"	,	" + s;
            v = v + @"	,	@Notes ";
            vl = vl + Environment.NewLine + @"	,	Notes = _" + s;
            s = Utils.valNull(obj.AttachmentType.ToString(), true);
            u = u + @"	,	" + s;
            v = v + @"	,	@AttachmentType ";
            vl = vl + Environment.NewLine + @"	,	AttachmentType = _" + s;
            s = Utils.valNull(obj.CreatedBy.ToString(), true);
            u = u + @"	,	" + s;
            v = v + @"	,	@CreatedBy ";
            vl = vl + Environment.NewLine + @"	,	CreatedBy = _" + s;
            s = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            u = u + @"	,	" + s;
            v = v + @"	,	@CreatedOn ";
            vl = vl + Environment.NewLine + @"	,	CreatedOn = _" + s;
            s = "IsDeleted";
            u = u + @"	,	" + s;
            v = v + @"	,	@IsDeleted ";
            vl = vl + Environment.NewLine + @"	,	UpdatedBy = _" + s;
            s = "SysRowVersion";
            u = u + @"	,	" + s;
            v = v + @"	,	@SysRowVersion ";
            vl = vl + Environment.NewLine + @"	,	UpdatedOn = _" + s;
            s = "RowGuid";
            u = u + @"	,	" + s;
            v = v + @"	,	@RowGuid ";
            vl = vl + Environment.NewLine + @"	,	IsDeleted = _" + s;
            // v and u start with tab and comma, and Substring(2) removes those two characters. The
            // first entry of vl starts with the two-character line break, and Substring(2) removes
            // that.
            using (SqlDataReader Reader = await Utils.I("CacShareholdersMeetingAttachment", v.Substring(2), u.Substring(2), vl.Substring(2), c.Substring(5).Replace("_", "@")))
                return DTO.CacShareholdersMeetingAttachment(Reader);
        }
        /// <summary>
        /// Returns null when no column differs from the stored row. Otherwise it returns the rows
        /// from the reader of Utils.K.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachment>> UpdateCacShareholdersMeetingAttachment(
           CacShareholdersMeetingAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string u = "", w = "";

            string s = "", so = "";

            // UpdateNotallowed throws when the row is missing, stale or not editable by this user.
            // Its result is the baseline for the comparisons below.
            CacShareholdersMeetingAttachment oldCacShareholdersMeetingAttachment = await UpdateNotallowed(obj);
            CacShareholdersMeetingAttachment Anything = oldCacShareholdersMeetingAttachment;

            oldCacShareholdersMeetingAttachment = null;
            s = Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // For EntryID 8, w becomes a line break plus "\t,\tEntryID = _8". Substring(5) with
            // Replace then turns it into "EntryID = @8".
            w = w + Environment.NewLine + @"	,	EntryID = _" + s;
            s = Utils.valNull(obj.CacShareholdersMeetingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            so = Utils.valNull(Anything.CacShareholdersMeetingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A column is added to u only when its valNull text differs from the stored one.
            if (s != so) u = u + Environment.NewLine + @"	,	CacShareholdersMeetingFK = _" + s;
            s = Utils.valNull(obj.Filename);
            so = Utils.valNull(Anything.Filename);
            if (s != so) u = u + Environment.NewLine + @"	,	Filename = _" + s;
            s = Utils.valNull(obj.FileSize.ToString(), true);
            so = Utils.valNull(Anything.FileSize.ToString(), true);
            if (s != so) u = u + Environment.NewLine + @"	,	FileSize = _" + s;
            s = Utils.valNull(obj.MimeType);
            so = Utils.valNull(Anything.MimeType);
            if (s != so) u = u + Environment.NewLine + @"	,	MimeType = _" + s;
            s = Utils.valNull(obj.Notes);
            so = Utils.valNull(Anything.Notes);
            if (s != so) u = u + Environment.NewLine + @"	,	Notes = _" + s;
            s = Utils.valNull(obj.AttachmentType.ToString(), true);
            so = Utils.valNull(Anything.AttachmentType.ToString(), true);
            if (s != so) u = u + Environment.NewLine + @"	,	AttachmentType = _" + s;
            s = Utils.valNull(obj.UpdatedBy.ToString(), true);
            so = Utils.valNull(Anything.UpdatedBy.ToString(), true);
            if (s != so) u = u + Environment.NewLine + @"	,	UpdatedBy = _" + s;
            s = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            so = Utils.valNull(Utils.ToDateString(Anything.UpdatedOn));
            if (s != so) u = u + Environment.NewLine + @"	,	UpdatedOn = _" + s;
            s = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            so = Utils.valNull(Anything.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s != so) u = u + Environment.NewLine + @"	,	IsDeleted = _" + s;

            // Callers receive null, not an empty list, when nothing changed.
            if (u == "")
                return null;

            using (SqlDataReader Reader = await Utils.K("CacShareholdersMeetingAttachment", u.Substring(2), w.Substring(5).Replace("_", "@")))
                return DTO.CacShareholdersMeetingAttachment(Reader);
        }
        /// <summary>
        /// Deletes the attachment chosen by EntryID after the validation and ownership checks, and
        /// returns the int from Utils.M unchanged.
        /// </summary>
        public static async Task<int> DeleteCacShareholdersMeetingAttachment(CacShareholdersMeetingAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string u = "";

            CacShareholdersMeetingAttachment oldCacShareholdersMeetingAttachment = await UpdateNotallowed(obj);

            CacShareholdersMeetingAttachment Anything = oldCacShareholdersMeetingAttachment;

            oldCacShareholdersMeetingAttachment = null;

            string _EntryID = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID))
                _EntryID = "Default";

            // For EntryID 8, the condition passed on is "EntryID = @8", once the first five
            // characters are removed and the underscore is replaced.
            u = u + Environment.NewLine + @"	,	EntryID = _" + _EntryID;

            int RecordsAffected = await Utils.M("CacShareholdersMeetingAttachment", u.Substring(5).Replace("_", "@"));
            return (RecordsAffected);
        }

        /// <summary>
        /// Returns the stored attachment for obj.EntryID once the existence, version and ownership
        /// rules pass. In every other case it throws.
        /// </summary>
        private static async Task<CacShareholdersMeetingAttachment> UpdateNotallowed(CacShareholdersMeetingAttachment obj)
        {
            List<CacShareholdersMeetingAttachment> LD = await CacShareholdersMeetingAttachmentByEntryID(obj.EntryID);
            CacShareholdersMeetingAttachment oldCacShareholdersMeetingAttachment = null;
            if (LD != null && LD.Count == 1)
                oldCacShareholdersMeetingAttachment = LD[0];
            else
                throw new System.Exception("Record not Found with the given ID");
            // A different SysRowVersion means the row changed after the caller read it.
            if (oldCacShareholdersMeetingAttachment.SysRowVersion != obj.SysRowVersion)
                throw new System.Exception("Record was Modified after Select");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if ((obj.UpdatedBy != null && oldCacShareholdersMeetingAttachment.CreatedBy != null && oldCacShareholdersMeetingAttachment.CreatedBy.Value != obj.UpdatedBy.Value))
            {
                // An UpdateOtherRecords Config entry for the editor skips the remaining checks.
                List<Config> PrivatePublic = await DTO.Config("[Recordentryid]=" + obj.UpdatedBy.Value.ToString() + " AND [ConfigKey]='CacShareholdersMeetingAttachment.UpdateOtherRecords'");
                if (PrivatePublic is null || PrivatePublic.Count == 0)
                {
                    // Single quotes in the session id are doubled before it is placed inside the
                    // quoted SessionID value.
                    List<UserData> user = await DTO.UserData(" SELECT * FROM TblAspnetUsers WHERE [EntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND [SessionID]='" + Utils.GetSessionValue(Sessions.SessionID, "").Replace("'", "''") + @"' AND [isdeleted]=0 AND [recordentryid] = " + oldCacShareholdersMeetingAttachment.CreatedBy.Value.ToString() + " AND [IsActive]=" + 1.ToString() + " AND [AspnetvaluesEntryID]=" + 1.ToString());
                    // If no active, non-deleted user row comes back, the method allows the edit
                    // without the branch query.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync($"SELECT [BranchFK] FROM [TblAspnetBranchAccessRecordTypes] WHERE [BranchFK] IN (SELECT [BranchFK] FROM [TblAspnetBranchAccessRecordTypes] WHERE [RecordAspnetuserentryid]={obj.UpdatedBy.Value.ToString()} AND [isdeleted]=0 AND [IsActive]=1) AND [RecordAspnetuserentryid] = {oldCacShareholdersMeetingAttachment.CreatedBy.Value.ToString()} AND [isdeleted]=0 AND [IsActive]=1");
                        // Here the refusal comes when the first cell reads "1", or when no rows
                        // come back. This query checks which branches the editor and the creator
                        // share.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
                            throw new Exception("No permission to modify other records");
                    }
                }
            }
            return oldCacShareholdersMeetingAttachment; ;
        }
    }
}
