/*
 * Handles BiometricIrisAttachmentType lookups, the pre-change check and delete, and inserts for
 * BiometricIrisProcessing. Each builds SQL text that Utils.V, Utils.M or Utils.I execute, and DTO
 * turns the result into entity lists. The private BiometricIrisAttachmentType(t) overload gates
 * changes: it reloads the row by EntryID, enforces the row version and the creator/updater access
 * rule, and the delete path calls it before removing anything. List overloads start from the paged
 * text that ALL returns and may append a checked column match or filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
       /// <summary>
       /// Returns the stored row, and the order of checks matters. The record must exist, its
       /// SysRowVersion must match t's, and only then is ownership considered. An updater with
       /// IsAdmin=1 returns at once, and the UserDataAccess query runs only if the creator's user
       /// record is active and not deleted.
       /// </summary>
       static async Task<BiometricIrisAttachmentType> BiometricIrisAttachmentType(BiometricIrisAttachmentType t)
        {
            List<BiometricIrisAttachmentType> ts = new List<BiometricIrisAttachmentType>();
            BiometricIrisAttachmentType tsd = null;

            // Calls the int overload below, whose column list includes SysRowversion for the
            // comparison that follows.
            ts = await BiometricIrisAttachmentType(t.EntryID);

            if (ts != null && ts.Count == 1)
                tsd = ts[0];
            else
                throw new Exception("You are trying to access a record that was deleted...");

           
            if (tsd.SysRowVersion != t.SysRowVersion)
                throw new Exception("You are trying to apply changes on data that was changed by other events somewhere else. "
                    + "Refreshin the screen/Page would be by-pass this issue.");
            
            // A save by the creator, or one with either id unset, skips all access checks.
            if (t.UpdatedBy.HasValue && tsd.CreatedBy.HasValue && tsd.CreatedBy.Value != t.UpdatedBy.Value)
            {
                List<Config> cs = await DTO.Config("select ID,Name from Users where EntryID=" + t.UpdatedBy.Value.ToString() + " and IsAdmin=1");
                if (cs != null && cs.Count > 0)
                    return tsd;
                
                // Arguments go by position: session user id, quoted session id, creator id, then
                // two fixed 1s; a missing session value becomes the literal null.
                List<UserData> us = await DTO.UserData("execute [UserDataSelect] "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                    + tsd.CreatedBy.Value.ToString() + ","
                    + 1.ToString() + ","
                    + 1.ToString());
               
                if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted) // Proceed only if user is Active
                {
                    // A row comes back only if the updater is listed as CreatorUserEntryID with
                    // class 'Access' for the creator's data under orgentryid 4.
                    DataTable dt = await Utils.GetDTAsync(@"select Name from Users where entryid=" + t.UpdatedBy.Value.ToString() + " and entryid in "
                        + "(select CreatorUserEntryID from UserDataAccess where class='Access' and dataentryid=" + tsd.CreatedBy.Value.ToString() + " and orgentryid=4)", false, "", "");
                    // No row refuses the save, and so does a returned name equal to the literal
                    // Access.
                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "Access"))
                        throw new Exception("You are not authorize to access the record created by other user...");
                    dt = null;
                }
            }

            return tsd;
        }

        /// <summary>
        /// Runs the private check first, so a missing, changed or inaccessible row throws before
        /// Utils.M is called; returns the count Utils.M gives.
        /// </summary>
        public static async Task<int> DeleteBiometricIrisAttachmentType(BiometricIrisAttachmentType t)
        {
            await BusinessLogic.ValidateBeforePost(t, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string delete = "";
            string v = "";
            
            await BiometricIrisAttachmentType(t);

            v = t.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(v))
                v = "null";
            // Example: EntryID 7 gives " and EntryID=7", and Substring(5) below leaves
            // "EntryID=7".
            delete = delete + @" and EntryID=" + v;

            // Replace turns each carriage-return/line-feed pair into the literal characters
            // backslash r backslash n before the condition is sent.
            int r = await Utils.M("BiometricIrisAttachmentType", delete.Substring(5).Replace("\r\n", "\\r\\n"));
            return r;
        }

        public static async Task<List<BiometricIrisAttachmentType>> AllBiometricIrisAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BiometricIrisAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BiometricIrisAttachmentType(dr);
        }

        public static async Task<List<BiometricIrisAttachmentType>> AllBiometricIrisAttachmentType(string X, int Offset, int Next)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BiometricIrisAttachmentType.ALL(X, Offset, Next));
            return DTO.BiometricIrisAttachmentType(dr);
        }

        /// <summary>
        /// Field must pass IsColumnName because it is spliced in as a column name; Field CompanyID
        /// with Value 3 appends " and CompanyID=3" to the ALL text.
        /// </summary>
        public static async Task<List<BiometricIrisAttachmentType>> AllBiometricIrisAttachmentType(string X, string Field, int Value, int Offset, int Next)
        {
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BiometricIrisAttachmentType.ALL(X, Offset, Next) + " and " + Field + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.BiometricIrisAttachmentType(dr);
        }

        /// <summary>
        /// Filter is appended to the ALL text unchanged once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<BiometricIrisAttachmentType>> AllBiometricIrisAttachmentType(string X, int Offset, int Next, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BiometricIrisAttachmentType.ALL(X, Offset, Next) + Filter);
            return DTO.BiometricIrisAttachmentType(dr);
        }

        public static async Task<List<BiometricIrisAttachmentType>> BiometricIrisAttachmentType(int EntryID)
        {

            // Yields zero or one row for the id; the explicit column list includes SysRowversion,
            // which the private check compares.
            SqlDataReader dr = await Utils.V("SELECT EntryID, Active, Deleted, Code, Name, Notes, Fields, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, ConcurrencyID, DeletedBy, DeletedOn, DeletedReason, Individual, Entity, Family, [Group], CompanyID, HospitalID, BranchID, SysRowversion FROM BiometricIrisAttachmentType WHERE ENTRYID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BiometricIrisAttachmentType(dr);
        }

        public static async Task<List<BiometricIrisAttachmentType>> BiometricIrisAttachmentType(string X)
        {

            // The text null, in any letter case, means search for a missing Code and skips the
            // length cap; any other value over 150 characters throws.
            if (X.ToLower() != "null" && X.Length > 150)
                throw new Exception("Invalid values 150 exceeded.."); 


            // Example: X "NULL" gives WHERE Code IS NULL, while "AB1" is quoted by
            // SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V("SELECT EntryID, Active, Deleted, Code, Name, Notes, Fields, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, ConcurrencyID, DeletedBy, DeletedOn, DeletedReason, Individual, Entity, Family, [Group], CompanyID, HospitalID, BranchID, SysRowversion FROM BiometricIrisAttachmentType WHERE Code"
                + (X.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(X)));
            return DTO.BiometricIrisAttachmentType(dr);
        }

        /// <summary>
        /// Grows the column list, value list and assignment list in step, plus a match condition
        /// built only from BiometricIrisFK, BiometricIrisProcessingActionFK, ActionBy and
        /// DateStarted, and passes all four to Utils.I with the table name.
        /// </summary>
        public static async Task<List<BiometricIrisProcessing>> InsertBiometricIrisProcessing(BiometricIrisProcessing t)
        {
            await BusinessLogic.ValidateBeforePost(t, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string insert1 = "";
            string where = "";
            string v = "";
            string insert2 = "";
            string update = "";

            v = Utils.valNull(t.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + @" and BiometricIrisFK=" + v;
            insert2 = insert2 + @", " + v;
            insert1 += @", BiometricIrisFK";
            update = update + @", BiometricIrisFK=" + v;

            v = Utils.valNull(t.BiometricIrisProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + @" and BiometricIrisProcessingActionFK=" + v;
            insert2 = insert2 + @", " + v;
            insert1 += @", BiometricIrisProcessingActionFK";
            update = update + @", BiometricIrisProcessingActionFK=" + v;

            v = Utils.valNull(t.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            where = where + @" and ActionBy=" + v;
            insert2 = insert2 + @", " + v;
            insert1 += @", ActionBy";
            update = update + @", ActionBy=" + v;

            v = Utils.valNull(Utils.ToDateString(t.DateStarted));
            where = where + @" and DateStarted=" + v;
            insert2 = insert2 + @", " + v;
            insert1 += @", DateStarted";
            update = update + @", DateStarted=" + v;

            v = Utils.valNull(Utils.ToDateString(t.DateCompleted));
            insert2 = insert2 + @", " + v;
            insert1 += @", DateCompleted";
            update = update + @", DateCompleted=" + v;

            v = Utils.valNull(t.Notes);
            insert2 = insert2 + @", " + v;
            insert1 += @", Notes";
            update = update + @", Notes=" + v;

            v = Utils.valNull(t.CreatedBy.ToString(), true);
            insert2 = insert2 + @", " + v;
            insert1 += @", CreatedBy";
            update = update + @", CreatedBy=" + v;

            v = Utils.valNull(Utils.ToDateString(t.CreatedOn));
            insert2 = insert2 + @", " + v;
            insert1 += @", CreatedOn";
            update = update + @", CreatedOn=" + v;

            // A new row always gets null UpdatedBy and UpdatedOn and ConcurrencyID 0, whatever t
            // holds.
            v = "null";
            insert2 = insert2 + @", " + v;
            insert1 += @", UpdatedBy";
            update = update + @", UpdatedBy=" + v;

            v = "null";
            insert2 = insert2 + @", " + v;
            insert1 += @", UpdatedOn";
            update = update + @", UpdatedOn=" + v;

            v = "0";
            insert2 = insert2 + @", " + v;
            insert1 += @", ConcurrencyID";
            update = update + @", ConcurrencyID=" + v;

            // Substring(2) drops the leading ", " and Substring(5) the leading " and ", so " and
            // BiometricIrisFK=5 and ..." becomes "BiometricIrisFK=5 and ...".
            SqlDataReader dr = await Utils.I("BiometricIrisProcessing", insert1.Substring(2), insert2.Substring(2), update.Substring(2), where.Substring(5).Replace("\r\n", "\\r\\n"));
            return DTO.BiometricIrisProcessing(dr);
        }
    }
}
