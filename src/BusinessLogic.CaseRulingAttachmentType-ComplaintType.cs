/*
 * Sends email and SMS notices after a record of one of several case- and complaint-related kinds
 * is created, edited or deleted, as overloads on the shared partial business-logic class. Each
 * SendEmailSMS overload follows one path: it reads the client name, then looks up an email address
 * and mobile number for the record's table name and EntryID. It then builds a multi-line email
 * body from the action and the record's fields, sends it, and sends a short SMS. The two channels
 * are checked separately, so either, both or neither may go out. The AssignCandidateRecord
 * overloads take the same record-and-action pair and test for the same three actions.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task AssignCandidateRecord(CaseRulingAttachmentType o, CrudAction pCrudAction)
        {
            if (pCrudAction == CrudAction.Create)
            {
            }
            if (pCrudAction == CrudAction.Edit)
            {

            }
            if (pCrudAction == CrudAction.Delete)
            {

            }
            return;
        }
        /// <summary>
        /// Builds the email from the record's EntryID, the acting user, the attachment type name
        /// and the IsRequired value.
        /// </summary>
        public async Task SendEmailSMS(CaseRulingAttachmentType o, CrudAction pCrudAction, string pRemarks, bool pNotify)
        {
            // The client name is read once and used twice: upper-cased in the email subject, and
            // as returned in the SMS text.
            string clientName = GetClientName();
            string pEmailId = "";
            string pMobileNo = "";
            (pEmailId, pMobileNo) = await GetEmailSmsAddress(o._TableName, o.EntryID, pEmailId, pMobileNo);
            // An empty address skips the email, but the SMS check further down runs either way.
            if (pEmailId != "")
            {
                var greeting = "Dear Sir / Madam,";
                // For EntryID 42 edited by user 7, the first two lines read "Dear Sir / Madam,"
                // and "Record number 42 has been updated by user 7".
                greeting += Environment.NewLine + "Record number " + o.EntryID.ToString() + "";
                // At most one of these three tests matches. Create names CreatedBy, while Edit and
                // Delete both name UpdatedBy, and any other action leaves the line as just "Record
                // number 42".
                if (pCrudAction == CrudAction.Create)
                    greeting += " has been created by user " + o.CreatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Edit)
                    greeting += " has been updated by user " + o.UpdatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Delete)
                    greeting += " has been deleted by user " + o.UpdatedBy.ToString() + "";
                greeting += Environment.NewLine + "Details of case ruling attachment type are as follows." + Environment.NewLine + "Case Ruling Attachment Type : " + o.CaseRulingAttachmentTypeName + "";
                // IsRequired is written on every email, unlike the optional fields in the other
                // overloads, which are gated by null checks.
                greeting += Environment.NewLine + "Is Required : " + o.IsRequired.ToString() + "";

                // The looked-up address becomes the first argument of SendMail, and the current
                // user's email from GetUserEmail becomes the second.
                var body = pEmailId;
                var getEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject joins a fixed prefix, the upper-cased client name and the record
                // kind, so client "Central" gives "... AT CENTRAL - CASE RULING ATTACHMENT TYPE".
                await SendMail(body, getEmail, "", "", greeting, "ERP - Hawker Management Information System AT " + clientName.ToUpper() + " - CASE RULING ATTACHMENT TYPE", true, "", new string[] { });
                body = null;
                getEmail = null;
                greeting = null;
            }
            if (pMobileNo != "")
            {
                // The SMS text is fixed apart from the client name and does not change with the
                // action or the record's fields.
                await SendSMS(pMobileNo, "Dear Sir / Madam, Your case ruling attachment type record is created / updated in ERP Hawkers at " + clientName + ". - Civic Office", "", "<SMS_SENDER_ID>", "", "");
            }
        }
        public async Task AssignCandidateRecord(CaseType o, CrudAction pCrudAction)
        {
            if (pCrudAction == CrudAction.Create)
            {
            }
            if (pCrudAction == CrudAction.Edit)
            {

            }
            if (pCrudAction == CrudAction.Delete)
            {

            }
            return;
        }
        /// <summary>
        /// Follows the same flow as the attachment-type overload; the email lists the case type
        /// name and adds Parent and System Reference lines only when those values are present.
        /// </summary>
        public async Task SendEmailSMS(CaseType o, CrudAction pCrudAction, string pRemarks, bool pNotify)
        {
            string clientName = GetClientName();
            string pEmailId = "";
            string pMobileNo = "";
            (pEmailId, pMobileNo) = await GetEmailSmsAddress(o._TableName, o.EntryID, pEmailId, pMobileNo);
            if (pEmailId != "")
            {
                var greeting = "Dear Sir / Madam,";
                greeting += Environment.NewLine + "Record number " + o.EntryID.ToString() + "";
                if (pCrudAction == CrudAction.Create)
                    greeting += " has been created by user " + o.CreatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Edit)
                    greeting += " has been updated by user " + o.UpdatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Delete)
                    greeting += " has been deleted by user " + o.UpdatedBy.ToString() + "";
                greeting += Environment.NewLine + "Details of case type are as follows." + Environment.NewLine + "Case Type : " + o.CaseTypeName + "";
                // ParentFK is nullable, and HasValue gates the line so no empty "Parent :" entry
                // appears; format "G" prints the general numeric form, so 15 prints as "15".
                if (o.ParentFK.HasValue)
                    greeting += Environment.NewLine + "Parent : " + o.ParentFK.Value.ToString("G") + "";
                // SysRef is included whenever it is not null, so an empty string still produces a
                // "System Reference : " line with nothing after it.
                if (o.SysRef != null)
                    greeting += Environment.NewLine + "System Reference : " + o.SysRef + "";

                var body = pEmailId;
                var getEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(body, getEmail, "", "", greeting, "ERP - Hawker Management Information System AT " + clientName.ToUpper() + " - CASE TYPE", true, "", new string[] { });
                body = null;
                getEmail = null;
                greeting = null;
            }
            if (pMobileNo != "")
            {
                await SendSMS(pMobileNo, "Dear Sir / Madam, Your case type record is created / updated in ERP Hawkers at " + clientName + ". - Civic Office", "", "<SMS_SENDER_ID>", "", "");
            }
        }
        public async Task AssignCandidateRecord(CaseRulingDetails o, CrudAction pCrudAction)
        {
            if (pCrudAction == CrudAction.Create)
            {
            }
            if (pCrudAction == CrudAction.Edit)
            {

            }
            if (pCrudAction == CrudAction.Delete)
            {

            }
            return;
        }
        /// <summary>
        /// The email starts with the CaseRulingFK value and then adds up to six optional lines in
        /// fixed order: ruling type, penal amount, incarceration years, months, days and system
        /// reference.
        /// </summary>
        public async Task SendEmailSMS(CaseRulingDetails o, CrudAction pCrudAction, string pRemarks, bool pNotify)
        {
            string clientName = GetClientName();
            string pEmailId = "";
            string pMobileNo = "";
            (pEmailId, pMobileNo) = await GetEmailSmsAddress(o._TableName, o.EntryID, pEmailId, pMobileNo);
            if (pEmailId != "")
            {
                var greeting = "Dear Sir / Madam,";
                greeting += Environment.NewLine + "Record number " + o.EntryID.ToString() + "";
                if (pCrudAction == CrudAction.Create)
                    greeting += " has been created by user " + o.CreatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Edit)
                    greeting += " has been updated by user " + o.UpdatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Delete)
                    greeting += " has been deleted by user " + o.UpdatedBy.ToString() + "";
                // CaseRulingFK is printed with no HasValue check, unlike the other foreign key
                // below it.
                greeting += Environment.NewLine + "Details of case ruling are as follows." + Environment.NewLine + "Case Ruling : " + o.CaseRulingFK.ToString() + "";
                if (o.RulingTypeFK.HasValue)
                    greeting += Environment.NewLine + "Ruling Type : " + o.RulingTypeFK.Value.ToString("G") + "";
                // Format "G" follows the current culture, so the decimal separator in the penal
                // amount depends on the server's culture settings.
                if (o.PenalAmount.HasValue)
                    greeting += Environment.NewLine + "Penal Amount : " + o.PenalAmount.Value.ToString("G") + "";
                // Years and months call ToString on the nullable itself; inside the HasValue guard
                // this gives the same text as the value, so all three incarceration lines print
                // plain numbers.
                if (o.IncarcerationYears.HasValue)
                    greeting += Environment.NewLine + "Incarceration Years : " + o.IncarcerationYears.ToString() + "";
                if (o.IncarcerationMonths.HasValue)
                    greeting += Environment.NewLine + "Incarceration Months : " + o.IncarcerationMonths.ToString() + "";
                if (o.IncarcerationDays.HasValue)
                    greeting += Environment.NewLine + "Incarceration Days : " + o.IncarcerationDays.Value.ToString("G") + "";
                if (o.SysRef != null)
                    greeting += Environment.NewLine + "System Reference : " + o.SysRef + "";

                var body = pEmailId;
                var getEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with CASE RULING DETAILS, while the SMS below refers to a case
                // ruling record.
                await SendMail(body, getEmail, "", "", greeting, "ERP - Hawker Management Information System AT " + clientName.ToUpper() + " - CASE RULING DETAILS", true, "", new string[] { });
                body = null;
                getEmail = null;
                greeting = null;
            }
            if (pMobileNo != "")
            {
                await SendSMS(pMobileNo, "Dear Sir / Madam, Your case ruling record is created / updated in ERP Hawkers at " + clientName + ". - Civic Office", "", "<SMS_SENDER_ID>", "", "");
            }
        }
        public async Task AssignCandidateRecord(DefendantCounsel o, CrudAction pCrudAction)
        {
            if (pCrudAction == CrudAction.Create)
            {
            }
            if (pCrudAction == CrudAction.Edit)
            {

            }
            if (pCrudAction == CrudAction.Delete)
            {

            }
            return;
        }
        public async Task AssignCandidateRecord(ComplaintType o, CrudAction pCrudAction)
        {
            if (pCrudAction == CrudAction.Create)
            {
            }
            if (pCrudAction == CrudAction.Edit)
            {

            }
            if (pCrudAction == CrudAction.Delete)
            {

            }
            return;
        }
        /// <summary>
        /// Sends the fewest details of these overloads: the record number and action line, then the
        /// complaint type name.
        /// </summary>
        public async Task SendEmailSMS(ComplaintType o, CrudAction pCrudAction, string pRemarks, bool pNotify)
        {
            string clientName = GetClientName();
            string pMobileNo = "";
            string pEmailId = "";
            (pEmailId, pMobileNo) = await GetEmailSmsAddress(o._TableName, o.EntryID, pEmailId, pMobileNo);
            if (pEmailId != "")
            {
                var greeting = "Dear Sir / MAdam,";
                greeting += Environment.NewLine + "Record number " + o.EntryID.ToString() + "";
                if (pCrudAction == CrudAction.Create)
                    greeting += " has been created by user " + o.CreatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Edit)
                    greeting += " has been updated by user " + o.UpdatedBy.ToString() + "";
                if (pCrudAction == CrudAction.Delete)
                    greeting += " has been deleted by user " + o.UpdatedBy.ToString() + "";
                // The heading and the name are added in two separate appends, which gives the same
                // two-line layout as the other overloads.
                greeting += Environment.NewLine + "Details of complaint type are as follows.";
                greeting += Environment.NewLine + "Complaint Type : " + o.ComplaintTypeName + "";

                var body = pEmailId;
                var getEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with COMPLAINT TYPE after the upper-cased client name.
                await SendMail(body, getEmail, "", "", greeting, "ERP - Hawker Management Information System AT " + clientName.ToUpper() + " - COMPLAINT TYPE", true, "", new string[] { });
                body = null;
                getEmail = null;
                greeting = null;
            }
            if (pMobileNo != "")
            {
                // Unlike the SMS text in the other overloads, this one names no record kind, only
                // the client.
                await SendSMS(pMobileNo, "Dear Sir / Madam, Your record is created / updated in ERP Hawkers at " + clientName + ". - Civic Office", "", "<SMS_SENDER_ID>", "", "");
            }
        }

    }
}
