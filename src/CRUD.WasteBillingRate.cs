/*
 * Reads WasteBillingRate rows and edits or deletes single rows keyed by EntryID. Every read
 * overload builds SQL text, awaits MyCode.Utils.V and maps the result with DTO.WasteBillingRate,
 * so all of them return the same list shape. Edit and delete call BusinessLogic.ValidateBeforePost
 * first and then WasteBillingRate_VALIDATE. That second step reloads the stored row and enforces
 * the row-version and ownership rules before any change text is built. Edit sends only the columns
 * whose formatted value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Type = System.Type;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WasteBillingRate
        /// <summary>
        /// Looks up one rate by key. The integer is formatted with the invariant culture, so the
        /// SQL text does not depend on the server's current culture. WasteBillingRate_VALIDATE
        /// requires this list to hold exactly one item.
        /// </summary>
        public static async Task<List<WasteBillingRate>> WasteBillingRate(int EntryID)
        {
            var dr = await MyCode.Utils.V("SELECT * FROM [WasteBillingRate] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }
        public static async Task<List<WasteBillingRate>> WasteBillingRateAll()
        {
            // Passes an empty first argument to ALL, with the default page number and page size
            // from MyCode.Utils.
            var dr = await MyCode.Utils.V(Models.WasteBillingRate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }
        public static async Task<List<WasteBillingRate>> WasteBillingRateAll(string rowCount, int pageIndex, int pageSize)
        {
            var dr = await MyCode.Utils.V(Models.WasteBillingRate.ALL(rowCount, pageIndex, pageSize));
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }
        public static async Task<List<WasteBillingRate>> WasteBillingRateAll(string rowCount, string columnName, int columnValue, int pageIndex, int pageSize)
        {
            // The column name is bracket-quoted with every closing bracket doubled, so "a]b"
            // becomes "[a]]b]". The equality test is appended after the text that ALL returns, and
            // the value is formatted with the invariant culture.
            var dr = await MyCode.Utils.V(Models.WasteBillingRate.ALL(rowCount, pageIndex, pageSize) + " WHERE [" + columnName.Replace("]", "]]") + "] = " + columnValue.ToString(CultureInfo.InvariantCulture));
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }
        public static async Task<List<WasteBillingRate>> WasteBillingRateAll(string rowCount, int pageIndex, int pageSize, string strWhere)
        {
            // strWhere is handed to ALL itself rather than appended after it, unlike the
            // column/value overload above.
            var dr = await MyCode.Utils.V(Models.WasteBillingRate.ALL(rowCount, pageIndex, pageSize, strWhere));
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }
        public static async Task<List<WasteBillingRate>> WasteBillingRateSearch(string AddressStreetFk, string PropertyUsageFK, string BillRate)
        {
            int query;
            decimal query2;
            // Each filter must be empty or numeric: the two keys as int and BillRate as decimal.
            // For example, "12" and "" pass, but "12a" throws " must be numeric." before any query
            // runs.
            if (AddressStreetFk.ToLower() != "" && !int.TryParse(AddressStreetFk, out query)) throw new Exception(" must be numeric.");
            if (PropertyUsageFK.ToLower() != "" && !int.TryParse(PropertyUsageFK, out query)) throw new Exception(" must be numeric.");
            // decimal.TryParse uses the current culture, so whether a value such as "1,5" passes
            // depends on the server's culture settings.
            if (BillRate.ToLower() != "" && !decimal.TryParse(BillRate, out query2)) throw new Exception(" must be numeric.");

            // The three filters go to the WasteBillingRate_Search procedure as quoted strings, in
            // the order street, usage, rate.
            var dr = await MyCode.Utils.V("EXEC [WasteBillingRate_Search] '" + AddressStreetFk + "', '" + PropertyUsageFK + "', '" + BillRate + "'");
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }
        #endregion

        #region CRUP Actions
        public static async Task<int> WasteBillingRate_DELETE(WasteBillingRate _WasteBillingRate)
        {
            // If business validation throws, the delete stops before the stored row is even read.
            await BusinessLogic.ValidateBeforePost(_WasteBillingRate, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string strEntryID = "", whereClause = "";
            // Awaited for its checks: it throws when the row is missing, when SysRowVersion is
            // stale, or when the ownership test fails. Any of these stops the delete before M is
            // called.
            WasteBillingRate _WasteBillingRate_Old = await WasteBillingRate_VALIDATE(_WasteBillingRate);
            strEntryID = _WasteBillingRate.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID)) { strEntryID = "NULL"; }

            // The clause is built as " AND [EntryID] = 5". Substring(5) drops the leading " AND "
            // to leave "[EntryID] = 5", and any further AND would become a comma before the text
            // goes to M along with the table name.
            whereClause = whereClause + " AND [EntryID] = " + strEntryID;

            int rowCount = await MyCode.Utils.M("WasteBillingRate", whereClause.Substring(5).Replace("AND", ",")); ;
            return rowCount;
        }

        public static async Task<List<WasteBillingRate>> WasteBillingRate_EDIT(WasteBillingRate _WasteBillingRate)
        {
            await BusinessLogic.ValidateBeforePost(_WasteBillingRate, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string setClause = "", whereClause = "", strNewVal = "", strOldVal = "";
            // This must run before the comparisons. It supplies the stored row each new value is
            // compared with, and it rejects missing or stale records.
            WasteBillingRate _WasteBillingRate_Old = await WasteBillingRate_VALIDATE(_WasteBillingRate);

            // EntryID only goes into the key clause and is never part of the SET list.
            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [EntryID] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.AddressStreetFk.ToString(CultureInfo.InvariantCulture), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.AddressStreetFk.ToString(CultureInfo.InvariantCulture), true);
            // A column is appended as ", [Col] = value" only when the new and stored texts differ.
            // Both sides go through the same formatting and valNull call, so equal values produce
            // equal text.
            if (strNewVal != strOldVal) setClause = setClause + ", [AddressStreetFk] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.PropertyUsageFK.ToString(CultureInfo.InvariantCulture), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.PropertyUsageFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNewVal != strOldVal) setClause = setClause + ", [PropertyUsageFK] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.MaximumOccupants.ToString(), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.MaximumOccupants.ToString(), true);
            if (strNewVal != strOldVal) setClause = setClause + ", [MaximumOccupants] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.BillRate.ToString(CultureInfo.InvariantCulture), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.BillRate.ToString(CultureInfo.InvariantCulture), true);
            if (strNewVal != strOldVal) setClause = setClause + ", [BillRate] = " + strNewVal;

            // Dates pass through ToDateString on both sides before valNull, so a change is judged
            // on the formatted text. A difference that the formatting does not show is not sent.
            strNewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_WasteBillingRate.StartDate));
            strOldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_WasteBillingRate_Old.StartDate));
            if (strNewVal != strOldVal) setClause = setClause + ", [StartDate] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_WasteBillingRate.EndDate));
            strOldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_WasteBillingRate_Old.EndDate));
            if (strNewVal != strOldVal) setClause = setClause + ", [EndDate] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.FrequencyFK.ToString(), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.FrequencyFK.ToString(), true);
            if (strNewVal != strOldVal) setClause = setClause + ", [FrequencyFK] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.UpdatedBy.ToString(), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.UpdatedBy.ToString(), true);
            if (strNewVal != strOldVal) setClause = setClause + ", [UpdatedBy] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_WasteBillingRate.UpdatedOn));
            strOldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_WasteBillingRate_Old.UpdatedOn));
            if (strNewVal != strOldVal) setClause = setClause + ", [UpdatedOn] = " + strNewVal;

            strNewVal = MyCode.Utils.valNull(_WasteBillingRate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOldVal = MyCode.Utils.valNull(_WasteBillingRate_Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNewVal != strOldVal) setClause = setClause + ", [IsDeleted] = " + strNewVal;

            // When no column differs, no statement is sent and the caller gets null rather than an
            // empty list.
            if (setClause == "")
                return null;

            // If only BillRate changed, setClause is ", [BillRate] = v" and Substring(2) yields
            // "[BillRate] = v". The key clause is trimmed the same way as in delete before both go
            // to K.
            var dr = await MyCode.Utils.K("WasteBillingRate", setClause.Substring(2), whereClause.Substring(5).Replace("AND", ","));
            List<WasteBillingRate> records = DTO.WasteBillingRate(dr);
            return records;
        }

        /// <summary>
        /// Returns the stored row when the caller may change it. It throws "Not Found" unless
        /// exactly one row comes back, and throws Constant.ERR_RecordOld when the SysRowVersion
        /// values differ.
        /// </summary>
        private static async Task<WasteBillingRate> WasteBillingRate_VALIDATE(WasteBillingRate _WasteBillingRate)
        {
            #region Validation
            List<WasteBillingRate> recordsCheck = await WasteBillingRate(_WasteBillingRate.EntryID);
            if (recordsCheck == null || recordsCheck.Count != 1)
                throw new Exception("Not Found");
            WasteBillingRate recordOld = recordsCheck[0];

            if (recordOld.SysRowVersion != _WasteBillingRate.SysRowVersion)
                throw new Exception(Constant.ERR_RecordOld);


            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ; a user updating a row they created skips it.
            if (_WasteBillingRate.UpdatedBy != null && recordOld.CreatedBy != null && recordOld.CreatedBy != _WasteBillingRate.UpdatedBy)
            {
                List<Config> Configs = await DTO.Config(Constant.CK_ConfigChild + _WasteBillingRate.UpdatedBy.Value.ToString() + Constant.CK_ConfigChild_Tbl);
                // If any Config rows exist for the updater, the check ends with no further query.
                // Only when there are none is the creator's account examined.
                if (Configs == null || Configs.Count == 0)
                {
                    List<UserData> accounts = await DTO.UserData(Constant.CK_UserData + Sessions.UserEntryID.GetSessionValue() + Constant.CK_UserData_AND + Sessions.SessionID.GetSessionValue() + Constant.CK_UserData_UserID + recordOld.CreatedBy.Value.ToString() + Constant.CK_UserData_Tbl + MyCode.Utils.UserAccessLevel.IsHigherLevelUser.ToString() + Constant.CK_UserData_AND + MyCode.Utils.WebConfigLocations.Payment_Polo.ToString());
                    // If the creator's account is missing, inactive or deleted, no exception is
                    // raised and the stored row is returned.
                    if (accounts != null && accounts.Count > 0 && accounts[0].IsActive == true && accounts[0].IsDeleted == false)
                    {
                        DataTable checkResult = await MyCode.Utils.GetDTAsync(Constant.CK_Table_List + _WasteBillingRate.UpdatedBy.Value.ToString() + Constant.CK_Table_List_AND + recordOld.CreatedBy.Value.ToString() + Constant.CK_Table_List_Tbl, false);
                        // The change is refused when the lookup returns no table, no rows, or a
                        // first cell equal to Constant.CK_Table_Display.
                        if (checkResult == null || checkResult.Rows.Count == 0 || checkResult.Rows[0][0].ToString() == Constant.CK_Table_Display)
                        { throw new Exception(Constant.ERR_TableAccessbality); }
                    }
                }
            }
            return recordOld;
            #endregion
        }
        #endregion
    }
}
