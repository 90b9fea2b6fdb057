/*
 * Builds and sends a change notification for one corporate location record. It first looks up an
 * email address and an SMS number for the record's table name and EntryID. If an email address
 * comes back, it builds a text body from the record's fields, adds links to attachment files that
 * still exist under the site's CorporateAttachments folder, and mails the body to that address and
 * to the one from CommonBusinessLogic.GetUserEmail. The SMS step runs afterwards and does not
 * depend on the email step, so a record with only an SMS number still gets a text. The attachment
 * links are built from the current HTTP request, so the method needs a live HttpContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// action only decides which audit line appears. Create shows CreatedBy, while Edit and
        /// Delete both show UpdatedBy under the label "Updated By". Any other value shows neither
        /// line.
        /// </summary>
        public static async Task BegForCorporateLocationNotifications(
            CorporateLocation corporateLocation,
            MyCode.Utils.CrudAction action
        )
        {
            // clientName is used in the attachment folder path, in the mail subject (upper-cased)
            // and in the SMS text. A null value would throw at ToUpper once the email branch is
            // reached.
            var clientName = MyCode.Utils.GetClientName();
            // These empty starting values are passed to the lookup and then replaced by the tuple
            // it returns.
            var email = string.Empty;
            var sms = string.Empty;

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(
                corporateLocation._TableName,
                corporateLocation.EntryID,
                email,
                sms
            );
            // Only an exact string.Empty skips the body, attachment and mail section. A null
            // address is not equal to string.Empty, so it would still enter this branch.
            if (!(email == string.Empty))
            {
                // Each field line ends in a newline, so the body ends with one. Nullable and
                // null-able fields are left out entirely rather than printed blank. Text values
                // are HTML-encoded, while the attachment section adds raw anchor tags to the same
                // string. "#,0" prints whole numbers with group separators: a LandlordFK of 12345
                // becomes "12,345" with the current culture's separator. "yyyy-MMM-dd" prints the
                // year, the abbreviated month name and the day.
                var body =
                    $""
                    + $"Client ID: {corporateLocation.EntryID}{Environment.NewLine}"
                    + (
                        action == MyCode.Utils.CrudAction.Create
                            ? $"Created By: {System.Web.HttpUtility.HtmlEncode(corporateLocation.CreatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Edit
                            ? $"Updated By: {System.Web.HttpUtility.HtmlEncode(corporateLocation.UpdatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        action == MyCode.Utils.CrudAction.Delete
                            ? $"Updated By: {System.Web.HttpUtility.HtmlEncode(corporateLocation.UpdatedBy)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + $"Corporate FK: {corporateLocation.CorporateFK}{Environment.NewLine}"
                    + $"Address Location FK: {corporateLocation.AddressLocationFK}/{System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(corporateLocation.AddressLocationAddressLocationFK))}{Environment.NewLine}"
                    + $"Date Occupied: {corporateLocation.DateOccupied.ToString("yyyy-MMM-dd")}{Environment.NewLine}"
                    + (
                        corporateLocation.DateVacated.HasValue
                            ? $"Date Vacated: {corporateLocation.DateVacated.Value.ToString("yyyy-MMM-dd")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + $"Is Head Office: {corporateLocation.IsHeadOffice}{Environment.NewLine}"
                    + $"Is Regional Office: {corporateLocation.IsRegionalOffice}{Environment.NewLine}"
                    + $"Is Registered Office: {corporateLocation.IsRegisteredOffice}{Environment.NewLine}"
                    + (
                        corporateLocation.LandlordFK.HasValue
                            ? $"Landlord FK: {corporateLocation.LandlordFK.Value.ToString("#,0")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateLocation.LastInspectionFK.HasValue
                            ? $"Last Inspection FK: {corporateLocation.LastInspectionFK.Value.ToString("#,0")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateLocation.Notes != null
                            ? $"Notes: {System.Web.HttpUtility.HtmlEncode(corporateLocation.Notes)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateLocation.SysRef != null
                            ? $"System Ref: {System.Web.HttpUtility.HtmlEncode(corporateLocation.SysRef)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateLocation.LocationName != null
                            ? $"Location Name: {System.Web.HttpUtility.HtmlEncode(corporateLocation.LocationName)}{Environment.NewLine}"
                            : string.Empty
                    )
                    + $"Address Verified: {corporateLocation.AddressVerified}{Environment.NewLine}"
                    + (
                        corporateLocation.VerifiedBy.HasValue
                            ? $"Verified By: {corporateLocation.VerifiedBy.Value.ToString("#,0")}{Environment.NewLine}"
                            : string.Empty
                    )
                    + (
                        corporateLocation.AdjoiningStreets != null
                            ? $"Adjoining Streets: {System.Web.HttpUtility.HtmlEncode(corporateLocation.AdjoiningStreets)}{Environment.NewLine}"
                            : string.Empty
                    );
                // This first fetch only tests whether any attachment rows exist. The list is
                // fetched again inside the directory check before the loop.
                ICollection<CorporateLocationAttachment> correspondenceAttachments =
                    await corporateLocation.CorporateLocationAttachmentCorporateLocationFKs(
                        "Filename Ascending"
                    );
                if (correspondenceAttachments.Any())
                {
                    correspondenceAttachments = null;
                    // MapPath turns the virtual folder into a physical path. If attachment rows
                    // exist but this folder does not, no Attachments heading is written.
                    var baseDir = System.Web.HttpContext.Current.Server.MapPath(
                        $"~/CorporateAttachments/{clientName}/{corporateLocation.EntryID}"
                    );
                    if (System.IO.Directory.Exists(baseDir))
                    {
                        // The last field line already ends in a newline, so this prefix leaves a
                        // blank line before the heading.
                        body = body + $"{Environment.NewLine}Attachments:";
                        var root = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var baseUrl =
                            $"{System.Web.HttpContext.Current.Request.Url.Scheme}://{System.Web.HttpContext.Current.Request.Url.Authority}/";
                        var path = baseDir.Replace(root, baseUrl).Replace("\\", "/");
                        correspondenceAttachments = await corporateLocation.CorporateLocationAttachmentCorporateLocationFKs(
                            "Filename Ascending"
                        );
                        foreach (var item in correspondenceAttachments)
                        {
                            // Null rows and rows whose file is missing on disk are skipped without
                            // notice, so the link list can be shorter than the attachment rows.
                            if (item == null)
                                continue;
                            if (!System.IO.File.Exists(System.IO.Path.Combine(baseDir, item.Filename)))
                                continue;
                            // UrlEncode writes spaces as "+", and the Replace turns them into %20.
                            // A literal "+" in a name is already encoded as %2B, so only spaces
                            // change: "site plan.pdf" becomes "site%20plan.pdf".
                            var url =
                                $"{path}/{System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";
                            body = body + $"{Environment.NewLine}<a href=\"{url}\">{url}</a>";
                            url = null;
                        }
                        correspondenceAttachments = null;
                        root = null;
                        baseUrl = null;
                        path = null;
                    }
                    baseDir = null;
                }
                var userEmail = email;
                // The looked-up address is passed first and the GetUserEmail address second.
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(
                    userEmail,
                    adminEmail,
                    string.Empty,
                    string.Empty,
                    body,
                    $"{clientName.ToUpper()}: Corporate Location Notification",
                    true,
                    string.Empty,
                    new string[] { }
                );

                userEmail = null;
                adminEmail = null;
                body = null;
            }
            // This branch runs whether or not an email was sent. The SMS text carries only the
            // client name and a fixed label, with no record fields.
            if (sms != string.Empty)
            {
                await MyCode.Utils.SendSMS(
                    sms,
                    $"{clientName} : Corporate Location Notification",
                    string.Empty,
                    "320",
                    string.Empty,
                    string.Empty
                );
            }
        }
    }
}
