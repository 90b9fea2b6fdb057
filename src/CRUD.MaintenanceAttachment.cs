/*
 * Creates, edits, deletes and reads MaintenanceAttachment rows against dbo.tbMaintenanceAttachment
 * and the [Erp.BusinessLogic].[vwMaintenanceAttachment] view. Every write first runs
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call VerifyBeforeChange, which reloads
 * the row through MaintenanceAttachment(int), checks SysRowVersion and, for an editor other than
 * the creator, consults config, a user-data stored procedure and fnCanEditForUser. Create builds
 * its column list, value list, assignment list and key clause in one pass; Edit emits only fields
 * whose valNull text changed. The reads here return only non-deleted rows, at most 1000.
 */
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using DTO = ErpWeb.Services.Models.DTO;
using System;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Data;
using static ErpWeb.Services.MyCode.Utils;
using S = System.Data.SqlClient;
using static System.Data.SqlClient.SqlParameter;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Despite their names, cols collects value literals and values collects column=value
        /// pairs, while fields holds the column names. Only MaintenanceFK and Filename go into the
        /// where clause passed to Utils.I.
        /// </summary>
        public static async Task<List<MaintenanceAttachment>?> Create(MaintenanceAttachment MaintenanceAttachment)
        {
            await BusinessLogic.ValidateBeforePost(MaintenanceAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string fields = "", where = "", value = "", cols = "", values = "";
            // Each line appends the same formatted value to every list. For example, where grows
            // as " AND [MaintenanceFK]=<fk> AND [Filename]=<name>", and Substring(5) later removes
            // the first " AND ".
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.MaintenanceFK.ToString(CultureInfo.InvariantCulture), true); where += @" AND [MaintenanceFK]=" + value; cols += ", " + value; fields += @"[MaintenanceFK],"; values += ", " + @"[MaintenanceFK]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.Filename); where += @" AND [Filename]=" + value; cols += ", " + value; fields += @"[Filename],"; values += ", " + @"[Filename]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.FileSize.ToString(), true); cols += ", " + value; fields += @"[FileSize],"; values += ", " + @"[FileSize]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.MimeType); cols += ", " + value; fields += @"[MimeType],"; values += ", " + @"[MimeType]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.Notes); cols += ", " + value; fields += @"[Notes],"; values += ", " + @"[Notes]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.AttachmentType.ToString(), true); cols += ", " + value; fields += @"[AttachmentType],"; values += ", " + @"[AttachmentType]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.CreatedBy.ToString(), true); cols += ", " + value; fields += @"[CreatedBy],"; values += ", " + @"[CreatedBy]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MaintenanceAttachment.CreatedOn)); cols += ", " + value; fields += @"[CreatedOn],"; values += ", " + @"[CreatedOn]=" + value;
            // UpdatedBy, UpdatedOn and IsDeleted are always written as the literal 0 on create,
            // whatever the object holds.
            value = "0"; cols += ", " + value;fields += @"[UpdatedBy],"; values += ", " + @"[UpdatedBy]=" + value;
            value = "0"; cols += ", " + value;fields += @"[UpdatedOn],"; values += ", " + @"[UpdatedOn]=" + value;
            value = "0"; cols += ", " + value;fields += @"[IsDeleted],"; values += ", " + @"[IsDeleted]=" + value;
            // TrimEnd removes the trailing comma from fields, because its entries end with ","
            // rather than starting with ", ". The Replace call substitutes identical text and
            // leaves the where clause as it is.
            var lstFromDB = await ErpWeb.Services.MyCode.Utils.I(@"dbo.tbMaintenanceAttachment", fields.TrimEnd(',', ' '), cols.Substring(2), values.Substring(2), where.Substring(5).Replace(" AND [IsDeleted]=0", " AND [IsDeleted]=0"));
            return (DTO.MaintenanceAttachment(lstFromDB));
        }
        /// <summary>
        /// Validates with CrudAction.Edit, then VerifyBeforeChange supplies the stored row. Each
        /// field's new valNull text is compared with the stored one, and only changed fields join
        /// the update list. The key clause is built from EntryID alone.
        /// </summary>
        public static async Task<List<MaintenanceAttachment>?> Edit(MaintenanceAttachment MaintenanceAttachment)
        {
            await BusinessLogic.ValidateBeforePost(MaintenanceAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string fields = "", where = "", value = "", dbValue = "";
            MaintenanceAttachment dbMaintenanceAttachment = await CRUD.VerifyBeforeChange(MaintenanceAttachment);
#pragma warning restore CS8600
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true); where += @" AND [EntryID]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.MaintenanceFK.ToString(CultureInfo.InvariantCulture), true);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.MaintenanceFK.ToString(CultureInfo.InvariantCulture), true);
					if (value != dbValue) fields += ", " + @"[MaintenanceFK]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.Filename);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.Filename);
					if (value != dbValue) fields += ", " + @"[Filename]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.FileSize.ToString(), true);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.FileSize.ToString(), true);
					if (value != dbValue) fields += ", " + @"[FileSize]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.MimeType);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.MimeType);
					if (value != dbValue) fields += ", " + @"[MimeType]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.Notes);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.Notes);
					if (value != dbValue) fields += ", " + @"[Notes]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.AttachmentType.ToString(), true);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.AttachmentType.ToString(), true);
					if (value != dbValue) fields += ", " + @"[AttachmentType]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.UpdatedBy.ToString(), true);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.UpdatedBy.ToString(), true);
					if (value != dbValue) fields += ", " + @"[UpdatedBy]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MaintenanceAttachment.UpdatedOn));      dbValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbMaintenanceAttachment.UpdatedOn));
					if (value != dbValue) fields += ", " + @"[UpdatedOn]=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(MaintenanceAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);      dbValue = ErpWeb.Services.MyCode.Utils.valNull(dbMaintenanceAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					if (value != dbValue) fields += ", " + @"[IsDeleted]=" + value;
            // No changed field means no write and a null result, so callers must handle null.
            if (string.IsNullOrEmpty(fields)) return (null);
            // Substring(2) drops the first ", " from fields and Substring(5) drops " AND " from
            // the key clause. For example, EntryID 9 gives "[EntryID]=<9 as formatted by
            // valNull>".
            var lstFromDB = await ErpWeb.Services.MyCode.Utils.K(@"dbo.tbMaintenanceAttachment",fields.Substring(2), where.Substring(5).Replace(" AND [IsDeleted]=0", " AND [IsDeleted]=0"));
            return (DTO.MaintenanceAttachment(lstFromDB));
        }
        public static async Task<int> Delete(MaintenanceAttachment MaintenanceAttachment)
        {
            // Validates with CrudAction.Delete. VerifyBeforeChange must then pass; its returned
            // row is not used further.
            await BusinessLogic.ValidateBeforePost(MaintenanceAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string where = "", entryID = "";
#pragma warning disable CS8600
            MaintenanceAttachment dbMaintenanceAttachment = await CRUD.VerifyBeforeChange(MaintenanceAttachment);
#pragma warning restore CS8600
            entryID = MaintenanceAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "0";
            where += @" AND [EntryID]=" + entryID;
            // Returns the count from Utils.M for the where clause "[EntryID]=<id>".
            int iCount = await ErpWeb.Services.MyCode.Utils.M(@"dbo.tbMaintenanceAttachment", where.Substring(5).Replace(" AND [IsDeleted]=0", " AND [IsDeleted]=0"));
            return (iCount);
        }
        /// <summary>
        /// Requires exactly one non-deleted row for the EntryID and an equal SysRowVersion. If the
        /// editor differs from the creator, any config row for the editor returns early. Otherwise,
        /// when the stored procedure returns an active, non-deleted user, fnCanEditForUser must
        /// return something other than "0". When no user row comes back the method returns without
        /// throwing.
        /// </summary>
        private static async Task<MaintenanceAttachment> VerifyBeforeChange(MaintenanceAttachment MaintenanceAttachment)
        {
            // This lookup filters IsDeleted=0, so a soft-deleted row gives an empty list and
            // raises "Record not found!".
            var lstFromDB = await CRUD.MaintenanceAttachment(MaintenanceAttachment.EntryID);
            if (lstFromDB == null || lstFromDB.Count != 1) throw new Exception(@"Record not found!");
            MaintenanceAttachment dbMaintenanceAttachment = lstFromDB[0];
            if (!(dbMaintenanceAttachment.SysRowVersion == MaintenanceAttachment.SysRowVersion)) throw new Exception(@"Record was changed by another user!");
            if (MaintenanceAttachment.UpdatedBy.HasValue && dbMaintenanceAttachment.CreatedBy.HasValue && dbMaintenanceAttachment.CreatedBy.Value != MaintenanceAttachment.UpdatedBy.Value)
            {
                var lstConfig = await DTO.Config(@"[UserFK]=" + MaintenanceAttachment.UpdatedBy.Value.ToString() + @" AND [IsDeleted]=0");
                if (lstConfig != null && lstConfig.Count > 0) return dbMaintenanceAttachment;
                // Session values are read with "0" as the fallback argument, and the procedure is
                // asked for page 1 with one row per page.
                var lstUserData = await DTO.UserData(@"EXEC [Erp.BusinessLogic].[spUserDataGet] @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @EntryID=" + dbMaintenanceAttachment.CreatedBy.Value.ToString() + @", @PageNumber=" + 1.ToString() + @", @RowsPage=" + 1.ToString());
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtRights = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"SELECT [Erp.BusinessLogic].[fnCanEditForUser](" + MaintenanceAttachment.UpdatedBy.Value.ToString() + ", " + dbMaintenanceAttachment.CreatedBy.Value.ToString() + @")", false, "", "");
                    // A missing row, or "0" in the first cell, refuses the change. Any other value
                    // allows it.
                    if (dtRights == null || dtRights.Rows.Count == 0 || dtRights.Rows[0][0].ToString() == "0") throw new Exception(@"You are not allowed to change this record!");
                }
            }
            return dbMaintenanceAttachment;
        }
        public static async Task<List<MaintenanceAttachment>?> MaintenanceAttachment()
        {
            // Uses the default page number and page size constants from Utils.
            var lstFromDB = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MaintenanceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MaintenanceAttachment(lstFromDB);
        }
        public static async Task<List<MaintenanceAttachment>?> MaintenanceAttachment(int iEntryID)
        {
            var lstFromDB = await ErpWeb.Services.MyCode.Utils.V(@"SELECT TOP 1000 * FROM [Erp.BusinessLogic].[vwMaintenanceAttachment] WHERE IsDeleted=0 AND [EntryID] = " + iEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MaintenanceAttachment(lstFromDB);
        }
        /// <summary>
        /// sField must be "all" in any case or parse as an int, and sFilter may exceed 250
        /// characters only when it is "all". Null arguments throw NullReferenceException from
        /// ToLower.
        /// </summary>
        public static async Task<List<MaintenanceAttachment>?> Filter(string sField, string sFilter)
        {
            if (sField.ToLower() != "all" && !int.TryParse(sField, out int iOut)) throw new Exception(@"Search-Field does not exists");
            if (sFilter.ToLower() != "all" && sFilter.Length > 250) throw new Exception(@"Search criteria is too long!");
            // sField is placed in brackets as the column name, so "3" becomes [3] and "all"
            // becomes [all]. The filter text follows it directly.
            var lstFromDB = await ErpWeb.Services.MyCode.Utils.V(@"SELECT TOP 1000 * FROM [Erp.BusinessLogic].[vwMaintenanceAttachment] WHERE IsDeleted=0 AND [" + sField + @"] " + SingleQuotesExceptNull(sFilter));
            return DTO.MaintenanceAttachment(lstFromDB);
        }
    }
}
