/*
 * Builds SQL text to read MergeRequestOthers rows under several filter combinations, and to
 * create, edit and delete WhtDeduction records. Each read overload composes a query string, runs
 * it through Utils.V and returns the list that DTO.MergeRequestOthers builds from the reader. Each
 * WhtDeduction writer first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction.
 * It then builds separator-prefixed column and value fragments, trims the leading separator with
 * Substring, and passes the fragments to Utils.I, Utils.K or Utils.M. Edit and delete load the
 * stored row through GetWhtDeduction first, and edit sends only the columns whose formatted value
 * differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Filters only on TransactionTypeFK. Because p is an int formatted with the invariant
        /// culture, the text inserted into the query can hold only digits and a leading minus sign.
        /// </summary>
        public static async Task<List<MergeRequestOthers>> MergeRequestOthersCombined(int p)
        {            
            SqlDataReader rsTemp = await Utils.V($"SELECT * FROM dbo.[MergeRequestOthers] WHERE TransactionTypeFK = {p.ToString(CultureInfo.InvariantCulture)}");
            
            return DTO.MergeRequestOthers(rsTemp);
        }

        /// <summary>
        /// Each argument is either the word "all" in any letter case, which drops that filter, or
        /// text that int.TryParse accepts, which adds an equality condition on the matching column.
        /// </summary>
        public static async Task<List<MergeRequestOthers>> MergeRequestOthersCombined(String departmentFK, String createdBy, String formIDs)
        {
            // ToLower is called on each argument, so a null argument throws NullReferenceException
            // before any query is built.
            if (departmentFK.ToLower() != "all" && !int.TryParse(departmentFK, out int tempInt))
            {
                // Each argument has its own code: departmentFK fails with [5], createdBy with [6]
                // and formIDs with [4].
                throw new Exception("Error [5].");
            }

            if (createdBy.ToLower() != "all" && !int.TryParse(createdBy, out tempInt))
            {
                throw new Exception("Error [6].");
            }

            if (formIDs.ToLower() != "all" && !int.TryParse(formIDs, out tempInt))
            {
                throw new Exception("Error [4].");
            }

            // "WHERE 1 = 1" lets every optional clause start with AND. For example, departmentFK
            // "12", createdBy "ALL" and formIDs "3" give "... WHERE 1 = 1 AND departmentFK = 12
            // AND TransactionTypeFK = 3".
            SqlDataReader rsTemp = await Utils.V($"SELECT * FROM MergeRequestOthers WHERE 1 = 1" + (departmentFK.ToLower() != "all" ? $" AND departmentFK = {departmentFK}" : "") + (createdBy.ToLower() != "all" ? $" AND createdBy = {createdBy}" : "") + (formIDs.ToLower() != "all" ? $" AND TransactionTypeFK = {formIDs}" : ""));

            return DTO.MergeRequestOthers(rsTemp);
        }

        public static async Task<List<MergeRequestOthers>> MergeRequestOthersCombined(String userID, int formFK, int subFormFK)
        {
            // The whole query text comes from MergeRequestOthers.ALL for this user, form and
            // subform, with nothing appended here.
            SqlDataReader rsTemp = await Utils.V(ErpWeb.Services.Models.MergeRequestOthers.ALL(userID, formFK, subFormFK));

            return DTO.MergeRequestOthers(rsTemp);
        }

        public static async Task<List<MergeRequestOthers>> MergeRequestOthersCombined(String userID, String filterValue, int filterID, int formFK, int subFormFK)
        {
            // filterValue has each single quote doubled before it is placed between two fragments
            // from A.OTWB.B. A null filterValue becomes an empty string in the concatenation, and
            // filterID is appended last in invariant form.
            SqlDataReader rsTemp = await Utils.V(ErpWeb.Services.Models.MergeRequestOthers.ALL(userID, formFK, subFormFK) + global::A.OTWB.B(1493668) + filterValue?.Replace("'", "''") + global::A.OTWB.B(1493675) + filterID.ToString(CultureInfo.InvariantCulture));

            return DTO.MergeRequestOthers(rsTemp);
        }

        public static async Task<List<MergeRequestOthers>> MergeRequestOthersCombined(String userID, int formFK, int subFormFK, String condition)
        {
            // The condition is appended verbatim after the ALL query, but only once
            // IsFilterCondition accepts it; otherwise nothing is queried.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader rsTemp = await Utils.V(ErpWeb.Services.Models.MergeRequestOthers.ALL(userID, formFK, subFormFK) + condition);

            return DTO.MergeRequestOthers(rsTemp);
        }

        public static async Task<List<WhtDeduction>> WhtDeductionCreate(WhtDeduction p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            // entries collects the column list, values the matching SQL values, updates the
            // column=value pairs and keys a condition. Every piece is added with a leading
            // separator, so the first one can be cut off before the call at the end.
            var entries = "";
            var keys = "";
            var valTmp = "";
            var values = "";
            var updates = "";

            // Only TaxPayer, StateOfResidence, CurrencyFK and DateDeducted add to keys; the
            // columns from CreatedBy onward feed entries, values and updates only.
            valTmp = Utils.valNull(p.TaxPayer.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(2410338) + valTmp;
            values = values + ", " + valTmp;
            entries = entries + ", [TaxPayer]";
            updates = updates + ", [TaxPayer]=" + valTmp;

            valTmp = Utils.valNull(p.StateOfResidence.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(2410419) + valTmp;
            values = values + ", " + valTmp;
            entries = entries + ", [StateOfResidence]";
            updates = updates + ", [StateOfResidence]=" + valTmp;

            valTmp = Utils.valNull(p.CurrencyFK.ToString(), true);
            keys = keys + global::A.OTWB.B(1852210) + valTmp;
            values = values + ", " + valTmp;
            entries = entries + ", [CurrencyFK]";
            updates = updates + ", [CurrencyFK]=" + valTmp;

            valTmp = Utils.valNull(Utils.ToDateString(p.DateDeducted));
            keys = keys + global::A.OTWB.B(2410548) + valTmp;
            values = values + ", " + valTmp;
            entries = entries + ", [DateDeducted]";
            updates = updates + ", [DateDeducted]=" + valTmp;

            // The CreatedBy and CreatedOn pairs in updates take their prefix from A.OTWB.B instead
            // of a literal like the other columns.
            valTmp = Utils.valNull(p.CreatedBy.ToString(), true);
            values = values + ", " + valTmp;
            entries = entries + ", [CreatedBy]";
            updates = updates + global::A.OTWB.B(1492308) + valTmp;

            valTmp = Utils.valNull(Utils.ToDateString(p.CreatedOn));
            values = values + ", " + valTmp;
            entries = entries + ", [CreatedOn]";
            updates = updates + global::A.OTWB.B(1492360) + valTmp;

            // UpdatedBy, UpdatedOn and IsDeleted get fixed values from A.OTWB.B rather than values
            // from p, so whatever the caller set on those properties is not written on create.
            valTmp = global::A.OTWB.B(1525);
            values = values + ", " + valTmp;
            entries = entries + global::A.OTWB.B(1492389);
            updates = updates + ", [UpdatedBy]=" + valTmp;

            valTmp = global::A.OTWB.B(1525);
            values = values + ", " + valTmp;
            entries = entries + global::A.OTWB.B(1492441);
            updates = updates + ", [UpdatedOn]=" + valTmp;

            valTmp = global::A.OTWB.B(1534);
            values = values + ", " + valTmp;
            entries = entries + global::A.OTWB.B(1492493);
            updates = updates + ", [IsDeleted]=" + valTmp;

            valTmp = Utils.valNull(p.Reference);
            values = values + ", " + valTmp;
            entries = entries + ", [Reference]";
            updates = updates + ", [Reference]=" + valTmp;

            valTmp = Utils.valNull(p.Notes);
            values = values + ", " + valTmp;
            entries = entries + ", [Notes]";
            updates = updates + ", [Notes]=" + valTmp;

            // Substring(2) removes the leading ", " from entries, values and updates. keys is cut
            // at five characters instead, and the two A.OTWB.B strings are then swapped inside it
            // before all five arguments go to Utils.I.
            SqlDataReader s1 = await Utils.I(global::A.OTWB.B(2410653), entries.Substring(2), values.Substring(2), updates.Substring(2), keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WhtDeduction(s1);
        }

        // The record as stored now
        private static async Task<WhtDeduction> GetWhtDeduction(WhtDeduction currentValue)
        {
            // EntryID is passed as a SqlParameter rather than spliced into the text. When no row
            // matches, null is returned instead of an empty list.
            List<WhtDeduction> rows = DTO.WhtDeduction(await Utils.V("SELECT * FROM [dbo].[tbWhtDeduction] WHERE [EntryID] = @EntryID", new SqlParameter("@EntryID", currentValue.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        public static async Task<List<WhtDeduction>> WhtDeductionEdit(WhtDeduction currentValue)
        {
            await BusinessLogic.ValidateBeforePost(currentValue, Utils.CrudAction.Edit);

            string changedValues = "";
            string entryID = "";
            string newValue = "";
            string oldValue = "";

            // previousValue supplies the stored value of every column compared below.
            WhtDeduction previousValue = await GetWhtDeduction(currentValue);

            // entryID is the key fragment for the WHERE side; it is kept apart from changedValues
            // so the key is never treated as a changed column.
            newValue = Utils.valNull(currentValue.EntryID.ToString(CultureInfo.InvariantCulture), true);
            entryID = entryID + ", [EntryID]=" + newValue;

            // Both sides are formatted the same way before comparison, so only the final SQL text
            // decides whether a column counts as changed. For example, if only Notes goes from "a"
            // to "b", changedValues ends up as ", [Notes]=" followed by valNull's text for "b".
            newValue = Utils.valNull(currentValue.TaxPayer.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(previousValue.TaxPayer.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changedValues = changedValues + ", [TaxPayer]=" + newValue;

            newValue = Utils.valNull(currentValue.StateOfResidence.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(previousValue.StateOfResidence.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changedValues = changedValues + ", [StateOfResidence]=" + newValue;

            newValue = Utils.valNull(currentValue.CurrencyFK.ToString(), true);
            oldValue = Utils.valNull(previousValue.CurrencyFK.ToString(), true);
            if (newValue != oldValue) changedValues = changedValues + ", [CurrencyFK]=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(currentValue.DateDeducted));
            oldValue = Utils.valNull(Utils.ToDateString(previousValue.DateDeducted));
            if (newValue != oldValue) changedValues = changedValues + ", [DateDeducted]=" + newValue;

            // CreatedBy and CreatedOn are not compared, so an edit never rewrites them.
            newValue = Utils.valNull(currentValue.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(previousValue.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changedValues = changedValues + ", [UpdatedBy]=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(currentValue.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(previousValue.UpdatedOn));
            if (newValue != oldValue) changedValues = changedValues + ", [UpdatedOn]=" + newValue;

            newValue = Utils.valNull(currentValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(previousValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changedValues = changedValues + ", [IsDeleted]=" + newValue;

            newValue = Utils.valNull(currentValue.Reference);
            oldValue = Utils.valNull(previousValue.Reference);
            if (newValue != oldValue) changedValues = changedValues + ", [Reference]=" + newValue;

            newValue = Utils.valNull(currentValue.Notes);
            oldValue = Utils.valNull(previousValue.Notes);
            if (newValue != oldValue) changedValues = changedValues + ", [Notes]=" + newValue;

            // When no column differs, null is returned and no statement is sent.
            if (changedValues == "")
            {
                return null;
            }
            else
            {
                // Utils.K receives the table string, the changed pairs without their leading ", "
                // and the key pair with the two A.OTWB.B strings swapped.
                SqlDataReader s1 = await Utils.K(global::A.OTWB.B(2410653), changedValues.Substring(2), entryID.Substring(2).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.WhtDeduction(s1);
            }
        }

        public static async Task<int> WhtDeductionDelete(WhtDeduction currentValue)
        {
            await BusinessLogic.ValidateBeforePost(currentValue, Utils.CrudAction.Delete);

            string changedValues = "";
            string entryID = "";

            WhtDeduction previousValue = await GetWhtDeduction(currentValue);

            // An int's ToString is never empty, so the EntryID digits are what normally reach the
            // condition.
            entryID = currentValue.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = global::A.OTWB.B(1525);
            }
            changedValues = changedValues + ", [EntryID]=" + entryID;

            // Utils.M receives only the EntryID condition; its int result is returned unchanged.
            int r = await Utils.M(global::A.OTWB.B(2410653), changedValues.Substring(2).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return r;
        }
    }
}
