/*
 * Builds and sends notification messages for three record kinds after a create, edit or delete:
 * noncorporate qualifications, noncorporate work history and search warrants. Each method asks
 * GetEmailSmsAddress for an email address and a mobile number tied to the record's table and
 * EntryID, and sends nothing on a channel whose value comes back empty. For email it joins the
 * record's fields into an HTML body. If the record has attachment rows and an upload folder exists
 * for it, a download link is added for each attachment file found on disk. The body goes to
 * SendMail together with the address from CommonBusinessLogic.GetUserEmail, and a fixed short text
 * goes to SendSMS. The attachment step reads HttpContext.Current, so it needs a current HTTP
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using System.IO;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Dynamic;
using System.Collections;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region NoncorporateQualification
        /// <summary>
        /// Email users about new, updated and deleted records
        /// </summary>
        public async Task SendNoncorporateQualificationEmailSmsNotification(NoncorporateQualification _NoncorporateQualification, CrudAction Action)
        {
            // ClientName is used in the upload folder path, the email subject and the SMS prefix,
            // so all three change together.
            string ClientName = GetClientName();
            // Both values start empty. GetEmailSmsAddress receives them and returns the pair, and
            // an empty result on either side turns that channel off below.
            string Email = ""; string Mobile = "";

            (Email, Mobile) = await GetEmailSmsAddress(_NoncorporateQualification._TableName, _NoncorporateQualification.EntryID, Email, Mobile);

            // The whole email branch, including the attachment lookup, runs only when an email
            // address was found. Otherwise only the SMS check below applies.
            if (Email != "")
            {
                string MessageBody = "<b>Entry details</b><br />";
                MessageBody = MessageBody + "Entry ID: " + _NoncorporateQualification.EntryID.ToString() + "<br />";
                // At most one of these three lines applies per call, and an Action other than
                // Create, Edit or Delete adds none of them. Deletions report the UpdatedBy value
                // under the label Deleted By.
                if (Action == CrudAction.Create) MessageBody = MessageBody + "Created By: " + _NoncorporateQualification.CreatedBy.ToString() + "<br />";
                if (Action == CrudAction.Edit) MessageBody = MessageBody + "Updated By: " + _NoncorporateQualification.UpdatedBy.ToString() + "<br />";
                if (Action == CrudAction.Delete) MessageBody = MessageBody + "Deleted By: " + _NoncorporateQualification.UpdatedBy.ToString() + "<br />";
                MessageBody = MessageBody + "Noncorporate FK: " + _NoncorporateQualification.NoncorporateFK.ToString() + "<br />";
                MessageBody = MessageBody + "Qualification Type FK: " + _NoncorporateQualification.QualificationTypeFK.ToString() + "<br />";
                // Optional fields are checked for null and left out of the body when missing.
                // Present values are written through .Value with the "n" format specifier.
                if (_NoncorporateQualification.FieldOfStudyFK != null) MessageBody = MessageBody + "Field Of Study FK: " + _NoncorporateQualification.FieldOfStudyFK.Value.ToString("n") + "<br />";
                MessageBody = MessageBody + "Class Awarded FK: " + _NoncorporateQualification.ClassAwardedFK.ToString() + "<br />";
                // Free-text values are HTML-encoded before they join the HTML body, while IDs,
                // years and dates are written as they are. Fields without a null check, such as
                // Institution, have ToString called directly, so they must be set when this runs.
                MessageBody = MessageBody + "Institution: " + HttpUtility.HtmlEncode(_NoncorporateQualification.Institution.ToString()) + "<br />";
                MessageBody = MessageBody + "Year Obtained: " + _NoncorporateQualification.YearObtained.ToString() + "<br />";
                // The "D" specifier writes the long date pattern of the current culture, with no
                // time part.
                MessageBody = MessageBody + "Study Start Date: " + _NoncorporateQualification.StudyStartDate.ToString("D") + "<br />";
                MessageBody = MessageBody + "Study End Date: " + _NoncorporateQualification.StudyEndDate.ToString("D") + "<br />";
                if (_NoncorporateQualification.SysRef != null) MessageBody = MessageBody + "Sys Ref: " + HttpUtility.HtmlEncode(_NoncorporateQualification.SysRef) + "<br />";
                //Get attachments
                ICollection<NoncorporateQualificationAttachment> _NoncorporateQualificationAttachment = await _NoncorporateQualification.NoncorporateQualificationAttachmentNoncorporateQualificationFKs("");
                // This first fetch only decides whether an attachments section is considered. The
                // list is then dropped and fetched again below for the actual loop.
                if (_NoncorporateQualificationAttachment.Any())
                {
                    //Clear attachment ========================================================================
                    _NoncorporateQualificationAttachment = null;
                    //Get the file path
                    string FilePath = HttpContext.Current.Server.MapPath("~/Uploads/NoncorporateQualification/" + ClientName + "/" + _NoncorporateQualification.EntryID.ToString());
                    // Attachment rows alone are not enough. The heading and links appear only if
                    // the entry's upload folder exists on disk, laid out as
                    // Uploads/NoncorporateQualification/<client>/<EntryID> under the site root.
                    if (Directory.Exists(FilePath))
                    {
                        MessageBody = MessageBody + "<br />File Attachments<br />";

                        //Get the root
                        string DirectoryRoot = HttpContext.Current.Server.MapPath("~/");

                        // URL from Root
                        string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // Turns the physical folder into a URL by swapping the site's physical
                        // root for the request's scheme and authority and turning backslashes into
                        // slashes. For example, with root C:\site\ and client ClientA,
                        // C:\site\Uploads\NoncorporateQualification\ClientA\42 becomes RootUrl
                        // followed by Uploads/NoncorporateQualification/ClientA/42. Replace is
                        // exact and case-sensitive, so the swap happens only when the folder path
                        // contains DirectoryRoot exactly as written.
                        string FilePath2 = FilePath.Replace(DirectoryRoot, RootUrl).Replace(@"\", "/");

                        ICollection<NoncorporateQualificationAttachment> _NoncorporateQualificationAttachmentLoop = await _NoncorporateQualification.NoncorporateQualificationAttachmentNoncorporateQualificationFKs("");

                        // Rows that are null, or whose file is not in the entry folder, are
                        // skipped without notice. The email can therefore list fewer links than
                        // there are attachment rows.
                        foreach (var _Document in _NoncorporateQualificationAttachmentLoop)
                        {
                            //Validate the physsical presence of the file
                            if (_Document != null && File.Exists(Path.Combine(FilePath, _Document.Filename)))
                            {
                                // The name is escaped once as URI data. For example, "é" encodes
                                // to "%C3%A9", a space to "%20" and "%" to "%25".
                                string TmpSrc = FilePath2 + "/" + Uri.EscapeDataString(_Document.Filename);

                                // Each link shows its full URL as its visible text. The download
                                // attribute asks the browser to save the file rather than open it.
                                MessageBody = MessageBody + "<a target = \"_blank\" rel=\"noopener noreferrer\" download href=\"" + TmpSrc + "\">" + TmpSrc + "</a><br /> ";

                                TmpSrc = null;
                            }
                        }
                        // These assignments only drop references after the loop. They do not
                        // change the body already built.
                        _NoncorporateQualificationAttachmentLoop = null; FilePath = null; DirectoryRoot = null; RootUrl = null; FilePath2 = null;
                    }


                }
                // The address returned by GetEmailSmsAddress is passed as SendMail's first
                // argument and the address from CommonBusinessLogic.GetUserEmail as its second.
                // The two empty strings fill the next two slots.
                string FromAddress = Email;
                string ToAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name in brackets plus a fixed title, so it
                // is the same for create, edit and delete. For client ClientA it reads "[CLIENTA
                // ERP] Qualification Summary".
                await SendMail(FromAddress, ToAddress, "", "", MessageBody, "[" + ClientName.ToUpper() + " ERP] Qualification Summary");
                FromAddress = null; ToAddress = null; MessageBody = null;
            }

            if (Mobile != "")
            {
                // The SMS carries no record details, only the client name and a fixed sentence. It
                // is sent whether or not an email was sent.
                await SendSMS(Mobile, "[" + ClientName + " ERP] " + "An action has been taken on an entry", "", "Inform");
            }
        }
        #endregion     
        /// <summary>
        /// Email users about new, updated and deleted records
        /// </summary>
        public async Task SendNoncorporateWorkHistoryEmailSmsNotification(NoncorporateWorkHistory _NoncorporateWorkHistory, CrudAction Action, string NotificationChannel = "", bool UsersFilteringIsActive = false)
        {
            // Follows the same steps as the qualification method: address lookup, a field-by-field
            // HTML body, attachment links, then the SMS.
            string ClientName = GetClientName();
            string Email = ""; string Mobile = "";

            (Email, Mobile) = await GetEmailSmsAddress(_NoncorporateWorkHistory._TableName, _NoncorporateWorkHistory.EntryID, Email, Mobile);

            // As above, an empty email address skips the body, the attachment lookup and SendMail
            // together.
            if (Email != "")
            {
                string MessageBody = "<b>Entry details</b><br />";
                MessageBody = MessageBody + "Entry ID: " + _NoncorporateWorkHistory.EntryID.ToString() + "<br />";
                if (Action == CrudAction.Create) MessageBody = MessageBody + "Created By: " + _NoncorporateWorkHistory.CreatedBy.ToString() + "<br />";
                if (Action == CrudAction.Edit) MessageBody = MessageBody + "Updated By: " + _NoncorporateWorkHistory.UpdatedBy.ToString() + "<br />";
                if (Action == CrudAction.Delete) MessageBody = MessageBody + "Deleted By: " + _NoncorporateWorkHistory.UpdatedBy.ToString() + "<br />";
                MessageBody = MessageBody + "Noncorporate FK: " + _NoncorporateWorkHistory.NoncorporateFK.ToString() + "<br />";
                // Company and StartDate have no null check, and Company has ToString called
                // directly, so it must be set.
                MessageBody = MessageBody + "Company: " + HttpUtility.HtmlEncode(_NoncorporateWorkHistory.Company.ToString()) + "<br />";
                MessageBody = MessageBody + "Start Date: " + _NoncorporateWorkHistory.StartDate.ToString("D") + "<br />";
                // EndDate is optional. When it is missing the line is left out rather than shown
                // blank, so an entry without an end date simply has no End Date line.
                if (_NoncorporateWorkHistory.EndDate != null) MessageBody = MessageBody + "End Date: " + _NoncorporateWorkHistory.EndDate.Value.ToString("D") + "<br />";
                if (_NoncorporateWorkHistory.PositionAtLeaving != null) MessageBody = MessageBody + "Position At Leaving: " + HttpUtility.HtmlEncode(_NoncorporateWorkHistory.PositionAtLeaving) + "<br />";
                if (_NoncorporateWorkHistory.SysRef != null) MessageBody = MessageBody + "Sys Ref: " + HttpUtility.HtmlEncode(_NoncorporateWorkHistory.SysRef) + "<br />";
                if (_NoncorporateWorkHistory.SummaryJobSchedule != null) MessageBody = MessageBody + "Summary Job Schedule: " + HttpUtility.HtmlEncode(_NoncorporateWorkHistory.SummaryJobSchedule) + "<br />";
                if (_NoncorporateWorkHistory.SummaryAchievements != null) MessageBody = MessageBody + "Summary Achievements: " + HttpUtility.HtmlEncode(_NoncorporateWorkHistory.SummaryAchievements) + "<br />";
                // DirectSupervisor and WorkPlace are optional and are written with the "n" format
                // specifier only when present.
                if (_NoncorporateWorkHistory.DirectSupervisor != null) MessageBody = MessageBody + "Direct Supervisor: " + _NoncorporateWorkHistory.DirectSupervisor.Value.ToString("n") + "<br />";
                MessageBody = MessageBody + "Is Online Work: " + _NoncorporateWorkHistory.IsOnlineWork.ToString() + "<br />";
                if (_NoncorporateWorkHistory.WorkPlace != null) MessageBody = MessageBody + "Work Place: " + _NoncorporateWorkHistory.WorkPlace.Value.ToString("n") + "<br />";
                //Get attachments
                ICollection<NoncorporateWorkHistoryAttachment> _NoncorporateWorkHistoryAttachment = await _NoncorporateWorkHistory.NoncorporateWorkHistoryAttachmentNoncorporateWorkHistoryFKs("");
                // As with qualifications, this fetch only gates the section, and the rows are read
                // again inside for the loop.
                if (_NoncorporateWorkHistoryAttachment.Any())
                {
                    //Clear attachment ========================================================================
                    _NoncorporateWorkHistoryAttachment = null;
                    //Get the file path
                    string FilePath = HttpContext.Current.Server.MapPath("~/Uploads/NoncorporateWorkHistory/" + ClientName + "/" + _NoncorporateWorkHistory.EntryID.ToString());
                    // Work history uploads sit under
                    // Uploads/NoncorporateWorkHistory/<client>/<EntryID>, the same layout as
                    // qualifications.
                    if (Directory.Exists(FilePath))
                    {
                        MessageBody = MessageBody + "<br />File Attachments<br />";

                        //Get the root
                        string DirectoryRoot = HttpContext.Current.Server.MapPath("~/");

                        // URL from Root
                        string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // Same physical-to-URL swap as above. For entry 7 of client ClientA it
                        // yields RootUrl followed by Uploads/NoncorporateWorkHistory/ClientA/7.
                        string FilePath2 = FilePath.Replace(DirectoryRoot, RootUrl).Replace(@"\", "/");

                        ICollection<NoncorporateWorkHistoryAttachment> _NoncorporateWorkHistoryAttachmentLoop = await _NoncorporateWorkHistory.NoncorporateWorkHistoryAttachmentNoncorporateWorkHistoryFKs("");

                        // Only rows with a matching file in the entry folder produce a link. The
                        // others are passed over silently.
                        foreach (var _Document in _NoncorporateWorkHistoryAttachmentLoop)
                        {
                            //Validate the physsical presence of the file
                            if (_Document != null && File.Exists(Path.Combine(FilePath, _Document.Filename)))
                            {
                                // This uses the same encoding as the qualification links: the
                                // name is escaped once as URI data.
                                string TmpSrc = FilePath2 + "/" + Uri.EscapeDataString(_Document.Filename);

                                MessageBody = MessageBody + "<a target = \"_blank\" rel=\"noopener noreferrer\" download href=\"" + TmpSrc + "\">" + TmpSrc + "</a><br /> ";

                                TmpSrc = null;
                            }
                        }
                        _NoncorporateWorkHistoryAttachmentLoop = null; FilePath = null; DirectoryRoot = null; RootUrl = null; FilePath2 = null;
                    }


                }
                string FromAddress = Email;
                string ToAddress = await CommonBusinessLogic.GetUserEmail();
                // Fixed subject, the same for every action. For client ClientA it reads "[CLIENTA
                // ERP] Work History Summary".
                await SendMail(FromAddress, ToAddress, "", "", MessageBody, "[" + ClientName.ToUpper() + " ERP] Work History Summary");
                FromAddress = null; ToAddress = null; MessageBody = null;
            }

            if (Mobile != "")
            {
                // Same fixed SMS text as the qualification method, sent whenever a mobile number
                // was found.
                await SendSMS(Mobile, "[" + ClientName + " ERP] " + "An action has been taken on an entry", "", "Inform");
            }
        }
        /// <summary>
        /// Email users about new, updated and deleted records
        /// </summary>
        public async Task SendSearchWarrantEmailSmsNotification(SearchWarrant _SearchWarrant, CrudAction Action, string NotificationChannel = "", bool UsersFilteringIsActive = false) //NotificationChannel = 1 (email), 2 (sms)
        {
            // Any exception from the lookups, body building or sending is caught and thrown again,
            // so the caller still sees the failure.
            try
            {
                string ClientName = GetClientName();
                string Email = ""; string Mobile = "";

                (Email, Mobile) = await GetEmailSmsAddress(_SearchWarrant._TableName, _SearchWarrant.EntryID, Email, Mobile);

                // NotificationChannel selects the channels. An empty value allows both, "1" allows
                // only email and "2" allows only SMS. Any other value sends nothing, even when
                // addresses exist.
                if (Email != "" && (NotificationChannel == "" || NotificationChannel == "1"))
                {
                    string Subject = ""; string MessageBody = "";
                    // The subject and opening sentence depend on Action. If Action matches none of
                    // the three cases, both stay empty and the body starts directly at Entry
                    // details.
                    if (Action == CrudAction.Create)
                    {
                        Subject = "A NEW ENTRY HAS BEEN ADDED"; MessageBody = "A new entry has been added to the " + ClientName + " ERP.<br /><br />";
                    }
                    if (Action == CrudAction.Edit)
                    {
                        Subject = "AN ENTRY HAS BEEN UPDATED"; MessageBody = "An entry has been updated in the " + ClientName + " ERP.<br /><br />";
                    }
                    if (Action == CrudAction.Delete)
                    {
                        Subject = "AN ENTRY HAS BEEN DELETED"; MessageBody = "An entry has been deleted in the " + ClientName + " ERP.<br /><br />";
                    }
                    MessageBody = MessageBody + "<b>Entry details</b><br />";
                    MessageBody = MessageBody + "Entry ID: " + _SearchWarrant.EntryID.ToString() + "<br />";
                    if (Action == CrudAction.Create) MessageBody = MessageBody + "Created By: " + _SearchWarrant.CreatedBy.ToString() + "<br />";
                    if (Action == CrudAction.Edit) MessageBody = MessageBody + "Updated By: " + _SearchWarrant.UpdatedBy.ToString() + "<br />";
                    if (Action == CrudAction.Delete) MessageBody = MessageBody + "Deleted By: " + _SearchWarrant.UpdatedBy.ToString() + "<br />";
                    // Required text fields below have ToString called without a null check, so
                    // SearchWarrantCode, RegistrationNumber, ComplainantName, TrainingCourseName
                    // and SearchPlace must be set.
                    MessageBody = MessageBody + "COA Branch FK: " + _SearchWarrant.COABranchFK.ToString() + "<br />";
                    MessageBody = MessageBody + "Search Warrant Code: " + HttpUtility.HtmlEncode(_SearchWarrant.SearchWarrantCode.ToString()) + "<br />";
                    MessageBody = MessageBody + "Registration Number: " + HttpUtility.HtmlEncode(_SearchWarrant.RegistrationNumber.ToString()) + "<br />";
                    MessageBody = MessageBody + "Complainant Name: " + HttpUtility.HtmlEncode(_SearchWarrant.ComplainantName.ToString()) + "<br />";
                    if (_SearchWarrant.ComplaintFK != null) MessageBody = MessageBody + "Complaint FK: " + _SearchWarrant.ComplaintFK.Value.ToString("n") + "<br />";
                    MessageBody = MessageBody + "Date Processed: " + _SearchWarrant.DateProcessed.ToString("D") + "<br />";
                    MessageBody = MessageBody + "Training Course Name: " + HttpUtility.HtmlEncode(_SearchWarrant.TrainingCourseName.ToString()) + "<br />";
                    MessageBody = MessageBody + "Search Place: " + HttpUtility.HtmlEncode(_SearchWarrant.SearchPlace.ToString()) + "<br />";
                    MessageBody = MessageBody + "Has Warrant: " + _SearchWarrant.HasWarrant.ToString() + "<br />";
                    if (_SearchWarrant.KeyEvidenceFK != null) MessageBody = MessageBody + "Key Evidence FK: " + _SearchWarrant.KeyEvidenceFK.Value.ToString("n") + "<br />";
                    if (_SearchWarrant.SysRef != null) MessageBody = MessageBody + "Sys Ref: " + HttpUtility.HtmlEncode(_SearchWarrant.SysRef) + "<br />";
                    //Get SearchWarrantProcessingAction
                    List<SearchWarrantProcessingAction> _SearchWarrantProcessingAction = await _SearchWarrant.SearchWarrantProcessingActionSearchWarrantFKs();
                    // Processing actions are listed as one plain line per row under a three-column
                    // header. The values are written with ToString and are not HTML-encoded.
                    if (_SearchWarrantProcessingAction.Any())
                    {
                        MessageBody = MessageBody + "<br />Search Warrant Processing Action<br />";
                        MessageBody = MessageBody + "Witness, Processed By, Year Of Birth<br />";
                        foreach (var _SearchWarrantProcessingActionLoop in _SearchWarrantProcessingAction)
                        {
                            // The column order matches the header line: witness FK, processed-by
                            // FK, then year of birth, separated by a comma and a space.
                            MessageBody = MessageBody + _SearchWarrantProcessingActionLoop.SearchWarrantProcessingActionWitnessFK.ToString() + ", " + _SearchWarrantProcessingActionLoop.ProcessedByFK.ToString() + ", " + _SearchWarrantProcessingActionLoop.YearOfBirth.ToString() + "<br />";
                        }
                    }

                    //Get attachments
                    ICollection<SearchWarrantAttachment> _SearchWarrantAttachment = await _SearchWarrant.SearchWarrantAttachmentSearchWarrantFKs("");
                    // This fetch only decides whether to look for the folder. The rows are fetched
                    // again inside for the link loop.
                    if (_SearchWarrantAttachment.Any())
                    {
                        //Clear attachment ========================================================================
                        _SearchWarrantAttachment = null;
                        //Get the file path
                        string FilePath = HttpContext.Current.Server.MapPath("~/Uploads/" + ClientName + "/SearchWarrant/" + _SearchWarrant.EntryID.ToString());
                        // Search warrant uploads use a different layout from the other two record
                        // kinds, with the client folder first:
                        // Uploads/<client>/SearchWarrant/<EntryID>.
                        if (Directory.Exists(FilePath))
                        {
                            MessageBody = MessageBody + "<br />File Attachments<br />";

                            //Get the root
                            string DirectoryRoot = HttpContext.Current.Server.MapPath("~/");

                            // URL from Root
                            string RootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                            // With root C:\site\, the folder
                            // C:\site\Uploads\ClientA\SearchWarrant\42 becomes RootUrl followed by
                            // Uploads/ClientA/SearchWarrant/42.
                            string FilePath2 = FilePath.Replace(DirectoryRoot, RootUrl).Replace(@"\", "/");

                            ICollection<SearchWarrantAttachment> _SearchWarrantAttachmentLoop = await _SearchWarrant.SearchWarrantAttachmentSearchWarrantFKs("");

                            // Null rows and rows whose file is missing from the folder add no
                            // link.
                            foreach (var _Document in _SearchWarrantAttachmentLoop)
                            {
                                //Validate the physsical presence of the file
                                if (_Document != null && File.Exists(Path.Combine(FilePath, _Document.Filename)))
                                {
                                    // The name is escaped once as URI data, so a literal "%"
                                    // becomes "%25" and a space "%20". For example, "é" gives
                                    // "%C3%A9".
                                    string TmpSrc = FilePath2 + "/" + Uri.EscapeDataString(_Document.Filename);

                                    MessageBody = MessageBody + "<a target = \"_blank\" rel=\"noopener noreferrer\" download href=\"" + TmpSrc + "\">" + TmpSrc + "</a><br /> ";

                                    TmpSrc = null;
                                }
                            }
                            _SearchWarrantAttachmentLoop = null; FilePath = null; DirectoryRoot = null; RootUrl = null; FilePath2 = null;
                        }


                    }
                    string FromAddress = Email;
                    string ToAddress = await CommonBusinessLogic.GetUserEmail();
                    // Unlike the other two methods, the subject includes the action-specific
                    // Subject text. For a create with client ClientA it reads "[CLIENTA ERP] A NEW
                    // ENTRY HAS BEEN ADDED - Search Warrant Summary".
                    await SendMail(FromAddress, ToAddress, "", "", MessageBody, "[" + ClientName.ToUpper() + " ERP] " + Subject + " - Search Warrant Summary");
                    FromAddress = null; ToAddress = null; MessageBody = null; Subject = null;
                }

                // The SMS is sent only when a mobile number was found and the channel is empty or
                // "2". It carries the same fixed text as the other methods.
                if (Mobile != "" && (NotificationChannel == "" || NotificationChannel == "2"))
                {
                    await SendSMS(Mobile, "[" + ClientName + " ERP] " + "An action has been taken on an entry", "", "Inform");
                }

                // Clearing these locals happens only on the success path and has no effect on
                // messages already sent.
                ClientName = null; Email = null; Mobile = null;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }


}
