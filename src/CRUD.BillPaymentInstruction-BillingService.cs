/*
 * Loads BillPaymentInstruction rows and inserts BillingService rows by composing SQL text for
 * Utils.V or Utils.I and mapping each reader through DTO. The query overloads differ in what they
 * add to the BillPaymentInstruction.ALL text: nothing, a column inequality, a validated filter, or
 * a call to the BillPaymentInstruction_Search procedure with checked arguments.
 * BillPaymentInstruction_Check reloads a record by key and applies the row-version and cross-user
 * access checks before a change. BillingService_Insert builds the column, value, SET and
 * duplicate-match lists in one pass and hands them to Utils.I.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection.Emit;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillPaymentInstruction>> BillPaymentInstruction()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillPaymentInstruction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillPaymentInstruction(dr);
        }

        public static async Task<List<BillPaymentInstruction>> BillPaymentInstruction(int pEntryID)
        {
            var sqlString = "";
            sqlString = "WHERE (EntryID = " + pEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(sqlString);
            return DTO.BillPaymentInstruction(dr);
        }

        public static async Task<List<BillPaymentInstruction>> BillPaymentInstruction(string pEntryID, string pBillFK, string pBillerFK, string pBilledCustomerFK, string pPaymentDate, string pStatus)
        {
            if (pEntryID.ToLower() != "null" && !int.TryParse(pEntryID, out _)) throw new Exception("EntryID must be a number");
            if (pBillFK.ToLower() != "null" && !int.TryParse(pBillFK, out _)) throw new Exception("BillFK must be a number");
            if (pBillerFK.ToLower() != "null" && !int.TryParse(pBillerFK, out _)) throw new Exception("BillerFK must be a number");
            if (pBilledCustomerFK.ToLower() != "null" && !int.TryParse(pBilledCustomerFK, out _)) throw new Exception("BilledCustomerFK must be a number");
            if (pPaymentDate.ToLower() != "null" && !DateTime.TryParse(pPaymentDate, out _)) throw new Exception("PaymentDate must be a date");
            if (pStatus.ToLower() != "null" && !int.TryParse(pStatus, out _)) throw new Exception("Status must be a number");

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("EXEC BillPaymentInstruction_Search @EntryID = " + pEntryID + ", @BillFK = " + pBillFK + ", @BillerFK = " + pBillerFK + ", @BilledCustomerFK = " + pBilledCustomerFK + ", @PaymentDate = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(pPaymentDate) + ", @Status = " + pStatus + ";");
            return DTO.BillPaymentInstruction(dr);
        }

        public static async Task<List<BillPaymentInstruction>> BillPaymentInstruction(string pHeader, int pAttributeIndex, int pCondition)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillPaymentInstruction.ALL(pHeader, pAttributeIndex, pCondition));
            return DTO.BillPaymentInstruction(dr);
        }

        /// <summary>
        /// pField must pass IsColumnName because it is spliced in as an identifier. pField Status
        /// with pValue 2 appends AND Status &lt;&gt; 2, which drops rows with that value and also
        /// rows where Status is NULL, since &lt;&gt; is never true for NULL.
        /// </summary>
        public static async Task<List<BillPaymentInstruction>> BillPaymentInstruction(string pHeader, string pField, int pValue, int pAttributeIndex, int pCondition)
        {
            if (!IsColumnName(pField)) throw new ArgumentException("Invalid column name.", nameof(pField));
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillPaymentInstruction.ALL(pHeader, pAttributeIndex, pCondition) + " AND " + pField + " <> " + pValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillPaymentInstruction(dr);
        }

        /// <summary>
        /// pFilter is appended right after the ALL text with no separator once IsFilterCondition
        /// accepts it.
        /// </summary>
        public static async Task<List<BillPaymentInstruction>> BillPaymentInstruction(string pHeader, int pAttributeIndex, int pCondition, string pFilter)
        {
            if (!IsFilterCondition(pFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillPaymentInstruction.ALL(pHeader, pAttributeIndex, pCondition) + pFilter);
            return DTO.BillPaymentInstruction(dr);
        }

        /// <summary>
        /// Requires exactly one stored row for the key and an equal SysRowVersion, so a record
        /// changed by someone else since it was read throws. When the updater is not the creator
        /// and has no Config row with Access = 1, the session's UserData is matched against the
        /// creator. If an active, undeleted row comes back, the updater and creator must share a
        /// group in AspNetUserGroups. Returns the stored copy, not the argument.
        /// </summary>
        public static async Task<BillPaymentInstruction> BillPaymentInstruction_Check(BillPaymentInstruction pBillPaymentInstruction)
        {
            List<BillPaymentInstruction> vExisting = await BillPaymentInstruction(pBillPaymentInstruction.EntryID);
            if (vExisting == null || vExisting.Count != 1) throw new Exception("Record was not found");

            BillPaymentInstruction pBillPaymentInstruction_ = vExisting[0];
            if (pBillPaymentInstruction_.SysRowVersion != pBillPaymentInstruction.SysRowVersion) throw new Exception("Record was modified by another user");

            if (pBillPaymentInstruction.UpdatedBy.HasValue && pBillPaymentInstruction_.CreatedBy.HasValue && pBillPaymentInstruction_.CreatedBy.Value != pBillPaymentInstruction.UpdatedBy.Value)
            {
                var vConfig = await DTO.Config("SELECT * FROM Config WHERE [User]=" + pBillPaymentInstruction.UpdatedBy.Value.ToString() + " AND Access = 1");
                if (vConfig == null || vConfig.Count == 0)
                {
                    List<UserData> pUserData = await DTO.UserData("SELECT * FROM UserData WHERE UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " AND LoginID = " + pBillPaymentInstruction_.CreatedBy.Value.ToString() + " AND IsDeleted = 0 AND IsLocked = 0 AND ( DateActiveFrom <= '" + 1.ToString() + "' AND DateActiveTo >= '" + 1.ToString() + "')");

                    if (pUserData != null && pUserData.Count > 0 && pUserData[0].IsActive && !pUserData[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT UserGpFK FROM AspNetUserGroups Where UserFk = " + pBillPaymentInstruction.UpdatedBy.Value.ToString() + " AND UserGpFK IN (SELECT UserGpFK FROM AspNetUserGroups WHERE UserFk = " + pBillPaymentInstruction_.CreatedBy.Value.ToString() + ")");

                        // An empty result, or a first group value of 0, counts as no shared group
                        // and throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are unauthorized to update this record!");
                        }
                    }
                }
            }

            return pBillPaymentInstruction_;
        }

        /// <summary>
        /// After business validation, each column is added in turn by setting vValue and then
        /// calling AddColumn. A column's value must therefore be set before its AddColumn call, or
        /// it would reuse the previous column's value.
        /// </summary>
        public static async Task<List<BillingService>> BillingService_Insert(BillingService pBillingService)
        {
            await BusinessLogic.ValidateBeforePost(pBillingService, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string vColumns = "";
            string vWhere = "";
            string vValue = "";
            string vValues = "";
            string vSets = "";

            // Appends the current vValue to the column, value and SET lists, each behind a leading
            // comma. When pCheckDuplicate is true, it also appends the value to the AND-joined
            // match used to find an existing row. BillerFK, BilledCustomerFK, BillDate and BillRef
            // form that match.
            void AddColumn(string pColumn, bool pCheckDuplicate)
            {
                if (pCheckDuplicate) vWhere = vWhere + " AND " + pColumn + " = " + vValue;
                vValues = vValues + ", " + vValue;
                vColumns += ", " + pColumn;
                vSets = vSets + ", " + pColumn + " = " + vValue;
            }

            vValue = ErpWeb.Services.MyCode.Utils.valNull(pBillingService.BillerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AddColumn("BillerFK", true);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(pBillingService.BilledCustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AddColumn("BilledCustomerFK", true);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pBillingService.BillDate));
            AddColumn("BillDate", true);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(pBillingService.TotalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            AddColumn("TotalAmount", false);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(pBillingService.BillRef);
            AddColumn("BillRef", true);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(pBillingService.BillNotes);
            AddColumn("BillNotes", false);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(pBillingService.CreatedBy.ToString(), true);
            AddColumn("CreatedBy", false);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pBillingService.CreatedOn));
            AddColumn("CreatedOn", false);
            // A new row starts with UpdatedBy and UpdatedOn as null and Status as 0, whatever the
            // passed object holds.
            vValue = "null";
            AddColumn("UpdatedBy", false);
            vValue = "null";
            AddColumn("UpdatedOn", false);
            vValue = "0";
            AddColumn("Status", false);
            vValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pBillingService.BillDueDate));
            AddColumn("BillDueDate", false);

            // Substring(2) removes the leading comma and space, and Substring(5) removes the
            // leading AND. The replace turns = null into IS NULL because equality with NULL is
            // never true in SQL, so BillRef = null becomes BillRef IS NULL and still matches rows
            // with no reference.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("BillingService", vColumns.Substring(2), vValues.Substring(2), vSets.Substring(2), vWhere.Substring(5).Replace("= null", "IS NULL"));
            return DTO.BillingService(dr);
        }
    }
}
