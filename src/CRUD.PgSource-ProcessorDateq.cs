/*
 * Reads paged PgSource and ProcessorDateq rows, and creates, edits and deletes ProcessorDateq
 * rows. It builds SQL text, hands it to the Utils query helpers and maps the returned reader
 * through the matching DTO method. Edit and Delete first call ProcessorDateqForChange. That method
 * reloads the stored row by EntryID and throws unless exactly one row is found, its SysRowVersion
 * matches the caller's copy and the creator/updater permission check passes. Every write runs
 * BusinessLogic.ValidateBeforePost before any SQL is built, so a validation failure stops the call
 * with nothing sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends one "column equals integer" condition to the paged base query. The column name
        /// goes into the SQL text verbatim, which is why IsColumnName must accept it first. The
        /// value is formatted with the invariant culture, so its digits and sign do not depend on
        /// the server culture.
        /// </summary>
        public static async Task<List<PgSource>> PgSource(string searchTxt, string fieldName, int fieldValue, int pgNo, int pgItems)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PgSource.ALL(searchTxt, pgNo, pgItems) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));

            var taskPgEmp = DTO.PgSource(dr);

            return taskPgEmp;
        }

        /// <summary>
        /// cFilter is appended straight after the paged base query with no separator added, so it
        /// must pass IsFilterCondition and carry its own leading text.
        /// </summary>
        public static async Task<List<PgSource>> PgSource(string searchTxt, int pgNo, int pgItems, string cFilter)
        {
            if (!IsFilterCondition(cFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PgSource.ALL(searchTxt, pgNo, pgItems) + cFilter);

            var taskPgEmp = DTO.PgSource(dr);

            return taskPgEmp;
        }

        #region ProcessorDateq

        public static async Task<List<ProcessorDateq>> ProcessorDateqCreate(ProcessorDateq oProcessorDateq)
        {
            await BusinessLogic.ValidateBeforePost(oProcessorDateq, Utils.CrudAction.Create);

            // Four builders grow in step: aF holds column names, aV the matching values, aU
            // column-equals-value pairs and aW the match condition. aF and aV must gain entries in
            // the same order, or values land in the wrong columns.
            var aF = ""; var aW = ""; var tVal = ""; var aV = ""; var aU = "";

            // Only ProcessorFK and DateRequestqFK are added to aW, so these two keys alone form
            // the match condition passed to Utils.I.
            tVal =Utils.valNull(oProcessorDateq.ProcessorFK.ToString(CultureInfo.InvariantCulture), true);
            aW = aW + OTWB.B(2290362) + tVal;
            aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(2290401); aU = aU + OTWB.B(2290428) + tVal;

            tVal =Utils.valNull(oProcessorDateq.DateRequestqFK.ToString(CultureInfo.InvariantCulture), true);
            aW = aW + OTWB.B(2290461) + tVal;
            aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(2290506); aU = aU + OTWB.B(2290539) + tVal;

            // QueueLocationFK is written but left out of aW, so rows that differ only in queue
            // location still meet the same condition.
            tVal =Utils.valNull(oProcessorDateq.QueueLocationFK.ToString(CultureInfo.InvariantCulture), true);
            aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(2290578); aU = aU + OTWB.B(2290613) + tVal;

            // The creation audit columns take their values from the object. The three columns
            // after them are filled with fixed constants instead of values from the object.
            tVal =Utils.valNull(oProcessorDateq.CreatedBy.ToString(), true); aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(1492285); aU = aU + OTWB.B(1492308) + tVal;
            tVal =Utils.valNull(Utils.ToDateString(oProcessorDateq.CreatedOn)); aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(1492337); aU = aU + OTWB.B(1492360) + tVal;
            tVal = OTWB.B(1525); aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(1492389); aU = aU + OTWB.B(1492412) + tVal;
            tVal = OTWB.B(1525); aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(1492441); aU = aU + OTWB.B(1492464) + tVal;
            tVal = OTWB.B(1534); aV = aV + OTWB.B(2226) + tVal; aF += OTWB.B(1492493); aU = aU + OTWB.B(1492516) + tVal;

            // Substring drops the separator in front of the first entry of each builder: two
            // characters for the lists and five for the condition. The separator constants used
            // above must keep those lengths.
            var dr = await Utils.I(OTWB.B(2290654), aF.Substring(2), aV.Substring(2), aU.Substring(2), aW.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var lsEmp = DTO.ProcessorDateq(dr);

            return lsEmp;
        }

        public static async Task<List<ProcessorDateq>> ProcessorDateqEdit(ProcessorDateq oProcessorDateq)
        {
            await BusinessLogic.ValidateBeforePost(oProcessorDateq, Utils.CrudAction.Edit);
            var q = ""; var qW = ""; var tVal = ""; var oVal = "";

            #region Validations

            // Runs the existence, row-version and permission checks before anything is compared;
            // any failure throws and no update is sent.
            var tBi = await ProcessorDateqForChange(oProcessorDateq);

            tVal =Utils.valNull(oProcessorDateq.EntryID.ToString(CultureInfo.InvariantCulture), true);
            qW = qW + OTWB.B(1492638) + tVal;

            #endregion

            #region Evaluate Changes

            // Each column is compared as the text valNull produces for the new and the stored
            // value, and only columns whose text differs are added to q. The object's CreatedBy
            // and CreatedOn are not read here, so an edit leaves them as stored.
            tVal =Utils.valNull(oProcessorDateq.ProcessorFK.ToString(CultureInfo.InvariantCulture), true); oVal =Utils.valNull(tBi.ProcessorFK.ToString(CultureInfo.InvariantCulture), true);
            if (tVal != oVal) q = q + OTWB.B(2290428) + tVal;

            tVal =Utils.valNull(oProcessorDateq.DateRequestqFK.ToString(CultureInfo.InvariantCulture), true); oVal =Utils.valNull(tBi.DateRequestqFK.ToString(CultureInfo.InvariantCulture), true);
            if (tVal != oVal) q = q + OTWB.B(2290539) + tVal;

            tVal =Utils.valNull(oProcessorDateq.QueueLocationFK.ToString(CultureInfo.InvariantCulture), true); oVal =Utils.valNull(tBi.QueueLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (tVal != oVal) q = q + OTWB.B(2290613) + tVal;

            tVal =Utils.valNull(oProcessorDateq.UpdatedBy.ToString(), true); oVal =Utils.valNull(tBi.UpdatedBy.ToString(), true);
            if (tVal != oVal) q = q + OTWB.B(1492412) + tVal;

            tVal =Utils.valNull(Utils.ToDateString(oProcessorDateq.UpdatedOn)); oVal =Utils.valNull(Utils.ToDateString(tBi.UpdatedOn));
            if (tVal != oVal) q = q + OTWB.B(1492464) + tVal;

            tVal =Utils.valNull(oProcessorDateq.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oVal =Utils.valNull(tBi.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tVal != oVal) q = q + OTWB.B(1492516) + tVal;


            // When no column differs, the method returns null without touching the database.
            // Callers must treat null as "nothing changed" rather than expect an empty list.
            if (q == "")
                return null;
            #endregion

            // The row is addressed only by the EntryID condition in qW; Utils.K receives the
            // table, the changed pairs and that condition.
            var dr = await Utils.K(OTWB.B(2290654), q.Substring(2), qW.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var lsEmp = DTO.ProcessorDateq(dr);

            return lsEmp;
        }

        public static async Task<int> ProcessorDateqDelete(ProcessorDateq oProcessorDateq)
        {
            await BusinessLogic.ValidateBeforePost(oProcessorDateq, Utils.CrudAction.Delete);

            var qW = ""; var tVal = "";

            // Called for its checks, which throw before the delete is issued when the row is gone,
            // its version has moved or the permission check fails.
            var tBi = await ProcessorDateqForChange(oProcessorDateq);

            tVal = oProcessorDateq.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tVal)) tVal = OTWB.B(1525);
            qW = qW + OTWB.B(1492638) + tVal;

            // The integer from Utils.M is returned as it is.
            var n = await Utils.M(OTWB.B(2290654), qW.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return n;
        }

        /// <summary>
        /// Returns the stored row when the caller's copy is current and the updater may change it.
        /// </summary>
        private static async Task<ProcessorDateq> ProcessorDateqForChange(ProcessorDateq oProcessorDateq)
        {
            var processorDateqO = await ProcessorDateq(oProcessorDateq.EntryID);
            // Exactly one row must come back; zero rows and several rows both throw.
            if (processorDateqO == null || processorDateqO.Count != 1)
                throw new Exception(OTWB.B(1492669));

            var tBi = processorDateqO[0];
            // A SysRowVersion that differs means another write came first. For example, if the
            // caller holds 4 and the stored row has 5, the call throws.
            if (tBi.SysRowVersion != oProcessorDateq.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. When either is missing, or the updater is the creator, the stored row is
            // returned at once.
            if (oProcessorDateq.UpdatedBy.HasValue && tBi.CreatedBy.HasValue && tBi.CreatedBy.Value != oProcessorDateq.UpdatedBy.Value)
            {
                // A non-empty Config result for the updater lets the change through without
                // further checks.
                var lsConfig = await DTO.Config(OTWB.B(14533) + oProcessorDateq.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (lsConfig != null && lsConfig.Count > 0)
                    return tBi;

                // Loads the creator's user data along with the current session's user id and
                // session id. Each session value falls back to a constant when it is absent.
                var lsUser = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + tBi.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted creator leads to the final query; any other user-data
                // result lets the change through.
                if (lsUser != null && lsUser.Count > 0 && lsUser[0].IsActive && !lsUser[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(OTWB.B(1492892) + oProcessorDateq.UpdatedBy.Value.ToString() + OTWB.B(2226) + tBi.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // The first cell of the query on updater and creator decides. A null table, no
                    // rows or a cell equal to OTWB.B(1534) all throw.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }

            return tBi;
        }

        /// <summary>
        /// Returns only the first page at the default page size with an empty search text, not
        /// every row.
        /// </summary>
        public static async Task<List<ProcessorDateq>> ProcessorDateq()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ProcessorDateq.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var lsEmp = DTO.ProcessorDateq(dr);

            return lsEmp;
        }

        #endregion

        public static async Task<List<ProcessorDateq>> ProcessorDateq(int EntryID)
        {
            // EntryID is bound as a SqlParameter rather than placed in the text; an unknown id
            // yields an empty list.
            return DTO.ProcessorDateq(await Utils.V("SELECT * FROM [dbo].[tbProcessorDateq] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
