/*
 * Edits, deletes and reads WsZbSendRequestTrans rows by building SQL text fragments from a model
 * and passing them to Utils helpers, with DTO methods turning each returned reader into a list.
 * Update and delete both run BusinessLogic.ValidateBeforePost first and then
 * GetOldValueForPostAsync. That method loads the stored row by EntryID, rejects a stale
 * SysRowVersion and applies a permission check when a different user edits the row. Update then
 * compares each field's formatted new and old text and writes only the columns that differ. The
 * search methods validate their inputs before embedding them in stored-procedure command text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using System.Transactions;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsZbSendRequestTrans
        /// <summary>
        /// Callers must send the SysRowVersion they read, because the old-value load throws
        /// otherwise; on success the result is whatever rows DTO maps from the reader returned by
        /// Utils.K.
        /// </summary>
        public static async Task<List<WsZbSendRequestTrans>> UpdateWsZbSendRequestTransAsync(WsZbSendRequestTrans oWsZbSendRequestTrans)
        {
            await BusinessLogic.ValidateBeforePost(oWsZbSendRequestTrans, Utils.CrudAction.Edit);

            // setClause collects ", column = value" pairs and whereClause collects " and ..."
            // conditions; each fragment starts with its separator, so Substring(2) and
            // Substring(5) strip the first separator before the call.
            string setClause = "", whereClause = "";

            // Compares the already-formatted text of both values, so a change counts only if the
            // rendered strings differ; both sides must be formatted the same way, or every update
            // would rewrite the column.
            void AddIfChanged(string column, string newValue, string oldValue)
            {
                if (newValue != oldValue)
                    setClause += ", " + column + " = " + newValue;
            }

            // Must run before the comparisons: it supplies the old values and throws on a missing
            // row, a version mismatch or a failed cross-user permission check, so nothing is
            // written in those cases.
            WsZbSendRequestTrans oWsZbSendRequestTrans_OLD = await GetOldValueForPostAsync(oWsZbSendRequestTrans);

            // For an EntryID of 42 this appends " and EntryID = " followed by the valNull text of
            // 42; later, Substring(5) removes " and " and the Replace turns the column into
            // "[EntryID]".
            whereClause += " and EntryID = " + Utils.valNull(oWsZbSendRequestTrans.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Numeric and key fields pass true to valNull and are formatted with the invariant
            // culture, so their text does not vary with the server locale; string fields go
            // through valNull alone.
            AddIfChanged("WsZbSendRequestUserFK",
                Utils.valNull(oWsZbSendRequestTrans.WsZbSendRequestUserFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oWsZbSendRequestTrans_OLD.WsZbSendRequestUserFK.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged("Amount",
                Utils.valNull(oWsZbSendRequestTrans.Amount.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oWsZbSendRequestTrans_OLD.Amount.ToString(CultureInfo.InvariantCulture), true));
            AddIfChanged("BeneficiaryAccount", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryAccount), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryAccount));
            AddIfChanged("BeneficiaryAddress", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryAddress), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryAddress));
            AddIfChanged("BeneficiaryBankCode", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryBankCode), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryBankCode));
            AddIfChanged("BeneficiaryBankSortCode", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryBankSortCode), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryBankSortCode));
            AddIfChanged("BeneficiaryCategory", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryCategory), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryCategory));
            AddIfChanged("BeneficiaryCode", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryCode), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryCode));
            AddIfChanged("BeneficiaryEmail", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryEmail), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryEmail));
            AddIfChanged("BeneficiaryName", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryName), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryName));
            AddIfChanged("BeneficiaryPhone", Utils.valNull(oWsZbSendRequestTrans.BeneficiaryPhone), Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryPhone));
            AddIfChanged("DebitAccount", Utils.valNull(oWsZbSendRequestTrans.DebitAccount), Utils.valNull(oWsZbSendRequestTrans_OLD.DebitAccount));
            AddIfChanged("DebitAccountName", Utils.valNull(oWsZbSendRequestTrans.DebitAccountName), Utils.valNull(oWsZbSendRequestTrans_OLD.DebitAccountName));
            AddIfChanged("DebitCurrency", Utils.valNull(oWsZbSendRequestTrans.DebitCurrency), Utils.valNull(oWsZbSendRequestTrans_OLD.DebitCurrency));
            AddIfChanged("TransactionRef", Utils.valNull(oWsZbSendRequestTrans.TransactionRef), Utils.valNull(oWsZbSendRequestTrans_OLD.TransactionRef));
            // Dates are compared after Utils.ToDateString, so two values that render to the same
            // string count as unchanged.
            AddIfChanged("Payment_Due_date",
                Utils.valNull(Utils.ToDateString(oWsZbSendRequestTrans.Payment_Due_date)),
                Utils.valNull(Utils.ToDateString(oWsZbSendRequestTrans_OLD.Payment_Due_date)));
            AddIfChanged("PaymentType", Utils.valNull(oWsZbSendRequestTrans.PaymentType), Utils.valNull(oWsZbSendRequestTrans_OLD.PaymentType));
            AddIfChanged("ContractNo", Utils.valNull(oWsZbSendRequestTrans.ContractNo), Utils.valNull(oWsZbSendRequestTrans_OLD.ContractNo));
            AddIfChanged("ResponseDescription", Utils.valNull(oWsZbSendRequestTrans.ResponseDescription), Utils.valNull(oWsZbSendRequestTrans_OLD.ResponseDescription));
            AddIfChanged("ResponseCode", Utils.valNull(oWsZbSendRequestTrans.ResponseCode), Utils.valNull(oWsZbSendRequestTrans_OLD.ResponseCode));
            AddIfChanged("ResponseTransactionRef", Utils.valNull(oWsZbSendRequestTrans.ResponseTransactionRef), Utils.valNull(oWsZbSendRequestTrans_OLD.ResponseTransactionRef));
            AddIfChanged("BeneficiaryFK",
                Utils.valNull(oWsZbSendRequestTrans.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oWsZbSendRequestTrans_OLD.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true));
            // UpdatedBy, UpdatedOn and IsDeleted go through the same comparison as the data
            // fields, so an edit that changes only one of them still produces a SET clause.
            AddIfChanged("UpdatedBy",
                Utils.valNull(oWsZbSendRequestTrans.UpdatedBy.ToString(), true),
                Utils.valNull(oWsZbSendRequestTrans_OLD.UpdatedBy.ToString(), true));
            AddIfChanged("UpdatedOn",
                Utils.valNull(Utils.ToDateString(oWsZbSendRequestTrans.UpdatedOn)),
                Utils.valNull(Utils.ToDateString(oWsZbSendRequestTrans_OLD.UpdatedOn)));
            AddIfChanged("IsDeleted",
                Utils.valNull(oWsZbSendRequestTrans.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oWsZbSendRequestTrans_OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true));

            // When nothing differs, no statement is sent and callers receive null rather than an
            // empty list, so they must null-check the result.
            if (setClause == "")
                return null;

            // Example: if only Amount changed, setClause is ", Amount = <text>", which is cut to
            // "Amount = <text>" and sent with the table name and the bracketed EntryID condition.
            SqlDataReader idr = await Utils.K("WebERP.WsZbSendRequestTrans", setClause.Substring(2), whereClause.Substring(5).Replace("EntryID", "[EntryID]"));
            return DTO.WsZbSendRequestTrans(idr);
        }
        /// <summary>
        /// Returns the integer Utils.M produces for the EntryID condition.
        /// </summary>
        public static async Task<int> DeleteWsZbSendRequestTransAsync(WsZbSendRequestTrans oWsZbSendRequestTrans)
        {
            await BusinessLogic.ValidateBeforePost(oWsZbSendRequestTrans, Utils.CrudAction.Delete);

            string whereClause = "";

            // The result is discarded; the call runs for its checks, which throw on a missing row,
            // a stale SysRowVersion or a refused cross-user permission before anything is deleted.
            await GetOldValueForPostAsync(oWsZbSendRequestTrans);

            // Unlike the update path, the EntryID text is appended here without valNull.
            whereClause += " and EntryID = " + oWsZbSendRequestTrans.EntryID.ToString(CultureInfo.InvariantCulture);
            int i = await Utils.M("WebERP.WsZbSendRequestTrans", whereClause.Substring(5).Replace("EntryID", "[EntryID]"));

            return i;
        }

        /// <summary>
        /// Builds command text naming the BrowseOne procedure with an EntryID filter; EntryID is an
        /// int, so only digits and a sign reach the text. GetOldValueForPostAsync requires this to
        /// return exactly one row.
        /// </summary>
        public static async Task<List<WsZbSendRequestTrans>> WsZbSendRequestTrans(int oEntryID)
        {
            string s = "WebERP.spWsZbSendRequestTrans_BrowseOne s.EntryID = " + oEntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader idr = await Utils.V(s);
            return DTO.WsZbSendRequestTrans(idr);
        }

        /// <summary>
        /// Shared gate for update and delete: it returns the stored row only after the concurrency
        /// and ownership rules below pass.
        /// </summary>
        public static async Task<WsZbSendRequestTrans> GetOldValueForPostAsync(WsZbSendRequestTrans oWsZbSendRequestTrans)
        {
            List<WsZbSendRequestTrans> items = await CRUD.WsZbSendRequestTrans(oWsZbSendRequestTrans.EntryID);

            // Zero rows and several rows for one EntryID are both treated as missing.
            if (items == null || items.Count != 1)
                throw new Exception("No old values found");

            WsZbSendRequestTrans oWsZbSendRequestTrans_OLD = items[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row changed since it was read is refused instead of overwritten.
            if (oWsZbSendRequestTrans_OLD.SysRowVersion != oWsZbSendRequestTrans.SysRowVersion)
                throw new Exception("The record has been modified by another user");

            // This check runs only when UpdatedBy and the stored CreatedBy are both known and name
            // different users; editing one's own row, or a row with no creator, skips it.
            if (oWsZbSendRequestTrans.UpdatedBy != null && oWsZbSendRequestTrans_OLD.CreatedBy != null &&
                oWsZbSendRequestTrans_OLD.CreatedBy.Value != oWsZbSendRequestTrans.UpdatedBy.Value)
            {
                var currentUser = await DTO.Config(@"EntryID =" +
                    oWsZbSendRequestTrans.UpdatedBy.Value.ToString()
                    );
                // If a Config row exists for the updating user's EntryID, the check ends with no
                // further test; the creator is looked up only when no such row is found.
                if (currentUser == null || currentUser.Count == 0)
                {
                    // The filter text combines the session user and session ID with the creator's
                    // ID, then appends IsAllBrowse = 1 and IsAllChange = 1 conditions separated by
                    // "~".
                    var aCreatingUser =
                        await DTO.UserData(
                            @"WsZfSecUserPermission.WsZfSecUserFK = " +
                            Utils.GetSessionValue(Sessions.UserEntryID, "") +
                            " and " +
                            @"WsZfSecUserPermission.WsZfSecApplicationFK = " +
                            Utils.GetSessionValue(Sessions.SessionID, "") +
                            " and " +
                            @"WsZfSecUserPermission.WsZfSecUserFK =" +
                            oWsZbSendRequestTrans_OLD.CreatedBy.Value.ToString() +
                            @"~" +
                            @"WPerm.IsAllBrowse = " + 1.ToString() + @"~"
                            +
                            @"WPerm.IsAllChange = " + 1.ToString()
                        );
                    // The security-level test applies only when that creator record exists, is
                    // active and is not deleted; otherwise the edit proceeds.
                    if (aCreatingUser != null && aCreatingUser.Count > 0 && aCreatingUser[0].IsActive && !aCreatingUser[0].IsDeleted)
                    {
                        // Runs the SecurityLevel procedure with 3, the updater's ID and the
                        // creator's ID; an empty result or a first cell of "0" counts as no
                        // permission and throws.
                        DataTable securityLevel = await Utils.GetDTAsync($"EXEC WebERP.spWfSecManageUsers_SecurityLevel 3,{oWsZbSendRequestTrans.UpdatedBy.Value.ToString()},{oWsZbSendRequestTrans_OLD.CreatedBy.Value.ToString()}", false, "", "");
                        if (securityLevel == null || securityLevel.Rows.Count == 0 || securityLevel.Rows[0][0].ToString() == "0")
                            throw new Exception("لا تملك الصلاحية لاعادة إرسال تحويل تم إنشاؤه بواسطة مستخدم آخر");
                    }
                }
            }
            return oWsZbSendRequestTrans_OLD;
        }
        /// <summary>
        /// Reads the default page, using Utils.PageNumberDefault and Utils.PageSizeDefault with an
        /// empty filter.
        /// </summary>
        public static async Task<List<WsZbSendRequestTrans>> WsZbSendRequestTransList()
        {
            SqlDataReader idr = await Utils.V(ErpWeb.Services.Models.WsZbSendRequestTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsZbSendRequestTrans(idr);
        }

        public static async Task<List<WsZbSendRequestTrans>> WsZbSendRequestTrans_SearchByStatus(string status, int fromRow = 1, int toRow = 25)
        {
            // An empty status skips the check; any other value must parse as an int, so "3" passes
            // and "abc" throws, and only numeric text is embedded in the command.
            if (status.ToLower() != "" && !int.TryParse(status, out _))
            {
                throw new Exception("Status should be Numeric");
            }
            // fromRow and toRow default to 1 and 25; the using block disposes the reader once DTO
            // has mapped it.
            using (SqlDataReader idr = await Utils.V("WebERP.spWsZbSendRequestTrans_SearchByStatus fromRow = " + fromRow.ToString( 
                 CultureInfo.InvariantCulture)
                + ",toRow= " + toRow.ToString( 
                 CultureInfo.InvariantCulture)
                + ",status=" + status.ToString())
                )
                return DTO.WsZbSendRequestTrans(idr);
        }
        public static async Task<List<WsZbSendRequestTrans>> WsZbSendRequestTrans_CustomSearch(string status, string whereClause)
        {
            if (status.ToLower() != "" && !int.TryParse(status, out _))
            {
                throw new Exception("Status should be Numeric");
            }
            // A whereClause longer than 50 characters is refused; shorter text is wrapped by
            // Utils.SingleQuotesExceptNull before it is appended.
            if (whereClause.ToLower() != "" && whereClause.Length > 50)
            {
                throw new Exception("Invalid parameter");
            }
            SqlDataReader idr = await Utils.V("WebERP.spWsZbSendRequestTrans_CustomSearch status = " + status
                + ",whereClause = " + Utils.SingleQuotesExceptNull(whereClause));
            return DTO.WsZbSendRequestTrans(idr);
        }
        #endregion
    }
}
