/*
 * Reads, updates and deletes TalviniaApplicationAttachment rows on the shared CRUD class. Reads
 * either call TalviniaApplicationAttachment.ALL or select TOP 1 using its SelectColumns and
 * FromTable, then pass the text to Utils.V and map the result with
 * DTO.TalviniaApplicationAttachment. Update and delete validate first, then call
 * TalviniaApplicationAttachmentForUpdate. That method reloads the stored row, rejects a changed
 * SysRowVersion and checks whether the editor may change another user's record. The update writes
 * only columns whose rendered value changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment()
        {
            return DTO.TalviniaApplicationAttachment(await Utils.V(Models.TalviniaApplicationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(int EntryID)
        {
            // TOP 1 returns at most one row, and TalviniaApplicationAttachmentForUpdate requires
            // exactly one.
            return DTO.TalviniaApplicationAttachment(await Utils.V($@"SELECT TOP 1 {Models.TalviniaApplicationAttachment.SelectColumns} FROM {Models.TalviniaApplicationAttachment.FromTable} WHERE EntryID={EntryID.ToString(CultureInfo.InvariantCulture)}"));
        }
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(string Filename, string Notes)
        {
            // The text null (any case) selects rows where the column IS NULL; otherwise a value
            // longer than 250 characters is refused and the rest are compared with =. Both
            // conditions must hold, so ("a.pdf", "null") finds a.pdf rows with no notes.
            if (Filename.ToLower() != "null" && Filename.Length > 250)
                throw new Exception(@"FilenameLengthTooLong");
            if (Notes.ToLower() != "null" && Notes.Length > 250)
                throw new Exception(@"NotesLengthTooLong"); // طول یادداشت بیش از حد (حداکثر250 کاراکتر)
            return DTO.TalviniaApplicationAttachment(await Utils.V($@"SELECT TOP 1 {Models.TalviniaApplicationAttachment.SelectColumns} FROM {Models.TalviniaApplicationAttachment.FromTable} WHERE (talviniaApplicationAttachment.filename{(Filename.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Filename))}) AND talviniaApplicationAttachment.Notes{(Notes.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Notes))}"));
        }
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(string Where, int PageNumber, int PageSize)
        {
            return DTO.TalviniaApplicationAttachment(await Utils.V(Models.TalviniaApplicationAttachment.ALL(Where, PageNumber, PageSize)));
        }
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(string Where, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName is placed directly in the query, so it must pass IsColumnName. The int
            // value follows " AND FieldName=", so AttachmentType and 2 give " AND
            // AttachmentType=2".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.TalviniaApplicationAttachment(await Utils.V(Models.TalviniaApplicationAttachment.ALL(Where, PageNumber, PageSize) + @" AND " + FieldName + @"=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(string Where, int PageNumber, int PageSize, string MoreConditions)
        {
            // MoreConditions is appended verbatim, so it is used only when IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(MoreConditions)) throw new Exception("Invalid filter");
            return DTO.TalviniaApplicationAttachment(await Utils.V(Models.TalviniaApplicationAttachment.ALL(Where, PageNumber, PageSize) + MoreConditions));
        }
        /// <summary>
        /// Update: x holds the incoming values and y the stored row; each column is added to
        /// FieldsU only when the two renderings differ.
        /// </summary>
        public static async Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(TalviniaApplicationAttachment x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);

            string FieldsU = "", v, v2;
            string PK = "";
            TalviniaApplicationAttachment y = await TalviniaApplicationAttachmentForUpdate(x);

            // PK starts with " AND ", which Substring(5) below removes, leaving for example
            // "EntryID=5".
            PK = @" AND EntryID=" + Utils.valNull(x.EntryID.ToString(CultureInfo.InvariantCulture), true);
            v = Utils.valNull(x.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), true); v2 = Utils.valNull(y.TalviniaApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) FieldsU += @", TalviniaApplicationFK=" + v;
            v = Utils.valNull(x.Filename); v2 = Utils.valNull(y.Filename); if (v != v2) FieldsU += @", Filename=" + v;
            v = Utils.valNull(x.FileSize.ToString(), true); v2 = Utils.valNull(y.FileSize.ToString(), true); if (v != v2) FieldsU += @", FileSize=" + v;
            v = Utils.valNull(x.MimeType); v2 = Utils.valNull(y.MimeType); if (v != v2) FieldsU += @", MimeType=" + v;
            v = Utils.valNull(x.Notes); v2 = Utils.valNull(y.Notes); if (v != v2) FieldsU += @", Notes=" + v;
            v = Utils.valNull(x.AttachmentType.ToString(), true); v2 = Utils.valNull(y.AttachmentType.ToString(), true); if (v != v2) FieldsU += @", AttachmentType=" + v;
            v = Utils.valNull(x.UpdatedBy.ToString(), true); v2 = Utils.valNull(y.UpdatedBy.ToString(), true); if (v != v2) FieldsU += @", UpdatedBy=" + v;
            // Dates compare by their Utils.ToDateString text. CreatedBy and CreatedOn are not
            // compared, so this update never changes them.
            v = Utils.valNull(Utils.ToDateString(x.UpdatedOn)); v2 = Utils.valNull(Utils.ToDateString(y.UpdatedOn)); if (v != v2) FieldsU += @", UpdatedON=" + v;
            v = Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true); v2 = Utils.valNull(y.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (v != v2) FieldsU += @", IsDeleted=" + v;

            // With no change, the method returns null without calling Utils.K.
            if (FieldsU == "") return null;

            // FieldsU.Substring(2) drops the leading ", ". The Replace only affects a PK
            // containing "),,", which a single EntryID condition does not.
            return DTO.TalviniaApplicationAttachment(await Utils.K(@"talviniaApplicationAttachment", FieldsU.Substring(2), PK.Substring(5).Replace("),,", "),")));
        }

        public static async Task<int> XTalviniaApplicationAttachment(TalviniaApplicationAttachment x)
        {
            // Delete still runs TalviniaApplicationAttachmentForUpdate, so a stale version or a
            // refused permission throws before Utils.M.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);

            string PK = "", EntryID = "";
            TalviniaApplicationAttachment y = await TalviniaApplicationAttachmentForUpdate(x);

            EntryID = x.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            PK = PK + @" AND EntryID=" + EntryID;

            return await Utils.M(@"talviniaApplicationAttachment", PK.Substring(5).Replace("),,", "),"));
        }

        /// <summary>
        /// Throws RecordNotFound unless exactly one row comes back, and RecordChangedByAnotherUser
        /// when SysRowVersion differs.
        /// </summary>
        private static async Task<TalviniaApplicationAttachment> TalviniaApplicationAttachmentForUpdate(TalviniaApplicationAttachment x)
        {
            List<TalviniaApplicationAttachment> list = await TalviniaApplicationAttachment(x.EntryID);
            if (list == null || list.Count != 1) throw new Exception(@"RecordNotFound");
            TalviniaApplicationAttachment y = list[0];
            if (y.SysRowVersion != x.SysRowVersion) throw new Exception(@"RecordChangedByAnotherUser");

            // Applies only when editor and creator both exist and differ. An IsAdmin config row
            // for the editor allows the edit at once.
            if (x.UpdatedBy.HasValue && y.CreatedBy.HasValue && y.CreatedBy.Value != x.UpdatedBy.Value)
            {
                List<Config> admins = await DTO.Config(@"WHERE (Config.UserFK=" + x.UpdatedBy.Value.ToString() + @") AND (Config.IsAdmin=1)");
                if (admins != null && admins.Count > 0) return y;

                // Otherwise the creator is fetched through dbo.UserData_Get with the session ids
                // (page 1, size 1); the session id goes through Utils.SingleQuotesExceptNull.
                List<UserData> creator = await DTO.UserData(@"EXEC dbo.UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + @", @EntryID=" + y.CreatedBy.Value.ToString() + @", @PageNumber=" + 1.ToString() + @", @PageSize=" + 1.ToString());
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(@"SELECT dbo.fnCanEditUserRecords(" + x.UpdatedBy.Value.ToString() + @", " + y.CreatedBy.Value.ToString() + @")", false, "", "");
                    // For an active, not deleted creator, dbo.fnCanEditUserRecords(editor,
                    // creator) must return something other than "0". No table or no row also ends
                    // in AccessDenied.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception(@"AccessDenied");
                }
            }
            return y;
        }
    }
}
