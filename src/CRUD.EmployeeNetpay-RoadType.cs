/*
 * Builds SQL text to read Employee-Netpay lists and to create, update, delete and read RoadType
 * rows, hands that text to Utils helpers and maps the results with DTO converters. Each writer
 * first awaits BusinessLogic.ValidateBeforePost. Update and delete then call
 * GetVerifiedOlderVersion, which reloads the stored row through RoadType(int), rejects a
 * SysRowVersion mismatch and, when the updater is not the creator, runs further permission checks.
 * Insert keeps parallel column, value and assignment lists so each field sits at the same position
 * in all of them. Update compares each field's formatted text with the stored record and lists
 * only the fields that changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Create, Read, Update and Delete Business logic help can be a added in this file... 
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Employee + Netpay
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<EmployeeNetpay>> GetEmployeeNetpayAll(string SearchText, string OrderBy, int PageSize, int CategoryID, int ProductID)
        {
            // OrderBy is placed straight into the SQL text, so IsFilterCondition must accept it
            // first; a rejected value throws before any query is built.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Paging always starts at row 0. For example, PageSize 20 ends the text with "OFFSET 0
            // ROWS FETCH NEXT 20 ROWS ONLY". The number is formatted invariantly, so its digits do
            // not depend on the server culture.
            return DTO.EmployeeNetpay(await Utils.V(ErpWeb.Services.Models.EmployeeNetpay.ALL(SearchText, CategoryID, ProductID) + " ORDER BY " + OrderBy + " OFFSET 0 ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }
        /// <summary>
        /// Employee + Netpay
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<EmployeeNetpay>> GetEmployeeNetpayAll(string SearchText, int CategoryID, int ProductID, string Filters)
        {
            // Filters is appended to the text from EmployeeNetpay.ALL with no separator, so any
            // spacing must come from Filters itself or from that text.
            if (!IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            return DTO.EmployeeNetpay(await Utils.V(ErpWeb.Services.Models.EmployeeNetpay.ALL(SearchText, CategoryID, ProductID) + Filters));
        }

        /// <summary>
        /// ACTION=Create VALIDATE=True
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<RoadType>> InsertRoadType(RoadType MyParam)
        {
            //Besiness logic Helper
            await BusinessLogic.ValidateBeforePost(MyParam, Utils.CrudAction.Create);
            //Custom One
            string fieldJoin = "", valueJoinUD = "", fieldUD = "", valueForUnion = "", valueJoin = "";

            // Each field is added to several accumulators in step. fieldJoin gets the column,
            // valueForUnion the value and valueJoin "column=value". Only RoadTypeName also goes
            // into valueJoinUD, so it is the only field in the condition passed last to Utils.I.
            fieldUD = Utils.valNull(MyParam.RoadTypeName);
            valueJoinUD += " AND [RoadTypeName]=" + fieldUD;
            valueForUnion += ", " + fieldUD;
            fieldJoin += ", [RoadTypeName]";
            valueJoin += ", [RoadTypeName]=" + fieldUD;

            // CreatedBy is stored in UD1col and CreatedOn in UD2col. Neither is added to
            // valueJoinUD, so neither takes part in the condition.
            fieldUD = Utils.valNull(MyParam.CreatedBy.ToString(), true);
            valueForUnion += ", " + fieldUD;
            fieldJoin += ", UD1col";
            valueJoin += ", UD1col=" + fieldUD;

            fieldUD = Utils.valNull(Utils.ToDateString(MyParam.CreatedOn));
            valueForUnion += ", " + fieldUD;
            fieldJoin += ", UD2col";
            valueJoin += ", UD2col=" + fieldUD;

            // UD3col and UD4col always receive the literal 1, and UD5col the literal 0, whatever
            // MyParam holds.
            fieldUD = "1";
            valueForUnion += ", " + fieldUD;
            fieldJoin += ", UD3col";
            valueJoin += ", UD3col=" + fieldUD;

            fieldUD = "1";
            valueForUnion += ", " + fieldUD;
            fieldJoin += ", UD4col";
            valueJoin += ", UD4col=" + fieldUD;

            fieldUD = "0";
            valueForUnion += ", " + fieldUD;
            fieldJoin += ", UD5col";
            // In the call below, Substring(2) strips the leading ", " from the three lists and
            // Substring(5) strips the leading " AND " from the condition, so " AND
            // [RoadTypeName]=x" becomes "[RoadTypeName]=x". Any text CAST(N'' AS Numeric(18,n)),
            // with n taken from Config.DecimalFormatEntry, is then replaced by
            // Config.SqlNullForUpdation.
            valueJoin += ", UD5col=" + fieldUD;
            //End of Custom One   
            return DTO.RoadType(await Utils.I("[RoadType]", fieldJoin.Substring(2), valueForUnion.Substring(2), valueJoin.Substring(2), valueJoinUD.Substring(5).Replace("CAST(N'' AS Numeric(18," + Models.Config.DecimalFormatEntry.ToString(CultureInfo.InvariantCulture) + "))", Models.Config.SqlNullForUpdation)));
        }
        /// <summary>
        /// ACTION=Update VALIDATE=True
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<RoadType>> UpdateRoadType(RoadType MyParam)
        {
            //Besiness logic Helper
            await BusinessLogic.ValidateBeforePost(MyParam, Utils.CrudAction.Edit);
            //Custom One
            string fieldWithValue = "", whereCondition = "", fieldUD = "", OldVal = "";

            // The stored record is loaded before any comparison. This call throws for a missing
            // row, a stale SysRowVersion or a denied edit, so no update text is built in those
            // cases.
            RoadType olderVersion = await CRUD.GetVerifiedOlderVersion(MyParam);

            // The key goes only into whereCondition and never into the SET list, so an update
            // cannot change the row id.
            fieldUD = Utils.valNull(MyParam.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereCondition += " AND [RoadTypeID]=" + fieldUD;

            fieldUD = Utils.valNull(MyParam.RoadTypeName);
            OldVal = Utils.valNull(olderVersion.RoadTypeName);
            // A field joins the SET list only when its formatted new text differs from the stored
            // text. An unchanged name adds nothing; a changed name appends ", [RoadTypeName]="
            // followed by the new value.
            if (fieldUD != OldVal) fieldWithValue += ", [RoadTypeName]=" + fieldUD;
            fieldUD = Utils.valNull(MyParam.UpdatedBy.ToString(), true);
            OldVal = Utils.valNull(olderVersion.UpdatedBy.ToString(), true);
            // UpdatedBy is written to UD3col, UpdatedOn to UD4col and IsDeleted to UD5col. These
            // are the same columns that the insert fills with fixed literals.
            if (fieldUD != OldVal) fieldWithValue += ", UD3col=" + fieldUD;
            fieldUD = Utils.valNull(Utils.ToDateString(MyParam.UpdatedOn));
            OldVal = Utils.valNull(Utils.ToDateString(olderVersion.UpdatedOn));
            if (fieldUD != OldVal) fieldWithValue += ", UD4col=" + fieldUD;
            fieldUD = Utils.valNull(MyParam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(olderVersion.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldUD != OldVal) fieldWithValue += ", UD5col=" + fieldUD;

            // When nothing changed, the method returns null rather than an empty list and sends no
            // update, so callers must handle null.
            if (fieldWithValue == "") return null;
            //End of Custom One

            return DTO.RoadType(await Utils.K("[RoadType]", fieldWithValue.Substring(2), whereCondition.Substring(5).Replace("CAST(N'' AS Numeric(18," + Models.Config.DecimalFormatEntry.ToString(CultureInfo.InvariantCulture) + "))", Models.Config.SqlNullForUpdation)));
        }
        /// <summary>
        /// ACTION=Delete VALIDATE=True
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<int> DeleteRoadType(RoadType MyParam)
        {
            //Besiness logic Helper
            await BusinessLogic.ValidateBeforePost(MyParam, Utils.CrudAction.Delete);
            //Custom One

            string whereCondition = "", fieldUD = "";

            // Awaited for its checks: a missing, stale or forbidden row throws before the delete
            // text is sent.
            RoadType olderVersion = await CRUD.GetVerifiedOlderVersion(MyParam);
            fieldUD = MyParam.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(fieldUD)) fieldUD = "1";
            // The condition uses the id alone; for example, EntryID 7 gives "[RoadTypeID]=7" once
            // the leading " AND " is removed.
            whereCondition += " AND [RoadTypeID]=" + fieldUD;
            //End of Custom One

            return await Utils.M("[RoadType]", whereCondition.Substring(5).Replace("CAST(N'' AS Numeric(18," + Models.Config.DecimalFormatEntry.ToString(CultureInfo.InvariantCulture) + "))", Models.Config.SqlNullForUpdation));
        }
        /// <summary>
        /// Loads the stored record, checks that it was not changed meanwhile and that the current user may change it.
        /// </summary>
        /// <returns></returns>
        private static async System.Threading.Tasks.Task<RoadType> GetVerifiedOlderVersion(RoadType MyParam)
        {
            // Reads the row by primary key through RoadType(int). A null result, or any count
            // other than exactly one row, counts as not found.
            List<RoadType> records = await CRUD.RoadType(MyParam.EntryID);
            if (records == null || records.Count != 1) throw new Exception("Record not found.");
            RoadType olderVersion = records[0];
            // The caller must send back the SysRowVersion it read; any difference means the row
            // changed in the meantime, and the method throws.
            if (olderVersion.SysRowVersion != MyParam.SysRowVersion) throw new Exception("Record has been changed by another user.");

            // The extra checks run only when both UpdatedBy and the stored CreatedBy are set and
            // differ. Editing your own row, or a row with no creator, returns the stored record at
            // once.
            if (MyParam.UpdatedBy.HasValue && olderVersion.CreatedBy.HasValue && olderVersion.CreatedBy.Value != MyParam.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + MyParam.UpdatedBy.Value.ToString() + "");
                // Any row that DTO.Config returns for the updater's id allows the edit without the
                // later checks.
                if (configs != null && configs.Count > 0) return olderVersion;

                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "" + Utils.GetSessionValue(Sessions.SessionID, "1") + "" + olderVersion.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // The access query below runs only when the looked-up user row exists, is active
                // and is not deleted; otherwise the stored record is returned unchecked.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + MyParam.UpdatedBy.Value.ToString() + ", " + olderVersion.CreatedBy.Value.ToString() + "", false, "", "");
                    // A null table, no rows, or a first cell of "0" throws; any other first value
                    // allows the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return olderVersion;
        }
        /// <summary>
        /// Get a List of records.
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<RoadType>> RoadType()
        {
            // Uses an empty condition with Utils.PageNumberDefault and Utils.PageSizeDefault, so
            // it returns only the default page.
            return DTO.RoadType(await Utils.V(ErpWeb.Services.Models.RoadType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// To Get a single records based on Primary Key.. 
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<RoadType>> GetRoadType(string RoadTypeID)
        {
            // The id text is passed to BusinessLogic.RoadType to produce the query, whereas
            // RoadType(int) writes its own SELECT.
            return DTO.RoadType(await Utils.V(BusinessLogic.RoadType("" + RoadTypeID + "")));

        }
        /// <summary>
        /// To Get a single records based on Primary key without any additional functionality..
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<RoadType>> RoadType(int RoadTypeID)
        {
            // Uses Utils.ValidateModules.Select as the column list. GetVerifiedOlderVersion
            // depends on this method returning exactly one row for an existing id.
            return DTO.RoadType(await Utils.V("Select " + Utils.ValidateModules.Select + " from [RoadType] where [RoadTypeID]=" + RoadTypeID.ToString(CultureInfo.InvariantCulture)));
        }


    }
}
