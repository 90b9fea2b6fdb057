/*
 * Reads HotelManager rows and creates, updates, deletes and reads ParkingLocationSplit rows as
 * static members of the shared CRUD class. The three ParkingLocationSplit write overloads differ
 * only by signature: one argument creates, an added bool updates, and an added int deletes. Each
 * one validates through BusinessLogic.ValidateBeforePost. Update and delete then call
 * GetCurrentParkingLocationSplit, which reloads the row through the parameterized
 * ParkingLocationSplit(int) query and throws on a missing row, a changed SysRowVersion or a
 * refused cross-user edit. SQL text is built by joining strings and sent to Utils I, K, M or V,
 * and rows are mapped by DTO.ParkingLocationSplit or DTO.HotelManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //CRUD is a class that use static method for Create, Retrieve, Update & Delete.

        public static async Task<List<HotelManager>> HotelManager(string searchTerm, string orderBy, int entryID, int skip, int top)
        {
            List<HotelManager> hotelManager = null;
            SqlDataReader DTR = null;

            // The text is ALL's output, a space, orderBy, then " AND A.EntryID = " and the id. For
            // id 12 the query ends in "AND A.EntryID = 12".
            DTR = await Utils.V(ErpWeb.Services.Models.HotelManager.ALL(searchTerm, skip, top) + @" " + orderBy + @" AND A.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            hotelManager = DTO.HotelManager(DTR);


            return hotelManager;
        }

        public static async Task<List<HotelManager>> HotelManager(string searchTerm, int skip, int top)
        {
            List<HotelManager> HM = null;
            SqlDataReader DTR = null;

            // Runs the same ALL query with nothing appended.
            DTR = await Utils.V(ErpWeb.Services.Models.HotelManager.ALL(searchTerm, skip, top));
            HM = DTO.HotelManager(DTR);

            return HM;
        }

        public static async Task<List<HotelManager>> HotelManagerAll(string searchQuery, int pageIndex, int pageSize, string orderBy)
        {
            // orderBy is appended straight after the ALL text, so it must pass IsFilterCondition
            // or "Invalid filter" is thrown.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            List<HotelManager> hotelManagers = null;
            SqlDataReader DTR = null;

            DTR = await Utils.V(ErpWeb.Services.Models.HotelManager.ALL(searchQuery, pageIndex, pageSize) + orderBy);
            hotelManagers = DTO.HotelManager(DTR);

            return hotelManagers;
        }





        //----------ParkingLocationSplit----------



        //create ParkingLocationSplit
        public static async Task<List<ParkingLocationSplit>> ParkingLocationSplit(ParkingLocationSplit PLS)
        {
            // Each column goes into three lists at once: the name in SQLCols, the value in SQLVals
            // and a "column = value" pair in SQLSets. Every entry is led by ", ", and Substring(2)
            // later drops the first separator.
            await BusinessLogic.ValidateBeforePost(PLS, Utils.CrudAction.Create);
            string SQLCols = @"";
            string SQLVals = @"";
            string colData = @"";
            string logVals = @"";
            string SQLSets = @"";
            SqlDataReader DTR = null;

            colData = valNull(PLS.ParkingLocationFK.ToString(), true); logVals = logVals + @", ""ParkingLocationFK"" : " + colData;
            SQLCols = SQLCols + @", ParkingLocationFK";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", ParkingLocationFK = " + colData;

            // A null percentage becomes an empty string before valNull, so valNull is never handed
            // null here.
            colData = valNull(PLS.PercentAttendant?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLCols = SQLCols + @", PercentAttendant";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", PercentAttendant = " + colData;

            colData = valNull(PLS.PercentOwner?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLCols = SQLCols + @", PercentOwner";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", PercentOwner = " + colData;

            colData = valNull(PLS.PercentPlatform?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLCols = SQLCols + @", PercentPlatform";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", PercentPlatform = " + colData;

            colData = valNull(PLS.PercentOthers?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLCols = SQLCols + @", PercentOthers";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", PercentOthers = " + colData;

            colData = valNull(ToDateString(PLS.StartDate)); logVals = logVals + @", ""StartDate"" : " + colData;
            SQLCols = SQLCols + @", StartDate";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", StartDate = " + colData;

            colData = valNull(ToDateString(PLS.EndDate));
            SQLCols = SQLCols + @", EndDate";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", EndDate = " + colData;

            colData = valNull(PLS.CreatedBy.ToString(), true);
            SQLCols = SQLCols + @", CreatedBy";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", CreatedBy = " + colData;

            colData = valNull(ToDateString(PLS.CreatedOn));
            SQLCols = SQLCols + @", CreatedOn";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", CreatedOn = " + colData;

            // UpdatedBy and UpdatedOn are always NULL on a new row.
            colData = @"NULL";
            SQLCols = SQLCols + @", UpdatedBy";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", UpdatedBy = " + colData;

            colData = @"NULL";
            SQLCols = SQLCols + @", UpdatedOn";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", UpdatedOn = " + colData;

            // false.ToString gives "False", which the Replace calls turn into "0". IsDeleted is
            // therefore always 0 here, whatever PLS.IsDeleted holds.
            colData = false.ToString(CultureInfo.InvariantCulture).Replace(@"True", @"1").Replace(@"False", @"0");
            SQLCols = SQLCols + @", IsDeleted";
            SQLVals = SQLVals + @", " + colData;
            SQLSets = SQLSets + @", IsDeleted = " + colData;

            DTR = await Utils.I(@"tbParkingLocationSplit", SQLCols.Substring(2), SQLVals.Substring(2), SQLSets.Substring(2), logVals.Substring(5).Replace(@"""", @"'"));
            return DTO.ParkingLocationSplit(DTR);
        }

        //update ParkingLocationSplit
        public static async Task<List<ParkingLocationSplit>> ParkingLocationSplit(ParkingLocationSplit PLS, bool enforceConstraints)
        {
            // Validation uses the Edit action. The stored row is loaded next, and that load throws
            // before any SQL is built if the row is gone, its version has changed or the
            // cross-user check refuses.
            await BusinessLogic.ValidateBeforePost(PLS, Utils.CrudAction.Edit);
            string SQLVals = "";
            string logVals = "";
            string newVal = "";
            string currentVal = "";
            SqlDataReader DTR = null;
            ParkingLocationSplit PLSCurrent = await CRUD.GetCurrentParkingLocationSplit(PLS);

            // EntryID only keys the row through logVals and never enters the SET list.
            newVal = PLS.EntryID.ToString(CultureInfo.InvariantCulture);
            newVal = valNull(newVal, true);
            logVals = logVals + @", ""EntryID"": " + newVal;

            newVal = valNull(PLS.ParkingLocationFK.ToString(), true);
            currentVal = valNull(PLSCurrent.ParkingLocationFK.ToString(), true);
            // Each column is compared as valNull text, and only differing columns join SQLVals. If
            // only PercentOwner changed, SQLVals holds a single ", PercentOwner = " entry and
            // every other column keeps its stored value.
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", ParkingLocationFK" + " = " + newVal;

            newVal = valNull(PLS.PercentAttendant?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            currentVal = valNull(PLSCurrent.PercentAttendant?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", PercentAttendant" + " = " + newVal;

            newVal = valNull(PLS.PercentOwner?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            currentVal = valNull(PLSCurrent.PercentOwner?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", PercentOwner" + " = " + newVal;

            newVal = valNull(PLS.PercentPlatform?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            currentVal = valNull(PLSCurrent.PercentPlatform?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", PercentPlatform" + " = " + newVal;

            newVal = valNull(PLS.PercentOthers?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            currentVal = valNull(PLSCurrent.PercentOthers?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", PercentOthers" + " = " + newVal;

            newVal = valNull(ToDateString(PLS.StartDate));
            currentVal = valNull(ToDateString(PLSCurrent.StartDate));
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", StartDate" + " = " + newVal;

            newVal = valNull(ToDateString(PLS.EndDate));
            currentVal = valNull(ToDateString(PLSCurrent.EndDate));
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", EndDate" + " = " + newVal;

            newVal = valNull(PLS.UpdatedBy.ToString(), true);
            currentVal = valNull(PLSCurrent.UpdatedBy.ToString(), true);
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", UpdatedBy" + " = " + newVal;

            newVal = valNull(ToDateString(PLS.UpdatedOn));
            currentVal = valNull(ToDateString(PLSCurrent.UpdatedOn));
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", UpdatedOn" + " = " + newVal;

            newVal = valNull(PLS.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentVal = valNull(PLSCurrent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newVal.ToString() != currentVal.ToString()) SQLVals = SQLVals + @", IsDeleted" + " = " + newVal;

            // When nothing changed, K is not called and the result is null rather than an empty
            // list.
            if (SQLVals == "") return null;

            DTR = await Utils.K(@"tbParkingLocationSplit", SQLVals.Substring(2), logVals.Substring(5).Replace(@"""", @"'"));
            return DTO.ParkingLocationSplit(DTR);
        }

        //delete ParkingLocationSplit
        public static async Task<int> ParkingLocationSplit(ParkingLocationSplit PLS, int deleteFlag)
        {
            // Validation uses the Delete action.
            await BusinessLogic.ValidateBeforePost(PLS, Utils.CrudAction.Delete);
            string entryID = "";

            // This is called for its checks, which throw before M runs.
            ParkingLocationSplit PLSCurrent = await CRUD.GetCurrentParkingLocationSplit(PLS);

            entryID = PLS.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = @"NULL";

            string logVals = "";
            logVals = logVals + @", ""EntryID"": " + entryID;

            // Only the EntryID reaches M, inside logVals with double quotes turned into single
            // quotes. The int from M is returned.
            return await Utils.M(@"tbParkingLocationSplit", logVals.Substring(5).Replace(@"""", @"'"));
        }

        private static async Task<ParkingLocationSplit> GetCurrentParkingLocationSplit(ParkingLocationSplit objExisting)
        {
            // Uses the parameterized lookup by EntryID below.
            List<ParkingLocationSplit> PLSCS = await CRUD.ParkingLocationSplit(objExisting.EntryID);

            // Exactly one row must match the EntryID.
            if (PLSCS == null || !(PLSCS.Count == 1)) throw new Exception(@"Error: Client record not found!");

            ParkingLocationSplit PLSC = PLSCS[0];


            // A SysRowVersion that differs from the caller's copy means the row changed after it
            // was read.
            if (!(PLSC.SysRowVersion == objExisting.SysRowVersion)) throw new Exception(@"Concurrent Error. The record has already been updated, please reload record!");

            //User Business Rule
            if (objExisting.UpdatedBy.HasValue && PLSC.CreatedBy.HasValue && PLSC.CreatedBy.Value != objExisting.UpdatedBy.Value)
            {
                // The match strips spaces from ConfigValue and wraps it in commas, then looks for
                // ",id,". For updater 7, "3, 7,9" becomes ",3,7,9," and matches, while "17"
                // becomes ",17," and does not.
                List<Config> Configs = await DTO.Config(@"SELECT * FROM Config WHERE ConfigName = 'UserCreatedBusinessRule' AND ',' + REPLACE(ConfigValue, ' ', '') + ',' LIKE '%," + objExisting.UpdatedBy.Value.ToString() + @",%'");
                if (Configs != null && Configs.Count > 0)
                {
                    // A matching config row allows the change with no further checks.
                    return PLSC;
                }

                // Looks up the creator together with the current session user and session id,
                // passing "NULL" as the second argument of each GetSessionValue call.
                List<UserData> userDatas = await DTO.UserData(@"SELECT TOP 1 (CASE WHEN UserRoleFK = 1 THEN 0 WHEN UserRoleFK is NULL THEN 0 ELSE UserRoleFK END) as UserRole, ISNULL(IsActive,0) AS IsActive, ISNULL(IsDeleted,1) As IsDeleted FROM USERDATA WHERE UserEntryID = " + GetSessionValue(Sessions.UserEntryID, @"NULL") + @" AND UserSessionID = '" + GetSessionValue(Sessions.SessionID, @"NULL") + @"' AND EntryID = " + PLSC.CreatedBy.Value.ToString() + @" AND SessionID = " + 1.ToString() + @" AND SysRowVersion = " + 1.ToString());
                // The permission query runs only when the lookup returns an active user that is
                // not deleted; otherwise the stored row is returned.
                if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive == true && userDatas[0].IsDeleted != true)
                {
                    // ISNULL turns a missing USER_CLSDATA row into a 0 bit, so ISALLOW always has
                    // a value.
                    DataTable DT = await GetDTAsync(@" SELECT ISNULL((SELECT TOP 1 CAST(1 as bit) FROM USER_CLSDATA WHERE EntryID = " + objExisting.UpdatedBy.Value.ToString() + @", " + PLSC.CreatedBy.Value.ToString() + @"), CAST(0 as bit)) AS ISALLOW", false, @"", @"");

                    // Anything other than a true first cell throws, so having no matching row
                    // refuses the edit.
                    if (DT == null || DT.Rows.Count == 0 || !Convert.ToBoolean(DT.Rows[0][0], CultureInfo.InvariantCulture)) throw new Exception(@"Concurrent Error. User Not Allow!");
                    DT = null;
                }
            }

            return PLSC;
        }

        //view ParkingLocationSplit
        public static async Task<List<ParkingLocationSplit>> ParkingLocationSplitView()
        {
            List<ParkingLocationSplit> PLS = null;
            SqlDataReader DTR = null;

            // Uses the model's VIEW query instead of ALL, with no paging or filter arguments.
            DTR = await Utils.V(ErpWeb.Services.Models.ParkingLocationSplit.VIEW());
            PLS = DTO.ParkingLocationSplit(DTR);
            return PLS;
        }


        public static async Task<List<ParkingLocationSplit>> ParkingLocationSplit(int EntryID)
        {
            // Binds EntryID as a SQL parameter. GetCurrentParkingLocationSplit relies on this
            // lookup.
            return DTO.ParkingLocationSplit(await Utils.V("SELECT * FROM tbParkingLocationSplit WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
