/*
 * These methods run after a pickup detail, a pickup attachment or an attachment type is saved.
 * Each AfterPost overload looks up an email address and a mobile number for the record's table and
 * entry. When an address comes back, the pickup and attachment-type overloads email an HTML
 * summary of the record's fields, and any number returned gets a fixed SMS text. The attachment
 * overload builds no email of its own but reruns the pickup notification for its parent record.
 * Attachment links are built from HttpContext.Current, so the pickup overload needs an active web
 * request.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Net.Mail;
using System.Web;
using System.Net.Mail;
using System.IO;
using System.Xml.Serialization;
using System.Net.Mail;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
	
		        public static async Task AfterPost(PickupDetails PickupDetails, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction.None)
        {
            // The client name is used three ways: in the attachment folder path, in the SMS text
            // as it stands, and upper-cased in the email subject.
            string ClientCode = MyCode.Utils.GetClientName();
// Both values start empty and go into the lookup, which returns the pair that replaces them; an
// empty result for either channel skips that channel.
string UserEmailAddress = "";
string UserMSISDN = "";

            (UserEmailAddress, UserMSISDN) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PickupDetails._TableName, PickupDetails.EntryID, UserEmailAddress, UserMSISDN);

if (UserEmailAddress != "")
{
#region Notification Parameters
// Every case is empty, so the switch has no effect; the action only changes the
// "Added/Updated/Deleted By" line below.
switch (CrudAction)
    {
    case ErpWeb.Services.MyCode.Utils.CrudAction.Create:
        break;
    case ErpWeb.Services.MyCode.Utils.CrudAction.Edit:
        break;
    case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:
        break;
    default:
        break;
  }

  
#endregion

// The body is HTML joined with "<br />". Free-text values are HTML-encoded and numbers and dates
// are not, so a creator named "a&b" shows as "Added By:a&amp;b".
string EmailBody = "";
    EmailBody += "EntryID:" + PickupDetails.EntryID + "<br />";
    // At most one of these three lines is added. A Delete reports UpdatedBy, and CrudAction.None
    // adds no actor line.
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody += "Added By:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.CreatedBy) + "<br />";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody += "Updated By:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.UpdatedBy) + "<br />";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody += "Deleted By:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.UpdatedBy) + "<br />";

    EmailBody += "PickupRequestScheduleFK:" + PickupDetails.PickupRequestScheduleFK + "<br />";
    EmailBody += "PackageTypeFK:" + PickupDetails.PackageTypeFK + "<br />";
    EmailBody += "ReceiverFK:" + PickupDetails.ReceiverFK + "<br />";
    // Each nullable field appears only when it has a value. "N2" uses the current culture, so
    // 1234.5 becomes "1,234.50" under an English culture, and dates are written like "05-03-2024".
    if (PickupDetails.QrCode != null) EmailBody += "QrCode:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.QrCode) + "<br />";
    if (PickupDetails.DeliveryFee != null) EmailBody += "DeliveryFee:" + PickupDetails.DeliveryFee.Value.ToString("N2") + "<br />";
    if (PickupDetails.IcePaymentFK != null) EmailBody += "IcePaymentFK:" + PickupDetails.IcePaymentFK.Value.ToString("N2") + "<br />";
    if (PickupDetails.SysRef != null) EmailBody += "SysRef:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.SysRef) + "<br />";
    if (PickupDetails.SenderReference != null) EmailBody += "SenderReference:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.SenderReference) + "<br />";
    if (PickupDetails.Notes != null) EmailBody += "Notes:" + System.Web.HttpUtility.HtmlEncode(PickupDetails.Notes) + "<br />";
    if (PickupDetails.ExpectedDeliveryDate != null) EmailBody += "ExpectedDeliveryDate:" + PickupDetails.ExpectedDeliveryDate.Value.ToString("dd-MM-yyyy") + "<br />";
    if (PickupDetails.DeliveryScheduleFK != null) EmailBody += "DeliveryScheduleFK:" + PickupDetails.DeliveryScheduleFK.Value.ToString("N2") + "<br />";


        // This first fetch only decides whether the attachment section is built at all; the links
        // come from the second fetch below.
        var PickupDetailsAttachment = await PickupDetails.PickupDetailsAttachmentPickupDetailsFKs("PickupDetailsFK");
        if (PickupDetailsAttachment.Any())
        {
            PickupDetailsAttachment = null;
            // Files are looked up on disk under /Attachments/{client}/{EntryID}; if that folder is
            // absent, the email has no attachment section.
            var attachmentFolder = System.Web.HttpContext.Current.Server.MapPath("/Attachments/" + ClientCode + "/" + PickupDetails.EntryID.ToString());
            if (System.IO.Directory.Exists(attachmentFolder))
            {
                EmailBody += "<b>Attachments</b><br />";
                var rootPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                var baseUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                var folderUrl = attachmentFolder.Replace(rootPath, baseUrl).Replace(@"\", "/");
                var attachments = await PickupDetails.PickupDetailsAttachmentPickupDetailsFKs("PickupDetailsFK");
                foreach (var attachment in attachments)
                {
                    // Only records whose file exists in the folder are linked; records without a
                    // file on disk are skipped without notice.
                    if (attachment != null && System.IO.File.Exists(Path.Combine(attachmentFolder, attachment.Filename)))
                    {
                        // UrlEncode writes spaces as "+", which is replaced with "%20", so "my
                        // file.pdf" links as "my%20file.pdf".
                        var fileUrl = folderUrl + "/" + System.Web.HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                        EmailBody += "<a href=\"" + fileUrl + "\" target=\"_blank\" rel=\"noreferrer\">" + fileUrl + "</a><br />";
                    }
                }
            }
        }

// The current user's email is passed to SendMail as the second argument, next to the looked-up
// recipient. The subject reads e.g. "Entry Notification From ACME Logistics ERP".
var UserEmail = await CommonBusinessLogic.GetUserEmail();
await ErpWeb.Services.MyCode.Utils.SendMail(UserEmailAddress, UserEmail, "", "", EmailBody, "Entry Notification From " + ClientCode.ToUpper() + " Logistics ERP", true);

EmailBody = null;
}

// The SMS check is independent of the email branch, so a number alone still gets the message,
// which names the client but not the entry.
if (UserMSISDN != "")
{
await ErpWeb.Services.MyCode.Utils.SendSMS(UserMSISDN, "Entry Notification From " + ClientCode + " Logistics ERP", "", "0000", "", "");
}
}

    public static async Task PickupDetailsAttachmentAfterPost(PickupDetailsAttachment PickupDetailsAttachment, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction.None, Boolean ExceptionIfFail = true)
        {
            if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
{
#region Notification Parameters
#endregion
#region Related Data Notification Parameters
#endregion
}
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
{
#region Notification Parameters
#endregion
}
	if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
{
#region Notification Parameters
#endregion
#region Related Data Deletion
#endregion
}

        }

    /// <summary>
    /// Unlike the pickup overload, this one builds no email body. Its email branch only forwards
    /// the notification to the parent pickup, using the same action.
    /// </summary>
    public static async Task AfterPost(PickupDetailsAttachment PickupDetailsAttachment, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction.None, string Remarks = "", Boolean ExceptionIfFail = true)
        {
            string ClientCode = MyCode.Utils.GetClientName();
string UserEmailAddress = "";
string UserMSISDN = "";

            (UserEmailAddress, UserMSISDN) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PickupDetailsAttachment._TableName, PickupDetailsAttachment.EntryID, UserEmailAddress, UserMSISDN);

if (UserEmailAddress != "")
{
if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
{
#region Notification Parameters
#endregion
}
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
{
#region Notification Parameters
#endregion
}
	if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
{
#region Notification Parameters
#endregion
}

// A PickupDetailsFK of zero or less means no parent, so no parent notification is sent.
if (PickupDetailsAttachment.PickupDetailsFK > 0)
{
// The parent overload runs its own recipient lookup on the parent's table and entry. The email
// therefore goes to the parent's recipients, and one attachment save can send two SMS messages:
// this method's and the parent's. This call is reached only when the attachment's own lookup
// returned an email address.
await BusinessLogic.AfterPost(PickupDetailsAttachment.PickupDetailsPickupDetailsFK, CrudAction);
}
}

if (UserMSISDN != "")
{
await ErpWeb.Services.MyCode.Utils.SendSMS(UserMSISDN, "Entry Notification From " + ClientCode + " Logistics ERP", "", "0000", "", "");
}
}

    public static async Task PickupDetailsAttachmentTypeAfterPost(PickupDetailsAttachmentType PickupDetailsAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction.None, Boolean ExceptionIfFail = true)
        {
            if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
{
#region Notification Parameters
#endregion
#region Related Data Notification Parameters
#endregion
}
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
{
#region Notification Parameters
#endregion
}
	if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
{
#region Notification Parameters
#endregion
#region Related Data Deletion
#endregion
}

        }

    /// <summary>
    /// The same pattern as the pickup overload, with a shorter body and no attachment links.
    /// </summary>
    public static async Task AfterPost(PickupDetailsAttachmentType PickupDetailsAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction.None, string Remarks = "", Boolean ExceptionIfFail = true)
        {
            string ClientCode = MyCode.Utils.GetClientName();
string UserEmailAddress = "";
string UserMSISDN = "";

            (UserEmailAddress, UserMSISDN) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PickupDetailsAttachmentType._TableName, PickupDetailsAttachmentType.EntryID, UserEmailAddress, UserMSISDN);

if (UserEmailAddress != "")
{
if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
{
#region Notification Parameters
#endregion
}
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
{
#region Notification Parameters
#endregion
}
	if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
{
#region Notification Parameters
#endregion
#region Related Data Deletion
#endregion
}

string EmailBody = "";
    EmailBody += "EntryID:" + PickupDetailsAttachmentType.EntryID + "<br />";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody += "Added By:" + System.Web.HttpUtility.HtmlEncode(PickupDetailsAttachmentType.CreatedBy) + "<br />";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody += "Updated By:" + System.Web.HttpUtility.HtmlEncode(PickupDetailsAttachmentType.UpdatedBy) + "<br />";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody += "Deleted By:" + System.Web.HttpUtility.HtmlEncode(PickupDetailsAttachmentType.UpdatedBy) + "<br />";

    // The type name is HTML-encoded. The required flag below is written with ToString and is not
    // encoded.
    EmailBody += "Name:" + System.Web.HttpUtility.HtmlEncode(PickupDetailsAttachmentType.PickupDetailsAttachmentTypeName) + "<br />";
    EmailBody += "Required:" + PickupDetailsAttachmentType.IsRequired.ToString() + "<br />";


var UserEmail = await CommonBusinessLogic.GetUserEmail();
// The recipient and subject are built the same way as for pickup details, with the client name
// upper-cased.
await ErpWeb.Services.MyCode.Utils.SendMail(UserEmailAddress, UserEmail, "", "", EmailBody, "Entry Notification From " + ClientCode.ToUpper() + " Logistics ERP", true);

EmailBody = null;
}

// As in the other overloads, the SMS goes out whenever the lookup returned a number, whether or
// not an email was sent.
if (UserMSISDN != "")
{
await ErpWeb.Services.MyCode.Utils.SendSMS(UserMSISDN, "Entry Notification From " + ClientCode + " Logistics ERP", "", "0000", "", "");
}
}

    public static async Task PickupDetailsExtraAfterPost(PickupDetailsExtra PickupDetailsExtra, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction.None, Boolean ExceptionIfFail = true)
        {
            if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
{
#region Notification Parameters
#endregion
#region Related Data Notification Parameters
#endregion
}
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
{
#region Notification Parameters
#endregion
#region Related Data Notification Parameters
#endregion
}
	if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
{
#region Notification Parameters
#endregion
#region Related Data Deletion
#endregion
}

        }

}

}
