/*
 * Reads MobileNetwork rows and manages WsRechargeAPI rows for the partial CRUD class. The
 * MobileNetwork overloads append either a column match or a caller string to MobileNetwork.ALL and
 * pass the text to Utils.V. WsRechargeAPI_Insert formats every column with valNull and builds four
 * parallel strings for Utils.I: a column list, a value list, SET pairs and a FunctionName key.
 * WsRechargeAPI_Update and WsRechargeAPI_Delete both call WsRechargeAPI_Load first, which requires
 * exactly one stored row with the caller's SysRowVersion and runs a cross-user check, so a stale
 * or refused object throws before Utils.K or Utils.M. Update sends only changed columns and
 * returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.WebPages;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MobileNetwork>> MobileNetwork(string strFilter, string fieldName, int fieldValue, int fromRow, int toRow)
        {
            SqlDataReader rs;

            // fieldName goes into the SQL text as it stands, so it must pass IsColumnName first;
            // an invalid name throws ArgumentException naming the fieldName parameter.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The match is appended after ALL's text as " AND field = value"; for fieldName
            // "EntryID" and fieldValue 42 the suffix is " AND EntryID = 42".
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MobileNetwork.ALL(strFilter, fromRow, toRow) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.MobileNetwork(rs);
        }

        public static async Task<List<MobileNetwork>> MobileNetwork(string strFilter, int fromRow, int toRow, string strOrderBy)
        {
            // strOrderBy is appended directly after ALL's text, so it is vetted with
            // IsFilterCondition; a rejected string throws a plain Exception before Utils.V runs.
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader rs;

            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MobileNetwork.ALL(strFilter, fromRow, toRow) + strOrderBy);
            return DTO.MobileNetwork(rs);
        }

        public static async Task<List<WsRechargeAPI>> WsRechargeAPI_Insert(WsRechargeAPI _WsRechargeAPI)
        {
            List<WsRechargeAPI> objWsRechargeAPIs;
            await BusinessLogic.ValidateBeforePost(_WsRechargeAPI, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string strSQL = "";
            string Wkey = "";
            string strWhere = "";
            string strValues = "";
            string strSet = "";
            // Here strWhere carries the formatted value of the current column, not a WHERE clause.
            // Each value is appended to strValues and strSet and each column name to strSQL, every
            // fragment with a leading ", ".
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.FunctionName);
            // Only FunctionName goes into Wkey, so the key handed to Utils.I is the FunctionName
            // match alone.
            Wkey += " AND FunctionName=" + strWhere;
            strValues += ", " + strWhere;
            strSQL += ", FunctionName";
            strSet += ", FunctionName=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.HttpEndPoint);
            strValues += ", " + strWhere;
            strSQL += ", HttpEndPoint";
            strSet += ", HttpEndPoint=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.HttpMethod);
            strValues += ", " + strWhere;
            strSQL += ", HttpMethod";
            strSet += ", HttpMethod=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.XmlRoot);
            strValues += ", " + strWhere;
            strSQL += ", XmlRoot";
            strSet += ", XmlRoot=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.XmlRootUser);
            strValues += ", " + strWhere;
            strSQL += ", XmlRootUser";
            strSet += ", XmlRootUser=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.XmlRootTrans);
            strValues += ", " + strWhere;
            strSQL += ", XmlRootTrans";
            strSet += ", XmlRootTrans=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.Notes);
            strValues += ", " + strWhere;
            strSQL += ", Notes";
            strSet += ", Notes=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.HttpResponseEndPoint);
            strValues += ", " + strWhere;
            strSQL += ", HttpResponseEndPoint";
            strSet += ", HttpResponseEndPoint=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.CreatedBy.ToString(), true);
            strValues += ", " + strWhere;
            strSQL += ", CreatedBy";
            strSet += ", CreatedBy=" + strWhere;
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_WsRechargeAPI.CreatedOn));
            strValues += ", " + strWhere;
            strSQL += ", CreatedOn";
            strSet += ", CreatedOn=" + strWhere;
            // On insert, the update audit columns get the literal NULL and IsDeleted gets 0,
            // whatever the object carries.
            strWhere = "NULL";
            strValues += ", " + strWhere;
            strSQL += ", UpdatedBy";
            strSet += ", UpdatedBy=" + strWhere;
            strWhere = "NULL";
            strValues += ", " + strWhere;
            strSQL += ", UpdatedOn";
            strSet += ", UpdatedOn=" + strWhere;
            strWhere = "0";
            strValues += ", " + strWhere;
            strSQL += ", IsDeleted";
            strSet += ", IsDeleted=" + strWhere;
            // Substring(2) removes the leading ", " from the column, value and SET strings, and
            // Substring(5) removes the leading " AND " from the key. The key then reads
            // "FunctionName=" followed by the formatted value, with any "<li>" replaced by "<br
            // />". Note the order of the arguments: columns, values, SET pairs, then the key.
            objWsRechargeAPIs = DTO.WsRechargeAPI(await ErpWeb.Services.MyCode.Utils.I("WsRechargeAPI", strSQL.Substring(2), strValues.Substring(2), strSet.Substring(2), Wkey.Substring(5).Replace("<li>", "<br />")));

            return objWsRechargeAPIs;
        }

        public static async Task<List<WsRechargeAPI>> WsRechargeAPI_Update(WsRechargeAPI _WsRechargeAPI)
        {
            List<WsRechargeAPI> objWsRechargeAPIs;
            await BusinessLogic.ValidateBeforePost(_WsRechargeAPI, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string strSQL = "";
            string Wkey = "";
            string strValue = "";
            string strWhere = "";
            // The stored row is loaded before the comparisons; WsRechargeAPI_Load throws on a
            // missing row, a version mismatch or a failed cross-user check.
            WsRechargeAPI _oldWsRechargeAPI = await CRUD.WsRechargeAPI_Load(_WsRechargeAPI);
            // Wkey identifies the row by EntryID only. From here on strValue is the new formatted
            // value, strWhere is the old one, and strSQL collects SET pairs rather than a full
            // statement.
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Wkey += " AND EntryID=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.FunctionName);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.FunctionName);
            if (strValue != strWhere)
                strSQL += ", FunctionName=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.HttpEndPoint);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.HttpEndPoint);
            if (strValue != strWhere)
                strSQL += ", HttpEndPoint=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.HttpMethod);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.HttpMethod);
            if (strValue != strWhere)
                strSQL += ", HttpMethod=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.XmlRoot);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.XmlRoot);
            if (strValue != strWhere)
                strSQL += ", XmlRoot=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.XmlRootUser);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.XmlRootUser);
            if (strValue != strWhere)
                strSQL += ", XmlRootUser=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.XmlRootTrans);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.XmlRootTrans);
            if (strValue != strWhere)
                strSQL += ", XmlRootTrans=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.Notes);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.Notes);
            if (strValue != strWhere)
                strSQL += ", Notes=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.HttpResponseEndPoint);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.HttpResponseEndPoint);
            if (strValue != strWhere)
                strSQL += ", HttpResponseEndPoint=" + strValue;
            // UpdatedBy is nullable, and its ToString yields an empty string when it has no value,
            // so a null on both sides compares equal after valNull.
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.UpdatedBy.ToString(), true);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.UpdatedBy.ToString(), true);
            if (strValue != strWhere)
                strSQL += ", UpdatedBy=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_WsRechargeAPI.UpdatedOn));
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_oldWsRechargeAPI.UpdatedOn));
            if (strValue != strWhere)
                strSQL += ", UpdatedOn=" + strValue;
            strValue = ErpWeb.Services.MyCode.Utils.valNull(_WsRechargeAPI.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strWhere = ErpWeb.Services.MyCode.Utils.valNull(_oldWsRechargeAPI.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strWhere)
                strSQL += ", IsDeleted=" + strValue;
            // An unchanged object returns null without calling Utils.K, so callers get null rather
            // than an empty list.
            if (string.IsNullOrEmpty(strSQL))
            {
                return null;
            }
            else
            {
                // If only Notes changed, strSQL is ", Notes=" plus the value and Substring(2)
                // leaves "Notes=" plus the value. Wkey " AND EntryID=" plus the id becomes
                // "EntryID=" plus the id.
                objWsRechargeAPIs = DTO.WsRechargeAPI(await ErpWeb.Services.MyCode.Utils.K("WsRechargeAPI", strSQL.Substring(2), Wkey.Substring(5).Replace("<li>", "<br />")));
            }

            return objWsRechargeAPIs;
        }

        public static async Task<int> WsRechargeAPI_Delete(WsRechargeAPI _WsRechargeAPI)
        {
            int rValue;
            string strSQL = "";
            string strWhere = "";
            WsRechargeAPI _oldWsRechargeAPI;
            await BusinessLogic.ValidateBeforePost(_WsRechargeAPI, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            // The loaded row is not used further. The call exists for its checks, which throw
            // before Utils.M on a missing, stale or refused row.
            _oldWsRechargeAPI = await CRUD.WsRechargeAPI_Load(_WsRechargeAPI);
            strWhere = _WsRechargeAPI.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhere))
                strWhere = "NULL";
            // The EntryID text falls back to "NULL" only if empty, and the single condition loses
            // its leading " AND " through Substring(5) before Utils.M, whose integer result is
            // returned.
            strSQL += " AND EntryID=" + strWhere;
            rValue = await ErpWeb.Services.MyCode.Utils.M("WsRechargeAPI", strSQL.Substring(5).Replace("<li>", "<br />"));
            return rValue;
        }

        public static async Task<WsRechargeAPI> WsRechargeAPI_Load(WsRechargeAPI _WsRechargeAPI)
        {
            WsRechargeAPI returnValue;
            List<WsRechargeAPI> objWsRechargeAPIs;
            // Uses the parameterized EntryID read below; a null list or any count other than one
            // throws "Record Not Found".
            objWsRechargeAPIs = await CRUD.WsRechargeAPI(_WsRechargeAPI.EntryID);

            if (objWsRechargeAPIs == null || objWsRechargeAPIs.Count != 1)
            {
                throw new Exception("Record Not Found");
            }

            returnValue = objWsRechargeAPIs[0];
            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it, so the operation is refused.
            if (returnValue.SysRowVersion != _WsRechargeAPI.SysRowVersion)
                throw new Exception("This Record has been updated by another user and may return inconsistent results. Please Load or refresh the object and then process it again.");
            // The cross-user check runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ; equal ids or a null on either side return the row at once.
            if (_WsRechargeAPI.UpdatedBy.HasValue && returnValue.CreatedBy.HasValue && returnValue.CreatedBy.Value != _WsRechargeAPI.UpdatedBy.Value)
            {
                List<Config> objConfigs;
                // An active ConfigTable entry of DataType 'WsRechargeAPI_UserModify' for the
                // updater ends the check and returns the row without further queries.
                objConfigs = await DTO.Config("SELECT * FROM ConfigTable WHERE IsActive=1 AND UserID=" + _WsRechargeAPI.UpdatedBy.Value.ToString() + " AND DataType='WsRechargeAPI_UserModify'");
                if (objConfigs is not null && objConfigs.Count > 0)
                    return returnValue;

                List<UserData> objUserData;
                // The session's UserEntryID and SessionID, or "NULL" when missing, go into a
                // stored procedure call together with the creator's id. Only an active,
                // non-deleted first result leads to the final query.
                objUserData = await DTO.UserData("EXEC [Schema_Users].[usp_UserData_Get4086196] @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "',@EntryID=" + returnValue.CreatedBy.Value.ToString() + ",@IsActive = " + 1.ToString() + ",@IsDeleted = " + 0.ToString());
                if (objUserData is not null && objUserData.Count > 0 && objUserData[0].IsActive && !objUserData[0].IsDeleted)
                {
                    DataTable dt;
                    // The modification is refused when this query returns no table, no rows, or
                    // "0" in the first cell. If the user lookup returned nothing usable, no
                    // exception is raised.
                    dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT CONVERT(INT, dbo.EvalExists( DATEDIFF(SECOND, UpdatedOn , GETDATE())/60/60/24 >=" + _WsRechargeAPI.UpdatedBy.Value.ToString() + ", " + returnValue.CreatedBy.Value.ToString() + ", 1, 0 )) AS Result FROM WsRechargeAPI WHERE NOT UpdatedOn IS NULL ", false, "", "");
                    if (dt is null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Use Cannot Modify another users recent updates");
                    }

                    dt = null;
                }

                objConfigs = null;
                objUserData = null;
            }

            return returnValue;
        }

        public static async Task<List<WsRechargeAPI>> WsRechargeAPI()
        {
            SqlDataReader rs;
            // Lists rows with an empty filter and the default page number and size from Utils.
            rs = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRechargeAPI.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.WsRechargeAPI(rs);
        }

        public static async Task<List<WsRechargeAPI>> WsRechargeAPI(int EntryID)
        {
            // EntryID is bound as the @EntryID parameter rather than concatenated.
            return DTO.WsRechargeAPI(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRechargeAPI] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
