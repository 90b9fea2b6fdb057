/*
 * Reads insurance types by page, id, query or extra condition, deletes one by id, checks whether a
 * change may be applied, and inserts property usages. Every read passes SQL text to Utils.V and
 * maps the reader with DTO.PropertyInsuranceType. The delete here and the Update in the payments
 * file both go through CheckPropertyInsuranceType, which throws on a missing row, a changed
 * SysRowVersion or a refused permission. Writes call BusinessLogic.ValidateBeforePost first, then
 * build SQL fragments and pass them to Utils.M or Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region " Select "

        /// <summary>
        /// Reads the first page of property insurance types.
        /// </summary>
        public static async Task<List<PropertyInsuranceType>> PropertyInsuranceType()
        {
            // Returns only the first page, using Utils' default page number and page size.
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyInsuranceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyInsuranceType(objSqlDataReader);
        }

        /// <summary>
        /// Reads a property insurance type by its EntryID.
        /// </summary>
        public static async Task<List<PropertyInsuranceType>> PropertyInsuranceType(int EntryID)
        {
            // The id is formatted with the invariant culture, so locale settings cannot change the
            // digits in the SQL text.
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2818917) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyInsuranceType(objSqlDataReader);
        }

        /// <summary>
        /// Reads property insurance types matching a query (Q).
        /// </summary>
        public static async Task<List<PropertyInsuranceType>> PropertyInsuranceType(string Q)
        {
            // A query longer than 150 characters is rejected unless, once lowercased, it equals
            // one fixed constant. That same constant serves as the fallback for empty session
            // values and ids further down. A null Q throws at ToLower.
            if (Q.ToLower() != global::A.OTWB.B(1525))
            {
                if (Q.Length > 150) { throw new Exception(global::A.OTWB.B(2682523)); }
            }

            // Q is passed through SingleQuotesExceptNull before it is appended to the fixed query
            // start.
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2819000) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Q));
            return DTO.PropertyInsuranceType(objSqlDataReader);
        }

        /// <summary>
        /// Reads one page of property insurance types matching a query.
        /// </summary>
        public static async Task<List<PropertyInsuranceType>> PropertyInsuranceType(string Q, int Page, int RecordsPerPage)
        {
            // Q, Page and RecordsPerPage go straight to ALL.
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyInsuranceType.ALL(Q, Page, RecordsPerPage));
            return DTO.PropertyInsuranceType(objSqlDataReader);
        }

        /// <summary>
        /// Reads one page of property insurance types matching a query for a view.
        /// </summary>
        public static async Task<List<PropertyInsuranceType>> PropertyInsuranceType(string Q, string View, int Optional1, int Page, int RecordsPerPage)
        {
            // Only View is checked with IsFilterCondition; Optional1 is an int and is appended in
            // invariant form after it.
            if (!IsFilterCondition(View)) throw new Exception("Invalid filter");
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyInsuranceType.ALL(Q, Page, RecordsPerPage) + global::A.OTWB.B(1493668) + View + global::A.OTWB.B(1493675) + Optional1.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyInsuranceType(objSqlDataReader);
        }

        /// <summary>
        /// Reads one page of property insurance types matching a query and an extra condition.
        /// </summary>
        public static async Task<List<PropertyInsuranceType>> PropertyInsuranceType(string Q, int Page, int RecordsPerPage, string Where)
        {
            // Where must pass IsFilterCondition. It is appended right after ALL's output, so it
            // must be text that can follow the paged query.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyInsuranceType.ALL(Q, Page, RecordsPerPage) + Where);
            return DTO.PropertyInsuranceType(objSqlDataReader);
        }

        #endregion

        #region " Post/Put/Delete Table "

        /// <summary>
        /// Deletes the property insurance type identified by its EntryID.
        /// </summary>
        public static async Task<int> DeletePropertyInsuranceType(PropertyInsuranceType C)
        {
            // Validation runs first. The stored-row check then throws before anything is deleted
            // if the row is missing, stale or not editable by C.UpdatedBy.
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string returnValue;
            string DBScriptID;

            returnValue = "";
            DBScriptID = "";

            var Record = await CRUD.CheckPropertyInsuranceType(C);

            DBScriptID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(DBScriptID)) { DBScriptID = global::A.OTWB.B(1525); }
            // The row is selected by EntryID alone. Before the call, the condition loses its first
            // five characters and has one fixed substring replaced.
            returnValue = returnValue + global::A.OTWB.B(1492638) + DBScriptID;

            // Returns the int that Utils.M produces for the delete.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2818862), returnValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Checks that the record exists, has not changed since read and may be changed by the updating user.
        /// </summary>
        private static async Task<PropertyInsuranceType> CheckPropertyInsuranceType(PropertyInsuranceType C)
        {
            // Check if record exists & Also SysRowVersion has not changed since Read
            var objPropertyInsuranceType = await CRUD.PropertyInsuranceType(C.EntryID);
            // Exactly one stored row must exist for C.EntryID; that row is returned on success and
            // serves callers as the comparison baseline.
            if (objPropertyInsuranceType == null || objPropertyInsuranceType.Count != 1) { throw new Exception(global::A.OTWB.B(1492669)); }
            PropertyInsuranceType oldPropertyInsuranceType = objPropertyInsuranceType[0];

            // Check Concurrency
            if (oldPropertyInsuranceType.SysRowVersion != C.SysRowVersion)
            {
                // Thrown when C's SysRowVersion differs from the stored one, meaning the row was
                // written after C was read.
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // Check User Override
            if (C.UpdatedBy.HasValue && oldPropertyInsuranceType.CreatedBy.HasValue && oldPropertyInsuranceType.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A config lookup for the updater comes first; any row returned lets the edit
                // through without checking the creator.
                var UserConfig = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (UserConfig != null && UserConfig.Count > 0)
                {
                    return oldPropertyInsuranceType;
                }
                else
                {
                    // Otherwise the creator's user record is fetched using the session user id and
                    // session id. If it is missing, inactive or deleted, the edit is allowed
                    // without a permission query.
                    var objUserData = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldPropertyInsuranceType.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (objUserData != null && objUserData.Count > 0 && objUserData[0].IsActive && !objUserData[0].IsDeleted)
                    {
                        // The permission query takes the updater id, then the creator id. No rows,
                        // or a first cell equal to a fixed constant, throws. Example: updater 5,
                        // creator 3, no config row and an active creator; if the query returns
                        // that constant, an exception is thrown.
                        var dtQry = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oldPropertyInsuranceType.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (dtQry == null || dtQry.Rows.Count == 0 || dtQry.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        else
                        {
                            dtQry = null;
                        }
                    }

                    objUserData = null;
                }

                UserConfig = null;
            }

            // Reached when the updater is the creator, when either id is null, or when no check
            // refused the edit.
            return oldPropertyInsuranceType;
        }

        /// <summary>
        /// Inserts a property usage and returns the stored row.
        /// </summary>
        public static async Task<List<PropertyUsage>> PostPropertyUsage(PropertyUsage C)
        {
            // Validation runs before any SQL fragment is built; if it throws, nothing is inserted.
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string FN;
            string FW;
            string FV;
            string FVS;
            string FU;

            FN = "";
            FW = "";
            FV = "";
            FVS = "";
            FU = "";

            // For each field, FN collects the column name, FVS the value and FU the assignment.
            // Only PropertyUsageName and ParentFK also go into the condition FW, which Utils.I
            // takes as its last argument.
            FV = ErpWeb.Services.MyCode.Utils.valNull(C.PropertyUsageName); FW += global::A.OTWB.B(2819150) + FV; FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(2819201); FU += global::A.OTWB.B(2819240) + FV;
            // A null MillRate becomes an empty string before valNull. A present one is formatted
            // with the invariant culture, so its decimal separator does not vary by locale.
            FV = ErpWeb.Services.MyCode.Utils.valNull(C.MillRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(2819285); FU += global::A.OTWB.B(2819306) + FV;
            FV = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true); FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(1492285); FU += global::A.OTWB.B(1492308) + FV;
            FV = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn)); FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(1492337); FU += global::A.OTWB.B(1492360) + FV;
            // These three columns get fixed values, not values from C.
            FV = global::A.OTWB.B(1525); FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(1492389); FU += global::A.OTWB.B(1492412) + FV;
            FV = global::A.OTWB.B(1525); FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(1492441); FU += global::A.OTWB.B(1492464) + FV;
            FV = global::A.OTWB.B(1534); FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(1492493); FU += global::A.OTWB.B(1492516) + FV;
            FV = ErpWeb.Services.MyCode.Utils.valNull(C.ParentFK.ToString(), true); FW += global::A.OTWB.B(1515402) + FV; FVS += global::A.OTWB.B(2226) + FV; FN += global::A.OTWB.B(1515435); FU += global::A.OTWB.B(1515456) + FV;

            // FN, FVS and FU lose their first two characters and FW its first five before the
            // call; the inserted rows come back through DTO.PropertyUsage.
            var objSqlDataReader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2819333), FN.Substring(2), FVS.Substring(2), FU.Substring(2), FW.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PropertyUsage(objSqlDataReader);
        }
        #endregion
    }
}
