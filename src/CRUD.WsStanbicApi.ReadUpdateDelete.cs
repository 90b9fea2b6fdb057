/*
 * Reads, updates and deletes WsStanbicApi rows. CheckWsStanbicApiRow is shared by update and
 * delete. It reloads the row through the WsStanbicApi(int) overload, which skips rows with
 * IsDeleted = 1, then requires exactly one match with an equal SysRowVersion. Update compares each
 * column with the reloaded row and sends only changed ones to Utils.K; delete sends just the key
 * to Utils.M. The read overloads are expression-bodied: each builds a SELECT, runs it through
 * Utils.V and maps it with DTO.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// The parameter named entryID is the whole incoming item. When its updater differs from
        /// the stored creator and no Config row matches the updater, it checks UserData against the
        /// session and then queries Lib_FormACL.
        /// </summary>
        private static async Task<WsStanbicApi> CheckWsStanbicApiRow(WsStanbicApi entryID)
        {
            var list = await WsStanbicApi(entryID.EntryID);
            // A row already marked deleted is filtered out by the lookup, so updating or deleting
            // it throws here.
            if (list == null || list.Count != 1) throw new Exception($@"No data found");
            WsStanbicApi currentRowInDB = list[0];
            if (currentRowInDB.SysRowVersion != entryID.SysRowVersion) throw new Exception($@"Current row version in db not matching Current row entry id -  Current row version in db not matching Current row entry id ");
            if (entryID.UpdatedBy.HasValue && currentRowInDB.CreatedBy.HasValue && currentRowInDB.CreatedBy.Value != entryID.UpdatedBy.Value)
            {
                List<Config> configLs = await DTO.Config($@" Where EntryID = {entryID.UpdatedBy.Value} ");
                if (configLs == null || configLs.Count == 0)
                {
                    List<UserData> userDataLs = await DTO.UserData($@" Where EntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")} And SessionID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")}' And UserID = {currentRowInDB.CreatedBy.Value} and IsActive = {1} AND IsDeleted = {0}");
                    if (userDataLs != null && userDataLs.Count > 0 && userDataLs[0].IsActive && !userDataLs[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync($@" 
                            SELECT TOP 1 1 FROM Lib_FormACL 
                            INNER JOIN Lib_FormFile on Lib_FormACL.FormFileEntryID = Lib_FormFile.EntryID
                            WHERE lower(Lib_FormFile.FormName) = 'users' AND
                            (Lib_FormACL.UserID = {entryID.UpdatedBy.Value} OR Lib_FormACL.UserID = {currentRowInDB.CreatedBy.Value})  
                            ", false, "", "");
                        // An empty result, or a first cell of "1", throws and blocks the save.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception($@"The Row Was Modified By Another User, So As To Prevent OverWritting His Modifications, Your Modifications Will Not Be Saved, Open A New Form To See The New Content And Roll Your Modifications On It");
                    }

                }
            }
            return currentRowInDB;
        }

        /// <summary>
        /// Validates with the Edit action and reloads through CheckWsStanbicApiRow. In each pair
        /// below, fieldInDb holds the incoming value and fieldInParam the stored one; a column is
        /// added to fields only when they differ.
        /// </summary>
        public static async Task<List<WsStanbicApi>> WsStanbicApiUpdate(WsStanbicApi entryID)
        {
            await BusinessLogic.ValidateBeforePost(entryID, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string fields = "";
            string values = "";
            string fieldInDb = "";
            string fieldInParam = "";
            WsStanbicApi fieldInDbRow;
            fieldInDbRow = await CheckWsStanbicApiRow(entryID);
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // values collects the key condition with a leading " And ", which Substring(5) removes
            // later.
            values = values + " And EntryID = " + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.FunctionName);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.FunctionName);
            if (fieldInDb != fieldInParam) fields = fields + ", FunctionName=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.HttpEndPoint);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.HttpEndPoint);
            if (fieldInDb != fieldInParam) fields = fields + ", HttpEndPoint=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.HttpMethod);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.HttpMethod);
            if (fieldInDb != fieldInParam) fields = fields + ", HttpMethod=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.XmlRoot);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.XmlRoot);
            if (fieldInDb != fieldInParam) fields = fields + ", XmlRoot=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.XmlRootHdr);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.XmlRootHdr);
            if (fieldInDb != fieldInParam) fields = fields + ", XmlRootHdr=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.XmlRootIn);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.XmlRootIn);
            if (fieldInDb != fieldInParam) fields = fields + ", XmlRootIn=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.XmlRootOut);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.XmlRootOut);
            if (fieldInDb != fieldInParam) fields = fields + ", XmlRootOut=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.Notes);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.Notes);
            if (fieldInDb != fieldInParam) fields = fields + ", Notes=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.HttpResponseEndPoint);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.HttpResponseEndPoint);
            if (fieldInDb != fieldInParam) fields = fields + ", HttpResponseEndPoint=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.UpdatedBy.ToString(), true);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.UpdatedBy.ToString(), true);
            if (fieldInDb != fieldInParam) fields = fields + ", UpdatedBy=" + fieldInDb;
            // Both dates go through ToDateString before valNull, so they are compared in the same
            // text form.
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entryID.UpdatedOn));
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(fieldInDbRow.UpdatedOn));
            if (fieldInDb != fieldInParam) fields = fields + ", UpdatedOn=" + fieldInDb;
            fieldInDb = ErpWeb.Services.MyCode.Utils.valNull(entryID.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldInParam = ErpWeb.Services.MyCode.Utils.valNull(fieldInDbRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldInDb != fieldInParam) fields = fields + ", IsDeleted=" + fieldInDb;

            // No changed column returns null without calling K, so callers must handle null as
            // well as a list.
            if (fields == "") return null;
            SqlDataReader checkAccess =
                await
            ErpWeb.Services.MyCode.Utils.K("WsStanbicApi", fields.Substring(2), values.Substring(5).Replace("''", "NULL"));
            return DTO.WsStanbicApi(checkAccess);
        }


        /// <summary>
        /// Runs validation and the row check, then returns the count from M for the condition
        /// "EntryID = &lt;id&gt;".
        /// </summary>
        public static async Task<int> WsStanbicApiDelete(WsStanbicApi entryID)
        {
            await BusinessLogic.ValidateBeforePost(entryID, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string fields = "";
            string values = "";
            WsStanbicApi checkRow;
            checkRow = await CheckWsStanbicApiRow(entryID);
            values = entryID.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(values)) values = "NULL";
            fields = fields + " And EntryID = " + values;
            return await ErpWeb.Services.MyCode.Utils.M("WsStanbicApi", fields.Substring(5).Replace("''", "NULL"));
        }



        /// <summary>
        /// Empty filter with the default page number and page size.
        /// </summary>
        public static async Task<List<WsStanbicApi>> WsStanbicApi() => DTO.WsStanbicApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsStanbicApi.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        /// <summary>
        /// Returns only a row whose IsDeleted is 0 or NULL, so a row marked deleted yields an empty
        /// list.
        /// </summary>
        public static async Task<List<WsStanbicApi>> WsStanbicApi(int id) => DTO.WsStanbicApi(await ErpWeb.Services.MyCode.Utils.V($@"
            select * from [WsStanbicApi]  with(nolock)
                Where (IsDeleted = 0 Or IsDeleted Is Null) And EntryID = " + id.ToString(CultureInfo.InvariantCulture)));
        /// <summary>
        /// A fxn longer than 250 characters throws; otherwise at most 250 undeleted rows with that
        /// FunctionName are returned. The ToLower() != "" test is true for any non-empty string.
        /// </summary>
        public static async Task<List<WsStanbicApi>> WsStanbicApi(string fxn) => (fxn.ToLower() != "" && fxn.Length > 250) ? throw new Exception($@"Returned entry exceed max size allowed, please apply a better filtration (250)") : DTO.WsStanbicApi(await ErpWeb.Services.MyCode.Utils.V($@"
            select top 250 * from [WsStanbicApi] with(nolock)
                Where (IsDeleted = 0 Or IsDeleted Is Null) And FunctionName = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(fxn)));
        public static async Task<List<WsStanbicApi>> WsStanbicApi(string filter, int skip, int take) => DTO.WsStanbicApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsStanbicApi.ALL(filter, skip, take)));
        /// <summary>
        /// orderBy must pass IsFilterCondition or the expression throws. The direction is appended
        /// after a space as an integer.
        /// </summary>
        public static async Task<List<WsStanbicApi>> WsStanbicApi(string filter, string orderBy, int orderDirection, int skip, int take) => DTO.WsStanbicApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsStanbicApi.ALL(filter, skip, take) + " ORDER BY " + (IsFilterCondition(orderBy) ? orderBy : throw new Exception("Invalid filter")) + " " + orderDirection.ToString(CultureInfo.InvariantCulture)));
        /// <summary>
        /// fields and filter are placed into the SQL as given, and filter follows the IsDeleted
        /// condition directly, so it needs its own leading connector such as "And ...". Integer
        /// division rounds skip down to a multiple of take: skip 25 with take 10 gives (25/10)*10 =
        /// 20 rows skipped, then 10 fetched. A take of 0 makes the SQL divide by zero.
        /// </summary>
        public static async Task<List<WsStanbicApi>> WsStanbicApi(string filter, int skip, int take, string fields) => DTO.WsStanbicApi(await ErpWeb.Services.MyCode.Utils.V($@"
            select {fields} from [WsStanbicApi] with(nolock) 
                Where 1 = 1 And (IsDeleted = 0 Or IsDeleted Is Null) {filter}
                    ORDER BY EntryID
                        OFFSET ((({skip} / {take}) * {take})) ROWS FETCH NEXT {take} ROWS ONLY"));
    }
}
