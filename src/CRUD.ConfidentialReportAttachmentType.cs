/*
 * Deletes attachment type rows, reads attachment type lists and inserts Config rows, all by
 * building SQL strings for MyCode.Utils helpers. CheckDeletePermission is shared by Delete and
 * EditConfidentialReportAttachmentType. It loads the stored row by EntryID, requires a matching
 * SysRowVersion, and when updater and creator differ it runs Config, UserData and role lookups
 * that may throw. The reads select by EntryID, by a raw condition on a view, or by ALL with paging
 * plus extra text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Order matters here: validation runs first, then the permission check, which throws to
        /// stop the delete, and only then the key condition is sent to M. The int returned by M is
        /// passed back unchanged.
        /// </summary>
        public static async Task<int> Delete(ConfidentialReportAttachmentType c)
        {
            await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            var StmtCondition = "";
            var ComColVal = "";

            ConfidentialReportAttachmentType p = await CheckDeletePermission(c);

            ComColVal = c.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ComColVal))
            {
                ComColVal = "null";
            }
            // The condition is a prefix from B followed by the EntryID digits.
            StmtCondition = StmtCondition + global::A.OTWB.B(1492638) + ComColVal;

            // Substring(5) drops the first five characters of the condition, and any remaining
            // "AND" becomes a comma.
            var r = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2589130), StmtCondition.Substring(5).Replace("AND", ","));
            return r;
        }

        /// <summary>
        /// Returns the stored row, or throws when it is missing, when its version differs, or when
        /// the ADMIN check fails.
        /// </summary>
        private static async Task<ConfidentialReportAttachmentType> CheckDeletePermission(ConfidentialReportAttachmentType c)
        {
            List<ConfidentialReportAttachmentType> l = await ConfidentialReportAttachmentType(c.EntryID);

            // Both no row and more than one row raise "Concurrency error."
            if (!(l != null && l.Count == 1)) throw new Exception("Concurrency error.");
            ConfidentialReportAttachmentType x = l[0];
            if (x.SysRowVersion != c.SysRowVersion) throw new Exception("Another user updated this record. Please reload the record and try again.");

            // Further lookups run only when UpdatedBy and CreatedBy are both set and differ.
            if (c.UpdatedBy != null && x.CreatedBy != null && x.CreatedBy != c.UpdatedBy)
            {
                // An active, undeleted Config row whose entryid equals the updater's ID returns
                // the stored row without any other check.
                List<Config> l1 = await DTO.Config("select * from config where entryid = " + c.UpdatedBy.ToString() + " and isactive = 1 and isDeleted = 0");
                if (l1 != null && l1.Count > 0)
                {
                    return x;
                }
                else
                {
                    // Looks up a UserData row for the current session's user ID and session ID,
                    // with the creator's ID as fieldid.
                    List<UserData> l2 = await DTO.UserData("select * from UserData where obtypeid = -1 and obinstanceid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and onstancedatastring = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and fieldid = " + x.CreatedBy.ToString() + " and stvalue <> " + 1.ToString() + " and isActive = " + 1.ToString());
                    // When no active, undeleted user row is found, the stored row is returned and
                    // the role check is skipped.
                    if (l2 != null && l2.Count > 0 && l2[0].IsActive == true && l2[0].IsDeleted == false)
                    {
                        // Requires an ADMIN module permission for either the updater or the
                        // creator. It throws when no row comes back or the first cell is "0".
                        System.Data.DataTable d = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select module_permission as read_access from userrole ur inner join role_permission rp on ur.role_id = rp.role_id inner join module on rp.module_key = module.module_key where studentID IN (" + c.UpdatedBy.ToString() + ", " + x.CreatedBy.ToString() + ") and module_permission = 'ADMIN' ", false, "", "");
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You don't have permission to perform delete operation on this blog");
                        }
                    }
                    else
                    {
                        return x;
                    }
                }
            }

            return x;
        }

        /// <summary>
        /// Empty search with the default page number and page size.
        /// </summary>
        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType()
        {
            var r = DTO.ConfidentialReportAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ConfidentialReportAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            return r;
        }

        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType(int entryID)
        {
            var r = DTO.ConfidentialReportAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM ConfidentialReportAttachmentType WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return r;
        }

        /// <summary>
        /// The text in a is used as the WHERE condition on the view
        /// vwConfidentialReportAttachmentType. Text over 150 characters is rejected unless it is
        /// "null".
        /// </summary>
        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType(string a)
        {
            if (a.ToLower() != "null" && a.Length > 150)
            {
                throw new Exception("Filter length cannot be more than 50!");
            }
            // Empty text or "null" becomes 1=1, which returns every row of the view.
            var r = DTO.ConfidentialReportAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM vwConfidentialReportAttachmentType WHERE " + (string.IsNullOrEmpty(a) || a.ToLower() == "null" ? "1=1" : a)));
            return r;
        }

        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType(string a, int pageNumber, int pageSize)
        {
            var r = DTO.ConfidentialReportAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ConfidentialReportAttachmentType.ALL(a, pageNumber, pageSize)));
            return r;
        }

        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType(string a, string conditionAdd, int conditionValue, int pageNumber, int pageSize)
        {
            // Only spaces are added around conditionAdd, so it must carry its own keyword and
            // operator. Example: "and Col =" with value 3 appends " and Col = 3".
            var r = DTO.ConfidentialReportAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ConfidentialReportAttachmentType.ALL(a, pageNumber, pageSize) + " " + conditionAdd + " " + conditionValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return r;
        }

        public static async Task<List<ConfidentialReportAttachmentType>> ConfidentialReportAttachmentType(string a, int pageNumber, int pageSize, string userID)
        {
            // The filter, passed in userID, must pass IsFilterCondition and is then appended with
            // no separator.
            if (!IsFilterCondition(userID)) throw new Exception("Invalid filter");
            var r = DTO.ConfidentialReportAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ConfidentialReportAttachmentType.ALL(a, pageNumber, pageSize) + userID));
            return r;
        }

        /// <summary>
        /// Inserts a Config row. ConfigName and ParentFK form the match condition. IsActive and
        /// IsDeleted are sent as null and SysRowVersion as 0.
        /// </summary>
        public static async Task<List<Config>> Create(Config c)
        {
            await BusinessLogic.ValidateBeforePost(c, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            var ConfigNamesForInsert = "";
            var StmtCondition = "";
            var ComColVal = "";
            var ConfigValuesForInsert = "";
            var ConfigAttributesForInsert = "";

            ComColVal = ErpWeb.Services.MyCode.Utils.valNull(c.ConfigName);
            // Only ConfigName and ParentFK are added to StmtCondition; the other fields go into
            // the value and assignment lists only.
            StmtCondition = StmtCondition + " AND [ConfigName] = " + ComColVal;
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", ConfigName";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", ConfigName=" + ComColVal;

            ComColVal = ErpWeb.Services.MyCode.Utils.valNull(c.ConfigValue);
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", ConfigValue";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", ConfigValue=" + ComColVal;

            ComColVal = ErpWeb.Services.MyCode.Utils.valNull(c.ParentFK.ToString(), isNumeric: true);
            StmtCondition = StmtCondition + " AND [ParentFK] = " + ComColVal;
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", ParentFK";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", ParentFK=" + ComColVal;

            ComColVal = ErpWeb.Services.MyCode.Utils.valNull(c.CreatedBy.ToString(), isNumeric: true);
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", CreatedBy";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", CreatedBy=" + ComColVal;

            ComColVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(c.CreatedOn));
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", CreatedOn";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", CreatedOn=" + ComColVal;

            ComColVal = "null";
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", IsActive";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", IsActive=" + ComColVal;

            ComColVal = "null";
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", IsDeleted";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", IsDeleted=" + ComColVal;

            ComColVal = "0";
            ConfigValuesForInsert = ConfigValuesForInsert + ", " + ComColVal;
            ConfigNamesForInsert += ", SysRowVersion";
            ConfigAttributesForInsert = ConfigAttributesForInsert + ", SysRowVersion=" + ComColVal;

            // Example: " AND [ConfigName] = X AND [ParentFK] = Y" loses its first five characters
            // and then has "AND" replaced by a comma, giving "[ConfigName] = X , [ParentFK] = Y".
            var r = DTO.Config(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2589827), ConfigNamesForInsert.Substring(2), ConfigValuesForInsert.Substring(2), ConfigAttributesForInsert.Substring(2), StmtCondition.Substring(5).Replace("AND", ",")));
            return r;
        }
    }
}
