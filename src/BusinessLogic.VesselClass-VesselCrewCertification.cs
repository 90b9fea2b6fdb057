/*
 * Sends CRUD notifications for vessel classes, vessel classifications, vessel crews and vessel
 * crew certifications, and runs post-edit steps for crews and crew certifications. Each
 * notification method passes the record's table name and entry ID to GetEmailSmsAddress and treats
 * the returned e-mail and SMS targets as independent channels, where an empty string skips that
 * channel. The class, classification and crew methods build an HTML message with <br> separators
 * and send it through Utils.SendMail. Every notification method sends a short fixed text through
 * Utils.SendSMS. The client name from GetClientName appears in both the e-mail title and the SMS
 * text.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Entity;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Vessel
        /// <summary>
        /// The message lists the entry ID, who acted and the class name. Create reports CreatedBy,
        /// while Edit and Delete both report UpdatedBy, so a record's creator is named only in
        /// Create messages.
        /// </summary>
        public async Task VesselClassNotification(VesselClass item, CrudAction action)
        {
            string clientName = GetClientName();
            string toAddress = "", toSms = "";
            (toAddress, toSms) = await GetEmailSmsAddress(item._TableName, item.EntryID, toAddress, toSms);
            if (toAddress != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                string messageContent = "Vessel Class<br>";
                messageContent += "ID: " + item.EntryID.ToString() + "<br>";
                if (action == CrudAction.Create) messageContent += "Dibuat oleh: " + item.CreatedBy.ToString() + "<br>";
                if (action == CrudAction.Edit) messageContent += "Diedit oleh: " + item.UpdatedBy.ToString() + "<br>";
                if (action == CrudAction.Delete) messageContent += "Dihapus oleh: " + item.UpdatedBy.ToString() + "<br>";
                messageContent += "Class: " + item.VesselClassName + "<br>";
                string emailSubject = toAddress;
                string emailFromDisplayFooter = await CommonBusinessLogic.GetUserEmail();
                // The title joins a fixed prefix with the upper-cased client name, so a client
                // named "abc" yields "Notifikasi CRUD [ABC]". The current user's e-mail from
                // CommonBusinessLogic.GetUserEmail is passed as the second argument.
                await Utils.SendMail(emailSubject, emailFromDisplayFooter, "", "", messageContent, "Notifikasi CRUD [" + clientName.ToUpper() + "]", true);
            }
            if (toSms != "")
            {
                await Utils.SendSMS(toSms, "Ada CRUD pada Master Tipe Buku di aplikasi " + clientName + ", silahkan dicek...");
            }
        }

        public async Task VesselClassificationProcessEdit(VesselClassification item, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }

        /// <summary>
        /// Uses the same recipient lookup and channel logic as VesselClassNotification, and adds
        /// the vessel and class foreign keys plus the service dates to the body.
        /// </summary>
        public async Task VesselClassificationNotification(VesselClassification item, CrudAction action,
            string entryTable, bool isUseDefaultBA)
        {
            string clientName = GetClientName();
            string toAddress = "", toSms = "";
            (toAddress, toSms) = await GetEmailSmsAddress(item._TableName, item.EntryID, toAddress, toSms);
            if (toAddress != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                string messageContent = "Vessel Classification<br>";
                messageContent += "ID: " + item.EntryID.ToString() + "<br>";
                if (action == CrudAction.Create) messageContent += "Dibuat oleh: " + item.CreatedBy.ToString() + "<br>";
                if (action == CrudAction.Edit) messageContent += "Diedit oleh: " + item.UpdatedBy.ToString() + "<br>";
                if (action == CrudAction.Delete) messageContent += "Dihapus oleh: " + item.UpdatedBy.ToString() + "<br>";
                messageContent += "Vessel: " + item.VesselFK.ToString() + "<br>";
                messageContent += "Class: " + item.VesselClassFK.ToString() + "<br>";
                // Dates are written day/month/year with a four-digit year. DateStopped is
                // nullable, so its line appears only once a stop date is set.
                messageContent += "DateStarted: " + item.DateStarted.ToString("dd/MM/yyyy") + "<br>";
                if (item.DateStopped != null)
                    messageContent += "DateStopped: " + item.DateStopped.Value.ToString("dd/MM/yyyy") + "<br>";
                // Only a null SysRef is skipped; an empty SysRef still adds a bare "Ref: " line.
                if (item.SysRef != null) messageContent += "Ref: " + item.SysRef + "<br>";
                string emailSubject = toAddress;
                string emailFromDisplayFooter = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailSubject, emailFromDisplayFooter, "", "", messageContent, "Notifikasi CRUD [" + clientName.ToUpper() + "]", true);
            }
            if (toSms != "")
            {
                await Utils.SendSMS(toSms, "Ada CRUD pada Vessel Classification di aplikasi " + clientName + ", silahkan dicek...");
            }
        }

        /// <summary>
        /// Uses the classification layout but adds the crew member (NoncorporateFK) and
        /// VesselCrewRoleFK. Foreign keys are printed as raw IDs, not looked-up names.
        /// </summary>
        public async Task VesselCrewNotification(VesselCrew item, CrudAction action,
            string entryTable, bool isUseDefaultBA)
        {
            string clientName = GetClientName();
            string toAddress = "", toSms = "";
            (toAddress, toSms) = await GetEmailSmsAddress(item._TableName, item.EntryID, toAddress, toSms);
            if (toAddress != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                string messageContent = "Vessel Crew<br>";
                messageContent += "ID: " + item.EntryID.ToString() + "<br>";
                if (action == CrudAction.Create) messageContent += "Dibuat oleh: " + item.CreatedBy.ToString() + "<br>";
                if (action == CrudAction.Edit) messageContent += "Diedit oleh: " + item.UpdatedBy.ToString() + "<br>";
                if (action == CrudAction.Delete) messageContent += "Dihapus oleh: " + item.UpdatedBy.ToString() + "<br>";
                messageContent += "Vessel: " + item.VesselFK.ToString() + "<br>";
                messageContent += "Crew: " + item.NoncorporateFK.ToString() + "<br>";
                messageContent += "Role: " + item.VesselCrewRoleFK.ToString() + "<br>";
                messageContent += "DateStarted: " + item.DateStarted.ToString("dd/MM/yyyy") + "<br>";
                if (item.DateStopped != null)
                    messageContent += "DateStopped: " + item.DateStopped.Value.ToString("dd/MM/yyyy") + "<br>";
                if (item.SysRef != null) messageContent += "Ref: " + item.SysRef + "<br>";
                string emailSubject = toAddress;
                string emailFromDisplayFooter = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailSubject, emailFromDisplayFooter, "", "", messageContent, "Notifikasi CRUD [" + clientName.ToUpper() + "]", true);
            }
            if (toSms != "")
            {
                await Utils.SendSMS(toSms, "Ada CRUD pada Vessel Crew di aplikasi " + clientName + ", silahkan dicek...");
            }
        }

        public async Task VesselCrewProcessEdit(VesselCrew item, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
            // This runs for every action, passing NoncorporateNoncorporateFK to
            // CommonBusinessLogic.ValidateCustomer with both flags false. Because the call is
            // awaited, an exception from it reaches the caller of this method.
            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateNoncorporateFK, false, false);
        }
        #endregion
        #region Vessel Crew
        /// <summary>
        /// Looks up recipients the same way as the other notification methods. When an SMS target
        /// is returned, it sends a fixed text that names Vessel Crew and the client.
        /// </summary>
        public async Task VesselCrewCertificationNotification(VesselCrewCertification item, 
            Utils.CrudAction action, string entryTable, bool isUseDefaultBA)
        {
            string clientName = GetClientName();
            string toAddress = "", toSms = "";
            (toAddress, toSms) = await GetEmailSmsAddress(item._TableName, item.EntryID, toAddress, toSms);
            if (toAddress != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Create) { }
                string messageContent = "ID: " + item.EntryID.ToString();
                if (action == CrudAction.Create) messageContent += "<br>Dibuat oleh: " + item.CreatedBy.ToString();
                if (action == CrudAction.Edit) messageContent += "<br>Diedit oleh: " + item.UpdatedBy.ToString();
                if (action == CrudAction.Delete) messageContent += "<br>Dihapus oleh: " + item.UpdatedBy.ToString();
                messageContent += "<br>Vessel: " + item.Noncorporate.NoncorporateFullName;
                string emailSubject = toAddress;
                string emailFromDisplayFooter = await CommonBusinessLogic.GetUserEmail();
            }
            if (toSms != "")
            {
                await Utils.SendSMS(toSms, "Ada CRUD pada Vessel Crew di aplikasi " + clientName + ", silahkan dicek...");
            }
        }

        public async Task VesselCrewCertificationProcessEdit(VesselCrewCertification item, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
            // As in VesselCrewProcessEdit, every action ends with ValidateCustomer on the
            // NoncorporateNoncorporateFK, awaited so that a failure propagates to the caller.
            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateNoncorporateFK, false, false);
        }
        #endregion
    }
}
