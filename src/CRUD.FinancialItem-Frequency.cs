/*
 * Loads FinancialItem rows through overloads that build SQL text, pass it to V and map the reader
 * with DTO.FinancialItem, and adds a delete and a Frequency insert. FinancialItem(FinancialItem)
 * guards changes: it reloads the row by EntryID, demands exactly one match and an equal
 * SysRowVersion, then runs a config, user and permission check when the editor differs from the
 * creator. DeleteFinancialItem calls it before building its WHERE clause, so a missing, stale or
 * refused row throws before M is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Data.Common;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FinancialItem>> FinancialItem()
        {
            SqlDataReader sdr =  await V(Models.FinancialItem.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));   
            return DTO.FinancialItem(sdr);
        }

        public static async Task<List<FinancialItem>> FinancialItem(int pEntryID)
        {
            // The id is formatted with the invariant culture so the SQL text does not depend on
            // the thread culture; no IsDeleted filter is applied here.
            SqlDataReader sdr = await V("Select * from [FinancialItem] where EntryID = " + pEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FinancialItem(sdr);
        }      

        public static async Task<List<FinancialItem>> FinancialItem(string pFinancialItemNameOrCode)
        {
            // The word all, in any case, skips the 150-character limit and drops the WHERE clause,
            // so FinancialItem("ALL") returns every row; any other name is matched exactly after
            // SingleQuotesExceptNull, and a null argument fails at ToLower.
            if(pFinancialItemNameOrCode.ToLower() != "all" && pFinancialItemNameOrCode.Length > 150)
            {
                throw new Exception("Wrong Financial Item Name Or Code!");
            }

            SqlDataReader sdr = await V("Select * from [FinancialItem]" + (pFinancialItemNameOrCode.ToLower() != "all" ? " where FinancialItemName = " + SingleQuotesExceptNull(pFinancialItemNameOrCode) : ""));
            return DTO.FinancialItem(sdr);
        }
      
        public static async Task<List<FinancialItem>> FinancialItem(string pWhere, int pSize, int pNo)
        {          
            // ALL takes the page number before the size, so pNo is passed ahead of pSize.
            SqlDataReader sdr = await V(Models.FinancialItem.ALL(pWhere, pNo, pSize));
            return DTO.FinancialItem(sdr);
        }

        public static async Task<List<FinancialItem>> FinancialItem(string pWhere, string pOrderBy, int pSortDirection, int pSize, int pNo)
        {
            // pOrderBy must pass IsFilterCondition or nothing is queried; the direction is
            // appended as its integer text, so pSortDirection 1 yields "Order by Name 1".
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await V(Models.FinancialItem.ALL(pWhere, pNo, pSize) + " Order by " + pOrderBy + " " + pSortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.FinancialItem(sdr);
        }

        public static async Task<List<FinancialItem>> FinancialItem(string pWhere, int pPageSize, int pPageNo, string pOrderBy)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            // pOrderBy is appended directly with no separator, so it has to carry its own leading
            // space and keyword.
            SqlDataReader sdr = await V(Models.FinancialItem.ALL(pWhere, pPageNo, pPageSize) + pOrderBy);
            return DTO.FinancialItem(sdr);
        }

        public static async Task<FinancialItem> FinancialItem(FinancialItem pFinancialItem)
        {
            List<FinancialItem> Ls;
            Ls = await FinancialItem(pFinancialItem.EntryID);
            // A null list, no row, or duplicate rows for the EntryID all count as not existing.
            if (Ls == null || Ls.Count != 1)
                throw new Exception("Financial Item not existing!");
            FinancialItem EOld = Ls[0];
            // A different SysRowVersion means the stored row changed after the caller read it, so
            // the stale copy is refused.
            if (EOld.SysRowVersion != pFinancialItem.SysRowVersion)
                throw new Exception("Financial Item already changed!");
            // The authority check runs only when both ids are present and differ; a creator
            // editing their own row, or a row with no CreatedBy, goes straight to the return.
            if (pFinancialItem.UpdatedBy.HasValue && EOld.CreatedBy.HasValue && EOld.CreatedBy.Value != pFinancialItem.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("Select Top 1 * from [Config] where IsActive = 1 and IsDeleted = 0 and UserEntryID = " + pFinancialItem.UpdatedBy.Value.ToString() + "");
                // Any active, non-deleted Config row for the editor returns the stored row at
                // once, skipping the user and permission queries.
                if (configs != null && configs.Count > 0)
                    return EOld;
                List<UserData> user = await DTO.UserData("Exec procUserData @Size = 10, @pageNo = 1, @SortByColumn = '', @SortBy = '', @Where = ' And CRUD.UserEntryID = [dbo].[fnUserContextInformation](" + GetSessionValue(Sessions.UserEntryID, "null") + ", " + GetSessionValue(Sessions.SessionID, "null") + ") And CRUD.CreatedBy = " + EOld.CreatedBy.Value.ToString() + " And CRUD.IsActive = " + 1.ToString() + " And CRUD.IsDeleted <> " + 1.ToString());
                // The permission query runs only when the first returned user is active and not
                // deleted; an empty or inactive result falls through and the row is returned.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    var d = await GetDTAsync("Select CRUD.UserEntryID from Config JOIN [UserAndProgram] ON Config.GroupEntryID = [UserAndProgram].GroupEntryID AND Config.ProgramID = [UserAndProgram].ProgramID Join [User] as CRUD on CRUD.UserEntryID = " + pFinancialItem.UpdatedBy.Value.ToString() + " Join [User] as Modif on Modif.UserEntryID = " + EOld.CreatedBy.Value.ToString() + " Where Config.ProgramID = 31 and Config.IsActive = 1 and Config.IsDeleted = 0 and Config.UserEntryID = 1", false, "", "");
                    // No rows, or a first cell reading 1, raises the conflict exception.
                    if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("The Financial Item is already changed by another user.");
                    }
                }
            }
            return EOld;
        }

        public static async Task<int> DeleteFinancialItem(FinancialItem pFinancialItem)
        {
            // Validation and the check in FinancialItem(FinancialItem) both run before the WHERE
            // clause is built; the returned row itself is not used.
            await BusinessLogic.ValidateBeforePost(pFinancialItem, CrudAction.Delete);
            string pWhere = "", pField = "";
            await FinancialItem(pFinancialItem);
            pField = pFinancialItem.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(pField))
            {
                pField = "null";
            }
            pWhere += " and [EntryID] = " + pField;

            // Substring(5) removes the leading " and ", so EntryID 7 gives "[EntryID] = 7"; the
            // Replace turns any ''null'' text into bare null.
            return await M("FinancialItem", pWhere.Substring(5).Replace("''null''", "null"));
        }

        public static async Task<List<Frequency>> NewFrequency(Frequency pFrequency)
        {
            // Each field is appended with a leading ", " to three parallel lists; only
            // FrequencyName also goes into the WHERE text.
            await BusinessLogic.ValidateBeforePost(pFrequency, CrudAction.Create);
            string pFields = "", pWhere = "", pField = "", pValues = "", pUpdates = "";
            pField = valNull(pFrequency.FrequencyName);
            pWhere += " and [FrequencyName] = " + pField;
            pValues += ", " + pField; pFields += ", [FrequencyName]"; pUpdates += ", [FrequencyName] = " + pField;
            pField = valNull(pFrequency.CreatedBy.ToString(), true);
            pValues += ", " + pField; pFields += ", [CreatedBy]"; pUpdates += ", [CreatedBy] = " + pField;
            pField = valNull(ToDateString(pFrequency.CreatedOn));
            pValues += ", " + pField; pFields += ", [CreatedOn]"; pUpdates += ", [CreatedOn] = " + pField;
            // IsActive 0, IsDeleted 0 and IsDefault 1 are fixed for every new row, whatever
            // pFrequency holds.
            pField = "0";
            pValues += ", " + pField; pFields += ", [IsActive]"; pUpdates += ", [IsActive] = " + pField;
            pField = "0";
            pValues += ", " + pField; pFields += ", [IsDeleted]"; pUpdates += ", [IsDeleted] = " + pField;
            pField = "1";
            pValues += ", " + pField; pFields += ", [IsDefault]"; pUpdates += ", [IsDefault] = " + pField;

            // Substring(2) drops the first ", ", so ", [FrequencyName], [CreatedBy]" becomes
            // "[FrequencyName], [CreatedBy]"; the WHERE text drops its leading " and ".
            SqlDataReader sdr = await I("Frequency", pFields.Substring(2), pValues.Substring(2), pUpdates.Substring(2), pWhere.Substring(5).Replace("''null''", "null"));
            return DTO.Frequency(sdr);
        }
    }
}
