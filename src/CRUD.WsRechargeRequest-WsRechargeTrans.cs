/*
 * Loads WsRechargeRequest rows and inserts WsRechargeTrans rows by composing SQL text. PUT reloads
 * a request by EntryID and enforces row version and reseller access; the update and delete methods
 * elsewhere in CRUD call it before writing. The WsRechargeRequest overloads differ only in how
 * they build the text handed to Utils.V, and DTO.WsRechargeRequest turns each reader into a list.
 * POST builds column, value, set and condition lists field by field and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the single stored row for ExecBy.EntryID, or throws when the row is missing, the
        /// row version differs or the access check refuses.
        /// </summary>
        async public static System.Threading.Tasks.Task<WsRechargeRequest> PUT(WsRechargeRequest ExecBy)
        {
            List<WsRechargeRequest> local = await CRUD.WsRechargeRequest(ExecBy.EntryID);
            if (local == null || local.Count != 1)
                throw new Exception("Invalid EntryID.");
            var oldX = local[0];
            if (oldX.SysRowVersion != ExecBy.SysRowVersion) throw new Exception("Invalid SysRowVersion.");
            // The access checks run only when both UpdatedBy and CreatedBy are set and differ. For
            // example, an updater 7 editing a row created by 7 skips them entirely.
            if (ExecBy.UpdatedBy != null && oldX.CreatedBy != null && oldX.CreatedBy.Value != ExecBy.UpdatedBy.Value)
            {
                // When the updating user belongs to user group 2, conf is non-empty and all
                // further checks are skipped.
                List<Config> conf = await DTO.Config(
                   "SELECT TblUserDataFK " +
                   "FROM dbo.TblUserUsergroup " +
                   "WHERE TblUserDataFK='" + ExecBy.UpdatedBy.Value.ToString() + "' and TblUsergroupFK=2");
                if (conf == null || conf.Count == 0)
                {
                    // Looks up the row's creator in vwUser, limited to the current session's user
                    // and session id. Missing session values are sent as the text "null".
                    List<UserData> usr = await DTO.UserData(
                        "SELECT TblUserDataFK FROM [dbo].[vwUser] " +
                        "WHERE userentryid='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' " +
                        "and sessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' " +
                        "and tblUserDataFK='" + oldX.CreatedBy.Value.ToString() + "' " +
                        "and isactive='" + 1.ToString() + "' and isdeleted=" + 0.ToString());
                    // The reseller-access function runs only when the creator's first row is
                    // active and not deleted. Otherwise the stored row is returned unchecked.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync(
                            "SELECT dbo.FcnResellerHasAccessCID" +
                            "(" + ExecBy.UpdatedBy.Value.ToString() + ", " + oldX.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Throws when the table is null or empty, or when the function returns
                        // "0". For example, updater 7 and creator 3 with a result of "0" give "Not
                        // Enough Permission."
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Not Enough Permission.");
                        }
                    }
                }
            }
            return oldX;
        }

        public static async Task<List<WsRechargeRequest>> WsRechargeRequest()
        {
            // Applies no filter and uses Utils' default page number and size.
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.WsRechargeRequest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRechargeRequest(sqlData);
        }
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(int EntryID)
        {
            // The EntryID is appended unquoted, formatted with the invariant culture.
            SqlDataReader sqlData = await Utils.V("EXEC Select_WsRechargeRequest_sp " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRechargeRequest(sqlData);
        }
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(string EntryID, string MasterTrackingId)
        {
            // EntryID must be "null" in any casing or an integer; for example, "NULL" passes and
            // "abc" throws. MasterTrackingId must be "null" or at most 250 characters long.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _))
                throw new Exception("EntryID must be an interger.");
            if (MasterTrackingId.ToLower() != "null" && MasterTrackingId.Length > 250)
                throw new Exception("MasterTrackingID must have a length smaller than 250.");
            SqlDataReader sqlData = await Utils.V("EXEC wsrechargeSelectKeys_sp " + EntryID + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(MasterTrackingId));
            return DTO.WsRechargeRequest(sqlData);
        }
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(string Filter, int Page, int Take)
        {
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.WsRechargeRequest.ALL(Filter, Page, Take));
            return DTO.WsRechargeRequest(sqlData);
        }
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(string Filter, string KeyName, int KeyValue, int Page, int Take)
        {
            // A null KeyName becomes an empty string, and single quotes are doubled. For example,
            // O'Neil is sent as 'O''Neil'.
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.WsRechargeRequest.ALL(Filter, Page, Take)
                + ", '" + (KeyName ?? "").Replace("'", "''") + "', " + KeyValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRechargeRequest(sqlData);
        }
        public static async Task<List<WsRechargeRequest>> WsRechargeRequest(string Filter, int Page, int Take, string Suffix)
        {
            // Suffix is appended only after IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader sqlData = await Utils.V(ErpWeb.Services.Models.WsRechargeRequest.ALL(Filter, Page, Take) + Suffix);
            return DTO.WsRechargeRequest(sqlData);
        }

        /// <summary>
        /// d22 collects column names, i0 values, u0 set pairs and w0 conditions, each fragment
        /// prefixed by ", " or " AND ". Only WsRechargeRequestFK and TransRef become conditions.
        /// </summary>
        public static async Task<List<WsRechargeTrans>> POST(WsRechargeTrans ExecBy)
        {
            await BusinessLogic.ValidateBeforePost(ExecBy, Utils.CrudAction.Create);
            string d22 = "", w0 = "", u0 = "", i0 = "";
            string val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.WsRechargeRequestFK.ToString(CultureInfo.InvariantCulture), true);
            w0 = w0 + " AND WsRechargeRequestFK = " + val;
            u0 = u0 + ", WsRechargeRequestFK = " + val;
            d22 = d22 + ", WsRechargeRequestFK";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            u0 = u0 + ", CustomerFK = " + val;
            d22 = d22 + ", CustomerFK";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.MobileNumber.ToString(CultureInfo.InvariantCulture), true);
            u0 = u0 + ", MobileNumber = " + val;
            d22 = d22 + ", MobileNumber";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.DataPlanFK.ToString(CultureInfo.InvariantCulture), true);
            u0 = u0 + ", DataPlanFK = " + val;
            d22 = d22 + ", DataPlanFK";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.Amount.ToString(CultureInfo.InvariantCulture), true);
            u0 = u0 + ", Amount = " + val;
            d22 = d22 + ", Amount";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.TransRef);
            w0 = w0 + " AND TransRef = " + val;
            u0 = u0 + ", TransRef = " + val;
            d22 = d22 + ", TransRef";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExecBy.TransactionDate));
            u0 = u0 + ", TransactionDate = " + val;
            d22 = d22 + ", TransactionDate";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.IcePaymentFK.ToString(CultureInfo.InvariantCulture), true);
            u0 = u0 + ", IcePaymentFK = " + val;
            d22 = d22 + ", IcePaymentFK";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.OrderId);
            u0 = u0 + ", OrderId = " + val;
            d22 = d22 + ", OrderId";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.Status);
            u0 = u0 + ", Status = " + val;
            d22 = d22 + ", Status";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.StatusCode);
            u0 = u0 + ", StatusCode = " + val;
            d22 = d22 + ", StatusCode";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.Remarks);
            u0 = u0 + ", Remarks = " + val;
            d22 = d22 + ", Remarks";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.OrderType);
            u0 = u0 + ", OrderType = " + val;
            d22 = d22 + ", OrderType";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExecBy.OrderReceived));
            u0 = u0 + ", OrderReceived = " + val;
            d22 = d22 + ", OrderReceived";
            i0 = i0 + ", " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExecBy.OrderCompleted));
            u0 = u0 + ", OrderCompleted = " + val;
            d22 = d22 + ", OrderCompleted";
            i0 = i0 + ", " + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ExecBy.CreatedBy.ToString(), true);
            u0 = u0 + ", CreatedBy=" + val;
            d22 = d22 + ", CreatedBy";
            i0 = i0 + ", " + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExecBy.CreatedOn));
            u0 = u0 + ", CreatedOn=" + val;
            d22 = d22 + ", CreatedOn";
            i0 = i0 + ", " + val;

            // On create, UpdatedBy and UpdatedOn are always null and SysArchive is always 0,
            // whatever ExecBy holds.
            val = "null";
            u0 = u0 + ", UpdatedBy=" + val;
            d22 = d22 + ", UpdatedBy";
            i0 = i0 + ", " + val;

            val = "null";
            u0 = u0 + ", UpdatedOn=" + val;
            d22 = d22 + ", UpdatedOn";
            i0 = i0 + ", " + val;

            val = "0";
            u0 = u0 + ", SysArchive=" + val;
            d22 = d22 + ", SysArchive";
            i0 = i0 + ", " + val;
            // Substring(2) removes the leading ", " from the first three lists, and Substring(5)
            // removes the leading " AND ". For example, " AND WsRechargeRequestFK = 4 AND TransRef
            // = x" becomes "WsRechargeRequestFK = 4 AND TransRef = x". Any "WsRechargeTrans" text
            // in the conditions is then replaced by "#0".
            SqlDataReader sqlData = await ErpWeb.Services.MyCode.Utils.I("WsRechargeTrans",
                d22.Substring(2),
                i0.Substring(2),
                u0.Substring(2),
                w0.Substring(5).Replace("WsRechargeTrans", "#0"));
            return DTO.WsRechargeTrans(sqlData);
        }
    }
}
