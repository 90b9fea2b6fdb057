/*
 * Reads hospital visits and creates and updates their attachments, all as more members of the
 * partial CRUD class. Reads build query text for Utils.V and map the reader through
 * DTO.HospitalVisits. GetExistingForUpdate applies to visits the same stored-row, row-version and
 * cross-user checks as the hospital manager path. Attachment create puts every column into
 * parallel column, value, update and where lists and passes them to Utils.I. Attachment update
 * compares the entity with the row from FindHospitalVisitsAttachment and sends only changed
 * columns plus a key condition to Utils.I.
 */
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the stored visit by EntryID and returns it, throwing on a missing or duplicate
        /// row, a SysRowVersion mismatch, or a failed cross-user permission check.
        /// </summary>
        public static async Task<HospitalVisits> GetExistingForUpdate(HospitalVisits entity)
        {
            List<HospitalVisits> existingList = await CRUD.GetHospitalVisitsByKey(entity.EntryID);
            if (existingList == null || existingList.Count != 1)
                throw new Exception(OTWB.B(1492669));
            HospitalVisits existing = existingList[0];
            if (!(existing.SysRowVersion == entity.SysRowVersion))
                throw new Exception(OTWB.B(1492740));
            if (entity.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + entity.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (configs != null && configs.Count > 0)
                    return existing;
                List<UserData> creators = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    System.Data.DataTable permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + entity.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null or empty permission table throws here just as the OTWB.B(1534) value
                    // does, which matches the defaulting used in CheckBeforePost.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }
            return existing;
        }

        public static async Task<List<HospitalVisits>> GetHospitalVisits()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalVisits.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HospitalVisits(reader);
        }

        public static async Task<List<HospitalVisits>> GetHospitalVisitsByKey(int key)
        {
            // Formats the key with the invariant culture, so the query holds plain digits.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2683804) + key.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalVisits(reader);
        }

        /// <summary>
        /// Each argument is either the sentinel text, compared case-insensitively, or must parse.
        /// The two keys must be integers and visitDate a date under the current culture's
        /// DateTime.TryParse rules. The original strings are spliced into the query, not the parsed
        /// values.
        /// </summary>
        public static async Task<List<HospitalVisits>> GetHospitalVisitsFiltered(string firstKey, string secondKey, string visitDate)
        {
            if (firstKey.ToLower() != OTWB.B(1525) && !int.TryParse(firstKey, out int _))
                throw new Exception(OTWB.B(2683919));
            if (secondKey.ToLower() != OTWB.B(1525) && !int.TryParse(secondKey, out int _))
                throw new Exception(OTWB.B(1679582));
            if (visitDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(visitDate, out DateTime _))
                throw new Exception(OTWB.B(2684000));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2684095) + firstKey + OTWB.B(1679102) + secondKey + OTWB.B(2683528) + visitDate);
            return DTO.HospitalVisits(reader);
        }

        public static async Task<List<HospitalVisits>> GetHospitalVisitsPage(string search, int page, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalVisits.ALL(search, page, pageSize));
            return DTO.HospitalVisits(reader);
        }

        /// <summary>
        /// field must pass IsColumnName, and value is an integer formatted invariantly. It is
        /// appended with the same two fragments that HospitalManagerPageSorted uses for its column
        /// and direction.
        /// </summary>
        public static async Task<List<HospitalVisits>> GetHospitalVisitsPageByField(string search, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalVisits.ALL(search, page, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalVisits(reader);
        }

        public static async Task<List<HospitalVisits>> GetHospitalVisitsPageWithFilter(string search, int page, int pageSize, string filter)
        {
            // filter is appended raw after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.HospitalVisits.ALL(search, page, pageSize) + filter);
            return DTO.HospitalVisits(reader);
        }

        /// <summary>
        /// Builds an insert-or-update request column by column. Each column adds its name to
        /// columns, its value to values (after OTWB.B(2226)) and a name-plus-value fragment to
        /// updates. Because columns and values are positional, both must be appended in the same
        /// order.
        /// </summary>
        public static async Task<List<HospitalVisitsAttachment>> CreateHospitalVisitsAttachment(HospitalVisitsAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string updates = "";
            // Numeric and nullable values go through valNull with true, and text goes through
            // valNull alone, matching how the update paths format the same fields.
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.HospitalVisitsFK.ToString(CultureInfo.InvariantCulture), true);
            // Only HospitalVisitsFK and Filename go into whereClause, so those two values form the
            // match condition that Utils.I receives.
            whereClause = whereClause + OTWB.B(2684216) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2684265);
            updates = updates + OTWB.B(2684302) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.Filename);
            whereClause = whereClause + OTWB.B(1510186) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510219);
            updates = updates + OTWB.B(1510240) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.FileSize.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510267);
            updates = updates + OTWB.B(1510288) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.MimeType);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510315);
            updates = updates + OTWB.B(1510336) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.Notes);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1493949);
            updates = updates + OTWB.B(1493964) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.AttachmentType.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1510363);
            updates = updates + OTWB.B(1510396) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            updates = updates + OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            updates = updates + OTWB.B(1492360) + value;
            // The last three columns take fixed values rather than entity fields, so a new
            // attachment always starts with the same settings there, whatever the caller sent.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            updates = updates + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            updates = updates + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            updates = updates + OTWB.B(1492516) + value;
            // Substring(2) trims the start of the column, value and update lists, and Substring(5)
            // plus Replace trims the where condition, each removing characters from its list's
            // first fragment.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2684345), columns.Substring(2), values.Substring(2), updates.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.HospitalVisitsAttachment(reader);
        }

        /// <summary>
        /// Sends only the columns whose raw property differs from the stored record, along with a
        /// key condition and the entity's EntryID.
        /// </summary>
        public static async Task<List<HospitalVisitsAttachment>> UpdateHospitalVisitsAttachment(HospitalVisitsAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Update);
            string updates = "";
            string values = "";
            // Throws when the record is missing, when the row version differs, or when the
            // cross-user lock applies.
            HospitalVisitsAttachment existing = await CRUD.FindHospitalVisitsAttachment(entity);
            if (existing != null)
            {
                // Each value is formatted first but used only when the raw properties differ under
                // C#'s != operator. This differs from the text comparison that
                // UpdateHospitalManager makes.
                string value = ErpWeb.Services.MyCode.Utils.valNull(entity.HospitalVisitsFK.ToString(CultureInfo.InvariantCulture), true);
                if (entity.HospitalVisitsFK != existing.HospitalVisitsFK)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(2684302) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(entity.Filename);
                if (entity.Filename != existing.Filename)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1510240) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(entity.FileSize.ToString(), true);
                if (entity.FileSize != existing.FileSize)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1510288) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(entity.MimeType);
                if (entity.MimeType != existing.MimeType)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1510336) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(entity.Notes);
                if (entity.Notes != existing.Notes)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1493964) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(entity.AttachmentType.ToString(), true);
                if (entity.AttachmentType != existing.AttachmentType)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1510396) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
                if (entity.CreatedBy != existing.CreatedBy)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1492308) + value;
                }
                value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
                if (entity.CreatedOn != existing.CreatedOn)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1492360) + value;
                }
                // A change in DeletedBy, DeletedOn or IsDeleted writes a fixed value, not the
                // entity's own value, using the same fragments as the last three columns in
                // CreateHospitalVisitsAttachment.
                value = OTWB.B(1525);
                if (entity.DeletedBy != existing.DeletedBy)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1492412) + value;
                }
                value = OTWB.B(1525);
                if (entity.DeletedOn != existing.DeletedOn)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1492464) + value;
                }
                value = OTWB.B(1534);
                if (entity.IsDeleted != existing.IsDeleted)
                {
                    values = values + OTWB.B(2226) + value;
                    updates = updates + OTWB.B(1492516) + value;
                }
            }
            // When the versions are equal, the version part is empty and the condition is just the
            // key fragment plus EntryID. When they differ, the entity's SysRowVersion is wrapped
            // between two fragments ahead of the key.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2684359), updates.Substring(2), values.Substring(2), (!(entity.SysRowVersion != existing.SysRowVersion) ? "" : (OTWB.B(2684221) + ErpWeb.Services.MyCode.Utils.valNull(entity.SysRowVersion.ToString(System.Globalization.CultureInfo.InvariantCulture), true) + OTWB.B(2684262))) + OTWB.B(2684376) + ErpWeb.Services.MyCode.Utils.valNull(entity.EntryID.ToString(), true), entity.EntryID);
            return DTO.HospitalVisitsAttachment(reader);
        }
    }
}
