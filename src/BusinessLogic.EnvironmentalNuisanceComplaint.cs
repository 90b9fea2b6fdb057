/*
 * Sends email and SMS workflow notifications after nuisance complaints, their attachments,
 * attachment types and web-service log entries are posted. Each NotifyAfterPost overload passes
 * the record's table name and EntryID to GetEmailSmsAddress to get an email address and a mobile
 * number. When an address comes back, it builds a body field by field, with "%0D%0A" separators
 * and HTML-encoded text, and passes it to SendMail together with the current user's email. A short
 * fixed SMS naming the client is sent whenever a mobile number comes back, whether or not an email
 * went out. The attachment overload builds no body of its own and hands off to the complaint
 * overload through its parent complaint, while the NotifyPendingActionAfterPost overloads send
 * nothing.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region EnvironmentalNuisanceComplaint        

        /// <summary>
        /// Builds the complaint notification, which includes links to uploaded attachment files
        /// that are present on disk. The attachment overload below also reaches this method.
        /// </summary>
        public static async Task NotifyAfterPost(EnvironmentalNuisanceComplaint objEnvironmentalNuisanceComplaint, CrudAction pobjAction, string strRemarks, bool blnFollowUp)
        {
            try
            {
                // The client name is used three ways: to build the upload folder path, in the
                // uppercased email subject, and in the SMS text.
                var clientName = GetClientName();
                string strMailAddress = "";
                string strMobileNo = "";
                (strMailAddress, strMobileNo) = await GetEmailSmsAddress(objEnvironmentalNuisanceComplaint._TableName, objEnvironmentalNuisanceComplaint.EntryID, strMailAddress, strMobileNo);

                // An empty address skips the whole email branch, including the attachment lookup
                // and the file-system checks.
                if (strMailAddress != "")
                {
                    string strBody = string.Empty;
                    #region Send Mail
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }

                    // The body opens with a help-link marker whose query is escaped by
                    // Uri.EscapeDataString, so "?" and "=" become "%3F" and "%3D". Each line ends
                    // with "%0D%0A", a percent-encoded CR LF.
                    strBody = "[[ TR_HLP" + Uri.EscapeDataString("factsheet?key=EnvironmentalNuisanceComplaintBasicInfo") + " | Parking Permit Facts ]]" + "%0D%0A";
                    strBody = strBody + "ID: " + objEnvironmentalNuisanceComplaint.EntryID + "%0D%0A";
                    // Only one of these three lines matches, chosen by the action. A delete
                    // reports UpdatedBy, because the record has no separate deleter field here.
                    if (pobjAction == CrudAction.Create) strBody = strBody + "Created By: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaint.CreatedBy) + "%0D%0A";
                    if (pobjAction == CrudAction.Edit) strBody = strBody + "Updated By: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaint.UpdatedBy) + "%0D%0A";
                    if (pobjAction == CrudAction.Delete) strBody = strBody + "Deleted By: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaint.UpdatedBy) + "%0D%0A";
                       

                    // Free-text fields are HTML-encoded so their content cannot inject markup into
                    // the mail. Numeric and date fields are formatted instead.
                    strBody = strBody + "Nuisance By: " + HttpUtility.HtmlEncode(objEnvironmentalNuisanceComplaint.NuisanceBy) + "%0D%0A";
                    strBody = strBody + "Nuisance Type: " + HttpUtility.HtmlEncode(objEnvironmentalNuisanceComplaint.NuisanceTypeFK) + "%0D%0A";
                    // ViolationDate is formatted directly and always appears, in ISO form such as
                    // "2023-07-04". The optional fields below are added only when they have a
                    // value.
                    strBody = strBody + "Violation Date: " + objEnvironmentalNuisanceComplaint.ViolationDate.ToString("yyyy-MM-dd") + "%0D%0A";
                    if (objEnvironmentalNuisanceComplaint.BookedBy != null)
                    {
                        // N2 gives two decimals with group separators from the current culture;
                        // for example, 1234.5 becomes "1,234.50" under an English culture.
                        strBody = strBody + "Booked By: " + @objEnvironmentalNuisanceComplaint.BookedBy.Value.ToString("N2") + "%0D%0A";
                    }
                    if (objEnvironmentalNuisanceComplaint.ReportedBy != null)
                    {
                        strBody = strBody + "Reported By: " + @objEnvironmentalNuisanceComplaint.ReportedBy.Value.ToString("N2") + "%0D%0A";
                    }
                    if (objEnvironmentalNuisanceComplaint.AmountDue != null)
                    {
                        strBody = strBody + "Amount Due: " + @objEnvironmentalNuisanceComplaint.AmountDue.Value.ToString("N2") + "%0D%0A";
                    }
                    if (objEnvironmentalNuisanceComplaint.DueDate != null)
                    {
                        strBody = strBody + "Due Date: " + @objEnvironmentalNuisanceComplaint.DueDate.Value.ToString("yyyy-MM-dd") + "%0D%0A";
                    }
                    if (objEnvironmentalNuisanceComplaint.BillDetailsFK != null)
                    {
                        strBody = strBody + "Bill Details: " + @objEnvironmentalNuisanceComplaint.BillDetailsFK.Value.ToString("N2") + "%0D%0A";
                    }
                    // SysRef is a reference type here, so its line is skipped on null. An empty
                    // string still adds the label with no value.
                    if (objEnvironmentalNuisanceComplaint.SysRef != null) strBody = strBody + "SmartSysRef: " + HttpUtility.HtmlEncode(objEnvironmentalNuisanceComplaint.SysRef) + "%0D%0A";

                    #region Attachment
                    // This first fetch only decides whether any attachment records exist. The list
                    // is discarded and fetched again below before the links are built.
                    var objPending = await objEnvironmentalNuisanceComplaint.EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintFKs("");
                    if (objPending.Any())
                    {
                        objPending = null;
                        // The physical folder follows the pattern
                        // Uploads/EnvironmentalNuisanceComplaint/{client}/{EntryID} under the
                        // application root.
                        var strAttachmentPath = HttpContext.Current.Server.MapPath("~/Uploads/EnvironmentalNuisanceComplaint/" + clientName + "/" + objEnvironmentalNuisanceComplaint.EntryID);
                        // If records exist but the folder does not, the mail is still sent, just
                        // without the "Attachment(s):" heading.
                        if (Directory.Exists(strAttachmentPath))
                        {
                            strBody += "%0D%0A" + "Attachment(s): ";
                            var serverPath = HttpContext.Current.Server.MapPath("~/");
                            var baseUri = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                            var urlPath = strAttachmentPath.Replace(serverPath, baseUri).Replace(@"\", @"/");

                            var objPendingAttachment = await objEnvironmentalNuisanceComplaint.EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintFKs("");
                            foreach (var item in objPendingAttachment)
                            {
                                // A record whose file is missing from the folder is skipped
                                // silently, so the list of links can be shorter than the list of
                                // records.
                                if (item != null && File.Exists(Path.Combine(strAttachmentPath, item.Filename)))
                                {
                                    // UrlEncode turns spaces into "+", which would not be read as
                                    // a space in the path, so "+" is replaced with "%20"; for
                                    // example, "site plan.pdf" becomes "site%20plan.pdf".
                                    var urlPathFile = urlPath + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                    // Each file is shown as an anchor whose visible text is the
                                    // full URL, one per line.
                                    strBody += "%0D%0A" + "   <a href='" + urlPathFile + "'>" + urlPathFile + "</a>";
                                    urlPathFile = null;
                                }
                            }
                            serverPath = null;
                            baseUri = null;
                            urlPath = null;
                        }
                        strAttachmentPath = null;
                    }
                    #endregion
                    
                    //Append UserEmail in sendMail
                    var myemail = strMailAddress;
                    // The current user's email goes in as the second SendMail argument, next to
                    // the looked-up recipient.
                    var useremail = await CommonBusinessLogic.GetUserEmail();
                    // The subject uses the uppercased client name; for example, "client1" gives
                    // "[CLIENT1] Workflow Notification".
                    await SendMail(myemail, useremail, "", "", strBody, "[" + clientName.ToUpper() + "] Workflow Notification", true);
                    myemail = null;
                    useremail = null;

                    strBody = null;
                    #endregion
                }
                // The SMS text is fixed and carries no record details. It is sent independently of
                // the email branch.
                if (strMobileNo != "")
                {
                    string strMessageBody = "[SMART Email Alert] Workflow Notification - " + clientName;
                    await SendSMS(strMobileNo, strMessageBody, "", "", "", "");                    
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace. The catch adds no handling
                // of its own.
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// The attachment's own lookup only decides whether to hand off and whether to send its own
        /// SMS. The email itself is built by the complaint overload from the parent complaint.
        /// </summary>
        public static async Task NotifyAfterPost(EnvironmentalNuisanceComplaintAttachment objEnvironmentalNuisanceComplaintAttachment, CrudAction pobjAction, string strRemarks, bool blnFollowUp)
        {
            try
            {
                var clientName = GetClientName();
                string strMailAddress = "";
                string strMobileNo = "";
                (strMailAddress, strMobileNo) = await GetEmailSmsAddress(objEnvironmentalNuisanceComplaintAttachment._TableName, objEnvironmentalNuisanceComplaintAttachment.EntryID, strMailAddress, strMobileNo);

                if (strMailAddress != "")
                {
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }

                    // A positive foreign key means the attachment belongs to a complaint. The
                    // complaint overload then runs its own address lookup for the complaint's
                    // table and EntryID, so the mail goes to the complaint's recipients and lists
                    // all of its files.
                    if (objEnvironmentalNuisanceComplaintAttachment.EnvironmentalNuisanceComplaintFK > 0)
                    {
                        // The forwarded call can send its own SMS as well. If both lookups return
                        // a mobile number, one attachment post produces two SMS messages.
                        await NotifyAfterPost(objEnvironmentalNuisanceComplaintAttachment.EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK, pobjAction, strRemarks, blnFollowUp);
                    }
                }
                if (strMobileNo != "")
                {
                    string strMessageBody = "[SMART Email Alert] Workflow Notification - " + clientName;
                    // This SMS is gated by the attachment's own mobile lookup, not the
                    // complaint's.
                    await SendSMS(strMobileNo, strMessageBody, "", "", "", "");
                }
            }
            catch (Exception)
            { 
                throw;
            }
        }

        /// <summary>
        /// Returns for every action without sending or changing anything.
        /// </summary>
        public static async Task NotifyPendingActionAfterPost(EnvironmentalNuisanceComplaintAttachment objEnvironmentalNuisanceComplaintAttachment, CrudAction pobjAction)
        {
            try
            {
                if (pobjAction == CrudAction.Create)
                { }
                if (pobjAction == CrudAction.Edit)
                { }
                if (pobjAction == CrudAction.Delete)
                { }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Builds a short mail for an attachment type record: the help link, ID, actor, name and
        /// required flag. No file lookup is done.
        /// </summary>
        public static async Task NotifyAfterPost(EnvironmentalNuisanceComplaintAttachmentType objEnvironmentalNuisanceComplaintAttachmentType, CrudAction pobjAction, string strRemarks, bool blnFollowUp)
        {
            try
            {
                string strMailAddress = "";
                string strMobileNo = "";
                var clientName = GetClientName();
                (strMailAddress, strMobileNo) = await GetEmailSmsAddress(objEnvironmentalNuisanceComplaintAttachmentType._TableName, objEnvironmentalNuisanceComplaintAttachmentType.EntryID, strMailAddress, strMobileNo);
                if (strMailAddress != "")
                {
                    string strBody = string.Empty;
                    #region Send Mail
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }

                    // The help-link key differs from the complaint mail, so this mail points at
                    // the document-type fact sheet.
                    strBody = "[[ TR_HLP" + Uri.EscapeDataString("factsheet?key=DocumentType") + " | Document Type Facts ]]" + "%0D%0A";
                    strBody = strBody + "ID: " + objEnvironmentalNuisanceComplaintAttachmentType.EntryID + "%0D%0A";
                    if (pobjAction == CrudAction.Create) strBody = strBody + "Created By: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaintAttachmentType.CreatedBy) + "%0D%0A";
                    if (pobjAction == CrudAction.Edit) strBody = strBody + "Updated By: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaintAttachmentType.UpdatedBy) + "%0D%0A";
                    if (pobjAction == CrudAction.Delete) strBody = strBody + "Deleted By: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaintAttachmentType.UpdatedBy) + "%0D%0A";

                    // The type name is HTML-encoded like the other free-text fields.
                    strBody = strBody + "Document Name: " + HttpUtility.HtmlEncode(@objEnvironmentalNuisanceComplaintAttachmentType.EnvironmentalNuisanceComplaintAttachmentTypeName) + "%0D%0A";
                    // IsRequired is appended with its default string conversion, not HTML-encoded.
                    strBody = strBody + "Is Required: " + objEnvironmentalNuisanceComplaintAttachmentType.IsRequired + "%0D%0A";                    

                    //Append UserEmail in sendMail
                    var myemail = strMailAddress;
                    var useremail = await CommonBusinessLogic.GetUserEmail();
                    // Same SendMail call shape and subject as the complaint mail.
                    await SendMail(myemail, useremail, "", "", strBody, "[" + clientName.ToUpper() + "] Workflow Notification", true);
                    myemail = null;
                    useremail = null;

                    strBody = null;
                    #endregion
                }
                if (strMobileNo != "")
                {
                    string strMessageBody = "[SMART Email Alert] Workflow Notification - " + clientName;
                    // Sent whenever the lookup returns a mobile number, even when no email address
                    // was found.
                    await SendSMS(strMobileNo, strMessageBody, "", "", "", "");
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Returns for every action without sending or changing anything.
        /// </summary>
        public static async Task NotifyPendingActionAfterPost(EnvironmentalNuisanceComplaintAttachmentType objEnvironmentalNuisanceComplaintAttachmentType, CrudAction pobjAction)
        {
            try
            {
                if (pobjAction == CrudAction.Create)
                { }
                if (pobjAction == CrudAction.Edit)
                { }
                if (pobjAction == CrudAction.Delete)
                { }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            { }
        }

        #endregion        
    }

    #region WebService call Logging
    public partial class BusinessLogic
    {

        /// <summary>
        /// Returns for every action without sending or changing anything.
        /// </summary>
        public static async Task NotifyPendingActionAfterPost(WebServiceLogging objWebServiceLogging, CrudAction pobjAction)
        {
            try
            {
                if (pobjAction == CrudAction.Create)
                { }
                if (pobjAction == CrudAction.Edit)
                { }
                if (pobjAction == CrudAction.Delete)
                { }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Mails the contents of a web-service log entry. Unlike the other mails, the body starts
        /// directly with the ID and has no help-link marker.
        /// </summary>
        public static async Task NotifyAfterPost(WebServiceLogging objWebServiceLogging, CrudAction pobjAction, string strRemarks, bool blnFollowUp)
        {
            try
            {
                string strMailAddress = "";
                string strMobileNo = "";
                var clientName = GetClientName();
                (strMailAddress, strMobileNo) = await GetEmailSmsAddress(objWebServiceLogging._TableName, objWebServiceLogging.EntryID, strMailAddress, strMobileNo);
                if (strMailAddress != "")
                {
                    string strBody = string.Empty;
                    #region Send Mail
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }
                    if (pobjAction == CrudAction.Create)
                    { }

                    // The body starts fresh here, so nothing from the help-link pattern is carried
                    // over.
                    strBody = "ID: " + objWebServiceLogging.EntryID + "%0D%0A";
                    if (pobjAction == CrudAction.Create) strBody = strBody + "Created By: " + HttpUtility.HtmlEncode(@objWebServiceLogging.CreatedBy) + "%0D%0A";
                    if (pobjAction == CrudAction.Edit) strBody = strBody + "Updated By: " + HttpUtility.HtmlEncode(@objWebServiceLogging.UpdatedBy) + "%0D%0A";
                    if (pobjAction == CrudAction.Delete) strBody = strBody + "Deleted By: " + HttpUtility.HtmlEncode(@objWebServiceLogging.UpdatedBy) + "%0D%0A";

                    // The timestamp is appended with its default string conversion, unlike the
                    // fixed yyyy-MM-dd used for complaint dates, so its format follows the server
                    // culture.
                    strBody = strBody + "Date Time: " + objWebServiceLogging.DateTime + "%0D%0A";
                    // Each optional payload field is added only when non-null. An empty string
                    // still yields its label. Request and response payloads are HTML-encoded in
                    // full, so large payloads make the mail body just as large.
                    if (objWebServiceLogging.ReceiveRequest != null) strBody = strBody + "Received Request: " + HttpUtility.HtmlEncode(objWebServiceLogging.ReceiveRequest) + "%0D%0A";
                    if (objWebServiceLogging.ReceiveRemarks != null) strBody = strBody + "Received Remarks: " + HttpUtility.HtmlEncode(objWebServiceLogging.ReceiveRemarks) + "%0D%0A";
                    if (objWebServiceLogging.ReceiveResponse != null) strBody = strBody + "Received Response: " + HttpUtility.HtmlEncode(objWebServiceLogging.ReceiveResponse) + "%0D%0A";
                    if (objWebServiceLogging.SendRequestURL != null) strBody = strBody + "Send Request URL: " + HttpUtility.HtmlEncode(objWebServiceLogging.SendRequestURL) + "%0D%0A";
                    if (objWebServiceLogging.SendRequest != null) strBody = strBody + "Send Request: " + HttpUtility.HtmlEncode(objWebServiceLogging.SendRequest) + "%0D%0A";
                    if (objWebServiceLogging.SendResponse != null) strBody = strBody + "Send Response: " + HttpUtility.HtmlEncode(objWebServiceLogging.SendResponse) + "%0D%0A";
                    if (objWebServiceLogging.Message != null) strBody = strBody + "Message: " + HttpUtility.HtmlEncode(objWebServiceLogging.Message) + "%0D%0A";

                    //Append UserEmail in sendMail
                    var myemail = strMailAddress;
                    var useremail = await CommonBusinessLogic.GetUserEmail();
                    // Same recipient, user email and subject pattern as the other overloads.
                    await SendMail(myemail, useremail, "", "", strBody, "[" + clientName.ToUpper() + "] Workflow Notification", true);
                    myemail = null;
                    useremail = null;

                    strBody = null;
                    #endregion
                }
                if (strMobileNo != "")
                {
                    // Same fixed SMS text as the other overloads, naming only the client.
                    string strMessageBody = "[SMART Email Alert] Workflow Notification - " + clientName;
                    await SendSMS(strMobileNo, strMessageBody, "", "", "", "");
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            { }
        }

    }
    #endregion
}
