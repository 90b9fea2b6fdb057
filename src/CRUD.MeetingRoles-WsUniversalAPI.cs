/*
 * Serves MeetingRoles records and creates WsUniversalAPI records by building SQL text. Each
 * MeetingRoles read passes one query or stored-procedure string to Utils.V and hands the result to
 * DTO.MeetingRoles. The single-object overload reuses the int overload. It then checks the row
 * version and, when a different user is updating, checks a config bypass and a permission
 * procedure before it returns the stored row. The WsUniversalAPI create validates through
 * BusinessLogic, builds column, value and assignment lists in step, and passes them with the table
 * name to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the stored row for the given EntryID and throws unless the caller may update it;
        /// on success it returns the stored row, not the argument. The checks run in order:
        /// existence, then version, then ownership and permission.
        /// </summary>
        public static async Task<MeetingRoles> MeetingRoles(MeetingRoles oMeetingRoles)
        {
            List<MeetingRoles> lst;
            MeetingRoles obj;
            // The EntryID is passed to the int overload below, which calls
            // pMeetingRoles_GET_FILTER_BY__RoleEntryID.
            lst = await MeetingRoles(oMeetingRoles.EntryID);
            // Both zero rows and more than one row are treated as not found.
            if (lst == null || lst.Count != 1)
                throw new Exception("ERR_NOTFOUND_0");

            obj = lst[0];
            // The caller must send back the SysRowVersion it read; any difference from the stored
            // value throws.
            if (obj.SysRowVersion != oMeetingRoles.SysRowVersion)
                throw new Exception("ERR_CONCURRENCY_UPDATE");

            // Ownership checks run only when both user ids are set and differ. An update by the
            // creator, or one with either id missing, returns the stored row at once.
            if (oMeetingRoles.UpdatedBy != null && obj.CreatedBy != null && obj.CreatedBy.Value != oMeetingRoles.UpdatedBy.Value)
            {
                List<Config> lstConfig;
                // Any non-deleted Config row whose Code begins with this prefix plus the updating
                // user's id skips every remaining check.
                lstConfig = await DTO.Config("(1=1) AND IsDeleted = 0 AND Code LIKE 'SQL_UserOwns_Meeting_" + oMeetingRoles.UpdatedBy.Value.ToString() + "%'");
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    List<UserData> u;
                    // Looks up the creator through pUserDataApp, passing the session user id and
                    // the session id from GetSessionValue, with the session id wrapped by
                    // SingleQuotesExceptNull.
                    u = await DTO.UserData("EXEC pUserDataApp " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + obj.CreatedBy.Value + ", 1, 1");
                    // The permission check runs only for an active, non-deleted creator. If the
                    // lookup returns nothing, or returns an inactive or deleted creator, the
                    // update is allowed.
                    if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                    {
                        DataTable dt;
                        // Asks pDataManipulationApp whether the updater holds MASK_CAN_UPDATE over
                        // the creator's MeetingRoles records; no rows, or a first cell of 0, means
                        // refused.
                        dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC pDataManipulationApp " + oMeetingRoles.UpdatedBy.Value + " ," + obj.CreatedBy.Value + ", 'MeetingRoles', '', 'SYS_RecPermissions', 'MASK_CAN_UPDATE', 1", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("ERR_NOTAUTH");
                        dt = null;
                    }
                }
            }
            return obj;
        }
        public static async Task<List<MeetingRoles>> MeetingRoles()
        {
            // Uses an empty filter with the default page number and size.
            return DTO.MeetingRoles(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingRoles.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<MeetingRoles>> MeetingRoles( int RoleEntryID)
        {
            // Invariant culture keeps the id as plain digits in the EXEC text, whatever the thread
            // culture.
            return DTO.MeetingRoles(await ErpWeb.Services.MyCode.Utils.V("EXEC pMeetingRoles_GET_FILTER_BY__RoleEntryID " + RoleEntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<MeetingRoles>> MeetingRoles(string WHERE, int PageIndex, int PageSize)
        {
            return DTO.MeetingRoles(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingRoles.ALL(WHERE, PageIndex, PageSize)));
        }
        public static async Task<List<MeetingRoles>> MeetingRoles(string WHERE, string FilterText, int FilterID, int PageIndex, int PageSize)
        {
            // FilterText and FilterID follow the ALL text as extra arguments. Null text becomes
            // empty and single quotes are doubled, so it's is sent as 'it''s'.
            return DTO.MeetingRoles(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingRoles.ALL(WHERE, PageIndex, PageSize) + ", '" + (FilterText ?? "").Replace("'", "''") + "', " + FilterID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<MeetingRoles>> MeetingRoles(string WHERE, int PageIndex, int PageSize, string SqlSuffix)
        {
            // The suffix is appended raw, so IsFilterCondition must accept it first; otherwise
            // nothing is sent and Invalid filter is thrown.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            return DTO.MeetingRoles(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MeetingRoles.ALL(WHERE, PageIndex, PageSize) + SqlSuffix));
        }
        public static async Task<List<MeetingRoles>> MeetingRolesDateBetween(string FromDate, string ToDate)
        {
            int i;
            // Each bound must be the word null in any case or integer text. A bad FromDate gives
            // ERR_INVALID_DATE_0 and a bad ToDate gives ERR_INVALID_DATE_1; a null argument throws
            // from ToLower.
            if (FromDate.ToLower() != "null" && !int.TryParse(FromDate, out i))
                throw new Exception("ERR_INVALID_DATE_0");

            if (ToDate.ToLower() != "null" && !int.TryParse(ToDate, out i))
                throw new Exception("ERR_INVALID_DATE_1");

            // The bounds are inserted unquoted, exactly as given; for example, "null" and "5" give
            // EXEC [pMeetingRoles_GET_DATE_BETWEEN] null, 5.
            return DTO.MeetingRoles(await ErpWeb.Services.MyCode.Utils.V("EXEC [pMeetingRoles_GET_DATE_BETWEEN] " + FromDate + ", " + ToDate));
        }

        /// <summary>
        /// Validates as a Create, builds the insert pieces field by field, passes them to Utils.I
        /// for table WsUniversalAPI and maps the reader through DTO.WsUniversalAPI.
        /// </summary>
        public static async Task<List<WsUniversalAPI>> WsUniversalAPI(WsUniversalAPI oWsUniversalAPI)
        {
            await BusinessLogic.ValidateBeforePost(oWsUniversalAPI, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            {
                // FieldNames, InsertFields and InsertValues grow in step, one entry per column in
                // the same order, and each entry starts with " ,". UpdateFieldAndWhere holds only
                // the FunctionName assignment.
                string FieldNames = "";
                string InsertFields = "";
                string InsertValues = "";
                string val = "";
                string UpdateFieldAndWhere = "";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.FunctionName);
                FieldNames += " ,FunctionName ";
                InsertFields += " ," + val;
                UpdateFieldAndWhere += "  Set FunctionName=" + val;
                InsertValues += " ,FunctionName=" + val;

                // From here on only the three main lists grow; UpdateFieldAndWhere keeps just
                // FunctionName.
                FieldNames += "    ,HttpEndPoint ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.HttpEndPoint);
                InsertFields += " ," + val;
                InsertValues += "    ,HttpEndPoint=" + val;

                FieldNames += "    ,HttpMethod ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.HttpMethod);
                InsertFields += " ," + val;
                InsertValues += "    ,HttpMethod=" + val;

                FieldNames += "    ,XmlRoot ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.XmlRoot);
                InsertFields += " ," + val;
                InsertValues += "    ,XmlRoot=" + val;

                FieldNames += "   ,XmlRootUser ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.XmlRootUser);
                InsertFields += " ," + val;
                InsertValues += "   ,XmlRootUser=" + val;

                FieldNames += " ,XmlRootTrans ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.XmlRootTrans);
                InsertFields += " ," + val;
                InsertValues += " ,XmlRootTrans=" + val;

                FieldNames += "    ,Notes ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.Notes);
                InsertFields += " ," + val;
                InsertValues += "    ,Notes=" + val;

                FieldNames += " ,HttpResponseEndPoint ";

                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.HttpResponseEndPoint);
                InsertFields += " ," + val;
                InsertValues += " ,HttpResponseEndPoint=" + val;

                FieldNames += "     ,CreatedBy";
                val = ErpWeb.Services.MyCode.Utils.valNull(oWsUniversalAPI.CreatedBy.ToString(), true);
                InsertFields += " ," + val;
                InsertValues += "    ,CreatedBy=" + val;

                FieldNames += "     ,CreatedOn";
                val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oWsUniversalAPI.CreatedOn));
                InsertFields += " ," + val;
                InsertValues += "    ,CreatedOn=" + val;

                FieldNames += "     ,UpdatedBy";
                // On create, UpdatedBy and UpdatedOn are written as null and IsDeleted as 0,
                // whatever the object holds.
                val = "null";
                InsertFields += " ," + val;
                InsertValues += "    ,UpdatedBy=" + val;

                FieldNames += "     ,UpdatedOn";
                val = "null";
                InsertFields += " ," + val;
                InsertValues += "    ,UpdatedOn=" + val;

                FieldNames += "     ,IsDeleted";
                val = "0";
                InsertFields += " ," + val;
                InsertValues += "    ,IsDeleted=" + val;

                // Substring(2) drops the leading " ," of each list, and Substring(5) drops "
                // Set". Replacing =null then turns FunctionName=null into FunctionName IS NULL
                // when the value is the text null.
                SqlDataReader r = await MyCode.Utils.I("WsUniversalAPI", FieldNames.Substring(2), InsertFields.Substring(2), InsertValues.Substring(2), UpdateFieldAndWhere.Substring(5).Replace("=null", " IS NULL"));
                return DTO.WsUniversalAPI(r);
            }
        }

    }
}
