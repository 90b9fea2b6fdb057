/*
 * Reads payroll filings and creates, changes, deletes and reads their attachments. It builds SQL
 * fragments from PayrollFilingAttachment fields and passes them to the Utils helpers I, K and M.
 * Create, Edit and Delete each await BusinessLogic.ValidateBeforePost first. Edit and Delete then
 * call Check, which reloads the undeleted stored row by EntryID and throws when it is gone, when
 * SysRowVersion differs or when the rights check fails. Edit sends only the columns whose
 * normalized values differ from that stored row, and reader results are mapped to lists through
 * DTO.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using static ErpWeb.Services.MyCode.Utils;
using Config = ErpWeb.Services.Models.Config;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PayrollFiling>> PayrollFiling(string filter, int page, int rpp, string sqlSuffix)
        {
            // sqlSuffix is appended verbatim after the paged base query, so it must pass
            // IsFilterCondition or an exception is thrown.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.PayrollFiling.ALL(filter, page, rpp) + sqlSuffix);
            return DTO.PayrollFiling(DR);
        }

        public static async Task<List<PayrollFilingAttachment>> Create(PayrollFilingAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Create);

            // param collects column names, paramString the values, paramPS "Column=value" pairs,
            // and paramQ " and Column=value" conditions for PayrollFilingFK and Filename only.
            // Every entry starts with a separator that is stripped before the call.
            string param = "", paramString = "", paramQ = "", paramPS = "";
            string valParam;

            //PayrollFilingFK
            valParam = valNull(record.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            paramString += ", " + valParam;
            paramQ += " and PayrollFilingFK=" + valParam;
            param += ", PayrollFilingFK";
            paramPS += ", PayrollFilingFK=" + valParam;

            //Filename
            valParam = valNull(record.Filename);
            paramString += ", " + valParam;
            // Filename is the last field added to paramQ; later fields appear only in the column,
            // value and pair lists.
            paramQ += " and Filename=" + valParam;
            param += ", Filename";
            paramPS += ", Filename=" + valParam;

            //FileSize
            valParam = valNull(record.FileSize.ToString(), true);
            paramString += ", " + valParam;
            param += ", FileSize";
            paramPS += ", FileSize=" + valParam;

            //MimeType
            valParam = valNull(record.MimeType);
            paramString += ", " + valParam;
            param += ", MimeType";
            paramPS += ", MimeType=" + valParam;

            //Notes
            valParam = valNull(record.Notes);
            paramString += ", " + valParam;
            param += ", Notes";
            paramPS += ", Notes=" + valParam;

            //AttachmentType
            valParam = valNull(record.AttachmentType.ToString(), true);
            paramString += ", " + valParam;
            param += ", AttachmentType";
            paramPS += ", AttachmentType=" + valParam;

            //CreatedBy
            valParam = valNull(record.CreatedBy.ToString(), true);
            paramString += ", " + valParam;
            param += ", CreatedBy";
            paramPS += ", CreatedBy=" + valParam;

            //CreatedOn
            valParam = valNull(ToDateString(record.CreatedOn));
            paramString += ", " + valParam;
            param += ", CreatedOn";
            paramPS += ", CreatedOn=" + valParam;

            //UpdatedBy
            valParam = "null";
            // UpdatedBy and UpdatedOn are fixed to null and IsDeleted to 0, whatever the record
            // carries.
            paramString += ", " + valParam;
            param += ", UpdatedBy";
            paramPS += ", UpdatedBy=" + valParam;

            //UpdatedOn
            valParam = "null";
            paramString += ", " + valParam;
            param += ", UpdatedOn";
            paramPS += ", UpdatedOn=" + valParam;

            //IsDeleted
            valParam = "0";
            paramString += ", " + valParam;
            param += ", IsDeleted";
            paramPS += ", IsDeleted=" + valParam;

            // Substring(2) drops the leading ", " of the three lists and Substring(5) the leading
            // " and " of paramQ, so a condition list " and A=1 and B=2" is passed as "A=1 and
            // B=2".
            SqlDataReader DR = await Utils.I("PayrollFilingAttachment", param.Substring(2), paramString.Substring(2), paramPS.Substring(2), paramQ.Substring(5));
            return DTO.PayrollFilingAttachment(DR);
        }

        public static async Task<List<PayrollFilingAttachment>> Edit(PayrollFilingAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Edit);

            string paramPS = "", val = "", val1 = "";
            string valParam;
            // Check throws on a removed, stale or unauthorized record, so prevRecord below is the
            // current stored copy.
            PayrollFilingAttachment dbRecord = await Check(record);
            PayrollFilingAttachment prevRecord = dbRecord;
            dbRecord = null;

            valParam = valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // val holds the EntryID condition, not a field value; its leading " and " is removed
            // at the call.
            val = val + " and EntryID=" + valParam;

            //PayrollFilingFK
            valParam = valNull(record.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            // Each pair is normalized the same way on both sides, so a column is added to paramPS
            // only when the texts differ.
            val1 = valNull(prevRecord.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            if (!valParam.Equals(val1)) paramPS += ", PayrollFilingFK=" + valParam;

            //Filename
            valParam = valNull(record.Filename);
            val1 = valNull(prevRecord.Filename);
            if (!valParam.Equals(val1)) paramPS += ", Filename=" + valParam;

            //FileSize
            valParam = valNull(record.FileSize.ToString(), true);
            val1 = valNull(prevRecord.FileSize.ToString(), true);
            if (!valParam.Equals(val1)) paramPS += ", FileSize=" + valParam;

            //MimeType
            valParam = valNull(record.MimeType);
            val1 = valNull(prevRecord.MimeType);
            if (!valParam.Equals(val1)) paramPS += ", MimeType=" + valParam;

            //Notes
            valParam = valNull(record.Notes);
            val1 = valNull(prevRecord.Notes);
            if (!valParam.Equals(val1)) paramPS += ", Notes=" + valParam;

            //AttachmentType
            valParam = valNull(record.AttachmentType.ToString(), true);
            val1 = valNull(prevRecord.AttachmentType.ToString(), true);
            if (!valParam.Equals(val1)) paramPS += ", AttachmentType=" + valParam;

            //UpdatedBy
            valParam = valNull(record.UpdatedBy.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so an edit never changes them.
            val1 = valNull(prevRecord.UpdatedBy.ToString(), true);
            if (!valParam.Equals(val1)) paramPS += ", UpdatedBy=" + valParam;

            //UpdatedOn
            valParam = valNull(ToDateString(record.UpdatedOn));
            val1 = valNull(ToDateString(prevRecord.UpdatedOn));
            if (!valParam.Equals(val1)) paramPS += ", UpdatedOn=" + valParam;

            //IsDeleted
            valParam = valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(prevRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (!valParam.Equals(val1)) paramPS += ", IsDeleted=" + valParam;

            // When nothing changed, null is returned and the update is skipped; callers must
            // accept null.
            if (paramPS == "") { return null; }

            // Substring(5) leaves the condition starting at "EntryID=", and every single quote in
            // it is doubled before K receives it.
            SqlDataReader DR = await Utils.K("PayrollFilingAttachment", paramPS.Substring(2), val.Substring(5).Replace("'", "''"));
            return DTO.PayrollFilingAttachment(DR);
        }

        public static async Task<int> Delete(PayrollFilingAttachment record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Delete);

            string paramQ = "", val = "";
            // The checked copy is not used further; Check runs so that its exceptions stop the
            // delete.
            PayrollFilingAttachment dbRecord = await Check(record);
            PayrollFilingAttachment prevRecord = dbRecord;
            dbRecord = null;

            val = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) { val = "null"; }
            paramQ += " and EntryID=" + val;

            // The int result from M is passed straight back.
            int i = await Utils.M("PayrollFilingAttachment", paramQ.Substring(5).Replace("'", "''"));
            return i;
        }

        public static async Task<PayrollFilingAttachment> Check(PayrollFilingAttachment record)
        {
            // Only undeleted rows count, so a soft-deleted attachment is reported as removed.
            List<PayrollFilingAttachment> l = DTO.PayrollFilingAttachment(await V("select * from PayrollFilingAttachment where IsDeleted=0 and EntryID=" + record.EntryID.ToString(CultureInfo.InvariantCulture)));
            if (l == null || l.Count != 1) throw new Exception("This record has been removed by another user");

            PayrollFilingAttachment DR = l[0];

            // This is optimistic concurrency: a SysRowVersion that differs from the caller's copy
            // means another save happened after the record was loaded.
            if (DR.SysRowVersion != record.SysRowVersion) throw new Exception("This record has been modified by another user");

            // The lock and rights checks run only when the editor and creator ids are both present
            // and differ.
            if (record.UpdatedBy.HasValue && DR.CreatedBy.HasValue && DR.CreatedBy.Value != record.UpdatedBy.Value)
            {
                //check lock-record(existing in configuration table)
                List<Config> l2 = await DTO.Config("LockRecord" + record.UpdatedBy.Value.ToString() + "Lock");
                // Any Config entry found for the editor's lock key ends the check; the user and
                // rights lookups run only when none is found.
                if (l2 == null || l2.Count == 0)
                {
                    //check lock-user, check if user is active, check if not deleted
                    List<UserData> lc = await DTO.UserData("SELECT IsActive, IsDeleted FROM UserData WHERE EntryID=" + GetSessionValue(Sessions.UserEntryID, "null") +
                        " AND SessionID='" + GetSessionValue(Sessions.SessionID, "null") +
                        "' AND " + DR.CreatedBy.Value.ToString() + "=" + 1.ToString() +
                        " AND IsActive=" + 1.ToString());
                    // HasTableRight is asked only for an active, undeleted first user row;
                    // otherwise no exception is raised and the stored row is returned.
                    if (lc != null && lc.Count > 0 && lc[0].IsActive && !lc[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync("SELECT dbo.HasTableRight(" + record.UpdatedBy.Value.ToString() + ", " + DR.CreatedBy.Value.ToString() + ",'',0,'PayrollFiling.PayrollFilingAttachment')", false, "", "");
                        // A missing row, or a first cell of "0", refuses the change.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to modify a record created by a different employee. Kindly lock it first");
                        DT = null;
                    }
                    lc = null;
                }
                l2 = null;
            }

            return DR;
        }

        public static async Task<List<PayrollFilingAttachment>> PayrollFilingAttachment()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.PayrollFilingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayrollFilingAttachment(DR);
        }

        public static async Task<List<PayrollFilingAttachment>> PayrollFilingAttachment(int PayrollFilingFK)
        {
            // Lists the undeleted attachments of one filing, with the key written as
            // invariant-culture digits.
            SqlDataReader DR = await V("select * from PayrollFilingAttachment where IsDeleted=0 and PayrollFilingFK=" + PayrollFilingFK.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFilingAttachment(DR);
        }
    }
}
