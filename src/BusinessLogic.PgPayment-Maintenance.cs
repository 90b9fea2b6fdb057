/*
 * Builds plain-text notification messages for four record types and sends them by email and SMS to
 * the recipients that Utils.GetEmailSmsAddress returns for the record's table and entry. Each
 * SendNotificationEmail overload follows the same path: look up the recipients, build the message
 * and send the email only when an address came back, then send a fixed SMS whenever a mobile
 * number came back. The BillTracker and Maintenance overloads also list attachment links, using
 * the current web request to turn the attachment folder on disk into a public URL. Each call
 * builds its own strings and keeps no shared state between calls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Lists the payment's fields under a header naming the entry and the user for the action;
        /// an action other than Create, Edit or Delete adds no user line.
        /// </summary>
        public async Task SendNotificationEmail(PgPayment obj, Utils.CrudAction action) // Is Async bcs not always called with await
        {
            // The client name is used both in the subject and in the SMS text.
            string client = Utils.GetClientName();
            string emailaddress = "";
            string mobilenumber = "";

            (emailaddress, mobilenumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailaddress, mobilenumber);
            // Email and SMS are decided separately, so a record with only a mobile number still
            // gets the SMS.
            if (emailaddress != "")
            {
                string message = "";

                message = "PaymentGateways";
                message += " : Entry ID = " + obj.EntryID.ToString() + "\n";
                // Edit and Delete both report UpdatedBy, so the last updater is shown as the
                // deleter.
                if (action == Utils.CrudAction.Create) message += " : Created By = " + obj.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) message += " : Updated By = " + obj.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) message += " : Deleted By = " + obj.UpdatedBy.ToString() + "\n";

                message += " Id = " + obj.Id + "\n";
                message += " ActionId = " + obj.ActionId + "\n";
                message += " Amount = " + obj.Amount.ToString("n2") + "\n";
                message += " Currency = " + obj.CurrencyFK.ToString() + "/" + obj.CurrencyCurrencyFK.CurrencyName + "\n";
                message += " IsApproved = " + obj.IsApproved.ToString() + "\n";
                // Nullable fields are added only when they have a value, so the line count of the
                // message varies from record to record.
                if (obj.Status != null) message += " Status = " + obj.Status + "\n";
                if (obj.AuthCode != null) message += " AuthCode = " + obj.AuthCode.Value.ToString("n2") + "\n";
                if (obj.ResponseCode != null) message += " ResponseCode = " + obj.ResponseCode.Value.ToString("n2") + "\n";
                if (obj.ResponseSummary != null) message += " ResponseSummary = " + obj.ResponseSummary + "\n";
                if (obj.ThreeDS != null) message += " ThreeDS = " + obj.ThreeDS + "\n";
                message += " IsFlagged = " + obj.IsFlagged.ToString() + "\n";
                if (obj.PgSourceFK != null) message += " PgSourceFK = " + obj.PgSourceFK.Value.ToString("n2") + "\n";
                // ProcessedOn uses a two-digit year with a month abbreviation and 24-hour time,
                // e.g. 05-Mar-24 14:07:09.
                if (obj.ProcessedOn != null) message += " ProcessedOn = " + obj.ProcessedOn.Value.ToString("dd-MMM-yy HH:mm:ss") + "\n";
                if (obj.Reference != null) message += " Reference = " + obj.Reference + "\n";
                if (obj.PgProcessingFK != null) message += " PgProcessingFK = " + obj.PgProcessingFK.Value.ToString("n2") + "\n";
                if (obj.Eci != null) message += " Eci = " + obj.Eci.Value.ToString("n2") + "\n";
                if (obj.SchemeId != null) message += " SchemeId = " + obj.SchemeId + "\n";
                if (obj.PgLinksFK != null) message += " PgLinksFK = " + obj.PgLinksFK.Value.ToString("n2") + "\n";
                if (obj.SysRef != null) message += " SysRef = " + obj.SysRef + "\n";

                string emailto = emailaddress;
                // The sender address is looked up only after a recipient has been found, so it is
                // never fetched for records with no email recipient.
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailto, emailfrom, "", "", message, "Notification : " + client.ToUpper() + " - PaymentGateways", true, "", new string[0]);
            }

            if (mobilenumber != "")
            {
                // The SMS text names only the client and is the same for every action and record,
                // so no payment detail leaves by SMS.
                await Utils.SendSMS(mobilenumber, "PG : Mobile Api Function for " + client + " - Smart|Obdator Mobile Apps", "", "Y", "", "");
            }
        }

        /// <summary>
        /// Same flow as the payment overload, built from the card source's fields; remarks and
        /// notify are taken but not read in this body.
        /// </summary>
        public async Task SendNotificationEmail(PgSource obj, Utils.CrudAction action, string remarks, bool notify) // Is Async bcs not always called with await
        {
            string client = Utils.GetClientName();
            string emailaddress = "";
            string mobilenumber = "";

            (emailaddress, mobilenumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailaddress, mobilenumber);
            if (emailaddress != "")
            {
                string message = "";

                message = "PgSources";
                message += " : Entry ID = " + obj.EntryID.ToString() + "\n";
                if (action == Utils.CrudAction.Create) message += " : Created By = " + obj.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) message += " : Updated By = " + obj.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) message += " : Deleted By = " + obj.UpdatedBy.ToString() + "\n";

                // Unlike the payment overload, Id is checked for null here before it is added.
                if (obj.Id != null) message += " Id = " + obj.Id + "\n";
                message += " Type = " + obj.Type + "\n";
                if (obj.BillingAddress != null) message += " BillingAddress = " + obj.BillingAddress + "\n";
                if (obj.Phone != null) message += " Phone = " + obj.Phone + "\n";
                if (obj.ExpiryMonth != null) message += " ExpiryMonth = " + obj.ExpiryMonth.ToString() + "\n";
                if (obj.ExpiryYear != null) message += " ExpiryYear = " + obj.ExpiryYear.ToString() + "\n";
                if (obj.Name != null) message += " Name = " + obj.Name + "\n";
                if (obj.Scheme != null) message += " Scheme = " + obj.Scheme + "\n";
                if (obj.Last4 != null) message += " Last4 = " + obj.Last4.Value.ToString("n2") + "\n";
                message += " Fingerprint = " + obj.Fingerprint + "\n";
                if (obj.Bin != null) message += " Bin = " + obj.Bin.Value.ToString("n2") + "\n";
                message += " IsCardTypeDebit = " + obj.IsCardTypeDebit.ToString() + "\n";
                if (obj.CardCategory != null) message += " CardCategory = " + obj.CardCategory + "\n";
                if (obj.IssuerFK != null) message += " IssuerFK = " + obj.IssuerFK.Value.ToString("n2") + "\n";
                if (obj.IssuerCountryFK != null) message += " IssuerCountryFK = " + obj.IssuerCountryFK.Value.ToString("n2") + "\n";
                if (obj.ProductID != null) message += " ProductID = " + obj.ProductID + "\n";
                if (obj.ProductType != null) message += " ProductType = " + obj.ProductType + "\n";
                if (obj.AvsCheck != null) message += " AvsCheck = " + obj.AvsCheck + "\n";
                if (obj.CvvCheck != null) message += " CvvCheck = " + obj.CvvCheck + "\n";
                message += " IsPayouts = " + obj.IsPayouts.ToString() + "\n";
                if (obj.FastFunds != null) message += " FastFunds = " + obj.FastFunds + "\n";
                if (obj.PaymentAccountReference != null) message += " PaymentAccountReference = " + obj.PaymentAccountReference + "\n";
                if (obj.SysRef != null) message += " SysRef = " + obj.SysRef + "\n";

                string emailto = emailaddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailto, emailfrom, "", "", message, "Notification : " + client.ToUpper() + " - PgSources", true, "", new string[0]);
            }

            if (mobilenumber != "")
            {
                await Utils.SendSMS(mobilenumber, "PG : Mobile Api Function for " + client + " - Smart|Obdator Mobile Apps", "", "Y", "", "");
            }
        }

        /// <summary>
        /// Besides the bill fields, it appends web links to any stored attachment files that still
        /// exist on disk.
        /// </summary>
        public async Task SendNotificationEmail(BillTracker obj, Utils.CrudAction action, string remarks, bool notify) // Is Async bcs not always called with await
        {
            string client = Utils.GetClientName();
            string emailaddress = "";
            string mobilenumber = "";

            (emailaddress, mobilenumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailaddress, mobilenumber);
            if (emailaddress != "")
            {
                string message = "";

                message = "BillTrackers";
                message += " : Entry ID = " + obj.EntryID.ToString() + "\n";
                if (action == Utils.CrudAction.Create) message += " : Created By = " + obj.CreatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Edit) message += " : Updated By = " + obj.UpdatedBy.ToString() + "\n";
                if (action == Utils.CrudAction.Delete) message += " : Deleted By = " + obj.UpdatedBy.ToString() + "\n";

                message += " BillAccountFK = " + obj.BillAccountFK.ToString() + "\n";
                message += " BillPeriodFK = " + obj.BillPeriodFK.ToString() + "\n";
                message += " AmountDue = " + obj.AmountDue.ToString("n2") + "\n";
                // DateDue is shown without a time, e.g. 05-Mar-24.
                message += " DateDue = " + obj.DateDue.ToString("dd-MMM-yy") + "\n";
                if (obj.Balance != null) message += " Balance = " + obj.Balance.Value.ToString("n2") + "\n";
                if (obj.SysRef != null) message += " SysRef = " + obj.SysRef + "\n";

                // This first fetch is used only to test whether any attachment rows exist, and the
                // reference is dropped straight after.
                var atts = await obj.BillTrackerAttachmentBillTrackerFKs("Attachments");
                if (atts.Any())
                {
                    atts = null;

                    // Relies on HttpContext.Current, so this branch needs a live web request; the
                    // folder is /filedocs/<client>/<EntryID> under the site root.
                    string serverdir = HttpContext.Current.Server.MapPath("/filedocs/" + client + "/" + obj.EntryID.ToString());
                    // A missing folder silently drops the attachments section while the rest of
                    // the email is still sent.
                    if (Directory.Exists(serverdir))
                    {
                        message += "<p>Attachments included: Only valid for 48hrs";

                        var fileServer = HttpContext.Current.Server.MapPath("/filedocs");
                        var hostInfo = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/filedocs";
                        var docDir = serverdir.Replace(fileServer, hostInfo).Replace("\\", "/");

                        // The attachment rows are fetched again to loop over them.
                        var files = await obj.BillTrackerAttachmentBillTrackerFKs("Attachments");
                        foreach (var f in files)
                        {
                            // Rows whose file is no longer on disk get no link, so the list can be
                            // shorter than the attachment rows.
                            if (f != null && File.Exists(Path.Combine(serverdir, f.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is replaced with "%20" to
                                // give a path-style URL, e.g. "my bill.pdf" becomes
                                // "my%20bill.pdf".
                                var url = docDir + "/" + HttpUtility.UrlEncode(f.Filename).Replace("+", "%20");
                                message += "\n <a href='" + url + "'>" + url + "</a>";
                                url = null;
                            }
                        }
                    }
                    serverdir = null;
                }

                string emailto = emailaddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailto, emailfrom, "", "", message, "Notification : " + client.ToUpper() + " - BillTrackers", true, "", new string[0]);
            }

            if (mobilenumber != "")
            {
                await Utils.SendSMS(mobilenumber, "PG : Mobile Api Function for " + client + " - Smart|Obdator Mobile Apps", "", "Y", "", "");
            }
        }

        /// <summary>
        /// Same attachment-link flow as BillTracker, but the subject names the action and entry,
        /// and the links carry a download attribute.
        /// </summary>
        public async Task SendNotificationEmail(Maintenance obj, Utils.CrudAction action, string remarks, bool notify) // Is Async bcs not always called with await
        {
            string client = Utils.GetClientName();
            string emailaddress = "";
            string mobilenumber = "";

            (emailaddress, mobilenumber) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailaddress, mobilenumber);
            if (emailaddress != "")
            {
                string message = "";

                message = "Maintenance";
                // From here each field starts with a newline instead of ending with one, so the
                // message has no trailing newline.
                message += " : Entry ID = " + obj.EntryID.ToString();
                if (action == Utils.CrudAction.Create) message += " : Created By = " + obj.CreatedBy.ToString();
                if (action == Utils.CrudAction.Edit) message += " : Updated By = " + obj.UpdatedBy.ToString();
                if (action == Utils.CrudAction.Delete) message += " : Deleted By = " + obj.UpdatedBy.ToString();

                message += "\n BillAccountFK = " + obj.BillAccountFK.ToString();
                message += "\n BillPeriodFK = " + obj.BillPeriodFK.ToString();
                message += "\n AmountDue = " + obj.AmountDue.ToString("n2");
                message += "\n DateDue = " + obj.DateDue.ToString("dd-MMM-yy");
                if (obj.Balance != null) message += "\n Balance = " + obj.Balance.Value.ToString("n2");
                if (obj.SysRef != null) message += "\n SysRef = " + obj.SysRef;

                var atts = await obj.MaintenanceAttachmentMaintenanceFKs("Attachments");
                if (atts.Any())
                {
                    atts = null;

                    string serverdir = HttpContext.Current.Server.MapPath("/filedocs/" + client + "/" + obj.EntryID.ToString());
                    if (Directory.Exists(serverdir))
                    {
                        // The attachment section opens a paragraph that is closed after the links
                        // are added.
                        message += "<p>Attachments included: Only valid for 48hrs";

                        var fileServer = HttpContext.Current.Server.MapPath("/filedocs");
                        var hostInfo = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/filedocs";
                        var docDir = serverdir.Replace(fileServer, hostInfo).Replace("\\", "/");

                        var files = await obj.MaintenanceAttachmentMaintenanceFKs("Attachments");
                        foreach (var f in files)
                        {
                            if (f != null && File.Exists(Path.Combine(serverdir, f.Filename)))
                            {
                                var url = docDir + "/" + HttpUtility.UrlEncode(f.Filename).Replace("+", "%20");
                                // The download attribute holds the same URL as the link text and
                                // href.
                                message += "\n <a href='" + url + "' download='" + url + "'>" + url + "</a>";
                                url = null;
                            }
                        }

                        // The paragraph is closed only inside the folder-exists branch, matching
                        // where it was opened.
                        message += "</p>";
                    }
                    serverdir = null;
                }

                string emailto = emailaddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                // The action's numeric value indexes the three labels, so a value of 1 gives
                // "Edited" and a subject like "CLIENTA - Maintenance - Edited (42)"; a value
                // outside 0 to 2 throws IndexOutOfRangeException before any mail is sent.
                await Utils.SendMail(emailto, emailfrom, "", "", message, client.ToUpper() + " - Maintenance - " + new string[] { "Created", "Edited", "Deleted" }[(int)action] + " (" + obj.EntryID.ToString() + ")", true, "", new string[0]);
            }

            if (mobilenumber != "")
            {
                // Unlike the other overloads, the client name is upper-cased in this SMS text.
                await Utils.SendSMS(mobilenumber, "PG : Mobile Api Function for " + client.ToUpper() + " - Smart|Obdator Mobile Apps", "", "Y", "", "");
            }
        }
    }
}
