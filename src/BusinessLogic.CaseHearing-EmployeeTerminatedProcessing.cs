/*
 * Builds HTML notice e-mails and SMS messages for case hearings, case rulings and employee
 * terminations. Each method resolves the addresses for the record's table and EntryID through
 * Utils.GetEmailSmsAddress. It builds a <br>-separated body only when an e-mail address came back,
 * and sends an SMS separately when a mobile number came back. The hearing and ruling methods list
 * download links for attachment files found in the client's upload folder for that EntryID,
 * building the URLs from the current HTTP request, so they need HttpContext.Current during the
 * call. The termination method reads its details from three database views rather than from the
 * object passed in.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notice for a CaseHearing record, listing its fields and links to its stored
        /// attachment files.
        /// </summary>
        public static async Task SendCaseHearingCreateStatusUpdate(CaseHearing c, Utils.CrudAction a)
        {
            var clientName = Utils.GetClientName();
            String email = "", sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(c._TableName, c.EntryID, email, sms);
            if (email != "")
            {
                string s = "<b>Case Hearing</b>";
                s += "<br>Entry ID: " + c.EntryID.ToString();
                // Create reports CreatedBy, while Edit and Delete both read UpdatedBy; Delete
                // labels it Deleted By.
                if (a == Utils.CrudAction.Create) s += "<br>Created By: " + c.CreatedBy.ToString();
                if (a == Utils.CrudAction.Edit) s += "<br>Updated By: " + c.UpdatedBy.ToString();
                if (a == Utils.CrudAction.Delete) s += "<br>Deleted By: " + c.UpdatedBy.ToString();
                s += "<br>Judicial Case FK: " + c.JudicialCaseFK.ToString();
                // HearingStarted is always written, and the optional dates and FKs below are added
                // only when they have a value. The pattern gives a two-digit day, an abbreviated
                // month and 12-hour time with AM/PM, so 14:30 shows as 02:30 PM.
                s += "<br>Hearing Started: " + c.HearingStarted.ToString("dd-MMM-yyyy hh:mm tt");
                if(c.HearingEnded != null)
                    s += "<br>Hearing Ended: " + c.HearingEnded.Value.ToString("dd-MMM-yyyy hh:mm tt");
                if(c.CaseHearingTypeFK != null)
                    s += "<br>Hearing Type: " + c.CaseHearingTypeFK.Value.ToString("d");
                s += "<br>Hearing Room FK: " + c.HearingRoomFK.ToString();
                if (c.NextAdjournedDate != null)
                    s += "<br>Next Adjourned Date: " + c.NextAdjournedDate.Value.ToString("dd-MMM-yyyy hh:mm tt");
                if (c.CaseInvitationFK != null)
                    s += "<br>Case Invitation FK: " + c.CaseInvitationFK.Value.ToString("d");
                // SysRef is HTML-encoded before it goes into the body.
                if (c.SysRef != null) s += "<br>System Reference: " + HttpUtility.HtmlEncode(c.SysRef) + "";

                // This first fetch is only a presence check. The list is fetched again inside,
                // once the upload folder is known to exist.
                var attachments = await c.CaseHearingAttachmentCaseHearingFKs("Filename");
                if (attachments.Any())
                {
                    attachments = null;
                    // Files are looked up in Uploads/<clientName>/<EntryID> under the application
                    // root. If that folder is missing, no Attachments heading is written.
                    var path = HttpContext.Current.Server.MapPath("~/Uploads/" + clientName + "/" + c.EntryID.ToString());
                    if (Directory.Exists(path))
                    {
                        s = s + ("<br>Attachments:");
                        var _mapPath = HttpContext.Current.Server.MapPath("~");
                        var _serverPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var _fileLink = path.Replace(_mapPath, _serverPath).Replace(@"\", "/"); ;
                        attachments = await c.CaseHearingAttachmentCaseHearingFKs("Filename");
                        foreach (var a1 in attachments)
                        {
                            // Only rows whose file exists on disk get a link, so stale attachment
                            // rows are skipped silently.
                            if (a1 != null && File.Exists(Path.Combine(path, a1.Filename)))
                            {
                                // UrlEncode writes spaces as +, which is then changed to %20, so a
                                // file named my file.pdf is linked as my%20file.pdf.
                                var fileLink = _fileLink + "/" + HttpUtility.UrlEncode(a1.Filename).Replace("+", "%20");
                                s += ("<br>&nbsp&nbsp&nbsp<br><a href='" + fileLink + "'><a1>" + fileLink + "</a1></a>");
                                fileLink = null;
                            }
                        }
                        _mapPath = null;
                        _serverPath = null;
                        _fileLink = null;
                    }
                    path = null;
                }
                // The looked-up address goes first in SendMail, the position where the other
                // notices pass the recipient. GetUserEmail's result goes second.
                var fromEmail = email;
                var fromEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", s, "Notification from " + clientName.ToUpper() + " - Case Hearing", true, "");
                fromEmail = null;
                fromEmailPassword = null;
                s = null;
            }
            if (sms != "")
                await Utils.SendSMS(sms, "Notification from " + clientName + " - Request for a case hearing", "", "255700000000", "", "");
        }

        /// <summary>
        /// Follows the same flow as the hearing notice, using the ruling's fields and its own
        /// attachment list. The same upload folder layout, keyed by EntryID, is used.
        /// </summary>
        public static async Task SendCaseRulingCreateStatusUpdate(CaseRuling c, Utils.CrudAction a, string key, bool hasRuling)
        {

            var clientName = Utils.GetClientName();
            String email = "", sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(c._TableName, c.EntryID, email, sms);
            if (email != "")
            {
                string s = "<b>Case Ruling</b>";
                s += "<br>Entry ID: " + c.EntryID.ToString();
                if (a == Utils.CrudAction.Create) s += "<br>Created By: " + c.CreatedBy.ToString();
                if (a == Utils.CrudAction.Edit) s += "<br>Updated By: " + c.UpdatedBy.ToString();
                if (a == Utils.CrudAction.Delete) s += "<br>Deleted By: " + c.UpdatedBy.ToString();
                s += "<br>Judicial Case FK: " + c.JudicialCaseFK.ToString();
                // CaseFilingFK is optional and printed only when set. RulingBy and
                // IsMajorityRuling are always written.
                if (c.CaseFilingFK != null) s += "<br>Case Filing FK: " + c.CaseFilingFK.Value.ToString("d");
                s += "<br>Ruling By: " + c.RulingBy.ToString();
                s += "<br>Is Majority Ruling: " + c.IsMajorityRuling.ToString();
                if (c.SysRef != null) s += "<br>System Reference: " + HttpUtility.HtmlEncode(c.SysRef) + "";

                var attachments = await c.CaseRulingAttachmentCaseRulingFKs("Filename");
                // As in the hearing notice, a presence check comes before the folder lookup, and
                // the list is fetched again for the links.
                if (attachments.Any())
                {
                    attachments = null;
                    var path = HttpContext.Current.Server.MapPath("~/Uploads/" + clientName + "/" + c.EntryID.ToString());
                    if (Directory.Exists(path))
                    {
                        s = s + ("<br>Attachments:");
                        var _mapPath = HttpContext.Current.Server.MapPath("~");
                        var _serverPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var _fileLink = path.Replace(_mapPath, _serverPath).Replace(@"\", "/"); ;
                        attachments = await c.CaseRulingAttachmentCaseRulingFKs("Filename");
                        foreach (var a1 in attachments)
                        {
                            if (a1 != null && File.Exists(Path.Combine(path, a1.Filename)))
                            {
                                // Spaces in file names become %20, the same as in the hearing
                                // links.
                                var fileLink = _fileLink + "/" + HttpUtility.UrlEncode(a1.Filename).Replace("+", "%20");
                                s += ("<br>&nbsp&nbsp&nbsp<br><a href='" + fileLink + "'><a1>" + fileLink + "</a1></a>");
                                fileLink = null;
                            }
                        }
                        _mapPath = null;
                        _serverPath = null;
                        _fileLink = null;
                    }
                    path = null;
                }
                var fromEmail = email;
                var fromEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", s, "Notification from " + clientName.ToUpper() + " - Case Ruling", true, "");
                fromEmail = null;
                fromEmailPassword = null;
                s = null;
            }
            if (sms != "")
                await Utils.SendSMS(sms, "Notification from " + clientName + " - Request for a case hearing", "", "255700000000", "", "");

        }

        /// <summary>
        /// Sends the notice for an EmployeeTerminatedProcessing record. It combines the
        /// termination, its originating request and the employee's name, and ends with a link to
        /// the matching portal page.
        /// </summary>
        public static async Task SendEmployeeTerminatedProcessingCreateStatusUpdate(EmployeeTerminatedProcessing e, Utils.CrudAction a, string key, bool hasRuling)
        {
            var clientName = Utils.GetClientName();
            String email = "", sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, email, sms);
            if (email != "")
            {
                string s = "<b>Employee Termination</b>";

                // dt1 is the termination row found by EntryID, and dt2 is the employee request
                // whose EntryID equals EntryReference.
                DataTable dt1 = await Utils.GetDTAsync("SELECT * FROM vwData_" + "EmployeeTerminatedProcessing" + " WHERE (EntryID = " + e.EntryID + ")");
                DataTable dt2 = await Utils.GetDTAsync("SELECT * FROM vwData_" + "EmployeeRequest" + " WHERE (EntryID = " + e.EntryReference + ")");
                // The employee is looked up by the request's EmployeeFK when the request row
                // exists, and by the termination's own EmployeeFK otherwise.
                DataTable dt3 = await Utils.GetDTAsync("SELECT * FROM vwData_" + "Employee" + " WHERE (EntryID = " + (dt2 == null || dt2.Rows.Count == 0 ? e.EmployeeFK : dt2.Rows[0]["EmployeeFK"]) + ")");
                // This fallback is used when no employee row is found. Otherwise the name is
                // FirstName, then MiddleName (empty when DBNull), then Surname, and the double
                // space left by a missing middle name is collapsed. For example, First, DBNull and
                // Last become "First Last ~ NIN (…)".
                string fullName = "Not found ~ NIN (" + (dt2 == null || dt2.Rows.Count == 0 ? e.EmployeeFK : dt2.Rows[0]["EmployeeFK"]).ToString() + ")!";
                if (dt3 != null && dt3.Rows.Count > 0)
                {
                    fullName = dt3.Rows[0]["FirstName"].ToString() + " " + (dt3.Rows[0]["MiddleName"] == DBNull.Value ? "" : dt3.Rows[0]["MiddleName"]) + " " + dt3.Rows[0]["Surname"];
                    fullName = fullName.Replace("  ", " ").Trim() + " ~ NIN (" + dt3.Rows[0]["NIN"].ToString() + ")";
                }
                // Both the termination row and the request row must exist. Otherwise the body only
                // says Not found.
                if (dt1.Rows.Count > 0 && dt2.Rows.Count > 0)
                {
                    s += "<br> Request";

                    s += "<br>Entry ID: " + dt2.Rows[0]["EntryID"].ToString();
                    if (a == Utils.CrudAction.Create) { s += "<br>Created By: " + HttpUtility.HtmlEncode(dt2.Rows[0]["CreatedBy"].ToString()); };
                    if (a == Utils.CrudAction.Edit) s += "<br>Updated By: " + HttpUtility.HtmlEncode(dt2.Rows[0]["UpdatedBy"].ToString());
                    if (a == Utils.CrudAction.Delete) s += "<br>Deleted By: " + HttpUtility.HtmlEncode(dt2.Rows[0]["UpdatedBy"].ToString());
                    s += "<br>Employee FK: " + HttpUtility.HtmlEncode(dt2.Rows[0]["EmployeeFK"].ToString());
                    // Request dates use the day-month-year pattern with dashes, which differs from
                    // the case notices.
                    s += "<br>Request Date: " + Convert.ToDateTime(dt2.Rows[0]["RequestDate"]).ToString("dd-MM-yyyy");
                    s += "<br>Request From: " + HttpUtility.HtmlEncode(Convert.ToString(dt2.Rows[0]["RequestFrom"]));
                    // RequestType is shown only when it is present and at most 7.
                    if (dt2.Rows[0]["RequestType"] != DBNull.Value && Convert.ToInt32(dt2.Rows[0]["RequestType"]) <= 7)
                        s += "<br>Request Type: " + HttpUtility.HtmlEncode(Convert.ToString(dt2.Rows[0]["RequestType"]));
                    s += "<br>Requested Personnel: " + HttpUtility.HtmlEncode(Convert.ToString(dt2.Rows[0]["RequestedPersonnel"]));
                    if (dt2.Rows[0]["SpecialRequestType"] != DBNull.Value)
                        s += "<br>Special Request Type: " + HttpUtility.HtmlEncode(Convert.ToString(dt2.Rows[0]["SpecialRequestType"]));
                    // Entry statuses are shown through Utils.GetStatus rather than as raw numbers.
                    s += "<br>Entry Status: " + Utils.GetStatus(Convert.ToInt32(dt2.Rows[0]["EntryStatus"]));

                    s += "<br> Termination";

                    // The full name, including the NIN suffix, is HTML-encoded before it is
                    // inserted.
                    s += "<br>Employee Name: <a9>" + HttpUtility.HtmlEncode(fullName) + "</a9>";
                    // Optional termination fields are written only when the view column is not
                    // DBNull.
                    if (dt1.Rows[0]["TerminationDate"] != DBNull.Value)
                        s += "<br>Termination Date: " + Convert.ToDateTime(dt1.Rows[0]["TerminationDate"]).ToString("dd-MM-yyyy");
                    s += "<br>Reason: " + HttpUtility.HtmlEncode(Convert.ToString(dt1.Rows[0]["Reason"]));
                    if (dt1.Rows[0]["TerminationType"] != DBNull.Value)
                        s += "<br>Termination Type: " + HttpUtility.HtmlEncode(Convert.ToString(dt1.Rows[0]["TerminationType"]));
                    if (dt1.Rows[0]["EffectiveDate"] != DBNull.Value)
                        s += "<br>Effective Date: " + Convert.ToDateTime(dt1.Rows[0]["EffectiveDate"]).ToString("dd-MM-yyyy");
                    s += "<br>Entry Status: " + Utils.GetStatus(Convert.ToInt32(dt1.Rows[0]["EntryStatus"]));

                    s += "<br> ";

                    // hasRuling chooses the page: Termination.aspx when true,
                    // SupervisorRequest.aspx otherwise. The key is appended as the key query
                    // value, and the path sits under GetHost()/Portal/Judiciary/.
                    var fp = (hasRuling ? "Termination.aspx?key=" : "SupervisorRequest.aspx?key=") + key;
                    s += "To view more details follow link: <a8 href='link'><a9 href='link'>" + HttpUtility.HtmlEncode(Utils.GetHost() + "/Portal/Judiciary/" + fp) + "</a9></a8>";
                }
                else {
                    s += "<br> Not found.";
                }

                // The tables are disposed once the body is built. The null checks cover lookups
                // that returned nothing.
                if (dt1 != null) dt1.Dispose();
                if (dt2 != null) dt2.Dispose();
                if (dt3 != null) dt3.Dispose();

                var fromEmail = email;
                var fromEmailPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with the action's name, for example "Employee Termination
                // Edit".
                await Utils.SendMail(fromEmail, fromEmailPassword, "", "", s, "Notification from " + clientName.ToUpper() + " - Employee Termination " + a, true, "");
                fromEmail = null;
                fromEmailPassword = null;

                s = null;
            }
            if (sms != "")
                await Utils.SendSMS(sms, "Notification from " + clientName + " - Employee Termination Approval Workflow", "", "255700000000", "", "");
        }
    }
}
