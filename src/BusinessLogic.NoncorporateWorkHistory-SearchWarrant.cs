/*
 * Builds and sends notifications after a save for work-history records, their attachments,
 * attachment types and search warrants. Each four-argument overload gets email and SMS recipient
 * lists from Utils.GetEmailSmsAddress, keyed by table name and entry id. When email addresses come
 * back, it builds an HTML body of field values, HTML-encoding the text fields, and mails it from
 * the current user. When SMS numbers come back, it sends a fixed text. Work-history and
 * search-warrant mails add download links for attached files found on disk, which needs
 * HttpContext.Current. Attachment saves mail through their parent work history, and the
 * two-argument overloads do nothing.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static System.Net.Mime.MediaTypeNames;
using System.Web.Services.Description;
using FormCollection = System.Web.Mvc.FormCollection;
using System.Dynamic;
using DocumentFormat.OpenXml.Office2010.Excel;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        /// <summary>
        /// Mails the work-history field values plus links to its uploaded files, then sends the SMS
        /// notice. An empty result from GetEmailSmsAddress skips that channel.
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateWorkHistory theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string parentLKey, bool IsCommunicationHistory)
        {
            // The client name is used in the upload folder path, the email subject and the SMS
            // text.
            string ClientName = Utils.GetClientName();

            // The empty strings are the starting values, and an empty result means there is no
            // recipient for that channel.
            var Emails = "";
            var SMS = "";
            (Emails, SMS) = await Utils.GetEmailSmsAddress(theEntity._TableName, theEntity.EntryID, Emails, SMS);
            if (Emails != "")
            {
                string mailBody = @"NoncorporateWorkHistory>> Id: " + theEntity.EntryID + @"<br>";
                // At most one of these three lines matches the action, and a delete reports
                // UpdatedBy as the person who deleted.
                if (crudAction == Utils.CrudAction.Create) mailBody += @"InitiatedBy: " + HttpUtility.HtmlEncode(theEntity.CreatedBy) + @"<br>";
                if (crudAction == Utils.CrudAction.Edit) mailBody += @"UpdatedBy: " + HttpUtility.HtmlEncode(theEntity.UpdatedBy) + @"<br>";
                if (crudAction == Utils.CrudAction.Delete) mailBody += @"DeletedBy: " + HttpUtility.HtmlEncode(theEntity.UpdatedBy) + @"<br>";
                mailBody += @"NoncorporateWorkHistoryFK: " + theEntity.NoncorporateFK + @"<br>";
                mailBody += @"Company: " + HttpUtility.HtmlEncode(theEntity.Company) + @"<br>";
                // StartDate is written with no null check, while EndDate and the other optional
                // fields are added only when they hold a value.
                mailBody += @"StartDate: " + theEntity.StartDate.ToString("yyyy-MM-dd") + @"<br>";
                if (theEntity.EndDate != null) mailBody += @"EndDate: " + theEntity.EndDate.Value.ToString("yyyy-MM-dd") + @"<br>";
                if (theEntity.PositionAtLeaving != null) mailBody += @"PositionAtLeaving: " + HttpUtility.HtmlEncode(theEntity.PositionAtLeaving) + @"<br>";
                if (theEntity.SysRef != null) mailBody += @"SysRef: " + HttpUtility.HtmlEncode(theEntity.SysRef) + @"<br>";
                if (theEntity.SummaryJobSchedule != null) mailBody += @"SummaryJobSchedule: " + HttpUtility.HtmlEncode(theEntity.SummaryJobSchedule) + @"<br>";
                if (theEntity.SummaryAchievements != null) mailBody += @"SummaryAchievements: " + HttpUtility.HtmlEncode(theEntity.SummaryAchievements) + @"<br>";
                // DirectSupervisor and WorkPlace are nullable values written with ToString and are
                // not HTML-encoded.
                if (theEntity.DirectSupervisor != null) mailBody += @"DirectSupervisor: " + theEntity.DirectSupervisor.Value.ToString() + @"<br>";
                // IsOnlineWork is always written, as True or False.
                mailBody += @"IsOnlineWork: " + theEntity.IsOnlineWork.ToString() + @"<br>";
                if (theEntity.WorkPlace != null) mailBody += @"WorkPlace: " + theEntity.WorkPlace.Value.ToString() + @"<br>";

                #region ADD ATTACHMENTS
                // This first fetch only tests whether any attachment rows exist. The rows are read
                // again further down for the links.
                var LinkedRecords = await theEntity.NoncorporateWorkHistoryAttachmentNoncorporateWorkHistoryFKs("");
                if (LinkedRecords.Any())
                {
                    LinkedRecords = null;
                    //Files Uploaded
                    var ParentDocumentFilePath = System.Web.HttpContext.Current.Server.MapPath("~/ModulesUploadedFiles/NoncorporateWorkHistory/" + ClientName + "/" + theEntity.EntryID);
                    // If the folder is missing, no "Linked Records" heading is added even though
                    // attachment rows exist.
                    if (Directory.Exists(ParentDocumentFilePath))
                    {
                        mailBody += @"<br />Linked Records:<br />";
                        var BasePointPath = System.Web.HttpContext.Current.Server.MapPath(@"~\");
                        //MVC URL
                        var Url = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var RevisedPath = ParentDocumentFilePath.Replace(BasePointPath, Url).Replace(@"\", "/");
                        var LinkedRecord = await theEntity.NoncorporateWorkHistoryAttachmentNoncorporateWorkHistoryFKs("");
                        foreach (var row in LinkedRecord)
                        {
                            // Only rows whose file is actually present on disk get a link, so
                            // stale attachment rows are left out silently.
                            if (row != null && File.Exists(Path.Combine(ParentDocumentFilePath, row.Filename)))
                            {
                                // UrlEncode writes spaces as '+', which is only valid in query
                                // strings, so they are turned into %20 for the path. For example,
                                // "my cv.pdf" becomes "my%20cv.pdf".
                                var a = RevisedPath + "/" + HttpUtility.UrlEncode(row.Filename).Replace("+", "%20");
                                // The visible link text is the same full URL as the href.
                                mailBody += @"<br /><a href=""" + a + @""">" + a + @"</a><br />";
                            }
                        }
                    }
                }

                #endregion

                // The sender is the current user's email, and the subject is the upper-cased
                // client name followed by the module name.
                await Utils.SendMail(Emails, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, ClientName.ToUpper() + " NoncorporateWorkHistory Notifications", true);
            }
            if (SMS != "")
            {
                // The SMS carries no record details and only points the reader to mail or the
                // portal.
                await Utils.SendSMS(SMS, @"A form has just been posted on your " + ClientName + " Phone. Go to your mail or web portal for details.", "", "", "", "");
            }

        }

        /// <summary>
        /// Does nothing for attachment saves made through this shorter signature.
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateWorkHistoryAttachment theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// An attachment has no mail of its own. When its table has email recipients, the parent
        /// work history is notified instead, using the parent's own recipient lookup and body.
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateWorkHistoryAttachment theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string parentLKey, bool IsCommunicationHistory)
        {
            string ClientName = Utils.GetClientName();

            var Emails = "";
            var SMS = "";
            (Emails, SMS) = await Utils.GetEmailSmsAddress(theEntity._TableName, theEntity.EntryID, Emails, SMS);
            if (Emails != "")
            {
                //if record has parent/linked records within th scope eg NoncorporateWorkHistories, then notify parent

                if (theEntity.NoncorporateWorkHistoryFK > 0)
                {
                    // The parent's overload also sends the parent's SMS, so a recipient on both
                    // tables can get two texts.
                    await BusinessLogic.NotifyAfterPost(theEntity.NoncorporateWorkHistoryNoncorporateWorkHistoryFK, crudAction, parentLKey, IsCommunicationHistory);
                }


            }
            // This SMS goes to the attachment table's own numbers, whether or not the parent was
            // notified.
            if (SMS != "")
            {
                await Utils.SendSMS(SMS, @"A form has just been posted on your " + ClientName + " Phone. Go to your mail or web portal for details.", "", "", "", "");
            }
        }


        /// <summary>
        /// Does nothing for attachment-type saves made through this shorter signature.
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateWorkHistoryAttachmentType theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Mails the attachment type's name and IsRequired flag. Types have no files, so there is
        /// no links section.
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateWorkHistoryAttachmentType theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string parentLKey, bool IsCommunicationHistory)
        {
            string ClientName = Utils.GetClientName();

            var Emails = "";
            var SMS = "";
            (Emails, SMS) = await Utils.GetEmailSmsAddress(theEntity._TableName, theEntity.EntryID, Emails, SMS);
            if (Emails != "")
            {
                var mailBody = @"NoncorporateWorkHistoryAttachmentType>> Id: " + theEntity.EntryID + @"<br>";
                if (crudAction == Utils.CrudAction.Create) mailBody += @"InitiatedBy: " + HttpUtility.HtmlEncode(theEntity.CreatedBy) + @"<br>";
                if (crudAction == Utils.CrudAction.Edit) mailBody += @"UpdatedBy: " + HttpUtility.HtmlEncode(theEntity.UpdatedBy) + @"<br>";
                if (crudAction == Utils.CrudAction.Delete) mailBody += @"DeletedBy: " + HttpUtility.HtmlEncode(theEntity.UpdatedBy) + @"<br>";
                mailBody += @"NoncorporateWorkHistoryAttachmentTypeName: " + HttpUtility.HtmlEncode(theEntity.NoncorporateWorkHistoryAttachmentTypeName) + @"<br>";
                mailBody += @"IsRequired: " + theEntity.IsRequired.ToString() + @"<br>";
                // The sender address is awaited on its own line first. The other mails await it
                // inline inside the SendMail call.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Emails, UserEmail, "", "", mailBody, ClientName.ToUpper() + " NoncorporateWorkHistoryAttachmentType Notifications", true);

            }
            if (SMS != "")
            {
                await Utils.SendSMS(SMS, @"A form has just been posted on your " + ClientName + " Phone. Go to your mail or web portal for details.", "", "", "", "");
            }

        }


        /// <summary>
        /// Does nothing for search-warrant saves made through this shorter signature.
        /// </summary>
        public async static Task NotifyAfterPost(SearchWarrant theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Mails the search-warrant fields and links to its uploaded files in the same way as the
        /// work-history overload, then sends the SMS notice.
        /// </summary>
        public async static Task NotifyAfterPost(SearchWarrant theEntity, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string parentLKey, bool IsCommunicationHistory)
        {
            string ClientName = Utils.GetClientName();

            var Emails = "";
            var SMS = "";
            (Emails, SMS) = await Utils.GetEmailSmsAddress(theEntity._TableName, theEntity.EntryID, Emails, SMS);
            if (Emails != "")
            {
                string mailBody = @"SearchWarrant>> Id: " + theEntity.EntryID + @"<br>";
                if (crudAction == Utils.CrudAction.Create) mailBody += @"InitiatedBy: " + HttpUtility.HtmlEncode(theEntity.CreatedBy) + @"<br>";
                if (crudAction == Utils.CrudAction.Edit) mailBody += @"UpdatedBy: " + HttpUtility.HtmlEncode(theEntity.UpdatedBy) + @"<br>";
                if (crudAction == Utils.CrudAction.Delete) mailBody += @"DeletedBy: " + HttpUtility.HtmlEncode(theEntity.UpdatedBy) + @"<br>";
                string SearchWarrantFKName = null;
                if (SearchWarrantFKName != null) mailBody += @"SearchWarrantFK: " + theEntity.SearchWarrantFK + @" : " + SearchWarrantFKName + @"<br>";
                else mailBody += @"SearchWarrantFK: " + theEntity.SearchWarrantFK + @"<br>";
                // Both dates are nullable and are written as yyyy-MM-dd only when set.
                if (theEntity.DateIssued != null) mailBody += @"DateIssued: " + theEntity.DateIssued.Value.ToString("yyyy-MM-dd") + @"<br>";
                if (theEntity.MagistrateApprovedSearchDate != null) mailBody += @"MagistrateApprovedSearchDate: " + theEntity.MagistrateApprovedSearchDate.Value.ToString("yyyy-MM-dd") + @"<br>";
                if (theEntity.FileNumber != null) mailBody += @"FileNumber: " + HttpUtility.HtmlEncode(theEntity.FileNumber) + @"<br>";
                // ScopeOfSearch is a nullable flag. Only true adds a "YES" line, while false and
                // null add nothing.
                string ScopeOfSearchValue = @"";
                if (theEntity.ScopeOfSearch == true) ScopeOfSearchValue = "YES";
                else if (theEntity.ScopeOfSearch == false) ScopeOfSearchValue = "";
                if (ScopeOfSearchValue != @"") mailBody += @"ScopeOfSearch: " + ScopeOfSearchValue + @"<br>";
                if (theEntity.MainScope != null) mailBody += @"MainScope: " + HttpUtility.HtmlEncode(theEntity.MainScope) + @"<br>";

                #region ADD ATTACHMENTS
                var LinkedRecords = await theEntity.SearchWarrantAttachmentSearchWarrantFKs("");
                if (LinkedRecords.Any())
                {
                    LinkedRecords = null;
                    //Files Uploaded
                    var ParentDocumentFilePath = System.Web.HttpContext.Current.Server.MapPath("~/ModulesUploadedFiles/" + ClientName + "/SearchWarrant/" + theEntity.EntryID + "");
                    if (Directory.Exists(ParentDocumentFilePath))
                    {
                        mailBody += @"<br />Linked Records:<br />";
                        var BasePointPath = System.Web.HttpContext.Current.Server.MapPath(@"~\");
                        //MVC URL
                        var Url = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var RevisedPath = ParentDocumentFilePath.Replace(BasePointPath, Url).Replace(@"\", "/");
                        var LinkedRecord = await theEntity.SearchWarrantAttachmentSearchWarrantFKs("");
                        foreach (var row in LinkedRecord)
                        {
                            if (row != null && File.Exists(Path.Combine(ParentDocumentFilePath, row.Filename)))
                            {
                                // Spaces in file names become %20 rather than '+', so the link
                                // resolves as a file path.
                                var a = RevisedPath + "/" + HttpUtility.UrlEncode(row.Filename).Replace("+", "%20");
                                mailBody += @"<br /><a href=""" + a + @""">" + a + @"</a><br />";
                            }
                        }
                    }
                }

                #endregion

                await Utils.SendMail(Emails, await CommonBusinessLogic.GetUserEmail(), "", "", mailBody, ClientName.ToUpper() + " SearchWarrant Notifications", true);
            }
            if (SMS != "")
            {
                // This call passes four arguments to SendSMS, while the other overloads pass six.
                await Utils.SendSMS(SMS, @"A form has just been posted on your " + ClientName + " Phone. Go to your mail or web portal for details.", "", "");
            }
        }

    }
}
