/*
 * Pages shop locations, optionally with a checked sort expression and limit, and creates, edits
 * and deletes shop location attachments in tblShopLocationAttachment. Edit and delete both start
 * with CheckShopLocationAttachment. It reloads the record through the parameterized
 * ShopLocationAttachment(int), rejects a stale SysRowVersion and, when the editor is not the
 * creator, checks config and session user-log rows for permission. Create and edit build their
 * column, value and clause strings with leading ", " or " AND " pieces and trim them with
 * Substring before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ShopLocation>> ShopLocation(string ConditionAND, int PageNumber, int RecordsPerPage)
        {
            return DTO.ShopLocation(await Utils.V(Models.ShopLocation.ALL(ConditionAND, PageNumber, RecordsPerPage)));
        }

        /// <summary>
        /// SortExpression must pass IsFilterCondition and is placed after ORDER BY, followed by
        /// LIMIT and the invariant-culture Limit.
        /// </summary>
        public static async Task<List<ShopLocation>> ShopLocationDynamic(string ConditionAND, string SortExpression, int Limit, int PageNumber, int RecordsPerPage)
        {
            if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
            return DTO.ShopLocation(await Utils.V(Models.ShopLocation.ALL(ConditionAND, PageNumber, RecordsPerPage) + " ORDER BY " + SortExpression + " LIMIT " + Limit.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// SortExpression is appended directly after the paged query once it passes
        /// IsFilterCondition.
        /// </summary>
        public static async Task<List<ShopLocation>> ShopLocationDynamic(string ConditionAND, int PageNumber, int RecordsPerPage, string SortExpression)
        {
            if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
            return DTO.ShopLocation(await Utils.V(Models.ShopLocation.ALL(ConditionAND, PageNumber, RecordsPerPage) + SortExpression));
        }

        /// <summary>
        /// Despite their names, Fields collects column names and Columns collects the value
        /// literals, while Values collects a match clause on ShopLocationFK and Filename. SetClause
        /// holds the same value literals as assignments. Each value is formatted once and reused,
        /// so every list lines up. UpdatedBy and UpdatedOn are always Null and IsDeleted is always
        /// '0' on create.
        /// </summary>
        public static async Task<List<ShopLocationAttachment>> CreateShopLocationAttachment(ShopLocationAttachment i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Create);

            string Fields = "";
            string Values = "";
            string Value = "";
            string Columns = "";
            string SetClause = "";
            Value = Utils.valNull(i.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true); Values += " AND ShopLocationFK = " + Value; Columns += ", " + Value; Fields += ", ShopLocationFK"; SetClause += ", ShopLocationFK = " + Value;
            Value = Utils.valNull(i.Filename); Values += " AND Filename = " + Value; Columns += ", " + Value; Fields += ", Filename"; SetClause += ", Filename = " + Value;
            Value = Utils.valNull(i.FileSize.ToString(), true); Columns += ", " + Value; Fields += ", FileSize"; SetClause += ", FileSize = " + Value;
            Value = Utils.valNull(i.MimeType); Columns += ", " + Value; Fields += ", MimeType"; SetClause += ", MimeType = " + Value;
            Value = Utils.valNull(i.Notes); Columns += ", " + Value; Fields += ", Notes"; SetClause += ", Notes = " + Value;
            Value = Utils.valNull(i.AttachmentType.ToString(), true); Columns += ", " + Value; Fields += ", AttachmentType"; SetClause += ", AttachmentType = " + Value;
            Value = Utils.valNull(i.CreatedBy.ToString(), true); Columns += ", " + Value; Fields += ", CreatedBy"; SetClause += ", CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(i.CreatedOn)); Columns += ", " + Value; Fields += ", CreatedOn"; SetClause += ", CreatedOn = " + Value;
            Value = "Null"; Columns += ", " + Value; Fields += ", UpdatedBy"; SetClause += ", UpdatedBy = " + Value;
            Value = "Null"; Columns += ", " + Value; Fields += ", UpdatedOn"; SetClause += ", UpdatedOn = " + Value;
            Value = "'0'"; Columns += ", " + Value; Fields += ", IsDeleted"; SetClause += ", IsDeleted = " + Value;
            // Substring(2) removes the leading ", " and Substring(5) the leading " AND ". For
            // example, " AND ShopLocationFK = 3 AND Filename = ..." becomes "ShopLocationFK = 3
            // AND Filename = ...".
            return DTO.ShopLocationAttachment(await Utils.I("tblShopLocationAttachment", Fields.Substring(2), Columns.Substring(2), SetClause.Substring(2), Values.Substring(5)));
        }

        /// <summary>
        /// Reloads the stored record through CheckShopLocationAttachment, then appends an
        /// assignment only for fields whose formatted new value differs from the stored one.
        /// CreatedBy and CreatedOn are never compared or written.
        /// </summary>
        public static async Task<List<ShopLocationAttachment>> EditShopLocationAttachment(ShopLocationAttachment i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Edit);

            string Fields = "";
            string Values = "";
            string Value = "";
            ShopLocationAttachment i_old = await CRUD.CheckShopLocationAttachment(i);
            Value = Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + " AND EntryID = " + Value;
            string v_ShopLocationFK = Utils.valNull(i.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            string v_old_ShopLocationFK = Utils.valNull(i_old.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if ((v_ShopLocationFK) != (v_old_ShopLocationFK)) Fields = Fields + ", ShopLocationFK = " + v_ShopLocationFK;
            string v_Filename = Utils.valNull(i.Filename);
            string v_old_Filename = Utils.valNull(i_old.Filename);
            if ((v_Filename) != (v_old_Filename)) Fields = Fields + ", Filename = " + v_Filename;
            string v_FileSize = Utils.valNull(i.FileSize.ToString(), true);
            string v_old_FileSize = Utils.valNull(i_old.FileSize.ToString(), true);
            if ((v_FileSize) != (v_old_FileSize)) Fields = Fields + ", FileSize = " + v_FileSize;
            string v_MimeType = Utils.valNull(i.MimeType);
            string v_old_MimeType = Utils.valNull(i_old.MimeType);
            if ((v_MimeType) != (v_old_MimeType)) Fields = Fields + ", MimeType = " + v_MimeType;
            string v_Notes = Utils.valNull(i.Notes);
            string v_old_Notes = Utils.valNull(i_old.Notes);
            if ((v_Notes) != (v_old_Notes)) Fields = Fields + ", Notes = " + v_Notes;
            string v_AttachmentType = Utils.valNull(i.AttachmentType.ToString(), true);
            string v_old_AttachmentType = Utils.valNull(i_old.AttachmentType.ToString(), true);
            if ((v_AttachmentType) != (v_old_AttachmentType)) Fields = Fields + ", AttachmentType = " + v_AttachmentType;
            string v_UpdatedBy = Utils.valNull(i.UpdatedBy.ToString(), true);
            string v_old_UpdatedBy = Utils.valNull(i_old.UpdatedBy.ToString(), true);
            if ((v_UpdatedBy) != (v_old_UpdatedBy)) Fields = Fields + ", UpdatedBy = " + v_UpdatedBy;
            string v_UpdatedOn = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            string v_old_UpdatedOn = Utils.valNull(Utils.ToDateString(i_old.UpdatedOn));
            if ((v_UpdatedOn) != (v_old_UpdatedOn)) Fields = Fields + ", UpdatedOn = " + v_UpdatedOn;
            string v_IsDeleted = Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string v_old_IsDeleted = Utils.valNull(i_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((v_IsDeleted) != (v_old_IsDeleted)) Fields = Fields + ", IsDeleted = " + v_IsDeleted;
            // No differences means no write and a null result, which callers must expect.
            if (Fields == "") return null;
            // The clause " AND EntryID = 42" becomes "EntryID = 42", with any single quotes from
            // valNull removed.
            return DTO.ShopLocationAttachment(await Utils.K("tblShopLocationAttachment", Fields.Substring(2), Values.Substring(5).Replace("'", "")));
        }

        /// <summary>
        /// CheckShopLocationAttachment runs first, so a missing record, a changed row version or a
        /// denied cross-user delete throws before the delete.
        /// </summary>
        public static async Task<int> DeleteShopLocationAttachment(ShopLocationAttachment i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Delete);

            string Fields = "";
            string Values = "";
            ShopLocationAttachment i_old = await CRUD.CheckShopLocationAttachment(i);
            Values = i.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Values)) Values = "Null";
            Fields = Fields + " AND EntryID = " + Values;
            // The clause " AND EntryID = 7" is trimmed to "EntryID = 7" before it is passed on.
            return await Utils.M("tblShopLocationAttachment", Fields.Substring(5).Replace("'", ""));
        }

        /// <summary>
        /// Throws unless exactly one record matches EntryID and its SysRowVersion equals the
        /// caller's. When UpdatedBy and CreatedBy both have values and differ, it looks for a
        /// config named 'AllowToDeleteOthers' followed by the updater id; for updater 5 that is
        /// 'AllowToDeleteOthers5'. If none is found, it searches the session's user log for the
        /// creator, limited to active entries whose expire date is at most one day past.
        /// </summary>
        private static async Task<ShopLocationAttachment> CheckShopLocationAttachment(ShopLocationAttachment i)
        {
            List<ShopLocationAttachment> list = await CRUD.ShopLocationAttachment(i.EntryID);
            if (list == null || list.Count != 1) throw new Exception("شماره فایل وارد شده نامعتبر است.");
            ShopLocationAttachment record = list[0];
            if (!(record.SysRowVersion == i.SysRowVersion)) throw new Exception("رکورد مورد نظر از طرف کاربر دیگری در حال ویرایش است.");
            if (i.UpdatedBy.HasValue && record.CreatedBy.HasValue && !(record.CreatedBy.Value == i.UpdatedBy.Value))
            {
                List<Config> ConfigAllow = await DTO.Config(" AND tblConfig.Name = 'AllowToDeleteOthers" + i.UpdatedBy.Value.ToString() + "'");
                if (ConfigAllow == null || ConfigAllow.Count == 0)
                {
                    List<UserData> user = await DTO.UserData(" AND tblUserLog.UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + "' AND tblUserLog.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "Null") + "' AND tblUserLog.EmployeeFK = '" + record.CreatedBy.Value.ToString() + "' AND tblUserLog.IsActive = " + 1.ToString() + " AND datediff(dd, tblUserLog.ExpireDate, GETDATE()) <= " + 1.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // Runs only when that user-log row is active and not deleted. It counts
                        // configs named exactly 'AllowToDeleteOthers' for either employee, and a
                        // count of "0" or an empty result denies the change.
                        System.Data.DataTable dt = await Utils.GetDTAsync("Select Count(*) From tblConfig Where tblConfig.Name = 'AllowToDeleteOthers' AND tblConfig.EmployeeFK In (" + i.UpdatedBy.Value.ToString() + ", " + record.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("شما اجازه حذف رکورد ثبت شده توسط کاربر دیگر را ندارید.");
                        dt = null;
                    }
                    user = null;
                }
                ConfigAllow = null;
            }
            return record;
        }

        /// <summary>
        /// The lookup that CheckShopLocationAttachment depends on, with EntryID passed as a
        /// SqlParameter.
        /// </summary>
        public static async Task<List<ShopLocationAttachment>> ShopLocationAttachment(int EntryID)
        {
            return DTO.ShopLocationAttachment(await Utils.V("SELECT * FROM [dbo].[tbShopLocationAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
