/*
 * Creates, updates and deletes MaintenanceAttachmentType rows through the C, U and D methods, and
 * reads attachment and attachment type rows with paging. C, U and D each start with
 * BusinessLogic.ValidateBeforePost for their CrudAction. U and D then call GetForUpdate, which
 * reloads the row through MaintenanceAttachmentType(int) and rejects stale or unauthorized edits
 * before any SQL is built. Writes target [dbo].[Services_MaintenanceAttachmentType]. The
 * single-row read selects from [dbo].[tbMaintenanceAttachmentType] and sends the key as a
 * SqlParameter.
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
        /// <summary>
        /// Throws unless exactly one row is found for EntryID and its SysRowVersion matches. When
        /// the updater and the stored creator are both set and differ, further checks run;
        /// otherwise the stored row is returned.
        /// </summary>
        private static async Task<MaintenanceAttachmentType> GetForUpdate(MaintenanceAttachmentType Item)
        {
            var Items = await CRUD.MaintenanceAttachmentType(Item.EntryID);
            if (Items == null || Items.Count != 1)
                throw new Exception(nameof(Resources.ModelAttributesResources.EntryIDExists));
            var ItemOld = Items[0];
            if (ItemOld.SysRowVersion != Item.SysRowVersion)
                throw new Exception("The record was changed by another user.");
            if (Item.UpdatedBy.HasValue && ItemOld.CreatedBy.HasValue && ItemOld.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // A config row for the updater with [IsAdministrator]=1 returns the stored row at
                // once, skipping the remaining checks.
                var Configs = await DTO.Config(" and [UserEntryID]=" + Item.UpdatedBy.Value.ToString() + " and [IsAdministrator]=1");
                if (Configs != null && Configs.Count > 0)
                    return ItemOld;
                // Looks up the creator with the session's user and session IDs, asking for page 1
                // of size 1. If no active, undeleted creator is found, the edit is allowed.
                var Users = await DTO.UserData("@CallerID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @UserEntryID=" + ItemOld.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // The scalar function CanEditRecordOf is called with the updater and the
                    // creator. No row, or a first value of "0", throws.
                    DataTable Table = await MyCode.Utils.GetDTAsync("select [dbo].[CanEditRecordOf](" + Item.UpdatedBy.Value.ToString() + ", " + ItemOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return ItemOld;
        }
        /// <summary>
        /// Creates a type row. Fields, Vals and ChangeLog grow in the same column order;
        /// WhereClause matches on the name only. UpdatedBy and UpdatedOn are always NULL and
        /// IsDeleted is 0 for a new row.
        /// </summary>
        public static async Task<List<MaintenanceAttachmentType>> C(MaintenanceAttachmentType Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Create);
            string WhereClause, Vals, Fields, ChangeLog, s;
            Vals = ""; Fields = ""; WhereClause = ""; ChangeLog = ""; s = "";
            s = MyCode.Utils.valNull(Item.MaintenanceAttachmentTypeName);
            WhereClause += " and [MaintenanceAttachmentTypeName]=" + s; Vals += ", " + s; ChangeLog += ", [MaintenanceAttachmentTypeName]=" + s; Fields += ", [MaintenanceAttachmentTypeName]";
            s = MyCode.Utils.valNull(Item.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true); Vals += ", " + s; ChangeLog += ", [IsRequired]=" + s; Fields += ", [IsRequired]";
            s = MyCode.Utils.valNull(Item.CreatedBy.ToString(), isNumeric: true); Vals += ", " + s; ChangeLog += ", [CreatedBy]=" + s; Fields += ", [CreatedBy]";
            s = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Item.CreatedOn)); Vals += ", " + s; ChangeLog += ", [CreatedOn]=" + s; Fields += ", [CreatedOn]";
            s = "NULL"; Vals += ", " + s; ChangeLog += ", [UpdatedBy]=" + s; Fields += ", [UpdatedBy]";
            s = "NULL"; Vals += ", " + s; ChangeLog += ", [UpdatedOn]=" + s; Fields += ", [UpdatedOn]";
            s = "0"; Vals += ", " + s; ChangeLog += ", [IsDeleted]=" + s; Fields += ", [IsDeleted]";
            // Fields, Vals and ChangeLog lose their leading ", ", and WhereClause loses its
            // leading " and ".
            SqlDataReader SqlDataReader = await MyCode.Utils.I("[dbo].[Services_MaintenanceAttachmentType]", Fields.Substring(2), Vals.Substring(2), ChangeLog.Substring(2), WhereClause.Substring(5));
            return DTO.MaintenanceAttachmentType(SqlDataReader);
        }
        /// <summary>
        /// Here ChangeLog holds the EntryID condition and Vals holds the assignments. A column is
        /// added to Vals only when its formatted new value differs from the stored one returned by
        /// GetForUpdate.
        /// </summary>
        public static async Task<List<MaintenanceAttachmentType>> U(MaintenanceAttachmentType Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Edit);
            string Vals, ChangeLog, s, sNew;
            Vals = ""; ChangeLog = ""; s = "";
            var ItemOld = await GetForUpdate(Item);
            sNew = MyCode.Utils.valNull(Item.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            ChangeLog += " and [EntryID]=" + sNew;
            sNew = MyCode.Utils.valNull(Item.MaintenanceAttachmentTypeName); s = MyCode.Utils.valNull(ItemOld.MaintenanceAttachmentTypeName);
            if (sNew != s) Vals += ", [MaintenanceAttachmentTypeName]=" + sNew;
            sNew = MyCode.Utils.valNull(Item.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true); s = MyCode.Utils.valNull(ItemOld.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (sNew != s) Vals += ", [IsRequired]=" + sNew;
            sNew = MyCode.Utils.valNull(Item.UpdatedBy.ToString(), isNumeric: true); s = MyCode.Utils.valNull(ItemOld.UpdatedBy.ToString(), isNumeric: true);
            if (sNew != s) Vals += ", [UpdatedBy]=" + sNew;
            sNew = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Item.UpdatedOn)); s = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ItemOld.UpdatedOn));
            if (sNew != s) Vals += ", [UpdatedOn]=" + sNew;
            sNew = MyCode.Utils.valNull(Item.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true); s = MyCode.Utils.valNull(ItemOld.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (sNew != s) Vals += ", [IsDeleted]=" + sNew;
            // If nothing differs, null is returned and no write is made.
            if (Vals == "") { return null; }
            // After " and " is trimmed, every single quote in the condition is doubled.
            SqlDataReader SqlDataReader = await MyCode.Utils.K("[dbo].[Services_MaintenanceAttachmentType]", Vals.Substring(2), ChangeLog.Substring(5).Replace("'", "''"));
            return DTO.MaintenanceAttachmentType(SqlDataReader);
        }
        /// <summary>
        /// The result of GetForUpdate is discarded; awaiting it lets a failed version or permission
        /// check stop the delete.
        /// </summary>
        public static async Task<int> D(MaintenanceAttachmentType Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Delete);
            string WhereClause, ChangeLogIds;
            WhereClause = ""; ChangeLogIds = "";
            await GetForUpdate(Item);
            ChangeLogIds = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            WhereClause += " and [EntryID]=" + ChangeLogIds;
            return await MyCode.Utils.M("[dbo].[Services_MaintenanceAttachmentType]", WhereClause.Substring(5).Replace("'", "''"));
        }
        public static async Task<List<MaintenanceAttachment>> MaintenanceAttachment(string Where, string FieldName, int FieldValue, int Page, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // The column test is appended with a leading " and " after the ALL text, once
            // IsColumnName accepts the name; a rejected name throws ArgumentException.
            SqlDataReader SqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.MaintenanceAttachment.ALL(Where, Page, PageSize) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.MaintenanceAttachment(SqlDataReader);
        }
        public static async Task<List<MaintenanceAttachment>> MaintenanceAttachment(string Where, int Page, int PageSize)
        {
            SqlDataReader SqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.MaintenanceAttachment.ALL(Where, Page, PageSize));
            return DTO.MaintenanceAttachment(SqlDataReader);
        }
        public static async Task<List<MaintenanceAttachment>> MaintenanceAttachment(string Where, int Page, int PageSize, string Extra)
        {
            // Extra is appended directly, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            SqlDataReader SqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.MaintenanceAttachment.ALL(Where, Page, PageSize) + Extra);
            return DTO.MaintenanceAttachment(SqlDataReader);
        }
        public static async Task<List<MaintenanceAttachmentType>> MaintenanceAttachmentType(int Page, int PageSize)
        {
            // Uses an empty filter with the given page and page size.
            SqlDataReader SqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.MaintenanceAttachmentType.ALL("", Page, PageSize));
            return DTO.MaintenanceAttachmentType(SqlDataReader);
        }

        public static async Task<List<MaintenanceAttachmentType>> MaintenanceAttachmentType(int EntryID)
        {
            // The key goes in as the @EntryID SqlParameter, matching the placeholder in the query
            // text, rather than being concatenated.
            return DTO.MaintenanceAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMaintenanceAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
