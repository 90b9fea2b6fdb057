/*
 * Reads, edits and deletes AppointmentRequestAttachment rows for the CRUD class. Update and delete
 * both run BusinessLogic.ValidateBeforePost first and then VerifyAppointmentRequestAttachment.
 * That method reloads the stored row by EntryID and rejects a differing SysRowVersion. When the
 * editor and the creator differ, it also checks for a shared account or a permission result before
 * it hands back the stored row. Update compares each column of the incoming object with that
 * stored row and builds a SET list from only the changed columns. The read methods build query
 * text, mostly from AppointmentRequestAttachment.ALL, and map the result through
 * DTO.AppointmentRequestAttachment.
 */
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AppointmentRequestAttachment>> UpdateAppointmentRequestAttachment(AppointmentRequestAttachment cAppointmentRequestAttachment)
        {
            // Validation runs before the stored row is read, so a failing validation stops the
            // edit before any lookup is made.
            await BusinessLogic.ValidateBeforePost(cAppointmentRequestAttachment, Utils.CrudAction.Edit);

            // UpdateFields collects ", Col=value" pieces and WhereFields collects " AND Col=value"
            // pieces; the prefix is cut off once at the end, so every piece must keep exactly that
            // leading form.
            string UpdateFields = "";
            string WhereFields = "";
            string NewValue = "";
            string OrigValue = "";

            // This throws on a missing row or a row-version mismatch; the row it returns is the
            // baseline that every column below is compared against.
            var origRow = await VerifyAppointmentRequestAttachment(cAppointmentRequestAttachment);

            // EntryID goes only into the WHERE text and never into UpdateFields, so the key itself
            // cannot be changed by this method.
            NewValue = Utils.valNull(cAppointmentRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereFields += @" AND EntryID=" + NewValue;

            // Both sides pass through the same valNull call, so the comparison is made on the
            // formatted text and a column is written only when that text differs.
            NewValue = Utils.valNull(cAppointmentRequestAttachment.AppointmentRequestFK.ToString(CultureInfo.InvariantCulture), true);
            OrigValue = Utils.valNull(origRow.AppointmentRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OrigValue) UpdateFields += @", AppointmentRequestFK=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.Filename);
            OrigValue = Utils.valNull(origRow.Filename);
            if (NewValue != OrigValue) UpdateFields += @", Filename=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.FileSize.ToString(), true);
            OrigValue = Utils.valNull(origRow.FileSize.ToString(), true);
            if (NewValue != OrigValue) UpdateFields += @", FileSize=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.MimeType);
            OrigValue = Utils.valNull(origRow.MimeType);
            if (NewValue != OrigValue) UpdateFields += @", MimeType=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.AttachmentType.ToString(), true);
            OrigValue = Utils.valNull(origRow.AttachmentType.ToString(), true);
            if (NewValue != OrigValue) UpdateFields += @", AttachmentType=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.Notes);
            OrigValue = Utils.valNull(origRow.Notes);
            if (NewValue != OrigValue) UpdateFields += @", Notes=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.UpdatedBy.ToString(), true);
            OrigValue = Utils.valNull(origRow.UpdatedBy.ToString(), true);
            if (NewValue != OrigValue) UpdateFields += @", UpdatedBy=" + NewValue;

            // UpdatedOn is compared as the string from Utils.ToDateString, so two times that
            // format to the same text count as unchanged.
            NewValue = Utils.valNull(Utils.ToDateString(cAppointmentRequestAttachment.UpdatedOn));
            OrigValue = Utils.valNull(Utils.ToDateString(origRow.UpdatedOn));
            if (NewValue != OrigValue) UpdateFields += @", UpdatedOn=" + NewValue;

            NewValue = Utils.valNull(cAppointmentRequestAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OrigValue = Utils.valNull(origRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OrigValue) UpdateFields += @", IsDeleted=" + NewValue;

            // When no column differs, no statement is issued and the caller receives null rather
            // than an empty list.
            if (UpdateFields == "")
            {
                return null;
            }

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ": for
            // example, ", FileSize=2048, IsDeleted=1" becomes "FileSize=2048, IsDeleted=1" and "
            // AND EntryID=100" becomes "EntryID=100". After that, a quoted 'null' in the WHERE
            // text becomes a bare null.
            var sqlDataReader = await Utils.K(@"AppointmentRequestAttachment", UpdateFields.Substring(2), WhereFields.Substring(5).Replace("'null'", "null"));
            // The result is mapped by the same DTO.AppointmentRequestAttachment mapper that the
            // read methods use.
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }
        
        //OLD
        private static async Task<AppointmentRequestAttachment> VerifyAppointmentRequestAttachment(AppointmentRequestAttachment cAppointmentRequestAttachment)
        {
            /* Because this is an edit to a row already in the DB by someone, we need to confirm the following
             * 1. The entry being editted exists in the server
             * If not, there is no point going further
             * 2. Since this call is being made, it means that the PC entry will replace the server one if successful
             * So, as long as the user that is making this call has the same Plantilla authourisation to edit the entry
             * that the plantilla had when the user created the entry, that is the right to proceed with this edit
             * If not, it should fail.
             * 
             {
                "EntryID":  100,
                "AppointmentRequestFK":  100,
                "Filename":  "test",
                "FileSize":  100,
                "MimeType":  "test",
                "AttachmentType":  100,
                "Notes":  "test",
                "UpdatedBy":  100,
                "UpdatedOn":  "9/2/2014 1:08:31 PM",
                "IsDeleted":  0
             }
             */
            var aAppointmentRequestAttachment = await CRUD.AppointmentRequestAttachment(cAppointmentRequestAttachment.EntryID);
            // Anything other than exactly one row, whether none or a duplicate EntryID, aborts the
            // edit.
            if (!(aAppointmentRequestAttachment != null && aAppointmentRequestAttachment.Count == 1))
                throw new Exception("Failed to retrieve an entry from the DB associated with your organisation with PK of ");

            var origRow = aAppointmentRequestAttachment[0];

            //The row version if this object and the fetched one don't match, there is a sync colission
            if (!(origRow.SysRowVersion == cAppointmentRequestAttachment.SysRowVersion))
                throw new Exception("Sync colission");

            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; if either is null, or the same user edits, the stored row is returned
            // directly.
            if (cAppointmentRequestAttachment.UpdatedBy.HasValue && origRow.CreatedBy.HasValue && origRow.CreatedBy.Value != cAppointmentRequestAttachment.UpdatedBy.Value)
            {
                //Accounts don't match, check with the central DB that both current and original were created by the same account
                var accountID = await DTO.Config("select AccountFK from UserAccount where UserAccountID=" + cAppointmentRequestAttachment.UpdatedBy.Value.ToString() + " and IsDeleted=0 and IsActive=1 and AccountFK=(select AccountFK from UserAccount where UserAccountID=" + origRow.CreatedBy.Value.ToString() + ")");
                // Any row returned means the editor is an active, non-deleted user with the same
                // AccountFK as the creator, so the edit may proceed.
                if (accountID != null && accountID.Count > 0)
                {
                    return origRow;
                }
                else
                {
                    //Account were not matching. verify whether the plantilla of the entry is even visisble to the user who performed the original act
                    //By using filter to fetch the recrod of the plantilla, if a zero records are retuend, the user is restricted from
                    //making any chnage. In such a case - we ignore the record and return the original row to te coller.
                    //By not throwing exception we continue the sync process. In such a case, the central DB will not be updated and the original row
                    //will continue to exist. However, next PULL from the mobile database, thsi original will get overwritten. Note SysRowversion in the original
                    //row will change as a new version is being inserted. 

                    var allUsers = await DTO.UserData(@"filtercreateauth=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @"&sessionid=" + Utils.GetSessionValue(Sessions.SessionID, "") + @"&filterentryid=" + Convert.ToString(origRow.CreatedBy.Value) + @"&offset=" + 1.ToString() + @"&limit=" + 1.ToString());
                    // The creator lookup asks for one record at offset 1, filtered by the current
                    // session's user and session ID; only an active, non-deleted creator leads on
                    // to the permission check.
                    if (allUsers != null && allUsers.Count > 0 && allUsers[0].IsActive && !allUsers[0].IsDeleted)
                    {
                        //Not match but Account exist
                        //Check whether the account has the necessary IS materix to manage the Appointment
                        var dts = await Utils.GetDTAsync("exec spIS_CheckPermission " + cAppointmentRequestAttachment.UpdatedBy.Value.ToString() + "," +
                                    origRow.CreatedBy.Value.ToString() + ",20");
                        // spIS_CheckPermission receives the editor ID, the creator ID and 20; an
                        // empty result or a first cell of "0" throws, and any other value falls
                        // through to return the stored row.
                        if (dts == null || dts.Rows.Count == 0 || dts.Rows[0][0].ToString() == "0") throw new Exception("Access denied. Seems your account does not have the necessary licence to enagage " +
                                    "yourself in the premises in which this information is being updated against");
                        dts = null;
                        //At this point - the person performing this action has the rights on the same plantilla as the creator of this
                        //entyr in th MB
                        ;
                    }
                    else { //Not match but Account doe not exists
                        // Without a visible active creator, the stored row is returned without
                        // error, so the sync carries on as the comment above describes.
                        return origRow;
                    }
                }
            }

            // Every path that does not throw hands back the stored row fetched above.
            return origRow;
        }

        //OLD
        public static async Task<int> DeleteAppointmentRequestAttachment(AppointmentRequestAttachment cAppointmentRequestAttachment)
        {
            // Delete goes through the same validation and verification as update, so a stale
            // SysRowVersion also blocks a delete.
            await BusinessLogic.ValidateBeforePost(cAppointmentRequestAttachment, Utils.CrudAction.Delete);

            var sWhere = "";
            var sEntryID = "";

            var origRow = await VerifyAppointmentRequestAttachment(cAppointmentRequestAttachment);

            sEntryID = cAppointmentRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID))
            {
                sEntryID = "null";
            }
            sWhere += @" AND EntryID=" + sEntryID;

            // Substring(5) removes the leading " AND ", so Utils.M receives the table name and a
            // condition such as "EntryID=100"; its int result is returned to the caller.
            return await Utils.M(@"AppointmentRequestAttachment", sWhere.Substring(5).Replace("'null'", "null"));
        }

        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachment(string filter, int offset, int limit)
        {
            // Filter, offset and limit pass straight to AppointmentRequestAttachment.ALL, which
            // supplies the query text.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachment.ALL(filter, offset, limit));
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachment(int entryID)
        {
            // This single-row lookup by key is the one VerifyAppointmentRequestAttachment relies
            // on; the int is formatted with the invariant culture and the read uses NOLOCK.
            var sqlDataReader = await Utils.V(@"select * from AppointmentRequestAttachment WITH(NOLOCK) where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }
        public static async Task<List<AppointmentRequestAttachment>> GetAppointmentRequestAttachmentForCombo(string hintcolumn, string HintText)
        {
            // hintcolumn must be the word null in any case or parse as an Int32, so "7" and "NULL"
            // pass while "Name" throws; the value is then sent inside single quotes.
            if (hintcolumn.ToLower() != "null" && !Int32.TryParse(hintcolumn, out _))
            {
                throw new Exception("Please ensure that integer values for hint text is paseed into this method");
            }
            // A HintText other than null is limited to 250 characters, so a 251-character hint
            // throws.
            if (HintText.ToLower() != "null" && HintText.Length > 250)
            {
                throw new Exception("The length of the hint text is too big to be a valid hint");
            }
            var sqlDataReader = await Utils.V(@"exec spX__Combo '" + hintcolumn + "'," + Utils.SingleQuotesExceptNull(HintText));
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachmentAll()
        {
            // This behaves like the paged read, with an empty filter and Utils.PageNumberDefault
            // and Utils.PageSizeDefault as offset and limit.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachmentByParent(string filter, string parentColumn, int parentID, int offset, int limit)
        {
            // Only letters, digits and underscores survive, so "Appointment-Request FK" becomes
            // "AppointmentRequestFK" and a null parentColumn becomes an empty string.
            var safeParentColumn = new string((parentColumn ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());
            // The parent condition is appended after the text from ALL, so that text must end
            // where an AND clause can follow.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachment.ALL(filter, offset, limit) +
                                                " AND " + safeParentColumn + "=" + parentID.ToString(CultureInfo.InvariantCulture));
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }
        public static async Task<List<AppointmentRequestAttachment>> AppointmentRequestAttachmentSearch(string searchText, int offset, int limit, string orderby)
        {
            // The checked orderby text is appended unchanged; a null or blank value adds nothing
            // but its own whitespace.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachment.ALL(searchText, offset, limit) + CheckAppointmentRequestAttachmentOrderBy(orderby));
            return DTO.AppointmentRequestAttachment(sqlDataReader);
        }

        /// <summary>
        /// The pattern accepts an optional "order by" prefix, then a comma-separated list of items,
        /// each a column number or a name that may be bracketed and dot-qualified, and each with an
        /// optional asc or desc. For example, "order by [Filename] desc, 2" matches while "Filename
        /// + 1" does not.
        /// </summary>
        private static readonly Regex AppointmentRequestAttachmentOrderByPattern = new Regex(
            @"^\s*(?:order\s+by\s+)?(?:(?:\d+|\[?[A-Za-z_][A-Za-z0-9_]*\]?(?:\.\[?[A-Za-z_][A-Za-z0-9_]*\]?)*)(?:\s+(?:asc|desc))?)(?:\s*,\s*(?:\d+|\[?[A-Za-z_][A-Za-z0-9_]*\]?(?:\.\[?[A-Za-z_][A-Za-z0-9_]*\]?)*)(?:\s+(?:asc|desc))?)*\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static string CheckAppointmentRequestAttachmentOrderBy(string orderby)
        {
            // Null, empty or whitespace-only input skips the pattern and is returned as it is.
            if (string.IsNullOrWhiteSpace(orderby)) return orderby;
            // Text that does not match throws rather than being altered, so any value returned is
            // the input unchanged.
            if (!AppointmentRequestAttachmentOrderByPattern.IsMatch(orderby))
                throw new Exception("Please ensure that the sort order consists of column names with an optional ASC or DESC");
            return orderby;
        }
    }
}
