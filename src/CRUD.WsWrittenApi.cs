using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Globalization;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models

{
    public partial class CRUD
    {
        //WSWritten Api
        public async static Task<WsWrittenApi> WsWrittenApiCheck(WsWrittenApi item)
        {
            List<WsWrittenApi> livestock = await WsWrittenApi(item.EntryID);
            if (livestock == null || livestock.Count != 1) { throw new Exception("wsWrittenApi"); }
            WsWrittenApi entry = livestock[0];
            if (entry.SysRowVersion != item.SysRowVersion) { throw new Exception("differences in rowversions"); }

            if (item.UpdatedBy.HasValue && entry.CreatedBy.HasValue)
            {
                if (!entry.CreatedBy.Value.Equals(item.UpdatedBy.Value)) {
                    List<Models.Config> userSpecific = await DTO.Config(" and num6 = " + item.UpdatedBy.Value.ToString() + "");
                    if (userSpecific != null && userSpecific.Count > 0) { return entry; }
                    List<UserData> users = await DTO.UserData(" and SessionUserID = '" + GetSessionValue(Sessions.UserEntryID, "") + "' and SessionID = '" + GetSessionValue(Sessions.SessionID, "") + "' and Id = " + entry.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and Enabled = " + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable allowed = await GetDTAsync("select dbo.fnCanEditUserData(" + item.UpdatedBy.Value.ToString() + "," + entry.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0") { throw new Exception("not allowed to edit this record"); }
                    }
                }
            }
            return entry;
        }
        public async static Task<List<WsWrittenApi>> WsWrittenApi()
        {
            return DTO.WsWrittenApi(await Utils.V(ErpWeb.Services.Models.WsWrittenApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<WsWrittenApi>> WsWrittenApi(int entryID)
        {
            return DTO.WsWrittenApi(await Utils.V("SELECT * FROM dbo.WsWrittenApi WHERE 1=1 and EntryID=" + entryID.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<WsWrittenApi>> WsWrittenApi(string name)
        {
            if (name.ToLower() != "" && name.Length > 250) { throw new Exception("rows are limited to max 250"); }
            return DTO.WsWrittenApi(await Utils.V("SELECT * FROM dbo.WsWrittenApi WHERE 1=1 and Name =" + SingleQuotesExceptNull(name)));
        }
        public async static Task<List<WsWrittenApi>> WsWrittenApi(string name, int pageNumber, int pageSize)
        {
            return DTO.WsWrittenApi(await Utils.V(ErpWeb.Services.Models.WsWrittenApi.ALL(name, pageNumber, pageSize)));
        }
        public async static Task<List<WsWrittenApi>> WsWrittenApi(string name, string orderBy, int orderType, int pageNumber, int pageSize)
        {
            if (!IsColumnName(orderBy)) throw new ArgumentException("Invalid column name.", nameof(orderBy));
            return DTO.WsWrittenApi(await Utils.V(ErpWeb.Services.Models.WsWrittenApi.ALL(name, pageNumber, pageSize) + " Order By " + orderBy + " " + orderType.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<WsWrittenApi>> WsWrittenApi(string name, int pageNumber, int pageSize, string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.WsWrittenApi(await Utils.V(ErpWeb.Services.Models.WsWrittenApi.ALL(name, pageNumber, pageSize) + where));
        }
        #if REPEAT // built in CRUD.PaymentGatewayRole-WsWrittenApi.cs
        public async static Task<List<WsWrittenApi>> WsWrittenApi(WsWrittenApi item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string UpdateString = "";
            string PropertyString = "";
            string String1 = "";
            string String2 = "";
            WsWrittenApi UpdateItem = await WsWrittenApiCheck(item);
            String1 = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            PropertyString = PropertyString + ",Id =" + String1;
            String1 = valNull(item.FunctionName);
            String2 = valNull(UpdateItem.FunctionName);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.FunctionName) + " = " + String1; }
            String1 = valNull(item.HttpEndPoint);
            String2 = valNull(UpdateItem.HttpEndPoint);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.HttpEndPoint) + " = " + String1; }
            String1 = valNull(item.HttpMethod);
            String2 = valNull(UpdateItem.HttpMethod);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.HttpMethod) + " = " + String1; }
            String1 = valNull(item.XmlRoot);
            String2 = valNull(UpdateItem.XmlRoot);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.XmlRoot) + " = " + String1; }
            String1 = valNull(item.XmlRootUser);
            String2 = valNull(UpdateItem.XmlRootUser);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.XmlRootUser) + " = " + String1; }
            String1 = valNull(item.XmlRootTrans);
            String2 = valNull(UpdateItem.XmlRootTrans);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.XmlRootTrans) + " = " + String1; }
            String1 = valNull(item.Notes);
            String2 = valNull(UpdateItem.Notes);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.Notes) + " = " + String1; }
            String1 = valNull(item.HttpResponseEndPoint);
            String2 = valNull(UpdateItem.HttpResponseEndPoint);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.HttpResponseEndPoint) + " = " + String1; }
            String1 = valNull(item.UpdatedBy.ToString(), true);
            String2 = valNull(UpdateItem.UpdatedBy.ToString(), true);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.UpdatedBy) + " = " + String1; }
            String1 = valNull(ToDateString(item.UpdatedOn));
            String2 = valNull(ToDateString(UpdateItem.UpdatedOn));
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.UpdatedOn) + " = " + String1; }
            String1 = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            String2 = valNull(UpdateItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (String1 != String2) { UpdateString = UpdateString + "," + nameof(Models.WsWrittenApi.IsDeleted) + " = " + String1; }
            if (UpdateString == "") { return null; }

            List<WsWrittenApi> livestock = DTO.WsWrittenApi((await Utils.ExecuteSP("WsWrittenApi", UpdateString.Substring(1), PropertyString.Substring(1).Replace(",", " and "))));
            return livestock;
        }
        #endif

        public async static Task<int> WsWrittenApiDELETE(WsWrittenApi item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string stringDeleteString = "";
            WsWrittenApi ws = await WsWrittenApiCheck(item);
            string deleteString = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(deleteString)) { deleteString = "0"; }
            stringDeleteString = stringDeleteString + ",EntryID =" + deleteString;
            return (await Utils.M("WsWrittenApi", stringDeleteString.Substring(1).Replace(",", " and ")));

        }

    }
}
