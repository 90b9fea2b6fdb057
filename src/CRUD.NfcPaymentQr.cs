/*
 * Reads, updates and deletes NFC payment QR records by building SQL text, passing it to the shared
 * helpers and turning each result into a list with DTO.NfcPaymentQr. AddOrUpdate and Delete first
 * run BusinessLogic.ValidateBeforePost and then GetLogEntry. GetLogEntry reloads the stored row by
 * EntryID, rejects it when its SysRowVersion differs from the submitted one, and applies a
 * creator/updater permission check. AddOrUpdate then compares the submitted object with that
 * stored row field by field and sends only the changed fields, so GetLogEntry must succeed before
 * any write happens.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create/Insert
        /// <summary>
        /// Returns null, not an empty list, when no field differs from the stored row, and in that
        /// case no update call is made, so callers must check for null. Validation and GetLogEntry
        /// run before any comparison, so a version clash or a refused edit throws and nothing is
        /// written.
        /// </summary>
        public static async Task<List<NfcPaymentQr>> AddOrUpdate (NfcPaymentQr p)
        {
            await BusinessLogic.ValidateBeforePost(p, CrudAction.Edit);

            // log collects the fragments for changed fields and pKey the condition that identifies
            // the row. pLast and aCurVal are reused for every field pair, while aPrevVal is used
            // only for the Amount comparison.
            var log = "";
            var pKey = "";
            var pLast = "";
            var aCurVal = "";
            var aPrevVal = "";

            var pCurrent = await GetLogEntry(p);

            pLast = p.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            pKey += Resources.FieldIsModified + pLast;

            // Both sides go through the same invariant-culture string conversion, so the
            // comparison is on text. With a stored 10.5 and a submitted 12, "10.5" and "12"
            // differ, and "12" is appended after Revised_Amount and FieldContent. The invariant
            // culture keeps the decimal separator a dot whatever the server locale.
            aPrevVal = pCurrent.Amount.ToString(CultureInfo.InvariantCulture).valNull(true);
            aCurVal = p.Amount.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (aPrevVal != aCurVal)
                log += Resources.Revised_Amount + Resources.FieldContent + aCurVal;
            pLast = p.PayingCardFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            aCurVal = pCurrent.PayingCardFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pLast != aCurVal)
                log += Resources.Origin_Card + Resources.FieldContent + pLast;

            // Dates are compared after ToDateString, so two timestamps that render to the same
            // string count as unchanged and are not logged.
            pLast = p.TransDate.ToDateString().valNull();
            aCurVal = pCurrent.TransDate.ToDateString().valNull();
            if (pLast != aCurVal)
                log += Resources.Revised_Date + Resources.FieldContent + pLast;

            // Every block below follows the Amount pattern. When the two rendered strings differ,
            // a Resources label and the submitted value are appended, so log holds only the
            // changed fields, in this fixed order.
            pLast = p.EncryptedCardPIN.valNull();
            aCurVal = pCurrent.EncryptedCardPIN.valNull();
            if (pLast != aCurVal)
                log += Resources.Revised_Encrypted_Card_PIN + Resources.FieldContent + pLast;

            pLast = p.ReceivingEmail.valNull();
            aCurVal = pCurrent.ReceivingEmail.valNull();
            if (pLast != aCurVal)
                log += Resources.Revised_Receiving_Email + Resources.FieldContent + pLast;

            pLast = p.ReceivingPhone.ToString().valNull(true);
            aCurVal = pCurrent.ReceivingPhone.ToString().valNull(true);
            if (pLast != aCurVal)
                log += Resources.Revised_Receiving_Phone + Resources.FieldContent + pLast;

            pLast = p.ReceivingCardFK.ToString().valNull(true);
            aCurVal = pCurrent.ReceivingCardFK.ToString().valNull(true);
            if (pLast != aCurVal)
                log += Resources.Revised_Receiving_Card + Resources.PreviousState + pLast;

            pLast = p.ExpiryDays.ToString(CultureInfo.InvariantCulture).valNull(true);
            aCurVal = pCurrent.ExpiryDays.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pLast != aCurVal)
                log += Resources.Revised_Expiry_Days + Resources.FieldContent + pLast;

            pLast = p.QrCode.valNull();
            aCurVal = pCurrent.QrCode.valNull();
            if (pLast != aCurVal)
                log += Resources.Revised_QR_Code + Resources.FieldContent + pLast;

            pLast = p.DateReceived.ToDateString().valNull();
            aCurVal = pCurrent.DateReceived.ToDateString().valNull();
            if (pLast != aCurVal)
                log += Resources.Revised_Date_Received + Resources.FieldContent + pLast;

            pLast = p.Fee.ToString().valNull(true);
            aCurVal = pCurrent.Fee.ToString().valNull(true);
            if (pLast != aCurVal)
                log += Resources.Revised_Fee + Resources.FieldContent + pLast;

            pLast = p.Notes.valNull();
            aCurVal = pCurrent.Notes.valNull();
            if (pLast != aCurVal)
                log += Resources.Revised_Notes + Resources.FieldContent + pLast;

            pLast = p.PinCount.ToString().valNull(true);
            aCurVal = pCurrent.PinCount.ToString().valNull(true);
            if (pLast != aCurVal)
                log += Resources.FieldChangedPinCount + pLast;

            pLast = p.LastPinAttempt.ToDateString().valNull();
            aCurVal = pCurrent.LastPinAttempt.ToDateString().valNull();
            if (pLast != aCurVal)
                log += Resources.FieldChangedLastAttemptTime + pLast;

            pLast = p.UpdatedBy.ToString().valNull(true);
            aCurVal = pCurrent.UpdatedBy.ToString().valNull(true);
            if (pLast != aCurVal)
                log += Resources.FieldChangedUpdatedBy + pLast;

            pLast = p.UpdatedOn.ToDateString().valNull();
            aCurVal = pCurrent.UpdatedOn.ToDateString().valNull();
            if (pLast != aCurVal)
                log += Resources.FieldChangedUpdatedOn + pLast;

            pLast = p.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            aCurVal = pCurrent.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pLast != aCurVal)
                log += Resources.FieldChangedDelete + pLast;

            if (log == "") { return null; }

            // log is non-empty here. Substring(2) drops its first two characters, and Substring(5)
            // drops the first five characters of the key clause built from FieldIsModified and the
            // EntryID. Either string shorter than that would make Substring throw
            // ArgumentOutOfRangeException.
            return DTO.NfcPaymentQr(await K(Sqls.update_NfcPaymentQr,
               log.Substring(2)
               ,
               pKey.Substring(5).Replace("[unreadable]", "[unreadable]")));
        } 
        #endregion

        #region Read/List

        public static async Task<List<NfcPaymentQr>> NfcPaymentQr()
        {
            return DTO.NfcPaymentQr(await V(ErpWeb.Services.Models.NfcPaymentQr.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<NfcPaymentQr>> NfcPaymentQr(string AndCondition, int FromRow, int ToRow)
        {
            return DTO.NfcPaymentQr(await V(ErpWeb.Services.Models.NfcPaymentQr.ALL(AndCondition, FromRow, ToRow)));
        }

        /// <summary>
        /// Field and the invariant-culture text of Value are appended to the text ALL returns, so
        /// Field enters the query exactly as given.
        /// </summary>
        public static async Task<List<NfcPaymentQr>> Filtered(string AndCondition, string Field, int Value, int FromRow, int ToRow)
        {
            return DTO.NfcPaymentQr(await V(ErpWeb.Services.Models.NfcPaymentQr.ALL(AndCondition, FromRow, ToRow) +
                "[unreadable]" + Field + "[unreadable]" + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Key must parse as an integer and Date as a date, except that the literal text null in
        /// any letter case skips the check. A C# null for either throws NullReferenceException from
        /// ToLower. The parsed values are discarded, and the original strings are what go into the
        /// query.
        /// </summary>
        public static async Task<List<NfcPaymentQr>> ByKeyAndDate(string Key, string Date)
        {
            int pNumber;
            DateTime pDate;
            if (Key.ToLower() != "null" && !int.TryParse(Key, out pNumber))
                throw new Exception("[unreadable]");
            if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out pDate))
                throw new Exception("[unreadable]");
            return DTO.NfcPaymentQr(await V("[unreadable]" + Key + "[unreadable]" + Date));
        }

        #endregion

        #region Edit/Update


        #endregion

        #region Delete
        /// <summary>
        /// Returns the integer M produces. GetLogEntry runs first for its checks, so a stale
        /// SysRowVersion or a refused edit throws before anything is sent.
        /// </summary>
        public static async Task<int> Delete (NfcPaymentQr p)
        {
            await BusinessLogic.ValidateBeforePost(p, CrudAction.Delete);

            var log = "";
            var pLast = "";

            var pCurrent = await GetLogEntry(p);

            pLast = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(pLast)) pLast = "NULL";
            log += Resources.FieldIsModified + pLast;
            return await M(Sqls.update_NfcPaymentQr,
                     log.Substring(5).Replace("[unreadable]", "[unreadable]")
                 );
        } 
        #endregion

        #region Security
        /// <summary>
        /// Exactly one live row must come back for the EntryID, otherwise CanNotFetchCurrentRecord
        /// is thrown. A differing SysRowVersion means the row was saved again after this copy was
        /// read, so DataChangedByOtherUser is thrown. The further checks run only when UpdatedBy
        /// and CreatedBy are both set and differ; a creator updating their own record passes
        /// straight through.
        /// </summary>
        private static async Task<NfcPaymentQr> GetLogEntry(NfcPaymentQr p)
        {
            var pLogEntryList = await NfcPaymentQr(p.EntryID);
            if (pLogEntryList == null || pLogEntryList.Count != 1)
                throw new Exception(Resources.CanNotFetchCurrentRecord);
            var pLogEntry = pLogEntryList[0];
            if (pLogEntry.SysRowVersion != p.SysRowVersion)
                throw new Exception(Resources.DataChangedByOtherUser);
            // if user has made change, he/she is trusted
            if (p.UpdatedBy.HasValue && pLogEntry.CreatedBy.HasValue &&
                pLogEntry.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // A live dtUserData row for the updater ends the checks and returns the record.
                // Only when that lookup finds nothing does the sub-user path run.
                var pConf = await DTO.Config(
                    "SELECT * from dtUserData where (IsDeleted IS NULL OR IsDeleted=0) AND Entryid=" +
                    p.UpdatedBy.Value + "[unreadable]");
                // The creator is looked up as an active sub-user linked to the session's main user
                // and token. Both session values fall back to the text NULL when they are absent.
                if (pConf == null || pConf.Count == 0)
                {
                    // Check if this user is an active child of the user logged in
                    var pSubUser = await DTO.UserData(
                        "SELECT * from dtUserData JOIN dtLink_UserSubUser" +
                        " ON dtUserData.EntryID=dtLink_UserSubUser.SubUserFK" +
                        " WHERE MainUserFK=" + GetSessionValue(Sessions.UserEntryID, "NULL") +
                                    " AND Token='" + GetSessionValue(Sessions.SessionID, "NULL") + "' " +
                                    " AND SubUserFK=" + pLogEntry.CreatedBy.Value
                    + " AND (dtUserData.IsActive IS NOT NULL AND dtUserData.IsActive=" + 1.ToString() + ")"
                    + " AND dtLink_UserSubUser.IsActive IS NOT NULL AND dtLink_UserSubUser.IsActive=" + 1.ToString()
                );
                    // Only an active, non-deleted sub-user triggers the realm query; without one,
                    // the record is returned unchecked. The query must return a row whose first
                    // cell is not Resources.No, otherwise UpdateAccessDeniedToChild is thrown, and
                    // an empty result is refused the same way.
                    if (pSubUser != null && pSubUser.Count > 0 && pSubUser[0].IsActive && !pSubUser[0].IsDeleted)
                    {
                        // children users can only update their creation
                        var pDT = await GetDTAsync(
                            "SELECT CASE WHEN dtRlm_UserRealm.Entryid IS NOT NULL THEN 'Yes' ELSE 'No' END AS Result" +
                            " FROM dtUserData" +
                            " LEFT JOIN dtRlm_UserRealm ON dtUserData.RoleID = dtRlm_UserRealm.RoleFK AND dtRlm_UserRealm.RealmFK = " +
                            " WHERE dtUserData.EntryID = " + p.UpdatedBy.Value +
                                    " AND dtUserData.RoleID <> " + pLogEntry.CreatedBy.Value +
                                    "[unreadable]"
                                    );
                        if (pDT != null && pDT.Rows.Count > 0)
                        {
                            if (pDT.Rows[0][0].ToString() == Resources.No)
                            {
                                throw new Exception(Resources.UpdateAccessDeniedToChild); // security risk
                            }
                        }
                        else
                        {
                            throw new Exception(Resources.UpdateAccessDeniedToChild);
                        }
                    }
                }
            }
            return pLogEntry;
        }

        /// <summary>
        /// Rows are kept only when IsDeleted is 0 or NULL, so a soft-deleted record gives an empty
        /// list, which GetLogEntry treats as not found.
        /// </summary>
        public static async Task<List<NfcPaymentQr>> NfcPaymentQr(int EntryID)
        {
            return DTO.NfcPaymentQr(
                await V(Sqls.select_dtMonPl_NfcPaymentQr +
                                " WHERE (dtNfcPayXchng.IsDeleted = 0 OR dtNfcPayXchng.IsDeleted IS NULL) " +
                                " AND dtNfcPayXchng.EntryId = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion
    }
}
