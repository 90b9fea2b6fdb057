/*
 * Builds HTML email and SMS notifications for four permit-related record kinds after a create,
 * edit or delete. Each method asks Utils.GetEmailSmsAddress for the addresses registered against
 * the record's table name and entry ID. It sends an email only when the email address is non-empty
 * and an SMS only when the SMS address is non-empty, and the two checks are independent. Email
 * subjects join a fixed prefix, the upper-cased client name and a per-method title. The processing
 * notifier also runs a permit-wide SQL query twice, appending the results as HTML tables, and may
 * send an extra email built from the second result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        
        // Fire email messages for Public Event Permit Processing Exception
        public static async Task Notify_PublicEventPermitProcessingExceptionAsync(string user, Utils.CrudAction action, PublicEventPermitProcessingException oPublicEventPermitProcessingException, bool flag)
        {
            // The client name is read once; the email subject upper-cases it, while the SMS text
            // uses it as returned.
            var CLIENTNAME = Utils.GetClientName();

            // Both start as empty strings so the checks below can treat "" as no recipient; the
            // tuple call passes them in and replaces both with the returned values.
            string emailAddress = "";
            string SmsAddress = "";

            (emailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(oPublicEventPermitProcessingException._TableName, oPublicEventPermitProcessingException.EntryID, emailAddress, SmsAddress);


            // Email and SMS are decided separately, so a record with only an SMS address gets only
            // the SMS.
            if (emailAddress != "")
            {

                const string emailTitle = "Public Event : Public Event Permit Processing Exception ";
                string emailBody =
                emailBody = "A new Public Event Permit Processing Exception has been created.<br>";
                // The action picks the audit lines: Create adds a creation time and the user
                // argument, and Edit adds an update time and the user. Delete adds neither.
                // DateTime.Now is local server time in the default ToString format.
                if (action == Utils.CrudAction.Create) emailBody += "Created on: " + DateTime.Now + "<br>";
                if (action == Utils.CrudAction.Create) emailBody += "Created by: " + user + "<br>";
                if (action == Utils.CrudAction.Edit) emailBody += "Updated on: " + DateTime.Now + "<br>";
                if (action == Utils.CrudAction.Edit) emailBody += "Updated by: " + user + "<br>";
                emailBody += "ID: " + oPublicEventPermitProcessingException.EntryID + "<br>";
                // These lines come from the record's own audit fields, not from the user
                // parameter; a Delete reports UpdatedBy as the deleting user.
                if (action == Utils.CrudAction.Create) emailBody += "Created By: " + oPublicEventPermitProcessingException.CreatedBy + "<br>";
                if (action == Utils.CrudAction.Edit) emailBody += "Updated By: " + oPublicEventPermitProcessingException.UpdatedBy + "<br>";
                if (action == Utils.CrudAction.Delete) emailBody += "Deleted By: " + oPublicEventPermitProcessingException.UpdatedBy + "<br>";
                emailBody += "Process Description: " + oPublicEventPermitProcessingException.PublicEventPermitProcessingDescription + "<br>";
                emailBody += "Exception Description: " + oPublicEventPermitProcessingException.PublicEventPermitProcessingActionExceptionDescription + "<br>";
                // Message and StackTrace are concatenated into the HTML body exactly as stored.
                emailBody += "Error Message: " + oPublicEventPermitProcessingException.Message + "<br>";
                emailBody += "Stack Trace: " + oPublicEventPermitProcessingException.StackTrace + "<br>";

                // The second argument is the current user's email, fetched at send time; the
                // subject prefix is followed by the client name and the title.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "IXREVIA Smart Admin " + CLIENTNAME.ToUpper() + " - " + emailTitle);

                // The locals are cleared after sending; no later code in the method reads them.
                emailBody = null;
                emailAddress = null;
            }

            if (SmsAddress != "")
            {

                // Unlike the other methods, this SMS passes the current time as text for its third
                // argument instead of "".
                await Utils.SendSMS(SmsAddress, "Public Event Notification: A Public Event Permit Processing Exception has been updated in " + CLIENTNAME + ". Check your emails for more info.", DateTime.Now.ToString(), "451", "", "");

            }


        }
        // Fire email messages for Public Event Permit Processing Action
        public static async Task NotifyPublicEventPermitProcessingActionAsync(string user, Utils.CrudAction action, PublicEventPermitProcessingAction oPublicEventPermitProcessingAction, bool flag)
        {
            var CLIENTNAME = Utils.GetClientName();

            string emailAddress = "";
            string SmsAddress = "";

            (emailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(oPublicEventPermitProcessingAction._TableName, oPublicEventPermitProcessingAction.EntryID, emailAddress, SmsAddress);


            if (emailAddress != "")
            {

                const string emailTitle = "Public Event Permit : Public Event Permit Processing Action";
                string emailBody =
                emailBody = "A new Public Event Permit Processing Action has been created.<br>";
                // This body has no timestamp lines, only the record's ID and its CreatedBy or
                // UpdatedBy audit fields.
                emailBody += "ID: " + oPublicEventPermitProcessingAction.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) emailBody += "Created By: " + oPublicEventPermitProcessingAction.CreatedBy + "<br>";
                if (action == Utils.CrudAction.Edit) emailBody += "Updated By: " + oPublicEventPermitProcessingAction.UpdatedBy + "<br>";
                if (action == Utils.CrudAction.Delete) emailBody += "Deleted By: " + oPublicEventPermitProcessingAction.UpdatedBy + "<br>";
                emailBody += "Processing Action FK: " + oPublicEventPermitProcessingAction.ProcessingActionFK + "<br>";
                // Optional fields are appended only when non-null, so a missing value drops the
                // whole line instead of printing an empty label. "#0" prints at least one digit
                // with no group separators, so 1234 becomes "1234".
                if (oPublicEventPermitProcessingAction.ParentFK != null) emailBody += "Parent FK: " + oPublicEventPermitProcessingAction.ParentFK.Value.ToString("#0") + "<br>";
                emailBody += "Action By: " + oPublicEventPermitProcessingAction.ActionBy + "<br>";
                if (oPublicEventPermitProcessingAction.ActionRequired != null) emailBody += "Action Required: " + oPublicEventPermitProcessingAction.ActionRequired + "<br>";
                emailBody += "Expected Duration: " + oPublicEventPermitProcessingAction.ExpectedDuration + "<br>";
                emailBody += "Duration Unit: " + oPublicEventPermitProcessingAction.DurationUnit + "<br>";
                if (oPublicEventPermitProcessingAction.SortOrder != null) emailBody += "Sort Order: " + oPublicEventPermitProcessingAction.SortOrder + "<br>";
                emailBody += "Is Required: " + oPublicEventPermitProcessingAction.IsRequired + "<br>";
                if (oPublicEventPermitProcessingAction.SysRef != null) emailBody += "System Ref: " + oPublicEventPermitProcessingAction.SysRef + "<br>";

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "IXREVIA SMART ADMIN " + CLIENTNAME.ToUpper() + " - " + emailTitle);

                emailBody = null;
            }

            if (SmsAddress != "")
            {

                // The SMS text is fixed apart from the client name, and the third argument is
                // empty.
                await Utils.SendSMS(SmsAddress, "Public Event Permit Notification : A Public Event Permit Processing Action has been updated The " + CLIENTNAME + ". Check your emails for more info.", "", "451", "", "");

            }


        }
        // Fire email messages for Public Event Permit Processing
        public static async Task NotifyPublicEventPermitProcessingAsync(string user, Utils.CrudAction action, PublicEventPermitProcessing oPublicEventPermitProcessing, bool flag)
        {
            var CLIENTNAME = Utils.GetClientName();

            string emailAddress = "";
            string SmsAddress = "";
            (emailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(oPublicEventPermitProcessing._TableName, oPublicEventPermitProcessing.EntryID, emailAddress, SmsAddress);


            if (emailAddress != "")
            {

                const string emailTitle = "Public Event : Public Event Permit Processing";
                string emailBody =
                emailBody = "A new Public Event Permit Processing has been created.<br>";
                emailBody += "ID: " + oPublicEventPermitProcessing.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) emailBody += "Created By: " + oPublicEventPermitProcessing.CreatedBy + "<br>";
                if (action == Utils.CrudAction.Edit) emailBody += "Updated By: " + oPublicEventPermitProcessing.UpdatedBy + "<br>";
                if (action == Utils.CrudAction.Delete) emailBody += "Deleted By: " + oPublicEventPermitProcessing.UpdatedBy + "<br>";
                emailBody += "Public Event Permit FK: " + oPublicEventPermitProcessing.PublicEventPermitFK + "<br>";
                emailBody += "Processing Action FK: " + oPublicEventPermitProcessing.PublicEventPermitProcessingActionFK + "<br>";
                emailBody += "Action By: " + oPublicEventPermitProcessing.ActionBy + "<br>";
                // DateStarted is always printed as day, abbreviated month, four-digit year and
                // 24-hour time. DateCompleted uses the same pattern but only appears when it has a
                // value.
                emailBody += "Date Started: " + oPublicEventPermitProcessing.DateStarted.ToString("dd MMM yyyy HH:mm:ss") + "<br>";
                if (oPublicEventPermitProcessing.DateCompleted.HasValue) emailBody += "Date Completed: " + oPublicEventPermitProcessing.DateCompleted.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br>";
                if (oPublicEventPermitProcessing.Notes != null) emailBody += "Notes: " + oPublicEventPermitProcessing.Notes + "<br>";
                if (oPublicEventPermitProcessing.SysRef != null) emailBody += "System Ref: " + oPublicEventPermitProcessing.SysRef + "<br>";

                // The query lists completed, active, non-cancelled processing rows of the same
                // permit whose category is active and non-cancelled. A row is kept only when the
                // count of active, non-cancelled rows for that permit and category reaches the
                // category's RequiredActions. The dateadd/datediff pair truncates times to the
                // minute, so 14:07:59 becomes 14:07:00.
                var SQL = "";
                SQL += "select ";
                SQL += " PEP.PublicEventPermitProcessingID ";
                SQL += " ,PS.PublicEventPermitProcessingActionCatFK ";
                SQL += " , AC.Description as PublicEventPermitProcessingActionCatName ";
                SQL += " , PS.PublicEventPermitProcessingActionFK ";
                SQL += " , PSA.Description as PublicEventPermitProcessingActionName ";
                SQL += " ,  dateadd(mi, datediff(mi, 0, PS.DateStarted),0) as DateStarted ";
                SQL += " ,  dateadd(mi, datediff(mi, 0, PS.DateCompleted),0) as DateCompleted ";
                SQL += " , u.FullName as handler";
                SQL += " from ";
                SQL += " ERP_PublicEventPermit_PublicEventPermitProcessing PEP ";
                SQL += " inner join CAT_ERP_PublicEventPermitProcessingActionCat AC on AC.EntryID=PEP.PublicEventPermitProcessingActionCatFK ";
                SQL += " left outer join CAT_ERP_PublicEventPermitProcessingAction PSA on PSA.EntryID=PEP.PublicEventPermitProcessingActionFK ";
                SQL += " left outer join SEC_Users u on u.UserName=PEP.ActionBy ";
                SQL += " where ";
                // The permit key is inserted into the SQL text through ToString.
                SQL += " PEP.PublicEventPermitFK=" + oPublicEventPermitProcessing.PublicEventPermitFK.ToString() + " ";
                SQL += " and PEP.IsCancelled=0 ";
                SQL += " and PEP.IsCompleted=1 ";
                SQL += " and PEP.Status=1 ";
                SQL += " and AC.Status=1 ";
                SQL += " and AC.IsCancelled=0 ";
                SQL += " and (SELECT COUNT(*) FROM ERP_PublicEventPermit_PublicEventPermitProcessing WHERE PublicEventPermitFK = PEP.PublicEventPermitFK AND PublicEventPermitProcessingActionCatFK = AC.EntryID AND Status = 1 AND IsCancelled = 0) >= AC.RequiredActions";

                // A null or empty result adds only a line break; otherwise a line break and an
                // HTML table built from the rows are appended.
                var dt1 = await Utils.GetDTAsync(SQL, false, "", "");
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    emailBody += "" + "<br>";
                }
                else
                {
                    emailBody += "" + "<br>";
                    emailBody += Utils.HtmlTableFromDataTable(dt1, "", "");

                }
                // This derives the second query by replacing COUNT(*) with ISNULL(COUNT(*),0). The
                // match is on the exact text "and (SELECT COUNT(*)", so changing the spacing in
                // the subquery above would leave the second query identical to the first.
                SQL = SQL.Replace("and (SELECT COUNT(*)", "and (SELECT ISNULL(COUNT(*),0)");

                // The second result is appended the same way. When it has rows, it also triggers
                // the separate email built below.
                var dt2 = await Utils.GetDTAsync(SQL, false, "", "");
                if (dt2 == null || dt2.Rows.Count == 0)
                {
                    emailBody += "" + "<br>";
                }
                else
                {
                    emailBody += "" + "<br>";
                    emailBody += Utils.HtmlTableFromDataTable(dt2, "", "");


                    var BodySQL = "";
                    BodySQL += "		<table>";
                    BodySQL += "Public Event Permit No.: " + oPublicEventPermitProcessing.PublicEventPermitFK + "<br>";
                    // Only the first row of the second result feeds the extra email's body,
                    // address, third argument and subject.
                    BodySQL += "Action Required: " + dt2.Rows[0]["Description"] + "<br>";
                    BodySQL += "Project Description: " + dt2.Rows[0]["Notes"] + "<br>";
                    BodySQL += "		</table>";
                    var Address = (dt2.Rows[0]["Address"].ToString() == "" ? "" : dt2.Rows[0]["Address"].ToString());
                    var email = await CommonBusinessLogic.GetUserEmail();
                    // The extra email goes to the row's Address, with its subject ending in the
                    // row's Notes. It also passes true, null and null, which the summary emails do
                    // not.
                    await Utils.SendMail(Address, email, dt2.Rows[0]["Email"].ToString(), "", BodySQL, "IXREVIA SMART ADMIN " + CLIENTNAME.ToUpper() + " - " + "New Public Event Permit Room Booking: " + dt2.Rows[0]["Notes"]?.ToString(), true, null, null);

                    Address = null;
                    BodySQL = null;
                }

                // The summary email is sent after the extra one and fetches the current user's
                // email again instead of reusing the earlier value.
                var email1 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, email1, "", "", emailBody, "IXREVIA SMART ADMIN " + CLIENTNAME.ToUpper() + " - " + emailTitle);

                emailBody = null;
                SQL = null;
                dt1 = null;
                dt2 = null;

            }

            if (SmsAddress != "")
            {

                // This SMS is sent whenever an SMS address exists, whether or not any email went
                // out.
                await Utils.SendSMS(SmsAddress, "ERP Notification: A Public Event Permit Processing has been " + CLIENTNAME + ". Check your emails for more info.", "", "451", "", "");

            }


        }
        // Fire email messages for Public Event Permit Attachment Type
        public static async Task NotifyPublicEventPermitAttachmentTypeAsync(string user, Utils.CrudAction action, PublicEventPermitAttachmentType oPublicEventPermitAttachmentType, bool flag)
        {
            var CLIENTNAME = Utils.GetClientName();

            string emailAddress = "";
            string SmsAddress = "";
            (emailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(oPublicEventPermitAttachmentType._TableName, oPublicEventPermitAttachmentType.EntryID, emailAddress, SmsAddress);


            if (emailAddress != "")
            {

                const string emailTitle = "Public Event : Public Event Permit Attachment Type";
                string emailBody =
                emailBody = "A new Public Event Permit Attachment Type has been created.<br>";
                // The attachment type body lists the ID, the audit field matching the action, the
                // type name and the IsRequired flag.
                emailBody += "ID: " + oPublicEventPermitAttachmentType.EntryID + "<br>";
                if (action == Utils.CrudAction.Create) emailBody += "Created By: " + oPublicEventPermitAttachmentType.CreatedBy + "<br>";
                if (action == Utils.CrudAction.Edit) emailBody += "Updated By: " + oPublicEventPermitAttachmentType.UpdatedBy + "<br>";
                if (action == Utils.CrudAction.Delete) emailBody += "Deleted By: " + oPublicEventPermitAttachmentType.UpdatedBy + "<br>";
                emailBody += "Public Event Permit Attachment Type Name: " + oPublicEventPermitAttachmentType.PublicEventPermitAttachmentTypeName + "<br>";
                emailBody += "Is Required: " + oPublicEventPermitAttachmentType.IsRequired + "<br>";

                // The send follows the same argument pattern as the other summary emails, with the
                // attachment type title.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "IXREVIA SMART ADMIN " + CLIENTNAME.ToUpper() + " - " + emailTitle);

                emailBody = null;

            }

            if (SmsAddress != "")
            {

                // The SMS names the attachment type and the client, and points the reader to email
                // for details.
                await Utils.SendSMS(SmsAddress, "ERP Notification: A Public Event Permit Attachment Type has been updated in " + CLIENTNAME + ". Check your emails for more info.", "", "451", "", "");



            }


        }
    }
}
