/*
 * Reads BudgetAnalysis rows, deletes one by EntryID, and inserts a BudgetItem. Each read builds
 * SQL text from Models.BudgetAnalysis.ALL or the Sqls.BudgetAnalysis constants, runs it through
 * Utils.V and maps the reader with DTO.BudgetAnalysis. DELETE first runs
 * BusinessLogic.ValidateBeforePost, then GetOriginalForModify, which re-reads the stored row and
 * checks its row version and ownership, and only then calls Utils.M with an EntryID condition.
 * CREATE builds four comma-led lists (parameter names, values, name=value pairs for Missing and
 * Names) and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Delete a BudgetAnalysis
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static async Task<int> DELETE(BudgetAnalysis x)
        {
            // Validation runs before any database read, so if it throws, no lookup or delete
            // happens.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);
            string Conditions = "";
            // This call is made for its checks: a missing row, a changed SysRowVersion or a failed
            // ownership check throws here and stops the delete before Utils.M runs.
            var ORIGINAL_x = await GetOriginalForModify(x);

            string UpdatedByEntryId = "";
            UpdatedByEntryId = x.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(UpdatedByEntryId)) UpdatedByEntryId = "0";
            Conditions += " and " + "EntryID" + " = " + UpdatedByEntryId;

            // Substring(5) removes the five characters of the leading " and ". The Replace turns
            // any "@0," in the condition into "0 as EntryID,". The method returns the int result
            // of Utils.M.
            return await Utils.M(Sqls.BudgetAnalysis.DELETE_FROM, Conditions.Substring(5).Replace("@" + "0,", "0 as " + "EntryID" + ","));
        }

        /// <summary>
        /// Get the original BudgetAnalysis after checking that it may be modified
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static async Task<BudgetAnalysis> GetOriginalForModify(BudgetAnalysis x)
        {
            // Uses the int overload below, which appends the EntryID to the Sqls WHERE text.
            var ORIGINAL_x = await BudgetAnalysis(x.EntryID);
            // Exactly one stored row is required. Zero rows, duplicate rows and a null list all
            // throw.
            if (ORIGINAL_x == null || ORIGINAL_x.Count != 1) throw new Exception("Original Not Found");
            BudgetAnalysis ORIGINAL = ORIGINAL_x[0];
            // Optimistic concurrency: if the stored SysRowVersion differs from the submitted one,
            // another change happened after the caller read the row.
            if (ORIGINAL.SysRowVersion != x.SysRowVersion) throw new Exception("Original row has been modified.  Please refresh and start again.");
            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ. Editing your own record, or a missing id on either side, goes straight to
            // the return.
            if (x.UpdatedBy.HasValue && ORIGINAL.CreatedBy.HasValue && ORIGINAL.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // Looks for the updating user as an active, non-deleted userdata row. The admin
                // path below runs only when no such row is found.
                var currentUser = await DTO.Config("select * from userdata where entryid = " + x.UpdatedBy.Value.ToString() + " and IsActive = 'True' and IsDeleted = 'False'");
                if (currentUser == null || currentUser.Count == 0)
                {
                    // Single quotes in the session values are doubled so they stay inside the SQL
                    // string literals. Each missing session value defaults to "0". The query asks
                    // whether the record's creator holds an active Admin role and matches the
                    // current session's user and session id.
                    var isAdmin = await DTO.UserData("select ur.* from userdata ud inner join UserRoles ur on ur.FK_EntryId_UserData = ud.EntryID " +
                    $" where ud.Userid = '{Utils.GetSessionValue(Sessions.UserEntryID, "0")?.Replace("'", "''")}' and ud.SessionId = '{Utils.GetSessionValue(Sessions.SessionID, "0")?.Replace("'", "''")}' " +
                    $" and ud.EntryId = {ORIGINAL.CreatedBy.Value.ToString()} and ur.Fk_entryId_userroleslist = {((int)UsersRolesList.Admin).ToString()} and ur.IsActive = {1.ToString()}");
                    // Only when that admin row exists and is active and not deleted must the
                    // updater also hold Modify_Any_Record. If it does not exist, the method
                    // returns the original without that check.
                    if (isAdmin != null && isAdmin.Count > 0 && isAdmin[0].IsActive && !isAdmin[0].IsDeleted)
                    {
                        var q = await Utils.GetDTAsync("SELECT count(*) FROM vw_Actions_UsersRolesList where FK_entryid_userrole = " + x.UpdatedBy.Value.ToString() + " and RoleEntryID = " + ORIGINAL.CreatedBy.Value.ToString() + " and ActionName = 'Modify_Any_Record'", false, "", "");
                        // A null table, an empty table and a count of "0" are all treated as no
                        // permission.
                        if (q == null || q.Rows.Count == 0 || q.Rows[0][0].ToString() == "0") throw new Exception("Allowed to modify own records only");
                    }
                }
            }
            return ORIGINAL;
        }

        /// <summary>
        /// Get all BudgetAnalysis
        /// </summary>
        /// <returns></returns>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis()
        {
            // Uses an empty filter and Utils' default page number and size.
            return DTO.BudgetAnalysis(await Utils.V(Models.BudgetAnalysis.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Get BudgetAnalysis(s) by EntryID
        /// </summary>
        /// <param name="iEntryID"></param>
        /// <returns></returns>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(int iEntryID)
        {
            return DTO.BudgetAnalysis(await Utils.V(Sqls.BudgetAnalysis.WHERE + Sqls.BudgetAnalysis.EntryID + iEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Get BudgetAnalysis(s) by EntryID, PageNo and PageSize given as numbers in text
        /// </summary>
        /// <param name="sEntryID"></param>
        /// <param name="sPageNo"></param>
        /// <param name="sPageSize"></param>
        /// <returns></returns>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string sEntryID, string sPageNo, string sPageSize)
        {
            int iCheck;
            // The text "0" is accepted without parsing. Any other value must parse as an int, so
            // "abc" or "1.5" throws. A null argument throws at ToLower.
            if (sEntryID.ToLower() != "0" && !int.TryParse(sEntryID, out iCheck)) throw new Exception("The EntryID must be a whole number.");
            if (sPageNo.ToLower() != "0" && !int.TryParse(sPageNo, out iCheck)) throw new Exception("The page number must be a whole number.");
            if (sPageSize.ToLower() != "0" && !int.TryParse(sPageSize, out iCheck)) throw new Exception("The page size must be a whole number.");
            // The validated texts are placed verbatim as the BudgetAnalysis_Get arguments, in the
            // order EntryID, page number, page size.
            return DTO.BudgetAnalysis(await Utils.V("exec BudgetAnalysis_Get " + sEntryID + ", " + sPageNo + ", " + sPageSize));
        }

        /// <summary>
        /// Get BudgetAnalysis(s)
        /// </summary>
        /// <param name="iPageNo"></param>
        /// <param name="iPageSize"></param>
        /// <param name="sSortExpression"></param>
        /// <param name="sWhereExpression"></param>
        /// <returns></returns>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string sWhereExpression, int iPageNo, int iPageSize)
        {
            return DTO.BudgetAnalysis(await Utils.V(Models.BudgetAnalysis.ALL(sWhereExpression, iPageNo, iPageSize)));
        }

        /// <summary>
        /// Get BudgetAnalysis(s) where a field has a given value
        /// </summary>
        /// <param name="sWhereExpression"></param>
        /// <param name="sFieldName"></param>
        /// <param name="iFieldValue"></param>
        /// <param name="iPageNo"></param>
        /// <param name="iPageSize"></param>
        /// <returns></returns>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string sWhereExpression, string sFieldName, int iFieldValue, int iPageNo, int iPageSize)
        {
            // The field name becomes raw SQL text, so it must pass IsColumnName first. For
            // example, "ParentFK" with 7 appends " and ParentFK = 7" after ALL's text.
            if (!IsColumnName(sFieldName)) throw new ArgumentException("Invalid column name.", nameof(sFieldName));
            return DTO.BudgetAnalysis(await Utils.V(Models.BudgetAnalysis.ALL(sWhereExpression, iPageNo, iPageSize) + " and " + sFieldName + " = " + iFieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Get BudgetAnalysis(s)
        /// </summary>
        /// <param name="iPageNo"></param>
        /// <param name="iPageSize"></param>
        /// <param name="sSortExpression"></param>
        /// <param name="sWhereExpression"></param>
        /// <returns></returns>
        public static async Task<List<BudgetAnalysis>> BudgetAnalysis(string sWhereExpression, int iPageNo, int iPageSize, string sSortExpression)
        {
            // The sort text is appended as-is after ALL's text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(sSortExpression)) throw new Exception("Invalid filter");
            return DTO.BudgetAnalysis(await Utils.V(Models.BudgetAnalysis.ALL(sWhereExpression, iPageNo, iPageSize) + sSortExpression));
        }

        /// <summary>
        /// Create a new BudgetItem
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static async Task<List<BudgetItem>> CREATE(BudgetItem x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

            string Missing = "";
            string Names = "";
            string Params = "";
            string Values = "";
            string ColVal = "";

            // valNull formats the text value. Numeric fields below pass true as a second argument.
            ColVal = Utils.valNull(x.BudgetItemName);
            Names += ",@" + "BudgetItemName" + "=" + ColVal; Values += "," + ColVal; Params += ",@" + "BudgetItemName"; Missing += "," + "BudgetItemName" + "=" + ColVal; ColVal = "";
            ColVal = Utils.valNull(x.ParentFK.ToString(), true);
            Names += ",@" + "ParentFK" + "=" + ColVal; Values += "," + ColVal; Params += ",@" + "ParentFK"; Missing += "," + "ParentFK" + "=" + ColVal; ColVal = "";
            ColVal = Utils.valNull(x.CreatedBy.ToString(), true);
            // From CreatedBy onward the columns are added to Params, Values and Missing but not to
            // Names.
            Values += "," + ColVal; Params += ",@" + "CreatedBy"; Missing += "," + "CreatedBy" + "=" + ColVal; ColVal = "";
            ColVal = Utils.valNull(Utils.ToDateString(x.CreatedOn));
            Values += "," + ColVal; Params += ",@" + "CreatedOn"; Missing += "," + "CreatedOn" + "=" + ColVal; ColVal = "";
            // IsActive, IsDeleted and SysRowVersion are always inserted as 0, whatever the object
            // holds.
            ColVal = "0";
            Values += "," + ColVal; Params += ",@" + "IsActive"; Missing += "," + "IsActive" + "=" + ColVal; ColVal = "";
            ColVal = "0";
            Values += "," + ColVal; Params += ",@" + "IsDeleted"; Missing += "," + "IsDeleted" + "=" + ColVal; ColVal = "";
            ColVal = "0";
            Values += "," + ColVal; Params += ",@" + "SysRowVersion"; Missing += "," + "SysRowVersion" + "=" + ColVal; ColVal = "";
            // Params becomes "@BudgetItemName,@ParentFK,@CreatedBy,…" in the same order as Values.
            // The Replace rewrites any "@0," in Names into "0 as EntryID,".
            return DTO.BudgetItem(await Utils.I(Sqls.BudgetItem.INSERT_INTO, Params.Substring(1), Values.Substring(1), Missing.Substring(1), Names.Substring(1).Replace("@" + "0,", "0 as " + "EntryID" + ",")));
        }
    }
}
