/*
 * Extends the partial CRUD class with a concurrency and permission check for JobApplicant, an
 * insert for JobApplicantAttachment, and several JobApplicant reads. Each read builds a query
 * string, passes it to Utils.V and maps the reader through DTO.JobApplicant. PUT reloads the
 * stored row by EntryID, requires exactly one match and an equal SysRowVersion, and runs config,
 * user and access queries only when the editor differs from the creator. The attachment insert
 * runs BusinessLogic.ValidateBeforePost first, then builds parallel strings field by field and
 * hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {


        /// <summary>
        /// Writes nothing itself: it either throws or returns the stored record e, never the
        /// argument, so it works as a guard to run before a change.
        /// </summary>
        public static async Task<JobApplicant> PUT(JobApplicant JobApplicant)
        {
            List<JobApplicant> li = await CRUD.JobApplicant(JobApplicant.EntryID);
            // Zero matches and several matches both throw, so a duplicated EntryID is rejected the
            // same way as a missing one.
            JobApplicant e; if (li != null && li.Count == 1) e = li[0]; else throw new Exception(OTWB.B(1492669));
            // Optimistic concurrency check: a SysRowVersion that differs from the stored one
            // throws before any permission query runs.
            if (e.SysRowVersion != JobApplicant.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The permission path runs only when both ids are present and differ; a null UpdatedBy
            // or CreatedBy, or the creator editing their own row, goes straight to returning e.
            if ((JobApplicant.UpdatedBy != null && e.CreatedBy != null) && (e.CreatedBy.Value != JobApplicant.UpdatedBy.Value))
            {//check user Level
                List<Config> configs = await DTO.Config(OTWB.B(14533) + JobApplicant.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty config result skips every remaining check; only a null or empty
                // result goes on to the user lookup.
                if (configs == null || configs.Count == 0)
                {
                    // The query embeds the session user id, the session id and the creator's id; a
                    // missing session value is replaced by GetSessionValue's second argument.
                    List<UserData> Users = await (DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + e.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString()));
                    // If no active, undeleted user row comes back, no access query is made and e
                    // is returned.
                    if ((Users != null && Users.Count > 0 && Users[0].IsActive == true && Users[0].IsDeleted == false))
                    {
                        DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + JobApplicant.UpdatedBy.Value.ToString() + OTWB.B(2226) + e.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // A null table, a table with no rows, or a first cell equal to the
                        // OTWB.B(1534) text throws; any other first cell lets the edit through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) { throw new Exception(OTWB.B(1492988)); }
                    }
                }
            }
            return e;
        }
        /// <summary>
        /// Validation runs before any string is built, so an attachment it rejects never reaches
        /// the database.
        /// </summary>
        public static async Task<List<JobApplicantAttachment>> POST(JobApplicantAttachment JobApplicantAttachment)
        {
            await BusinessLogic.ValidateBeforePost(JobApplicantAttachment, Utils.CrudAction.Create);
            // Each field appends to InputValues, ExecPostProcedures and InputFields in the same
            // order, which keeps the three lists aligned column by column; only the first two
            // fields also append to OutPutParameters.
            string ExecPostProcedures = "", OutPutParameters = "", InputFields = "", InputValues = "";
            string InputParameters = "";

            // The key is formatted with the invariant culture so its text does not depend on the
            // thread culture.
            InputParameters = Utils.valNull(JobApplicantAttachment.JobApplicantFK.ToString(CultureInfo.InvariantCulture), true); OutPutParameters = OutPutParameters + OTWB.B(2715562) + InputParameters; InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(2470735); InputFields = InputFields + OTWB.B(2470768) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.Filename); OutPutParameters = OutPutParameters + OTWB.B(1510186) + InputParameters; InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1510219); InputFields = InputFields + OTWB.B(1510240) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.FileSize.ToString(), true); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1510267); InputFields = InputFields + OTWB.B(1510288) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.MimeType); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1510315); InputFields = InputFields + OTWB.B(1510336) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.Notes); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1493949); InputFields = InputFields + OTWB.B(1493964) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.AttachmentType.ToString(), true); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1510363); InputFields = InputFields + OTWB.B(1510396) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.CreatedBy.ToString(), true); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1492285); InputFields = InputFields + OTWB.B(1492308) + InputParameters; ;
            InputParameters = Utils.valNull(JobApplicantAttachment.CreatedOn.ToDateString()); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1492337); InputFields = InputFields + OTWB.B(1492360) + InputParameters; ;
            // The last three columns get fixed values, so whatever the caller set on those
            // properties is ignored on insert.
            InputParameters = OTWB.B(1525); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1492389); InputFields = InputFields + OTWB.B(1492412) + InputParameters; ;
            InputParameters = OTWB.B(1525); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1492441); InputFields = InputFields + OTWB.B(1492464) + InputParameters; ;
            InputParameters = OTWB.B(1534); InputValues = InputValues + OTWB.B(2226) + InputParameters; ExecPostProcedures = ExecPostProcedures + OTWB.B(1492493); InputFields = InputFields + OTWB.B(1492516) + InputParameters; ;

            // The Substring calls cut a fixed-length prefix from each list (2 characters, and 5
            // for OutPutParameters); these offsets must match the prefix that the first append
            // adds.
            SqlDataReader dr = await Utils.I(OTWB.B(2715607), ExecPostProcedures.Substring(2), InputValues.Substring(2), InputFields.Substring(2), OutPutParameters.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.JobApplicantAttachment(dr);
        }
        /// <summary>
        /// PUT depends on this lookup returning exactly one row for an existing EntryID.
        /// </summary>
        public static async Task<List<JobApplicant>> JobApplicant(int EntryID)
        {
            SqlDataReader dr = await Utils.V(OTWB.B(2715189) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicant(dr);
        }
        /// <summary>
        /// Reads the first default page with an empty search, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<JobApplicant>> JobApplicant()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.JobApplicant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobApplicant(dr);
        }
        public static async Task<List<JobApplicant>> JobApplicant(string SearchValue)
        {
            // A SearchValue over 250 characters throws unless, lower-cased, it equals the
            // OTWB.B(1525) text; a null SearchValue fails at ToLower.
            if (SearchValue.ToLower() != OTWB.B(1525) && (SearchValue.Length > 250)) { throw new Exception(OTWB.B(2715300)); }
            SqlDataReader dr = await Utils.V(OTWB.B(2715430) + SearchValue.SingleQuotesExceptNull());
            return DTO.JobApplicant(dr);
        }
        public static async Task<List<JobApplicant>> JobApplicant(string SearchValue, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.JobApplicant.ALL(SearchValue, pageNo, pageSize));
            return DTO.JobApplicant(dr);
        }
        public static async Task<List<JobApplicant>> JobApplicant(string SearchValue, string AdditionalCondition, int RowCount, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(AdditionalCondition)) throw new Exception("Invalid filter");
            // AdditionalCondition has passed IsFilterCondition before it is concatenated; RowCount
            // is appended in invariant format after the second OTWB.B piece.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.JobApplicant.ALL(SearchValue, pageNo, pageSize) + OTWB.B(1493668) + AdditionalCondition + OTWB.B(1493675) + RowCount.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicant(dr);
        }
        public static async Task<List<JobApplicant>> JobApplicant(string COSearchValue, int COpageNo, int COpageSize, string param)
        {
            if (!IsFilterCondition(param)) throw new Exception("Invalid filter");
            // param is appended directly after the paged query text, so it must be a valid
            // continuation of that text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.JobApplicant.ALL(COSearchValue, COpageNo, COpageSize) + param);
            return DTO.JobApplicant(dr);
        }


    }
}
