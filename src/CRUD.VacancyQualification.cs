/*
 * Reads, searches, updates and deletes vacancy qualification records, as further static members of
 * the partial CRUD class. Reads build SQL text from VacancyQualification.ALL or from OTWB.B
 * pieces, hand it to Utils.V, and map the returned SqlDataReader through DTO.VacancyQualification.
 * GetOriginalVacancyQualification is the shared guard: update and delete both call it after
 * BusinessLogic.ValidateBeforePost. It throws unless the stored row exists once, has the same
 * SysRowVersion and passes the creator and supervisor checks. UpdateVacancyQualification compares
 * each field against that stored row and sends only changed columns to Utils.K, while
 * DeleteVacancyQualification sends its key filter to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VacancyQualification>> VacancyQualification(int entryID)
        {
            // The entry ID is appended, in invariant culture, to a fixed text prefix.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2433606) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VacancyQualification(reader);
        }
        public static async Task<List<VacancyQualification>> VacancyQualification(string search, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VacancyQualification.ALL(search, pageNumber, pageSize));
            return DTO.VacancyQualification(reader);
        }
        public static async Task<List<VacancyQualification>> VacancyQualification(string search, string filterField, int filterValue, int pageNumber, int pageSize)
        {
            // filterField is concatenated into the SQL, so it is rejected with an
            // ArgumentException unless IsColumnName accepts it. filterValue is an int, formatted
            // in invariant culture.
            if (!IsColumnName(filterField)) throw new ArgumentException("Invalid column name.", nameof(filterField));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VacancyQualification.ALL(search, pageNumber, pageSize) + global::A.OTWB.B(1493668) + filterField + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VacancyQualification(reader);
        }
        public static async Task<List<VacancyQualification>> VacancyQualification(string search, int pageNumber, int pageSize, string filter)
        {
            // The filter text is appended unchanged after the ALL query once IsFilterCondition
            // accepts it; otherwise a plain Exception is thrown, not the ArgumentException of the
            // column overload.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VacancyQualification.ALL(search, pageNumber, pageSize) + filter);
            return DTO.VacancyQualification(reader);
        }
        public static async Task<List<VacancyQualification>> VacancyQualification()
        {
            // Uses the default page number and size from MyCode.Utils, with an empty search.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VacancyQualification.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VacancyQualification(reader);
        }
        /// <summary>
        /// Each key must either equal, after lowercasing, the same fixed text this file uses as a
        /// fallback value, or parse as an int. number only serves as the out target, and both raw
        /// strings are concatenated into the query.
        /// </summary>
        public static async Task<List<VacancyQualification>> VacancyQualification(string firstKey, string secondKey)
        {
            int number;
            if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out number))
            {
                throw new Exception(global::A.OTWB.B(1605203));
            }
            if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out number))
            {
                throw new Exception(global::A.OTWB.B(1755916));
            }
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2433733) + firstKey + global::A.OTWB.B(1755084) + secondKey);
            return DTO.VacancyQualification(reader);
        }
        public static async Task<int> DeleteVacancyQualification(VacancyQualification item)
        {
            // Runs ValidateBeforePost with CrudAction.Delete, then calls
            // GetOriginalVacancyQualification and discards its result. That call matters only
            // because it throws when the row is missing, changed or not editable by this user.
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string keys = "";
            string value = "";
            await ErpWeb.Services.Models.CRUD.GetOriginalVacancyQualification(item);
            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = global::A.OTWB.B(1525);
            keys += global::A.OTWB.B(1492638) + value;
            // keys is one prefix plus the EntryID. Its first five characters are cut off and a
            // text replacement is applied before it goes to Utils.M with the table text, and the
            // int that M returns is passed back unchanged.
            int result = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2433553), keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }
        public static async Task<VacancyQualification> GetOriginalVacancyQualification(VacancyQualification item)
        {
            // Reuses the single-record overload; zero rows and several rows both throw.
            List<VacancyQualification> found = await ErpWeb.Services.Models.CRUD.VacancyQualification(item.EntryID);
            if (found == null || found.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            VacancyQualification original = found[0];
            // A different SysRowVersion means another save happened after the client read the row.
            if (original.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // Skipped when the updater and creator match or either one is unknown, so owners
            // always pass this stage.
            if (item.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Any config row found for the updater returns the original immediately, skipping
                // the creator and access lookups.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return original;
                // The creator lookup combines session values, falling back to the same fixed text
                // when absent, with the creator's ID and two literal 1 values.
                List<UserData> creators = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // If no creator row comes back, or it is inactive or deleted, the access query is
                // skipped and the edit is allowed.
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    DataTable access = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table, or a first cell equal to the compared fixed
                    // text all deny access.
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            // UpdateVacancyQualification diffs the client's values against this returned row.
            return original;
        }
        public static async Task<List<VacancyQualification>> UpdateVacancyQualification(VacancyQualification item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string changes = "";
            string keys = "";
            string newValue = "";
            string oldValue = "";
            // original is fetched after ValidateBeforePost and before any diff. Because
            // GetOriginalVacancyQualification throws on a missing, changed or forbidden row,
            // nothing below runs in those cases.
            VacancyQualification original = await ErpWeb.Services.Models.CRUD.GetOriginalVacancyQualification(item);
            // EntryID goes only into keys and never into changes, so the key itself cannot be
            // altered through this method.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys += global::A.OTWB.B(1492638) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull normalization before comparing, so only real
            // differences add a segment. For example, a stored VacancyFK of 3 and a sent 4 adds a
            // segment ending in 4, while equal values add nothing.
            if (newValue != oldValue) changes += global::A.OTWB.B(1604969) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.QualificationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.QualificationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1755182) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.FieldOfStudyFK.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.FieldOfStudyFK.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1755264) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.MinClassAwardedFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.MinClassAwardedFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(2433508) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1492412) + newValue;
            // Dates are compared as the text produced by ToDateString and valNull, which is the
            // same text that would be written.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.UpdatedOn));
            if (newValue != oldValue) changes += global::A.OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1492516) + newValue;
            // When no field changed, the method returns null without calling Utils.K, so callers
            // get null rather than an empty list.
            if (changes == "") return null;
            // changes.Substring(2) drops the first two characters of the first segment's prefix,
            // and keys.Substring(5) drops the first five of the key prefix. K then receives the
            // table text, the set list and the filter.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2433553), changes.Substring(2), keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<VacancyQualification> result = DTO.VacancyQualification(reader);
            return result;
        }
    }
}
