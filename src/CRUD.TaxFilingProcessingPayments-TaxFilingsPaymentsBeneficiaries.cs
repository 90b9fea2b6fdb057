/*
 * Holds the TaxFilingProcessingPayments reads, its delete and a shared ValidateRecord check, plus
 * an insert for TaxFilingsPaymentsBeneficiaries, all as static members of the partial CRUD class.
 * Each read builds SQL text, passes it to Utils.V and maps the resulting SqlDataReader through
 * DTO. The text is either a select by EntryID, a stored-procedure exec, or the paged query from
 * TaxFilingProcessingPayments.ALL with extra text appended. Delete runs ValidateRecord before
 * building its key. ValidateRecord reloads the row by key, rejects a stale SysRowVersion, and
 * checks Config and UserData when a user changes a row created by someone else.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Delete
        /// <summary>
        /// Runs BusinessLogic validation, then ValidateRecord, and only then builds " WHERE EntryID
        /// = n". Any exception from either check stops the delete.
        /// </summary>
        public static async Task<int> Delete(TaxFilingProcessingPayments TaxFilingProcessingPayments)
        {
            await BusinessLogic.ValidateBeforePost(TaxFilingProcessingPayments, Utils.CrudAction.Delete);
            string updateQuery = "";
            string entryID = "";

            TaxFilingProcessingPayments TaxFilingProcessingPaymentsFromDB = await CRUD.ValidateRecord(TaxFilingProcessingPayments);

            entryID = TaxFilingProcessingPayments.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(entryID)) entryID = "null";

            updateQuery += " WHERE EntryID = " + entryID;

            // Substring(7) strips " WHERE ", so M receives text such as "EntryID = 12", with any [
            // characters removed.
            return await Utils.M("Update_TaxFilingProcessingPayments", updateQuery.Substring(7).Replace("[", ""));
        }
        #endregion


        #region Validations

        /// <summary>
        /// Returns the stored row or throws. The key lookup must return exactly one row, so both
        /// zero and duplicate matches fail. SysRowVersion must also equal the caller's copy, which
        /// rejects an edit based on an older read.
        /// </summary>
        public static async Task<TaxFilingProcessingPayments> ValidateRecord(TaxFilingProcessingPayments TaxFilingProcessingPayments)
        {
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = await CRUD.TaxFilingProcessingPayments(TaxFilingProcessingPayments.EntryID);

            if (list_TaxFilingProcessingPayments == null || list_TaxFilingProcessingPayments.Count != 1)
                throw new Exception("Error:Updating invalid record!");

            TaxFilingProcessingPayments objExistingPK = list_TaxFilingProcessingPayments[0];

            if (!(objExistingPK.SysRowVersion == TaxFilingProcessingPayments.SysRowVersion))
                throw new Exception("Error: Record changed/updated by another user!");

            // The ownership checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ. A user editing their own row, or a row with no CreatedBy, goes
            // straight to the final return.
            if (TaxFilingProcessingPayments.UpdatedBy.HasValue && objExistingPK.CreatedBy.HasValue && objExistingPK.CreatedBy.Value != TaxFilingProcessingPayments.UpdatedBy.Value)
            {
                // Only validate of the user changing this record is not current
                //
                List<Config> list_configAllowedToDoEachOthersUserRecords = await DTO.Config("where Config.CompanyEntryId = " + TaxFilingProcessingPayments.UpdatedBy.Value.ToString() + " and Parameter = 'AllowedToDoUserRecords' and EffectiveFrom < getDate() and DateDeleted is null and(EffectiveTo is null or EffectiveTo > getDate()) ");

                //if configAllowedToDoEachOthersUserRecords exists, we dont throw an error
                //
                if (list_configAllowedToDoEachOthersUserRecords != null && list_configAllowedToDoEachOthersUserRecords.Count > 0)
                    return objExistingPK;

                // Reached only when no current AllowedToDoUserRecords Config entry exists. Looks
                // for an active, undeleted UserData row for the session user whose CompanyEntryId
                // equals the row's CreatedBy. The session ID has its single quotes doubled, and a
                // row with a null SessionID also matches.
                List<UserData> list_UserData = await DTO.UserData("WHERE UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND(UserData.SessionID = '" + (Utils.GetSessionValue(Sessions.SessionID, "") ?? "").Replace("'", "''") + "' OR UserData.SessionID IS NULL) AND UserData.CompanyEntryId =" + objExistingPK.CreatedBy.Value.ToString() + " AND UserData.IsActive = " + 1.ToString() + " AND UserData.IsDeleted <> " + 1.ToString());

                // If no such UserData row is found, no further check is made and the stored row is
                // returned.
                if (list_UserData != null && list_UserData.Count > 0 && list_UserData[0].IsActive && !list_UserData[0].IsDeleted)
                {
                    // Reads the UserName of UpdatedBy within the creator's CompanyEntryId. isnull
                    // turns a null name into an empty string.
                    DataTable dt_associatedUserData = await Utils.GetDTAsync(@"select top(1) isnull(UserName, '') from UserData where EntryID =" +
                    TaxFilingProcessingPayments.UpdatedBy.Value.ToString() + " and UserData.CompanyEntryId =" + objExistingPK.CreatedBy.Value.ToString() + "", false, "", "");

                    // A missing row or an empty name both count as not associated, and the method
                    // throws.
                    if (dt_associatedUserData == null || dt_associatedUserData.Rows.Count == 0 || dt_associatedUserData.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("You are allowed to edit records of users associated with you ");
                    }
                }
            }

            return objExistingPK;
        }
        #endregion

        #region All
        /// <summary>
        /// Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault as the
        /// paging arguments to ALL.
        /// </summary>
        public static async Task<List<TaxFilingProcessingPayments>> TaxFilingProcessingPayments()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = DTO.TaxFilingProcessingPayments(dr);
            return list_TaxFilingProcessingPayments;
        }
        #endregion

        #region GetById
        /// <summary>
        /// This is the key lookup that ValidateRecord uses for its single-row check.
        /// </summary>
        public static async Task<List<TaxFilingProcessingPayments>> TaxFilingProcessingPayments(int pkValue)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM TaxFilingProcessingPayments WHERE EntryID = " + pkValue.ToString(CultureInfo.InvariantCulture));
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = DTO.TaxFilingProcessingPayments(dr);
            return list_TaxFilingProcessingPayments;
        }
        #endregion

        #region GetByMasterId
        /// <summary>
        /// Each argument must be the text null in any letter case or an int, otherwise the method
        /// throws.
        /// </summary>
        public static async Task<List<TaxFilingProcessingPayments>> GetByMasterId(string entryId, string masterEntryId, string currentEntryId, string accommodationEntryId)
        {
            int parsedValue;
            if (entryId.ToLower() != "null" && !int.TryParse(entryId, out parsedValue))
                throw new Exception("Invalid value for entryId");
            if (masterEntryId.ToLower() != "null" && !int.TryParse(masterEntryId, out parsedValue))
                throw new Exception("Invalid value for masterEntryId");
            if (currentEntryId.ToLower() != "null" && !int.TryParse(currentEntryId, out parsedValue))
                throw new Exception("Invalid value for currentEntryId");
            if (accommodationEntryId.ToLower() != "null" && !int.TryParse(accommodationEntryId, out parsedValue))
                throw new Exception("Invalid value for accommodationEntryId");

            // The strings go unquoted into the exec call, so "null" becomes a SQL NULL argument
            // and "12" becomes the number 12.
            SqlDataReader dr = await Utils.V("exec TaxFilingProcessingPayments_GetByMasterId @EntryID = " + entryId + ", @MasterEntryID = " + masterEntryId + ", @CurrentEntryID = " + currentEntryId + ", @AccommodationEntryID = " + accommodationEntryId + ";");
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = DTO.TaxFilingProcessingPayments(dr);
            return list_TaxFilingProcessingPayments;
        }
        #endregion

        #region AllPage
        /// <summary>
        /// Passes whereCondition and the paging values straight to ALL, with nothing appended.
        /// </summary>
        public static async Task<List<TaxFilingProcessingPayments>> AllPage(string whereCondition, int pageNumber, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingPayments.ALL(whereCondition, pageNumber, pageSize));
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = DTO.TaxFilingProcessingPayments(dr);
            return list_TaxFilingProcessingPayments;
        }
        #endregion

        #region GetByPaging
        public static async Task<List<TaxFilingProcessingPayments>> GetByPaging(string whereCondition, string fieldName, int entryId, int pageNumber, int pageSize)
        {
            // fieldName must pass IsColumnName and is then used without brackets in the AND clause
            // added after the ALL text.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingPayments.ALL(whereCondition, pageNumber, pageSize) + " AND " + fieldName + " = " + entryId.ToString(CultureInfo.InvariantCulture));
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = DTO.TaxFilingProcessingPayments(dr);
            return list_TaxFilingProcessingPayments;
        }
        #endregion

        #region AllPaging
        public static async Task<List<TaxFilingProcessingPayments>> AllPaging(string whereCondition, int pageNumber, int pageSize, string orderByExpression)
        {
            // IsFilterCondition must accept orderByExpression, which is then appended after the
            // ALL text with no separator. whereCondition itself is not checked here.
            if (!IsFilterCondition(orderByExpression)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxFilingProcessingPayments.ALL(whereCondition, pageNumber, pageSize) + orderByExpression);
            List<TaxFilingProcessingPayments> list_TaxFilingProcessingPayments = DTO.TaxFilingProcessingPayments(dr);
            return list_TaxFilingProcessingPayments;
        }
        #endregion

        #region Insert TaxFilingsPaymentsBeneficiaries
        /// <summary>
        /// Follows the same four-string pattern as CreateTaxRegistrationProcessing, and its
        /// whereClause matches only TaxFilingPaymentsFK and Beneficiary. No ValidateBeforePost call
        /// is made here.
        /// </summary>
        public static async Task<List<TaxFilingsPaymentsBeneficiaries>> Insert(TaxFilingsPaymentsBeneficiaries TaxFilingsPaymentsBeneficiaries)
        {
            string columns = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string updateSet = "";

            value = Utils.valNull(TaxFilingsPaymentsBeneficiaries.TaxFilingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND TaxFilingPaymentsFK = " + value;
            values += ", " + value;
            columns += ", TaxFilingPaymentsFK";
            updateSet += ", TaxFilingPaymentsFK = " + value;

            value = Utils.valNull(TaxFilingsPaymentsBeneficiaries.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND Beneficiary = " + value;
            values += ", " + value;
            columns += ", Beneficiary";
            updateSet += ", Beneficiary = " + value;

            value = Utils.valNull(TaxFilingsPaymentsBeneficiaries.Amount.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + value;
            columns += ", Amount";
            updateSet += ", Amount = " + value;

            value = Utils.valNull(TaxFilingsPaymentsBeneficiaries.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", CreatedBy";
            updateSet += ", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(TaxFilingsPaymentsBeneficiaries.CreatedOn));
            values += ", " + value;
            columns += ", CreatedOn";
            updateSet += ", CreatedOn = " + value;

            // A new row always gets the literal null for UpdatedBy and UpdatedOn and 0 for
            // IsDeleted.
            value = "null";
            values += ", " + value;
            columns += ", UpdatedBy";
            updateSet += ", UpdatedBy = " + value;

            value = "null";
            values += ", " + value;
            columns += ", UpdatedOn";
            updateSet += ", UpdatedOn = " + value;

            value = "0";
            values += ", " + value;
            columns += ", IsDeleted";
            updateSet += ", IsDeleted = " + value;

            // Substring(2) drops each leading ", " and Substring(5) drops the leading " AND " of
            // whereClause, and [ characters are removed. For example, " AND TaxFilingPaymentsFK =
            // 4 AND Beneficiary = 9" becomes "TaxFilingPaymentsFK = 4 AND Beneficiary = 9".
            SqlDataReader dr = await Utils.I("Insert_TaxFilingsPaymentsBeneficiaries", columns.Substring(2), values.Substring(2), updateSet.Substring(2), whereClause.Substring(5).Replace("[", ""));
            List<TaxFilingsPaymentsBeneficiaries> list_TaxFilingsPaymentsBeneficiaries = DTO.TaxFilingsPaymentsBeneficiaries(dr);
            return list_TaxFilingsPaymentsBeneficiaries;
        }
        #endregion
    }
}
