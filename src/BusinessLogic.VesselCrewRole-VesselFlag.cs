/*
 * Sends email and SMS notifications after a vessel crew role, crew role qualification, vessel
 * engine or vessel flag record changes, with one OnNotificationAsync overload per entity type.
 * Each overload resolves the recipients from the record's table name and EntryID through
 * Utils.GetEmailSmsAddress. If an email address comes back, it builds an HTML body with the
 * record's fields and sends it through Utils.SendMail. If a phone number comes back, it sends a
 * fixed SMS through Utils.SendSMS. The two channels are independent, so either can be sent without
 * the other. The vessel flag overload also reads the flag's attachments from DB to list them in
 * the email.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region VesselCrewRole

        /// <summary>
        /// Builds and sends the notification for a crew role; the record's _TableName and EntryID
        /// decide who receives it.
        /// </summary>
        public async Task OnNotificationAsync(VesselCrewRole model, Utils.CrudAction option, string message, bool isSms)
        {
            string clientName = Utils.GetClientName();
            // Both addresses start empty and are passed into the lookup, whose returned tuple
            // replaces them; an empty result means that channel is skipped.
            string EmailTo = "";
            string PhoneTo = "";
            (EmailTo, PhoneTo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, PhoneTo);
            // The email is built only when the lookup returned a non-empty address.
            if (EmailTo != "")
            {
                string Subj = Strings.Empty;

                if (option == Utils.CrudAction.Create) Subj = "CREW ROLE CREATED";
                if (option == Utils.CrudAction.Edit) Subj = "CREW ROLE UPDATED";
                if (option == Utils.CrudAction.Create) Subj = "CREW ROLE DELETED";

                string Body = "";

                Body = "Crew Role Details";
                Body += ("<br />Entry Id : " + model.EntryID.ToString());
                // Only one audit line is added, chosen by the action; Delete reports UpdatedBy, so
                // an Edit by user 7 yields "<br />Updated By : 7".
                if (option == Utils.CrudAction.Create) Body += ("<br />Created By : " + model.CreatedBy.ToString());
                if (option == Utils.CrudAction.Edit) Body += ("<br />Updated By : " + model.UpdatedBy.ToString());
                if (option == Utils.CrudAction.Delete) Body += ("<br />Deleted By : " + model.UpdatedBy.ToString());

                // Free-text fields are HTML-encoded because the body is HTML joined by <br />
                // tags; a name such as "A<B" is shown as text instead of being read as markup.
                Body += ("<br />Crew Role Name : " + WebUtility.HtmlEncode(model.CrewRoleName));

                // The resolved address goes in as the first argument and the value from
                // CommonBusinessLogic.GetUserEmail as the second; the subject uses the upper-cased
                // client name, so client "acme" gives "Notification For ACME Erp Server".
                string MailFrom = EmailTo;
                string MailFromPwd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailFromPwd, "", "", Body, "Notification For " + clientName.ToUpper() + " Erp Server", true);
                MailFrom = null;
                MailFromPwd = null;
                Body = null;
            }

            // The SMS does not depend on the email block, so it is sent even when no email address
            // was found.
            if (PhoneTo != "")
            {
                await Utils.SendSMS(PhoneTo, "VESSEL CREW ROLE RECORD CREATED BY " + clientName + " PLEASE CHECK YOUR MAIL", "", "Ralreno", "", "");
            }
        }
        #endregion VesselCrewRole

        #region VesselCrewQualification Notification

        /// <summary>
        /// Sends the notification for a link between a crew role and a qualification, following the
        /// same lookup, email and SMS steps as the crew role overload.
        /// </summary>
        public async Task OnNotificationAsync(VesselCrewRoleQualification model, Utils.CrudAction option, string message, bool isSms)
        {
            string clientName = Utils.GetClientName();
            
            string EmailTo = "";
            string PhoneTo = "";
            (EmailTo, PhoneTo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, PhoneTo);
            if (EmailTo != "")
            {
                string Subj = Strings.Empty;

                if (option == Utils.CrudAction.Create) Subj = "CREW ROLE QUALIFICATION NOTIFICATION";
                if (option == Utils.CrudAction.Edit) Subj = "CREW ROLE QUALIFICATION NOTIFICATION";
                if (option == Utils.CrudAction.Create) Subj = "VESSELCREW ROLE QUALIFICATION NOTIFICATION";

                string Body = "";

                Body = "Crew Role Qualification Details";
                Body += ("<br />Entry Id : " + model.EntryID.ToString());
                if (option == Utils.CrudAction.Create) Body += ("<br />Created By : " + model.CreatedBy.ToString());
                if (option == Utils.CrudAction.Edit) Body += ("<br />Updated By : " + model.UpdatedBy.ToString());
                if (option == Utils.CrudAction.Delete) Body += ("<br />Deleted By : " + model.UpdatedBy.ToString());

                // Only the two foreign key values are printed, not the names of the related role
                // and qualification.
                Body += ("<br />Vessel Crew Role FK : " + model.VesselCrewRoleFK.ToString());
                Body += ("<br />Vessel Crew Qualification FK : " + model.VesselCrewQualificationFK.ToString());
                // SysRef is optional and is added only when it is non-null, after converting it to
                // a string and HTML-encoding it.
                if(model.SysRef != null) Body += ("<br />Ralreno Portid : " + WebUtility.HtmlEncode(Convert.ToString(model.SysRef)));

                string MailFrom = EmailTo;
                string MailFromPwd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailFromPwd, "", "", Body, "Notification For " + clientName.ToUpper() + " Erp Server", true);
                MailFrom = null;
                MailFromPwd = null;
                Body = null;
            }

            if (PhoneTo != "")
            {
                await Utils.SendSMS(PhoneTo, "VESSEL CREW ROLE QUALIFICATION RECORD CREATED BY " + clientName + " PLEASE CHECK YOUR MAIL", "", "Ralreno", "", "");
            }
        }
        #endregion VesselCrewQualification Notification

        #region VesselEngine

        /// <summary>
        /// Sends the notification for a vessel engine record, adding its vessel, engine type and
        /// engine number plus the two optional identifiers.
        /// </summary>
        public async Task OnNotificationAsync(VesselEngine model, Utils.CrudAction option, string message, bool isSms)
        {
            string clientName = Utils.GetClientName();
            string EmailTo = "";
            string PhoneTo = "";
            (EmailTo, PhoneTo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, PhoneTo);
            if (EmailTo != "")
            {
                string Subj = Strings.Empty;

                if (option == Utils.CrudAction.Create) Subj = "VESSEL ENGINE CREATED";
                if (option == Utils.CrudAction.Edit) Subj = "VESSEL ENGINE UPDATED";
                if (option == Utils.CrudAction.Create) Subj = "VESSEL ENGINE DELETED";

                string Body = "";

                Body = "Vessel Engine  Details";
                Body += ("<br />Entry Id : " + model.EntryID.ToString());
                if (option == Utils.CrudAction.Create) Body += ("<br />Created By : " + model.CreatedBy.ToString());
                if (option == Utils.CrudAction.Edit) Body += ("<br />Updated By : " + model.UpdatedBy.ToString());
                if (option == Utils.CrudAction.Delete) Body += ("<br />Deleted By : " + model.UpdatedBy.ToString());

                Body += ("<br />Vessel FK : " + model.VesselFK.ToString());
                Body += ("<br />Engine Type FK : " + model.EngineTypeFK.ToString());
                // EngineNumber is dereferenced without a null check, unlike the two optional
                // fields below, so it must be set before this runs.
                Body += ("<br />Engine Number : " + WebUtility.HtmlEncode(model.EngineNumber.ToString()));
                // EngineId and SysRef appear only when non-null, so a record without them gets a
                // shorter body.
                if(model.EngineId != null) Body += ("<br />Colorado EngineId : " + WebUtility.HtmlEncode(Convert.ToString(model.EngineId)));
                if (model.SysRef != null) Body += ("<br />Ralreno Portid : " + WebUtility.HtmlEncode(Convert.ToString(model.SysRef)));

                string MailFrom = EmailTo;
                string MailFromPwd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailFromPwd, "", "", Body, "Notification For " + clientName.ToUpper() + " Erp Server", true);
                MailFrom = null;
                MailFromPwd = null;
                Body = null;
            }

            if (PhoneTo != "")
            {
                await Utils.SendSMS(PhoneTo, "ENGINE RECORD CREATED BY " + clientName + " PLEASE CHECK YOUR MAIL", "", "Ralreno", "", "");
            }
        }
        #endregion VesselEngine

        #region VesselFlag and VesselFlagAttachment

        /// <summary>
        /// Sends the notification for a vessel flag, and the email also lists every attachment
        /// stored for that flag.
        /// </summary>
        public async Task OnNotificationAsync(VesselFlag model, Utils.CrudAction option, string message, bool isSms)
        {
            string clientName = Utils.GetClientName();
            string EmailTo = "";
            string PhoneTo = "";
            (EmailTo, PhoneTo) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, PhoneTo);
            if (EmailTo != "")
            {
                string Subj = Strings.Empty;

                if (option == Utils.CrudAction.Create) Subj = "ATTACHMENT CREATED";
                if (option == Utils.CrudAction.Edit) Subj = "ATTACHMENT UPDATED";
                if (option == Utils.CrudAction.Create) Subj = "ATTACHMENT DELETED";

                string Body = "";

                Body = "Vessel Flag Details";
                Body += ("<br />Entry Id : " + model.EntryID.ToString());
                if (option == Utils.CrudAction.Create) Body += ("<br />Created By : " + model.CreatedBy.ToString());
                if (option == Utils.CrudAction.Edit) Body += ("<br />Updated By : " + model.UpdatedBy.ToString());
                if (option == Utils.CrudAction.Delete) Body += ("<br />Deleted By : " + model.UpdatedBy.ToString());

                Body += ("<br />Vessel FK : " + model.VesselFK.ToString());
                Body += ("<br />Country FK : " + model.CountryFK.ToString());
                // Convert.ToString lets the flag name, number and both dates be formatted before
                // encoding; the dates use the server's current culture.
                Body += ("<br />Flag Name : " + WebUtility.HtmlEncode(Convert.ToString(model.FlagName)));
                Body += ("<br />Flag No : " + WebUtility.HtmlEncode(Convert.ToString(model.FlagNo)));
                Body += ("<br />Issue Date : " + WebUtility.HtmlEncode(Convert.ToString(model.IssueDate)));
                Body += ("<br />Flag Expiry Date : " + WebUtility.HtmlEncode(Convert.ToString(model.FlagExpiryDate)));

                // Opens the styled heading for the attachment section. The label is added only for
                // Create, Edit or Delete, so any other action leaves an empty styled paragraph.
                Body += "<p style='background-color:Tomato;color:White;padding:10px'>";
                if (option == Utils.CrudAction.Create) Body += ("<br />Attachmant List");
                if (option == Utils.CrudAction.Edit) Body += ("<br />Attachmant List");
                if (option == Utils.CrudAction.Delete) Body += ("<br />Attachmant List");
                Body += "</p>";

                // Attachments are matched on VesselFlagFK equal to this flag's EntryID and are
                // sorted by EntryID. AsNoTracking loads them read-only so the context does not
                // track them; this query also loads each attachment's FileData.
                ICollection<VesselFlagAttachment> VesselFlagAttachmentList = await DB.VesselFlagAttachment.Where(x => x.VesselFlagFK == model.EntryID).OrderBy("EntryID").AsNoTracking().ToListAsync();
                if (VesselFlagAttachmentList != null)
                {
                    foreach (VesselFlagAttachment item in VesselFlagAttachmentList)
                    {
                        // The action word is the same on every pass, so each attachment block gets
                        // the same Inserted, Updated or Deleted header.
                        string sOption = Strings.Empty;
                        if (option == Utils.CrudAction.Create) sOption = "Inserted";
                        if (option == Utils.CrudAction.Edit) sOption = "Updated";
                        if (option == Utils.CrudAction.Delete) sOption = "Deleted";

                        Body += "<p style='background-color:Tomato;color:White;padding:10px'>" + sOption + "</p>";

                        Body += ("<br />Entry Id : " + item.EntryID.ToString());
                        // The user shown for each attachment comes from the parent flag model, not
                        // from the attachment.
                        if (option == Utils.CrudAction.Create) Body += ("<br />Created By : " + model.CreatedBy.ToString());
                        if (option == Utils.CrudAction.Edit) Body += ("<br />Updated By : " + model.UpdatedBy.ToString());
                        if (option == Utils.CrudAction.Delete) Body += ("<br />Deleted By : " + model.UpdatedBy.ToString());

                        // FileName, FileType and FileData are dereferenced directly, so a null in
                        // any of them throws and stops the notification for the whole flag.
                        Body += ("<br />File Name : " + WebUtility.HtmlEncode(item.FileName.ToString()));
                        Body += ("<br />File Type : " + WebUtility.HtmlEncode(item.FileType.ToString()));
                        // FileData.Length is the byte count handed to Utils.GetFileSize, which
                        // formats it for display.
                        Body += ("<br />File Size : " + Utils.GetFileSize(item.FileData.Length));
                    }
                }


                string MailFrom = EmailTo;
                string MailFromPwd = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MailFrom, MailFromPwd, "", "", Body, "Notification For " + clientName.ToUpper() + " Erp Server", true);
                MailFrom = null;
                MailFromPwd = null;
                Body = null;
            }

            if (PhoneTo != "")
            {
                // This SMS text has no trailing request to check mail, unlike the other three
                // overloads.
                await Utils.SendSMS(PhoneTo, "VESSEL FLAG RECORD CREATED BY " + clientName, "", "Ralreno", "", "");
            }
        }
        #endregion VesselFlag and VesselFlagAttachment
    }
}
