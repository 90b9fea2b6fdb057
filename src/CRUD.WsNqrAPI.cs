/*
 * Updates, deletes and reads WsNqrAPI rows. The update compares each incoming field with the
 * stored row and sends only the fields that differ. Update and delete both run
 * BusinessLogic.ValidateBeforePost first, then GetWsNqrAPIForUpdate. That helper throws if the
 * stored row is missing, if its SysRowVersion differs from the caller's, or if an edit by someone
 * other than the creator fails its checks. The read methods send SQL text through Utils.V and map
 * the reader with DTO.WsNqrAPI; the by-id and search reads skip rows with IsDeleted set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns default (a null list) when no compared field changed, so callers must handle
        /// null as well as a list.
        /// </summary>
        public async static Task<List<WsNqrAPI>> UpdateWsNqrAPI(  WsNqrAPI WsNqrAPI)
        {
            // Query collects the changed columns and SetColumns holds the key. Each piece starts
            // with a comma, so the leading separator has to be trimmed before the call.
            string Query = "",SetColumns="",  Column="",OldValue="";
            // Validation runs before the stored row is read, so a rejected object never causes a
            // database read.
            await BusinessLogic.ValidateBeforePost(WsNqrAPI, Utils.CrudAction.Edit);
           
            // Throws on a missing row, a stale SysRowVersion or a failed rights check, so no
            // change text is built from an outdated record.
            WsNqrAPI OldWsNqrAPI= await GetWsNqrAPIForUpdate(WsNqrAPI);
            // EntryID goes into SetColumns without being compared. It identifies the row, so it
            // never shows up in the list of changes.
            Column = Utils.valNull(WsNqrAPI.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SetColumns += "," + nameof(WsNqrAPI.EntryID) + Column;
            Column = Utils.valNull(WsNqrAPI.FunctionName);
            OldValue = Utils.valNull(OldWsNqrAPI.FunctionName);
            // Both sides pass through the same valNull normalisation, so two null values compare
            // as equal and are not sent.
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.FunctionName) + Column;
            Column = Utils.valNull(WsNqrAPI.HttpEndPoint);
            OldValue = Utils.valNull(OldWsNqrAPI.HttpEndPoint);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.HttpEndPoint) + Column;
            Column = Utils.valNull(WsNqrAPI.HttpMethod);
            OldValue = Utils.valNull(OldWsNqrAPI.HttpMethod);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.HttpMethod) + Column;
            Column = Utils.valNull(WsNqrAPI.XmlRoot);
            OldValue = Utils.valNull(OldWsNqrAPI.XmlRoot);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.XmlRoot) + Column;
            Column = Utils.valNull(WsNqrAPI.XmlRootUser);
            OldValue = Utils.valNull(OldWsNqrAPI.XmlRootUser);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.XmlRootUser) + Column;
            Column = Utils.valNull(WsNqrAPI.XmlRootTrans);
            OldValue = Utils.valNull(OldWsNqrAPI.XmlRootTrans);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.XmlRootTrans) + Column;
            Column = Utils.valNull(WsNqrAPI.Notes);
            OldValue = Utils.valNull(OldWsNqrAPI.Notes);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.Notes) + Column;
            Column = Utils.valNull(WsNqrAPI.HttpResponseEndPoint);
            OldValue = Utils.valNull(OldWsNqrAPI.HttpResponseEndPoint);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.HttpResponseEndPoint) + Column;
            Column = Utils.valNull(WsNqrAPI.RequestFields);
            OldValue = Utils.valNull(OldWsNqrAPI.RequestFields);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.RequestFields) + Column;
            Column = Utils.valNull(WsNqrAPI.RequestTransFields);
            OldValue = Utils.valNull(OldWsNqrAPI.RequestTransFields);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.RequestTransFields) + Column;
            Column = Utils.valNull(WsNqrAPI.ResponseFields);
            OldValue = Utils.valNull(OldWsNqrAPI.ResponseFields);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.ResponseFields) + Column;
            Column = Utils.valNull(WsNqrAPI.ResponseTransFields);
            OldValue = Utils.valNull(OldWsNqrAPI.ResponseTransFields);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.ResponseTransFields) + Column;
            // A nullable UpdatedBy without a value turns into an empty string before valNull, on
            // both sides alike.
            Column = Utils.valNull(WsNqrAPI.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldWsNqrAPI.UpdatedBy.ToString(), true);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.UpdatedBy) + Column;
            // Dates are compared only after ToDateString has formatted both sides, so the test is
            // on text, not on DateTime values.
            Column = Utils.valNull(Utils.ToDateString(WsNqrAPI.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldWsNqrAPI.UpdatedOn));
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.UpdatedOn) + Column;
            Column = Utils.valNull(WsNqrAPI.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldWsNqrAPI.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Column != OldValue)
                Query += "," + nameof(WsNqrAPI.IsDeleted) + Column;

            // Nothing differs, so the method returns before any database call.
            if (Query == "")
                return default;
            // Query loses its leading comma; SetColumns is trimmed and has "[Column]" replaced
            // before it is passed as the key argument.
            SqlDataReader Reader = await Utils.K("[WsNqrAPI_Update]", Query.Substring(1), SetColumns.
                                                        Substring(5).Replace("[Column]", "Column"));
                return DTO.WsNqrAPI(Reader);
        }
        /// <summary>
        /// Passes only EntryID to Utils.M, using the same procedure name as the update, and returns
        /// whatever count Utils.M reports.
        /// </summary>
        public async static Task<int> DeleteWsNqrAPI(WsNqrAPI WsNqrAPI)
        {
            string Command = "", EntryID;
            await BusinessLogic.ValidateBeforePost(WsNqrAPI, Utils.CrudAction.Delete);
          
            // The loaded row is not used afterwards. The call is there for its exceptions, which
            // stop the delete on a stale version or missing rights.
            WsNqrAPI OldWsNqrAPI =await GetWsNqrAPIForUpdate(WsNqrAPI);
            EntryID =WsNqrAPI.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "null";
            // nameof refers to the local string here, so the text written is "EntryID" followed by
            // the value, for example "EntryID42" for id 42.
            Command+="," + nameof(EntryID) + EntryID;
            return await Utils.M("[WsNqrAPI_Update]", Command.Substring(1).
                                                    Replace("[Column]", "Column"));
        }

        /// <summary>
        /// Needs exactly one live row for the EntryID. The row-version test runs before any rights
        /// test, and the stored row is returned when every check applies or passes.
        /// </summary>
        private async static Task<WsNqrAPI> GetWsNqrAPIForUpdate(WsNqrAPI WsNqrAPI)
        {
            // WsNqrAPI(int) filters on IsDeleted=0, so a deleted row counts as not found.
            List<WsNqrAPI> Found = await CRUD.WsNqrAPI(WsNqrAPI.EntryID);
            if (Found == null || Found.Count != 1)
                throw new Exception("");
            WsNqrAPI OldWsNqrAPI = Found[0];
            // This is an optimistic concurrency check: a version other than the one the caller
            // read means someone else saved the row in the meantime.
            if (OldWsNqrAPI.SysRowVersion != WsNqrAPI.SysRowVersion)
                throw new Exception("");
            // Rights are checked only when both ids have a value and differ, so edits by the
            // creator and records without ids skip it.
            if (WsNqrAPI.UpdatedBy.HasValue && OldWsNqrAPI.CreatedBy.HasValue
                && OldWsNqrAPI.CreatedBy.Value != WsNqrAPI.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("" + WsNqrAPI.UpdatedBy.Value.ToString() + "");
                // Any config row for the updater returns at once, without the user and table
                // checks below.
                if (Configs != null && Configs.Count > 0)
                    return OldWsNqrAPI;
                List<UserData> Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + "" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "" + OldWsNqrAPI.CreatedBy.Value.ToString()
                    + "" + 1.ToString() + "" + 1.ToString());
                // The table check runs only when the first user row is active and not deleted.
                // Otherwise the code falls through and returns the stored row.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Table = await Utils.GetDTAsync("" + WsNqrAPI.UpdatedBy.Value.ToString() + ""
                        + OldWsNqrAPI.CreatedBy.Value.ToString() + "", false, "", "");
                    // Throws when the lookup returns no table, no rows, or an empty first cell.
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }
            return OldWsNqrAPI;
        }

        /// <summary>
        /// Returns an empty list or the matching row, with deleted rows excluded by the WHERE
        /// clause.
        /// </summary>
        public async static Task<List<WsNqrAPI>> WsNqrAPI(     int  EntryID)
        {
            SqlDataReader Reader =await Utils.V("SELECT * FROM ViewWsNqrAPI where IsDeleted=0 and EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsNqrAPI(Reader);
        }

        /// <summary>
        /// The filter and paging values go straight to WsNqrAPI.ALL, which builds the query text.
        /// </summary>
        public async static Task<List<WsNqrAPI>> WsNqrAPIPage(  string Filter,  int PageNumber,  int PageSize)
        {
            SqlDataReader Reader =await Utils.V(Models.WsNqrAPI.ALL(Filter, PageNumber, PageSize));
            return DTO.WsNqrAPI(Reader);
        }

        public async static Task<List<WsNqrAPI>> WsNqrAPIFiltered(  string Filter,   string SearchKeys,  int Status,  int PageNumber,  int PageSize)
        {
            // SearchKeys is appended as raw SQL, so it has to pass IsFilterCondition first; Status
            // is added as an invariant-culture integer.
            if (!IsFilterCondition(SearchKeys)) throw new Exception("Invalid filter");
            SqlDataReader Reader =await Utils.V(Models.WsNqrAPI.ALL(Filter, PageNumber, PageSize) 
                +" and "+SearchKeys +" and status=" +Status.ToString(CultureInfo.InvariantCulture));
            return DTO.WsNqrAPI(Reader);
        }
         /// <summary>
         /// Always reads page 1 of 25 rows with an empty filter.
         /// </summary>
         public async static Task<List<WsNqrAPI>>WsNqrAPIList( )
        {
            SqlDataReader Reader =await Utils.V(Models.WsNqrAPI.ALL("",1,25));
            return DTO.WsNqrAPI(Reader);
        }

        
         public async static Task<List<WsNqrAPI>> SearchWsNqrAPI(  string  Filter)
        {
             // A filter equal to "null" in any case skips the length limit. Any other filter
             // longer than 250 characters throws; for example, 251 characters is rejected.
             if (Filter.ToLower()!="null" && Filter.Length>250)
                throw new Exception ("Validation error: Maximum Characters limit exceeded.");
            // The SQL adds a wildcard only in front of the filter. If the helper yields a quoted
            // literal such as 'abc', the pattern becomes '%abc' and matches names ending in abc.
            SqlDataReader Reader =await Utils.V(
                @" Select * from ViewWsNqrAPI where IsDeleted=0 and FunctionName Like '%'+"+
                                        Utils.SingleQuotesExceptNull(Filter));
            return DTO.WsNqrAPI(Reader);
        }
    }
}
