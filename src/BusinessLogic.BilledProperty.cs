/*
 * Sends change notices for billed properties, their classes, customers and items, and validates
 * customers and item billing flags. Each Notify method fetches email and SMS recipients for the
 * entity's table and EntryID. It builds an HTML mail body by appending one entry per field, then
 * sends it with the address from CommonBusinessLogic.GetUserEmail as copy. It sends a short SMS
 * only if an SMS address came back. The billed-property notice also lists links to attachment
 * files found on disk in a folder per client and entry. The methods share no state; each reads
 * Utils helpers and the current HTTP context on its own.
 */
using System;
using System.Linq;
using System.IO;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the email and SMS notices for one billed property after a create, edit
        /// or delete. Each channel is skipped when its address comes back empty, so an entity with
        /// no configured recipients sends nothing.
        /// </summary>
        public static async Task NotifyBilledProperty(BilledProperty entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "",
                   smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            // The lookup fills both addresses in one call; an empty string means there is no
            // recipient for that channel.
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3538645);
                body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                // At most one of these three user lines is added per call. Create reports
                // CreatedBy, while Edit and Delete both report UpdatedBy; any other action value
                // adds no user line.
                if (action == Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The location appears twice on one line: first its raw key, then the text that
                // CommonBusinessLogic.GetAddressLocation resolves from the related
                // AddressLocationAddressLocationFK record.
                body += global::A.OTWB.B(2984329) + entity.AddressLocationFK.ToString() + global::A.OTWB.B(9524) + CommonBusinessLogic.GetAddressLocation(entity.AddressLocationAddressLocationFK) + global::A.OTWB.B(1490130);
                // Optional fields are appended only when set, so a missing value drops its whole
                // line rather than leaving an empty entry.
                if (entity.BilledPropertyClassFK.HasValue)
                    body += global::A.OTWB.B(3368856) + entity.BilledPropertyClassFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3082100) + entity.BillGroupFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(2953706) + entity.DateStarted.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (entity.DateStopped.HasValue)
                    body += global::A.OTWB.B(2953738) + entity.DateStopped.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // Free-text fields pass through HtmlEncode because they are spliced into the mail
                // body; numbers and dates are formatted directly.
                if (entity.Notes != null)
                    body += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(entity.Notes) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null)
                    body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + global::A.OTWB.B(1490130);
                if (entity.PropertyRef != null)
                    body += global::A.OTWB.B(3538789) + HttpUtility.HtmlEncode(entity.PropertyRef) + global::A.OTWB.B(1490130);

                // This first fetch only decides whether an attachment section is possible; the
                // list is fetched again below for the loop itself.
                var billedPropertyAttachmentBilledPropertyFKs = await entity.BilledPropertyAttachmentBilledPropertyFKs(global::A.OTWB.B(2954852));
                if (billedPropertyAttachmentBilledPropertyFKs.Any())
                {
                    billedPropertyAttachmentBilledPropertyFKs = null;
                    // Attachments are looked for in a folder named by client and EntryID under the
                    // mapped web path. If that folder is missing, no attachment section is
                    // written, even when attachment records exist.
                    string path = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3538818) + clientName + global::A.OTWB.B(9524) + entity.EntryID.ToString());
                    if (Directory.Exists(path))
                    {
                        body += global::A.OTWB.B(2954964);
                        string basePathPhysical = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // The first Replace turns the physical folder into a URL only when path
                        // contains basePathPhysical; otherwise the physical path stays in the
                        // link. The second Replace swaps one remaining piece of text so the result
                        // can serve as the link root.
                        string downloadUrl = path.Replace(basePathPhysical, baseUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        var billedPropertyAttachments = await entity.BilledPropertyAttachmentBilledPropertyFKs(global::A.OTWB.B(2954852));
                        foreach (var item in billedPropertyAttachments)
                        {
                            // Records that are null, or whose file is not on disk in that folder,
                            // are skipped, so only files that exist are linked.
                            if (item is null)
                                continue;

                            if (!File.Exists(Path.Combine(path, item.Filename)))
                                continue;

                            // The file name is URL-encoded and then one more substitution is
                            // applied. The same URL is used for both the link target and its
                            // visible text.
                            string linkUrl = downloadUrl + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(item.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            body += global::A.OTWB.B(2955077) + linkUrl + global::A.OTWB.B(2955096) + linkUrl + global::A.OTWB.B(2955101);
                            linkUrl = null;
                        }

                        basePathPhysical = null;
                        baseUrl = null;
                        downloadUrl = null;
                    }
                    path = null;
                }

                string to = emailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject includes the upper-cased client name, so GetClientName must return a
                // non-null value here or ToUpper throws.
                await Utils.SendMail(to, cc, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3538915), true, "");
                to = null;
                cc = null;
                body = null;
            }

            // The SMS text carries only the client name and fixed wording, with no field values
            // from the entity.
            if (smsAddress != "")
            {
                string text = global::A.OTWB.B(3538946) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(smsAddress, text, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            emailAddress = null;
            smsAddress = null;
        }

        public static async Task ValidateBilledPropertyClass(BilledPropertyClass entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same flow as NotifyBilledProperty, reporting the class name and optional
        /// rate, with no attachment section.
        /// </summary>
        public static async Task NotifyBilledPropertyClass(BilledPropertyClass entity, Utils.CrudAction action, string extraText = null, bool extraFlag = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "",
                   smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3539029);
                body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The class name is always written and HTML-encoded; the rate line appears only
                // when PropertyClassRate has a value.
                body += global::A.OTWB.B(3539185) + HttpUtility.HtmlEncode(entity.BilledPropertyClassName) + global::A.OTWB.B(1490130);
                if (entity.PropertyClassRate.HasValue)
                    body += global::A.OTWB.B(3539242) + entity.PropertyClassRate.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                string to = emailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, cc, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3539285), true, "");
                to = null;
                cc = null;
                body = null;
            }

            if (smsAddress != "")
            {
                string text = global::A.OTWB.B(3539326) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(smsAddress, text, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            emailAddress = null;
            smsAddress = null;
        }

        /// <summary>
        /// Follows the same notify flow for the link between a billed property and a customer,
        /// naming the customer and the active dates.
        /// </summary>
        public static async Task NotifyBilledPropertyCustomer(BilledPropertyCustomer entity, Utils.CrudAction action, string extraText = null, bool extraFlag = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "",
                   smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3539421);
                body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3081203) + entity.BilledPropertyFK.ToString() + global::A.OTWB.B(1490130);
                // A customer may carry a corporate or a non-corporate link. Each is checked on its
                // own and both use the same leading piece, so if both keys are set, both names
                // appear. CustomerCustomerFK is dereferenced directly, so it must be loaded when
                // this runs.
                if (entity.CustomerCustomerFK.CorporateFK.HasValue)
                    body += global::A.OTWB.B(2951530) + HttpUtility.HtmlEncode(entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + global::A.OTWB.B(1490130);
                if (entity.CustomerCustomerFK.NoncorporateFK.HasValue)
                    body += global::A.OTWB.B(2951530) + HttpUtility.HtmlEncode(entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + global::A.OTWB.B(1490130);
                // DateStarted is nullable here. Through ?. a null date yields an empty value, but
                // its surrounding pieces are still appended, unlike DateStopped, which is skipped
                // entirely.
                body += global::A.OTWB.B(2953706) + entity.DateStarted?.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (entity.DateStopped.HasValue)
                    body += global::A.OTWB.B(2953738) + entity.DateStopped.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null)
                    body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + global::A.OTWB.B(1490130);

                string to = emailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, cc, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3539583), true, "");
                to = null;
                cc = null;
                body = null;
            }

            if (smsAddress != "")
            {
                string text = global::A.OTWB.B(3539630) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(smsAddress, text, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            emailAddress = null;
            smsAddress = null;
        }

        /// <summary>
        /// Delegates to CommonBusinessLogic.ValidateCustomer on the linked customer record; any
        /// exception it throws reaches the caller unchanged.
        /// </summary>
        public static async Task ValidateBilledPropertyCustomer(BilledPropertyCustomer entity, Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerCustomerFK);
        }

        /// <summary>
        /// Gathers all 17 billing-frequency flags of an item into one array. Each of five mode
        /// flags, when set, passes the whole array with a limit of 1 to
        /// CommonBusinessLogic.IsTrueCountExceeds. The mode's own flag is in that array and so
        /// counts toward the limit. The twelve month flags alone trigger no check, so IsMonth01 and
        /// IsMonth07 set together with no mode flag raise nothing.
        /// </summary>
        public static async Task ValidateBilledPropertyItem(BilledPropertyItem entity, Utils.CrudAction action)
        {
            bool[] bools = new bool[] {
                entity.IsBySchedule,
                entity.IsMonth01,
                entity.IsMonth02,
                entity.IsMonth03,
                entity.IsMonth04,
                entity.IsMonth05,
                entity.IsMonth06,
                entity.IsMonth07,
                entity.IsMonth08,
                entity.IsMonth09,
                entity.IsMonth10,
                entity.IsMonth11,
                entity.IsMonth12,
                entity.IsMonthly,
                entity.IsOnceAtEnd,
                entity.IsOnceAtStart,
                entity.IsYearly
            };

            // The checks run in this order and the first one that fails throws. With IsBySchedule
            // and IsMonthly both set, it is the IsBySchedule message that is raised.
            if (entity.IsBySchedule && CommonBusinessLogic.IsTrueCountExceeds(1, bools))
                throw (new Exception(global::A.OTWB.B(3537530)));
            if (entity.IsYearly && CommonBusinessLogic.IsTrueCountExceeds(1, bools))
                throw (new Exception(global::A.OTWB.B(3537631)));
            if (entity.IsOnceAtStart && CommonBusinessLogic.IsTrueCountExceeds(1, bools))
                throw (new Exception(global::A.OTWB.B(3537724)));
            if (entity.IsOnceAtEnd && CommonBusinessLogic.IsTrueCountExceeds(1, bools))
                throw (new Exception(global::A.OTWB.B(3537827)));
            if (entity.IsMonthly && CommonBusinessLogic.IsTrueCountExceeds(1, bools))
                throw (new Exception(global::A.OTWB.B(3537926)));
        }

        /// <summary>
        /// Follows the same notify flow for one item line of a billed property, reporting the item,
        /// quantity, dates and property reference.
        /// </summary>
        public static async Task NotifyBilledPropertyItem(BilledPropertyItem entity, Utils.CrudAction action, string extraText = null, bool extraFlag = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "",
                   smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3538645);
                body += global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    body += global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    body += global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    body += global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3539691) + entity.BilledPropertyFK.ToString() + global::A.OTWB.B(1490130);
                // ItemItemFK is dereferenced whenever ItemFK has a value, for both the code and
                // the name lines, so the related item must be loaded.
                if (entity.ItemFK.HasValue)
                    body += global::A.OTWB.B(3539744) + HttpUtility.HtmlEncode(entity.ItemItemFK.ItemCode) + global::A.OTWB.B(1490130);
                if (entity.ItemFK.HasValue)
                    body += global::A.OTWB.B(3539830) + HttpUtility.HtmlEncode(entity.ItemItemFK.ItemName) + global::A.OTWB.B(1490130);
                if (entity.QuantityOrdered.HasValue)
                    body += global::A.OTWB.B(3539907) + entity.QuantityOrdered.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // DateStarted is not nullable here, so the start line is always written, while the
                // stop line depends on DateStopped.
                body += global::A.OTWB.B(3540001) + entity.DateStarted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (entity.DateStopped.HasValue)
                    body += global::A.OTWB.B(3540104) + entity.DateStopped.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (entity.PropertyRef != null)
                    body += global::A.OTWB.B(3538789) + HttpUtility.HtmlEncode(entity.PropertyRef) + global::A.OTWB.B(1490130);

                string to = emailAddress;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, cc, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3540203), true, "");
                to = null;
                cc = null;
                body = null;
            }

            if (smsAddress != "")
            {
                string text = global::A.OTWB.B(3540232) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(smsAddress, text, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            emailAddress = null;
            smsAddress = null;
        }
    }
}
