/*
 * Reads, inserts, updates and deletes rows of the ChangeOfNameCorporateAttachment table, and reads
 * pages of ChangeOfNameCorporate. Each method builds SQL text, passes it to the Utils helpers V,
 * I, K or M, and maps the returned reader to model lists through DTO. Create, Update and Delete
 * first run BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and Delete then
 * call Submit, which rereads the stored row by EntryID and rejects a stale SysRowVersion. Submit
 * may also run a permission check when the updating user is not the creator. Update writes only
 * the columns whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{

        /// <summary>
        /// Returns the non-deleted rows whose EntryID matches. The invariant culture keeps the
        /// number as plain digits. Submit expects this to return exactly one row.
        /// </summary>
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(int EntryID)
        {
            SqlDataReader reader = await V("SELECT * FROM ChangeOfNameCorporateAttachment WHERE ChangeOfNameCorporateAttachment.IsDeleted = 0 AND ChangeOfNameCorporateAttachment.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ChangeOfNameCorporateAttachment(reader);
        }

        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(ChangeOfNameCorporateAttachment Param, int Page = 0, int RowPerPage = 0)
        {
            // Reads through ChangeOfNameCorporateAttachment.ALL with an empty search value and the
            // Utils default page number and page size.
            SqlDataReader reader = await V(ErpWeb.Services.Models.ChangeOfNameCorporateAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChangeOfNameCorporateAttachment(reader);
        }

        public static async Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporate(string sWhere = "", int Page = 1, int RowPerPage = 25, string sFilter = "")
        {
            // sFilter is appended straight after the ALL query text, so it must pass
            // IsFilterCondition. Otherwise the method throws before any query runs. With the
            // defaults, ALL is asked for page 1 with 25 rows.
            if (!IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(Models.ChangeOfNameCorporate.ALL(sWhere, Page, RowPerPage) + sFilter);
            return DTO.ChangeOfNameCorporate(reader);
        }

        public static async Task<List<ChangeOfNameCorporateAttachment>> Create(ChangeOfNameCorporateAttachment Record)
        {
            // Validation runs before any SQL text is built, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(Record, MyCode.Utils.CrudAction.Create);

            // The four strings grow in parallel as each column is visited: the column list, the
            // value list, a SET list, and a condition list. Each piece starts with ", " or " AND
            // ", which the Substring calls at the end remove.
            string colList = "", valList = "", sSet = "", sWhere = "";
            string val;

            // The numeric columns (foreign key, FileSize, AttachmentType, CreatedBy) call valNull
            // with true as the second argument. The text and date columns omit it.
            val = Utils.valNull(Record.ChangeOfNameCorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only ChangeOfNameCorporateFK and Filename are added to sWhere. Those two columns
            // form the whole condition handed to Utils.I.
            sWhere = sWhere + " AND ChangeOfNameCorporateAttachment.ChangeOfNameCorporateFK = " + val;
            valList = valList + ", " + val;
            colList = colList + ", ChangeOfNameCorporateFK";
            sSet = sSet + ", ChangeOfNameCorporateAttachment.ChangeOfNameCorporateFK = " + val;

            colList = colList + ", Filename";
            val = Utils.valNull(Record.Filename);
            sWhere = sWhere + " AND ChangeOfNameCorporateAttachment.Filename = " + val;
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.Filename = " + val;

            colList = colList + ", FileSize";
            val = Utils.valNull(Record.FileSize.ToString(), true);
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.FileSize = " + val;

            colList = colList + ", MimeType";
            val = Utils.valNull(Record.MimeType);
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.MimeType = " + val;

            colList = colList + ", Notes";
            val = Utils.valNull(Record.Notes);
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.Notes = " + val;

            colList = colList + ", AttachmentType";
            val = Utils.valNull(Record.AttachmentType.ToString(), true);
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.AttachmentType = " + val;

            val = Utils.valNull(Record.CreatedBy.ToString(), true);
            colList = colList + ", CreatedBy";
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            colList = colList + ", CreatedOn";
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.CreatedOn = " + val;

            // The update audit columns always start as the literal NULL, and IsDeleted starts as
            // 0, whatever the record holds.
            val = "NULL";
            colList = colList + ", UpdatedBy";
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.UpdatedBy = " + val;

            val = "NULL";
            colList = colList + ", UpdatedOn";
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.UpdatedOn = " + val;

            val = "0";
            colList = colList + ", IsDeleted";
            valList = valList + ", " + val;
            sSet = sSet + ", ChangeOfNameCorporateAttachment.IsDeleted = " + val;

            // Substring(2) drops the leading ", " from the three comma lists. Substring(5) drops
            // the leading " AND " from the condition. For example, " AND A = v1 AND B = v2"
            // becomes "A = v1 AND B = v2".
            SqlDataReader reader = await Utils.I("ChangeOfNameCorporateAttachment", colList.Substring(2), valList.Substring(2), sSet.Substring(2), sWhere.Substring(5));
            return DTO.ChangeOfNameCorporateAttachment(reader);
        }



        public static async Task<List<ChangeOfNameCorporateAttachment>> Update(ChangeOfNameCorporateAttachment Record)
        {
            // Edit validation runs before Submit, so a record that fails validation is rejected
            // without rereading the stored row.
            await BusinessLogic.ValidateBeforePost(Record, MyCode.Utils.CrudAction.Edit);

            string sSet = "", sWhere = "";
            string val = null, valOld = null;
            // Submit must run before the SET list is built. It supplies the stored values used for
            // comparison, and it throws on a version mismatch, so a stale record never reaches
            // Utils.K.
            ChangeOfNameCorporateAttachment oldRecord = await Submit(Record);

            // EntryID is used only as the row key in sWhere and is never written.
            val = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere += " AND ChangeOfNameCorporateAttachment.EntryID = " + val;

            val = Utils.valNull(Record.ChangeOfNameCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(oldRecord.ChangeOfNameCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Both values are formatted the same way before they are compared as strings. A stored
            // FileSize of 100 and a new FileSize of 100 give equal text, so that column is left
            // out of SET.
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.ChangeOfNameCorporateFK = " + val;

            val = Utils.valNull(Record.Filename);
            valOld = Utils.valNull(oldRecord.Filename);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.Filename = " + val;

            val = Utils.valNull(Record.FileSize.ToString(), true);
            valOld = Utils.valNull(oldRecord.FileSize.ToString(), true);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.FileSize = " + val;

            val = Utils.valNull(Record.MimeType);
            valOld = Utils.valNull(oldRecord.MimeType);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.MimeType = " + val;

            val = Utils.valNull(Record.Notes);
            valOld = Utils.valNull(oldRecord.Notes);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.Notes = " + val;

            val = Utils.valNull(Record.AttachmentType.ToString(), true);
            valOld = Utils.valNull(oldRecord.AttachmentType.ToString(), true);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.AttachmentType = " + val;

            // UpdatedBy and UpdatedOn are diffed like the other columns. CreatedBy and CreatedOn
            // are never part of an update.
            val = Utils.valNull(Record.UpdatedBy.ToString(), true);
            valOld = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.UpdatedBy = " + val;

            val = Utils.valNull(ToDateString(Record.UpdatedOn));
            valOld = Utils.valNull(ToDateString(oldRecord.UpdatedOn));
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.UpdatedOn = " + val;

            val = Utils.valNull(Record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(oldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != valOld)
                sSet = sSet + ", ChangeOfNameCorporateAttachment.IsDeleted = " + val;

            // When no column differs, the method returns null instead of an empty list, without
            // touching the database. Callers must handle null.
            if (sSet == "") return null;

            SqlDataReader reader = await Utils.K("ChangeOfNameCorporateAttachment", sSet.Substring(2), sWhere.Substring(5));
            return DTO.ChangeOfNameCorporateAttachment(reader);
        }

        public static async Task<int> Delete(ChangeOfNameCorporateAttachment Record, Boolean DeleteFromDb = false)
        {
            // Delete validation runs first. Submit then applies the same version and permission
            // checks that Update uses.
            await BusinessLogic.ValidateBeforePost(Record, MyCode.Utils.CrudAction.Delete);
            string sWhere = "";

            ChangeOfNameCorporateAttachment oldRecord = await Submit(Record);

            var strEntryID = Record.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "NULL";
            sWhere += " AND ChangeOfNameCorporateAttachment.EntryID = " + strEntryID;

            // The row key is reduced to "ChangeOfNameCorporateAttachment.EntryID = n". The integer
            // that Utils.M returns is passed straight back to the caller.
            return await Utils.M("ChangeOfNameCorporateAttachment", sWhere.Substring(5));
        }

        public static async Task<ChangeOfNameCorporateAttachment> Submit(ChangeOfNameCorporateAttachment Record)
        {
            // Any result other than exactly one row throws, whether it is null, empty, or more
            // than one row.
            var att = await ChangeOfNameCorporateAttachment(Record.EntryID);
            if (att == null || att.Count != 1)
                throw new Exception("Can't read Current Record.");

            var OldRecord = att[0];

            // SysRowVersion acts as an optimistic lock. Any difference means the row changed after
            // the caller read it, so the caller must refresh before retrying.
            if (OldRecord.SysRowVersion != Record.SysRowVersion)
                throw new Exception("Another user has updated this record.\r\nPlease check your record and then refresh before deleting.");

            // The extra check runs only when UpdatedBy and the stored CreatedBy both have values
            // and differ. The creator editing their own row skips it.
            if (Record.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // If DTO.Config returns any rows for this condition, the permission check below is
                // skipped.
                var usrs = await DTO.Config("CompanyEmailAddress = '" + Record.UpdatedBy.Value.ToString() + "'");
                if (usrs == null || usrs.Count == 0)
                {
                    // Looks for an active, non-deleted UserData row that matches the session user,
                    // the session ID and the creator's EntryID. Missing session values become
                    // "NULL", and single quotes in them are doubled.
                    var usrsArr = await DTO.UserData("Where EntryID = '" + GetSessionValue(Sessions.UserEntryID, "NULL").Replace("'", "''") + "' AND CurrentSessionID = '" + GetSessionValue(Sessions.SessionID, "NULL").Replace("'", "''") + "' AND UserData.EntryID = '" + OldRecord.CreatedBy.Value.ToString() + "' AND UserData.IsDeleted = " + 0.ToString() + " AND UserData.IsActive = " + 1.ToString());

                    // If no matching active user is found, no permission query runs and the stored
                    // row is returned.
                    if (usrsArr != null && usrsArr.Count > 0 && usrsArr[0].IsActive && !usrsArr[0].IsDeleted)
                    {
                        // Calls dbo.CheckUserViewPermission with the updater and the creator. An
                        // empty result, or a first cell of "0", throws.
                        var dt = await GetDTAsync("SELECT dbo.CheckUserViewPermission( " + Record.UpdatedBy.Value.ToString() + ", " + OldRecord.CreatedBy.Value.ToString() + ", NULL) ", false, "", "");
                        if (dt == null || dt.Rows.Count <= 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("Access violation - Bad Manipulation");
                    }
                }
            }

            // Update uses the returned row as its baseline for the column-by-column diff.
            return OldRecord;
        }
    }
}
