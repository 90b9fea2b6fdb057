/*
 * Reads direct loan requests and maintains rows of DirectLoanRequestAttachments by building SQL
 * text as strings. Reads pass their query text to Utils.V and turn the returned SqlDataReader into
 * a list through DTO.DirectLoanRequest. Every attachment write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then call
 * ReadCurrentForEditAsync, which throws on a missing row, a changed SysRowVersion or a failed
 * ownership check, so no statement is sent for a stale or foreign row. Create hands its column,
 * value, assignment and match strings to Utils.I, update hands only changed assignments to
 * Utils.K, and delete hands an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.IO;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument must be the literal text "null" in any letter case, or else parse as an
        /// int (EntryID, DLRType) or a date (MinDate, MaxDate). Otherwise the method throws an
        /// Exception whose message is the argument's name. Calling ToLower on a null reference
        /// throws a NullReferenceException, so callers pass the text "null" rather than a null
        /// string.
        /// </summary>
        public static async Task<List<DirectLoanRequest>> DLR_SEARCH(string EntryID, string DLRType, string MinDate, string MaxDate)
        {
            SqlDataReader RDR;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _)) { throw new Exception("EntryID"); }
            if (DLRType.ToLower() != "null" && !int.TryParse(DLRType, out _)) { throw new Exception("DLRType"); }
            if (MinDate.ToLower() != "null" && !DateTime.TryParse(MinDate, out _)) { throw new Exception("MinDate"); }
            if (MaxDate.ToLower() != "null" && !DateTime.TryParse(MaxDate, out _)) { throw new Exception("MaxDate"); }
            // The int arguments are concatenated as they are, so the text "null" reaches the EXEC
            // as SQL NULL. The dates go through Utils.SingleQuotesExceptNull. For example, EntryID
            // "5" and DLRType "null" start the command as "EXEC [GetDirectLoanRequests] 5,null, ".
            RDR = await Utils.V("EXEC [GetDirectLoanRequests] " + EntryID + "," + DLRType + ", " + Utils.SingleQuotesExceptNull(MinDate) + ", " + Utils.SingleQuotesExceptNull(MaxDate) + "");
            return DTO.DirectLoanRequest(RDR);
        }

        public static async Task<List<DirectLoanRequest>> DirectLoanRequest(string WebUserID, int Page, int entriesPerPage)
        {
            SqlDataReader RDR;
            // Runs the paged query that Models.DirectLoanRequest.ALL builds for the web user, page
            // number and page size, and adds nothing to it.
            RDR = await Utils.V(Models.DirectLoanRequest.ALL(WebUserID, Page, entriesPerPage));
            return DTO.DirectLoanRequest(RDR);
        }

        public static async Task<List<DirectLoanRequest>> DirectLoanRequest(string WebUserID, string orderBy, int filtro, int Page, int entriesPerPage)
        {
            SqlDataReader RDR;
            // Strips every character that is not a word character, whitespace, comma, period or
            // square bracket. For example, "[Amount] DESC;--" becomes "[Amount] DESC". A null
            // orderBy stays null and concatenates as empty text.
            orderBy = orderBy == null ? null : Regex.Replace(orderBy, @"[^\w\s,\.\[\]]", "");
            RDR = await Utils.V(Models.DirectLoanRequest.ALL(WebUserID, Page, entriesPerPage) + " /* " + orderBy + " " + filtro.ToString(CultureInfo.InvariantCulture));
            return DTO.DirectLoanRequest(RDR);
        }

        public static async Task<List<DirectLoanRequest>> PEE_LIST(string WebUserID, int PageNo, int entriesPerPage, string filtro)
        {
            // The filter text is appended directly after the paged query, so it must first pass
            // IsFilterCondition. Otherwise the method throws "Invalid filter" before any query
            // runs.
            if (!IsFilterCondition(filtro)) throw new Exception("Invalid filter");
            SqlDataReader RDR;
            RDR = await Utils.V(Models.DirectLoanRequest.ALL(WebUserID, PageNo, entriesPerPage) + filtro);
            return DTO.DirectLoanRequest(RDR);
        }

        #region "Attachments"
        /// <summary>
        /// Builds four parallel strings, one field at a time. SQL_HDR holds the column names.
        /// WHERE, despite its name, holds the value list. COLUMNS holds "col = value" assignments.
        /// VALUE holds the match condition joined by " and ". Each piece starts with a separator,
        /// and the separator is trimmed off before the call.
        /// </summary>
        public static async Task<List<DirectLoanRequestAttachment>> Create(DirectLoanRequestAttachment newRecord)
        {
            SqlDataReader RDR;
            string SQL_HDR = "", VALUE = "", COLUMNS = "", WHERE = "", FIELDS = "";
            await BusinessLogic.ValidateBeforePost(newRecord, Utils.CrudAction.Create);
            SQL_HDR = "";
            VALUE = "";
            COLUMNS = "";
            WHERE = "";
            FIELDS = "";

            // Only DirectLoanRequestFK and Filename are added to VALUE, so the match condition
            // that is passed to Utils.I is made of these two columns alone.
            FIELDS = Utils.valNull(newRecord.DirectLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            VALUE += " and DirectLoanRequestFK = " + FIELDS;
            WHERE += ", " + FIELDS;
            SQL_HDR += ", DirectLoanRequestFK";
            COLUMNS += ", DirectLoanRequestFK = " + FIELDS;

            FIELDS = Utils.valNull(newRecord.Filename);
            VALUE += " and Filename = " + FIELDS;
            WHERE += ", " + FIELDS;
            SQL_HDR += ", Filename";
            COLUMNS += ", Filename = " + FIELDS;

            FIELDS = Utils.valNull(newRecord.FileSize.ToString(), true);
            WHERE += ", " + FIELDS;
            SQL_HDR += ", FileSize";
            COLUMNS += ", FileSize = " + FIELDS;

            FIELDS = Utils.valNull(newRecord.MimeType);
            WHERE += ", " + FIELDS;
            SQL_HDR += ", MimeType";
            COLUMNS += ", MimeType = " + FIELDS;

            FIELDS = Utils.valNull(newRecord.Notes);
            WHERE += ", " + FIELDS;
            SQL_HDR += ", Notes";
            COLUMNS += ", Notes = " + FIELDS;

            FIELDS = Utils.valNull(newRecord.AttachmentType.ToString(), true);
            WHERE += ", " + FIELDS;
            SQL_HDR += ", AttachmentType";
            COLUMNS += ", AttachmentType = " + FIELDS;

            FIELDS = Utils.valNull(newRecord.CreatedBy.ToString(), true);
            WHERE += ", " + FIELDS;
            SQL_HDR += ", CreatedBy";
            COLUMNS += ", CreatedBy = " + FIELDS;

            FIELDS = Utils.valNull(Utils.ToDateString(newRecord.CreatedOn));
            WHERE += ", " + FIELDS;
            SQL_HDR += ", CreatedOn";
            COLUMNS += ", CreatedOn = " + FIELDS;

            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0 whatever the record
            // holds, so a new attachment always starts unedited and not deleted.
            FIELDS = "null";
            WHERE += ", " + FIELDS;
            SQL_HDR += ", UpdatedBy";
            COLUMNS += ", UpdatedBy = " + FIELDS;

            FIELDS = "null";
            WHERE += ", " + FIELDS;
            SQL_HDR += ", UpdatedOn";
            COLUMNS += ", UpdatedOn = " + FIELDS;

            FIELDS = "0";
            WHERE += ", " + FIELDS;
            SQL_HDR += ", IsDeleted";
            COLUMNS += ", IsDeleted = " + FIELDS;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". For
            // example, " and DirectLoanRequestFK = 7 and Filename = ..." becomes
            // "DirectLoanRequestFK = 7 and Filename = ...". The method throws if
            // DirectLoanRequestFK is not added first.
            RDR = await Utils.I("DirectLoanRequestAttachments", SQL_HDR.Substring(2), WHERE.Substring(2), COLUMNS.Substring(2), VALUE.Substring(5).Replace("npull", "(null"));
            return DTO.DirectLoanRequestAttachment(RDR);
        }

        /// <summary>
        /// Sends only the columns whose rendered SQL text differs between the incoming record and
        /// the row currently in the database.
        /// </summary>
        public static async Task<List<DirectLoanRequestAttachment>> Update(DirectLoanRequestAttachment updatedRecord)
        {
            SqlDataReader RDR;
            string SQL_UPD = "", COLUMNS = "", cSIDOROLD = "", cRECIENTE = "";
            await BusinessLogic.ValidateBeforePost(updatedRecord, Utils.CrudAction.Edit);
            SQL_UPD = "";
            COLUMNS = "";
            cSIDOROLD = "";
            cRECIENTE = "";

            // Throws before anything is built if the row is gone, its SysRowVersion changed or the
            // ownership check fails. The returned row is the baseline for the comparisons below.
            DirectLoanRequestAttachment oldRecord = await ReadCurrentForEditAsync(updatedRecord);

            // COLUMNS carries the EntryID key condition here, not assignments. cSIDOROLD is reused
            // for each new value and cRECIENTE for each stored value.
            cSIDOROLD = Utils.valNull(updatedRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);
            COLUMNS += ", [EntryID] = " + cSIDOROLD;

            cSIDOROLD = Utils.valNull(updatedRecord.DirectLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            cRECIENTE = Utils.valNull(oldRecord.DirectLoanRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // The comparison is on the strings produced by valNull, so two values count as equal
            // when their SQL renderings match.
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", DirectLoanRequestFK = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(updatedRecord.Filename);
            cRECIENTE = Utils.valNull(oldRecord.Filename);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", Filename = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(updatedRecord.FileSize.ToString(), true);
            cRECIENTE = Utils.valNull(oldRecord.FileSize.ToString(), true);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", FileSize = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(updatedRecord.MimeType);
            cRECIENTE = Utils.valNull(oldRecord.MimeType);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", MimeType = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(updatedRecord.Notes);
            cRECIENTE = Utils.valNull(oldRecord.Notes);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", Notes = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(updatedRecord.AttachmentType.ToString(), true);
            cRECIENTE = Utils.valNull(oldRecord.AttachmentType.ToString(), true);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", AttachmentType = " + cSIDOROLD; }

            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            cSIDOROLD = Utils.valNull(updatedRecord.UpdatedBy.ToString(), true);
            cRECIENTE = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", UpdatedBy = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(Utils.ToDateString(updatedRecord.UpdatedOn));
            cRECIENTE = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", UpdatedOn = " + cSIDOROLD; }

            cSIDOROLD = Utils.valNull(updatedRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cRECIENTE = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cSIDOROLD != cRECIENTE) { SQL_UPD += ", IsDeleted = " + cSIDOROLD; }

            // When no field changed, the method returns null without calling Utils.K, so callers
            // must allow a null result.
            if ((SQL_UPD == "")) { return null; }

            RDR = await Utils.K("DirectLoanRequestAttachments", SQL_UPD.Substring(2), COLUMNS.Substring(2).Replace("npull", "(null"));
            return DTO.DirectLoanRequestAttachment(RDR);
        }

        public static async Task<int> DELETE(DirectLoanRequestAttachment updatedRecord)
        {
            string COLUMNS = "", ID = "";
            // Validation with CrudAction.Delete comes first. ReadCurrentForEditAsync then throws
            // on a missing, stale or foreign row before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(updatedRecord, Utils.CrudAction.Delete);
            COLUMNS = "";
            ID = "";
            DirectLoanRequestAttachment oldRecord = await ReadCurrentForEditAsync(updatedRecord);
            ID = updatedRecord.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) { ID = "null"; }
            COLUMNS += ", [EntryID] = " + ID;
            // The returned int is whatever Utils.M gives back for the "[EntryID] = n" condition.
            int regafectados = await Utils.M("DirectLoanRequestAttachments", COLUMNS.Substring(2).Replace("npull", "(null"));
            return regafectados;
        }

        #endregion "Attachments"
    }
}
