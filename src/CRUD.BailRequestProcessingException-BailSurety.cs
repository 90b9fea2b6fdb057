/*
 * Deletes and reads BailRequestProcessingException rows and inserts BailSurety rows through the
 * Utils SQL helpers, mapping readers with DTO. The delete validates, then awaits SELECTONE, which
 * throws on a missing row, a row-version mismatch or a denied cross-user edit, and only then calls
 * Utils.M. The insert builds column, value, assignment and key lists in step, as the other CRUD
 * writers do, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        /// <summary>
        /// Despite its name, this overload deletes: it validates with the Delete action and returns
        /// Utils.M's affected row count.
        /// </summary>
        public static async Task<int> BailRequestProcessingException(BailRequestProcessingException Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Delete);
            string strKeys = "";
            string strValue = "";
            // Awaited so that its not-found, concurrency and permission exceptions prevent the
            // delete.
            BailRequestProcessingException state = await SELECTONE(Entity);
            strValue = Entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strValue)){strValue = "NULL";}
            strKeys = strKeys + " AND [EntryID]=" + strValue;
            // Substring(5) drops the leading " AND ", leaving a condition such as "[EntryID]=5".
            int queryResult = await Utils.M("BailRequestProcessingException", strKeys.Substring(5).Replace(", ", " AND "));
            return queryResult;
        }

        private static async Task<BailRequestProcessingException> SELECTONE(BailRequestProcessingException Entity)
        {
            // Exactly one row must come back for the EntryID. Zero or several rows throw.
            List<BailRequestProcessingException> list = await CRUD.BailRequestProcessingException(Entity.EntryID);
            if (list == null || list.Count != 1) throw new Exception("The record was not found.");
            BailRequestProcessingException current = list[0];
            // A SysRowVersion differing from the caller's copy means another user saved the row in
            // between.
            if (current.SysRowVersion != Entity.SysRowVersion) throw new Exception("The record was changed by another user.");
            // The permission checks apply only when the editor and the stored creator are both
            // known and differ.
            if (Entity.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editor is enough to return the stored row
                // without further checks.
                List<Config> configs = await DTO.Config("[UserFK]=" + Entity.UpdatedBy.Value.ToString() + " AND [IsDeleted]=0");
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }
                // Looks up the creator through UserData_GET, passing session values or the text
                // NULL when they are missing. The session id is placed in single quotes.
                List<UserData> users = await DTO.UserData("EXEC UserData_GET @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + current.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @Rows=" + 1.ToString());
                // CanActForUser is consulted only for an existing, active, non-deleted creator.
                // Otherwise the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync("SELECT dbo.CanActForUser(" + Entity.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows or a first cell of "0" throws. Any other value allows
                    // the change.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return current;
        }

        public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException()
        {
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.BailRequestProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<BailRequestProcessingException> List = DTO.BailRequestProcessingException(Reader);
            return List;
        }

        public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(int EntryID)
        {
            // The integer EntryID is formatted invariantly into the WHERE clause.
            SqlDataReader Reader = await Utils.V("SELECT * FROM [BailRequestProcessingException] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));
            List<BailRequestProcessingException> List = DTO.BailRequestProcessingException(Reader);
            return List;
        }

        public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(string firstID, string secondID, string dateValue)
        {
            int number;
            DateTime date;
            // Both keys must be the literal null in any case, or ints, and the date must be null
            // or parsable. Only the raw strings are sent, positionally, to the procedure, with the
            // date wrapped by SingleQuotesExceptNull.
            if (firstID.ToLower() != "null" && !int.TryParse(firstID, out number))
            {
                throw new Exception("The first key is not a valid number.");
            }
            if (secondID.ToLower() != "null" && !int.TryParse(secondID, out number))
            {
                throw new Exception("The second key is not a valid number.");
            }
            if (dateValue.ToLower() != "null" && !DateTime.TryParse(dateValue, out date))
            {
                throw new Exception("The date is not valid.");
            }
            SqlDataReader Reader = await Utils.V("EXEC BailRequestProcessingException_GET " + firstID + ", " + secondID + ", " + Utils.SingleQuotesExceptNull(dateValue));
            List<BailRequestProcessingException> List = DTO.BailRequestProcessingException(Reader);
            return List;
        }

        public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(string whereFilter, int Page, int Rows)
        {
            // The filter and paging values go to ALL unchanged.
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.BailRequestProcessingException.ALL(whereFilter, Page, Rows));
            List<BailRequestProcessingException> List = DTO.BailRequestProcessingException(Reader);
            return List;
        }

        public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(string whereFilter, string orderColumn, int orderType, int Page, int Rows)
        {
            // orderColumn is checked with IsFilterCondition, and orderType is appended as a
            // number. For example, "Name" and 1 give " ORDER BY Name 1".
            if (!IsFilterCondition(orderColumn)) throw new Exception("Invalid filter");
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.BailRequestProcessingException.ALL(whereFilter, Page, Rows) + " ORDER BY " + orderColumn + " " + orderType.ToString(CultureInfo.InvariantCulture));
            List<BailRequestProcessingException> List = DTO.BailRequestProcessingException(Reader);
            return List;
        }

        public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(string whereFilter, int Page, int Rows, string orderBy)
        {
            // orderBy is appended directly after the ALL query with no separator added, so it must
            // carry its own leading space and keywords.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.BailRequestProcessingException.ALL(whereFilter, Page, Rows) + orderBy);
            List<BailRequestProcessingException> List = DTO.BailRequestProcessingException(Reader);
            return List;
        }

        /// <summary>
        /// Only BailRequestFK and Surety go into the key condition. UpdatedBy and UpdatedOn are
        /// written as NULL and IsDeleted as 0 regardless of the entity.
        /// </summary>
        public static async Task<List<BailSurety>> INSERT(BailSurety Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Create);
            string strColumns = "";
            string strKeys = "";
            string strValue = "";
            string strValues = "";
            string strUpdates = "";

            strValue = Utils.valNull(Entity.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            strKeys = strKeys + " AND [BailRequestFK]=" + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", [BailRequestFK]";
            strUpdates = strUpdates + ", [BailRequestFK]=" + strValue;

            strValue = Utils.valNull(Entity.Surety.ToString(CultureInfo.InvariantCulture), true);
            strKeys = strKeys + " AND [Surety]=" + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", [Surety]";
            strUpdates = strUpdates + ", [Surety]=" + strValue;

            strValue = Utils.valNull(Entity.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strValue;
            strColumns += ", [CreatedBy]";
            strUpdates = strUpdates + ", [CreatedBy]=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(Entity.CreatedOn));
            strValues = strValues + ", " + strValue;
            strColumns += ", [CreatedOn]";
            strUpdates = strUpdates + ", [CreatedOn]=" + strValue;

            strValue = "NULL";
            strValues = strValues + ", " + strValue;
            strColumns += ", [UpdatedBy]";
            strUpdates = strUpdates + ", [UpdatedBy]=" + strValue;

            strValue = "NULL";
            strValues = strValues + ", " + strValue;
            strColumns += ", [UpdatedOn]";
            strUpdates = strUpdates + ", [UpdatedOn]=" + strValue;

            strValue = "0";
            strValues = strValues + ", " + strValue;
            strColumns += ", [IsDeleted]";
            strUpdates = strUpdates + ", [IsDeleted]=" + strValue;

            // The column, value and assignment lists lose their leading ", ", and the key list its
            // leading " AND ". For example, " AND [BailRequestFK]=3 AND [Surety]=12" becomes
            // "[BailRequestFK]=3 AND [Surety]=12".
            SqlDataReader Reader = await Utils.I("BailSurety", strColumns.Substring(2), strValues.Substring(2), strUpdates.Substring(2), strKeys.Substring(5).Replace(", ", " AND "));
            List<BailSurety> List = DTO.BailSurety(Reader);
            return List;
        }
    }
}
