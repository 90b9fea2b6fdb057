/*
 * Creates, edits, deletes and reads BirthsAttachmentType rows. Each write starts with
 * BusinessLogic.ValidateBeforePost. EDIT and DELETE then call GetOldData, which reloads the row,
 * rejects a stale SysRowVersion and checks whether the updater may change a row someone else
 * created. EDIT compares the rendered old and new values so that only changed columns reach
 * Utils.K, while CREATE passes column, value, update and match strings to Utils.I. Each condition
 * goes through Replace("=NULL", " IS NULL") so that an equality against the literal NULL becomes
 * an IS NULL test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BirthsAttachmentType>> CREATE(BirthsAttachmentType f_Data)
        {
            // Validation comes first; its exceptions stop the method before any SQL is built.
            await BusinessLogic.ValidateBeforePost(f_Data, Utils.CrudAction.Create);

            //Processes -------------------
            string sqlFieldId = "";
            // sqlWhere holds the match condition, sqlValues and sqlFieldId hold the parallel value
            // and column lists, and sqlUpdateValue holds column=value pairs. Every piece starts
            // with a separator that is trimmed off at the end.
            string sqlWhere = "";
            string vSqlValue = "";
            string sqlValues = "";
            string sqlUpdateValue = "";
            //Field BirthsAttachmentTypeName
            vSqlValue = Utils.valNull(f_Data.BirthsAttachmentTypeName);
            // Only the name enters sqlWhere, so the condition passed to Utils.I matches on
            // BirthsAttachmentTypeName alone. Substring(5) drops the leading " AND ". If the name
            // renders as NULL, the condition BirthsAttachmentTypeName=NULL is rewritten to
            // BirthsAttachmentTypeName IS NULL.
            sqlWhere = sqlWhere + " AND BirthsAttachmentTypeName=" + vSqlValue;
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", BirthsAttachmentTypeName";
            // sqlUpdateValue repeats every column as name=value, giving Utils.I an assignment list
            // alongside the column and value lists.
            sqlUpdateValue = sqlUpdateValue + @", BirthsAttachmentTypeName=" + vSqlValue;
            //Field IsRequired
            vSqlValue = Utils.valNull(f_Data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", IsRequired";
            sqlUpdateValue = sqlUpdateValue + @", IsRequired=" + vSqlValue;
            //Field CreatedBy
            vSqlValue = Utils.valNull(f_Data.CreatedBy.ToString(), true);
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", CreatedBy";
            sqlUpdateValue = sqlUpdateValue + @", CreatedBy=" + vSqlValue;
            //Field CreatedOn
            vSqlValue = Utils.valNull(Utils.ToDateString(f_Data.CreatedOn));
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", CreatedOn";
            sqlUpdateValue = sqlUpdateValue + @", CreatedOn=" + vSqlValue;
            //Field UpdatedBy
            vSqlValue = @"NULL";
            // A new row always gets UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever
            // f_Data holds.
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", UpdatedBy";
            sqlUpdateValue = sqlUpdateValue + @", UpdatedBy=" + vSqlValue;
            //Field UpdatedOn
            vSqlValue = @"NULL";
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", UpdatedOn";
            sqlUpdateValue = sqlUpdateValue + @", UpdatedOn=" + vSqlValue;
            //Field IsDeleted
            vSqlValue = @"0";
            sqlValues = sqlValues + ", " + vSqlValue;
            sqlFieldId = sqlFieldId + ", IsDeleted";
            sqlUpdateValue = sqlUpdateValue + @", IsDeleted=" + vSqlValue;
            //Sproc ------------------------
            SqlDataReader r = await Utils.I("BirthsAttachmentType", sqlFieldId.Substring(2), sqlValues.Substring(2),
                sqlUpdateValue.Substring(2), sqlWhere.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.BirthsAttachmentType(r);
        }

        public static async Task<List<BirthsAttachmentType>> EDIT(BirthsAttachmentType f_Data)
        {
            // Validation precedes GetOldData, so business-rule errors are raised before the stored
            // row is read.
            await BusinessLogic.ValidateBeforePost(f_Data, Utils.CrudAction.Edit);
            //Processes -------------------
            string sqlUpdateValue = "";
            string sqlWhere = "";
            string vSqlValue = "";
            string vOldSqlValue = "";
            //GetOldData
            BirthsAttachmentType f_OldData = await GetOldData(f_Data); //Seek old data
            //Field EntryID
            vSqlValue = Utils.valNull(f_Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // WHERE is five characters, so the later Substring(5) leaves " EntryID=n". For EntryID
            // 12 rendered as 12, that is " EntryID=12".
            sqlWhere = sqlWhere + "WHERE EntryID=" + vSqlValue;
            //Field BirthsAttachmentTypeName
            vSqlValue = Utils.valNull(f_Data.BirthsAttachmentTypeName);
            vOldSqlValue = Utils.valNull(f_OldData.BirthsAttachmentTypeName);
            // A column joins the SET list only when its rendered new and old text differ.
            // CreatedBy and CreatedOn never appear here, so EDIT cannot change them.
            if (vSqlValue != vOldSqlValue)
                sqlUpdateValue = sqlUpdateValue + @", BirthsAttachmentTypeName=" + vSqlValue;
            //Field IsRequired
            vSqlValue = Utils.valNull(f_Data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            vOldSqlValue = Utils.valNull(f_OldData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (vSqlValue != vOldSqlValue)
                sqlUpdateValue = sqlUpdateValue + @", IsRequired=" + vSqlValue;
            //Field UpdatedBy
            vSqlValue = Utils.valNull(f_Data.UpdatedBy.ToString(), true);
            vOldSqlValue = Utils.valNull(f_OldData.UpdatedBy.ToString(), true);
            if (vSqlValue != vOldSqlValue)
                sqlUpdateValue = sqlUpdateValue + @", UpdatedBy=" + vSqlValue;
            //Field UpdatedOn
            vSqlValue = Utils.valNull(Utils.ToDateString(f_Data.UpdatedOn));
            vOldSqlValue = Utils.valNull(Utils.ToDateString(f_OldData.UpdatedOn));
            if (vSqlValue != vOldSqlValue)
                sqlUpdateValue = sqlUpdateValue + @", UpdatedOn=" + vSqlValue;
            //Field IsDeleted
            vSqlValue = Utils.valNull(f_Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vOldSqlValue = Utils.valNull(f_OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vSqlValue != vOldSqlValue)
                sqlUpdateValue = sqlUpdateValue + @", IsDeleted=" + vSqlValue;

            // Returns null rather than an empty list when nothing changed, and Utils.K is then
            // skipped.
            if (sqlUpdateValue == "") return null;
            //Sproc ------------------------
            SqlDataReader r = await Utils.K("BirthsAttachmentType", sqlUpdateValue.Substring(2),
                sqlWhere.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.BirthsAttachmentType(r);
        }

        public static async Task<int> DELETE(BirthsAttachmentType f_Data)
        {
            // Validation runs first, then GetOldData. Its result is not read, but its version and
            // permission exceptions stop the delete.
            await BusinessLogic.ValidateBeforePost(f_Data, Utils.CrudAction.Delete);
            //Processes -------------------
            string sqlWhere = "";
            string vSqlValue = "";
            //GetOldData
            BirthsAttachmentType f_OldData = await GetOldData(f_Data); //Seek old data
            vSqlValue = f_Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vSqlValue)) vSqlValue = @"NULL";
            // As in EDIT, Substring(5) cuts the word WHERE and leaves " EntryID=n" for Utils.M,
            // whose integer result is returned.
            sqlWhere = sqlWhere + "WHERE EntryID=" + vSqlValue;

            return await Utils.M("BirthsAttachmentType", sqlWhere.Substring(5).Replace("=NULL", " IS NULL"));
        }

        /// <summary>
        /// Reloads the stored row, runs the checks that EDIT and DELETE depend on, and returns the
        /// stored row as the old state. Exactly one row must match EntryID, and its SysRowVersion
        /// must equal the caller's.
        /// </summary>
        private static async Task<BirthsAttachmentType> GetOldData(BirthsAttachmentType f_Data)
        {
            List<BirthsAttachmentType> f_Found = await BirthsAttachmentType(f_Data.EntryID);
            if (f_Found == null || f_Found.Count != 1) throw new Exception("Record not found.");
            BirthsAttachmentType f_OldData = f_Found[0];
            if (f_OldData.SysRowVersion != f_Data.SysRowVersion)
                throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // Permission is checked only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (f_Data.UpdatedBy.HasValue && f_OldData.CreatedBy.HasValue &&
                f_OldData.CreatedBy.Value != f_Data.UpdatedBy.Value)
            {
                List<Config> f_Config = await DTO.Config("SELECT * FROM vConfig WHERE UserEntryID=" +
                                                         f_Data.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                // Any undeleted vConfig row for the updater's UserEntryID grants the change at
                // once.
                if (f_Config != null && f_Config.Count > 0) return f_OldData;

                // Missing session values default to the text NULL, so the procedure call still
                // forms complete arguments; the page number and page size are both 1.
                List<UserData> f_User = await DTO.UserData("EXEC sp_Get_UserData @UserEntryID=" +
                                                           Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") +
                                                           ", @SessionID=" +
                                                           Utils.GetSessionValue(Sessions.SessionID, @"NULL") +
                                                           ", @EntryID=" + f_OldData.CreatedBy.Value.ToString() +
                                                           ", @PageNumber=" + 1.ToString() +
                                                           ", @PageSize=" + 1.ToString());
                // Only an active, undeleted user row leads to the function check; otherwise the
                // stored row is returned with no further test.
                if (f_User != null && f_User.Count > 0 && f_User[0].IsActive && !f_User[0].IsDeleted)
                {
                    DataTable f_Allowed = await Utils.GetDTAsync("SELECT dbo.fn_CanEditUserRecords(" +
                                                                 f_Data.UpdatedBy.Value.ToString() + ", " +
                                                                 f_OldData.CreatedBy.Value.ToString() + ")",
                        false, "", "");
                    // A first cell of "0", or no row at all, throws; any other value lets the
                    // change continue.
                    if (f_Allowed == null || f_Allowed.Rows.Count == 0 || f_Allowed.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return f_OldData;
        }

        public static async Task<List<BirthsAttachmentType>> BirthsAttachmentType()
        {
            // Passes an empty filter and Utils' default page number and page size.
            SqlDataReader r = await Utils.V(Models.BirthsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BirthsAttachmentType(r);
        }

        public static async Task<List<BirthsAttachmentType>> BirthsAttachmentType(int entryId)
        {
            // Reads unpaged from vBirthsAttachmentType; GetOldData relies on this for its one-row
            // lookup.
            SqlDataReader r = await Utils.V("SELECT * FROM vBirthsAttachmentType WHERE EntryID=" +
                                               entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.BirthsAttachmentType(r);
        }

        public static async Task<List<BirthsAttachmentType>> BirthsAttachmentTypeName(string birthsAttachmentTypeName)
        {
            // The word null, in any letter case, means search for a missing name and skips the
            // 150-character limit. Example: "Null" builds WHERE BirthsAttachmentTypeName IS NULL,
            // while a 151-character name throws.
            if (birthsAttachmentTypeName.ToLower() != "null" && birthsAttachmentTypeName.Length > 150)
            {
                throw new Exception("ValueTooLong BirthsAttachmentType.BirthsAttachmentTypeName-> MaxLength:150");
            }

            SqlDataReader r = await Utils.V("SELECT * FROM vBirthsAttachmentType " +
                                               "WHERE BirthsAttachmentTypeName" +
                                               (birthsAttachmentTypeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(birthsAttachmentTypeName)));
            return DTO.BirthsAttachmentType(r);
        }

        public static async Task<List<BirthsAttachmentType>> BirthsAttachmentType(string f_WhereConditioin, int f_PageNumber,
            int f_PageSize)
        {
            // The filter and paging values go unchanged to BirthsAttachmentType.ALL.
            SqlDataReader r = await Utils.V(Models.BirthsAttachmentType.ALL(f_WhereConditioin, f_PageNumber, f_PageSize));
            return DTO.BirthsAttachmentType(r);
        }
    }
}
