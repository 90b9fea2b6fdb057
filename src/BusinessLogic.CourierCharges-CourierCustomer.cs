/*
 * Builds and sends change notifications for courier charge, courier agent and courier customer
 * records. Each of the three methods looks up an email address and a mobile number for the
 * record's table and entry ID. When an address comes back, it composes an HTML body from the
 * action, the acting staff ID and the record's filled-in fields, then mails it to the current
 * user's address. The agent and customer methods also add links to attachment files found in a
 * per-client, per-entry folder under the site's Attachments path, which needs the current HTTP
 * request to map paths and build URLs. A short SMS is sent separately whenever a mobile number was
 * found.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region COURIER SERVICES

        // <summary>
        /// Mail for Courier Charges
        /// </summary>
        /// <param name="CourierCharges">Courier Charges Environment</param>
        /// <param name="crudAction">CRUD action</param>
        /// <returns></returns>
        public static async Task SendSingleMailCourierCharges(CourierCharges CourierCharges, MyCode.Utils.CrudAction crudAction)
        {
            // Both contact values start as empty strings, and the lookup below returns the pair
            // for this table and entry; an empty string for either one means that channel is
            // skipped.
            string strClientName = MyCode.Utils.GetClientName();
            string mail = "";
            string Mobile = "";

            (mail, Mobile) = await MyCode.Utils.GetEmailSmsAddress(CourierCharges._TableName, CourierCharges.EntryID, mail, Mobile);

            // The email is composed only when the lookup did not return an empty address; the SMS
            // step further down runs whether or not this block does.
            if (mail != "")
            {
                // The subject depends on the action: Create gives "<description> Added to Courier
                // Charges", Edit and Delete give "<description> Edited/Deleted Courier Charges
                // Detail", and any other value falls through to "Unknown Courier Charges Detail".
                string subject = crudAction == MyCode.Utils.CrudAction.Create ? CourierCharges._Description + " Added to Courier Charges" : (crudAction == MyCode.Utils.CrudAction.Edit ? CourierCharges._Description + " Edited Courier Charges Detail" : (crudAction == MyCode.Utils.CrudAction.Delete ? CourierCharges._Description + " Deleted Courier Charges Detail" : CourierCharges._Description + " Unknown Courier Charges Detail"));
                string body = subject + "<br/>Courier Charges: " + CourierCharges.EntryID.ToString() + "<br/>";
                // Create credits CreatedBy, while Edit and Delete both credit UpdatedBy; for any
                // other action the body is left unchanged, with no staff line.
                body = crudAction == MyCode.Utils.CrudAction.Create ? body + "By Staff ID: " + CourierCharges.CreatedBy.ToString() + "<br/>" : crudAction == MyCode.Utils.CrudAction.Edit ? body + "By Staff ID: " + CourierCharges.UpdatedBy.ToString() + "<br/>" : crudAction == MyCode.Utils.CrudAction.Delete ? body + "By Staff ID: " + CourierCharges.UpdatedBy.ToString() + "<br/>" : body;

                // From and To are always printed; most of the lines after them are optional.
                body += "From: " + CourierCharges.FromFK.ToString() + "<br/>";
                body += "To: " + CourierCharges.ToFK.ToString() + "<br/>";
                // Each optional field follows the same pattern: a null value makes the conditional
                // yield null, and appending null to a string adds nothing, so that line is simply
                // left out.
                body += CourierCharges.PackageTypeFK != null ? "Package Type: " + CourierCharges.PackageTypeFK.Value.ToString("F") + "<br/>" : null;
                body += CourierCharges.PackageVolumeCm3 != null ? "Package Volume Cm3: " + CourierCharges.PackageVolumeCm3.Value.ToString("F") + "<br/>" : null;
                body += CourierCharges.WeightRangeFK != null ? "Weight Range: " + CourierCharges.WeightRangeFK.Value.ToString("F") + "<br/>" : null;
                // "g" is the current culture's general pattern: short date followed by short time.
                body += CourierCharges.DateStopped != null ? "Date Stopped: " + CourierCharges.DateStopped.Value.ToString("g") + "<br/>" : null;
                body += "Delivery Fee: " + CourierCharges.DeliveryFee.ToString() + "<br/>";
                // The currency line shows the key, a slash, and the name from the related currency
                // record; the name is HTML-encoded because the body is HTML built with <br/> tags.
                body += CourierCharges.CurrencyFK != null ? "Currency: " + CourierCharges.CurrencyFK + "/" + HttpUtility.HtmlEncode(CourierCharges.CurrencyCurrencyFK.CurrencyName) + "<br/>" : null;
                // Free-text fields are HTML-encoded so that characters such as < or & appear as
                // text and are not read as markup in the mail body.
                body += CourierCharges.Notes != null ? "Notes: " + HttpUtility.HtmlEncode(CourierCharges.Notes) + "<br/>" : null;
                body += CourierCharges.SysRef != null ? "SysRef: " + HttpUtility.HtmlEncode(CourierCharges.SysRef) + "<br/>" : null;
                body += CourierCharges.CourierServiceTypeFK != null ? "Courier Service Type: " + CourierCharges.CourierServiceTypeFK.Value.ToString("F") + "<br/>" : null;
                body += CourierCharges.CourierCustomerFK != null ? "Courier Customer: " + CourierCharges.CourierCustomerFK.Value.ToString("F") + "<br/>" : null;

                // The address found by the lookup goes in as MailFrom and the current user's email
                // as the recipient. The mail's subject argument is the fixed client notification
                // text, so the action-specific subject built above appears only as the first line
                // of the body.
                var MailFrom = mail;
                string UserEmailTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(MailFrom, UserEmailTo, "", "", body, "Notification from " + strClientName.ToUpper() + ": Services: Logistics", true);
                MailFrom = null; UserEmailTo = null; body = null;
            }

            if (Mobile != "")
            {
                // The SMS carries only the client name and the record description, without the
                // action or any field details.
                await MyCode.Utils.SendSMS(Mobile, "Notification from " + strClientName + ": Logistics " + CourierCharges._Description + " Changed.", "", "Smart", "", "");
            }
        }
        #endregion
        #region COURIER SERVICES

        // <summary>
        /// Mail for Courier Agent
        /// </summary>
        /// <param name="CourierAgent">Courier Agent Environment</param>
        /// <param name="crudAction">CRUD action</param>
        /// <param name="CourierAgentAttachmentFilepaths">one or more Attachment filepaths</param>
        /// <returns></returns>
        public static async Task SendSingleMailCourierAgent(CourierAgent CourierAgent, MyCode.Utils.CrudAction crudAction, string CourierAgentAttachmentFilepaths, bool CourierAgentAttachmentIsFile, params string[] CourierAgentAttachmentFilenames)
        {
            // This is the same lookup as for courier charges, keyed on this agent's table name and
            // entry ID.
            string strClientName = MyCode.Utils.GetClientName();
            string mail = "";
            string Mobile = "";

            (mail, Mobile) = await MyCode.Utils.GetEmailSmsAddress(CourierAgent._TableName, CourierAgent.EntryID, mail, Mobile);

            if (mail != "")
            {
                string subject = crudAction == MyCode.Utils.CrudAction.Create ? CourierAgent._Description + " Added to Courier Agent" : (crudAction == MyCode.Utils.CrudAction.Edit ? CourierAgent._Description + " Edited Courier Agent Detail" : (crudAction == MyCode.Utils.CrudAction.Delete ? CourierAgent._Description + " Deleted Courier Agent Detail" : CourierAgent._Description + " Unknown Courier Agent Detail"));
                string body = subject + "<br/>Courier Agent: " + CourierAgent.EntryID.ToString() + "<br/>";
                // Create credits CreatedBy, while Edit and Delete credit UpdatedBy; any other
                // action adds no staff line.
                body = crudAction == MyCode.Utils.CrudAction.Create ? body + "By Staff ID: " + CourierAgent.CreatedBy.ToString() + "<br/>" : crudAction == MyCode.Utils.CrudAction.Edit ? body + "By Staff ID: " + CourierAgent.UpdatedBy.ToString() + "<br/>" : crudAction == MyCode.Utils.CrudAction.Delete ? body + "By Staff ID: " + CourierAgent.UpdatedBy.ToString() + "<br/>" : body;

                body += CourierAgent.NoncorporateFK != null ? "Non-corp Person: " + CourierAgent.NoncorporateFK.Value.ToString("F") + "<br/>" : null;
                body += CourierAgent.CoverageStreetFK != null ? "Coverage Street: " + CourierAgent.CoverageStreetFK.Value.ToString("F") + "<br/>" : null;
                // Courier Service Provider and Date Started are printed unconditionally; the other
                // fields are left out when null.
                body += "Courier Service Provider: " + CourierAgent.CourierServiceProviderFK.ToString() + "<br/>";
                body += CourierAgent.AgentRoleFK != null ? "Agent Role: " + CourierAgent.AgentRoleFK.Value.ToString("F") + "<br/>" : null;
                body += CourierAgent.SysRef != null ? "SysRef: " + HttpUtility.HtmlEncode(CourierAgent.SysRef) + "<br/>" : null;
                body += CourierAgent.CoverageTownFK != null ? "Coverage Town: " + CourierAgent.CoverageTownFK.Value.ToString("F") + "<br/>" : null;
                body += CourierAgent.CourierCustomerFK != null ? "Courier Customer: " + CourierAgent.CourierCustomerFK.Value.ToString("F") + "<br/>" : null;
                body += "Date Started: " + CourierAgent.DateStarted.ToString("g") + "<br/>";
                body += CourierAgent.DateStopped != null ? "Date Stopped: " + CourierAgent.DateStopped.Value.ToString("g") + "<br/>" : null;

                // The attachment records are fetched here only to decide whether to look for
                // files; the list is dropped, then fetched again below for the loop.
                var _CourierAgentAttachmentCourierAgentFK = await CourierAgent.CourierAgentAttachmentCourierAgentFKs();
                if (_CourierAgentAttachmentCourierAgentFK.Any())
                {
                    _CourierAgentAttachmentCourierAgentFK = null;

                    // Attachment files sit in one folder per client and entry
                    // (~/Attachments/<client>/<EntryID>), mapped to a physical path.
                    // HttpContext.Current must be set at this point, because both the mapping and
                    // the URL building read the current request.
                    string directory = HttpContext.Current.Server.MapPath("~/Attachments/" + strClientName + "/" + CourierAgent.EntryID.ToString());

                    // If the folder does not exist, there is no Attachments heading and no links,
                    // even when attachment records exist.
                    if (Directory.Exists(directory))
                    {
                        body += "<br/>Attachments: ";

                        string serverPath = HttpContext.Current.Server.MapPath("~");

                        string hostName = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The physical folder path becomes a URL by swapping the physical site
                        // root prefix for scheme and host, then turning backslashes into forward
                        // slashes, so each link points at the same folder as served by the current
                        // host.
                        string urlpath = directory.Replace(serverPath, hostName).Replace("\\", "/");

                        var _CourierAgentAttachmentCourierAgentFKs = await CourierAgent.CourierAgentAttachmentCourierAgentFKs();
                        foreach (var CourierAgentAttachment in _CourierAgentAttachmentCourierAgentFKs)
                        {
                            // Null entries, and records whose file is not in the folder, are
                            // skipped, so links appear only for files actually on disk.
                            if (CourierAgentAttachment == null) continue;

                            if (!File.Exists(Path.Combine(directory, CourierAgentAttachment.Filename))) continue;

                            // UrlEncode writes a space as +, which in a URL path is not a space,
                            // so + is replaced by %20: "rate card.pdf" becomes "rate%20card.pdf".
                            // A literal plus in a name is already encoded as %2b, so only spaces
                            // are affected.
                            string urlfilepath = urlpath + "/" + HttpUtility.UrlEncode(CourierAgentAttachment.Filename).Replace("+", "%20");
                            // Each link shows its own URL as the link text and is followed by " ;
                            // " as a separator.
                            body += "<a href=\"" + urlfilepath + "\">" + urlfilepath + "</a>" + " ;  ";

                            urlfilepath = null;
                        }
                        serverPath = null;
                        hostName = null; urlpath = null;
                    }
                    directory = null;
                }

                // As for charges, the looked-up address is the sender, the current user's email is
                // the recipient, and the body is sent as HTML.
                var MailFrom = mail;
                string UserEmailTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(MailFrom, UserEmailTo, "", "", body, "Notification from " + strClientName.ToUpper() + ": Services: Logistics", true);
                MailFrom = null; UserEmailTo = null; body = null;
            }

            if (Mobile != "")
            {
                // The SMS is sent after the email, whenever the lookup returned a non-empty mobile
                // number.
                await MyCode.Utils.SendSMS(Mobile, "Notification from " + strClientName + ": Logistics " + CourierAgent._Description + " Changed.", "", "Smart", "", "");
            }
        }
        #endregion
        #region COURIER SERVICES


        // <summary>
        /// Mail for Courier Customer
        /// </summary>
        /// <param name="CourierCustomer">Courier Customer Environment</param>
        /// <param name="crudAction">CRUD action</param>
        /// <param name="CourierCustomerAttachmentFilepaths">one or more Attachment filepaths</param>
        /// <returns></returns>
        public static async Task SendSingleMailCourierCustomer(CourierCustomer CourierCustomer, MyCode.Utils.CrudAction crudAction, string CourierCustomerAttachmentFilepaths, bool CourierCustomerAttachmentIsFile, params string[] CourierCustomerAttachmentFilenames)
        {
            // The lookup is keyed on this customer's table name and entry ID; its empty-string
            // results decide which channels are used.
            string strClientName = MyCode.Utils.GetClientName();
            string mail = "";
            string Mobile = "";

            (mail, Mobile) = await MyCode.Utils.GetEmailSmsAddress(CourierCustomer._TableName, CourierCustomer.EntryID, mail, Mobile);

            if (mail != "")
            {
                string subject = crudAction == MyCode.Utils.CrudAction.Create ? CourierCustomer._Description + " Added to Courier Customer" : (crudAction == MyCode.Utils.CrudAction.Edit ? CourierCustomer._Description + " Edited Courier Customer Detail" : (crudAction == MyCode.Utils.CrudAction.Delete ? CourierCustomer._Description + " Deleted Courier Customer Detail" : CourierCustomer._Description + " Unknown Courier Customer Detail"));
                string body = subject + "<br/>Courier Customer: " + CourierCustomer.EntryID.ToString() + "<br/>";
                body = crudAction == MyCode.Utils.CrudAction.Create ? body + "By Staff ID: " + CourierCustomer.CreatedBy.ToString() + "<br/>" : crudAction == MyCode.Utils.CrudAction.Edit ? body + "By Staff ID: " + CourierCustomer.UpdatedBy.ToString() + "<br/>" : crudAction == MyCode.Utils.CrudAction.Delete ? body + "By Staff ID: " + CourierCustomer.UpdatedBy.ToString() + "<br/>" : body;

                // A customer's body lists only Lead and Contract, each left out when null.
                body += CourierCustomer.LeadFK != null ? "Lead: " + CourierCustomer.LeadFK.Value.ToString("F") + "<br/>" : null;
                body += CourierCustomer.ContractFK != null ? "Contract: " + CourierCustomer.ContractFK.Value.ToString("F") + "<br/>" : null;

                // The customer's attachment records decide whether the folder is checked at all;
                // the loop below fetches the list again.
                var _CourierCustomerAttachmentContactFKs = await CourierCustomer.CourierCustomerAttachmentCourierCustomerFKs();
                if (_CourierCustomerAttachmentContactFKs.Any())
                {
                    CourierCustomerAttachmentFilepaths = null;

                    // As with agents, the folder path is built only from the client name and
                    // EntryID, with no table name in it.
                    string directory = HttpContext.Current.Server.MapPath("~/Attachments/" + strClientName + "/" + CourierCustomer.EntryID.ToString());

                    if (Directory.Exists(directory))
                    {
                        body += "<br/>Attachments: ";

                        string serverPath = HttpContext.Current.Server.MapPath("~");

                        string hostName = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The same prefix swap and slash conversion as for agents turns the
                        // physical folder into a URL under the current host.
                        string urlpath = directory.Replace(serverPath, hostName).Replace("\\", "/");

                        var _CourierCustomerAttachmentContactFKsx = await CourierCustomer.CourierCustomerAttachmentCourierCustomerFKs();
                        foreach (var CourierCustomerAttachment in _CourierCustomerAttachmentContactFKsx)
                        {
                            if (CourierCustomerAttachment == null) continue;

                            // Only attachments whose file exists in the folder get a link; null
                            // records are skipped just before this.
                            if (!File.Exists(Path.Combine(directory, CourierCustomerAttachment.Filename))) continue;

                            // Spaces in the filename end up as %20, not +, after encoding.
                            string urlfilepath = urlpath + "/" + HttpUtility.UrlEncode(CourierCustomerAttachment.Filename).Replace("+", "%20");
                            body += "<a href=\"" + urlfilepath + "\">" + urlfilepath + "</a>" + " ;  ";

                            urlfilepath = null;
                        }
                        serverPath = null;
                        hostName = null; urlpath = null;
                    }
                    directory = null;
                }

                // The looked-up address is passed as MailFrom and the current user's email as the
                // recipient, with the fixed logistics notification text as the subject.
                var MailFrom = mail;
                string UserEmailTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(MailFrom, UserEmailTo, "", "", body, "Notification from " + strClientName.ToUpper() + ": Services: Logistics", true);
                MailFrom = null; UserEmailTo = null; body = null;
            }

            if (Mobile != "")
            {
                // The SMS is independent of the email branch and names only the client and the
                // customer description.
                await MyCode.Utils.SendSMS(Mobile, "Notification from " + strClientName + ": Logistics " + CourierCustomer._Description + " Changed.", "", "Smart", "", "");
            }
        }
        #endregion
    }
}
