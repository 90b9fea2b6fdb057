/*
 * Builds and sends change notifications for payroll-related records. Each method passes the
 * record's table name and EntryID to Utils.GetEmailSmsAddress to get an email string and an SMS
 * string, and each channel is used only when its string is non-empty. For email, it assembles an
 * HTML body of the record's fields, HTML-encoding text values, and calls Utils.SendMail with the
 * looked-up addresses first and CommonBusinessLogic.GetUserEmail's result second. The filing and
 * pensioner variants also link attachment files found on disk in a per-client, per-entry folder
 * under ~/ErpRFolder/ReportAttachFiles, turning the mapped physical path into a URL built from the
 * current request.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the Pay Item Schedule notification. Only Create, Edit and Delete add an audit
        /// line, and Edit and Delete both read UpdatedBy.
        /// </summary>
        public async Task obj_sendNotification(PayItemSchedule Obj, Utils.CrudAction cyrdAction)
        {
            // The client name appears upper-cased in the email subject and as given in the SMS
            // text.
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailStrArray = "";
            var smsAdds = "";
            (emailStrArray, smsAdds) = await MyCode.Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, emailStrArray, smsAdds);
            if (emailStrArray != "")
            {
                var mailBody = "An Pay Item Schedule has been created or updated";
                // The <br/> breaks the line when the body is rendered as HTML, while the trailing
                // \r\n only separates lines in the raw text.
                mailBody += "<br/>EntryID=" + Obj.EntryID + "\r\n";
                if (cyrdAction == Utils.CrudAction.Create) { mailBody += "<br/>Created By=" + HttpUtility.HtmlEncode(Obj.CreatedBy) + "\r\n"; }
                if (cyrdAction == Utils.CrudAction.Edit) { mailBody += "<br/>Updated By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "\r\n"; }
                if (cyrdAction == Utils.CrudAction.Delete) { mailBody += "<br/>Deleted By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "\r\n"; }
                mailBody += "<br/>PayItemFK=" + Obj.PayItemFK + "\r\n";
                // EmployeeEmployeeFK is read without a null check, so it must be loaded. The
                // middle name and its comma appear only when present: key 12 gives 12/Ann,Lee or
                // 12/Ann,Marie,Lee.
                mailBody += "<br/>EmployeeFK=" + Obj.EmployeeFK + "/" + HttpUtility.HtmlEncode(Obj.EmployeeEmployeeFK.FirstName) + ","
                    + (Obj.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(Obj.EmployeeEmployeeFK.MiddleName) + "," : "")
                    + HttpUtility.HtmlEncode(Obj.EmployeeEmployeeFK.LastName) + "\r\n";
                // The "F" format uses the culture's default decimal digits, two in most cultures,
                // so 1500 prints as 1500.00.
                mailBody += "<br/>Amount=" + Obj.Amount.ToString("F") + "\r\n";
                // CurrencyCurrencyFK is dereferenced only when CurrencyFK has a value, so the
                // related currency must be loaded whenever the key is set.
                if (Obj.CurrencyFK != null) mailBody += "<br/>CurrencyFK=" + Obj.CurrencyFK + "/" + HttpUtility.HtmlEncode(Obj.CurrencyCurrencyFK.CurrencyName) + "\r\n";
                mailBody += "<br/>pYear=" + Obj.pYear + "\r\n";
                mailBody += "<br/>pMonth=" + Obj.pMonth + "\r\n";
                if (Obj.PostingChartFK != null) { mailBody += "<br/>PostingChartFK=" + Obj.PostingChartFK.Value.ToString("F") + "\r\n"; }
                if (Obj.Notes != null) mailBody += "<br/>Notes=" + HttpUtility.HtmlEncode(Obj.Notes) + "\r\n";
                if (Obj.SysRef != null) mailBody += "<br/>SysRef=" + HttpUtility.HtmlEncode(Obj.SysRef) + "\r\n";
                // The custom format prints day first, then month, then the four-digit year, and
                // each '/' is replaced by the current culture's date separator.
                mailBody += "<br/>DateStarted=" + Obj.DateStarted.ToString("dd/MM/yyyy") + "\r\n";
                mailBody += "<br/>DateStopped=" + Obj.DateStopped.ToString("dd/MM/yyyy") + "\r\n";
                // The looked-up addresses go into SendMail's first argument and the user email
                // into the second; the empty strings fill the remaining address slots.
                var mailFrom = emailStrArray;
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail
                (mailFrom, mailCc, "", "", mailBody,
                   "WebErp - " + clientName.ToUpper() + " - Pay Item Schedule", true, "");
                mailFrom = null;
                mailCc = null;
                mailBody = null;


            }
            // SMS is sent even when no email went out, and its fixed text carries no record
            // fields.
            if (smsAdds != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS
                    (smsAdds, "Hi, An Pay Item Schedule has been created or updated, " + clientName + " WebErp",
                   "", "ERPALERT", "", "");
            }
        }

        /// <summary>
        /// Builds the Pay Roll Process notification. The header fields are followed by a table of
        /// processing-action rows stored for this process.
        /// </summary>
        public async Task irp_sendNotification(PayRollProcess Obj, Utils.CrudAction cyrdAction, string reportFrom, bool excuteMain)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailStrArray = "";
            var smsAdds = "";
            (emailStrArray, smsAdds) = await MyCode.Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, emailStrArray, smsAdds);
            if (emailStrArray != "")
            {
                var mailBody = "An Pay Roll Process has been created or updated";
                mailBody += "<br/>EntryID=" + Obj.EntryID + "\r\n";
                if (cyrdAction == Utils.CrudAction.Create) { mailBody += "<br/>Created By=" + HttpUtility.HtmlEncode(Obj.CreatedBy) + "\r\n"; }
                if (cyrdAction == Utils.CrudAction.Edit) { mailBody += "<br/>Updated By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "\r\n"; }
                if (cyrdAction == Utils.CrudAction.Delete) { mailBody += "<br/>Deleted By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "\r\n"; }
                mailBody += "<br/>PayRollProcessName=" + HttpUtility.HtmlEncode(Obj.PayRollProcessName) + "\r\n";
                mailBody += "<br/>pYear=" + Obj.pYear + "\r\n";
                mailBody += "<br/>pMonth=" + Obj.pMonth + "\r\n";
                // The bool prints through its default ToString as True or False.
                mailBody += "<br/>IsClosed=" + Obj.IsClosed + "\r\n";
                if (Obj.ClosedDate != null) mailBody += "<br/>ClosedDate=" + Obj.ClosedDate.Value.ToString("dd/MM/yyyy") + "\r\n";
                if (Obj.DepartmentFK != null) { mailBody += "<br/>DepartmentFK=" + Obj.DepartmentFK.Value.ToString("F") + "\r\n"; }
                if (Obj.SysRef != null) mailBody += "<br/>SysRef=" + HttpUtility.HtmlEncode(Obj.SysRef) + "\r\n";
                // Process Pay Roll
                mailBody += "<hr/>";
                // Reads rows from tbPayRollProcessProcessingAction whose PayRollProcessFK equals
                // this EntryID, with the number placed directly in the query text.
                var d = await DTO.PayRollProcessProcessingAction("SELECT * FROM tbPayRollProcessProcessingAction WHERE PayRollProcessFK = " + Obj.EntryID);
                // Each row keeps the key, the exception message and the connection error number,
                // plus an empty Remarks column. Select is deferred, so the projection runs when
                // HtmlTableFromList enumerates it. It holds its own reference to the source, so
                // setting d to null afterwards does not affect it.
                var payRollProcessExucutionResultArre = d
                    .Select(m => new
                    {
                        m.PayRollProcessFK,
                        m.Exception_Message,
                        m.Connection_Error_Num,
                        Remarks = ""
                    });
                d = null;
                // The table HTML is appended after the <hr/> separator and followed by a line
                // break, under the two given caption strings.
                mailBody += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(payRollProcessExucutionResultArre,
                    "Pay Roll Process Exucution Id",
                   "Pay Roll Process Exucution Result");
                mailBody += "<br/>";
                //Process Pay Roll End
                var mailFrom = emailStrArray;
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail
                (mailFrom, mailCc, "", "", mailBody,
                   "WebErp - " + clientName.ToUpper() + " - Pay Roll Process", true, "");
                mailFrom = null;
                mailCc = null;
                mailBody = null;
                payRollProcessExucutionResultArre = null;


            }
            if (smsAdds != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS
                    (smsAdds, "Hi, An Pay Roll Process has been created or updated, " + clientName + " WebErp",
                   "", "ERPALERT", "", "");
            }
        }

        /// <summary>
        /// Builds the Payroll Filing notification. It adds links to attachment files that exist on
        /// disk for this filing.
        /// </summary>
        public async Task query_sendNotification(PayrollFiling Obj, Utils.CrudAction cyrdAction, string reportFrom, bool excuteMain)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailStrArray = "";
            var smsAdds = "";
            (emailStrArray, smsAdds) = await MyCode.Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, emailStrArray, smsAdds);
            if (emailStrArray != "")
            {
                var mailBody = "An Payroll Filing has been created or updated";
                mailBody += "<br/>EntryID=" + Obj.EntryID + "\r\n";
                if (cyrdAction == Utils.CrudAction.Create) { mailBody += "<br/>Created By=" + HttpUtility.HtmlEncode(Obj.CreatedBy) + "\r\n"; }
                if (cyrdAction == Utils.CrudAction.Edit) { mailBody += "<br/>Updated By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "\r\n"; }
                if (cyrdAction == Utils.CrudAction.Delete) { mailBody += "<br/>Deleted By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "\r\n"; }
                mailBody += "<br/>CustomerTaxAuthorityFK=" + Obj.CustomerTaxAuthorityFK + "\r\n";
                mailBody += "<br/>PeriodCoveredStart=" + Obj.PeriodCoveredStart.ToString("dd/MM/yyyy") + "\r\n";
                mailBody += "<br/>PeriodCoveredEnd=" + Obj.PeriodCoveredEnd.ToString("dd/MM/yyyy") + "\r\n";
                if (Obj.PayrollDate != null) mailBody += "<br/>PayrollDate=" + Obj.PayrollDate.Value.ToString("dd/MM/yyyy") + "\r\n";
                if (Obj.CurrencyFK != null) mailBody += "<br/>CurrencyFK=" + Obj.CurrencyFK + "/" + HttpUtility.HtmlEncode(Obj.CurrencyCurrencyFK.CurrencyName) + "\r\n";
                if (Obj.GrossPayroll != null) mailBody += "<br/>GrossPayroll=" + Obj.GrossPayroll.Value.ToString("F") + "\r\n";
                // PayeDue prints with its default ToString, while GrossPayroll above uses the "F"
                // format.
                mailBody += "<br/>PayeDue=" + Obj.PayeDue + "\r\n";
                if (Obj.BillDetailsFK != null) { mailBody += "<br/>BillDetailsFK =" + Obj.BillDetailsFK.Value.ToString("F") + "\r\n"; }
                if (Obj.SysRef != null) mailBody += "<br/>SysRef=" + HttpUtility.HtmlEncode(Obj.SysRef) + "\r\n";
                // Process Collection
                var payrollFilingDetailsAttchmentArray = await Obj.PayrollFilingAttachmentPayrollFilingFKs("Filename");
                if (payrollFilingDetailsAttchmentArray.Any())
                {
                    payrollFilingDetailsAttchmentArray = null;
                    // Maps ~/ErpRFolder/ReportAttachFiles/PayrollFiling/{client}/{EntryID} to a
                    // physical folder. When it is missing, neither the Attachments heading nor any
                    // links are written.
                    var fullDestPath = System.Web.HttpContext.Current.Server
                        .MapPath("~/ErpRFolder/ReportAttachFiles/PayrollFiling/" +
                        clientName+"/" + Obj.EntryID);
                    if (Directory.Exists(fullDestPath))
                    {
                        mailBody += "<hr/> Attachments : <br/>";
                        var basePath = System.Web.HttpContext.Current.Server.MapPath("~/ErpRFolder/ReportAttachFiles");
                        var httpHost = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/ErpRFolder/ReportAttachFiles";
                        var fuleLinkBasePath = fullDestPath.Replace(basePath, httpHost).Replace(@"\", "/");
                        var PayrollFilingDetailsAttchmentArray = await Obj.PayrollFilingAttachmentPayrollFilingFKs("Filename");

                        foreach (PayrollFilingAttachment item in PayrollFilingDetailsAttchmentArray)
                        {
                            // Only non-null records whose file is actually present in the folder
                            // get a link.
                            if (item != null && File.Exists(Path.Combine(fullDestPath, item.Filename)))
                            {
                                // UrlEncode turns spaces into '+', which is replaced by %20, so
                                // "pay slip.pdf" becomes pay%20slip.pdf. A literal '+' in a name
                                // is already encoded as %2b, so it is left alone.
                                var fileLink = fuleLinkBasePath + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                                // The link is attribute-encoded inside href and HTML-encoded as
                                // the visible text.
                                mailBody += "<a href = '" + HttpUtility.HtmlAttributeEncode(fileLink) + "' target='_blank'>" + HttpUtility.HtmlEncode(fileLink) + "</a><br>";
                                fileLink = null;
                            }
                        }
                        PayrollFilingDetailsAttchmentArray = null;
                        basePath = null;
                        httpHost = null;
                        fuleLinkBasePath = null;
                    }
                    fullDestPath = null;
                }
                var mailFrom = emailStrArray;
                // As in the other methods, the user email becomes SendMail's second argument
                // beside the looked-up addresses.
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail
                (mailFrom, mailCc, "", "", mailBody,
                   "WebErp - " + clientName.ToUpper() + " Payroll Filing", true, "");
                mailFrom = null;
                mailCc = null;
                mailBody = null;


            }
            if (smsAdds != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS
                    (smsAdds, "Hi, An Payroll Filing has been created or updated, " + clientName + " WebErp",
                   "", "ERPALERT", "", "");
            }
        }

        /// <summary>
        /// Builds the Pensioner notification, with the same shape as the filing method.
        /// Differences: the body opens with the current time, field lines carry no \r\n, and the
        /// SMS uses the alert label.
        /// </summary>
        public async Task query_sendNotification(Pensioner Obj, Utils.CrudAction cyrdAction, string reportFrom, bool excuteMain)
        {
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            var emailStrArray = "";
            var smsAdds = "";
            (emailStrArray, smsAdds) = await MyCode.Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, emailStrArray, smsAdds);
            // This label is read only in the SMS text at the end of the method.
            string lbl_alert_Pensioner = "An Pensioner has been created and timestamp is ";
            if (emailStrArray != "")
            {
                // The body opens with DateTime.Now, local server time, formatted by
                // Display24HrsDateTimeString rather than a fixed heading sentence.
                var mailBody = ErpWeb.Services.MyCode.Utils.Display24HrsDateTimeString(DateTime.Now);
                mailBody += "<br/>EntryID=" + Obj.EntryID;
                if (cyrdAction == Utils.CrudAction.Create) { mailBody += "<br/>Created By=" + HttpUtility.HtmlEncode(Obj.CreatedBy); }
                if (cyrdAction == Utils.CrudAction.Edit) { mailBody += "<br/>Updated By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy); }
                if (cyrdAction == Utils.CrudAction.Delete) { mailBody += "<br/>Updated By=" + HttpUtility.HtmlEncode(Obj.UpdatedBy); }
                mailBody += "<br/>CustomerTaxAuthorityFK=" + Obj.CustomerTaxAuthorityFK;
                mailBody += "<br/>PeriodCoveredStart=" + Obj.PeriodCoveredStart.ToString("dd/MM/yyyy");
                mailBody += "<br/>PeriodCoveredEnd=" + Obj.PeriodCoveredEnd.ToString("dd/MM/yyyy");
                if (Obj.PayDate != null) mailBody += "<br/>PayDate=" + Obj.PayDate.Value.ToString("dd/MM/yyyy");
                // Here the currency key and name are joined by a comma, where the other methods
                // use a slash.
                if (Obj.CurrencyFK != null) mailBody += "<br/>CurrencyFK=" + Obj.CurrencyFK + "," + HttpUtility.HtmlEncode(Obj.CurrencyCurrencyFK.CurrencyName);
                if (Obj.GrossAmount != null) mailBody += "<br/>GrossPayroll=" + Obj.GrossAmount.Value.ToString("F");
                if (Obj.BillDetailsFK != null) { mailBody += "<br/>BillDetailsFK =" + Obj.BillDetailsFK.Value.ToString("F"); }
                if (Obj.SysRef != null) mailBody += "<br/>SysRef=" + HttpUtility.HtmlEncode(Obj.SysRef);
                // Process Collection
                var payrollFilingDetailsAttchmentArray = await Obj.PensionerAttachmentPensionerFKs("Filename");
                if (payrollFilingDetailsAttchmentArray.Any())
                {
                    payrollFilingDetailsAttchmentArray = null;
                    // Unlike the filing method, the heading is written as soon as any attachment
                    // record exists, before the folder check. An email can therefore carry the
                    // heading with no links when the folder or files are absent.
                    mailBody += "<hr/> Attachments : <br/>";
                    // The folder path follows the filing layout, with Pensioner in place of
                    // PayrollFiling, under the same per-client, per-entry levels.
                    var fullDestPath = System.Web.HttpContext.Current.Server
                        .MapPath("~/ErpRFolder/ReportAttachFiles/Pensioner/" + clientName
                        +"/" + Obj.EntryID);
                    if (Directory.Exists(fullDestPath))
                    {
                        var basePath = System.Web.HttpContext.Current.Server.MapPath("~/ErpRFolder/ReportAttachFiles");
                        var httpHost = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/ErpRFolder/ReportAttachFiles";
                        // The URL base is derived exactly as in the filing method, so the same
                        // casing rule applies to both mapped paths.
                        var fuleLinkBasePath = fullDestPath.Replace(basePath, httpHost).Replace(@"\", "/");
                        var PayrollFilingDetailsAttchmentArray = await Obj.PensionerAttachmentPensionerFKs
                            ("Filename");

                        foreach (var item in PayrollFilingDetailsAttchmentArray)
                        {
                            // Null records and files missing from the folder are skipped, so every
                            // link points to a file that existed when the body was built.
                            if (item != null && File.Exists(Path.Combine(fullDestPath, item.Filename)))
                            {
                                // '+' from encoded spaces becomes %20, matching the filing links.
                                var fileLink = fuleLinkBasePath + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                                mailBody += "<a href = '" + HttpUtility.HtmlAttributeEncode(fileLink) + "' target='_blank'>" + HttpUtility.HtmlEncode(fileLink) + "</a><br>";
                                fileLink = null;
                            }
                        }
                        PayrollFilingDetailsAttchmentArray = null;
                        basePath = null;
                        httpHost = null;
                        fuleLinkBasePath = null;
                    }
                    fullDestPath = null;
                }
                // Sending reuses the same argument layout as the other methods; the subject ends
                // with the client name and Pensioner.
                var mailFrom = emailStrArray;
                var mailCc = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail
                (mailFrom, mailCc, "", "", mailBody,
                   "WebErp - " + clientName.ToUpper() + " Pensioner", true, "");
                mailFrom = null;
                mailCc = null;
                mailBody = null;


            }
            // The SMS joins "Hi,", the client name and lbl_alert_Pensioner. Nothing is added after
            // the label apart from " WebErp", and no record fields are included.
            if (smsAdds != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS
                    (smsAdds, "Hi," + clientName + ", " + lbl_alert_Pensioner + " WebErp",
                   "", "ERPALERT", "", "");
            }
        }
    }
}
