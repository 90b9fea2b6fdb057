/*
 * Reads capital allotment payment rows by key, by several column filters or through the paged ALL
 * query, and inserts, updates and deletes deployment payroll approval rows. Every read wraps the
 * reader from MyCode.Utils.V in a using block, so it is disposed once
 * DTO.CacCapitalAllotmentPayment has turned it into a list. The writes await
 * BusinessLogic.ValidateBeforePost, build comma-prefixed lists and a key condition, strip the
 * leading separators and call Utils.I, Utils.K or Utils.M. Update and Delete first await
 * CRUD.CheckConcurrency, and Update sends only changed columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CacCapitalAllotmentPayment>> CacCapitalAllotmentPayment(int id)
        {
            List<CacCapitalAllotmentPayment> L;
            // The id is formatted with the invariant culture, so only its digits and sign enter
            // the query.
            using (var R = await MyCode.Utils.V("SELECT * FROM CacCapitalAllotmentPayment WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture)))
                L = DTO.CacCapitalAllotmentPayment(R);
            return L;
        }
        /// <summary>
        /// Each argument is either the word null in any case, which becomes an IS NULL test, or
        /// text that must parse as an integer or a date. The checked text itself, not the parsed
        /// value, is put into the query.
        /// </summary>
        public static async Task<List<CacCapitalAllotmentPayment>> ByCapitalFKDateStatusFK(string capitalFK, string date, string statusFK)
        {
            if (capitalFK.ToLower() != "null" && !int.TryParse(capitalFK, out int parsed))
                throw new Exception("The capital key was not properly specified.");
            if (date.ToLower() != "null" && !DateTime.TryParse(date, out DateTime parsedDate))
                throw new Exception("The date was not properly specified.");
            if (statusFK.ToLower() != "null" && !int.TryParse(statusFK, out parsed))
                throw new Exception("The status key was not properly specified.");

            List<CacCapitalAllotmentPayment> L;
            // Example: "5", "null" and "2" give WHERE CapitalFK=5 AND Date IS NULL AND StatusFK=2;
            // a date argument is placed in single quotes as given.
            using (var R = await MyCode.Utils.V("SELECT * FROM CacCapitalAllotmentPayment WHERE CapitalFK" + (capitalFK.ToLower() == "null" ? " IS NULL" : "=" + capitalFK) + " AND Date" + (date.ToLower() == "null" ? " IS NULL" : "='" + date + "'") + " AND StatusFK" + (statusFK.ToLower() == "null" ? " IS NULL" : "=" + statusFK)))
                L = DTO.CacCapitalAllotmentPayment(R);
            return L;
        }
        public static async Task<List<CacCapitalAllotmentPayment>> ByLowerLimitUpperLimitRatePayMonthPayYear(string monthFK, int lowerLimit, int upperLimit)
        {
            List<CacCapitalAllotmentPayment> L;
            // monthFK, lowerLimit and upperLimit are passed to ALL as its text argument and its
            // two integer arguments, and no extra condition is added.
            using (var R = await MyCode.Utils.V(Models.CacCapitalAllotmentPayment.ALL(monthFK, lowerLimit, upperLimit)))
                L = DTO.CacCapitalAllotmentPayment(R);
            return L;
        }
        public static async Task<List<CacCapitalAllotmentPayment>> ByPayMonthPayYear(string code, string monthFK, int yearFK, int lowerLimit, int upperLimit)
        {
            // Any monthFK that is not an integer becomes NULL rather than an error; "03" becomes
            // 3, and "abc" gives MonthFK=NULL.
            string month = int.TryParse(monthFK, NumberStyles.Integer, CultureInfo.InvariantCulture, out int monthValue)
                ? monthValue.ToString(CultureInfo.InvariantCulture)
                : "NULL";
            List<CacCapitalAllotmentPayment> L;
            using (var R = await MyCode.Utils.V(Models.CacCapitalAllotmentPayment.ALL(code, lowerLimit, upperLimit) + " AND MonthFK=" + month + " AND YearFK=" + yearFK.ToString(CultureInfo.InvariantCulture)))
                L = DTO.CacCapitalAllotmentPayment(R);
            return L;
        }
        /// <summary>
        /// F is appended verbatim after the ALL text, so it must pass IsFilterCondition or the call
        /// throws before the query runs. Returning inside the using still disposes the reader after
        /// the list is built.
        /// </summary>
        public static async Task<List<CacCapitalAllotmentPayment>> WDB(string monthFK, int CapFk = 0, int stsFK = 0, string F = "")
        {
            if (!IsFilterCondition(F)) throw new Exception("Invalid filter");
            using (var R = await MyCode.Utils.V(Models.CacCapitalAllotmentPayment.ALL(monthFK, CapFk, stsFK) + F))
                return DTO.CacCapitalAllotmentPayment(R);
        }
        public static async Task<List<DeploymentPayrollApproval>> Insert(DeploymentPayrollApproval O)
        {
            // Validation comes first, so a rejected record builds no SQL.
            await BusinessLogic.ValidateBeforePost(O, MyCode.Utils.CrudAction.Create);
            // columns, values and parameters grow in step with a leading comma per column. where
            // gains an AND clause for DeploymentFK and PayRollProcessFK, the two columns of the
            // key condition.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string parameters = "";
            value = MyCode.Utils.valNull(O.DeploymentFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND DeploymentFK=" + value;
            values = values + "," + value;
            columns += ",DeploymentFK";
            parameters = parameters + ",@DeploymentFK=" + value;
            value = MyCode.Utils.valNull(O.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND PayRollProcessFK=" + value;
            values = values + "," + value;
            columns += ",PayRollProcessFK";
            parameters = parameters + ",@PayRollProcessFK=" + value;
            // IsApproved and the columns after it add nothing to where.
            value = MyCode.Utils.valNull(O.IsApproved.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + value;
            columns += ",IsApproved";
            parameters = parameters + ",@IsApproved=" + value;
            value = MyCode.Utils.valNull(O.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += ",CreatedBy";
            parameters = parameters + ",@CreatedBy=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(O.CreatedOn));
            values = values + "," + value;
            columns += ",CreatedOn";
            parameters = parameters + ",@CreatedOn=" + value;
            // On insert UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
            // whatever the record holds.
            value = "NULL";
            values = values + "," + value;
            columns += ",UpdatedBy";
            parameters = parameters + ",@UpdatedBy=" + value;
            value = "NULL";
            values = values + "," + value;
            columns += ",UpdatedOn";
            parameters = parameters + ",@UpdatedOn=" + value;
            value = "0";
            values = values + "," + value;
            columns += ",IsDeleted";
            parameters = parameters + ",@IsDeleted=" + value;
            // Substring(1) strips each list's leading comma and Substring(5) strips the leading "
            // AND ", so the condition starts with DeploymentFK=.
            using (var reader = await MyCode.Utils.I("DeploymentPayrollApproval",
                columns.Substring(1), values.Substring(1), parameters.Substring(1), where.Substring(5).Replace("NULL =", "")))
                return DTO.DeploymentPayrollApproval(reader);
        }
        public static async Task<List<DeploymentPayrollApproval>> Update(DeploymentPayrollApproval O)
        {
            await BusinessLogic.ValidateBeforePost(O, MyCode.Utils.CrudAction.Edit);
            string value = "";
            string where = "";
            string oldValue = "";
            string sets = "";
            // The record returned here is the stored copy that every new value is compared
            // against; an exception from the call stops the update.
            DeploymentPayrollApproval old = await CRUD.CheckConcurrency(O);

            // Substring(7) later removes the seven characters ",WHERE ", so with value v the key
            // passed to Utils.K is EntryID= v.
            value = MyCode.Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += ",WHERE EntryID= " + value;

            // A column joins sets only when its formatted text differs between O and the stored
            // copy. CreatedBy and CreatedOn are never compared, so they never appear in sets.
            value = MyCode.Utils.valNull(O.DeploymentFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(old.DeploymentFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets += ",DeploymentFK=" + value;
            value = MyCode.Utils.valNull(O.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(old.PayRollProcessFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets += ",PayRollProcessFK=" + value;
            value = MyCode.Utils.valNull(O.IsApproved.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(old.IsApproved.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets += ",IsApproved=" + value;
            value = MyCode.Utils.valNull(O.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (value != oldValue) sets += ",UpdatedBy=" + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(O.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.UpdatedOn));
            if (value != oldValue) sets += ",UpdatedOn=" + value;
            value = MyCode.Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets += ",IsDeleted=" + value;

            // When no column changed, Utils.K is not called and the method returns null.
            if(string.IsNullOrEmpty(sets))return null;

            using (var reader = await MyCode.Utils.K("DeploymentPayrollApproval",
                sets.Substring(1), where.Substring(7)))
                return DTO.DeploymentPayrollApproval(reader);
        }
        public static async Task<int> Delete(DeploymentPayrollApproval O)
        {
            await BusinessLogic.ValidateBeforePost(O, MyCode.Utils.CrudAction.Delete);
            string value = "";
            string where = "";
            // The result is dropped, but awaiting the call means any exception it raises stops the
            // delete before Utils.M runs.
            await CRUD.CheckConcurrency(O);

            value = O.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = "NULL";
            where = where + ",WHERE EntryID= " + value;
            // The integer from Utils.M is returned unchanged.
            return await MyCode.Utils.M("DeploymentPayrollApproval",
                where.Substring(7));
        }
    }
}
