/*
 * Reads contract-related DataChangeRequestUpdate rows and writes JobProfessionalFees rows. Every
 * method builds SQL text by concatenation and maps the returned SqlDataReader through a DTO
 * converter. Several read methods check their string inputs before splicing them in, using
 * IsColumnName, IsFilterCondition, integer parsing or a length limit. Add and Update each call
 * BusinessLogic.ValidateBeforePost before any SQL is built, so a validation failure throws with
 * nothing sent. Add assembles four parallel fragments for Utils.I. Update sends one batch that
 * sets the editable columns and then selects the row back by Id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Filters Contracts1_view in the database named by Utils.InformionDatabaseName. The key is
        /// formatted with the invariant culture, so 42 gives "where ContractFK =42".
        /// </summary>
        public static async Task<List<DataChangeRequestUpdate>> ByContractFK(int ContractFK)
        {
            SqlDataReader dr = (await(Utils.V("SELECT * FROM " + Utils.InformionDatabaseName + ".dbo.Contracts1_view where ContractFK =" + ContractFK.ToString(CultureInfo.InvariantCulture)))); return DTO.DataChangeRequestUpdate(dr);
        }
        /// <summary>
        /// Each argument is either the literal text null, matched case-insensitively, which becomes
        /// an IS NULL test, or a value compared with "=". The defaults of "0" filter on zero keys
        /// rather than skipping the filter. For example, ("5", "NULL", "Sales") yields
        /// "ContractTypeFK=5 And CompanyFK IS NULL And DepartmentFK=" followed by
        /// SingleQuotesExceptNull("Sales").
        /// </summary>
        public static async Task<List<DataChangeRequestUpdate>> ByContractTypeFK(string ContractTypeFK = "0", string CompanyFK = "0", string DepartmentFK = "0")
        {
            // Both key arguments must parse as int because they are spliced into the SQL unquoted;
            // otherwise a plain Exception is thrown and no query runs.
            if (ContractTypeFK.ToLower() != "null" &&!int.TryParse(ContractTypeFK, out var x)) { throw new Exception("Invalid ContractTypeFK value"); }
            if (CompanyFK.ToLower() != "null" && !int.TryParse(CompanyFK, out var y)) { throw new Exception("Invalid CompanyFK value"); }
            // DepartmentFK is not parsed as a number. It is only capped at 250 characters and
            // later passed through SingleQuotesExceptNull.
            if (DepartmentFK.ToLower() != "null" && DepartmentFK.Length > 250) { throw new Exception("Invalid DepartmentFK value"); }
            SqlDataReader dr = (await(Utils.V("SELECT * FROM " + Utils.InformionDatabaseName + ".dbo.Contracts1_view where ContractTypeFK" + (ContractTypeFK.ToLower() == "null" ? " IS NULL" : "=" + ContractTypeFK) + " And CompanyFK" + (CompanyFK.ToLower() == "null" ? " IS NULL" : "=" + CompanyFK) + " And DepartmentFK" + (DepartmentFK.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(DepartmentFK))))); return DTO.DataChangeRequestUpdate(dr);
        }
        /// <summary>
        /// Runs the base select from DataChangeRequestUpdate.ALL for the given version, company and
        /// user, with no extra filter.
        /// </summary>
        public static async Task<List<DataChangeRequestUpdate>> SelectAllInVersion(string ProfessionalFeesVersionInObject, int OfflineCompanyId, int OfflineUserId)
        {
            SqlDataReader dr = (await(Utils.V(Models.DataChangeRequestUpdate.ALL(ProfessionalFeesVersionInObject, OfflineCompanyId, OfflineUserId))));return DTO.DataChangeRequestUpdate(dr);
        }
        public static async Task<List<DataChangeRequestUpdate>> SelectAllInVersion(string ProfessionalFeesVersionInObject, string FieldName, int FieldValue, int OfflineCompanyId, int OfflineUserId)
        {
            // FieldName is spliced in as an unquoted column, so it must pass IsColumnName first.
            // FieldValue is an int, so the appended text always looks like " Where Status=3".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = (await(Utils.V(Models.DataChangeRequestUpdate.ALL(ProfessionalFeesVersionInObject, OfflineCompanyId, OfflineUserId) + " Where " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture))));return DTO.DataChangeRequestUpdate(dr);
        }
        public static async Task<List<DataChangeRequestUpdate>> SelectAllInVersion(string ProfessionalFeesVersionInObject, int OfflineCompanyId, int OfflineUserId,string whereClause)
        {
            // whereClause is appended directly after the ALL text with no added space or keyword.
            // The caller must therefore supply its own leading " Where ...", and the clause must
            // pass IsFilterCondition.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader dr = (await(Utils.V(Models.DataChangeRequestUpdate.ALL(ProfessionalFeesVersionInObject, OfflineCompanyId, OfflineUserId) + whereClause)));return DTO.DataChangeRequestUpdate(dr);
        }
        public static async Task<List<JobProfessionalFees>> Add(JobProfessionalFees Professional)
        {
            // Validation runs before any fragment is built, so if it throws nothing reaches the
            // database.
            await(Models.BusinessLogic.ValidateBeforePost(Professional, Utils.CrudAction.Create));
            // Four fragments grow in step. strFields holds ", col", strValues holds ",value" and
            // strSets holds ", col=value". PostString holds " AND col = value", but only for
            // JobFK, ServiceProvider, ServiceTypeFK, CurrencyFK, TransDate, CostAllocation and
            // ItemCount.
            string strFields = "";
            string strValues = "";
            string tmpValue;
            string PostString = "";
            string strSets = "";
            tmpValue = Utils.valNull((Professional.JobFK).ToString(CultureInfo.InvariantCulture), true);
            PostString += " AND JobFK = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", JobFK";
            strSets += ", JobFK=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ServiceProvider).ToString(CultureInfo.InvariantCulture), true);
            PostString += " AND ServiceProvider = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", ServiceProvider";
            strSets += ", ServiceProvider=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ServiceTypeFK).ToString(CultureInfo.InvariantCulture), true);
            PostString += " AND ServiceTypeFK = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", ServiceTypeFK";
            strSets += ", ServiceTypeFK=" + tmpValue;
            tmpValue = Utils.valNull((Professional.TeamSize).ToString(CultureInfo.InvariantCulture), true);
            strValues += "," + tmpValue;
            strFields += ", TeamSize";
            strSets += ", TeamSize=" + tmpValue;
            // TurnOver and BillingRate use ?. with ?? "", so a missing value reaches valNull as an
            // empty string instead of throwing on ToString.
            tmpValue = Utils.valNull((Professional.TurnOver)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strValues += "," + tmpValue;
            strFields += ", TurnOver";
            strSets += ", TurnOver=" + tmpValue;
            tmpValue = Utils.valNull((Professional.BillingRate)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strValues += "," + tmpValue;
            strFields += ", BillingRate";
            strSets += ", BillingRate=" + tmpValue;
            tmpValue = Utils.valNull((Professional.BillingFrequencyFK).ToString(), true);
            strValues += "," + tmpValue;
            strFields += ", BillingFrequencyFK";
            strSets += ", BillingFrequencyFK=" + tmpValue;
            tmpValue = Utils.valNull((Professional.Amount).ToString(CultureInfo.InvariantCulture), true);
            strValues += "," + tmpValue;
            strFields += ", Amount";
            strSets += ", Amount=" + tmpValue;
            tmpValue = Utils.valNull((Professional.CurrencyFK).ToString(), true);
            PostString += " AND CurrencyFK = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", CurrencyFK";
            strSets += ", CurrencyFK=" + tmpValue;
            tmpValue = Utils.valNull(Utils.ToDateString(Professional.TransDate));
            PostString += " AND TransDate = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", TransDate";
            strSets += ", TransDate=" + tmpValue;
            tmpValue = Utils.valNull(Professional.Reference);
            strValues += "," + tmpValue;
            strFields += ", Reference";
            strSets += ", Reference=" + tmpValue;
            tmpValue = Utils.valNull(Professional.Notes);
            strValues += "," + tmpValue;
            strFields += ", Notes";
            strSets += ", Notes=" + tmpValue;
            tmpValue = Utils.valNull((Professional.CostAllocation).ToString(), true);
            PostString += " AND CostAllocation = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", CostAllocation";
            strSets += ", CostAllocation=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ItemCount).ToString(), true);
            PostString += " AND ItemCount = " + tmpValue;
            strValues += "," + tmpValue;
            strFields += ", ItemCount";
            strSets += ", ItemCount=" + tmpValue;
            tmpValue = Utils.valNull((Professional.CreatedBy).ToString(), true);
            strValues += "," + tmpValue;
            strFields += ", CreatedBy";
            strSets += ", CreatedBy=" + tmpValue;
            tmpValue = Utils.valNull(Utils.ToDateString(Professional.CreatedOn));
            strValues += "," + tmpValue;
            strFields += ", CreatedOn";
            strSets += ", CreatedOn=" + tmpValue;
            // ModifiedBy, ModifiedOn and Guid are written as literal null text on insert, whatever
            // the object holds.
            tmpValue = "null";
            strValues += "," + tmpValue;
            strFields += ", ModifiedBy";
            strSets += ", ModifiedBy=" + tmpValue;
            tmpValue = "null";
            strValues += "," + tmpValue;
            strFields += ", ModifiedOn";
            strSets += ", ModifiedOn=" + tmpValue;
            tmpValue = "Null";
            strValues += "," + tmpValue;
            strFields += ", Guid";
            strSets += ", Guid=" + tmpValue;
            // Each fragment loses its leading separator: Substring(2) drops ", ", Substring(1)
            // drops "," and Substring(5) drops " AND ". For example, " AND JobFK = 12 AND
            // ServiceProvider = 3 ..." becomes "JobFK = 12 AND ServiceProvider = 3 ...". Any
            // quoted 'Null' in that condition is then turned into bare Null.
            SqlDataReader dr = (await(Utils.I("JobProfessionalFees", strFields.Substring(2), strValues.Substring(1), strSets.Substring(2), PostString.Substring(5).Replace("'Null'", "Null"))));
            return DTO.JobProfessionalFees(dr);
        }
        /// <summary>
        /// Every editable column is written on each call, whether or not it changed. CreatedBy and
        /// CreatedOn are not in the SET list, so they keep their stored values.
        /// </summary>
        public static async Task<List<JobProfessionalFees>> Update(JobProfessionalFees Professional)
        {
            await(Models.BusinessLogic.ValidateBeforePost(Professional, Utils.CrudAction.Update));
            string strSets = "";
            string tmpValue;
            tmpValue = Utils.valNull((Professional.JobFK).ToString(CultureInfo.InvariantCulture), true);
            strSets += ", JobFK=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ServiceProvider).ToString(CultureInfo.InvariantCulture), true);
            strSets += ", ServiceProvider=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ServiceTypeFK).ToString(CultureInfo.InvariantCulture), true);

            strSets += ", ServiceTypeFK=" + tmpValue;
            tmpValue = Utils.valNull((Professional.TeamSize).ToString(CultureInfo.InvariantCulture), true);
            strSets += ", TeamSize=" + tmpValue;
            tmpValue = Utils.valNull((Professional.TurnOver).ToString());
            strSets += ", TurnOver=" + tmpValue;
            tmpValue = Utils.valNull((Professional.BillingRate).ToString());
            strSets += ", BillingRate=" + tmpValue;
            tmpValue = Utils.valNull((Professional.BillingFrequencyFK).ToString());
            strSets += ", BillingFrequencyFK=" + tmpValue;
            tmpValue = Utils.valNull((Professional.Amount).ToString(CultureInfo.InvariantCulture), true);
            strSets += ", Amount=" + tmpValue;
            tmpValue = Utils.valNull((Professional.CurrencyFK).ToString(), true);
            strSets += ", CurrencyFK=" + tmpValue;
            tmpValue = Utils.valNull(Utils.ToDateString(Professional.TransDate));
            strSets += ", TransDate=" + tmpValue;
            tmpValue = Utils.valNull(Professional.Reference);
            strSets += ", Reference=" + tmpValue;
            tmpValue = Utils.valNull(Professional.Notes);
            strSets += ", Notes=" + tmpValue;
            tmpValue = Utils.valNull((Professional.CostAllocation).ToString(), true);
            strSets += ", CostAllocation=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ItemCount).ToString(), true);
            strSets += ", ItemCount=" + tmpValue;
            tmpValue = Utils.valNull((Professional.ModifiedBy).ToString(), true);
            strSets += ", ModifiedBy=" + tmpValue;
            tmpValue = Utils.valNull(Utils.ToDateString(Professional.ModifiedOn));
            strSets += ", ModifiedOn=" + tmpValue;
            // Id is the only key, and this same text is reused for both statements in the batch.
            string where = " Where Id=" + Professional.Id.ToString();
            // The batch updates the base table and then selects from JobProfessionalFees_view with
            // the same Id. The reader handed to DTO therefore carries the row as the view shows it
            // after the update. strSets.Substring(2) drops the leading ", ".
            SqlDataReader dr = (await(Utils.I(InformionDatabaseName, "Update [JobProfessionalFees] Set " + strSets.Substring(2) + "" + where + ";Select * From [JobProfessionalFees_view] " + where)));
            return DTO.JobProfessionalFees(dr);
        }
    }
}
