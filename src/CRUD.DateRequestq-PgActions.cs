/*
 * Provides the DateRequestq search overloads and create, edit and delete for PgActions rows. The
 * searches build on DateRequestq.ALL or the DateRequestsGet procedure. PgActionEdit and
 * PgActionDelete first validate and then call the PgActions(PgActions) overload. That overload
 * reloads the row by EntryID, enforces a row-version match and an ownership rule, and returns the
 * stored copy that Edit compares against. Edit returns null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument must either equal Utils.globalv1 after lowercasing or parse, orderType as
        /// a DateTime and providor as an int. A failure throws before the query text is built.
        /// </summary>
        public static async Task<List<DateRequestq>> GetDateRequests(string orderType, string providor)
        {
            if (orderType.ToLower() != Utils.globalv1 && !DateTime.TryParse(orderType, out DateTime orderTypeId))
            {
                throw new Exception("orderType pass not in standerd");
            }
            if (providor.ToLower() != Utils.globalv1 && !int.TryParse(providor, out int providorId))
            {
                throw new Exception("providorId pass not in standerd");
            }
            // orderType is placed inside single quotes while providor is spliced in bare.
            var sqry = "EXEC DateRequestsGet '" + orderType + "', " + providor;

            var rslt = DTO.DateRequestq(await Utils.V(sqry));
            return rslt;
        }

        public static async Task<List<DateRequestq>> GetDateRequests(string orderType, int orderTypeId, int providorId)
        {
            // The three values go straight to DateRequestq.ALL, which builds the whole query.
            var sqry = Models.DateRequestq.ALL(orderType, orderTypeId, providorId);

            var rslt = DTO.DateRequestq(await Utils.V(sqry));
            return rslt;
        }

        public static async Task<List<DateRequestq>> GetDateRequests(string orderType, string returnDateQryPart, int returnDateValue
                , int orderTypeId, int providorId)
        {
            // returnDateQryPart names the compared expression and must pass IsFilterCondition. The
            // int value follows "=" in the invariant culture, so part "Status" with value 2
            // appends " AND Status=2".
            if (!IsFilterCondition(returnDateQryPart)) throw new Exception("Invalid filter");
            var sqry = Models.DateRequestq.ALL(orderType, orderTypeId, providorId)
                + " AND " + returnDateQryPart
                + "=" + returnDateValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

            var rslt = DTO.DateRequestq(await Utils.V(sqry));
            return rslt;
        }

        public static async Task<List<DateRequestq>> GetDateRequests(string orderType, int orderTypeId, int providorId
            , string params2)
        {
            // params2 is appended directly after the ALL text with no separator, so it must carry
            // its own leading space.
            var sqry = Models.DateRequestq.ALL(orderType, orderTypeId, providorId)
                + params2;

            var rslt = DTO.DateRequestq(await Utils.V(sqry));
            return rslt;
        }

        public static async Task<List<PgActions>> PgActionCreate(PgActions actionObj)
        {
            // Validation runs first. Four fragments then grow together: clmsName holds bracketed
            // columns, sqryVal holds values and sqryPrms holds "col=value" pairs. sqryCols holds
            // the " AND col = value" match condition, which contains only Href.
            await BusinessLogic.ValidateBeforePost(actionObj, Utils.CrudAction.Create);

            var clmsName = "";
            var sqryCols = "";
            var sqryPrms = "";
            var sqryVal = "";
            var extraPrm = "";
            extraPrm = Utils.valNull(actionObj.Href);
            sqryCols = sqryCols + " AND Href = " + extraPrm;
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[Href]";
            sqryPrms = sqryPrms + ",Href=" + extraPrm;
            extraPrm = Utils.valNull(actionObj.Title);
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[Title]";
            sqryPrms = sqryPrms + ",Title=" + extraPrm;
            extraPrm = Utils.valNull(actionObj.CreatedBy.ToString(), true);
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[CreatedBy]";
            sqryPrms = sqryPrms + ",CreatedBy=" + extraPrm;
            extraPrm = Utils.valNull(Utils.ToDateString(actionObj.CreatedOn));
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[CreatedOn]";
            sqryPrms = sqryPrms + ",CreatedOn=" + extraPrm;
            // UpdatedBy, UpdatedOn and IsDeleted are all given the value of Utils.globalv1 on
            // insert.
            extraPrm = Utils.globalv1;
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[UpdatedBy]";
            sqryPrms = sqryPrms + ",UpdatedBy=" + extraPrm;
            extraPrm = Utils.globalv1;
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[UpdatedOn]";
            sqryPrms = sqryPrms + ",UpdatedOn=" + extraPrm;
            extraPrm = Utils.globalv1;
            sqryVal = sqryVal + "," + extraPrm;
            clmsName += ",[IsDeleted]";
            sqryPrms = sqryPrms + ",IsDeleted=" + extraPrm;
            // Each list loses its leading "," via Substring(1), and the condition loses " AND "
            // via Substring(5). Every remaining comma in the condition is then replaced by
            // Consts.And. The task starts here and is awaited when its result is mapped.
            var sqry = Utils.I("PgActions", clmsName.Substring(1), sqryVal.Substring(1), sqryPrms.Substring(1)
                , sqryCols.Substring(5).Replace(",", Consts.And));
            var rslt = DTO.PgActions(await sqry);
            return rslt;
        }

        public static async Task<List<PgActions>> PgActionEdit(PgActions actionObj)
        {
            await BusinessLogic.ValidateBeforePost(actionObj, Utils.CrudAction.Edit);

            var parms = "";
            var cols = "";
            var whrClause = "";
            var extraPrm = "";

            // Throws on a missing row, a stale row version or refused access before any change
            // text is built. PreObj is the stored copy.
            var exObj = await CRUD.PgActions(actionObj);
            var PreObj = exObj;
            exObj = null;
            extraPrm = Utils.valNull(actionObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The key starts as ",EntryID=n"; Substring(1) later leaves "EntryID=n".
            whrClause = whrClause + ",EntryID=" + extraPrm;

            extraPrm = Utils.valNull(actionObj.Href);
            if (extraPrm != Utils.valNull(PreObj.Href)) { parms = parms + ",Href=" + extraPrm; }
            extraPrm = Utils.valNull(actionObj.Title);
            if (extraPrm != Utils.valNull(PreObj.Title)) { parms = parms + ",Title=" + extraPrm; }
            extraPrm = Utils.valNull(actionObj.UpdatedBy.ToString(), true);
            if (extraPrm != Utils.valNull(PreObj.UpdatedBy.ToString(), true)) { parms = parms + ",UpdatedBy=" + extraPrm; }
            extraPrm = Utils.valNull(Utils.ToDateString(actionObj.UpdatedOn));
            if (extraPrm != Utils.valNull(Utils.ToDateString(PreObj.UpdatedOn))) { parms = parms + ",UpdatedOn=" + extraPrm; }
            extraPrm = Utils.valNull(actionObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            var extraPed = Utils.valNull(PreObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (extraPrm != extraPed) { parms = parms + ",IsDeleted=" + extraPrm; }
            // When no field differs, null rather than an empty list is returned, and nothing is
            // sent.
            if (parms == "") return null;
            var sqry = Utils.K("PgActions", parms.Substring(1), whrClause.Substring(1).Replace(",", Consts.And));
            var rslt = DTO.PgActions(await sqry);
            return rslt;
        }

        public static async Task<int> PgActionDelete(PgActions actionObj)
        {
            await BusinessLogic.ValidateBeforePost(actionObj, Utils.CrudAction.Delete);

            var whrClause = "";
            // Called for its checks, which throw before Utils.M is reached.
            var PreObj = await CRUD.PgActions(actionObj);
            var extraPed = PreObj;
            PreObj = null;

            var extraPrm = actionObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(extraPrm)) { extraPrm = Utils.globalv1; }
            whrClause = whrClause + ",EntryID=" + extraPrm;

            var rslt = await Utils.M("PgActions", whrClause.Substring(1).Replace(",", Consts.And));
            return rslt;
        }

        /// <summary>
        /// Concurrency and ownership gate for edits and deletes. Exactly one stored row must exist
        /// and its SysRowVersion must match the caller's, otherwise it throws.
        /// </summary>
        public static async Task<PgActions> PgActions(PgActions objActions)
        {
            var PgActions = await CRUD.PgActions(objActions.EntryID);
            if (PgActions == null || PgActions.Count != 1) throw new Exception("سطر المطلوب تعديله غير موجود");
            var PgActionsPre = PgActions[0];
            if (PgActionsPre.SysRowVersion != objActions.SysRowVersion)
            {
                throw new Exception("هناك مستخدم أخر قام بالتعديل على هذا العنصر");
            }
            // When either id is missing or the updater created the row, no further check is made.
            if (!objActions.UpdatedBy.HasValue || !PgActionsPre.CreatedBy.HasValue
                    || PgActionsPre.CreatedBy.Value == objActions.UpdatedBy.Value)
            //Like that user that made Add Action, All Projects Action are valid
            {
                return PgActions[0];
            }

            // DTO.Config receives a filter fragment rather than a full statement, and any returned
            // row lets the change through.
            var _Sessions = await DTO.Config("ParamName = '" + objActions.UpdatedBy.Value.ToString() + "'");
            //Root Admin is Allowed for all Editing
            if (_Sessions != null && _Sessions.Count > 0) return PgActions[0];

            var userData = await DTO.UserData(
                    "EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                            + " AND UserSessionId = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                            + " AND EntryID = " + PgActionsPre.CreatedBy.Value.ToString()
                        + " AND UserId = " + 1.ToString() + " AND UserCenterId = " + 1.ToString()
                );
            // The Users lookup runs only when the creator's user record is found, active and not
            // deleted. It throws if no row comes back or the first cell equals Utils.globalv1;
            // otherwise the stored row is returned.
            if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
            {
                var dtFun = await Utils.GetDTAsync("SELECT EntryID FROM Users WHERE ID IN ("
                        + objActions.UpdatedBy.Value.ToString()
                        + "," + PgActionsPre.CreatedBy.Value.ToString() + ")"
                        , false, "", "");
                if (dtFun == null || dtFun.Rows.Count == 0 || dtFun.Rows[0][0].ToString() == Utils.globalv1)//Not Centeral User
                {
                    throw new Exception("ليس لديك الصلاحيات الكافية: لست مدير مركزى للنظام,\n ولست الذي حدث الصف ");
                }
                dtFun = null;
            }

            return PgActions[0];
        }

        public static async Task<List<PgActions>> PgActions(int EntryID)
        {
            // EntryID is sent as the @EntryID SqlParameter rather than spliced into the text.
            return DTO.PgActions(await Utils.V("SELECT * FROM [dbo].[tbPgActions] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
