/*
 * Builds and sends notification messages when a name reservation processing record or one of its
 * processing actions is created, edited or deleted. Each overload looks up an email address and a
 * mobile number through Utils.GetEmailSmsAddress, keyed by the record's table name and entry id.
 * It then sends an HTML email if an address came back and an SMS if a number came back; each send
 * is checked on its own. The processing-record overload also queries every processing action, with
 * this application's progress joined in, and adds the results to the email as tables. It sends a
 * separate step notice built from the first result row before the main email.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Only the Create, Edit and Delete values of crudAction add a "by" line. Create shows
        /// CreatedBy, while Edit and Delete both show UpdatedBy. Any other value adds no "by" line.
        /// </summary>
        async public static Task ProcessEmail(CacNameReservationAppnProcessing item, Utils.CrudAction crudAction)
        {
            string appURL = Utils.GetClientName();
            string recipientEmail = "";
            string recipientMobile = "";
            (recipientEmail, recipientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, recipientEmail, recipientMobile);
            // Without an address, this whole block is skipped, including both database queries and
            // the step notice.
            if (!string.IsNullOrEmpty(recipientEmail))
            {
                string bodyHTML = @"Good Day!<br /><br />A Name Reservation Processing has been assigned to you:<br />";
                bodyHTML += $"Entry Id: {item.EntryID}<br />";
                // Free-text fields are HTML-encoded because they land in an HTML body, while ids
                // and dates are inserted as they are.
                if (crudAction == Utils.CrudAction.Create) bodyHTML += $"Created by: {HttpUtility.HtmlEncode(item.CreatedBy)}<br />";
                if (crudAction == Utils.CrudAction.Edit) bodyHTML += $"Updated by: {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                if (crudAction == Utils.CrudAction.Delete) bodyHTML += $"Deleted by: {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                bodyHTML += $"Name Reservation: {item.CacNameReservationAppnFK}<br />";
                bodyHTML += $"Processing Action: {item.CacNameReservationAppnProcessingActionFK}<br />";
                bodyHTML += $"Assigned to: {HttpUtility.HtmlEncode(item.ActionBy)}<br />";
                // A null DateStarted leaves the label with empty text. The format turns 5 March
                // 2024 15:07 into "05 Mar 24 3:07PM" in an English culture, since "y" gives the
                // year without its century.
                bodyHTML += $"Date Started: {item.DateStarted?.ToString("dd MMM y h:mmtt")}<br />";
                // The completion date, notes and SysRef lines appear only when their values are
                // present.
                if (item.DateCompleted != null) bodyHTML += $"Date Completed: {item.DateCompleted.Value.ToString("dd MMM y h:mmtt")}<br />";
                if (item.Notes != null) bodyHTML += $"Notes: {HttpUtility.HtmlEncode(item.Notes)}<br />";
                if (item.SysRef != null) bodyHTML += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br />";
                // The query returns one row per processing action. The application key sits inside
                // the LEFT JOIN condition, so it filters only the joined processing rows: an
                // action not yet started for this application still appears, with null progress
                // columns. The Status column shows a green star and the time left while the
                // current time is before DateActed; otherwise it shows a red star. A null
                // DateActed fails the comparison, so it takes the red branch. For 3195 minutes
                // left, the minute part is 3195 % 60 = 15 and the hour part is 3195 / 60 = 53,
                // then 53 % 24 = 5. A Sequence of -1 reports a Duration of -1.
                string content = "";
                content += @"SELECT cnrapa.Sequence, cnrapa.CacNameReservationAppnProcessingActionFK 'Action Code'
,CASE WHEN GETDATE() < cnrapad.DateActed THEN '<i class=" + "\"text-success glyphicon glyphicon-star small\"" + @" aria-hidden=" + "\"true\"" + @"></i>&nbsp;'
+ cnrapad.ProcessingStatus + '[' + CAST(ISNULL(DATEDIFF(day,GETDATE(),cnrapad.DateActed),0) AS VARCHAR) + ' day(s) left | ' 
+ CAST(ISNULL(DATEDIFF(mi,GETDATE(),cnrapad.DateActed) % 60,0) AS VARCHAR) 
+ ' min. left | ' + CAST((ISNULL(DATEDIFF(mi,GETDATE(),cnrapad.DateActed) / 60,0) % 24) AS VARCHAR) 
+ ' hr(s) left | ' 
+ CAST(ISNULL(DATEDIFF(sec,GETDATE(),cnrapad.DateActed) % 60,0) AS VARCHAR) + ' sec. left]'
+ CASE WHEN cnrapa.ActionRequired = '' THEN '' ELSE '<br />Action: ' + cnrapa.ActionRequired END
ELSE '<i class=" + "\"text-danger glyphicon glyphicon-star small\"" + @" aria-hidden=" + "\"true\"" + @"></i>&nbsp;'
+ cnrapad.ProcessingStatus + '[' + CAST(ISNULL(DATEDIFF(day,cnrapad.DateActed,GETDATE()),0) AS VARCHAR) + ' day(s) late | ' 
+ CAST(ISNULL(DATEDIFF(mi,cnrapad.DateActed,cnrapad.DateCompleted) % 60,0) AS VARCHAR) 
+ ' min. late | ' + CAST((ISNULL(DATEDIFF(mi,GETDATE(),cnrapad.DateActed) / 60,0) % 24) AS VARCHAR) 
+ ' hr(s) late | ' 
+ CAST(ISNULL(DATEDIFF(sec,cnrapad.DateActed,GETDATE()) % 60,0) AS VARCHAR) + ' sec. left]'
+ CASE WHEN cnrapa.ActionRequired = '' THEN '' ELSE '<br />Action: ' + cnrapa.ActionRequired END
END 'Status'
,cnrapa.ActionRequired 'Action Required'
,CASE WHEN Sequence = -1 THEN -1 
	ELSE  cnrapa.ExpectedDuration
		END 'Duration'                                                                                                                                                                                  
,cnrapa.DurationUnit 'Unit'                                                                                                                                                                                                  
,cnrapa.IsRequired 'Required'                                                                                                                                                                                                
,cnrapad.ActionBy 'By'                                                                                                                                                                                                       
,cnrapad.DateStarted 'Date Started'                                                                                                                                                                                          
,cnrapad.DateCompleted 'Date Completed'
,cnrapad.Notes                                                                                                                                                                                        
FROM CacNameReservationAppnProcessingAction AS cnrapa                                                                                                                                                              
LEFT JOIN CacNameReservationAppnProcessing AS cnrapad                                                                                                                                                              
	ON cnrapa.CacNameReservationAppnProcessingActionId = cnrapad.CacNameReservationAppnProcessingActionFK                        
	AND cnrapad.CacNameReservationAppnFK = " + item.CacNameReservationAppnFK;

                // A null or empty result adds a placeholder line instead of a table.
                DataTable dt = await Utils.GetDTAsync(content);
                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyHTML += "<br /><br />(Name Reservation Appn Details not found)";
                }
                else
                {
                    bodyHTML += @"<br /><br />Name Reservation Appn Details:";
                    // The whole result set is rendered as one HTML table and appended below the
                    // details heading.
                    bodyHTML += Utils.HtmlTableFromDataTable(dt, "<td align='center'><strong>Qty</strong></td>", "td");
                }

                // The same query runs a second time, and its result replaces dt for the steps
                // table and the notice below.
                dt = await Utils.GetDTAsync(content);
                // This second result decides whether a step notice is sent at all; with no rows,
                // only the main email goes out.
                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyHTML += "<br /><br />(Processing Steps not found)";
                }
                else
                {
                    bodyHTML += @"<br /><br />Name Reservation Appn Processing Steps:";
                    bodyHTML += Utils.HtmlTableFromDataTable(dt, "<td align='center'>Action Required</td>", "td");
                    // The notice reads only row 0. The query has no ORDER BY, so which action
                    // comes first is left to the database. A DBNull cell renders as empty text.
                    string adminMsg = "";
                    adminMsg += @"Good Day!<br /><br />A Name Reservation Appn Processing step is awaiting action:<br />";
                    adminMsg += $"Name Reservation Appn Id: {item.CacNameReservationAppnFK}<br />";
                    adminMsg += "Action Required: " + HttpUtility.HtmlEncode(dt.Rows[0]["Action Required"]?.ToString()) + "<br />";
                    adminMsg += "Action Code: " + HttpUtility.HtmlEncode(dt.Rows[0]["Action Code"]?.ToString()) + "<br />";
                    adminMsg += @"<br />Please attend to this step at your earliest convenience.";
                    // The query selects no Email or CcEmail column, so the notice goes to the
                    // fixed default address with an empty CC unless the query adds those columns.
                    string actionEmail = !dt.Columns.Contains("Email") || dt.Rows[0]["Email"].ToString() == "" ? "admin@realty.example" : dt.Rows[0]["Email"].ToString();
                    string _LinkPwd = await CommonBusinessLogic.GetUserEmail();
                    // The subject ends with the first row's Action Code. The step notice is
                    // awaited before the main email, so an exception here stops the main email
                    // from being sent.
                    await Utils.SendMail(actionEmail, _LinkPwd, dt.Columns.Contains("CcEmail") ? dt.Rows[0]["CcEmail"].ToString() : "", "", adminMsg, @"Northwind Realty Real Estate System " + appURL.ToUpper() + " Name Reservation Appn Processing Step - " + dt.Rows[0]["Action Code"]?.ToString(), true, null, null);
                }

                // The sender for the main email is fetched again through the same call used for
                // the step notice.
                string senderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(recipientEmail, senderEmail, "", "", bodyHTML, @"Northwind Realty Real Estate System " + appURL.ToUpper() + " Name Reservation Appn Processing - Admin CC", true, "");
            }
            // The SMS depends only on the mobile number, so it is sent even when no email address
            // was found.
            if (!string.IsNullOrEmpty(recipientMobile))
            {
                await Utils.SendSMS(recipientMobile, "You have been assigned a new Name Reservation Appn Processing in " + appURL + " System", "", "+15555550100");
            }
        }

        /// <summary>
        /// A simpler notice for a processing action. It lists the action's own fields without
        /// running a query or sending a step notice, and otherwise follows the same email-then-SMS
        /// pattern and crudAction rules as the first overload.
        /// </summary>
        public static async Task ProcessEmail(CacNameReservationAppnProcessingAction item, Utils.CrudAction crudAction, string remarks, bool isBatch)
        {
            string appURL = Utils.GetClientName();
            string recipientEmail = "";
            string recipientMobile = "";
            (recipientEmail, recipientMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, recipientEmail, recipientMobile);
            if (!string.IsNullOrEmpty(recipientEmail))
            {
                string bodyHTML = @"Good Day!<br /><br />A Name Reservation Processing Action has been assigned to you:<br />";
                bodyHTML += $"Entry Id: {item.EntryID}<br />";
                if (crudAction == Utils.CrudAction.Create) bodyHTML += $"Created by: {HttpUtility.HtmlEncode(item.CreatedBy)}<br />";
                if (crudAction == Utils.CrudAction.Edit) bodyHTML += $"Updated by: {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                if (crudAction == Utils.CrudAction.Delete) bodyHTML += $"Deleted by: {HttpUtility.HtmlEncode(item.UpdatedBy)}<br />";
                bodyHTML += $"Workflow: {item.ProcessingActionFK}<br />";
                // The parent id line appears only when ParentFK has a value, which is written with
                // the "D" format specifier.
                if (item.ParentFK != null) bodyHTML += $"Parent Id: {item.ParentFK.Value.ToString("D")}<br />";
                bodyHTML += $"Assigned to: {HttpUtility.HtmlEncode(item.ActionBy)}<br />";
                // The ActionRequired, SortOrder and SysRef lines are optional, while the duration,
                // unit and required flag are always written.
                if (item.ActionRequired != null) bodyHTML += $"Action Required: {HttpUtility.HtmlEncode(item.ActionRequired)}<br />";
                bodyHTML += $"Expected Duration: {item.ExpectedDuration}<br />";
                bodyHTML += $"Duration Unit: {item.DurationUnit}<br />";
                if (item.SortOrder != null) bodyHTML += $"Sort Order: {item.SortOrder}<br />";
                bodyHTML += $"Required: {item.IsRequired}<br />";
                if (item.SysRef != null) bodyHTML += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br />";
                string _LinkPwd = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the upper-cased client name, just like the first overload.
                await Utils.SendMail(recipientEmail, _LinkPwd, "", "", bodyHTML, @"Northwind Realty Real Estate System " + appURL.ToUpper() + " Name Reservation Processing Action - Admin CC", true, "");
            }
            if (!string.IsNullOrEmpty(recipientMobile))
            {
                // The SMS text uses the client name as returned, without upper-casing it.
                await Utils.SendSMS(recipientMobile, "You have been assigned a new Name Reservation Processing Action in " + appURL + " System", "", "+15555550100");
            }
        }
    }
}
