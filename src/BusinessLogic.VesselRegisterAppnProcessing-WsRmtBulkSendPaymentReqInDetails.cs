/*
 * Builds and sends notification email and SMS about four kinds of records, one static async method
 * per record type on the partial BusinessLogic class, each taking the record and the CrudAction it
 * concerns. Each method first asks GetEmailSmsAddress for an email target and an SMS target, keyed
 * by the record's table name and EntryID, then builds an HTML body of labelled fields. An empty
 * string for either target means that channel is skipped, except that the details method mails its
 * body whatever came back. The vessel register method also runs one joined query twice, once for
 * the whole application's processing history and once for the current row, appending both as HTML
 * tables and mailing a separate assignment note.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends up to three messages: an assignment note built from the current processing row, a
        /// summary mail with the record's fields and two processing tables, and a short SMS. Both
        /// mails are sent only when an email target was found. The SMS depends only on the SMS
        /// target.
        /// </summary>
        async public static Task VesselRegisterAppnProcessingEmailSmsAsync(VesselRegisterAppnProcessing objVesselRegisterAppnProcessing, CrudAction crudAction)
        {
            // The client name appears upper-cased in mail subjects and unchanged in the SMS text.
            var clientName = GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(objVesselRegisterAppnProcessing._TableName, objVesselRegisterAppnProcessing.EntryID, Email, SMS);

            if (Email != "")
            {
                var txt = "Vessel Register Appn Processing Details.<br>";
                txt += "<b>EntryID</b>: " + objVesselRegisterAppnProcessing.EntryID.ToString() + "<br>";
                // At most one of these three checks matches, so the body carries at most one actor
                // line. Any other action value adds none. The Delete case reads UpdatedBy.
                if (crudAction == CrudAction.Create)
                    txt += "<b>CreatedBy</b>: " + objVesselRegisterAppnProcessing.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit)
                    txt += "<b>UpdatedBy</b>: " + objVesselRegisterAppnProcessing.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete)
                    txt += "<b>DeletedBy</b>: " + objVesselRegisterAppnProcessing.UpdatedBy.ToString() + "<br>";
                txt += "<b>VesselRegisterAppnFK</b>: " + objVesselRegisterAppnProcessing.VesselRegisterAppnFK.ToString() + "<br>";
                txt += "<b>VesselRegisterAppnProcessingActionFK</b>: " + objVesselRegisterAppnProcessing.VesselRegisterAppnProcessingActionFK.ToString() + "<br>";
                txt += "<b>ActionBy</b>: " + objVesselRegisterAppnProcessing.ActionBy.ToString() + "<br>";
                // DateStarted is always printed as day/month/year with a 24-hour time.
                // DateCompleted is printed only when it has a value.
                txt += "<b>DateStarted</b>: " + objVesselRegisterAppnProcessing.DateStarted.ToString("dd/MM/yyyy HH:mm:ss") + "<br>";
                if (objVesselRegisterAppnProcessing.DateCompleted != null)
                {
                    txt += "<b>DateCompleted</b>: " + objVesselRegisterAppnProcessing.DateCompleted.Value.ToString("dd/MM/yyyy HH:mm:ss") + "<br>";
                }
                // Free-text fields are HTML-encoded because the body is sent as HTML. Numeric
                // fields go in unencoded, since their text holds no markup.
                if (objVesselRegisterAppnProcessing.Notes != null)
                    txt += "<b>Notes</b>: " + HttpUtility.HtmlEncode(objVesselRegisterAppnProcessing.Notes) + "<br>";
                if (objVesselRegisterAppnProcessing.SysRef != null)
                    txt += "<b>SysRef</b>: " + HttpUtility.HtmlEncode(objVesselRegisterAppnProcessing.SysRef) + "<br>";

                var SQL = "";
                SQL += "SELECT";
                SQL += " Processing.EntryID, VesselRegisterAppn.EntryID AS VesselRegisterAppnFK, Vessel.Name AS Vessel, VesselRegister.RegisterNo,";
                SQL += " VesselRegisterAppnProcessingAction.EntryID AS VesselRegisterAppnProcessingActionFK, VesselRegisterAppnProcessingAction.Action, VesselRegisterAppnProcessingAction.Status, VesselRegisterAppnProcessingAction.ActionedBy,";
                SQL += " VesselRegisterAppnProcessingAction.ActionDays, VesselRegisterAppnProcessingAction.ReminderDays, Login.Name AS ActionBy,";
                SQL += " Processing.DateStarted, Processing.DateCompleted, Processing.Notes, Processing.SysRef";
                // The derived table limits the join to processing rows of the same application.
                // The VesselRegisterAppnFK number is written straight into the text. The exact
                // substring "VesselRegisterAppnProcessing.VesselRegisterAppnFK = <n>)" is what the
                // second query later replaces, so its spelling must stay in step with that Replace
                // call.
                SQL = SQL + " FROM (SELECT * FROM VesselRegisterAppnProcessing WHERE VesselRegisterAppnProcessing.VesselRegisterAppnFK = " + objVesselRegisterAppnProcessing.VesselRegisterAppnFK.ToString() + ") AS Processing";
                // These are all inner joins, so a processing row whose action, application, login,
                // register or vessel row is missing drops out. That can produce the empty-result
                // message even when processing rows exist.
                SQL += " INNER JOIN VesselRegisterAppnProcessingAction ON VesselRegisterAppnProcessingAction.EntryID = Processing.VesselRegisterAppnProcessingActionFK";
                SQL += " INNER JOIN VesselRegisterAppn ON VesselRegisterAppn.EntryID = Processing.VesselRegisterAppnFK";
                // The ActionBy column in the result is Login.Name, not the key stored on the
                // processing row.
                SQL += " INNER JOIN Login ON Login.EntryID = Processing.ActionBy";
                SQL += " INNER JOIN VesselRegister ON VesselRegister.EntryID = VesselRegisterAppn.VesselRegisterFK";
                SQL += " INNER JOIN Vessel ON Vessel.EntryID = VesselRegister.VesselFK";
                SQL += " ORDER BY Processing.DateStarted";
                var dt = await GetDTAsync(SQL);
                // A null table and a table with no rows are treated alike: the body gets a heading
                // saying nothing is available instead of a table.
                if (dt == null || dt.Rows.Count == 0)
                {
                    txt += "<h3>No Processing Available.</h3>";
                }
                else
                {
                    txt += "<h3>Processing</h3>";
                    // The full history table uses a lighter cell border than the current-row table
                    // below.
                    txt += HtmlTableFromDataTable(dt, "width:100%;border-collapse:collapse;", "border:1px solid #cccccc;padding:4px;");
                }

                // Reuses the same query but swaps the subquery filter from the application key to
                // this row's EntryID. For example, with VesselRegisterAppnFK 42 and EntryID 7,
                // "VesselRegisterAppnProcessing.VesselRegisterAppnFK = 42)" becomes
                // "VesselRegisterAppnProcessing.EntryID = 7)". Including the closing parenthesis
                // in the match keeps the replacement inside the subquery, and the joins and
                // columns stay the same.
                dt = await GetDTAsync(SQL.Replace("VesselRegisterAppnProcessing.VesselRegisterAppnFK = " + objVesselRegisterAppnProcessing.VesselRegisterAppnFK.ToString() + ")", "VesselRegisterAppnProcessing.EntryID = " + objVesselRegisterAppnProcessing.EntryID.ToString() + ")"));
                if (dt == null || dt.Rows.Count == 0)
                {
                    txt += "<h3>No Records Available.</h3>";
                }
                else
                {
                    txt += "<h3>Current Processing</h3>";
                    txt += HtmlTableFromDataTable(dt, "width:100%;border-collapse:collapse;", "border:1px solid #999999;padding:4px;");

                    // Only the first row of the current-row result feeds the assignment note.
                    var row1 = dt.Rows[0];
                    var txt1 = "";
                    txt1 += "A Vessel Register Appn Processing action has been assigned to you.<br>";
                    txt1 = txt1 + "<b>VesselRegisterAppnFK</b>: " + objVesselRegisterAppnProcessing.VesselRegisterAppnFK.ToString() + "<br>";
                    // Database nulls come back as DBNull, whose ToString is an empty string, so a
                    // missing register number or vessel name shows as a blank field.
                    txt1 = txt1 + "<b>RegisterNo</b>: " + HttpUtility.HtmlEncode(row1["RegisterNo"]?.ToString()) + "<br>";
                    txt1 = txt1 + "<b>Vessel</b>: " + HttpUtility.HtmlEncode(row1["Vessel"]?.ToString()) + "<br>";
                    txt1 += "Please attend to it in the ERP.<br>";

                    // When the joined login name is empty, the first SendMail argument becomes the
                    // four-letter text "null" rather than a null reference. The raw value,
                    // possibly empty, is still passed as the third argument.
                    var EntityFK = row1["ActionBy"].ToString() == "" ? "null" : row1["ActionBy"].ToString();
                    var OriginatorMailID = await CommonBusinessLogic.GetUserEmail();
                    // The assignment mail's subject names the vessel from the joined row. The
                    // address from CommonBusinessLogic.GetUserEmail is passed second.
                    await SendMail(EntityFK,
                                    OriginatorMailID,
                                    row1["ActionBy"].ToString(),
                                    "",
                                    txt1,
                                    "Sent from " + clientName.ToUpper() + " ERP regarding " + row1["Vessel"]?.ToString(),
                                    true,
                                    null,
                                    null);
                    EntityFK = null;
                    OriginatorMailID = null;
                    txt1 = null;
                }

                var OriginMailID = Email;
                var ReceiverMailID = await CommonBusinessLogic.GetUserEmail();
                // For the summary mail, the looked-up Email is passed first and the address from
                // CommonBusinessLogic.GetUserEmail second. This order differs from the assignment
                // mail above.
                await SendMail(OriginMailID,
                            ReceiverMailID,
                            "",
                            "",
                            txt,
                            "Sent from " + clientName.ToUpper() + " ERP regarding New Vessel Register Appn Processing",
                            true,
                            "",
                            Array.Empty<string>());

                OriginMailID = null;
                ReceiverMailID = null;
                txt = null;
                SQL = null;
                dt = null;
            }

            if (SMS != "")
            {
                // The SMS carries only a fixed sentence with the client name and none of the
                // record's fields.
                await SendSMS(SMS, "New Vessel Register Appn Processing Added in " + clientName + ".", "", "", "", "");
            }
        }

        /// <summary>
        /// Mails the header record's fields when an email target is found and texts a fixed line
        /// when an SMS target is found. The location and onlyEmail parameters are not read in this
        /// body.
        /// </summary>
        public static async Task WsRmtBulkSendPaymentReqHdrEmailSmsAsync(WsRmtBulkSendPaymentReqHdr objWsRmtBulkSendPaymentReqHdr, CrudAction crudAction, string location = "", bool onlyEmail = false)
        {
            var clientName = GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(objWsRmtBulkSendPaymentReqHdr._TableName, objWsRmtBulkSendPaymentReqHdr.EntryID, Email, SMS);

            if (Email != "")
            {
                var txt = "WsRmtBulkSendPaymentReqHdr Details.<br>";
                txt += "<b>EntryID</b>: " + objWsRmtBulkSendPaymentReqHdr.EntryID.ToString() + "<br>";
                if (crudAction == CrudAction.Create)
                    txt += "<b>CreatedBy</b>: " + objWsRmtBulkSendPaymentReqHdr.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit)
                    txt += "<b>UpdatedBy</b>: " + objWsRmtBulkSendPaymentReqHdr.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete)
                    txt += "<b>DeletedBy</b>: " + objWsRmtBulkSendPaymentReqHdr.UpdatedBy.ToString() + "<br>";
                txt += "<b>WsRmtGatewayFunctionsFK</b>: " + objWsRmtBulkSendPaymentReqHdr.WsRmtGatewayFunctionsFK.ToString() + "<br>";
                // The four REQUEST_ fields are encoded without a null check, while the optional
                // sender and reference fields are appended only when present.
                txt += "<b>REQUEST_ID</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.REQUEST_ID) + "<br>";
                txt += "<b>MERCHANT_ID</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.MERCHANT_ID) + "<br>";
                txt += "<b>REQUEST_TS</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.REQUEST_TS) + "<br>";
                txt += "<b>REQUEST_HASH</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.REQUEST_HASH) + "<br>";
                if (objWsRmtBulkSendPaymentReqHdr.SenderName != null)
                    txt += "<b>SenderName</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.SenderName) + "<br>";
                if (objWsRmtBulkSendPaymentReqHdr.SenderId != null)
                    txt += "<b>SenderId</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.SenderId) + "<br>";
                txt += "<b>SenderFK</b>: " + objWsRmtBulkSendPaymentReqHdr.SenderFK.ToString() + "<br>";
                if (objWsRmtBulkSendPaymentReqHdr.SysRef != null)
                    txt += "<b>SysRef</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqHdr.SysRef) + "<br>";
                // Each optional key field is printed only when it has a value, using the current
                // culture's currency format.
                if (objWsRmtBulkSendPaymentReqHdr.IcePaymentFK != null)
                    txt += "<b>IcePaymentFK</b>: " + objWsRmtBulkSendPaymentReqHdr.IcePaymentFK.Value.ToString("C") + "<br>";
                if (objWsRmtBulkSendPaymentReqHdr.DateConfirmed != null)
                    txt += "<b>DateConfirmed</b>: " + objWsRmtBulkSendPaymentReqHdr.DateConfirmed.Value.ToString("dd/MM/yyyy HH:mm:ss") + "<br>";
                if (objWsRmtBulkSendPaymentReqHdr.CustomerMandateFK != null)
                    txt += "<b>CustomerMandateFK</b>: " + objWsRmtBulkSendPaymentReqHdr.CustomerMandateFK.Value.ToString("C") + "<br>";
                if (objWsRmtBulkSendPaymentReqHdr.IppFundingAccountFK != null)
                    txt += "<b>IppFundingAccountFK</b>: " + objWsRmtBulkSendPaymentReqHdr.IppFundingAccountFK.Value.ToString("C") + "<br>";

                var OriginMailID = Email;
                var ReceiverMailID = await CommonBusinessLogic.GetUserEmail();
                // This uses the same argument shape as the other summary mails: looked-up Email
                // first, then the GetUserEmail address, an HTML flag of true, an empty string and
                // an empty array.
                await SendMail(OriginMailID,
                            ReceiverMailID,
                            "",
                            "",
                            txt,
                            "Sent from " + clientName.ToUpper() + " ERP regarding New Bulk Send Payment Request Hdr",
                            true,
                            "",
                            Array.Empty<string>());

                OriginMailID = null;
                ReceiverMailID = null;
                txt = null;
            }

            if (SMS != "")
            {
                await SendSMS(SMS, "New Bulk Send Payment Request Hdr Added in " + clientName + ".", "", "", "", "");
            }
        }
        /// <summary>
        /// Does the same as the header method, for the incoming bulk request record. The body lists
        /// the batch and bulk references, token, total amount, narration and the optional posting
        /// details.
        /// </summary>
        public static async Task WsRmtBulkSendPaymentReqInEmailSmsAsync(WsRmtBulkSendPaymentReqIn objWsRmtBulkSendPaymentReqIn, CrudAction crudAction, string location = "", bool onlyEmail = false)
        {
            var clientName = GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(objWsRmtBulkSendPaymentReqIn._TableName, objWsRmtBulkSendPaymentReqIn.EntryID, Email, SMS);

            if (Email != "")
            {
                var txt = "WsRmtBulkSendPaymentReqIn Details.<br>";
                txt += "<b>EntryID</b>: " + objWsRmtBulkSendPaymentReqIn.EntryID.ToString() + "<br>";
                if (crudAction == CrudAction.Create)
                    txt += "<b>CreatedBy</b>: " + objWsRmtBulkSendPaymentReqIn.CreatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Edit)
                    txt += "<b>UpdatedBy</b>: " + objWsRmtBulkSendPaymentReqIn.UpdatedBy.ToString() + "<br>";
                if (crudAction == CrudAction.Delete)
                    txt += "<b>DeletedBy</b>: " + objWsRmtBulkSendPaymentReqIn.UpdatedBy.ToString() + "<br>";
                txt += "<b>WsRmtBulkSendPaymentReqHdrFK</b>: " + objWsRmtBulkSendPaymentReqIn.WsRmtBulkSendPaymentReqHdrFK.ToString() + "<br>";
                txt += "<b>batchRef</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqIn.batchRef) + "<br>";
                txt += "<b>debitAccountToken</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqIn.debitAccountToken) + "<br>";
                txt += "<b>bulkRef</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqIn.bulkRef) + "<br>";
                // The total uses the currency format of the current culture; for example, 1234.5
                // under en-US prints as $1,234.50.
                txt += "<b>totalAmount</b>: " + objWsRmtBulkSendPaymentReqIn.totalAmount.ToString("C") + "<br>";
                // paymentDetailsCount is appended only when it has a value, and it is then
                // formatted the same way as the amount above.
                if (objWsRmtBulkSendPaymentReqIn.paymentDetailsCount != null)
                    txt += "<b>paymentDetailsCount</b>: " + objWsRmtBulkSendPaymentReqIn.paymentDetailsCount.Value.ToString("C") + "<br>";
                txt += "<b>narration</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqIn.narration) + "<br>";
                if (objWsRmtBulkSendPaymentReqIn.DatePosted != null)
                    txt += "<b>DatePosted</b>: " + objWsRmtBulkSendPaymentReqIn.DatePosted.Value.ToString("dd/MM/yyyy HH:mm:ss") + "<br>";
                if (objWsRmtBulkSendPaymentReqIn.TransactionId != null)
                    txt += "<b>TransactionId</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqIn.TransactionId) + "<br>";
                txt += "<b>CustomerBankAccountFK</b>: " + objWsRmtBulkSendPaymentReqIn.CustomerBankAccountFK.ToString() + "<br>";
                if (objWsRmtBulkSendPaymentReqIn.SysRef != null)
                    txt += "<b>SysRef</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqIn.SysRef) + "<br>";

                var OriginMailID = Email;
                var ReceiverMailID = await CommonBusinessLogic.GetUserEmail();
                await SendMail(OriginMailID,
                            ReceiverMailID,
                            "",
                            "",
                            txt,
                            "Sent from " + clientName.ToUpper() + " ERP regarding New Bulk Send Payment Request In",
                            true,
                            "",
                            Array.Empty<string>());

                OriginMailID = null;
                ReceiverMailID = null;
                txt = null;
            }

            if (SMS != "")
            {
                await SendSMS(SMS, "New Bulk Send Payment Request In Added in " + clientName + ".", "", "", "", "");
            }
        }

        /// <summary>
        /// Builds the detail line's body and mails it without testing Email, so the mail step runs
        /// even when the lookup returned an empty email target. Only the SMS remains conditional.
        /// </summary>
        public static async Task WsRmtBulkSendPaymentReqInDetailsEmailSmsAsync(WsRmtBulkSendPaymentReqInDetails objWsRmtBulkSendPaymentReqInDetails, CrudAction crudAction, string location = "", bool onlyEmail = false)
        {
            var clientName = GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(objWsRmtBulkSendPaymentReqInDetails._TableName, objWsRmtBulkSendPaymentReqInDetails.EntryID, Email, SMS);

            // The body is assembled outside any Email check, unlike the other three methods, where
            // it sits inside one.
            var txt = "WsRmtBulkSendPaymentReqInDetails Details.<br>";
            txt += "<b>EntryID</b>: " + objWsRmtBulkSendPaymentReqInDetails.EntryID.ToString() + "<br>";
            if (crudAction == CrudAction.Create)
                txt += "<b>CreatedBy</b>: " + objWsRmtBulkSendPaymentReqInDetails.CreatedBy.ToString() + "<br>";
            if (crudAction == CrudAction.Edit)
                txt += "<b>UpdatedBy</b>: " + objWsRmtBulkSendPaymentReqInDetails.UpdatedBy.ToString() + "<br>";
            if (crudAction == CrudAction.Delete)
                txt += "<b>DeletedBy</b>: " + objWsRmtBulkSendPaymentReqInDetails.UpdatedBy.ToString() + "<br>";
            txt += "<b>WsRmtBulkSendPaymentReqHdrFK</b>: " + objWsRmtBulkSendPaymentReqInDetails.WsRmtBulkSendPaymentReqHdrFK.ToString() + "<br>";
            txt += "<b>txnCode</b>: " + objWsRmtBulkSendPaymentReqInDetails.txnCode.ToString() + "<br>";
            txt += "<b>debitAccountToken</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqInDetails.debitAccountToken) + "<br>";
            txt += "<b>beneficiaryBank</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqInDetails.beneficiaryBank) + "<br>";
            txt += "<b>beneficiaryBankAccount</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqInDetails.beneficiaryBankAccount) + "<br>";
            txt += "<b>beneficiaryName</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqInDetails.beneficiaryName) + "<br>";
            // The amount uses the current culture's currency format. BankFK below is printed only
            // when it has a value.
            txt += "<b>amount</b>: " + objWsRmtBulkSendPaymentReqInDetails.amount.ToString("C") + "<br>";
            txt += "<b>narration</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqInDetails.narration) + "<br>";
            if (objWsRmtBulkSendPaymentReqInDetails.BankFK != null)
                txt += "<b>BankFK</b>: " + objWsRmtBulkSendPaymentReqInDetails.BankFK.Value.ToString("C") + "<br>";
            if (objWsRmtBulkSendPaymentReqInDetails.SysRef != null)
                txt += "<b>SysRef</b>: " + HttpUtility.HtmlEncode(objWsRmtBulkSendPaymentReqInDetails.SysRef) + "<br>";
            txt += "<b>ShippingCrewPayrollPaymentLINQFK</b>: " + objWsRmtBulkSendPaymentReqInDetails.ShippingCrewPayrollPaymentFK.ToString() + "<br>";

            var OriginMailID = Email;
            var ReceiverMailID = await CommonBusinessLogic.GetUserEmail();
            await SendMail(OriginMailID,
                        ReceiverMailID,
                        "",
                        "",
                        txt,
                        "Sent from " + clientName.ToUpper() + " ERP regarding New Ws Rmt Bulk Send Payment Req In Details",
                        true,
                        "",
                        new[] { "" });

            OriginMailID = null;
            ReceiverMailID = null;
            txt = null;

            if (SMS != "")
            {
                // The SMS is still sent only when a non-empty SMS target came back, independent of
                // the mail above.
                await SendSMS(SMS, "New Ws Rmt Bulk Send Payment Req In Details Added in " + clientName + ".", "", "", "", "");
            }
        }
    }
}
