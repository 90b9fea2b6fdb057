/*
 * Loads, verifies, updates and deletes PayrollPaymentInstruction rows for the partial CRUD class,
 * and offers several read overloads. Edit and Delete both run BusinessLogic.ValidateBeforePost
 * first and then GetVerifiedOriginal. A failed validation, a missing row, a stale SysRowVersion or
 * a refused permission check therefore throws before anything is sent. Edit compares each incoming
 * column with the stored row, sends only the ones that differ, and returns null when none do. The
 * read overloads build SQL text, pass it to MyCode.Utils.V and map the reader through
 * DTO.PayrollPaymentInstruction.
 */
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PayrollPaymentInstruction>> Edit(PayrollPaymentInstruction obj)
        {
             // Validation runs before the stored row is loaded, so a rejected object never
             // triggers the lookup or the permission queries.
             await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string t = "", y = "", n = "", m = "";

             // GetVerifiedOriginal throws on a missing row, a version mismatch or a refused
             // cross-user edit; currentObj below is read in place of origObj.
             PayrollPaymentInstruction origObj = await GetVerifiedOriginal(obj);
             var currentObj = origObj;

             // y collects the row filter and only ever holds EntryID, taken from the incoming
             // object rather than the stored one.
             n = MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            y += " " + "EntryID='" + n + "'";

            // Every column follows the same pattern: the incoming and stored values are rendered
            // the same way and normalised with valNull, and only a difference appends "
            // Column='value'" to t. For example, stored EmployeeFK 4 and incoming 5 append
            // EmployeeFK with the new value, while equal values append nothing.
            n = MyCode.Utils.valNull(obj.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
             m = MyCode.Utils.valNull(currentObj.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != m) t += " " + "EmployeeFK='" + n + "'";

            n = MyCode.Utils.valNull(obj.PayItemFK.ToString(), true);
             m = MyCode.Utils.valNull(currentObj.PayItemFK.ToString(), true);
            if (n != m) t += " " + "PayItemFK='" + n + "'";

            n = MyCode.Utils.valNull(obj.EmployerBankFK.ToString(), true);
             m = MyCode.Utils.valNull(currentObj.EmployerBankFK.ToString(), true);
            if (n != m) t += " " + "EmployerBankFK='" + n + "'";

            n = MyCode.Utils.valNull(obj.PayeeBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
             m = MyCode.Utils.valNull(currentObj.PayeeBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != m) t += " " + "PayeeBankAccountFK='" + n + "'";

            // Dates go through ToDateString on both sides, so the comparison is between the
            // rendered strings and not the DateTime values; two values that render the same count
            // as unchanged.
            n = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.PaymentStartDate));
             m = MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentObj.PaymentStartDate));
            if (n != m) t += " " + "PaymentStartDate='" + n + "'";

            n = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.PaymentEndDate));
             m = MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentObj.PaymentEndDate));
            if (n != m) t += " " + "PaymentEndDate='" + n + "'";

            n = MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
             m = MyCode.Utils.valNull(currentObj.UpdatedBy.ToString(), true);
            if (n != m) t += " " + "UpdatedBy='" + n + "'";

            n = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.UpdatedOn));
             m = MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentObj.UpdatedOn));
            if (n != m) t += " " + "UpdatedOn='" + n + "'";

            // IsDeleted is compared like any other column, so a soft delete or undelete travels
            // through Edit as an ordinary change.
            n = MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
             m = MyCode.Utils.valNull(currentObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (n != m) t += " " + "IsDeleted='" + n + "'";

            // The nullable fee and payee amounts use ?. with a ?? "" fallback, so a missing value
            // on either side becomes an empty string before valNull, and a stored null and an
            // incoming null compare equal. InvariantCulture keeps the decimal point as '.', so 1.5
            // renders as "1.5" on any server culture.
            n = MyCode.Utils.valNull(obj.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
             m = MyCode.Utils.valNull(currentObj.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (n != m) t += " " + "ProcessingFeePercent='" + n + "'";

            n = MyCode.Utils.valNull(obj.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
             m = MyCode.Utils.valNull(currentObj.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (n != m) t += " " + "ProcessingFeeMinAmount='" + n + "'";

            n = MyCode.Utils.valNull(obj.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
             m = MyCode.Utils.valNull(currentObj.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (n != m) t += " " + "ProcessingFeeFixedAmount='" + n + "'";

            n = MyCode.Utils.valNull(obj.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
             m = MyCode.Utils.valNull(currentObj.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (n != m) t += " " + "ProcessingFeeMaxAmount='" + n + "'";

            n = MyCode.Utils.valNull(obj.PayeeAmountPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
             m = MyCode.Utils.valNull(currentObj.PayeeAmountPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (n != m) t += " " + "PayeeAmountPercent='" + n + "'";

            n = MyCode.Utils.valNull(obj.PayeeAmountFixed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
             m = MyCode.Utils.valNull(currentObj.PayeeAmountFixed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (n != m) t += " " + "PayeeAmountFixed='" + n + "'";

            // When nothing has changed, no statement is sent and the caller gets null rather than
            // an empty list, so callers must check for null.
            if (t == "")
            {
                return null;
            }
             // Both t and y begin with a space from their first append, and Substring(1) drops it.
             // For example, " EntryID='12'" becomes "EntryID='12'". The reader that comes back is
             // mapped to the returned list.
             SqlDataReader dr = await MyCode.Utils.K("PayrollPaymentInstruction", t.Substring(1), y.Substring(1).Replace(Hi.Hs[36], Hi.Hs[92]));

             var list = DTO.PayrollPaymentInstruction(dr);
            return list;
        }

        public static async Task<int> Delete(PayrollPaymentInstruction obj)
        {
             // Delete keeps the same order as Edit: validation first, then GetVerifiedOriginal,
             // whose exceptions stop the delete. Only its checks matter here, because the stored
             // values are not used.
             await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string t = "", n = "";

            var origObj = await GetVerifiedOriginal(obj);

             n = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(n))
            {
                n = "-1";
            }
            // The filter is EntryID alone, taken from the incoming object. Its leading space is
            // removed before it is passed to MyCode.Utils.M, whose integer result is returned as
            // is.
            t += " " + "EntryID='" + n + "'";

            return await MyCode.Utils.M("PayrollPaymentInstruction", t.Substring(1).Replace(Hi.Hs[36], Hi.Hs[92]));
        }

        /// <summary>
        /// Shared by Edit and Delete. It returns the stored row once it has confirmed that exactly
        /// one row has this EntryID and that its SysRowVersion equals the one the caller read. This
        /// rejects changes made against an outdated copy.
        /// </summary>
        private static async Task<PayrollPaymentInstruction> GetVerifiedOriginal(PayrollPaymentInstruction obj)
        {
            var list = await PayrollPaymentInstruction(obj.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found.");
            var origObj = list[0];
            if (!(origObj.SysRowVersion == obj.SysRowVersion)) throw new Exception("The record has been changed by another user.");

            // The permission path runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ; editing your own record, or a record with either value missing, skips
            // it.
            if (obj.UpdatedBy.HasValue && origObj.CreatedBy.HasValue && origObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any active Config row for the updating user lets the change through at once,
                // without checking the creator.
                var configs = await DTO.Config(" where UserFK=" + obj.UpdatedBy.Value.ToString() + " and IsActive=1");
                if (configs != null && configs.Count > 0)
                {
                    return origObj;
                }

                // Looks up the record's creator, passing the current session's user and session
                // IDs (or "null" when absent) and asking for page 1 with one row.
                var users = await DTO.UserData("exec App_UserData @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "',@EntryID=" + origObj.CreatedBy.Value.ToString() + ",@PageNumber=" + 1.ToString() + ",@PageSize=" + 1.ToString());
                // Only an active, not deleted creator triggers the App_CanEditUserRecords check;
                // if the creator is missing, inactive or deleted, the stored row is returned
                // without that check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync("select dbo.App_CanEditUserRecords(" + obj.UpdatedBy.Value.ToString() + "," + origObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a first cell of "0", is treated as a refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit this record.");
                    }
                }
            }
            return origObj;
        }

        public static async Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(int EntryID)
        {
             // Exact lookup by EntryID; GetVerifiedOriginal relies on it returning one row per
             // existing ID.
             var dr = await MyCode.Utils.V("SELECT * FROM PayrollPaymentInstruction where  EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

             var list = DTO.PayrollPaymentInstruction(dr);
            return list;
        }

        public static async Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction()
        {
             // The parameterless overload asks ALL for the first page of 25 rows with an empty
             // condition.
             var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PayrollPaymentInstruction.ALL("",1,25));
             var list = DTO.PayrollPaymentInstruction(dr);
            return list;
        }

        public static async Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(string SQLCondition, int PageNumber, int PageSize)
        {
             // SQLCondition, PageNumber and PageSize are passed through to ALL unchanged.
             var dr = await MyCode.Utils.V(ErpWeb.Services.Models.PayrollPaymentInstruction.ALL(SQLCondition, PageNumber, PageSize));
             var list = DTO.PayrollPaymentInstruction(dr);
            return list;
        }

        public static async Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(string q, string cbopayeebank, string cboeligibility, string payemplid, string paymentstartdate)
        {
            var myQuery = "SELECT * FROM App_PayrollPaymentInstruction";
            int n;

            // Each argument must be the text "null" in any case, or must parse as an integer or a
            // date. A null reference would fail at ToLower, so callers pass "null" to leave a
            // value out.
            if ((q.ToLower() != "null" && !int.TryParse(q, out n)))
            {
                throw new Exception("ID is invalid");
            }
            if ((cbopayeebank.ToLower() != "null" && !int.TryParse(cbopayeebank, out n)))
            {
                throw new Exception("PayeeBank is invalid");
            }
            if ((cboeligibility.ToLower() != "null" && !int.TryParse(cboeligibility, out n)))
            {
                throw new Exception("Eligibility is invalid");
            }
            if ((payemplid.ToLower() != "null" && !int.TryParse(payemplid, out n)))
            {
                throw new Exception("Payee is invalid");
            }
            DateTime d;
            if ((paymentstartdate.ToLower() != "null" && !DateTime.TryParse(paymentstartdate, out d)))
            {
                throw new Exception("Created Date is invalid.");
            }

            // The conditions are joined with OR, so a row matching any one argument is returned;
            // each value is placed inside single quotes.
            var dr = await MyCode.Utils.V(myQuery + "  where EntryID = '" + q + "' or ProcessingFeePaidFromIncomePayItemFK = '" + cbopayeebank + "' or ProcessingFeePaidFromIncomePayItemFKEffectivefrom = '" + cboeligibility + "' or EmployeeFK = '" + payemplid + "' or PaymentStartDate = '" + paymentstartdate + "'");
            var list = ErpWeb.Services.Models.DTO.PayrollPaymentInstruction(dr);
            return list;
        }
    }
}
