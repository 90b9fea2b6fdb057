/*
 * Sends subscriber notifications by HTML email and SMS after a course attendance, court filing,
 * court filing type or credit notes transaction record is created, edited or deleted. Each method
 * asks Utils.GetEmailSmsAddress for the email and mobile targets of the record's table and
 * EntryID. When an email target exists, it builds a one-column HTML table of the record's fields
 * and mails it from the current user's address. The course attendance and court filing methods
 * also add links to attachment files found on disk, which needs HttpContext.Current to be a live
 * request. An SMS goes out afterwards whenever a mobile target exists, independent of the email
 * branch.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;



using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Mail;
using static ErpWeb.Services.MyCode.Utils;
using Attachment = System.Net.Mail.Attachment;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the course attendance notice: identity and actor rows, the raw foreign key
        /// values, then links to any attachment files that exist under the client's images folder
        /// for this EntryID.
        /// </summary>
        private static async Task SendNotificationOfNewCourseAttendance(CourseAttendance oCourseAttendance, MyCode.Utils.CrudAction Action)
        {
            string sClientName = MyCode.Utils.GetClientName();
            // Both targets start as empty strings because they are passed into the lookup and
            // later compared with "", where "" means nobody is subscribed on that channel.
            string _SubscriptionMobile = "";
            string _SubscriptionEmail = "";

            (_SubscriptionEmail, _SubscriptionMobile) = await MyCode.Utils.GetEmailSmsAddress(oCourseAttendance._TableName, oCourseAttendance.EntryID, _SubscriptionEmail, _SubscriptionMobile);

            // An empty email target skips the whole HTML build and mail send, but the SMS check
            // below still runs.
            if (_SubscriptionEmail != "")
            {
                StringBuilder oStringBuilder = new StringBuilder();

                oStringBuilder.Append("<table style=\"font-size: 11px;\" >");


                oStringBuilder.Append($"<tr><td>EntryID: {oCourseAttendance.EntryID}</td></tr>");


                // The three Action checks are exclusive, so at most one actor row appears; any
                // other Action value adds no actor row. Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy.
                if (Action == MyCode.Utils.CrudAction.Create) oStringBuilder.Append($"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(oCourseAttendance.CreatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Edit) oStringBuilder.Append($"<tr><td>EditedBy: {HttpUtility.HtmlEncode(oCourseAttendance.UpdatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Delete) oStringBuilder.Append($"<tr><td>DeletedBy: {HttpUtility.HtmlEncode(oCourseAttendance.UpdatedBy)}</td></tr>");


                // Foreign keys are written as their raw values, not looked up to names, so the
                // reader sees ids only.
                oStringBuilder.Append($"<tr><td>CourseProceedings: {oCourseAttendance.CourseProceedingsFK}</td></tr>");


                oStringBuilder.Append($"<tr><td>Noncorporate: {oCourseAttendance.NoncorporateFK}</td></tr>");


                // A null SysRef omits the row, but an empty string still produces "SysRef: " with
                // no value.
                if (oCourseAttendance.SysRef != null) oStringBuilder.Append($"<tr><td>SysRef: {HttpUtility.HtmlEncode(oCourseAttendance.SysRef)}</td></tr>");


                oStringBuilder.Append($"<tr><td>IsLecturer: {oCourseAttendance.IsLecturer}</td></tr>");


                // The attachment list only decides whether to look on disk; the links below come
                // from a second fetch of the same list.
                var oCourseAttendanceAttachments = await oCourseAttendance.CourseAttendanceAttachmentCourseAttendanceFKs(MyCode.Utils.SortOrder.Descending);

                if (oCourseAttendanceAttachments.Any())
                {
                    oCourseAttendanceAttachments = null;

                    // MapPath resolves relative to the current request path, so the folder found
                    // depends on the page that triggered the notification.
                    string attachmentsFolder = HttpContext.Current.Server.MapPath($"../Images/Clients/{sClientName}/{oCourseAttendance.EntryID}");

                    // Without the folder, no "Attachments:" heading is added even though
                    // attachment records exist.
                    if (Directory.Exists(attachmentsFolder))
                    {

                        oStringBuilder.Append("<tr><td>Attachments:</td></tr>");

                        string sServerMapPathImages = HttpContext.Current.Server.MapPath("../Images");

                        string sHttpRequestAddress = $"{ HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority}/";
                        string sImageUrlPart = attachmentsFolder.Replace(sServerMapPathImages, sHttpRequestAddress).Replace("\\", "/");

                        var List_CourseAttendanceAttachment = await oCourseAttendance.CourseAttendanceAttachmentCourseAttendanceFKs(MyCode.Utils.SortOrder.Descending);

                        foreach (CourseAttendanceAttachment odata in List_CourseAttendanceAttachment)
                        {
                            // Null entries are skipped, and so are records whose file is not in
                            // the folder, so links only point at files present at send time.
                            // Path.Combine throws if Filename is null.
                            if (odata is null) continue;
                            if (!File.Exists(Path.Combine(attachmentsFolder, odata.Filename))) continue;

                            // UrlEncode turns spaces into "+", which is then replaced so "my
                            // file.pdf" becomes "my%20file.pdf". A literal "+" in a name is
                            // already encoded as "%2b", so it is not affected.
                            string attachmentItemFullUrlAdress = sImageUrlPart + "/" + HttpUtility.UrlEncode(odata.Filename).Replace("+", "%20");

                            // The encoded URL serves as both the href and the visible link text.
                            oStringBuilder.Append($"<tr><td> <a href=\"{attachmentItemFullUrlAdress}\" target=\" _blank\">{attachmentItemFullUrlAdress}</a> </td></tr>");

                        }
                    }

                }



                oStringBuilder.Append("</table>");



                string _Body = oStringBuilder.ToString();

                // Sends to the subscriber address from the current user's email. The subject is
                // the upper-cased client name plus a fixed label, e.g. "ACME :: COURSE ATTENDANCE
                // ".
                await MyCode.Utils.SendMail(_SubscriptionEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, $"{  sClientName.ToUpper() } :: COURSE ATTENDANCE ", true, "", System.Array.Empty<string>());



            }






            // The SMS is sent on its own test, so a record can trigger SMS only, email only, both
            // or neither.
            if (_SubscriptionMobile != "")
            {
                // The SMS text names the client only and reads the same for every Action.
                await MyCode.Utils.SendSMS(_SubscriptionMobile, $"New Course Attendance Created by: { sClientName} ", "", Constants.DefaultPhoneNumber, "", "");
            }






        }


        /// <summary>
        /// Builds the court filing notice the same way as the course attendance notice. It adds
        /// customer, filing and billing details and the same attachment-link section. The sMessage
        /// and bFlag parameters are not read in the body.
        /// </summary>
        private static async Task SendNotificationOfNewCourtFiling(CourtFiling oCourtFiling, MyCode.Utils.CrudAction Action, string sMessage, bool bFlag)
        {
            string sClientName = MyCode.Utils.GetClientName();
            string _SubscriptionMobile = "";
            string _SubscriptionEmail = "";

            (_SubscriptionEmail, _SubscriptionMobile) = await MyCode.Utils.GetEmailSmsAddress(oCourtFiling._TableName, oCourtFiling.EntryID, _SubscriptionEmail, _SubscriptionMobile);


            if (_SubscriptionEmail != "")
            {
                StringBuilder oStringBuilder = new StringBuilder();

                oStringBuilder.Append("<table style=\"font-size: 11px;\" >");


                oStringBuilder.Append($"<tr><td>EntryID: {oCourtFiling.EntryID}</td></tr>");


                if (Action == MyCode.Utils.CrudAction.Create) oStringBuilder.Append($"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(oCourtFiling.CreatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Edit) oStringBuilder.Append($"<tr><td>EditedBy: {HttpUtility.HtmlEncode(oCourtFiling.UpdatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Delete) oStringBuilder.Append($"<tr><td>DeletedBy: {HttpUtility.HtmlEncode(oCourtFiling.UpdatedBy)}</td></tr>");


                oStringBuilder.Append($"<tr><td>FilingRef: {HttpUtility.HtmlEncode(oCourtFiling.FilingRef)}</td></tr>");


                // Shows the corporate full name when CorporateFK is set and the noncorporate name
                // when NoncorporateFK is set. If both are set, two Customer rows appear; if
                // neither is set, none does. CustomerCustomerFK must be non-null here.
                if (oCourtFiling.CustomerCustomerFK.CorporateFK.HasValue) oStringBuilder.Append($"<tr><td>Customer: {HttpUtility.HtmlEncode(oCourtFiling.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName)}</td></tr>");

                if (oCourtFiling.CustomerCustomerFK.NoncorporateFK.HasValue) oStringBuilder.Append($"<tr><td>Customer: {HttpUtility.HtmlEncode(oCourtFiling.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName)}</td></tr>");


                oStringBuilder.Append($"<tr><td>CourtFilingType: {oCourtFiling.CourtFilingTypeFK}</td></tr>");


                // Optional foreign keys add a row only when they have a value, so absent links
                // leave no empty rows.
                if (oCourtFiling.LegalProceedingFK.HasValue) oStringBuilder.Append($"<tr><td>LegalProceeding: {oCourtFiling.LegalProceedingFK.Value}</td></tr>");


                // Dates are formatted with Constants.PreferredDateFormat so every notice shows
                // them the same way.
                oStringBuilder.Append($"<tr><td>FilingDate: {oCourtFiling.FilingDate.ToString(Constants.PreferredDateFormat)}</td></tr>");


                if (oCourtFiling.CertifiedBy.HasValue) oStringBuilder.Append($"<tr><td>CertifiedBy: {oCourtFiling.CertifiedBy.Value}</td></tr>");


                if (oCourtFiling.Notes != null) oStringBuilder.Append($"<tr><td>Notes: {HttpUtility.HtmlEncode(oCourtFiling.Notes)}</td></tr>");


                if (oCourtFiling.BillDetailsFK.HasValue) oStringBuilder.Append($"<tr><td>BillDetails: {oCourtFiling.BillDetailsFK.Value}</td></tr>");


                if (oCourtFiling.SysRef != null) oStringBuilder.Append($"<tr><td>SysRef: {HttpUtility.HtmlEncode(oCourtFiling.SysRef)}</td></tr>");


                var oCourtFilingAttachments = await oCourtFiling.CourtFilingAttachmentCourtFilingFKs(MyCode.Utils.SortOrder.Descending);

                if (oCourtFilingAttachments.Any())
                {
                    oCourtFilingAttachments = null;

                    // The attachment folder is keyed by the court filing's EntryID under the same
                    // per-client images tree used for course attendance.
                    string attachmentsFolder = HttpContext.Current.Server.MapPath($"../Images/Clients/{sClientName}/{oCourtFiling.EntryID}");

                    if (Directory.Exists(attachmentsFolder))
                    {

                        oStringBuilder.Append("<tr><td>Attachments:</td></tr>");

                        string sServerMapPathImages = HttpContext.Current.Server.MapPath("../Images");

                        string sHttpRequestAddress = $"{ HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority}/";
                        // Same root swap as the course attendance method, with the same condition
                        // that the mapped folder starts with the images root text.
                        string sImageUrlPart = attachmentsFolder.Replace(sServerMapPathImages, sHttpRequestAddress).Replace("\\", "/");

                        var List_CourtFilingAttachment = await oCourtFiling.CourtFilingAttachmentCourtFilingFKs(MyCode.Utils.SortOrder.Descending);

                        foreach (CourtFilingAttachment odata in List_CourtFilingAttachment)
                        {
                            if (odata is null) continue;
                            // Only files that still exist on disk get a link.
                            if (!File.Exists(Path.Combine(attachmentsFolder, odata.Filename))) continue;

                            string attachmentItemFullUrlAdress = sImageUrlPart + "/" + HttpUtility.UrlEncode(odata.Filename).Replace("+", "%20");

                            oStringBuilder.Append($"<tr><td> <a href=\"{attachmentItemFullUrlAdress}\" target=\" _blank\">{attachmentItemFullUrlAdress}</a> </td></tr>");

                        }
                    }

                }



                oStringBuilder.Append("</table>");



                string _Body = oStringBuilder.ToString();

                // The subject label is "COURT FILING" after the upper-cased client name.
                await MyCode.Utils.SendMail(_SubscriptionEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, $"{ sClientName.ToUpper() } :: COURT FILING ", true, "", System.Array.Empty<string>());

            }






            if (_SubscriptionMobile != "")
            {
                await MyCode.Utils.SendSMS(_SubscriptionMobile, $"New Court Filing Created by: { sClientName} ", "", Constants.DefaultPhoneNumber, "", "");
            }






        }


        /// <summary>
        /// Builds the court filing type notice from fee, currency, revenue and date-range fields,
        /// with no attachment section.
        /// </summary>
        private static async Task SendNotificationOfNewCourtFilingType(CourtFilingType oCourtFilingType, MyCode.Utils.CrudAction Action, string sMessage, bool bFlag)
        {
            string sClientName = MyCode.Utils.GetClientName();
            string _SubscriptionMobile = "";
            string _SubscriptionEmail = "";

            (_SubscriptionEmail, _SubscriptionMobile) = await MyCode.Utils.GetEmailSmsAddress(oCourtFilingType._TableName, oCourtFilingType.EntryID, _SubscriptionEmail, _SubscriptionMobile);


            if (_SubscriptionEmail != "")
            {
                StringBuilder oStringBuilder = new StringBuilder();

                oStringBuilder.Append("<table style=\"font-size: 11px;\" >");


                oStringBuilder.Append($"<tr><td>EntryID: {oCourtFilingType.EntryID}</td></tr>");


                if (Action == MyCode.Utils.CrudAction.Create) oStringBuilder.Append($"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(oCourtFilingType.CreatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Edit) oStringBuilder.Append($"<tr><td>EditedBy: {HttpUtility.HtmlEncode(oCourtFilingType.UpdatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Delete) oStringBuilder.Append($"<tr><td>DeletedBy: {HttpUtility.HtmlEncode(oCourtFilingType.UpdatedBy)}</td></tr>");


                oStringBuilder.Append($"<tr><td>FilingType: {oCourtFilingType.FilingTypeFK}</td></tr>");


                oStringBuilder.Append($"<tr><td>FilingFee: {oCourtFilingType.FilingFee}</td></tr>");


                // Currency shows the id and the name joined by a slash, e.g. "3/Dollar". It needs
                // CurrencyCurrencyFK to be loaded whenever CurrencyFK has a value.
                if (oCourtFilingType.CurrencyFK.HasValue) oStringBuilder.Append($"<tr><td>Currency: {oCourtFilingType.CurrencyFK}/{HttpUtility.HtmlEncode(oCourtFilingType.CurrencyCurrencyFK.CurrencyName)}</td></tr>");


                oStringBuilder.Append($"<tr><td>FeeFrequency: {oCourtFilingType.FeeFrequencyFK}</td></tr>");


                oStringBuilder.Append($"<tr><td>StartDate: {oCourtFilingType.StartDate.ToString(Constants.PreferredDateFormat)}</td></tr>");


                // A missing EndDate omits the row, which marks an open-ended date range rather
                // than a blank date.
                if (oCourtFilingType.EndDate.HasValue) oStringBuilder.Append($"<tr><td>EndDate: {oCourtFilingType.EndDate.Value.ToString(Constants.PreferredDateFormat)}</td></tr>");


                oStringBuilder.Append($"<tr><td>Revenue: {oCourtFilingType.RevenueFK}</td></tr>");


                if (oCourtFilingType.PostingChartFK.HasValue) oStringBuilder.Append($"<tr><td>PostingChart: {oCourtFilingType.PostingChartFK.Value}</td></tr>");


                // The boolean is written with its default text form, "True" or "False".
                oStringBuilder.Append($"<tr><td>IsRestrictedToLawyers: {oCourtFilingType.IsRestrictedToLawyers}</td></tr>");


                if (oCourtFilingType.SysRef != null) oStringBuilder.Append($"<tr><td>SysRef: {HttpUtility.HtmlEncode(oCourtFilingType.SysRef)}</td></tr>");



                oStringBuilder.Append("</table>");



                string _Body = oStringBuilder.ToString();

                await MyCode.Utils.SendMail(_SubscriptionEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, $"{ sClientName.ToUpper() } :: COURT FILING TYPE ", true, "", System.Array.Empty<string>());

            }






            if (_SubscriptionMobile != "")
            {
                await MyCode.Utils.SendSMS(_SubscriptionMobile, $"New Court Filing Type Created by: { sClientName} ", "", Constants.DefaultPhoneNumber, "", "");
            }






        }


        /// <summary>
        /// Builds the credit notes transaction notice from its date, document reference, posting
        /// chart and amounts. This is the only method whose SMS carries record details.
        /// </summary>
        private static async Task SendNotificationOfNewCreditNotesTransaction(CreditNotesTransaction oCreditNotesTransaction, MyCode.Utils.CrudAction Action, string sMessage, bool bFlag)
        {
            string sClientName = MyCode.Utils.GetClientName();
            string _SubscriptionMobile = "";
            string _SubscriptionEmail = "";

            (_SubscriptionEmail, _SubscriptionMobile) = await MyCode.Utils.GetEmailSmsAddress(oCreditNotesTransaction._TableName, oCreditNotesTransaction.EntryID, _SubscriptionEmail, _SubscriptionMobile);


            if (_SubscriptionEmail != "")
            {
                StringBuilder oStringBuilder = new StringBuilder();

                oStringBuilder.Append("<table style=\"font-size: 11px;\" >");


                oStringBuilder.Append($"<tr><td>EntryID: {oCreditNotesTransaction.EntryID}</td></tr>");


                if (Action == MyCode.Utils.CrudAction.Create) oStringBuilder.Append($"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(oCreditNotesTransaction.CreatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Edit) oStringBuilder.Append($"<tr><td>EditedBy: {HttpUtility.HtmlEncode(oCreditNotesTransaction.UpdatedBy)}</td></tr>");

                if (Action == MyCode.Utils.CrudAction.Delete) oStringBuilder.Append($"<tr><td>DeletedBy: {HttpUtility.HtmlEncode(oCreditNotesTransaction.UpdatedBy)}</td></tr>");


                oStringBuilder.Append($"<tr><td>TransactionDate: {oCreditNotesTransaction.TransactionDate.ToString(Constants.PreferredDateFormat)}</td></tr>");


                // DocumentRef is always written, even when empty, unlike Notes and SysRef, which
                // are skipped when null.
                oStringBuilder.Append($"<tr><td>DocumentRef: {HttpUtility.HtmlEncode(oCreditNotesTransaction.DocumentRef)}</td></tr>");


                oStringBuilder.Append($"<tr><td>PostingChart: {oCreditNotesTransaction.PostingChartFK}</td></tr>");


                // MoneyIn and MoneyOut are both always listed, so a zero side still shows, e.g.
                // "MoneyIn: 0" beside "MoneyOut: 250".
                oStringBuilder.Append($"<tr><td>MoneyIn: {oCreditNotesTransaction.MoneyIn}</td></tr>");


                oStringBuilder.Append($"<tr><td>MoneyOut: {oCreditNotesTransaction.MoneyOut}</td></tr>");


                if (oCreditNotesTransaction.Notes != null) oStringBuilder.Append($"<tr><td>Notes: {HttpUtility.HtmlEncode(oCreditNotesTransaction.Notes)}</td></tr>");


                if (oCreditNotesTransaction.SysRef != null) oStringBuilder.Append($"<tr><td>SysRef: {HttpUtility.HtmlEncode(oCreditNotesTransaction.SysRef)}</td></tr>");



                oStringBuilder.Append("</table>");



                string _Body = oStringBuilder.ToString();

                await MyCode.Utils.SendMail(_SubscriptionEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, $"{ sClientName.ToUpper() } :: CREDIT NOTES TRANSACTION ", true, "", System.Array.Empty<string>());

            }






            if (_SubscriptionMobile != "")
            {
                // The SMS adds EntryID and CreateTime in Constants.PreferredDateTimeFormat to the
                // client name, so a recipient can identify the transaction without the email.
                await MyCode.Utils.SendSMS(_SubscriptionMobile, $"New Credit Notes Transaction Created by: { sClientName}    EntryID: {oCreditNotesTransaction.EntryID.ToString()}    CreationDate: {oCreditNotesTransaction.CreateTime.ToString(Constants.PreferredDateTimeFormat)} ", "", Constants.DefaultPhoneNumber, "", "");
            }






        }

    }
}
