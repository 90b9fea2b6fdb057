/*
 * Reads LicensedActivity rows and handles edits and deletes behind a concurrency check, building
 * SQL text as strings. The read overloads either call LicensedActivity.ALL with where text and
 * paging values or write the SELECT inline, then pass it to Utils.V and map the reader with
 * DTO.LicensedActivity. LicensedActivityPUT and LicensedActivityDELETE first await
 * BusinessLogic.ValidateBeforePost and then LicensedActivityConcurrencyCheck. That check reloads
 * the row by EntryID and throws if the row is missing or duplicated, has a different
 * SysRowVersion, or fails the cross-user permission check. PUT then compares each editable field
 * with the reloaded row and sends only the ones that differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<LicensedActivity>> LicensedActivity()
        {
            SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.LicensedActivity.ALL(string.Empty, MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.LicensedActivity(mySqlDataReader);
        }

        public static async Task<List<LicensedActivity>> LicensedActivity(int EntryID)
        {
            // This overload queries the table directly by EntryID, and it is what
            // LicensedActivityConcurrencyCheck uses to reload a row.
            SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.V(@" SELECT * FROM LicensedActivity WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LicensedActivity(mySqlDataReader);
        }

        public static async Task<List<LicensedActivity>> LicensedActivity(string WhereClause, int PageSize, int PageNumber)
        {
            // The signature takes page size before page number, but ALL receives them as
            // (WhereClause, PageNumber, PageSize), so callers must follow the signature's order.
            SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.LicensedActivity.ALL(WhereClause, PageNumber, PageSize));
            return DTO.LicensedActivity(mySqlDataReader);
        }

        public static async Task<List<LicensedActivity>> LicensedActivityContains(string LicensedActivityType_ss, string LicensedCustomerIdOrName, string KeyWords)
        {
            // Each input may be the word null in any letter case. That turns its test into IS NULL
            // or, for KeyWords, skips the length limit. Otherwise the first two must parse as int
            // and the keywords must be at most 500 characters. A null argument throws from
            // ToLower, and the original text rather than the parsed number is what gets spliced
            // into the query.
            if (LicensedActivityType_ss.ToLower() != "null" && !int.TryParse(LicensedActivityType_ss, out int iLicensedActivityTypeFK))
            { throw new Exception(@" LicensedActivityTypeFK needs to be passed as Null or an valid integer value. "); }

            if (LicensedCustomerIdOrName.ToLower()!="null" && !int.TryParse(LicensedCustomerIdOrName, out int iLicensedCustomerIdOrName))
            { throw new Exception(@" LicensedCustomerIdOrName needs to be passed as Null or an valid integer value. "); }

            if (KeyWords.ToLower() != "null" && KeyWords.Length > 500)
            { throw new Exception(@" KeyWord needs to be passed as Null or less than 500 Characters. Jump to  line #167 in WebApi.ErpApi.LicensedActivity.cs and remove the 500 char limit if this is not a bug. "); }

            // The keywords go to SQL Server full-text CONTAINS over ActivitySummary,
            // ActivityDetails, LicensedCustomerId and LicensedCustomerName. With type 4 and
            // customer null, the first two conditions read LicensedActivityTypeFK=4 AND
            // LicensedCustomerIdOrName IS NULL.
            SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.V(@" SELECT * FROM LicensedActivity 
	WHERE LicensedActivityTypeFK" + (LicensedActivityType_ss.ToLower() == "null" ? " IS NULL" : "=" + LicensedActivityType_ss) + @"
	AND  LicensedCustomerIdOrName" + (LicensedCustomerIdOrName.ToLower() == "null" ? " IS NULL" : "=" + LicensedCustomerIdOrName) + @"
	AND  CONTAINS((ActivitySummary,ActivityDetails, LicensedCustomerId,LicensedCustomerName), " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(KeyWords));
            return DTO.LicensedActivity(mySqlDataReader);


        }




        public static async Task<List<LicensedActivity>> LicensedActivity(string WhereClause, string SortOn, int SortOrder, int PageSize, int PageNumber)
        {
            // SortOn and the SortOrder number are appended straight after ALL's output with
            // nothing in between. SortOn " ORDER BY Name " with SortOrder 1 therefore adds " ORDER
            // BY Name 1", so any spacing or keyword must come from SortOn itself.
            SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.LicensedActivity.ALL(WhereClause, PageNumber, PageSize) + "" + SortOn + "" + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.LicensedActivity(mySqlDataReader);
        }

        public static async Task<List<LicensedActivity>> LicensedActivity(string WhereClause, int PageSize, int PageNumber, string OrderByClause)
        {
            // OrderByClause must pass IsFilterCondition or the method throws before querying; text
            // that passes is appended as it is.
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.LicensedActivity.ALL(WhereClause, PageNumber, PageSize) + OrderByClause);
            return DTO.LicensedActivity(mySqlDataReader);
        }



        public static async Task<List<LicensedActivity>> LicensedActivityPUT(LicensedActivity LicensedActivityToPut)
        {
            await BusinessLogic.ValidateBeforePost(LicensedActivityToPut, MyCode.Utils.CrudAction.Edit);

            #region Check Concurrency
            string WhereClause = "";
            string EntryIDNonMatchingValues = "";
            // The concurrency check runs before any comparison. A stale SysRowVersion, a missing
            // row or a refused cross-user edit throws here, and nothing is compared or sent.
            LicensedActivity dbLicensedActivity = await LicensedActivityConcurrencyCheck(LicensedActivityToPut);
            string Field = "", dbValue = "";


            // EntryID is not compared. It only feeds WhereClause, which starts with " AND " so
            // that the prefix can be cut once.
            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + @" AND EntryID = " + Field;

            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbLicensedActivity.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field adds ", name=value" to EntryIDNonMatchingValues only when its formatted
            // new value differs from the reloaded one. Changing only ActivitySummary gives ",
            // ActivitySummary=...".
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", LicensedActivityTypeFK=" + Field;


            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.LicensedCustomerFK.ToString(), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbLicensedActivity.LicensedCustomerFK.ToString(), true);
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", LicensedCustomerFK=" + Field;

            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.ActivitySummary);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbLicensedActivity.ActivitySummary);
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", ActivitySummary=" + Field;

            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.ActivityDetails);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbLicensedActivity.ActivityDetails);
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", ActivityDetails=" + Field;

            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.UpdatedBy.ToString(), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbLicensedActivity.UpdatedBy.ToString(), true);
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", UpdatedBy=" + Field;

            Field = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicensedActivityToPut.UpdatedOn));
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbLicensedActivity.UpdatedOn));
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", UpdatedOn=" + Field;

            Field = ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityToPut.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbLicensedActivity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Field != dbValue) EntryIDNonMatchingValues = EntryIDNonMatchingValues + @", IsDeleted=" + Field;
            #endregion Check Concurrency



            // Substring(2) removes the leading ", " from the differences. The where text is also
            // reshaped: " AND EntryID = 12" loses its first five characters and its " = " becomes
            // " == ", giving "EntryID == 12". Both strings go to Utils.K with
            // sp_GetReasonWhyRowMismatch as the first argument.
            if (EntryIDNonMatchingValues != "")
            {
                SqlDataReader mySqlDataReader = await ErpWeb.Services.MyCode.Utils.K(@"sp_GetReasonWhyRowMismatch",
                                                                EntryIDNonMatchingValues.Substring(2),
                                                                WhereClause.Substring(5).Replace(@" = ", @" == ")
                                                );
                return DTO.LicensedActivity(mySqlDataReader);
            }
            else
            {
                // When no field differs, nothing is sent and null is returned, not an empty list.
                return null;
            }
        }


        public static async Task<int> LicensedActivityDELETE(LicensedActivity LicensedActivityToDelete)
        {
            await BusinessLogic.ValidateBeforePost(LicensedActivityToDelete, MyCode.Utils.CrudAction.Delete);
            string WhereClause = "";
            // The row is reloaded and checked exactly as in PUT, so a stale version or a refused
            // cross-user change throws before anything is sent. The where text is then built and
            // reshaped the same way as PUT's.
            LicensedActivity dbLicensedActivity = await LicensedActivityConcurrencyCheck(LicensedActivityToDelete); var PrimaryKeyParameterAsString = LicensedActivityToDelete.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(PrimaryKeyParameterAsString)) PrimaryKeyParameterAsString = "null"; WhereClause = WhereClause + @" AND EntryID = " + PrimaryKeyParameterAsString;
            // The reshaped EntryID == id text goes to Utils.M with the same first argument PUT
            // uses, and M's integer is returned as it is.
            return await ErpWeb.Services.MyCode.Utils.M(@"sp_GetReasonWhyRowMismatch", WhereClause.Substring(5).Replace(@" = ", @" == "));
        }


        private static async Task<LicensedActivity> LicensedActivityConcurrencyCheck(LicensedActivity LicensedActivityToCheck)
        {
            // Exactly one row must come back for the EntryID, and its SysRowVersion must equal the
            // caller's. Either failure throws an exception with an empty message.
            List<LicensedActivity> dbLicensedActivities = await LicensedActivity(LicensedActivityToCheck.EntryID);
            if (dbLicensedActivities == null || dbLicensedActivities.Count != 1) throw new Exception("");
            LicensedActivity dbLicensedActivity = dbLicensedActivities[0];
            if (dbLicensedActivity.SysRowVersion != LicensedActivityToCheck.SysRowVersion) throw new Exception("");

            // The permission branch runs only when UpdatedBy and the stored CreatedBy both have
            // values and those values differ. A non-empty config result for the updating user then
            // allows the change at once.
            if (LicensedActivityToCheck.UpdatedBy.HasValue && dbLicensedActivity.CreatedBy.HasValue && dbLicensedActivity.CreatedBy.Value != LicensedActivityToCheck.UpdatedBy.Value)
            {
                List<Config> updatingUserConfigs = await DTO.Config("" + LicensedActivityToCheck.UpdatedBy.Value.ToString() + "");
                if (updatingUserConfigs != null && updatingUserConfigs.Count > 0) return dbLicensedActivity;

                // Without such a config, the creating user is looked up. Only when that user is
                // found, active and not deleted is the permission table read, and an empty table
                // or an empty first cell throws. A creator who is missing, inactive or deleted
                // leaves the change allowed.
                List<UserData> creatingUsers = await DTO.UserData("" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "" + dbLicensedActivity.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (creatingUsers != null && creatingUsers.Count > 0 && creatingUsers[0].IsActive && !creatingUsers[0].IsDeleted)
                {
                    DataTable permissionTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("" + LicensedActivityToCheck.UpdatedBy.Value.ToString() + "" + dbLicensedActivity.CreatedBy.Value.ToString() + "", false, "", "");
                    if (permissionTable == null || permissionTable.Rows.Count == 0 || permissionTable.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }

            // The reloaded row is returned so that PUT can compare against it field by field.
            return dbLicensedActivity;
        }
    }
}
