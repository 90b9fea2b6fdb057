/*
 * Reads TaxAuditProcessingPaymentsBeneficiaries records, deletes one, and creates
 * TaxAuditTeamAgent rows as part of the shared CRUD class. Every read passes SQL text to Utils.V
 * and maps the reader through the matching DTO method. MarkAsDeleted calls READ first. READ loads
 * the single stored row by EntryID through the int overload. It then checks the row version and,
 * when editor and creator differ, the relation between them, throwing on any failure. Only after
 * that does Utils.M run the delete procedure. Create validates through BusinessLogic, builds
 * column, value, assignment and match-condition strings in step, and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Awaits READ before building the key, so a missing row, a row version mismatch or a
        /// failed ownership check throws and the delete procedure is never called.
        /// </summary>
        private static async Task<int> MarkAsDeleted(TaxAuditProcessingPaymentsBeneficiaries item)
        {
            TaxAuditProcessingPaymentsBeneficiaries ExistingItem = await READ(item);

            string strSqlCommand = "";
            string condition = "";

            condition = item.EntryID.ToString(CultureInfo.InvariantCulture); 
            if (string.IsNullOrEmpty(condition)) condition = Constants.Eq1;

            strSqlCommand += Constants.SqlAndEntryIDEq;
            strSqlCommand += condition;
             
            // Substring(5) drops the first five characters of the key text, and any
            // Constants.SqlWhereClause left in it becomes Constants.SqlSetClause; the int from
            // Utils.M is returned as is.
            return await Utils.M("dbo.TaxAuditProcessingPaymentsBeneficiariesDelete", strSqlCommand.Substring(5).Replace(Constants.SqlWhereClause, Constants.SqlSetClause));
        }

        /// <summary>
        /// Loads the stored row through the int overload and returns it only if exactly one row
        /// matches and its SysRowVersion equals the caller's; zero or several rows throw CRUD_Err3,
        /// and a version difference throws CRUD_Err4.
        /// </summary>
        private static async Task<TaxAuditProcessingPaymentsBeneficiaries> READ(TaxAuditProcessingPaymentsBeneficiaries item)
        {
            List<TaxAuditProcessingPaymentsBeneficiaries> NonAuthorizedDataItems = await CRUD.TaxAuditProcessingPaymentsBeneficiaries(item.EntryID);

            if (NonAuthorizedDataItems == null || NonAuthorizedDataItems.Count != 1) throw new Exception(Constants.CRUD_Err3);

            TaxAuditProcessingPaymentsBeneficiaries NonAuthorizedDataItem = NonAuthorizedDataItems[0];

            if (NonAuthorizedDataItem.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(Constants.CRUD_Err4);
            }

            //------- Maker USER Details - Data Entry User
            if (item.UpdatedBy.HasValue && NonAuthorizedDataItem.CreatedBy.HasValue && NonAuthorizedDataItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // The ownership check runs only when UpdatedBy and the stored CreatedBy are both
                // set and differ; the creator's user data is looked up with the current session's
                // user and session ids. If no creator comes back, or it is inactive or deleted,
                // the check ends without throwing.
                List<UserData> UserDetails = await DTO.UserData(Constants.AuthenticationRequired + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.AuthenticationRequired2 + Utils.GetSessionValue(Sessions.SessionID) + Constants.AuthenticationRequired3 + NonAuthorizedDataItem.CreatedBy.Value.ToString() + Constants.AuthenticationRequired4 + true.ToString() + Constants.AuthenticationRequired5 + true.ToString());
                
                if (UserDetails != null && UserDetails.Count > 0 && UserDetails[0].IsActive == true && UserDetails[0].IsDeleted == false)
                {
                    // Queries the relation between the updating user and the creator; an empty
                    // result, or a first cell equal to Constants.z, throws
                    // Error_DataOwnershipViolation.
                    DataTable dt = await Utils.GetDTAsync(Constants.SqlGetManagerOrAuthorizer + item.UpdatedBy.Value.ToString() + Constants.Comma + NonAuthorizedDataItem.CreatedBy.Value.ToString() + Constants.SqlManagerOrAuthorizer);

                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == Constants.z))
                    { 
                        throw new Exception(Constants.Error_DataOwnershipViolation);
                    }
                    dt = null;
                }
                UserDetails = null;
            }

            return NonAuthorizedDataItem;
        }

        /// <summary>
        /// Reads with an empty filter at the default page number and page size.
        /// </summary>
        private static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPaymentsBeneficiaries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);            
        }

        /// <summary>
        /// Matches on EntryID only, with no paging; READ needs exactly one row back from this.
        /// </summary>
        public static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM tbTaxAuditProcessingPaymentsBeneficiaries WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// The caller's filter comes first, then Constants.Sql4fk, then str4WebService, all
        /// appended as text.
        /// </summary>
        private static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> READ4WebService(string argFilter, string str4WebService)
        {            
            SqlDataReader dr = await Utils.V(Constants.SqlSelectTaxAuditProcessingPaymentsBeneficiaries + argFilter + Constants.Sql4fk + str4WebService);
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// pk and fk fill ALL's second and third arguments, the places the parameterless overload
        /// fills with the default page number and page size.
        /// </summary>
        private static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries(string argFilter, int pk=0, int fk=0)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPaymentsBeneficiaries.ALL(argFilter, pk, fk));
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// addlFilter is joined after ALL's text with Constants.SqlAnd, and the EntryID condition
        /// on pk is added last.
        /// </summary>
        private static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries(string argFilter, string addlFilter, int pk, int ArgStartRowNum, int ArgEndRowNum)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPaymentsBeneficiaries.ALL(argFilter, ArgStartRowNum, ArgEndRowNum) + Constants.SqlAnd + addlFilter + Constants.SqlAndEntryID + pk.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }
        /// <summary>
        /// argSearchString is appended straight after ALL's text, and only once IsFilterCondition
        /// accepts it; otherwise "Invalid filter" is thrown before any query runs.
        /// </summary>
        private static async Task<List<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiaries(string argFilter, int pk, int fk, string argSearchString)
        {
            if (!IsFilterCondition(argSearchString)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TaxAuditProcessingPaymentsBeneficiaries.ALL(argFilter, pk, fk) + argSearchString);
            return DTO.TaxAuditProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// Validation through BusinessLogic must pass before anything is built. Each field adds one
        /// piece to the column, value and assignment lists in the same order, so the three lists
        /// stay aligned. Only TaxAuditFK, Agent and DateStarted also join the match condition.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> Create(TaxAuditTeamAgent item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string strColumns = "";
            string condition = "";
            string value = "";
            string strValues = "";
            string strUpdate = "";

            value = Utils.valNull(item.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            condition += Constants.SqlAndTaxAuditFK + value;
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColTaxAuditFK;
            strUpdate += Constants.SqlSetTaxAuditFK + value;

            value = Utils.valNull(item.Agent.ToString(CultureInfo.InvariantCulture), true);
            condition += Constants.SqlAndAgent + value;
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColAgent;
            strUpdate += Constants.SqlSetAgent + value;

            value = Utils.valNull(Utils.ToDateString(item.DateStarted));
            condition += Constants.SqlAndDateStarted + value;
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColDateStarted;
            strUpdate += Constants.SqlSetDateStarted + value;

            value = Utils.valNull(Utils.ToDateString(item.DateEnded));
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColDateEnded;
            strUpdate += Constants.SqlSetDateEnded + value;

            value = Utils.valNull(item.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColIsTeamLeader;
            strUpdate += Constants.SqlSetIsTeamLeader + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColCreatedBy;
            strUpdate += Constants.SqlSetCreatedBy + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColCreatedOn;
            strUpdate += Constants.SqlSetCreatedOn + value;

            // UpdatedBy and UpdatedOn both take Constants.Eq1 and IsDeleted takes Constants.z,
            // whatever the item holds.
            value = Constants.Eq1;
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColUpdatedBy;
            strUpdate += Constants.SqlSetUpdatedBy + value;

            value = Constants.Eq1;
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColUpdatedOn;
            strUpdate += Constants.SqlSetUpdatedOn + value;

            value = Constants.z;
            strValues += Constants.Comma + value;
            strColumns += Constants.SqlColIsDeleted;
            strUpdate += Constants.SqlSetIsDeleted + value;

            // Substring(2) drops the first two characters of each list and Substring(5) the first
            // five of the condition. Utils.I gets the procedure name, columns, values, assignments
            // and condition in that order, and its reader is mapped through DTO.TaxAuditTeamAgent.
            SqlDataReader dr = await Utils.I(Constants.TaxAuditTeamAgentCreate, strColumns.Substring(2), strValues.Substring(2), strUpdate.Substring(2), condition.Substring(5).Replace(Constants.SqlWhereClause, Constants.SqlSetClause));
            return DTO.TaxAuditTeamAgent(dr);
        }
    }
}
