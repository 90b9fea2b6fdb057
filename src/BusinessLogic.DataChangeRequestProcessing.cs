/*
 * Sends email and SMS notices after records in the data change request processing tables are
 * saved, with one partial section per table. Each Save...Async method asks
 * Utils.GetEmailSmsAddress for the addresses registered against the record's table name and
 * EntryID. It then builds an HTML body from the record's fields and mails it from the current
 * user's address, taken from CommonBusinessLogic.GetUserEmail. An SMS goes out separately whenever
 * a number comes back. The processing variant also reads the parent request and its newest
 * processing step, and sends the requestor a confirmation before the main notice.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // tblDataChangeRequest
    public partial class BusinessLogic
    {
        // tblDataChangeRequestProcessing
        async Task AfterRequestProcessingSaveTasksAsync(DataChangeRequestProcessing DataChangeRequestProcessing, Utils.CrudAction crudAction, string clientName, string eMail, string sms, string url)
        {
            // Every case only breaks, and values outside these three skip the switch too, so the
            // returned task completes with no side effect for any crudAction.
            switch (crudAction)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }
        }
        /// <summary>
        /// Email and SMS are decided separately: email needs a non-empty address from the lookup,
        /// and the SMS check at the end runs on its own. A record can therefore trigger email only,
        /// SMS only, both or neither.
        /// </summary>
        async Task SaveRequestProcessingEMailDataFromObjectIDAsync(DataChangeRequestProcessing DataChangeRequestProcessing, Utils.CrudAction crudAction, string url, bool IsTest)
        {
            // The client name appears upper-cased in every subject line and as typed in the SMS
            // text.
            string clientName = Utils.GetClientName();
            // Both start empty and are passed into the lookup, whose returned tuple replaces them;
            // an empty result for either leaves that channel silent.
            string eMail = "";
            string sms = "";
            (eMail, sms) = await Utils.GetEmailSmsAddress(DataChangeRequestProcessing._TableName, DataChangeRequestProcessing.EntryID, eMail, sms);

            if (eMail != "")
            {
                // No branch does anything; the action only decides which audit field is printed
                // below.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create: break;
                    case Utils.CrudAction.Edit: break;
                    case Utils.CrudAction.Delete: break;
                }

                string bodyHTML = "<p><small><span style='font-weight: bold;'>Data Change Request Processing</span><br /><br />";

                bodyHTML = bodyHTML + " <span style='color: #909090;'>EntryID:</span>  " + DataChangeRequestProcessing.EntryID + "<br />";
                // Exactly one of these three lines fires: Create prints CreatedBy, while Edit and
                // Delete both print UpdatedBy, so a delete shows the same audit field as an edit.
                if (crudAction == Utils.CrudAction.Create) bodyHTML = bodyHTML + " <span style='color: #909090;'>CreatedBy:</span>  " + DataChangeRequestProcessing.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit) bodyHTML = bodyHTML + " <span style='color: #909090;'>UpdatedBy:</span>  " + DataChangeRequestProcessing.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete) bodyHTML = bodyHTML + " <span style='color: #909090;'>UpdatedBy:</span>  " + DataChangeRequestProcessing.UpdatedBy + "<br />";

                bodyHTML = bodyHTML + " <span style='color: #909090;'>DataChangeRequestFK:</span>  " + DataChangeRequestProcessing.DataChangeRequestFK + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>DataChangeRequestProcessingActionFK:</span>  " + DataChangeRequestProcessing.DataChangeRequestProcessingActionFK + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>ActionBy:</span>  " + DataChangeRequestProcessing.ActionBy + "<br />";
                // DateStarted is always printed as day.month.year with 24-hour hours and minutes;
                // DateCompleted appears only once it has a value.
                bodyHTML = bodyHTML + " <span style='color: #909090;'>DateStarted:</span>  " + DataChangeRequestProcessing.DateStarted.ToString("dd.MM.yyyy HH:mm") + "<br />";
                if (DataChangeRequestProcessing.DateCompleted.HasValue) bodyHTML = bodyHTML + " <span style='color: #909090;'>DateCompleted:</span>  " + DataChangeRequestProcessing.DateCompleted.Value.ToString("dd.MM.yyyy HH:mm") + "<br />";
                // Notes is free text and is HTML-encoded, so angle brackets and ampersands show
                // literally instead of altering the markup; the key fields and SysRef are appended
                // as they are.
                if (DataChangeRequestProcessing.Notes != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>Notes:</span>  " + WebUtility.HtmlEncode(DataChangeRequestProcessing.Notes) + "<br />";
                if (DataChangeRequestProcessing.SysRef != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>SysRef:</span>  " + DataChangeRequestProcessing.SysRef + "<br />";

                // Reads the parent request row for DataChangeRequestFK and, through OUTER APPLY,
                // the single newest processing row for it, using TOP 1 ordered by DateStarted
                // descending. OUTER APPLY keeps the request row even when no processing row
                // exists, and the applied columns are then null. This first projection lists only
                // the four request columns.
                string query = "";
                query += " SELECT ";
                query += "  TableName AS 'Table Name EntryID'";
                query += "  ,ChangeType AS 'Change Type'";
                query += "  ,DateRequested AS 'Date Requested'";
                // This alias is the anchor for query2's Replace. It must stay spelled exactly like
                // this and appear once, or the two extra columns are not added and reading 'Action
                // Required' later fails because that column is absent.
                query += "  ,TableDisplayName AS 'Data Change Request'";
                query += "  FROM (SELECT * FROM [dbo].[vw_DataChangeRequest] WHERE EntryID = " + DataChangeRequestProcessing.DataChangeRequestFK + ") AS dcr";
                query += "  OUTER APPLY (";
                query += "  SELECT TOP 1 ActionRequired, CcEMails";
                query += "  FROM [dbo].[vw_DataChangeRequestProcessing] AS p";
                query += "  WHERE p.DataChangeRequestFK = dcr.EntryID";
                query += "  ORDER BY p.DateStarted DESC";
                query += "  ) AS dcrp";

                // A null table or zero rows adds a not-found note instead of a table; otherwise
                // every returned column is rendered as an HTML table with the given font size and
                // border.
                DataTable dataTable = await Utils.GetDTAsync(query);
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    bodyHTML += "<br />No data change request was found.<br />";
                }
                else
                {
                    bodyHTML += "<br />";
                    bodyHTML += Utils.HtmlTableFromDataTable(dataTable, "font-size: 9pt", " style='margin-top: 5px; border: 1px solid #E0E0E0;'");
                }

                // query2 is the same query with Action Required and CC EMails inserted after the
                // Data Change Request column by rewriting that alias text. For a request with no
                // processing rows it still returns one row, and its two new columns hold DBNull.
                string query2 = query.Replace("AS 'Data Change Request'", "AS 'Data Change Request'  ,dcrp.ActionRequired AS 'Action Required'  ,dcrp.CcEMails AS 'CC EMails'");
                DataTable dataTable2 = await Utils.GetDTAsync(query2);
                // When this is empty no confirmation goes to the requestor, but the main notice
                // below is still sent with the explanatory sentence appended.
                if (dataTable2 == null || dataTable2.Rows.Count == 0)
                {
                    bodyHTML += "<p><small>There was no data retrieved for the requestor of this data change request.";
                }
                else
                {
                    bodyHTML += "<br />";
                    bodyHTML += Utils.HtmlTableFromDataTable(dataTable2, "font-size: 8pt", " style='margin-top: 10px; border: 1px solid #E0E0E0;'");

                    // Send confirmation eMail to requestor
                    string bodyText = "";
                    // The confirmation body is kept apart from bodyHTML and carries only the
                    // request key, the required action and the request's display name.
                    bodyText += "<p><small>Your data change request has been queued for processing.<br /><br />";
                    bodyText = bodyText + " <span style='color: #909090;'>Request:</span>  " + DataChangeRequestProcessing.DataChangeRequestFK + "<br />";
                    // A missing processing row yields DBNull rather than null, so ?. does not
                    // short-circuit; DBNull.ToString() gives an empty string, and that empty value
                    // is what gets encoded and shown.
                    bodyText = bodyText + " <span style='color: #909090;'>ActionRequired:</span>  " + WebUtility.HtmlEncode(dataTable2.Rows[0]["Action Required"]?.ToString()) + "<br />";
                    bodyText = bodyText + " <span style='color: #909090;'>Data Change Request:</span>  " + WebUtility.HtmlEncode(dataTable2.Rows[0]["Data Change Request"]?.ToString()) + "<br />";
                    bodyText += "</small></p>";

                    // The recipient is the value under the 'Table Name EntryID' alias, which is
                    // the view's TableName column; an empty value is replaced by "-1" before it is
                    // handed to SendMail.
                    string sendTo = dataTable2.Rows[0]["Table Name EntryID"].ToString() == "" ? "-1" : dataTable2.Rows[0]["Table Name EntryID"].ToString();
                    string sendFrom = await CommonBusinessLogic.GetUserEmail();

                    // CC comes from the newest processing row's CcEMails and is empty when there
                    // is none. The subject ends with the request's display name, so client "north"
                    // gives "Data Change Request NORTH - Processing Queued: " followed by that
                    // name.
                    await Utils.SendMail(sendTo, sendFrom, dataTable2.Rows[0]["CC EMails"].ToString(), "", bodyText, "Data Change Request " + clientName.ToUpper() + " - Processing Queued: " + dataTable2.Rows[0]["Data Change Request"]?.ToString(), true, null, null);
                }

                // The main notice goes to the looked-up address after the confirmation and is sent
                // whatever the two queries returned. bodyHTML therefore always holds the record
                // fields plus whichever tables or notes were appended.
                await Utils.SendMail(eMail, await CommonBusinessLogic.GetUserEmail(), "", "", bodyHTML, "Data Change Request " + clientName.ToUpper() + " - Processing", true, "", Array.Empty<string>());
            }

            // This check sits outside the email block, so a number alone is enough to send; the
            // text names only the client, not the record.
            if (sms != "")
            {
                await Utils.SendSMS(sms, "Data Change Request Processing: " + clientName + ".", "", "YOUR_SMS_APP_ID", "", "");
            }
        }
    }

    // tblDataChangeRequestProcessingAction
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each case only breaks, so saving a processing action starts no follow-up work here.
        /// </summary>
        async Task AfterDataChangeRequestProcessingActionSaveTasksAsync(DataChangeRequestProcessingAction DataChangeRequestProcessingAction, Utils.CrudAction crudAction, string clientName, string eMail, string sms, string url)
        {
            switch (crudAction)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }

        }
        /// <summary>
        /// Notifies about a processing action record. Unlike the processing variant, it reads
        /// nothing else from the database and sends one email to the looked-up address.
        /// </summary>
        async Task SaveDataChangeRequestProcessingActionEMailDataFromObjectIDAsync(DataChangeRequestProcessingAction DataChangeRequestProcessingAction, Utils.CrudAction crudAction, string url, bool IsTest)
        {
            string clientName = Utils.GetClientName();
            string eMail = "";
            string sms = "";
            (eMail, sms) = await Utils.GetEmailSmsAddress(DataChangeRequestProcessingAction._TableName, DataChangeRequestProcessingAction.EntryID, eMail, sms);

            if (eMail != "")
            {
                switch (crudAction)
                {
                    case Utils.CrudAction.Create: break;
                    case Utils.CrudAction.Edit: break;
                    case Utils.CrudAction.Delete: break;
                }

                // This body opens with a plain heading line rather than the paragraph wrapper used
                // for processing rows.
                string bodyHTML = "Data Change Request Processing Action:<br />";

                bodyHTML = bodyHTML + " <span style='color: #909090;'>EntryID:</span>  " + DataChangeRequestProcessingAction.EntryID + "<br />";
                // Create prints CreatedBy; Edit and Delete both print UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) bodyHTML = bodyHTML + " <span style='color: #909090;'>CreatedBy:</span>  " + DataChangeRequestProcessingAction.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit) bodyHTML = bodyHTML + " <span style='color: #909090;'>UpdatedBy:</span>  " + DataChangeRequestProcessingAction.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete) bodyHTML = bodyHTML + " <span style='color: #909090;'>UpdatedBy:</span>  " + DataChangeRequestProcessingAction.UpdatedBy + "<br />";

                bodyHTML = bodyHTML + " <span style='color: #909090;'>ProcessingActionFK:</span>  " + DataChangeRequestProcessingAction.ProcessingActionFK + "<br />";
                // ParentFK is printed only when set, and ActionRequired, SortOrder and SysRef are
                // skipped when null. ExpectedDuration, DurationUnit and IsRequired are always
                // printed.
                if (DataChangeRequestProcessingAction.ParentFK.HasValue) bodyHTML = bodyHTML + " <span style='color: #909090;'>ParentFK:</span>  " + DataChangeRequestProcessingAction.ParentFK.Value.ToString("") + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>ActionBy:</span>  " + DataChangeRequestProcessingAction.ActionBy + "<br />";
                if (DataChangeRequestProcessingAction.ActionRequired != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>ActionRequired:</span>  " + DataChangeRequestProcessingAction.ActionRequired + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>ExpectedDuration:</span>  " + DataChangeRequestProcessingAction.ExpectedDuration + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>DurationUnit:</span>  " + DataChangeRequestProcessingAction.DurationUnit + "<br />";
                if (DataChangeRequestProcessingAction.SortOrder != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>SortOrder:</span>  " + DataChangeRequestProcessingAction.SortOrder + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>IsRequired:</span>  " + DataChangeRequestProcessingAction.IsRequired + "<br />";
                if (DataChangeRequestProcessingAction.SysRef != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>SysRef:</span>  " + DataChangeRequestProcessingAction.SysRef + "<br />";


                // The mail goes from the current user's address with no CC, BCC or attachments.
                string sendTo = eMail;
                string sendFrom = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(sendTo, sendFrom, "", "", bodyHTML, "Data Change Request " + clientName.ToUpper() + " - Processing Action", true, "", Array.Empty<string>());
            }

            // The SMS is sent independently of the email branch whenever a number was returned.
            if (sms != "")
            {
                await Utils.SendSMS(sms, "Data Change Request Processing Action: " + clientName + ".", "", "YOUR_SMS_APP_ID", "", "");
            }
        }
    }

    // tblDataChangeRequestProcessingException
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each case only breaks, so saving an exception record starts no follow-up work here.
        /// </summary>
        async Task AfterDataChangeRequestProcessingExceptionSaveTasksAsync(DataChangeRequestProcessingException DataChangeRequestProcessingException, Utils.CrudAction crudAction, string clientName, string eMail, string sms, string url)
        {
            switch (crudAction)
            {
                case Utils.CrudAction.Create: break;
                case Utils.CrudAction.Edit: break;
                case Utils.CrudAction.Delete: break;
            }

        }
        /// <summary>
        /// Notifies about a processing exception record, following the same lookup, body, email and
        /// SMS sequence as the action notifier.
        /// </summary>
        async Task SaveDataChangeRequestProcessingExceptionEMailDataFromObjectIDAsync(DataChangeRequestProcessingException DataChangeRequestProcessingException, Utils.CrudAction crudAction, string url, bool IsTest)
        {
            string clientName = Utils.GetClientName();
            string eMail = "";
            string sms = "";
            (eMail, sms) = await Utils.GetEmailSmsAddress(DataChangeRequestProcessingException._TableName, DataChangeRequestProcessingException.EntryID, eMail, sms);

            if (eMail != "")
            {
                switch (crudAction)
                {
                    case Utils.CrudAction.Create: break;
                    case Utils.CrudAction.Edit: break;
                    case Utils.CrudAction.Delete: break;
                }

                string bodyHTML = "Data Change Request Processing Exception:<br />";

                bodyHTML = bodyHTML + " <span style='color: #909090;'>EntryID:</span>  " + DataChangeRequestProcessingException.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create) bodyHTML = bodyHTML + " <span style='color: #909090;'>CreatedBy:</span>  " + DataChangeRequestProcessingException.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit) bodyHTML = bodyHTML + " <span style='color: #909090;'>UpdatedBy:</span>  " + DataChangeRequestProcessingException.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete) bodyHTML = bodyHTML + " <span style='color: #909090;'>UpdatedBy:</span>  " + DataChangeRequestProcessingException.UpdatedBy + "<br />";

                bodyHTML = bodyHTML + " <span style='color: #909090;'>DataChangeRequestFK:</span>  " + DataChangeRequestProcessingException.DataChangeRequestFK + "<br />";
                bodyHTML = bodyHTML + " <span style='color: #909090;'>ExceptionTypeFK:</span>  " + DataChangeRequestProcessingException.ExceptionTypeFK + "<br />";
                // DateRaised is always printed; DateResolved is printed only once it is set. Both
                // use day.month.year with 24-hour time.
                bodyHTML = bodyHTML + " <span style='color: #909090;'>DateRaised:</span>  " + DataChangeRequestProcessingException.DateRaised.ToString("dd.MM.yyyy HH:mm") + "<br />";
                if (DataChangeRequestProcessingException.DateResolved.HasValue) bodyHTML = bodyHTML + " <span style='color: #909090;'>DateResolved:</span>  " + DataChangeRequestProcessingException.DateResolved.Value.ToString("dd.MM.yyyy HH:mm") + "<br />";
                // ExceptionNotes is appended with no null check, while ResolutionNotes is added
                // only when present; both are free text and so are HTML-encoded.
                bodyHTML = bodyHTML + " <span style='color: #909090;'>ExceptionNotes:</span>  " + WebUtility.HtmlEncode(DataChangeRequestProcessingException.ExceptionNotes) + "<br />";
                if (DataChangeRequestProcessingException.ResolutionNotes != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>ResolutionNotes:</span>  " + WebUtility.HtmlEncode(DataChangeRequestProcessingException.ResolutionNotes) + "<br />";
                if (DataChangeRequestProcessingException.SysRef != null) bodyHTML = bodyHTML + " <span style='color: #909090;'>SysRef:</span>  " + DataChangeRequestProcessingException.SysRef + "<br />";


                string sendTo = eMail;
                string sendFrom = await CommonBusinessLogic.GetUserEmail();

                // The subject marks this as an exception notice so it can be told apart from the
                // processing and action mails.
                await Utils.SendMail(sendTo, sendFrom, "", "", bodyHTML, "Data Change Request " + clientName.ToUpper() + " - Processing Exception", true, "", Array.Empty<string>());
            }

            // The SMS is sent independently of the email branch whenever a number was returned.
            if (sms != "")
            {
                await Utils.SendSMS(sms, "Data Change Request Processing Exception: " + clientName + ".", "", "YOUR_SMS_APP_ID", "", "");
            }
        }
    }
}
