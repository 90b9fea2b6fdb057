/*
 * Handles ResourceType reads and deletes, and WsFidelityApi inserts, by building SQL text and
 * passing it to Utils helpers; DTO methods then map the returned readers into typed lists. A
 * delete first runs ValidateBeforePost and then PreDeleteCheck. PreDeleteCheck reloads the row
 * through the int overload, requires a matching SysRowVersion and, when the updater is not the
 * creator, checks permission before the EntryID condition goes to Utils.M. The read overloads
 * differ only in how their query is composed and validated. The insert builds column, value,
 * assignment and filter strings in parallel, and Substring trims the leading separator from each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ResourceType
        /// <summary>
        /// Validation runs before any database read. PreDeleteCheck throws to abort, so Utils.M is
        /// reached only after every check has passed.
        /// </summary>
        public static async Task<int> ResourceType(ResourceType ResourceType)
        {
            string Where = string.Empty;
            var EntryID = string.Empty;

            await BusinessLogic.ValidateBeforePost(ResourceType, Utils.CrudAction.Delete);

            ResourceType preRecord = await PreDeleteCheck(ResourceType);

            // Invariant culture keeps the id's format independent of the server locale.
            EntryID = ResourceType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "null"; }
            // The condition starts with " AND " so that Substring(5) can strip it: for EntryID 42,
            // " AND EntryID=42" becomes "EntryID=42".
            Where = Where + " AND EntryID=" + EntryID;
            // The Replace removes the text ,[SysRowID]='NEWID()' wherever it occurs before the
            // table name and condition are handed to Utils.M.
            int RowsAffected = await Utils.M("ResourceType", Where.Substring(5).Replace(",[SysRowID]='NEWID()'", ""));

            return RowsAffected;
        }

        /// <summary>
        /// Returns the stored row only after it passes three gates: it exists exactly once, its
        /// version is unchanged, and the updater is allowed to change the creator's record.
        /// </summary>
        private static async Task<ResourceType> PreDeleteCheck(ResourceType Record)
        {
            // Reloads by id so that every check uses the database state rather than the caller's
            // copy.
            List<ResourceType> records = await ResourceType(Record.EntryID);
            // Zero rows and more than one row both count as not found.
            if (records == null || records.Count != 1) throw new Exception("Record not found.");

            ResourceType current = records[0];
            // This is an optimistic concurrency check. If another save changed the row after the
            // caller loaded it, the versions differ and the delete is refused.
            if (current.SysRowVersion != Record.SysRowVersion) throw new Exception("Record was modified by another user.");

            // The permission checks run only when both user ids are present and differ. A creator
            // acting on their own record, or a record with no creator, skips them.
            if (Record.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updater accepts the record at once. For
                // UpdatedBy 7 the filter is " WHERE UserEntryID=7 AND isDeleted=0".
                List<Config> configs = await DTO.Config(" WHERE UserEntryID=" + Record.UpdatedBy.Value.ToString() + " AND isDeleted=0");
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }

                // Missing session values become the text null. The procedure receives the session
                // user, the session id, the creator id and two literal 1 arguments, e.g. EXEC
                // dbo.spUserData_Get 12, 'abc', 3, 1, 1.
                List<UserData> users = await DTO.UserData("EXEC dbo.spUserData_Get " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + current.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                // If no user comes back, or the first one is inactive or deleted, the record is
                // accepted without the function check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The updater id comes first and the creator id second, e.g. SELECT
                    // dbo.fnCanModifyRecord(7, 3). The first cell holds the verdict.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnCanModifyRecord(" + Record.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows or a verdict of 0 all deny the delete; any other value
                    // permits it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to delete this record.");
                    }
                }
            }

            return current;
        }

        public static async Task<List<ResourceType>> ResourceType()
        {
            SqlDataReader sqReader = await Utils.V(ErpWeb.Services.Models.ResourceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ResourceType(sqReader);
        }

        public static async Task<List<ResourceType>> ResourceType(int EntryID)
        {
            // Adds a Selected column fixed at false to each row read from vwResourceType.
            SqlDataReader sqReader = await Utils.V($"SELECT CAST(0 as Bit) as Selected, * FROM dbo.vwResourceType WHERE EntryID={EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.ResourceType(sqReader);
        }
        public static async Task<List<ResourceType>> ResourceType(string WhereClause)
        {
            // The literal null, in any casing, is exempt from the limit. Any other text over 150
            // characters throws before the query runs.
            if (WhereClause.ToLower() != "null" && WhereClause.Length > 150)
            {
                throw new Exception("The search text is too long.");
            }
            SqlDataReader sqReader = await Utils.V("EXEC dbo.spResourceType_Search " + Utils.SingleQuotesExceptNull(WhereClause));
            return DTO.ResourceType(sqReader);
        }

        public static async Task<List<ResourceType>> ResourceType(string WhereClause, int PageNo, int PageSize)
        {
            SqlDataReader sqReader = await Utils.V(ErpWeb.Services.Models.ResourceType.ALL(WhereClause, PageNo, PageSize));
            return DTO.ResourceType(sqReader);
        }

        public static async Task<List<ResourceType>> ResourceType(string WhereClause, string Column, int Value, int PageNo, int PageSize)
        {
            // Column is concatenated into the SQL unquoted, so IsColumnName must accept it first.
            // Value is an int written in invariant culture, e.g. " AND StatusID=2".
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            SqlDataReader sqReader = await Utils.V(ErpWeb.Services.Models.ResourceType.ALL(WhereClause, PageNo, PageSize) + " AND " + Column + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.ResourceType(sqReader);
        }

        public static async Task<List<ResourceType>> ResourceType(string WhereClause, int PageNo, int PageSize, string OrderBy)
        {
            // OrderBy is appended verbatim after the text from ALL, so anything IsFilterCondition
            // rejects throws.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader sqReader = await Utils.V(ErpWeb.Services.Models.ResourceType.ALL(WhereClause, PageNo, PageSize) + OrderBy);
            return DTO.ResourceType(sqReader);
        }

        #endregion ResourceType 



        #region WsFidelityApi
        /// <summary>
        /// Inserts a record. Every field adds its valNull text to Columns, Values and
        /// ValuesWithKey, which keeps the three lists aligned position by position.
        /// </summary>
        public static async Task<List<WsFidelityApi>> WsFidelityApi(WsFidelityApi WsFidelityApi)
        {
            string Columns = string.Empty;
            string Values = string.Empty;
            string ValuesWithKey = string.Empty;
            string Filter = string.Empty;

            await BusinessLogic.ValidateBeforePost(WsFidelityApi, Utils.CrudAction.Create);


                #region FunctionName
                var FunctionName = Utils.valNull(WsFidelityApi.FunctionName);
                // FunctionName is the only field added to Filter, so the filter passed to Utils.I
                // holds one condition.
                Filter = Filter + " AND [FunctionName]=" + FunctionName;
                Columns = Columns + ", FunctionName";
                ValuesWithKey = ValuesWithKey + ", [FunctionName]=" + FunctionName;
                Values += ", " + FunctionName;
                #endregion

                #region HttpEndPoint
                var HttpEndPoint = Utils.valNull(WsFidelityApi.HttpEndPoint);
                Columns = Columns + ", HttpEndPoint";
                ValuesWithKey = ValuesWithKey + ", [HttpEndPoint]=" + HttpEndPoint;
                Values += ", " + HttpEndPoint;
                #endregion

                #region HttpMethod
                var HttpMethod = Utils.valNull(WsFidelityApi.HttpMethod);
                Columns = Columns + ", HttpMethod";
                ValuesWithKey = ValuesWithKey + ", [HttpMethod]=" + HttpMethod;
                Values += ", " + HttpMethod;
                #endregion

                #region XmlRoot
                var XmlRoot = Utils.valNull(WsFidelityApi.XmlRoot);
                Columns = Columns + ", XmlRoot";
                ValuesWithKey = ValuesWithKey + ", [XmlRoot]=" + XmlRoot;
                Values += ", " + XmlRoot;
                #endregion

                #region XmlRootHdr
                var XmlRootHdr = Utils.valNull(WsFidelityApi.XmlRootHdr);
                Columns = Columns + ", XmlRootHdr";
                ValuesWithKey = ValuesWithKey + ", [XmlRootHdr]=" + XmlRootHdr;
                Values += ", " + XmlRootHdr;
                #endregion

                #region XmlRootIn
                var XmlRootIn = Utils.valNull(WsFidelityApi.XmlRootIn);
                Columns = Columns + ", XmlRootIn";
                ValuesWithKey = ValuesWithKey + ", [XmlRootIn]=" + XmlRootIn;
                Values += ", " + XmlRootIn;
                #endregion

                #region XmlRootOut
                var XmlRootOut = Utils.valNull(WsFidelityApi.XmlRootOut);
                Columns = Columns + ", XmlRootOut";
                ValuesWithKey = ValuesWithKey + ", [XmlRootOut]=" + XmlRootOut;
                Values += ", " + XmlRootOut;
                #endregion

                #region Notes
                var Notes = Utils.valNull(WsFidelityApi.Notes);
                Columns = Columns + ", Notes";
                ValuesWithKey = ValuesWithKey + ", [Notes]=" + Notes;
                Values += ", " + Notes;
                #endregion

                #region HttpResponseEndPoint
                var HttpResponseEndPoint = Utils.valNull(WsFidelityApi.HttpResponseEndPoint);
                Columns = Columns + ", HttpResponseEndPoint";
                ValuesWithKey = ValuesWithKey + ", [HttpResponseEndPoint]=" + HttpResponseEndPoint;
                Values += ", " + HttpResponseEndPoint;
                #endregion

                #region CreatedBy
                // CreatedBy is converted with ToString and passed with the true flag, unlike the
                // text fields above.
                var CreatedBy = Utils.valNull(WsFidelityApi.CreatedBy.ToString(), true);
                Columns = Columns + ", CreatedBy";
                ValuesWithKey = ValuesWithKey + ", [CreatedBy]=" + CreatedBy;
                Values += ", " + CreatedBy;
                #endregion

                #region CreatedOn
                var CreatedOn = Utils.valNull(Utils.ToDateString(WsFidelityApi.CreatedOn));
                Columns = Columns + ", CreatedOn";
                ValuesWithKey = ValuesWithKey + ", [CreatedOn]=" + CreatedOn;
                Values += ", " + CreatedOn;
                #endregion

                #region isActive
                // New rows are always written with isActive 1 and isDeleted 0, whatever the
                // incoming object holds.
                var isActive = "1";
                Columns = Columns + ", isActive";
                ValuesWithKey = ValuesWithKey + ", [isActive]=" + isActive;
                Values += ", " + isActive;
                #endregion

                #region isDeleted
                var isDeleted = "0";
                Columns = Columns + ", isDeleted";
                ValuesWithKey = ValuesWithKey + ", [isDeleted]=" + isDeleted;
                Values += ", " + isDeleted;
                #endregion

                #region SysRowID
                // NEWID() stays unquoted, so SQL Server evaluates it and generates a new GUID.
                var SysRowID = "NEWID()";
                Columns = Columns + ", SysRowID";
                ValuesWithKey = ValuesWithKey + ", [SysRowID]=" + SysRowID;
                Values += ", " + SysRowID;
                #endregion

                // Substring(2) strips the leading ", " from each list and Substring(5) strips "
                // AND " from Filter, so Columns becomes "FunctionName, HttpEndPoint, ...".
                SqlDataReader sqReader = await Utils.I("WsFidelityApi", Columns.Substring(2), Values.Substring(2), ValuesWithKey.Substring(2), Filter.Substring(5).Replace(",[SysRowID]='NEWID()'", ""));
            return DTO.WsFidelityApi(sqReader);
        }

        #endregion WsFidelityApi 
    }
}
