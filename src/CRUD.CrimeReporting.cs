/*
 * Reads and writes CrimeReporting records and adds their attachments, always by building SQL text.
 * The read overloads compose a query from CrimeReporting.ALL or a stored procedure call, pass it
 * to Utils.V and convert the reader through DTO.CrimeReporting. CrimeReportingPost first runs
 * CrimeReportingPut, which throws on a missing row, a SysRowVersion mismatch or a failed access
 * check, and only then sends an EntryID condition to Utils.M with the DeleteCrimeReportings name.
 * CrimeReportingAttachmentPost builds matching column, value, description and match strings and
 * hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists records with an empty filter and the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<CrimeReporting>> CrimeReportings()
        {
            return DTO.CrimeReporting(await Utils.V(ErpWeb.Services.Models.CrimeReporting.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Looks up one record by key. The EntryID is formatted with the invariant culture so no
        /// culture-specific digits or separators reach the SQL. CrimeReportingPut relies on this
        /// returning exactly one row for an existing key.
        /// </summary>
        public static async Task<List<CrimeReporting>> CrimeReporting(int EntryID)
        {
            return DTO.CrimeReporting(await Utils.V("exec GetCrimeReportingByEntryID " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each string argument may be the literal "undefined" in any letter case, which passes
        /// unchecked. Any other value must parse, EntryID and CurrentPage as integers and Filter as
        /// a date, or an exception is thrown before any SQL is built. A null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<CrimeReporting>> CrimeReporting(string EntryID, string CurrentPage, string Filter)
        {
            // myValue only receives the parse result; the original text, not the parsed number, is
            // what goes into the SQL.
            int myValue;
            if (EntryID.ToLower() != "undefined")
                if (int.TryParse(EntryID, out myValue) == false)
                    throw new Exception("EntryID must be Integer.");

            if (CurrentPage.ToLower() != "undefined")
                if (int.TryParse(CurrentPage, out myValue) == false)
                    throw new Exception("CurrentPage must be Integer.");

            DateTime FilterDate;
            if (Filter.ToLower() != "undefined")
                if (DateTime.TryParse(Filter, out FilterDate) == false)
                    throw new Exception("CurrentPage must be date.");



            // A date filter becomes a T-SQL string literal: it is wrapped in single quotes and any
            // embedded quote is doubled, so a'b becomes 'a''b'. "undefined" stays bare.
            if (Filter.ToLower() != "undefined")
                Filter = "'" + Filter.Replace("'", "''") + "'";

            // Example: EntryID "5", CurrentPage "2" and Filter "undefined" produce exec
            // GetCrimeReportings 5,2,undefined.
            return DTO.CrimeReporting(await Utils.V("exec GetCrimeReportings " + EntryID + "," + CurrentPage + "," + Filter));
        }

        public static async Task<List<CrimeReporting>> CrimeReporting(string Filter, int CurrentPage, int IsActive)
        {
            return DTO.CrimeReporting(await Utils.V(ErpWeb.Services.Models.CrimeReporting.ALL(Filter, CurrentPage, IsActive)));
        }

        /// <summary>
        /// FromDate is appended raw after the ALL query text, so IsFilterCondition must accept it
        /// first; otherwise an exception is thrown and no query runs.
        /// </summary>
        public static async Task<List<CrimeReporting>> CrimeReporting(string Filter, int CurrentPage, int IsActive, string FromDate)
        {
            if (!IsFilterCondition(FromDate)) throw new Exception("Invalid filter");
            return DTO.CrimeReporting(await Utils.V(ErpWeb.Services.Models.CrimeReporting.ALL(Filter, CurrentPage, IsActive) + FromDate));
        }

        /// <summary>
        /// FieldName becomes a bare column identifier in the SQL, so IsColumnName must accept it.
        /// FieldValue is an int in invariant format. Example: FieldName Status and FieldValue 3
        /// append " and Status = 3".
        /// </summary>
        public static async Task<List<CrimeReporting>> CrimeReporting(string Filter, string FieldName, int FieldValue, int CurrentPage, int IsActive)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.CrimeReporting(await Utils.V(ErpWeb.Services.Models.CrimeReporting.ALL(Filter, CurrentPage, IsActive) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Validates with the Delete action, then calls CrimeReportingPut for its checks. That call
        /// throws when the row is gone, has changed since it was read, or the user is denied, which
        /// stops this method before Utils.M runs.
        /// </summary>
        public static async Task<int> CrimeReportingPost(CrimeReporting oEntityPost)
        {
            await BusinessLogic.ValidateBeforePost(oEntityPost, Utils.CrudAction.Delete);

            string SQLStatement = "";
            CrimeReporting CrimeReportingPrevious = await CrimeReportingPut(oEntityPost);

            string EntryID = oEntityPost.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            // Example: EntryID 42 gives " and EntryID = 42". Substring(5) drops the leading " and
            // ", and the Replace turns any remaining " and" into a space, so Utils.M receives
            // "EntryID = 42".
            SQLStatement = SQLStatement + @" and EntryID = " + EntryID;

            return await Utils.M("DeleteCrimeReportings", SQLStatement.Substring(5).Replace(@" and", @" "));

        }

        /// <summary>
        /// Enforces optimistic concurrency: exactly one stored row must come back, and its
        /// SysRowVersion must equal the caller's, or an exception is thrown. The stored record is
        /// returned, not the caller's.
        /// </summary>
        public static async Task<CrimeReporting> CrimeReportingPut(CrimeReporting oEntityPut)
        {
            var q = await CrimeReporting(oEntityPut.EntryID);
            if (q == null || q.Count != 1) throw new Exception("Record not found.");

            CrimeReporting record = q[0];
            if (record.SysRowVersion != oEntityPut.SysRowVersion)
                throw new Exception("Record was modified by another user.");

            // The ownership checks apply only when UpdatedBy and CreatedBy are both set and
            // differ. A user editing their own record, or a record with no creator or no updater,
            // goes straight to the return.
            if (oEntityPut.UpdatedBy != null && record.CreatedBy != null && record.CreatedBy != oEntityPut.UpdatedBy)
            {

                // Any config row with configtype 10 whose ConfigID equals the updater's ID lets
                // the update through with no further checks.
                var configtables = await DTO.Config(@"select * from config where configtype=10 and ConfigID=" + oEntityPut.UpdatedBy + @"");
                if (configtables != null && configtables.Count > 0)
                    return record;

                // Fetches the creator's UserEntry row and left-joins a subquery over
                // SysEntryReference for the current session's user and session ID with Statusfk
                // 749. When that subquery finds no match, the IsNull calls yield IsActive 0 and
                // IsDeleted 1.
                var userData = await DTO.UserData(@"select UserEntry.EntryID as UserEntryFK, UserEntry.FullName as FullName, e.EntryID as EntityRefID, e.FullName as EntityRefName 
																	, IsNull(U.UserEntryFK,0) as IsActive, IsNull(U.IsDeleted,1) as IsDeleted
                                                                    from UserEntry as UserEntry (nolock) left outer join UserEntry as e (nolock) on UserEntry.EntityRefFK=e.EntryID 
                                                                    Left Join (SELECT UserEntryFK, 0 AS IsDeleted FROM SysEntryReference with (nolock) INNER JOIN UserEntry with (nolock) On UserEntry.EntryID = SysEntryReference.UserEntryFK
                                                                    Where Statusfk =749 And UserEntryFk=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @" And SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + @"') U On UserEntry.EntryID = U.UserEntryFK 
                                                                     WHERE UserEntry.EntryID=" + record.CreatedBy + @" AND UserEntry.EntityRTypeFK=" + 1.ToString() + @" AND UserEntry.EntityRefFK=" + 1.ToString());
                if (userData != null && userData.Count > 0)
                {
                    // The access procedure runs only when the first row is active and not deleted.
                    // In every other outcome, including no rows at all, the record is returned
                    // without a denial.
                    if (userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(@"exec GetUserEntryConfigAccess " + oEntityPut.UpdatedBy + @", " + record.CreatedBy + @", 1173", false, "", "");
                        // GetUserEntryConfigAccess runs with the updater, the creator and 1173. No
                        // table, no rows, or a first cell of "0" raises Access denied.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Access denied.");
                        }
                    }
                }
            }


            return record;
        }

        /// <summary>
        /// Builds four strings in step for Utils.I: a column list, a value list, a "Column: value"
        /// description, and a match condition on CrimeReportingFK and Filename only. Each piece
        /// starts with ", " or " and ", so one Substring per string trims the first separator at
        /// the end.
        /// </summary>
        public static async Task<List<CrimeReportingAttachment>> CrimeReportingAttachmentPost(CrimeReportingAttachment oEntityPost)
        {
            await BusinessLogic.ValidateBeforePost(oEntityPost, Utils.CrudAction.Create);


            string fields = "";
            string SQLStatement = "";
            string values = "";
            string txtvalues = "";

            // Numeric fields pass true as valNull's second argument; text fields such as Filename,
            // MimeType and Notes omit it.
            string CrimeReportingFK = Utils.valNull(oEntityPost.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            SQLStatement = SQLStatement + @" and CrimeReportingFK = " + CrimeReportingFK;
            values = values + ", " + CrimeReportingFK;
            txtvalues = txtvalues + ", CrimeReportingFK: " + CrimeReportingFK;
            fields += ", CrimeReportingFK";
            string Filename = Utils.valNull(oEntityPost.Filename);
            SQLStatement = SQLStatement + @" and Filename = " + Filename;
            values = values + ", " + Filename;
            txtvalues = txtvalues + ", Filename: " + Filename;
            fields += ", Filename";
            string FileSize = Utils.valNull(oEntityPost.FileSize.ToString(), true);
            values = values + ", " + FileSize;
            txtvalues = txtvalues + ", FileSize: " + FileSize;
            fields += ", FileSize";
            string MimeType = Utils.valNull(oEntityPost.MimeType);
            values = values + ", " + MimeType;
            txtvalues = txtvalues + ", MimeType: " + MimeType;
            fields += ", MimeType";
            string Notes = Utils.valNull(oEntityPost.Notes);
            values = values + ", " + Notes;
            txtvalues = txtvalues + ", Notes: " + Notes;
            fields += ", Notes";
            string AttachmentType = Utils.valNull(oEntityPost.AttachmentType.ToString(), true);
            values = values + ", " + AttachmentType;
            txtvalues = txtvalues + ", AttachmentType: " + AttachmentType;
            fields += ", AttachmentType";
            string CreatedBy = Utils.valNull(oEntityPost.CreatedBy.ToString(), true);
            values = values + ", " + CreatedBy;
            txtvalues = txtvalues + ", CreatedBy: " + CreatedBy;
            fields += ", CreatedBy";
            string CreatedOn = Utils.valNull(Utils.ToDateString(oEntityPost.CreatedOn));
            values = values + ", " + CreatedOn;
            txtvalues = txtvalues + ", CreatedOn: " + CreatedOn;
            fields += ", CreatedOn";
            // A new attachment always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as
            // 0, whatever the caller set.
            string UpdatedBy = "NULL";
            values = values + ", " + UpdatedBy;
            txtvalues = txtvalues + ", UpdatedBy: " + UpdatedBy;
            fields += ", UpdatedBy";
            string UpdatedOn = "NULL";
            values = values + ", " + UpdatedOn;
            txtvalues = txtvalues + ", UpdatedOn: " + UpdatedOn;
            fields += ", UpdatedOn";
            string IsDeleted = "0";
            values = values + ", " + IsDeleted;
            txtvalues = txtvalues + ", IsDeleted: " + IsDeleted;
            fields += ", IsDeleted";

            // Every field is appended unconditionally, so all four strings are non-empty here.
            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " and " from the condition.
            return DTO.CrimeReportingAttachment(await Utils.I("PostCrimeReportingAttachment", fields.Substring(2), values.Substring(2), txtvalues.Substring(2), SQLStatement.Substring(5)));

        }

    }

}
