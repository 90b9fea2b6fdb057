/*
 * Lists InvoiceAdvancePayment rows and creates, edits, deletes and reads
 * InvoiceAdvancePaymentSettlement rows, whose writes all name [dbo].[F5401]. Each write first runs
 * BusinessLogic.ValidateBeforePost with its CrudAction. Edit and Delete then call GetRowForChange,
 * which re-reads the stored row and throws on a missing row, a changed SysRowVersion or a refused
 * cross-user edit. SQL fragments are built as strings, with each piece prefixed by a separator
 * that Substring cuts off before the call to Utils.I, Utils.K or Utils.M. Reads map their reader
 * through the matching DTO method.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InvoiceAdvancePayment>> InvoiceAdvancePaymentALL(string parLIKE, string parFieldName, int parCustomerEntryID, int PageFirstRow, int PageLastRow)
        {
            // The field name is bracketed with any ] doubled, so Customer]FK becomes
            // [Customer]]FK], and a null name yields []. The customer ID is formatted invariantly
            // and appended after AND.
            SqlDataReader tblF053 = await Utils.V(ErpWeb.Services.Models.InvoiceAdvancePayment.ALL(parLIKE, PageFirstRow, PageLastRow) + " AND [" + (parFieldName ?? "").Replace("]", "]]") + "] = " + parCustomerEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceAdvancePayment(tblF053);
        }

        public static async Task<List<InvoiceAdvancePayment>> InvoiceAdvancePaymentALL(string parLIKE, int PageFirstRow, int PageLastRow, string parWhere)
        {
            // parWhere is appended verbatim to ALL's text, so it must pass IsFilterCondition, or
            // this throws before any query.
            if (!IsFilterCondition(parWhere)) throw new Exception("Invalid filter");
            SqlDataReader tblF053 = await Utils.V(ErpWeb.Services.Models.InvoiceAdvancePayment.ALL(parLIKE, PageFirstRow, PageLastRow) + parWhere);
            return DTO.InvoiceAdvancePayment(tblF053);
        }

        public static async Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(int EntryID)
        {
            SqlDataReader tblF053 = await Utils.V(ErpWeb.Services.Models.InvoiceAdvancePaymentSettlement.IDENTITY(EntryID));
            return DTO.InvoiceAdvancePaymentSettlement(tblF053);
        }

        public static async Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlementALL()
        {
            SqlDataReader tblF053 = await Utils.V(ErpWeb.Services.Models.InvoiceAdvancePaymentSettlement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceAdvancePaymentSettlement(tblF053);
        }

        /// <summary>
        /// Builds four parallel strings in one pass over the columns. parList holds the column
        /// names and parValue2List the values in the same order. parValue3List holds column = value
        /// pairs, and parWhere holds only the two foreign keys, so the condition handed to Utils.I
        /// matches on the InvoiceAdvancePaymentFK and InvoiceFK pair.
        /// </summary>
        public static async Task<List<InvoiceAdvancePaymentSettlement>> Create(InvoiceAdvancePaymentSettlement myRow)
        {
            await BusinessLogic.ValidateBeforePost(myRow, Utils.CrudAction.Create);

            string parList = "";
            string parWhere = "";
            string parValue2List = "";
            string parValue3List = "";
            string valTEMP;

            valTEMP = Utils.valNull(myRow.InvoiceAdvancePaymentFK.ToString(CultureInfo.InvariantCulture), true);
            parWhere = parWhere + " AND [InvoiceAdvancePaymentFK] = " + valTEMP; parValue2List = parValue2List + ", " + valTEMP; parList += ", [InvoiceAdvancePaymentFK]"; parValue3List = parValue3List + ", [InvoiceAdvancePaymentFK] = " + valTEMP;
            valTEMP = Utils.valNull(myRow.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            parWhere = parWhere + " AND [InvoiceFK] = " + valTEMP; parValue2List = parValue2List + ", " + valTEMP; parList += ", [InvoiceFK]"; parValue3List = parValue3List + ", [InvoiceFK] = " + valTEMP;
            valTEMP = Utils.valNull(myRow.Notes);
            parValue2List = parValue2List + ", " + valTEMP; parList += ", [Notes]"; parValue3List = parValue3List + ", [Notes] = " + valTEMP;
            valTEMP = Utils.valNull(myRow.CreatedBy.ToString(), true);
            parValue2List = parValue2List + ", " + valTEMP; parList += ", [CreatedBy]"; parValue3List = parValue3List + ", [CreatedBy] = " + valTEMP;
            valTEMP = Utils.valNull(Utils.ToDateString(myRow.CreatedOn));
            parValue2List = parValue2List + ", " + valTEMP; parList += ", [CreatedOn]"; parValue3List = parValue3List + ", [CreatedOn] = " + valTEMP;
            // A new row gets NULL UpdatedBy and UpdatedOn and IsDeleted 0, whatever the caller set
            // in myRow.
            valTEMP = "NULL";
            parValue2List = parValue2List + ", " + valTEMP; parList += ", [UpdatedBy]"; parValue3List = parValue3List + ", [UpdatedBy] = " + valTEMP;
            valTEMP = "NULL";
            parValue2List = parValue2List + ", " + valTEMP; parList += ", [UpdatedOn]"; parValue3List = parValue3List + ", [UpdatedOn] = " + valTEMP;
            valTEMP = "0";
            parValue2List = parValue2List + ", " + valTEMP; parList += ", [IsDeleted]"; parValue3List = parValue3List + ", [IsDeleted] = " + valTEMP;

            // Substring(2) drops the leading comma and space of each list, and Substring(5) drops
            // the leading AND with its spaces. With FKs 7 and 12, parWhere becomes
            // [InvoiceAdvancePaymentFK] = 7 AND [InvoiceFK] = 12.
            SqlDataReader tblF053 = await Utils.I("[dbo].[F5401]", parList.Substring(2), parValue2List.Substring(2), parValue3List.Substring(2), parWhere.Substring(5).Replace("1 = 1 AND [EntryID] = ", "[EntryID] = "));
            return DTO.InvoiceAdvancePaymentSettlement(tblF053);
        }

        /// <summary>
        /// Only columns whose formatted value differs from the stored row go into the SET list.
        /// Both sides pass through the same valNull formatting, so equal values compare equal as
        /// strings. CreatedBy and CreatedOn are never written here, and the row is picked by
        /// EntryID alone.
        /// </summary>
        public static async Task<List<InvoiceAdvancePaymentSettlement>> Edit(InvoiceAdvancePaymentSettlement myRow)
        {
            await BusinessLogic.ValidateBeforePost(myRow, Utils.CrudAction.Edit);

            string parValue1List = "";
            string parWhere = "";
            string tmpParValue1;
            string thisString;
            InvoiceAdvancePaymentSettlement oldRow;

            // This must run before the comparisons. It supplies the stored values and throws on a
            // missing row, a changed SysRowVersion or a refused edit by another user.
            oldRow = await CRUD.GetRowForChange(myRow);

            tmpParValue1 = Utils.valNull(myRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            parWhere = parWhere + " AND [EntryID] = " + tmpParValue1;
            tmpParValue1 = Utils.valNull(myRow.InvoiceAdvancePaymentFK.ToString(CultureInfo.InvariantCulture), true);
            thisString = Utils.valNull(oldRow.InvoiceAdvancePaymentFK.ToString(CultureInfo.InvariantCulture), true);
            if (tmpParValue1 != thisString) parValue1List = parValue1List + ", [InvoiceAdvancePaymentFK] = " + tmpParValue1;
            tmpParValue1 = Utils.valNull(myRow.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            thisString = Utils.valNull(oldRow.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            if (tmpParValue1 != thisString) parValue1List = parValue1List + ", [InvoiceFK] = " + tmpParValue1;
            tmpParValue1 = Utils.valNull(myRow.Notes);
            thisString = Utils.valNull(oldRow.Notes);
            if (tmpParValue1 != thisString) parValue1List = parValue1List + ", [Notes] = " + tmpParValue1;
            tmpParValue1 = Utils.valNull(myRow.UpdatedBy.ToString(), true);
            thisString = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
            if (tmpParValue1 != thisString) parValue1List = parValue1List + ", [UpdatedBy] = " + tmpParValue1;
            tmpParValue1 = Utils.valNull(Utils.ToDateString(myRow.UpdatedOn));
            thisString = Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn));
            if (tmpParValue1 != thisString) parValue1List = parValue1List + ", [UpdatedOn] = " + tmpParValue1;
            tmpParValue1 = Utils.valNull(myRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            thisString = Utils.valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmpParValue1 != thisString) parValue1List = parValue1List + ", [IsDeleted] = " + tmpParValue1;

            // With no changed column, no update call is made and null is returned rather than an
            // empty list, so callers must handle null.
            if (parValue1List == "") return null; // nothing to do ==> no error

            // If only Notes changed, parValue1List is , [Notes] = value, and Substring(2) leaves
            // [Notes] = value.
            SqlDataReader tblF053 = await Utils.K("[dbo].[F5401]", parValue1List.Substring(2), parWhere.Substring(5).Replace("1 = 1 AND [EntryID] = ", "[EntryID] = "));
            return DTO.InvoiceAdvancePaymentSettlement(tblF053);
        }

        public static async Task<int> Delete(InvoiceAdvancePaymentSettlement myRow)
        {
            await BusinessLogic.ValidateBeforePost(myRow, Utils.CrudAction.Delete);

            string parValue2List = "";

            string valTEMP;

            // The returned row is not used. The call is made for its checks, so a stale version or
            // a refused edit throws before the delete.
            await CRUD.GetRowForChange(myRow);

            valTEMP = myRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valTEMP)) valTEMP = "NULL";
            parValue2List = parValue2List + " AND [EntryID] = " + valTEMP;

            return
                await
                Utils.M("[dbo].[F5401]", parValue2List.Substring(5).Replace("1 = 1 AND [EntryID] = ", "[EntryID] = "));
        }

        /// <summary>
        /// Shared by Edit and Delete. Exactly one stored row must exist for myRow.EntryID, and its
        /// SysRowVersion must match the caller's. The cross-user check runs only when UpdatedBy and
        /// CreatedBy are both set and differ.
        /// </summary>
        private static async Task<InvoiceAdvancePaymentSettlement> GetRowForChange(InvoiceAdvancePaymentSettlement myRow)
        {
            List<InvoiceAdvancePaymentSettlement> oldRows = await CRUD.InvoiceAdvancePaymentSettlement(myRow.EntryID);
            if (oldRows == null || oldRows.Count != 1) throw new Exception("Record not found.");

            InvoiceAdvancePaymentSettlement oldRow = oldRows[0];
            if (oldRow.SysRowVersion != myRow.SysRowVersion) throw new Exception("Record was changed by another user.");

            if (myRow.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != myRow.UpdatedBy.Value)
            {
                List<Config> userConfig = await DTO.Config("[UserFK] = " + myRow.UpdatedBy.Value.ToString() + " AND [IsActive] = 1");
                // An active Config row for the updater ends the check and allows the change.
                if (userConfig != null && userConfig.Count > 0) return oldRow;

                List<UserData> creator = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "&EntryID=" + oldRow.CreatedBy.Value.ToString() + "&PageFirstRow=" + 1.ToString() + "&PageLastRow=" + 1.ToString());
                // CanEditRecordOfUser is consulted only when the creator is found, active and not
                // deleted; otherwise the change goes through. An empty result or 0 refuses it.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("SELECT [dbo].[CanEditRecordOfUser](" + myRow.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record of another user.");
                }
            }

            return oldRow;
        }
    }
}
