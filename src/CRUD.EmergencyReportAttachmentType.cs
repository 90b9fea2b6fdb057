/*
 * Manages EmergencyReportAttachmentType rows: creating, editing, deleting, loading with a
 * concurrency check, and lookups by id, by page and by name. Create builds an insert column list,
 * a value list, a set list and a duplicate check on the type name, and passes them to
 * InsertAndGetLastID. Edit and Delete first call Details, which throws on a missing or stale row
 * or an editor without rights. Edit then writes only the changed columns through
 * UpdateAndGetLastID. The model's UpdatedBy and UpdatedOn are stored in the DoneBy and DoneOn
 * columns.
 */
#pragma warning disable CA1416 // Validate platform compatibility

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<EmergencyReportAttachmentType>> Create(EmergencyReportAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Create);
            string SQLInsert = "";
            string InsertColumns = "";
            string InsertValues = "";

            string c = "";
            string strSqlDuplication = "";

            #region Set Values
            // The type name is the only field in strSqlDuplication, so rows are matched as
            // duplicates by name alone.
            c = valNull(model.EmergencyReportAttachmentTypeName);
            InsertColumns += ", [EmergencyReportAttachmentTypeName]"; InsertValues += ", " + c;
            strSqlDuplication += " and [EmergencyReportAttachmentTypeName] = " + c;
            SQLInsert += ", [EmergencyReportAttachmentTypeName] = " + c;

            // IsRequired is formatted in invariant form and goes into both the set list and the
            // insert lists.
            SQLInsert += ", [IsRequired] = " + valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            InsertColumns += ", [IsRequired]"; InsertValues += ", " + valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);

            #endregion

            SQLInsert += ", [CreatedBy] = " + valNull(model.CreatedBy.ToString(), true);
            InsertColumns += ", [CreatedBy]"; InsertValues += ", " + valNull(model.CreatedBy.ToString(), true);

            SQLInsert += ", [CreatedOn] = " + valNull(ToDateString(model.CreatedOn));
            InsertColumns += ", [CreatedOn]"; InsertValues += ", " + valNull(ToDateString(model.CreatedOn));

            // DoneBy and DoneOn start as NULL; they are filled only by Edit.
            SQLInsert += ", [DoneBy] = " + "NULL";
            InsertColumns += ", [DoneBy]"; InsertValues += ", " + "NULL";

            SQLInsert += ", [DoneOn] = " + "NULL";
            InsertColumns += ", [DoneOn]"; InsertValues += ", " + "NULL";

            // The int 0 is concatenated into the string, giving the text "0" for IsDeleted.
            SQLInsert += ", [IsDeleted] = " + 0;
            InsertColumns += ", [IsDeleted]"; InsertValues += ", " + 0;

            // Substring(2) removes the leading ", " and Substring(5) the leading " and ". The
            // duplicate clause then has "<br />" turned into a newline.
            var reader = await InsertAndGetLastID("[dbo].[EmergencyReportAttachmentType]", InsertColumns.Substring(2), InsertValues.Substring(2), SQLInsert.Substring(2), strSqlDuplication.Substring(5).Replace("<br />", Environment.NewLine));
            return DTO.EmergencyReportAttachmentType(reader);
        }
        public async static Task<List<EmergencyReportAttachmentType>> Edit(EmergencyReportAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Edit);

            string SQL = "";
            string lastSqlDuplication = "";
            string c = "";
            string v = "";

            // Throws before any SQL text is built if the row is missing, stale, or locked to this
            // editor.
            EmergencyReportAttachmentType old_model = await CRUD.Details(model);

            #region Set Values
            // EntryID is the only condition in lastSqlDuplication, so one row is targeted.
            c = valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            lastSqlDuplication += " and EntryID = " + c;

            c = valNull(model.EmergencyReportAttachmentTypeName);
            v = valNull(old_model.EmergencyReportAttachmentTypeName);
            if (c != v) SQL += ", [EmergencyReportAttachmentTypeName] = " + c;

            c = valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            v = valNull(old_model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (c != v) SQL += ", [IsRequired] = " + c;

            #endregion

            // Edit keeps DoneBy and DoneOn in step with the model's UpdatedBy and UpdatedOn.
            c = valNull(model.UpdatedBy.ToString(), true);
            v = valNull(old_model.UpdatedBy.ToString(), true);
            if (c != v) SQL += ", [DoneBy] = " + c;

            c = valNull(ToDateString(model.UpdatedOn));
            v = valNull(ToDateString(old_model.UpdatedOn));
            if (c != v) SQL += ", [DoneOn] = " + c;

            c = valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v = valNull(old_model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (c != v) SQL += ", [IsDeleted] = " + c;

            // When nothing changed, returns null and skips the database update.
            if (SQL == "") return null;

            var reader = await UpdateAndGetLastID("[dbo].[EmergencyReportAttachmentType]", SQL.Substring(2), lastSqlDuplication.Substring(5).Replace("<br />", Environment.NewLine));
            return DTO.EmergencyReportAttachmentType(reader);
        }
        public async static Task<int> Delete(EmergencyReportAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Delete);

            string lastSqlDuplication = "";
            // Called for its checks; a throw from Details stops the delete.
            EmergencyReportAttachmentType old_model = await CRUD.Details(model);

            string c = "";
            c = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(c)) c = "NULL";
            lastSqlDuplication += " and EntryID = " + c;

            return await Utils.M("[dbo].[EmergencyReportAttachmentType]", lastSqlDuplication.Substring(5).Replace("<br />", Environment.NewLine));
        }

        public async static Task<EmergencyReportAttachmentType> Details(EmergencyReportAttachmentType model)
        {
            List<EmergencyReportAttachmentType> list = await CRUD.EmergencyReportAttachmentType(model.EntryID);

            // Zero rows and more than one row both raise "RECORD_NOT_EXISTS"; a version mismatch
            // raises "OTHERS".
            if (list == null || list.Count != 1) throw new Exception("RECORD_NOT_EXISTS");

            EmergencyReportAttachmentType old_model = list[0];

            if (old_model.SysRowVersion != model.SysRowVersion) throw new Exception("OTHERS");

            // Only cross-user edits are checked. A config row for the editor allows the edit at
            // once; otherwise a matching active user row leads to a data check that throws when it
            // returns no rows or "0".
            if (model.UpdatedBy.HasValue && old_model.CreatedBy.HasValue && old_model.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(" and ConfigCode in (" + model.UpdatedBy.Value + ")");
                if (configs != null && configs.Count > 0) return old_model;
                List<UserData> users = await DTO.UserData(" and UserData.UserName = " + GetSessionValue(Sessions.UserEntryID) + " and UserData.SessionID = " + GetSessionValue(Sessions.SessionID) + " and UserData.UserEntryID = " + old_model.CreatedBy.Value + " and UserData.GroupEntryID = " + Models.UserGroup.ItUsers + " and UserData.ProductEntryID = " + (int)Product.Production);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable data = await GetDTAsync(" and UserData.UserEntryID = " + model.UpdatedBy.Value + ", " + old_model.CreatedBy.Value + "");
                    if (data == null || data.Rows.Count == 0 || data.Rows[0][0].ToString() == "0") throw new Exception("You don't have permission to edit this task.");
                    data = null;
                }
                configs = null;
                users = null;
            }

            return old_model;

        }

        public async static Task<List<EmergencyReportAttachmentType>> EmergencyReportAttachmentType(int EntryID)
        {
            var reader = await V("SELECT * FROM [dbo].[EmergencyReportAttachmentType] EmergencyReportAttachmentType WHERE EmergencyReportAttachmentType.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmergencyReportAttachmentType(reader);
        }
        public async static Task<List<EmergencyReportAttachmentType>> EmergencyReportAttachmentType()
        {
            var reader = await V(global::ErpWeb.Services.Models.EmergencyReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmergencyReportAttachmentType(reader);
        }
        public async static Task<List<EmergencyReportAttachmentType>> SearchBySimilar(string SearchTerm)
        {
            // Only terms over 150 characters are refused, and an empty term passes. The term is
            // wrapped by SingleQuotesExceptNull and matched with a leading % wildcard.
            if (SearchTerm.ToLower() != "" && SearchTerm.Length > 150) throw new Exception("Search Keywords are greater than expected length.");
            var reader = await V("" +
                "and EmergencyReportAttachmentType.EmergencyReportAttachmentTypeName LIKE N'%'+" + SingleQuotesExceptNull(SearchTerm)
            );
            return DTO.EmergencyReportAttachmentType(reader);
        }

        public async static Task<List<EmergencyReportAttachmentType>> EmergencyReportAttachmentTypeLike(string SearchTerm, int skip, int take)
        {
            // skip and take go into ALL's page-number and page-size positions.
            var reader = await V(global::ErpWeb.Services.Models.EmergencyReportAttachmentType.ALL("", skip, take));
            return DTO.EmergencyReportAttachmentType(reader);
        }
    }
}
#pragma warning restore CA1416 // Validate platform compatibility
