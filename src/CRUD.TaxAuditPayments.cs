/*
 * Updates, deletes and reads TaxAuditPayments records, with most string pieces supplied by
 * global::A.OTWB.B by number. UpdateTaxAuditPayments and DeleteTaxAuditPayments both call
 * GetCurrentTaxAuditPayments first. That method loads the stored row by EntryID and compares
 * SysRowVersion, and when the updater is not the creator it checks the creator's user data and an
 * access lookup. The update passes only the changed fields and an EntryID condition to Utils.K,
 * and the delete passes the EntryID condition to Utils.M. The remaining overloads build select
 * text and map the reader through DTO.TaxAuditPayments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region TaxAuditPayments
        /// <summary>
        /// This function updates a record
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<List<TaxAuditPayments>> UpdateTaxAuditPayments(TaxAuditPayments data)
        {
            // sChanges gathers the changed assignments and csWhere the EntryID condition; each
            // piece carries a prefix that Substring(2) and Substring(5) remove before the Utils.K
            // call.
            string sChanges = "", csWhere = "", sNewValue = "", sOldValue = "";

            // Throws before any comparison when the row is missing, its SysRowVersion differs or
            // the access check fails.
            TaxAuditPayments CurrRow = await GetCurrentTaxAuditPayments(data);

            //Previous not same as current (has previous value) and previous row is not the same as new (having new value)

            sNewValue = Utils.valNull(data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID only goes into the condition and is never compared, since the stored row was
            // found under the same EntryID.
            csWhere = csWhere + global::A.OTWB.B(1492638) + sNewValue;

            sNewValue = Utils.valNull(data.TaxAuditFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(CurrRow.TaxAuditFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both values pass through the same valNull formatting, so a field counts as changed
            // only when the formatted text differs.
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1602128) + sNewValue;

            sNewValue = Utils.valNull(data.AmountPaid.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(CurrRow.AmountPaid.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1885836) + sNewValue;

            sNewValue = Utils.valNull(data.CurrencyFK.ToString(), true);
            sOldValue = Utils.valNull(CurrRow.CurrencyFK.ToString(), true);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1506558) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(data.TransDate));
            sOldValue = Utils.valNull(Utils.ToDateString(CurrRow.TransDate));
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1499653) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(data.ValueDate));
            sOldValue = Utils.valNull(Utils.ToDateString(CurrRow.ValueDate));
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1545806) + sNewValue;

            sNewValue = Utils.valNull(data.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(CurrRow.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1493800) + sNewValue;

            sNewValue = Utils.valNull(data.PaymentRef);
            sOldValue = Utils.valNull(CurrRow.PaymentRef);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1560136) + sNewValue;

            sNewValue = Utils.valNull(data.ReceiptRef);
            sOldValue = Utils.valNull(CurrRow.ReceiptRef);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(2497296) + sNewValue;

            sNewValue = Utils.valNull(data.PaidBy.ToString(), true);
            sOldValue = Utils.valNull(CurrRow.PaidBy.ToString(), true);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(2296050) + sNewValue;

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields; CreatedBy and
            // CreatedOn are not compared, so they never appear in the change list.
            sNewValue = Utils.valNull(data.UpdatedBy.ToString(), true);
            sOldValue = Utils.valNull(CurrRow.UpdatedBy.ToString(), true);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1492412) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            sOldValue = Utils.valNull(Utils.ToDateString(CurrRow.UpdatedOn));
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1492464) + sNewValue;

            sNewValue = Utils.valNull(data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(CurrRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sChanges += global::A.OTWB.B(1492516) + sNewValue;

            // Callers receive null, not an empty list, when nothing differs, and Utils.K is not
            // called.
            if (sChanges == "") return null; //no change in required fields

            // A.OTWB.B(2871946) is also the first argument to Utils.M in DeleteTaxAuditPayments,
            // and the same Replace pair is applied to the condition there.
            return DTO.TaxAuditPayments(await Utils.K(global::A.OTWB.B(2871946),
                        sChanges.Substring(2),
                        csWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// This function deletes a record
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<int> DeleteTaxAuditPayments(TaxAuditPayments data)
        {
            string csExec = "", csWhere = "";

            // Awaited for its checks: a missing row, a stale SysRowVersion or a failed access
            // check throws before Utils.M runs; returns the value from Utils.M.
            TaxAuditPayments CurrRow = await GetCurrentTaxAuditPayments(data);

            csWhere = data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(csWhere)) csWhere = global::A.OTWB.B(1525);
            csExec = csExec + global::A.OTWB.B(1492638) + csWhere;

            return await Utils.M(global::A.OTWB.B(2871946), csExec.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// This function get the record
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static async Task<TaxAuditPayments> GetCurrentTaxAuditPayments(TaxAuditPayments data)
        {
            // Shared by update and delete; returns the stored row only when exactly one row
            // matches data.EntryID, its SysRowVersion equals data's and any access check passes.
            var getRow = await TaxAuditPayments(data.EntryID);

            if (getRow == null || getRow.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            TaxAuditPayments DbRow = getRow[0];

            if (DbRow.SysRowVersion != data.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740)); //row altered since last view

            // Access checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; unlike the TaxAuditDetails check, no Config lookup can skip them here.
            if (data.UpdatedBy.HasValue && DbRow.CreatedBy.HasValue && DbRow.CreatedBy.Value != data.UpdatedBy.Value)
            {
                var chkUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + DbRow.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The access lookup runs only for a user row that is active and not deleted;
                // otherwise the stored row is returned.
                if (chkUser != null && chkUser.Count > 0 && chkUser[0].IsActive && !chkUser[0].IsDeleted)
                {
                    var dtAcc = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + DbRow.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // No table, no rows, or a first cell equal to the A.OTWB.B(1534) text throws.
                    if (dtAcc == null || dtAcc.Rows.Count == 0 || dtAcc.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dtAcc = null;
                }
                chkUser = null;
            }
            return DbRow;
        }
        #endregion

        public async static Task<List<TaxAuditPayments>> TaxAuditPayments()
        {
            // Uses an empty ID with the default page number and page size from Utils.
            return DTO.TaxAuditPayments(await Utils.V(ErpWeb.Services.Models.TaxAuditPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<TaxAuditPayments>> TaxAuditPayments(int EntryID)
        {
            // Appends EntryID in invariant format to the A.OTWB.B(2871991) text;
            // GetCurrentTaxAuditPayments expects exactly one row back.
            return DTO.TaxAuditPayments(await Utils.V(global::A.OTWB.B(2871991) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public async static Task<List<TaxAuditPayments>> TaxAuditPayments(string ID, string sColName, string sColFlter)
        {
            // The three arguments are inserted between A.OTWB.B pieces exactly as passed.
            return DTO.TaxAuditPayments(await Utils.V(global::A.OTWB.B(2872110) + ID + global::A.OTWB.B(1854488) + sColName + global::A.OTWB.B(2128823) + sColFlter));
        }
        public async static Task<List<TaxAuditPayments>> TaxAuditPayments(string ID, int iPage, int iPageSize)
        {
            return DTO.TaxAuditPayments(await Utils.V(ErpWeb.Services.Models.TaxAuditPayments.ALL(ID, iPage, iPageSize)));
        }
        public async static Task<List<TaxAuditPayments>> TaxAuditPayments(string ID, string sColName, int iColFlter, int iPage, int iPageSize)
        {
            // sColName must pass IsColumnName before it is appended together with the integer
            // filter value.
            if (!IsColumnName(sColName)) throw new ArgumentException("Invalid column name.", nameof(sColName));
            return DTO.TaxAuditPayments(await Utils.V(ErpWeb.Services.Models.TaxAuditPayments.ALL(ID, iPage, iPageSize) + global::A.OTWB.B(1493668) + sColName + global::A.OTWB.B(1493675) + iColFlter.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public async static Task<List<TaxAuditPayments>> TaxAuditPayments(string ID, int iPage, int iPageSize, string sOrderBy)
        {
            // sOrderBy must pass IsFilterCondition, then it is appended directly to the ALL text.
            if (!IsFilterCondition(sOrderBy)) throw new Exception("Invalid filter");
            return DTO.TaxAuditPayments(await Utils.V(ErpWeb.Services.Models.TaxAuditPayments.ALL(ID, iPage, iPageSize) + sOrderBy));
        }

    }

}
