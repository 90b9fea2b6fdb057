/*
 * Reads, inserts, updates and deletes PowerGenerator rows, and reads paged JobVehicleMtce rows, by
 * assembling query text from fragments returned by global::A.OTWB.B and handing it to MyCode.Utils
 * helpers whose readers DTO turns into lists. Create, Edit and Delete each call
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call VerifyOld, which reloads the
 * stored row by EntryID, checks SysRowVersion and runs a permission check when a different user
 * edits. Edit diffs the incoming object against that stored copy so only changed columns are sent,
 * and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends restSql verbatim after the query that JobVehicleMtce.ALL builds for the
        /// generation ID and limits, so any trailing clause must be complete text; an empty restSql
        /// leaves the ALL query unchanged.
        /// </summary>
        public async Task<List<JobVehicleMtce>> SelectByGenerationAsync(string scheduleGenerationID, int minLimit, int maxLimit, string restSql)
        {
            string post = ErpWeb.Services.Models.JobVehicleMtce.ALL(scheduleGenerationID, minLimit, maxLimit) + restSql;
            var reader = await MyCode.Utils.V(post);
            return DTO.JobVehicleMtce(reader);
        }

        public async Task<List<JobVehicleMtce>> SelectByFilterAsync(string scheduleGenerationID, string filterColumn, int filterValue, int minLimit, int maxLimit)
        {
            // Only names accepted by IsColumnName reach the query text; anything else throws
            // ArgumentException before any database call. The value is formatted with the
            // invariant culture, so 1500 is appended as 1500 with no group separator.
            if (!IsColumnName(filterColumn)) throw new ArgumentException("Invalid column name.", nameof(filterColumn));
            string post = ErpWeb.Services.Models.JobVehicleMtce.ALL(scheduleGenerationID, minLimit, maxLimit) + global::A.OTWB.B(1493668) + filterColumn + global::A.OTWB.B(1493675) + filterValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var reader = await MyCode.Utils.V(post);
            return DTO.JobVehicleMtce(reader);
        }

        /// <summary>
        /// Builds four parallel strings in one pass over the fields. fields gets each value behind
        /// the B(2226) fragment, key gets one fragment per column, values gets a per-column
        /// fragment followed by the value, and sqlCommand collects only GeneratorName. All four go
        /// to MyCode.Utils.I, and the returned reader is mapped by DTO.PowerGenerator.
        /// </summary>
        async public Task<List<PowerGenerator>> Create(PowerGenerator oPowerGenerator)
        {
            await BusinessLogic.ValidateBeforePost(oPowerGenerator, MyCode.Utils.CrudAction.Create);
            string key = "";
            string sqlCommand = "";
            string val = "";
            string fields = "";
            string values = "";
            // valNull is called without the second argument for text and dates and with true for
            // numbers. Edit uses the same pairing, so Create and Edit format a given column
            // identically.
            val = MyCode.Utils.valNull(oPowerGenerator.GeneratorName);
            sqlCommand = sqlCommand + global::A.OTWB.B(2134438) + val;
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(2134481);
            values = values + global::A.OTWB.B(2134512) + val;
            // The invariant culture keeps number formatting independent of the server culture.
            val = MyCode.Utils.valNull(oPowerGenerator.KvaRating.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(2134549);
            values = values + global::A.OTWB.B(2134572) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.FuelTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(2130023);
            values = values + global::A.OTWB.B(2130048) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.GoodsReceivedNotesFK.ToString(), true);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(1781468);
            values = values + global::A.OTWB.B(1781513) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.CreatedBy.ToString(), true);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(1492285);
            values = values + global::A.OTWB.B(1492308) + val;
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oPowerGenerator.CreatedOn));
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(1492337);
            values = values + global::A.OTWB.B(1492360) + val;
            // The last three columns take fixed constants rather than values from oPowerGenerator.
            // Edit uses the same fragment IDs (1492412, 1492464, 1492516) for UpdatedBy, UpdatedOn
            // and IsDeleted, so a new row starts with those set from B(1525), B(1525) and B(1534).
            val = global::A.OTWB.B(1525);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(1492389);
            values = values + global::A.OTWB.B(1492412) + val;
            val = global::A.OTWB.B(1525);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(1492441);
            values = values + global::A.OTWB.B(1492464) + val;
            val = global::A.OTWB.B(1534);
            fields = fields + global::A.OTWB.B(2226) + val;
            key = key + global::A.OTWB.B(1492493);
            values = values + global::A.OTWB.B(1492516) + val;
            // Substring(2) and Substring(5) cut the leading characters of the first fragment in
            // each string before the call. The Replace is applied only to the sqlCommand argument.
            var dr = await MyCode.Utils.I(global::A.OTWB.B(2134601), key.Substring(2), fields.Substring(2), values.Substring(2), sqlCommand.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PowerGenerator(dr);
        }
        /// <summary>
        /// Loads the stored row through VerifyOld, then appends a fragment only for columns whose
        /// valNull text differs from the stored one. For example, if only KvaRating changes from
        /// 100 to 125, key holds just the B(2134572) fragment with the text for 125, and that is
        /// sent to MyCode.Utils.K together with the EntryID condition.
        /// </summary>
        async public Task<List<PowerGenerator>> Edit(PowerGenerator oPowerGenerator)
        {
            await BusinessLogic.ValidateBeforePost(oPowerGenerator, MyCode.Utils.CrudAction.Edit);
            string key = "";
            var oPowerGeneratorOld = await VerifyOld(oPowerGenerator);
            string wClause = "";
            // The condition is keyed on the incoming EntryID, which VerifyOld has already matched
            // to exactly one stored row.
            string val = MyCode.Utils.valNull(oPowerGenerator.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            wClause = wClause + global::A.OTWB.B(1492638) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.GeneratorName);
            var old = MyCode.Utils.valNull(oPowerGeneratorOld.GeneratorName);
            if (val != old) key = key + global::A.OTWB.B(2134512) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.KvaRating.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            old = MyCode.Utils.valNull(oPowerGeneratorOld.KvaRating.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != old) key = key + global::A.OTWB.B(2134572) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.FuelTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            old = MyCode.Utils.valNull(oPowerGeneratorOld.FuelTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != old) key = key + global::A.OTWB.B(2130048) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.GoodsReceivedNotesFK.ToString(), true);
            old = MyCode.Utils.valNull(oPowerGeneratorOld.GoodsReceivedNotesFK.ToString(), true);
            if (val != old) key = key + global::A.OTWB.B(1781513) + val;
            // Of the audit fields, only UpdatedBy and UpdatedOn are compared. CreatedBy and
            // CreatedOn are never sent by Edit, so they keep the values written by Create.
            val = MyCode.Utils.valNull(oPowerGenerator.UpdatedBy.ToString(), true);
            old = MyCode.Utils.valNull(oPowerGeneratorOld.UpdatedBy.ToString(), true);
            if (val != old) key = key + global::A.OTWB.B(1492412) + val;
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oPowerGenerator.UpdatedOn));
            old = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oPowerGeneratorOld.UpdatedOn));
            if (val != old) key = key + global::A.OTWB.B(1492464) + val;
            val = MyCode.Utils.valNull(oPowerGenerator.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            old = MyCode.Utils.valNull(oPowerGeneratorOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != old) key = key + global::A.OTWB.B(1492516) + val;
            // With no changed column the method returns null instead of a list and makes no update
            // call, so callers must handle null.
            if (key == "") return null;
            var dr = await MyCode.Utils.K(global::A.OTWB.B(2134601), key.Substring(2), wClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PowerGenerator(dr);
        }
        /// <summary>
        /// VerifyOld runs for its checks: a missing row, a stale SysRowVersion or a refused
        /// permission throws before MyCode.Utils.M is reached. The int result is whatever M
        /// returns.
        /// </summary>
        async public Task<int> Delete(PowerGenerator oPowerGenerator)
        {
            await BusinessLogic.ValidateBeforePost(oPowerGenerator, MyCode.Utils.CrudAction.Delete);
            string wClause = "";
            var oPowerGeneratorOld = await VerifyOld(oPowerGenerator);
            string val = oPowerGenerator.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = global::A.OTWB.B(1525);
            wClause = wClause + global::A.OTWB.B(1492638) + val;
            return await MyCode.Utils.M(global::A.OTWB.B(2134601), wClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Reads only the page given by MyCode.Utils.PageNumberDefault and PageSizeDefault, with an
        /// empty filter.
        /// </summary>
        public static async Task<List<PowerGenerator>> PowerGenerator()
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PowerGenerator.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PowerGenerator(dr);
        }

        /// <summary>
        /// Shared guard for Edit and Delete. It throws unless EntryID finds exactly one row and
        /// that row's SysRowVersion equals the caller's, so an out-of-date copy is rejected. When
        /// UpdatedBy is set and differs from the stored CreatedBy, any Config row for UpdatedBy
        /// skips the remaining checks. Otherwise, if the creator's user record is active and not
        /// deleted, GetDTAsync must return a row whose first cell is not B(1534), or the method
        /// throws. If UpdatedBy or CreatedBy is null, or the two are equal, only the first two
        /// checks apply.
        /// </summary>
        public static async Task<PowerGenerator> VerifyOld(PowerGenerator oPowerGenerator)
        {
            var list = await PowerGenerator(oPowerGenerator.EntryID);
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            PowerGenerator oPowerGeneratorOld = list[0];
            if (!(oPowerGeneratorOld.SysRowVersion == oPowerGenerator.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            List<Config> cfgCheck;
            if (oPowerGenerator.UpdatedBy.HasValue && oPowerGeneratorOld.CreatedBy.HasValue
            && oPowerGeneratorOld.CreatedBy.Value != oPowerGenerator.UpdatedBy.Value)
            {
                cfgCheck = await DTO.Config(global::A.OTWB.B(14533) + oPowerGenerator.UpdatedBy.Value + global::A.OTWB.B(14705));
                if (cfgCheck == null || cfgCheck.Count == 0)
                {
                    // The user lookup filters on the session's UserEntryID and SessionID plus the
                    // stored CreatedBy. When it finds no active, undeleted user, the permission
                    // query is skipped and the stored row is returned.
                    var users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(393186) + oPowerGeneratorOld.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // UpdatedBy and CreatedBy are joined into one query. The edit is refused
                        // when that query returns no row or its first cell reads as B(1534).
                        var loggedUser = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + oPowerGenerator.UpdatedBy.Value + global::A.OTWB.B(2226) + oPowerGeneratorOld.CreatedBy.Value + global::A.OTWB.B(1492969));
                        if (!(loggedUser != null && loggedUser.Rows.Count != 0) || loggedUser.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new System.Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return oPowerGeneratorOld;
        }
    }
}
