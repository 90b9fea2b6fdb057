/*
 * Reads ProbateAssetsSharesDistribution rows and inserts ProbateAssetsVehicles rows. Each read
 * overload builds query text, passes it to Utils.V, and maps the awaited result with
 * DTO.ProbateAssetsSharesDistribution. Overloads that splice caller text into the query first
 * check it with IsFilterCondition or int.TryParse, and throw before Utils.V is reached.
 * ProbateAssetsSharesDistributionCheck reloads a row through the single-id overload, rejects a
 * stale SysRowVersion, and runs further lookups that can throw when the updater is not the
 * creator. The insert validates through BusinessLogic, builds four parallel text lists column by
 * column, and hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateAssetsSharesDistribution
        /// <summary>
        /// Returns the unfiltered first page. It passes empty sort text with
        /// Utils.PageNumberDefault and Utils.PageSizeDefault to the model's ALL builder.
        /// </summary>
        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution()
        {
            List<ProbateAssetsSharesDistribution> result = DTO.ProbateAssetsSharesDistribution(await Utils.V(Models.ProbateAssetsSharesDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
           
            return result;
        }

        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(Int32 ActionRequest)
        {
            // The id is formatted with the invariant culture so the query text does not vary with
            // the thread culture. ProbateAssetsSharesDistributionCheck uses this overload to
            // reload a single row.
            List<ProbateAssetsSharesDistribution> result = DTO.ProbateAssetsSharesDistribution(await Utils.V(global::A.OTWB.B(2396943) + ActionRequest.ToString(System.Globalization.CultureInfo.InvariantCulture)));

            return result;
        }

        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(string Sorting, string StartIndex)
        {
            if (Sorting.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Sorting, out int ActionRequest)) throw new Exception(global::A.OTWB.B(2397093));
            if (StartIndex.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(StartIndex, out int EntryID2)) throw new Exception(global::A.OTWB.B(2388797));
            List<ProbateAssetsSharesDistribution> result = DTO.ProbateAssetsSharesDistribution(await Utils.V(global::A.OTWB.B(2397196) + Sorting + global::A.OTWB.B(2388292) + StartIndex));

            return result;
        }

        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(string Sorting, Int32 StartIndex, Int32 PageSize)
        {
            // Sorting, StartIndex and PageSize go straight to the model's ALL builder, and the
            // result is mapped without further checks.
            List<ProbateAssetsSharesDistribution> result = DTO.ProbateAssetsSharesDistribution(await Utils.V(Models.ProbateAssetsSharesDistribution.ALL(Sorting, StartIndex, PageSize)));

            return result;
        }

        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(string Sorting, string Filter, Int32 FilterValue, Int32 StartIndex, Int32 PageSize)
        {
            // Only Filter is free text here; FilterValue is an int, so it is appended in invariant
            // form after the filter text.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            List<ProbateAssetsSharesDistribution> result = DTO.ProbateAssetsSharesDistribution(await Utils.V(Models.ProbateAssetsSharesDistribution.ALL(Sorting, StartIndex, PageSize) + global::A.OTWB.B(1493668) + Filter + global::A.OTWB.B(1493675) + FilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));

            return result;
        }

        public static async Task<List<ProbateAssetsSharesDistribution>> ProbateAssetsSharesDistribution(string Sorting, Int32 StartIndex, Int32 PageSize, string Condition)
        {
            // Condition is appended directly after ALL's output with nothing between them, so it
            // has to bring its own leading keyword and spacing.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            List<ProbateAssetsSharesDistribution> result = DTO.ProbateAssetsSharesDistribution(await Utils.V(Models.ProbateAssetsSharesDistribution.ALL(Sorting, StartIndex, PageSize) + Condition));

            return result;
        }

        public static async Task<ProbateAssetsSharesDistribution> ProbateAssetsSharesDistributionCheck(ProbateAssetsSharesDistribution I)
        {
            // The reload must return exactly one row. Zero rows, several rows or a null list all
            // throw.
            List<ProbateAssetsSharesDistribution> _list = await CRUD.ProbateAssetsSharesDistribution(I.EntryID);
            if (_list == null || _list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            ProbateAssetsSharesDistribution ProbateAssetsSharesDistribution = _list[0];
            // A different SysRowVersion means the stored row changed after the caller read it, so
            // the write is refused.
            if (ProbateAssetsSharesDistribution.SysRowVersion != I.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when both UpdatedBy and CreatedBy have values and those
            // values differ. If either is null, or the same user is updating, the stored row is
            // returned at once.
            if (I.UpdatedBy.HasValue && ProbateAssetsSharesDistribution.CreatedBy.HasValue && ProbateAssetsSharesDistribution.CreatedBy.Value != I.UpdatedBy.Value)
            {
                List<Config> cf = await DTO.Config(global::A.OTWB.B(14533) + I.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the updater skips every remaining check.
                if (cf == null || cf.Count == 0)
                {
                    // Session values are read with a fallback when missing. The query asks for one
                    // row through the trailing 1 and 1 arguments.
                    List<UserData> ud = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + ProbateAssetsSharesDistribution.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // Only an active, non-deleted first user leads to the DataTable check. An
                    // empty or inactive result falls through to the return without throwing.
                    if ((ud != null) && (ud.Count > 0) && (ud[0].IsActive) && (!ud[0].IsDeleted))
                    {
                        DataTable resultSet = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + I.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + ProbateAssetsSharesDistribution.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);

                        // Throws when the table is null, has no rows, or its first cell's text
                        // equals the value from global::A.OTWB.B(1534).
                        if ((resultSet == null) || (resultSet.Rows.Count == 0) || (resultSet.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }

            // Returns the stored row, not I, so callers compare against database values.
            return ProbateAssetsSharesDistribution;
        }
        #endregion
        #region ProbateAssetsVehicles
        public static async Task<List<ProbateAssetsVehicles>> ProbateAssetsVehicles(ProbateAssetsVehicles I)
        {
            // Validation runs first with the Create action. If it throws, no text is built and
            // nothing reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(I, Utils.CrudAction.Create);
            // colName collects column names, cols collects values, cols2 collects per-column
            // pieces, and colVal collects a condition from ProbateFK and VehicleFK only.
            string colName = "", colVal = "", val = null, cols = "", cols2 = "";
            val = Utils.valNull((I.ProbateFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true); colVal += global::A.OTWB.B(2013221) + val; cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(2013256); cols2 += global::A.OTWB.B(2013279) + val;
            val = Utils.valNull((I.VehicleFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true); colVal += global::A.OTWB.B(1577094) + val; cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1529957); cols2 += global::A.OTWB.B(1529980) + val;
            // Numeric fields go through valNull with the true flag after invariant formatting.
            // Notes and the CreatedOn date string use the one-argument form.
            val = Utils.valNull((I.CurrentValuation).ToString(System.Globalization.CultureInfo.InvariantCulture), true); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(2389096); cols2 += global::A.OTWB.B(2389133) + val;
            val = Utils.valNull(I.Notes); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1493949); cols2 += global::A.OTWB.B(1493964) + val;
            val = Utils.valNull((I.ProbateAttachmentFK).ToString(), true); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(2387662); cols2 += global::A.OTWB.B(2387705) + val;
            val = Utils.valNull((I.CreatedBy).ToString(), true); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1492285); cols2 += global::A.OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(I.CreatedOn)); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1492337); cols2 += global::A.OTWB.B(1492360) + val;
            // The last three columns get fixed values rather than values from I, so callers cannot
            // set them on insert.
            val = global::A.OTWB.B(1525); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1492389); cols2 += global::A.OTWB.B(1492412) + val;
            val = global::A.OTWB.B(1525); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1492441); cols2 += global::A.OTWB.B(1492464) + val;
            val = global::A.OTWB.B(1534); cols += global::A.OTWB.B(2226) + val; colName += global::A.OTWB.B(1492493); cols2 += global::A.OTWB.B(1492516) + val;

            // Substring(2) and Substring(5) strip a fixed-length lead from each list. This works
            // only because every list gains a piece before the cut, and it throws if a list is
            // shorter than the cut.
            List<ProbateAssetsVehicles> result = DTO.ProbateAssetsVehicles(await Utils.I(global::A.OTWB.B(2397374), colName.Substring(2), cols.Substring(2), cols2.Substring(2), colVal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));

            return result;
        }
        #endregion
    }
}
