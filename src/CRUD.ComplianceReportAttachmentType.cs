/*
 * Edits, deletes and reads rows of Configuration.ComplianceReportAttachmentType. Edit and delete
 * await BusinessLogic.ValidateBeforePost and then ComplianceReportAttachmentTypeCheck. That check
 * reloads the row by EntryID and compares SysRowVersion. When the updater differs from the
 * creator, it also tests roles, the creator's employee row and a reporting line before returning
 * the stored copy. The edit compares each field's formatted text with that copy and sends only
 * changed columns to Utils.K. Reads build SQL text for Utils.V and map the reader with
 * DTO.ComplianceReportAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ComplianceReportAttachmentType
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType(ComplianceReportAttachmentType f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Edit);
            var updateVals = "";
            var@condition = "";
            // get the stored record values
            var v = await ComplianceReportAttachmentTypeCheck(f);
            var f_Value_for_new_server_values = "";
            var v_Value_for_existing_server_values = "";
            f_Value_for_new_server_values = Utils.valNull(f.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // condition starts with " and " so that Substring(5) below leaves just "EntryID=" and
            // the id.
            condition += " and EntryID=" + f_Value_for_new_server_values;
            f_Value_for_new_server_values = Utils.valNull(f.ComplianceReportAttachmentTypeName);
            v_Value_for_existing_server_values = Utils.valNull(v.ComplianceReportAttachmentTypeName);
            if (f_Value_for_new_server_values != v_Value_for_existing_server_values)
                updateVals += ",ComplianceReportAttachmentTypeName =N" + f_Value_for_new_server_values;
            f_Value_for_new_server_values = Utils.valNull(f.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            v_Value_for_existing_server_values = Utils.valNull(v.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (f_Value_for_new_server_values != v_Value_for_existing_server_values)
                updateVals += ",IsRequired =" + f_Value_for_new_server_values;
            f_Value_for_new_server_values = Utils.valNull(f.UpdatedBy.ToString(), true);
            v_Value_for_existing_server_values = Utils.valNull(v.UpdatedBy.ToString(), true);
            if (f_Value_for_new_server_values != v_Value_for_existing_server_values)
                updateVals += ",UpdatedBy =N" + f_Value_for_new_server_values;
            f_Value_for_new_server_values = Utils.valNull(Utils.ToDateString(f.UpdatedOn));
            v_Value_for_existing_server_values = Utils.valNull(Utils.ToDateString(v.UpdatedOn));
            if (f_Value_for_new_server_values != v_Value_for_existing_server_values)
                updateVals += ",UpdatedOn =N" + f_Value_for_new_server_values;
            f_Value_for_new_server_values = Utils.valNull(f.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v_Value_for_existing_server_values = Utils.valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (f_Value_for_new_server_values != v_Value_for_existing_server_values)
                updateVals += ",IsDeleted =" + f_Value_for_new_server_values;

            // When no field changed, no SQL is sent and the method returns null rather than an
            // empty list.
            if (updateVals == "") return null;
            // Substring(1) drops the leading comma of the first change and Substring(5) drops the
            // leading " and ". The Replace then removes every "[" from the condition. If only
            // IsRequired changed, the SET text is just "IsRequired =" followed by its formatted
            // value.
            var reader = await Utils.K("Configuration.ComplianceReportAttachmentType", updateVals.Substring(1), condition.Substring(5).Replace("[", ""));
            return DTO.ComplianceReportAttachmentType(reader);
        }
        public async static Task<int> ComplianceReportAttachmentTypeDelete(ComplianceReportAttachmentType f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Delete);
            var @condition = ""; var entryId = "";
            // get the stored record values
            var v = await ComplianceReportAttachmentTypeCheck(f);
            // The delete condition uses f.EntryID alone, after the same version and permission
            // check as an edit.
            entryId = f.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "null";
            condition += " and EntryID=" + entryId;
            return await Utils.M("Configuration.ComplianceReportAttachmentType", condition.Substring(5).Replace("[", ""));
        }
        public async static Task<ComplianceReportAttachmentType> ComplianceReportAttachmentTypeCheck(ComplianceReportAttachmentType f)
        {
            // data-level security for create or edit
            var fptud_list = await ComplianceReportAttachmentType(f.EntryID);
            // Anything other than exactly one row, including a null list, throws "Record not
            // found" before the version test.
            if (!(fptud_list != null && fptud_list.Count == 1)) throw new Exception("Record not found");
            var fptud = fptud_list[0];
            if (!(fptud.SysRowVersion == f.SysRowVersion)) throw new Exception("Record modified");
            // The permission path applies only when UpdatedBy and CreatedBy both have values and
            // differ; otherwise the stored row is returned at once.
            if (f.UpdatedBy.HasValue && fptud.CreatedBy.HasValue && fptud.CreatedBy.Value != f.UpdatedBy.Value)
            {
                var user_roles = await DTO.Config("select * from [Configuration.Role] where EntryId in(select iRole from [View.Config.[Configuration.UserRole]] where iDetail1=" + f.UpdatedBy.Value.ToString() + " and Category='User Role')");
                // Any Configuration.Role row reachable through the updater's User Role links ends
                // the check and returns the stored row.
                if (user_roles != null && user_roles.Count > 0) return fptud;
                // Reads the creator's employee row through PaginatedSqlQuery with 1 and 1 as
                // paging arguments, filtered on the session values and iEmployee.
                var ud = await DTO.UserData(Utils.PaginatedSqlQuery("[View.Config.Employee]", "where SessionID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and iEmployee=" + fptud.CreatedBy.Value.ToString(), 1, 1));
                // Only an active, undeleted creator triggers the reporting-line test. With no row,
                // or an inactive or deleted one, the stored row is returned.
                if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted == false)
                {
                    var t1 = await Utils.GetDTAsync("select * from [Configuration.ReportingLine] where Detail1=" + f.UpdatedBy.Value.ToString() + " and Detail2=" + fptud.CreatedBy.Value.ToString() + " and GroupName='Compliance Report Attachment Type'", false, "", "");
                    // Throws when there is no reporting-line row for this updater, creator and
                    // group, or when the first column reads "Regular". Any other first value lets
                    // the edit through.
                    if (t1 == null || t1.Rows.Count == 0 || t1.Rows[0][0].ToString() == "Regular") throw new Exception("Not permitted because one level (single level) reporting line is not defined in Configuration Reporting Line");
                }
            }
            return fptud;
        }
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType(int ComplianceReportAttachmentTypeEntryID)
        {
            var reader = await Utils.V("select * from [Configuration.ComplianceReportAttachmentType] where EntryID=" + ComplianceReportAttachmentTypeEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReportAttachmentType(reader);
        }
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType()
        {
            var reader = await Utils.V(Models.ComplianceReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ComplianceReportAttachmentType(reader);
        }
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentTypeSearchName(string X)
        {
            // The literal "null", in any case, searches with IS NULL. Any other value longer than
            // 150 characters throws before the query is built.
            if (X.ToLower() != "null" && X.Length > 150) throw new Exception("Search string too long");
            var reader = await Utils.V("select * from [Configuration.ComplianceReportAttachmentType] where ComplianceReportAttachmentTypeName" + (X.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(X)));
            return DTO.ComplianceReportAttachmentType(reader);
        }
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType(string X, int Page, int Records)
        {
            var reader = await Utils.V(Models.ComplianceReportAttachmentType.ALL(X, Page, Records));
            return DTO.ComplianceReportAttachmentType(reader);
        }
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType(string X, string sortCol, int sortOrder, int Page, int Records)
        {
            // A non-empty sortCol may contain only word characters, square brackets and dots, so
            // "[TypeName]" or "dbo.Name" pass while anything with a space fails. A null or empty
            // sortCol skips the check. sortOrder follows the column as invariant digits.
            if (!string.IsNullOrEmpty(sortCol) && !Regex.IsMatch(sortCol, @"^[\w\[\]\.]+$")) throw new Exception("Invalid sort column");
            var reader = await Utils.V(Models.ComplianceReportAttachmentType.ALL(X, Page, Records) + " order by " + sortCol + " " + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReportAttachmentType(reader);
        }
        public async static Task<List<ComplianceReportAttachmentType>> ComplianceReportAttachmentType(string X, int Page, int Records, string extraClause)
        {
            // extraClause is appended after the ALL text only when IsFilterCondition accepts it.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.ComplianceReportAttachmentType.ALL(X, Page, Records) + extraClause);
            return DTO.ComplianceReportAttachmentType(reader);
        }
        #endregion
    }
}
