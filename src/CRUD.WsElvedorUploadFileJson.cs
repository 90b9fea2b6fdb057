/*
 * Reads WsElvedorUploadFileJson rows, creates WsElvedorUploadFileJsonTrans rows and checks edits
 * to WsElvedorUploadFileJson records. The readers compose WsElvedorUploadFileJson.ALL text,
 * sometimes with appended conditions, and map the reader from MyCode.Utils.V through
 * DTO.WsElvedorUploadFileJson. TransWsElvedorUploadFileJson validates the model, then builds
 * bracketed column names and value lists field by field for MyCode.Utils.I.
 * UpdateWsElvedorUploadFileJsonS returns the stored record only after the existence, row-version
 * and permission checks pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonAll()
        {
            return DTO.WsElvedorUploadFileJson(await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJson.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// pk goes to the int overload of ALL, which builds the single-record query text.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(int pk)
        {
            return DTO.WsElvedorUploadFileJson(await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJson.ALL(pk)));
        }

        /// <summary>
        /// All three strings must be the literal "null" (in any letter case) or parse as int, or an
        /// exception is thrown before any query. pageNumber and condition are spliced in as given,
        /// while rowCount goes through MyCode.Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(string pageNumber, string rowCount, string condition)
        {

            if (pageNumber.ToLower() != "null" && !int.TryParse(pageNumber, out _)) throw new Exception("WsElvedorUploadFileJsons PageNumber should be an integer or null");
            if (rowCount.ToLower() != "null" && !int.TryParse(rowCount, out _)) throw new Exception("WsElvedorUploadFileJsons RowCount should be an integer or null");
            if (condition.ToLower() != "null" && !int.TryParse(condition, out _)) throw new Exception("WsElvedorUploadFileJsons Condition should be a string or null");
            return DTO.WsElvedorUploadFileJson(await MyCode.Utils.V($"and (pageNumber is null or {pageNumber} = 1)" +
                $" and (rowCount is null or {MyCode.Utils.SingleQuotesExceptNull(rowCount)} = 25)" + $" and (condition is null or {condition}"));
        }

        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(string condition, int fromRow, int toRow)
        {
            return DTO.WsElvedorUploadFileJson(await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJson.ALL(condition, fromRow, toRow)));
        }

        /// <summary>
        /// field and value are appended right after ALL(...) with no separator, so field must carry
        /// its own spacing and operator. For example, " and Amount&gt;" with value 100 yields "...
        /// and Amount&gt;100".
        /// </summary>
        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(string condition, string field, int value, int fromRow, int toRow)
        {
            return DTO.WsElvedorUploadFileJson(await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJson.ALL(condition, fromRow, toRow) + "" + field + "" + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(string condition, int fromRow, int toRow, string sort)
        {
            // sort is appended after ALL(...) as given, once IsFilterCondition accepts it.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            return DTO.WsElvedorUploadFileJson(await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileJson.ALL(condition, fromRow, toRow) + sort));
        }

        /// <summary>
        /// fs collects bracketed column names, and vs and t receive the same value for every
        /// column. s receives only WsElvedorUploadFileJsonFK and Reference and is passed last.
        /// IsActive and IsDeleted are always written as null and SysRowVersion as the text OK,
        /// whatever the model holds. Each accumulator starts with ", ", which Substring(2) removes.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileJsonTrans>> TransWsElvedorUploadFileJson(WsElvedorUploadFileJsonTrans n)
        {
            await BusinessLogic.ValidateBeforePost(n, CrudAction.Create);


            string fs = "";
            string vs = "";
            string s = "";
            string t = "";
            string val = "";
            fs += ", [WsElvedorUploadFileJsonFK]";
            val = valNull(n.WsElvedorUploadFileJsonFK.ToString(CultureInfo.InvariantCulture), true);
            s = s + ", " + val;
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [Amount]";
            val = valNull(n.Amount.ToString(CultureInfo.InvariantCulture), true);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [PaymentDate]";
            val = valNull(n.PaymentDate.ToDateString());
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [Reference]";
            val = valNull(n.Reference);
            s = s + ", " + val;
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [Remarks]";
            val = valNull(n.Remarks);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [VendorCode]";
            val = valNull(n.VendorCode);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [VendorName]";
            val = valNull(n.VendorName);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [VendorAcctNumber]";
            val = valNull(n.VendorAcctNumber);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [VendorBankCode]";
            val = valNull(n.VendorBankCode);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [Hash]";
            val = valNull(n.Hash);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [VendorFK]";
            val = valNull(n.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [Responsecode]";
            val = valNull(n.Responsecode);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [Responsedesc]";
            val = valNull(n.Responsedesc);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [CreatedBy]";
            val = valNull(n.CreatedBy.ToString(), true);
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [CreatedOn]";
            val = valNull(n.CreatedOn.ToDateString());
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [IsActive]";
            val = "null";
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [IsDeleted]";
            val = "null";
            vs = vs + ", " + val;
            t = t + ", " + val;
            fs += ", [SysRowVersion]";
            val = "OK";
            vs = vs + ", " + val;
            t = t + ", " + val;
            // After its leading ", " is removed, s also has any "(, " turned into "(" before the
            // call.
            return DTO.WsElvedorUploadFileJsonTrans(await MyCode.Utils.I("[dbo].[WsElvedorUploadFileJsonTrans]", fs.Substring(2), vs.Substring(2), t.Substring(2), s.Substring(2).Replace("(, ", "(")));
        }

        /// <summary>
        /// A missing row, or more than one row, throws an exception with an empty message, and a
        /// row-version mismatch throws the C62 message. When the updater differs from the creator
        /// and has no AllowDifferentUserToEdit config row, an active, non-deleted user found in the
        /// session lookup triggers the final check.
        /// </summary>
        public static async Task<WsElvedorUploadFileJson> UpdateWsElvedorUploadFileJsonS(WsElvedorUploadFileJson n)
        {
            var rows = await CRUD.WsElvedorUploadFileJson(n.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("");
            var existing = rows[0];
            if (existing.SysRowVersion != n.SysRowVersion) throw new Exception("Not allowed. (C62) Row Version error!");
            if (n.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != n.UpdatedBy.Value)
            {
                {
                    var auth = await ErpWeb.Services.Models.DTO.Config($"select * from config where ConfigId = 'AllowDifferentUserToEdit' and userid = {n.UpdatedBy.Value}");
                    if (auth == null || auth.Count == 0)
                    {
                        var users = await ErpWeb.Services.Models.DTO.UserData(
                            "select * from userdata (nolock)" +
                            $" where JoinedTenantsTenantMemberships_TenantFK = {Utils.GetSessionValue(Sessions.UserEntryID, "null")}" +
                            $" and apikey = {Utils.GetSessionValue(Sessions.SessionID, "null")}" +
                            $" and entryid = {existing.CreatedBy.Value}" +
                            $" and skip {1} take {1}");
                        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                        {
                            // The query returns 'OK' when either the updater or the creator id is
                            // 18, and 'Supervisor' otherwise. With updater 7 and creator 9 the
                            // cell is 'Supervisor', which is not "OK", so the edit is refused.
                            var dtm = await MyCode.Utils.GetDTAsync($"select case when ({n.UpdatedBy.Value} in (18) or {existing.CreatedBy.Value} in (18)) then 'OK' else 'Supervisor' end x", false);
                            if (dtm == null || dtm.Rows.Count == 0 || dtm.Rows[0][0].ToString() != "OK") throw new Exception("Not allowed. Only the creator and Supervisor can modify this WsElvedorUploadFileJson.");
                        }
                    }
                }
            }
            return existing;
        }
    }
}
