/*
 * Reads and edits SkypeTopic rows, concatenating the results of global::A.OTWB.B calls with
 * argument values to form the SQL passed to Utils.V, Utils.K and Utils.M. Edit delegates to
 * Save_Data, which validates the entity, runs SkypeTopicOldById for the row-version and permission
 * checks, and then sends only the changed columns. Delete_Data follows the same
 * validate-then-check order before deleting by EntryID. The paged reads start from SkypeTopic.ALL
 * and may add sort or suffix text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SkypeTopic>> SkypeTopic()
        {
            #region "SQL Query"
            string SQLQry = ErpWeb.Services.Models.SkypeTopic.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);//no filter, first page, 25 rows
            #endregion
            return DTO.SkypeTopic(await MyCode.Utils.V(SQLQry));

        }

        /// <summary>
        /// A filter longer than 250 characters throws unless its lower-case form equals the B(1525)
        /// result. Active and Deleted must either equal that result or parse as int. effectedRows
        /// only receives the parse output.
        /// </summary>
        public static async Task<List<SkypeTopic>> ByFilter(string filter, string Active, string Deleted)
        {
            #region validation

            int effectedRows = 0;

            if (filter.ToLower() != global::A.OTWB.B(1525) &&  filter.Length > 250 )
            {
                throw new Exception(global::A.OTWB.B(2845667));
            }

            if (Active.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Active, out effectedRows))
            {
                throw new Exception(global::A.OTWB.B(2845780));
            }

            if (Deleted.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Deleted, out effectedRows))
            {
                throw new Exception(global::A.OTWB.B(2845859));
            }

            #endregion
            #region "SQL Query"
            // Only filter goes through SingleQuotesExceptNull; Active and Deleted are concatenated
            // as given after passing the checks above.
            var SQLQry = global::A.OTWB.B(2845950) + Utils.SingleQuotesExceptNull(filter) + global::A.OTWB.B(2845261) + Active + global::A.OTWB.B(2845348) + Deleted;
            #endregion
            return DTO.SkypeTopic(await MyCode.Utils.V(SQLQry));

        }

        public static async Task<List<SkypeTopic>> PAGED(string filter, int currentPage, int limit)
        {
            return DTO.SkypeTopic(await MyCode.Utils.V(ErpWeb.Services.Models.SkypeTopic.ALL(filter, currentPage, limit)));

        }

        /// <summary>
        /// The regex accepts empty text, an optional "order by", and comma-separated names made of
        /// word characters, dots and brackets, each with an optional asc or desc. For example,
        /// "order by [TopicName] desc, EntryID" passes and "Name;drop" throws. A null or empty
        /// sortColumn skips the check.
        /// </summary>
        public static async Task<List<SkypeTopic>> PAGED(string filter, string sortColumn, int sortOrder, int currentPage, int limit)
        {
            if (!string.IsNullOrEmpty(sortColumn) && !Regex.IsMatch(sortColumn, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid sort column.", "sortColumn");
            }

            #region "SQL Query"
            string SQLQry = ErpWeb.Services.Models.SkypeTopic.ALL(filter, currentPage, limit) + global::A.OTWB.B(1493668) + sortColumn + global::A.OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture);
            #endregion
            return DTO.SkypeTopic(await MyCode.Utils.V(SQLQry));

        }

        /// <summary>
        /// Gets a page of rows with an additional clause appended to the query.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="currentPage"></param>
        /// <param name="limit"></param>
        /// <param name="sqlSuffix"></param>
        /// <returns></returns>
        public static async Task<List<SkypeTopic>> PAGED(string filter, int currentPage, int limit, string sqlSuffix)
        {
            #region "SQL Query"
            // sqlSuffix is appended verbatim after ALL's output, with nothing inserted between
            // them.
            string SQLQry = ErpWeb.Services.Models.SkypeTopic.ALL(filter, currentPage, limit) + sqlSuffix;
            #endregion
            return DTO.SkypeTopic(await MyCode.Utils.V(SQLQry));

        }

        /// <summary>
        /// Loads the stored row for NewData.EntryID and returns it once it passes the checks;
        /// otherwise it throws. A SysRowVersion mismatch throws. When UpdatedBy and CreatedBy are
        /// both set and differ, the same config, user and staff sequence as Retrieve decides
        /// whether the edit is allowed.
        /// </summary>
        private static async Task<SkypeTopic> SkypeTopicOldById(SkypeTopic NewData)
        {
            List <SkypeTopic> lstOldData = await SkypeTopic(NewData.EntryID);

            if (lstOldData != null && lstOldData.Count == 1)
            {
                SkypeTopic OldData = lstOldData[0];

                if (OldData.SysRowVersion != NewData.SysRowVersion)
                {
                    throw new Exception(global::A.OTWB.B(1492740));
                }

                if (NewData.UpdatedBy != null && OldData.CreatedBy != null && OldData.CreatedBy != NewData.UpdatedBy)
                {
                    List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + NewData.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                    // Any Config row for the editor returns the stored row without the user and
                    // staff queries.
                    if (lstConfig != null && lstConfig.Count > 0)
                    {
                        return OldData;
                    }

                    List<UserData> lstUD = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldData.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                    // The DataTable check runs only when the first user row is active and not
                    // deleted.
                    if (lstUD != null && lstUD.Count > 0 && lstUD[0].IsActive && !lstUD[0].IsDeleted)
                    {
                        DataTable dTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + NewData.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldData.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                        // Throws when the query returns no rows or its first value matches the
                        // B(1534) result.
                        if (dTable == null || dTable.Rows.Count == 0 || dTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dTable = null;
                    }

                    lstConfig = null;
                    lstUD = null;
                }

                return OldData;
            }

            // Reached only when the lookup returned null, zero rows or more than one row.
            throw new Exception(global::A.OTWB.B(1492669));
        }

        public static async Task<List<SkypeTopic>> SkypeTopic(int Entryid)
        {
            string SQLQry = global::A.OTWB.B(2845560) + Entryid.ToString(CultureInfo.InvariantCulture);
            return DTO.SkypeTopic(await MyCode.Utils.V(SQLQry));

        }

        /// <summary>
        /// Validates the entity and runs SkypeTopicOldById before deleting, so a stale or
        /// unpermitted entity throws before Utils.M runs. The method returns Utils.M's integer
        /// result.
        /// </summary>
        private static async Task<Int32> Delete_Data(SkypeTopic BusEntity)
        {
            string SqlUpd = "";
            string RecEntryID = "";
            await BusinessLogic.ValidateBeforePost(BusEntity, Utils.CrudAction.Delete);

            SkypeTopic OldData = await SkypeTopicOldById(BusEntity);
            RecEntryID = BusEntity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RecEntryID)) RecEntryID = global::A.OTWB.B(1525);
            SqlUpd = SqlUpd + global::A.OTWB.B(1492638) + RecEntryID;

            // Substring(5) removes the first five characters of the condition text before the
            // replacement is applied.
            return await Utils.M(global::A.OTWB.B(2845527), SqlUpd.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

        }

        public static async Task<List<SkypeTopic>> Edit(SkypeTopic BusEntity)
        {
            return await Save_Data(BusEntity);

        }

        /// <summary>
        /// TraceNewVal holds the EntryID match condition, and SqlUpd collects only the columns
        /// whose formatted value differs from the stored row. Returns null when nothing changed,
        /// without calling Utils.K.
        /// </summary>
        private async static Task<List<SkypeTopic>> Save_Data(SkypeTopic BusEntity)
        {
            string SqlUpd = "";
            string FldVal = "";
            string OldFldVal = "";
            string TraceNewVal = "";

            await BusinessLogic.ValidateBeforePost(BusEntity, Utils.CrudAction.Edit);

            SkypeTopic OldData = await SkypeTopicOldById(BusEntity);

            FldVal = Utils.valNull(BusEntity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            TraceNewVal = TraceNewVal + global::A.OTWB.B(1492638) + FldVal;
            FldVal = Utils.valNull(BusEntity.TopicName);
            OldFldVal = Utils.valNull(OldData.TopicName);
            // Comparison is on valNull output, so a value that formats the same as the stored one
            // does not count as a change.
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(2613370) + FldVal;
            }

            FldVal = Utils.valNull(BusEntity.StartedBy.ToString(CultureInfo.InvariantCulture), true);
            OldFldVal = Utils.valNull(OldData.StartedBy.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(2845319) + FldVal;
            }
            FldVal = Utils.valNull(Utils.ToDateString(BusEntity.DateStarted));
            OldFldVal = Utils.valNull(Utils.ToDateString(OldData.DateStarted));
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(1494610) + FldVal;
            }
            FldVal = Utils.valNull(BusEntity.ConversationsID.ToString(CultureInfo.InvariantCulture), true);
            OldFldVal = Utils.valNull(OldData.ConversationsID.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(2845430) + FldVal;
            }

            FldVal = Utils.valNull(BusEntity.IsExternal.ToString(CultureInfo.InvariantCulture), true);
            OldFldVal = Utils.valNull(OldData.IsExternal.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(2845496) + FldVal;
            }

            // CreatedBy and CreatedOn are never compared here, so an edit cannot change them.
            FldVal = Utils.valNull(BusEntity.UpdatedBy.ToString(), true);
            OldFldVal = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(1492412) + FldVal;
            }

            FldVal = Utils.valNull(Utils.ToDateString(BusEntity.UpdatedOn));
            OldFldVal = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(1492464) + FldVal;
            }

            FldVal = Utils.valNull(BusEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldFldVal = Utils.valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FldVal != OldFldVal)
            {
                SqlUpd = SqlUpd + global::A.OTWB.B(1492516) + FldVal;
            }

            if (SqlUpd == "") return null;


            // Substring(2) and Substring(5) trim the leading separator from the set list and the
            // condition. SqlUpd is non-empty here because of the check above.
            List<SkypeTopic> lst = DTO.SkypeTopic(await Utils.K(global::A.OTWB.B(2845527), SqlUpd.Substring(2), TraceNewVal.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return lst;

        }
    }
}
