/*
 * Reads and writes BailConditions rows. The readers and Top build SELECT or listing text, pass it
 * to MyCode.Utils.V and map the returned SqlDataReader into a list through DTO.BailConditions.
 * PostRow, Put and DeleteRow first await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. They then assemble SQL fragments as strings and hand them to I, K or M, together
 * with dbo.[AddNewEntry], dbo.[UpdateEntry] or dbo.[DeleteEntry]. Put and DeleteRow also call
 * GetExistingRow, which reloads the row by EntryID and enforces the row version and the rule on
 * changing another user's record before any change is sent. Every catch block only rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends EntryID formatted with the invariant culture, so an id of 42 yields "... WHERE
        /// EntryID=42" on any server locale; GetExistingRow relies on this overload to reload a
        /// row.
        /// </summary>
        public static async Task<List<BailConditions>> BailConditions(int EntryID)
        {
            var res = default(SqlDataReader);

            try
            {
                res = await MyCode.Utils.V("SELECT * FROM dbo.[BailConditions] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.BailConditions(res);
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Lists rows through Models.BailConditions.ALL with an empty condition and the default
        /// page number and size from MyCode.Utils.
        /// </summary>
        public static async Task<List<BailConditions>> BailConditions()
        {
            var res = default(SqlDataReader);

            try
            {
                res = await MyCode.Utils.V(Models.BailConditions.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
                return DTO.BailConditions(res);
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Same listing as the parameterless overload, but the condition, page number and page size
        /// go straight to Models.BailConditions.ALL.
        /// </summary>
        public static async Task<List<BailConditions>> BailConditions(string Condition, int PageNo, int PageSize)
        {
            var res = default(SqlDataReader);

            try
            {
                res = await MyCode.Utils.V(Models.BailConditions.ALL(Condition, PageNo, PageSize));
                return DTO.BailConditions(res);
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public static async Task<List<BailConditions>> Top(string TopRows)
        {
            var res = default(SqlDataReader);

            try
            {
                // TopRows must be "all" in any casing or text that int.TryParse accepts; anything
                // else throws before a query is built. For example "ALL" selects the whole table
                // and "25" becomes SELECT TOP 25 * FROM dbo.[BailConditions].
                if (TopRows.ToLower() != "all" && !int.TryParse(TopRows, out int i))
                {
                    throw new Exception("Valid Range: 'all', '1', ");
                }

                res = await MyCode.Utils.V(TopRows.ToLower() == "all" ? "SELECT * FROM dbo.[BailConditions]" : "SELECT TOP " + TopRows + " * FROM dbo.[BailConditions]");
                return DTO.BailConditions(res);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<BailConditions>> PostRow(BailConditions Data)
        {
            var res = default(SqlDataReader);
            var Where = "";
            var Cols = "";
            var Vals = "";
            var Vals2 = "";
            var StrVal = "";

            try
            {
                await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Create);

               // Each field appends to accumulators that start with a separator: Cols gets the
               // column name, Vals the value and Vals2 a column = value pair. Only BailRequestFK
               // also adds an AND test to Where. Numeric fields call valNull with true, while text
               // and date fields call it without.
               StrVal = MyCode.Utils.valNull(Data.BailRequestFK.ToString(CultureInfo.InvariantCulture), true); Where += " AND [BailRequestFK] = " + StrVal; Cols += ", [BailRequestFK]"; Vals2 += ", [BailRequestFK] = " + StrVal; Vals += ", " + StrVal;

               StrVal = MyCode.Utils.valNull(Data.Notes); Cols += ", [Notes]"; Vals2 += ", [Notes] = " + StrVal; Vals += ", " + StrVal;

               StrVal = MyCode.Utils.valNull(Data.CreatedBy.ToString(), true); Cols += ", [CreatedBy]"; Vals2 += ", [CreatedBy] = " + StrVal; Vals += ", " + StrVal;

               StrVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.CreatedOn)); Cols += ", [CreatedOn]"; Vals2 += ", [CreatedOn] = " + StrVal; Vals += ", " + StrVal;

               // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
               // whatever the caller put in Data.
               StrVal = "NULL"; Cols += ", [UpdatedBy]"; Vals2 += ", [UpdatedBy] = " + StrVal; Vals += ", " + StrVal;

               StrVal = "NULL"; Cols += ", [UpdatedOn]"; Vals2 += ", [UpdatedOn] = " + StrVal; Vals += ", " + StrVal;

               StrVal = "0"; Cols += ", [IsDeleted]"; Vals2 += ", [IsDeleted] = " + StrVal; Vals += ", " + StrVal;



                // Substring(2) drops the leading ", " of each list and Substring(5) the leading "
                // AND ", so ", [BailRequestFK], [Notes]" becomes "[BailRequestFK], [Notes]". Where
                // always holds the BailRequestFK test here, so it is long enough to cut. Commas in
                // the where text become underscores before it is passed on.
                res = await MyCode.Utils.I("dbo.[AddNewEntry]", Cols.Substring(2), Vals.Substring(2), Vals2.Substring(2), Where.Substring(5).Replace(",", "_"));
                return DTO.BailConditions(res);
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public static async Task<List<BailConditions>> Put(BailConditions Data)
        {
            var res = default(SqlDataReader);

            try
            {
                await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Edit);

                var Where = "";
                var Cols = "";
                var StrVal = "";

                // GetExistingRow throws when the row is missing or duplicated, has a different
                // SysRowVersion, or may not be changed by Data.UpdatedBy, so no update text is
                // built in those cases. Its result supplies the old values for the comparisons
                // below.
                var existingData = await CRUD.GetExistingRow(Data);

                // The WHERE test is keyed only on EntryID.
                StrVal = MyCode.Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
                Where += " AND [EntryID] = " + StrVal;

                StrVal = MyCode.Utils.valNull(Data.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
                var BailRequestFK_Old = MyCode.Utils.valNull(existingData.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
                // A column joins the SET list only when its formatted new value differs from the
                // formatted stored one. For example, changing only Notes from "a" to "b" leaves
                // Cols as "[Notes] = ..." once the leading ", " is cut. CreatedBy and CreatedOn
                // are not compared, so Put never changes them.
                if (StrVal != BailRequestFK_Old) Cols += ", [BailRequestFK] = " + StrVal;

                StrVal = MyCode.Utils.valNull(Data.Notes);
                var Notes_Old = MyCode.Utils.valNull(existingData.Notes);
                if (StrVal != Notes_Old) Cols += ", [Notes] = " + StrVal;

                StrVal = MyCode.Utils.valNull(Data.UpdatedBy.ToString(), true);
                var UpdatedBy_Old = MyCode.Utils.valNull(existingData.UpdatedBy.ToString(), true);
                if (StrVal != UpdatedBy_Old) Cols += ", [UpdatedBy] = " + StrVal;

                StrVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.UpdatedOn));
                var UpdatedOn_Old = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existingData.UpdatedOn));
                if (StrVal != UpdatedOn_Old) Cols += ", [UpdatedOn] = " + StrVal;

                StrVal = MyCode.Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                var IsDeleted_Old = MyCode.Utils.valNull(existingData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (StrVal != IsDeleted_Old) Cols += ", [IsDeleted] = " + StrVal;

                // When nothing changed, the method returns null rather than an empty list, and no
                // update is sent.
                if (Cols == "")
                {
                    return null;
                }

                res = await MyCode.Utils.K("dbo.[UpdateEntry]", Cols.Substring(2), Where.Substring(5).Replace(",", "_"));

                return DTO.BailConditions(res);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public static async Task<int> DeleteRow(BailConditions Data)
        {
            var response = default(int);
            var Where = "";
            var condition = "";
            var existingData = default(BailConditions);

            try
            {
                await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Delete);

                // Awaited for its checks: a missing or duplicated row, a changed SysRowVersion or
                // a refused change to another user's record throws here, before the delete is
                // sent. These checks read Data.SysRowVersion and Data.UpdatedBy.
                existingData = await CRUD.GetExistingRow(Data);

                condition = Data.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(condition))
                {
                    condition = "1 = 0";
                }

                Where += " AND [EntryID] = " + condition;



                // Returns the int from M; the where text is trimmed and comma-replaced the same
                // way as in PostRow and Put.
                response = await MyCode.Utils.M("dbo.[DeleteEntry]", Where.Substring(5).Replace(",", "_"));

            }
            catch (Exception ex)
            {
                throw;
            }

            return response;
        }

        private static async Task<BailConditions> GetExistingRow(BailConditions Data)
        {
            // Reloads through the EntryID overload, and exactly one matching row is required; zero
            // rows and several rows both throw.
            var existingRows = await CRUD.BailConditions(Data.EntryID);

            if (existingRows == null || existingRows.Count != 1)
            {
                throw new Exception("The record does not exist or is not unique.");
            }

            var existingData = existingRows[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row saved by someone else since it was read is rejected.
            if (existingData.SysRowVersion != Data.SysRowVersion)
            {
                throw new Exception("The record has been changed by another user. Please reload it and try again.");
            }

            // The ownership check applies only when both UpdatedBy and the stored CreatedBy have
            // values and differ; a user changing their own record goes straight to the return.
            if (Data.UpdatedBy.HasValue && existingData.CreatedBy.HasValue && existingData.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // A Config row for the editor with ConfigKey EditOthersRecords grants permission
                // outright.
                var config = await DTO.Config(" AND [UserFK] = " + Data.UpdatedBy.Value.ToString() + " AND [ConfigKey] = 'EditOthersRecords'");

                if (config != null && config.Count > 0)
                {
                    return existingData;
                }

                // Loads the creator's user record as one row on page 1. It passes the current
                // session's user id and session id, or NULL when the session lacks them.
                var users = await DTO.UserData("EXEC dbo.[GetUserData] @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID = " + existingData.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());

                // The supervisor test runs only when the creator was found, is active and is not
                // deleted. If the creator is inactive, deleted or not found, the change is
                // allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await MyCode.Utils.GetDTAsync("SELECT dbo.[IsSupervisorOf](" + Data.UpdatedBy.Value.ToString() + ", " + existingData.CreatedBy.Value.ToString() + ")", false, "", "");

                    // dbo.[IsSupervisorOf] is called with the editor first and then the creator. A
                    // null table, no rows or a first cell of "0" refuses the change.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return existingData;
        }

    }
}
