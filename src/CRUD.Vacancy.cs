/*
 * Reads Vacancy rows and creates, updates and deletes VacancyProcessing rows by assembling SQL
 * text for V, I, K or M, with results mapped through DTO. The Vacancy reads either check raw
 * arguments and build a SELECT, or append caller text to the paged query from Vacancy.ALL. The
 * VacancyProcessing writes share ReadVacancyProcessing, which fetches the stored row by a bound
 * EntryID. Create builds parallel column, value, assignment and match lists, update sends only
 * columns whose formatted value differs from the stored row, and delete keys on EntryID alone.
 * Each write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{ 
    public partial class CRUD { 

        #region Vacancy

        // Read
        // Vacancy last X
        public async Task<List<Vacancy>> Vacancy(string filter, string where, string orderby, string limit) {
            // Each of the four arguments may be the literal text null in any letter case.
            // Otherwise filter must parse as an int, where and limit as dates, and orderby must be
            // at most 150 characters. A null reference throws NullReferenceException from ToLower,
            // so callers must pass the text null instead.
            if (filter.ToLower() != "null") {
                if (!int.TryParse(filter, out _))
                    throw new Exception("Invalid argument filter");
            }
            if (where.ToLower()!="null") {
                if(!DateTime.TryParse(where, out _))
                    throw new Exception("Invalid argument where");
            }
            if (orderby.ToLower()!="null") {
                // For example a 151-character orderby throws, while one of exactly 150 passes.
                if (orderby.Length > 150)
                    throw new Exception("Invalid argument orderby");
            }
            if (limit.ToLower() != "null") {
                if(!DateTime.TryParse(limit, out _))
                    throw new Exception("Invalid argument limit");
            }
            // where sits directly between the table name and ORDER BY, so it must carry its own
            // surrounding spaces. Of the four values, only orderby is wrapped by
            // SingleQuotesExceptNull.
            var sqlDataReader = await V($@"SELECT {filter} FROM [fin_Vacancy]{where}ORDER BY {SingleQuotesExceptNull(orderby)} LIMIT {limit}");
            return (DTO.Vacancy(sqlDataReader));
        }

        public async Task<List<Vacancy>> Vacancy(string filter, int is_deleted, int limit) {
            // The whole statement comes from Vacancy.ALL; the interpolated string adds nothing
            // around it.
            var sqlDataReader = await V($@"{Models.Vacancy.ALL(filter, is_deleted, limit)}");
            return (DTO.Vacancy(sqlDataReader));
        }

        public async Task<List<Vacancy>> GetAllWhere(string filter, string where, int is_deleted_and, int is_deleted, int limit) {
            // The text is ALL's output, then where, then an is_deleted test on is_deleted_and, so
            // where must end with a connector. For example, where " AND " with is_deleted_and 0
            // ends the text with " AND [is_deleted]=0".
            var sqlDataReader = await V($@"{Models.Vacancy.ALL(filter, is_deleted, limit)}{ where }[is_deleted]={ is_deleted_and.ToString(CultureInfo.InvariantCulture)}");
            return (DTO.Vacancy(sqlDataReader));
        }

        public async Task<List<Vacancy>> GetAllWhere98(string filter, int is_deleted, int limit, string where) {
            // This works like GetAllWhere without the extra is_deleted test; where is appended
            // exactly as given.
            var sqlDataReader = await V($@"{Models.Vacancy.ALL(filter, is_deleted, limit)}{ where }");
            return (DTO.Vacancy(sqlDataReader));
        }

        #endregion

        #region VacancyProcessing

        // Read
        // VacancyProcessing stored row of d
        public async Task<VacancyProcessing> ReadVacancyProcessing(VacancyProcessing d) {
            // EntryID is bound as @EntryID. Indexing [0] throws when the returned list is empty,
            // so update and delete both fail here for a missing row.
            return DTO.VacancyProcessing(await V("SELECT * FROM fin_VacancyProcessing WHERE [entry_id] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", d.EntryID)))[0];
        }

        // Create
        // VacancyProcessing v4 ok
        public async Task<List<VacancyProcessing>> GetAllVacancyProcessing(VacancyProcessing d) {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Create);

            // Five builders are used. fields collects the column list, values the insert values,
            // insertIntoValues the column=value pairs, and criteria an AND-joined match. Every
            // piece starts with a separator that is cut off before the call to I.
            string fields = "";
            string criteria = "";
            string values = "";
            string insertIntoValues = "";
            string valueToCheckBeforeInsert = "";

            // Numeric members use valNull(true) and dates and text the plain form. The one
            // formatted string is reused in every builder for that column, so all of them agree.
            valueToCheckBeforeInsert = d.VacancyFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            criteria += " AND [vacancy_fk] = " + valueToCheckBeforeInsert;
            fields += ", [vacancy_fk]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [vacancy_fk]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = d.VacancyProcessingActionFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            criteria += " AND [vacancy_processing_action_fk] = " + valueToCheckBeforeInsert;
            fields += ", [vacancy_processing_action_fk]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [vacancy_processing_action_fk]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = d.ActionBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            criteria += " AND [action_by] = " + valueToCheckBeforeInsert;
            fields += ", [action_by]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [action_by]=" + valueToCheckBeforeInsert;

            // date_started is the last column added to criteria. date_completed, notes and the
            // audit columns go into the insert but not into the match.
            valueToCheckBeforeInsert = d.DateStarted.ToDateString().valNull();
            criteria += " AND [date_started] = " + valueToCheckBeforeInsert;
            fields += ", [date_started]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [date_started]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = d.DateCompleted.ToDateString().valNull();
            fields += ", [date_completed]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [date_completed]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = d.Notes.valNull();
            fields += ", [notes]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [notes]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = d.CreatedBy.ToString().valNull(true);
            fields += ", [created_by]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [created_by]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = d.CreatedOn.ToDateString().valNull();
            fields += ", [created_on]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [created_on]=" + valueToCheckBeforeInsert;

            // updated_by and updated_on are always written as null on create, whatever d holds.
            valueToCheckBeforeInsert = "null";
            fields += ", [updated_by]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [updated_by]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = "null";
            fields += ", [updated_on]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [updated_on]=" + valueToCheckBeforeInsert;

            valueToCheckBeforeInsert = "1";
            fields += ", [is_deleted]";
            values += ", " + valueToCheckBeforeInsert;
            insertIntoValues += ", [is_deleted]=" + valueToCheckBeforeInsert;

            // Substring(2) drops the leading ", " from the three comma lists, and Substring(5)
            // drops the leading " AND " from criteria. For example " AND [vacancy_fk] = 7 AND ..."
            // becomes "[vacancy_fk] = 7 AND ...". The Replace acts on criteria only.
            var sqlDataReader = await I($@"fin_VacancyProcessing", fields.Substring(2), values.Substring(2), insertIntoValues.Substring(2), (criteria.Substring(5)).Replace("NULL", "1"));
            return (DTO.VacancyProcessing(sqlDataReader));
        }

        #endregion

        #region VacancyProcessing

        // Update
        // VacancyProcessing v4 ok
        public async Task<List<VacancyProcessing>> UpdateVacancyProcessing(VacancyProcessing d) {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);
            string fields = "";
            string criteria = "";
            // The stored row is read first, so a missing EntryID fails here before any SQL is
            // built.
            var oldObj = await ReadVacancyProcessing(d);
            var oldData=oldObj;oldObj=null;

            // criteria starts with ",", and Substring(1) later strips it, leaving "[EntryID]="
            // followed by the formatted id.
            string valueToCheckBeforeUpdate = d.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            criteria += ",[EntryID]=" + valueToCheckBeforeUpdate + "";
            // Each column is formatted the same way for the new and stored values and is added to
            // fields only when the two strings differ, so unchanged columns are never sent.
            string newData_Est = d.VacancyFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            string oldData_Est = oldData.VacancyFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newData_Est!=oldData_Est) fields += ", [vacancy_fk]=" + newData_Est + "";

            string newData_BillType = d.VacancyProcessingActionFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            string oldData_BillType = oldData.VacancyProcessingActionFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newData_BillType!=oldData_BillType) fields += ", [vacancy_processing_action_fk]=" + newData_BillType + "";

            string newData_Present = d.ActionBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            string oldData_Present = oldData.ActionBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newData_Present!=oldData_Present) fields += ", [action_by]=" + newData_Present + "";

            string newData_StartDate = d.DateStarted.ToDateString().valNull();
            string oldData_StartDate = oldData.DateStarted.ToDateString().valNull();
            if (newData_StartDate!=oldData_StartDate) fields += ", [date_started]=" + newData_StartDate + "";

            string newData_EndDate = d.DateCompleted.ToDateString().valNull();
            string oldData_EndDate = oldData.DateCompleted.ToDateString().valNull();
            if (newData_EndDate!=oldData_EndDate) fields += ", [date_completed]=" + newData_EndDate + "";

            string newData_Notes = d.Notes.valNull();
            string oldData_Notes = oldData.Notes.valNull();
            if (newData_Notes!=oldData_Notes) fields += ", [notes]=" + newData_Notes + "";

            string newData_UpdatedBy = d.UpdatedBy.ToString().valNull(true);
            string oldData_UpdatedBy = oldData.UpdatedBy.ToString().valNull(true);
            if (newData_UpdatedBy!=oldData_UpdatedBy) fields += ", [updated_by]=" + newData_UpdatedBy + "";

            string newData_UpdatedOn = d.UpdatedOn.ToDateString().valNull();
            string oldData_UpdatedOn = oldData.UpdatedOn.ToDateString().valNull();
            if (newData_UpdatedOn!=oldData_UpdatedOn) fields += ", [updated_on]=" + newData_UpdatedOn + "";

            string newData_IsDeleted = d.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            string oldData_IsDeleted = oldData.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newData_IsDeleted!=oldData_IsDeleted) fields += ", [is_deleted]=" + newData_IsDeleted + "";
            
            // When no column differs there is no write and the result is null, which callers must
            // allow for.
            if (fields == "") return (null);

            // Substring(2) removes the leading ", " from the assignments, and the EntryID match
            // goes in as the third argument to K.
            var sqlDataReader = await K($@"fin_VacancyProcessing", fields.Substring(2), (criteria.Substring(1)).Replace("NULL", "1"));
            return (DTO.VacancyProcessing(sqlDataReader));
        }

        #endregion

        #region VacancyProcessing

        // Delete
        // VacancyProcessing v4 ok
        public async Task<int> DeleteDataVacancyProcessing(VacancyProcessing d) {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);
            string criteria = "";
            // The stored row is read before deleting, so a missing EntryID throws here rather than
            // reaching M.
            var data = await ReadVacancyProcessing(d);
            
            string valEntryId = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valEntryId))
                valEntryId = "null";
            criteria += ",[EntryID]=" + valEntryId + "";

            // Only "[EntryID]=" plus the id, after Substring(1) removes the leading comma, reaches
            // M along with the table name.
            return (await M($@"fin_VacancyProcessing", (criteria.Substring(1)).Replace("NULL", "1")));
        }

        #endregion
    }
}
