/*
 * Reads TelecomMast rows through stored procedures and ALL-based queries, and inserts, edits and
 * deletes TelecomMastAttachment rows. Reads build SQL text, pass it to Utils.V and map the reader
 * with DTO.TelecomMast. The three attachment writes each call BusinessLogic.ValidateBeforePost for
 * their action first; create builds column, value, update and key strings, edit compares the
 * incoming object with the row from GetDbRowAsync and sends only changed columns, and delete sends
 * only the Entry_ID condition. In all three writes the text '@@ApiUserName' in the key condition
 * is replaced with Utils.APIUserName.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TelecomMast>> AllAsync(int UserID)
        {
            // UserID is the only argument to spTelecomMastAll, written in invariant-culture
            // digits.
            SqlDataReader dr = await Utils.V("EXEC spTelecomMastAll " + UserID.ToString(CultureInfo.InvariantCulture));
            return DTO.TelecomMast(dr);
        }

        public static async Task<List<TelecomMast>> GetAsync(string EntryID, string SearchPhrase)
        {
            // EntryID must be the text "null" or an int; it is then spliced bare into the EXEC
            // text.
            if (EntryID.ToLower() != "null" && !Int32.TryParse(EntryID, out _)) throw new Exception("Invalid EntryID");
            // SearchPhrase must be "null" or at most 50 characters before it goes through
            // SingleQuotesExceptNull.
            if (SearchPhrase.ToLower() != "null" && SearchPhrase.Length > 50) throw new Exception("Search Phrase too long");
            // The third procedure argument is always Utils.APIUserID, not a caller value.
            SqlDataReader dr = await Utils.V("EXEC spTelecomMastGet " + EntryID + ", " + Utils.SingleQuotesExceptNull(SearchPhrase) + ", " + Utils.APIUserID.ToString());
            return DTO.TelecomMast(dr);
        }

        public static async Task<List<TelecomMast>> CombosAsync(string SearchPhrase, int PageIndex, int PageSize)
        {
            // SearchPhrase and paging pass straight to TelecomMast.ALL with no extra condition.
            SqlDataReader dr = await Utils.V(TelecomMast.ALL(SearchPhrase, PageIndex, PageSize));
            return DTO.TelecomMast(dr);
        }

        public static async Task<List<TelecomMast>> SuggestionsAsync(string SearchPhrase, string KnownValues, int EntryID, int PageIndex, int PageSize)
        {
            // Excludes the known ids and the given EntryID; e.g. KnownValues "4, 9" with EntryID 2
            // appends " AND Entry_ID NOT IN (4,9) AND Entry_ID <> 2".
            SqlDataReader dr = await Utils.V(TelecomMast.ALL(SearchPhrase, PageIndex, PageSize) + " AND Entry_ID NOT IN (" + TelecomMastKnownIdList(KnownValues) + ") AND Entry_ID <> " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TelecomMast(dr);
        }

        private static string TelecomMastKnownIdList(string values)
        {
            // Turns a comma-separated list into canonical integers. Any part that does not parse
            // throws "Invalid KnownValues", including the empty part that a null, empty or
            // trailing-comma input produces, so the IN list is never empty.
            var ids = new List<string>();
            foreach (string part in (values ?? "").Split(','))
            {
                if (!Int32.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int id)) throw new Exception("Invalid KnownValues");
                // Re-formatting each parsed number puts only digits and a sign into the SQL, e.g.
                // " 007" becomes "7".
                ids.Add(id.ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids);
        }

        public static async Task<List<TelecomMast>> SuggestionsAsync(string SearchPhrase, int PageIndex, int PageSize, string KnownValues)
        {
            // Same name as the overload above but a different parameter order: here KnownValues is
            // appended verbatim and must pass IsFilterCondition.
            if (!IsFilterCondition(KnownValues)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(TelecomMast.ALL(SearchPhrase, PageIndex, PageSize) + KnownValues);
            return DTO.TelecomMast(dr);
        }

        public static async Task<List<TelecomMastAttachment>> CreateAsync(TelecomMastAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // SQL1 collects column names, SQL2 literals, SQL3 "name = literal" pairs and PK_Where
            // the match on Telecom_Mast_FK and File_name.
            string SQL1 = "", SQL2 = "", SQL3 = "", PK_Where = "", tmp;
            tmp = valNull(obj.TelecomMastFK.ToString(CultureInfo.InvariantCulture), isNumeric: true); PK_Where += " AND Telecom_Mast_FK = " + tmp; SQL2 += ", " + tmp;
            SQL1 += ", Telecom_Mast_FK"; SQL3 += ", Telecom_Mast_FK = " + tmp;
            tmp = valNull(obj.Filename); PK_Where += " AND File_name = " + tmp; SQL2 += ", " + tmp;
            SQL1 += ", File_name"; SQL3 += ", File_name = " + tmp;
            // File_size and the columns after it are not in PK_Where, so they do not affect which
            // row matches.
            tmp = valNull(obj.FileSize.ToString(), isNumeric: true); SQL2 += ", " + tmp;
            SQL1 += ", File_size"; SQL3 += ", File_size = " + tmp;
            tmp = valNull(obj.MimeType); SQL2 += ", " + tmp;
            SQL1 += ", mime_type"; SQL3 += ", mime_type = " + tmp;
            tmp = valNull(obj.Notes); SQL2 += ", " + tmp;
            SQL1 += ", Notes"; SQL3 += ", Notes = " + tmp;
            tmp = valNull(obj.AttachmentType.ToString(), isNumeric: true); SQL2 += ", " + tmp;
            SQL1 += ", attachment_type"; SQL3 += ", attachment_type = " + tmp;
            tmp = valNull(obj.CreatedBy.ToString(), isNumeric: true); SQL2 += ", " + tmp;
            SQL1 += ", created_by"; SQL3 += ", created_by = " + tmp;
            tmp = valNull(Utils.ToDateString(obj.CreatedOn)); SQL2 += ", " + tmp;
            SQL1 += ", created_on"; SQL3 += ", created_on = " + tmp;
            // New attachments always get null updated_by and updated_on and is_deleted 0.
            tmp = "null"; SQL2 += ", " + tmp;
            SQL1 += ", updated_by"; SQL3 += ", updated_by = " + tmp;
            tmp = "null"; SQL2 += ", " + tmp;
            SQL1 += ", updated_on"; SQL3 += ", updated_on = " + tmp;
            tmp = "0"; SQL2 += ", " + tmp;
            SQL1 += ", is_deleted"; SQL3 += ", is_deleted = " + tmp;
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND "; only the
            // key condition goes through the '@@ApiUserName' replacement.
            SqlDataReader dr = await Utils.I("spTelecomMastAttachmentPost", SQL1.Substring(2), SQL2.Substring(2), SQL3.Substring(2), PK_Where.Substring(5).Replace("\'@@ApiUserName\'", Utils.APIUserName));
            return DTO.TelecomMastAttachment(dr);
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<TelecomMastAttachment> GetDbRowAsync(TelecomMastAttachment item)
        {
            // Entry_ID is sent as a SqlParameter instead of text; the first mapped row is
            // returned, or null when none comes back.
            System.Collections.Generic.List<TelecomMastAttachment> rows = DTO.TelecomMastAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM spTelecomMastAttachmentPost WHERE Entry_ID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        public static async Task<List<TelecomMastAttachment>> EditAsync(TelecomMastAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string SQL1 = "", tmp, tmp2;
            string PK_Where = "";
            // The stored row is loaded so each column can be compared as formatted literal text
            // with the incoming value.
            TelecomMastAttachment dbRow = await GetDbRowAsync(obj);
            // Entry_ID forms the key condition only; it is never compared or assigned.
            tmp = valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true); PK_Where += " AND Entry_ID = " + tmp;
            tmp = valNull(obj.TelecomMastFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            tmp2 = valNull(dbRow.TelecomMastFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // A column is written only when its formatted literal differs, e.g. Notes "a" stored
            // and "b" sent adds ", Notes = " with the new literal.
            if (tmp != tmp2) { SQL1 += ", Telecom_Mast_FK = " + tmp; }
            tmp = valNull(obj.Filename); tmp2 = valNull(dbRow.Filename);
            if (tmp != tmp2) { SQL1 += ", File_name = " + tmp; }
            tmp = valNull(obj.FileSize.ToString(), isNumeric: true); tmp2 = valNull(dbRow.FileSize.ToString(), isNumeric: true);
            if (tmp != tmp2) { SQL1 += ", File_size = " + tmp; }
            tmp = valNull(obj.MimeType); tmp2 = valNull(dbRow.MimeType);
            if (tmp != tmp2) { SQL1 += ", mime_type = " + tmp; }
            tmp = valNull(obj.Notes); tmp2 = valNull(dbRow.Notes);
            if (tmp != tmp2) { SQL1 += ", Notes = " + tmp; }
            tmp = valNull(obj.AttachmentType.ToString(), isNumeric: true); tmp2 = valNull(dbRow.AttachmentType.ToString(), isNumeric: true);
            if (tmp != tmp2) { SQL1 += ", attachment_type = " + tmp; }
            tmp = valNull(obj.UpdatedBy.ToString(), isNumeric: true); tmp2 = valNull(dbRow.UpdatedBy.ToString(), isNumeric: true);
            // updated_by and updated_on are compared like data columns, so they are written only
            // when the sent values differ from the stored ones.
            if (tmp != tmp2) { SQL1 += ", updated_by = " + tmp; }
            tmp = valNull(Utils.ToDateString(obj.UpdatedOn)); tmp2 = valNull(Utils.ToDateString(dbRow.UpdatedOn));
            if (tmp != tmp2) { SQL1 += ", updated_on = " + tmp; }
            tmp = valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true); tmp2 = valNull(dbRow.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (tmp != tmp2) { SQL1 += ", is_deleted = " + tmp; }
            // When nothing differs, null is returned and Utils.K is not called.
            if (SQL1 == "") return null;
            // The trimmed assignment list and key condition go to Utils.K, and the reader is
            // mapped with DTO.TelecomMastAttachment.
            SqlDataReader dr = await Utils.K("spTelecomMastAttachmentPost", SQL1.Substring(2), PK_Where.Substring(5).Replace("\'@@ApiUserName\'", Utils.APIUserName));
            return DTO.TelecomMastAttachment(dr);
        }

        public static async Task<int> DeleteAsync(TelecomMastAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string PK_Where = "";
            TelecomMastAttachment dbRow = await GetDbRowAsync(obj);
            // The condition uses EntryID alone; after trimming and the name replacement it goes to
            // Utils.M, whose int result is returned.
            string tmpPKValue = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmpPKValue))
                tmpPKValue = "null";
            PK_Where += " AND Entry_ID = " + tmpPKValue;
            return await Utils.M("spTelecomMastAttachmentPost", PK_Where.Substring(5).Replace("\'@@ApiUserName\'", Utils.APIUserName));
        }
    }
}
