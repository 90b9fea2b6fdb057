/*
 * Sends the change notification for a container type record after it is posted. Recipients are
 * looked up by the record's table and EntryID. An HTML email lists the record's fields plus links
 * to uploaded attachment files that are still on disk, and a short SMS is sent separately. Email
 * and SMS are checked independently, so either, both or neither may go out, depending on which
 * address comes back empty.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(ContainerType ContainerType, Utils.CrudAction CrudAction, string PartyName, bool IsForwardMode)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(ContainerType._TableName, ContainerType.EntryID, EmailAddress, MobileNumber);
            if (EmailAddress != "")
            {
                //Email Details
                var Details = "TRACKABLE REFERENCE (TR) NUMBER  : " + ContainerType.EntryID + "<br/>";
                // At most one of these three actor lines is added, and any other CrudAction leaves
                // the email without one. Text values are HTML-encoded because Details is built as
                // markup with <br/> separators.
                if (CrudAction == Utils.CrudAction.Create) Details += "CREATED BY : " + HttpUtility.HtmlEncode(ContainerType.CreatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Details += "EDITED BY : " + HttpUtility.HtmlEncode(ContainerType.UpdatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Details += "DELETED BY : " + HttpUtility.HtmlEncode(ContainerType.UpdatedBy) + "<br/>";
                Details += "CONTAINER TYPE NAME : " + HttpUtility.HtmlEncode(ContainerType.ContainerTypeName) + "<br/>";
                Details += "HEIGHT IN CM : " + ContainerType.HeightInCm + "<br/>";
                Details += "WIDTH IN CM : " + ContainerType.WidthInCm + "<br/>";
                Details += "LENGTH IN CM : " + ContainerType.LengthInCm + "<br/>";

                //Email Attachments
                var Attachments = await ContainerType.ContainerTypeAttachmentContainerTypeFKs("");
                if (Attachments.Any())
                {
                    // Links are only built when the record has attachment rows and its folder
                    // Uploads/<client>/<EntryID> exists on disk.
                    var BasePath = HttpContext.Current.Server.MapPath("~/Uploads/" + ClientName + "/" + ContainerType.EntryID.ToString());

                    if (System.IO.Directory.Exists(BasePath)) //Append Attachment Links if any found
                    {
                        Details += "<br/><span style='font-weight:bold'>Uploaded attachments:</span> ";
                        var PhysicalPath = HttpContext.Current.Server.MapPath("~/Uploads/");
                        var UrlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Uploads/";
                        var Root = BasePath.Replace(PhysicalPath, UrlPath).Replace(@"\", "/");


                        var AttachmentResults = await ContainerType.ContainerTypeAttachmentContainerTypeFKs("");
                        foreach (ContainerTypeAttachment ContainerTypeAttachment in AttachmentResults)
                        {
                            if (ContainerTypeAttachment == null) continue;
                            // Rows whose file is no longer on disk are skipped, so only files that
                            // can be downloaded get links.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(BasePath, ContainerTypeAttachment.Filename))) continue;
                            // UrlEncode writes spaces as '+', which is replaced with %20 so the
                            // name works as a path segment: 'bill of lading.pdf' gives
                            // 'bill%20of%20lading.pdf'.
                            var AttachmentLink = Root + "/" + HttpUtility.UrlEncode(ContainerTypeAttachment.Filename).Replace("+", "%20");
                            Details += " <a href='" + AttachmentLink + "'>" + AttachmentLink + "</a> ";
                        }
                    }
                }

                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailAddress, UserEmail, "", "", Details, "ERP NOTIFICATION FROM " + ClientName.ToUpper() + " (CONTAINER TYPE CHANGE)", true);
            }

            if (MobileNumber != "")
            {
                await Utils.SendSMS(MobileNumber, "New update from " + ClientName + " (CONTAINER TYPE CHANGE)");
            }
        }
    }
}
