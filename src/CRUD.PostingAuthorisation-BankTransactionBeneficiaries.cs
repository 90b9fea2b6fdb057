/*
 * Decides whether a user may change a posting authorisation, reads posting authorisations in
 * several ways, and inserts bank transaction beneficiary rows. The validation reloads the stored
 * record by EntryID and requires a matching SysRowVersion. When the editor differs from the
 * creator, it then consults configuration, the creator's user record and a database permission
 * function, in that order. Reads build SQL text or stored-procedure calls, pass them to Utils.V
 * and map the SqlDataReader through DTO.PostingAuthorisation. The insert builds parallel column,
 * value and condition strings from the object and passes them to Utils.I.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored record, not the caller's copy. Throws when the EntryID does not match
        /// exactly one row or when the SysRowVersion differs.
        /// </summary>
        public async static Task<PostingAuthorisation> ValidatePostingAuthorisation(PostingAuthorisation oPostingAuthorisation)
        {
            List<PostingAuthorisation> lstServer = await PostingAuthorisation(oPostingAuthorisation.EntryID);
            if (lstServer == null || lstServer.Count != 1)
            { throw new Exception("No data found."); }

            PostingAuthorisation oServerPostingAuthorisation = lstServer[0];
            if (oServerPostingAuthorisation.SysRowVersion != oPostingAuthorisation.SysRowVersion)
            { throw new Exception("This transaction already modified by one of the user, Once you re-open the transaction than only you can update this transaction."); }

            // The permission checks run only when the incoming UpdatedBy and the stored CreatedBy
            // both have values and differ; editing a record one created skips them.
            if (oPostingAuthorisation.UpdatedBy.HasValue && oServerPostingAuthorisation.CreatedBy.HasValue
                && oServerPostingAuthorisation.CreatedBy.Value != oPostingAuthorisation.UpdatedBy.Value)
            {
                // An AuthoriseAll config row for the editing user ends the checks at once and
                // approves the edit.
                List<Config> lstConfig = await DTO.Config(
                        "SELECT * FROM Options.Config WHERE UserFK = " + oPostingAuthorisation.UpdatedBy.Value.ToString()
                        + " AND ConfigKey = 'AuthoriseAll'");

                if (lstConfig != null && lstConfig.Count > 0)
                { return oServerPostingAuthorisation; }

                // Looks up the creator through Security.UserData, passing the current session's
                // user id and session id, with page 1 and one row.
                List<UserData> lstUserData = await DTO.UserData(
                        "EXEC Security.UserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                        + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "")
                        + "', @EntryID = " + oServerPostingAuthorisation.CreatedBy.Value.ToString()
                        + ", @Page = " + 1.ToString()
                        + ", @Rows = " + 1.ToString());

                // If the creator is not found, or is inactive or deleted, the permission function
                // is not called and the record is returned.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(
                            "SELECT Security.CanModify(" + oPostingAuthorisation.UpdatedBy.Value.ToString()
                            + ", " + oServerPostingAuthorisation.CreatedBy.Value.ToString() + ")",
                            false, "", "");

                    // Security.CanModify is called with the editor first and the creator second;
                    // an empty result or a first cell of "0" refuses the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    { throw new Exception("You are not allowed to modify a transaction created by another user."); }
                }
            }

            return oServerPostingAuthorisation;
        }

        public async static Task<List<PostingAuthorisation>> PostingAuthorisation()
        {
            SqlDataReader dr = await Utils.V(Models.PostingAuthorisation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PostingAuthorisation(dr);
        }

        public async static Task<List<PostingAuthorisation>> PostingAuthorisation(int entryID)
        {
            // Returns every column of the row with this EntryID, which gives
            // ValidatePostingAuthorisation the SysRowVersion and CreatedBy it compares.
            SqlDataReader dr = await Utils.V("SELECT * FROM Ope.PostingAuthorisation WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PostingAuthorisation(dr);
        }

        public async static Task<List<PostingAuthorisation>> PostingAuthorisation(string SearchText)
        {
            // Text over 50 characters throws unless it is "create" in any letter case. Accepted
            // text is passed through SingleQuotesExceptNull into the search procedure call.
            if ((SearchText.ToLower() != "create") && (SearchText.Length > 50))
            { throw new Exception("String too long."); }

            SqlDataReader dr = await Utils.V("EXEC Ope.PostingAuthorisationSearch @SearchText = " + Utils.SingleQuotesExceptNull(SearchText));
            return DTO.PostingAuthorisation(dr);
        }

        public async static Task<List<PostingAuthorisation>> PostingAuthorisation(string SearchText, int page, int rows)
        {
            SqlDataReader dr = await Utils.V(Models.PostingAuthorisation.ALL(SearchText, page, rows));
            return DTO.PostingAuthorisation(dr);
        }

        public async static Task<List<PostingAuthorisation>> PostingAuthorisation(string SearchText, string orderBY, int orderByValue, int page, int rows)
        {
            // When not empty, orderBY may contain only word characters, dots and square brackets,
            // so "dbo.[Status]" passes and "Status = 1" fails. It is then used as a bare column in
            // " WHERE orderBY = value".
            if (!string.IsNullOrEmpty(orderBY) && !Regex.IsMatch(orderBY, @"^[\w\.\[\]]+$"))
            { throw new ArgumentException("Invalid column name.", nameof(orderBY)); }

            SqlDataReader dr = await Utils.V(Models.PostingAuthorisation.ALL(SearchText, page, rows)
                    + " WHERE " + orderBY + " = " + orderByValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PostingAuthorisation(dr);
        }

        public async static Task<List<PostingAuthorisation>> PostingAuthorisation(string SearchText, int page, int rows, string sqlCondition)
        {
            // sqlCondition is appended to the ALL query as is, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(sqlCondition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.PostingAuthorisation.ALL(SearchText, page, rows) + sqlCondition);
            return DTO.PostingAuthorisation(dr);
        }

        /// <summary>
        /// Inserts one beneficiary row. Five strings grow in step: strField lists columns,
        /// strProcedureCall lists the values in the same order, valueParam holds column = value
        /// pairs, and strWhere holds a condition on Beneficiary and BankTransactionFK only. The
        /// leading ", " and " AND " are stripped with Substring(2) and Substring(5) before the call
        /// to Utils.I, whose reader is mapped by DTO.BankTransactionBeneficiaries.
        /// </summary>
        public async static Task<List<BankTransactionBeneficiaries>> BeneficiariesCreate(BankTransactionBeneficiaries oBankTransactionBeneficiaries)
        {
            await BusinessLogic.ValidateBeforePost(oBankTransactionBeneficiaries, Utils.CrudAction.Create);
            string strField = "", strWhere = "", strValue = "", strProcedureCall = "", valueParam = "";

            strValue = Utils.valNull(oBankTransactionBeneficiaries.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            // Substring(5) on strWhere needs at least one " AND " entry, so these two condition
            // entries keep the text well formed, for example "Beneficiary = 3 AND
            // BankTransactionFK = 9".
            strWhere = strWhere + " AND Beneficiary = " + strValue;
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", Beneficiary";
            valueParam = valueParam + ", Beneficiary = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.Amount.ToString(CultureInfo.InvariantCulture), true);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", Amount";
            valueParam = valueParam + ", Amount = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.RevenueFK.ToString(), true);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", RevenueFK";
            valueParam = valueParam + ", RevenueFK = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.AgencyCode);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", AgencyCode";
            valueParam = valueParam + ", AgencyCode = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.RevenueCode);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", RevenueCode";
            valueParam = valueParam + ", RevenueCode = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.PostingChartFK.ToString(), true);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", PostingChartFK";
            valueParam = valueParam + ", PostingChartFK = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.Notes);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", Notes";
            valueParam = valueParam + ", Notes = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND BankTransactionFK = " + strValue;
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", BankTransactionFK";
            valueParam = valueParam + ", BankTransactionFK = " + strValue;

            strValue = Utils.valNull(oBankTransactionBeneficiaries.CreatedBy.ToString(), true);
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", CreatedBy";
            valueParam = valueParam + ", CreatedBy = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(oBankTransactionBeneficiaries.CreatedOn));
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", CreatedOn";
            valueParam = valueParam + ", CreatedOn = " + strValue;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 on create, whatever
            // the object holds.
            strValue = "null";
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", UpdatedBy";
            valueParam = valueParam + ", UpdatedBy = " + strValue;

            strValue = "null";
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", UpdatedOn";
            valueParam = valueParam + ", UpdatedOn = " + strValue;

            strValue = "0";
            strProcedureCall = strProcedureCall + ", " + strValue;
            strField += ", IsDeleted";
            valueParam = valueParam + ", IsDeleted = " + strValue;

            // The condition's "= NULL" becomes "IS NULL", because an = comparison with NULL is
            // never true in SQL.
            SqlDataReader dr = await Utils.I(
                "Ope.BankTransactionBeneficiaries",
                strField.Substring(2),
                strProcedureCall.Substring(2),
                valueParam.Substring(2),
                strWhere.Substring(5).Replace("= NULL", "IS NULL")
                );

            return DTO.BankTransactionBeneficiaries(dr);
        }

    }
}
