/*
 * Private helpers that read ProjectReportingAttachment rows and create, update and delete
 * ProjectReportingAttachmentType rows. They compose SQL text for V, I, K and M and map each reader
 * through DTO. Reads either check their text inputs first (the literal 'all', integer parsing, a
 * length cap, IsFilterCondition) or pass them straight into ALL. The type's update and delete run
 * BusinessLogic.ValidateBeforePost and then UPDATE, which reloads the stored row by EntryID and
 * throws on a missing row, a stale SysRowVersion or a refused updater.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// 'all', compared case-insensitively, switches a filter off. Otherwise projectID must
        /// parse as an integer and documentCode may be at most 250 characters, or an exception is
        /// thrown. 'WHERE 1=1' lets each active filter be appended as ' AND ...': projectID '12'
        /// with documentCode 'all' yields '... WHERE 1=1 AND projectID=12'. documentCode is quoted
        /// through SingleQuotesExceptNull, and a null argument fails at ToLower.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<ProjectReportingAttachment>> GetProjectReportingAttachment(string projectID, string documentCode)
        {
            if (projectID.ToLower() != "all" && !int.TryParse(projectID, out int num))
            {
                throw new Exception("Invalid reference.");
            }
            if (documentCode.ToLower() != "all" && documentCode.Length > 250)
            {
                throw new Exception("The 'SSON' parameter is too long.");
            }
            return ErpWeb.Services.Models.DTO.ProjectReportingAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM viewProjectReportingAttachment WHERE 1=1" + (projectID.ToLower() != "all" ? " AND projectID=" + projectID : "") + (documentCode.ToLower() != "all" ? " AND documentCode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(documentCode) : "")));
        }

        /// <summary>
        /// skip and take fill the positions ALL uses for page number and page size; criteria goes
        /// in first, unchecked.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<ProjectReportingAttachment>> GetProjectReportingAttachments(string criteria, int skip, int take)
        {
            return ErpWeb.Services.Models.DTO.ProjectReportingAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachment.ALL(criteria, skip, take)));
        }

        /// <summary>
        /// condition must pass IsFilterCondition and is joined with ' AND ' after the ALL query.
        /// orderColumn is emitted as a bare number, so ORDER BY sorts by column position: 2 sorts
        /// by the second selected column.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<ProjectReportingAttachment>> GetProjectReportingAttachmentsOrdered(string criteria, string condition, int orderColumn, int skip, int take)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return ErpWeb.Services.Models.DTO.ProjectReportingAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachment.ALL(criteria, skip, take) + " AND " + condition + " ORDER BY " + orderColumn.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Unlike the ordered variant, condition is appended directly with no ' AND ', so it must
        /// carry its own connector.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<ProjectReportingAttachment>> GetProjectReportingAttachmentsFiltered(string criteria, int skip, int take, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return ErpWeb.Services.Models.DTO.ProjectReportingAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProjectReportingAttachment.ALL(criteria, skip, take) + condition));
        }

        /// <summary>
        /// Create validation runs before any SQL is built. str collects column names, value the SQL
        /// values and str4 name=value pairs, each prefixed by ', ' that Substring(2) removes at the
        /// end. str3 carries only the name value, and IsDeleted is always inserted as 0.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<ProjectReportingAttachmentType>> CreateProjectReportingAttachmentType(ProjectReportingAttachmentType item)
        {
            ProjectReportingAttachmentType projectReportingAttachmentType = item;
            await BusinessLogic.ValidateBeforePost(projectReportingAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string str = "";
            string value = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            str2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType.ProjectReportingAttachmentTypeName);
            str3 = str3 + ", '" + str2;
            value = value + ", " + str2;
            str += ", ProjectReportingAttachmentTypeName";
            str4 = str4 + ", ProjectReportingAttachmentTypeName=" + str2;
            bool flag = projectReportingAttachmentType.IsRequired;
            // The boolean is turned into text with invariant culture and passed to valNull with
            // its second argument set, the same treatment IsDeleted gets in the update.
            str2 = ErpWeb.Services.MyCode.Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            value = value + ", " + str2;
            str += ", IsRequired";
            str4 = str4 + ", IsRequired=" + str2;
            str2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType.CreatedBy.ToString(), true);
            value = value + ", " + str2;
            str += ", CreatedBy";
            str4 = str4 + ", CreatedBy=" + str2;
            str2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(projectReportingAttachmentType.CreatedOn));
            value = value + ", " + str2;
            str += ", CreatedOn";
            str4 = str4 + ", CreatedOn=" + str2;
            str2 = "";
            value = value + ", " + str2;
            str += ", UpdatedBy";
            str4 = str4 + ", UpdatedBy=" + str2;
            str2 = "";
            value = value + ", " + str2;
            str += ", UpdatedOn";
            str4 = str4 + ", UpdatedOn=" + str2;
            str2 = "0";
            value = value + ", " + str2;
            str += ", IsDeleted";
            str4 = str4 + ", IsDeleted=" + str2;
            return ErpWeb.Services.Models.DTO.ProjectReportingAttachmentType(await ErpWeb.Services.MyCode.Utils.I("ProjectReportingAttachmentType", str.Substring(2), value.Substring(2), str4.Substring(2), str3.Substring(5).Replace(", '", string.Empty)));
        }

        private static async System.Threading.Tasks.Task<List<ProjectReportingAttachmentType>> UpdateProjectReportingAttachmentType(ProjectReportingAttachmentType item)
        {
            ProjectReportingAttachmentType projectReportingAttachmentType = item;
            await BusinessLogic.ValidateBeforePost(projectReportingAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string str = "";
            string value = "";
            // UPDATE runs after validation and returns the stored row, kept as
            // projectReportingAttachmentType3. It throws if the row is missing, has another
            // SysRowVersion, or may not be changed by item.UpdatedBy.
            ProjectReportingAttachmentType projectReportingAttachmentType2 = await UPDATE(projectReportingAttachmentType);
            ProjectReportingAttachmentType projectReportingAttachmentType3 = projectReportingAttachmentType2;
            projectReportingAttachmentType2 = null;
            // str is the EntryID condition. value gathers 'column=value' pairs only where the
            // formatted new and stored values differ. CreatedBy and CreatedOn are never compared,
            // so an edit leaves them unchanged.
            string str2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            str = str + " AND EntryID=" + str2;
            str2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType.ProjectReportingAttachmentTypeName);
            string value2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType3.ProjectReportingAttachmentTypeName);
            if (str2 != value2)
            {
                value = value + ", ProjectReportingAttachmentTypeName=" + str2;
            }

            bool flag = projectReportingAttachmentType.IsRequired;
            str2 = ErpWeb.Services.MyCode.Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = projectReportingAttachmentType3.IsRequired;
            value2 = ErpWeb.Services.MyCode.Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (str2 != value2)
            {
                value = value + ", IsRequired=" + str2;
            }

            str2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType.UpdatedBy.ToString(), true);
            value2 = ErpWeb.Services.MyCode.Utils.valNull(projectReportingAttachmentType3.UpdatedBy.ToString(), true);
            if (str2 != value2)
            {
                value = value + ", UpdatedBy=" + str2;
            }

            str2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(projectReportingAttachmentType.UpdatedOn));
            value2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(projectReportingAttachmentType3.UpdatedOn));
            if (str2 != value2)
            {
                value = value + ", UpdatedOn=" + str2;
            }

            flag = projectReportingAttachmentType.IsDeleted;
            str2 = ErpWeb.Services.MyCode.Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = projectReportingAttachmentType3.IsDeleted;
            value2 = ErpWeb.Services.MyCode.Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (str2 != value2)
            {
                value = value + ", IsDeleted=" + str2;
            }

            // Nothing changed, so K is not called and null is returned.
            if (value == "")
            {
                return null;
            }

            // Substring(2) drops the leading ', ' and Substring(5) the leading ' AND ', leaving a
            // condition such as 'EntryID=3'.
            return ErpWeb.Services.Models.DTO.ProjectReportingAttachmentType(await ErpWeb.Services.MyCode.Utils.K("ProjectReportingAttachmentType", value.Substring(2), str.Substring(5).Replace(", '", string.Empty)));
        }

        private static async System.Threading.Tasks.Task<int> DeleteProjectReportingAttachmentType(ProjectReportingAttachmentType item)
        {
            ProjectReportingAttachmentType projectReportingAttachmentType = item;
            await BusinessLogic.ValidateBeforePost(projectReportingAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string str = "";
            // UPDATE is called here only for its checks; the stored row it returns is discarded,
            // but its exceptions stop the delete.
            ProjectReportingAttachmentType projectReportingAttachmentType2 = await UPDATE(projectReportingAttachmentType);
            ProjectReportingAttachmentType projectReportingAttachmentType3 = projectReportingAttachmentType2;
            projectReportingAttachmentType2 = null;
            string text = projectReportingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }

            str = str + " AND EntryID=" + text;
            // Deletes by EntryID alone and returns the integer M yields.
            return await ErpWeb.Services.MyCode.Utils.M("ProjectReportingAttachmentType", str.Substring(5).Replace(", '", string.Empty));
        }
    }
}
