/*
 * Deletes and reads rows of ESS_PayRollProcessProcessingAction. ADA runs the pre-post validation
 * for a delete, then calls PayroLLProcessGetChanges, which re-reads the stored row, compares row
 * versions and, when a different user is acting, may require a line-manager link to the creator.
 * Only then does ADA build an EntryID condition for Utils.M. The read overloads each build SELECT
 * text, pass it to Utils.V and map the returned reader into a list through
 * DTO.PayRollProcessProcessingAction.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PayRollProcessProcessingAction

        public async static Task<int> ADA(PayRollProcessProcessingAction P)
        {
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Delete);
            string SqlStatement = "";
            string entyiyID;

            // This call acts as a guard: it throws on a missing row, a version mismatch or a
            // missing line-manager assignment, so Utils.M is never reached in those cases.
            PayRollProcessProcessingAction PX =await  PayroLLProcessGetChanges(P);
            entyiyID = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entyiyID))
            {
                entyiyID = "0";
            }
            // The condition is built with a leading " AND " so that Substring(5) strips exactly
            // those five characters; for EntryID 42 the text passed on is "[EntryID]=42".
            SqlStatement = SqlStatement + " AND [EntryID]=" + entyiyID;

            return await Utils.M("ESS_PayRollProcessProcessingAction", SqlStatement.Substring(5).Replace("''", "Null"));
        }
        public async static Task<PayRollProcessProcessingAction> PayroLLProcessGetChanges(PayRollProcessProcessingAction P)
        {

            List<PayRollProcessProcessingAction> G = await CRUD.PayRollProcessProcessingAction(P.EntryID);
            // Exactly one row must match; zero rows or duplicate rows both throw.
            if (G == null || G.Count != 1) throw new Exception("Db Records not found");

             PayRollProcessProcessingAction X = G[0];

            // The caller must send back the SysRowVersion it originally read, so a save made by
            // someone else in between makes the versions differ and aborts the action.
            if (X.SysRowVersion != P.SysRowVersion) throw new Exception("Payroll approval not saved. Reason Concurrency error has occured. Kindly check changes made on payroll and try again");


            // Checks run only when both ids are present and differ; the creator acting on their
            // own row skips straight to the return.
            if (P.UpdatedBy.HasValue && X.CreatedBy.HasValue && X.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config>  E=await DTO.Config("SELECT UserAssignmentConfigID, UserID, RelatedID, ConfigGroupID, RoleFK, Responsibility FROM            ESS_Config WHERE (UserID = " + P.UpdatedBy.Value.ToString() + ")");
                // Any ESS_Config row for the acting user returns early and bypasses the
                // line-manager check.
                if (E != null && E.Count > 0) return X;

                // The creator is looked up through the current session's user and session ids,
                // each falling back to "0". Only an active, non-deleted creator triggers the
                // assignment check.
                List<UserData>R = await DTO.UserData("SELECT EntryID, FullName, IsActive,IsDeleted FROM            vw_UserData WHERE (UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ") AND (SessionID = " +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ") and EntryID=" + X.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
                if (R != null && R.Count > 0 && R[0].IsActive && !R[0].IsDeleted)
                {

                    // The procedure receives the acting user first and the creator second. No
                    // rows, or a first cell of "0", is treated as no assignment.
                    DataTable T = await Utils.GetDTAsync("EXEC uspESSLineManagerAssigement " + P.UpdatedBy.Value.ToString() + "," + X.CreatedBy.Value.ToString());
                    if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == "0") throw new Exception("PayrollProcess not saved. Line manager assignement does not exist. Kindly contact your systems admin ");
                    T = null;
                }
                E = null;
                R = null;
            }
            return X;
        }
        #endregion

        #region PayRollProcessProcessingAction

        /// <summary>
        /// InvariantCulture keeps the id as plain digits in the SQL text.
        /// </summary>
        public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(int entryID)
            {

                SqlDataReader R = await Utils.V("SELECT        EntryID, ProcessingOrder, ActionDescription, InitiatedBy, InitiatingRole, DateInitiated, ActionNotes, UpdateRunStatus, PayRollProcessFK, UpdateNotes, SysRowVersion, CreatedBy, CreatedOn, SessionID, WindowID FROM            ESS_PayRollProcessProcessingAction WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));

                return DTO.PayRollProcessProcessingAction(R);
            }


            public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction()
            {

                // Passes an empty condition together with the default page number and page size.
                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.PayRollProcessProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

                return DTO.PayRollProcessProcessingAction(R);
            }


            public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string WhereCond, int start, int end)
            {

                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.PayRollProcessProcessingAction.ALL(WhereCond,start,end));

                return DTO.PayRollProcessProcessingAction(R);
            }

            public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string WhereCondPart1,int start,int end, string WhereCondPart2)
            {

                // WhereCondPart2 is appended raw after the paged query, and only if
                // IsFilterCondition accepts it.
                if (!IsFilterCondition(WhereCondPart2)) throw new Exception("Invalid filter");
                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.PayRollProcessProcessingAction.ALL(WhereCondPart1,start,end) + WhereCondPart2);

                return DTO.PayRollProcessProcessingAction(R);
            }
            public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string WhereCondPart1, string WhereCondPart2, int WhereCondPart3, int start, int end)
            {

                // The parts are joined with single spaces, so "AND PayRollProcessFK =" with 7
                // appends "AND PayRollProcessFK = 7".
                SqlDataReader R = await Utils.V(ErpWeb.Services.Models.PayRollProcessProcessingAction.ALL(WhereCondPart1,start,end) + " " + WhereCondPart2 + " " + WhereCondPart3.ToString(CultureInfo.InvariantCulture));

                return DTO.PayRollProcessProcessingAction(R);
            }


            public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string WhereCondPart1, string WhereCondPart2, string WhereCondPart3)
            {
                // Each argument must be an integer or the word "null" in any case. A null string
                // throws on ToLower before the check.
                if (WhereCondPart1.ToLower() != "null" && !int.TryParse(WhereCondPart1, out _)) throw new Exception("Invalid order");
                if (WhereCondPart2.ToLower() != "null" && !int.TryParse(WhereCondPart2,out _)) throw new Exception("Invalid start");
                if (WhereCondPart3.ToLower() != "null" && !int.TryParse(WhereCondPart3, out _)) throw new Exception("Invalid end");


                // The ORDER BY uses a constant subquery, so row order is unspecified. The bounds
                // are 1-based and inclusive, so 11 and 20 return up to 10 rows. A "null" bound
                // never compares true, so no rows come back.
                SqlDataReader R = await Utils.V("SELECT        EntryID, ProcessingOrder, ActionDescription, InitiatedBy, InitiatingRole, DateInitiated, ActionNotes, UpdateRunStatus, PayRollProcessFK, UpdateNotes, SysRowVersion, CreatedBy, CreatedOn, SessionID, WindowID FROM ( SELECT        EntryID, ProcessingOrder, ActionDescription, InitiatedBy, InitiatingRole, DateInitiated, ActionNotes, UpdateRunStatus, PayRollProcessFK, UpdateNotes, SysRowVersion, CreatedBy, CreatedOn, SessionID, WindowID,ROW_NUMBER() OVER(ORDER BY (SELECT "+ WhereCondPart1+")) AS RowNum FROM     ESS_PayRollProcessProcessingAction) Derived WHERE RowNum>=" + WhereCondPart2 + " AND RowNum <=" + WhereCondPart3);

                return DTO.PayRollProcessProcessingAction(R);
            }
            public async static Task<List<PayRollProcessProcessingAction>> PayRollProcessProcessingAction(string WhereCond)
            {
                // WhereCond follows the table name directly, so it must be empty (all rows) or
                // begin with its own clause keyword, such as WHERE.
                SqlDataReader R = await Utils.V("SELECT        EntryID, ProcessingOrder, ActionDescription, InitiatedBy, InitiatingRole, DateInitiated, ActionNotes, UpdateRunStatus, PayRollProcessFK, UpdateNotes, SysRowVersion, CreatedBy, CreatedOn, SessionID, WindowID FROM            ESS_PayRollProcessProcessingAction " + WhereCond);

                return DTO.PayRollProcessProcessingAction(R);
            }
        #endregion
    }
}
