/*
 * Four static async methods on the partial BusinessLogic class send notifications after a vehicle
 * test, test fee, vehicles-involved or visitor record is created, edited or deleted. Each asks
 * Utils.GetEmailSmsAddress for an email and a phone for the record's table name and entry ID. A
 * non-empty email triggers an HTML mail body of the record's fields, with text values HTML-encoded
 * and, for three of the record kinds, links to attachment files found on disk. A non-empty phone
 * triggers a short fixed SMS. The two channels are checked separately, so a call may send both,
 * either or neither.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the vehicle test notification. The action argument only decides which
        /// audit line goes into the mail. Date fields are written directly, so here StartDate and
        /// ExpiryDate are always present.
        /// </summary>
        public static async Task SaveVehicleTest(VehicleTest item, Utils.CrudAction action)
        {
            // The client name is used three ways: in the attachment folder path, in the mail
            // subject, and in the SMS text.
            string clientname = Utils.GetClientName();
            // Both start empty because the empty string is what the checks below treat as "no
            // address". The lookup's returned tuple replaces both values.
            string receiver = "";
            string receiverphone = "";
            (receiver, receiverphone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, receiver, receiverphone);

            // Only a non-empty email address leads to a mail. The SMS further down is decided on
            // its own.
            if (receiver != "")
            {
                string msg = "Case Entry No: " + item.EntryID.ToString() + "<br>";
                // At most one of these three lines matches. Create reads CreatedBy, while Edit and
                // Delete read UpdatedBy. Any other action value adds no audit line.
                if (action == Utils.CrudAction.Create) msg = msg + "Created By: " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + "Edited By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + "Deleted By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                msg = msg + "Vehicle FK: " + item.VehicleFK.ToString() + "<br>";

                // The pattern gives a day, an abbreviated month name, a four-digit year and a
                // 12-hour time with AM/PM.
                msg = msg + "Start Date: " + item.StartDate.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";
                msg = msg + "Expiry Date: " + item.ExpiryDate.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";

                if (item.TestNumber != null) msg = msg + "Test Number: " + HttpUtility.HtmlEncode(item.TestNumber) + "<br>";

                // The custom "#,#" format adds group separators, so 1234 becomes "1,234". A value
                // of 0 formats as an empty string, so the label is then followed by nothing.
                if (item.IssuedBy.HasValue) msg = msg + "Issued By: " + item.IssuedBy.Value.ToString("#,#") + "<br>";

                if (item.BillDetailsFK.HasValue) msg = msg + "Bill Details FK: " + item.BillDetailsFK.Value.ToString("#,#") + "<br>";
                if (item.SysRef != null) msg = msg + "S.Ref: " + HttpUtility.HtmlEncode(item.SysRef) + "<br>";

                // This fetch only tests whether any attachment rows exist. The list is fetched
                // again further down for the loop.
                var attachments = await item.VehicleTestAttachmentVehicleTestFKs("");
                if (attachments.Any())
                {
                    attachments = null;
                    // Files are looked up in a physical folder under the site root named after the
                    // client, then the entry ID. This reads HttpContext.Current, so it needs a
                    // live request.
                    string uploadFolder = HttpContext.Current.Server.MapPath("~/" + clientname + "/" + item.EntryID.ToString());
                    if (Directory.Exists(uploadFolder))
                    {
                        msg += "<b>Attachments</b>";
                        string serverPath = HttpContext.Current.Server.MapPath("~/");
                        string requestUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string appUrl = uploadFolder.Replace(serverPath, requestUrl).Replace(@"\", "/");

                        var attachmentsPath = await item.VehicleTestAttachmentVehicleTestFKs("");
                        foreach (var attachment in attachmentsPath)
                        {
                            // Rows that are null, or whose file is not in the folder, are skipped.
                            // The mail then only links to files that exist at send time.
                            if (attachment == null || !File.Exists(Path.Combine(uploadFolder, attachment.Filename))) continue;
                            // UrlEncode turns spaces into '+', which would not decode back to a
                            // space in a URL path. Replacing it gives "my%20file.pdf" for "my
                            // file.pdf".
                            var url = appUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            msg += "<a href='" + url + "' target='_blank'>" + url + "</a> <br>";
                        }
                    }
                }

                var from = receiver;
                // The address found by the lookup is passed as the first SendMail argument. The
                // current user's email is passed as the second.
                var to = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the client name in upper case. Every record kind in this
                // class uses this same subject.
                await Utils.SendMail(from, to, "", "", msg, "ERP - " + clientname.ToUpper() + " - DETAILS", true);
            }

            if (receiverphone != "")
            {
                // The SMS holds no record fields, only the lower-case client name and a fixed
                // label.
                var msg = "ERP - " + clientname + " -[sent via API] *Vehicle Test Details?*";
                await Utils.SendSMS(receiverphone, msg);
            }
        }

        /// <summary>
        /// Sends the test fee notification in the same way, but with no attachment section. The
        /// optional fields (currency, expiry, posting chart, reference) appear only when they have
        /// a value.
        /// </summary>
        public static async Task SaveVehicleTestFee(VehicleTestFee item, Utils.CrudAction action, string note, bool flag)
        {
            string clientname = Utils.GetClientName();
            string receiver = "";
            string receiverphone = "";
            (receiver, receiverphone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, receiver, receiverphone);

            if (receiver != "")
            {
                string msg = "Case Entry No: " + item.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) msg = msg + "Created By: " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + "Edited By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + "Deleted By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                msg = msg + "Vehicle Class FK: " + item.VehicleClassFK.ToString() + "<br>";
                msg = msg + "Test Fee: " + item.TestFee.ToString() + "<br>";
                // The currency name comes from the CurrencyCurrencyFK object, so that object must
                // be loaded whenever CurrencyFK has a value. Otherwise reading CurrencyName
                // throws. The key and name are joined with a slash, as in "3/Dollar".
                if (item.CurrencyFK.HasValue) msg = msg + "Currency FK: " + item.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(item.CurrencyCurrencyFK.CurrencyName) + "<br>";
                msg = msg + "Fee Frequency FK: " + item.FeeFrequencyFK.ToString() + "<br>";
                msg = msg + "Start Date: " + item.StartDate.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";
                // ExpiryDate is nullable here, unlike in the vehicle test, so the line is left out
                // when it is not set.
                if (item.ExpiryDate.HasValue) msg = msg + "Expiry Date: " + item.ExpiryDate.Value.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";

                // Like the other "#,#" fields, a value of 0 prints as an empty string.
                if (item.PostingChartFK.HasValue) msg = msg + "Posting Chart FK: " + item.PostingChartFK.Value.ToString("#,#") + "<br>";
                if (item.SysRef != null) msg = msg + "S.Ref: " + HttpUtility.HtmlEncode(item.SysRef) + "<br>";

                var from = receiver;
                var to = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(from, to, "", "", msg, "ERP - " + clientname.ToUpper() + " - DETAILS", true);
            }

            if (receiverphone != "")
            {
                // The SMS uses the lower-case client name, the same as the vehicle test message.
                var msg = "ERP - " + clientname + " -[sent via API] *Test Fee Details?*";
                await Utils.SendSMS(receiverphone, msg);
            }
        }

        /// <summary>
        /// Sends the vehicles-involved notification. It lists the crime report and vehicle keys,
        /// optional notes and reference, then attachment links. The steps follow the same order as
        /// the vehicle test method.
        /// </summary>
        public static async Task SaveVehiclesInvolved(VehiclesInvolved item, Utils.CrudAction action, string note, bool flag)
        {
            string clientname = Utils.GetClientName();
            string receiver = "";
            string receiverphone = "";
            (receiver, receiverphone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, receiver, receiverphone);

            if (receiver != "")
            {
                string msg = "Case Entry No: " + item.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) msg = msg + "Created By: " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + "Edited By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + "Deleted By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                msg = msg + "Crime Reporting FK: " + item.CrimeReportingFK.ToString() + "<br>";
                msg = msg + "Vehicle FK: " + item.VehicleFK.ToString() + "<br>";

                if (item.Notes != null) msg = msg + "Notes: " + HttpUtility.HtmlEncode(item.Notes) + "<br>";
                if (item.SysRef != null) msg = msg + "S.Ref: " + HttpUtility.HtmlEncode(item.SysRef) + "<br>";

                // This is only an existence check. The attachment list is loaded again below for
                // building the links.
                var attachments = await item.VehiclesInvolvedAttachmentVehiclesInvolvedFKs("");
                if (attachments.Any())
                {
                    attachments = null;
                    // This uses the same client/entry-ID folder layout as vehicle tests. Entries
                    // from both kinds that share an ID would point at the same folder.
                    string uploadFolder = HttpContext.Current.Server.MapPath("~/" + clientname + "/" + item.EntryID.ToString());
                    if (Directory.Exists(uploadFolder))
                    {
                        msg += "<b>Attachments</b>";
                        string serverPath = HttpContext.Current.Server.MapPath("~/");
                        string requestUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string appUrl = uploadFolder.Replace(serverPath, requestUrl).Replace(@"\", "/");

                        var attachmentsPath = await item.VehiclesInvolvedAttachmentVehiclesInvolvedFKs("");
                        foreach (var attachment in attachmentsPath)
                        {
                            // Only files that are present on disk get a link.
                            if (attachment == null || !File.Exists(Path.Combine(uploadFolder, attachment.Filename))) continue;
                            var url = appUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            msg += "<a href='" + url + "' target='_blank'>" + url + "</a> <br>";
                        }
                    }
                }

                var from = receiver;
                var to = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(from, to, "", "", msg, "ERP - " + clientname.ToUpper() + " - DETAILS", true);
            }

            if (receiverphone != "")
            {
                // The SMS carries only the client name and a fixed label, with no record fields.
                var msg = "ERP - " + clientname + " -[sent via API] *Vehicles Involved Details?*";
                await Utils.SendSMS(receiverphone, msg);
            }
        }

        /// <summary>
        /// Sends the visitor notification. It covers personal details, optional identity and
        /// contact fields, and links to the visitor's attachments.
        /// </summary>
        public static async Task SaveVisitor(Visitor item,Utils.CrudAction action, string note, bool flag)
        {
            string clientname = Utils.GetClientName();
            string receiver = "";
            string receiverphone = "";
            (receiver, receiverphone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, receiver, receiverphone);

            if (receiver != "")
            {
                string msg = "Case Entry No: " + item.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) msg = msg + "Created By: " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + "Edited By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + "Deleted By: " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                // FirstName, Surname and Gender are encoded with no null check. MiddleName,
                // PassportNo, ContactNo and Address are added only when they are not null.
                msg = msg + "FirstName: " + HttpUtility.HtmlEncode(item.FirstName) + "<br>";
                if (item.MiddleName != null) msg = msg + "MiddleName: " + HttpUtility.HtmlEncode(item.MiddleName) + "<br>";
                msg = msg + "Surname: " + HttpUtility.HtmlEncode(item.Surname) + "<br>";
                // The birth date uses the same pattern as the other dates, so it also shows a time
                // of day.
                msg = msg + "DateOfBirth: " + item.DateOfBirth.ToString("dd-MMM-yyyy hh:mm tt") + "<br>";
                msg = msg + "Gender: " + HttpUtility.HtmlEncode(item.Gender) + "<br>";
                // The nationality key uses "#,#", so 0 shows blank and 1234 shows "1,234".
                if (item.NationalityFK.HasValue) msg = msg + "NationalityFK: " + item.NationalityFK.Value.ToString("#,#") + "<br>";
                if (item.PassportNo != null) msg = msg + "PassportNo: " + HttpUtility.HtmlEncode(item.PassportNo) + "<br>";
                if (item.ContactNo != null) msg = msg + "ContactNo: " + HttpUtility.HtmlEncode(item.ContactNo) + "<br>";
                if (item.Address != null) msg = msg + "Address: " + HttpUtility.HtmlEncode(item.Address) + "<br>";
                if (item.BillDetailsFK.HasValue) msg = msg + "BillDetailsFK: " + item.BillDetailsFK.Value.ToString("#,#") + "<br>";
                if (item.SysRef != null) msg = msg + "S.Ref: " + HttpUtility.HtmlEncode(item.SysRef) + "<br>";

                var attachments = await item.VisitorAttachmentVisitorFKs("");
                if (attachments.Any())
                {
                    attachments = null;
                    // Unlike the other two record kinds with attachments, visitor files sit in a
                    // Documents subfolder: client/Documents/entryID. The link URL derived below
                    // therefore includes that segment as well.
                    string uploadFolder = HttpContext.Current.Server.MapPath("~/"+clientname+@"/Documents/" + item.EntryID.ToString());
                    if (Directory.Exists(uploadFolder))
                    {
                        msg += "<b>Attachments</b>";
                        string serverPath = HttpContext.Current.Server.MapPath("~/");
                        string requestUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string appUrl = uploadFolder.Replace(serverPath, requestUrl).Replace(@"\", "/");

                        var attachmentsPath = await item.VisitorAttachmentVisitorFKs("");
                        foreach (var attachment in attachmentsPath)
                        {
                            if (attachment == null || !File.Exists(Path.Combine(uploadFolder, attachment.Filename))) continue;
                            var url = appUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            msg += "<a href='" + url + "' target='_blank'>" + url + "</a> <br>";
                        }
                    }
                }

                var from = receiver;
                var to = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(from, to, "", "", msg, "ERP - " + clientname.ToUpper() + " - DETAILS", true);
            }

            if (receiverphone != "")
            {
                // Only this SMS puts the client name in upper case. The other three methods send
                // it as returned by Utils.GetClientName.
                var msg = "ERP - " + clientname.ToUpper() + " -[sent via API] *Visitor Details?*";
                await Utils.SendSMS(receiverphone, msg);
            }
        }
    }
}
