/*
 * Reads bank payment rows and applies edits and deletions, passing text built here to Utils.V,
 * Utils.K or Utils.M and turning each SqlDataReader that comes back into a list through
 * DTO.BankPayment. The read overloads differ only in the text they build: default paging, one key,
 * caller sort and paging, or five checked values. Edits and deletes keep one order:
 * BusinessLogic.ValidateBeforePost, then BankPayment_Check, which reloads the stored row through
 * the key overload, then the write. BankPayment_Save_Changes sends only the columns whose text
 * differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty sort with Utils.PageNumberDefault and Utils.PageSizeDefault, so the result
        /// is limited to whatever page those defaults select.
        /// </summary>
        public static async Task<List<BankPayment>> BankPayment()
        {
            List<BankPayment> _oJC;
            SqlDataReader _oR1 = await Utils.V(Models.BankPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            _oJC = DTO.BankPayment(_oR1);
            return _oJC;
        }
        /// <summary>
        /// BankPayment_Check calls this with the row's EntryID and expects exactly one row back.
        /// The key is formatted with the invariant culture so its digits never depend on the server
        /// culture.
        /// </summary>
        public static async Task<List<BankPayment>> BankPayment(Int32 PK)
        {
            List<BankPayment> _oJC;
            SqlDataReader _oR1 = await Utils.V(global::A.OTWB.B(2544887) + PK.ToString(CultureInfo.InvariantCulture));
            _oJC = DTO.BankPayment(_oR1);
            return _oJC;
        }
        /// <summary>
        /// Parameters arrive as PageSize then PageNumber, but ALL takes PageNumber before PageSize,
        /// so the call passes them in the reverse of their arrival order. Keep that mapping if
        /// either signature changes.
        /// </summary>
        public static async Task<List<BankPayment>> BankPayment(String Sort, Int32 PageSize, Int32 PageNumber)
        {
            List<BankPayment> _oJC;
            SqlDataReader _oR1 = await Utils.V(Models.BankPayment.ALL(Sort, PageNumber, PageSize));
            _oJC = DTO.BankPayment(_oR1);
            return _oJC;
        }
        /// <summary>
        /// Each of C1 to C5 must either equal, after ToLower, the value from A.OTWB.B(1525), or
        /// parse as an Int32. Otherwise that parameter's own exception is thrown before anything is
        /// sent. The parsed number is discarded and the original string is concatenated, so " 12"
        /// or "-3" pass TryParse and go in exactly as written. A null argument fails at ToLower
        /// with a NullReferenceException.
        /// </summary>
        public static async Task<List<BankPayment>> BankPayment(String C1, String C2, String C3, String C4, String C5)
        {
            List<BankPayment> _oJC;
            if (C1.ToLower() != global::A.OTWB.B(1525)) { int _i2 = 0; if (!Int32.TryParse(C1, out _i2)) { throw new Exception(global::A.OTWB.B(2544996)); } }
            if (C2.ToLower() != global::A.OTWB.B(1525)) { int _i3 = 0; if (!Int32.TryParse(C2, out _i3)) { throw new Exception(global::A.OTWB.B(2545099)); } }
            if (C3.ToLower() != global::A.OTWB.B(1525)) { int _i4 = 0; if (!Int32.TryParse(C3, out _i4)) { throw new Exception(global::A.OTWB.B(2545188)); } }
            if (C4.ToLower() != global::A.OTWB.B(1525)) { int _i5 = 0; if (!Int32.TryParse(C4, out _i5)) { throw new Exception(global::A.OTWB.B(1548043)); } }
            if (C5.ToLower() != global::A.OTWB.B(1525)) { int _i6 = 0; if (!Int32.TryParse(C5, out _i6)) { throw new Exception(global::A.OTWB.B(2545291)); } }
            SqlDataReader _oR2 = await Utils.V(global::A.OTWB.B(2545410) + C1 + global::A.OTWB.B(2545574) + C2 + global::A.OTWB.B(2545653) + C3 + global::A.OTWB.B(2483231) + C4 + global::A.OTWB.B(2545746) + C5 + global::A.OTWB.B(1508159));
            _oJC = DTO.BankPayment(_oR2);
            return _oJC;
        }
        /// <summary>
        /// BankPayment_Check's returned row is not kept. The call is made only so that a missing
        /// row, a stale SysRowVersion or a refused user throws before Utils.M is reached. The int
        /// from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> BankPayment_Delete(BankPayment RC)
        {
            Int32 _oJC;
            await BusinessLogic.ValidateBeforePost(RC, Utils.CrudAction.Delete);
            String _oX = "";
            String _oL = "";
            await BankPayment_Check(RC);
            _oL = RC.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_oL)) _oL = global::A.OTWB.B(1525);
            _oX = _oX + global::A.OTWB.B(1492638) + _oL;
            // The key text is built the same way as U in BankPayment_Save_Changes: the
            // A.OTWB.B(1492638) piece plus EntryID. Its first five characters are then dropped and
            // one fixed token is replaced by another before Utils.M receives it.
            _oJC = await Utils.M(global::A.OTWB.B(2544852), _oX.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return _oJC;
        }
        /// <summary>
        /// Returns null, not an empty list, when no compared column differs, so callers must test
        /// for null. Both RC and the stored row _oC go through the same ToString/ToDateString and
        /// Utils.valNull handling, and each differing column appends its A.OTWB.B piece and RC's
        /// value to X. A null nullable field formats to an empty string on either side, so two
        /// nulls add nothing. CreatedBy and CreatedOn are never compared, so an edit cannot change
        /// them.
        /// </summary>
        public static async Task<List<BankPayment>> BankPayment_Save_Changes(BankPayment RC)
        {
            List<BankPayment> _oJC;
            await BusinessLogic.ValidateBeforePost(RC, Utils.CrudAction.Edit);
            String X = "";
            String U = "";
            String L = "";
            String LU = "";
            BankPayment _oC = await BankPayment_Check(RC);
            L = Utils.valNull(RC.EntryID.ToString(CultureInfo.InvariantCulture), true);
            U = U + global::A.OTWB.B(1492638) + L;
            L = Utils.valNull(RC.DebitBankAccountFK.ToString(), true);
            LU = Utils.valNull(_oC.DebitBankAccountFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1611919) + L;
            L = Utils.valNull(Utils.ToDateString(RC.TransDate));
            LU = Utils.valNull(Utils.ToDateString(_oC.TransDate));
            if (L != LU) X = X + global::A.OTWB.B(1499653) + L;
            L = Utils.valNull(RC.TransRef);
            LU = Utils.valNull(_oC.TransRef);
            if (L != LU) X = X + global::A.OTWB.B(1979623) + L;
            L = Utils.valNull(RC.PayrollProcessFK.ToString(), true);
            LU = Utils.valNull(_oC.PayrollProcessFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(2544632) + L;
            // Example: if only AmountPaid differs, X ends up holding exactly one A.OTWB.B(1885836)
            // piece followed by RC's invariant-culture amount. Utils.K then receives that single
            // column.
            L = Utils.valNull(RC.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            LU = Utils.valNull(_oC.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            if (L != LU) X = X + global::A.OTWB.B(1885836) + L;
            L = Utils.valNull(Utils.ToDateString(RC.ValueDate));
            LU = Utils.valNull(Utils.ToDateString(_oC.ValueDate));
            if (L != LU) X = X + global::A.OTWB.B(1545806) + L;
            L = Utils.valNull(RC.CurrencyFK.ToString(), true);
            LU = Utils.valNull(_oC.CurrencyFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1506558) + L;
            L = Utils.valNull(RC.BankRef);
            LU = Utils.valNull(_oC.BankRef);
            if (L != LU) X = X + global::A.OTWB.B(2542093) + L;
            L = Utils.valNull(RC.Quantity.ToString(), true);
            LU = Utils.valNull(_oC.Quantity.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1681942) + L;
            L = Utils.valNull(RC.UnitsOfMeasureFK.ToString(), true);
            LU = Utils.valNull(_oC.UnitsOfMeasureFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1592063) + L;
            L = Utils.valNull(RC.Notes);
            LU = Utils.valNull(_oC.Notes);
            if (L != LU) X = X + global::A.OTWB.B(1493964) + L;
            L = Utils.valNull(RC.BankNotes);
            LU = Utils.valNull(_oC.BankNotes);
            if (L != LU) X = X + global::A.OTWB.B(2542217) + L;
            L = Utils.valNull(RC.BillHeaderFK.ToString(), true);
            LU = Utils.valNull(_oC.BillHeaderFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(2023935) + L;
            L = Utils.valNull(RC.BillDetailsFK.ToString(), true);
            LU = Utils.valNull(_oC.BillDetailsFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1547192) + L;
            L = Utils.valNull(RC.BankAccountBalanceFK.ToString(), true);
            LU = Utils.valNull(_oC.BankAccountBalanceFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1609254) + L;
            L = Utils.valNull(RC.PostingChartFK.ToString(), true);
            LU = Utils.valNull(_oC.PostingChartFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1547666) + L;
            L = Utils.valNull(RC.UpdatedBy.ToString(), true);
            LU = Utils.valNull(_oC.UpdatedBy.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1492412) + L;
            L = Utils.valNull(Utils.ToDateString(RC.UpdatedOn));
            LU = Utils.valNull(Utils.ToDateString(_oC.UpdatedOn));
            if (L != LU) X = X + global::A.OTWB.B(1492464) + L;
            L = Utils.valNull(RC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            LU = Utils.valNull(_oC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (L != LU) X = X + global::A.OTWB.B(1492516) + L;
            L = Utils.valNull(RC.PaymentRef);
            LU = Utils.valNull(_oC.PaymentRef);
            if (L != LU) X = X + global::A.OTWB.B(1560136) + L;
            L = Utils.valNull(RC.InvoiceFK.ToString(), true);
            LU = Utils.valNull(_oC.InvoiceFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1547028) + L;
            L = Utils.valNull(RC.InvoiceRequestFK.ToString(), true);
            LU = Utils.valNull(_oC.InvoiceRequestFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1556399) + L;
            L = Utils.valNull(RC.PaymentCount.ToString(), true);
            LU = Utils.valNull(_oC.PaymentCount.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(1546489) + L;
            L = Utils.valNull(RC.BeneficiaryBankAccountFK.ToString(), true);
            LU = Utils.valNull(_oC.BeneficiaryBankAccountFK.ToString(), true);
            if (L != LU) X = X + global::A.OTWB.B(2544793) + L;
            if (X == "") return null;
            SqlDataReader _oR1 = await Utils.K(global::A.OTWB.B(2544852), X.Substring(2), U.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            _oJC = DTO.BankPayment(_oR1);
            return _oJC;
        }
        /// <summary>
        /// Throws unless the EntryID read returns exactly one row, and again if the stored
        /// SysRowVersion differs from RC's, so a stale copy is rejected. The user checks run only
        /// when RC.UpdatedBy and the stored CreatedBy both have values and differ; otherwise the
        /// stored row is returned directly.
        /// </summary>
        private static async Task<BankPayment> BankPayment_Check(BankPayment RC)
        {
            BankPayment _oJC;
            List<BankPayment> _oX = await BankPayment(RC.EntryID);
            if (_oX == null || _oX.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            BankPayment _oC = _oX[0];
            if (!(_oC.SysRowVersion == RC.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));
            if (RC.UpdatedBy.HasValue && _oC.CreatedBy.HasValue && _oC.CreatedBy.Value != RC.UpdatedBy.Value)
            {
                // A non-empty DTO.Config result for the updating user ends the checks, and the row
                // is returned.
                List<Config> _oCon = await DTO.Config(global::A.OTWB.B(14533) + RC.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (_oCon == null || _oCon.Count == 0)
                {
                    // Built from the session's user entry and session ID plus the record's
                    // creator. If no row comes back, or the first row is inactive or deleted, the
                    // permission query is skipped and the row is returned without error.
                    List<UserData> _oUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + _oC.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (_oUser != null && _oUser.Count > 0 && _oUser[0].IsActive && !_oUser[0].IsDeleted)
                    {
                        // Among the user checks, only this query can refuse the change. It takes
                        // the updating user and the creator, and an empty table or a first cell
                        // equal to the A.OTWB.B(1534) value throws.
                        DataTable _oDT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + RC.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + _oC.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (_oDT == null || _oDT.Rows.Count == 0 || _oDT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            _oJC = _oC;
            return _oJC;
        }
    }
}
