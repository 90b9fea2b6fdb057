/*
 * Reads bulk payment request rows and updates one by EntryID after a concurrency and access check.
 * Every read composes text from WsRmtBulkSendPaymentReqIn.ALL or a direct SELECT on
 * tbWsRmtBulkSendPaymentReqIn and maps it with DTO.WsRmtBulkSendPaymentReqIn. The update must pass
 * BusinessLogic.ValidateBeforePost and then CheckConcurrencyWsRmtBulkSendPaymentReqIn, which
 * reloads the row through the int-keyed read, before any key string is sent to Utils.M.
 */
#pragma warning restore IDE1006 // Naming Styles
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation is requested with CrudAction.Delete. The key string is " AND [EntryID]=n",
        /// and Substring(5) strips the leading " AND ", so EntryID 42 is sent as [EntryID]=42.
        /// </summary>
        public static async Task<int> UpdateWsRmtBulkSendPaymentReqIn(WsRmtBulkSendPaymentReqIn paymentObj)
        {
            await BusinessLogic.ValidateBeforePost(paymentObj, MyCode.Utils.CrudAction.Delete);
            string sqlString = "";
            string s = null;
            await CheckConcurrencyWsRmtBulkSendPaymentReqIn(paymentObj);
            s = paymentObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) { s = Constants.Symbols.AstrixChar; }
            sqlString += " AND [EntryID]=" + s;
            return await Utils.M("tbWsRmtBulkSendPaymentReqIn", sqlString.Substring(5).Replace("UPDATE", "SET UPDATE"));
        }
        /// <summary>
        /// Requires exactly one stored row with the same SysRowVersion, else throws. If the editor
        /// is not the creator and has no Config row, the session's user is looked up together with
        /// the creator's employee record. When that user is active and undeleted, the editor needs
        /// an EmMatrixPermission row for page 1 whose first column reads "1", otherwise access is
        /// denied. A missing user row skips the permission check.
        /// </summary>
        static async Task<WsRmtBulkSendPaymentReqIn> CheckConcurrencyWsRmtBulkSendPaymentReqIn(WsRmtBulkSendPaymentReqIn EI)
        {
            List<WsRmtBulkSendPaymentReqIn> _dt = await WsRmtBulkSendPaymentReqIn(EI.EntryID);
            if (_dt == null || _dt.Count != 1)
            {
                throw new Exception("IC-WP: Could not able to find this pageetime.");
            }
            WsRmtBulkSendPaymentReqIn dt = _dt[0];
            if (dt.SysRowVersion != EI.SysRowVersion)
            {
                throw new Exception("IC-WP: Concurrency:Someone else has changed this pageetime. Please refresh this page and redo the changes.");
            }
            if (EI.UpdatedBy.HasValue && dt.CreatedBy.HasValue && dt.CreatedBy.Value != EI.UpdatedBy.Value)
            {
                List<Config> dt1 = await DTO.Config($"SELECT TOP 1 * FROM [dbo].[Config] WHERE EntryID={EI.UpdatedBy.Value.ToString()};");
                if (dt1 == null || dt1.Count == 0)
                {
                    List<UserData> dt2 = await DTO.UserData($"SELECT XI([UserData].EntryID, [UserData].SysRowVersion, [UserData].EmployeeID, [UserData].CompanyID, [UserData].BranchID, [UserData].LimitDays, [UserData].IsActive, [UserData].IsDeleted, [UserData].CreatedBy, [UserData].CreatedAt, [UserData].UpdatedBy, [UserData].UpdatedAt) FROM [dbo].[UserData] INNER JOIN [tbEmployee] AS [tbEmployee1] ON [UserData].EmployeeID = [tbEmployee1].EntryID INNER JOIN [tbEmployee] AS [tbEmployee2] ON [UserData].EmployeeID = [tbEmployee2].EntryID WHERE [UserData].EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")} AND [UserData].Token={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))} AND [tbEmployee1].UserDataID={dt.CreatedBy.Value.ToString()} AND [tbEmployee2].IsActive=1 AND [tbEmployee2].IsDeleted=0");
                    if (dt2 != null && dt2.Count > 0 && dt2[0].IsActive && !dt2[0].IsDeleted)
                    {
                        DataTable dtM = await Utils.GetDTAsync($"SELECT dbo.XF([EmMatrixPermission].FieldAccessAllPages)[_Access] FROM [dbo].[EmMatrixPermission] INNER JOIN [tbEmployee] ON [EmMatrixPermission].EmployeeID = [tbEmployee].EntryID WHERE [EmMatrixPermission].EmployeeID={EI.UpdatedBy.Value.ToString()} AND [tbEmployee].UserDataID={dt.CreatedBy.Value.ToString()} AND [EmMatrixPermission].PageID=1;", false, "", "");
                        if (dtM == null || dtM.Rows.Count == 0 || dtM.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("IC-WP: You can not edit the pageetime. ( Access Denied )");
                        }
                        dtM = null;
                    }
                    dt1 = null; dt2 = null;
                }
            }
            return dt;
        }
        public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn()
        {
            return DTO.WsRmtBulkSendPaymentReqIn(await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// The int is written with the invariant culture, so the text holds plain digits.
        /// </summary>
        public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(int EI)
        {
            return DTO.WsRmtBulkSendPaymentReqIn(await Utils.V($"SELECT * FROM [tbWsRmtBulkSendPaymentReqIn] WHERE EntryID={EI.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
        }
        /// <summary>
        /// Unless it equals Constants.Symbols.AstrixChar after lowercasing, filter must parse as an
        /// int, and text longer than 500 characters is rejected. The filter then becomes the left
        /// side of a LIKE against text passed through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string filter, string text)
        {
            if (filter.ToLower() != Constants.Symbols.AstrixChar && !int.TryParse(filter, out int EI))
            {
                throw new Exception("TP: It requires int typed column name");
            }
            if (text.ToLower() != Constants.Symbols.AstrixChar && text.Length > 500)
            {
                throw new Exception("TP: Invalid length (>500) 3rd parameter received for 3 args variant...");
            }
            return DTO.WsRmtBulkSendPaymentReqIn(await Utils.V($"SELECT * FROM [tbWsRmtBulkSendPaymentReqIn] WHERE {filter} like {Utils.SingleQuotesExceptNull(text)}"));
        }
        public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string query, int start_row_index, int maximum_rows)
        {
            return DTO.WsRmtBulkSendPaymentReqIn(await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqIn.ALL(query, start_row_index, maximum_rows)));
        }
        /// <summary>
        /// An empty or null column skips the check. Otherwise it may contain only word characters,
        /// dots and square brackets, so [dbo].[Amount] passes and a name with a space fails. The
        /// condition is appended as " WHERE column=value" after the paged query.
        /// </summary>
        public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string query, string column, int value, int start_row_index, int maximum_rows)
        {
            if (!string.IsNullOrEmpty(column) && !System.Text.RegularExpressions.Regex.IsMatch(column, @"^[\w\.\[\]]+$"))
            {
                throw new Exception("TP: Invalid column name");
            }
            return DTO.WsRmtBulkSendPaymentReqIn(await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqIn.ALL(query, start_row_index, maximum_rows) + $" WHERE {column}={value.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
        }
        /// <summary>
        /// condition is appended verbatim after the paged query and must pass IsFilterCondition.
        /// </summary>
        public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string query, int start_row_index, int maximum_rows, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.WsRmtBulkSendPaymentReqIn(await Utils.V(ErpWeb.Services.Models.WsRmtBulkSendPaymentReqIn.ALL(query, start_row_index, maximum_rows) + condition));
        }
    }
}
