/*
 * Emails and texts a log entry when upload entries for documents, new vendors and payment
 * schedules are saved. Each method looks up the email and SMS addresses for the entry's table name
 * and EntryID, builds an HTML body with bold field labels, and mails it with a fixed log subject.
 * It then texts a generic notice; either channel is skipped when its looked-up value is an empty
 * string. Two LogWsSynenexUploadPmtSch overloads handle the Hdr and In types, picked by the
 * declared type of the argument, and only the In overload passes file data to SendMail. Mail is
 * awaited first, so a mail failure prevents the SMS.
 */
using System;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Logs a WsSynenexUploadDocumentIn entry. The amount uses two fixed decimals and the
        /// invoice date a day-month-year pattern.
        /// </summary>
        public async Task LogWsSynenexUploadDocument(Models.WsSynenexUploadDocumentIn _Entry, CrudAction Action)
        {
            var ClientName = GetClientName();
            string senderEmailAddress = "";
            string senderSMSAddress = "";
            (senderEmailAddress, senderSMSAddress) = await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, senderEmailAddress, senderSMSAddress);
            //Email
            if (senderEmailAddress != "")
            {
                // The action wording is the literal text Created/Edited/Deleted on every call.
                // Which action happened shows only through the Created By, Updated By or Deleted
                // By line added next.
                string emailMsg = "Record was <b><em>" + "Created/Edited/Deleted";
                // The header ends with the EntryID after the word "by", so EntryID 42 gives "...
                // by 42<br>".
                emailMsg = emailMsg + "</b></em> by " + _Entry.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) emailMsg = emailMsg + "Created By: " + _Entry.CreatedBy.ToString() + "<br>";
                if (Action == CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + _Entry.UpdatedBy.ToString() + "<br>";
                // Delete is reported from UpdatedBy, and an action outside the three adds no audit
                // line.
                if (Action == CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + _Entry.UpdatedBy.ToString() + "<br>";
                // Fields without a null check are always listed with a bold label. The nullable
                // ones appear only when set.
                emailMsg = emailMsg + "<b>WsSynenexUploadDocumentHdrFK:</b> " + _Entry.WsSynenexUploadDocumentHdrFK.ToString() + "<br>";
                emailMsg = emailMsg + "<b>DocumentNumber:</b> " + _Entry.DocumentNumber + "<br>";
                emailMsg = emailMsg + "<b>URL:</b> " + _Entry.URL + "<br>";
                if (_Entry.Description != null) emailMsg = emailMsg + "<b>Description:</b> " + _Entry.Description + "<br>";
                if (_Entry.Narration != null) emailMsg = emailMsg + "<b>Narration:</b> " + _Entry.Narration + "<br>";
                emailMsg = emailMsg + "<b>VendorName:</b> " + _Entry.VendorName + "<br>";
                // In a custom format, / is the culture's date separator, so the output shows
                // slashes only where the current culture's separator is a slash.
                if (_Entry.InvoiceDate != null) emailMsg = emailMsg + "<b>InvoiceDate:</b> " + _Entry.InvoiceDate.Value.ToString("dd/MM/yyyy") + "<br>";
                // "#,##0.00" always shows two decimals, so 1234.5 prints as 1,234.50 and 0 as
                // 0.00.
                emailMsg = emailMsg + "<b>AmountPayable:</b> " + _Entry.AmountPayable.ToString("#,##0.00") + "<br>";
                if (_Entry.Status != null) emailMsg = emailMsg + "<b>Status:</b> " + _Entry.Status + "<br>";
                if (_Entry.ErrorReason != null) emailMsg = emailMsg + "<b>ErrorReason:</b> " + _Entry.ErrorReason + "<br>";
                if (_Entry.TransactionId != null) emailMsg = emailMsg + "<b>TransactionId:</b> " + _Entry.TransactionId + "<br>";
                emailMsg = emailMsg + "<b>VendorFK:</b> " + _Entry.VendorFK.ToString() + "<br>";
                if (_Entry.SysRef != null) emailMsg = emailMsg + "<b>SysRef:</b> " + _Entry.SysRef + "<br>";
                var senderEmailAddress2 = senderEmailAddress;
                var dbEmail = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address is the first argument and the user email from GetUserEmail
                // the second. The subject text names WsSynenexUploadDocument and is the same in
                // all four methods, whatever the entry type.
                await SendMail(senderEmailAddress2, dbEmail, "", "", emailMsg, "[LanvoLin] " + ClientName.ToUpper() + " ERP - WsSynenexUploadDocument Entry Log", true);
                // The locals are set to null after the send; nothing later in the method reads
                // them.
                senderEmailAddress2 = null;
                dbEmail = null;
                emailMsg = null;
            }
            //SMS
            if (senderSMSAddress != "")
            {
                // The SMS never states which action occurred and carries no record fields.
                var smsMsg = "This record was Inserted/Edited/Deleted. Sent From: " + ClientName + " ERP";
                await SendSMS(senderSMSAddress, smsMsg, "", "LOAN APP PARTNERS", "", "");
            }
        }

        /// <summary>
        /// Logs a WsSynenexUploadNewVendorsIn entry. Its body lists the vendor's banking details
        /// under the same header and audit lines as the document log.
        /// </summary>
        public async Task LogWsSynenexUploadNewVendors(Models.WsSynenexUploadNewVendorsIn _Entry, CrudAction Action, string FileContent, bool SendFileToMail)
        {
            var ClientName = GetClientName();
            string senderEmailAddress = "";
            string senderSMSAddress = "";
            (senderEmailAddress, senderSMSAddress) = await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, senderEmailAddress, senderSMSAddress);
            //Email
            if (senderEmailAddress != "")
            {
                string emailMsg = "Record was <b><em>" + "Created/Edited/Deleted";
                emailMsg = emailMsg + "</b></em> by " + _Entry.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) emailMsg = emailMsg + "Created By: " + _Entry.CreatedBy.ToString() + "<br>";
                if (Action == CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + _Entry.UpdatedBy.ToString() + "<br>";
                if (Action == CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + _Entry.UpdatedBy.ToString() + "<br>";
                emailMsg = emailMsg + "<b>WsSynenexUploadNewVendorsHdrFK:</b> " + _Entry.WsSynenexUploadNewVendorsHdrFK.ToString() + "<br>";
                // VendorNumber is optional. AccountName, AccountNumber and SortCode always appear,
                // blank if null.
                if (_Entry.VendorNumber != null) emailMsg = emailMsg + "<b>VendorNumber:</b> " + _Entry.VendorNumber + "<br>";
                emailMsg = emailMsg + "<b>AccountName:</b> " + _Entry.AccountName + "<br>";
                emailMsg = emailMsg + "<b>AccountNumber:</b> " + _Entry.AccountNumber + "<br>";
                emailMsg = emailMsg + "<b>SortCode:</b> " + _Entry.SortCode + "<br>";
                if (_Entry.Status != null) emailMsg = emailMsg + "<b>Status:</b> " + _Entry.Status + "<br>";
                if (_Entry.ErrorReason != null) emailMsg = emailMsg + "<b>ErrorReason:</b> " + _Entry.ErrorReason + "<br>";
                if (_Entry.TransactionId != null) emailMsg = emailMsg + "<b>TransactionId:</b> " + _Entry.TransactionId + "<br>";
                emailMsg = emailMsg + "<b>VendorFK:</b> " + _Entry.VendorFK.ToString() + "<br>";
                if (_Entry.SysRef != null) emailMsg = emailMsg + "<b>SysRef:</b> " + _Entry.SysRef + "<br>";
                var senderEmailAddress2 = senderEmailAddress;
                var dbEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(senderEmailAddress2, dbEmail, "", "", emailMsg, "[LanvoLin] " + ClientName.ToUpper() + " ERP - WsSynenexUploadDocument Entry Log", true);
                senderEmailAddress2 = null;
                dbEmail = null;
                emailMsg = null;
            }
            //SMS
            if (senderSMSAddress != "")
            {
                var smsMsg = "This record was Inserted/Edited/Deleted. Sent From: " + ClientName + " ERP";
                await SendSMS(senderSMSAddress, smsMsg, "", "LOAN APP PARTNERS", "", "");
            }
        }

        /// <summary>
        /// Overload for WsSynenexUploadPmtSchHdr. The compiler picks it over the In overload from
        /// the declared type of the argument, so a caller holding the Hdr type always lands here.
        /// </summary>
        public async Task LogWsSynenexUploadPmtSch(Models.WsSynenexUploadPmtSchHdr _Entry, CrudAction Action, string FileContent, bool SendFileToMail)
        {
            var ClientName = GetClientName();
            string senderEmailAddress = "";
            string senderSMSAddress = "";
            (senderEmailAddress, senderSMSAddress) = await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, senderEmailAddress, senderSMSAddress);
            //Email
            if (senderEmailAddress != "")
            {
                string emailMsg = "Record was <b><em>" + "Created/Edited/Deleted";
                emailMsg = emailMsg + "</b></em> by " + _Entry.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) emailMsg = emailMsg + "Created By: " + _Entry.CreatedBy.ToString() + "<br>";
                if (Action == CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + _Entry.UpdatedBy.ToString() + "<br>";
                if (Action == CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + _Entry.UpdatedBy.ToString() + "<br>";
                emailMsg = emailMsg + "<b>WsNibssppApiFK:</b> " + _Entry.WsNibssppApiFK.ToString() + "<br>";
                // HashValue is printed in full whenever it is present.
                if (_Entry.HashValue != null) emailMsg = emailMsg + "<b>HashValue:</b> " + _Entry.HashValue + "<br>";
                emailMsg = emailMsg + "<b>FileName:</b> " + _Entry.FileName + "<br>";
                emailMsg = emailMsg + "<b>ScheduleId:</b> " + _Entry.ScheduleId + "<br>";
                emailMsg = emailMsg + "<b>DebitSortCode:</b> " + _Entry.DebitSortCode + "<br>";
                emailMsg = emailMsg + "<b>DebitAccountNumber:</b> " + _Entry.DebitAccountNumber + "<br>";
                emailMsg = emailMsg + "<b>ClientId:</b> " + _Entry.ClientId + "<br>";
                if (_Entry.Status != null) emailMsg = emailMsg + "<b>Status:</b> " + _Entry.Status + "<br>";
                if (_Entry.SenderName != null) emailMsg = emailMsg + "<b>SenderName:</b> " + _Entry.SenderName + "<br>";
                if (_Entry.SenderId != null) emailMsg = emailMsg + "<b>SenderId:</b> " + _Entry.SenderId + "<br>";
                emailMsg = emailMsg + "<b>SenderFK:</b> " + _Entry.SenderFK.ToString() + "<br>";
                if (_Entry.SysRef != null) emailMsg = emailMsg + "<b>SysRef:</b> " + _Entry.SysRef + "<br>";
                if (_Entry.DateConfirmed != null) emailMsg = emailMsg + "<b>DateConfirmed:</b> " + _Entry.DateConfirmed.Value.ToString("dd/MM/yyyy") + "<br>";
                // This overload formats every optional key and charge with "#,##0.00", so a
                // CustomerMandateFK of 1024 shows as 1,024.00.
                if (_Entry.CustomerMandateFK != null) emailMsg = emailMsg + "<b>CustomerMandateFK:</b> " + _Entry.CustomerMandateFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.ProcessingCharge != null) emailMsg = emailMsg + "<b>ProcessingCharge:</b> " + _Entry.ProcessingCharge.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.ProcessingBankAccountFK != null) emailMsg = emailMsg + "<b>ProcessingBankAccountFK:</b> " + _Entry.ProcessingBankAccountFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.AggregatorCharge != null) emailMsg = emailMsg + "<b>AggregatorCharge:</b> " + _Entry.AggregatorCharge.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.AggregatorBankAccountFK != null) emailMsg = emailMsg + "<b>AggregatorBankAccountFK:</b> " + _Entry.AggregatorBankAccountFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.IppFundingAccountFK != null) emailMsg = emailMsg + "<b>IppFundingAccountFK:</b> " + _Entry.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.IceCheckFK != null) emailMsg = emailMsg + "<b>IceCheckFK:</b> " + _Entry.IceCheckFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.IcePaymentFK != null) emailMsg = emailMsg + "<b>IcePaymentFK:</b> " + _Entry.IcePaymentFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.ObjectsFK != null) emailMsg = emailMsg + "<b>ObjectsFK:</b> " + _Entry.ObjectsFK.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.Eid != null) emailMsg = emailMsg + "<b>Eid:</b> " + _Entry.Eid.Value.ToString("#,##0.00") + "<br>";
                var senderEmailAddress2 = senderEmailAddress;
                var dbEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(senderEmailAddress2, dbEmail, "", "", emailMsg, "[LanvoLin] " + ClientName.ToUpper() + " ERP - WsSynenexUploadDocument Entry Log", true);
                senderEmailAddress2 = null;
                dbEmail = null;
                emailMsg = null;
            }
            //SMS
            if (senderSMSAddress != "")
            {
                var smsMsg = "This record was Inserted/Edited/Deleted. Sent From: " + ClientName + " ERP";
                await SendSMS(senderSMSAddress, smsMsg, "", "LOAN APP PARTNERS", "", "");
            }
        }

        /// <summary>
        /// Overload for WsSynenexUploadPmtSchIn. It has the same fields as the Hdr overload, prints
        /// keys as whole numbers, and can pass file data to SendMail.
        /// </summary>
        public async Task LogWsSynenexUploadPmtSch(Models.WsSynenexUploadPmtSchIn _Entry, CrudAction Action, string FileContent, bool SendFileToMail)
        {
            var ClientName = GetClientName();
            string senderEmailAddress = "";
            string senderSMSAddress = "";
            (senderEmailAddress, senderSMSAddress) = await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, senderEmailAddress, senderSMSAddress);
            //Email
            if (senderEmailAddress != "")
            {
                string emailMsg = "Record was <b><em>" + "Created/Edited/Deleted";
                emailMsg = emailMsg + "</b></em> by " + _Entry.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) emailMsg = emailMsg + "Created By: " + _Entry.CreatedBy.ToString() + "<br>";
                if (Action == CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + _Entry.UpdatedBy.ToString() + "<br>";
                if (Action == CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + _Entry.UpdatedBy.ToString() + "<br>";
                emailMsg = emailMsg + "<b>WsNibssppApiFK:</b> " + _Entry.WsNibssppApiFK.ToString() + "<br>";
                if (_Entry.HashValue != null) emailMsg = emailMsg + "<b>HashValue:</b> " + _Entry.HashValue + "<br>";
                emailMsg = emailMsg + "<b>FileName:</b> " + _Entry.FileName + "<br>";
                emailMsg = emailMsg + "<b>ScheduleId:</b> " + _Entry.ScheduleId + "<br>";
                emailMsg = emailMsg + "<b>DebitSortCode:</b> " + _Entry.DebitSortCode + "<br>";
                emailMsg = emailMsg + "<b>DebitAccountNumber:</b> " + _Entry.DebitAccountNumber + "<br>";
                emailMsg = emailMsg + "<b>ClientId:</b> " + _Entry.ClientId + "<br>";
                if (_Entry.Status != null) emailMsg = emailMsg + "<b>Status:</b> " + _Entry.Status + "<br>";
                if (_Entry.SenderName != null) emailMsg = emailMsg + "<b>SenderName:</b> " + _Entry.SenderName + "<br>";
                if (_Entry.SenderId != null) emailMsg = emailMsg + "<b>SenderId:</b> " + _Entry.SenderId + "<br>";
                emailMsg = emailMsg + "<b>SenderFK:</b> " + _Entry.SenderFK.ToString() + "<br>";
                if (_Entry.SysRef != null) emailMsg = emailMsg + "<b>SysRef:</b> " + _Entry.SysRef + "<br>";
                if (_Entry.DateConfirmed != null) emailMsg = emailMsg + "<b>DateConfirmed:</b> " + _Entry.DateConfirmed.Value.ToString("dd/MM/yyyy") + "<br>";
                // "#,##0" prints a whole number with grouping, so a key of 1024 shows as 1,024.
                if (_Entry.CustomerMandateFK != null) emailMsg = emailMsg + "<b>CustomerMandateFK:</b> " + _Entry.CustomerMandateFK.Value.ToString("#,##0") + "<br>";
                // Charges keep two decimals, so 250.5 prints as 250.50.
                if (_Entry.ProcessingCharge != null) emailMsg = emailMsg + "<b>ProcessingCharge:</b> " + _Entry.ProcessingCharge.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.ProcessingBankAccountFK != null) emailMsg = emailMsg + "<b>ProcessingBankAccountFK:</b> " + _Entry.ProcessingBankAccountFK.Value.ToString("#,##0") + "<br>";
                if (_Entry.AggregatorCharge != null) emailMsg = emailMsg + "<b>AggregatorCharge:</b> " + _Entry.AggregatorCharge.Value.ToString("#,##0.00") + "<br>";
                if (_Entry.AggregatorBankAccountFK != null) emailMsg = emailMsg + "<b>AggregatorBankAccountFK:</b> " + _Entry.AggregatorBankAccountFK.Value.ToString("#,##0") + "<br>";
                if (_Entry.IppFundingAccountFK != null) emailMsg = emailMsg + "<b>IppFundingAccountFK:</b> " + _Entry.IppFundingAccountFK.Value.ToString("#,##0") + "<br>";
                if (_Entry.IceCheckFK != null) emailMsg = emailMsg + "<b>IceCheckFK:</b> " + _Entry.IceCheckFK.Value.ToString("#,##0") + "<br>";
                if (_Entry.IcePaymentFK != null) emailMsg = emailMsg + "<b>IcePaymentFK:</b> " + _Entry.IcePaymentFK.Value.ToString("#,##0") + "<br>";
                if (_Entry.ObjectsFK != null) emailMsg = emailMsg + "<b>ObjectsFK:</b> " + _Entry.ObjectsFK.Value.ToString("#,##0") + "<br>";
                if (_Entry.Eid != null) emailMsg = emailMsg + "<b>Eid:</b> " + _Entry.Eid.Value.ToString("#,##0") + "<br>";
                var senderEmailAddress2 = senderEmailAddress;
                var dbEmail = await CommonBusinessLogic.GetUserEmail();
                // When SendFileToMail is true, the raw FileContent and the entry's FileName go in
                // as two extra arguments; when it is false, both are empty strings. Each caller
                // therefore chooses whether the file travels with the mail, and only this method
                // forwards them.
                await SendMail(senderEmailAddress2, dbEmail, "", "", emailMsg, "[LanvoLin] " + ClientName.ToUpper() + " ERP - WsSynenexUploadDocument Entry Log", true, SendFileToMail ? FileContent : "", SendFileToMail ? _Entry.FileName : "");
                senderEmailAddress2 = null;
                dbEmail = null;
                emailMsg = null;
            }
            //SMS
            if (senderSMSAddress != "")
            {
                var smsMsg = "This record was Inserted/Edited/Deleted. Sent From: " + ClientName + " ERP";
                await SendSMS(senderSMSAddress, smsMsg, "", "LOAN APP PARTNERS", "", "");
            }
        }
    }
}
