/*
 * Loads PhysicalVerificationAttachment records through the shared V query helper and the DTO
 * mapper. The overloads differ only in how the query text is built from paging, filter and key
 * arguments. CheckBeforeUpdate reloads a record by EntryID through the ID overload and rejects it
 * when it is missing or its SysRowVersion differs. When someone other than the creator edits it,
 * CheckBeforeUpdate consults config, owner and access queries before returning the stored copy.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record only when exactly one row matches EntryID and its
        /// SysRowVersion equals the caller's, so an edit based on a stale copy fails.
        /// </summary>
        private async static Task<PhysicalVerificationAttachment> CheckBeforeUpdate(PhysicalVerificationAttachment A)
        {
            List<PhysicalVerificationAttachment> Existing = await PhysicalVerificationAttachment(A.EntryID);
            if (Existing == null || Existing.Count != 1) { throw new Exception(ExMessage.Invalid.Global.RecordNotFound); }
            PhysicalVerificationAttachment O = Existing[0];
            if (O.SysRowVersion != A.SysRowVersion) { throw new Exception(ExMessage.Invalid.Global.RecordChanged); }
            // The ownership check runs only when UpdatedBy and CreatedBy are both set and differ.
            // Any Config row for the updater returns the stored record at once. An owner that is
            // not found, inactive or deleted also lets the record through without the access
            // query.
            if (A.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != A.UpdatedBy.Value)
            {
                List<Config> MyConfig = await DTO.Config(SQL.ConfigByUser + A.UpdatedBy.Value.ToString() + SQL.ConfigByUserEnd);
                if (MyConfig != null && MyConfig.Count > 0) { return O; }
                List<UserData> Owner = await DTO.UserData(SQL.UserDataByUser + GetSessionValue(Sessions.UserEntryID, SQL.N) + SQL.UserDataBySession + GetSessionValue(Sessions.SessionID, SQL.N) + SQL.UserDataByEntryID + O.CreatedBy.Value.ToString() + SQL.UserDataIsActive + 1.ToString() + SQL.UserDataIsNotDeleted + 1.ToString());
                if (Owner != null && Owner.Count > 0 && Owner[0].IsActive && !Owner[0].IsDeleted)
                {
                    DataTable Access = await GetDTAsync(SQL.CanEditOthers + A.UpdatedBy.Value.ToString() + ", " + O.CreatedBy.Value.ToString() + SQL.CanEditOthersEnd, false, "", "");
                    // Access is refused when the query gives no table, no rows, or a first cell
                    // equal to SQL.Zero.
                    if (Access == null || Access.Rows.Count == 0 || Access.Rows[0][0].ToString() == SQL.Zero) { throw new Exception(ExMessage.Invalid.Global.NoEditRight); }
                }
            }
            return O;
        }
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment() { return DTO.PhysicalVerificationAttachment(await V(Models.PhysicalVerificationAttachment.ALL(String.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment(Int32 ID) { return DTO.PhysicalVerificationAttachment(await V(SQL.Top + ID.ToString(CultureInfo.InvariantCulture))); }
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment(String Search, Int32 StartRowIndex, Int32 MyMaxRow) { return DTO.PhysicalVerificationAttachment(await V(Models.PhysicalVerificationAttachment.ALL(Search, StartRowIndex, MyMaxRow))); }
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment(String Sort, String Where, Int32 ID, Int32 StartRowIndex, Int32 MaximumRows) { return DTO.PhysicalVerificationAttachment(await V(Models.PhysicalVerificationAttachment.ALL(Sort, StartRowIndex, MaximumRows) + BC.BC.V_SQL.WHERE + Where + SQL.EqualTo + ID.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// The filter text is appended only when IsFilterCondition accepts it; otherwise the throw
        /// expression aborts before any query runs.
        /// </summary>
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment(String Sort, Int32 StartRowIndex, Int32 MaximumRows, String Where) { return DTO.PhysicalVerificationAttachment(await V(Models.PhysicalVerificationAttachment.ALL(Sort, StartRowIndex, MaximumRows) + (IsFilterCondition(Where) ? Where : throw new Exception("Invalid filter")))); }
        public async static Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachment(String Where, String PK)
        {
            // Where must equal SQL.N after lowercasing or parse as an Int32. PK must equal SQL.N
            // or be at most 250 characters, and it passes through SingleQuotesExceptNull before
            // being appended.
            if (Where.ToLower() != SQL.N && !Int32.TryParse(Where, out int MyTry)) { throw new Exception(ExMessage.Invalid.Global.WhereCriteria); }
            if (PK.ToLower() != SQL.N && PK.Length > 250) { throw new Exception(ExMessage.Invalid.Global.PrimaryKeyCtrl250Char); }
            return DTO.PhysicalVerificationAttachment(await V(SQL.Top + Where + SQL.WherePlusSquareBrackets + SingleQuotesExceptNull(PK)));
        }
    }
}
