/*
 * Reads, edits and deletes CacShareholdersMeetingAttendance rows by building SQL text and mapping
 * each reader through DTO.CacShareholdersMeetingAttendance. Q is the shared gate for U and D. It
 * reloads the stored row by EntryID, rejects a stale SysRowVersion and, when someone other than
 * the creator acts, may require a database permission function to agree. U then writes only the
 * columns whose incoming value differs from the stored one, and D deletes by EntryID alone.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region QUERY
        /// <summary>
        /// Returns the stored copy, not mdl itself. It throws NodataMsg unless exactly one row has
        /// mdl.EntryID, and ConcErrMsg if the caller's SysRowVersion no longer matches, so an edit
        /// based on an outdated read fails instead of overwriting newer data.
        /// </summary>
        public static async Task<CacShareholdersMeetingAttendance> Q(CacShareholdersMeetingAttendance mdl)
        {
            try
            {
                List<CacShareholdersMeetingAttendance> mdls = null;
                mdls = await CacShareholdersMeetingAttendance(mdl.EntryID);
                if (mdls == null) throw new Exception(ResourceApiErp.NodataMsg);
                if (mdls.Count != 1) throw new Exception(ResourceApiErp.NodataMsg);

                var mdl2 = mdls[0];

                if (mdl2.SysRowVersion != mdl.SysRowVersion) throw new Exception(ResourceApiErp.ConcErrMsg);

                // The override check runs only when UpdatedBy and CreatedBy are both set and
                // differ. With creator 5 and updater 9 it runs; with updater 5, or with no
                // UpdatedBy, it is skipped.
                if (mdl.UpdatedBy.HasValue && mdl2.CreatedBy.HasValue && mdl2.CreatedBy.Value != mdl.UpdatedBy.Value)
                {
                    // A Config row with Code 'IntactRecord' whose Value equals the updater id
                    // exempts that updater from the checks below.
                    var mdlCfg = await DTO.Config($"WHERE Code='IntactRecord' AND Value='{mdl.UpdatedBy.Value.ToString()}'");
                    if (mdlCfg == null || mdlCfg.Count == 0)
                    {
                        // Looks up the current session's UserData row tied to the creator, with
                        // FormSuppEntryID and PageNo fixed at 1. The session values fall back to
                        // the text null when they are missing.
                        List<UserData> mdlUD = await DTO.UserData($"EntryID={GetSessionValue(Sessions.UserEntryID, "null")} AND SessionID={GetSessionValue(Sessions.SessionID, "null")} " +
                            $"AND MixRegardingPK={mdl2.CreatedBy.Value.ToString()} AND FormSuppEntryID={1.ToString()} AND PageNo={1.ToString()}");
                        // Only an active, undeleted UserData row leads to the permission call. If
                        // no row is found, or the row is inactive or deleted, Q returns without
                        // consulting uFcnPermitUpdate.
                        if (mdlUD != null && mdlUD.Count > 0 && mdlUD[0].IsActive && !mdlUD[0].IsDeleted)
                        {
                            var DT = await GetDTAsync("SELECT dbo.uFcnPermitUpdate(" + mdl.UpdatedBy.Value.ToString() + ",'CacShareholdersMeetingAttendance','" + mdl2.CreatedBy.Value.ToString() + "') AS HasPermit", false, "", "");
                            // The first cell must read exactly 1. A null table, no rows or any
                            // other value throws.
                            if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() != "1")
                                throw new Exception("You don't have permission to override");

                            DT = null;
                        }

                        mdlUD = null;
                    }

                    mdlCfg = null;
                }

                return mdl2;
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        #endregion

        #region PUT
        /// <summary>
        /// Q runs first, so a missing row, a stale version or a refused override aborts the edit
        /// before any update text is sent.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttendance>> U(CacShareholdersMeetingAttendance mdl)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(mdl, CrudAction.Edit);

                string setValues = "", errMsg = "";
                string o1 = "", n1 = "";
                var mdl2 = await Q(mdl);

                // setValues becomes the row filter " AND EntryID=" plus valNull's text, and
                // Substring(5) later drops the leading " AND ". errMsg collects ", Column=value"
                // for each changed column.
                o1 = valNull(mdl.EntryID.ToString(CultureInfo.InvariantCulture), true); setValues += " AND EntryID=" + o1;
                // o1 holds the incoming value and n1 the stored one, and only o1 is written. With
                // ProxyFK stored as 3 and sent as 7, errMsg gains ", ProxyFK=" plus valNull's text
                // for 7. CreatedBy and CreatedOn are never compared, so U cannot change them.
                o1 = valNull(mdl.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture), true);
                n1 = valNull(mdl2.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture), true);
                if (o1 != n1) errMsg += ", CacShareholdersMeetingFK=" + o1;
                o1 = valNull(mdl.CacShareholderFK.ToString(CultureInfo.InvariantCulture), true);
                n1 = valNull(mdl2.CacShareholderFK.ToString(CultureInfo.InvariantCulture), true);
                if (o1 != n1) errMsg += ", CacShareholderFK=" + o1;
                o1 = valNull(mdl.ProxyFK.ToString(), true);
                n1 = valNull(mdl2.ProxyFK.ToString(), true);
                if (o1 != n1) errMsg += ", ProxyFK=" + o1;
                o1 = valNull(mdl.UpdatedBy.ToString(), true);
                n1 = valNull(mdl2.UpdatedBy.ToString(), true);
                if (o1 != n1) errMsg += ", UpdatedBy=" + o1;
                o1 = valNull(ToDateString(mdl.UpdatedOn));
                n1 = valNull(ToDateString(mdl2.UpdatedOn));
                if (o1 != n1) errMsg += ", UpdatedOn=" + o1;
                o1 = valNull(mdl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                n1 = valNull(mdl2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (o1 != n1) errMsg += ", IsDeleted=" + o1;

                // When no column differs, no update is issued and the caller gets null instead of
                // a list.
                if (errMsg == "") return null;

                // Substring(2) strips the first ", ". The Replace turns &quot; in the filter back
                // into double quotes.
                SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.K("CacShareholdersMeetingAttendance", errMsg.Substring(2),
                    setValues.Substring(5).Replace("&quot;", "\""));
                return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        #endregion

        #region DELETE
        public static async Task<int> D(CacShareholdersMeetingAttendance mdl)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(mdl, CrudAction.Delete);

                var setValues = "";
                // Q is awaited for its checks, so a delete needs the same single row, current
                // SysRowVersion and override permission as an edit.
                var mdl2 = await Q(mdl);

                string x = mdl.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(x)) x = "null";
                setValues += " AND EntryID=" + x;

                return await ErpWeb.Services.MyCode.Utils.M
                    ("CacShareholdersMeetingAttendance"
                    , setValues.Substring(5).Replace("&quot;", "\""));
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        #endregion

        #region READS

        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance()
        {
            // Uses an empty filter with the default page number and size, so only that page comes
            // back.
            SqlDataReader sqlDataReader = await
                        GetDataReaderAsync(ErpWeb.Services.Models.CacShareholdersMeetingAttendance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
        }
        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance(int pk)
        {
            // Passes a bare WHERE clause instead of ALL's text. Q relies on this overload and
            // requires exactly one row back.
            SqlDataReader sqlDataReader = await
                        GetDataReaderAsync("WHERE CacShareholdersMeetingAttendance.EntryID=" + pk.ToString(CultureInfo.InvariantCulture));
            return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
        }
        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance(string pk, string pk2)
        {
            // Each argument must be the word null in any letter case, which gives an IS NULL test,
            // or must parse as an int. For example, pk "NULL" and pk2 "12" give
            // CacShareholdersMeetingFK IS NULL AND CacShareholderFK=12.
            if (pk.ToLower() != "null" && !int.TryParse(pk, out int xInt)) throw new Exception("Invalid parameter pk=null or pk<>null");
            if (pk2.ToLower() != "null" && !int.TryParse(pk2, out xInt)) throw new Exception("Invalid parameter pk2=null or pk2<>null");

            SqlDataReader sqlDataReader = await
                        GetDataReaderAsync("WHERE CacShareholdersMeetingAttendance.CacShareholdersMeetingFK" + (pk.ToLower() == "null" ? " IS NULL" : "=" + pk) + " AND CacShareholdersMeetingAttendance.CacShareholderFK" + (pk2.ToLower() == "null" ? " IS NULL" : "=" + pk2));
            return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
        }
        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance
            (string whereClause, int pageNumber, int pageSize)
        {
            SqlDataReader sqlDataReader = await
                        GetDataReaderAsync(ErpWeb.Services.Models.CacShareholdersMeetingAttendance.ALL(whereClause, pageNumber, pageSize));
            return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
        }

        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance
            (string whereClause, string orderBy, int descOption, int pageNumber, int pageSize)
        {
            // orderBy and descOption are appended, space-separated, after ALL's text; orderBy "o"
            // with descOption 1 adds " o 1".
            SqlDataReader sqlDataReader = await
                        GetDataReaderAsync(ErpWeb.Services.Models.CacShareholdersMeetingAttendance.ALL(whereClause, pageNumber, pageSize)
                        + " " + orderBy + " " + descOption.ToString(CultureInfo.InvariantCulture));
            return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
        }

        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance
            (string whereClause, int pageNumber, int pageSize, string orderByClause)
        {
            // The appended clause must pass IsFilterCondition, or the call throws before querying.
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await
                        GetDataReaderAsync(ErpWeb.Services.Models.CacShareholdersMeetingAttendance.ALL(whereClause, pageNumber, pageSize) + orderByClause);
            return DTO.CacShareholdersMeetingAttendance(sqlDataReader);
        }
        #endregion
    }
}
