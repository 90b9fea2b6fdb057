/*
 * Reads DrivingLicenseAttachment rows and creates, updates and deletes
 * DrivingLicenseAttachmentType rows by assembling SQL text as strings. Each read builds its query
 * text, usually from the model's ALL base query plus caller text, runs it through Utils.V and maps
 * the reader with the matching DTO method. Each write first awaits
 * BusinessLogic.ValidateBeforePost, then builds column, value, assignment and match strings for
 * Utils.I, K or M. Update and delete first load the stored row by EntryID through
 * GetStoredDrivingLicenseAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DrivingLicenseAttachment>> GetDrivingLicenseAttachment(string id, string rowGuid)
        {
            SqlDataReader reader;

            // The literal "null", in any letter case, skips the integer check and goes into the
            // exec text unchanged; "42" passes, and "4x" throws.
            if (id.ToLower() != "null")
                if (!int.TryParse(id, out _))
                    throw new System.Exception("Invalid Id");
            // As with id, "null" passes unchecked; any other rowGuid must be at most 250
            // characters.
            if (rowGuid.ToLower() != "null")
                if (rowGuid.Length > 250)
                    throw new System.Exception("Invalid RowGuid");
            // id is inserted into the text as it is, while rowGuid goes through
            // Utils.SingleQuotesExceptNull, so id must already be digits or the word null.
            reader = await Utils.V("exec spDrivingLicenseAttachment 'all'," + id + "," + Utils.SingleQuotesExceptNull(rowGuid));
            return DTO.DrivingLicenseAttachment(reader);
        }

        public static async Task<List<DrivingLicenseAttachment>> GetDrivingLicenseAttachmentRowFull(string context, int parameter1, int parameter2)
        {
            SqlDataReader reader;

            reader = await Utils.V(Models.DrivingLicenseAttachment.ALL(context, parameter1, parameter2));
            return DTO.DrivingLicenseAttachment(reader);
        }

        public static async Task<List<DrivingLicenseAttachment>> GetDrivingLicenseAttachmentColumnFilter(string context, int parameter1, int parameter2, string filter)
        {
            // The filter is appended straight after the base query with no separator, so it must
            // carry its own leading space and keyword.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader;

            reader = await Utils.V(Models.DrivingLicenseAttachment.ALL(context, parameter1, parameter2) + filter);
            return DTO.DrivingLicenseAttachment(reader);
        }

        public static async Task<List<DrivingLicenseAttachment>> GetDrivingLicenseAttachmentPagedFilter(string context, string condition, int offset, int parameter1, int parameter2)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader;

            // With condition "IsDeleted=0" and offset 20 the tail becomes " Where IsDeleted=0
            // Offset 20 ROWS"; the invariant culture keeps the number as plain digits.
            reader = await Utils.V(Models.DrivingLicenseAttachment.ALL(context, parameter1, parameter2) + " Where " + condition + " Offset " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS");
            return DTO.DrivingLicenseAttachment(reader);
        }

        public static async Task<List<DrivingLicenseAttachment>> GetDrivingLicenseAttachmentPagedSearch(string context, int parameter1, int parameter2, string search)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            SqlDataReader reader;

            // search is appended raw, exactly as filter is in the column-filter variant.
            reader = await Utils.V(Models.DrivingLicenseAttachment.ALL(context, parameter1, parameter2) + search);
            return DTO.DrivingLicenseAttachment(reader);
        }

        public static async Task<List<DrivingLicenseAttachmentType>> CreateDrivingLicenseAttachmentType(DrivingLicenseAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // Every piece added to columns, values and assignments starts with a comma, and every
            // piece of parameters with " AND ". The Substring calls at the end strip the first
            // separator.
            string columns = "", parameters = "", value = "", values = "", assignments = "";
            SqlDataReader reader;

            value = Utils.valNull(item.VehicleInspectionAttachmentTypeName);
            // Only the name goes into parameters, so the match condition passed to Utils.I tests
            // the name alone.
            parameters = parameters + " AND VehicleInspectionAttachmentTypeName = " + value;
            values = values + "," + value;
            columns += ",VehicleInspectionAttachmentTypeName";
            assignments = assignments + ",VehicleInspectionAttachmentTypeName=" + value;
            value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + value;
            columns += ",IsRequired";
            assignments = assignments + ",IsRequired=" + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns += ",CreatedBy";
            assignments = assignments + ",CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + "," + value;
            columns += ",CreatedOn";
            assignments = assignments + ",CreatedOn=" + value;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the item holds; the assignments carry the same fixed values.
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedBy";
            assignments = assignments + ",UpdatedBy=" + value;
            value = "null";
            values = values + "," + value;
            columns += ",UpdatedOn";
            assignments = assignments + ",UpdatedOn=" + value;
            value = "0";
            values = values + "," + value;
            columns += ",IsDeleted";
            assignments = assignments + ",IsDeleted=" + value;
            // Substring(1) drops the leading comma and Substring(5) drops the leading " AND ",
            // leaving "VehicleInspectionAttachmentTypeName = " plus the formatted value. Any ",'"
            // in that condition becomes ",N'".
            reader = await Utils.I("DrivingLicenseAttachmentType", columns.Substring(1), values.Substring(1), assignments.Substring(1), parameters.Substring(5).Replace(",'", ",N'"));
            return DTO.DrivingLicenseAttachmentType(reader);
        }

        /// <summary>
        /// Returns the first row that Fetch finds, or null when Fetch returns null or an empty
        /// list.
        /// </summary>
        private static async Task<DrivingLicenseAttachmentType> GetStoredDrivingLicenseAttachmentType(DrivingLicenseAttachmentType item)
        {
            List<DrivingLicenseAttachmentType> found;

            string condition = "Where EntryID=" + item.EntryID.ToString(CultureInfo.InvariantCulture);

            found = await Models.DrivingLicenseAttachmentType.Fetch(condition);
            if (found == null || found.Count == 0)
                return null;
            else
                return found[0];
        }

        public static async Task<List<DrivingLicenseAttachmentType>> UpdateDrivingLicenseAttachmentType(DrivingLicenseAttachmentType item)
        {
            // Each field is formatted with the same valNull call on both the new and the stored
            // side. A column is added to assignments only when the formatted texts differ, and
            // CreatedBy and CreatedOn are never sent.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            DrivingLicenseAttachmentType stored;
            string assignments = "", parameters = "", newValue = "", oldValue = "";
            SqlDataReader reader;

            stored = await GetStoredDrivingLicenseAttachmentType(item);
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            parameters = parameters + " AND EntryID = " + newValue;
            newValue = Utils.valNull(item.VehicleInspectionAttachmentTypeName);
            oldValue = Utils.valNull(stored.VehicleInspectionAttachmentTypeName);
            if (newValue != oldValue) assignments = assignments + ",VehicleInspectionAttachmentTypeName=" + newValue;
            newValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(stored.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + ",IsRequired=" + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(stored.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + ",UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(stored.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + ",UpdatedOn=" + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(stored.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + ",IsDeleted=" + newValue;
            // When no field differs, the method returns null without calling the database.
            if (assignments == "")
                return null;
            // EntryID is the only term in the match condition, so for EntryID 7 Utils.K receives
            // "EntryID = 7".
            reader = await Utils.K("DrivingLicenseAttachmentType", assignments.Substring(1), parameters.Substring(5).Replace(",'", ",N'"));
            return DTO.DrivingLicenseAttachmentType(reader);
        }

        public static async Task<int> DeleteDrivingLicenseAttachmentType(DrivingLicenseAttachmentType item)
        {
            DrivingLicenseAttachmentType stored;
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string parameters = "", value = "";
            stored = await GetStoredDrivingLicenseAttachmentType(item);
            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            parameters = parameters + " AND EntryID = " + value;
            // The int that Utils.M returns is passed back to the caller as it is.
            return await Utils.M("DrivingLicenseAttachmentType", parameters.Substring(5).Replace(",'", ",N'"));
        }
    }
}
