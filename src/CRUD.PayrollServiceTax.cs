/*
 * Reads, edits and deletes PayrollServiceTax records, using the PaymentMethodView name both for
 * the single-row lookup and as the target passed to Utils.K and Utils.M. Edit and Delete validate
 * the post, then OldData reloads the stored row by EntryID and enforces the SysRowVersion match.
 * When a different user is updating, OldData also runs the Config, user and PaymentMethodUser
 * checks. Edit collects changed columns as labelled text pieces separated by <br/> and returns
 * null when nothing differs. The list readers pass Utils.V results to DTO.PayrollServiceTax.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Compares each column of the posted header with the stored row and sends only the changed
        /// ones, labelled with their Resources column captions, together with the EntryID key text.
        /// </summary>
        public async static Task<List<PayrollServiceTax>> Edit(PayrollServiceTax Header)
        {
            await BusinessLogic.ValidateBeforePost(Header, Utils.CrudAction.Edit);
            #region Compare with old data
            string DetailsChanges = "";
            string postStatment = "";
            string ValPostDB = "";
            string ValOldDB = ""; //the data fetched form the database

            // OldData throws on a missing row, a changed SysRowVersion or a failed rights check,
            // so nothing below runs in those cases.
            PayrollServiceTax oldData = await OldData(Header);
            ValPostDB = Utils.valNull(Header.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // postStatment carries only the key; its leading "<br/>" is five characters long,
            // which matches the Substring(5) applied before the call.
            postStatment += "<br/>" + Resources.ColEntryID + ":" + ValPostDB;

            ValPostDB = Utils.valNull(Header.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
            ValOldDB = Utils.valNull(oldData.PayrollServiceFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed column adds "<br/>", its resource label, a colon and the new value;
            // e.g. if only TaxTypeFK differs, DetailsChanges holds a single such piece.
            if (ValPostDB != ValOldDB) DetailsChanges += "<br/>" + Resources.ColPayrollService + ":" + ValPostDB;

            ValPostDB = Utils.valNull(Header.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ValOldDB = Utils.valNull(oldData.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValPostDB != ValOldDB) DetailsChanges += "<br/>" + Resources.ColTaxType + ":" + ValPostDB;

            ValPostDB = Utils.valNull(Header.TaxAmount.ToString(CultureInfo.InvariantCulture), true);
            ValOldDB = Utils.valNull(oldData.TaxAmount.ToString(CultureInfo.InvariantCulture), true);
            // The amount is formatted with the invariant culture, so neither the comparison nor
            // the sent value depends on the thread culture; e.g. 12.5 stays "12.5" rather than
            // "12,5".
            if (ValPostDB != ValOldDB) DetailsChanges += "<br/>" + Resources.ColTaxAmount + ":" + ValPostDB;

            ValPostDB = Utils.valNull(Header.UpdatedBy.ToString(), true);
            ValOldDB = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (ValPostDB != ValOldDB) DetailsChanges += "<br/>" + Resources.ColCreatedBy + ":" + ValPostDB;

            ValPostDB = Utils.valNull(Utils.ToDateString(Header.UpdatedOn));
            ValOldDB = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (ValPostDB != ValOldDB) DetailsChanges += "<br/>" + Resources.ColCreatedOn + ":" + ValPostDB;

            ValPostDB = Utils.valNull(Header.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValOldDB = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ValPostDB != ValOldDB) DetailsChanges += "<br/>" + Resources.ColIsDeleted + ":" + ValPostDB;

            // When no column differs, the method returns null before any write.
            if (DetailsChanges == "") return null;
            #endregion Compare with old data

            // The key text loses its leading "<br/>" through Substring(5), and any doubled single
            // quotes in it are collapsed to one before it goes to Utils.K with the change text.
            SqlDataReader dr = await Utils.K("PaymentMethodView",
                DetailsChanges.Substring(2),
                postStatment.Substring(5).Replace("''", "'"));
            return DTO.PayrollServiceTax(dr);
        }

        /// <summary>
        /// Delete sends only the EntryID condition; OldData is called for its checks and
        /// exceptions, since oldHeader is not read again.
        /// </summary>
        public async static Task<int> Delete(PayrollServiceTax Header)
        {
            await BusinessLogic.ValidateBeforePost(Header, Utils.CrudAction.Delete);

            #region Compare with old data
            string DetailsChanges = "";
            string ValCurrentDB = "";

            PayrollServiceTax oldHeader = await OldData(Header);

            ValCurrentDB = Header.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValCurrentDB)) ValCurrentDB = "null";
            DetailsChanges += "<br/>" + Resources.ColEntryID + ":" + ValCurrentDB;

            #endregion Compare with old data
            // Substring(5) removes the "<br/>" prefix, so the text passed to Utils.M starts at the
            // EntryID label.
            return await Utils.M("PaymentMethodView", DetailsChanges.Substring(5).Replace("''", "'"));
        }

        /// <summary>
        /// Returns the stored row for Header.EntryID after checking that exactly one row exists and
        /// that SysRowVersion matches, which rejects edits based on a stale copy. If the updater
        /// differs from the creator, the Config, UserData and PaymentMethodUser checks below decide
        /// between returning the row and throwing "Access denied!".
        /// </summary>
        private async static Task<PayrollServiceTax> OldData(PayrollServiceTax Header)
        {
            List<PayrollServiceTax> oldHeaders = await PayrollServiceTax(Header.EntryID);
            if (oldHeaders == null || oldHeaders.Count != 1) throw new Exception("Record not found!");
            PayrollServiceTax oldHeader = oldHeaders[0];
            if (oldHeader.SysRowVersion != Header.SysRowVersion) throw new Exception("Record was changed by another user!");
            // Skipped entirely when UpdatedBy or CreatedBy is missing, or when they are the same
            // user.
            if (Header.UpdatedBy.HasValue && oldHeader.CreatedBy.HasValue && oldHeader.CreatedBy.Value != Header.UpdatedBy.Value)
            {
                // Any Config row found for the updater short-circuits the remaining checks and
                // accepts the stored row.
                List<Config> dt = await DTO.Config("Select * from Config where EntryID=" + Header.UpdatedBy.Value.ToString() + " AND Des LIKE '%'");
                if (dt != null && dt.Count > 0) return oldHeader;
                // The session user id and session id come from Utils.GetSessionValue, falling back
                // to the text null; the session id is quoted unless it is null, and the creator id
                // is passed as @IDs.
                List<UserData> userData = await DTO.UserData("exec dbo.[stp_User_UserDataRec] " +
                    "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ",@IDs=" + oldHeader.CreatedBy.Value.ToString() +
                    ",@CodeRights=" + 1.ToString() +
                    ",@Rec=" + 1.ToString());
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // Queries PaymentMethodUser for both the updater and the creator. A null
                    // table, no rows, or a first cell of "0" means access is denied. When the user
                    // record is missing or inactive, this check is skipped and the stored row is
                    // returned.
                    DataTable dtPaymentMethodUser = await Utils.GetDTAsync("select * from PaymentMethodUser WITH (NOLOCK) where EntryID IN (" + Header.UpdatedBy.Value.ToString() + "," + oldHeader.CreatedBy.Value.ToString() + ") and UserIsActive=1  and UserIsDeleted=0 and UserDeactivated=0 and UserLocked=0", false, "", "");
                    if (dtPaymentMethodUser == null || dtPaymentMethodUser.Rows.Count == 0 || dtPaymentMethodUser.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Access denied!");
                    }
                    dtPaymentMethodUser = null;
                }
                dt = null;
                userData = null;
            }
            return oldHeader;
        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTax()
        {
            // Default listing with an empty search text and the shared default paging values.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServiceTax.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayrollServiceTax(dr);
        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTax(int PayrollServiceTaxEntryID)
        {
            // The id is formatted with the invariant culture before being appended to the query
            // text.
            SqlDataReader dr = await Utils.V("select * from PaymentMethodView where EntryID=" +
                PayrollServiceTaxEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollServiceTax(dr);
        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTax(string PayrollServiceFK, string TaxTypeFK)
        {
            int temp;
            // Each id must be the text null or parse as an int, because both go into the exec text
            // unquoted; e.g. "15" and "NULL" pass, while "15a" throws.
            if (PayrollServiceFK.ToLower() != "null" && !int.TryParse(PayrollServiceFK, out temp))
            {
                throw new Exception("PayrollServiceFK value error!");
            }
            if (TaxTypeFK.ToLower() != "null" && !int.TryParse(TaxTypeFK, out temp))
            {
                throw new Exception("TaxTypeFK value error!");
            }

            SqlDataReader dr = await Utils.V("exec dbo.stp_ERP_PayrollServiceTax_Rec @PayrollServiceFK=" + PayrollServiceFK + ",@TaxTypeFK=" + TaxTypeFK);
            return DTO.PayrollServiceTax(dr);
        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTax(string NameSearch, int From, int To)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServiceTax.ALL(NameSearch, From, To));
            return DTO.PayrollServiceTax(dr);
        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTax(string NameSearch, string FieldName, int FieldValue, int From, int To)
        {
            // FieldName becomes a named parameter appended after the ALL text; e.g. FieldName
            // "TaxTypeFK" and FieldValue 3 add ",@TaxTypeFK=3".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServiceTax.ALL(NameSearch, From, To) +
                ",@" + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollServiceTax(dr);
        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTax(string NameSearch, int From, int To, string Filter)
        {
            // Filter is appended raw to the ALL text, so it must pass IsFilterCondition or the
            // call throws.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServiceTax.ALL(NameSearch, From, To) + Filter);
            return DTO.PayrollServiceTax(dr);
        }
    }
}
