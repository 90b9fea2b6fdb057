/*
 * Reads AutoSweepSetup pages, and inserts, updates, deletes and reads PaymentGatewayRedirect rows,
 * through SQL text built here and passed to Utils helpers, with DTO turning each result into a
 * list. Update and delete first run BusinessLogic.ValidateBeforePost and then
 * VerifyPaymentGatewayRedirect. That method reloads the row by EntryID through a parameterized
 * query and throws when the row is not found exactly once, when SysRowVersion has changed, or when
 * the cross-user checks fail. The update writes only changed columns and returns null when nothing
 * differs, and the insert fills the audit columns itself.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.IO;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    #region Operations

    public partial class CRUD
    {
        public static async Task<List<AutoSweepSetup>> AutoSweepSetup(
            string SearchWhere, string LangISO, int LoggedUser, int PageNumber, int PageSize)
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.AutoSweepSetup.ALL(
                    SearchWhere, PageNumber, PageSize) + "" + LangISO + "" + LoggedUser.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AutoSweepSetup(sdr);
        }

        /// <summary>
        /// LangISO must pass IsFilterCondition before it is appended to the ALL query; an invalid
        /// value throws before any SQL runs.
        /// </summary>
        public static async Task<List<AutoSweepSetup>> AutoSweepSetup(
            string SearchWhere, int PageNumber, int PageSize, string LangISO)
        {
            if (!IsFilterCondition(LangISO)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.AutoSweepSetup.ALL(
                    SearchWhere, PageNumber, PageSize) + LangISO);  
            return DTO.AutoSweepSetup(sdr);
        }

        /// <summary>
        /// VerifyPaymentGatewayRedirect runs before the delete, so a missing, stale or disallowed
        /// record throws and nothing is removed.
        /// </summary>
        public static async Task<int> DeletePaymentGatewayRedirect(PaymentGatewayRedirect PaymentGatewayRedirect)
        {
            await BusinessLogic.ValidateBeforePost(PaymentGatewayRedirect, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string whereCondition = "",
                strEntryIDCaption = "";

            PaymentGatewayRedirect PaymentGatewayRedirectOld;

            PaymentGatewayRedirectOld = await VerifyPaymentGatewayRedirect(PaymentGatewayRedirect);

            strEntryIDCaption = PaymentGatewayRedirect.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryIDCaption))
            {
                strEntryIDCaption = "Entry ID";
            }

            // For EntryID 7 the condition becomes " AND EntryID = 7", and Substring(5) cuts the
            // leading " AND " to leave "EntryID = 7".
            whereCondition = whereCondition + " AND EntryID = " + strEntryIDCaption;

            // Every single quote in the condition is doubled before the condition is passed on
            // with the table name.
            return await ErpWeb.Services.MyCode.Utils.M(
                "tbPaymentGatewayRedirect",
                whereCondition.Substring(5).Replace("'", "''")); 
        }

        /// <summary>
        /// Reads the default page of the ALL query with empty search text.
        /// </summary>
        public static async Task<List<PaymentGatewayRedirect>> PaymentGatewayRedirectDefaultPage()
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PaymentGatewayRedirect.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PaymentGatewayRedirect(sdr);
        }

        /// <summary>
        /// Walks the columns in order, formatting each value once into Ck and appending it to three
        /// parallel strings: the field list, the value list and PJ, which holds field = value
        /// pairs.
        /// </summary>
        public static async Task<List<PaymentGatewayRedirect>> InsertPaymentGatewayRedirect(PaymentGatewayRedirect PaymentGatewayRedirect) {
            await BusinessLogic.ValidateBeforePost(PaymentGatewayRedirect, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string queryFields = "",
                whereCondition = "",
                Ck = "",
                queryValues = "",
                PJ = "";

            // The foreign key is formatted with the invariant culture before valNull, so its text
            // does not change with the server locale.
            Ck = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.PaymentGatewayFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereCondition = whereCondition + "" + Ck;
            queryFields = queryFields + ", PaymentGatewayFK";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", PaymentGatewayFK = " + Ck;

            Ck = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.TransactionRef);
            whereCondition = whereCondition + "" + Ck;
            queryFields = queryFields + ", TransactionRef";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", TransactionRef = " + Ck;

            Ck = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.Clientname);
            queryFields = queryFields + ", Clientname";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", Clientname = " + Ck;

            Ck = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.RedirectUrl);
            queryFields = queryFields + ", RedirectUrl";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", RedirectUrl = " + Ck;

            Ck = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.Notes);
            queryFields = queryFields + ", Notes";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", Notes = " + Ck;

            Ck = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.CreatedBy.ToString(), true);
            queryFields = queryFields + ", CreatedBy";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", CreatedBy = " + Ck;

            Ck = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentGatewayRedirect.CreatedOn));
            queryFields = queryFields + ", CreatedOn";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", CreatedOn = " + Ck;

            // UpdatedBy and UpdatedOn are written as null, and IsDeleted as 0, for every new row,
            // ignoring the incoming values.
            Ck = "null";
            queryFields = queryFields + ", UpdatedBy";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", UpdatedBy = " + Ck;

            Ck = "null";
            queryFields = queryFields + ", UpdatedOn";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", UpdatedOn = " + Ck;

            Ck = "0";
            queryFields = queryFields + ", IsDeleted";
            queryValues = queryValues + ", " + Ck;
            PJ = PJ + ", IsDeleted = " + Ck;

            // Substring(2) removes the leading ", " from each list; for example ",
            // PaymentGatewayFK, TransactionRef" becomes "PaymentGatewayFK, TransactionRef".
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.I(
                "tbPaymentGatewayRedirect",
                queryFields.Substring(2), queryValues.Substring(2), PJ.Substring(2),
                whereCondition.Substring(5).Replace("), (", ";"));

            return DTO.PaymentGatewayRedirect(sdr);
        }

        /// <summary>
        /// Verifies the stored row first, then compares the valNull form of each column on the old
        /// and new objects, appending ", Column = value" only where they differ.
        /// </summary>
        public static async Task<List<PaymentGatewayRedirect>> UpdatePaymentGatewayRedirect(
            PaymentGatewayRedirect PaymentGatewayRedirect)
        {
            await BusinessLogic.ValidateBeforePost(PaymentGatewayRedirect, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string queryUpdateSetFields = "",
            whereCondition = "";

            string oldValue = "";
            string newValue = "";

            PaymentGatewayRedirect PaymentGatewayRedirectOld;

            PaymentGatewayRedirectOld = await VerifyPaymentGatewayRedirect(PaymentGatewayRedirect);

            // The row is keyed by EntryID alone, and EntryID itself never enters the SET list.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereCondition = whereCondition + " AND EntryID = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.PaymentGatewayFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.PaymentGatewayFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", PaymentGatewayFK = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.TransactionRef);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.TransactionRef);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", TransactionRef = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.Clientname);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.Clientname);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", Clientname = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.RedirectUrl);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.RedirectUrl);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", RedirectUrl = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.Notes);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.Notes);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", Notes = " + newValue;

            // UpdatedBy and UpdatedOn are compared like any other column, so a save that changes
            // only the audit stamp still produces an update.
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.UpdatedBy.ToString(), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.UpdatedBy.ToString(), true);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", UpdatedBy = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentGatewayRedirectOld.UpdatedOn));
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentGatewayRedirect.UpdatedOn));
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", UpdatedOn = " + newValue;

            oldValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirectOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRedirect.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) queryUpdateSetFields = queryUpdateSetFields + ", IsDeleted = " + newValue;

            // When nothing changed, the method returns null rather than an empty list, and no SQL
            // is sent.
            if (queryUpdateSetFields == "") return null;

            // Substring(2) drops the first ", " of the SET list, and Substring(5) drops the " AND
            // " before EntryID.
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.K(
                "tbPaymentGatewayRedirect",
                queryUpdateSetFields.Substring(2),
                whereCondition.Substring(5).Replace("), (", ";"));

            return DTO.PaymentGatewayRedirect(sdr);
        }

        /// <summary>
        /// Returns the stored copy only when the row exists exactly once and its SysRowVersion
        /// matches the caller's; a different version means the row changed after the caller read
        /// it.
        /// </summary>
        public static async Task<PaymentGatewayRedirect> VerifyPaymentGatewayRedirect(PaymentGatewayRedirect PaymentGatewayRedirect)
        {
            List<PaymentGatewayRedirect> lst = await CRUD.PaymentGatewayRedirect(PaymentGatewayRedirect.EntryID);
            if (lst == null || lst.Count != 1)
            {
                throw new Exception("There is no record with specified entry id.");
            }

            PaymentGatewayRedirect PaymentGatewayRedirectOld = lst[0];
            if (PaymentGatewayRedirectOld.SysRowVersion != PaymentGatewayRedirect.SysRowVersion)
            {
                throw new Exception("The record you are trying to modify has been modified by another user." + Environment.NewLine + Environment.NewLine + "Please refresh the data and re-try.");
            }

            // The cross-user checks apply only when UpdatedBy and the stored CreatedBy are both
            // set and differ; otherwise control goes straight to the return.
            if (PaymentGatewayRedirect.UpdatedBy != null && PaymentGatewayRedirectOld.CreatedBy != null &&
                PaymentGatewayRedirectOld.CreatedBy.Value != PaymentGatewayRedirect.UpdatedBy.Value)
            {
                // A Config row with KeyName DataEntryUpdateOthers for the updating user lets the
                // edit through without further lookups.
                List<Config> ConfigList = await DTO.Config(
                    "SELECT * FROM Config WHERE " + "UserFK" + " = " + PaymentGatewayRedirect.UpdatedBy.Value.ToString() + " AND KeyName = 'DataEntryUpdateOthers'");
                if (ConfigList == null || ConfigList.Count == 0)
                {
                    // Get User Details
                    List<UserData> UDL = await DTO.UserData(
                        "AND UD.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND UD.SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " AND UD.OrganizationFK = " + PaymentGatewayRedirectOld.CreatedBy.Value.ToString() + " AND UD.PageNo = " + 1.ToString() + " AND UD.PageSize = " + 1.ToString());

                    // The staff lookup runs only when the first user entry is active and not
                    // deleted; an inactive or missing user entry lets the record through.
                    if (UDL != null && UDL.Count > 0 && UDL[0].IsActive && !UDL[0].IsDeleted)
                    {
                        DataTable DT = await
                            ErpWeb.Services.MyCode.Utils.GetDTAsync(
                                "SELECT WorksAtBranchUserFK FROM ( " +
                                "SELECT WorksAtBranchUserFK FROM StaffDetails WHERE UserFK = " +
                                PaymentGatewayRedirect.UpdatedBy.Value.ToString() +
                                ", " +
                                PaymentGatewayRedirectOld.CreatedBy.Value.ToString() + ") AS T", false, "", "");

                        // Throws when the lookup finds no row or an empty first cell, which blocks
                        // the edit.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("The record you are trying to modify has been created by another user from another Organization. You are not allowed to modify records of another Organization");
                        }

                        DT = null;
                    }

                    UDL = null;
                }

                ConfigList = null;
            }

            return PaymentGatewayRedirectOld;
        }

        public static async Task<List<PaymentGatewayRedirect>> PaymentGatewayRedirect(int EntryID)
        {
            return DTO.PaymentGatewayRedirect(await Utils.V("SELECT * FROM [dbo].[tbPaymentGatewayRedirect] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

    #endregion
}
