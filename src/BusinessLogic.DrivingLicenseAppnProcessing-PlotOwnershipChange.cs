/*
 * Builds and sends notifications for a DrivingLicenseAppnProcessing entry or a PlotOwnershipChange
 * entry after it is created, edited or deleted. Each method first asks Utils.GetEmailSmsAddress
 * for an email target and SMS content for the entry's table and id. When the email part is
 * non-empty, it assembles an HTML body piece by piece from the entry's fields and related data,
 * then mails it with the current user's address as the copy. The SMS part is checked separately
 * afterwards, so either message can go out without the other.
 */
using System;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.Entity.Core.Objects;

using System.Net.Http.Headers;
using System.Net.Http;

using System.Web.Http;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Both the email subject and the SMS text use the client name from Utils.GetClientName,
        /// even though the local holding it is called EmailAddress.
        /// </summary>
        public async Task DrivingLicenseAppnProcessing(DrivingLicenseAppnProcessing entry, Utils.CrudAction action)
        {
            string EmailAddress = Utils.GetClientName();
            string EmailContents = "", SMSContent = "";

            (EmailContents, SMSContent) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, EmailContents, SMSContent);

            // An empty string from the lookup skips the whole email branch, including both
            // database queries.
            if (EmailContents != "")
            {
                string Sn = "";

                Sn += A.OTWB.B(3216260);
                Sn += A.OTWB.B(2951020) + entry.EntryID.ToString() + A.OTWB.B(1490130);
                // At most one of these three lines applies: Create adds CreatedBy, while Edit and
                // Delete each add UpdatedBy under different labels. Any other action adds no user
                // line.
                if (action == CrudAction.Create) Sn += A.OTWB.B(2951041) + entry.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (action == CrudAction.Edit) Sn += A.OTWB.B(2951066) + entry.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (action == CrudAction.Delete) Sn += A.OTWB.B(2951089) + entry.UpdatedBy.ToString() + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3216436) + entry.DrivingLicenseAppnFK.ToString() + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3216481) + entry.DrivingLicenseAppnProcessingActionFK.ToString() + A.OTWB.B(1490130);
                Sn += A.OTWB.B(2977648) + entry.ActionBy.ToString() + A.OTWB.B(1490130);
                Sn += A.OTWB.B(2953706) + entry.DateStarted.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                // Optional fields are added only when set. Notes and SysRef are HTML-encoded, so
                // text such as a<b arrives as a&lt;b and cannot break the markup.
                if (entry.DateCompleted != null) Sn += A.OTWB.B(2954538) + entry.DateCompleted.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (entry.Notes != null) Sn += A.OTWB.B(2953118) + HttpUtility.HtmlEncode(entry.Notes) + A.OTWB.B(1490130);
                if (entry.SysRef != null) Sn += A.OTWB.B(2951187) + HttpUtility.HtmlEncode(entry.SysRef) + A.OTWB.B(1490130);

                var SqlStr = "";
                SqlStr += A.OTWB.B(3154639);
                SqlStr += A.OTWB.B(3154658);
                SqlStr += A.OTWB.B(3216562);
                SqlStr += A.OTWB.B(3155030);
                SqlStr += A.OTWB.B(3216726);
                // The query is assembled from fixed fragments with only the application key
                // spliced in, so its rows relate to that one application.
                SqlStr += A.OTWB.B(3216825) + entry.DrivingLicenseAppnFK.ToString() + A.OTWB.B(3216997);
                SqlStr += A.OTWB.B(3155661);
                SqlStr += A.OTWB.B(3155778);
                SqlStr += A.OTWB.B(3155926);
                SqlStr += A.OTWB.B(3156037);
                SqlStr += A.OTWB.B(3217131);
                SqlStr += A.OTWB.B(3156328);

                // A null result and an empty table are treated alike below: both add a fixed
                // message instead of a table.
                DataTable DTprocessing = await Utils.GetDTAsync(SqlStr);

                if (DTprocessing == null || DTprocessing.Rows.Count == 0)
                {
                    Sn += A.OTWB.B(3156449);
                }
                else
                {
                    Sn += A.OTWB.B(3156585);
                    Sn += Utils.HtmlTableFromDataTable(DTprocessing, A.OTWB.B(3156743), A.OTWB.B(3156875));
                }

                // The same query text with one fragment swapped gives a second result set. Its
                // first row drives a separate email, so that email is sent only when this query
                // returns rows.
                DataTable DT = await Utils.GetDTAsync(SqlStr.Replace(A.OTWB.B(3157069), A.OTWB.B(3157092)));

                if (DT == null || DT.Rows.Count == 0)
                {
                    Sn += A.OTWB.B(3157107);
                }
                else
                {

                    Sn += A.OTWB.B(3157245);
                    Sn += Utils.HtmlTableFromDataTable(DT, A.OTWB.B(3157439), A.OTWB.B(3157510));
                    string SnUrl = "";

                    SnUrl += A.OTWB.B(3217285);

                    SnUrl = SnUrl + A.OTWB.B(3157856) + entry.DrivingLicenseAppnFK.ToString() + A.OTWB.B(1490130);

                    // Only row 0 is read, so further rows appear in the HTML table but do not
                    // affect the link or the recipients.
                    SnUrl = SnUrl + A.OTWB.B(3157907) + DT.Rows[0][A.OTWB.B(165821)]?.ToString() + A.OTWB.B(1490130);

                    SnUrl = SnUrl + A.OTWB.B(3157942) + DT.Rows[0][A.OTWB.B(147369)]?.ToString() + A.OTWB.B(1490130);

                    SnUrl += A.OTWB.B(3217487);

                    // A database null in this column converts to an empty string, so both null and
                    // blank values fall back to the fixed address.
                    string Email = DT.Rows[0][A.OTWB.B(147438)].ToString() == "" ? A.OTWB.B(2953133) : DT.Rows[0][A.OTWB.B(147438)].ToString();
                    string CCEmailMe = await CommonBusinessLogic.GetUserEmail();

                    // This separate email carries only SnUrl, not the processing summary, and its
                    // subject ends with the same row value written into the link.
                    await Utils.SendMail(Email, CCEmailMe, DT.Rows[0][A.OTWB.B(147455)].ToString(), "", SnUrl, A.OTWB.B(1490557) + EmailAddress.ToUpper() + A.OTWB.B(3217649) + DT.Rows[0][A.OTWB.B(147369)]?.ToString(), true, null, null);
                    Email = null; CCEmailMe = null;
                    SnUrl = null;
                }

                string toEmail = EmailContents;
                string ccEmail = await CommonBusinessLogic.GetUserEmail();
                // Sent last, after the first query's table and the second query's table have both
                // been appended, so the main email contains both sections.
                await Utils.SendMail(toEmail, ccEmail, "", "", Sn, A.OTWB.B(1490557) + EmailAddress.ToUpper() + A.OTWB.B(3217754), true);

                toEmail = null; ccEmail = null;
                Sn = null; SqlStr = null;

                DTprocessing = null; DT = null;
            }

            // Checked after and apart from the email branch, so SMS content alone still triggers a
            // message.
            if (SMSContent != "")
            {
                await Utils.SendSMS(SMSContent, A.OTWB.B(3217813) + EmailAddress +
                    A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Follows the same flow as the method above. Instead of the database queries, it uses the
        /// plot ownership fields, a table of processing actions and links to stored attachments.
        /// </summary>
        public async Task PlotOwnerShipChange(PlotOwnershipChange entry, Utils.CrudAction action, string PublicURL_Booking, bool SomeBooleanParam)
        {
            string CompanyOrClientName = Utils.GetClientName();
            string EmailContent = "", SMSContent = "";

            (EmailContent, SMSContent) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, EmailContent, SMSContent);

            if (EmailContent != "")
            {
                string Sn = "";

                Sn += A.OTWB.B(3221050);
                Sn += A.OTWB.B(2951020) + entry.EntryID.ToString() + A.OTWB.B(1490130);
                if (action == CrudAction.Create) Sn += A.OTWB.B(2951041) + entry.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (action == CrudAction.Edit) Sn += A.OTWB.B(2951066) + entry.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (action == CrudAction.Delete) Sn += A.OTWB.B(2951089) + entry.UpdatedBy.ToString() + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3042070) + entry.PlotFK.ToString() + A.OTWB.B(1490130);
                Sn += A.OTWB.B(2987054) + entry.DateSubmitted.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (entry.DateCompleted != null) Sn += A.OTWB.B(2954538) + entry.DateCompleted.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (entry.Notes != null) Sn += A.OTWB.B(2953118) + HttpUtility.HtmlEncode(entry.Notes) + A.OTWB.B(1490130);
                // Nullable numeric keys are formatted with the same format fragment as
                // ConsiderationAmount, and only when they hold a value.
                if (entry.BillDetailsFK != null) Sn += A.OTWB.B(2969724) + entry.BillDetailsFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3063322) + HttpUtility.HtmlEncode(entry.Applicant.ToString()) + A.OTWB.B(1490130);
                if (entry.OwnershipChangeTypeFK != null) Sn += A.OTWB.B(3221206) + entry.OwnershipChangeTypeFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3221253) + entry.TenorStartDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (entry.TenorEndDate != null) Sn += A.OTWB.B(3221290) + entry.TenorEndDate.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3221323) + entry.ConsiderationAmount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                Sn += A.OTWB.B(3221368) + entry.PropertyUsageFK.ToString() + A.OTWB.B(1490130);
                if (entry.SysRef != null) Sn += A.OTWB.B(2951187) + HttpUtility.HtmlEncode(entry.SysRef) + A.OTWB.B(1490130);
                if (entry.RentalRateFK != null) Sn += A.OTWB.B(3221401) + entry.RentalRateFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                // The currency line pairs the key with the currency name read through the related
                // currency object.
                if (entry.CurrencyFK != null) Sn += A.OTWB.B(2961605) + entry.CurrencyFK.ToString() + A.OTWB.B(9524) + entry.CurrencyCurrencyFK.CurrencyName + A.OTWB.B(1490130);

                Sn += A.OTWB.B(3153565);

                // The processing actions are projected to a small shape for the HTML table helper;
                // ID keeps the int id, and Key its string form.
                var ProcessingList = (await DTO.PlotOwnerShipChangeProcessingAction(A.OTWB.B(3221428))).Select(x => new
                {
                    Description = x.ActionRequired,
                    x.CreatedBy,
                    ID = x.EntryID,
                    Key = x.EntryID.ToString()
                });
                Sn += Utils.HtmlTableFromList(ProcessingList, A.OTWB.B(3153796), A.OTWB.B(3153895));

                Sn += A.OTWB.B(3154020);



                // The attachment list is fetched here to test whether any entry exists, and
                // fetched again for the loop below.
                if ((await entry.PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs(A.OTWB.B(2954852))).Any())
                {

                    // The folder is per client and per entry: a fixed prefix, the client name,
                    // then the entry id, mapped to a physical path.
                    var folderInDir = HttpContext.Current.Server.MapPath(A.OTWB.B(3221572) + CompanyOrClientName + A.OTWB.B(9524) + entry.EntryID.ToString());

                    // If the folder is missing, no attachment heading or links are written, even
                    // though attachment records exist.
                    if (Directory.Exists(folderInDir))
                    {
                        Sn += A.OTWB.B(2954964);

                        var rootFolderOnDrive = HttpContext.Current.Server.MapPath(A.OTWB.B(2955067));
                        var baseURL = HttpContext.Current.Request.Url.Scheme + A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + A.OTWB.B(9524);
                        // Swaps the site's physical root prefix for the request's scheme and
                        // authority, then replaces one fragment with the separator used when
                        // joining the URL. String.Replace is case-sensitive, so a folder path
                        // whose prefix differs in case keeps its physical form.
                        var httpURL = folderInDir.Replace(rootFolderOnDrive, baseURL).Replace(A.OTWB.B(7656), A.OTWB.B(9524));

                        foreach (var attachment in await entry.PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs(A.OTWB.B(2954852)))
                        {
                            // Records with no matching file on disk are skipped, so the link list
                            // can be shorter than the attachment list.
                            if (attachment != null && System.IO.File.Exists(System.IO.Path.Combine(folderInDir, attachment.Filename)))
                            {
                                // The file name is URL-encoded and given one further substitution
                                // before being appended to the folder URL. The same URL is then
                                // written twice into the link markup.
                                string holder = httpURL + A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(A.OTWB.B(7514), A.OTWB.B(2955070));
                                Sn += A.OTWB.B(2955077) + holder + A.OTWB.B(2955096) + holder + A.OTWB.B(2955101);
                                holder = null;
                            }
                        }
                        rootFolderOnDrive = null; baseURL = null; httpURL = null;
                    }

                    folderInDir = null;
                }



                string toEmail = EmailContent;
                string ccEmail = await CommonBusinessLogic.GetUserEmail();
                // Unlike the method above, only one email is sent here: to the looked-up target,
                // with the current user's address copied.
                await Utils.SendMail(toEmail, ccEmail, "", "", Sn, A.OTWB.B(1490557) + CompanyOrClientName.ToUpper() + A.OTWB.B(3221679), true);

                toEmail = null; ccEmail = null;
                Sn = null;

                ProcessingList = null;

            }

            // As above, the SMS goes out whenever the lookup returned SMS content, whether or not
            // an email was sent.
            if (SMSContent != "")
            {
                await Utils.SendSMS(SMSContent, A.OTWB.B(3221720) + CompanyOrClientName +
                    A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
    }

}
