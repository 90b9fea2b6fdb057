/*
 * Updates and deletes WsElvedorPayApi records and loads them through private readers. Both update
 * and delete call SingleAsync first, which throws unless exactly one stored row matches, its row
 * version equals the caller's, and a user other than the creator passes the permission lookups.
 * Update compares the incoming model with the stored row field by field, returns null when nothing
 * differs, and otherwise passes the change list and key to procAudit_Log through Utils.K. Delete
 * sends only the key through Utils.M. The private WsElvedorPayApi overloads build query text from
 * WsElvedorPayApi.ALL and map the reader through DTO.WsElvedorPayApi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Despite the variable names, oldFieldVal holds the incoming model's value and newFieldVal
        /// holds the stored one. Each differing field adds ", Name (" followed by the incoming
        /// value to fldsChanged. For example, if only Notes differs, fldsChanged is ", Notes ("
        /// plus the new notes, and Substring(2) later removes the leading ", ".
        /// </summary>
        public static async Task<List<WsElvedorPayApi>> UpdateWsElvedorPayApi(WsElvedorPayApi model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit); 

            string fldsval = "";
            string fldsChanged = "";
            string oldFieldVal = "";
            string newFieldVal = "";

            // Loading through SingleAsync means a missing row, a row-version mismatch or a denied
            // permission throws before any comparison.
            WsElvedorPayApi oldData = await SingleAsync(model);
            // EntryID only identifies the record. It goes into fldsval, whose leading comma is
            // removed by Substring(1), and is never part of the change list.
            oldFieldVal = Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fldsval += ",EntryID" + "=" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.FunctionName);
            newFieldVal = Utils.valNull(oldData.FunctionName);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "FunctionName" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.HttpEndPoint);
            newFieldVal = Utils.valNull(oldData.HttpEndPoint);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "HttpEndPoint" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.HttpMethod);
            newFieldVal = Utils.valNull(oldData.HttpMethod);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "HttpMethod" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.XmlRoot);
            newFieldVal = Utils.valNull(oldData.XmlRoot);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "XmlRoot" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.XmlRootUser);
            newFieldVal = Utils.valNull(oldData.XmlRootUser);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "XmlRootUser" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.XmlRootTrans);
            newFieldVal = Utils.valNull(oldData.XmlRootTrans);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "XmlRootTrans" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.Notes);
            newFieldVal = Utils.valNull(oldData.Notes);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "Notes" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.HttpResponseEndPoint);
            newFieldVal = Utils.valNull(oldData.HttpResponseEndPoint);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "HttpResponseEndPoint" + " (" + oldFieldVal;

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields, so a new
            // update stamp alone counts as a change and causes an audit call.
            oldFieldVal = Utils.valNull(model.UpdatedBy.ToString(), true);
            newFieldVal = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "UpdatedBy" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            newFieldVal = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "UpdatedOn" + " (" + oldFieldVal;

            oldFieldVal = Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newFieldVal = Utils.valNull(oldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldFieldVal != newFieldVal) fldsChanged += ", " + "IsDeleted" + " (" + oldFieldVal;

            // With no differences the method returns null, not an empty list, and makes no call to
            // Utils.K.
            if (fldsChanged == "") return null;

            // Single quotes in the key text are doubled before the call; fldsChanged is passed
            // without that treatment.
            List<WsElvedorPayApi> lstModel = DTO.WsElvedorPayApi(
                    await Utils.K("exec procAudit_Log " + "'WsElvedorPayApi'", fldsChanged.Substring(2), fldsval.Substring(1).Replace("'", "''"))
                );

            return lstModel;
        }

        /// <summary>
        /// SingleAsync is awaited for its checks, so a stale row version or a denied permission
        /// throws before the audit call. The int result comes straight from Utils.M.
        /// </summary>
        public static async Task<int> DeleteWsElvedorPayApi(WsElvedorPayApi model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string fldsval = "";
            string ck = "";

            WsElvedorPayApi oldData = await SingleAsync(model);
            // An int formatted with the invariant culture always produces digits, so ck carries
            // the EntryID, for example "42" giving "EntryID=42" after Substring(1).
            ck = model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ck)) ck = "null";
            fldsval += ",EntryID" + "=" + ck;

            return await Utils.M("exec procAudit_Log " + "'WsElvedorPayApi'", fldsval.Substring(1).Replace("'", "''"));
        }
        /// <summary>
        /// Throws "Unable to load original record" unless exactly one row matches EntryID, and
        /// "_ec_RecordChanged" when the row versions differ. When both UpdatedBy and the stored
        /// CreatedBy are set and differ, a Config row for the updater allows the edit. Otherwise,
        /// if the session user lookup finds an active, non-deleted user,
        /// Launchpad_procValidateCreator2 must return a non-empty first cell or
        /// "_ec_NoChangePermission" is thrown. If that lookup finds no such user, no exception is
        /// raised and the stored row is returned.
        /// </summary>
        public static async Task<WsElvedorPayApi> SingleAsync(WsElvedorPayApi model)
        {
            List<WsElvedorPayApi> l;
            l = await ErpWeb.Services.Models.CRUD.WsElvedorPayApi(model.EntryID);
            if (l == null || l.Count != 1) throw new Exception("Unable to load original record");

            WsElvedorPayApi oldModel = l[0];
            if (oldModel.SysRowVersion != model.SysRowVersion) throw new Exception("_ec_RecordChanged");
            if (model.UpdatedBy != null && oldModel.CreatedBy != null)
            {
                if (oldModel.CreatedBy.Value != model.UpdatedBy.Value) //If author of original record is not same as the one sending the request, then validate if requesting user is in workflow
                {
                    List<Config> confs = await DTO.Config("Select top 1 * from Config where EntryID = " + model.UpdatedBy.Value.ToString() + "");

                    if (confs == null || confs.Count == 0)
                    {
                        List<UserData> users;
                        users = await DTO.UserData(
                                            "Select top 1 * from TravelUserSummary "
                                            + " where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " * 2456"
                                            + " and SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " * 2457"
                                            + " and UserID = " + oldModel.CreatedBy.Value.ToString() + " * 2459"
                                            + " and TravType = " + 1.ToString() + " " +
                                            " and IsPlanner = " + 1.ToString()
                                        );

                        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                        {
                            DataTable Dt = await Utils.GetDTAsync(
                                            "Launchpad_procValidateCreator2 "
                                            + " @UpdatedBy" + " = " + model.UpdatedBy.Value.ToString() + " * 2457"
                                            + " ,@CreatedBy" + " = " + oldModel.CreatedBy.Value.ToString() + " * 2460"
                                            + " "
                                            , false, "", "");

                            // A missing table, zero rows or an empty first cell all count as not
                            // permitted. A DBNull first cell also converts to "" and is refused.
                            if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "") //If user is not in workflow
                            {
                                throw new Exception("_ec_NoChangePermission");
                            }
                        }
                    }
                }
            }
            return oldModel;
        }

        /// <summary>
        /// Reads the default first page using Utils.PageNumberDefault and Utils.PageSizeDefault
        /// with no filter text.
        /// </summary>
        private static async Task<List<WsElvedorPayApi>> WsElvedorPayApi()
        {
            SqlDataReader rs;
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorPayApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsElvedorPayApi(rs);
        }
        /// <summary>
        /// The EntryID condition is appended directly after the parameterless ALL() text, and the
        /// value is formatted with the invariant culture.
        /// </summary>
        private static async Task<List<WsElvedorPayApi>> WsElvedorPayApi(int EntryID)
        {
            SqlDataReader rs;
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorPayApi.ALL() + "WsElvedorPayApi" + ".EntryID" + "=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsElvedorPayApi(rs);
        }
        private static async Task<List<WsElvedorPayApi>> WsElvedorPayApiWhere(string Where)
        {
            // Any Where text other than "null" (in any letter case) that is longer than 250
            // characters is rejected with "_ec_QryTooBig" before a query is sent.
            if (Where.ToLower() != "null" && Where.Length > 250) throw new Exception("_ec_QryTooBig");
            SqlDataReader rs;
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorPayApi.ALL() + Utils.SingleQuotesExceptNull(Where));
            return DTO.WsElvedorPayApi(rs);
        }
        private static async Task<List<WsElvedorPayApi>> WsElvedorPayApi(string Where, int PageNum, int PageSize)
        {
            SqlDataReader rs;
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorPayApi.ALL(Where, PageNum, PageSize));
            return DTO.WsElvedorPayApi(rs);
        }
        /// <summary>
        /// AddWhere must pass IsFilterCondition before it is appended. EntryID is passed in the
        /// position the other overloads use for the page number.
        /// </summary>
        private static async Task<List<WsElvedorPayApi>> WsElvedorPayApi(string Where, int EntryID, int PageSize, string AddWhere)
        {
            if (!IsFilterCondition(AddWhere)) throw new Exception("Invalid filter");
            SqlDataReader rs;
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorPayApi.ALL(Where, EntryID, PageSize) + AddWhere);
            return DTO.WsElvedorPayApi(rs);
        }
        private static async Task<List<WsElvedorPayApi>> WsElvedorPayApi(string AddWhere, string OrderType, int EntryID, int PageNum, int PageSize)
        {
            SqlDataReader rs;
            // OrderType is spliced in as given after "order by EntryID", followed by ", EntryID="
            // and the formatted id.
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorPayApi.ALL(AddWhere, PageNum, PageSize) + " order by EntryID" + " " + OrderType + " , EntryID" + "=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsElvedorPayApi(rs);
        }
    }
}
