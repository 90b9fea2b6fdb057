/*
 * Sends change notifications for four kinds of records: online jobs, their items, item reports and
 * employee net pay records, each for a create, edit or delete action. Each method asks
 * Utils.GetEmailSmsAddress for an email address and a mobile number tied to the record's table and
 * EntryID, then handles the two separately. A non-empty email produces a mail whose body is built
 * by concatenating the record's fields one after another. A non-empty number produces a short SMS
 * naming the client. The report method also appends links to attachment files found on disk under
 * a folder for that client and report.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds and sends the notification for an OnlineJob; crudAction only decides which audit
        /// line goes into the body.
        /// </summary>
        public async Task PreSaveNotificationProcessOnlineJob(OnlineJob entity, MyCode.Utils.CrudAction crudAction)
        {
            // The client name is read once and used twice: upper-cased in the mail subject and
            // unchanged in the SMS text.
            string SendFromClientName = Utils.GetClientName();
            string SendToEmail = "";
            string SendToMobileTel = "";
            (SendToEmail, SendToMobileTel) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SendToEmail, SendToMobileTel);
            // GetEmailSmsAddress gets the empty strings as starting values, and its returned tuple
            // replaces both; email and SMS are decided independently, so a record can trigger one,
            // both or neither.
            if (SendToEmail != "")
            {
                // The body starts from a fragment specific to this record type and grows by
                // concatenation; each field is framed by a leading fragment and the same closing
                // fragment.
                string emailBody = "";
                emailBody = A.OTWB.B(3056546);
                emailBody = emailBody + A.OTWB.B(2951020) + entity.EntryID + A.OTWB.B(1490130);
                // At most one of these three checks matches. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy; any other CrudAction value adds no audit line.
                if (crudAction == Utils.CrudAction.Create)
                    emailBody = emailBody + A.OTWB.B(2951041) + entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit)
                    emailBody = emailBody + A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete)
                    emailBody = emailBody + A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3056680) + entity.VacancyFK + A.OTWB.B(1490130);
                // EmployeeFK is printed raw beside the employee's full name, which is HtmlEncoded
                // like every free-text value here; NoncorporateEmployeeFK must be non-null because
                // its name is read without a check.
                emailBody = emailBody + A.OTWB.B(2967043) + entity.EmployeeFK + A.OTWB.B(9524) + System.Web.HttpUtility.HtmlEncode(entity.NoncorporateEmployeeFK.NoncorporateFullName) + A.OTWB.B(1490130);
                // Nullable keys and counts are appended only when they hold a value, so a job with
                // no agency, rank or department simply lacks those lines.
                if (entity.EmployeeAgencyFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(3056699) + entity.EmployeeAgencyFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.EmployeeRankFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(3056734) + entity.EmployeeRankFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.DepartmentFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(3046037) + entity.DepartmentFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.ExpectedDurationDays.HasValue)
                    emailBody = emailBody + A.OTWB.B(3056765) + entity.ExpectedDurationDays.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                // DateOfferAccepted and StartDate are non-nullable and always printed, with the
                // same format argument as the optional EndDate below.
                emailBody = emailBody + A.OTWB.B(3056814) + entity.DateOfferAccepted.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(2956435) + entity.StartDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (entity.EndDate.HasValue)
                    emailBody = emailBody + A.OTWB.B(2956460) + entity.EndDate.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3056857) + entity.Salary + A.OTWB.B(1490130);
                // The currency name is read only when CurrencyFK has a value, so a job without a
                // currency never touches CurrencyCurrencyFK.
                if (entity.CurrencyFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(2961605) + entity.CurrencyFK + A.OTWB.B(9524) + System.Web.HttpUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3056874) + entity.SalaryFrequencyFK + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3056911) + entity.ReportingFrequencyFK + A.OTWB.B(1490130);
                // Notes and SysRef are tested against null, not against empty, so an empty string
                // still adds its surrounding fragments with nothing between them.
                if (entity.Notes != null)
                    emailBody = emailBody + A.OTWB.B(2953118) + System.Web.HttpUtility.HtmlEncode(entity.Notes) + A.OTWB.B(1490130);
                if (entity.SysRef != null)
                    emailBody = emailBody + A.OTWB.B(2951187) + System.Web.HttpUtility.HtmlEncode(entity.SysRef) + A.OTWB.B(1490130);



                // The address from GetEmailSmsAddress is passed as SendMail's first argument and
                // the current user's address from CommonBusinessLogic.GetUserEmail as its second;
                // the subject is a fragment, the upper-cased client name and another fragment.
                string sendfrom = SendToEmail;
                string sendto = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendfrom, sendto, "", "", emailBody, A.OTWB.B(1490557) + SendFromClientName.ToUpper() + A.OTWB.B(3056954), true, "");
                sendfrom = null;
                sendto = null;
                emailBody = null;
            }
            if (SendToMobileTel != "")
            {
                // The SMS text carries no field of the record; only the client name varies between
                // messages.
                await Utils.SendSMS(SendToMobileTel, A.OTWB.B(3056975) + SendFromClientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Follows the same email-then-SMS flow as the OnlineJob method, for an OnlineJobItem.
        /// </summary>
        public async Task PreSaveNotificationProcessOnlineJobItem(OnlineJobItem entity, MyCode.Utils.CrudAction crudAction, string note, bool silent)
        {
            string SendFromClientName = Utils.GetClientName();
            string SendToEmail = "";
            string SendToMobileTel = "";
            (SendToEmail, SendToMobileTel) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SendToEmail, SendToMobileTel);
            if (SendToEmail != "")
            {
                string emailBody = "";
                emailBody = A.OTWB.B(3057048);
                emailBody = emailBody + A.OTWB.B(2951020) + entity.EntryID + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create)
                    emailBody = emailBody + A.OTWB.B(2951041) + entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit)
                    emailBody = emailBody + A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete)
                    emailBody = emailBody + A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // OnlineJobFK, WorkItemFK and ExpectedDurationHours are always appended through
                // plain concatenation, which applies no format argument, unlike the
                // HasValue-guarded fields below.
                emailBody = emailBody + A.OTWB.B(3057192) + entity.OnlineJobFK + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3057217) + entity.WorkItemFK + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3057240) + entity.ExpectedDurationHours + A.OTWB.B(1490130);
                if (entity.ActualDurationHours.HasValue)
                    emailBody = emailBody + A.OTWB.B(3057291) + entity.ActualDurationHours.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.Notes != null)
                    emailBody = emailBody + A.OTWB.B(2953118) + System.Web.HttpUtility.HtmlEncode(entity.Notes) + A.OTWB.B(1490130);
                if (entity.SysRef != null)
                    emailBody = emailBody + A.OTWB.B(2951187) + System.Web.HttpUtility.HtmlEncode(entity.SysRef) + A.OTWB.B(1490130);
                // DateStarted and DateCompleted use a different format argument from the job's
                // dates; the report's ReportDate uses this same one.
                if (entity.DateStarted.HasValue)
                    emailBody = emailBody + A.OTWB.B(2953706) + entity.DateStarted.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (entity.DateCompleted.HasValue)
                    emailBody = emailBody + A.OTWB.B(2954538) + entity.DateCompleted.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (entity.ParentFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(2959059) + entity.ParentFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);


                string sendfrom = SendToEmail;
                string sendto = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendfrom, sendto, "", "", emailBody, A.OTWB.B(1490557) + SendFromClientName.ToUpper() + A.OTWB.B(3057338), true, "");
                sendfrom = null;
                sendto = null;
                emailBody = null;
            }
            if (SendToMobileTel != "")
            {
                await Utils.SendSMS(SendToMobileTel, A.OTWB.B(3057367) + SendFromClientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Follows the same flow for an OnlineJobReport, with an extra step that appends links to
        /// attachment files before the mail is sent.
        /// </summary>
        public async Task PreSaveNotificationProcessOnlineJobReport(OnlineJobReport entity, MyCode.Utils.CrudAction crudAction, string note, bool silent)
        {
            string SendFromClientName = Utils.GetClientName();
            string SendToEmail = "";
            string SendToMobileTel = "";
            (SendToEmail, SendToMobileTel) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SendToEmail, SendToMobileTel);
            if (SendToEmail != "")
            {
                string emailBody = "";
                emailBody = A.OTWB.B(3057450);
                emailBody = emailBody + A.OTWB.B(2951020) + entity.EntryID + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create)
                    emailBody = emailBody + A.OTWB.B(2951041) + entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit)
                    emailBody = emailBody + A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete)
                    emailBody = emailBody + A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3057598) + entity.OnlineJobItemFK + A.OTWB.B(1490130);
                // ReportNotes is encoded without a null test; HttpUtility.HtmlEncode returns null
                // for null input, and concatenation treats that as an empty string.
                emailBody = emailBody + A.OTWB.B(3057633) + System.Web.HttpUtility.HtmlEncode(entity.ReportNotes) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3057662) + entity.ReportDate.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                // HoursCompleted, SalaryDue and IcePaymentFK appear only when set, formatted with
                // the same argument the other methods use for optional numbers.
                if (entity.HoursCompleted.HasValue)
                    emailBody = emailBody + A.OTWB.B(3057689) + entity.HoursCompleted.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.SalaryDue.HasValue)
                    emailBody = emailBody + A.OTWB.B(3057724) + entity.SalaryDue.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.IcePaymentFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(2969975) + entity.IcePaymentFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (entity.SysRef != null)
                    emailBody = emailBody + A.OTWB.B(2951187) + System.Web.HttpUtility.HtmlEncode(entity.SysRef) + A.OTWB.B(1490130);

                // This first query only tests whether any attachment record exists; the list is
                // then dropped and fetched again by the loop below, so the links reflect the
                // second query.
                var items = await entity.OnlineJobReportAttachmentOnlineJobReportFKs(A.OTWB.B(2954852));
                if (items.Any())
                {
                    items = null;

                    // The folder is the mapped path of a fragment, the client name, a fragment and
                    // the report's EntryID, giving each client's report its own folder; reading
                    // HttpContext.Current requires a live web request.
                    string physicalDirectory = System.Web.HttpContext.Current.Server.MapPath(A.OTWB.B(3057749) + SendFromClientName + A.OTWB.B(9524) + entity.EntryID.ToString());
                    // When the folder is missing, no link section is added, but the mail is still
                    // sent with the field lines alone.
                    if (System.IO.Directory.Exists(physicalDirectory) == true)
                    {

                        // This fragment is added whenever the folder exists, even when every
                        // record is later skipped and no link follows it.
                        emailBody += A.OTWB.B(2954964);

                        string appPath = System.Web.HttpContext.Current.Server.MapPath(A.OTWB.B(2955067));
                        string requestAppPath = System.Web.HttpContext.Current.Request.Url.Scheme + A.OTWB.B(11893) + System.Web.HttpContext.Current.Request.Url.Authority + A.OTWB.B(9524);
                        // The physical folder becomes a link base by replacing the application's
                        // physical root with the request's scheme and authority, then swapping one
                        // more fragment; this relies on physicalDirectory starting with appPath,
                        // otherwise the first Replace changes nothing.
                        string AbsoluteVirtualPath = physicalDirectory.Replace(appPath, requestAppPath).Replace(A.OTWB.B(7656), A.OTWB.B(9524));
                        foreach (var file in await entity.OnlineJobReportAttachmentOnlineJobReportFKs(A.OTWB.B(2954852)))
                        {
                            // Null records and records whose Filename is not present in the folder
                            // are skipped, so a link is written only for a file that exists at
                            // sending time.
                            if (file == null || !System.IO.File.Exists(System.IO.Path.Combine(physicalDirectory, file.Filename)))
                            {
                                continue;
                            }
                            else
                            {
                                // The filename is URL-encoded and one fragment of the encoded form
                                // is then replaced; the same URL is placed twice in the appended
                                // fragment sequence.
                                string fileurl = AbsoluteVirtualPath + A.OTWB.B(9524) + System.Web.HttpUtility.UrlEncode(file.Filename).Replace(A.OTWB.B(7514), A.OTWB.B(2955070));
                                emailBody = emailBody + A.OTWB.B(2955077) + fileurl + A.OTWB.B(2955096) + fileurl + A.OTWB.B(2955101);
                                fileurl = null;
                            }
                        }
                        appPath = null;
                        requestAppPath = null;
                        AbsoluteVirtualPath = null;
                    }
                    physicalDirectory = null;
                }

                string sendfrom = SendToEmail;
                string sendto = await CommonBusinessLogic.GetUserEmail();
                // The mail goes out after the attachment block, so any links are part of the body;
                // the subject differs from the other methods only in its closing fragment.
                await Utils.SendMail(sendfrom, sendto, "", "", emailBody, A.OTWB.B(1490557) + SendFromClientName.ToUpper() + A.OTWB.B(3057848), true, "");
                sendfrom = null;
                sendto = null;
                emailBody = null;
            }
            if (SendToMobileTel != "")
            {
                await Utils.SendSMS(SendToMobileTel, A.OTWB.B(3057881) + SendFromClientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Follows the same flow for an EmployeeNetpay record, whose body lists pay period, hours,
        /// totals and currency.
        /// </summary>
        public async Task PreSaveNotificationProcessEmployeeNetpay(EmployeeNetpay entity, MyCode.Utils.CrudAction crudAction, string note, bool silent)
        {
            string SendFromClientName = Utils.GetClientName();
            string SendToEmail = "";
            string SendToMobileTel = "";
            (SendToEmail, SendToMobileTel) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SendToEmail, SendToMobileTel);
            if (SendToEmail != "")
            {
                string emailBody = "";
                emailBody = A.OTWB.B(3027657);
                emailBody = emailBody + A.OTWB.B(2951020) + entity.EntryID + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create)
                    emailBody = emailBody + A.OTWB.B(2951041) + entity.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit)
                    emailBody = emailBody + A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete)
                    emailBody = emailBody + A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (entity.ClientLocationFK.HasValue)
                    emailBody = emailBody + A.OTWB.B(3027700) + entity.ClientLocationFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                // The employee name and the pay package name are both read without checks, so both
                // navigation properties must be non-null here.
                emailBody = emailBody + A.OTWB.B(3027725) + entity.EmployeeFK + A.OTWB.B(9524) + System.Web.HttpUtility.HtmlEncode(entity.NoncorporateEmployeeFK.NoncorporateFullName) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(2981764) + entity.PayPeriodStart.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(2981817) + entity.PayPeriodEnd.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                // PayProcessingDate is formatted through ?., so a missing date yields null, which
                // concatenates as nothing. The line still appears with an empty value, unlike the
                // HasValue-guarded fields.
                emailBody = emailBody + A.OTWB.B(2981870) + entity.PayProcessingDate?.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3027776) + entity.PayPackageTemplateFK + A.OTWB.B(2967043) + System.Web.HttpUtility.HtmlEncode(entity.NetpayPackageTemplateFKPayPackageTemplate.PayPackageName) + A.OTWB.B(1490130);
                // These nullable counts are compared with null, which for a nullable value means
                // the same as HasValue, and are concatenated without a format argument.
                if (entity.DaysWorked != null)
                    emailBody = emailBody + A.OTWB.B(3027799) + entity.DaysWorked + A.OTWB.B(1490130);
                if (entity.HoursWorkedRegular != null)
                    emailBody = emailBody + A.OTWB.B(3027826) + entity.HoursWorkedRegular + A.OTWB.B(1490130);
                if (entity.HoursWorkedLateNight != null)
                    emailBody = emailBody + A.OTWB.B(3027861) + entity.HoursWorkedLateNight + A.OTWB.B(1490130);
                if (entity.HoursWorkedOvertime != null)
                    emailBody = emailBody + A.OTWB.B(3027900) + entity.HoursWorkedOvertime + A.OTWB.B(1490130);
                if (entity.QtyItems != null)
                    emailBody = emailBody + A.OTWB.B(3027932) + entity.QtyItems + A.OTWB.B(1490130);
                // Totals, Amount and the currency are always printed; CurrencyCurrencyFK is read
                // unconditionally here, unlike in the OnlineJob method, so it must be non-null.
                emailBody = emailBody + A.OTWB.B(3027955) + entity.TotalAdditions + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3027984) + entity.TotalDeductions + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3028013) + entity.Amount + A.OTWB.B(1490130);
                emailBody = emailBody + A.OTWB.B(3028034) + entity.CurrencyFK + A.OTWB.B(9524) + System.Web.HttpUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName) + A.OTWB.B(1490130);
                if (entity.VatCode != null)
                    emailBody = emailBody + A.OTWB.B(3028058) + System.Web.HttpUtility.HtmlEncode(entity.VatCode) + A.OTWB.B(1490130);
                if (entity.Notes != null)
                    emailBody = emailBody + A.OTWB.B(2953118) + System.Web.HttpUtility.HtmlEncode(entity.Notes) + A.OTWB.B(1490130);
                if (entity.SysRef != null)
                    emailBody = emailBody + A.OTWB.B(2951187) + System.Web.HttpUtility.HtmlEncode(entity.SysRef) + A.OTWB.B(1490130);

                string sendfrom = SendToEmail;
                string sendto = await CommonBusinessLogic.GetUserEmail();
                // Same sender, recipient and subject pattern as the other methods, with this
                // method's own closing fragment.
                await Utils.SendMail(sendfrom, sendto, "", "", emailBody, A.OTWB.B(1490557) + SendFromClientName.ToUpper() + A.OTWB.B(3028158), true, "");
                sendfrom = null;
                sendto = null;
                emailBody = null;
            }
            if (SendToMobileTel != "")
            {
                await Utils.SendSMS(SendToMobileTel, A.OTWB.B(3028183) + SendFromClientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

    }

}
