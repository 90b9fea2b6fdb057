/*
 * Builds and sends notifications after a record of one of four entities is created, edited or
 * deleted: appointment requests, appraisals, PPCA cash balances and balance checks. Each method
 * asks Utils.GetEmailSmsAddress for an email target and an SMS target, keyed by the record's table
 * name and EntryID. A non-empty email target gets an HTML summary of the record, copied to the
 * current user, and a non-empty SMS target gets a short fixed text. The body has one bold label
 * and value per field; text is HTML-encoded, null optional fields are skipped, and crudAction
 * picks which audit line appears. Only the appointment request mail adds links to attachment
 * files, and that step depends on HttpContext.Current.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region AppointmentRequest        
        // action create,edit,delete
        public async Task AppointmentRequestSendEmail(AppointmentRequest _AppointmentRequest, Utils.CrudAction crudAction)
        {
            // The client name is read once because it feeds the mail subject and the SMS text, and
            // for appointment requests also the attachment folder path.
            var clientName = Utils.GetClientName();
            // Both targets start as empty strings and come back from the lookup below; an empty
            // value after the call means that channel is skipped.
            var _RequestTypeFrom = "";
            var _RequestTypeTo = "";
            (_RequestTypeFrom, _RequestTypeTo) = await Utils.GetEmailSmsAddress(_AppointmentRequest._TableName, _AppointmentRequest.EntryID, _RequestTypeFrom, _RequestTypeTo);

            // The email branch runs only when the email target is not ""; the SMS branch below is
            // tested on its own, so a record can get mail, SMS, both or neither.
            if (_RequestTypeFrom != "")
            {
                var emailBody = "An appointment request has been submitted for your attention<br/><br/>";

                emailBody = emailBody + $"<b>EntryID</b>: {_AppointmentRequest.EntryID}<br/>";

                // At most one of these three audit lines is added, chosen by crudAction; the
                // Delete case reads UpdatedBy, so that field must hold the acting user when a
                // delete is reported.
                if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + $"<b>CreatedBy</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.CreatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Edit) emailBody = emailBody + $"<b>UpdatedBy</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.UpdatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + $"<b>DeletedBy</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.UpdatedBy)}<br/>";

                emailBody = emailBody + $"<b>RequestedBy</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.RequestedBy)}<br/>";
                emailBody = emailBody + $"<b>RequestForName</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.RequestForName)}<br/>";
                // Nullable numbers are shown only when set; "N2" gives two decimals with group
                // separators, so 3 prints as "3.00" and 1234.5 as "1,234.50" under an en-US
                // culture.
                if (_AppointmentRequest.RequestForRank != null) emailBody = emailBody + $"<b>RequestForRank</b>: {_AppointmentRequest.RequestForRank.Value.ToString("N2")}<br/>";
                emailBody = emailBody + $"<b>AppointmentTypeFK</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.AppointmentTypeFK)}<br/>";
                // Non-nullable dates are always printed, as two-digit day, abbreviated month name,
                // four-digit year and 24-hour time.
                emailBody = emailBody + $"<b>ExpectedStart</b>: {_AppointmentRequest.ExpectedStart.ToString("dd-MMM-yyyy HH:mm:ss")}<br/>";
                emailBody = emailBody + $"<b>ExpectedEnd</b>: {_AppointmentRequest.ExpectedEnd.ToString("dd-MMM-yyyy HH:mm:ss")}<br/>";
                emailBody = emailBody + $"<b>IsFlexible</b>: {_AppointmentRequest.IsFlexible.ToString()}<br/>";
                // HtmlEncode keeps characters such as < and & in user-entered text from being read
                // as markup, since the body is sent as HTML.
                emailBody = emailBody + $"<b>Purpose</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.Purpose)}<br/>";
                if (_AppointmentRequest.ActualStart != null) emailBody = emailBody + $"<b>ActualStart</b>: {_AppointmentRequest.ActualStart.Value.ToString("dd-MMM-yyyy HH:mm:ss")}<br/>";
                if (_AppointmentRequest.ActualEnd != null) emailBody = emailBody + $"<b>ActualEnd</b>: {_AppointmentRequest.ActualEnd.Value.ToString("dd-MMM-yyyy HH:mm:ss")}<br/>";
                if (_AppointmentRequest.SysRef != null) emailBody = emailBody + $"<b>SysRef</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.SysRef)}<br/>";
                if (_AppointmentRequest.DateCancelled != null) emailBody = emailBody + $"<b>DateCancelled</b>: {_AppointmentRequest.DateCancelled.Value.ToString("dd-MMM-yyyy HH:mm:ss")}<br/>";
                if (_AppointmentRequest.CancellationNotes != null) emailBody = emailBody + $"<b>CancellationNotes</b>: {HttpUtility.HtmlEncode(_AppointmentRequest.CancellationNotes)}<br/>";

                // Attachment records are fetched by passing "GetRecords"; when the result is empty
                // the whole attachment section is left out.
                var _AppointmentRequestAttachmentAppointmentRequestFKs = await _AppointmentRequest.AppointmentRequestAttachmentAppointmentRequestFKs("GetRecords");
                if (_AppointmentRequestAttachmentAppointmentRequestFKs.Any())
                {
                    _AppointmentRequestAttachmentAppointmentRequestFKs = null;

                    //get path
                    var _localRootPath = HttpContext.Current.Server.MapPath($"{Utils.GetConfigValue("FilesFolder")}{clientName}/{_AppointmentRequest.EntryID.ToString()}");

                    // The folder is the configured FilesFolder value plus the client name and
                    // EntryID, mapped to a disk path by MapPath, which needs a live request
                    // context; if the folder is missing, no attachment header is written even
                    // though records exist.
                    if (Directory.Exists(_localRootPath))
                    {
                        // The header is appended once before any links, whether or not any file in
                        // the loop below is found on disk.
                        emailBody += emailAttachmentHeaderPart1;

                        var _serverPath = HttpContext.Current.Server.MapPath($"~/");
                        var _rootAddress = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var README_emaildloadAddress = _localRootPath.Replace(_serverPath, _rootAddress).Replace(@"\", "/");

                        // The attachment records are read again here to drive the link loop.
                        var _AppointmentRequestAttachmentAppointmentRequestFKsTmp = await _AppointmentRequest.AppointmentRequestAttachmentAppointmentRequestFKs("GetRecords");
                        foreach (var item in _AppointmentRequestAttachmentAppointmentRequestFKsTmp)
                        {
                            if (item != null)
                            {
                                var _filePath = Path.Combine(_localRootPath, item.Filename);
                                // A record whose file is not on disk adds no link, so the mail
                                // lists only files that exist in the folder.
                                if (System.IO.File.Exists(_filePath))
                                {
                                    // UrlEncode writes a space as "+", which is turned into "%20"
                                    // so the name works as a path segment; "my file.pdf" becomes
                                    // "my%20file.pdf".
                                    var README_email_fileNameAddress = README_emaildloadAddress + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                    // The same address is placed twice between the four attachment
                                    // template parts held as fields of this class, and each found
                                    // file adds one such block.
                                    emailBody += emailAttachmentPart2 + README_email_fileNameAddress + emailAttachmentPart3 + README_email_fileNameAddress + emailAttachmentPart4;
                                    README_email_fileNameAddress = null;
                                }
                            }
                        }
                    }
                    _localRootPath = null;
                }

                // send email
                var toEmailAddress = _RequestTypeFrom;
                // The current user's email goes in the CC field, so whoever made the change
                // receives a copy.
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is a fixed prefix, the upper-cased client name and an entity label;
                // the two empty strings after the CC address are left blank.
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", emailBody, "ZHR " + clientName.ToUpper() + " Appointment Request", true, "");
                toEmailAddress = null;
                ccEmailAddress = null;
                emailBody = null;
            }

            // The SMS goes to the second lookup value with a single fixed text, whatever
            // crudAction is, and reads the SmsMessageUnicode setting from configuration on each
            // call.
            if (_RequestTypeTo != "")
            {
                // sms message
                await Utils.SendSMS(_RequestTypeTo, "ZHR " + clientName + $": AppointmentRequest has been submitted for your attention. Please login to the ERP to view", "", Utils.GetConfigValue("SmsMessageUnicode"), "", "");
            }
        }

        #endregion

        #region Appraisal
        // action create,edit,delete
        public async Task AppraisalSendEmail(Appraisal _Appraisal, Utils.CrudAction crudAction, string emailMessage, bool isTest = false)
        {
            // Follows the same lookup, email and SMS flow as the appointment request method,
            // without an attachment step.
            var clientName = Utils.GetClientName();
            var _RequestTypeFrom = "";
            var _RequestTypeTo = "";
            (_RequestTypeFrom, _RequestTypeTo) = await Utils.GetEmailSmsAddress(_Appraisal._TableName, _Appraisal.EntryID, _RequestTypeFrom, _RequestTypeTo);

            // As above, an empty email target skips the mail but still lets the SMS branch run.
            if (_RequestTypeFrom != "")
            {

                var emailBody = $"An appraisal has been submitted for your attention.<br/><br/>";

                emailBody = emailBody + $"<b>EntryID</b>: {_Appraisal.EntryID}<br/>";

                if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + $"<b>CreatedBy</b>: {HttpUtility.HtmlEncode(_Appraisal.CreatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Edit) emailBody = emailBody + $"<b>UpdatedBy</b>: {HttpUtility.HtmlEncode(_Appraisal.UpdatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + $"<b>DeletedBy</b>: {HttpUtility.HtmlEncode(_Appraisal.UpdatedBy)}<br/>";
                emailBody = emailBody + $"<b>AppraiseeFK</b>: {HttpUtility.HtmlEncode(_Appraisal.AppraiseeFK)}<br/>";
                emailBody = emailBody + $"<b>AppraiserFK</b>: {HttpUtility.HtmlEncode(_Appraisal.AppraiserFK)}<br/>";
                // DateAppraised is printed as a date only, without the time part used for
                // appointment times.
                emailBody = emailBody + $"<b>DateAppraised</b>: {_Appraisal.DateAppraised.ToString("dd-MMM-yyyy")}<br/>";
                // Nullable keys such as AppraisalPeriodFK are formatted with "N2" like amounts, so
                // a value of 7 appears as "7.00".
                if (_Appraisal.AppraisalPeriodFK != null) emailBody = emailBody + $"<b>AppraisalPeriodFK</b>: {_Appraisal.AppraisalPeriodFK.Value.ToString("N2")}<br/>";
                // Notes is always printed; a null value encodes to an empty string and leaves the
                // label with nothing after it.
                emailBody = emailBody + $"<b>Notes</b>: {HttpUtility.HtmlEncode(_Appraisal.Notes)}<br/>";
                if (_Appraisal.DepartmentFK != null) emailBody = emailBody + $"<b>DepartmentFK</b>: {_Appraisal.DepartmentFK.Value.ToString("N2")}<br/>";
                if (_Appraisal.SysRef != null) emailBody = emailBody + $"<b>SysRef</b>: {HttpUtility.HtmlEncode(_Appraisal.SysRef)}<br/>";
                if (_Appraisal.ProjectStaffingFK != null) emailBody = emailBody + $"<b>ProjectStaffingFK</b>: {_Appraisal.ProjectStaffingFK.Value.ToString("N2")}<br/>";
                if (_Appraisal.StaffIssueAssignmentFK != null) emailBody = emailBody + $"<b>StaffIssueAssignmentFK</b>: {_Appraisal.StaffIssueAssignmentFK.Value.ToString("N2")}<br/>";

                // send email
                var toEmailAddress = _RequestTypeFrom;
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Same send call as the other methods, with "Appraisal" as the subject label and
                // the current user in CC.
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", emailBody, "ZHR " + clientName.ToUpper() + " Appraisal", true, "");
                toEmailAddress = null;
                ccEmailAddress = null;
                emailBody = null;
            }

            // The SMS text is the same for create, edit and delete.
            if (_RequestTypeTo != "")
            {
                // sms message
                await Utils.SendSMS(_RequestTypeTo, "ZHR " + clientName + $": Appraisal has been submitted for your attention. Please login to the ERP to view", "", Utils.GetConfigValue("SmsMessageUnicode"), "", "");
            }
        }

        #endregion

        #region PpcaCashBalance
        // action create,edit,delete
        public async Task PpcaCashBalanceSendEmail(PpcaCashBalance _PpcaCashBalance, Utils.CrudAction crudAction, string emailMessage, bool isTest = false)
        {
            // Follows the same lookup, email and SMS flow, with no attachment step for this
            // entity.
            var clientName = Utils.GetClientName();
            var _RequestTypeFrom = "";
            var _RequestTypeTo = "";
            (_RequestTypeFrom, _RequestTypeTo) = await Utils.GetEmailSmsAddress(_PpcaCashBalance._TableName, _PpcaCashBalance.EntryID, _RequestTypeFrom, _RequestTypeTo);

            if (_RequestTypeFrom != "")
            {

                // The body starts with a fixed heading line, then EntryID and the audit line
                // chosen by crudAction.
                var emailBody = $"An ppca cash balance has been submitted for your attention.<br/><br/>";

                emailBody = emailBody + $"<b>EntryID</b>: {_PpcaCashBalance.EntryID}<br/>";

                if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + $"<b>CreatedBy</b>: {HttpUtility.HtmlEncode(_PpcaCashBalance.CreatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Edit) emailBody = emailBody + $"<b>UpdatedBy</b>: {HttpUtility.HtmlEncode(_PpcaCashBalance.UpdatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + $"<b>DeletedBy</b>: {HttpUtility.HtmlEncode(_PpcaCashBalance.UpdatedBy)}<br/>";
                emailBody = emailBody + $"<b>CustomerBankAccountFK</b>: {HttpUtility.HtmlEncode(_PpcaCashBalance.CustomerBankAccountFK)}<br/>";
                // BalanceDate is printed as a date only; BalanceOnHand below is always shown with
                // "N2", while the period amounts appear only when set.
                emailBody = emailBody + $"<b>BalanceDate</b>: {_PpcaCashBalance.BalanceDate.ToString("dd-MMM-yyyy")}<br/>";
                emailBody = emailBody + $"<b>BalanceOnHand</b>: {_PpcaCashBalance.BalanceOnHand.ToString("N2")}<br/>";
                if (_PpcaCashBalance.AmountReceivedInPeriod != null) emailBody = emailBody + $"<b>AmountReceivedInPeriod</b>: {_PpcaCashBalance.AmountReceivedInPeriod.Value.ToString("N2")}<br/>";
                if (_PpcaCashBalance.TopupAmountInPeriod != null) emailBody = emailBody + $"<b>TopupAmountInPeriod</b>: {_PpcaCashBalance.TopupAmountInPeriod.Value.ToString("N2")}<br/>";
                // ConfirmedBy and ReconciledBy are nullable numbers here and are formatted with
                // "N2" like the amounts.
                if (_PpcaCashBalance.ConfirmedBy != null) emailBody = emailBody + $"<b>ConfirmedBy</b>: {_PpcaCashBalance.ConfirmedBy.Value.ToString("N2")}<br/>";
                if (_PpcaCashBalance.ReconciledBy != null) emailBody = emailBody + $"<b>ReconciledBy</b>: {_PpcaCashBalance.ReconciledBy.Value.ToString("N2")}<br/>";
                if (_PpcaCashBalance.SysRef != null) emailBody = emailBody + $"<b>SysRef</b>: {HttpUtility.HtmlEncode(_PpcaCashBalance.SysRef)}<br/>";

                // send email
                var toEmailAddress = _RequestTypeFrom;
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject label for this entity is "Ppca CashBalance" after the upper-cased
                // client name.
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", emailBody, "ZHR " + clientName.ToUpper() + " Ppca CashBalance", true, "");
                toEmailAddress = null;
                ccEmailAddress = null;
                emailBody = null;
            }

            // A single fixed SMS text is used for every crudAction.
            if (_RequestTypeTo != "")
            {
                // sms message
                await Utils.SendSMS(_RequestTypeTo, "ZHR " + clientName + $": Ppca CashBalance has been submitted for your attention. Please login to the ERP to view", "", Utils.GetConfigValue("SmsMessageUnicode"), "", "");
            }
        }

        #endregion

        #region BalanceCheck
        // action create,edit,delete
        public async Task BalanceCheckSendEmail(BalanceCheck _BalanceCheck, Utils.CrudAction crudAction, string emailMessage, bool isTest = false)
        {
            // Unlike the other methods, this body has no EntryID line.
            var clientName = Utils.GetClientName();
            var _RequestTypeFrom = "";
            var _RequestTypeTo = "";
            (_RequestTypeFrom, _RequestTypeTo) = await Utils.GetEmailSmsAddress(_BalanceCheck._TableName, _BalanceCheck.EntryID, _RequestTypeFrom, _RequestTypeTo);

            // The address lookup above still uses EntryID as a key even though the body does not
            // show it.
            if (_RequestTypeFrom != "")
            {

                var emailBody = $"A balance check has been submitted for your attention.<br/><br/>";

                if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + $"<b>CreatedBy</b>: {HttpUtility.HtmlEncode(_BalanceCheck.CreatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Edit) emailBody = emailBody + $"<b>UpdatedBy</b>: {HttpUtility.HtmlEncode(_BalanceCheck.UpdatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + $"<b>DeletedBy</b>: {HttpUtility.HtmlEncode(_BalanceCheck.UpdatedBy)}<br/>";
                // These nullable values are printed with a plain ToString and no format string,
                // unlike the "N2" used for keys in the other methods.
                if (_BalanceCheck.CreditCyclePeriodFK != null) emailBody = emailBody + $"<b>CreditCyclePeriodFK</b>: {_BalanceCheck.CreditCyclePeriodFK.ToString()}<br/>";
                emailBody = emailBody + $"<b>RunDate</b>: {_BalanceCheck.RunDate.ToString("dd-MMM-yyyy")}<br/>";
                // RunDate and FundingLevel are always printed; the remaining fields appear only
                // when set.
                emailBody = emailBody + $"<b>FundingLevel</b>: {_BalanceCheck.FundingLevel.ToString()}<br/>";
                if (_BalanceCheck.ParentDistributionAccountFK != null) emailBody = emailBody + $"<b>ParentDistributionAccountFK</b>: {_BalanceCheck.ParentDistributionAccountFK.ToString()}<br/>";
                if (_BalanceCheck.ParentCustomerBankAccountFK != null) emailBody = emailBody + $"<b>ParentCustomerBankAccountFK</b>: {_BalanceCheck.ParentCustomerBankAccountFK.ToString()}<br/>";
                if (_BalanceCheck.ChildDistributionAccountFK != null) emailBody = emailBody + $"<b>ChildDistributionAccountFK</b>: {_BalanceCheck.ChildDistributionAccountFK.ToString()}<br/>";
                if (_BalanceCheck.ChildCustomerBankAccountFK != null) emailBody = emailBody + $"<b>ChildCustomerBankAccountFK</b>: {_BalanceCheck.ChildCustomerBankAccountFK.ToString()}<br/>";
                // Committed, reported and allocated amounts come in LCY and FCY pairs, each
                // formatted with "N2" and shown only when not null.
                if (_BalanceCheck.AmountCommittedLCY != null) emailBody = emailBody + $"<b>AmountCommittedLCY</b>: {_BalanceCheck.AmountCommittedLCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmountCommittedFCY != null) emailBody = emailBody + $"<b>AmountCommittedFCY</b>: {_BalanceCheck.AmountCommittedFCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmtReportedPpcaBalLCY != null) emailBody = emailBody + $"<b>AmtReportedPpcaBalLCY</b>: {_BalanceCheck.AmtReportedPpcaBalLCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmtReportedPpcaBalFCY != null) emailBody = emailBody + $"<b>AmtReportedPpcaBalFCY</b>: {_BalanceCheck.AmtReportedPpcaBalFCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmtReportedMcaBalLCY != null) emailBody = emailBody + $"<b>AmtReportedMcaBalLCY</b>: {_BalanceCheck.AmtReportedMcaBalLCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmtReportedMcaBalFCY != null) emailBody = emailBody + $"<b>AmtReportedMcaBalFCY</b>: {_BalanceCheck.AmtReportedMcaBalFCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmountAllocatedFCY != null) emailBody = emailBody + $"<b>AmountAllocatedFCY</b>: {_BalanceCheck.AmountAllocatedFCY.Value.ToString("N2")}<br/>";
                if (_BalanceCheck.AmountAllocatedLCY != null) emailBody = emailBody + $"<b>AmountAllocatedLCY</b>: {_BalanceCheck.AmountAllocatedLCY.Value.ToString("N2")}<br/>";

                // send email
                var toEmailAddress = _RequestTypeFrom;
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject label is "Balance Check"; the body is sent the same way as in the
                // other methods.
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", emailBody, "ZHR " + clientName.ToUpper() + " Balance Check", true, "");
                toEmailAddress = null;
                ccEmailAddress = null;
                emailBody = null;
            }

            // Here the SMS wording depends on crudAction (submitted, updated or removed) and the
            // client name is upper-cased; a crudAction outside these three sends no SMS.
            if (_RequestTypeTo != "")
            {
                // sms message
                if (crudAction == Utils.CrudAction.Create) Utils.SendSMS(_RequestTypeTo, "ZHR " + clientName.ToUpper() + $": Balance Check has been submitted for your attention. Please login to the ERP to view", "", Utils.GetConfigValue("SmsMessageUnicode"), "", "");
                if (crudAction == Utils.CrudAction.Edit) Utils.SendSMS(_RequestTypeTo, "ZHR " + clientName.ToUpper() + $": Balance Check has been updated and requires your attention. Please login to the ERP to view", "", Utils.GetConfigValue("SmsMessageUnicode"), "", "");
                if (crudAction == Utils.CrudAction.Delete) Utils.SendSMS(_RequestTypeTo, "ZHR " + clientName.ToUpper() + $": Balance Check has been removed and requires your attention. Please login to the ERP to view", "", Utils.GetConfigValue("SmsMessageUnicode"), "", "");
            }
        }
        #endregion
    }
}
