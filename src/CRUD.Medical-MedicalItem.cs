/*
 * Reads, inserts, updates and deletes MedicalItem rows and pages Medical rows, building query text
 * from Translations constants. Insert builds its column, value and assignment lists in step and
 * passes them to Utils.I along with a where clause made from the name alone. Update and Delete
 * first call GetMedicalItemForUpdate, which reloads the row and throws on a missing row, a stale
 * SysRowVersion or a refused permission. Update writes only the fields whose formatted value
 * changed, and returns null when none did.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Only suffix is checked by IsFilterCondition, and a rejected suffix throws before any
        /// query. condition goes to Medical.ALL together with the page values.
        /// </summary>
        public static async
        Task<List<Medical>> GetMedicalList(string condition, int pageNumber, int pageSize, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.Medical.ALL(condition, pageNumber, pageSize) + suffix);

            return DTO.Medical(dr);
        }

        /// <summary>
        /// Four strings grow in parallel: columns, values, assignments, and whereClause, which
        /// holds only MedicalItemName. CreatedBy and CreatedOn come from item, while the last three
        /// slots are fixed. The field fragments that UpdateMedicalItem pairs with UpdatedBy,
        /// UpdatedOn and IsDeleted receive null, null and 0 here.
        /// </summary>
        public static async
        Task<List<MedicalItem>> InsertMedicalItem(MedicalItem item)
        {
            String columns;
            String whereClause;
            String value;
            String values;
            String assignments;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            columns = "";
            whereClause = "";
            value = "";
            values = "";
            assignments = "";

            value = Utils.valNull(item.MedicalItemName);
            whereClause = whereClause + Translations.InsertFields.Medi_20230123_171 + value;
            // Each value is prefixed with ", " so that Substring(2) later drops only the first
            // separator. For example, values a, b and c build ", a, b, c", which becomes "a, b,
            // c".
            values = values + ", " + value;
            columns = columns + Translations.MessageTexts.Medi_20230123_172;
            assignments = assignments + Translations.FieldNames.Medi_20230123_171 + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns = columns + Translations.MessageTexts.Medi_20230123_173;
            assignments = assignments + Translations.FieldNames.Medi_20230123_277 + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + ", " + value;
            columns = columns + Translations.MessageTexts.Medi_20230123_174;
            assignments = assignments + Translations.FieldNames.Medi_20230123_279 + value;

            value = "null";
            values = values + ", " + value;
            columns = columns + Translations.MessageTexts.Medi_20230123_175;
            assignments = assignments + Translations.FieldNames.Medi_20230123_280 + value;

            value = "null";
            values = values + ", " + value;
            columns = columns + Translations.MessageTexts.Medi_20230123_176;
            assignments = assignments + Translations.FieldNames.Medi_20230123_281 + value;

            value = "0";
            values = values + ", " + value;
            columns = columns + Translations.MessageTexts.Medi_20230123_177;
            assignments = assignments + Translations.FieldNames.Medi_20230123_282 + value;

            // Substring(5) drops the leading characters of the where clause's first fragment.
            // Replace then turns each backslash-apostrophe into a plain apostrophe before the
            // call.
            SqlDataReader dr = await Utils.I(Translations.TableNames.Medi_20230123_71, columns.Substring(2), values.Substring(2), assignments.Substring(2), whereClause.Substring(5).Replace("\\'", "'"));

            return DTO.MedicalItem(dr);
        }

        /// <summary>
        /// Compares MedicalItemName, UpdatedBy, UpdatedOn and IsDeleted against the stored row.
        /// CreatedBy and CreatedOn are never sent, and EntryID only forms the where clause.
        /// </summary>
        public static async
        Task<List<MedicalItem>> UpdateMedicalItem(MedicalItem item)
        {
            String changes;
            String whereClause;
            String value;
            String oldValue;
            MedicalItem oldData;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            changes = "";
            whereClause = "";
            value = "";
            oldValue = "";

            // Must come before the comparisons, because it provides the stored values and throws
            // for a missing or stale row.
            oldData = await CRUD.GetMedicalItemForUpdate(item);

            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + Translations.MessageTexts.Medi_20230123_178 + value;

            value = Utils.valNull(item.MedicalItemName);
            oldValue = Utils.valNull(oldData.MedicalItemName);
            if (value != oldValue)
                changes = changes + Translations.FieldNames.Medi_20230123_171 + value;

            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (value != oldValue)
                changes = changes + Translations.FieldNames.Medi_20230123_280 + value;

            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (value != oldValue)
                changes = changes + Translations.FieldNames.Medi_20230123_281 + value;

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                changes = changes + Translations.FieldNames.Medi_20230123_282 + value;

            // null means that no field differed and no statement ran, which is distinct from an
            // empty result list.
            if (changes == "")
                return null;

            SqlDataReader dr = await Utils.K(Translations.TableNames.Medi_20230123_71, changes.Substring(2), whereClause.Substring(5).Replace("\\'", "'"));

            return DTO.MedicalItem(dr);
        }

        public static async
        Task<int> DeleteMedicalItem(MedicalItem item)
        {
            String whereClause;
            String entryId;
            MedicalItem oldData;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            whereClause = "";
            entryId = "";

            // Runs only for its checks, so a missing row, a SysRowVersion mismatch or a refused
            // permission throws before Utils.M is called.
            oldData = await CRUD.GetMedicalItemForUpdate(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = "null";
            whereClause = whereClause + Translations.MessageTexts.Medi_20230123_178 + entryId;

            return await Utils.M(Translations.TableNames.Medi_20230123_71, whereClause.Substring(5).Replace("\\'", "'"));
        }

        /// <summary>
        /// Reload check used by UpdateMedicalItem and DeleteMedicalItem. A null list or any count
        /// other than one throws, as does a SysRowVersion that differs from item's; these
        /// exceptions carry empty messages. When UpdatedBy is set and differs from CreatedBy, any
        /// Config row for the updater returns early. Otherwise, only an active, non-deleted
        /// UserData for the creator leads to the permission query, which throws when it yields no
        /// table, no rows, or "0" in its first cell.
        /// </summary>
        public static async
        Task<MedicalItem> GetMedicalItemForUpdate(MedicalItem item)
        {
            List<MedicalItem> medicalItems;
            MedicalItem existing;
            List<Config> configs;
            List<UserData> users;
            DataTable permission;

            medicalItems = await CRUD.MedicalItem(item.EntryID);

            if (medicalItems == null || medicalItems.Count != 1)
                throw new Exception("");

            existing = medicalItems[0];

            if (existing.SysRowVersion != item.SysRowVersion)
                throw new Exception("");

            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                configs = await DTO.Config("" + item.UpdatedBy.Value.ToString() + "");

                if (configs != null && configs.Count > 0)
                    return existing;

                users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + existing.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());

                // When the creator's UserData is missing, inactive or deleted, no permission query
                // runs and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    permission = await Utils.GetDTAsync("" + item.UpdatedBy.Value.ToString() + "' " + existing.CreatedBy.Value.ToString() + "", false, "", "");

                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("");
                }
            }

            return existing;
        }

        public static async
        Task<List<MedicalItem>> GetAllMedicalItems()
        {
            SqlDataReader dr = await Utils.V(Models.MedicalItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.MedicalItem(dr);
        }

        /// <summary>
        /// Single-row lookup used by GetMedicalItemForUpdate. The id is appended to a Translations
        /// fragment in invariant culture.
        /// </summary>
        public static async
        Task<List<MedicalItem>> MedicalItem(int entryId)
        {
            SqlDataReader dr = await Utils.V(Translations.TableNames.Medical_School_Management_php_12 + entryId.ToString(CultureInfo.InvariantCulture));

            return DTO.MedicalItem(dr);
        }

        public static async
        Task<List<MedicalItem>> GetMedicalItemsByName(string medicalItemName)
        {
            // A name longer than 150 characters throws before any query unless it lower-cases to
            // "null". A null argument throws at ToLower.
            if (medicalItemName.ToLower() != "null" && medicalItemName.Length > 150)
            {
                throw new Exception("max allowed length for MedicalItemName is 150");
            }

            SqlDataReader dr = await Utils.V(Translations.TableNames.Medical_School_Management_php_20 + Utils.SingleQuotesExceptNull(medicalItemName));

            return DTO.MedicalItem(dr);
        }

        /// <summary>
        /// Pages through MedicalItem rows. condition is passed to MedicalItem.ALL as given, along
        /// with the page number and size.
        /// </summary>
        public static async
        Task<List<MedicalItem>> GetMedicalItemsPaged(string condition, int pageNumber, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.MedicalItem.ALL(condition, pageNumber, pageSize));

            return DTO.MedicalItem(dr);
        }

    }
}
