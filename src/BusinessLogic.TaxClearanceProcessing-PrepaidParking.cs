/*
 * Sends change notifications for four kinds of records (tax clearance processing, verification
 * log, maintenance schedule and prepaid parking) after a create, edit or delete. Each method first
 * asks GetEmailSmsAddress for the email and SMS recipients, using the record's table or view name
 * and its EntryID. If there is an email address, it builds a body from the record's fields and
 * sends it with SendMail, passing the current user's email from CommonBusinessLogic.GetUserEmail
 * as the second argument. If there is an SMS recipient, it then sends a short SMS with SendSMS.
 * The tax clearance method also runs two queries whose results go into the body and can trigger a
 * second, separate email. The parking method also lists the record's attachments and wraps all of
 * its work in a try/catch.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Every step is awaited in turn and nothing is caught here, so if a query or the first
        /// send throws, the main email and the SMS are not sent.
        /// </summary>
        public async Task TaxClearanceProcessingPostChanges(TaxClearanceProcessing oTaxClearanceProcessing, CrudAction pAction)
        {
            var ClientName = GetClientName();
            var SendEmailTo = "";
            var SendSMSTo = "";
            // The recipient strings take what the lookup gives, and the checks below test those
            // values.
            (SendEmailTo, SendSMSTo) = await GetEmailSmsAddress(oTaxClearanceProcessing._TableName, oTaxClearanceProcessing.EntryID, SendEmailTo, SendSMSTo);

            // An empty address skips the whole email section. The SMS check further down is
            // separate, so a record can get an email, an SMS, both or neither.
            if (SendEmailTo != "")
            {
                #region Email
                // The body is built by appending text fragments from B around each field value.
                // Every field line is closed with the same fragment, B(1490130).
                var emailBody = B(3353413);
                emailBody += B(2951020) + oTaxClearanceProcessing.EntryID.ToString() + B(1490130);

                // Only one actor line is added. Create names CreatedBy, while Edit and Delete both
                // name UpdatedBy. Any other action adds no actor line.
                if (pAction == CrudAction.Create)
                    emailBody += B(2951041) + oTaxClearanceProcessing.CreatedBy.ToString() + B(1490130);
                if (pAction == CrudAction.Edit)
                    emailBody += B(2951066) + oTaxClearanceProcessing.UpdatedBy.ToString() + B(1490130);
                if (pAction == CrudAction.Delete)
                    emailBody += B(2951089) + oTaxClearanceProcessing.UpdatedBy.ToString() + B(1490130);

                emailBody += B(3353575) + oTaxClearanceProcessing.TaxClearanceFK.ToString() + B(1490130);
                emailBody += B(3353606) + oTaxClearanceProcessing.TaxClearanceProcessingActionFK.ToString() + B(1490130);
                emailBody += B(2977648) + oTaxClearanceProcessing.ActionBy.ToString() + B(1490130);
                // Dates are formatted with a format string that also comes from B. DateCompleted
                // uses the same format, but only when it has a value.
                emailBody += B(2953706) + oTaxClearanceProcessing.DateStarted.ToString(B(2953735)) + B(1490130);
                if (oTaxClearanceProcessing.DateCompleted != null)
                    emailBody += B(2954538) + oTaxClearanceProcessing.DateCompleted.Value.ToString(B(2953735)) + B(1490130);
                // Free text is HTML-encoded before it goes into the body, so markup in the notes
                // shows as text rather than being read as part of the HTML email.
                if (oTaxClearanceProcessing.Notes != null)
                    emailBody += B(2953118) + WebUtility.HtmlEncode(oTaxClearanceProcessing.Notes) + B(1490130);
                if (oTaxClearanceProcessing.SysRef != null)
                    emailBody += B(2951187) + WebUtility.HtmlEncode(oTaxClearanceProcessing.SysRef) + B(1490130);

                // The query text is put together from fixed fragments. The only value taken from
                // the record is TaxClearanceFK, so both lookups below depend on that key alone.
                var SqlTaxClearanceActionByUser = "";
                SqlTaxClearanceActionByUser += B(3154639);
                SqlTaxClearanceActionByUser += B(3154658);
                SqlTaxClearanceActionByUser += B(3353673);
                SqlTaxClearanceActionByUser += B(3155030);
                SqlTaxClearanceActionByUser += B(3353825);
                SqlTaxClearanceActionByUser += B(3353912) + oTaxClearanceProcessing.TaxClearanceFK.ToString() + B(3354060);
                SqlTaxClearanceActionByUser += B(3155661);
                SqlTaxClearanceActionByUser += B(3155778);
                SqlTaxClearanceActionByUser += B(3155926);
                SqlTaxClearanceActionByUser += B(3156037);
                SqlTaxClearanceActionByUser += B(3354181);
                SqlTaxClearanceActionByUser += B(3156328);

                // GetDTAsync returns a table that is tested for null as well as for having no rows
                // before it is used.
                var TaxClearanceActionByUser = await GetDTAsync(SqlTaxClearanceActionByUser);

                // When nothing comes back, a fixed fragment takes the place of the table, so the
                // body always has something for this section.
                if (TaxClearanceActionByUser == null || TaxClearanceActionByUser.Rows.Count == 0)
                {
                    emailBody += B(3156449);
                }
                else
                {
                    emailBody += B(3156585);
                    // Every returned row is rendered into the body as an HTML table, with two B
                    // fragments passed as extra arguments to HtmlTableFromDataTable.
                    emailBody += HtmlTableFromDataTable(TaxClearanceActionByUser, B(3156743), B(3156875));
                }

                // The second lookup reuses the first query, with every occurrence of one fragment
                // swapped for another by string.Replace, so it keeps the same TaxClearanceFK
                // filter. If that fragment is missing, the text is unchanged and the same query
                // runs twice.
                var TaxClearanceProcessingByUser = await GetDTAsync(SqlTaxClearanceActionByUser.Replace(B(3157069), B(3157092)));

                if (TaxClearanceProcessingByUser == null || TaxClearanceProcessingByUser.Rows.Count == 0)
                {
                    emailBody += B(3157107);
                }
                else
                {
                    emailBody += B(3157245);
                    emailBody += HtmlTableFromDataTable(TaxClearanceProcessingByUser, B(3157439), B(3157510));

                    // A separate email is built only when the second lookup returned rows. It uses
                    // only the first row, while all rows already appear in the table added to the
                    // main body.
                    var _Disburser = "";
                    _Disburser += B(3354311);

                    _Disburser += B(3157856) + oTaxClearanceProcessing.TaxClearanceFK.ToString() + B(1490130);
                    _Disburser += B(3157907) + WebUtility.HtmlEncode(TaxClearanceProcessingByUser.Rows[0][B(165821)]?.ToString()) + B(1490130);
                    _Disburser += B(3157942) + WebUtility.HtmlEncode(TaxClearanceProcessingByUser.Rows[0][B(147369)]?.ToString()) + B(1490130);

                    _Disburser += B(3354499);

                    // DBNull.ToString() gives an empty string, so a null column and an empty
                    // column both fall back to the fixed address from B(2953133).
                    var _WorkOrderEmail = TaxClearanceProcessingByUser.Rows[0][B(147438)].ToString() == "" ? B(2953133) : TaxClearanceProcessingByUser.Rows[0][B(147438)].ToString();
                    var useremail = await CommonBusinessLogic.GetUserEmail();
                    // This email goes out before the main notice. Its third argument and part of
                    // its subject come from the same first row, and its subject starts with the
                    // same prefix and uppercased client name as the main notice.
                    await SendMail(_WorkOrderEmail, useremail, TaxClearanceProcessingByUser.Rows[0][B(147455)].ToString(), "", _Disburser, B(1490557) + ClientName.ToUpper() + B(3354649) + TaxClearanceProcessingByUser.Rows[0][B(147369)]?.ToString(), true, null, null);

                    _WorkOrderEmail = null;
                    useremail = null;
                    _Disburser = null;
                }

                // The main notice goes to the address from GetEmailSmsAddress. The current user's
                // email is fetched again here, separately from the call made for the row-based
                // email.
                var ToEmail = SendEmailTo;
                var _approverEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject joins a fixed prefix, the client name in upper case and a suffix
                // specific to this record type. The other notices in this file build their
                // subjects the same way.
                await SendMail(ToEmail, _approverEmail, "", "", emailBody, B(1490557) + ClientName.ToUpper() + B(3354740), true, "");


                ToEmail = null;
                _approverEmail = null;
                emailBody = null;
                SqlTaxClearanceActionByUser = null;
                TaxClearanceActionByUser = null;
                #endregion
            }

            // Only a non-empty SMS recipient gets a message. The text wraps the client name, not
            // uppercased, between two B fragments, and the remaining arguments are fixed.
            if (SendSMSTo != "")
            {
                await SendSMS(SendSMSTo, B(3354787) + ClientName + B(2951288), "", B(9421), "", "");
            }
        }

/// <summary>
/// Follows the same pattern as the tax clearance method but runs no queries. The body holds only
/// the record's own fields.
/// </summary>
public async Task VerificationLogPostChanges(VerificationLog oVerificationLog, CrudAction pAction, string DatabaseType, bool IsGeneratedFromCode)
        {
            var ClientName = GetClientName();
            var SendEmailTo = "";
            var SendSMSTo = "";
            (SendEmailTo, SendSMSTo) = await GetEmailSmsAddress(oVerificationLog._TableName, oVerificationLog.EntryID, SendEmailTo, SendSMSTo);

            if (SendEmailTo != "")
            {
                #region Email
                // The body starts with a fragment specific to this record type and then the
                // EntryID line that all four methods share.
                var emailBody = B(3355965);
                emailBody += B(2951020) + oVerificationLog.EntryID.ToString() + B(1490130);

                if (pAction == CrudAction.Create)
                    emailBody += B(2951041) + oVerificationLog.CreatedBy.ToString() + B(1490130);
                if (pAction == CrudAction.Edit)
                    emailBody += B(2951066) + oVerificationLog.UpdatedBy.ToString() + B(1490130);
                if (pAction == CrudAction.Delete)
                    emailBody += B(2951089) + oVerificationLog.UpdatedBy.ToString() + B(1490130);

                emailBody += B(3355772) + oVerificationLog.VerifyResourceFK.ToString() + B(1490130);
                emailBody += B(3356111) + oVerificationLog.VerificationAuthorisationFK.ToString() + B(1490130);
                emailBody += B(3356168) + oVerificationLog.ResourceID.ToString() + B(1490130);
                emailBody += B(3090592) + oVerificationLog.VerifiedBy.ToString() + B(1490130);
                // VerificationDate uses a different date format fragment from the other dates in
                // this file.
                emailBody += B(3356195) + oVerificationLog.VerificationDate.ToString(B(2954571)) + B(1490130);
                // Each nullable field is added only when it has a value, so .Value is read only
                // after that check. Numbers are formatted with the shared format fragment
                // B(1485974).
                if (oVerificationLog.VerificationLocationFK != null)
                    emailBody += B(3356234) + oVerificationLog.VerificationLocationFK.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.RelatedTransactionTypeFK != null)
                    emailBody += B(3356281) + oVerificationLog.RelatedTransactionTypeFK.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.TransactionAmount != null)
                    emailBody += B(3316021) + oVerificationLog.TransactionAmount.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.Notes != null)
                    emailBody += B(2953118) + WebUtility.HtmlEncode(oVerificationLog.Notes) + B(1490130);
                if (oVerificationLog.BillDetailsFK != null)
                    emailBody += B(2969724) + oVerificationLog.BillDetailsFK.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.UsageCharge != null)
                    emailBody += B(3356334) + oVerificationLog.UsageCharge.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.ServiceCharge != null)
                    emailBody += B(3356363) + oVerificationLog.ServiceCharge.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.PostingChartUsageFK != null)
                    emailBody += B(3356396) + oVerificationLog.PostingChartUsageFK.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.PostingServiceChartFK != null)
                    emailBody += B(3356439) + oVerificationLog.PostingServiceChartFK.Value.ToString(B(1485974)) + B(1490130);
                if (oVerificationLog.SysRef != null)
                    emailBody += B(2951187) + WebUtility.HtmlEncode(oVerificationLog.SysRef) + B(1490130);

                // The current user's email is fetched only when an email is actually going to be
                // sent.
                var ToEmail = SendEmailTo;
                var _approverEmail = await CommonBusinessLogic.GetUserEmail();

                await SendMail(ToEmail, _approverEmail, "", "", emailBody, B(1490557) + ClientName.ToUpper() + B(3356486), true, "");


                ToEmail = null;
                _approverEmail = null;
                emailBody = null;
                #endregion
            }

            // The SMS text differs from the other methods only in its leading fragment.
            if (SendSMSTo != "")
            {
                await SendSMS(SendSMSTo, B(3356519) + ClientName + B(2951288), "", B(9421), "", "");
            }
        }

        /// <summary>
        /// Builds the same kind of notice for a maintenance schedule. The three foreign keys are
        /// always added, and the provider and dates only when they are set.
        /// </summary>
        public async Task MaintenanceScheduleList(MaintenanceSchedule oMaintenanceSchedule, CrudAction pAction, string DatabaseType, bool IsGeneratedFromCode)
        {
            var ClientName = GetClientName();
            var SendEmailTo = "";
            var SendSMSTo = "";
            (SendEmailTo, SendSMSTo) = await GetEmailSmsAddress(oMaintenanceSchedule._TableName, oMaintenanceSchedule.EntryID, SendEmailTo, SendSMSTo);

            if (SendEmailTo != "")
            {
                #region Email
                var emailBody = B(3358930);
                emailBody += B(2951020) + oMaintenanceSchedule.EntryID.ToString() + B(1490130);

                if (pAction == CrudAction.Create)
                    emailBody += B(2951041) + oMaintenanceSchedule.CreatedBy.ToString() + B(1490130);
                if (pAction == CrudAction.Edit)
                    emailBody += B(2951066) + oMaintenanceSchedule.UpdatedBy.ToString() + B(1490130);
                if (pAction == CrudAction.Delete)
                    emailBody += B(2951089) + oMaintenanceSchedule.UpdatedBy.ToString() + B(1490130);

                emailBody += B(3120145) + oMaintenanceSchedule.GoodsReceivedNotesFK.ToString() + B(1490130);
                emailBody += B(3019781) + oMaintenanceSchedule.MaintenanceTypeFK.ToString() + B(1490130);
                emailBody += B(3359084) + oMaintenanceSchedule.MaintenanceFrequencyFK.ToString() + B(1490130);
                // PreferredMaintenanceProvider is a nullable number, so it is formatted like the
                // other numeric fields, while the three nullable dates use the date format.
                if (oMaintenanceSchedule.PreferredMaintenanceProvider != null)
                    emailBody += B(3359131) + oMaintenanceSchedule.PreferredMaintenanceProvider.Value.ToString(B(1485974)) + B(1490130);
                if (oMaintenanceSchedule.MaintenanceStartDate != null)
                    emailBody += B(3359196) + oMaintenanceSchedule.MaintenanceStartDate.Value.ToString(B(2953735)) + B(1490130);
                if (oMaintenanceSchedule.WarrantyStartDate != null)
                    emailBody += B(3359245) + oMaintenanceSchedule.WarrantyStartDate.Value.ToString(B(2953735)) + B(1490130);
                if (oMaintenanceSchedule.WarrantyEndDate != null)
                    emailBody += B(3359288) + oMaintenanceSchedule.WarrantyEndDate.Value.ToString(B(2953735)) + B(1490130);
                if (oMaintenanceSchedule.Notes != null)
                    emailBody += B(2953118) + WebUtility.HtmlEncode(oMaintenanceSchedule.Notes) + B(1490130);
                if (oMaintenanceSchedule.SysRef != null)
                    emailBody += B(2951187) + WebUtility.HtmlEncode(oMaintenanceSchedule.SysRef) + B(1490130);

                var ToEmail = SendEmailTo;
                var _approverEmail = await CommonBusinessLogic.GetUserEmail();

                // The sending steps are the same as for the other record types: the looked-up
                // address, the current user's email, and a subject with the uppercased client
                // name.
                await SendMail(ToEmail, _approverEmail, "", "", emailBody, B(1490557) + ClientName.ToUpper() + B(3359327), true, "");


                ToEmail = null;
                _approverEmail = null;
                emailBody = null;
                #endregion
            }

            if (SendSMSTo != "")
            {
                await SendSMS(SendSMSTo, B(3359368) + ClientName + B(2951288), "", B(9421), "", "");
            }
        }

        /// <summary>
        /// Differs from the other three methods in several ways. It looks up recipients with a
        /// fixed view name, loads attachments first, starts the body directly with the EntryID
        /// line, and calls SendMail and SendSMS with fewer arguments.
        /// </summary>
        public async Task PrePaidParkingPostChanges(PrepaidParking oPrepaidParking, CrudAction pAction, string DatabaseType, bool IsGeneratedFromCode)
        {
            try
            {
                // Attachments are loaded before the recipient check, so the lookup runs even when
                // neither an email nor an SMS is sent. If it fails, the catch below passes the
                // failure on.
                ICollection<PrepaidParkingAttachment> _PrepaidParkingAttachment = await PrePaidParkingDB.GetPrepaidParkingAttachmentByID(oPrepaidParking.EntryID);
                var ClientName = GetClientName();
                var SendEmailTo = "";
                var SendSMSTo = "";
                (SendEmailTo, SendSMSTo) = await GetEmailSmsAddress("HRO_VW_PREPAIDPARKING", oPrepaidParking.EntryID, SendEmailTo, SendSMSTo);

                if (SendEmailTo != "")
                {
                    #region Email
                    var emailBody = B(2951020) + oPrepaidParking.EntryID.ToString() + B(1490130);

                    if (pAction == CrudAction.Create)
                        emailBody += B(2951041) + oPrepaidParking.CreatedBy.ToString() + B(1490130);
                    if (pAction == CrudAction.Edit)
                        emailBody += B(2951066) + oPrepaidParking.UpdatedBy.ToString() + B(1490130);
                    if (pAction == CrudAction.Delete)
                        emailBody += B(2951089) + oPrepaidParking.UpdatedBy.ToString() + B(1490130);

                    // These vehicle text fields are encoded without a null check. Only the
                    // optional comments, notes and session text are guarded.
                    emailBody += B(3356614) + WebUtility.HtmlEncode(oPrepaidParking.Make) + B(1490130);
                    emailBody += B(3356661) + WebUtility.HtmlEncode(oPrepaidParking.ModelName) + B(1490130);
                    emailBody += B(3356699) + WebUtility.HtmlEncode(oPrepaidParking.RegistrationNumber) + B(1490130);
                    // Booleans are written with ToString, so IsExclusiveUse and HodNotified appear
                    // as "True" or "False".
                    emailBody += B(3356742) + oPrepaidParking.IsExclusiveUse.ToString() + B(1490130);
                    emailBody += B(3356788) + oPrepaidParking.AssignedStaffFK.ToString() + B(1490130);
                    emailBody += B(3356834) + oPrepaidParking.FromDate.ToString(B(2953735)) + B(1490130);
                    emailBody += B(3356860) + oPrepaidParking.ToDate.ToString(B(2953735)) + B(1490130);
                    if (oPrepaidParking.ParkingAllocationFK != null)
                        emailBody += B(3356884) + oPrepaidParking.ParkingAllocationFK.Value.ToString(B(1485974)) + B(1490130);
                    if (oPrepaidParking.AdditionalComments != null)
                        emailBody += B(3356925) + WebUtility.HtmlEncode(oPrepaidParking.AdditionalComments) + B(1490130);
                    if (oPrepaidParking.ProcessingNotes != null)
                        emailBody += B(3356961) + WebUtility.HtmlEncode(oPrepaidParking.ProcessingNotes) + B(1490130);
                    emailBody += B(3356994) + oPrepaidParking.HodNotified.ToString() + B(1490130);
                    if (oPrepaidParking.InformalSettlementFK != null)
                        emailBody += B(3357024) + oPrepaidParking.InformalSettlementFK.Value.ToString(B(1485974)) + B(1490130);
                    if (oPrepaidParking.ExecutionTime != null)
                        emailBody += B(3357057) + oPrepaidParking.ExecutionTime.Value.ToString(B(1485974)) + B(1490130);
                    emailBody += B(3357086) + oPrepaidParking.LastBatchRun.ToString() + B(1490130);
                    if (oPrepaidParking.Session != null)
                        emailBody += B(1621211) + WebUtility.HtmlEncode(oPrepaidParking.Session) + B(1490130);

                    // When the collection is not null, the opening and closing fragments of the
                    // attachment section are added even if it holds no items.
                    if (_PrepaidParkingAttachment != null && _PrepaidParkingAttachment.Count >= 0)
                    {
                        // The counter is raised before it is written, so numbering starts at 1.
                        // For example, three attachments are listed as 1, 2 and 3, each with its
                        // encoded file path and file name.
                        var count = 0;
                        emailBody += B(3359369);
                        foreach (PrepaidParkingAttachment _PrepaidParkingAttachmentItem in _PrepaidParkingAttachment)
                        {
                            count++;
                            emailBody += B(3357578) + count + B(3357620);
                            emailBody += B(3154732) + WebUtility.HtmlEncode(_PrepaidParkingAttachmentItem.FilePath) + B(3357651);
                            emailBody += B(3154672) + WebUtility.HtmlEncode(_PrepaidParkingAttachmentItem.FileName) + B(3357706);
                        }
                        emailBody += B(3357734);
                    }

                    var ToEmail = SendEmailTo;
                    var _approverEmail = await CommonBusinessLogic.GetUserEmail();

                    // This send passes six arguments, while the other notices in this file also
                    // pass a flag and further values explicitly.
                    await SendMail(ToEmail, _approverEmail, "", "", emailBody, B(1490557) + ClientName.ToUpper() + B(3357808));


                    ToEmail = null;
                    _approverEmail = null;
                    emailBody = null;
                    #endregion
                }

                if (SendSMSTo != "")
                {
                    // This SMS text is an interpolated literal rather than B fragments, and it is
                    // sent with only the recipient and the message.
                    await SendSMS(SendSMSTo, $"Dear {ClientName} a new action has been taken successfully");
                }
            }
            catch (Exception errorr)
            {
                // Rethrows the caught exception, so a failure in the attachment lookup, the
                // recipient lookup or either send still reaches the caller.
                throw errorr;
            }
          
        }

    }
}
