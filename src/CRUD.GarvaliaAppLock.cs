using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.InvoiceSettlementWht-AddressLocationUsage.cs
        private static string SafeOrderBy(string OrderBy)
        {
            if (string.IsNullOrEmpty(OrderBy)) return OrderBy;
            // Only word characters, whitespace, dots, commas and square brackets pass. Null or
            // empty is returned unchanged.
            if (!Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new Exception("Invalid sort order.");
            return OrderBy;
        }
        #endif
        protected async static Task<int> DeleteGarvaliaAppLock(GarvaliaAppLock el)
        {
            await BusinessLogic.ValidateBeforePost(el, Utils.CrudAction.Delete);
            string err = "";
            string rTmp = "";
            // Before deleting, this confirms that exactly one record exists, that its row version
            // matches and that the user may change it.
            await CheckGarvaliaAppLock(el);
            rTmp = el.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(rTmp)) rTmp = OTWB.B(1525);
            err += OTWB.B(1492638) + rTmp;
            int erpRes = await Utils.M(OTWB.B(2281147), err.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return erpRes;
        }
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock()
        {
            // Uses an empty search key and returns the first page of 25 rows.
            SqlDataReader rsm = await Utils.V(ErpWeb.Services.Models.GarvaliaAppLock.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<GarvaliaAppLock> lClass = DTO.GarvaliaAppLock(rsm);
            return lClass;
        }
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock(int EntryID)
        {
            SqlDataReader rsm = await Utils.V(OTWB.B(2281180) + EntryID.ToString(CultureInfo.InvariantCulture));
            List<GarvaliaAppLock> lClass = DTO.GarvaliaAppLock(rsm);
            return lClass;
        }
        protected async static Task<List<GarvaliaAppLock>> EditGarvaliaAppLock(GarvaliaAppLock el)
        {
            await BusinessLogic.ValidateBeforePost(el, Utils.CrudAction.Edit);
            string cUpdBit = "";
            string cUpd = "";
            string erpNew = "";
            string erpOld = "";
            //
            GarvaliaAppLock rO = await CheckGarvaliaAppLock(el);
            //
            erpNew = valNull(el.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key always goes into the condition part, kept apart from the changed fields.
            cUpd += OTWB.B(1492638) + erpNew;
            //
            erpOld = rO.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture);
            erpOld = valNull(erpOld, true);
            erpNew = valNull(el.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            // Only fields whose invariant-culture text differs from the stored row are sent, so
            // untouched columns keep their stored values.
            if (erpOld != erpNew) cUpdBit += OTWB.B(2281033) + erpNew; //päivitetykö
            //
            erpOld = rO.GarvaliaAppFK.ToString(CultureInfo.InvariantCulture);
            erpOld = valNull(erpOld, true);
            erpNew = valNull(el.GarvaliaAppFK.ToString(CultureInfo.InvariantCulture), true);
            if (erpOld != erpNew) cUpdBit += OTWB.B(2281120) + erpNew; //päivitetykö
            //
            erpOld = valNull(ToDateString(rO.DateStopped));
            erpNew = valNull(ToDateString(el.DateStopped));
            if (erpOld != erpNew) cUpdBit += OTWB.B(1494709) + erpNew; //päivitetykö
            //
            erpOld = valNull(rO.UpdatedBy.ToString(), true);
            erpNew = valNull(el.UpdatedBy.ToString(), true);
            if (erpOld != erpNew) cUpdBit += OTWB.B(1492412) + erpNew; //päivitetykö
            //
            erpOld = valNull(ToDateString(rO.UpdatedOn));
            erpNew = valNull(ToDateString(el.UpdatedOn));
            if (erpOld != erpNew) cUpdBit += OTWB.B(1492464) + erpNew; //päivitetykö
            //
            erpOld = valNull(rO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            erpNew = valNull(el.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (erpOld != erpNew) cUpdBit += OTWB.B(1492516) + erpNew; //päivitetykö
            //
            if (cUpdBit == "") return null;
            // The Substring cuts drop leading characters from the first field fragment and from
            // the key part. They assume each fragment starts with at least that many characters.
            SqlDataReader sql = await Utils.K(OTWB.B(2281147), cUpdBit.Substring(2), cUpd.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            List<GarvaliaAppLock> lClass = DTO.GarvaliaAppLock(sql);
            return lClass;
        }
        private static async Task<GarvaliaAppLock> CheckGarvaliaAppLock(GarvaliaAppLock el)
        {
            List<GarvaliaAppLock> lst = await CRUD.GarvaliaAppLock(el.EntryID);
            // Zero matches and several matches are both treated as not found.
            if (lst == null || lst.Count != 1) throw new Exception(OTWB.B(1492669));
            GarvaliaAppLock oi = lst[0];
            // A differing row version means the record changed after the caller read it, so the
            // edit or delete is refused rather than overwriting newer data.
            if (oi.SysRowVersion != el.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The ownership check runs only when both the editing user and the creator are known
            // and they differ. If either is null, the change passes.
            if (el.UpdatedBy.HasValue && oi.CreatedBy.HasValue)
            {
                if (oi.CreatedBy.Value != el.UpdatedBy.Value)
                {
                    List<Config> cA = await DTO.Config(OTWB.B(14533) + el.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    // The user lookup and rights query run only when the config lookup returns
                    // null.
                    if (cA == null || cA.Count == 0)
                    {
                        List<UserData> cAA = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + oi.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                        // The rights query runs only for an active, non-deleted user. Any other
                        // lookup result lets the change through.
                        if (cAA != null && cAA.Count > 0 && cAA[0].IsActive && !cAA[0].IsDeleted)
                        {
                            DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + el.UpdatedBy.Value.ToString() + OTWB.B(2226) + oi.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                            // No row, or a first cell equal to the refusal value, means the user
                            // may not change records created by that creator.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                            dt = null;
                        }
                        cAA = null;
                    }
                    cA = null;
                }
            }
            return oi;
        }
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock(string EntryID, string SearchKey)
        {
            // Each argument must equal the placeholder text or parse as an integer before it goes
            // into the query.
            if (EntryID.ToLower() != OTWB.B(1525) && !int.TryParse(EntryID, out int myTstInt)) throw new Exception(OTWB.B(2281287));
            if (SearchKey.ToLower() != OTWB.B(1525) && !int.TryParse(SearchKey, out myTstInt)) throw new Exception(OTWB.B(2281370));
            SqlDataReader sql = await Utils.V(OTWB.B(2281447) + EntryID + OTWB.B(2281066) + SearchKey);
            var rc = DTO.GarvaliaAppLock(sql);
            return rc;
        }
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock(string SearchKey, int RowsPerPage, int Page)
        {
            SqlDataReader sql = await Utils.V(ErpWeb.Services.Models.GarvaliaAppLock.ALL(SearchKey, Page, RowsPerPage));
            var rc = DTO.GarvaliaAppLock(sql);
            return rc;
        }
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock(string SearchKey, string OrderBy, int Page, int SearchDev, int SearchApp)
        {
            SqlDataReader sql = await Utils.V(ErpWeb.Services.Models.GarvaliaAppLock.ALL(SearchKey, SearchDev, SearchApp) + OTWB.B(1493668) + SafeOrderBy(OrderBy) + OTWB.B(1493675) + Page.ToString(CultureInfo.InvariantCulture));
            var rc = DTO.GarvaliaAppLock(sql);
            return rc;
        }
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock(string SearchKey, int RowsPerPage, int Page, string OrderBy)
        {
            SqlDataReader sql = await Utils.V(ErpWeb.Services.Models.GarvaliaAppLock.ALL(SearchKey, Page, RowsPerPage) + SafeOrderBy(OrderBy));
            var rc = DTO.GarvaliaAppLock(sql);
            return rc;
        }
    }
}
