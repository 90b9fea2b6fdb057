/*
 * Reads SparepartAttachmentType rows and creates, edits and deletes SparepartCombo rows in the
 * "Spareparts" table. Every read passes query text to Utils.V and maps the reader through a DTO
 * method. Each write first awaits BusinessLogic.ValidateBeforePost, then builds SQL fragments one
 * field at a time and hands them to Utils.I (create), Utils.K (edit) or Utils.M (delete). Edit and
 * Delete first call Read, which reloads the stored row, compares SysRowVersion and applies
 * permission checks when the updater is not the creator. Any exception from these steps stops the
 * write before the database call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Query text is whatever SparepartAttachmentType.ALL produces for this sort, page and page
        /// size, with nothing added.
        /// </summary>
        public static async Task<List<SparepartAttachmentType>> SparepartAttachmentType(string sort, int page, int pageSize)
        {
            var res = await Utils.V(ErpWeb.Services.Models.SparepartAttachmentType.ALL(sort, page, pageSize));
            return DTO.SparepartAttachmentType(res);
        }

        /// <summary>
        /// The field name is spliced into the SQL, so it must pass IsColumnName first; otherwise an
        /// ArgumentException is thrown. The value is formatted with the invariant culture, so field
        /// "ColorFK" and value 42 append " WHERE ColorFK = 42" after the ALL text.
        /// </summary>
        public static async Task<List<SparepartAttachmentType>> SparepartAttachmentType(string sort, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var res = await Utils.V(ErpWeb.Services.Models.SparepartAttachmentType.ALL(sort, page, pageSize) + " WHERE " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartAttachmentType(res);
        }

        /// <summary>
        /// The filter is appended verbatim after the ALL text once IsFilterCondition accepts it; a
        /// rejected filter throws a plain Exception.
        /// </summary>
        public static async Task<List<SparepartAttachmentType>> SparepartAttachmentType(string sort, int page, int pageSize, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var res = await Utils.V(ErpWeb.Services.Models.SparepartAttachmentType.ALL(sort, page, pageSize) + filter);
            return DTO.SparepartAttachmentType(res);
        }

        /// <summary>
        /// Builds four parallel accumulators: mainSQL is the column list, fieldVals the value list,
        /// sqlFields the "col = val" assignments, and sqlValues an " AND col = val" match clause.
        /// Only SparepartFK, ColorFK, ItemSizeFK and Notes go into the match clause. Every piece
        /// starts with a separator that is cut off before Utils.I is called.
        /// </summary>
        public static async Task<List<SparepartCombo>> Create(SparepartCombo SP)
        {
            await BusinessLogic.ValidateBeforePost(SP, Utils.CrudAction.Create);

            string mainSQL = "", sqlValues = "", sqlFields = "", fieldVals = "", val = "";
            val = Utils.valNull(SP.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            sqlValues += " AND SparepartFK = " + val;
            fieldVals += ", " + val;
            mainSQL += ", SparepartFK";
            sqlFields += ", SparepartFK = " + val;
            val = Utils.valNull(SP.ColorFK.ToString(CultureInfo.InvariantCulture), true);
            sqlValues += " AND ColorFK = " + val;
            fieldVals += ", " + val;
            mainSQL += ", ColorFK";
            sqlFields += ", ColorFK = " + val;
            val = Utils.valNull(SP.ItemSizeFK.ToString(), true);
            sqlValues += " AND ItemSizeFK = " + val;
            fieldVals += ", " + val;
            mainSQL += ", ItemSizeFK";
            sqlFields += ", ItemSizeFK = " + val;
            val = Utils.valNull(SP.CreatedBy.ToString(), true);
            fieldVals += ", " + val;
            mainSQL += ", CreatedBy";
            sqlFields += ", CreatedBy = " + val;
            val = Utils.valNull(Utils.ToDateString(SP.CreatedOn));
            fieldVals += ", " + val;
            mainSQL += ", CreatedOn";
            sqlFields += ", CreatedOn = " + val;
            // UpdatedBy, UpdatedOn and IsDeleted are written as the literal 0 whatever SP holds,
            // so a new row always starts in that state.
            val = "0";
            fieldVals += ", " + val;
            mainSQL += ", UpdatedBy";
            sqlFields += ", UpdatedBy = " + val;
            val = "0";
            fieldVals += ", " + val;
            mainSQL += ", UpdatedOn";
            sqlFields += ", UpdatedOn = " + val;
            val = "0";
            fieldVals += ", " + val;
            mainSQL += ", IsDeleted";
            sqlFields += ", IsDeleted = " + val;
            val = Utils.valNull(SP.Notes);
            sqlValues += " AND Notes = " + val;
            fieldVals += ", " + val;
            mainSQL += ", Notes";
            sqlFields += ", Notes = " + val;
            val = Utils.valNull(SP.SparepartAttachmentFK.ToString(), true);
            fieldVals += ", " + val;
            mainSQL += ", SparepartAttachmentFK";
            sqlFields += ", SparepartAttachmentFK = " + val;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ", so a
            // SparepartFK of 5 gives a match clause that starts "SparepartFK = 5 AND ColorFK = …".
            // Empty-GUID text in the match clause is replaced by NEWID(). The clause is never
            // empty because four fields are always appended.
            var res = await Utils.I("Spareparts", mainSQL.Substring(2), fieldVals.Substring(2), sqlFields.Substring(2), sqlValues.Substring(5).Replace("00000000-0000-0000-0000-000000000000", "NEWID()"));
            return DTO.SparepartCombo(res);
        }

        /// <summary>
        /// Read runs first, so a missing row, a stale SysRowVersion or a failed permission check
        /// throws before anything is written. Each column is compared with the stored value as
        /// formatted text, and only columns that differ enter editVals.
        /// </summary>
        public static async Task<List<SparepartCombo>> Edit(SparepartCombo SP)
        {
            await BusinessLogic.ValidateBeforePost(SP, Utils.CrudAction.Edit);

            string sqlValues = "", editVals = "", val = "", tmp = "";
            var original = await Read(SP);
            // EntryID goes only into the key clause passed to Utils.K, never into the
            // changed-column list, so Edit cannot change the key.
            tmp = Utils.valNull(SP.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlValues += ", EntryID = " + tmp;
            tmp = Utils.valNull(SP.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(original.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != val)
            {
                editVals += ", SparepartFK = " + tmp;
            }
            tmp = Utils.valNull(SP.ColorFK.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(original.ColorFK.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != val)
            {
                editVals += ", ColorFK = " + tmp;
            }
            tmp = Utils.valNull(SP.ItemSizeFK.ToString(), true);
            val = Utils.valNull(original.ItemSizeFK.ToString(), true);
            if (tmp != val)
            {
                editVals += ", ItemSizeFK = " + tmp;
            }
            // CreatedBy and CreatedOn are not compared, so Edit never changes them. UpdatedBy and
            // UpdatedOn are written only when they differ from the stored values.
            tmp = Utils.valNull(SP.UpdatedBy.ToString(), true);
            val = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (tmp != val)
            {
                editVals += ", UpdatedBy = " + tmp;
            }
            tmp = Utils.valNull(Utils.ToDateString(SP.UpdatedOn));
            val = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (tmp != val)
            {
                editVals += ", UpdatedOn = " + tmp;
            }
            tmp = Utils.valNull(SP.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != val)
            {
                editVals += ", IsDeleted = " + tmp;
            }
            tmp = Utils.valNull(SP.Notes);
            val = Utils.valNull(original.Notes);
            if (tmp != val)
            {
                editVals += ", Notes = " + tmp;
            }
            tmp = Utils.valNull(SP.SparepartAttachmentFK.ToString(), true);
            val = Utils.valNull(original.SparepartAttachmentFK.ToString(), true);
            if (tmp != val)
            {
                editVals += ", SparepartAttachmentFK = " + tmp;
            }
            // When no column differs, Utils.K is never called and the caller receives null instead
            // of a list.
            if (editVals == "")
            {
                return null;
            }
            // editVals and the key clause both lose their leading ", " before the update is
            // issued.
            var res = await Utils.K("Spareparts", editVals.Substring(2), sqlValues.Substring(2).Replace("00000000-0000-0000-0000-000000000000", "NEWID()"));
            return DTO.SparepartCombo(res);
        }

        /// <summary>
        /// Read is awaited for its checks on row count, version and permission, so any of them
        /// throws before Utils.M runs. The method returns Utils.M's integer result unchanged.
        /// </summary>
        public static async Task<int> Delete(SparepartCombo SP)
        {
            await BusinessLogic.ValidateBeforePost(SP, Utils.CrudAction.Delete);

            string mainSQL = "", sqlValues = "";
            var original = await Read(SP);
            mainSQL = SP.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(mainSQL))
            {
                mainSQL = 0.ToString();
            }
            // After Substring(2) the key clause reads, for example, "EntryID = 17".
            sqlValues += ", EntryID = " + mainSQL;
            var res = await Utils.M("Spareparts", sqlValues.Substring(2).Replace("00000000-0000-0000-0000-000000000000", "NEWID()"));
            return res;
        }

        /// <summary>
        /// Reloads the row by EntryID and returns it when the caller may write. It throws unless
        /// exactly one row comes back and its SysRowVersion equals the caller's. When UpdatedBy is
        /// set and differs from CreatedBy, an updater in any permission group with Position above
        /// 979 is let through. Otherwise, if the creator's user row is found active and not
        /// deleted, dbo.isAParentsChild(updater, creator) must not return "False". If that lookup
        /// finds no such user, the row is returned without the hierarchy check.
        /// </summary>
        private static async Task<SparepartCombo> Read(SparepartCombo SP)
        {
            SparepartCombo current;
            List<SparepartCombo> list;
            list = await CRUD.SparepartCombo(SP.EntryID);
            // Throws on zero rows and also on more than one row.
            if (list == null || list.Count != 1) throw new Exception(@"Limit 1 Entry in Official Series ");
            current = list[0];

            // Optimistic concurrency: a stale SysRowVersion means the row changed after the caller
            // read it, so the write is refused.
            if (!(current.SysRowVersion == SP.SysRowVersion)) throw new Exception("ConcurrrencyModel");

            // Skips all permission checks when the updater is the creator or when either ID is
            // missing.
            if (SP.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != SP.UpdatedBy.Value)
            {
                var UserAdminLevel = await Utils.GetDTAsync(@" SELECT  ISNULL(COUNT(UserPermissions.EntryID) ,0) FROM         UserPermissions INNER JOIN
                UserPermissionGroups ON UserPermissions.UserPermissionGroupFK = UserPermissionGroups.EntryID WHERE     (UserPermissions.UserFK = " + SP.UpdatedBy.Value.ToString() + @") AND (UserPermissionGroups.Position > 979)", false, "", "");
                // A non-"0" count in the first cell means the updater holds at least one group
                // with Position above 979.
                if (UserAdminLevel != null && UserAdminLevel.Rows.Count > 0 && UserAdminLevel.Rows[0][0].ToString() != "0")
                {
                    return current;
                }
                // Looks up the creator's user row, joined to its permission groups. Both the user
                // and the group must be active.
                var UserAdmin = await DTO.UserData(@"SELECT Top 1     Users.EntryID FROM         Users INNER JOIN
                                UserPermissions ON Users.EntryID = UserPermissions.UserFK INNER JOIN
                                UserPermissionGroups ON UserPermissions.UserPermissionGroupFK = UserPermissionGroups.EntryID
                                WHERE   ('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"' = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"') AND ( Users.EntryID = CAST('" + current.CreatedBy.Value.ToString() + @"' AS uniqueidentifier) )	
                                AND Users.IsActive = " + 1.ToString() + @"
                                AND UserPermissionGroups.IsActive = " + 1.ToString());
                if (UserAdmin != null && UserAdmin.Count > 0 && UserAdmin[0].IsActive && !UserAdmin[0].IsDeleted)
                {
                    var dt2 = await Utils.GetDTAsync(@"SELECT dbo.isAParentsChild('" + SP.UpdatedBy.Value.ToString() + @"','" + current.CreatedBy.Value.ToString() + @"')", false, "", "");

                    // A null table, an empty table or a "False" result all count as refusal and
                    // throw.
                    if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("Impross");
                    }

                    dt2 = null;
                }
                UserAdminLevel = null;
                UserAdmin = null;
            }

            return current;
        }
    }
}
