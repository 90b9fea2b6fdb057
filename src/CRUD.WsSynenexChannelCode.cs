/*
 * Loads WsSynenexChannelCode rows and provides the row check that the channel-code update and
 * delete methods await before writing. The check reloads the row by EntryID through the active-row
 * query and demands exactly one match with the caller's SysRowVersion. When another user is
 * updating, it runs a config lookup, a hierarchy procedure and a hierarchy function in turn and
 * throws if access is refused. The list overloads build SQL text from WsSynenexChannelCode.ALL, a
 * search function or a direct select, hand it to Utils.V and map the reader through
 * DTO.WsSynenexChannelCode.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region CRUD
    public partial class CRUD
    {
        #region C
        /// <summary>
        /// Because the reload filters on IsDeleted = 0 and IsActive = 1, a deleted or inactive row
        /// also ends in "Invalid CRUD Call".
        /// </summary>
        public static async Task<WsSynenexChannelCode> WsSynenexChannelCode(WsSynenexChannelCode Item)
        {
            List<WsSynenexChannelCode> CheckCRUD = await WsSynenexChannelCode(Item.EntryID);

            if ((CheckCRUD == null || CheckCRUD.Count != 1)) throw new Exception("Invalid CRUD Call");

            WsSynenexChannelCode Found = CheckCRUD[0];

            if (Found.SysRowVersion != Item.SysRowVersion) throw new Exception("Version Does not Match");

            // For a different updater, an active config_mst entry with the updater's id lets the
            // call through. Without one, if the procedure returns an active, non-deleted row for
            // the creator, GetHierarchywhereimin must return "1" in its first cell or it throws.
            // If the procedure returns no usable row, the stored row is returned without the
            // hierarchy check.
            if ((Item.UpdatedBy.HasValue && Found.CreatedBy.HasValue && Found.CreatedBy.Value != Item.UpdatedBy.Value))
            {
                var UpdaterDetails = await DTO.Config($"SELECT * FROM config_mst WHERE IsDeleted = 0 AND IsActive = 1 AND EntryId = {Item.UpdatedBy.Value}");

                if (UpdaterDetails == null || UpdaterDetails.Count == 0)
                {
                    // Session values default to "0"; the session id goes through
                    // SingleQuotesExceptNull, and the creator id is placed inside the SELECT text
                    // passed as a procedure argument.
                    var UpdaterHierarchyDetails = await DTO.UserData($"EXEC sp_GetPaginationForRecord_sms {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, 1,'-1',N'1=1',N'',0,10,'','','' " +
                        $",'SELECT 1 As isactive,0 As IsDeleted, {Found.CreatedBy.Value} As EntryId,{1} as banks,0 as products,0 as users','',1,1,'',1,0,{1}");

                    if (UpdaterHierarchyDetails != null && UpdaterHierarchyDetails.Count > 0 && UpdaterHierarchyDetails[0].IsActive && !UpdaterHierarchyDetails[0].IsDeleted)
                    {
                        // A null table, no rows, or any first cell other than "1" counts as no
                        // access.
                        var GetBankCode = await Utils.GetDTAsync($"SELECT * FROM GetHierarchywhereimin ({(Item.UpdatedBy.Value).ToString()},2,2,1,1,'{Found.CreatedBy.Value}',0)", false);

                        if (GetBankCode == null || GetBankCode.Rows.Count == 0 || GetBankCode.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("Updater does not have access to Channel Code Parent");
                        }

                        GetBankCode = null;
                    }
                    UpdaterDetails = null;
                    UpdaterHierarchyDetails = null;
                }
            }
            return Found;
        }
        #endregion
        public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode()
        {
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.WsSynenexChannelCode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var Data = DTO.WsSynenexChannelCode(SDR);
            return Data;
        }
        public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode(int EntryID)
        {
            // Lists the columns explicitly and keys on [ID]; only active, non-deleted rows match.
            SqlDataReader SDR = await Utils.V($"SELECT [ID],[CBAChannelCode],[CBABankCode],[SYNENEXAccount],[ChannelCodeActivationDate],IsActive,IsDeleted,CreatedBy,UpdatedBy,CreationDate,UpdationDate,UUID,BranchID " +
            $"FROM [dbo].[WsSynenexChannelCode_mst] WHERE IsDeleted = 0 AND IsActive = 1 AND [ID] = {EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)}");

            var Data = DTO.WsSynenexChannelCode(SDR);
            return Data;
        }
        /// <summary>
        /// T may be the word null in any letter case, which skips the 150-character limit; it
        /// reaches the search function through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode(string T)
        {
            if (T.ToLower() != "null" && T.Length > 150)
            {
                throw new Exception($"Invalid Search String lenght");
            }

            SqlDataReader SDR = await Utils.V($"SELECT * FROM dbo.SearchActive_WsSynenexChannelCode({Utils.SingleQuotesExceptNull(T)})");

            var Data = DTO.WsSynenexChannelCode(SDR);
            return Data;
        }
        public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode(string W, int Page, int Rows)
        {
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.WsSynenexChannelCode.ALL(W, Page, Rows));

            var Data = DTO.WsSynenexChannelCode(SDR);
            return Data;
        }
        public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode(string NativeSQL, string Extend, int PageNumber, int PageSize, int Action)
        {
            // Paging is added here after the Extend text and ordered by Id: PageNumber 3 with
            // PageSize 10 gives OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY. A PageNumber below 1 gives
            // a negative offset, which SQL Server rejects.
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.WsSynenexChannelCode.ALL(NativeSQL, PageSize, Action) + " " + Extend + $" ORDER BY Id ASC OFFSET {((PageNumber - 1) * PageSize).ToString(System.Globalization.CultureInfo.InvariantCulture)} ROWS FETCH NEXT {PageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)} ROWS ONLY");

            var Data = DTO.WsSynenexChannelCode(SDR);
            return Data;
        }
        /// <summary>
        /// Extend is appended verbatim only after IsFilterCondition accepts it; ALL receives Where,
        /// Action and PageSize in that order.
        /// </summary>
        public static async Task<List<WsSynenexChannelCode>> WsSynenexChannelCode(string Where, int Action, int PageSize, string Extend)
        {
            if (!IsFilterCondition(Extend)) throw new Exception("Invalid filter");
            SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.WsSynenexChannelCode.ALL(Where, Action, PageSize) + Extend);

            var Data = DTO.WsSynenexChannelCode(SDR);
            return Data;
        }
        #endregion
       
    }
}
