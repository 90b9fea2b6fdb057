/*
 * Reads EmployeePreviousWorkHistory rows and creates, updates and deletes
 * EmployeePreviousWorkHistoryAttachment rows by building SQL text for Utils helpers and mapping
 * the returned reader through DTO converters. Each write awaits BusinessLogic.ValidateBeforePost
 * first. Update and delete then load the stored attachment through
 * EmployeePreviousWorkHistoryAttachmentR, which throws on a missing row, a SysRowVersion mismatch
 * or a denied edit of another user's record. Create fills parallel column, value and assignment
 * lists, and EmployeePreviousWorkHistoryFK and Filename also form the match condition. Update
 * lists only the columns whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryGetById(int ID)
        {
            System.Data.SqlClient.SqlDataReader dr;
            // The id is formatted invariantly and matched against EntryID.
            dr = await Utils.V("SELECT * FROM [EmployeePreviousWorkHistory] WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePreviousWorkHistory(dr);
        }

        public static async Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryGetDynamicQuery(string EmployeePreviousWorkHistoryFK, string subCondition, string startDate)
        {
            int childId;
            DateTime date;
            // The first two arguments must each be "null" in any case, giving an IS NULL test, or
            // parse as an int; startDate must be "null" or parse as a DateTime under the current
            // culture. A null argument throws NullReferenceException at ToLower.
            if (EmployeePreviousWorkHistoryFK.ToLower() != "null" && !int.TryParse(EmployeePreviousWorkHistoryFK, out childId))
                throw new Exception("EmployeePreviousWorkHistory required Integer");
            if (subCondition.ToLower() != "null" && !int.TryParse(subCondition, out childId))
                throw new Exception("subCondition required Integer");
            if (startDate.ToLower() != "null" && !DateTime.TryParse(startDate, out date))
                throw new Exception("startDate required DateTime");
            System.Data.SqlClient.SqlDataReader dr;
            // For example, ("4", "null", d) gives "EmployeePreviousWorkHistoryFK = 4 AND
            // subCondition IS NULL AND CreatedOn >= 'd'"; the CreatedOn test is always added, with
            // startDate placed between quotes as given.
            dr = await Utils.V("SELECT * FROM [EmployeePreviousWorkHistory] WHERE EmployeePreviousWorkHistoryFK" + (EmployeePreviousWorkHistoryFK.ToLower() == "null" ? " IS NULL" : " = " + EmployeePreviousWorkHistoryFK) + " AND subCondition" + (subCondition.ToLower() == "null" ? " IS NULL" : " = " + subCondition) + " AND CreatedOn >= '" + startDate + "'");
            return DTO.EmployeePreviousWorkHistory(dr);
        }

        public static async Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryGetDynamicQuery(string subCondition, int ChildID, int CreatedBy)
        {
            System.Data.SqlClient.SqlDataReader dr;
            // Arguments go to EmployeePreviousWorkHistory.ALL in the order subCondition, ChildID,
            // CreatedBy.
            dr = await Utils.V(EmployeePreviousWorkHistory.ALL(subCondition, ChildID, CreatedBy));
            return DTO.EmployeePreviousWorkHistory(dr);
        }

        public static async Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryGetDynamicQuery(string subCondition, int ChildID, int CreatedBy, string moreQuery)
        {
            // moreQuery must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(moreQuery)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr;
            dr = await Utils.V(EmployeePreviousWorkHistory.ALL(subCondition, ChildID, CreatedBy) + moreQuery);
            return DTO.EmployeePreviousWorkHistory(dr);
        }

        public static async Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryGetDynamicQuery(string subCondition, string moreQuery, int offset, int ChildID, int CreatedBy)
        {
            System.Data.SqlClient.SqlDataReader dr;
            // Appends a space, moreQuery and " OFFSET n ROWS"; for example, offset 40 yields "
            // OFFSET 40 ROWS".
            dr = await Utils.V(EmployeePreviousWorkHistory.ALL(subCondition, ChildID, CreatedBy) + " " + moreQuery + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS");
            return DTO.EmployeePreviousWorkHistory(dr);
        }

        /// <summary>
        /// Fills the strings in step: col gets column names, ques the values, update the
        /// "column=value" pairs and ent the match condition. col, ques and update receive every
        /// field, while ent receives only EmployeePreviousWorkHistoryFK and Filename.
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachmentAdd(EmployeePreviousWorkHistoryAttachment p)
        {
            string col = "", ques = "", val = "", ent = "", update = "";
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);
            col = ""; ques = ""; val = ""; ent = ""; update = "";
            val = Utils.valNull(p.EmployeePreviousWorkHistoryFK.ToString(CultureInfo.InvariantCulture), true);
            ent = ent + " AND EmployeePreviousWorkHistoryFK=" + val; ques = ques + ", " + val; col = col + ", EmployeePreviousWorkHistoryFK"; update = update + ", EmployeePreviousWorkHistoryFK=" + val;
            val = Utils.valNull(p.Filename);
            ent = ent + " AND Filename=" + val; ques = ques + ", " + val; col = col + ", Filename"; update = update + ", Filename=" + val;
            val = Utils.valNull(p.FileSize.ToString(), true);
            ques = ques + ", " + val; col = col + ", FileSize"; update = update + ", FileSize=" + val;
            val = Utils.valNull(p.MimeType);
            ques = ques + ", " + val; col = col + ", MimeType"; update = update + ", MimeType=" + val;
            val = Utils.valNull(p.Notes);
            ques = ques + ", " + val; col = col + ", Notes"; update = update + ", Notes=" + val;
            val = Utils.valNull(p.AttachmentType.ToString(), true);
            ques = ques + ", " + val; col = col + ", AttachmentType"; update = update + ", AttachmentType=" + val;
            val = Utils.valNull(p.CreatedBy.ToString(), true);
            ques = ques + ", " + val; col = col + ", CreatedBy"; update = update + ", CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(p.CreatedOn));
            ques = ques + ", " + val; col = col + ", CreatedOn"; update = update + ", CreatedOn=" + val;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever p holds.
            val = "null";
            ques = ques + ", " + val; col = col + ", UpdatedBy"; update = update + ", UpdatedBy=" + val;
            val = "null";
            ques = ques + ", " + val; col = col + ", UpdatedOn"; update = update + ", UpdatedOn=" + val;
            val = "0";
            ques = ques + ", " + val; col = col + ", IsDeleted"; update = update + ", IsDeleted=" + val;
            // Substring trims the leading ", " and " AND ", so ent starts at the first column
            // name. In the condition only, any quoted 'NULL' becomes a bare NULL.
            var dr = await Utils.I("[EmployeePreviousWorkHistoryAttachment]", col.Substring(2), ques.Substring(2), update.Substring(2), ent.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.EmployeePreviousWorkHistoryAttachment(dr);
        }

        /// <summary>
        /// Returns null without writing when no column differs from the stored record.
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachmentUpdate(EmployeePreviousWorkHistoryAttachment p)
        {
            string col = "", ques = "", val = "", ent = "", update = "";
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);
            col = ""; ques = ""; val = ""; ent = ""; update = "";
            // The stored record is loaded before any comparison. This call throws for a missing
            // row, a SysRowVersion mismatch or a denied edit, so no update text is built in those
            // cases.
            var oldp = await CRUD.EmployeePreviousWorkHistoryAttachmentR(p);
            EmployeePreviousWorkHistoryAttachment old = oldp;
            oldp = null;
            // EntryID forms only the condition and is never in the SET list.
            val = Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true); ent = ent + " AND EntryID=" + val;
            val = Utils.valNull(p.EmployeePreviousWorkHistoryFK.ToString(CultureInfo.InvariantCulture), true);
            var valOld = Utils.valNull(old.EmployeePreviousWorkHistoryFK.ToString(CultureInfo.InvariantCulture), true);
            // Each pair compares the formatted new text with the stored text; only differences are
            // appended as ", column=value".
            if (val != valOld) update = update + ", EmployeePreviousWorkHistoryFK=" + val;
            val = Utils.valNull(p.Filename);
            valOld = Utils.valNull(old.Filename);
            if (val != valOld) update = update + ", Filename=" + val;
            val = Utils.valNull(p.FileSize.ToString(), true);
            valOld = Utils.valNull(old.FileSize.ToString(), true);
            if (val != valOld) update = update + ", FileSize=" + val;
            val = Utils.valNull(p.MimeType);
            valOld = Utils.valNull(old.MimeType);
            if (val != valOld) update = update + ", MimeType=" + val;
            val = Utils.valNull(p.Notes);
            valOld = Utils.valNull(old.Notes);
            if (val != valOld) update = update + ", Notes=" + val;
            val = Utils.valNull(p.AttachmentType.ToString(), true);
            valOld = Utils.valNull(old.AttachmentType.ToString(), true);
            if (val != valOld) update = update + ", AttachmentType=" + val;
            // CreatedBy and CreatedOn are never compared, so an update leaves them untouched.
            val = Utils.valNull(p.UpdatedBy.ToString(), true);
            valOld = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (val != valOld) update = update + ", UpdatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            valOld = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (val != valOld) update = update + ", UpdatedOn=" + val;
            val = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) update = update + ", IsDeleted=" + val;
            // Null rather than an empty list signals that nothing changed.
            if (update == "") return null;
            var dr = await Utils.K("[EmployeePreviousWorkHistoryAttachment]", update.Substring(2), ent.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.EmployeePreviousWorkHistoryAttachment(dr);
        }

        /// <summary>
        /// Returns the int from Utils.M for the row matched by EntryID. The stored record is loaded
        /// first so its checks can throw before the delete.
        /// </summary>
        public static async Task<int> EmployeePreviousWorkHistoryAttachmentDelete(EmployeePreviousWorkHistoryAttachment p)
        {
            string col = "", ques = "", val = "", ent = "", update = "";
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);
            col = ""; ques = ""; val = ""; ent = ""; update = "";
            var old = (await CRUD.EmployeePreviousWorkHistoryAttachmentR(p));
            var valOld = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valOld)) valOld = "null";
            // For example, EntryID 7 gives " AND EntryID=7", which Substring(5) trims to
            // "EntryID=7".
            update = update + " AND EntryID=" + valOld;
            return await Utils.M("[EmployeePreviousWorkHistoryAttachment]", update.Substring(5).Replace("'NULL'", "NULL"));
        }
    }
}
