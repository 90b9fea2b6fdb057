/*
 * Handles scheduled payment records in the CRUD class. It inserts a report-scheduler model into
 * the scheduled payments table, vets a delete request, and reads rows by key, by parent schedule
 * or through the model's paged ALL query. Every read passes the raw result of Utils.V to
 * DTO.ScheduledPayments for mapping. Insert validates through BusinessLogic, then builds a column
 * list, a value list and field=value pairs side by side for Utils.I. Delete re-reads the stored
 * row, compares row versions and, when the requester is not the creator, runs permission lookups
 * before returning the stored record; it issues no delete statement itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The Create validation runs before any SQL text is built, so a model it rejects never
        /// reaches Utils.I. Each field is appended to FLDs, VLs and FVs in the same step, which
        /// keeps the column list and the value list aligned position by position.
        /// </summary>
        public static async Task<List<ScheduledReport>> Insert(ScheduledReport M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);

            String FLDs = "";
            String VLs = "";
            String FVs = "";
            string FV = "";
            string V = "";

            // FV receives only the report name pair. Unlike the other accumulators, it gets no
            // leading separator.
            V = Utils.valNull(M.ReportName); FV = FV + sf.SchedulerRptName + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerRptName;
            FVs = FVs + ", " + sf.SchedulerRptName + V;

            // Key and flag values pass true as the second argument to valNull, while text and date
            // values omit it. Most of these values are formatted with the invariant culture.
            V = Utils.valNull(M.FrequencyFK.ToString(CultureInfo.InvariantCulture), true); FVs = FVs + ", " + sf.SchedulerFrequencyFK + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerFrequencyFK;

            V = Utils.valNull(M.ReportSQL); FVs = FVs + ", " + sf.SchedulerSQL + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerSQL;

            V = Utils.valNull(M.RowRecipient); FVs = FVs + ", " + sf.SchedulerRowRecipient + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerRowRecipient;

            V = Utils.valNull(M.SummaryRecipient); FVs = FVs + ", " + sf.SchedulerSummaryRecipient + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerSummaryRecipient;

            V = Utils.valNull(M.GroupRecipientFK.ToString(), true); FVs = FVs + ", " + sf.SchedulerGroupRecipientFK + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerGroupRecipientFK;

            // These columns use literal bracketed names instead of sf constants.
            V = Utils.valNull(M.IsColumnarFormat.ToString(CultureInfo.InvariantCulture), true); FVs = FVs + ", IsColumnarFormat=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[IsColumnarFormat]";

            V = Utils.valNull(M.FileFormat); FVs = FVs + ", FileFormat=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[FileFormat]";

            V = Utils.valNull(M.RowReportTemplate); FVs = FVs + ", RowReportTemplate=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[RowReportTemplate]";

            V = Utils.valNull(M.SummaryReportTemplate); FVs = FVs + ", SummaryReportTemplate=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[SummaryReportTemplate]";

            V = Utils.valNull(M.Notes); FVs = FVs + ", " + sf.SchedulerNotes + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerNotes;

            V = Utils.valNull(M.IsEnabled.ToString(CultureInfo.InvariantCulture), true); FVs = FVs + ", IsEnabled=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[IsEnabled]";

            V = Utils.valNull(M.IsStopOnError.ToString(CultureInfo.InvariantCulture), true); FVs = FVs + ", IsStopOnError=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[IsStopOnError]";

            // Dates are converted with Utils.ToDateString before valNull wraps them.
            V = Utils.valNull(Utils.ToDateString(M.LastStartDate)); FVs = FVs + ", LastStartDate=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[LastStartDate]";

            V = Utils.valNull(Utils.ToDateString(M.LastEndDate)); FVs = FVs + ", LastEndDate=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",[LastEndDate]";

            V = Utils.valNull(M.CreatedBy.ToString(), true); FVs = FVs + ", " + sf.SchedulerCreatedBy + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerCreatedBy;

            V = Utils.valNull(Utils.ToDateString(M.CreatedOn)); FVs = FVs + ", " + sf.SchedulerCreatedOn + V;
            VLs = VLs + ", " + V; FLDs = FLDs + "," + sf.SchedulerCreatedOn;

            // Every new row starts with no updater and a row version of 1.
            V = "NULL"; FVs = FVs + ", [UpdatedBy]=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",UpdatedBy";

            V = "1"; FVs = FVs + ", [_RowVersion]=" + V;
            VLs = VLs + ", " + V; FLDs = FLDs + ",_RowVersion";

            // Substring(2) strips the leading separator text from each accumulated string. The
            // insert targets sf.SchPayments, and the returned rows are mapped with
            // DTO.ScheduledReport.
            var e = await Utils.I(sf.SchPayments, FLDs.Substring(2), VLs.Substring(2), FVs.Substring(2), FV.Substring(5).Replace("_RowVersion", "SysRowVersion"));

            return DTO.ScheduledReport(e);
        }

        /// <summary>
        /// The checks run in order: the record exists, its version matches, and a requester other
        /// than the creator has permission. Any failure throws an Exception carrying a message.
        /// </summary>
        public static async Task<ScheduledPayments> Delete(ScheduledPayments scheduledPayment)
        {
            List<ScheduledPayments> scheduledPayments;

            scheduledPayments = await GetScheduledPayment(scheduledPayment.EntryID);

            // Zero matches and several matches for the EntryID are both treated as not found.
            if (scheduledPayments == null || scheduledPayments.Count != 1) throw new Exception("Record not found.");

            var existingRecord = scheduledPayments[0];

            // check for a concurrency error
            if (existingRecord.SysRowVersion != scheduledPayment.SysRowVersion)
                throw new Exception("This record has been altered outside of this visit. Aborting now to prevent concurrency error.");

            // final check if this record can be deleted by the current user
            if (scheduledPayment.UpdatedBy.HasValue && existingRecord.CreatedBy.HasValue && existingRecord.CreatedBy.Value != scheduledPayment.UpdatedBy.Value)
            {
                // Reached only when the updater and creator ids are both present and differ. Any
                // matching Config row for the updater skips every further check.
                var isAdmin = await DTO.Config("apk=1 AND Prop = 1015 AND fk='" + scheduledPayment.UpdatedBy.Value.ToString() + "' AND Value='1'");
                if (isAdmin == null || isAdmin.Count == 0)
                {
                    // The lookup is keyed on the session's user id, the session id and the creator
                    // id. When it returns no active, undeleted row, the department check is
                    // skipped and the record is returned.
                    var config = await DTO.UserData("SELECT * FROM dbo.vwUserProperties WHERE PropID = 1422 AND Val = '" + Utils.GetSessionValue(Sessions.UserEntryID, string.Empty) + "' AND LoginID = " + Utils.GetSessionValue(Sessions.SessionID, string.Empty) + " AND SiteCompanyFK = " + existingRecord.CreatedBy.Value.ToString() + " AND SiteCompanyFKIsVisible = " + 1.ToString() + " AND Prop6Dsc LIKE 'Scheduled Payments%' AND IsActive = " + 1.ToString());
                    if (config != null && config.Count > 0 && config[0].IsActive && !config[0].IsDeleted)
                    {
                        // check that this user is a part of the dept that created this record
                        var user = await Utils.GetDTAsync("SELECT CASE WHEN u.Departments = 'Departments' AND r.Title LIKE '%Department' THEN 'YES!' WHEN " + scheduledPayment.UpdatedBy.Value.ToString() + " = " + existingRecord.CreatedBy.Value.ToString() + " THEN 'YES!' ELSE 'NO!' END FROM Users u INNER JOIN RoleUsers ru ON u.WID=ru.UserFK INNER JOIN Roles r ON ru.RoleFK=r.WID WHERE u.WID=" + scheduledPayment.UpdatedBy.Value.ToString() + " AND (UPPER(r.Title) = 'SUPER DEPARTMENT' OR (u.Departments = 'Departments' AND r.Title LIKE '%Department'))", false, "", "");
                        // A row comes back only for a SUPER DEPARTMENT role, or for a Departments
                        // user whose role title ends in Department. The CASE answers YES! only for
                        // the second kind, because the id equality branch cannot hold inside this
                        // block. No row at all, or NO!, aborts the delete.
                        if (user == null || user.Rows.Count == 0 || user.Rows[0][0].ToString() == "NO!")
                        {
                            throw new Exception("Another user created this record, so only that user can delete this record. Aborting now to prevent concurrency error.");
                        }
                        user = null;
                    }
                    config = null;
                }
            }

            // The caller receives the stored row, not the object passed in.
            return existingRecord;
        }

        /// <summary>
        /// Delete depends on this returning exactly one row for an existing id.
        /// </summary>
        public static async Task<List<ScheduledPayments>> GetScheduledPayment(int ScheduledPayment)
        {
            var r = await Utils.V("SELECT * FROM " + sf.SchPayments + " WHERE [WID] = " + ScheduledPayment.ToString(CultureInfo.InvariantCulture));
            return DTO.ScheduledPayments(r);
        }

        public static async Task<List<ScheduledPayments>> ScheduledPayments()
        {
            // Uses an empty search together with the default paging constants.
            var r = await Utils.V(ErpWeb.Services.Models.ScheduledPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ScheduledPayments(r);
        }

        public static async Task<List<ScheduledPayments>> ScheduledPayments(string s, int take, int loc)
        {
            var r = await Utils.V(ErpWeb.Services.Models.ScheduledPayments.ALL(s, take, loc));
            return DTO.ScheduledPayments(r);
        }

        public static async Task<List<ScheduledPayments>> ScheduledPayments(string s, string field, int fk, int take, int loc)
        {
            // The field name is bracket-quoted with any ] doubled, so a field of a]b becomes
            // [a]]b], and a null field becomes []. The condition is appended with AND to the ALL
            // query text.
            var r = await Utils.V(ErpWeb.Services.Models.ScheduledPayments.ALL(s, take, loc) + " AND [" + (field ?? string.Empty).Replace("]", "]]") + "] = " + fk.ToString(CultureInfo.InvariantCulture));
            return DTO.ScheduledPayments(r);
        }

        public static async Task<List<ScheduledPayments>> ScheduledPayments(string s, int take, int loc, string where)
        {
            // The where text is appended unchanged, so it has to pass IsFilterCondition first.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var r = await Utils.V(ErpWeb.Services.Models.ScheduledPayments.ALL(s, take, loc) + where);
            return DTO.ScheduledPayments(r);
        }

        public static async Task<List<ScheduledPayments>> ScheduledPayments(string ids)
        {
            int id;
            // An empty string passes this check; any other text must parse as an int, or the call
            // throws. The parsed value is discarded, and the original text goes into the query.
            if (ids.ToLower() != "" && !int.TryParse(ids, out id))
                throw new Exception("Invalid id.");

            var r = await Utils.V("SELECT * FROM " + sf.SchPayments + " WHERE [BasePaymentRequestSchedFK] = " + ids);
            return DTO.ScheduledPayments(r);
        }
    }
}
