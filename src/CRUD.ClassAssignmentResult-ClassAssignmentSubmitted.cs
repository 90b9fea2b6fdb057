/*
 * Reads ClassAssignmentResult rows through Utils.V and maps them with DTO.ClassAssignmentResult,
 * checks a posted result against its stored row, and inserts ClassAssignmentSubmitted rows through
 * Utils.I. The POST check reloads the row by EntryID and compares SysRowVersion. When the editor
 * is not the creator, it then runs a config lookup, a user-access procedure and a permission
 * procedure, in that order. The insert builds four strings side by side: a column list, a value
 * list, a SET list and an identity condition. Each piece starts with a separator that is cut off
 * just before the call.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI.HtmlControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing and returns the stored row rather than Sr, so once every check passes the
        /// caller works with the database copy.
        /// </summary>
        public static async Task<ClassAssignmentResult> ClassAssignmentResultPOST(ClassAssignmentResult Sr)
        {
            List<ClassAssignmentResult> oldObj = await ClassAssignmentResult(Sr.EntryID);
            // Zero rows and more than one row for the same EntryID are both treated as a missing
            // record.
            if (oldObj == null || oldObj.Count != 1)
                throw new Exception("REcord doesn't exist any more. Reload Page");
            ClassAssignmentResult POST = oldObj[0];
            // A different SysRowVersion means the row changed after the caller loaded it, and the
            // exception stops work on stale data.
            if (POST.SysRowVersion != Sr.SysRowVersion)
                throw new Exception("Sorry. Un update nahi hua kion k record modified hua tha agye. Back jaya karo aur Reload laga karo");

            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ;
            // if either is null or they match, the stored row is returned at once.
            if (Sr.UpdatedBy.HasValue && POST.CreatedBy.HasValue &&
                POST.CreatedBy.Value != Sr.UpdatedBy.Value)
            {
                // An active, non-deleted config row with key Backend_APIs_Username whose data
                // equals the updating user skips every further check.
                List<Config> cfg = await DTO.Config("SELECT EntryID, RecordVersion, KeyName, KeyData, IsActive, IsDeleted FROM [DORVIVIK_CNF_Config] WHERE IsActive=1 AND IsDeleted=0 AND KeyName = 'Backend_APIs_Username' AND KeyData = '" + Sr.UpdatedBy.Value.ToString() + "'");
                if (cfg == null || cfg.Count == 0)
                {

                    // Session values fall back to "0" when absent, and Mode and Level are both
                    // passed as 1.
                    List<UserData> ud = await DTO.UserData("EXEC dbo.SP_MGT_CheckUserAccess @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @UserID=" + POST.CreatedBy.Value.ToString() + ", @Mode=" + 1.ToString() + ", @Level=" + 1.ToString());
                    // The permission procedure runs only for an active, non-deleted first user
                    // row; if no such row exists, nothing is thrown and the stored row is
                    // returned.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        // The IF OBJECT_ID guard runs the procedure only when that table exists;
                        // otherwise the batch yields no rows and the check below throws.
                        DataTable dt = await Utils.GetDTAsync("IF OBJECT_ID('DORVIVIK_APP_API_Schedule_UserAccess') IS NOT NULL BEGIN EXEC dbo.SP_MGT_APIS_UserAccess " + Sr.UpdatedBy.Value.ToString() + ", " + POST.CreatedBy.Value.ToString() + " END", false, "", "");
                        // A null table, an empty table and a first cell of "1" all deny access.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You are not authorized to apply against this student's credentials. Logout and then login again.");
                        }
                        dt = null;
                    }
                    cfg = null;
                    ud = null;
                }
            }

            return POST;
        }
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult()
        {
            // Passes the default page number and size, so this returns one page rather than every
            // row.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.ClassAssignmentResult.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ClassAssignmentResult(sdr);
        }
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(int EntryID)
        {
            // Looks the EntryID up in the alerts details table, and the invariant culture keeps
            // the number free of culture formatting.
            SqlDataReader sdr = await Utils.V("SELECT * FROM [DORVIVIK_APP_API_Schedule_AlertsDetails] WHERE [DORVIVIK_APP_API_Schedule_AlertsDetails].[EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ClassAssignmentResult(sdr);
        }
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(String ClassAssignmentDetailsFK, String StudentFK)
        {
            int parsed;
            // Each key must be "0" or parse as an int, because both are spliced into the WHERE
            // text as they are.
            if (ClassAssignmentDetailsFK.ToLower() != "0" && !int.TryParse(ClassAssignmentDetailsFK, out parsed))
                throw new Exception("Invalid ClassAssignmentDetailsFK");
            if (StudentFK.ToLower() != "0" && !int.TryParse(StudentFK, out parsed))
                throw new Exception("Invalid StudentFK");
            SqlDataReader sdr = await Utils.V("SELECT * FROM [DORVIVIK_APP_API_Schedule_AlertsDetails] WHERE ClassAssignmentDetailsFK=" + ClassAssignmentDetailsFK + " AND StudentFK=" + StudentFK);
            return DTO.ClassAssignmentResult(sdr);
        }
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(String welljoin, int StartRowIndex, int MaximumRows)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.ClassAssignmentResult.ALL(welljoin, StartRowIndex, MaximumRows));
            return DTO.ClassAssignmentResult(sdr);
        }
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(String welljoin, String QuickSearchSelect, int QuickSearch, int StartRowIndex, int MaximumRows)
        {
            // QuickSearchSelect becomes a column name in the SQL, so it must pass IsColumnName;
            // the int value follows an " AND ".
            if (!IsColumnName(QuickSearchSelect)) throw new ArgumentException("Invalid column name.", nameof(QuickSearchSelect));
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.ClassAssignmentResult.ALL(welljoin, StartRowIndex, MaximumRows) + " AND " + QuickSearchSelect + "=" + QuickSearch.ToString(CultureInfo.InvariantCulture));
            return DTO.ClassAssignmentResult(sdr);
        }
        public static async Task<List<ClassAssignmentResult>> ClassAssignmentResult(String welljoin, int StartRowIndex, int MaximumRows, String wherecondition)
        {
            // wherecondition is appended unchanged after the ALL query, so it must pass
            // IsFilterCondition and carry its own leading connector.
            if (!IsFilterCondition(wherecondition)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.ClassAssignmentResult.ALL(welljoin, StartRowIndex, MaximumRows) + wherecondition);
            return DTO.ClassAssignmentResult(sdr);
        }
        public static async Task<List<ClassAssignmentSubmitted>> ClassAssignmentSubmitted(ClassAssignmentSubmitted _Clsas)
        {
            // Validation with CrudAction.Create comes first; if it throws, no SQL is built or
            // sent.
            await BusinessLogic.ValidateBeforePost(_Clsas, Utils.CrudAction.Create);

            String ColumnNames = "", ColumnValues = "", Val = "", SqlCommand = "", ColumnNameIden = "";
            // Each field adds the same Val to the column, value and SET lists. Only
            // ClassAssignmentDetailsFK and StudentFK also join ColumnNameIden, so those two
            // identify an existing row.
            Val = Utils.valNull(_Clsas.ClassAssignmentDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames += ", ClassAssignmentDetailsFK";
            ColumnValues += ", " + Val;
            ColumnNameIden += " AND ClassAssignmentDetailsFK=" + Val;
            SqlCommand += ", ClassAssignmentDetailsFK=" + Val;
            Val = Utils.valNull(_Clsas.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames += ", StudentFK";
            ColumnValues += ", " + Val;
            ColumnNameIden += " AND StudentFK=" + Val;
            SqlCommand += ", StudentFK=" + Val;
            Val = Utils.valNull(_Clsas.CreatedBy.ToString(), true);
            ColumnNames += ", CreatedBy";
            ColumnValues += ", " + Val;
            SqlCommand += ", CreatedBy=" + Val;
            Val = Utils.valNull(Utils.ToDateString(_Clsas.CreatedOn));
            ColumnNames += ", CreatedOn";
            ColumnValues += ", " + Val;
            SqlCommand += ", CreatedOn=" + Val;
            // SysRowVersion 0, IsDeleted 0 and IsActive 1 are set on every new row whatever the
            // input holds.
            Val = "0";
            ColumnNames += ", SysRowVersion";
            ColumnValues += ", " + Val;
            SqlCommand += ", SysRowVersion=" + Val;
            Val = "0";
            ColumnNames += ", IsDeleted";
            ColumnValues += ", " + Val;
            SqlCommand += ", IsDeleted=" + Val;
            Val = "1";
            ColumnNames += ", IsActive";
            ColumnValues += ", " + Val;
            SqlCommand += ", IsActive=" + Val;
            Val = Utils.valNull(_Clsas.QuestionBankOptionFK.ToString(), true);
            ColumnNames += ", QuestionBankOptionFK";
            ColumnValues += ", " + Val;
            SqlCommand += ", QuestionBankOptionFK=" + Val;
            Val = Utils.valNull(_Clsas.IsPending.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames += ", IsPending";
            ColumnValues += ", " + Val;
            SqlCommand += ", IsPending=" + Val;

            // Substring(2) strips each leading ", " and Substring(5) strips the leading " AND ".
            // If the two keys render as 12 and 7, the condition becomes
            // "ClassAssignmentDetailsFK=12 AND StudentFK=7". Any '1900-01-01' literal in it is
            // replaced with NULL.
            SqlDataReader sdr = await Utils.I("[DORVIVIK_APP_DLY_Qstn_BNK_Storage]", ColumnNames.Substring(2), ColumnValues.Substring(2), SqlCommand.Substring(2), ColumnNameIden.Substring(5).Replace("'1900-01-01'", "NULL"));

            return DTO.ClassAssignmentSubmitted(sdr);
        }
    }
}
