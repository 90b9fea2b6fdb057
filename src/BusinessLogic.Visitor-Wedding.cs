/*
 * Sends email and SMS notifications for four kinds of record: visitor entries, waste billing
 * rates, waste charges and weddings. Every method follows the same path. It looks up recipients
 * with Utils.GetEmailSmsAddress, using the record's table name and EntryID. If an email list comes
 * back, it builds an HTML table body with the _htmlTable helpers and mails it under a subject made
 * of the shared prefix, the upper-cased client name and a section label. It then sends a fixed SMS
 * text if phone numbers come back. The visitor and wedding methods also list attachment links,
 * which read HttpContext.Current and so need a live HTTP request.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using ErpWeb.Services.Models;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.UI.WebControls;
using static System.Net.Mime.MediaTypeNames;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Purpose Of Visit

        /// <summary>
        /// Builds the visitor notification. Optional fields such as NFC card, user device,
        /// location, exit time, purpose, gate pass and mobiles each get a row only when they hold a
        /// value, so the table holds only what was recorded.
        /// </summary>
        public async Task Notification_Visitor(Visitor db, CrudAction crudAction = CrudAction.Create)
        {
            string clientName = Utils.GetClientName();
            // Both strings start empty and are handed to GetEmailSmsAddress, which returns the
            // pair to use; an empty string afterwards means that channel is skipped, so email and
            // SMS go out independently.
            string emails = "";
            string contactNos = "";

            (emails, contactNos) = await Utils.GetEmailSmsAddress(db._TableName, db.EntryID, emails, contactNos);

            if (emails != "")
            {
                string body_Logs = "";

                body_Logs = _htmlTable.Open() + _htmlTable.HeaderRow.Open();
                body_Logs += Utils.HeaderCell("General", _htmlTable.cnst_fontSize_header, true, true);
                body_Logs += _htmlTable.HeaderRow.Close() + _htmlTable.Row.Open();

                body_Logs += _htmlTable.DataCell("Entry Id", db.EntryID.ToString());

                // Only one of the three user rows is added. A Delete reports UpdatedBy under the
                // "Deleted By" label, and any other CrudAction value adds no user row at all.
                if (crudAction == CrudAction.Create)
                    body_Logs += _htmlTable.DataCell("Created By", db.CreatedBy.ToString());
                else if (crudAction == CrudAction.Edit)
                    body_Logs += _htmlTable.DataCell("Updated By", db.UpdatedBy.ToString());
                else if (crudAction == CrudAction.Delete)
                    body_Logs += _htmlTable.DataCell("Deleted By", db.UpdatedBy.ToString());

                body_Logs += _htmlTable.DataCell("Tag No", db.TagId);

                body_Logs += _htmlTable.DataCell("Device Id", db.DeviceID);

                // The "00000000" format left-pads to eight digits, so id 42 appears as "00000042";
                // ids with more than eight digits are printed in full.
                if (db.NfcCardFK.HasValue) body_Logs += _htmlTable.DataCell("NFC Card Id", db.NfcCardFK.Value.ToString("00000000"));
                if (db.UserDeviceFK.HasValue) body_Logs += _htmlTable.DataCell("User Device Id", db.UserDeviceFK.Value.ToString("00000000"));

                if (db.GoogleStreetName != null) body_Logs += _htmlTable.DataCell("Google Street Name", db.GoogleStreetName);
                if (db.Lat.HasValue) body_Logs += _htmlTable.DataCell("Lat", db.Lat.Value.ToString());
                if (db.Lng.HasValue) body_Logs += _htmlTable.DataCell("Lng", db.Lng.Value.ToString());

                // EntryTime is always shown, while ExitTime appears only once it has a value; both
                // use the same default date format.
                body_Logs += _htmlTable.DataCell("Entry Time", db.EntryTime.ToString(_Formats.ErpWeb_DefaultDateFormat_1));
                if (db.ExitTime.HasValue) body_Logs += _htmlTable.DataCell("Exit Time", db.ExitTime.Value.ToString(_Formats.ErpWeb_DefaultDateFormat_1));
                if (db.Purpose != null) body_Logs += _htmlTable.DataCell("Purpose", db.Purpose);
                if (db.GatePassID != null) body_Logs += _htmlTable.DataCell("Gate Pass Id", db.GatePassID);
                if (db.HostMobile != null) body_Logs += _htmlTable.DataCell("Host Mobile", db.HostMobile);

                if (db.VisitorMobile != null) body_Logs += _htmlTable.DataCell("Visitor Mobile", db.VisitorMobile);
                body_Logs += _htmlTable.DataCell("Is Approved", db.IsApproved.ToString());
                if (db.SysRef != null) body_Logs += _htmlTable.DataCell("SysRef", db.SysRef);

                // This first query only decides whether an attachment section is wanted; the loop
                // below fetches the active attachment list again before writing links.
                var attachments = await db.VisitorAttachmentVisitorFKs(Constant.cnst_Status_Active);

                if (attachments.Any())
                {
                    attachments = null;
                    // Attachments are looked up in a per-client, per-entry folder under
                    // _Path.EntryAttachment, mapped to a physical path. If that folder does not
                    // exist, no attachment section is written even though attachment records
                    // exist.
                    string subFolder = _Path.EntryAttachment + clientName + "/" + db.EntryID;

                    string path = HttpContext.Current.Server.MapPath(subFolder);

                    if (Directory.Exists(path))
                    {
                        body_Logs += _htmlTable.Row.Row_Blank + _htmlTable.Row.Open() + _htmlTable.Cell.Open(2) + "<div style='border-top:1px solid #000; width:100%;' align='center'><u><p>Attachments</p></u></div>" + _htmlTable.Cell.Close();
                        body_Logs += _htmlTable.Row.Close();

                        // Turns the physical folder into a public URL. The physical root of
                        // Config_URI is replaced with the request's scheme, separator, authority
                        // and a slash, and backslashes become forward slashes. The result is a web
                        // path only when the attachment folder lies under that mapped root;
                        // otherwise the Replace finds no match and only the slash conversion
                        // applies.
                        string url_httpHost_localhost = HttpContext.Current.Server.MapPath(_Path.Config_URI);
                        string url_httpHost = HttpContext.Current.Request.Url.Scheme + _String.Schema + HttpContext.Current.Request.Url.Authority + _String.Slash;
                        string attachmentBaseURL = path.Replace(url_httpHost_localhost, url_httpHost).Replace(_String.BackSlash, _String.Slash);

                        foreach (var att in await db.VisitorAttachmentVisitorFKs(Constant.cnst_Status_Active))
                        {
                            // Null records and records whose file is no longer on disk are
                            // skipped, so a link is written only for files that actually exist in
                            // the folder.
                            if (att == null || !System.IO.File.Exists(System.IO.Path.Combine(path, att.Filename)))
                                continue;

                            // Uri.EscapeDataString percent-encodes the filename, so "a b.pdf"
                            // becomes "a%20b.pdf" and reserved characters cannot break the href.
                            string attReferURL = attachmentBaseURL + _String.Slash + Uri.EscapeDataString(att.Filename).Replace(_String.Space, _String.Plus);
                            body_Logs += _htmlTable.Cell.Open(2) + "<div align='center'><a href='" + attReferURL + "'><font color='red'><u>" + attReferURL + "</u></font></a></div>" + _htmlTable.Cell.Close();

                            attReferURL = null;
                        }
                    }
                    path = null;
                }

                // The mail is sent from the current user's address as returned by
                // CommonBusinessLogic.GetUserEmail.
                string emailSender_UserName = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emails, emailSender_UserName, "", "", body_Logs,
                                     _Variable.cnst_Subject_Prefix_ErpWeb_Bpp + " - " + clientName.ToUpper() +
                                     " - Visitor", true, "");

                body_Logs = null;
            }

            // The SMS carries only a fixed text with the client name, not the record details. It
            // is sent whether or not an email went out.
            if (contactNos != "")
            {
                await Utils.SendSMS(contactNos, "Ixvetix Smart Gate: " + clientName + " - Visitor Management System", "",
                                    _Variable.cnst_PassKey_SMS_Default, "", "");
            }
        }
        #endregion "Purpose Of Visit"

        #region WasteBillingRates

        /// <summary>
        /// Builds the waste billing rate notification from the same general-table layout as the
        /// visitor method, but with rate fields and no attachment section.
        /// </summary>
        public async Task Notification_WasteBillingRate(WasteBillingRate db, CrudAction crudAction = CrudAction.Create, string note = "", bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emails = "";
            string contactNos = "";

            (emails, contactNos) = await Utils.GetEmailSmsAddress(db._TableName, db.EntryID, emails, contactNos);

            if (emails != "")
            {
                string body_Logs = "";

                body_Logs = _htmlTable.Open() + _htmlTable.HeaderRow.Open();
                body_Logs += Utils.HeaderCell("General", _htmlTable.cnst_fontSize_header, true, true);
                body_Logs += _htmlTable.HeaderRow.Close() + _htmlTable.Row.Open();
                body_Logs += _htmlTable.DataCell("Entry Id", db.EntryID.ToString());

                if (crudAction == CrudAction.Create)
                    body_Logs += _htmlTable.DataCell("Created By", db.CreatedBy.ToString());
                else if (crudAction == CrudAction.Edit)
                    body_Logs += _htmlTable.DataCell("Updated By", db.UpdatedBy.ToString());
                else if (crudAction == CrudAction.Delete)
                    body_Logs += _htmlTable.DataCell("Deleted By", db.UpdatedBy.ToString());

                // AddressStreetFk and PropertyUsageFK are printed as bare ids. MaximumOccupants,
                // by contrast, is zero-padded to eight digits, so 5 becomes "00000005".
                body_Logs += _htmlTable.DataCell("Address Id", db.AddressStreetFk.ToString());
                body_Logs += _htmlTable.DataCell("Property Id", db.PropertyUsageFK.ToString());
                if (db.MaximumOccupants.HasValue) body_Logs += _htmlTable.DataCell("Maximum Occupants", db.MaximumOccupants.Value.ToString("00000000"));
                body_Logs += _htmlTable.DataCell("Bill Rate", db.BillRate.ToString());
                // StartDate is always shown and EndDate only when set; both use the same custom
                // day-month-year format.
                body_Logs += _htmlTable.DataCell("Start Date", db.StartDate.ToString(_Formats.TC_Date_Custom_D_MMM_YYYY));
                if (db.EndDate.HasValue) body_Logs += _htmlTable.DataCell("End Date", db.EndDate.Value.ToString(_Formats.TC_Date_Custom_D_MMM_YYYY));
                // Joins the frequency id and its name with a slash, reading the name through the
                // FrequencyFrequencyFK navigation. That related object must therefore be non-null
                // whenever FrequencyFK has a value, or reading FrequencyName throws.
                if (db.FrequencyFK.HasValue) body_Logs += _htmlTable.DataCell("Frequency", db.FrequencyFK + "/" + db.FrequencyFrequencyFK.FrequencyName);
                if (db.SysRef != null) body_Logs += _htmlTable.DataCell("SysRef", db.SysRef);

                string emailSender_UserName = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emails, emailSender_UserName, "", "", body_Logs,
                                     _Variable.cnst_Subject_Prefix_ErpWeb_Bpp + " - " + clientName.ToUpper() +
                                     " - Waste Billing Rate", true, "");

                body_Logs = null;
            }

            if (contactNos != "")
            {
                // The SMS text puts "Waste Billing rate" before the client name, which sets it
                // apart from the visitor and waste charge messages.
                await Utils.SendSMS(contactNos, "Ixvetix Smart Gate: Waste Billing rate - " + clientName + " - Visitor Management System", "",
                                    _Variable.cnst_PassKey_SMS_Default, "", "");
            }
        }
        #endregion "WasteBillingRates"

        #region WasteCharges

        /// <summary>
        /// Builds the waste charge notification with address, occupant and property, the billing
        /// period, the amount due with its due date, and an optional bill details id. Like the
        /// billing rate method, it has no attachment section.
        /// </summary>
        public async Task Notification_WasteCharges(WasteCharge db, CrudAction crudAction = CrudAction.Create, string note = "", bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emails = "";
            string contactNos = "";

            (emails, contactNos) = await Utils.GetEmailSmsAddress(db._TableName, db.EntryID, emails, contactNos);

            if (emails != "")
            {
                string body_Logs = "";

                body_Logs = _htmlTable.Open() + _htmlTable.HeaderRow.Open();
                body_Logs += Utils.HeaderCell("General", _htmlTable.cnst_fontSize_header, true, true);
                body_Logs += _htmlTable.HeaderRow.Close() + _htmlTable.Row.Open();
                body_Logs += _htmlTable.DataCell("Entry Id", db.EntryID.ToString());

                if (crudAction == CrudAction.Create)
                    body_Logs += _htmlTable.DataCell("Created By", db.CreatedBy.ToString());
                else if (crudAction == CrudAction.Edit)
                    body_Logs += _htmlTable.DataCell("Updated By", db.UpdatedBy.ToString());
                else if (crudAction == CrudAction.Delete)
                    body_Logs += _htmlTable.DataCell("Deleted By", db.UpdatedBy.ToString());

                // The address row joins the raw AddressLocationFK and the text that
                // CommonBusinessLogic.GetAddressLocation derives from the related location record,
                // separated by a slash.
                body_Logs += _htmlTable.DataCell("Address Id", db.AddressLocationFK + "/" + CommonBusinessLogic.GetAddressLocation(db.AddressLocationAddressLocationFK));
                body_Logs += _htmlTable.DataCell("Occupant Id", db.OccupantFK.ToString());
                body_Logs += _htmlTable.DataCell("Property Id", db.PropertyUsageFK.ToString());
                // ActualOccupants, like BillDetailsFK below, is zero-padded to eight digits and
                // left out when null.
                if (db.ActualOccupants.HasValue) body_Logs += _htmlTable.DataCell("Actual Occupants", db.ActualOccupants.Value.ToString("00000000"));

                // StartDate and DueDate are always shown and EndDate only when set, all in the
                // same custom date format.
                body_Logs += _htmlTable.DataCell("Start Date", db.StartDate.ToString(_Formats.TC_Date_Custom_D_MMM_YYYY));
                if (db.EndDate.HasValue) body_Logs += _htmlTable.DataCell("End Date", db.EndDate.Value.ToString(_Formats.TC_Date_Custom_D_MMM_YYYY));
                // AmountDue is shown with its fractional part, so 12.5 is shown as "12.5".
                body_Logs += _htmlTable.DataCell("Amount Due", db.AmountDue.ToString());
                body_Logs += _htmlTable.DataCell("Due Date", db.DueDate.ToString(_Formats.TC_Date_Custom_D_MMM_YYYY));
                if (db.BillDetailsFK.HasValue) body_Logs += _htmlTable.DataCell("Bill Details Id", db.BillDetailsFK.Value.ToString("00000000"));
                if (db.SysRef != null) body_Logs += _htmlTable.DataCell("SysRef", db.SysRef);

                string emailSender_UserName = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emails, emailSender_UserName, "", "", body_Logs,
                                     _Variable.cnst_Subject_Prefix_ErpWeb_Bpp + " - " + clientName.ToUpper() +
                                     " - Waste Charges", true, "");

                body_Logs = null;
            }

            if (contactNos != "")
            {
                await Utils.SendSMS(contactNos, "Ixvetix Smart Gate: Waste Charge - " + clientName + " - Visitor Management System", "",
                                    _Variable.cnst_PassKey_SMS_Default, "", "");
            }
        }
        #endregion "WasteCharges"

        #region Wedding

        /// <summary>
        /// Builds the wedding notification. Unlike the other methods, it opens with a Log Date Time
        /// row and closes the general rows before starting a separate attachments table.
        /// </summary>
        public async Task Notification_Wedding(Wedding db, CrudAction crudAction = CrudAction.Create, string note = "", bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emails = "";
            string contactNos = "";

            (emails, contactNos) = await Utils.GetEmailSmsAddress(db._TableName, db.EntryID, emails, contactNos);

            if (emails != "")
            {
                string body_Logs = "";

                body_Logs = _htmlTable.Open() + _htmlTable.HeaderRow.Open();
                body_Logs += Utils.HeaderCell("General", _htmlTable.cnst_fontSize_header, true, true);
                body_Logs += _htmlTable.HeaderRow.Close() + _htmlTable.Row.Open();
                // The log time comes from UpdatedDate for every action, Create included, formatted
                // by Utils.DateTime_ReadableFormat.
                body_Logs += _htmlTable.DataCell("Log Date Time", Utils.DateTime_ReadableFormat(db.UpdatedDate, 3, false));
                body_Logs += _htmlTable.DataCell("Entry Id", db.EntryID.ToString());

                if (crudAction == CrudAction.Create)
                    body_Logs += _htmlTable.DataCell("Created By", db.CreatedBy.ToString());
                else if (crudAction == CrudAction.Edit)
                    body_Logs += _htmlTable.DataCell("Updated By", db.UpdatedBy.ToString());
                else if (crudAction == CrudAction.Delete)
                    body_Logs += _htmlTable.DataCell("Deleted By", db.UpdatedBy.ToString());

                if (db.LaNooNooRef != null) body_Logs += _htmlTable.DataCell("Letter Ref", db.LaNooNooRef);

                // ApprovalDate controls two rows: the date here and Remarks further down. Remarks
                // therefore stay hidden until an approval date exists.
                if (db.ApprovalDate.HasValue) body_Logs += _htmlTable.DataCell("Approval Date", Utils.DateTime_ReadableFormat(db.ApprovalDate.Value, 7));

                // Each of these three rows shows a URL string built from Config_URI, the client
                // logo route and the stored key, as plain cell text rather than an anchor. A row
                // is added only when its key is non-null.
                if (db.WeddingApprovalFK != null) body_Logs += _htmlTable.DataCell("Approval Requested By", _Path.Config_URI +
                                                                                           _ClientLogo.Views_Shared_ClientLogo_Get + db.WeddingApprovalFK);

                if (db.WeddingReceivedFk != null) body_Logs += _htmlTable.DataCell("Received From", _Path.Config_URI +
                                                                                           _ClientLogo.Views_Shared_ClientLogo_Get + db.WeddingReceivedFk);

                if (db.WeddingSignatureFk != null) body_Logs += _htmlTable.DataCell("Authorised Signature", _Path.Config_URI +
                                                                                           _ClientLogo.Views_Shared_ClientLogo_Get + db.WeddingSignatureFk);

                if (db.ApprovalDate.HasValue) body_Logs += _htmlTable.DataCell("Remarks", db.Remarks);
                // The general rows end here, followed by a blank spacer row before the attachment
                // table.
                body_Logs += _htmlTable.Row.Close();
                body_Logs += _htmlTable.Row.Row_Blank;

                var attachments = await db.WeddingAttachmentWeddingFKs(Constant.cnst_Status_Active);

                // Opens a second HTML table with its own Attachments header. It is closed after
                // the link loop only when the attachment folder exists.
                if (attachments.Any())
                {
                    body_Logs += _htmlTable.Open() + _htmlTable.HeaderRow.Open();
                    body_Logs += Utils.HeaderCell("Attachments", _htmlTable.cnst_fontSize_header, true, true);
                    body_Logs += _htmlTable.HeaderRow.Close();

                    body_Logs += _htmlTable.Row.Open();

                    attachments = null;
                    // Uses the same per-client, per-entry folder layout and physical-to-URL
                    // mapping as the visitor method.
                    string subFolder = _Path.EntryAttachment + clientName + "/" + db.EntryID;

                    string path = HttpContext.Current.Server.MapPath(subFolder);

                    if (Directory.Exists(path))
                    {
                        string url_httpHost_localhost = HttpContext.Current.Server.MapPath(_Path.Config_URI);
                        string url_httpHost = HttpContext.Current.Request.Url.Scheme + _String.Schema + HttpContext.Current.Request.Url.Authority + _String.Slash;
                        string attachmentBaseURL = path.Replace(url_httpHost_localhost, url_httpHost).Replace(_String.BackSlash, _String.Slash);

                        foreach (var att in await db.WeddingAttachmentWeddingFKs(Constant.cnst_Status_Active))
                        {
                            // Null records and files missing from disk are skipped, as in the
                            // visitor method.
                            if (att == null || !System.IO.File.Exists(System.IO.Path.Combine(path, att.Filename)))
                                continue;

                            // HttpUtility.UrlEncode encodes a space as "+", so "my file.pdf"
                            // becomes "my+file.pdf". This differs from the visitor links, which
                            // use percent-encoding.
                            string attReferURL = attachmentBaseURL + _String.Slash + HttpUtility.UrlEncode(att.Filename).Replace(_String.Space, _String.Plus);
                            body_Logs += _htmlTable.Cell.Open(2) + "<a href='" + attReferURL + "'><font color='red'><u>" + attReferURL + "</u></font></a>" + _htmlTable.Cell.Close();
                            body_Logs += _htmlTable.Row.Close();

                            attReferURL = null;
                        }

                        body_Logs += _htmlTable.Close();
                    }
                    path = null;
                }

                string emailSender_UserName = await CommonBusinessLogic.GetUserEmail();

                // The subject label "Wedding" follows the shared prefix and the upper-cased client
                // name, matching the pattern of the other three methods.
                await Utils.SendMail(emails, emailSender_UserName, "", "", body_Logs,
                                     _Variable.cnst_Subject_Prefix_ErpWeb_Bpp + " - " + clientName.ToUpper() +
                                     " - Wedding", true, "");

                body_Logs = null;
            }

            if (contactNos != "")
            {
                // The SMS goes to the numbers found for this wedding entry and, as elsewhere,
                // carries no record details.
                await Utils.SendSMS(contactNos, "Ixvetix Smart Gate: Wedding - " + clientName + " - Visitor Management System", "",
                                    _Variable.cnst_PassKey_SMS_Default, "", "");
            }
        }
        #endregion "Wedding"

    }
}
