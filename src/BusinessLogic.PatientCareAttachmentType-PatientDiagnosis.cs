/*
 * Builds and sends change notifications for patient-care attachment types, pharmacy entries, care
 * types and complaints. Each SendNotification method resolves email and SMS recipients from the
 * record's table name and EntryID, then builds an HTML field summary whose audit line depends on
 * the CRUD action. It mails that summary with the current user's address as the second argument,
 * and then texts a short pointer to the email. The email and SMS branches test their own recipient
 * strings separately, so an SMS can go out even when no email is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity.Validation;
using static ErpWeb.Services.MyCode.Utils;
using System.Xml.Serialization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.ViewModels;
using System.CodeDom.Compiler;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PatientCareAttachmentType
        /// <summary>
        /// Notifies recipients about a change to an attachment type; the body reports the type name
        /// and IsRequired alongside the shared header fields.
        /// </summary>
        public static async Task PatientCareAttachmentTypeSendNotification(PatientCareAttachmentType  m, CrudAction ac)
        {
            // Read once up front because both the email subject and the SMS text embed it.
            string ClientName = GetClientName();
            string EmailAdd = "";
            string MobileNos = "";
            (EmailAdd, MobileNos) = await GetEmailSmsAddress(m._TableName, m.EntryID, EmailAdd, MobileNos);
            // Both recipient strings start empty and are replaced by the lookup's result, so an
            // empty address here means none was found and the email step is skipped.
            if (EmailAdd!="") 
            {
                string Msg = "", PhysicianEmail = "", StrAction = "";
                switch (ac)
                {
                    case (CrudAction.Create): StrAction = "created"; break;
                    case (CrudAction.Edit): StrAction = "updated"; break;
                    case (CrudAction.Delete): StrAction = "deleted"; break;
                }

                // The body is plain concatenation; each field ends with a br tag so the fields
                // render one per line.
                Msg = "<br>";
                Msg += "<b>GENERAL INFORMATION</b><br>4<br>";
                Msg += "EntryID: " + m.EntryID.ToString() + "<br>";
                // Exactly one audit line is added, chosen by the action; for Delete it is labelled
                // DeletedBy but takes its value from UpdatedBy.
                if (ac == CrudAction.Create) Msg += "CreatedBy: " + m.CreatedBy.ToString() + "<br>";
                if (ac == CrudAction.Edit) Msg += "UpdatedBy: " + m.UpdatedBy.ToString() + "<br>";  
                if (ac == CrudAction.Delete) Msg += "DeletedBy: " + m.UpdatedBy.ToString() + "<br>";  
                // Free-text fields are HTML-encoded before they go into the body, so characters
                // like < or & show as text instead of being parsed as markup.
                Msg += "PatientCareAttachmentTypeName: " + HttpUtility.HtmlEncode(m.PatientCareAttachmentTypeName) + "<br>";
                Msg += "IsRequired: " + m.IsRequired.ToString() + "<br>";

                string MsgTo = EmailAdd;
                // The address is awaited before the send and passed as SendMail's second argument,
                // next to the recipient list.
                string PhysicianWebPageEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject repeats the client name in upper case, so a client named Acme
                // produces "...notification from ACME".
                await SendMail(MsgTo, PhysicianWebPageEmail, "", "", Msg, "You have an important notification from " + ClientName.ToUpper(), true, "");

                MsgTo = null;
                PhysicianWebPageEmail = null;
                Msg = null;

            }
            // Tested independently of the email branch, so a record with mobile numbers but no
            // email still gets the SMS, whose text refers to an email that was never sent.
            if (MobileNos!="")
            {
                // Unlike the subject, the client name keeps its original casing here, and the
                // message contains a literal br tag.
                string MsgSMS = "You have an important notification from " + ClientName + ".<br>Check you email inbox for details.";
                await SendSMS(MobileNos, MsgSMS, "", "1234", "", "");
            }
        }
        #endregion

        #region PatientCarePharmacy
        public static async Task PatientCarePharmacyAfterCrud(PatientCarePharmacy m, CrudAction ac)
        {
            if (ac == CrudAction.Create) { }
            if (ac == CrudAction.Edit) { }
            if (ac == CrudAction.Delete) { }
        }

        /// <summary>
        /// Pharmacy variant; the body also lists the patient, drug, quantity, billing item and
        /// system reference.
        /// </summary>
        public static async Task PatientCarePharmacySendNotification(PatientCarePharmacy m, CrudAction ac)
        {
            string ClientName = GetClientName();
            string EmailAdd = "";
            string MobileNos = "";
            (EmailAdd, MobileNos) = await GetEmailSmsAddress(m._TableName, m.EntryID, EmailAdd, MobileNos);
            if (EmailAdd != "")
            {
                string Msg = "", PhysicianEmail = "", StrAction = "";
                switch (ac)
                {
                    case (CrudAction.Create): StrAction = "created"; break;
                    case (CrudAction.Edit): StrAction = "updated"; break;
                    case (CrudAction.Delete): StrAction = "deleted"; break;
                }

                Msg = "<br>";
                Msg += "<b>GENERAL INFORMATION</b><br>4<br>";
                Msg += "EntryID: " + m.EntryID.ToString() + "<br>";
                if (ac == CrudAction.Create) Msg += "CreatedBy: " + m.CreatedBy.ToString() + "<br>";
                if (ac == CrudAction.Edit) Msg += "UpdatedBy: " + m.UpdatedBy.ToString() + "<br>";
                if (ac == CrudAction.Delete) Msg += "DeletedBy: " + m.UpdatedBy.ToString() + "<br>";
                Msg += "PatientFK: " + m.PatientFK.ToString() + "<br>";
                // Optional numeric fields are added only when they have a value, so a null DrugFK
                // leaves out its whole line. The format groups digits with the culture's separator
                // and always shows at least one digit: 1234567 becomes "1,234,567" in an en-US
                // culture, and 0 becomes "0".
                if (m.DrugFK.HasValue) Msg += "DrugFK: " + m.DrugFK.Value.ToString("###,###,###,##0") + "<br>";
                if (m.Quantity.HasValue) Msg += "Quantity: " + m.Quantity.Value.ToString("###,###,###,##0") + "<br>";
                if (m.BillingServiceItemFK.HasValue) Msg += "BillingServiceItemFK: " + m.BillingServiceItemFK.Value.ToString("###,###,###,##0") + "<br>";
                // Only a null SysRef is left out; an empty string still adds a "SysRef: " line
                // with no value.
                if (m.SysRef != null) Msg += "SysRef: " + HttpUtility.HtmlEncode(m.SysRef) + "<br>";

                string MsgTo = EmailAdd;
                string PhysicianWebPageEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MsgTo, PhysicianWebPageEmail, "", "", Msg, "You have an important notification from " + ClientName.ToUpper(), true, "");

                MsgTo = null;
                PhysicianWebPageEmail = null;
                Msg = null;

            }
            // Same independent SMS step as the other notifiers, so recipients reached only by SMS
            // are still told to check their email.
            if (MobileNos != "")
            {
                string MsgSMS = "You have an important notification from " + ClientName + ".<br>Check you email inbox for details.";
                await SendSMS(MobileNos, MsgSMS, "", "1234", "", "");
            }
        }
        #endregion

        #region PatientCareType
        public static async Task PatientCareTypeAfterCrud(PatientCareType m, CrudAction ac)
        {
            if (ac == CrudAction.Create) { }
            if (ac == CrudAction.Edit) { }
            if (ac == CrudAction.Delete) { }
        }

        /// <summary>
        /// Care-type variant; its body holds only the header, the action-specific audit line and
        /// the encoded care type name.
        /// </summary>
        public static async Task PatientCareTypeSendNotification(PatientCareType m, CrudAction ac)
        {
            string ClientName = GetClientName();
            string EmailAdd = "";
            string MobileNos = "";
            (EmailAdd, MobileNos) = await GetEmailSmsAddress(m._TableName, m.EntryID, EmailAdd, MobileNos);
            if (EmailAdd != "")
            {
                string Msg = "", PhysicianEmail = "", StrAction = "";
                switch (ac)
                {
                    case (CrudAction.Create): StrAction = "created"; break;
                    case (CrudAction.Edit): StrAction = "updated"; break;
                    case (CrudAction.Delete): StrAction = "deleted"; break;
                }

                Msg = "<br>";
                Msg += "<b>GENERAL INFORMATION</b><br>4<br>";
                Msg += "EntryID: " + m.EntryID.ToString() + "<br>";
                if (ac == CrudAction.Create) Msg += "CreatedBy: " + m.CreatedBy.ToString() + "<br>";
                if (ac == CrudAction.Edit) Msg += "UpdatedBy: " + m.UpdatedBy.ToString() + "<br>";
                if (ac == CrudAction.Delete) Msg += "DeletedBy: " + m.UpdatedBy.ToString() + "<br>";
                // The name is encoded like the other free-text fields; the record's key fields
                // appear only through EntryID above.
                Msg += "CareTypeName: " + HttpUtility.HtmlEncode(m.CareTypeName) + "<br>";

                string MsgTo = EmailAdd;
                string PhysicianWebPageEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MsgTo, PhysicianWebPageEmail, "", "", Msg, "You have an important notification from " + ClientName.ToUpper(), true, "");

                MsgTo = null;
                PhysicianWebPageEmail = null;
                Msg = null;

            }
            if (MobileNos != "")
            {
                string MsgSMS = "You have an important notification from " + ClientName + ".<br>Check you email inbox for details.";
                await SendSMS(MobileNos, MsgSMS, "", "1234", "", "");
            }
        }
        #endregion

        #region PatientComplaint
        public static async Task PatientComplaintAfterCrud(PatientComplaint m, CrudAction ac)
        {
            if (ac == CrudAction.Create) { }
            if (ac == CrudAction.Edit) { }
            if (ac == CrudAction.Delete) { }
        }

        /// <summary>
        /// Complaint variant; it reports the patient and complaint type keys, the encoded complaint
        /// details, the start date and an optional system reference.
        /// </summary>
        public static async Task PatientComplaintSendNotification(PatientComplaint m, CrudAction ac)
        {
            string ClientName = GetClientName();
            string EmailAdd = "";
            string MobileNos = "";
            (EmailAdd, MobileNos) = await GetEmailSmsAddress(m._TableName, m.EntryID, EmailAdd, MobileNos);
            if (EmailAdd != "")
            {
                string Msg = "", PhysicianEmail = "", StrAction = "";
                switch (ac)
                {
                    case (CrudAction.Create): StrAction = "created"; break;
                    case (CrudAction.Edit): StrAction = "updated"; break;
                    case (CrudAction.Delete): StrAction = "deleted"; break;
                }

                Msg = "<br>";
                Msg += "<b>GENERAL INFORMATION</b><br>4<br>";
                Msg += "EntryID: " + m.EntryID.ToString() + "<br>";
                if (ac == CrudAction.Create) Msg += "CreatedBy: " + m.CreatedBy.ToString() + "<br>";
                if (ac == CrudAction.Edit) Msg += "UpdatedBy: " + m.UpdatedBy.ToString() + "<br>";
                if (ac == CrudAction.Delete) Msg += "DeletedBy: " + m.UpdatedBy.ToString() + "<br>";
                // PatientFK and ComplaintTypeFK are written with plain ToString, with no digit
                // grouping, unlike the optional keys in the pharmacy body.
                Msg += "PatientFK: " + m.PatientFK.ToString() + "<br>";
                Msg += "ComplaintTypeFK: " + m.ComplaintTypeFK.ToString() + "<br>";
                Msg += "ComplaintDetails: " + HttpUtility.HtmlEncode(m.ComplaintDetails) + "<br>";
                // DateStarted is always printed as a two-digit day, the full month name in the
                // current culture, a four-digit year, then a slash and 24-hour time with seconds.
                Msg += "DateStarted: " + m.DateStarted.ToString("dd MMMM yyyy/HH:mm:ss") + "<br>";
                // As in the pharmacy body, the reference line is added only when SysRef is not
                // null, and its value is HTML-encoded.
                if (m.SysRef != null) Msg += "SysRef: " + HttpUtility.HtmlEncode(m.SysRef) + "<br>";

                string MsgTo = EmailAdd;
                string PhysicianWebPageEmail = await CommonBusinessLogic.GetUserEmail();
                // The send is awaited, so any exception from SendMail ends the method before the
                // SMS step runs.
                await SendMail(MsgTo, PhysicianWebPageEmail, "", "", Msg, "You have an important notification from " + ClientName.ToUpper(), true, "");

                MsgTo = null;
                PhysicianWebPageEmail = null;
                Msg = null;

            }
            if (MobileNos != "")
            {
                // The SMS text is the same for every action and record type, and it carries no
                // record details; those go only in the email.
                string MsgSMS = "You have an important notification from " + ClientName + ".<br>Check you email inbox for details.";
                await SendSMS(MobileNos, MsgSMS, "", "1234", "", "");
            }
        }
        #endregion

        #region PatientDiagnosis
        public static async Task PatientDiagnosisAfterCrud(PatientDiagnosis m, CrudAction ac)
        {
            if (ac == CrudAction.Create) { }
            if (ac == CrudAction.Edit) { }
            if (ac == CrudAction.Delete) { }
        }
        #endregion
    }
}
