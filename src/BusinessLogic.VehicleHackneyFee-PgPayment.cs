/*
 * Four async notification senders on the partial BusinessLogic class, one per record type:
 * VehicleHackneyFee, VehicleImage, Customerq and PgPayment. Each one asks Utils.GetEmailSmsAddress
 * for an email and an SMS address, using the record's _TableName and EntryID. A non-empty email
 * address gets an HTML body built from the record's fields, and Utils.SendMail sends it with the
 * current user's address from CommonBusinessLogic.GetUserEmail as the second recipient argument. A
 * non-empty SMS address then gets a short text through Utils.SendSMS, independently of whether an
 * email went out. The xCrudAction argument decides which audit line, if any, the body carries.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a VehicleHackneyFee record. The email part and the SMS part are each
        /// skipped when their address comes back empty, so a call may send nothing at all.
        /// </summary>
        public async Task SendVehicleHackneyFeeNotification(
            VehicleHackneyFee P,
            string xMessage = "",
            Utils.CrudAction xCrudAction = Utils.CrudAction.Others)
        {
            // The client name goes into the email subject upper-cased and into the SMS text as
            // returned.
            string xClientName = Utils.GetClientName();

            // Both addresses start empty and are passed in, and the returned tuple replaces both.
            // An empty string afterwards means there is no recipient of that kind.
            var xSmsAddress = "";
            var xEmailAddress = "";
            (xEmailAddress, xSmsAddress) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, xEmailAddress, xSmsAddress);

            // The body, the recipient lookup and the mail send happen only when there is an email
            // address.
            if (xEmailAddress != "")
            {
                // The body is one concatenation of label/value lines. At most one of the Created,
                // Edited and Deleted audit lines appears, because xCrudAction holds a single
                // value, and Others adds none; for example, Edit adds only the UpdatedBy line.
                // String values are HTML-encoded. The currency line appears only when CurrencyFK
                // is non-null and also reads CurrencyName through CurrencyCurrencyFK. The
                // PostingChartFK and SysRef lines are omitted when those values are null.
                var message =
                       "" +
                      global::A.OTWB.B(3007338) +
                      global::A.OTWB.B(2951020) + P.EntryID + global::A.OTWB.B(1490130) +
                      ((xCrudAction == Utils.CrudAction.Create) ? (global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(P.CreatedBy) + global::A.OTWB.B(1490130)) : "") +
                      ((xCrudAction == Utils.CrudAction.Edit) ? (global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(P.UpdatedBy) + global::A.OTWB.B(1490130)) : "") +
                      ((xCrudAction == Utils.CrudAction.Delete) ? (global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(P.UpdatedBy) + global::A.OTWB.B(1490130)) : "") +
                      global::A.OTWB.B(3007490) + P.VehicleClassFK + global::A.OTWB.B(1490130) +
                      global::A.OTWB.B(3007521) + P.HackneyFee + global::A.OTWB.B(1490130) +
                      ((P.CurrencyFK == null) ? ""
                      : (global::A.OTWB.B(2961605) + HttpUtility.HtmlEncode(P.CurrencyFK) + global::A.OTWB.B(9524) + HttpUtility.HtmlEncode(P.CurrencyCurrencyFK.CurrencyName) + global::A.OTWB.B(1490130))) +
                      global::A.OTWB.B(3007548) + P.FeeFrequencyFK + global::A.OTWB.B(1490130) +
                      global::A.OTWB.B(2956435) + P.StartDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130) +
                      global::A.OTWB.B(3007579) + P.ExpiryDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130) +
                      ((P.PostingChartFK == null) ? ""
                      : (global::A.OTWB.B(2964917) + P.PostingChartFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130))) +
                      ((P.SysRef == null) ? "" : (global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(P.SysRef) + global::A.OTWB.B(1490130))) +
                      "";

                var sendto = xEmailAddress;

                // The current user's email is awaited before sending and passed as the second
                // recipient argument.
                var ccto = await CommonBusinessLogic.GetUserEmail();
                // The subject is built around the upper-cased client name, so a client name of
                // "acme" appears as "ACME".
                await Utils.SendMail(sendto, ccto,
                  "",
                  "",
                  message,
                  global::A.OTWB.B(1490557) + xClientName.ToUpper() + global::A.OTWB.B(3007606),
                  true, "");

                sendto = null;
                ccto = null;
                message = null;
            }

            // SMS sending does not depend on the email branch and runs even when no email was
            // sent.
            if (xSmsAddress != "")
            {
                // The SMS text embeds the client name without case change.
                await Utils.SendSMS(xSmsAddress, global::A.OTWB.B(3007643) + xClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a VehicleImage record, following the same lookup, email and SMS sequence
        /// as the hackney-fee sender.
        /// </summary>
        public async Task SendVehicleImageNotification(
            VehicleImage P,
            string xMessage = "",
            Utils.CrudAction xCrudAction = Utils.CrudAction.Others)
        {
            string xClientName = Utils.GetClientName();

            var xSmsAddress = "";
            var xEmailAddress = "";
            (xEmailAddress, xSmsAddress) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, xEmailAddress, xSmsAddress);

            if (xEmailAddress != "")
            {
                // CapturedBy, DateCaptured and Filename are always written. ProcessedBy,
                // DateProcessed, FileSize, MimeType, Notes, SysRef, GoogleStreetName, Lat and Lng
                // each add a line only when non-null, so a freshly captured image with no
                // processing data yields a shorter body.
                var message0 =
                       "" +
                      global::A.OTWB.B(3008182) +
                      global::A.OTWB.B(2951020) + P.EntryID + global::A.OTWB.B(1490130) +
                      ((xCrudAction == Utils.CrudAction.Create) ? (global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(P.CreatedBy) + global::A.OTWB.B(1490130)) : "") +
                      ((xCrudAction == Utils.CrudAction.Edit) ? (global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(P.UpdatedBy) + global::A.OTWB.B(1490130)) : "") +
                      ((xCrudAction == Utils.CrudAction.Delete) ? (global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(P.UpdatedBy) + global::A.OTWB.B(1490130)) : "") +
                      global::A.OTWB.B(3008322) + HttpUtility.HtmlEncode(P.CapturedBy) + global::A.OTWB.B(1490130) +
                      global::A.OTWB.B(3008349) + P.DateCaptured.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130) +
                      ((P.ProcessedBy == null) ? ""
                      : (global::A.OTWB.B(3008380) + P.ProcessedBy.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130))) +
                      ((P.DateProcessed == null) ? ""
                      : (global::A.OTWB.B(3008409) + P.DateProcessed.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130))) +
                      global::A.OTWB.B(3008442) + HttpUtility.HtmlEncode(P.Filename) + global::A.OTWB.B(1490130) +
                      ((P.FileSize == null) ? ""
                      : (global::A.OTWB.B(3008463) + P.FileSize.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130))) +
                      ((P.MimeType == null) ? "" : (global::A.OTWB.B(3008486) + HttpUtility.HtmlEncode(P.MimeType) + global::A.OTWB.B(1490130))) +
                      ((P.Notes == null) ? "" : (global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(P.Notes) + global::A.OTWB.B(1490130))) +
                      ((P.SysRef == null) ? "" : (global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(P.SysRef) + global::A.OTWB.B(1490130))) +
                      ((P.GoogleStreetName == null) ? "" : (global::A.OTWB.B(2977690) + HttpUtility.HtmlEncode(P.GoogleStreetName) + global::A.OTWB.B(1490130))) +
                      ((P.Lat == null) ? "" : (global::A.OTWB.B(2951787) + P.Lat.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130))) +
                      ((P.Lng == null) ? "" : (global::A.OTWB.B(2951798) + P.Lng.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130))) +
                      "";

                // The finished body is handed on under the name message, which the send call below
                // uses.
                var message = message0;

                var sendto = xEmailAddress;

                var ccto = await CommonBusinessLogic.GetUserEmail();
                // Same recipient and subject pattern as the other senders; only the subject's
                // trailing piece differs per entity.
                await Utils.SendMail(sendto, ccto,
                  "",
                  "",
                  message,
                  global::A.OTWB.B(1490557) + xClientName.ToUpper() + global::A.OTWB.B(3008509),
                  true, "");

                sendto = null;
                ccto = null;
                message = null;
            }

            if (xSmsAddress != "")
            {
                await Utils.SendSMS(xSmsAddress, global::A.OTWB.B(3008536) + xClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a Customerq record. Beyond the field lines, the email can list links to
        /// attachment files stored in a per-client, per-record folder on the server.
        /// </summary>
        public async Task SendCustomerqNotification(
            Customerq P,
            string xMessage = "",
            Utils.CrudAction xCrudAction = Utils.CrudAction.Others)
        {
            string xClientName = Utils.GetClientName();

            var xSmsAddress = "";
            var xEmailAddress = "";
            (xEmailAddress, xSmsAddress) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, xEmailAddress, xSmsAddress);

            if (xEmailAddress != "")
            {
                // CourierCustomerFK, DateRequestedFK and IsPriority are always written.
                // DateConfirmedFK, PaymentRef, the three start/end times, Notes and SysRef appear
                // only when non-null, and the times use a different format from DateConfirmedFK.
                var message =
                      "" +
                     global::A.OTWB.B(3011329) +
                     global::A.OTWB.B(2951020) + P.EntryID + global::A.OTWB.B(1490130) +
                     ((xCrudAction == Utils.CrudAction.Create) ? (global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(P.CreatedBy) + global::A.OTWB.B(1490130)) : "") +
                     ((xCrudAction == Utils.CrudAction.Edit) ? (global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(P.UpdatedBy) + global::A.OTWB.B(1490130)) : "") +
                     ((xCrudAction == Utils.CrudAction.Delete) ? (global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(P.UpdatedBy) + global::A.OTWB.B(1490130)) : "") +
                     global::A.OTWB.B(2970482) + P.CourierCustomerFK + global::A.OTWB.B(1490130) +
                     global::A.OTWB.B(2988496) + P.DateRequestedFK + global::A.OTWB.B(1490130) +
                     global::A.OTWB.B(3011461) + P.IsPriority + global::A.OTWB.B(1490130) +
                     ((P.DateConfirmedFK == null) ? ""
                     : (global::A.OTWB.B(2959328) + P.DateConfirmedFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130))) +
                     ((P.PaymentRef == null) ? ""
                     : (global::A.OTWB.B(2983254) + HttpUtility.HtmlEncode(P.PaymentRef) + global::A.OTWB.B(1490130))) +
                     ((P.EstimatedStartTime == null) ? ""
                     : (global::A.OTWB.B(3011484) + P.EstimatedStartTime.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130))) +
                     ((P.ActualStartTime == null) ? ""
                     : (global::A.OTWB.B(3011529) + P.ActualStartTime.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130))) +
                     ((P.ActualEndTime == null) ? ""
                     : (global::A.OTWB.B(3011568) + P.ActualEndTime.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130))) +
                     ((P.Notes == null) ? "" : (global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(P.Notes) + global::A.OTWB.B(1490130))) +
                     ((P.SysRef == null) ? "" : (global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(P.SysRef) + global::A.OTWB.B(1490130))) +
                     "";

                // CustomerqAttachments
                var Attachments0 = await P.CustomerqAttachmentCustomerqFKs(global::A.OTWB.B(2954852));
                // The attachment section is attempted only when at least one attachment record
                // exists. With none, the folder is never checked and no heading is added.
                if (Attachments0.Any())
                {
                    Attachments0 = null;

                    // The folder is resolved to a physical path from a base, the client name, a
                    // separator and the EntryID, so each record has its own directory.
                    var path = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3011603)
                       + xClientName + global::A.OTWB.B(9524) + P.EntryID.ToString());
                    // A missing folder means no heading and no links, even though attachment
                    // records exist.
                    if (Directory.Exists(path))
                    {
                        // The heading is appended once, before any link.
                        message = message + global::A.OTWB.B(2954964);

                        // Physical root of the site, used below to turn the record folder's
                        // physical path into a URL.
                        var serverPath = HttpContext.Current
                        .Server.MapPath(global::A.OTWB.B(2955067));
                        // The base URL is the current request's scheme and authority, followed by
                        // the same separator string that later joins the URL segments.
                        var baseUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // The physical root prefix is swapped for the base URL, and a second
                        // Replace converts one separator string into the one used in URLs. For
                        // example, a folder at serverPath plus a relative part becomes baseUrl
                        // plus that relative part.
                        var urlPath = path.Replace(serverPath, baseUrl)
                        .Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        // The attachment list is fetched again with the same argument as the
                        // earlier check.
                        var Attachments = await P.CustomerqAttachmentCustomerqFKs(global::A.OTWB.B(2954852));
                        foreach (var Attachment in Attachments)
                        {
                            // Null entries in the list are skipped rather than dereferenced.
                            if (Attachment == null)
                            {
                                continue;
                            }

                            // Only attachments whose file actually exists in the record folder get
                            // a link, so records without a file on disk are left out silently.
                            if (!System.IO.File.Exists(Path.Combine(path, Attachment.Filename)))
                            {
                                continue;
                            }

                            // The file name is URL-encoded and then one substring of the encoded
                            // result is replaced before it is appended to the folder URL.
                            var fullpath = urlPath + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(Attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            // fullpath is inserted twice into the appended markup, so the same URL
                            // appears in two places in each link entry.
                            message = message + global::A.OTWB.B(2955077) + fullpath + global::A.OTWB.B(2955096) + fullpath + global::A.OTWB.B(2955101);
                            fullpath = null;
                        }
                    }

                    path = null;
                }

                var sendto = xEmailAddress;

                var ccto = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendto, ccto,
                  "",
                  "",
                  message,
                  global::A.OTWB.B(1490557) + xClientName.ToUpper() + global::A.OTWB.B(3011690),
                  true, "");

                sendto = null;
                ccto = null;
                message = null;
            }

            if (xSmsAddress != "")
            {
                await Utils.SendSMS(xSmsAddress, global::A.OTWB.B(3011711) + xClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a PgPayment record with the same lookup, email and SMS sequence. Its body
        /// labels are written out directly instead of being built from pieces.
        /// </summary>
        public async Task SendPgPaymentNotification(
           PgPayment P,
           string xMessage = "",
           Utils.CrudAction xCrudAction = Utils.CrudAction.Others)
        {
            string xClientName = Utils.GetClientName();

            var xSmsAddress = "";
            var xEmailAddress = "";
            (xEmailAddress, xSmsAddress) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, xEmailAddress, xSmsAddress);

            if (xEmailAddress != "")
            {
                // Each line reads " Label=<b>value</b><br />". For example, a Create call with
                // EntryID 42 and CreatedBy "a&b" starts " Category=<b>PgPayment</b><br />
                // EntryID=<b>42</b><br /> Created By =<b>a&amp;b</b><br />". MerchantRef and
                // PostingChartFK are always written. PaymentResultDate is formatted yyyy/MM/dd.
                // Amount, PaymentSuccessfull, TransmittedOk, TransmittedDate and SysRef appear
                // only when non-null and are written without bold.
                var message =
                       "" +
                      " Category" + "=" + "<b>PgPayment</b>" + "<br />" +
                      " EntryID" + "=" + "<b>" + P.EntryID + "</b>" + "<br />" +
                      ((xCrudAction == Utils.CrudAction.Create) ? (" Created By " + "=" + "<b>" + HttpUtility.HtmlEncode(P.CreatedBy) + "</b>" + "<br />") : "") +
                      ((xCrudAction == Utils.CrudAction.Edit) ? (" Modified By " + "=" + "<b>" + HttpUtility.HtmlEncode(P.UpdatedBy) + "</b>" + "<br />") : "") +
                      ((xCrudAction == Utils.CrudAction.Delete) ? (" Deleted By " + "=" + "<b>" + HttpUtility.HtmlEncode(P.UpdatedBy) + "</b>" + "<br />") : "") +
                      " MerchantRef" + "=" + "<b>" + HttpUtility.HtmlEncode(P.MerchantRef) + "</b>" + "<br />" +
                      ((P.PaymentResult == null) ? ""
                      : (" PaymentResult" + "=" + "<b>" + HttpUtility.HtmlEncode(P.PaymentResult) + "</b>" + "<br />")) +
                      ((P.PaymentResultDate == null) ? ""
                      : (" PaymentResultDate" + "=" + "<b>" + P.PaymentResultDate.Value.ToString("yyyy/MM/dd") + "</b>" + "<br />")) +
                      " PostingChartFK" + "=" + "<b>" + P.PostingChartFK + "</b>" + "<br />" +
                      ((P.Amount == null) ? "" : ("Amount" + "=" + P.Amount + "<br />")) +
                      ((P.PaymentSuccessfull == null) ? "" : ("PaymentSuccessfull" + "=" + P.PaymentSuccessfull + "<br />")) +
                      ((P.TransmittedOk == null) ? "" : ("TransmittedOk" + "=" + P.TransmittedOk + "<br />")) +
                      ((P.TransmittedDate == null) ? "" : ("TransmittedDate" + "=" + P.TransmittedDate + "<br />")) +
                      ((P.SysRef == null) ? "" : ("SysRef" + "=" + HttpUtility.HtmlEncode(P.SysRef) + "<br />")) +
                      "";

                var sendto = xEmailAddress;

                var ccto = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the upper-cased client name with a PgPayment-specific ending.
                await Utils.SendMail(sendto, ccto,
                  "",
                  "",
                  message,
                  global::A.OTWB.B(1490557) + xClientName.ToUpper() + global::A.OTWB.B(1623050),
                  true, "");

                sendto = null;
                ccto = null;
                message = null;
            }

            if (xSmsAddress != "")
            {
                // This SMS call passes an empty fourth argument, where the other three senders
                // pass a value.
                await Utils.SendSMS(xSmsAddress, global::A.OTWB.B(2395258) + xClientName + global::A.OTWB.B(2951288), "", "", "", "");
            }
        }
    }
}
