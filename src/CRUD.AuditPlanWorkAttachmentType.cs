/*
 * Persists and reads AuditPlanWorkAttachmentType rows by assembling SQL fragments as strings,
 * passing them to Utils helpers, and mapping each result through DTO.AuditPlanWorkAttachmentType.
 * Create, Edit and Delete all begin with BusinessLogic.ValidateBeforePost for their action. Edit
 * and Delete then call GetCheckedRecord, which reloads the row by EntryID and throws unless
 * exactly one row exists, its SysRowVersion matches and the editor passes the cross-user checks.
 * Edit writes only the columns whose formatted value differs from the stored one, and returns null
 * when none do. The three read overloads fetch a default page, a single EntryID or the result of
 * an ad hoc filter.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four strings in step, one block per column: cols and vals for the insert lists,
        /// pairs for column = value assignments, and condition, which only the name feeds. Each
        /// piece starts with a separator so that later Substring calls can drop the first one.
        /// </summary>
        public static async Task<List<AuditPlanWorkAttachmentType>> Create(AuditPlanWorkAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            string cols = "", condition = "", valV = "", vals = "", pairs = "";
            string colV;

            // The name is the only column written with the N prefix, SQL Server's marker for a
            // Unicode string literal, and the only one put into condition.
            colV = Tables.AuditPlanWorkAttachmentType.AuditPlanWorkAttachmentTypeName; valV = Utils.valNull(data.AuditPlanWorkAttachmentTypeName);
            condition += " AND [" + colV + "] = N" + valV;
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = N" + valV;

            // IsRequired is formatted with the invariant culture, so the text does not vary with
            // the server locale.
            colV = Tables.AuditPlanWorkAttachmentType.IsRequired; valV = Utils.valNull(data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = " + valV;

            colV = Tables.AuditPlanWorkAttachmentType.CreatedBy; valV = Utils.valNull(data.CreatedBy.ToString(), true);
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = " + valV;

            colV = Tables.AuditPlanWorkAttachmentType.CreatedOn; valV = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = " + valV;

            // A new row always starts with no updater, no update time and IsDeleted 0, whatever
            // the caller sent.
            colV = Tables.AuditPlanWorkAttachmentType.UpdatedBy; valV = "NULL";
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = " + valV;

            colV = Tables.AuditPlanWorkAttachmentType.UpdatedOn; valV = "NULL";
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = " + valV;

            colV = Tables.AuditPlanWorkAttachmentType.IsDeleted; valV = "0";
            vals += ", " + valV;
            cols += ", [" + colV + "]";
            pairs += ", [" + colV + "] = " + valV;

            // Substring(2) strips the leading ", " from each list, so ", [A], [B]" becomes "[A],
            // [B]". Substring(5) strips the leading " AND " from the condition, and any ", " left
            // inside the condition is replaced by Tables.ColumnDelimWrapped.
            var dr = await Utils.I(
                Tables.AuditPlanWorkAttachmentType.ThisTable, cols.Substring(2), vals.Substring(2), pairs.Substring(2),
                condition.Substring(5).Replace(", ", Tables.ColumnDelimWrapped));

            return DTO.AuditPlanWorkAttachmentType(dr);
        }

        /// <summary>
        /// Only columns whose formatted new value differs from the stored one go into pairs, so an
        /// unchanged save sends no write.
        /// </summary>
        public static async Task<List<AuditPlanWorkAttachmentType>> Edit(AuditPlanWorkAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string pairs = "", condition = "", colV, valV;
            // The row is addressed by EntryID alone; the other columns never enter the condition.
            colV = Tables.AuditPlanWorkAttachmentType.EntryID; valV = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += " AND [" + colV + "] = " + valV;

            // GetCheckedRecord throws before any SET text is built if the row is missing, its
            // SysRowVersion differs or the cross-user checks fail.
            var old = await GetCheckedRecord(data);

            colV = Tables.AuditPlanWorkAttachmentType.AuditPlanWorkAttachmentTypeName; valV = Utils.valNull(data.AuditPlanWorkAttachmentTypeName); var ovalV = Utils.valNull(old.AuditPlanWorkAttachmentTypeName);
            if (valV != ovalV) { pairs += ", [" + colV + "] = N" + valV; }

            // Both sides go through the same valNull formatting, so the comparison is made on the
            // SQL text rather than on typed values.
            colV = Tables.AuditPlanWorkAttachmentType.IsRequired; valV = Utils.valNull(data.IsRequired.ToString(CultureInfo.InvariantCulture), true); ovalV = Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (valV != ovalV) { pairs += ", [" + colV + "] = " + valV; }

            colV = Tables.AuditPlanWorkAttachmentType.UpdatedBy; valV = Utils.valNull(data.UpdatedBy.ToString(), true); ovalV = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (valV != ovalV) { pairs += ", [" + colV + "] = " + valV; }

            colV = Tables.AuditPlanWorkAttachmentType.UpdatedOn; valV = Utils.valNull(Utils.ToDateString(data.UpdatedOn)); ovalV = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (valV != ovalV) { pairs += ", [" + colV + "] = " + valV; }

            colV = Tables.AuditPlanWorkAttachmentType.IsDeleted; valV = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true); ovalV = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valV != ovalV) { pairs += ", [" + colV + "] = " + valV; }

            // A null return, not an empty list, signals this case, so callers must check for null
            // before using the result.
            if (pairs == "")
            {
                return null; // No data modified
            }

            var dr = await Utils.K(
                Tables.AuditPlanWorkAttachmentType.ThisTable, pairs.Substring(2), // Suppress an extra comma
                condition.Substring(5).Replace(", ", Tables.ColumnDelimWrapped));

            return DTO.AuditPlanWorkAttachmentType(dr);
        }

        public static async Task<int> Delete(AuditPlanWorkAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string condition = "", colV, valV;

            // GetCheckedRecord must run before the delete, so that a missing, stale or off-limits
            // row throws instead of being removed.
            var old = await GetCheckedRecord(data);

            colV = Tables.AuditPlanWorkAttachmentType.EntryID; valV = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valV))
            {
                valV = "NULL";
            }
            condition += " AND [" + colV + "] = " + valV;

            // For EntryID 42 the condition becomes "[EntryID] = 42" once the leading " AND " is
            // cut; the int from Utils.M is returned unchanged.
            return await Utils.M(
                Tables.AuditPlanWorkAttachmentType.ThisTable,
                condition.Substring(5).Replace(", ", Tables.ColumnDelimWrapped));
        }

        /// <summary>
        /// Loads the stored row by EntryID and returns it only after it passes three gates: exactly
        /// one row, a matching SysRowVersion and, when UpdatedBy differs from the stored CreatedBy,
        /// the config, user and role lookups below.
        /// </summary>
        private static async Task<AuditPlanWorkAttachmentType> GetCheckedRecord(AuditPlanWorkAttachmentType data)
        {
            List<AuditPlanWorkAttachmentType> list = await AuditPlanWorkAttachmentType(data.EntryID);
            // Zero rows and more than one row both throw, so a duplicate EntryID blocks the change
            // just as a missing one does.
            if(list == null || list.Count != 1)
            {
                throw new Exception("دسترسی به رکورد امکان پذیر نیست");
            }
            AuditPlanWorkAttachmentType obj = list[0];

            //بررسی همزمان بودن اعمال تغییرات و همچنین تغییر توسط کاربر دیگر    
            if (obj.SysRowVersion != data.SysRowVersion)
            {
                throw new Exception("عملیات ویرایش به دلیل ویرایش توسط کاربر دیگری، امکان پذیر نیست");
            }

            //مواردی که ایجاد کننده اطلاعات و ویرایش کننده یکی نمی باشند
            if(data.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // A matching Config row for the updater ends the checks and lets the record
                // through.
                var tmp = await DTO.Config("ConfigID = " + data.UpdatedBy.Value.ToString() + " AND (ConfigValue = '" + BaseCommon.Roles.HasRmmAdmin + "' OR IsDeleted=1)");
                if(tmp == null || tmp.Count == 0)
                {
                    var tmp2 = await DTO.UserData(Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "/" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "/-1/" + obj.CreatedBy.Value.ToString() + "/" + 1.ToString() + "/" + 1.ToString());
                    // Further checking runs only when the first user entry returned is active and
                    // not deleted; otherwise the record is returned.
                    if(tmp2 != null && tmp2.Count > 0 && tmp2[0].IsActive && !tmp2[0].IsDeleted)
                    {
                        var dtret = await Utils.GetDTAsync("select Role from supUser where UserEntryID = " + data.UpdatedBy.Value.ToString() + " and username in (select username from parOrganizationPost where UserEntryID = " + obj.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Throws when the role query finds no row, or when the first column of the
                        // first row equals BaseCommon.Roles.HasRmmAdmin.
                        if(dtret == null || dtret.Rows.Count == 0 || dtret.Rows[0][0].ToString() == BaseCommon.Roles.HasRmmAdmin)
                        {
                            throw new Exception("دسترسی به رکورد امکان پذیر نیست2");
                        }
                    }
                }
            }
            return obj;
        }

        public static async Task<List<AuditPlanWorkAttachmentType>> AuditPlanWorkAttachmentType()
        {
            // Uses the ALL query with empty search text and Utils' default page number and size.
            var dr = await Utils.V(ErpWeb.Services.Models.AuditPlanWorkAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AuditPlanWorkAttachmentType(dr);
        }

        public static async Task<List<AuditPlanWorkAttachmentType>> AuditPlanWorkAttachmentType(int entryID)
        {
            // EntryID is formatted with the invariant culture, so the number text does not depend
            // on the server locale.
            var dr = await Utils.V("SELECT * FROM dbo.tbAuditPlanWorkAttachmentType WHERE 1=1 AND [" + Tables.AuditPlanWorkAttachmentType.EntryID + "] = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AuditPlanWorkAttachmentType(dr);
        }

        /// <summary>
        /// Appends a caller-supplied SQL condition after WHERE 1=1, which lets " AND " be added
        /// without checking whether a first clause exists.
        /// </summary>
        public static async Task<List<AuditPlanWorkAttachmentType>> AuditPlanWorkAttachmentType(string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // The text "null" in any letter case skips the 150-character limit and, like an empty
            // string, adds no filter; for example "IsDeleted = 0" yields "... WHERE 1=1 AND
            // IsDeleted = 0".
            if (condition.ToLower() != "null")
            {
                if (condition.Length > 150)
                    throw new Exception("طول شرط بیش از حد مجاز می باشد");
            }

            var dr = await Utils.V("SELECT * FROM dbo.tbAuditPlanWorkAttachmentType WHERE 1=1" + (string.IsNullOrEmpty(condition) || condition.ToLower() == "null" ? "" : " AND " + condition));
            return DTO.AuditPlanWorkAttachmentType(dr);
        }
    }
}
