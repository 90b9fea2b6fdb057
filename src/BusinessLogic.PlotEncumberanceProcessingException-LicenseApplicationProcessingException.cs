/*
 * Sends email and SMS notices when an overtime, leave-schedule or license-application exception
 * record is created, edited or deleted, as part of the partial BusinessLogic class. Each overload
 * that takes a source and a notify flag looks up an email address and a cell number for the
 * record's table name and entry ID through Utils.GetEmailSmsAddress. It then builds an HTML body
 * from the record's fields and mails it, passing the current user's email as the second address
 * argument. The SMS check is separate from the email check, so a record may produce an email, an
 * SMS, both or neither. The client name from Utils.GetClientName appears in every subject and SMS
 * text, and is upper-cased only in the subject.
 */
using System;
using Newtonsoft.Json;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {     
        /// <summary>
        /// Takes a plot encumberance exception record and the CRUD action applied to it; the
        /// surrounding try passes any failure back to the caller.
        /// </summary>
        public async Task ProcessPlotEncumberanceException(PlotEncumberanceProcessingException _exception,
                                                    Utils.CrudAction action)
        {
            try
            {

                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Edit)
                   
                    ;
                if (action == Utils.CrudAction.Delete)
                   
                    ;
            }
            catch (Exception)
            {
              
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the same failure they would see without the try.
                throw;
            }
        }

        /// <summary>
        /// Overtime overload without the source and notify parameters; the call resolves to this
        /// one or the one below by argument count.
        /// </summary>
        public async Task ProcessOvertimeException(OverTimeProcessingException _exception,
                                                    Utils.CrudAction action)
        {
            try
            {

                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Edit)
                   
                    ;
                if (action == Utils.CrudAction.Delete)
                  
                    ;
            }
            catch (Exception)
            {
               
                throw;
            }
        }

        /// <summary>
        /// Notifies recipients about an overtime exception; the leave-schedule and
        /// license-application methods below follow the same steps and differ only in wording and
        /// in which foreign key they print.
        /// </summary>
        public async Task ProcessOvertimeException(OverTimeProcessingException _exception,
                                                    Utils.CrudAction action, string Source, bool Notify = true)
        {
            // Both addresses start as "" and the later checks compare against "", so a channel is
            // skipped whenever the lookup leaves its value empty.
            string cli = Utils.GetClientName(), emailAddress = "", cellNo = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(_exception._TableName, _exception.EntryID, emailAddress, cellNo);
            // The email is gated only on the address; the SMS check further down runs either way,
            // so an SMS can go out even when no email does.
            if (emailAddress != "")
            {
                string body, recipientNo, userMail;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                // The body is HTML with one field per <br/>-separated line. User-supplied text
                // goes through HtmlEncode so markup shows as text: a CreatedBy of "a<b" appears as
                // "Created By:a&lt;b". Numeric keys are appended unencoded.
                body = "An Overtime EXCEPTION has been raised";
                body += "<br/>Entry ID:" + _exception.EntryID;
                // For Create, Edit or Delete exactly one actor line is added. Edit and Delete both
                // read UpdatedBy and differ only in the label, and any other action value adds no
                // actor line.
                if (action == Utils.CrudAction.Create) body += "<br/>Created By:" + HttpUtility.HtmlEncode(_exception.CreatedBy);
                if (action == Utils.CrudAction.Edit) body += "<br/>Updated By:" + HttpUtility.HtmlEncode(_exception.UpdatedBy);
                if (action == Utils.CrudAction.Delete) body += "<br/>Deleted By:" + HttpUtility.HtmlEncode(_exception.UpdatedBy);
                body += "<br/>OverTime FK:" + _exception.OverTimeFK;
                body += "<br/>Exception Type FK:" + _exception.ExceptionTypeFK;
                // DateResolved is nullable, so it is formatted through .Value only when set, using
                // the same DisplayDateFormat2 as DateRaised.
                body += "<br/>Date Raised:" + _exception.DateRaised.ToString(Constants.DisplayDateFormat2);
                if (_exception.DateResolved != null)
                    body += "<br/>Date Resolved:" + _exception.DateResolved.Value.ToString(Constants.DisplayDateFormat2);
                // Exception notes are always given a line, while resolution notes and SysRef get a
                // line only when they are not null.
                body += "<br/>Exception Notes:" + HttpUtility.HtmlEncode(_exception.ExceptionNotes);
                if (_exception.ResolutionNotes != null) body += "<br/>Resolution Notes:" + HttpUtility.HtmlEncode(_exception.ResolutionNotes);
                if (_exception.SysRef != null) body += "<br/>Sys Ref:" + HttpUtility.HtmlEncode(_exception.SysRef);

                // recipientNo holds the looked-up email address and goes in as the first address
                // argument of SendMail.
                recipientNo = emailAddress;
                // The signed-in user's email, from CommonBusinessLogic.GetUserEmail, fills the
                // second address argument.
                userMail = await CommonBusinessLogic.GetUserEmail();

                // The subject upper-cases the client name: a client "acme" gives "CommunityAccess:
                // ACME - Overtime Exception!!!".
                await Utils.SendMail(recipientNo, userMail, "", "", body, "CommunityAccess: " + cli.ToUpper() + " - Overtime Exception!!!", true, "");

                recipientNo = null;
                userMail = null;
                body = null;
            }
            if (cellNo != "")
            {
                // The SMS carries only the client name as returned, not upper-cased, and a fixed
                // sentence, with none of the record's fields.
                await Utils.SendSMS(cellNo, "CommunityAccess: " + cli + " - An Overtime EXCEPTION has been raised!!!");
            }
        }

        /// <summary>
        /// Leave-schedule version of the overtime notice: same lookup, gating and send order, with
        /// LeaveScheduleFK in place of OverTimeFK and its own subject and SMS text.
        /// </summary>
        public async Task ProcessLeaveScheduleException(LeaveScheduleProcessingException _exception,
                                                    Utils.CrudAction action, string Source, bool Notify = true)
        {
            string cli = Utils.GetClientName(), emailAddress = "", cellNo = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(_exception._TableName, _exception.EntryID, emailAddress, cellNo);
            if (emailAddress != "")
            {
                string body, recipientNo, userMail;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                // The <b> tags are literal markup in a constant string, so they render as bold in
                // the HTML mail, unlike the encoded user fields that follow.
                body = "A Leave Schedule EXCEPTION <b>for approved increment</b>";
                body += "<br/>Entry ID:" + _exception.EntryID;
                if (action == Utils.CrudAction.Create) body += "<br/>Created By:" + HttpUtility.HtmlEncode(_exception.CreatedBy);
                if (action == Utils.CrudAction.Edit) body += "<br/>Updated By:" + HttpUtility.HtmlEncode(_exception.UpdatedBy);
                if (action == Utils.CrudAction.Delete) body += "<br/>Deleted By:" + HttpUtility.HtmlEncode(_exception.UpdatedBy);
                // LeaveScheduleFK and ExceptionTypeFK are appended through default string
                // conversion, with no encoding.
                body += "<br/>LeaveSchedule FK:" + _exception.LeaveScheduleFK;
                body += "<br/>Exception Type FK:" + _exception.ExceptionTypeFK;
                body += "<br/>Date Raised:" + _exception.DateRaised.ToString(Constants.DisplayDateFormat2);
                    if (_exception.DateResolved != null)
                        body += "<br/>Date Ressoved:" + _exception.DateResolved.Value.ToString(Constants.DisplayDateFormat2);
                body += "<br/>Exception Notes:" + HttpUtility.HtmlEncode(_exception.ExceptionNotes);
                if (_exception.ResolutionNotes != null) body += "<br/>Resolution Notes:" + HttpUtility.HtmlEncode(_exception.ResolutionNotes);
                if (_exception.SysRef != null) body += "<br/>Sys Ref:" + HttpUtility.HtmlEncode(_exception.SysRef);

                recipientNo = emailAddress;
                userMail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(recipientNo, userMail, "", "", body, "CommunityAccess: " + cli.ToUpper() + " - Leave Schedule Exception!!!", true, "");

                recipientNo = null;
                userMail = null;
                body = null;
            }
            if (cellNo != "")
            {
                // Sent whenever the lookup returned a cell number, whether or not an email address
                // was found.
                await Utils.SendSMS(cellNo, "CommunityAccess: " + cli + " - A Leave Schedule EXCEPTION has been raised!!!");
            }
        }

        /// <summary>
        /// License-application overload without the source and notify parameters; failures inside
        /// the try reach the caller unchanged.
        /// </summary>
        public async Task ProcessLicenseApplicationException(LicenseApplicationProcessingException _exception,
                                                    Utils.CrudAction action)
        {
            try
            {

                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Edit)
                   
                    ;
                if (action == Utils.CrudAction.Delete)
                   
                    ;
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// License-application version of the overtime notice, printing LicenseApplicationFK and
        /// using its own subject and SMS text.
        /// </summary>
        public async Task ProcessLicenseApplicationException(LicenseApplicationProcessingException _exception,
                                                    Utils.CrudAction action, string Source, bool Notify = true)
        {
            string cli = Utils.GetClientName(), emailAddress = "", cellNo = "";
            (emailAddress, cellNo) = await Utils.GetEmailSmsAddress(_exception._TableName, _exception.EntryID, emailAddress, cellNo);
            if (emailAddress != "")
            {
                string body, recipientNo, userMail;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                if (action == Utils.CrudAction.Create)
                   
                    ;
                body = "A License Application EXCEPTION has been raised";
                body += "<br/>Entry ID:" + _exception.EntryID;
                if (action == Utils.CrudAction.Create) body += "<br/>Created By:" + HttpUtility.HtmlEncode(_exception.CreatedBy);
                if (action == Utils.CrudAction.Edit) body += "<br/>Updated By:" + HttpUtility.HtmlEncode(_exception.UpdatedBy);
                if (action == Utils.CrudAction.Delete) body += "<br/>Deleted By:" + HttpUtility.HtmlEncode(_exception.UpdatedBy);
                // LicenseApplicationFK takes the place of the overtime or leave-schedule key; the
                // remaining lines match the other two notices.
                body += "<br/>License Application FK:" + _exception.LicenseApplicationFK;
                body += "<br/>Exception Type FK:" + _exception.ExceptionTypeFK;
                body += "<br/>Date Raised:" + _exception.DateRaised.ToString(Constants.DisplayDateFormat2);
                if (_exception.DateResolved != null)
                    body += "<br/>Date Resolved:" + _exception.DateResolved.Value.ToString(Constants.DisplayDateFormat2);
                body += "<br/>Exception Notes:" + HttpUtility.HtmlEncode(_exception.ExceptionNotes);
                if (_exception.ResolutionNotes != null) body += "<br/>Resolution Notes:" + HttpUtility.HtmlEncode(_exception.ResolutionNotes);
                if (_exception.SysRef != null) body += "<br/>Sys Ref:" + HttpUtility.HtmlEncode(_exception.SysRef);

                recipientNo = emailAddress;
                userMail = await CommonBusinessLogic.GetUserEmail();

                // The subject ends in "License Application Exception!!!" after the upper-cased
                // client name, in the same pattern as the other two notices.
                await Utils.SendMail(recipientNo, userMail, "", "", body, "CommunityAccess: " + cli.ToUpper() + " - License Application Exception!!!", true, "");

                recipientNo = null;
                userMail = null;
                body = null;
            }
            if (cellNo != "")
            {
                // As with the other notices, the SMS keeps the client name's original case and
                // adds no record details.
                await Utils.SendSMS(cellNo, "CommunityAccess: " + cli + " - A License Application EXCEPTION has been raised!!!");
            }
        }
    }
}
