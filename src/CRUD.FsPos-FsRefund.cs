/*
 * Reads and writes FsPos rows, and inserts FsRefund rows, by building SQL text. POST(FsPos)
 * validates the record and runs FsPos_APIPut to reload the stored row and apply the row-version
 * and creator/updater permission checks. It then hands an EntryID key clause to Utils.M. Each
 * FsPos read overload builds a query string, awaits Utils.V and maps the reader through DTO.FsPos.
 * POST(FsRefund) builds parallel column, value, assignment and key strings field by field, passes
 * them with the table name to Utils.I, and maps the reader through DTO.FsRefund.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region FsPos

        public static async Task<int> POST(FsPos FsPos)
        {
            // Validation runs with CrudAction.Delete, so the business rules checked here are the
            // ones for a delete, and they run before the stored row is even looked up.
            await BusinessLogic.ValidateBeforePost(FsPos, Utils.CrudAction.Delete);
            string F = "";
            string V = "";
            // Awaited for its exceptions. It throws when the row is missing, its SysRowVersion
            // differs, or the permission check fails, and any of these stops the call before
            // Utils.M is reached.
            FsPos _FsPos = await FsPos_APIPut(FsPos);

            V = FsPos.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(V)) V = "null";
            // F starts with two spaces and "And", so for EntryID 42 it is "  And P.EntryID=42".
            F += "  And P.EntryID=" + V;
            // Substring(5) drops the leading "  And", leaving " P.EntryID=42". Replace then strips
            // any "WHERE" text before the clause goes to Utils.M with the table name. The integer
            // Utils.M returns is passed straight back to the caller.
            return await Utils.M("[dbo].[FsPos]", F.Substring(5).Replace("WHERE", ""));

        }


        /// <summary>
        /// Loads the stored FsPos row for the incoming EntryID and decides whether the caller may
        /// change it. It returns the stored row, or throws when the row cannot be found, has
        /// changed since it was loaded, or belongs to another creator and the updater lacks
        /// permission.
        /// </summary>
        async static Task<FsPos> FsPos_APIPut(FsPos FsPos)
        {
            List<FsPos> _FsPos_prev = await CRUD.FsPos(FsPos.EntryID);
            // Exactly one row must match; zero rows and several rows are both reported as "Record
            // not found."
            if (_FsPos_prev == null || (_FsPos_prev.Count != 1)) throw new Exception("Record not found.");
            FsPos FsPos_prev = _FsPos_prev[0];

            // Optimistic concurrency: a record loaded before someone else saved it carries an
            // older SysRowVersion and is rejected here.
            if (FsPos_prev.SysRowVersion != FsPos.SysRowVersion) throw new Exception("The record is changed by another user after loading the page.");
            // The permission checks run only when both ids are present and they differ. Editing
            // one's own record, or a missing UpdatedBy or CreatedBy, goes straight to the final
            // return.
            if (FsPos.UpdatedBy.HasValue && FsPos_prev.CreatedBy.HasValue && FsPos_prev.CreatedBy.Value != FsPos.UpdatedBy.Value)
            {
                // Any Config row with ConfigID ActionLevelEnabledCheck whose AppID is the
                // updater's id ends the checks and lets the edit through.
                List<Config> _ActionLevelEnabledCheck = await DTO.Config("SELECT * FROM [dbo].[Config] WHERE ConfigID='ActionLevelEnabledCheck' AND AppID=" + FsPos.UpdatedBy.Value.ToString() + "");
                if (_ActionLevelEnabledCheck != null && _ActionLevelEnabledCheck.Count > 0) return FsPos_prev;
                // Loads the active users together with a column computed by
                // User_Action_Level_1_Enabled. The function gets the session's user id and session
                // id ("null" when unset), the record creator's id and two literal 1s. Only the
                // first returned row is looked at.
                List<UserData> _UserData = await DTO.UserData("  SELECT *"
                                                            + ", [dbo].[User_Action_Level_1_Enabled]('"
                                                            + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                                            + "','" + Utils.GetSessionValue(Sessions.SessionID, "null")
                                                            + "'," + FsPos_prev.CreatedBy.Value.ToString() + ",1," + 1.ToString() + ") AS User_Action_Level_Same_Department_Enabled"
                                                            + " FROM [dbo].[UserList](NULL) WHERE IsActive=" + 1.ToString());
                // If no user row comes back, or the first row is inactive or deleted, the
                // department-level check is skipped and the stored row is returned.
                if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                {
                    // Calls the same function with the updater and creator ids. The single cell it
                    // returns decides whether the edit is allowed.
                    DataTable _DT_ = await Utils.GetDTAsync("  SELECT"
                            + "  [dbo].[User_Action_Level_1_Enabled](" + FsPos.UpdatedBy.Value.ToString() + ", " + FsPos_prev.CreatedBy.Value.ToString() + ",1,1)", false, "", "");
                    // An empty result, or a first cell that reads "0", counts as no permission and
                    // aborts the edit.
                    if (_DT_ == null || _DT_.Rows.Count == 0 || _DT_.Rows[0][0].ToString() == "0")
                        throw new Exception("You have no permission to edit this record. Insuficient privilege for non-department-level management");
                    _DT_ = null;
                }
                _ActionLevelEnabledCheck = null;
                _UserData = null;
            }
            return FsPos_prev;
        }


        public static async Task< List<FsPos>> FsPos(int EntryID)
        {
            // Fetches by EntryID. FsPos_APIPut relies on this overload and requires the returned
            // list to hold exactly one row.
            return DTO.FsPos(await Utils.V("SELECT * FROM [dbo].[FsPos] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<FsPos>> FsPos(string FilterWhereClause)
        {
            // The literal "null", in any letter case, is exempt from the length limit. A
            // 60-character clause throws, while "NULL" passes through to the query.
            if(FilterWhereClause.ToLower() != "null" && FilterWhereClause.Length>50) throw new Exception("Where clause is more than 50 characters.");
            return DTO.FsPos(await Utils.V("   AND " + Utils.SingleQuotesExceptNull(FilterWhereClause) + ""));
        }

        public static async Task<List<FsPos>> FsPos()
        {
            // Uses an empty order clause with the default page number and page size from Utils.
            return DTO.FsPos(await Utils.V(ErpWeb.Services.Models.FsPos.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<FsPos>> FsPos(string orderByClause, int pageIndex, int pageSize)
        {
            return DTO.FsPos(await Utils.V(ErpWeb.Services.Models.FsPos.ALL(orderByClause, pageIndex, pageSize)));
        }

        public static async Task<List<FsPos>> FsPos(string orderByClause, int pageIndex, int pageSize, string searchText)
        {
            // searchText is appended directly after the ALL query text, so IsFilterCondition must
            // accept it first; a rejected filter throws "Invalid filter" and no query is built.
            if (!IsFilterCondition(searchText)) throw new Exception("Invalid filter");
            return DTO.FsPos(await Utils.V(ErpWeb.Services.Models.FsPos.ALL(orderByClause, pageIndex, pageSize) + searchText));
        }

        public static async Task<List<FsPos>> FsPos(string orderByClause, string filterColumn, int filterValue, int pageIndex, int pageSize)
        {
            // Removes every character that is not a word character, a dot or a square bracket, and
            // treats a null column as empty. For example, "P.[Status] = 1" becomes "P.[Status]1".
            // The value is formatted with the invariant culture.
            string safeColumn = Regex.Replace(filterColumn ?? "", @"[^\w\.\[\]]", "");
            return DTO.FsPos(await Utils.V(ErpWeb.Services.Models.FsPos.ALL(orderByClause, pageIndex, pageSize) + " AND " + safeColumn + "=" + filterValue.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion FsPos

        #region FsRefund

        public static async Task<List<FsRefund>> POST(FsRefund FsRefund)
        {
             // Validated as a Create action before any text is built.
             await BusinessLogic.ValidateBeforePost(FsRefund, Utils.CrudAction.Create);
             string F = "";
             string V = "";
             // X collects column names, Y the values in the same order, Z the "[Column]=value"
             // pairs, and F the key clause. The four strings must stay in step, because Utils.I
             // receives them side by side.
             string X = "";
             string Y = "";
             string Z = "";
             V = ErpWeb.Services.MyCode.Utils.valNull(FsRefund.FsTransFK.ToString(CultureInfo.InvariantCulture), true);
             // FsTransFK is the only field placed in the key clause F; the other fields go only
             // into the column, value and assignment lists.
             F += "  AND [FsTransFK]=" + V;
             Y += ", " + V;
             X += ", [FsTransFK]";
             Z += ", [FsTransFK]=" + V;
             V = ErpWeb.Services.MyCode.Utils.valNull(FsRefund.RefundAmount.ToString(CultureInfo.InvariantCulture), true);
             Y += ", " + V;
             X += ", [RefundAmount]";
             Z += ", [RefundAmount]=" + V;
             // Dates are turned into text by ToDateString and then passed through valNull, without
             // the second argument that the numeric fields use.
             V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FsRefund.RefundDate));
             Y += ", " + V;
             X += ", [RefundDate]";
             Z += ", [RefundDate]=" + V;
             V = ErpWeb.Services.MyCode.Utils.valNull(FsRefund.CreatedBy.ToString(), true);
             Y += ", " + V;
             X += ", [CreatedBy]";
             Z += ", [CreatedBy]=" + V;
             V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FsRefund.CreatedOn));
             Y += ", " + V;
             X += ", [CreatedOn]";
             Z += ", [CreatedOn]=" + V;
             // A new refund gets null for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever
             // the incoming object holds.
             V = "null";
             Y += ", " + V;
             X += ", [UpdatedBy]";
             Z += ", [UpdatedBy]=" + V;
             V = "null";
             Y += ", " + V;
             X += ", [UpdatedOn]";
             Z += ", [UpdatedOn]=" + V;
             V = "0";
             Y += ", " + V;
             X += ", [IsDeleted]";
             Z += ", [IsDeleted]=" + V;
             // Substring(2) removes the leading ", " from each list, so X becomes "[FsTransFK],
             // [RefundAmount], ...". Substring(5) removes "  AND" from F, and Replace strips any
             // "WHERE" text. The reader Utils.I returns is mapped into a list by DTO.FsRefund.
             return DTO.FsRefund(await Utils.I("[dbo].[FsRefund]", X.Substring(2), Y.Substring(2), Z.Substring(2), F.Substring(5).Replace("WHERE", "")));

        }

        #endregion FsRefund
    }
}
