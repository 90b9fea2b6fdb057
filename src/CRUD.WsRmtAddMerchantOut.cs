/*
 * Edits, deletes and reads WsRmtAddMerchantOut records. It calls stored procedures whose names
 * start with spu_, spg_ and spw_, and uses the model's ALL builder for paged reads. EditAsync and
 * DeleteAsync run BusinessLogic.ValidateBeforePost and then ValidateExistingAsync.
 * ValidateExistingAsync reloads the row through the single-integer read overload and rejects
 * missing rows, stale SysRowVersion values and unpermitted edits of another user's row. Messages
 * thrown here carry a "5^" prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Collects only the columns whose formatted new value differs from the stored one. When
        /// none differ it returns null without writing, so callers must allow for a null list.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> EditAsync(WsRmtAddMerchantOut R)
        {
            await BusinessLogic.ValidateBeforePost(R, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string SyncData = "", SqlKeys = "";
            string Value1 = "", Value2 = "";

            WsRmtAddMerchantOut E = await ValidateExistingAsync(R);

            // The key condition is built with an E. prefix, which the Replace before the call
            // strips: "E.[WsRmtAddMerchantOutPK] = 7" becomes "[WsRmtAddMerchantOutPK] = 7".
            SqlKeys += ", E.[WsRmtAddMerchantOutPK] = " + ErpWeb.Services.MyCode.Utils.valNull(R.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.WsRmtAddMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.WsRmtAddMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value2 != Value1) SyncData += ", [WsRmtAddMerchantHdrFK] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.merchantId);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.merchantId);
            if (Value2 != Value1) SyncData += ", [merchantId] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.merchantStatus);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.merchantStatus);
            if (Value2 != Value1) SyncData += ", [merchantStatus] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.responseId);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.responseId);
            if (Value2 != Value1) SyncData += ", [responseId] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.responseCode);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.responseCode);
            if (Value2 != Value1) SyncData += ", [responseCode] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.status);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.status);
            if (Value2 != Value1) SyncData += ", [status] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.responseDescription);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.responseDescription);
            if (Value2 != Value1) SyncData += ", [responseDescription] = " + Value2;
            // A null UpdatedBy becomes an empty string through the nullable ToString, so two nulls
            // compare equal and add nothing.
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.UpdatedBy.ToString(), true);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.UpdatedBy.ToString(), true);
            if (Value2 != Value1) SyncData += ", E.[UpdatedBy] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(R.UpdatedOn));
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(E.UpdatedOn));
            if (Value2 != Value1) SyncData += ", E.[UpdatedOn] = " + Value2;
            Value2 = ErpWeb.Services.MyCode.Utils.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value2 != Value1) SyncData += ", E.[IsDeleted] = " + Value2;
            if (SyncData == "") { return null; }

            // Substring(2) drops the leading ", " of the change list, so ", [status] = <v>"
            // becomes "[status] = <v>".
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(@"spu_WsRmtAddMerchantOut", SyncData.Substring(2), SqlKeys.Substring(2).Replace("E.", ""));
            return DTO.WsRmtAddMerchantOut(reader);
        }

        /// <summary>
        /// Runs the same checks as EditAsync, then passes only the key condition. The result is the
        /// integer Utils.M returns.
        /// </summary>
        public static async Task<int> DeleteAsync(WsRmtAddMerchantOut R)
        {
            await BusinessLogic.ValidateBeforePost(R, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string SqlKeys = "";
            WsRmtAddMerchantOut E = await ValidateExistingAsync(R);

            string Where = R.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Where)) Where = " ";
            SqlKeys += ", E.[WsRmtAddMerchantOutPK] = " + Where;

            return await ErpWeb.Services.MyCode.Utils.M(@"spu_WsRmtAddMerchantOut", SqlKeys.Substring(2).Replace("E.", ""));
        }

        /// <summary>
        /// Returns the stored row once it exists exactly once and its SysRowVersion matches. When
        /// the editor is not the creator, any active config row for the editor lets the change
        /// through. Otherwise an active, undeleted creator triggers the fn_CanEditUser check.
        /// </summary>
        private static async Task<WsRmtAddMerchantOut> ValidateExistingAsync(WsRmtAddMerchantOut R)
        {
            List<WsRmtAddMerchantOut> existingData = await WsRmtAddMerchantOut(R.EntryID);
            if (existingData == null || existingData.Count != 1) throw new Exception("5^Record not found");
            WsRmtAddMerchantOut E = existingData[0];
            if (E.SysRowVersion != R.SysRowVersion) throw new Exception("5^Record was changed by another user");

            if (R.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != R.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("spg_ConfigGet @UserID = " + R.UpdatedBy.Value.ToString() + ", @IsActive = 1");
                if (configs != null && configs.Count > 0) return E;

                // Absent session values default to the text all in this lookup.
                List<UserData> users = await DTO.UserData("spg_UserDataGet @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "all")
                    + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "all")
                    + ", @EntryID = " + E.CreatedBy.Value.ToString()
                    + ", @PageNo = " + 1.ToString()
                    + ", @RowPerPage = " + 1.ToString());
                // If the creator is not found, or is inactive or deleted, no access check runs and
                // the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fn_CanEditUser(" + R.UpdatedBy.Value.ToString() + ", " + E.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, zero rows, or a first cell of "0" denies the change.
                    if (!(table != null && table.Rows.Count != 0) || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("5^Access denied");
                    }
                }
            }

            return E;
        }

        /// <summary>
        /// First default page with an empty search.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOut()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsRmtAddMerchantOut(reader);
        }

        /// <summary>
        /// Key lookup used by ValidateExistingAsync. The integer is formatted with the invariant
        /// culture.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOut(int R)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("spg_WsRmtAddMerchantOutGet @EntryID = " + R.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtAddMerchantOut(reader);
        }

        /// <summary>
        /// The text all, in any letter case, is the wildcard for both arguments. Otherwise UserID
        /// must parse as an integer and Name must be at most 500 characters. UserID is placed into
        /// the call as written.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOut(string UserID, string Name)
        {
            if (UserID.ToLower() != "all" && (!int.TryParse(UserID, out int parsedId)))
            {
                throw new Exception("5^Invalid UserID provided"); 
            }

            if (Name.ToLower() != "all" && (Name.Length > 500))
            {
                throw new Exception("5^Invalid Name provided");
            }

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(@"spw_WsRmtAddMerchantOut " + UserID + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Name));
            return DTO.WsRmtAddMerchantOut(reader);
        }
        /// <summary>
        /// Paged read in which the header key is passed as ALL's search text.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOutDen(string WsRmtAddMerchantHdrFK, int PageNo, int RowPerPage)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantOut.ALL(WsRmtAddMerchantHdrFK, PageNo, RowPerPage));
            return DTO.WsRmtAddMerchantOut(reader);
        }

        /// <summary>
        /// Filter is appended to the ALL text with no separator, so it must bring its own leading
        /// connector, and IsFilterCondition must accept it.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOutDen(string WsRmtAddMerchantHdrFK, int PageNo, int RowPerPage, string Filter)
        {

            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantOut.ALL(WsRmtAddMerchantHdrFK, PageNo, RowPerPage) + Filter);
            return DTO.WsRmtAddMerchantOut(reader);
        }

        /// <summary>
        /// Adds a contains match on merchantId and an exact UpdatedBy match. A null SearchValue
        /// becomes empty, so the pattern '%%' matches any non-null merchantId. Apostrophes are
        /// doubled, so "O'Neil" becomes LIKE '%O''Neil%'.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOutDen(string WsRmtAddMerchantHdrFK, string SearchValue, int UpBy, int PageNo, int RowPerPage)
        {

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantOut.ALL(WsRmtAddMerchantHdrFK, PageNo, RowPerPage) + " AND [merchantId] LIKE '%" + (SearchValue ?? "").Replace("'", "''") + "%' AND [UpdatedBy] = " + UpBy.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtAddMerchantOut(reader);
        }
    }
}
