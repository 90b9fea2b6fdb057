/*
 * Reads, creates, updates and deletes ProjectReportingAttachment rows, plus a filtered read of
 * ProjectReporting, by building SQL text for the Utils helpers V, I, K and M and turning each
 * reader into a list through DTO. Every write first runs BusinessLogic.ValidateBeforePost for its
 * action. Edits and deletes then call CheckBeforeModify, which reloads the stored row by EntryID
 * and throws on a missing row, a SysRowVersion mismatch or a refused cross-user change. Each
 * clause piece is prefixed with its separator, and the first separator is cut off at the end.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Security.Cryptography;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region "ProjectReporting"

        /// <summary>
        /// Filter is appended right after the ALL query for the given join tables and page. Text
        /// that IsFilterCondition rejects raises an exception before any database call.
        /// </summary>
        public static async Task<List<ProjectReporting>> ProjectReportings(string JoinTables, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var myReader = await V(Models.ProjectReporting.ALL(JoinTables, PageNumber, PageSize) + Filter);
            return (DTO.ProjectReporting(myReader));
        }

        #endregion

        #region "ProjectReportingAttachment"

        /// <summary>
        /// Returns the rows whose EntryID equals ID, formatted with invariant-culture digits.
        /// CheckBeforeModify relies on this returning exactly one row for an existing record.
        /// </summary>
        public static async Task<List<ProjectReportingAttachment>> ProjectReportingAttachment(int ID)
        {
            var myReader = await V("SELECT * FROM ProjectReportingAttachment WHERE EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return (DTO.ProjectReportingAttachment(myReader));
        }

        public static async Task<List<ProjectReportingAttachment>> ProjectReportingAttachments()
        {
            var myReader = await V(Models.ProjectReportingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.ProjectReportingAttachment(myReader));
        }

        public static async Task<List<ProjectReportingAttachment>> ProjectReportingAttachmentCreate(ProjectReportingAttachment I)
        {


            // Validation runs before any SQL is built, so a failing business rule throws and
            // nothing is inserted.
            await BusinessLogic.ValidateBeforePost(I, MyCode.Utils.CrudAction.Create);
            // fields collects column names, values the matching SQL values, and JS_Insert
            // name=value pairs joined with '&'. keys holds an AND condition over
            // ProjectReportingFK and Filename only.
            string fields = "";
            string keys = "";
            string V = "";
            string values = "";
            string JS_Insert = "";

            V = valNull(I.ProjectReportingFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " AND ProjectReportingFK = " + V;
            fields = fields + ", " + "[ProjectReportingFK]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&ProjectReportingFK=" + V;

            V = valNull(I.Filename);
            keys = keys + " AND Filename = " + V;
            fields = fields + ", " + "[Filename]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&Filename=" + V;

            V = valNull(I.FileSize.ToString(), true);
            fields = fields + ", " + "[FileSize]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&FileSize=" + V;

            V = valNull(I.MimeType);
            fields = fields + ", " + "[MimeType]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&MimeType=" + V;

            V = valNull(I.Notes);
            fields = fields + ", " + "[Notes]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&Notes=" + V;

            V = valNull(I.AttachmentType.ToString(), true);
            fields = fields + ", " + "[AttachmentType]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&AttachmentType=" + V;

            V = valNull(I.CreatedBy.ToString(), true);
            fields = fields + ", " + "[CreatedBy]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&CreatedBy=" + V;

            V = valNull(ToDateString(I.CreatedOn));
            fields = fields + ", " + "[CreatedOn]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&CreatedOn=" + V;

            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever the
            // incoming object holds.
            V = "NULL";
            fields = fields + ", " + "[UpdatedBy]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&UpdatedBy=" + V;

            V = "NULL";
            fields = fields + ", " + "[UpdatedOn]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&UpdatedOn=" + V;

            V = "0";
            fields = fields + ", " + "[IsDeleted]";
            values = values + ", " + V;
            JS_Insert = JS_Insert + "&IsDeleted=" + V;

            // Substring(2), Substring(1) and Substring(5) drop the leading ', ', '&' and ' AND '.
            // keys then loses the spaces around '=': when V is 7, ' AND ProjectReportingFK = 7'
            // becomes 'ProjectReportingFK=7'.
            var reader = await MyCode.Utils.I("ProjectReportingAttachment", fields.Substring(2), values.Substring(2), JS_Insert.Substring(1), keys.Substring(5).Replace(" = ", "="));
            return DTO.ProjectReportingAttachment(reader);
        }

        public static async Task<List<ProjectReportingAttachment>> U(ProjectReportingAttachment O)
        {


            // CheckBeforeModify runs after validation and returns the stored row. Each column
            // below is compared against that row.
            await BusinessLogic.ValidateBeforePost(O, MyCode.Utils.CrudAction.Edit);
            string JS_Update = "";
            string fields = "";
            string V1 = "";
            string V2 = "";

            ProjectReportingAttachment old_obj = await CheckBeforeModify(O);

            V1 = valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fields = fields + " AND EntryID = " + V1;


            // A column joins the SET list only when the formatted new and stored strings differ.
            // CreatedBy and CreatedOn are not compared, so an edit never changes them.
            V1 = valNull(O.ProjectReportingFK.ToString(CultureInfo.InvariantCulture), true);
            V2 = valNull(old_obj.ProjectReportingFK.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) JS_Update = JS_Update + ", ProjectReportingFK=" + V1;

            V1 = valNull(O.Filename);
            V2 = valNull(old_obj.Filename);
            if (V1 != V2) JS_Update = JS_Update + ", Filename=" + V1;

            V1 = valNull(O.FileSize.ToString(), true);
            V2 = valNull(old_obj.FileSize.ToString(), true);
            if (V1 != V2) JS_Update = JS_Update + ", FileSize=" + V1;

            V1 = valNull(O.MimeType);
            V2 = valNull(old_obj.MimeType);
            if (V1 != V2) JS_Update = JS_Update + ", MimeType=" + V1;

            V1 = valNull(O.Notes);
            V2 = valNull(old_obj.Notes);
            if (V1 != V2) JS_Update = JS_Update + ", Notes=" + V1;

            V1 = valNull(O.AttachmentType.ToString(), true);
            V2 = valNull(old_obj.AttachmentType.ToString(), true);
            if (V1 != V2) JS_Update = JS_Update + ", AttachmentType=" + V1;

            V1 = valNull(O.UpdatedBy.ToString(), true);
            V2 = valNull(old_obj.UpdatedBy.ToString(), true);
            if (V1 != V2) JS_Update = JS_Update + ", UpdatedBy=" + V1;

            V1 = valNull(ToDateString(O.UpdatedOn));
            V2 = valNull(ToDateString(old_obj.UpdatedOn));
            if (V1 != V2) JS_Update = JS_Update + ", UpdatedOn=" + V1;
            V1 = valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V2 = valNull(old_obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) JS_Update = JS_Update + ", IsDeleted=" + V1;
            // With no changed column, no UPDATE is sent and the caller receives null rather than a
            // list.
            if (JS_Update == "")
            {
                return null;
            }

            // K gets the SET list without its leading ', ' and the condition reduced to a form
            // such as 'EntryID=5'.
            var reader = await MyCode.Utils.K("ProjectReportingAttachment", JS_Update.Substring(2), fields.Substring(5).Replace(" = ", "="));

            return DTO.ProjectReportingAttachment(reader);
        }

        public static async Task<int> D(ProjectReportingAttachment O)
        {
           await BusinessLogic.ValidateBeforePost(O, MyCode.Utils.CrudAction.Delete);
           
            string JS_Delete = "";
            string V = "";
            
            // The returned row is not used, but CheckBeforeModify's exceptions stop the delete on
            // a missing row, a stale SysRowVersion or a refused user.
            ProjectReportingAttachment old_obj = await CheckBeforeModify(O);


            V = O.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(V))
                    V = "NULL";
            JS_Delete = JS_Delete + " AND EntryID = " + V;
            

            return await MyCode.Utils.M("ProjectReportingAttachment", JS_Delete.Substring(5).Replace(" = ", "="));

        }

        /// <summary>
        /// Returns the stored row after checks that throw: a null list, or any count other than
        /// one, and a differing SysRowVersion. When O.UpdatedBy and the stored CreatedBy are both
        /// set and differ, an IsAdmin Config row for the updater allows the change at once.
        /// Otherwise, only an active, undeleted creator triggers dbo.CanModifyUserRecords(updater,
        /// creator). An unset updater or creator, or a creator who is not found, is inactive or is
        /// deleted, skips that check.
        /// </summary>
        private static async Task<ProjectReportingAttachment> CheckBeforeModify(ProjectReportingAttachment O)
        {
            List<ProjectReportingAttachment> list = await ProjectReportingAttachment(O.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The record could not be found.");

            ProjectReportingAttachment old_obj = list[0];
            if (old_obj.SysRowVersion != O.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            if (O.UpdatedBy.HasValue && old_obj.CreatedBy.HasValue && old_obj.CreatedBy.Value != O.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE UserEntryID=" + O.UpdatedBy.Value.ToString() + " AND IsAdmin=1");
                if (config != null && config.Count > 0)
                    return old_obj;

                // Session values fall back to the text NULL when absent, and the creator is
                // requested as page 1 with page size 1.
                List<UserData> users = await DTO.UserData("?UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "&EntryID=" + old_obj.CreatedBy.Value.ToString()
                    + "&PageNumber=" + 1.ToString()
                    + "&PageSize=" + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("SELECT dbo.CanModifyUserRecords(" + O.UpdatedBy.Value.ToString() + ", " + old_obj.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of 0 all count as a refusal.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return old_obj;
        }


        #endregion

    }

}
