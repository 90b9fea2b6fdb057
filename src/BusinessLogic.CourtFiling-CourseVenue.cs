/*
 * Sends email and SMS alerts after court filing, court and course venue records are created,
 * edited or deleted, and holds validation hooks for court filings and courts. Each _PoAsync method
 * looks up an email address and a cell number for the record's table and id. It builds an HTML
 * message from the record's fields, encoding the text ones, and mails it when an address came
 * back. It sends a short SMS when a number came back. The court filing alert also adds links to
 * attachment files it finds on disk under the client's folder.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region CourtFiling
        public virtual async Task CourtFiling_PoAsync(CourtFiling poCourtFiling, Utils.CrudAction action, string remarks = "", bool isBulk = false)
        {
            // The client name tags the mail subject in upper case and the SMS as it stands, and
            // for court filings it also names the attachment folder.
            var host = Utils.GetClientName();

            // Both start empty and come back from the lookup as a pair; an empty string means that
            // channel has no recipient, and the email or SMS step is skipped.
            string toAddress = "", cellnumber = "";
			(toAddress, cellnumber) = await Utils.GetEmailSmsAddress(poCourtFiling._TableName, poCourtFiling.EntryID, toAddress, cellnumber);

            if (toAddress != "") //email alert start
            {
                string strMessage = "Court Filing # : " + poCourtFiling.EntryID + "<br />";

                // At most one of these three lines matches, so the message names one actor; a
                // delete reports UpdatedBy as the person who deleted, and any other action adds no
                // actor line.
                if (action == Utils.CrudAction.Create) strMessage += "Created By : " + HttpUtility.HtmlEncode(poCourtFiling.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) strMessage += "Updated By : " + HttpUtility.HtmlEncode(poCourtFiling.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) strMessage += "Deleted By : " + HttpUtility.HtmlEncode(poCourtFiling.UpdatedBy) + "<br />";

                strMessage += "Filing Ref : " + HttpUtility.HtmlEncode(poCourtFiling.FilingRef) + "<br />";
                // Both reads go through CustomerCustomerFK, so that related customer must be
                // loaded; if both the corporate and the noncorporate key are set, two Customer
                // lines appear, and if neither is set, none does.
                if (poCourtFiling.CustomerCustomerFK.CorporateFK != null) strMessage += "Customer : " + HttpUtility.HtmlEncode(poCourtFiling.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br />";
                if (poCourtFiling.CustomerCustomerFK.NoncorporateFK != null) strMessage += "Customer : " + HttpUtility.HtmlEncode(poCourtFiling.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br />";
                strMessage += "Court Filing Type : " + poCourtFiling.CourtFilingTypeFK + "<br />";
                // Nullable ids are printed with group separators, so 12345 shows as 12,345, and a
                // null value leaves its line out.
                if (poCourtFiling.LegalProceedingFK != null) strMessage += "Legal Proceeding : " + poCourtFiling.LegalProceedingFK.Value.ToString("#,##0") + "<br />";
                // The date prints as a two-digit day, an abbreviated month name and a four-digit
                // year.
                strMessage += "Filing Date : " + poCourtFiling.FilingDate.ToString("dd-MMM-yyyy") + "<br />";
                if (poCourtFiling.CertifiedBy != null) strMessage += "Certified By : " + poCourtFiling.CertifiedBy.Value.ToString("#,##0") + "<br />";
                if (poCourtFiling.Notes != null) strMessage += "Notes : " + HttpUtility.HtmlEncode(poCourtFiling.Notes) + "<br />";
                if (poCourtFiling.BillDetailsFK != null) strMessage += "Bill Details : " + poCourtFiling.BillDetailsFK.Value.ToString("#,##0") + "<br />";
                if (poCourtFiling.SysRef != null) strMessage += "Sys Ref : " + HttpUtility.HtmlEncode(poCourtFiling.SysRef) + "<br />";

                // The attachment list is fetched first only to decide whether to look on disk at
                // all; an empty list adds no attachment section.
                var sourceFolder = await poCourtFiling.CourtFilingAttachmentCourtFilingFKs("attachment");

                if (sourceFolder.Any())
                {
                    sourceFolder = null;
                        // MapPath resolves the folder against the current request, so this step
                        // needs HttpContext.Current and only works inside a web request.
                        string attachment = HttpContext.Current.Server.MapPath(@"..\Content\courtfilingattachments\" + host + "/" + poCourtFiling.EntryID);

                    // The Attachment(s) heading is added only when the folder exists, even if none
                    // of the listed files is found in it.
                    if (Directory.Exists(attachment))
                    {
                        strMessage += "<strong>Attachment(s):</strong><br />";

                        string localPath = HttpContext.Current.Server.MapPath("~");
                        string serverPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";


                        // The public link comes from swapping the application's physical root for
                        // the request's scheme and authority, then turning backslashes into
                        // forward slashes so the folder path reads as a URL path.
                        string link = attachment.Replace(localPath, serverPath).Replace(@"\", @"/");
                        // The list is fetched again here, and only entries whose file exists in
                        // the folder get a link; null entries and missing files are passed over
                        // without notice.
                        var sourceFolder2 = await poCourtFiling.CourtFilingAttachmentCourtFilingFKs("attachment");

                        foreach (var item in sourceFolder2)
                        {
                            if (item != null && File.Exists(Path.Combine(attachment, item.Filename)))
                            {
                                // UrlEncode writes spaces as plus signs, so they are replaced with
                                // %20; a file named "my file.pdf" ends up as my%20file.pdf in the
                                // link.
                                var attachmentName = link + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                strMessage += @"<a href=""" + attachmentName + @""">" + attachmentName + @"</a><br />";
                                attachmentName = null;
                            }
                        }

                    }
                    attachment = null;
                }

                string consultantEmail = toAddress;
                string yourname = await CommonBusinessLogic.GetUserEmail();

                // The looked-up address gets the message, and the current user's email is passed
                // as the second argument.
                await Utils.SendMail(consultantEmail, yourname, "", "", strMessage, "*CRM Toolkit/" + host.ToUpper() + "* Court Filing", true);

                consultantEmail = null;
                yourname = null;
                strMessage = null;
            } //email alert end
        	
            // The SMS step does not depend on the email step, so a number alone still triggers a
            // text.
            if (cellnumber != "")
            {
                // The SMS carries only the client tag and the record type, none of the record's
                // details.
                await Utils.SendSMS(cellnumber, "*CRM Toolkit/" + host + "* CourtFiling.", "", "8001", "", "");
            }
        }

        /// <summary>
        /// The action is not consulted; every create, edit or delete runs the same customer check.
        /// </summary>
        public virtual async Task CourtFiling_ValidateAsync(CourtFiling poCourtFiling, Utils.CrudAction action)
        {

            #region CourtFiling
            await CommonBusinessLogic.ValidateCustomer(poCourtFiling.CustomerCustomerFK);
            #endregion
        }
        #endregion
        #region CourtFilingAttachment
        /// <summary>
        /// Finishes without building or sending any alert for attachment records.
        /// </summary>
        public virtual async Task CourtFilingAttachment_PoAsync(CourtFilingAttachment poCourtFilingAttachment, Utils.CrudAction action, string remarks = "", bool isBulk = false)
        {

            #region Mail Alert

            #endregion
        }

        /// <summary>
        /// Returns without checking anything, so attachment records are not validated here.
        /// </summary>
        public virtual async Task CourtFilingAttachment_ValidateAsync(CourtFilingAttachment poCourtFilingAttachment, Utils.CrudAction action)
        {

            #region CourtFilingAttachment
            #endregion
        }
        #endregion
        #region Court
        /// <summary>
        /// Follows the court filing alert's steps without an attachment section; the court's own
        /// fields are the corporate id, the address location and the system reference.
        /// </summary>
        public virtual async Task Court_PoAsync(Court poCourt, Utils.CrudAction action, string remarks = "", bool isBulk = false)
        {
            var host = Utils.GetClientName();

            string toAddress = "", cellnumber = "";
			(toAddress, cellnumber) = await Utils.GetEmailSmsAddress(poCourt._TableName, poCourt.EntryID, toAddress, cellnumber);

            if (toAddress != "") //email alert start
            {
                string strMessage = "Court # : " + poCourt.EntryID + "<br />";

                if (action == Utils.CrudAction.Create) strMessage += "Created By : " + HttpUtility.HtmlEncode(poCourt.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) strMessage += "Updated By : " + HttpUtility.HtmlEncode(poCourt.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) strMessage += "Deleted By : " + HttpUtility.HtmlEncode(poCourt.UpdatedBy) + "<br />";

                strMessage += "Corporate : " + poCourt.CorporateFK + "<br />";
                // The location is shown as its id, a slash, then the encoded text that
                // GetAddressLocation returns for the loaded location.
                strMessage += "Address Location : " + poCourt.AddressLocationFK + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(poCourt.AddressLocationAddressLocationFK)) + "<br />";
                if (poCourt.SysRef != null) strMessage += "Sys Ref : " + HttpUtility.HtmlEncode(poCourt.SysRef) + "<br />";

                string consultantEmail = toAddress;
                string yourname = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(consultantEmail, yourname, "", "", strMessage, "*CRM Toolkit/" + host.ToUpper() + "* Court", true);

                consultantEmail = null;
                yourname = null;
                strMessage = null;
            } //email alert end
        	
            if (cellnumber != "")
            {
                await Utils.SendSMS(cellnumber, "*CRM Toolkit/" + host + "* Court.", "", "8001", "", "");
            }
        }

        public virtual async Task Court_ValidateAsync(Court poCourt, Utils.CrudAction action)
        {

            #region Court
            // A court's corporate record is checked through the same shared customer check, with
            // both extra flags passed as false.
            await CommonBusinessLogic.ValidateCustomer(poCourt.CorporateCorporateFK, false, false);
            #endregion
        }
        #endregion
        #region CourseVenue
        /// <summary>
        /// Takes no remarks or bulk flag, unlike the other two alert methods, so any call to it
        /// passes only the record and the action.
        /// </summary>
        public virtual async Task CourseVenue_PoAsync(CourseVenue poCourseVenue, Utils.CrudAction action)
        {
            var host = Utils.GetClientName();

            string toAddress = "", cellnumber = "";
			(toAddress, cellnumber) = await Utils.GetEmailSmsAddress(poCourseVenue._TableName, poCourseVenue.EntryID, toAddress, cellnumber);

            if (toAddress != "") //email alert start
            {
                string strMessage = "Court Venue # : " + poCourseVenue.EntryID + "<br />";

                if (action == Utils.CrudAction.Create) strMessage += "Created By : " + HttpUtility.HtmlEncode(poCourseVenue.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) strMessage += "Updated By : " + HttpUtility.HtmlEncode(poCourseVenue.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) strMessage += "Deleted By : " + HttpUtility.HtmlEncode(poCourseVenue.UpdatedBy) + "<br />";

                strMessage += "Venue Name : " + HttpUtility.HtmlEncode(poCourseVenue.VenueName) + "<br />";
                strMessage += "Address Location : " + poCourseVenue.AddressLocationFK + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(poCourseVenue.AddressLocationAddressLocationFK)) + "<br />";
                // The flag prints through ToString as True or False, and this line is always
                // present.
                strMessage += "Is Unavailable : " + poCourseVenue.IsUnavailable.ToString() + "<br />";
                // Capacity and BelongsTo appear only when set, with group separators, so 1500
                // shows as 1,500.
                if (poCourseVenue.SeatingCapacity != null) strMessage += "Seating Capacity : " + poCourseVenue.SeatingCapacity.Value.ToString("#,##0") + "<br />";
                if (poCourseVenue.BelongsTo != null) strMessage += "Belongs To : " + poCourseVenue.BelongsTo.Value.ToString("#,##0") + "<br />";
                if (poCourseVenue.SysRef != null) strMessage += "Sys Ref : " + HttpUtility.HtmlEncode(poCourseVenue.SysRef) + "<br />";

                string consultantEmail = toAddress;
                string yourname = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(consultantEmail, yourname, "", "", strMessage, "*CRM Toolkit/" + host.ToUpper() + "* Court Venue", true);

                consultantEmail = null;
                yourname = null;
                strMessage = null;
            } //email alert end
        	
            if (cellnumber != "")
            {
                // The venue SMS, like the others, sends only the tag and record type to the number
                // that was looked up.
                await Utils.SendSMS(cellnumber, "*CRM Toolkit/" + host + "* Court Venue.", "", "8001", "", "");
            }
        }
        #endregion

    }
}
