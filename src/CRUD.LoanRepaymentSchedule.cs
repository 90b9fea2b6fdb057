/*
 * Edits, deletes and reads loan repayment schedule rows. PUT and DELETE validate first, then call
 * UpdateLoanRepaymentSchedule, which reloads the row by EntryID and enforces version and
 * cross-user rules. PUT then compares each formatted field with the stored one and sends only the
 * changed pairs to Utils.K. DELETE sends just the key condition to Utils.M. valNull and
 * ToDateString are called in extension-method form through the using static import of Utils.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each changed column uses the same encoded prefix as its entry in Create's set list.
        /// CreatedBy and CreatedOn are never compared, so an edit cannot change them. When no field
        /// differs, the method returns null and K is not called.
        /// </summary>
        public static async Task<List<LoanRepaymentSchedule>> PUT(LoanRepaymentSchedule LoanRepaymentSchedule)
        {
            await BusinessLogic.ValidateBeforePost(LoanRepaymentSchedule, Utils.CrudAction.Edit);

            string pairs = "";
            string info_values = "";
            var val1 = "";
            var val2 = "";
            var itm = await CRUD.UpdateLoanRepaymentSchedule(LoanRepaymentSchedule);
            // pre_edit_itm keeps the reference to the stored row, so setting itm to null below
            // does not lose it.
            var pre_edit_itm = itm;

            val1 = LoanRepaymentSchedule.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            info_values = info_values + OTWB.B(1492638) + val1;
            itm = null;

            val1 = LoanRepaymentSchedule.LoanFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            val2 = pre_edit_itm.LoanFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(2740227) + val1;

            val1 = LoanRepaymentSchedule.DateDue.ToDateString().valNull();
            val2 = pre_edit_itm.DateDue.ToDateString().valNull();
            if (val1 != val2) pairs = pairs + OTWB.B(2210016) + val1;

            val1 = LoanRepaymentSchedule.PrincipalAmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            val2 = pre_edit_itm.PrincipalAmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(2696362) + val1;

            // The nullable amounts call ToString() with no argument. A null value gives an empty
            // string, and valNull(true) then formats it the same way for both sides.
            val1 = LoanRepaymentSchedule.InterestAmountDue.ToString().valNull(true);
            val2 = pre_edit_itm.InterestAmountDue.ToString().valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(2696448) + val1;

            val1 = LoanRepaymentSchedule.PrincipalAmountRepaid.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            val2 = pre_edit_itm.PrincipalAmountRepaid.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(2740297) + val1;

            val1 = LoanRepaymentSchedule.InterestAmountRepaid.ToString().valNull(true);
            val2 = pre_edit_itm.InterestAmountRepaid.ToString().valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(2740395) + val1;

            val1 = LoanRepaymentSchedule.RunningBalance.ToString().valNull(true);
            val2 = pre_edit_itm.RunningBalance.ToString().valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(2696738) + val1;

            val1 = LoanRepaymentSchedule.PostingChartFK.ToString().valNull(true);
            val2 = pre_edit_itm.PostingChartFK.ToString().valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(1547666) + val1;

            val1 = LoanRepaymentSchedule.Notes.valNull();
            val2 = pre_edit_itm.Notes.valNull();
            if (val1 != val2) pairs = pairs + OTWB.B(1493964) + val1;

            val1 = LoanRepaymentSchedule.UpdatedBy.ToString().valNull(true);
            val2 = pre_edit_itm.UpdatedBy.ToString().valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(1492412) + val1;

            val1 = LoanRepaymentSchedule.UpdatedOn.ToDateString().valNull();
            val2 = pre_edit_itm.UpdatedOn.ToDateString().valNull();
            if (val1 != val2) pairs = pairs + OTWB.B(1492464) + val1;

            val1 = LoanRepaymentSchedule.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            val2 = pre_edit_itm.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (val1 != val2) pairs = pairs + OTWB.B(1492516) + val1;
            // pairs.Substring(2) removes the leading separator of the first change, and the key
            // condition has its first five characters stripped before the Replace.
            if (pairs == "") return null;
            return DTO.LoanRepaymentSchedule(await Utils.K(OTWB.B(2740446), pairs.Substring(2), info_values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// The loaded row is never read. The call matters only for its exceptions, which stop a
        /// missing, stale or foreign record from being deleted. The method returns the int reported
        /// by Utils.M.
        /// </summary>
        public static async Task<int> DELETE(LoanRepaymentSchedule LoanRepaymentSchedule)
        {
            await BusinessLogic.ValidateBeforePost(LoanRepaymentSchedule, Utils.CrudAction.Delete);

            var pairs = "";
            var pre_itm = await CRUD.UpdateLoanRepaymentSchedule(LoanRepaymentSchedule);
            string pre_itm_sys_ver;
            pre_itm_sys_ver = LoanRepaymentSchedule.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pre_itm_sys_ver)) { pre_itm_sys_ver = OTWB.B(1525); }
            pairs = pairs + OTWB.B(1492638) + pre_itm_sys_ver;

            return await Utils.M(OTWB.B(2740446), pairs.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule(int EntryID)
        {
            SqlDataReader DR = await Utils.V(OTWB.B(2740501) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LoanRepaymentSchedule(DR);
        }

        /// <summary>
        /// Despite its name, this writes nothing. It returns the stored row with the same EntryID,
        /// throwing when there is not exactly one row or when SysRowVersion differs.
        /// </summary>
        public static async Task<LoanRepaymentSchedule> UpdateLoanRepaymentSchedule(LoanRepaymentSchedule LoanRepaymentSchedule)
        {
            var db_itm_ = await CRUD.LoanRepaymentSchedule(LoanRepaymentSchedule.EntryID);
            if (db_itm_ == null || db_itm_.Count != 1) throw new Exception(OTWB.B(1492669));
            var db_itm = db_itm_[0];
            if (!(db_itm.SysRowVersion == LoanRepaymentSchedule.SysRowVersion)) throw new Exception(OTWB.B(1492740));

            // The cross-user rules run only when UpdatedBy and CreatedBy both have values and
            // differ.
            if (LoanRepaymentSchedule.UpdatedBy != null && db_itm.CreatedBy != null &&
                (db_itm.CreatedBy.Value != LoanRepaymentSchedule.UpdatedBy.Value))
            {
                var Config_ = await DTO.Config(OTWB.B(14533) + LoanRepaymentSchedule.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A matching config row lets the edit through without the user and table checks.
                if (Config_ != null && Config_.Count > 0) return db_itm;

                var UserData_ = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + db_itm.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The final query runs only for an active, non-deleted session user. Otherwise the
                // stored row is returned unchecked.
                if (UserData_ != null && UserData_.Count > 0 && UserData_[0].IsActive && !UserData_[0].IsDeleted)
                {
                    var data = await GetDTAsync(OTWB.B(1492892) + LoanRepaymentSchedule.UpdatedBy.Value.ToString() + OTWB.B(2226) + db_itm.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Only the first cell of the first row is tested. A null table or an empty
                    // result is refused as well.
                    if (data == null || data.Rows.Count == 0 || data.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                    data = null;
                }
            }

            return db_itm;
        }

        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule()
        {
            // With no arguments, this reads using empty criteria and the default page number and
            // page size from Utils.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.LoanRepaymentSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LoanRepaymentSchedule(DR);
        }

        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule(string LoanFK, string DateDue)
        {
            // Each argument must be the encoded literal in any case, or must parse: LoanFK as an
            // int and DateDue through DateTime.TryParse with the current culture. For example, a
            // LoanFK of "abc" throws. Both values are then joined into the query as given.
            if (LoanFK.ToLower() != OTWB.B(1525) && !int.TryParse(LoanFK, out _)) throw new Exception(OTWB.B(2740631));
            if (DateDue.ToLower() != OTWB.B(1525) && !DateTime.TryParse(DateDue, out _)) throw new Exception(OTWB.B(2210217));
            SqlDataReader DR = await Utils.V(OTWB.B(2740704) + LoanFK + OTWB.B(2209966) + DateDue);
            return DTO.LoanRepaymentSchedule(DR);
        }

        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule(string Filter, int PageNumber, int PageSize)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.LoanRepaymentSchedule.ALL(Filter, PageNumber, PageSize));
            return DTO.LoanRepaymentSchedule(DR);
        }

        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule(string Filter, string Column, int Value, int PageNumber, int PageSize)
        {
            // A null or empty Column skips the pattern check. Otherwise Column may hold only
            // letters, digits, underscore, dot and square brackets, so "dbo.[Amount]" passes and
            // "Amount;" throws ArgumentException. Value is appended as an invariant integer.
            if (!string.IsNullOrEmpty(Column) && !System.Text.RegularExpressions.Regex.IsMatch(Column, @"^[A-Za-z0-9_\.\[\]]+$")) throw new ArgumentException("Invalid column name.", nameof(Column));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.LoanRepaymentSchedule.ALL(Filter, PageNumber, PageSize) + OTWB.B(1493668) + Column + OTWB.B(1493675) + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LoanRepaymentSchedule(DR);
        }
    }
}
