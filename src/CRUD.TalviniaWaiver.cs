/*
 * Selects, updates and deletes TalviniaWaiver rows through paged, ranged, column-filtered and
 * single-row reads, each mapping its SqlDataReader through DTO.TalviniaWaiver. Exception messages
 * and the SQL text handed to Utils.V, Utils.K and Utils.M are built from A.OTWB.B results keyed by
 * integers, with validated user values joined between them. UpdateTalviniaWaiver and
 * DeleteTalviniaWaiver first run BusinessLogic.ValidateBeforePost, then VerifyTalviniaWaiver,
 * which loads the stored row, compares row versions and applies cross-user authorization before
 * any write.
 */
using System.Globalization;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Select

        /// <summary>
        /// Uses an empty search and the Utils default page number and size.
        /// </summary>
        public static async Task<List<TalviniaWaiver>> TalviniaWaiver()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TalviniaWaiver.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TalviniaWaiver(reader);

        }

        public static async Task<List<TalviniaWaiver>> TalviniaWaiver(string firstId, string secondId, string thirdId)
        {
            // Each id must either equal the A.OTWB.B(1525) text after lowercasing or parse as an
            // int; anything else throws, with a separate message for each parameter. A null id
            // throws NullReferenceException from ToLower.
            if (firstId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstId, out int parsed))
                throw new System.Exception(global::A.OTWB.B(1818320));

            if (secondId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondId, out parsed))
                throw new System.Exception(global::A.OTWB.B(1596757));

            if (thirdId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdId, out parsed))
                throw new System.Exception(global::A.OTWB.B(1823261));

            // Each appended id is one that int.TryParse accepted or one matching the
            // A.OTWB.B(1525) text, kept in its original casing.
            var query = global::A.OTWB.B(1823364)
                      + firstId
                      + global::A.OTWB.B(1596246)
                      + secondId
                      + global::A.OTWB.B(1822694)
                      + thirdId;

            SqlDataReader reader = await Utils.V(query);

            return DTO.TalviniaWaiver(reader);

        }

        public static async Task<List<TalviniaWaiver>> TalviniaWaiver(string search, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TalviniaWaiver.ALL(search, pageNumber, pageSize));
            return DTO.TalviniaWaiver(reader);

        }

        public static async Task<List<TalviniaWaiver>> TalviniaWaiver(string search, string columnName, int value, int pageNumber, int pageSize)
        {
            // columnName must pass both IsColumnName and IsColumnIdentifier before it is placed in
            // the query, and value is an int formatted with the invariant culture.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            if (!IsColumnIdentifier(columnName))
                throw new System.ArgumentException("Invalid column name.", nameof(columnName));

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TalviniaWaiver.ALL(search, pageNumber, pageSize) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaWaiver(reader);

        }

        /// <summary>
        /// Accepts only non-empty names made of letters, digits, underscores and dots;
        /// char.IsLetterOrDigit also admits non-Latin letters. Example: "dbo.MaxPercentWaiver"
        /// passes, "Max Percent" fails on the space and "" fails at once.
        /// </summary>
        private static bool IsColumnIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                    return false;
            }
            return true;
        }

        public static async Task<List<TalviniaWaiver>> TalviniaWaiver(string search, int pageNumber, int pageSize, string condition)
        {
            // condition is appended directly after the paged query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TalviniaWaiver.ALL(search, pageNumber, pageSize) + condition);
            return DTO.TalviniaWaiver(reader);

        }

        #endregion

        #region Update
        public static async Task<List<TalviniaWaiver>> UpdateTalviniaWaiver(TalviniaWaiver item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string
                setClause = string.Empty,
                whereClause = string.Empty,
                newValue = string.Empty,
                oldValue = string.Empty;

            // VerifyTalviniaWaiver throws if the row is missing, its version changed or the editor
            // is refused; otherwise current is the stored baseline.
            TalviniaWaiver current = await VerifyTalviniaWaiver(item);

            newValue = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whereClause += global::A.OTWB.B(1492638) + newValue;

            // Each line formats the new and stored value the same way and adds an assignment only
            // when they differ. Nine fields are compared, and CreatedBy and CreatedOn are not
            // among them, so they never change here.
            newValue = Utils.valNull(item.TalviniaPurposeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(current.TalviniaPurposeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (newValue != oldValue) setClause += global::A.OTWB.B(1817703) + newValue;
            newValue = Utils.valNull(item.IndustryClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(current.IndustryClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (newValue != oldValue) setClause += global::A.OTWB.B(1596364) + newValue;
            newValue = Utils.valNull(item.GoodsClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(current.GoodsClassificationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (newValue != oldValue) setClause += global::A.OTWB.B(1822800) + newValue;
            // A null nullable amount reaches valNull as an empty string instead of causing
            // ToString to be called on null.
            newValue = Utils.valNull(item.MaxPercentWaiver?.ToString(CultureInfo.InvariantCulture) ?? "", true); oldValue = Utils.valNull(current.MaxPercentWaiver?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (newValue != oldValue) setClause += global::A.OTWB.B(1822890) + newValue;
            newValue = Utils.valNull(item.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true); oldValue = Utils.valNull(current.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (newValue != oldValue) setClause += global::A.OTWB.B(1822978) + newValue;
            newValue = Utils.valNull(item.ProcessingFeeAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); oldValue = Utils.valNull(current.ProcessingFeeAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (newValue != oldValue) setClause += global::A.OTWB.B(1823072) + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true); oldValue = Utils.valNull(current.UpdatedBy.ToString(), true); if (newValue != oldValue) setClause += global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn)); oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn)); if (newValue != oldValue) setClause += global::A.OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(current.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (newValue != oldValue) setClause += global::A.OTWB.B(1492516) + newValue;
            // With no changed field the method returns null without writing, so callers must
            // handle a null result.
            if (setClause == string.Empty) return null;

            // Substring(2) drops the first two characters of the first assignment fragment and
            // Substring(5) the first five of the where prefix, so those fragments must keep their
            // leading separators; the delete uses the same B(1823121) table text.
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(1823121), setClause.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TalviniaWaiver(reader);

        }
        #endregion


        #region Delete
        public static async Task<int> DeleteTalviniaWaiver(TalviniaWaiver item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            var whereClause = string.Empty;
            var entryId = string.Empty;

            // Called only for its checks; its returned row is not needed, but a failed check
            // throws before the delete.
            await VerifyTalviniaWaiver(item);

            entryId = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = global::A.OTWB.B(1525);

            whereClause += global::A.OTWB.B(1492638) + entryId;

            return await Utils.M(global::A.OTWB.B(1823121), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

        }

        #endregion
        #region SingleSelect
        public static async Task<List<TalviniaWaiver>> TalviniaWaiver(int entryId)
        {
            // entryId is an int in the invariant culture, so only digits and an optional minus
            // sign are appended to the fixed fragment.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1823154) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaWaiver(reader);

        }
        #endregion
        /// <summary>
        /// Shared guard for update and delete: requires exactly one stored row whose SysRowVersion
        /// equals item's, and returns that stored row.
        /// </summary>
        public static async Task<TalviniaWaiver> VerifyTalviniaWaiver(TalviniaWaiver item)
        {
            var found = await TalviniaWaiver(item.EntryID);

            if (found == null || found.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));

            TalviniaWaiver current = found[0];

            if (current.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));

            // The checks below happen only when UpdatedBy and CreatedBy are both set and differ,
            // and any config row for the editor skips them.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                if (config == null || config.Count == 0)
                {
                    var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The final query runs only when the creator's user row exists, is active and
                    // is not deleted; otherwise current is returned without it.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // An empty result, or a first cell equal to the A.OTWB.B(1534) text,
                        // throws and refuses the edit.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new System.Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return current;

        }
    }
}
