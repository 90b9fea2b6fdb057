/*
 * Edits and deletes RequestTemplateProvider rows and reads them singly, as a default page or with
 * extra clauses. PROCEDURE (edit) and PROCEDURE_ALT (delete) both validate the item and then call
 * DTOGet, which reloads the stored row, enforces the SysRowVersion match and checks whether a user
 * other than the creator may change it. The change or delete goes ahead only if none of these
 * steps throws. PROCEDURE compares each editable field of the incoming item with the stored copy
 * and sends only the fields that differ. DTOGet relies on the single-row
 * RequestTemplateProvider(int) read, whose inner joins decide whether a row is found at all.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RequestTemplateProvider>> PROCEDURE(RequestTemplateProvider _RequestTemplateProvider)
        {
            string sChg, sBase, sCur, sOld;
            RequestTemplateProvider curItem;
            System.Data.SqlClient.SqlDataReader dr;

            // Validation comes before the stored row is read, so an invalid item fails before any
            // lookup.
            await BusinessLogic.ValidateBeforePost(_RequestTemplateProvider, Utils.CrudAction.Edit);
            sChg = "";
            sBase = "";
            sCur = "";
            sOld = "";


            // DTOGet throws on a missing row, a row-version mismatch or a refused permission, so
            // past this line curItem holds the current stored state.
            curItem = await DTOGet(_RequestTemplateProvider);


            // sBase carries the key and sChg collects one ", Name:value" entry per changed field;
            // both begin with a separator that is cut off before the call.
            sCur = Utils.valNull(_RequestTemplateProvider.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sBase = sBase + ", EntryID:" + sCur;




            // Each field is rendered through valNull on both the incoming and the stored item and
            // compared as text; only differing fields are added, e.g. a RequestedBy rendered as 5
            // stored and 9 incoming adds ", RequestedBy:9".
            sCur = Utils.valNull(_RequestTemplateProvider.RequestedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sOld = Utils.valNull(curItem.RequestedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (sCur != sOld) sChg += ", RequestedBy:" + sCur;
            sCur = Utils.valNull(_RequestTemplateProvider.RequestTemplateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sOld = Utils.valNull(curItem.RequestTemplateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (sCur != sOld) sChg += ", RequestTemplateFK:" + sCur;
            sCur = Utils.valNull(_RequestTemplateProvider.ProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sOld = Utils.valNull(curItem.ProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (sCur != sOld) sChg += ", ProviderFK:" + sCur;
            sCur = Utils.valNull(Utils.ToDateString(_RequestTemplateProvider.SentToProvider)); sOld = Utils.valNull(Utils.ToDateString(curItem.SentToProvider)); if (sCur != sOld) sChg += ", SentToProvider:" + sCur;
            sCur = Utils.valNull(Utils.ToDateString(_RequestTemplateProvider.AcceptedByProvider)); sOld = Utils.valNull(Utils.ToDateString(curItem.AcceptedByProvider)); if (sCur != sOld) sChg += ", AcceptedByProvider:" + sCur;
            sCur = Utils.valNull(Utils.ToDateString(_RequestTemplateProvider.RequestCompleted)); sOld = Utils.valNull(Utils.ToDateString(curItem.RequestCompleted)); if (sCur != sOld) sChg += ", RequestCompleted:" + sCur;

            // CreatedBy and CreatedOn are not compared, so this edit never sends them.
            sCur = Utils.valNull(_RequestTemplateProvider.UpdatedBy.ToString(), true); sOld = Utils.valNull(curItem.UpdatedBy.ToString(), true); if (sCur != sOld) sChg += ", UpdatedBy:" + sCur;
            sCur = Utils.valNull(Utils.ToDateString(_RequestTemplateProvider.UpdatedOn)); sOld = Utils.valNull(Utils.ToDateString(curItem.UpdatedOn)); if (sCur != sOld) sChg += ", UpdatedOn:" + sCur;





            sCur = Utils.valNull(_RequestTemplateProvider.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); sOld = Utils.valNull(curItem.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (sCur != sOld) sChg += ", IsDeleted:" + sCur;



            // When no field changed, the method returns null and makes no further call.
            if (sChg == "") return null;

            // Substring(2) drops the leading ", " of the change list, turning ", RequestedBy:9,
            // ProviderFK:4" into "RequestedBy:9, ProviderFK:4".
            dr = await Utils.K(@"COURASApp", sChg.Substring(2), sBase.Substring(5).Replace(", ", "','"));
            return DTO.RequestTemplateProvider(dr);
        }

        static async Task<RequestTemplateProvider> DTOGet(RequestTemplateProvider _RequestTemplateProvider)
        {
            RequestTemplateProvider retItem = null;
            List<RequestTemplateProvider> retList = null;

            // Goes through the single-row read, whose inner joins to RequestTemplate and Provider
            // return nothing when either referenced row is missing, and that case also ends in
            // "Record issue".
            retList = await RequestTemplateProvider(_RequestTemplateProvider.EntryID);
            // Exactly one row is required; zero rows or several rows both throw.
            if (retList == null || retList.Count != 1) throw new Exception("Record issue");
            retItem = retList[0];

            // A different SysRowVersion means the row changed after the caller read it, so the
            // edit or delete is refused.
            if (retItem.SysRowVersion != _RequestTemplateProvider.SysRowVersion) throw new Exception("Record has been updated by another user. Please refresh and try again.");
            // The ownership checks apply only when the updater and the creator are both set and
            // differ, so editing one's own record skips them.
            if (_RequestTemplateProvider.UpdatedBy.HasValue && retItem.CreatedBy.HasValue && retItem.CreatedBy.Value != _RequestTemplateProvider.UpdatedBy.Value)
            {
                // Any Config match for the updater returns the stored row at once and bypasses the
                // remaining checks.
                var x = await DTO.Config(@"AND ConfigID=" + _RequestTemplateProvider.UpdatedBy.Value.ToString() + "");
                if (x != null && x.Count > 0) return retItem;

                // The user lookup condition is built from the session's user id and session id,
                // which default to "0" and an empty string, together with the creator's id.
                var x2 = await DTO.UserData(@" AND 0=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" AND ''=" + Utils.GetSessionValue(Sessions.SessionID, "") + @" AND UserOwner=" + retItem.CreatedBy.Value.ToString() + @" AND Enterprise=" + 1.ToString() + @" AND IsActive=" + 1.ToString());
                if (x2 != null && x2.Count > 0 && x2[0].IsActive == true && x2[0].IsDeleted == false)
                {
                    // Only when that user is active and not deleted does this query pair the
                    // updater with an active, undeleted creator sharing the same EnterpriseFK; no
                    // table, no row, or a first cell of "1" throws.
                    var groupOwner = await Utils.GetDTAsync(@"SELECT creat.EnterpriseFK FROM UserData usr INNER JOIN UserData creat ON usr.EnterpriseFK = creat.EnterpriseFK " +
                                @" WHERE usr.EntryID=" + _RequestTemplateProvider.UpdatedBy.Value.ToString() + @" AND creat.EntryID=" + retItem.CreatedBy.Value.ToString() + @" AND creat.IsActive=1 AND creat.IsDeleted=0", false, "", "");
                    if (groupOwner == null || groupOwner.Rows.Count == 0 || groupOwner.Rows[0][0].ToString() == "1") throw new Exception("Permissions issue");
                    groupOwner = null;
                }
                x2 = null;
            }
            return retItem;
        }

        /// <summary>
        /// Delete path: it validates for Delete, and DTOGet then applies the same concurrency and
        /// permission checks as an edit before the key is built.
        /// </summary>
        public static async Task<int> PROCEDURE_ALT(RequestTemplateProvider _RequestTemplateProvider)
        {
            string sBase;
            RequestTemplateProvider dbItem;

            await BusinessLogic.ValidateBeforePost(_RequestTemplateProvider, Utils.CrudAction.Delete);
            sBase = "";

            dbItem = await DTOGet(_RequestTemplateProvider);
            string whereStr = _RequestTemplateProvider.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(whereStr)) whereStr = "1";
            sBase = sBase + ", EntryID:" + whereStr;


            // The int result of this call is returned unchanged to the caller.
            int res = await Utils.M(@"COURASApp", sBase.Substring(5).Replace(", ", "','"));
            return res;
        }

        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider()
        {
            // Reads the default page through RequestTemplateProvider.ALL with an empty filter.
            return DTO.RequestTemplateProvider(await Utils.V(ErpWeb.Services.Models.RequestTemplateProvider.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(int RequestTemplateProviderID)
        {
            // Joins the view to RequestTemplate and Provider to add Title and ProviderName;
            // because these are inner joins, a row whose template or provider is missing drops
            // out.
            return DTO.RequestTemplateProvider(await Utils.V(@"SELECT rtp.*, rt.Title, prov.ProviderName FROM RequestTemplateProviderView rtp " +
                " INNER JOIN RequestTemplate rt on rtp.RequestTemplateFK=rt.EntryID" +
                " INNER JOIN Provider prov on rtp.ProviderFK=prov.EntryID" +
                " WHERE rtp.EntryID=" + RequestTemplateProviderID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(string filterWhereClause, string orderByClause, string RequestTemplateProviderID)
        {

            // Each of the three strings must be empty or parse as an Int32, otherwise "Fix given
            // value!" is thrown; a null argument throws at ToLower.
            if (filterWhereClause.ToLower() != "" && !Int32.TryParse(filterWhereClause, out int i)) throw new Exception("Fix given value!");
            if (orderByClause.ToLower() != "" && !Int32.TryParse(orderByClause, out i)) throw new Exception("Fix given value!");
            if (RequestTemplateProviderID.ToLower() != "" && !Int32.TryParse(RequestTemplateProviderID, out i)) throw new Exception("Fix given value!");

            return DTO.RequestTemplateProvider(await Utils.V(@"SELECT rtp.*, rt.Title, prov.ProviderName FROM RequestTemplateProviderView rtp " +
                " INNER JOIN RequestTemplate rt on rtp.RequestTemplateFK=rt.EntryID" +
                " INNER JOIN Provider prov on rtp.ProviderFK=prov.EntryID" +
                filterWhereClause + " ORDER BY " + orderByClause + "  ROW_NUMBER OVER (order by rtp.EntryID) " + RequestTemplateProviderID));
        }

        
        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(string filterWhereClause, int startRowIndex, int maximumRows)
        {
            // filterWhereClause, startRowIndex and maximumRows are passed unchanged to ALL.
            return DTO.RequestTemplateProvider(await Utils.V(ErpWeb.Services.Models.RequestTemplateProvider.ALL(filterWhereClause, startRowIndex, maximumRows)));
        }
        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(string filterWhereClause, string orderByClause, int columnOrdinal, int startRowIndex, int maximumRows)
        {
            // Only orderByClause is checked with IsFilterCondition, and the ordinal is appended
            // after it, e.g. "rtp.EntryID" and 2 give " ORDER BY rtp.EntryID, 2".
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            return DTO.RequestTemplateProvider(await Utils.V(ErpWeb.Services.Models.RequestTemplateProvider.ALL(filterWhereClause, startRowIndex, maximumRows) + " ORDER BY " + orderByClause + ", " + columnOrdinal.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(string orderByClause, int startRowIndex, int maximumRows, string filterWhereClause)
        {
            // Same as the overload above but without the ordinal; the trailing string parameter is
            // what separates it from the (string, int, int) overload.
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            return DTO.RequestTemplateProvider(await Utils.V(ErpWeb.Services.Models.RequestTemplateProvider.ALL(filterWhereClause, startRowIndex, maximumRows) + " ORDER BY " + orderByClause));
        }
    }

}
