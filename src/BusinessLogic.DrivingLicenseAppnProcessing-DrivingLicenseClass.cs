/*
 * Sends notifications when driving-licence application processing records change. Each filled-in
 * handler asks Utils.GetEmailSmsAddress for an admin email and cell number tied to the record's
 * table and EntryID. It builds an HTML summary of the record's fields and mails it to the admin,
 * then sends a fixed SMS when a cell number came back. The processing handler also runs a UNION
 * query to attach application and applicant tables, and sends the applicant a short update mail.
 * Email and SMS are checked separately, so an empty value skips only that channel.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Web.Routing;

using System.Threading.Tasks;
using System.Net.Http;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using ErpWeb.Services.Models;


using System.Web.UI;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task DrivingLicenseAppnProcessingActivities(DrivingLicenseAppnProcessing dt, CrudAction action)
        {

            var clientName = Utils.GetClientName();

            // Both values start empty, are passed in and are overwritten by the returned tuple.
            // The checks below treat an empty string as no recipient for that channel.
            var AdminEmailAddress = "";
            var AdminCellNumber = "";
            (AdminEmailAddress, AdminCellNumber) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, AdminEmailAddress, AdminCellNumber);

            if (AdminEmailAddress != "")
            {
                // The heading is the same for every action. The action only decides which audit
                // line follows it.
                string html = "Added : ";


                html += $"<br>EntryID: {dt.EntryID.ToString()}\r\n";

                // At most one audit line is added. Edit and Delete both report UpdatedBy, and any
                // other action value adds none.
                if (action == CrudAction.Create) html += $"<br>CreatedBy: {dt.CreatedBy.ToString()}\r\n";

                if (action == CrudAction.Edit) html += $"<br>UpdatedBy: {dt.UpdatedBy.ToString()}\r\n";

                if (action == CrudAction.Delete) html += $"<br>UpdatedBy: {dt.UpdatedBy.ToString()}\r\n";



                html += $"<br>DrivingLicenseAppnFK: {dt.DrivingLicenseAppnFK.ToString()}\r\n";

                html += $"<br>DrivingLicenseAppnProcessingActionFK: {dt.DrivingLicenseAppnProcessingActionFK.ToString()}\r\n";

                html += $"<br>ActionBy: {dt.ActionBy.ToString()}\r\n";

                // The format gives a two-digit day, an abbreviated month name from the current
                // culture, a four-digit year and 24-hour time.
                html += $"<br>DateStarted: {dt.DateStarted.ToString("dd-MMM-yyyy HH:mm:ss")}\r\n";

                if (dt.DateCompleted != null)

                    html += $"<br>DateCompleted: {dt.DateCompleted.Value.ToString("dd-MMM-yyyy HH:mm:ss")}\r\n";

                // Free text is HTML-encoded so that characters such as < or & in the notes show as
                // text in the HTML body rather than as markup.
                if (dt.Notes != null) html += $"<br>Notes: {System.Net.WebUtility.HtmlEncode(dt.Notes)}\r\n";

                if (dt.SysRef != null) html += $"<br>SysRef: {System.Net.WebUtility.HtmlEncode(dt.SysRef)}\r\n";


                // Two branches are merged by UNION into the derived table Src, and each is tagged
                // with a literal Source column. The first branch takes PORTAPPN rows with SourceFK
                // 1 linked through DrivingLicenseFK and limited to this application's DocNumFK.
                // The second takes rows with SourceFK 2 whose EntryID equals
                // dl.PostApprovalAppnFK. UNION drops duplicate rows.
                var qry = "";
                qry += "select * from (";
                qry += " select src.*, 'NTC Licence Appn' Source ";
                qry += " from PORTAUDDL dl ";
                qry += " inner join PORTAPPN src on src.SourceFK = 1 ";
                qry += " where dl.EntryID =src.DrivingLicenseFK ";
                qry += " and src.DocNumFK = " + dt.DrivingLicenseAppnFK.ToString() + " ";
                qry += " UNION ";
                qry += " select src.*, 'DMV Licence Appn' Source ";
                qry += " from PORTAUDDL dl ";
                qry += " inner join PORTAPPN src on src.SourceFK = 2 ";
                qry += " where dl.PostApprovalAppnFK =src.EntryID ";
                qry += " ) Src ";

                // A null result and a result with zero rows both produce the same placeholder line
                // instead of a table.
                var dt1 = await Utils.GetDTAsync(qry);
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    html += "<br>No application information found";
                }
                else
                {
                    html += "<br>Application Information";
                    html += Utils.HtmlTableFromDataTable(dt1, "appnTable", "Application");
                }

                // Replace changes both occurrences of src.*, so both branches return PORTAUDDL
                // columns. The filters and the Source literal stay as they are.
                dt1 = await Utils.GetDTAsync(qry.Replace("src.*", "dl.*"));
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    html += "<br>No applicant information found";
                }
                else
                {
                    html += "<br>Applicant Information";
                    html += Utils.HtmlTableFromDataTable(dt1, "applicantTable", "Applicant");

                    // The applicant mail is built only when applicant rows exist, and it reads
                    // only the first row.
                    string body = "";
                    body += "<p>Your application has been updated.</p>";
                    body += $"<br>Application No: {dt.DrivingLicenseAppnFK.ToString()}\r\n";
                    // The first row must have ActionRequired, Source, Email and EmailAddress
                    // columns, because the DataRow indexer throws when a column is missing. A
                    // DBNull value turns into an empty string.
                    body += $"<br>ActionRequired: {System.Net.WebUtility.HtmlEncode(dt1.Rows[0]["ActionRequired"]?.ToString())}\r\n";
                    body += $"<br>Source: {System.Net.WebUtility.HtmlEncode(dt1.Rows[0]["Source"]?.ToString())}\r\n";
                    body += "<p>Thank you.</p>";

                    // DBNull.ToString() returns an empty string, so a null or empty Email column
                    // falls back to the fixed address.
                    string Email = dt1.Rows[0]["Email"].ToString() == "" ? "noreply@portal.example" : dt1.Rows[0]["Email"].ToString();

                    var UserEmail = await CommonBusinessLogic.GetUserEmail();

                    // The applicant mail goes out before the admin mail. If it throws, the admin
                    // mail and the SMS are never reached.
                    await Utils.SendMail(Email, UserEmail, dt1.Rows[0]["EmailAddress"].ToString(), "", body, $"Message From {clientName.ToUpper()} System - {dt1.Rows[0]["Source"]?.ToString()}", true, null, null);
                }

                // The admin mail includes whichever tables or placeholder lines were added above,
                // and it is sent whether or not the lookups found rows.
                await Utils.SendMail(AdminEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", html, $"Message From {clientName.ToUpper()} System", true, "");

            }


            // The SMS text is fixed and carries no record detail. It is sent whether or not an
            // email address was found.
            if (AdminCellNumber != "")
            {
                await Utils.SendSMS(AdminCellNumber, $"Hello Admin, Portal {clientName} has document that has been changed", "", "NA", "", "");


            }

        }

        public static async Task DrivingLicenseAppnProcessingActionActivities(DrivingLicenseAppnProcessingAction dt, CrudAction action)
        {
        }

        /// <summary>
        /// Builds only the admin summary for a processing action, with no database lookup and no
        /// applicant mail.
        /// </summary>
        public static async Task DrivingLicenseAppnProcessingActionActivities(DrivingLicenseAppnProcessingAction dt, CrudAction action, string remarks, bool notify)
        {
            var clientName = Utils.GetClientName();

            var AdminEmailAddress = "";
            var AdminCellNumber = "";
            (AdminEmailAddress, AdminCellNumber) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, AdminEmailAddress, AdminCellNumber);

            if (AdminEmailAddress != "")
            {
                string html = "Added : ";


                html += $"<br>EntryID: {dt.EntryID.ToString()}\r\n";

                if (action == CrudAction.Create) html += $"<br>CreatedBy: {dt.CreatedBy.ToString()}\r\n";

                if (action == CrudAction.Edit) html += $"<br>UpdatedBy: {dt.UpdatedBy.ToString()}\r\n";

                if (action == CrudAction.Delete) html += $"<br>UpdatedBy: {dt.UpdatedBy.ToString()}\r\n";



                html += $"<br>ProcessingActionFK: {dt.ProcessingActionFK.ToString()}\r\n";

                // N0 adds group separators and no decimals. Under an en-US culture, 12345 becomes
                // "12,345".
                if (dt.ParentFK != null) html += $"<br>ParentFK: {dt.ParentFK.Value.ToString("N0")}\r\n";

                html += $"<br>ActionBy: {dt.ActionBy.ToString()}\r\n";

                if (dt.ActionRequired != null) html += $"<br>ActionRequired: {System.Net.WebUtility.HtmlEncode(dt.ActionRequired.ToString())}\r\n";

                html += $"<br>ExpectedDuration: {dt.ExpectedDuration.ToString()}\r\n";

                html += $"<br>DurationUnit: {dt.DurationUnit.ToString()}\r\n";

                // SortOrder is interpolated directly and appended only when it has a value.
                if (dt.SortOrder != null) html += $"<br>SortOrder: {dt.SortOrder}\r\n";

                html += $"<br>IsRequired: {dt.IsRequired.ToString()}\r\n";

                if (dt.SysRef != null) html += $"<br>SysRef: {System.Net.WebUtility.HtmlEncode(dt.SysRef)}\r\n";




                await Utils.SendMail(AdminEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", html, $"Message From {clientName.ToUpper()} System", true, "");

            }


            if (AdminCellNumber != "")
            {
                await Utils.SendSMS(AdminCellNumber, $"Hello Admin, Portal {clientName} has document that has been changed", "", "NA", "", "");

            }

        }

        public static async Task DrivingLicenseAppnProcessingExceptionActivities(DrivingLicenseAppnProcessingException dt, CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same admin email and SMS pattern for processing exceptions, with no database
        /// lookup.
        /// </summary>
        public static async Task DrivingLicenseAppnProcessingExceptionActivities(DrivingLicenseAppnProcessingException dt, CrudAction action, string remarks, bool notify)
        {
            var clientName = Utils.GetClientName();

            var AdminEmailAddress = "";
            var AdminCellNumber = "";
            (AdminEmailAddress, AdminCellNumber) = await Utils.GetEmailSmsAddress(dt._TableName, dt.EntryID, AdminEmailAddress, AdminCellNumber);

            if (AdminEmailAddress != "")
            {
                string html = "Added : ";


                html += $"<br>EntryID: {dt.EntryID.ToString()}\r\n";

                if (action == CrudAction.Create) html += $"<br>CreatedBy: {dt.CreatedBy.ToString()}\r\n";

                if (action == CrudAction.Edit) html += $"<br>UpdatedBy: {dt.UpdatedBy.ToString()}\r\n";

                if (action == CrudAction.Delete) html += $"<br>UpdatedBy: {dt.UpdatedBy.ToString()}\r\n";



                html += $"<br>DrivingLicenseAppnFK: {dt.DrivingLicenseAppnFK.ToString()}\r\n";

                html += $"<br>ExceptionTypeFK: {dt.ExceptionTypeFK.ToString()}\r\n";

                html += $"<br>DateRaised: {dt.DateRaised.ToString("dd-MMM-yyyy HH:mm:ss")}\r\n";

                if (dt.DateResolved != null)

                    html += $"<br>DateResolved: {dt.DateResolved.Value.ToString("dd-MMM-yyyy HH:mm:ss")}\r\n";
                // Unlike the other text fields, ExceptionNotes is appended without a null check. A
                // null value leaves the label followed by nothing.
                html += $"<br>ExceptionNotes: {System.Net.WebUtility.HtmlEncode(dt.ExceptionNotes)}\r\n";

                if (dt.ResolutionNotes != null) html += $"<br>ResolutionNotes: {System.Net.WebUtility.HtmlEncode(dt.ResolutionNotes)}\r\n";

                if (dt.SysRef != null) html += $"<br>SysRef: {System.Net.WebUtility.HtmlEncode(dt.SysRef)}\r\n";

                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(AdminEmailAddress, UserEmail, "", "", html, $"Message From {clientName.ToUpper()} System", true, "");

            }


            if (AdminCellNumber != "")
            {
                // The SMS text here is identical to the one in the other handlers, so the message
                // alone does not show which record type changed.
                await Utils.SendSMS(AdminCellNumber, $"Hello Admin, Portal {clientName} has document that has been changed", "", "NA", "", "");

            }

        }

        public static async Task DrivingLicenseClassActivities(DrivingLicenseClass dt, CrudAction action)
        {
        }



    }
}
