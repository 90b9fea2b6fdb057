/*
 * Sends email and SMS notifications after records of four kinds change: a data change request
 * processing entry, an upload-file token, an upload-file token transaction and a validate token.
 * Each method first asks Utils.GetEmailSmsAddress for the recipients tied to the record's table
 * name and EntryID. An HTML email is built and sent only when an email address comes back, and the
 * SMS is sent on its own whenever an SMS address comes back. YHMB also queries earlier processing
 * actions for the same request from two tables, embeds them as HTML tables, and may send a second
 * mail to the person named in the newest history row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// My Helper Class
    /// </summary>
    public partial class BusinessLogic
    {
      public static async Task YHMB(DataChangeRequestProcessing DataChangeRequestProcessing, CrudAction Action)
        {
            // The client name is uppercased into every email subject and is inserted as-is into
            // the SMS text.
            var ClientName = GetClientName();
            var EmailTo = "";
            var SMSTo = "";

            (EmailTo, SMSTo) = await Utils.GetEmailSmsAddress(DataChangeRequestProcessing._TableName, DataChangeRequestProcessing.EntryID, EmailTo, SMSTo);

            // An empty address skips the whole email branch, including both queries and any
            // personnel mail; the SMS check below still runs.
            if (EmailTo != "")
            {
                // The body is a string of HTML div lines. Free-text fields go through HtmlEncode
                // so markup in user data is shown as text, while numeric IDs are inserted
                // directly.
                var Message = $"<div>A data change request has been processed. See details below.</div>";

                Message += $"<div>Data Change Request Processing ID: {DataChangeRequestProcessing.EntryID}</div>";
                // Only one of these three lines can apply. Create shows CreatedBy, and Edit and
                // Delete both show UpdatedBy; any other action value adds no user line.
                if (Action == CrudAction.Create) Message += $"<div>Created By: {HttpUtility.HtmlEncode(DataChangeRequestProcessing.CreatedBy)}</div>";
                if (Action == CrudAction.Edit) Message += $"<div>Updated By: {HttpUtility.HtmlEncode(DataChangeRequestProcessing.UpdatedBy)}</div>";
                if (Action == CrudAction.Delete) Message += $"<div>Deleted By: {HttpUtility.HtmlEncode(DataChangeRequestProcessing.UpdatedBy)}</div>";
                Message += $"<div>Data Change Request ID: {DataChangeRequestProcessing.DataChangeRequestFK}</div>";
                Message += $"<div>Data Change Request Processing Action ID: {DataChangeRequestProcessing.DataChangeRequestProcessingActionFK}</div>";
                Message += $"<div>Action By: {HttpUtility.HtmlEncode(DataChangeRequestProcessing.ActionBy)}</div>";
                Message += $"<div>Date Started: {DataChangeRequestProcessing.DateStarted.ToString("yyyy-MM-dd HH:mm")}</div>";
                // DateCompleted is nullable, so the line appears only once the processing has a
                // completion time.
                if (DataChangeRequestProcessing.DateCompleted.HasValue)
                    Message += $"<div>Date Completed: {DataChangeRequestProcessing.DateCompleted.Value.ToString("yyyy-MM-dd HH:mm")}</div>";
                if (DataChangeRequestProcessing.Notes != null) Message += $"<div>Notes: {HttpUtility.HtmlEncode(DataChangeRequestProcessing.Notes)}</div>";
                if (DataChangeRequestProcessing.SysRef != null) Message += $"<div>Sys Ref: {HttpUtility.HtmlEncode(DataChangeRequestProcessing.SysRef)}</div>";



                // The batch has two statements. The first SELECT only assigns @ActionCount and
                // returns no rows, so the returned table comes from the second SELECT. The
                // DataChangeRequestFK value is interpolated straight into the text.
                var Sql = "";
                Sql += $"DECLARE @ActionCount INT;";
                Sql += $" ;";
                Sql += $" SELECT @ActionCount = COUNT(*) FROM [tDataChangeRequestProcessingSelect] WITH (TABLOCKX)";
                Sql += $"        WHERE [Deleted] = 0;";
                Sql += $" ;";
                Sql += $" SELECT        DataChangeRequestFK, DataChangeRequestProcessingActionFK, ActionBy, DateStarted, DateCompleted, Notes, EntryID";
                Sql += $" FROM [tDataChangeRequestProcessingSelect] WITH(TABLOCKX)";
                Sql += $" WHERE(Deleted = 0) AND(DataChangeRequestFK = {DataChangeRequestProcessing.DataChangeRequestFK})";
                // Descending EntryID puts the highest EntryID in row 0, which the personnel mail
                // below relies on.
                Sql += $" ORDER BY EntryID DESC";



                // A null result and an empty table are handled the same way, as no previous
                // actions.
                var PreviousActions = await Utils.GetDTAsync(Sql, false);
                if (PreviousActions == null || PreviousActions.Rows.Count == 0)
                {
                    Message += "<p style='padding-top:5px'>No previous actions have been processed.</p>";
                }
                else
                {
                    Message += $"<p style='padding-top:5px'>The table below shows the previous actions processed.</p>";
                    Message += Utils.HtmlTableFromDataTable(PreviousActions, "default", "overflow:scroll");
                }

                // Replace swaps every occurrence of the exact substring. Both FROM clauses contain
                // it (they differ only after the closing bracket), so both statements read the
                // history table with the same filter and order.
                var Sql2 = Sql.Replace("FROM [tDataChangeRequestProcessingSelect]", "FROM [tDataChangeRequestProcessingHistory]");
                var PreviousActionsHistory = await Utils.GetDTAsync(Sql2, false);
                // With no history rows, only a heading ending in (0) is added; no table is
                // rendered and no personnel mail is sent.
                if (PreviousActionsHistory == null || PreviousActionsHistory.Rows.Count == 0)
                {
                    Message += "<p style='padding-top:5px'>The table below shows the previous actions processed (0).</p>";
                }
                else
                {
                    Message += $"<p style='padding-top:5px'>The table below shows the previous actions processed.</p>";
                    Message += Utils.HtmlTableFromDataTable(PreviousActionsHistory, "default", "overflow:scroll");

                    // The personnel message and its recipient are taken from row 0 of the history
                    // result, which is the row with the highest EntryID. Null-conditional ToString
                    // turns a DBNull cell into an empty string.
                    var PersonnelMessage = "";
                    PersonnelMessage += "<div>A data change request requires your attention. See details below.</div>";
                    PersonnelMessage += $"<div>Data Change Request ID: {DataChangeRequestProcessing.DataChangeRequestFK}</div>";
                    PersonnelMessage += $"<div>Created By: {HttpUtility.HtmlEncode(PreviousActionsHistory.Rows[0]["CreatedBy"]?.ToString())}</div>";
                    PersonnelMessage += $"<div>Notes: {HttpUtility.HtmlEncode(PreviousActionsHistory.Rows[0]["PersonnelNotes"]?.ToString())}</div>";
                    PersonnelMessage += "<div>Kindly log in to attend to it.</div>";
                    // When the row's phone cell is empty, or DBNull, which ToString turns into an
                    // empty string, the fixed fallback number is passed instead.
                    var PersonnelMobilePhone = PreviousActionsHistory.Rows[0]["PersonnelMobilePhone"].ToString() == "" ? "0200000000" : PreviousActionsHistory.Rows[0]["PersonnelMobilePhone"].ToString();
                    var PersonnelEmail = await CommonBusinessLogic.GetUserEmail();

                    // The subject appends the row's PersonnelNotes directly after the "#2" marker,
                    // with no separator.
                    await Utils.SendMail(PersonnelMobilePhone, PersonnelEmail, PreviousActionsHistory.Rows[0]["PersonnelName"].ToString(), "", PersonnelMessage,
                        $"ICBWEB-Notification - {ClientName.ToUpper()} ACCOUNT DATA CHANGE#2{PreviousActionsHistory.Rows[0]["PersonnelNotes"]?.ToString()}", true, null, null);
                }

                // The main notification is sent after any personnel mail, so a failure in the
                // personnel send stops this one too.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, UserEmail, "", "", Message,
                    $"ICBWEB-Notification - {ClientName.ToUpper()} DATA CHANGE REQUEST PROCESSING", true);
            }

            // This runs whether or not an email was sent, as long as GetEmailSmsAddress returned
            // an SMS address.
            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, $"A data change request has been approved by EBA {ClientName}.com.");
        }

        /// <summary>
        /// Web Service ELVEDOR Upload File Token: [InsertWsElvedorUploadFileToken]
        /// </summary>
        /// <param name="WsElvedorUploadFileToken">Table <see cref="tWsElvedorUploadFileToken"/></param>
        /// <param name="Action">Database Action<see cref="CrudAction"/></param>
        public static async Task IIMB(WsElvedorUploadFileToken WsElvedorUploadFileToken, CrudAction Action, string MethodName, bool Get)
        {
            // IIMB follows the same lookup-then-notify pattern as the method above, but does no
            // database queries and sends only one email.
            var ClientName = GetClientName();
            var EmailTo = "";
            var SMSTo = "";

            (EmailTo, SMSTo) = await Utils.GetEmailSmsAddress(WsElvedorUploadFileToken._TableName, WsElvedorUploadFileToken.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                var Message = $"<div>A Web Service has been called. See details below.</div>";

                Message += $"<div>WebServiceElvedorUploadFileID: {WsElvedorUploadFileToken.EntryID}</div>";
                // Create reports CreatedBy, and Edit and Delete both report UpdatedBy.
                if (Action == CrudAction.Create) Message += $"<div>Created By: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.CreatedBy)}</div>";
                if (Action == CrudAction.Edit) Message += $"<div>Updated By: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.UpdatedBy)}</div>";
                if (Action == CrudAction.Delete) Message += $"<div>Deleted By: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.UpdatedBy)}</div>";
                Message += $"<div>ApiID: {WsElvedorUploadFileToken.WsElvedorApiFK}</div>";
                Message += $"<div>Batch ID: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.BatchId)}</div>";
                Message += $"<div>AccessCode: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.Accesscode)}</div>";
                Message += $"<div>UserName: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.Username)}</div>";
                // Password and Token are never written out. When they are set, a fixed mask is
                // shown instead, so readers can see a value exists without seeing it.
                if (WsElvedorUploadFileToken.Password != null) Message += $"<div>Password: ********</div>";
                if (WsElvedorUploadFileToken.Token != null) Message += $"<div>Token: ********</div>";
                if (WsElvedorUploadFileToken.Hash != null) Message += $"<div>Hash: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.Hash)}</div>";
                if (WsElvedorUploadFileToken.Responsecode != null) Message += $"<div>Responsecode: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.Responsecode)}</div>";
                if (WsElvedorUploadFileToken.Responsedesc != null) Message += $"<div>Responsedesc: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.Responsedesc)}</div>";
                Message += $"<div>Sender ID: {WsElvedorUploadFileToken.SenderFK}</div>";
                if (WsElvedorUploadFileToken.SysRef != null) Message += $"<div>Sys Ref: {HttpUtility.HtmlEncode(WsElvedorUploadFileToken.SysRef)}</div>";
                // N0 applies group separators and no decimals; for example, 1234567 renders as
                // 1,234,567 under an English culture.
                if(WsElvedorUploadFileToken.IcePaymentFK.HasValue) Message += $"<div>IcePaymentFK: {WsElvedorUploadFileToken.IcePaymentFK.Value:N0}</div>";
                if (WsElvedorUploadFileToken.DateConfirmed.HasValue) Message += $"<div>Date Confirmed: {WsElvedorUploadFileToken.DateConfirmed.Value.ToString("yyyy-MM-dd HH:mm")}</div>";
                if (WsElvedorUploadFileToken.CustomerMandateFK.HasValue) Message += $"<div>Id for this mandate: {WsElvedorUploadFileToken.CustomerMandateFK.Value:N0}</div>";
                if (WsElvedorUploadFileToken.IppFundingAccountFK.HasValue) Message += $"<div>ipp_fundingaccount_id: {WsElvedorUploadFileToken.IppFundingAccountFK.Value:N0}</div>";


                // The sender address is the current user's email as returned by
                // CommonBusinessLogic.GetUserEmail.
                var PersonnelEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, PersonnelEmail, "", "", Message,
                    $"ICBWEB-Notification - {ClientName.ToUpper()} CALL TO WEBSERVICE", true);
            }

            // The SMS text carries only the client name, not any token or record details.
            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, $"A web service has been called by ErpWeb {ClientName}.com.");
        }


        /// <summary>
        /// Web Service ELVEDOR Upload File Token Transaction: [IcbInsertTransactionPaymentDetail]
        /// </summary>
        /// <param name="WsElvedorUploadFileTokenTrans">Table <see cref="tWsElvedorUploadFileTokenTrans"/></param>
        /// <param name="Action">Database Action<see cref="CrudAction"/></param>
        public static async Task KIMB(WsElvedorUploadFileTokenTrans WsElvedorUploadFileTokenTrans, CrudAction Action, string MethodName, bool Get)
        {
            // KIMB reports a single payment transaction under an upload-file token, using the same
            // recipient lookup and send order as IIMB.
            var ClientName = GetClientName();
            var EmailTo = "";
            var SMSTo = "";

            (EmailTo, SMSTo) = await Utils.GetEmailSmsAddress(WsElvedorUploadFileTokenTrans._TableName, WsElvedorUploadFileTokenTrans.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                var Message = $"<div>A Web Service has been called. See details below.</div>";

                Message += $"<div>WebServiceElvedorUploadFileTokenTransID: {WsElvedorUploadFileTokenTrans.EntryID}</div>";
                if (Action == CrudAction.Create) Message += $"<div>Created By: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.CreatedBy)}</div>";
                if (Action == CrudAction.Edit) Message += $"<div>Updated By: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.UpdatedBy)}</div>";
                if (Action == CrudAction.Delete) Message += $"<div>Deleted By: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.UpdatedBy)}</div>";
                Message += $"<div>Ws Elvedor Upload File Token FK: {WsElvedorUploadFileTokenTrans.WsElvedorUploadFileTokenFK}</div>";
                // N2 always shows two decimals with group separators; for example, 1234.5 renders
                // as 1,234.50 under an English culture.
                Message += $"<div>Amount: {WsElvedorUploadFileTokenTrans.Amount:N2}</div>";
                // Paymentdate is formatted directly, so it must hold a value; the optional fields
                // below are added only when they are non-null.
                Message += $"<div>Payment Date: {WsElvedorUploadFileTokenTrans.Paymentdate.ToString("yyyy-MM-dd HH:mm")}</div>";
                Message += $"<div>Reference: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Reference)}</div>";
                if (WsElvedorUploadFileTokenTrans.Remarks != null) Message += $"<div>Remarks: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Remarks)}</div>";
                if (WsElvedorUploadFileTokenTrans.Vendorcode != null) Message += $"<div>Vendorcode: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Vendorcode)}</div>";
                if (WsElvedorUploadFileTokenTrans.Vendorname != null) Message += $"<div>Vendorname: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Vendorname)}</div>";
                if (WsElvedorUploadFileTokenTrans.Vendoracctnumber != null) Message += $"<div>Vendoracctnumber: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Vendoracctnumber)}</div>";
                if (WsElvedorUploadFileTokenTrans.Vendorbankcode != null) Message += $"<div>Vendorbankcode: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Vendorbankcode)}</div>";
                if (WsElvedorUploadFileTokenTrans.Hash != null) Message += $"<div>Hash: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.Hash)}</div>";
                // VendorFK is written without a null check, unlike the vendor text fields above.
                Message += $"<div>Vendor ID: {WsElvedorUploadFileTokenTrans.VendorFK}</div>";
                if (WsElvedorUploadFileTokenTrans.SysRef != null) Message += $"<div>Sys Ref: {HttpUtility.HtmlEncode(WsElvedorUploadFileTokenTrans.SysRef)}</div>";


                var PersonnelEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, PersonnelEmail, "", "", Message,
                    $"ICBWEB-Notification - {ClientName.ToUpper()} CALL TO WEBSERVICE", true);
            }

            // The SMS is sent separately from the email and depends only on the SMS address
            // returned by the lookup.
            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, $"A web service has been called by ErpWeb {ClientName}.com.");
        }


        /// <summary>
        /// Web Service ELVEDOR Validate Token: [IcbWsElvedorValidateToken]
        /// </summary>
        /// <param name="WsElvedorValidateToken">Table <see cref="tWsElvedorValidateToken"/></param>
        /// <param name="Action">Database Action<see cref="CrudAction"/></param>
        public static async Task MIMB(WsElvedorValidateToken WsElvedorValidateToken, CrudAction Action, string MethodName, bool Get)
        {
            // MIMB uses the same recipient lookup as the methods above, but puts MethodName into
            // the email subject.
            var ClientName = GetClientName();
            var EmailTo = "";
            var SMSTo = "";

            (EmailTo, SMSTo) = await Utils.GetEmailSmsAddress(WsElvedorValidateToken._TableName, WsElvedorValidateToken.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                // The body holds only the heading line; no fields of the validate-token record are
                // added.
                var Message = $"<div>A Web Service has been called. See details below.</div>";




                var PersonnelEmail = await CommonBusinessLogic.GetUserEmail();
                // MethodName is uppercased into the subject, so a null MethodName throws here
                // after the sender lookup and before the mail is sent.
                await Utils.SendMail(EmailTo, PersonnelEmail, "", "", Message,
                    $"ICBWEB-Notification - {ClientName.ToUpper()} CALL TO {MethodName.ToUpper()} WEBSERVICE", true);
            }

            // The SMS wording is the same as in IIMB and KIMB and does not include MethodName.
            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, $"A web service has been called by ErpWeb {ClientName}.com.");
        }

    }//Cls
}//Ns
