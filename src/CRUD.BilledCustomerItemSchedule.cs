/*
 * Edits, deletes and reads billed customer item schedules as static methods, composing every query
 * and message from global::A.OTWB.B calls. EditAsync and DeleteAsync both validate first, then
 * call CheckOnDBAsync to load the stored row. CheckOnDBAsync enforces an exact-one match and an
 * equal SysRowVersion, then runs the same creator-versus-updater rights checks as GET. EditAsync
 * sends only the fields whose formatted value differs to Utils.K, while DeleteAsync sends just the
 * EntryID history to Utils.M. The read overloads validate string arguments before composing text
 * for Utils.V and map the reader with DTO.BilledCustomerItemSchedule.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.Common;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SAC123
        public static async Task<List<BilledCustomerItemSchedule>> EditAsync(BilledCustomerItemSchedule viewModel)
        {
            await BusinessLogic.ValidateBeforePost(viewModel, Utils.CrudAction.Edit);
            List<BilledCustomerItemSchedule> dao = new List<BilledCustomerItemSchedule>();
            string sUpdatedFields = "", sHistory = "", sReturnValue = "", sOldValue = "";
            // CheckOnDBAsync throws on a missing row, a version mismatch or failed company rights,
            // so the comparison below always runs against the current stored row.
            BilledCustomerItemSchedule viewModelOnDB = await CRUD.CheckOnDBAsync(viewModel);
            // EntryID is always written into sHistory and never compared. sHistory later becomes
            // the third argument to Utils.K.
            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.EntryID.ToString(CultureInfo.InvariantCulture), true); sHistory += global::A.OTWB.B(1492638) + sReturnValue;

            // Both the new and the stored value go through the same ToString and valNull
            // formatting, so a change is detected by text. For example, a BillMonth of 4 against a
            // stored 3 appends that field's fragment and the new value.
            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.BilledCustomerFK.ToString(CultureInfo.InvariantCulture), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.BilledCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1563511) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.BilledCustomerItemFK.ToString(CultureInfo.InvariantCulture), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.BilledCustomerItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(2560245) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1501474) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.BillYear.ToString(CultureInfo.InvariantCulture), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.BillYear.ToString(CultureInfo.InvariantCulture), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1776493) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.BillMonth.ToString(CultureInfo.InvariantCulture), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.BillMonth.ToString(CultureInfo.InvariantCulture), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1776578) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.PostingChartFK.ToString(), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.PostingChartFK.ToString(), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1547666) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.Notes); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.Notes);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1493964) + sReturnValue;

            // UpdatedBy and UpdatedOn are compared like data fields, so a new stamp on its own
            // counts as a change and triggers an update.
            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.UpdatedBy.ToString(), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.UpdatedBy.ToString(), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1492412) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(viewModel.UpdatedOn)); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(viewModelOnDB.UpdatedOn));
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1492464) + sReturnValue;

            sReturnValue = ErpWeb.Services.MyCode.Utils.valNull(viewModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true); sOldValue = ErpWeb.Services.MyCode.Utils.valNull(viewModelOnDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sReturnValue != sOldValue) sUpdatedFields += global::A.OTWB.B(1492516) + sReturnValue;

            // When no field differs, no call is made and the method returns null rather than an
            // empty list.
            if (sUpdatedFields == "") return null;

            // Substring(2) and Substring(5) drop the separator added before the first entry of
            // each accumulated text.
            SqlDataReader R = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2571437), sUpdatedFields.Substring(2), sHistory.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            dao = DTO.BilledCustomerItemSchedule(R);
            return dao;
        }

        /// <summary>
        /// Returns Utils.M's int unchanged. The stored row matters only for the checks
        /// CheckOnDBAsync performs before it.
        /// </summary>
        public static async Task<int> DeleteAsync(BilledCustomerItemSchedule viewModel)
        {
            await BusinessLogic.ValidateBeforePost(viewModel, Utils.CrudAction.Delete);
            string sHistory = "", sReturnValue = "";
            BilledCustomerItemSchedule viewModelOnDB = await CRUD.CheckOnDBAsync(viewModel);
            sReturnValue = viewModel.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(sReturnValue)) sReturnValue = global::A.OTWB.B(1525); sHistory += global::A.OTWB.B(1492638) + sReturnValue;

            // Uses the same table fragment and the same history trimming as EditAsync.
            int result = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2571437), sHistory.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }

        /// <summary>
        /// Follows the same order as GET: exact-one row, then version match, then rights checks
        /// only when both user ids are known and differ.
        /// </summary>
        private static async Task<BilledCustomerItemSchedule> CheckOnDBAsync(BilledCustomerItemSchedule viewModel)
        {
            List<BilledCustomerItemSchedule> dao = await CRUD.BilledCustomerItemSchedule(viewModel.EntryID);
            if (dao == null || dao.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            BilledCustomerItemSchedule viewModelOnDB = dao[0];
            if (viewModelOnDB.SysRowVersion != viewModel.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // When the updater is the creator, or either id is missing, no further lookup runs and
            // the stored row is returned.
            if (viewModel.UpdatedBy.HasValue && viewModelOnDB.CreatedBy.HasValue && viewModelOnDB.CreatedBy.Value != viewModel.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + viewModel.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row for the updater ends the check with success.
                if (configs != null && configs.Count > 0) return viewModelOnDB;

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + viewModelOnDB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // When the session-user lookup returns nothing, or returns an inactive or deleted
                // row, the company count is skipped and the stored row is still returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + viewModel.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + viewModelOnDB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the table is null or empty, or when its first cell equals the
                    // compared text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return viewModelOnDB;
        }

        /// <summary>
        /// Uses empty search text with the default page values.
        /// </summary>
        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule()
        {
            List<BilledCustomerItemSchedule> dao = new List<BilledCustomerItemSchedule>();
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.BilledCustomerItemSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            dao = DTO.BilledCustomerItemSchedule(R);
            return dao;
        }

        /// <summary>
        /// EditAsync and DeleteAsync reach this overload through CheckOnDBAsync. The id is appended
        /// in invariant form.
        /// </summary>
        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule(int EntryId)
        {
            SqlDataReader R = await Utils.V(global::A.OTWB.B(2571502) + EntryId.ToString(CultureInfo.InvariantCulture));
            List<BilledCustomerItemSchedule> dao = DTO.BilledCustomerItemSchedule(R);
            return dao;
        }

        /// <summary>
        /// Each of the four arguments passes when its lowercase form equals the first comparison
        /// text. Only otherwise does int.TryParse run, and a failure throws that argument's own
        /// message. A null argument throws at ToLower, and values that pass are appended exactly as
        /// given.
        /// </summary>
        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule(string BilledCustomerFK, string BilledCustomerItemFK, string BillYear, string BillMonth)
        {
            int intValue;
            if (BilledCustomerFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(BilledCustomerFK, out intValue)) { throw new Exception(global::A.OTWB.B(1563751)); }
            if (BilledCustomerItemFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(BilledCustomerItemFK, out intValue)) { throw new Exception(global::A.OTWB.B(2571642)); }
            if (BillYear.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(BillYear, out intValue)) { throw new Exception(global::A.OTWB.B(1776907)); }
            if (BillMonth.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(BillMonth, out intValue)) { throw new Exception(global::A.OTWB.B(1776994)); }

            SqlDataReader R = await Utils.V(global::A.OTWB.B(2571743) + BilledCustomerFK + global::A.OTWB.B(2560143) + BilledCustomerItemFK + global::A.OTWB.B(1776439) + BillYear + global::A.OTWB.B(1776520) + BillMonth);
            List<BilledCustomerItemSchedule> dao = DTO.BilledCustomerItemSchedule(R);
            return dao;
        }

        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule(string SearchText, int Page, int PageSize)
        {
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.BilledCustomerItemSchedule.ALL(SearchText, Page, PageSize));
            List<BilledCustomerItemSchedule> dao = DTO.BilledCustomerItemSchedule(R);
            return dao;
        }

        public static async Task<List<BilledCustomerItemSchedule>> BilledCustomerItemSchedule(string SearchText, string FieldName, int FieldValue, int Page, int PageSize)
        {
            // FieldName may hold only letters, digits and underscores, so "BillYear" passes and
            // "Bill Year" throws ArgumentException. A null or empty FieldName skips the check and
            // adds nothing between the surrounding fragments.
            if (!string.IsNullOrEmpty(FieldName) && !FieldName.All(c => char.IsLetterOrDigit(c) || c == '_')) throw new ArgumentException("Invalid field name.");
            string sqlStatement = ErpWeb.Services.Models.BilledCustomerItemSchedule.ALL(SearchText, Page, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader R = await Utils.V(sqlStatement);
            List<BilledCustomerItemSchedule> dao = DTO.BilledCustomerItemSchedule(R);
            return dao;
        }
        #endregion
    }
}
