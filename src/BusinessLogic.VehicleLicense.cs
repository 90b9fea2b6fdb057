/*
 * Builds and sends change notifications for vehicle license records and for their fee, fee payment
 * and attachment type records, and runs a customer check before a license is inserted. Most
 * post-update overloads look up email and SMS recipients for the record's table and entry. They
 * then build an HTML body from the record's fields, HTML-encoding the free-text values, and send
 * it with the current user's email as copy. An SMS goes out on its own when a number comes back.
 * The license overload also adds links to attachment files found on disk under the client's folder
 * for that entry, while the attachment type overload sends to one fixed address without any
 * recipient lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs before a license insert and checks the issuing customer only when an issuer is set;
        /// with no issuer, nothing is checked and the method completes at once.
        /// </summary>
        public static async Task PreInsertQueueBuilder(VehicleLicense Target, MyCode.Utils.CrudAction crudAction)
        {
            if (Target.IssuedBy.HasValue)
            {
                // The check is driven by IssuedBy having a value but is given CorporateIssuedBy,
                // with both flags passed as false.
                await CommonBusinessLogic.ValidateCustomer(Target.CorporateIssuedBy, false, false);
            }
        }
        /// <summary>
        /// Mails the recipients configured for this license entry and texts the SMS recipient;
        /// QueueName and isWebJob are accepted but not read here.
        /// </summary>
        public static async Task QA_PostUpdateQueueBuilder(VehicleLicense Target, MyCode.Utils.CrudAction crudAction, string QueueName, bool isWebJob)
        {
            // The client name feeds the attachment folder path, the mail subject (upper-cased) and
            // the SMS text.
            string Client = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(Target._TableName, Target.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                string EmailBody = "<p>Dear Concern,</p>";
                EmailBody += "<p><b>Entry No</b>: " + Target.EntryID.ToString() + "</p>";
                // Only one of these three lines fires per action; any other action value leaves
                // the body without an author line.
                if (crudAction == MyCode.Utils.CrudAction.Create) EmailBody += "<p><b>Created By</b>: " + Target.CreatedBy.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) EmailBody += "<p><b>Updated By</b>: " + Target.UpdatedBy.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) EmailBody += "<p><b>Deleted By</b>: " + Target.UpdatedBy.ToString() + "</p>";
                EmailBody += "<p><b>Vehicle</b>: " + Target.VehicleFK.ToString() + "</p>";
                // Dates are printed as a two-digit day, an abbreviated month name and a two-digit
                // year.
                EmailBody += "<p><b>Start Date</b>: " + Target.LicenseStartDate.ToString("dd-MMM-yy") + "</p>";
                EmailBody += "<p><b>Expiry Date</b>: " + Target.LicenseExpiryDate.ToString("dd-MMM-yy") + "</p>";
                // Free-text fields are HTML-encoded before going into the body, while numeric keys
                // are written raw.
                if (Target.LicenseNumber != null) EmailBody += "<p><b>License Number</b>: " + HttpUtility.HtmlEncode(Target.LicenseNumber) + "</p>";
                // N0 prints the key as a whole number with group separators, so 1234 shows as
                // "1,234" under a culture that groups with commas.
                if (Target.IssuedBy != null) EmailBody += "<p><b>Issued By</b>: " + Target.IssuedBy.Value.ToString("N0") + "</p>";
                if (Target.BillDetailsFK != null) EmailBody += "<p><b>Banking Details</b>: " + Target.BillDetailsFK.Value.ToString("N0") + "</p>";
                if (Target.SysRef != null) EmailBody += "<p><b>Remarks</b>: " + HttpUtility.HtmlEncode(Target.SysRef) + "</p>";
                var _Items = await Target.VehicleLicenseAttachmentVehicleLicenseFKs("");
                // The first fetch only decides whether the attachment section is tried; the file
                // list itself is fetched again further down.
                if (_Items.Any())
                {
                    _Items = null;
                    // The folder sits one level above the site root, at client name then entry
                    // number; for client "acme" and entry 42 the virtual path is "~/../acme/42".
                    string LibraryPath = HttpContext.Current.Server.MapPath("~/../" + Client + "/" + Target.EntryID.ToString());
                    // If the folder is missing, no Attached heading is written even though
                    // attachment records exist.
                    if (Directory.Exists(LibraryPath))
                    {
                        EmailBody += "<p><b>Attached: </b>";
                        string ServerPath = HttpContext.Current.Server.MapPath("~/..");
                        string BaseAddress = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + VirtualPathUtility.ToAbsolute("~/../");
                        // Turns the physical folder into a URL by swapping the physical
                        // parent-of-root prefix for the request's scheme, host and that parent's
                        // virtual path, then changing backslashes to forward slashes.
                        string MediaPath = LibraryPath.Replace(ServerPath, BaseAddress).Replace("\\", "/");
                        var _Filenames = await Target.VehicleLicenseAttachmentVehicleLicenseFKs("");
                        foreach (var item in _Filenames)
                        {
                            // Null records and files absent from the folder are passed over, so
                            // only files that exist on disk get links.
                            if (item == null || !File.Exists(Path.Combine(LibraryPath, item.Filename)))
                                continue;
                            // UrlEncode writes spaces as "+", which is swapped for "%20"; "my
                            // file.pdf" becomes "my%20file.pdf".
                            string fileurl = MediaPath + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            EmailBody += " <a href='" + fileurl + "' target='_blank'>" + fileurl + "</a><br/> ";
                            fileurl = null;
                        }
                    }
                    LibraryPath = null;
                }
                string emailto = EmailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailto, cc, "", "", EmailBody, " :: " + Client.ToUpper() + " :: Registration", true, "");
                emailto = null;
                cc = null;
                EmailBody = null;
            }
            if (SmsAddress != "")
            {
                // The SMS body is fixed text apart from the client name and says nothing about the
                // license itself.
                await MyCode.Utils.SendSMS(SmsAddress, Client + " :: Attachment has been inserted on trip sheet.", "", "3388", "", "");
            }
        }
        public static async Task PreInsertQueueBuilder(VehicleLicenseFee Target, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Same recipient lookup and send flow as the license overload, with fee fields and no
        /// attachment links.
        /// </summary>
        public static async Task QA_PostUpdateQueueBuilder(VehicleLicenseFee Target, MyCode.Utils.CrudAction crudAction, string QueueName, bool isWebJob)
        {
            string Client = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(Target._TableName, Target.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                string EmailBody = "<p>Dear Concern,</p>";
                EmailBody += "<p><b>Entry No</b>: " + Target.EntryID.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Create) EmailBody += "<p><b>Created By</b>: " + Target.CreatedBy.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) EmailBody += "<p><b>Updated By</b>: " + Target.UpdatedBy.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) EmailBody += "<p><b>Deleted By</b>: " + Target.UpdatedBy.ToString() + "</p>";
                EmailBody += "<p><b>Vehicle Class</b>: " + Target.VehicleClassFK.ToString() + "</p>";
                EmailBody += "<p><b>License Fee</b>: " + Target.LicenseFee.ToString() + "</p>";
                // The currency name comes from the linked currency record and is read only when a
                // currency key is set.
                if (Target.CurrencyFK != null) EmailBody += "<p><b>Currency</b>: " + Target.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(Target.CurrencyCurrencyFK.CurrencyName) + "</p>";
                EmailBody += "<p><b>Fee Frequency</b>: " + Target.FeeFrequencyFK.ToString() + "</p>";
                EmailBody += "<p><b>Start Date</b>: " + Target.StartDate.ToString("dd-MMM-yy") + "</p>";
                EmailBody += "<p><b>Expiry Date</b>: " + Target.ExpiryDate.ToString("dd-MMM-yy") + "</p>";
                if (Target.PostingChartFK != null) EmailBody += "<p><b>Advance</b>: " + Target.PostingChartFK.Value.ToString("N0") + "</p>";
                if (Target.SysRef != null) EmailBody += "<p><b>Remarks</b>: " + HttpUtility.HtmlEncode(Target.SysRef) + "</p>";
                string emailto = EmailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailto, cc, "", "", EmailBody, " :: " + Client.ToUpper() + " :: Registration", true, "");
                emailto = null;
                cc = null;
                EmailBody = null;
            }
            if (SmsAddress != "")
            {
                await MyCode.Utils.SendSMS(SmsAddress, Client + " :: Attachment has been inserted on trip sheet.", "", "3388", "", "");
            }
        }
        public static async Task PreInsertQueueBuilder(VehicleLicenseFeeAttachment Target, MyCode.Utils.CrudAction crudAction)
        {
        }
        public static async Task PreInsertQueueBuilder(VehicleLicenseFeeAttachmentType Target, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Sends to a fixed address regardless of record, with the current user in copy and the
        /// action name written into the text, such as "Create".
        /// </summary>
        public static async Task QA_PostUpdateQueueBuilder(VehicleLicenseFeeAttachmentType Target, MyCode.Utils.CrudAction crudAction, string QueueName, bool isWebJob)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailid = await CommonBusinessLogic.GetUserEmail();
            // The type name is HTML-encoded because the body is sent as HTML.
            await MyCode.Utils.SendMail("it.notification@fleet.example", emailid, "", "", ("Type : " + HttpUtility.HtmlEncode(Target.VehicleLicenseFeeAttachmentTypeName) + " has been " + crudAction.ToString() + " in " + clientName), " :: " + clientName.ToUpper() + " :: Vehicle License Fee Attachment Type", true, "");
            return;
        }
        public static async Task PreInsertQueueBuilder(VehicleLicenseFeePayments Target, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Same flow as the fee overload, but the opening line depends on the action.
        /// </summary>
        public static async Task QA_PostUpdateQueueBuilder(VehicleLicenseFeePayments Target, MyCode.Utils.CrudAction crudAction, string QueueName, bool isWebJob)
        {
            string Client = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(Target._TableName, Target.EntryID, EmailAddress, SmsAddress);
            if (EmailAddress != "")
            {
                string EmailBody = "<p>Dear Concern,</p>";
                // For Create, Edit or Delete, the action sentence replaces the greeting instead of
                // following it; any other action keeps only the greeting.
                if (crudAction == MyCode.Utils.CrudAction.Create) EmailBody = "<p>Following fee payment for vehicle license has been created:</p>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) EmailBody = "<p>Following fee payment for vehicle license has been updated:</p>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) EmailBody = "<p>Following fee payment for vehicle license has been deleted:</p>";
                EmailBody += "<p><b>Entry No</b>: " + Target.EntryID.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Create) EmailBody += "<p><b>Created By</b>: " + Target.CreatedBy.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) EmailBody += "<p><b>Updated By</b>: " + Target.UpdatedBy.ToString() + "</p>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) EmailBody += "<p><b>Deleted By</b>: " + Target.UpdatedBy.ToString() + "</p>";
                EmailBody += "<p><b>Vehicle</b>: " + Target.VehicleFK.ToString() + "</p>";
                EmailBody += "<p><b>License Type</b>: " + Target.LicenseTypeFK.ToString() + "</p>";
                EmailBody += "<p><b>License Fee</b>: " + Target.LicenseFee.ToString() + "</p>";
                EmailBody += "<p><b>System Date</b>: " + Target.SystemDate.ToString("dd-MMM-yy") + "</p>";
                if (Target.BillNumber != null) EmailBody += "<p><b>Bill Number</b>: " + HttpUtility.HtmlEncode(Target.BillNumber) + "</p>";
                if (Target.ChequeNumber != null) EmailBody += "<p><b>Cheque Number</b>: " + HttpUtility.HtmlEncode(Target.ChequeNumber) + "</p>";
                // The posting chart key is shown with N0 grouping, like the other optional keys.
                if (Target.PostingChartFK != null) EmailBody += "<p><b>Posting Chart</b>: " + Target.PostingChartFK.Value.ToString("N0") + "</p>";
                if (Target.SysRef != null) EmailBody += "<p><b>Remarks</b>: " + HttpUtility.HtmlEncode(Target.SysRef) + "</p>";
                string emailto = EmailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailto, cc, "", "", EmailBody, " :: " + Client.ToUpper() + " :: Registration", true, "");
                emailto = null;
                cc = null;
                EmailBody = null;
            }
            if (SmsAddress != "")
            {
                await MyCode.Utils.SendSMS(SmsAddress, Client + " :: Attachment has been inserted on trip sheet.", "", "3388", "", "");
            }
        }
    }
}
#pragma warning restore 1591
