/*
 * Reads, creates, edits and deletes PlotOwnershipByRelatives rows, and pages PlotBuildingFinancing
 * rows. Reads go through Utils.V and the DTO mappers, and the read for one id runs the
 * PlotOwnershipByRelatives procedure. Edit and Delete call BusinessLogic.ValidateBeforePost and
 * then the private PlotOwnershipByRelativesForUpdate. That method re-reads the row, checks
 * SysRowVersion and editor permission, and returns the stored copy that Edit compares against. The
 * catch blocks rethrow with throw;, which keeps the original stack trace, so exceptions reach
 * callers unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Method PlotBuildingFinancing
        /// <summary>
        /// where must pass IsFilterCondition. It is then appended directly after ALL(order,
        /// pageNumber, pageSize), so it must supply its own leading space or keyword.
        /// </summary>
        public static async Task<List<PlotBuildingFinancing>> PlotBuildingFinancing(string order, int pageNumber, int pageSize, string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            List<PlotBuildingFinancing> lineas;

            try
            {
                SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotBuildingFinancing.ALL(order, pageNumber, pageSize) + where);
                lineas = DTO.PlotBuildingFinancing(rd);
            }
            catch (Exception ex)
            {
                throw;
            }

            return lineas;
        }
        #endregion
        #region Method PlotOwnershipByRelatives
        /// <summary>
        /// Always asks ALL for page 1 with 25 rows and an empty first argument.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives()
        {
            List<PlotOwnershipByRelatives> lineas;

            try
            {
                string where, order;
                int pageNumber, pageSize;
                where = "";
                order = "";
                pageNumber = 1;
                pageSize = 25;

                SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnershipByRelatives.ALL(order, pageNumber, pageSize));
                lineas = DTO.PlotOwnershipByRelatives(rd);


            }
            catch (Exception ex)
            {
                throw;
            }

            return lineas;
        }

        /// <summary>
        /// Runs the PlotOwnershipByRelatives procedure with the id formatted in the invariant
        /// culture.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelatives(int entryID)
        {
            List<PlotOwnershipByRelatives> lineas;

            try
            {
                string sql;

                sql = "Exec PlotOwnershipByRelatives " + entryID.ToString(CultureInfo.InvariantCulture);

                SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.V(sql);
                lineas = DTO.PlotOwnershipByRelatives(rd);
            }
            catch { throw; }

            return lineas;
        }
        #endregion
        #region Method PlotOwnershipByRelativesForUpdate
        /// <summary>
        /// Returns the stored row only when exactly one exists and its SysRowVersion matches the
        /// record's. When UpdatedBy and CreatedBy are both set and differ, further checks decide
        /// whether the update may go ahead.
        /// </summary>
        private static async Task<PlotOwnershipByRelatives> PlotOwnershipByRelativesForUpdate(PlotOwnershipByRelatives record)
        {
            List<PlotOwnershipByRelatives> lineas = await CRUD.PlotOwnershipByRelatives(record.EntryID);
            if (lineas == null || lineas.Count != 1) throw new Exception("Record not found.");

            PlotOwnershipByRelatives oldRecord = lineas[0];
            if (oldRecord.SysRowVersion != record.SysRowVersion) throw new Exception("The record has been modified by another user.");

            if (record.UpdatedBy.HasValue && oldRecord.CreatedBy.HasValue && oldRecord.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // The fragment starts with " and ", and if it yields any Config row for the
                // updater with IsDeleted=0, the method returns early.
                List<Config> config = await DTO.Config(" and UserFK=" + record.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                if (config != null && config.Count > 0) return oldRecord;

                // Runs UserDataGet with the session user id, the quoted session id, the creator id
                // and two literal 1 values. A missing session value becomes NULL.
                List<UserData> users = await DTO.UserData("Exec UserDataGet " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', " + oldRecord.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // UserCanEdit is called with the updater id and then the creator id. An empty
                    // result or "0" refuses the change.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select dbo.UserCanEdit(" + record.UpdatedBy.Value.ToString() + ", " + oldRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to modify this record.");
                    }
                }
            }

            return oldRecord;
        }
        #endregion
        #region Method PlotOwnershipByRelativesCreate
        /// <summary>
        /// Validates, then builds four strings side by side. field_params holds column names,
        /// field_values holds values and field_sets holds "column=value" pairs. Despite its name,
        /// field_names holds " and column=value" key conditions, for PlotOwnershipChangeFK and
        /// PlotFK only.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelativesCreate(PlotOwnershipByRelatives newRecord)
        {
            List<PlotOwnershipByRelatives> lineas;

            try
            {
                await BusinessLogic.ValidateBeforePost(newRecord, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
                //Create the record

                //Prepare the insert DB command
                string field_params = "", field_names = "", s = "", field_values = "", field_sets = "";

                //You must insert a value for each non allow null field

                s = ErpWeb.Services.MyCode.Utils.valNull(newRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
                field_names += " and PlotOwnershipChangeFK=" + s;
                field_values += ", " + s;
                field_params += ", PlotOwnershipChangeFK";
                field_sets += ", PlotOwnershipChangeFK=" + s;

                s = ErpWeb.Services.MyCode.Utils.valNull(newRecord.PlotFK.ToString(CultureInfo.InvariantCulture), true);
                field_names += " and PlotFK=" + s;
                field_values += ", " + s;
                field_params += ", PlotFK";
                field_sets += ", PlotFK=" + s;

                s = ErpWeb.Services.MyCode.Utils.valNull(newRecord.Owner.ToString(CultureInfo.InvariantCulture), true);
                field_values += ", " + s;
                field_params += ", Owner";
                field_sets += ", Owner=" + s;

                s = ErpWeb.Services.MyCode.Utils.valNull(newRecord.Notes);
                field_values += ", " + s;
                field_params += ", Notes";
                field_sets += ", Notes=" + s;

                s = ErpWeb.Services.MyCode.Utils.valNull(newRecord.CreatedBy.ToString(), true);
                field_values += ", " + s;
                field_params += ", CreatedBy";
                field_sets += ", CreatedBy=" + s;

                s = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(newRecord.CreatedOn));
                field_values += ", " + s;
                field_params += ", CreatedOn";
                field_sets += ", CreatedOn=" + s;

                s = "NULL";
                field_values += ", " + s;
                field_params += ", UpdatedBy";
                field_sets += ", UpdatedBy=" + s;

                s = "NULL";
                field_values += ", " + s;
                field_params += ", UpdatedOn";
                field_sets += ", UpdatedOn=" + s;

                // IsDeleted starts as 0, after UpdatedBy and UpdatedOn set to NULL. The insert
                // below cuts the leading ", " with Substring(2) and the leading " and " with
                // Substring(5), leaving a key such as "PlotOwnershipChangeFK=3 and PlotFK=9".
                s = "0";
                field_values += ", " + s;
                field_params += ", IsDeleted";
                field_sets += ", IsDeleted=" + s;
                //End of field_params

                SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.I("tbPlotOwnershipByRelatives", field_params.Substring(2), field_values.Substring(2), field_sets.Substring(2), field_names.Substring(5).Replace(", ", ","));
                lineas = DTO.PlotOwnershipByRelatives(rd);



            }
            catch
            {
                throw;
            }

            return lineas;

        }
        #endregion
        #region Method PlotOwnershipByRelativesEdit
        /// <summary>
        /// Sends only the fields that changed. sql holds the key "EntryID=&lt;id&gt;", and
        /// sql_params collects a "column=value" pair for each field whose valNull text differs from
        /// the stored row's. CreatedBy and CreatedOn are never compared or sent.
        /// </summary>
        public static async Task<List<PlotOwnershipByRelatives>> PlotOwnershipByRelativesEdit(PlotOwnershipByRelatives newRecord)
        {
            List<PlotOwnershipByRelatives> lineas;

            try
            {
                await BusinessLogic.ValidateBeforePost(newRecord, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
                string sql, sql_params;
                string newValue, oldValue;

                sql_params = "";
                sql = "";
                newValue = "";
                oldValue = "";
                // Throws if the row is missing, changed since load, or not editable by this user;
                // otherwise it supplies the old values for the comparisons below.
                PlotOwnershipByRelatives oldRecord = await CRUD.PlotOwnershipByRelativesForUpdate(newRecord);
                //Prepare the update DB command
                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);

                sql += ", EntryID=" + newValue;
                //Insert only the modified fields

                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) sql_params = sql_params + ", PlotOwnershipChangeFK=" + newValue;
                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.PlotFK.ToString(CultureInfo.InvariantCulture), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldRecord.PlotFK.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) sql_params = sql_params + ", PlotFK=" + newValue;
                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.Owner.ToString(CultureInfo.InvariantCulture), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldRecord.Owner.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) sql_params = sql_params + ", Owner=" + newValue;
                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.Notes);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldRecord.Notes);
                if (newValue != oldValue) sql_params = sql_params + ", Notes=" + newValue;
                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.UpdatedBy.ToString(), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
                if (newValue != oldValue) sql_params = sql_params + ", UpdatedBy=" + newValue;
                newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(newRecord.UpdatedOn));
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldRecord.UpdatedOn));
                if (newValue != oldValue) sql_params = sql_params + ", UpdatedOn=" + newValue;
                newValue = ErpWeb.Services.MyCode.Utils.valNull(newRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (newValue != oldValue) sql_params = sql_params + ", IsDeleted=" + newValue;
                // When nothing differs, no update is issued and the caller receives null, not an
                // empty list. Otherwise Utils.K gets the table, the changed pairs and the key with
                // ", " collapsed to ",".
                if (sql_params == "") return null; //No changes in the record.

                //Execute the UPDATE
                SqlDataReader rd = await ErpWeb.Services.MyCode.Utils.K("tbPlotOwnershipByRelatives", sql_params.Substring(2), sql.Substring(2).Replace(", ", ","));
                lineas = DTO.PlotOwnershipByRelatives(rd);


            }
            catch
            {
                throw;
            }

            return lineas;

        }
        #endregion
        #region Method PlotOwnershipByRelativesDelete
        /// <summary>
        /// Runs the same validation and permission check as Edit, then passes "EntryID=&lt;id&gt;"
        /// to Utils.M and returns its int result.
        /// </summary>
        public static async Task<int> PlotOwnershipByRelativesDelete(PlotOwnershipByRelatives record)
        {
            int filas;

            try
            {
                await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
                string sql, id;
                sql = "";
                id = "";
                PlotOwnershipByRelatives oldRecord = await CRUD.PlotOwnershipByRelativesForUpdate(record);
                id = record.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(id)) id = "NULL";
                sql = sql + ", EntryID=" + id;

                filas = await ErpWeb.Services.MyCode.Utils.M("tbPlotOwnershipByRelatives", sql.Substring(2).Replace(", ", ","));


            }
            catch
            {
                throw;
            }

            return filas;

        }
        #endregion
    }
}
