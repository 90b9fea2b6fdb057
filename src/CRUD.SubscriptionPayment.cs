/*
 * Reads, edits and deletes subscription payment rows for the partial CRUD class. Every read builds
 * a query text, passes it to Utils.V and maps the reader with DTO.SubscriptionPayment. Edits and
 * deletes both run BusinessLogic.ValidateBeforePost first and then SubscriptionPaymentCheck, which
 * reloads the stored row, compares SysRowVersion and applies the creator/updater rule.
 * ValidateBeforePost then collects only the changed fields and sends them to Utils.K.
 * SubscriptionPayment_Delete sends just the key to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(int entryID)
        {
            // entryID is converted to text with invariant culture before it is appended to the
            // query text.
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V("" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SubscriptionPayment(SqlReader);
        }

        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(string SubscriptionSubscribersFK, string InvoiceDate)
        {
            int iSubscriptionSubscribersFK;
            DateTime dInvoiceDate;
            // Each argument must be the word null in any letter case or must parse as its type,
            // otherwise an exception is thrown. For example, "NULL" and "17" pass while "17a"
            // throws. DateTime.TryParse here follows the current culture, so the accepted date
            // layouts depend on the server settings.
            if (SubscriptionSubscribersFK.ToLower() != "null" && !int.TryParse(SubscriptionSubscribersFK, out iSubscriptionSubscribersFK))
            {
                throw new Exception("");
            }
            if (InvoiceDate.ToLower() != "null" && !DateTime.TryParse(InvoiceDate, out dInvoiceDate))
            {
                throw new Exception("");
            }
            // The parsed values are not used further. The original strings, already checked, are
            // what get appended to the query text.
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V("" + SubscriptionSubscribersFK + "" + InvoiceDate);
            return DTO.SubscriptionPayment(SqlReader);
        }

        public static async Task<List<SubscriptionPayment>> SubscriptionPayment()
        {
            // Loads only the first default-size page with no filter, through
            // Models.SubscriptionPayment.ALL.
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V(Models.SubscriptionPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SubscriptionPayment(SqlReader);
        }
        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(int StartRowIndex, int MaximumRows)
        {
            // StartRowIndex and MaximumRows go to ALL in the positions that the parameterless
            // overload fills with Utils.PageNumberDefault and Utils.PageSizeDefault.
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V(Models.SubscriptionPayment.ALL("", StartRowIndex, MaximumRows));
            return DTO.SubscriptionPayment(SqlReader);
        }
        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(string filter, int StartRowIndex, int MaximumRows)
        {
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V(Models.SubscriptionPayment.ALL(filter, StartRowIndex, MaximumRows));
            return DTO.SubscriptionPayment(SqlReader);
        }
        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(string filter, string sValue, int iValue, int StartRowIndex, int MaximumRows)
        {
            // Single quotes in sValue are doubled, so O'Neil becomes O''Neil. A null sValue adds
            // nothing, because ?. yields null and a null concatenates as an empty string. iValue
            // follows in invariant culture.
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V(Models.SubscriptionPayment.ALL(filter, StartRowIndex, MaximumRows) + "" + sValue?.Replace("'", "''") + "" + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SubscriptionPayment(SqlReader);
        }
        /// <summary>
        /// Each scope flag adds one bracketed clause to filter, with
        /// Models.SubscriptionPayment.UserParameter replaced by callerUserID. bUnassigned is true
        /// only when all four flags are set, and then a non-admin caller gets no clause at all.
        /// isAdmin adds all four clauses whatever the flags say. For example, myLocation alone adds
        /// only the location clause, while all four flags without isAdmin leave filter unchanged.
        /// </summary>
        public static async Task<List<SubscriptionPayment>> SubscriptionPayment(bool isAdmin, int callerUserID, string filter, bool myGeography, bool myUsedMaterial, bool myLocation, bool myCustomer, int StartRowIndex, int MaximumRows)
        {
            string filter_myGeography = "";
            string filter_myUsedMaterial = "";
            string filter_myLocation = "";
            string filter_myCustomer = "";

            bool bUnassigned = (myCustomer && myLocation && myUsedMaterial && myGeography);
            if ((myGeography && !bUnassigned) || isAdmin)
            {
                filter_myGeography = Models.SubscriptionPayment.filterMyGeography;
                filter_myGeography = filter_myGeography.Replace(Models.SubscriptionPayment.UserParameter, callerUserID.ToString());
                // Clauses are appended in the fixed order geography, used material, location,
                // customer. Each one is joined with AND after whatever text filter already holds.
                filter = filter + " AND (" + filter_myGeography + ")";
            }
            if ((myUsedMaterial && !bUnassigned) || isAdmin)
            {
                filter_myUsedMaterial = Models.SubscriptionPayment.filterMyUsedMaterial;
                filter_myUsedMaterial = filter_myUsedMaterial.Replace(Models.SubscriptionPayment.UserParameter, callerUserID.ToString());
                filter = filter + " AND (" + filter_myUsedMaterial + ")";
            }
            if ((myLocation && !bUnassigned) || isAdmin)
            {
                filter_myLocation = Models.SubscriptionPayment.filterMyLocation;
                filter_myLocation = filter_myLocation.Replace(Models.SubscriptionPayment.UserParameter, callerUserID.ToString());
                filter = filter + " AND (" + filter_myLocation + ")";
            }
            if ((myCustomer && !bUnassigned) || isAdmin)
            {
                filter_myCustomer = Models.SubscriptionPayment.filterMyCustomer;
                filter_myCustomer = filter_myCustomer.Replace(Models.SubscriptionPayment.UserParameter, callerUserID.ToString());
                filter = filter + " AND (" + filter_myCustomer + ")";
            }
            SqlDataReader SqlReader = await ErpWeb.Services.MyCode.Utils.V(Models.SubscriptionPayment.ALL(filter, StartRowIndex, MaximumRows));
            return DTO.SubscriptionPayment(SqlReader);
        }

        private static async Task<SubscriptionPayment> SubscriptionPaymentCheck(SubscriptionPayment oSubscriptionPayment)
        {
            // Returns the stored row, not the incoming one, so callers can compare old and new
            // values. Exactly one stored row must come back, and its SysRowVersion must equal the
            // incoming one, otherwise an exception is thrown.
            List<SubscriptionPayment> lSubscriptionPayment = await SubscriptionPayment(oSubscriptionPayment.EntryID);
            if (lSubscriptionPayment == null || lSubscriptionPayment.Count != 1) throw new Exception("");
            SubscriptionPayment oOldSubscriptionPayment = lSubscriptionPayment[0];
            if (!(oOldSubscriptionPayment.SysRowVersion == oSubscriptionPayment.SysRowVersion)) throw new Exception("");

            // The creator/updater rule runs only when both ids have values and differ. An update
            // by the creator, or a row with no creator, goes straight to the return.
            if (oSubscriptionPayment.UpdatedBy.HasValue && oOldSubscriptionPayment.CreatedBy.HasValue && oOldSubscriptionPayment.CreatedBy.Value != oSubscriptionPayment.UpdatedBy.Value)
            {
                List<Config> lConfig = await DTO.Config("" + oSubscriptionPayment.UpdatedBy.Value.ToString() + "");
                // A non-empty Config result ends the check at once with the stored row, so the
                // user and table lookups are skipped.
                if (lConfig != null && lConfig.Count > 0) return oOldSubscriptionPayment;

                List<UserData> lUserData = await DTO.UserData("" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "" + oOldSubscriptionPayment.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // An empty, inactive or deleted UserData result also lets the edit through. Only
                // an active, undeleted user leads to the table lookup.
                if (lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive && !lUserData[0].IsDeleted)
                {
                    DataTable oDataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("" + oSubscriptionPayment.UpdatedBy.Value.ToString() + "" + oOldSubscriptionPayment.CreatedBy.Value.ToString() + "", false, "", "");
                    // The edit is refused when the table is null, has no rows, or its first cell
                    // converts to empty text. Any other first-cell text passes.
                    if (oDataTable == null || oDataTable.Rows.Count == 0 || oDataTable.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }
            return oOldSubscriptionPayment;
        }

        /// <summary>
        /// Returns null when no compared field differs, so callers must expect null as well as a
        /// list. Each field is formatted the same way for the new and the stored object before
        /// comparison, so only a change in the formatted text counts. CreatedBy and CreatedOn are
        /// never compared.
        /// </summary>
        public static async Task<List<SubscriptionPayment>> ValidateBeforePost(SubscriptionPayment oSubscriptionPayment)
        {
            await BusinessLogic.ValidateBeforePost(oSubscriptionPayment, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string sNotes = "";
            string sText = "";
            string sOldValue = "";
            string sNewValue = "";

            // The stored row comes from SubscriptionPaymentCheck, so a row-version mismatch or a
            // failed creator/updater check throws before any note is built.
            SubscriptionPayment oOldSubscriptionPayment = await SubscriptionPaymentCheck(oSubscriptionPayment);
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // sText holds only the EntryID key pair, built from Tokens.EntryID and the incoming
            // EntryID. No later step extends it.
            sText = sText + Tokens.EntryID +sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.SubscriptionSubscribersFK.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.SubscriptionSubscribersFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed field appends ", Name: value" to sNotes. For example, a new InvoiceRef
            // X and PaymentRef Y give ", InvoiceRef: X, PaymentRef: Y".
            if (sNewValue != sOldValue) sNotes = sNotes + ", SubscriptionSubscribersFK: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oSubscriptionPayment.InvoiceDate));
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oOldSubscriptionPayment.InvoiceDate));
            if (sNewValue != sOldValue) sNotes = sNotes + ", InvoiceDate: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.InvoiceAmount.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.InvoiceAmount.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sNotes = sNotes + ", InvoiceAmount: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.InvoiceRef);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.InvoiceRef);
            if (sNewValue != sOldValue) sNotes = sNotes + ", InvoiceRef: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oSubscriptionPayment.DatePaid));
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oOldSubscriptionPayment.DatePaid));
            if (sNewValue != sOldValue) sNotes = sNotes + ", DatePaid: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.PaymentRef);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.PaymentRef);
            if (sNewValue != sOldValue) sNotes = sNotes + ", PaymentRef: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.UpdatedBy.ToString(), true);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.UpdatedBy.ToString(), true);
            if (sNewValue != sOldValue) sNotes = sNotes + ", UpdatedBy: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oSubscriptionPayment.UpdatedOn));
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oOldSubscriptionPayment.UpdatedOn));
            if (sNewValue != sOldValue) sNotes = sNotes + ", UpdatedOn: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sNotes = sNotes + ", IsDeleted: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.BankTransactionFK.ToString(), true);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.BankTransactionFK.ToString(), true);
            if (sNewValue != sOldValue) sNotes = sNotes + ", BankTransactionFK: " + sNewValue;
            sNewValue = ErpWeb.Services.MyCode.Utils.valNull(oSubscriptionPayment.BankTransactionObjectFK.ToString(), true);
            sOldValue = ErpWeb.Services.MyCode.Utils.valNull(oOldSubscriptionPayment.BankTransactionObjectFK.ToString(), true);
            if (sNewValue != sOldValue) sNotes = sNotes + ", BankTransactionObjectFK: " + sNewValue;
            if (sNotes != "")
            {
                // Substring(2) drops the leading ", " from sNotes, giving "InvoiceRef: X,
                // PaymentRef: Y" for the example above. In the key text, Tokens.ValueSeparator is
                // replaced by Tokens.CommaSeparator.
                SqlDataReader oSqlDataReader_PLog = await ErpWeb.Services.MyCode.Utils.K(Tokens.SubscriptionPaymentSP, sNotes.Substring(2), sText.Substring(5).Replace(Tokens.ValueSeparator, Tokens.CommaSeparator));
                return DTO.SubscriptionPayment(oSqlDataReader_PLog);
            }
            return null;
        }

        public static async Task<int> SubscriptionPayment_Delete(SubscriptionPayment oSubscriptionPayment)
        {
            // Runs the Delete validation and then the stored-row check, so a stale SysRowVersion
            // or a failed creator/updater check stops the delete. The int returned by Utils.M is
            // passed back unchanged.
            await BusinessLogic.ValidateBeforePost(oSubscriptionPayment, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string sNotes = "";
            string sText = "";

            SubscriptionPayment oOldSubscriptionPayment = await SubscriptionPaymentCheck(oSubscriptionPayment);
            // The key comes from the incoming object's EntryID in invariant culture, not from the
            // stored row.
            string sOldValue = oSubscriptionPayment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sOldValue)) sOldValue = "NULL";
            sText = sText + Tokens.EntryID + sOldValue;
            return await ErpWeb.Services.MyCode.Utils.M(Tokens.SubscriptionPaymentSP, sText.Substring(5).Replace(Tokens.ValueSeparator, Tokens.CommaSeparator));
        }
    }
}
