/*
 * Reads QualificationAttachmentType rows through one overloaded method. Each overload builds query
 * text, runs it with Utils.V and turns the returned SqlDataReader into a list through
 * DTO.QualificationAttachmentType. ValidateRowVersion re-reads a row by EntryID, demands a
 * matching SysRowVersion, and runs an extra permission check when the updater is not the creator.
 * DeleteQualificationAttachmentType calls BusinessLogic.ValidateBeforePost, then
 * ValidateRowVersion, then Utils.M with a condition on the entry id. InsertQualificationType
 * builds parallel column, value, assignment and condition strings field by field and hands them to
 * Utils.I.
 */
using ErpWeb.Services.MyCode;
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
        /// <summary>
        /// Returns the default first page: an empty filter text with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault passed to QualificationAttachmentType.ALL.
        /// </summary>
        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QualificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.QualificationAttachmentType(reader);
        }

        /// <summary>
        /// Appends ft, wrapped by SingleQuotesExceptNull, after a fixed query prefix, so the filter
        /// value becomes part of the query text itself.
        /// </summary>
        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType(string ft)
        {
            // Text longer than 150 characters is rejected unless its lower-case form equals the
            // compared constant. A 150-character value passes, and a 151-character one throws.
            if (ft.ToLower() != A.OTWB.B(1525) && ft.Length > 150) throw (new Exception(A.OTWB.B(2821058)));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2821216) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ft));
            return DTO.QualificationAttachmentType(reader);
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so the appended digits don't depend on
        /// the thread's culture settings.
        /// </summary>
        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType(int entryID)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(2820963) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.QualificationAttachmentType(reader);
        }

        /// <summary>
        /// Paged listing: the caller's filter text, page number and page size go straight into ALL.
        /// </summary>
        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType(string filterText, int pageNo, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QualificationAttachmentType.ALL(filterText, pageNo, pageSize));
            return DTO.QualificationAttachmentType(reader);
        }

        /// <summary>
        /// IsFilterCondition must accept filterSQLWhereClause, or "Invalid filter" is thrown before
        /// any query runs. The query is then ALL's text, a constant, the clause, a second constant,
        /// and value in invariant form.
        /// </summary>
        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType(string filterText, string filterSQLWhereClause, int value, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(filterSQLWhereClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QualificationAttachmentType.ALL(filterText, pageNo, pageSize) + A.OTWB.B(1493668) + filterSQLWhereClause + A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.QualificationAttachmentType(reader);
        }

        /// <summary>
        /// sqlSuffix is appended directly after ALL's text, but only after IsFilterCondition
        /// accepts it.
        /// </summary>
        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType(string filterText, int pageNo, int pageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.QualificationAttachmentType.ALL(filterText, pageNo, pageSize) + sqlSuffix);
            return DTO.QualificationAttachmentType(reader);
        }

        /// <summary>
        /// Concurrency and rights gate used before a delete. It fetches the stored row by EntryID
        /// and requires exactly one row and an equal SysRowVersion. When UpdatedBy and the stored
        /// CreatedBy are both set and differ, it first looks for a config entry for the updater,
        /// which grants the change. Otherwise it looks up the creator, and only an active,
        /// non-deleted creator leads to a further query that can refuse. The stored row is
        /// returned, not the caller's entity.
        /// </summary>
        private async static Task<QualificationAttachmentType> ValidateRowVersion(QualificationAttachmentType entity)
        {
            List<QualificationAttachmentType> rows =
                await CRUD.QualificationAttachmentType(entity.EntryID);
            // Both zero rows and more than one row for the id end here with an exception.
            if (rows == null || rows.Count != 1) throw (new Exception(A.OTWB.B(1492669)));
            QualificationAttachmentType item = rows[0];
            if (item.SysRowVersion != entity.SysRowVersion) throw (new Exception(A.OTWB.B(1492740)));

            // Skips every permission lookup when either id is missing or the updater is the
            // creator.
            if (!(entity.UpdatedBy.HasValue && item.CreatedBy.HasValue && (item.CreatedBy.Value != entity.UpdatedBy.Value)))
                return item;

            // The updater id is concatenated into this config lookup. Any returned row allows the
            // change without further checks.
            List<Config> configs = await DTO.Config(A.OTWB.B(14533) + entity.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
            if (configs != null && configs.Count > 0) return item;

            // The creator lookup combines the session's user entry id and session id with the
            // stored CreatedBy, followed by two values of 1.
            List<UserData> users =
                await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + item.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
            // If no creator row comes back, or the creator is inactive or deleted, no further
            // check runs and the stored row is returned.
            if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
            {
                DataTable dt =
                    await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + entity.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + item.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);
                // A null table, an empty table, or a first cell equal to the compared constant all
                // refuse the change.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) throw (new Exception(A.OTWB.B(1492988)));
            }
            return item;
        }

        /// <summary>
        /// Order matters: business validation first, then the row-version and rights check, and
        /// only then the delete. An exception from either check stops the delete.
        /// </summary>
        public static async Task<int> DeleteQualificationAttachmentType(QualificationAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string whereClause = "";
            string entryId = "";
            // Only the check's exceptions are used here; the returned stored row is discarded.
            await CRUD.ValidateRowVersion(entity);
            entryId = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = A.OTWB.B(1525);
            whereClause = whereClause + A.OTWB.B(1492638) + entryId;
            // Substring(5) drops the first five characters of the built condition, which come from
            // the prefix appended with the id. Replace then swaps one constant for another before
            // Utils.M runs. The int from Utils.M is returned unchanged.
            return await ErpWeb.Services.MyCode.Utils.M(A.OTWB.B(2820896), whereClause.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Builds four strings in step for Utils.I: a column list, a value list, a list of
        /// assignments, and a condition. Each field appends a prefix plus its valNull-formatted
        /// value to the lists. The result reader becomes a list through DTO.QualificationType.
        /// </summary>
        public static async Task<List<QualificationType>> InsertQualificationType(QualificationType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.QualificationTypeName);
            // Only QualificationTypeName feeds the condition, so the condition passed to Utils.I
            // is keyed on the name alone.
            condition = condition + A.OTWB.B(2821406) + value;
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2821465);
            assignments = assignments + A.OTWB.B(2821512) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CompanyEquivalent);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2821565);
            assignments = assignments + A.OTWB.B(2821604) + value;
            // Boolean flags are turned into text with the invariant culture, giving "True" or
            // "False", before valNull formats them.
            var IsPrimary = entity.IsPrimary.ToString(CultureInfo.InvariantCulture);
            value = ErpWeb.Services.MyCode.Utils.valNull(IsPrimary, true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1720079);
            assignments = assignments + A.OTWB.B(1720102) + value;
            var IsSecondary = entity.IsSecondary.ToString(CultureInfo.InvariantCulture);
            value = ErpWeb.Services.MyCode.Utils.valNull(IsSecondary, true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1720131);
            assignments = assignments + A.OTWB.B(1720158) + value;
            var IsTertiary = entity.IsTertiary.ToString(CultureInfo.InvariantCulture);
            value = ErpWeb.Services.MyCode.Utils.valNull(IsTertiary, true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1720191);
            assignments = assignments + A.OTWB.B(1720216) + value;
            var IsProfessional = entity.IsProfessional.ToString(CultureInfo.InvariantCulture);
            value = ErpWeb.Services.MyCode.Utils.valNull(IsProfessional, true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2821649);
            assignments = assignments + A.OTWB.B(2821682) + value;
            var IsVocational = entity.IsVocational.ToString(CultureInfo.InvariantCulture);
            value = ErpWeb.Services.MyCode.Utils.valNull(IsVocational, true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1720247);
            assignments = assignments + A.OTWB.B(1720276) + value;
            var IsPostGraduate = entity.IsPostGraduate.ToString(CultureInfo.InvariantCulture);
            value = ErpWeb.Services.MyCode.Utils.valNull(IsPostGraduate, true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2821721);
            assignments = assignments + A.OTWB.B(2821754) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492285);
            assignments = assignments + A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entity.CreatedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492337);
            assignments = assignments + A.OTWB.B(1492360) + value;
            // The last three columns get fixed constants rather than values taken from the entity.
            value = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492389);
            assignments = assignments + A.OTWB.B(1492412) + value;
            value = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492441);
            assignments = assignments + A.OTWB.B(1492464) + value;
            value = A.OTWB.B(1534);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492493);
            assignments = assignments + A.OTWB.B(1492516) + value;
            // Substring(2) on the column, value and assignment lists, and Substring(5) on the
            // condition, remove characters that come from the prefix added with the first field.
            // The condition also gets the same Replace as the delete.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(2821793), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.QualificationType(reader);
        }
    }
}
