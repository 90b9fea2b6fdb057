/*
 * Sends email and SMS notifications after a record of one of four kinds is posted. Each
 * NotifyAfterPost overload first looks up the email address and mobile number tied to the record's
 * table and EntryID. When an address comes back, it builds an HTML body from fragments returned by
 * OTWB.B and the record's fields, then mails it. When a mobile number comes back, it sends a short
 * SMS that includes the client name. The attachment overload does not build its own email; it
 * hands off to the reversal request overload for its parent.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models {
    public partial class BusinessLogic {
        /// <summary>
        /// Builds a PaymentChannel summary with the entry ID, the acting user and the channel name.
        /// </summary>
        private static async Task NotifyAfterPost(PaymentChannel aData, Utils.CrudAction aAction, string operatorCode, bool notificationIsActive) {
            var client = Utils.GetClientName();
            var userEmail = "";
            var userMob = "";
            (userEmail, userMob) = await Utils.GetEmailSmsAddress(aData._TableName, aData.EntryID, userEmail, userMob);

            if (userEmail != "") {
                var t = OTWB.B(3483290);
                t += OTWB.B(2951020) + aData.EntryID.ToString() + OTWB.B(1490130);
                // At most one actor line is added: Create reports CreatedBy, while Edit and Delete
                // report UpdatedBy. Any other action adds no actor line.
                if (aAction == Utils.CrudAction.Create) t += OTWB.B(2951041) + aData.CreatedBy.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Edit) t += OTWB.B(2951066) + aData.UpdatedBy.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Delete) t += OTWB.B(2951089) + aData.UpdatedBy.ToString() + OTWB.B(1490130);
                // Free text is HTML-encoded before it joins the markup, so characters such as '<'
                // in the name cannot change the body's structure.
                t += OTWB.B(3483434) + HttpUtility.HtmlEncode(aData.PaymentChannelName) + OTWB.B(1490130);

                var toMail = userEmail;
                var toMailName = await CommonBusinessLogic.GetUserEmail();

                // The recipient name comes from GetUserEmail. The subject wraps the upper-cased
                // client name between two fragments.
                await Utils.SendMail(toMail, toMailName, "", "", t, OTWB.B(1490557) + client.ToUpper() + OTWB.B(3483479), true, "");
                toMail = null;
                toMailName = null;
                t = null;
            }

            if (userMob != "") {
                var msg = OTWB.B(3483510) + client + OTWB.B(2951288);
                await Utils.SendSMS(userMob, msg, "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Builds the richest body of the four: request fields, then a table of processing actions,
        /// then links to attachment files that exist on disk.
        /// </summary>
        private static async Task NotifyAfterPost(ReversalRequest aData, Utils.CrudAction aAction, string operatorCode, bool notificationIsActive) {
            var client = Utils.GetClientName();
            var userEmail = "";
            var userMob = "";
            (userEmail, userMob) = await Utils.GetEmailSmsAddress(aData._TableName, aData.EntryID, userEmail, userMob);

            if (userEmail != "") {
                var t = OTWB.B(3483593);
                t += OTWB.B(2951020) + aData.EntryID.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Create) t += OTWB.B(2951041) + aData.CreatedBy.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Edit) t += OTWB.B(2951066) + aData.UpdatedBy.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Delete) t += OTWB.B(2951089) + aData.UpdatedBy.ToString() + OTWB.B(1490130);
                // RequestedBy is optional. Its line is added only when it has a value, and the
                // date is formatted with a pattern from OTWB.B.
                if (aData.RequestedBy.HasValue) t += OTWB.B(2997939) + aData.RequestedBy.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                t += OTWB.B(3004630) + HttpUtility.HtmlEncode(aData.RequestNotes) + OTWB.B(1490130);
                // SysRef is skipped when null, while RequestNotes and BankTransactionFK are always
                // added.
                if (aData.SysRef != null) t += OTWB.B(2951187) + HttpUtility.HtmlEncode(aData.SysRef) + OTWB.B(1490130);
                t += OTWB.B(3089672) + aData.BankTransactionFK.ToString() + OTWB.B(1490130);

                t += OTWB.B(3153565);

                var data = await DTO.ReversalRequestProcessingAction(OTWB.B(3483739));
                // Each action becomes a row of action taken, notes, iteration and recorder. If
                // ActionDateTime is null, the notes cell holds only the notes; otherwise it holds
                // the formatted date, a separator and then the notes.
                var actionList = data.Select(x2 => new A.A<string, string, int, string>(x2.ActionTaken, x2.ActionDateTime == null ? x2.ReversalRequestProcessingActionNotes : (x2.ActionDateTime.Value.ToString(OTWB.B(33)) + OTWB.B(34) + x2.ReversalRequestProcessingActionNotes), x2.Itteration, x2.RecordedByAccountName));
                t += Utils.HtmlTableFromList(actionList, OTWB.B(3153796), OTWB.B(3153895));
                t += OTWB.B(3154020);

                // The attachment section appears only when the request has attachment records and
                // the client-specific folder named after EntryID exists.
                if ((await aData.ReversalRequestAttachmentReversalRequestFKs(OTWB.B(2954852))).Any()) {
                    var path = HttpContext.Current.Server.MapPath(OTWB.B(3483875) + client + OTWB.B(9524) + aData.EntryID);
                    if (Directory.Exists(path)) {
                        t += OTWB.B(2954964);

                        var ServerRootDir = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        var WebRootDir = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // Turns the physical folder path into a URL. The server root prefix is
                        // replaced with scheme plus authority, and one separator fragment is
                        // swapped for another.
                        var folderpath = path.Replace(ServerRootDir, WebRootDir).Replace(OTWB.B(7656), OTWB.B(9524));

                        // The attachment query runs again here. Null items and files missing from
                        // the folder are skipped, so links point only at files present on disk.
                        foreach (var item in await aData.ReversalRequestAttachmentReversalRequestFKs(OTWB.B(2954852))) {
                            if (item == null) continue;
                            if (!System.IO.File.Exists(Path.Combine(path, item.Filename))) continue;

                            // The filename is URL-encoded and one encoded fragment is then
                            // replaced, so the same URL serves as both the link target and its
                            // text.
                            var itemURL = folderpath + OTWB.B(9524) + HttpUtility.UrlEncode(item.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                            t += OTWB.B(2955077) + itemURL + OTWB.B(2955096) + itemURL + OTWB.B(2955101);
                            itemURL = null;
                        }
                        ServerRootDir = null;
                        WebRootDir = null;
                        folderpath = null;
                    }
                    path = null;
                }

                var toMail = userEmail;
                var toMailName = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toMail, toMailName, "", "", t, OTWB.B(1490557) + client.ToUpper() + OTWB.B(3483974), true, "");
                toMail = null;
                toMailName = null;
                t = null;
                actionList = null;
            }
            if (userMob != "") {
                var msg = OTWB.B(3484007) + client + OTWB.B(2951288);
                await Utils.SendSMS(userMob, msg, "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// An attachment change reports the whole parent request instead of the attachment alone.
        /// An SMS still goes to the number found for the attachment record itself.
        /// </summary>
        private static async Task NotifyAfterPost(ReversalRequestAttachment aData, Utils.CrudAction aAction, string operatorCode, bool notificationIsActive) {
            var client = Utils.GetClientName();
            var userEmail = "";
            var userMob = "";
            (userEmail, userMob) = await Utils.GetEmailSmsAddress(aData._TableName, aData.EntryID, userEmail, userMob);

            if (userEmail != "") {
                if (aData.ReversalRequestFK > 0) {
                    // The nested call does its own address lookup by the request's table and
                    // EntryID. It may therefore mail a different recipient and send its own SMS as
                    // well.
                    await NotifyAfterPost(aData.ReversalRequestReversalRequestFK, aAction, operatorCode, notificationIsActive);
                }
            }

            if (userMob != "") {
                var msg = OTWB.B(3484092) + client + OTWB.B(2951288);
                await Utils.SendSMS(userMob, msg, "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Builds an attachment type summary with its name and IsRequired flag.
        /// </summary>
        private static async Task NotifyAfterPost(ReversalRequestAttachmentType aData, Utils.CrudAction aAction, string operatorCode, bool notificationIsActive) {
            var client = Utils.GetClientName();
            var userEmail = "";
            var userMob = "";
            (userEmail, userMob) = await Utils.GetEmailSmsAddress(aData._TableName, aData.EntryID, userEmail, userMob);

            if (userEmail != "") {
                var t = OTWB.B(3484199);
                t += OTWB.B(2951020) + aData.EntryID.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Create) t += OTWB.B(2951041) + aData.CreatedBy.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Edit) t += OTWB.B(2951066) + aData.UpdatedBy.ToString() + OTWB.B(1490130);
                if (aAction == Utils.CrudAction.Delete) t += OTWB.B(2951089) + aData.UpdatedBy.ToString() + OTWB.B(1490130);
                t += OTWB.B(3484377) + HttpUtility.HtmlEncode(aData.ReversalRequestAttachmentTypeName) + OTWB.B(1490130);
                // bool.ToString yields "True" or "False" in the body.
                t += OTWB.B(2955534) + aData.IsRequired.ToString() + OTWB.B(1490130);

                var toMail = userEmail;
                var toMailName = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toMail, toMailName, "", "", t, OTWB.B(1490557) + client.ToUpper() + OTWB.B(3484456), true, "");
                toMail = null;
                toMailName = null;
                t = null;
            }

            if (userMob != "") {
                // The SMS text is the client name between two fragments; the remaining send
                // arguments are fixed values.
                var msg = OTWB.B(3484517) + client + OTWB.B(2951288);
                await Utils.SendSMS(userMob, msg, "", OTWB.B(9421), "", "");
            }
        }
    }
}
