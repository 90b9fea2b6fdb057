/*
 * Reads ComplaintType rows for a case and creates, updates and deletes DefendantCounsel rows by
 * building SQL fragments as strings. Each read takes the query text from Models.ComplaintType.ALL,
 * may append a checked suffix, runs it through Utils.V and maps the reader with DTO.ComplaintType.
 * Each write first awaits BusinessLogic.ValidateBeforePost for its CrudAction and only then builds
 * its fragments. Create passes its fragments to Utils.I, Update to Utils.K and Delete to Utils.M.
 * Update and Delete first await CRUD.DefendantCounselUpdate, and Update compares its result with
 * the incoming entity.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ComplaintType

        // select all complaints (Paged)
        public static async Task<List<ComplaintType>> ComplaintType(string CaseNumber, int skip, int take)
        {
            // The paging values go straight into ALL, so this overload adds no filter or sort
            // beyond what ALL builds.
            SqlDataReader dr = await Utils.V(Models.ComplaintType.ALL(CaseNumber, skip, take));
            return DTO.ComplaintType(dr);
        }

        // select complaints that follow the last sort value of one column
        public static async Task<List<ComplaintType>> ComplaintType(string CaseNumber, string sortname, int lastSortNum, int skip, int take)
        {
            // The column name is pasted into the query text, so anything IsColumnName rejects
            // stops here with an ArgumentException before any query runs.
            if (!IsColumnName(sortname)) throw new ArgumentException("Invalid column name.", nameof(sortname));
            // The suffix is placed right after ALL's text. For sortname "EntryID" and lastSortNum
            // 40 it reads " and EntryID > 40". The invariant culture keeps the number free of
            // culture-specific characters.
            SqlDataReader dr = await Utils.V(Models.ComplaintType.ALL(CaseNumber, skip, take) + " and " + sortname + " > " + lastSortNum.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplaintType(dr);
        }

        // select a limited number of complaints, sorted on one column
        public static async Task<List<ComplaintType>> ComplaintType(string CaseNumber, int skip, int take, string sortname)
        {
            // Unlike the overload above, this one throws a plain Exception, and it accepts
            // whatever IsFilterCondition allows, not just a column name.
            if (!IsFilterCondition(sortname)) throw new Exception("Invalid filter");
            // The checked text is appended exactly as given, with no separator added, so it must
            // carry its own leading keyword or spacing.
            SqlDataReader dr = await Utils.V(Models.ComplaintType.ALL(CaseNumber, skip, take) + sortname);
            return DTO.ComplaintType(dr);
        }
        #endregion

        #region DefendantCounsel

        #region Create

        // create
        public static async Task<List<DefendantCounsel>> Create(DefendantCounsel defendantcounsel)
        {
            // Validation runs before any string is built, so an exception here means nothing is
            // inserted.
            await BusinessLogic.ValidateBeforePost(defendantcounsel, CrudAction.Create);

            // fields collects the column list, oldvals the matching values in the same order, and
            // newvals column=value pairs, each entry with a leading ", ". vals collects a
            // condition with a leading " and ", but only from CaseDefendantFK, CounselFK and
            // DateStarted.
            string fields = "";
            string vals = "";
            string oldvals = "";
            string newvals = "";
            string val;

            val = defendantcounsel.CaseDefendantFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            vals += " and CaseDefendantFK=" + val;
            fields += ", CaseDefendantFK";
            oldvals += ", " + val;
            newvals += ", CaseDefendantFK=" + val;
            val = defendantcounsel.CounselFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            vals += " and CounselFK=" + val;
            fields += ", CounselFK";
            oldvals += ", " + val;
            newvals += ", CounselFK=" + val;
            // Dates use ToDateString and the valNull overload without the true argument, as the
            // other date columns do, while the key and flag columns pass true.
            val = defendantcounsel.DateStarted.ToDateString().valNull();
            vals += " and DateStarted=" + val;
            fields += ", DateStarted";
            oldvals += ", " + val;
            newvals += ", DateStarted=" + val;
            // From here on the values go into the column, value and pair lists but not into vals,
            // so they are not part of the condition handed to Utils.I.
            val = defendantcounsel.DateStopped.ToDateString().valNull();
            fields += ", DateStopped";
            oldvals += ", " + val;
            newvals += ", DateStopped=" + val;
            val = defendantcounsel.IsLeadCounsel.ToString(CultureInfo.InvariantCulture).valNull(true);
            fields += ", IsLeadCounsel";
            oldvals += ", " + val;
            newvals += ", IsLeadCounsel=" + val;
            val = defendantcounsel.CreatedBy.ToString().valNull(true);
            fields += ", CreatedBy";
            oldvals += ", " + val;
            newvals += ", CreatedBy=" + val;
            val = defendantcounsel.CreatedOn.ToDateString().valNull();
            fields += ", CreatedOn";
            oldvals += ", " + val;
            newvals += ", CreatedOn=" + val;
            // UpdatedBy and UpdatedOn get Constants.notApplicablevalue on insert, whatever the
            // entity holds.
            val = Constants.notApplicablevalue;
            fields += ", UpdatedBy";
            oldvals += ", " + val;
            newvals += ", UpdatedBy=" + val;
            val = Constants.notApplicablevalue;
            fields += ", UpdatedOn";
            oldvals += ", " + val;
            newvals += ", UpdatedOn=" + val;
            // IsDeleted is always inserted as "0".
            val = "0";
            fields += ", IsDeleted";
            oldvals += ", " + val;
            newvals += ", IsDeleted=" + val;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " and
            // " of the condition. For example " and CaseDefendantFK=X and CounselFK=Y" becomes
            // "CaseDefendantFK=X and CounselFK=Y". In the condition only, a quoted
            // Constants.sqlDateNowAsString has its quotes removed.
            SqlDataReader dr = await Utils.I(Models.DefendantCounsel.TABLENAME, fields.Substring(2), oldvals.Substring(2), newvals.Substring(2), vals.Substring(5).Replace("'" + Constants.sqlDateNowAsString + "'", Constants.sqlDateNowAsString));
            return DTO.DefendantCounsel(dr);
        }

        #endregion

        #region Update

        // update
        public static async Task<List<DefendantCounsel>> Update(DefendantCounsel defendantcounsel)
        {
            await BusinessLogic.ValidateBeforePost(defendantcounsel, CrudAction.Edit);

            string fields = "";
            string vals = "";
            string val;

            // The earlier state of the row comes from this call, and every column below is
            // compared against it.
            DefendantCounsel DefendantCounselPre = await CRUD.DefendantCounselUpdate(defendantcounsel);

            val = defendantcounsel.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            // vals holds only "Who=" and the EntryID, and this is the identifying text passed to
            // Utils.K.
            vals += ", Who=" + val;

            // Both sides are formatted with the same ToString and valNull steps, so the comparison
            // is between equal-shaped strings. A column is added to fields only when its formatted
            // value changed. CreatedBy and CreatedOn are not in this list, so they are never sent.
            val = defendantcounsel.CaseDefendantFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            var CaseDefendantFKPre = DefendantCounselPre.CaseDefendantFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != CaseDefendantFKPre) fields += ", CaseDefendantFK=" + val;
            val = defendantcounsel.CounselFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            var CounselFKPre = DefendantCounselPre.CounselFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != CounselFKPre) fields += ", CounselFK=" + val;
            val = defendantcounsel.DateStarted.ToDateString().valNull();
            var DateStartedPre = DefendantCounselPre.DateStarted.ToDateString().valNull();
            if (val != DateStartedPre) fields += ", DateStarted=" + val;
            val = defendantcounsel.DateStopped.ToDateString().valNull();
            var DateStoppedPre = DefendantCounselPre.DateStopped.ToDateString().valNull();
            if (val != DateStoppedPre) fields += ", DateStopped=" + val;
            val = defendantcounsel.IsLeadCounsel.ToString(CultureInfo.InvariantCulture).valNull(true);
            var IsLeadCounselPre = DefendantCounselPre.IsLeadCounsel.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != IsLeadCounselPre) fields += ", IsLeadCounsel=" + val;
            val = defendantcounsel.UpdatedBy.ToString().valNull(true);
            var UpdatedByPre = DefendantCounselPre.UpdatedBy.ToString().valNull(true);
            if (val != UpdatedByPre) fields += ", UpdatedBy=" + val;
            val = defendantcounsel.UpdatedOn.ToDateString().valNull();
            var UpdatedOnPre = DefendantCounselPre.UpdatedOn.ToDateString().valNull();
            if (val != UpdatedOnPre) fields += ", UpdatedOn=" + val;
            val = defendantcounsel.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            var IsDeletedPre = DefendantCounselPre.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != IsDeletedPre) fields += ", IsDeleted=" + val;

            // no changes
            if(fields == "")
                return null;

            // Substring(2) removes the leading ", " from both strings before they reach Utils.K.
            SqlDataReader dr = await Utils.K(Models.DefendantCounsel.TABLENAME, fields.Substring(2), vals.Substring(2).Replace("'" + Constants.sqlDateNowAsString + "'", Constants.sqlDateNowAsString));
            return DTO.DefendantCounsel(dr);
        }

        #endregion

        #region Delete

        // delete
        public static async Task<int> Delete(DefendantCounsel defendantcounsel)
        {
            await BusinessLogic.ValidateBeforePost(defendantcounsel, CrudAction.Delete);

            string vals = "";
            string val;

            // The call is awaited before the delete, so any exception it raises stops the delete.
            DefendantCounsel defendantcounselPre = await CRUD.DefendantCounselUpdate(defendantcounsel);

            // An empty EntryID string falls back to Constants.notApplicablevalue, so "Who=" always
            // has a value.
            val = defendantcounsel.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = Constants.notApplicablevalue; vals += ", Who=" + val;

            // The count returned by Utils.M is passed back unchanged.
            int rowsAffected = await Utils.M(Models.DefendantCounsel.TABLENAME, vals.Substring(2).Replace("'" + Constants.sqlDateNowAsString + "'", Constants.sqlDateNowAsString));
            return rowsAffected;
        }

        #endregion

        #endregion

    }
}
