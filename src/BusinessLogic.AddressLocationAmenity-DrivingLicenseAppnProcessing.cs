/*
 * Builds and sends notifications after address-location amenities, their maintenance entries,
 * driving licence applications or their processing steps are created, edited or deleted. Every
 * method follows one path: read the client name, ask Utils.GetEmailSmsAddress for the recipient
 * email and phone of the changed row, append one line per populated field to an email body, send
 * it, then send a short SMS if a phone number came back. Email and SMS are checked separately, so
 * either, both or neither may go out. The processing method also updates application progress in
 * the database and sends through DTO.NewMailNotification instead of Utils.SendMail.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a change to one AddressLocationAmenity; action decides which audit line
        /// is written.
        /// </summary>
        public async static Task SendNotificationEmailAddressLocationAmenity(AddressLocationAmenity L, Utils.CrudAction action)
        {
            // Read once and reused in the email subject and SMS text.
            string ClientName = Utils.GetClientName();
            //Email notification
            string Email = "";
            // Both start empty and stay empty when the lookup finds no recipient, which suppresses
            // the matching notification below.
            string PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(L._TableName, L.EntryID, Email, PhoneNo);
            // The email body is built only when an address was found.
            if (Email != "")
            {
                // Each body opens with a label for the record type and the entry ID.
                string TransType = OTWB.B(3213483);
                string EmailBody = TransType + OTWB.B(2951020) + L.EntryID + OTWB.B(1490130);
                // At most one of these three lines is added: Create reports CreatedBy, Edit and
                // Delete both report UpdatedBy, and any other action adds none.
                if (action == Utils.CrudAction.Create) EmailBody += OTWB.B(2951041) + L.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) EmailBody += OTWB.B(2951066) + L.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) EmailBody += OTWB.B(2951089) + L.UpdatedBy + OTWB.B(1490130);
                // The address line shows both the raw key and the readable form that
                // CommonBusinessLogic.GetAddressLocation builds from the loaded AddressLocation.
                EmailBody += OTWB.B(2984329) + L.AddressLocationFK + OTWB.B(9524) + CommonBusinessLogic.GetAddressLocation(L.AddressLocationAddressLocationFK) + OTWB.B(1490130); //--Address & Location
                EmailBody += OTWB.B(3213645) + L.AmenityFK + OTWB.B(1490130); //-- Amenity
                // Optional fields are appended only when non-null, so an absent Capacity leaves no
                // empty line. Numeric keys share one format string, and dates share another.
                if (L.Capacity != null) EmailBody += OTWB.B(3030365) + L.Capacity.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); //-- Capacity
                EmailBody += OTWB.B(3213664) + L.OwnedBy + OTWB.B(1490130); //-- Owned By
                // DateInstalled is read without a null check, so it is always included.
                EmailBody += OTWB.B(3213685) + L.DateInstalled.ToString(OTWB.B(2953735)) + OTWB.B(1490130); //--Date Installed
                if (L.DateRemoved != null) EmailBody += OTWB.B(3030417) + L.DateRemoved.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130); //-- Date Removed
                if (L.BillDetailsFK != null) EmailBody += OTWB.B(2969724) + L.BillDetailsFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); //--Bill Details
                if (L.Notes != null) EmailBody += OTWB.B(2953118) + L.Notes + OTWB.B(1490130); //-- Notes
                if (L.SerialNo != null) EmailBody += OTWB.B(3030446) + L.SerialNo + OTWB.B(1490130); //-- Serial No
                if (L.SysRef != null) EmailBody += OTWB.B(2951187) + L.SysRef + OTWB.B(1490130); //-- System Ref
                // The recipient is the looked-up address, and the sender is the current user's
                // email from CommonBusinessLogic.GetUserEmail.
                string mailTo = Email;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject combines fixed text with the upper-cased client name, for example a
                // client named acme appears as ACME.
                await Utils.SendMail(mailTo, UserEmail, "", "", EmailBody, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3213718), true);
            }

            //-- SMS notification.
            if (PhoneNo != "")
            {
                // The SMS carries only the client name, not the record details in the email.
                await Utils.SendSMS(PhoneNo, OTWB.B(3213765) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// The same flow for a maintenance entry of an address-location amenity. MaintenanceDate is
        /// always written, and the other fields only when set.
        /// </summary>
        public async static Task SendNotificationEmailAddressLocationAmenityMtce(AddressLocationAmenityMtce L, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            //Email notification
            string Email = "";
            string PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(L._TableName, L.EntryID, Email, PhoneNo);
            if (Email != "")
            {
                string TransType = OTWB.B(3213866);
                string EmailBody = TransType + OTWB.B(2951020) + L.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) EmailBody += OTWB.B(2951041) + L.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) EmailBody += OTWB.B(2951066) + L.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) EmailBody += OTWB.B(2951089) + L.UpdatedBy + OTWB.B(1490130);
                EmailBody += OTWB.B(3214038) + L.AddressLocationAmenityFK + OTWB.B(1490130); //-- ADDRESS/LOCATION/AMENITY
                EmailBody += OTWB.B(3214091) + L.MaintenanceDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130); //-- DATE
                // MaintainedBy, MaintenanceCharge and the ice-payment key are numeric and use the
                // shared numeric format. The period dates use the shared date format.
                if (L.MaintainedBy != null) EmailBody += OTWB.B(3214128) + L.MaintainedBy.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); //-- MAINTAINED BY
                if (L.Notes != null) EmailBody += OTWB.B(2953118) + L.Notes + OTWB.B(1490130); //-- NOTES
                if (L.SysRef != null) EmailBody += OTWB.B(2951187) + L.SysRef + OTWB.B(1490130); //-- SYS REF
                if (L.MaintenanceCharge != null) EmailBody += OTWB.B(3214159) + L.MaintenanceCharge.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); //-- MAINTENANCE CHARGE
                if (L.MaintenanceChargeIcePaymentFK != null) EmailBody += OTWB.B(3214200) + L.MaintenanceChargeIcePaymentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130); //-- MTCE CHARGE ICE PAYMENT
                if (L.PeriodStart != null) EmailBody += OTWB.B(3214265) + L.PeriodStart.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130); //-- Period Start
                if (L.PeriodEnd != null) EmailBody += OTWB.B(3214294) + L.PeriodEnd.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130); //-- Period End
                string mailTo = Email;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, UserEmail, "", "", EmailBody, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3214319), true);
            }

            //-- SMS notification.
            if (PhoneNo != "")
            {
                await Utils.SendSMS(PhoneNo, OTWB.B(3214374) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a driving licence application. Besides its own fields, the body lists the
        /// application's processing steps as a table and links to any files on disk.
        /// </summary>
        public async static Task SendNotificationEmailDrivingLicenseAppn(DrivingLicenseAppn L, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            //Email notification
            string Email = "";
            string PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(L._TableName, L.EntryID, Email, PhoneNo);
            if (Email != "")
            {
                string TransType = OTWB.B(3215044);
                string EmailBody = TransType + OTWB.B(2951020) + L.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) EmailBody += OTWB.B(2951041) + L.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) EmailBody += OTWB.B(2951066) + L.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) EmailBody += OTWB.B(2951089) + L.UpdatedBy + OTWB.B(1490130);
                // ApplicantFK and DateSubmitted are always written; the remaining fields only when
                // non-null.
                EmailBody += OTWB.B(3063322) + L.ApplicantFK + OTWB.B(1490130);
                EmailBody += OTWB.B(2987054) + L.DateSubmitted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (L.DateCompleted != null) EmailBody += OTWB.B(2954538) + L.DateCompleted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (L.DrivingLicenseClassFK != null) EmailBody += OTWB.B(3215198) + L.DrivingLicenseClassFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (L.DrivingSchoolFK != null) EmailBody += OTWB.B(3215245) + L.DrivingSchoolFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (L.BillDetailsFK != null) EmailBody += OTWB.B(2969724) + L.BillDetailsFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (L.SysRef != null) EmailBody += OTWB.B(2951187) + L.SysRef + OTWB.B(1490130);
                if (L.RoadTypeFK != null) EmailBody += OTWB.B(3215278) + L.RoadTypeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                EmailBody += OTWB.B(3153565);
                // Loads the processing rows with DTO.DrivingLicenseAppnProcessingAction and keeps
                // four columns, which Utils.HtmlTableFromList turns into the table appended to the
                // body.
                var DrivingLicenseAppnProcessing = await DTO.DrivingLicenseAppnProcessingAction(OTWB.B(3215301));
                var myenum = from y in DrivingLicenseAppnProcessing select new { Processing = y.Processing, AssignedTo1 = y.AssignedTo1, Status = y.Status, Comment = y.Comment };
                EmailBody += Utils.HtmlTableFromList(myenum, OTWB.B(3153796), OTWB.B(3153895));
                EmailBody += OTWB.B(3154020);
                // This query only decides whether any attachment records exist. The list is
                // fetched again at the loop, so the first result is dropped right away.
                var attachments = await L.DrivingLicenseAppnAttachmentDrivingLicenseAppnFKs(OTWB.B(2954852));
                if (attachments.Any())
                {
                    attachments = null;
                    // The folder path joins a fixed root, the client name and the application's
                    // EntryID, so each application has its own folder per client.
                    string AttachmentFolder = HttpContext.Current.Server.MapPath(OTWB.B(3215443) + ClientName + OTWB.B(9524) + L.EntryID);
                    // When no folder exists, the attachment links section is skipped entirely,
                    // even if records exist.
                    if (Directory.Exists(AttachmentFolder))
                    {
                        EmailBody += OTWB.B(2954964);
                        string physicalPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        string WebPath = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // Swapping the mapped site root for the request's scheme and authority
                        // turns the disk folder into a web address the recipient can open.
                        string NewPath = AttachmentFolder.Replace(physicalPath, WebPath).Replace(OTWB.B(7656), OTWB.B(9524));
                        var Q = await L.DrivingLicenseAppnAttachmentDrivingLicenseAppnFKs(OTWB.B(2954852));
                        foreach (var p in Q)
                        {
                            // Skips null records and records whose file is missing on disk, so a
                            // link is written only for a file that exists.
                            if (p != null && File.Exists(Path.Combine(AttachmentFolder, p.Filename)))
                            {
                                // HttpUtility.UrlEncode escapes the filename for use in a URL; the
                                // same address is used as both the link target and its text.
                                string n = NewPath + OTWB.B(9524) + HttpUtility.UrlEncode(p.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                                EmailBody += OTWB.B(2955077) + n + OTWB.B(2955096) + n + OTWB.B(2955101);
                            }
                        }
                    }
                    AttachmentFolder = null;
                }
                // All recipient and sender handling matches the other methods; only the subject
                // text differs.
                string mailTo = Email;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, UserEmail, "", "", EmailBody, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3215548), true);
            }

            //-- SMS notification.
            if (PhoneNo != "")
            {
                await Utils.SendSMS(PhoneNo, OTWB.B(3215587) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about one processing step of an application. It also looks up refusal-reason
        /// details, marks application progress through raw SQL and chooses a subject by testing
        /// sequence.
        /// </summary>
        public async static Task SendNotificationEmailDrivingLicenseAppnProcessing(DrivingLicenseAppnProcessing L, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            //Email notification
            string Email = "";
            string PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress("DrivingLicenseAppnProcessing", L.EntryID, Email, PhoneNo);
            if (Email != "")
            {
                // Create and Edit get their own label; every other action, including Delete, gets
                // the third.
                string TransType = action == Utils.CrudAction.Create ? OTWB.B(3215634) : (action == Utils.CrudAction.Edit ? OTWB.B(3215666) : OTWB.B(3215694));
                string EmailBody = "System " + TransType + OTWB.B(2951020) + L.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) EmailBody += OTWB.B(2951041) + L.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) EmailBody += OTWB.B(2951066) + L.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) EmailBody += OTWB.B(2951089) + L.UpdatedBy + OTWB.B(1490130);
                if (L.DrivingLicenseAppnFK != null) EmailBody += OTWB.B(112059) + L.DrivingLicenseAppnFK + OTWB.B(1490130);
                if (L.DrivingLicenseAppnStatusTypeFK != null) EmailBody += OTWB.B(3215735) + L.DrivingLicenseAppnStatusTypeFK.Value.ToString(OTWB.B(3211303)) + OTWB.B(1490130);
                if (L.ActionTypeFK != null) EmailBody += OTWB.B(3215785) + L.ActionTypeFK + OTWB.B(1490130);
                if (L.DateEntered != null) EmailBody += OTWB.B(3215800) + L.DateEntered.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (L.DateCompleted != null) EmailBody += OTWB.B(2954538) + L.DateCompleted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (L.OnHoldReasonFK != null) EmailBody += OTWB.B(3215829) + L.OnHoldReasonFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (L.ProcessingTypeFK != null) EmailBody += OTWB.B(3215865) + L.ProcessingTypeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (L.Comment != null) EmailBody += OTWB.B(2953118) + L.Comment + OTWB.B(1490130);
                if (L.KeyPersonRefusalReasonFK != null)
                {
                    // DTO.KeyPersonRefusalReason returns a DataSet whose first table holds the
                    // reason row; only its first row is read.
                    var Qry = DTO.KeyPersonRefusalReason(L.KeyPersonRefusalReasonFK.Value);
                    if (Qry.Tables[0].Rows.Count > 0)
                    {
                        // A DBNull flag is treated like false, so both non-true paths add the same
                        // text.
                        if (Qry.Tables[0].Rows[0]["ResponsibleOfficerRefuReasonYN"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(Qry.Tables[0].Rows[0]["ResponsibleOfficerRefuReasonYN"]) == true)
                            {
                                EmailBody += OTWB.B(3215875);
                            }
                            else
                            {
                                EmailBody += OTWB.B(3215910);
                            }
                        }
                        else
                        {
                            EmailBody += OTWB.B(3215910);
                        }
                        // The reason's Descrip column is appended after the label chosen above.
                        EmailBody += OTWB.B(3215941) + Qry.Tables[0].Rows[0]["Descrip"];
                        if (Qry.Tables[0].Rows[0]["ResponsibleOfficerRefuReasonYN"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(Qry.Tables[0].Rows[0]["ResponsibleOfficerRefuReasonYN"]) == true)
                            {
                                EmailBody += OTWB.B(3215972);
                            }
                            else
                            {
                                // When the flag is not true, the text names the refusal reason key
                                // itself.
                                EmailBody += OTWB.B(3216004) + L.KeyPersonRefusalReasonFK + OTWB.B(3216017);
                            }
                        }
                        else
                        {
                            EmailBody += OTWB.B(3216004) + L.KeyPersonRefusalReasonFK + OTWB.B(3216017);
                        }
                        // When a reason row is found, CreatedDate must have a value, because
                        // .Value is read with no null check.
                        EmailBody += OTWB.B(3216034) + L.CreatedDate.Value.ToString(OTWB.B(3208250)) + OTWB.B(3216041);
                    }
                    // Disposed whether or not a row was found, once both flag checks are done.
                    Qry.Dispose();
                    // These date, testing, stakeholder, witness and email fields sit inside the
                    // refusal-reason branch, so they appear only when KeyPersonRefusalReasonFK is
                    // set.
                    if (L.DateWrittenApplication != null) EmailBody += OTWB.B(3216046) + L.DateWrittenApplication.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.DateWrittenReceived != null) EmailBody += OTWB.B(3216083) + L.DateWrittenReceived.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.DateEmailToStakeholders != null) EmailBody += OTWB.B(3216120) + L.DateEmailToStakeholders.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.DateEmailSkPbyStakeholders != null) EmailBody += OTWB.B(3216167) + L.DateEmailSkPbyStakeholders.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.DateEmailToCoordinator != null) EmailBody += OTWB.B(3216214) + L.DateEmailToCoordinator.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.DateEmailCchSkPby != null) EmailBody += OTWB.B(3216260) + L.DateEmailCchSkPby.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.RefusalsReceivedDescrip != null) EmailBody += OTWB.B(3216301) + L.RefusalsReceivedDescrip + OTWB.B(1490130);
                    if (L.InspIssuesReceivedDescrip != null) EmailBody += OTWB.B(3216348) + L.InspIssuesReceivedDescrip + OTWB.B(1490130);
                    if (L.TestingDate != null) EmailBody += OTWB.B(3216399) + L.TestingDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.TestingStartTime != null) EmailBody += OTWB.B(3216418) + L.TestingStartTime.Value.ToString() + OTWB.B(1490130);
                    if (L.TestingEndTime != null) EmailBody += OTWB.B(3216630) + L.TestingEndTime.Value.ToString() + OTWB.B(1490130);
                    if (L.TestingDateWhanganuiOffice != null) EmailBody += OTWB.B(3216646) + L.TestingDateWhanganuiOffice.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.TestingStartTimeWhanganuiOffice != null) EmailBody += OTWB.B(3216706) + L.TestingStartTimeWhanganuiOffice.Value.ToString() + OTWB.B(1490130);
                    if (L.TestingEndTimeWhanganuiOffice != null) EmailBody += OTWB.B(3216941) + L.TestingEndTimeWhanganuiOffice.Value.ToString() + OTWB.B(1490130);
                    if (L.StakeholderCategoryFK != null) EmailBody += OTWB.B(3216958) + L.StakeholderCategoryFK.Value.ToString(OTWB.B(3211303)) + OTWB.B(1490130);
                    if (L.StakeholderFK != null) EmailBody += OTWB.B(3216989) + L.StakeholderFK.Value.ToString(OTWB.B(3211303)) + OTWB.B(1490130);
                    if (L.AssignedRoadControl1 != null) EmailBody += OTWB.B(3217014) + L.AssignedRoadControl1.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.AssignedRoadControl2 != null) EmailBody += OTWB.B(3217045) + L.AssignedRoadControl2.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.AssignedRoadControl3 != null) EmailBody += OTWB.B(3217076) + L.AssignedRoadControl3.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                    if (L.ORCandidateWitnessName != null) EmailBody += OTWB.B(3217107) + L.ORCandidateWitnessName + OTWB.B(1490130);
                    if (L.ORCandidateWitnessDate.HasValue) EmailBody += OTWB.B(3217128) + L.ORCandidateWitnessDate + OTWB.B(1490130);
                    if (L.ORCandidateWitnessAddress != null) EmailBody += OTWB.B(3217156) + L.ORCandidateWitnessAddress + OTWB.B(1490130);
                    if (L.ORCandidateWitnessTown != null) EmailBody += OTWB.B(3217181) + L.ORCandidateWitnessTown + OTWB.B(1490130);
                    if (L.TransferInOut != null) EmailBody += OTWB.B(3217204) + L.TransferInOut + OTWB.B(1490130);
                    if (L.EmailAudiology != null) EmailBody += OTWB.B(3217225) + L.EmailAudiology + OTWB.B(1490130);
                    if (L.EmailVisualFields != null) EmailBody += OTWB.B(3217246) + L.EmailVisualFields + OTWB.B(1490130);
                    if (L.EmailVisualAcuity != null) EmailBody += OTWB.B(3217269) + L.EmailVisualAcuity + OTWB.B(1490130);
                }
                // The loop keeps column 0 of the last row, so with several rows only the last
                // counts and with none pending stays empty.
                var Q2 = await CommonBusinessLogic.GetDTO("ApplicationProgress");
                string pending = "";
                foreach (DataRow row2 in Q2.Rows)
                {
                    pending = row2[0].ToString();
                }
                // A progress update runs only when a pending value was configured. The command is
                // built from that value, the application key and this step's EntryID.
                if (pending != null && pending != "")
                {
                    using (var context = new ErpWeb.Services.EntityClass.VehicleOnlineDBEntities())
                    {
                        context.Database.ExecuteSqlCommand(OTWB.B(3217299) + pending + OTWB.B(3217323) + L.DrivingLicenseAppnFK + OTWB.B(3217355) + pending + OTWB.B(3217359) + pending + OTWB.B(3217382) + L.EntryID + OTWB.B(3217386) + pending + OTWB.B(3217444));
                    }
                }
                // The same setting is read again, this time keeping column 1 of the last row as
                // the status name meaning passed.
                var Q3 = await CommonBusinessLogic.GetDTO("ApplicationProgress");
                string Passed = "";
                foreach (DataRow row3 in Q3.Rows)
                {
                    Passed = row3[1].ToString();
                }
                if (Passed != null && Passed != "" && pending != null && pending != "")
                {
                    // Comparison ignores case and surrounding spaces: a status of " passed "
                    // matches a setting of PASSED.
                    if (L.StatusListName != null && L.StatusListName.Trim().ToUpper() == Passed.Trim().ToUpper() && L.DrivingLicenseAppnFK != null)
                    {
                        var DrivingLicenseAppn1 = await DTO.DrivingLicenseAppn(L.DrivingLicenseAppnFK.Value);
                        if (DrivingLicenseAppn1 != null)
                        {
                            // The second update runs only while the application has no
                            // DateCompleted, so an application already completed is left
                            // untouched.
                            if (DrivingLicenseAppn1.DateCompleted == null)
                            {
                                using (var context = new ErpWeb.Services.EntityClass.VehicleOnlineDBEntities())
                                {
                                    context.Database.ExecuteSqlCommand(OTWB.B(3217455) + pending + OTWB.B(3217479) + L.DrivingLicenseAppnFK + OTWB.B(3217511) + pending + OTWB.B(3217515));
                                }
                            }
                        }
                    }
                }
                
                string mailTo = Email;
                // The sender is the configured system account from the last row's first column
                // rather than the current user. With no such account, no email is sent even though
                // a recipient was found.
                DataTable dt = await CommonBusinessLogic.GetDTO("SystemEmailNotificationAccount");
                string UserEmail = "";
                foreach (DataRow row in dt.Rows)
                {
                    UserEmail = row[0].ToString();
                }
                if (UserEmail != null && UserEmail != "")
                {
                    string AppnEmailSubject = "";
                    // The subject suffix depends on the testing sequence. Both numbers equal 1
                    // selects the first text, for example 1 and 1. A No2 above a No1 of 1 selects
                    // the second, for example 1 and 3. Anything else leaves the suffix empty, for
                    // example 2 and 2.
                    if (L.TestingSequenceNo2 == L.TestingSequenceNo1 && L.TestingSequenceNo1 == 1)
                    {
                        AppnEmailSubject = OTWB.B(3217557) + L.DrivingLicenseAppnFK + OTWB.B(3217588);
                    }
                    else if (L.TestingSequenceNo2 > L.TestingSequenceNo1 && L.TestingSequenceNo1 == 1)
                    {
                        AppnEmailSubject = OTWB.B(3217595) + L.DrivingLicenseAppnFK + OTWB.B(3217626);
                    }
                    // DTO.NewMailNotification receives the client name, the application key, the
                    // built subject, the body, the system sender and the looked-up recipient.
                    await DTO.NewMailNotification(ClientName, L.DrivingLicenseAppnFK, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3217636) + AppnEmailSubject + OTWB.B(4401), EmailBody, UserEmail, Email);
                }
            }

            //-- SMS notification.
            if (PhoneNo != "")
            {
                // The SMS goes out whenever a phone number was found, independent of whether the
                // email was sent.
                await Utils.SendSMS(PhoneNo, OTWB.B(3217693) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
    }
}
