/*
 * Reads HealthInsuranceBenefit rows and creates, deletes and edits HealthInsurancePlan rows.
 * Benefit reads send either an EXEC of dbo.HealthInsuranceBenefit_Select or the text from
 * Models.HealthInsuranceBenefit.ALL, optionally extended, through Utils.V, then map the reader
 * with DTO.HealthInsuranceBenefit. Each plan write first calls BusinessLogic.ValidateBeforePost
 * with its own CrudAction. Delete and edit then await CRUD.HealthInsurancePlan on the incoming
 * plan before calling Utils.M or Utils.K, and edit uses that result as the old values. Create
 * builds column, value, assignment and filter strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region HealthInsurancePlan

        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit(int pEntryID)
        {
            // Single-argument form of the procedure; the id is written in invariant-culture form.
            SqlDataReader dr = await Utils.V(@"EXEC dbo.HealthInsuranceBenefit_Select " + pEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsuranceBenefit(dr);
        }

        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit(string pGroupFK, string pHealthInsuranceTypeFK, string pEffectiveDate)
        {
            // Each argument may be the word null in any letter case, or must parse: both keys as
            // int, the date through DateTime.TryParse with the current culture. "NULL" passes and
            // "abc" throws. The parsed values are discarded; the original strings are sent.
            if (pGroupFK.ToLower() != "null" && !int.TryParse(pGroupFK, out int n))
            { throw new Exception("Invalid input"); }
            if (pHealthInsuranceTypeFK.ToLower() != "null" && !int.TryParse(pHealthInsuranceTypeFK, out n))
            { throw new Exception("Invalid input"); }
            if (pEffectiveDate.ToLower() != "null" && !DateTime.TryParse(pEffectiveDate, out DateTime dtmValue))
            { throw new Exception("Invalid input"); }
            // The two keys go in unquoted, while the date goes through
            // Utils.SingleQuotesExceptNull. For example, "5", "null" and a date give "EXEC
            // dbo.HealthInsuranceBenefit_Select 5, null, " followed by the processed date.
            SqlDataReader dr = await Utils.V(@"EXEC dbo.HealthInsuranceBenefit_Select " + pGroupFK + ", " + pHealthInsuranceTypeFK + ", " + Utils.SingleQuotesExceptNull(pEffectiveDate));
            return DTO.HealthInsuranceBenefit(dr);
        }

        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit(string pGroupFK, int pHealthInsuranceTypeFK, int pCurrentPayrollNumber)
        {
            // pGroupFK is passed to ALL without the null-or-int check used by the string overload
            // above.
            SqlDataReader dr = await Utils.V(Models.HealthInsuranceBenefit.ALL(pGroupFK, pHealthInsuranceTypeFK, pCurrentPayrollNumber));
            return DTO.HealthInsuranceBenefit(dr);
        }

        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit_OrderBy(string pGroupFK, string pOrderBy, int pOrderByColumn, int pHealthInsuranceTypeFK, int pCurrentPayrollNumber)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            // pOrderBy must pass IsFilterCondition, and the column number becomes a second sort
            // key. For example, "Name" and 2 give "ORDER BY Name, 2".
            SqlDataReader dr = await Utils.V(Models.HealthInsuranceBenefit.ALL(pGroupFK, pHealthInsuranceTypeFK, pCurrentPayrollNumber) + @"ORDER BY " + pOrderBy + @", " + pOrderByColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsuranceBenefit(dr);
        }

        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit_WHERE(string pGroupFK, int pHealthInsuranceTypeFK, int pCurrentPayrollNumber, string pWhereClause)
        {
            if (!IsFilterCondition(pWhereClause)) throw new Exception("Invalid filter");
            // The clause is appended directly after the ALL text, with no keyword added here.
            SqlDataReader dr = await Utils.V(Models.HealthInsuranceBenefit.ALL(pGroupFK, pHealthInsuranceTypeFK, pCurrentPayrollNumber) + pWhereClause);
            return DTO.HealthInsuranceBenefit(dr);
        }

        public static async Task<List<HealthInsurancePlan>> CreateHealthInsurancePlan(HealthInsurancePlan pHealthInsurancePlan)
        {
            await BusinessLogic.ValidateBeforePost(pHealthInsurancePlan, Utils.CrudAction.Create);
            // Columns and Values are comma-led lists and Columns2 holds assignments. Values2
            // collects " AND col = value" terms only for InsuranceCompany and
            // HealthInsuranceTypeFK, the pair used to match an existing plan.
            string Columns = "", Columns2 = "";
            string Values = "", Values2 = "";
            string NewValue = "";
            NewValue = Utils.valNull(pHealthInsurancePlan.InsuranceCompany.ToString(CultureInfo.InvariantCulture), true);
            Values2 = Values2 + @" AND InsuranceCompany = " + NewValue;
            Values = Values + "," + NewValue;
            Columns += ",InsuranceCompany";
            Columns2 = Columns2 + @",InsuranceCompany=" + NewValue;

            NewValue = Utils.valNull(pHealthInsurancePlan.HealthInsuranceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Values2 = Values2 + @" AND HealthInsuranceTypeFK = " + NewValue;
            Values = Values + "," + NewValue;
            Columns += ",HealthInsuranceTypeFK";
            Columns2 = Columns2 + @",HealthInsuranceTypeFK=" + NewValue;

            NewValue = Utils.valNull(pHealthInsurancePlan.CreatedBy.ToString(), true);
            Values = Values + "," + NewValue;
            Columns += ",CreatedBy";
            Columns2 = Columns2 + @",CreatedBy=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pHealthInsurancePlan.CreatedOn));
            Values = Values + "," + NewValue;
            Columns += ",CreatedOn";
            Columns2 = Columns2 + @",CreatedOn=" + NewValue;

            // UpdatedBy, UpdatedOn and IsDeleted get fixed values on create; the plan's own values
            // for them are not read.
            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedBy";
            Columns2 = Columns2 + @",UpdatedBy=" + NewValue;

            NewValue = "null";
            Values = Values + "," + NewValue;
            Columns += ",UpdatedOn";
            Columns2 = Columns2 + @",UpdatedOn=" + NewValue;

            NewValue = "'false'";
            Values = Values + "," + NewValue;
            Columns += ",IsDeleted";
            Columns2 = Columns2 + @",IsDeleted=" + NewValue;
            // Substring(1) drops the leading comma and Values2.Substring(5) drops the leading "
            // AND ". So " AND InsuranceCompany = 3 AND HealthInsuranceTypeFK = 7" becomes
            // "InsuranceCompany = 3 AND HealthInsuranceTypeFK = 7". Every comma in that filter is
            // then turned into a semicolon.
            SqlDataReader dr = await Utils.I(@"HealthInsurancePlan", Columns.Substring(1), Values.Substring(1), Columns2.Substring(1), Values2.Substring(5).Replace(@",", @";"));
            return DTO.HealthInsurancePlan(dr);
        }

        public static async Task<int> DeleteHealthInsurancePlan(HealthInsurancePlan pHealthInsurancePlan)
        {
            await BusinessLogic.ValidateBeforePost(pHealthInsurancePlan, Utils.CrudAction.Delete);
            string Columns = "";
            HealthInsurancePlan NewDataObject;
            // The lookup is awaited first, so if it throws, Utils.M is never called.
            NewDataObject = await CRUD.HealthInsurancePlan(pHealthInsurancePlan);
            string NewEntryID = pHealthInsurancePlan.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(NewEntryID)) { NewEntryID = "null"; }
            Columns = Columns + @",EntryID=" + NewEntryID;
            int i;
            // Columns holds only ",EntryID=<id>", so Utils.M receives "EntryID=42" for id 42. Its
            // int result is returned unchanged.
            i = await Utils.M(@"HealthInsurancePlan", Columns.Substring(1).Replace(@",", @";"));
            return i;
        }

        public static async Task<List<HealthInsurancePlan>> EditHealthInsurancePlan(HealthInsurancePlan pHealthInsurancePlan)
        {
            await BusinessLogic.ValidateBeforePost(pHealthInsurancePlan, Utils.CrudAction.Edit);
            string Columns = "";
            string Values = "";
            string NewValue = "", OldValue = "";
            HealthInsurancePlan NewDataObject;
            // NewDataObject supplies the old values that each field is compared against below.
            NewDataObject = await CRUD.HealthInsurancePlan(pHealthInsurancePlan);
            // Columns carries only the EntryID key that Utils.K uses to locate the row.
            Columns = Columns + @",EntryID=" + Utils.valNull(pHealthInsurancePlan.EntryID.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(pHealthInsurancePlan.InsuranceCompany.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(NewDataObject.InsuranceCompany.ToString(CultureInfo.InvariantCulture), true);
            // A field is added only when its valNull-formatted new and old strings differ. For
            // example, InsuranceCompany 3 against a stored 3 adds nothing.
            if (NewValue != OldValue) Values = Values + @",InsuranceCompany=" + NewValue;

            NewValue = Utils.valNull(pHealthInsurancePlan.HealthInsuranceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(NewDataObject.HealthInsuranceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Values = Values + @",HealthInsuranceTypeFK=" + NewValue;

            NewValue = Utils.valNull(pHealthInsurancePlan.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(NewDataObject.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Values = Values + @",UpdatedBy=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(pHealthInsurancePlan.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(NewDataObject.UpdatedOn));
            if (NewValue != OldValue) Values = Values + @",UpdatedOn=" + NewValue;

            NewValue = Utils.valNull(pHealthInsurancePlan.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(NewDataObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Values = Values + @",IsDeleted=" + NewValue;

            // When nothing changed, the method returns null without calling Utils.K, so callers
            // must expect null as well as a list.
            if (Values == "") { return null; }
            SqlDataReader dr;
            // Values loses its leading comma and goes in as the assignment list; the key string
            // has its commas turned into semicolons.
            dr = await Utils.K(@"HealthInsurancePlan", Values.Substring(1), Columns.Substring(1).Replace(@",", @";"));
            return DTO.HealthInsurancePlan(dr);
        }
        #endregion HealthInsurancePlan
    }
}
