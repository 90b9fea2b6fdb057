/*
 * Sends change notifications for equipment attachments, attachment types, hospital diagnoses,
 * hospital managers and client records. Each sending method asks Utils.GetEmailSmsAddress for an
 * email and a mobile number, keyed by the record's _TableName and EntryID. When an email comes
 * back, most of them build an HTML body from the record's fields, joined with "<br>", and pass it
 * to Utils.SendMail. The attachment variant instead hands off to NotifyAfterPost. When a mobile
 * number comes back, a fixed SMS naming the client is sent, independently of the email branch.
 */
using System;
using System.Configuration;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private static async Task All(EquipmentAttachment eqA, Utils.CrudAction crudAction = Utils.CrudAction.Create)
        {
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
            }
            if (crudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Builds no message body of its own; a non-empty email from the lookup only acts as the
        /// trigger for the parent equipment's notification.
        /// </summary>
        private static async Task WhatsAppEmail(EquipmentAttachment eqA, Utils.CrudAction crudAction = Utils.CrudAction.Create, string userId = "", bool fromSfi = false)
        {
            var client = Utils.GetClientName();
            var toWhatsAppEmail = "";
            // Both targets start empty and are replaced by the lookup's tuple, so an empty string
            // means no target was found for this table and entry.
            var toSmsMobile = "";
            (toWhatsAppEmail, toSmsMobile) = await Utils.GetEmailSmsAddress(eqA._TableName, eqA.EntryID, toWhatsAppEmail, toSmsMobile);

            if (toWhatsAppEmail != "")
            {
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                // The guard tests EquipmentFK but passes EquipmentEquipmentFK, along with
                // crudAction, userId and fromSfi unchanged; a zero or negative key skips the
                // notification.
                if (eqA.EquipmentFK > 0) 
                        await NotifyAfterPost(eqA.EquipmentEquipmentFK, crudAction, userId, fromSfi);
            }
            // This check is separate from the email check above, so one call can produce both an
            // email action and this SMS, or just one of them.
            if (toSmsMobile != "") await Utils.SendSMS(toSmsMobile, $@"{client} needs your authorization, but your mobile number is wrong. Please inform system admin, thanks.");
        }

        private static async Task EmailTxtTableNames(EquipmentAttachmentType eQAType, Utils.CrudAction crudAction = Utils.CrudAction.Create)
        {
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
            }
            if (crudAction == Utils.CrudAction.Delete)
            {
            }
        }

        private static async Task EmailTxt(EquipmentAttachmentType eQAType, Utils.CrudAction crudAction = Utils.CrudAction.Create, string userId = "", bool fromSfi = false)
        {
            var client = Utils.GetClientName();
            var toWhatsAppEmail = "";
            var toSmsMobile = "";
            (toWhatsAppEmail, toSmsMobile) = await Utils.GetEmailSmsAddress(eQAType._TableName, eQAType.EntryID, toWhatsAppEmail, toSmsMobile);
            // No mail is built unless the lookup returned an email, even if a mobile number
            // exists.
            if (toWhatsAppEmail != "")
            {
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                var txt = "Reg. EquipmentAttachmentType: " + eQAType.EntryID.ToString();
                // Exactly one of these three audit lines is added for Create, Edit or Delete; any
                // other CrudAction value adds none. Deletion reports UpdatedBy, so that field must
                // be set before a delete reaches this method.
                if (crudAction == Utils.CrudAction.Create) txt = txt + "<br>" + "CreatedBy: " + eQAType.CreatedBy;
                if (crudAction == Utils.CrudAction.Edit) txt = txt + "<br>" + "UpdatedBy: " + eQAType.UpdatedBy;
                if (crudAction == Utils.CrudAction.Delete) txt = txt + "<br>" + "Deleted by: " + eQAType.UpdatedBy;
                // Each later field is prefixed with "<br>", so the body has no trailing break; for
                // an edit of entry 7 it starts "Reg. EquipmentAttachmentType: 7<br>UpdatedBy:
                // ...".
                txt = txt + "<br>" + "EquipmentAttachmentTypeName: " + eQAType.EquipmentAttachmentTypeName;
                txt = txt + "<br>" + "IsRequired: " + eQAType.IsRequired.ToString();
                // The address found by the lookup goes into SendMail's first argument, and the
                // current user's address from CommonBusinessLogic.GetUserEmail goes into the
                // second.
                var fromEmail = toWhatsAppEmail;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client name "abc" gives "Fyi, ABC:
                // Equipments Attachment Configuration". The two empty strings are passed through
                // unchanged.
                await Utils.SendMail(fromEmail, toEmail, "", "", txt, "Fyi, " + client.ToUpper() + ": Equipments Attachment Configuration");
            }
            // The SMS text is fixed apart from the client name and carries none of the record's
            // data.
            if (toSmsMobile != "") await Utils.SendSMS(toSmsMobile, $@"{client} needs your authorization, but your mobile number is wrong. Please inform system admin, thanks.");
        }

        private static async Task All(HospitalDiagnosis eqH, Utils.CrudAction crudAction = Utils.CrudAction.Create)
        {
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
            }
            if (crudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the same lookup-then-mail sequence as the attachment-type method, but lists the
        /// diagnosis's foreign keys.
        /// </summary>
        private static async Task WhatsAppEmail(HospitalDiagnosis eqH, Utils.CrudAction crudAction = Utils.CrudAction.Create, string userId = "", bool fromSfi = false)
        {
            var client = Utils.GetClientName();
            var toWhatsAppEmail = "";
            var toSmsMobile = "";
            (toWhatsAppEmail, toSmsMobile) = await Utils.GetEmailSmsAddress(eqH._TableName, eqH.EntryID, toWhatsAppEmail, toSmsMobile);

            if (toWhatsAppEmail != "")
            {
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                var txt = "Reg. HospitalDiagnosis: " + eqH.EntryID.ToString();
                if (crudAction == Utils.CrudAction.Create) txt = txt + "<br>" + "CreatedBy: " + eqH.CreatedBy;
                if (crudAction == Utils.CrudAction.Edit) txt = txt + "<br>" + "UpdatedBy: " + eqH.UpdatedBy;
                if (crudAction == Utils.CrudAction.Delete) txt = txt + "<br>" + "Deleted by: " + eqH.UpdatedBy;
                txt = txt + "<br>" + "MedicalHospitalFK: " + eqH.MedicalHospitalFK.ToString();
                txt = txt + "<br>" + "DiagnosisFK: " + eqH.DiagnosisFK.ToString();
                // MedicalDeviceFK is nullable and is listed only when it has a value;
                // MedicalHospitalFK and DiagnosisFK are always written.
                if (eqH.MedicalDeviceFK.HasValue) txt = txt + "<br>" + "MedicalDeviceFK: " + eqH.MedicalDeviceFK.Value.ToString();
                // SysRef is skipped when null. An empty string still adds a "SysRef: " line with
                // nothing after it.
                if (eqH.SysRef != null) txt = txt + "<br>" + "SysRef: " + eqH.SysRef;
                var fromEmail = toWhatsAppEmail;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject label reads "MaintenanceCompany Diagnosis", not the entity name;
                // mail filters that match on subject must use this text.
                await Utils.SendMail(fromEmail, toEmail, "", "", txt, "Fyi, " + client.ToUpper() + ": MaintenanceCompany Diagnosis");
            }
            if (toSmsMobile != "") await Utils.SendSMS(toSmsMobile, $@"{client} needs your authorization, but your mobile number is wrong. Please inform system admin, thanks.");
        }

        private static async Task WhatsAppEmail(HospitalManager eqAM, Utils.CrudAction crudAction = Utils.CrudAction.Create)
        {
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
            }
            if (crudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Uses the same flow as the diagnosis mail. The body lists the hospital and non-corporate
        /// keys, and the subject ends in "HospitalManager".
        /// </summary>
        private static async Task EmailTxt(HospitalManager eqAM, Utils.CrudAction crudAction = Utils.CrudAction.Create, string userId = "", bool fromSfi = false)
        {
            var client = Utils.GetClientName();
            var toWhatsAppEmail = "";
            var toSmsMobile = "";
            (toWhatsAppEmail, toSmsMobile) = await Utils.GetEmailSmsAddress(eqAM._TableName, eqAM.EntryID, toWhatsAppEmail, toSmsMobile);
            if (toWhatsAppEmail != "")
            {
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Create) ;
                // The heading says "EquipmentCompany Assigned" although the record is a
                // HospitalManager; the entry id follows it on the same line.
                var txt = "Reg. EquipmentCompany Assigned: " + eqAM.EntryID.ToString();
                if (crudAction == Utils.CrudAction.Create) txt = txt + "<br>" + "CreatedBy: " + eqAM.CreatedBy;
                if (crudAction == Utils.CrudAction.Edit) txt = txt + "<br>" + "UpdatedBy: " + eqAM.UpdatedBy;
                if (crudAction == Utils.CrudAction.Delete) txt = txt + "<br>" + "Deleted by: " + eqAM.UpdatedBy;
                txt = txt + "<br>" + "MedicalHospitalFK: " + eqAM.MedicalHospitalFK.ToString();
                txt = txt + "<br>" + "NoncorporateFK: " + eqAM.NoncorporateFK.ToString();
                if (eqAM.SysRef != null) txt = txt + "<br>" + "SysRef: " + eqAM.SysRef;
                var fromEmail = toWhatsAppEmail;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmail, toEmail, "", "", txt, "Fyi, " + client.ToUpper() + ": HospitalManager");
            }
            if (toSmsMobile != "") await Utils.SendSMS(toSmsMobile, $@"{client} needs your authorization, but your mobile number is wrong. Please inform system admin, thanks.");
        }

        private static async Task WhatsAppEmail(GalriniaClient eqH, Utils.CrudAction crudAction = Utils.CrudAction.Create)
        {
            if (crudAction == Utils.CrudAction.Create)
            {
            }
            if (crudAction == Utils.CrudAction.Edit)
            {
            }
            if (crudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// The body uses a different layout from the other mail methods: a heading line, then the
        /// EntryID on its own line, with every line ending in "&lt;br&gt;". As a result the body
        /// ends with a trailing break.
        /// </summary>
        private static async Task EmailTxt(GalriniaClient eqH, Utils.CrudAction crudAction = Utils.CrudAction.Create, string userId = "", bool fromSfi = false)
        {
            var client = Utils.GetClientName();
            var toWhatsAppEmail = "";
            var toSmsMobile = "";
            (toWhatsAppEmail, toSmsMobile) = await Utils.GetEmailSmsAddress(eqH._TableName, eqH.EntryID, toWhatsAppEmail, toSmsMobile);
            if (toWhatsAppEmail != "")
            {
                if (crudAction == Utils.CrudAction.Create) ;
                if (crudAction == Utils.CrudAction.Edit) ;
                if (crudAction == Utils.CrudAction.Delete) ;
                // For Create on entry 12, the body so far is "Reg. GalriniaClient<br>EntryID:
                // 12<br>CreatedBy: ...<br>".
                var txt = "Reg. GalriniaClient<br>";
                txt = txt + "EntryID: " + eqH.EntryID.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Create) txt = txt + "CreatedBy: " + eqH.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) txt = txt + "UpdatedBy: " + eqH.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) txt = txt + "Deleted by: " + eqH.UpdatedBy + "<br>";
                // These five contact and name fields are written unconditionally. In C#,
                // concatenating a null string yields an empty value, so a missing field still
                // produces its label.
                txt = txt + "EmailNoClick: " + eqH.EmailNoClick + "<br>";
                txt = txt + "EmailClick: " + eqH.EmailClick + "<br>";
                txt = txt + "WhatsAppNo: " + eqH.WhatsAppNo + "<br>";
                txt = txt + "FirstName: " + eqH.FirstName + "<br>";
                txt = txt + "Surname: " + eqH.Surname + "<br>";
                // State, PostCode and Address are optional. Each is omitted entirely when null,
                // unlike the contact fields above.
                if (eqH.State != null) txt = txt + "State: " + eqH.State + "<br>";
                if (eqH.PostCode != null) txt = txt + "PostCode: " + eqH.PostCode + "<br>";
                if (eqH.Address != null) txt = txt + "Address: " + eqH.Address + "<br>";
                var fromEmail = toWhatsAppEmail;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // Sender and recipient are filled the same way as in the other mail methods, and
                // the subject ends with "GalriniaClient".
                await Utils.SendMail(fromEmail, toEmail, "", "", txt, "Fyi, " + client.ToUpper() + ": GalriniaClient");
            }
            // As in the other methods, the SMS depends only on whether the lookup returned a
            // mobile number, not on the email result.
            if (toSmsMobile != "") await Utils.SendSMS(toSmsMobile, $@"{client} needs your authorization, but your mobile number is wrong. Please inform system admin, thanks.");
        }

    }
}
