/*
 * Builds SQL text for inserting, updating and deleting CustomerTaxAgents rows and for reading
 * BillDetailsTax rows. The text goes to the Utils helpers I, K, M and V, and DTO turns each
 * returned SqlDataReader into a model list. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Update and Delete then load the stored row through
 * FetchCustomerTaxAgent, which throws unless exactly one row exists with the caller's
 * SysRowVersion, so a stale copy stops the write. Each fragment is built with a leading separator
 * (", " or " AND "), and Substring cuts that separator off just before the helper call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel strings for Utils.I. arrFields and arrValues are the column and
        /// value lists. arrFValues is a "[col]=value" list covering every written column.
        /// arrFFields is an AND-joined match on TaxAgentFK, CustomerTaxAuthorityFK and
        /// DateAppointed only; DateTerminated and the audit columns are left out of it.
        /// </summary>
        public static async Task<List<CustomerTaxAgent>> Create(CustomerTaxAgent oCustomerTaxAgent)
        {
            string arrFields = ""; string arrFFields = "";
            string arrValues = ""; string arrFValues = "";

            string strValue = "";

            await BusinessLogic.ValidateBeforePost(oCustomerTaxAgent, Utils.CrudAction.Create);

            arrFields = ""; arrFFields = ""; arrValues = ""; arrFValues = "";

            // Convert.ToString with the invariant culture keeps the numeric text free of
            // locale-specific separators before valNull turns it into a SQL literal.
            strValue = Utils.valNull(Convert.ToString(oCustomerTaxAgent.TaxAgentFK, CultureInfo.InvariantCulture), true);
            arrFields = arrFields + ", [TaxAgentFK]"; arrValues = arrValues + ", " + strValue; arrFFields = arrFFields + " AND [TaxAgentFK]=" + strValue; arrFValues = arrFValues + ", [TaxAgentFK]=" + strValue;
            strValue = Utils.valNull(Convert.ToString(oCustomerTaxAgent.CustomerTaxAuthorityFK, CultureInfo.InvariantCulture), true);
            arrFields = arrFields + ", [CustomerTaxAuthorityFK]"; arrValues = arrValues + ", " + strValue; arrFFields = arrFFields + " AND [CustomerTaxAuthorityFK]=" + strValue; arrFValues = arrFValues + ", [CustomerTaxAuthorityFK]=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oCustomerTaxAgent.DateAppointed));
            arrFields = arrFields + ", [DateAppointed]"; arrValues = arrValues + ", " + strValue; arrFFields = arrFFields + " AND [DateAppointed]=" + strValue; arrFValues = arrFValues + ", [DateAppointed]=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oCustomerTaxAgent.DateTerminated));
            arrFields = arrFields + ", [DateTerminated]"; arrValues = arrValues + ", " + strValue; arrFValues = arrFValues + ", [DateTerminated]=" + strValue;
            strValue = Utils.valNull(oCustomerTaxAgent.CreatedBy.ToString(), true);
            arrFields = arrFields + ", [CreatedBy]"; arrValues = arrValues + ", " + strValue; arrFValues = arrFValues + ", [CreatedBy]=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oCustomerTaxAgent.CreatedOn));
            arrFields = arrFields + ", [CreatedOn]"; arrValues = arrValues + ", " + strValue; arrFValues = arrFValues + ", [CreatedOn]=" + strValue;
            // UpdatedBy and UpdatedOn are written as the SQL literal null, and IsDeleted is
            // written as 0, for every new row, whatever the object carries.
            strValue = "null";
            arrFields = arrFields + ", [UpdatedBy]"; arrValues = arrValues + ", " + strValue; arrFValues = arrFValues + ", [UpdatedBy]=" + strValue;
            strValue = "null";
            arrFields = arrFields + ", [UpdatedOn]"; arrValues = arrValues + ", " + strValue; arrFValues = arrFValues + ", [UpdatedOn]=" + strValue;
            strValue = "0";
            arrFields = arrFields + ", [IsDeleted]"; arrValues = arrValues + ", " + strValue; arrFValues = arrFValues + ", [IsDeleted]=" + strValue;

            // *************************************************
            // Perform the command against the database
            SqlDataReader sqlResult = await Utils.I("[CustomerTaxAgents]", arrFields.Substring(2), arrValues.Substring(2), arrFValues.Substring(2), arrFFields.Substring(5).Replace(", ", " AND "));
            // The call above drops the leading ", " (2 characters) from the column, value and
            // assignment lists and the leading " AND " (5 characters) from the match condition.
            // DTO.CustomerTaxAgent then maps the reader from Utils.I into the returned list.
            List<CustomerTaxAgent> oCust = DTO.CustomerTaxAgent(sqlResult);

            return oCust;
        }

        /// <summary>
        /// Sends only the columns whose SQL literal differs from the stored row, keyed by EntryID.
        /// CreatedBy and CreatedOn are never compared, so this method never changes them.
        /// </summary>
        public static async Task<List<CustomerTaxAgent>> Update(CustomerTaxAgent oCustomerTaxAgent)
        {
            //only do the update if there are differences to the master table
            string arrFields = ""; string arrFValues = "";
            string strValue = ""; string strFValue = "";

            await BusinessLogic.ValidateBeforePost(oCustomerTaxAgent, Utils.CrudAction.Edit);

            //Begin Values
            arrFields = "";
            arrFValues = "";

            //Get existing details from database
            CustomerTaxAgent PrevoCustomerTaxAgent = await FetchCustomerTaxAgent(oCustomerTaxAgent);

            string equalSign = "=";

            // EntryID goes into arrFields, not the SET list; after its ", " separators become "
            // AND " it serves as the WHERE condition for Utils.K.
            strValue = Utils.valNull(Convert.ToString(oCustomerTaxAgent.EntryID, CultureInfo.InvariantCulture), true);
            arrFields += ", EntryID" + equalSign + strValue;
            strValue = Utils.valNull(Convert.ToString(oCustomerTaxAgent.TaxAgentFK, CultureInfo.InvariantCulture), true);
            strFValue = Utils.valNull(Convert.ToString(PrevoCustomerTaxAgent.TaxAgentFK, CultureInfo.InvariantCulture), true);
            // Values are compared as literal text. A new TaxAgentFK of 7 against a stored 7 gives
            // "7" == "7", so the column is omitted; a new value of 8 appends ", [TaxAgentFK]=8".
            if (strValue != strFValue) arrFValues += ", [TaxAgentFK]" + equalSign + strValue;
            strValue = Utils.valNull(Convert.ToString(oCustomerTaxAgent.CustomerTaxAuthorityFK, CultureInfo.InvariantCulture), true);
            strFValue = Utils.valNull(Convert.ToString(PrevoCustomerTaxAgent.CustomerTaxAuthorityFK, CultureInfo.InvariantCulture), true);
            if (strValue != strFValue) arrFValues += ", [CustomerTaxAuthorityFK]" + equalSign + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oCustomerTaxAgent.DateAppointed));
            strFValue = Utils.valNull(Utils.ToDateString(PrevoCustomerTaxAgent.DateAppointed));
            if (strValue != strFValue) arrFValues += ", [DateAppointed]" + equalSign + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oCustomerTaxAgent.DateTerminated));
            strFValue = Utils.valNull(Utils.ToDateString(PrevoCustomerTaxAgent.DateTerminated));
            if (strValue != strFValue) arrFValues += ", [DateTerminated]" + equalSign + strValue;
            strValue = Utils.valNull(oCustomerTaxAgent.UpdatedBy.ToString(), true);
            strFValue = Utils.valNull(PrevoCustomerTaxAgent.UpdatedBy.ToString(), true);
            if (strValue != strFValue) arrFValues += ", [UpdatedBy]" + equalSign + strValue;
            strValue = Utils.valNull(Utils.ToDateString(oCustomerTaxAgent.UpdatedOn));
            strFValue = Utils.valNull(Utils.ToDateString(PrevoCustomerTaxAgent.UpdatedOn));
            if (strValue != strFValue) arrFValues += ", [UpdatedOn]" + equalSign + strValue;
            strValue = Utils.valNull(Convert.ToString(oCustomerTaxAgent.IsDeleted, CultureInfo.InvariantCulture), true);
            strFValue = Utils.valNull(Convert.ToString(PrevoCustomerTaxAgent.IsDeleted, CultureInfo.InvariantCulture), true);
            if (strValue != strFValue) arrFValues += ", [IsDeleted]" + equalSign + strValue;
            //End individual fields

            if (arrFValues == "")
            {
                // The caller gets null, not an empty list, when no column differs, and no
                // statement is run.
                return null;//no changes to update
            }
            else
            {
                // Substring(2) removes the leading ", " of the SET list, so "[IsDeleted]=1" rather
                // than ", [IsDeleted]=1" reaches Utils.K.
                SqlDataReader sqlResult = await Utils.K("[CustomerTaxAgents]", arrFValues.Substring(2), arrFields.Substring(2).Replace(", ", " AND "));

                List<CustomerTaxAgent> oCust = DTO.CustomerTaxAgent(sqlResult);

                return oCust;
            }
        }

        /// <summary>
        /// Deletes by EntryID after validation. The integer that Utils.M returns is passed straight
        /// back to the caller.
        /// </summary>
        public static async Task<int> Delete(CustomerTaxAgent oCustomerTaxAgent) 
        {
            await BusinessLogic.ValidateBeforePost(oCustomerTaxAgent, Utils.CrudAction.Delete);

            string arrFields = "";
            string strWhere = "";
            // The fetched row is awaited for its checks: the call throws, and the delete is never
            // issued, when the row is gone or its SysRowVersion has changed.
            CustomerTaxAgent oCusts = await FetchCustomerTaxAgent(oCustomerTaxAgent);

            strWhere = oCustomerTaxAgent.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhere)) strWhere = "null";
            arrFields += ", EntryID" + "=" + strWhere;

            return await Utils.M("[CustomerTaxAgents]", arrFields.Substring(2).Replace(", ", " AND "));
        }

        /// <summary>
        /// Each argument must be the text "null" in any letter case or must parse as an int;
        /// otherwise an exception is thrown. "null" becomes IS NULL. For example, ("12", "NULL")
        /// yields "[BillDetailsTax] WHERE BillMasterFK = 12 AND CompanyFK IS NULL". A null argument
        /// throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<BillDetailsTax>> BillDetailsTax(string BillMasterId, string CompanyFK)
        {
            if (BillMasterId.ToLower() != "null" && !int.TryParse(BillMasterId, out _)) throw new Exception("Invalid bill master id.");
            if (CompanyFK.ToLower() != "null" && !int.TryParse(CompanyFK, out _)) throw new Exception("Invalid company id.");

            SqlDataReader sqlResult = await Utils.V("[BillDetailsTax] WHERE BillMasterFK" + (BillMasterId.ToLower() == "null" ? " IS NULL" : " = " + BillMasterId) + " AND CompanyFK" + (CompanyFK.ToLower() == "null" ? " IS NULL" : " = " + CompanyFK));
            List<BillDetailsTax> billTaxes = DTO.BillDetailsTax(sqlResult);

            return billTaxes;
        }

        public static async Task<List<BillDetailsTax>> BillDetailsTax(string strWhere, int CompanyFk, int Page)
        {
            // The paged query text from BillDetailsTax.ALL is run as given, with no extra
            // condition.
            SqlDataReader sqlResult = await Utils.V(global::ErpWeb.Services.Models.BillDetailsTax.ALL(strWhere, CompanyFk, Page));
            List<BillDetailsTax> billTaxes = DTO.BillDetailsTax(sqlResult);

            return billTaxes;
        }

        public static async Task<List<BillDetailsTax>> BillDetailsTax(string strWhere, string Field, int Value, int CompanyFk, int Page)
        {
            // Field is placed into the SQL as raw text, so it is rejected unless IsColumnName
            // accepts it. Value is an int, formatted with the invariant culture.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader sqlResult = await Utils.V(global::ErpWeb.Services.Models.BillDetailsTax.ALL(strWhere, CompanyFk, Page) + " AND " + Field + " = " + Value.ToString(CultureInfo.InvariantCulture));
            List<BillDetailsTax> billTaxes = DTO.BillDetailsTax(sqlResult);

            return billTaxes;
        }

        public static async Task<List<BillDetailsTax>> BillDetailsTax(string strWhere, int CompanyFk, int Page, string Sorts)
        {
            // Sorts is appended raw to the paged query, so any text that IsFilterCondition refuses
            // throws before a query runs.
            if (!IsFilterCondition(Sorts)) throw new Exception("Invalid filter");
            SqlDataReader sqlResult = await Utils.V(global::ErpWeb.Services.Models.BillDetailsTax.ALL(strWhere, CompanyFk, Page) + Sorts);
            List<BillDetailsTax> billTaxes = DTO.BillDetailsTax(sqlResult);

            return billTaxes;
        }
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored CustomerTaxAgent that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<CustomerTaxAgent> FetchCustomerTaxAgent(CustomerTaxAgent item)
        {
            // A null list, zero rows or more than one row for the EntryID all throw, so callers
            // always receive exactly one stored row.
            System.Collections.Generic.List<CustomerTaxAgent> rows = await CRUD.CustomerTaxAgent(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            CustomerTaxAgent row = rows[0];
            // A differing SysRowVersion throws a separate exception, so a copy read before another
            // write cannot overwrite that write.
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
