/*
 * Covers collection trends and data change requests. UpdateCollectionTrend reloads the stored
 * trend through the parameterised EntryID lookup at the end of the class, repeats the version and
 * ownership checks of GetBeforeSave and returns the stored row. The Get methods build select text,
 * and the two DataChangeRequestInsert writers build insert and update text. Almost every SQL piece
 * and error message here is the result of an OTWB.B call, so the strings are assembled around
 * those results rather than from literals.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored trend for item.EntryID after the same kind of checks GetBeforeSave
        /// makes for attachment types; nothing is written here.
        /// </summary>
        public static async Task<CollectionTrend> UpdateCollectionTrend(CollectionTrend item)
        {
            List<CollectionTrend> list;
            CollectionTrend old;
            list = await CollectionTrend(item.EntryID);
            // Any count other than one aborts; UpdateDataChangeRequestInsert throws the same
            // OTWB.B message in this case.
            if (list == null || list.Count != 1) throw new System.Exception(OTWB.B(1492669));
            old = list[0];
            // A SysRowVersion differing from the stored one means the row was saved after item was
            // read, so the change is refused.
            if (old.SysRowVersion != item.SysRowVersion) throw new System.Exception(OTWB.B(1492740));
            // Ownership checks run only when both users are known and differ; a config row for the
            // updater ends them with success.
            if (item.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config == null || config.Count == 0)
                {
                    // With no config row, the session user is looked up. Only an active,
                    // non-deleted result leads to the permission check below; an empty result lets
                    // the method return the stored row.
                    List<UserData> userDatas = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + old.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && !userDatas[0].IsDeleted)
                    {
                        DataTable dtRep = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + old.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // No table, no rows, or a first cell equal to OTWB.B(1534) refuses the
                        // change.
                        if (dtRep == null || dtRep.Rows.Count == 0 || dtRep.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new System.Exception(OTWB.B(1492988));
                        }
                        dtRep = null;
                    }
                }
            }
            return old;
        }
        /// <summary>
        /// Default page through CollectionTrend.ALL with empty criteria.
        /// </summary>
        public static async Task<List<CollectionTrend>> GetCollectionTrendAll()
        {
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.CollectionTrend.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CollectionTrend(rdr);
        }
        /// <summary>
        /// EntryID is appended as invariant-culture text; CollectionTrend(int) at the end of the
        /// class passes the ID as a SqlParameter instead.
        /// </summary>
        public static async Task<List<CollectionTrend>> GetCollectionTrendSingle(int EntryID)
        {
            SqlDataReader rdr = await MyCode.Utils.V(OTWB.B(2402493) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CollectionTrend(rdr);
        }
        /// <summary>
        /// Each argument is checked only when, lowercased, it differs from OTWB.B(1525). The two
        /// date texts are capped at 50 characters, and the three day counts must parse as int. The
        /// dates go in through SingleQuotesExceptNull, while the day counts are concatenated as
        /// given, which is why they are parsed first.
        /// </summary>
        public static async Task<List<CollectionTrend>> GetCollectionTrendSearch(string CollectionScheduleDate, string AsAtDate, string TasksCollectedDays, string CollectedAmountDays, string CollectionAmountDays)
        {
            SqlDataReader rdr;
            if (CollectionScheduleDate.ToLower() != OTWB.B(1525) && CollectionScheduleDate.Length > 50) throw new System.Exception(OTWB.B(2402610));
            if (AsAtDate.ToLower() != OTWB.B(1525) && AsAtDate.Length > 50) throw new System.Exception(OTWB.B(2402717));
            if (TasksCollectedDays.ToLower() != OTWB.B(1525) && !int.TryParse(TasksCollectedDays, out _)) throw new System.Exception(OTWB.B(2381820));
            if (CollectedAmountDays.ToLower() != OTWB.B(1525) && !int.TryParse(CollectedAmountDays, out _)) throw new System.Exception(OTWB.B(2381891));
            if (CollectionAmountDays.ToLower() != OTWB.B(1525) && !int.TryParse(CollectionAmountDays, out _)) throw new System.Exception(OTWB.B(2402824));
            rdr = await MyCode.Utils.V(OTWB.B(2402905) + SingleQuotesExceptNull(CollectionScheduleDate) + OTWB.B(2402220) + SingleQuotesExceptNull(AsAtDate) + OTWB.B(1635938) + TasksCollectedDays + OTWB.B(1636479) + CollectedAmountDays + OTWB.B(2402357) + CollectionAmountDays);
            return DTO.CollectionTrend(rdr);
        }
        /// <summary>
        /// criteria, top and Where go to ALL in that order.
        /// </summary>
        public static async Task<List<CollectionTrend>> GetCollectionTrendTop(string criteria, int top, int Where)
        {
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.CollectionTrend.ALL(criteria, top, Where));
            return DTO.CollectionTrend(rdr);
        }
        /// <summary>
        /// OrderByClause is placed between two OTWB.B fragments, with Offset as invariant-culture
        /// text at the end. A clause IsFilterCondition refuses throws "Invalid filter" before any
        /// query.
        /// </summary>
        public static async Task<List<CollectionTrend>> GetCollectionTrendTopOrderBy(string criteria, string OrderByClause, int Offset, int top, int Where)
        {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.CollectionTrend.ALL(criteria, top, Where) + OTWB.B(1493668) + OrderByClause + OTWB.B(1493675) + Offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CollectionTrend(rdr);
        }
        /// <summary>
        /// WhereClause is appended directly after ALL's text once IsFilterCondition accepts it, so
        /// it must supply its own leading separator.
        /// </summary>
        public static async Task<List<CollectionTrend>> GetCollectionTrendWhere(string criteria, int top, int Where, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.CollectionTrend.ALL(criteria, top, Where) + WhereClause);
            return DTO.CollectionTrend(rdr);
        }
        /// <summary>
        /// Builds the insert in four accumulators. val gets a column fragment and cv a value per
        /// field in the same order, criteria gets a pair fragment, and cn gets criteria from
        /// ObjectsFK and Eid only. Eid uses ?., so a null Eid hands null to valNull. The last three
        /// values are fixed OTWB.B fragments rather than taken from item.
        /// </summary>
        public static async Task<List<DataChangeRequestInsert>> InsertDataChangeRequestInsert(DataChangeRequestInsert item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
            string cn = "", val = "", cv = "", criteria = "", fld;
            fld = MyCode.Utils.valNull(item.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            cn = cn + OTWB.B(1734394) + fld;
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1612355);
            criteria = criteria + OTWB.B(1612378) + fld;
            fld = MyCode.Utils.valNull(item.Eid?.ToString(CultureInfo.InvariantCulture), true);
            cn = cn + OTWB.B(1982371) + fld;
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1612407);
            criteria = criteria + OTWB.B(1612418) + fld;
            fld = MyCode.Utils.valNull(item.ReviewedBy.ToString(), true);
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1493893);
            criteria = criteria + OTWB.B(1493918) + fld;
            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.ReviewedOn));
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1867437);
            criteria = criteria + OTWB.B(1867462) + fld;
            fld = MyCode.Utils.valNull(item.ApprovedBy.ToString(), true);
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1556826);
            criteria = criteria + OTWB.B(1556851) + fld;
            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.ApprovedOn));
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1867493);
            criteria = criteria + OTWB.B(1867518) + fld;
            fld = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1492285);
            criteria = criteria + OTWB.B(1492308) + fld;
            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1492337);
            criteria = criteria + OTWB.B(1492360) + fld;
            fld = OTWB.B(1525);
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1492389);
            criteria = criteria + OTWB.B(1492412) + fld;
            fld = OTWB.B(1525);
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1492441);
            criteria = criteria + OTWB.B(1492464) + fld;
            fld = OTWB.B(1534);
            cv = cv + OTWB.B(2226) + fld;
            val += OTWB.B(1492493);
            criteria = criteria + OTWB.B(1492516) + fld;
            // Each Substring cuts the leading separator that the first fragment of its accumulator
            // brings. The criteria then pass through a Replace between two OTWB.B values before
            // reaching Utils.I.
            SqlDataReader rdr = await MyCode.Utils.I(OTWB.B(2403024), val.Substring(2), cv.Substring(2), criteria.Substring(2), cn.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.DataChangeRequestInsert(rdr);
        }
        /// <summary>
        /// Every field is written here, not only changed ones, and the row-version check runs
        /// before ValidateBeforePost. A count other than one or a differing SysRowVersion throws
        /// the same messages as UpdateCollectionTrend.
        /// </summary>
        public static async Task<List<DataChangeRequestInsert>> UpdateDataChangeRequestInsert(DataChangeRequestInsert item)
        {
            List<DataChangeRequestInsert> list = await DataChangeRequestInsert(item.EntryID);
            DataChangeRequestInsert old;
            if (list == null || list.Count != 1) throw new System.Exception(OTWB.B(1492669));
            old = list[0];
            if (old.SysRowVersion != item.SysRowVersion) throw new System.Exception(OTWB.B(1492740));
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Update);
            string setClause = "", fld;
            fld = MyCode.Utils.valNull(item.ObjectsFK.ToString(CultureInfo.InvariantCulture));
            setClause = setClause + OTWB.B(2481887) + fld;
            fld = MyCode.Utils.valNull(item.Eid?.ToString(CultureInfo.InvariantCulture));
            setClause = setClause + OTWB.B(1493142) + fld;
            fld = MyCode.Utils.valNull(item.ReviewedBy.ToString());
            setClause = setClause + OTWB.B(1493414) + fld;
            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.ReviewedOn));
            setClause = setClause + OTWB.B(1868166) + fld;
            fld = MyCode.Utils.valNull(item.ApprovedBy.ToString());
            setClause = setClause + OTWB.B(1557101) + fld;
            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.ApprovedOn));
            setClause = setClause + OTWB.B(1868222) + fld;
            fld = MyCode.Utils.valNull(item.CreatedBy.ToString());
            setClause = setClause + OTWB.B(1492785) + fld;
            fld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            setClause = setClause + OTWB.B(1492813) + fld;
            fld = OTWB.B(1525);
            setClause = setClause + OTWB.B(1492860) + fld;
            fld = OTWB.B(1525);
            setClause = setClause + OTWB.B(1493115) + fld;
            fld = OTWB.B(2403220);
            setClause = setClause + OTWB.B(1493414) + fld;
            // Utils.U gets an OTWB.B fragment followed by the invariant-culture EntryID, then the
            // set clause with its first two characters removed.
            SqlDataReader rdr = await MyCode.Utils.U(OTWB.B(1493432) + item.EntryID.ToString(CultureInfo.InvariantCulture), setClause.Substring(2));
            return DTO.DataChangeRequestInsert(rdr);
        }

        public static async Task<List<CollectionTrend>> CollectionTrend(int EntryID)
        {
            return DTO.CollectionTrend(await Utils.V("SELECT * FROM [dbo].[tbCollectionTrend] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
