/*
 * Reads BilledPropertyClass rows through overloads that all map through DTO.BilledPropertyClass
 * via the reader overload, checks a stored row before an update, and inserts and updates
 * BilledPropertyCustomer rows. Most SQL fragments come from OTWB.B with numeric arguments.
 * BilledPropertyCheckBeforePut and BilledPropertyPut run the same sequence: load a
 * BilledPropertyClass by EntryID through the int overload, require exactly one row and an equal
 * SysRowVersion, then run Config, UserData and DataTable lookups when a different user updates.
 * BilledPropertyPut then builds and runs its own SqlCommand and returns the object it was given.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region BilledProperty

        /// <summary>
        /// Has no await, so it completes synchronously. Every other read overload passes its reader
        /// through here.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass(SqlDataReader dr)
        {
            return DTO.BilledPropertyClass(dr);
        }
        /// <summary>
        /// Uses an empty filter with the default page number and size. The catch rethrows with
        /// throw;, so the exception and its stack pass through unchanged, as in the overloads
        /// below.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass()
        {
            try
            {
                return await BilledPropertyClass(await Utils.V(ErpWeb.Services.Models.BilledPropertyClass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass(string customerFK)
        {
            try
            {
                // Throws when customerFK is longer than 150 characters, unless its lowercase form
                // equals OTWB.B(1525). A null customerFK fails at ToLower.
                if (customerFK.ToLower() != OTWB.B(1525) && customerFK.Length > 150)
                {
                    throw new Exception(OTWB.B(2572733));
                }
                // customerFK is wrapped by Utils.SingleQuotesExceptNull before it is appended.
                return await BilledPropertyClass(await Utils.V(OTWB.B(2572875) + Utils.SingleQuotesExceptNull(customerFK)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass(int entryID)
        {
            try
            {
                // The update check below requires this lookup by EntryID to return exactly one
                // row.
                return await BilledPropertyClass(await Utils.V(OTWB.B(2572654) + entryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass(string search, int swhere, int limit)
        {
            try
            {
                return await BilledPropertyClass(await Utils.V(ErpWeb.Services.Models.BilledPropertyClass.ALL(search, swhere, limit)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass(string search, string where, int whereValue, int swhere, int limit)
        {
            // where must pass IsFilterCondition before it is joined between two OTWB fragments,
            // followed by whereValue in invariant format.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            try
            {
                return await BilledPropertyClass(await Utils.V(ErpWeb.Services.Models.BilledPropertyClass.ALL(search, swhere, limit) + OTWB.B(1493668) + where + OTWB.B(1493675) + whereValue.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async System.Threading.Tasks.Task<List<BilledPropertyClass>> BilledPropertyClass(string search, int swhere, int limit, string storedProcedure)
        {
            // After validation, storedProcedure is appended directly to the ALL query as a suffix.
            if (!IsFilterCondition(storedProcedure)) throw new Exception("Invalid filter");
            try
            {
                return await BilledPropertyClass(await Utils.V(ErpWeb.Services.Models.BilledPropertyClass.ALL(search, swhere, limit) + storedProcedure));
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the stored row for bp.EntryID or throws. A row count other than one, or a
        /// different SysRowVersion, throws first. When UpdatedBy and the stored CreatedBy both have
        /// values and differ, a non-empty Config result skips further checks. Otherwise an active,
        /// non-deleted UserData row leads to a DataTable lookup keyed by the updater and creator
        /// IDs.
        /// </summary>
        public static async System.Threading.Tasks.Task<BilledPropertyClass> BilledPropertyCheckBeforePut(BilledPropertyClass bp)
        {
            List<BilledPropertyClass> bps = await BilledPropertyClass(bp.EntryID);
            if (bps == null || bps.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }

            BilledPropertyClass bo = bps[0];

            if (bo.SysRowVersion != bp.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }

            if (bp.UpdatedBy.HasValue && bo.CreatedBy.HasValue && bo.CreatedBy.Value != bp.UpdatedBy.Value)
            {
                List<Config> canOverrideChecks = await DTO.Config(OTWB.B(14533) + bp.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (canOverrideChecks == null || canOverrideChecks.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + bo.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + bp.UpdatedBy.Value.ToString() + OTWB.B(2226) + bo.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");

                        // Throws when the table is null or empty, or when its first value equals
                        // OTWB.B(1534). Any other value lets bo be returned.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }

            return bo;
        }

        /// <summary>
        /// Inserts a customer link. Matched against Utils.I's argument order, val collects columns,
        /// createdBy collects values, createdOnUTC collects SET pieces and what collects the WHERE
        /// key.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BilledPropertyCustomer>> BilledPropertyPost(BilledPropertyCustomer bp)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(bp, Utils.CrudAction.Create);

                string what = "", val = "", createdBy = "", createdOnUTC = "";
                string val1;
                // Only BilledPropertyFK, CustomerFK and DateStarted are added to what, so these
                // three fields form the key condition. DateStopped and later fields are not part
                // of it.
                val1 = Utils.valNull(bp.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true); what += OTWB.B(1564743) + val1; createdBy += OTWB.B(2226) + val1; val += OTWB.B(1564792); createdOnUTC += OTWB.B(1564829) + val1;
                val1 = Utils.valNull(bp.CustomerFK.ToString(CultureInfo.InvariantCulture), true); what += OTWB.B(1540242) + val1; createdBy += OTWB.B(2226) + val1; val += OTWB.B(1498183); createdOnUTC += OTWB.B(1498208) + val1;
                val1 = Utils.valNull(Utils.ToDateString(bp.DateStarted));
                what += OTWB.B(1494544) + val1; createdBy += OTWB.B(2226) + val1; val += OTWB.B(1494583); createdOnUTC += OTWB.B(1494610) + val1;
                val1 = Utils.valNull(Utils.ToDateString(bp.DateStopped));
                createdBy += OTWB.B(2226) + val1; val += OTWB.B(1494682); createdOnUTC += OTWB.B(1494709) + val1;
                val1 = Utils.valNull(bp.CreatedBy.ToString(), true);
                createdBy += OTWB.B(2226) + val1; val += OTWB.B(1492285); createdOnUTC += OTWB.B(1492308) + val1;
                val1 = Utils.valNull(Utils.ToDateString(bp.CreatedOn));
                createdBy += OTWB.B(2226) + val1; val += OTWB.B(1492337); createdOnUTC += OTWB.B(1492360) + val1;
                // The last three values are fixed, OTWB.B(1525) twice and then OTWB.B(1534),
                // whatever bp holds.
                val1 = OTWB.B(1525);
                createdBy += OTWB.B(2226) + val1; val += OTWB.B(1492389); createdOnUTC += OTWB.B(1492412) + val1;
                val1 = OTWB.B(1525);
                createdBy += OTWB.B(2226) + val1; val += OTWB.B(1492441); createdOnUTC += OTWB.B(1492464) + val1;
                val1 = OTWB.B(1534);
                createdBy += OTWB.B(2226) + val1; val += OTWB.B(1492493); createdOnUTC += OTWB.B(1492516) + val1;

                // Substring(2) and Substring(5) remove the leading separator of the first piece in
                // each list, so the first fragments appended must start with separators of those
                // lengths.
                return DTO.BilledPropertyCustomer(await Utils.I(OTWB.B(2573033), val.Substring(2), createdBy.Substring(2), createdOnUTC.Substring(2), what.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Repeats the stored-row and rights check inline, loading a BilledPropertyClass by
        /// bp.EntryID. It then builds its own update command instead of going through Utils.I or
        /// Utils.K.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BilledPropertyCustomer>> BilledPropertyPut(BilledPropertyCustomer bp)
        {
            try
            {
                List<BilledPropertyClass> bps = await BilledPropertyClass(bp.EntryID);
                if (bps == null || bps.Count != 1)
                {
                    throw new Exception(OTWB.B(1492669));
                }

                BilledPropertyClass bo = bps[0];

                if (bo.SysRowVersion != bp.SysRowVersion)
                {
                    throw new Exception(OTWB.B(1492740));
                }

                if (bp.UpdatedBy.HasValue && bo.CreatedBy.HasValue && bo.CreatedBy.Value != bp.UpdatedBy.Value)
                {
                    List<Config> canOverrideChecks = await DTO.Config(OTWB.B(14533) + bp.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    if (canOverrideChecks == null || canOverrideChecks.Count == 0)
                    {
                        List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + bo.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                        {
                            DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + bp.UpdatedBy.Value.ToString() + OTWB.B(2226) + bo.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");

                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                            {
                                throw new Exception(OTWB.B(1492988));
                            }
                        }
                    }
                }

                string set = "", val = "", criteria, val1;

                // The command text starts with an OTWB fragment and the EntryID. SET pieces,
                // criteria and the row version are added at the next CommandText step.
                SqlCommand com = new SqlCommand(OTWB.B(2573148) + bp.EntryID.ToString(CultureInfo.InvariantCulture) + OTWB.B(1493115));

                criteria = OTWB.B(1493122);


                // Only DateStopped, UpdatedBy, UpdatedOn and three fixed values go into set. The
                // other fields of bp are not written by this update.
                val1 = Utils.valNull(Utils.ToDateString(bp.DateStopped));
                set += OTWB.B(1493167) + val1; val += OTWB.B(1493179) + val1;

                val1 = Utils.valNull(bp.UpdatedBy.ToString(), true);
                set += OTWB.B(1493188) + val1; val += OTWB.B(1493201) + val1;

                val1 = Utils.valNull(Utils.ToDateString(bp.UpdatedOn));
                set += OTWB.B(1493210) + val1; val += OTWB.B(1493223) + val1;

                val1 = OTWB.B(1525);
                set += OTWB.B(1493232) + val1; val += OTWB.B(1493244) + val1;

                val1 = OTWB.B(1525);
                set += OTWB.B(1493253) + val1; val += OTWB.B(1493265) + val1;

                val1 = OTWB.B(1534);
                set += OTWB.B(1493274) + val1; val += OTWB.B(1493307) + val1;

                // A new SqlConnection is created from the connection string on every call.
                com.Connection = new SqlConnection(await Utils.GetSqlConnectionStringAsync());
                com.CommandType = CommandType.Text;
                // Substring(3) drops the first three characters of set. After criteria, the text
                // of bp.SysRowVersion, converted through SqlBinary.ToString(), is appended between
                // two OTWB fragments.
                com.CommandText += set.Substring(3) + criteria + OTWB.B(1493370) + new System.Data.SqlTypes.SqlBinary(bp.SysRowVersion).ToString() + OTWB.B(1493395);
                await Utils.VSPAsync(com);

                // Returns bp itself rather than a re-read row, so the caller gets its own values,
                // including the SysRowVersion it sent.
                return new List<BilledPropertyCustomer> { bp };
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
