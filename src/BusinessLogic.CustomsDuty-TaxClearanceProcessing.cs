/*
 * Sends email and SMS notifications after a create, edit or delete on four record kinds: customs
 * duties, vehicle plate numbers, tax clearances and tax clearance processing steps. Each method
 * follows the same path. It reads the client name and looks up recipient addresses by the record's
 * table name and entry id. It then builds a message body field by field, sends mail through
 * MyCode.Utils.SendMail with the current user's email, and sends a short SMS when a mobile number
 * is present. The methods share no state and can be called independently.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The email and SMS branches are independent, so a record whose lookup yields only a
        /// mobile number still gets the SMS. The action adds one audit line: Create uses CreatedBy,
        /// Edit and Delete use UpdatedBy, and any other action adds none.
        /// </summary>
        public async Task SendCustomsDutyNotification(CustomsDuty data, MyCode.Utils.CrudAction action)
        {
            var clientName = MyCode.Utils.GetClientName();

            // Both start as empty strings because the checks below compare against "", so a
            // channel the lookup leaves empty is skipped.
            var approverEmail = "";
            var approverMobile = "";

            // The two addresses take what the lookup gives, or keep what they held before this
            // call.
            (approverEmail, approverMobile) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, approverEmail, approverMobile);

            if (approverEmail != "")
            {
                // The body opens with a header and the entry id. Every later field line follows
                // the same pattern: a leading fragment, the value, then the same closing fragment.
                var body = $"{A.OTWB.B(3351365)}{A.OTWB.B(2951020)}{data.EntryID}{A.OTWB.B(1490130)}";

                if (action == MyCode.Utils.CrudAction.Create) body += $"{A.OTWB.B(2951041)}{data.CreatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Edit) body += $"{A.OTWB.B(2951066)}{data.UpdatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Delete) body += $"{A.OTWB.B(2951089)}{data.UpdatedBy}{A.OTWB.B(1490130)}";

                // AWB is written unconditionally; a null value interpolates as an empty string, so
                // the line still appears with no value.
                body += $"{A.OTWB.B(3351503)}{data.AWB}{A.OTWB.B(1490130)}";
                
                // Each nullable field adds a line only when it has a value, so absent fields leave
                // no trace. Numeric values share one format string.
                if (data.ItemShipmentFK != null) body += $"{A.OTWB.B(3351514)}{data.ItemShipmentFK.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.ShipperFK != null) body += $"{A.OTWB.B(3351545)}{data.ShipperFK.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.SourceCountryFK != null) body += $"{A.OTWB.B(3351564)}{data.SourceCountryFK.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                // Dates use a separate format string from the numeric fields, and the same one is
                // used for every date in this file.
                if (data.ArrivalDate != null) body += $"{A.OTWB.B(3063631)}{data.ArrivalDate.Value.ToString(global::A.OTWB.B(2953735))}{A.OTWB.B(1490130)}";
                if (data.ArrivalPort != null) body += $"{A.OTWB.B(3351597)}{data.ArrivalPort.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.AssessedDate != null) body += $"{A.OTWB.B(3351626)}{data.AssessedDate.Value.ToString(global::A.OTWB.B(2953735))}{A.OTWB.B(1490130)}";
                if (data.AssessedDuty != null) body += $"{A.OTWB.B(3351657)}{data.AssessedDuty.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
               
                
                // The currency line writes the raw id, then a separator, then the name taken from
                // the related currency object.
                if (data.CurrencyFK != null) body += $"{A.OTWB.B(2961605)}{data.CurrencyFK}{A.OTWB.B(9524)}{data.CurrencyCurrencyFK.CurrencyName}{A.OTWB.B(1490130)}";

                if (data.ClearingAgent != null) body += $"{A.OTWB.B(3064540)}{data.ClearingAgent.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.SysRef != null) body += $"{A.OTWB.B(2951187)}{data.SysRef}{A.OTWB.B(1490130)}";
                if (data.BankTransactionFK != null) body += $"{A.OTWB.B(3089672)}{data.BankTransactionFK.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.BankTransactionObjectFK != null) body += $"{A.OTWB.B(3248172)}{data.BankTransactionObjectFK.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                
                var processingEmail = approverEmail;


                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The approver address goes first and the current user's email second. The body is
                // followed by a subject made from the upper-cased client name between two
                // fragments.
                await MyCode.Utils.SendMail(processingEmail, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3351688), true);

                processingEmail = null;
                userEmail = null;
                body = null;
            }

            if (approverMobile != "")
            {
                // The SMS carries only the client name between fixed fragments, not any record
                // fields, so it stays short whatever the record holds.
                await MyCode.Utils.SendSMS(approverMobile, $"{A.OTWB.B(3351713)}{clientName}{A.OTWB.B(2951288)}", "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Follows the same lookup, body and send sequence as the customs duty method, with vehicle
        /// plate fields in place of shipment fields.
        /// </summary>
        public async Task SendVehiclePlateNumberNotification(VehiclePlateNumber data, MyCode.Utils.CrudAction action, string xNotificationScope, bool isUpdateConsi = false)
        {
            var clientName = MyCode.Utils.GetClientName();

            var approverEmail = "";
            var approverMobile = "";

            (approverEmail, approverMobile) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, approverEmail, approverMobile);

            if (approverEmail != "")
            {
                var body = $"{A.OTWB.B(3352088)}{A.OTWB.B(2951020)}{data.EntryID}{A.OTWB.B(1490130)}";

                if (action == MyCode.Utils.CrudAction.Create) body += $"{A.OTWB.B(2951041)}{data.CreatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Edit) body += $"{A.OTWB.B(2951066)}{data.UpdatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Delete) body += $"{A.OTWB.B(2951089)}{data.UpdatedBy}{A.OTWB.B(1490130)}";

                // PlateNumberFull is always written; the prefix, number and suffix parts below add
                // their own lines only when set.
                body += $"{A.OTWB.B(3011192)}{data.PlateNumberFull}{A.OTWB.B(1490130)}";
                if (data.IssuedBy != null) body += $"{A.OTWB.B(3006572)}{data.IssuedBy.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.FancyNumber != null) body += $"{A.OTWB.B(3241441)}{data.FancyNumber}{A.OTWB.B(1490130)}";
                if (data.PlateNumberPrefix != null) body += $"{A.OTWB.B(3060631)}{data.PlateNumberPrefix}{A.OTWB.B(1490130)}";
                // PlateNumber is formatted through Value, so it is a nullable numeric unlike the
                // string prefix and suffix around it.
                if (data.PlateNumber != null) body += $"{A.OTWB.B(2952653)}{data.PlateNumber.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";
                if (data.PlateNumberSuffix != null) body += $"{A.OTWB.B(3060674)}{data.PlateNumberSuffix}{A.OTWB.B(1490130)}";
                if (data.SysRef != null) body += $"{A.OTWB.B(2951187)}{data.SysRef}{A.OTWB.B(1490130)}";
                if (data.PlateLicenseTypeFK != null) body += $"{A.OTWB.B(3007962)}{data.PlateLicenseTypeFK.Value.ToString(global::A.OTWB.B(1485974))}{A.OTWB.B(1490130)}";

                var processingEmail = approverEmail;

                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(processingEmail, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3352242), true);

                processingEmail = null;
                userEmail = null;
                body = null;
            }

            if (approverMobile != "")
            {
                await MyCode.Utils.SendSMS(approverMobile, $"{A.OTWB.B(3352281)}{clientName}{A.OTWB.B(2951288)}", "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Besides the record fields, the body gets a table of processing actions and a list of
        /// links to attachment files found on disk.
        /// </summary>
        public async Task SendTaxClearanceNotification(TaxClearance data, MyCode.Utils.CrudAction action, string xNotificationScope, bool isUpdateConsi = false)
        {
            var clientName = MyCode.Utils.GetClientName();

            var approverEmail = "";
            var approverMobile = "";

            (approverEmail, approverMobile) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, approverEmail, approverMobile);

            if (approverEmail != "")
            {
                var body = $"{A.OTWB.B(3352374)}";

                body += $"{A.OTWB.B(2951020)}{data.EntryID}{A.OTWB.B(1490130)}";
                
                if (action == MyCode.Utils.CrudAction.Create) body += $"{A.OTWB.B(2951041)}{data.CreatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Edit) body += $"{A.OTWB.B(2951066)}{data.UpdatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Delete) body += $"{A.OTWB.B(2951089)}{data.UpdatedBy}{A.OTWB.B(1490130)}";

                // These three fields are written without a null check. DateApplied calls
                // ToString(format) directly, so it is a non-nullable date, unlike DateGranted.
                body += $"{A.OTWB.B(3111031)}{data.CustomerTaxAuthorityFK}{A.OTWB.B(1490130)}";
                body += $"{A.OTWB.B(3352514)}{data.AppliedYear}{A.OTWB.B(1490130)}";
                body += $"{A.OTWB.B(3352543)}{data.DateApplied.ToString(global::A.OTWB.B(2953735))}{A.OTWB.B(1490130)}";
                if (data.DateGranted != null) body += $"{A.OTWB.B(3134814)}{data.DateGranted.Value.ToString(global::A.OTWB.B(2953735))}{A.OTWB.B(1490130)}";
                if (data.SysRef != null) body += $"{A.OTWB.B(2951187)}{data.SysRef}{A.OTWB.B(1490130)}";

                // A fixed fragment opens the table section. The closing fragment after the table
                // ends it, so the two must stay paired around HtmlTableFromList.
                body += global::A.OTWB.B(3153565);

                // The action list is projected to four columns, so the table shows only _Action,
                // _Value, Sequence and Employee, in that order.
                var taxClearanceProcessingAction = await DTO.TaxClearanceProcessingAction(global::A.OTWB.B(3352572));
                var emailTaxClearanceProcessingAction = taxClearanceProcessingAction.Select(c => new { c._Action, c._Value, c.Sequence, c.Employee });
                taxClearanceProcessingAction = null;
                body += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(emailTaxClearanceProcessingAction, global::A.OTWB.B(3153796), global::A.OTWB.B(3153895));
                body += global::A.OTWB.B(3154020);

                // This first fetch only decides whether any attachments exist. An empty list skips
                // the folder check and the links section entirely; the loop below fetches the list
                // again.
                var attachments = await data.TaxClearanceAttachmentTaxClearanceFKs(global::A.OTWB.B(2954852));

                if (attachments.Any())
                {
                    attachments = null;

                    // The folder path joins a base fragment, the client name and the entry id,
                    // then maps it to a physical path. If the folder is missing, no links heading
                    // is written.
                    var uploadPath = HttpContext.Current.Server.MapPath($"{A.OTWB.B(3352702)}{clientName}{A.OTWB.B(9524)}{data.EntryID}");
                    if (Directory.Exists(uploadPath))
                    {
                        body += global::A.OTWB.B(2954964);

                        var mapPathFrom = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The host prefix is the request scheme, a fragment, the authority and a
                        // separator, taken from the current HTTP request.
                        var httpHostFrom = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);

                        // The physical folder becomes a URL by swapping the mapped application
                        // root for the host prefix, then replacing one fragment with the separator
                        // throughout.
                        var domainUploadPath = uploadPath.Replace(mapPathFrom, httpHostFrom).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        foreach (var attachment in await data.TaxClearanceAttachmentTaxClearanceFKs(global::A.OTWB.B(2954852)))
                        {
                            // Null entries, and files listed for the record but absent from the
                            // folder, are skipped silently, so they produce no link.
                            if (attachment == null) continue;
                            if (!File.Exists(Path.Combine(uploadPath, attachment.Filename))) continue;

                            // The file name is URL-encoded and then has one further substitution.
                            // The finished URL appears twice in the link line.
                            var url = domainUploadPath + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            body += $"{A.OTWB.B(2955077)}{url}{A.OTWB.B(2955096)}{url}{A.OTWB.B(2955101)}";

                            url = null;
                        }

                        mapPathFrom = null;
                        httpHostFrom = null;
                        domainUploadPath = null;
                    }

                    uploadPath = null;
                }

                var processingEmail = approverEmail;

                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(processingEmail, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3352795), true);

                processingEmail = null;
                userEmail = null;
                body = null;
                emailTaxClearanceProcessingAction = null;
            }

            if (approverMobile != "")
            {
                await MyCode.Utils.SendSMS(approverMobile, $"{A.OTWB.B(3352822)}{clientName}{A.OTWB.B(2951288)}", "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// The processing email is passed to SendMail in fourth position, so the parent's current
        /// handler is included alongside the approver. The scope check can also add marker
        /// recipients from a database query.
        /// </summary>
        public async Task SendTaxClearanceProcessingNotification(TaxClearanceProcessing data, MyCode.Utils.CrudAction action, string xNotificationScope, bool isUpdateConsi = false)
        {
            var clientName = MyCode.Utils.GetClientName();

            var approverEmail = "";
            var approverMobile = "";

            var processingEmail = "";
            var processingMobile = "";

            // sendNotificationToSelected stays true unless the scope switch below fires. It works
            // together with notificationScope to gate the marker recipients.
            var sendNotificationToSelected = true;
            var notificationScope = xNotificationScope;

            // The switch fires only when isUpdateConsi is false and one of two cases holds. The
            // first is the first scope value on a completed step; the second is the second value
            // on an incomplete step. For example, the first value with IsCompleted false leaves
            // the scope unchanged.
            if (!isUpdateConsi)
            {
                if ((notificationScope == global::A.OTWB.B(3130021) && data.IsCompleted)
                    || (notificationScope == global::A.OTWB.B(3149149) && !data.IsCompleted))
                {
                    notificationScope = global::A.OTWB.B(3152710);

                    sendNotificationToSelected = false;
                }
            }

            // The possibly switched scope and the parent tax clearance's entry id go to the lookup
            // along with the table name and entry id.
            await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, approverEmail, approverMobile, null, 0, notificationScope, data.TaxClearanceFKFilter.EntryID);

            if (approverEmail != "" || approverMobile != "")
            {
                var body = $"{A.OTWB.B(3352858)}";

                body += $"{A.OTWB.B(2951020)}{data.EntryID}{A.OTWB.B(1490130)}";

                if (action == MyCode.Utils.CrudAction.Create) body += $"{A.OTWB.B(2951041)}{data.CreatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Edit) body += $"{A.OTWB.B(2951066)}{data.UpdatedBy}{A.OTWB.B(1490130)}";
                if (action == MyCode.Utils.CrudAction.Delete) body += $"{A.OTWB.B(2951089)}{data.UpdatedBy}{A.OTWB.B(1490130)}";

                body += $"{A.OTWB.B(3113455)}";

                if (data.TaxClearanceFK != null) body += $"{A.OTWB.B(2961300)}{data.TaxClearanceFK.Value.ToString()}{A.OTWB.B(1490130)}";

                if (data.TaxClearanceFKFilter != null)
                {
                    // Status is compared against enum member names. Pending routes to the parent's
                    // employee, and Returned routes to the employee of the user who created the
                    // parent. Any other status leaves both processing values as empty strings.
                    switch (data.TaxClearanceFKFilter.Status)
                    {
                        case nameof(MyCode.TaxClearance.StatusEnum.Pending):
                            processingEmail = data.TaxClearanceFKFilter.EmpEmp.EmailAddress;
                            processingMobile = data.TaxClearanceFKFilter.EmpEmp.Mobile;
                            break;

                        case nameof(MyCode.TaxClearance.StatusEnum.Returned):
                            processingEmail = data.TaxClearanceFKFilter.CreatedByUserFK.EmpEmp.EmailAddress;
                            processingMobile = data.TaxClearanceFKFilter.CreatedByUserFK.EmpEmp.Mobile;
                            break;
                    }
                }

                if (data.TaxClearanceAttachmentFK != null) body += $"{A.OTWB.B(3195812)}{data.TaxClearanceAttachmentFK.Value.ToString()}{A.OTWB.B(1490130)}";
                if (data.TransactionDate != null) body += $"{A.OTWB.B(3351597)}{data.TransactionDate.Value.ToString(global::A.OTWB.B(2953735))}{A.OTWB.B(1490130)}";
                if (data.TaxClearanceLogisticsCommentsFK != null) body += $"{A.OTWB.B(3350939)}{data.TaxClearanceLogisticsCommentsFK.Value.ToString()}{A.OTWB.B(1490130)}";
                if (data.TaxClearanceLegalCommentsFK != null) body += $"{A.OTWB.B(3350916)}{data.TaxClearanceLegalCommentsFK.Value.ToString()}{A.OTWB.B(1490130)}";
                if (data.TaxClearanceAccountantCommentsFK != null) body += $"{A.OTWB.B(3354107)}{data.TaxClearanceAccountantCommentsFK.Value.ToString()}{A.OTWB.B(1490130)}";
                if (data.TaxClearanceTaxManagerCommentsFK != null) body += $"{A.OTWB.B(3352194)}{data.TaxClearanceTaxManagerCommentsFK.Value.ToString()}{A.OTWB.B(1490130)}";
                if (data.TaxClearanceProcessingActionFK != null) body += $"{A.OTWB.B(3352061)}{data.TaxClearanceProcessingActionFK.Value.ToString()}{A.OTWB.B(1490130)}";

                if (data.Status != null) body += $"{A.OTWB.B(2959525)}{data.Status}{A.OTWB.B(1490130)}";
                // IsCompleted is a plain bool, so this line is always present, while Status and
                // IsActive appear only when set.
                body += $"{A.OTWB.B(3347990)}{data.IsCompleted.ToString()}{A.OTWB.B(1490130)}";
                if (data.IsActive != null) body += $"{A.OTWB.B(2954661)}{data.IsActive.Value.ToString()}{A.OTWB.B(1490130)}";
                
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The extra recipients are added only when the scope was switched in the
                // isUpdateConsi check above and still holds the value assigned there. The
                // recipients come from the query result, one email column and one mobile column
                // per row.
                if (!sendNotificationToSelected && notificationScope == global::A.OTWB.B(3152710))
                {
                    // The query text places the parent id between two fragments. Each result row
                    // supplies one email column and one mobile column.
                    var sqlMarkers = $"{A.OTWB.B(3331401)}{data.TaxClearanceFK}{A.OTWB.B(3351472)}";
                    var dtMarkers = await new Hr().GetData(sqlMarkers, null);
                    var strEmailMarkers = "";
                    var strMobileMarkers = "";

                    if (dtMarkers.Rows.Count > 0)
                    {
                        foreach (var markers in dtMarkers.AsEnumerable())
                        {
                            // Only non-empty values are appended, each followed by a separator
                            // fragment.
                            if (markers.Field<string>(global::A.OTWB.B(2962340)) != "")
                            {
                                strEmailMarkers += $"{markers.Field<string>(global::A.OTWB.B(2962340))}{A.OTWB.B(3131829)}";
                            }

                            if (markers.Field<string>(global::A.OTWB.B(2962406)) != "")
                            {
                                strMobileMarkers += $"{markers.Field<string>(global::A.OTWB.B(2962406))}{A.OTWB.B(3131829)}";
                            }
                        }

                        // Dropping the final character removes the separator left after the last
                        // entry before the approver value is appended with a separator of its own.
                        if (strEmailMarkers != "") strEmailMarkers = strEmailMarkers.Substring(0, strEmailMarkers.Length - 1);
                        if (approverEmail != null) strEmailMarkers += $"{A.OTWB.B(3131829)}{approverEmail}";

                        if (strMobileMarkers != "") strMobileMarkers = strMobileMarkers.Substring(0, strMobileMarkers.Length - 1);
                        if (approverMobile != null) strMobileMarkers += $"{A.OTWB.B(3131829)}{approverMobile}";

                        // The approver values are replaced only when the query returned rows; with
                        // zero rows they keep what they held before.
                        approverEmail = strEmailMarkers;
                        approverMobile = strMobileMarkers;
                    }
                }

                // The subject is built here from a literal and the upper-cased client name.
                // ProcessingSysRef is appended after a fragment only when it is non-empty.
                var subject = "ERP " + clientName.ToUpper() + " - Tax Clearance Processing";
                    if (!string.IsNullOrEmpty(data.ProcessingSysRef)) subject += $"{A.OTWB.B(1490557)}{data.ProcessingSysRef}";

                // Email and SMS are each sent only for a non-empty recipient string, which may now
                // be the joined marker list.
                if (approverEmail != "")
                {
                    await MyCode.Utils.SendMail(approverEmail, userEmail, "", processingEmail, body, subject, true);
                }

                approverEmail = null;
                userEmail = null;

                if (approverMobile != "")
                {
                    // This call passes only the number and the text, unlike the six-argument SMS
                    // calls in the other methods.
                    await MyCode.Utils.SendSMS(approverMobile, $"{A.OTWB.B(3352883)}{clientName}{A.OTWB.B(2951288)}");
                }

                approverMobile = null;
            }
        }
    }
}
