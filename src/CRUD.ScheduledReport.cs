/*
 * Reads, edits and deletes ScheduledReport rows. The read methods either build a SELECT or take
 * SQL from ScheduledReport.ALL, pass it to V and map the result with DTO.ScheduledReport.
 * UpdateScheduledReport and DeleteScheduledReport call BusinessLogic.ValidateBeforePost and then
 * GetScheduledReportForUpdate. That method returns the stored row only when exactly one exists and
 * its SysRowVersion matches the caller's; an editor who is not the creator must also pass Config,
 * UserData and WFProcess lookups. The update then sends only the columns whose old and new strings
 * differ, keyed by EntryID, to K.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async public static Task<List<ScheduledReport>> GetAllScheduledReports()
        {
            // This uses the page number and page size defaults from Utils.
            return DTO.ScheduledReport(await V(ErpWeb.Services.Models.ScheduledReport.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        async public static Task<List<ScheduledReport>> ScheduledReport(int EntryID)
        {
            // The result is a list so callers can check that exactly one row came back, as
            // GetScheduledReportForUpdate does.
            return DTO.ScheduledReport(await V(" SELECT * FROM ScheduledReport WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        async public static Task<List<ScheduledReport>> SearchScheduledReports(string s = "")
        {
            // Search text longer than 250 characters throws, and an empty s passes the check. s
            // must not be null, since ToLower is called on it.
            if (s.ToLower() != "" && s.Length > 250) throw new Exception("Error: Seach text is too long");
            return DTO.ScheduledReport(await V(" SELECT * FROM ScheduledReport WHERE " + SingleQuotesExceptNull(s)));
        }

        async public static Task<List<ScheduledReport>> GetScheduledReportPage(string s = "", int a = 1, int b = 25)
        {
            // a and b fill the positions that other callers fill with page number and page size;
            // they default to 1 and 25.
            return DTO.ScheduledReport(await V(ErpWeb.Services.Models.ScheduledReport.ALL(s, a, b)));
        }

        async public static Task<List<ScheduledReport>> UpdateScheduledReport(ScheduledReport ScheduledReport)
        {
            await BusinessLogic.ValidateBeforePost(ScheduledReport, CrudAction.Edit);
            string sqlcommand = "";
            string cmd = "";
            string newVal = "";
            string oldVal = "";
            // This throws before any SQL is built if the row is missing, stale or fails the
            // creator check; ScheduledReportOld is then the baseline for every comparison below.
            ScheduledReport E = await GetScheduledReportForUpdate(ScheduledReport);
            var ScheduledReportOld = E;
            E = null;
            // EntryID only forms the selector and is never compared. cmd begins with a space, as
            // in ' EntryID = 42', which Substring(1) drops before the call.
            newVal = ScheduledReport.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            cmd += " EntryID = " + newVal;
            // Each column appends ', Column = value' when its old and new strings differ. With
            // ReportName and IsEnabled changed, sqlcommand is ', ReportName = x, IsEnabled = y',
            // and Substring(2) gives 'ReportName = x, IsEnabled = y'.
            oldVal = ScheduledReportOld.ReportName.valNull();
            newVal = ScheduledReport.ReportName.valNull();
            if (oldVal != newVal) { sqlcommand += ", ReportName = " + newVal; }
            oldVal = ScheduledReportOld.FrequencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = ScheduledReport.FrequencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (oldVal != newVal) {  sqlcommand += ", FrequencyFK = " + newVal; }
            oldVal = ScheduledReportOld.ReportSQL.valNull();
            newVal = ScheduledReport.ReportSQL.valNull();
            if (oldVal != newVal) { sqlcommand += ", ReportSQL = " + newVal; }
            oldVal = ScheduledReportOld.RowRecipient.valNull();
            newVal = ScheduledReport.RowRecipient.valNull();
            if (oldVal != newVal) { sqlcommand += ", RowRecipient = " + newVal; }
            oldVal = ScheduledReportOld.SummaryRecipient.valNull();
            newVal = ScheduledReport.SummaryRecipient.valNull();
            if (oldVal != newVal) { sqlcommand += ", SummaryRecipient = " + newVal; }
            oldVal = ScheduledReportOld.GroupRecipientFK.ToString().valNull(true);
            newVal = ScheduledReport.GroupRecipientFK.ToString().valNull(true);
            if (oldVal != newVal) { sqlcommand += ", GroupRecipientFK = " + newVal; }
            oldVal = ScheduledReportOld.IsColumnarFormat.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = ScheduledReport.IsColumnarFormat.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (oldVal != newVal) {  sqlcommand += ", IsColumnarFormat = " + newVal; }
            oldVal = ScheduledReportOld.FileFormat.valNull();
            newVal = ScheduledReport.FileFormat.valNull();
            if (oldVal != newVal) { sqlcommand += ", FileFormat = " + newVal; }
            oldVal = ScheduledReportOld.RowReportTemplate.valNull();
            newVal = ScheduledReport.RowReportTemplate.valNull();
            if (oldVal != newVal) { sqlcommand += ", RowReportTemplate = " + newVal; }
            oldVal = ScheduledReportOld.SummaryReportTemplate.valNull();
            newVal = ScheduledReport.SummaryReportTemplate.valNull();
            if (oldVal != newVal) { sqlcommand += ", SummaryReportTemplate = " + newVal; }
            oldVal = ScheduledReportOld.Notes.valNull();
            newVal = ScheduledReport.Notes.valNull();
            if (oldVal != newVal) { sqlcommand += ", Notes = " + newVal; }
            oldVal = ScheduledReportOld.IsEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = ScheduledReport.IsEnabled.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (oldVal != newVal) {  sqlcommand += ", IsEnabled = " + newVal; }
            oldVal = ScheduledReportOld.IsStopOnError.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = ScheduledReport.IsStopOnError.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (oldVal != newVal) {  sqlcommand += ", IsStopOnError = " + newVal; }
            // Start and end dates are compared by their ToDateString text, so only a difference
            // visible in that text counts as a change.
            oldVal = ScheduledReportOld.LastStartDate.ToDateString().valNull();
            newVal = ScheduledReport.LastStartDate.ToDateString().valNull();
            if (oldVal != newVal) { sqlcommand += ", LastStartDate = " + newVal; }
            oldVal = ScheduledReportOld.LastEndDate.ToDateString().valNull();
            newVal = ScheduledReport.LastEndDate.ToDateString().valNull();
            if (oldVal != newVal) { sqlcommand += ", LastEndDate = " + newVal; }
            // UpdatedBy is nullable; ToString() gives an empty string when it has no value, on
            // both sides.
            oldVal = ScheduledReportOld.UpdatedBy.ToString().valNull(true);
            newVal = ScheduledReport.UpdatedBy.ToString().valNull(true);
            if (oldVal != newVal) { sqlcommand += ", UpdatedBy = " + newVal; }
            oldVal = ScheduledReportOld.UpdatedOn.ToDateString().valNull();
            newVal = ScheduledReport.UpdatedOn.ToDateString().valNull();
            if (oldVal != newVal) { sqlcommand += ", UpdatedOn = " + newVal; }
            oldVal = ScheduledReportOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            newVal = ScheduledReport.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (oldVal != newVal) {  sqlcommand += ", IsDeleted = " + newVal; }
            // CreatedBy is not compared, so it is never rewritten here. When nothing differs, no
            // SQL is sent and null is returned, which callers must handle apart from an empty
            // list.
            if (sqlcommand == "") { return null; }
            // Substring(2) is valid here because sqlcommand is known to be non-empty at this
            // point.
            return DTO.ScheduledReport(await K("ScheduledReport", sqlcommand.Substring(2), cmd.Substring(1).Replace("=  ,", "=")));
        }
        async public static Task<int> DeleteScheduledReport(ScheduledReport ScheduledReport)
        {
            // Validation and the reload run only for their checks: a missing or stale row or a
            // failed creator check throws before M is called.
            await BusinessLogic.ValidateBeforePost(ScheduledReport, CrudAction.Delete);
            string cmd = ""; string newStr = "";
            ScheduledReport E = await GetScheduledReportForUpdate(ScheduledReport);
            var ScheduledReportOld = E;
            E = null;
            // EntryID is an int, so newStr holds its digits; cmd becomes ' EntryID = 42', and
            // Substring(1) removes the leading space.
            newStr = ScheduledReport.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(newStr)) { newStr = "null"; }
            cmd = cmd + " EntryID = " + newStr;
            return await M("ScheduledReport", cmd.Substring(1).Replace("=  ,", "="));
        }
        async public static Task<ScheduledReport> GetScheduledReportForUpdate(ScheduledReport ScheduledReport)
        {
            // The row is loaded through the int overload and must exist exactly once, otherwise
            // the exception is thrown.
            var ScheduledReportOld = await CRUD.ScheduledReport(ScheduledReport.EntryID);
            if (ScheduledReportOld != null && ScheduledReportOld.Count == 1) { } else { throw new Exception("Unable to find a single record in ScheduledReport for EntryID = "); }
            var ScheduledReportOldRV = ScheduledReportOld[0];
            // A differing SysRowVersion means the row changed since the caller read it, so the
            // save is refused.
            if (ScheduledReportOldRV.SysRowVersion != ScheduledReport.SysRowVersion) throw new Exception("You are working with an older version of table ScheduledReport. For updating, you must work with the latest version of ScheduledReport.");
            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ; otherwise the stored row is returned at once.
            if (ScheduledReport.UpdatedBy.HasValue && ScheduledReportOldRV.CreatedBy.HasValue && ScheduledReportOldRV.CreatedBy.Value != ScheduledReport.UpdatedBy.Value)
            {
                // A Config row whose EntryID equals the editor's id lets the save through without
                // the further lookups.
                var Config = await DTO.Config("SELECT * FROM Config WHERE EntryID = " + ScheduledReport.UpdatedBy.Value.ToString() + " AND IsDeleted IN (0, NULL)");
                if (Config == null || Config.Count == 0)
                {
                    // The stored procedure call is built from the session's user and session ids,
                    // read with empty-string defaults, and from the record's CreatedBy.
                    var UserData = await DTO.UserData("EXEC spu_GetUserData @EntryID=" + GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID='" + GetSessionValue(Sessions.SessionID, "") + "', @vC=Config.EntryID='" + ScheduledReportOldRV.CreatedBy.Value.ToString() + ",vWhere=EntryID=OwnerEntryID AND ( IsActive=" + 1.ToString() + " OR IsDeleted = " + 1.ToString() + ")'");
                    // When no active, non-deleted UserData row comes back, the save is allowed.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // The query returns the text 'true' when a WFProcess row exists with
                        // ProcessStepCategory above 1, RecordID equal to the editor and AssigneeFK
                        // equal to the creator, and 'false' otherwise. A result of 'false', or no
                        // rows at all, throws.
                        DataTable DT = await GetDTAsync("SELECT IIF( EXISTS(( SELECT EntryID FROM WFProcess WHERE ProcessStepCategory > 1 AND WFProcess.RecordID = " + ScheduledReport.UpdatedBy.Value.ToString() + " AND WFProcess.AssigneeFK = " + ScheduledReportOldRV.CreatedBy.Value.ToString() + " )), 'true', 'false')");
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "false")
                        {
                            throw new Exception("Error: You don't have access to save the record. Please ask the owner to change the record access.");
                        } else { DT = null; }
                        
                    }
                    UserData = null;
                }
                Config = null;
            }
            return ScheduledReportOldRV;
        }
    }
}
