/*
 * Sends change notifications by email and SMS for three record types: telecom masts, case filings
 * and case hearings. Each method looks up the recipients for the record's table and entry ID. If
 * an email address comes back, it builds an HTML body of labelled field values, adds links to
 * attachment files found on disk under the client's Documents folder, and mails it. Separately, if
 * a mobile number comes back, it sends a short fixed SMS. All three methods share this shape and
 * differ only in the fields listed, the attachment folder name and the subject, and all read
 * HttpContext.Current to map paths and build links.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies recipients about a telecom mast record after a create, edit or delete. Email
        /// and SMS are decided independently, so a call may send both, either one or neither.
        /// </summary>
        public async Task InspectionObservationNotes(TelecomMast telecomMast, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            var address = "";
            // Both values start as empty strings and are passed into Utils.GetEmailSmsAddress,
            // which returns the pair to use. An empty result for either one means that channel is
            // skipped below.
            var mobile = "";
            (address, mobile) = await Utils.GetEmailSmsAddress(telecomMast._TableName,
                telecomMast.EntryID,
                address, mobile);

            //Send email
            //--------------------------------------------------------------------
            if (address != "")
            {
                // The body is plain HTML in which each field becomes one "(Label = value)<p>"
                // line. String fields pass through HtmlEncode so their text cannot add markup to
                // the mail.
                var message = "Hi " + ",<p>";
                message += "(SRC = " + telecomMast.EntryID + ")<p>";
                // Only the line matching the action is added, and any other CrudAction value adds
                // none. Edit and Delete both report UpdatedBy.
                if (action == Utils.CrudAction.Create) message += "(Created By = " + HttpUtility.HtmlEncode(telecomMast.CreatedBy) + ")<p>";
                if (action == Utils.CrudAction.Edit) message += "(Updated By = " + HttpUtility.HtmlEncode(telecomMast.UpdatedBy) + ")<p>";
                if (action == Utils.CrudAction.Delete) message += "(Deleted By = " + HttpUtility.HtmlEncode(telecomMast.UpdatedBy) + ")<p>";

                message += "(BilledPropertyFK = " + telecomMast.BilledPropertyFK + ")<p>";
                // Nullable fields are written only when they hold a value. MastId, for example, is
                // left out entirely rather than shown as an empty label.
                if (telecomMast.MastId != null) message += "(MastId = " + HttpUtility.HtmlEncode(telecomMast.MastId) + ")<p>";
                // Dates use a two-digit day, then a two-digit month, then a four-digit year, with
                // slashes between them.
                if (telecomMast.DateErected != null) message += "(DateErected = " + telecomMast.DateErected.Value.ToString("dd/MM/yyyy") + ")<p>";
                if (telecomMast.ErectedByFK != null) message += "(ErectedByFK = " + telecomMast.ErectedByFK.Value.ToString("C") + ")<p>";
                // HeightInMetres and IsPotable are appended every time, with no null check.
                message += "(HeightInMetres = " + telecomMast.HeightInMetres + ")<p>";
                message += "(IsPotable = " + telecomMast.IsPotable + ")<p>";
                if (telecomMast.DateAbandoned != null) message += "(DateAbandoned = " + telecomMast.DateAbandoned.Value.ToString("dd/MM/yyyy") + ")<p>";
                if (telecomMast.LastInspectionDate != null) message += "(LastInspectionDate = " + telecomMast.LastInspectionDate.Value.ToString("dd/MM/yyyy") + ")<p>";
                if (telecomMast.SysRef != null) message += "(SysRef = " + HttpUtility.HtmlEncode(telecomMast.SysRef) + ")<p>";

                //Get attachments
                var att = await telecomMast.TelecomMastAttachmentTelecomMastFKs(null);
                // When the record has no attachment rows, the disk lookup and link section are
                // skipped and the mail is sent with the field lines only.
                if (att.Any())
                {
                    att = null;

                    // Maps the site-relative folder for this client and entry to a physical path.
                    // For entry 42 this gives something like C:\site\Documents\X\Telecom_Mast\42.
                    var text = HttpContext.Current.Server.MapPath(
                        "\\Documents\\" + clientName + "\\Telecom_Mast\\" + telecomMast.EntryID);
                    // Links are added only if that folder exists on disk. Otherwise the mail goes
                    // out with no attachment links even though attachment rows exist.
                    if (Directory.Exists(text))
                    {
                        message += "<p>";
                        var text2 = HttpContext.Current.Server.MapPath("\\");
                        var text3 = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var text4 = text.Replace(text2, text3).Replace("\\", "/");
                        // The attachment list is fetched again here and this second result is the
                        // one iterated.
                        var atta = await telecomMast.TelecomMastAttachmentTelecomMastFKs(null);
                        foreach (var file in atta)
                        {
                            // Null entries and rows whose file is not actually present in the
                            // folder are skipped, so only existing files get a link.
                            if (file == null || !File.Exists(Path.Combine(text, file.Filename))) continue;
                            // UrlEncode writes a space as '+', and the Replace turns that into
                            // %20. So "site plan.pdf" becomes "site%20plan.pdf", while a literal
                            // '+' in a name is already encoded as %2B and is left untouched.
                            var text5 = text4 + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            message = message + "<a href='" + text5 + "'>" + text5 + "</a><p>";
                            text5 = null;
                        }
                        text2 = null;
                        text3 = null;
                        text4 = null;
                    }
                    text = null;
                }


                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is fixed as "Telecom Mast - " plus the upper-cased client name plus
                // " eDocs". The literal true sits in the slot where CaseHearingNotes passes its
                // hasAttachment flag.
                await Utils.SendMail(address, userEmail, "", "", message, "Telecom Mast - " + clientName.ToUpper() + " eDocs", true, "");

                address = null;
                userEmail = null;
                message = null;
            }
            //End - Send email
            //--------------------------------------------------------------------

            //Send SMS
            //--------------------------------------------------------------------
            if (mobile != "")
            {
                // Runs whether or not an email was sent. The text is the same for every action and
                // names only the client.
                await Utils.SendSMS(mobile, "Telecom Mast added for " + clientName + ".\r\nCall this number for more info.", "", "Contoso Notify", "", "");
            }
            //End - Send SMS
            //--------------------------------------------------------------------
        }
        /// <summary>
        /// Builds the same email and SMS notification for a case filing record. It follows the
        /// steps of InspectionObservationNotes, with filing fields and the Case_Filing attachment
        /// folder.
        /// </summary>
        public async Task CaseFilingNotes(CaseFiling caseFile, Utils.CrudAction action, string subject,
            bool hasAttachment)
        {
            var clientName = Utils.GetClientName();
            var address = "";
            var mobile = "";
            (address, mobile) = await Utils.GetEmailSmsAddress(caseFile._TableName,
                caseFile.EntryID,
                address, mobile);

            //Send email
            //--------------------------------------------------------------------
            if (address != "")
            {
                var message = "Hi " + ",<p>";
                message += "(SRC = " + caseFile.EntryID + ")<p>";
                if (action == Utils.CrudAction.Create) message += "(Created By = " + HttpUtility.HtmlEncode(caseFile.CreatedBy) + ")<p>";
                if (action == Utils.CrudAction.Edit) message += "(Updated By = " + HttpUtility.HtmlEncode(caseFile.UpdatedBy) + ")<p>";
                if (action == Utils.CrudAction.Delete) message += "(Deleted By = " + HttpUtility.HtmlEncode(caseFile.UpdatedBy) + ")<p>";

                // FilingTypeFK and ApplicationName are always listed. ApplicationName is
                // HTML-encoded like the other strings.
                message += "(FilingTypeFK = " + caseFile.FilingTypeFK + ")<p>";
                message += "(ApplicationName = " + HttpUtility.HtmlEncode(caseFile.ApplicationName) + ")<p>";
                if (caseFile.FiledByApplicantFK != null) message += "(FiledByApplicantFK = " + caseFile.FiledByApplicantFK.Value.ToString("C") + ")<p>";
                if (caseFile.FiledByDefendantFK != null) message += "(FiledByDefendantFK = " + caseFile.FiledByDefendantFK.Value.ToString("C") + ")<p>";
                // DateFiled is formatted directly without a null check, so it appears on every
                // filing mail in the day/month/year form.
                message += "(DateFiled = " + caseFile.DateFiled.ToString("dd/MM/yyyy") + ")<p>";
                if (caseFile.BillDetailsFK != null) message += "(BillDetailsFK = " + caseFile.BillDetailsFK.Value.ToString("C") + ")<p>";
                if (caseFile.SysRef != null) message += "(SysRef = " + HttpUtility.HtmlEncode(caseFile.SysRef) + ")<p>";
                if (caseFile.TotalMonetaryClaim != null) message += "(TotalMonetaryClaim = " + caseFile.TotalMonetaryClaim.Value.ToString("C") + ")<p>";

                //Get attachments
                var att = await caseFile.CaseFilingAttachmentCaseFilingFKs(null);
                if (att.Any())
                {
                    att = null;

                    var text = HttpContext.Current.Server.MapPath(
                        "\\Documents\\" + clientName + "\\Case_Filing\\" + caseFile.EntryID);
                    if (Directory.Exists(text))
                    {
                        message += "<p>";
                        var text2 = HttpContext.Current.Server.MapPath("\\");
                        var text3 = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var text4 = text.Replace(text2, text3).Replace("\\", "/");
                        var atta = await caseFile.CaseFilingAttachmentCaseFilingFKs(null);
                        foreach (var file in atta)
                        {
                            if (file == null || !File.Exists(Path.Combine(text, file.Filename))) continue;
                            var text5 = text4 + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            message = message + "<a href='" + text5 + "'>" + text5 + "</a><p>";
                            text5 = null;
                        }
                        text2 = null;
                        text3 = null;
                        text4 = null;
                    }
                    text = null;
                }


                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the fixed subject "Case Filing - CLIENT eDocs" with the client name
                // upper-cased, and the literal true in the sixth argument.
                await Utils.SendMail(address, userEmail, "", "", message, "Case Filing - " + clientName.ToUpper() + " eDocs", true, "");

                address = null;
                userEmail = null;
                message = null;
            }
            //End - Send email
            //--------------------------------------------------------------------

            //Send SMS
            //--------------------------------------------------------------------
            if (mobile != "")
            {
                // The SMS goes out whenever a mobile number was found, independent of the email
                // branch.
                await Utils.SendSMS(mobile, "Case Filing added for " + clientName + ".\r\nCall this number for more info.", "", "Contoso Notify", "", "");
            }
            //End - Send SMS
            //--------------------------------------------------------------------
        }
        /// <summary>
        /// Builds the email and SMS notification for a case hearing. Unlike the other two methods,
        /// the caller supplies the subject prefix and the flag passed in SendMail's sixth argument.
        /// </summary>
        public async Task CaseHearingNotes(CaseHearing caseHearing, Utils.CrudAction action, string subject,
            bool hasAttachment)
        {
            var clientName = Utils.GetClientName();
            var address = "";
            var mobile = "";
            (address, mobile) = await Utils.GetEmailSmsAddress(caseHearing._TableName,
                caseHearing.EntryID,
                address, mobile);

            //Send email
            //--------------------------------------------------------------------
            if (address != "")
            {
                var message = "Hi " + ",<p>";
                message += "(SRC = " + caseHearing.EntryID + ")<p>";
                if (action == Utils.CrudAction.Create) message += "(Created By = " + HttpUtility.HtmlEncode(caseHearing.CreatedBy) + ")<p>";
                if (action == Utils.CrudAction.Edit) message += "(Updated By = " + HttpUtility.HtmlEncode(caseHearing.UpdatedBy) + ")<p>";
                if (action == Utils.CrudAction.Delete) message += "(Deleted By = " + HttpUtility.HtmlEncode(caseHearing.UpdatedBy) + ")<p>";

                message += "(CaseFilingFK = " + caseHearing.CaseFilingFK + ")<p>";
                message += "(HearingDate = " + caseHearing.HearingDate.ToString("dd/MM/yyyy") + ")<p>";
                // The ?. operator yields null when HearingTime has no value, and concatenation
                // treats null as empty. So the "(HearingTime = )" label is still written with
                // nothing after it, and the same holds for the two batching times below.
                message += "(HearingTime = " + caseHearing.HearingTime?.ToString(@"HH\:mm") + ")<p>";
                // HearingEndTime and the next-hearing fields use explicit null checks instead, so
                // their labels are dropped completely when empty.
                if (caseHearing.HearingEndTime != null) message += "(HearingEndTime = " + caseHearing.HearingEndTime.Value.ToString(@"HH\:mm") + ")<p>";
                message += "(BatchingTime = " + caseHearing.BatchingTime?.ToString(@"HH\:mm") + ")<p>";
                message += "(BatchingEndTime = " + caseHearing.BatchingEndTime?.ToString(@"HH\:mm") + ")<p>";
                // Comments is always listed. HtmlEncode of a null string returns empty text, so a
                // missing comment shows as an empty value.
                message += "(Comments = " + HttpUtility.HtmlEncode(caseHearing.Comments) + ")<p>";
                if (caseHearing.CompletedOn != null) message += "(CompletedOn = " + caseHearing.CompletedOn.Value.ToString("dd/MM/yyyy") + ")<p>";
                if (caseHearing.NextHearingDate != null) message += "(NextHearingDate = " + caseHearing.NextHearingDate.Value.ToString("dd/MM/yyyy") + ")<p>";
                if (caseHearing.NextHearingTime != null) message += "(NextHearingTime = " + caseHearing.NextHearingTime.Value.ToString(@"HH\:mm") + ")<p>";
                if (caseHearing.NextHearingEndTime != null) message += "(NextHearingEndTime = " + caseHearing.NextHearingEndTime.Value.ToString(@"HH\:mm") + ")<p>";
                if (caseHearing.ResultFK != null) message += "(ResultFK = " + caseHearing.ResultFK.Value.ToString("C") + ")<p>";

                //Get attachments
                var att = await caseHearing.CaseHearingAttachmentCaseHearingFKs(null);
                if (att.Any())
                {
                    att = null;

                    var text = HttpContext.Current.Server.MapPath(
                        "\\Documents\\" + clientName + "\\Case_Hearing\\" + caseHearing.EntryID);
                    if (Directory.Exists(text))
                    {
                        message += "<p>";
                        var text2 = HttpContext.Current.Server.MapPath("\\");
                        var text3 = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var text4 = text.Replace(text2, text3).Replace("\\", "/");
                        var atta = await caseHearing.CaseHearingAttachmentCaseHearingFKs(null);
                        foreach (var file in atta)
                        {
                            if (file == null || !File.Exists(Path.Combine(text, file.Filename))) continue;
                            var text5 = text4 + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            message = message + "<a href='" + text5 + "'>" + text5 + "</a><p>";
                            text5 = null;
                        }
                        text2 = null;
                        text3 = null;
                        text4 = null;
                    }
                    text = null;
                }


                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the caller's text plus " - ", the upper-cased client name and "
                // eDocs". The caller's hasAttachment value is passed through unchanged.
                await Utils.SendMail(address, userEmail, "", "", message, subject + " - " + clientName.ToUpper() + " eDocs", hasAttachment, "");

                address = null;
                userEmail = null;
                message = null;
            }
            //End - Send email
            //--------------------------------------------------------------------

            //Send SMS
            //--------------------------------------------------------------------
            if (mobile != "")
            {
                // Sent whenever a mobile number was returned, regardless of the action or of
                // whether an email went out.
                await Utils.SendSMS(mobile, "Case Hearing added for " + clientName + ".\r\nCall this number for more info.", "", "Contoso Notify", "", "");
            }
            //End - Send SMS
            //--------------------------------------------------------------------
        }
    }
}
