/*
 * Reads, edits and deletes bill item records for the partial CRUD class. Every read builds query
 * text, passes it to Utils.V and maps the awaited reader with DTO.BillItem, so every overload
 * returns a list even when at most one row is expected. Edit and Delete both run
 * BusinessLogic.ValidateBeforePost first and then GetOldRecord. GetOldRecord reloads the stored
 * row by EntryID and enforces the row-version match and the cross-user edit permission before any
 * change text is built. Edit sends only the columns whose values differ from the stored row, while
 * Delete sends only the key condition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region   Select
        /// <summary>
        /// Free-text search overload: the single search string and the paging values go straight
        /// into BillItem.ALL, whose output is the query text; pageNumber and pageSize are not
        /// range-checked here.
        /// </summary>
        public static async Task<List<BillItem>> BillItem(string BillItemNameORIndicatorCodeORIndicatorTableNumber, int pageNumber, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BillItem.ALL(BillItemNameORIndicatorCodeORIndicatorTableNumber, pageNumber, pageSize));
            return DTO.BillItem(dr);
        }
        /// <summary>
        /// Unfiltered overload using an empty search string with the Utils default page number and
        /// size, so callers get only that default page, not every row.
        /// </summary>
        public static async Task<List<BillItem>> BillItem()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BillItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillItem(dr);
        }
        /// <summary>
        /// Key lookup used by GetOldRecord; the invariant culture keeps the number as plain digits
        /// in the query text. The result is still a list, and GetOldRecord treats anything other
        /// than exactly one row as a missing record.
        /// </summary>
        public static async Task<List<BillItem>> BillItem(int BillItemEntryID)
        {
            SqlDataReader dr = await Utils.V(GET.BillItem_SEARCH + BillItemEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillItem(dr);
        }
        /// <summary>
        /// Filtered search where each argument may be empty to mean no restriction. The name is
        /// matched by equality, while the two numeric filters use LIKE with a trailing %, so an
        /// empty value becomes like '%' and matches any row, and an ID of 12 also matches 120 or
        /// 1234 when compared as text. None of the three strings may be null, since ToLower is
        /// called on each.
        /// </summary>
        public static async Task<List<BillItem>> BillItem(string BillItemName, string BillItemEntryID, string BillItemIsRecurring)
        {
            // Names over 150 characters are rejected before any query is sent.
            if (BillItemName.ToLower() != "" && BillItemName.Length > 150) { throw new Exception($"لا يمكن أن يزيد اسم بند الحركة عن  150 حرف "); }
            // Both numeric filters must parse as int when present; the parsed values are
            // discarded, and the original text is what goes into the LIKE patterns.
            if (BillItemEntryID.ToLower() != "" && !int.TryParse(BillItemEntryID, out int anyout)) { throw new Exception($"لا يمكن  أن تكون  BillItemEntryID   غيرالرقم"); }
            if (BillItemIsRecurring.ToLower() != "" && !int.TryParse(BillItemIsRecurring, out int anyout2)) { throw new Exception($"لا يمكن أن تكون  BillItemIsRecurring   غيرالرقم"); }
            SqlDataReader dr = await Utils.V(GET.BillItem_SEARCH + " and BillItemName =N'" + Utils.SingleQuotesExceptNull(BillItemName) + "' and BillItemEntryID like '" + BillItemEntryID + "%' and BillItemIsRecurring like '" + BillItemIsRecurring + "%' ");
            return DTO.BillItem(dr);
        }
        #endregion
        #region   CRUD
        /// <summary>
        /// Shared precondition for Edit and Delete that returns the stored copy of rec or throws.
        /// It fails when the key does not resolve to exactly one row and when SysRowVersion
        /// differs, so a write based on stale data is refused. The user check below applies only
        /// when both UpdatedBy and the stored CreatedBy are set and differ; saving one's own
        /// record, or a record with either value null, skips it.
        /// </summary>
        private static async Task<BillItem> GetOldRecord(BillItem rec)
        {
            List<BillItem> records = await BillItem(rec.EntryID);
            if (records == null || records.Count != 1) { throw new Exception("  رقم السجل غير موجود  "); }
            BillItem OldRecord = records[0];
            if (OldRecord.SysRowVersion != rec.SysRowVersion) { throw new Exception("  تم تعديل السجل من مستخدم آخر، يرجى تحديث البيانات  "); }
            if (rec.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                // A non-deleted Config row for the updating user lets them edit other users'
                // records without the per-pair permission check.
                List<Config> config = await DTO.Config(" and UserFK = " + rec.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                if (config != null && config.Count > 0) { return OldRecord; }
                // Loads the creator's user row through sp_UserData, passing the current session's
                // user and session ids and asking for a single row on page one.
                List<UserData> users = await DTO.UserData("exec sp_UserData @CurrentUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @EntryID = " + OldRecord.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // The permission function is consulted only when the creator is found, active and
                // not deleted; a missing, inactive or deleted creator lets the record through
                // without any check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Asks dbo.fn_CanEditUserRecords about the (updater, creator) pair; no row, or
                    // a first cell that reads 0, is treated as a refusal.
                    DataTable dt = await Utils.GetDTAsync("select dbo.fn_CanEditUserRecords(" + rec.UpdatedBy.Value.ToString() + "," + OldRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("  لا تملك صلاحية تعديل سجلات مستخدم آخر  "); }
                }
            }
            return OldRecord;
        }
        /// <summary>
        /// Deletes by key only. GetOldRecord is awaited first so that its existence, row-version
        /// and permission checks throw before anything is removed.
        /// </summary>
        public static async Task<int> Delete(BillItem rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Delete);
            string whr = ""; string val = "";
            BillItem OldRecord = await GetOldRecord(rec);
            val = rec.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) { val = ""; }
            whr = whr + Utils.G + val;
            // The condition is Utils.G followed by the EntryID. Its first five characters are
            // dropped and Utils.H is replaced by Utils.I before it goes to Utils.M with the table
            // name, and Utils.M's integer result is returned unchanged.
            return await Utils.M("tbl_GLBillItem", whr.Substring(5).Replace(Utils.H, Utils.I));
        }
        /// <summary>
        /// Builds an update that touches only changed columns. Each column is passed through
        /// Utils.valNull for both the incoming rec and the stored OldRecord, and a ",  Column =
        /// value" fragment is appended only when the two texts differ. Nullable decimals use ?? ""
        /// so a null becomes empty text first, and both sides of each pair are formatted the same
        /// way, so a pair differs only when the value does.
        /// </summary>
        public static async Task<List<BillItem>> Edit(BillItem rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Edit);
            string str = "";// مقارنة السجلات واضافة فقط الحقول المتغيره
            string whr = "";
            string val = "";
            string val2 = "";
            // This must run before the comparison: it throws on a missing row, a row-version
            // mismatch or a refused cross-user edit, and its result is the baseline that every
            // column is compared against.
            BillItem OldRecord = await GetOldRecord(rec);
            val = Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whr = whr + Utils.G + val;
            val = Utils.valNull(rec.BillItemName);
            val2 = Utils.valNull(OldRecord.BillItemName);
            // The name gets an N prefix inside quotes; IsRecurring, UpdatedOn, IsDeleted and
            // SysController are also quoted, while the remaining columns are written bare.
            if (val != val2) str = str + ",  BillItemName = N'" + val + "' ";
            val = Utils.valNull(rec.EarlyPaymentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            val2 = Utils.valNull(OldRecord.EarlyPaymentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != val2) str = str + ",  EarlyPaymentDiscountRate =  " + val + "";
            val = Utils.valNull(rec.LatePaymentInterestRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            val2 = Utils.valNull(OldRecord.LatePaymentInterestRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != val2) str = str + ",  LatePaymentInterestRate =  " + val + "";
            val = Utils.valNull(rec.EarlyPaymentDaysForDiscount.ToString(), true);
            val2 = Utils.valNull(OldRecord.EarlyPaymentDaysForDiscount.ToString(), true);
            if (val != val2) str = str + ",  EarlyPaymentDaysForDiscount =  " + val + "";
            val = Utils.valNull(rec.LatePaymentDaysForInterest.ToString(), true);
            val2 = Utils.valNull(OldRecord.LatePaymentDaysForInterest.ToString(), true);
            if (val != val2) str = str + ",  LatePaymentDaysForInterest =  " + val + "";
            val = Utils.valNull(rec.DueDays.ToString(), true);
            val2 = Utils.valNull(OldRecord.DueDays.ToString(), true);
            if (val != val2) str = str + ",  DueDays =  " + val + "";
            val = Utils.valNull(rec.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(OldRecord.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) str = str + ",  IsRecurring =  '" + val + "'";
            val = Utils.valNull(rec.RevenueFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.RevenueFK.ToString(), true);
            if (val != val2) str = str + ",  RevenueFK =  " + val + "";
            val = Utils.valNull(rec.PostingChartFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.PostingChartFK.ToString(), true);
            if (val != val2) str = str + ",  PostingChartFK =  " + val + "";
            val = Utils.valNull(rec.PostingChartDiscountFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.PostingChartDiscountFK.ToString(), true);
            if (val != val2) str = str + ",  PostingChartDiscountFK =  " + val + "";
            val = Utils.valNull(rec.PostingChartPenaltyFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.PostingChartPenaltyFK.ToString(), true);
            if (val != val2) str = str + ",  PostingChartPenaltyFK =  " + val + "";
            val = Utils.valNull(rec.UpdatedBy.ToString(), true);
            val2 = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like any other column, so a change to them
            // alone is enough to produce an update.
            if (val != val2) str = str + ",  UpdatedBy =  " + val + "";
            val = Utils.valNull(Utils.ToDateString(rec.UpdatedOn));
            val2 = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
            if (val != val2) str = str + ",  UpdatedOn = '" + val + "' ";
            val = Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) str = str + ",  IsDeleted =  '" + val + "'";
            val = Utils.valNull(rec.DepartmentFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.DepartmentFK.ToString(), true);
            if (val != val2) str = str + ",  DepartmentFK =  " + val + "";
            val = Utils.valNull(rec.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            val2 = Utils.valNull(OldRecord.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            if (val != val2) str = str + ",  IsDeduction =  " + val + "";
            val = Utils.valNull(rec.BelongsTo.ToString(), true);
            val2 = Utils.valNull(OldRecord.BelongsTo.ToString(), true);
            if (val != val2) str = str + ",  BelongsTo =  " + val + "";
            val = Utils.valNull(rec.ParentFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.ParentFK.ToString(), true);
            if (val != val2) str = str + ",  ParentFK =  " + val + "";
            val = Utils.valNull(rec.ParentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            val2 = Utils.valNull(OldRecord.ParentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != val2) str = str + ",  ParentDiscountRate =  " + val + "";
            val = Utils.valNull(rec.MinDiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            val2 = Utils.valNull(OldRecord.MinDiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != val2) str = str + ",  MinDiscountAmount =  " + val + "";
            val = Utils.valNull(rec.MinDiscountQuantity.ToString(), true);
            val2 = Utils.valNull(OldRecord.MinDiscountQuantity.ToString(), true);
            if (val != val2) str = str + ",  MinDiscountQuantity =  " + val + "";
            val = Utils.valNull(rec.SysController);
            val2 = Utils.valNull(OldRecord.SysController);
            if (val != val2) str = str + ",  SysController =  '" + val + "'";
            val = Utils.valNull(rec.FrequencyFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.FrequencyFK.ToString(), true);
            if (val != val2) str = str + ",  FrequencyFK =  " + val + "";
            val = Utils.valNull(rec.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            val2 = Utils.valNull(OldRecord.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != val2) str = str + ",  FixedAmount =  " + val + "";
            val = Utils.valNull(rec.RateTable.ToString(), true);
            val2 = Utils.valNull(OldRecord.RateTable.ToString(), true);
            if (val != val2) str = str + ",  RateTable =  " + val + "";
            val = Utils.valNull(rec.CurrencyFK.ToString(), true);
            val2 = Utils.valNull(OldRecord.CurrencyFK.ToString(), true);
            if (val != val2) str = str + ",  CurrencyFK =  " + val + "";
            // When nothing differs, no statement is sent and the method returns null rather than
            // an empty list, so callers must handle null.
            if (str == "") { return null; }//end compare 
            // Example: if only DueDays changed, str is ",  DueDays =  " plus the value, and
            // Substring(2) removes the comma and one space to give the set list. The key condition
            // gets the same five-character trim and replacement as in Delete.
            SqlDataReader dr = await Utils.K("tbl_GLBillItem", str.Substring(2), whr.Substring(5).Replace(Utils.H, Utils.I));
            return DTO.BillItem(dr);
        }
        #endregion
    }
}
