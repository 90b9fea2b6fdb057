using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Convert.ToString turns a null value into an empty string, so a null field prints as an
        /// empty label here. Encoding keeps markup in stored text from altering the HTML body,
        /// which is joined with &lt;br&gt;.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        #region ProcessingLogic
        /// <summary>
        /// Builds one HTML e-mail and one short SMS per processing record change. The e-mail is
        /// sent only when the local address is non-empty, and the SMS only when the local number is
        /// non-empty.
        /// </summary>
        public async Task TableProcessing(PgProcessing item, CrudAction CrudAction)
        {
            //Email
            string Client = GetClientName();
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
#pragma warning disable CA1416
                string Body = "A new entry was performed going to PgProcessing";
                Body += $", EntryID: {item.EntryID.ToString()}<br>";
                // Only the line matching the action is added. Edit and delete both report
                // UpdatedBy, and any other action adds no actor line.
                if (CrudAction == CrudAction.Create) Body += $" CreatedBy: {item.CreatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Edit) Body += $" LastEditBy: {item.UpdatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Delete) Body += $" delete by: {item.UpdatedBy.ToString()}<br>";
                // Free-text fields go through HtmlText, while numeric and boolean fields are
                // printed directly.
                Body += $" RetrievalReferenceNumber: {HtmlText(item.RetrievalReferenceNumber)}<br>";
                Body += $" AcquirerTransactionId: {HtmlText(item.AcquirerTransactionId)}<br>";
                string SendingTo = EmailAddress;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(SendingTo, UserEmail, "", "", Body, $"New {Client.ToUpper()} CData PG Processing", true, "");
#pragma warning restore CA1416
            }
            if (MobileNo != "")
            {
                string SMS = $"A new entry was performed in {Client} CData";
                await SendSMS(MobileNo, SMS, "", "2FA", "", "");
            }
            return;
        }

        /// <summary>
        /// This two-argument overload does nothing. The notice is sent only by the overload that
        /// takes Remarks and IsBulk.
        /// </summary>
        public async Task TableSelf(PgSelf item, CrudAction CrudAction)
        {
        }

        /// <summary>
        /// This works like TableProcessing. Title is listed only when it is non-null, while Href is
        /// always listed, and a null Href prints as an empty value.
        /// </summary>
        public async Task TableSelf(PgSelf item, CrudAction CrudAction, string Remarks, bool IsBulk)
        {
            //Email
            string Client = GetClientName();
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
                string Body = "A new entry was performed going to PgSelf";
                Body += $", EntryID: {item.EntryID.ToString()}<br>";
                if (CrudAction == CrudAction.Create) Body += $" CreatedBy: {item.CreatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Edit) Body += $" LastEditBy: {item.UpdatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Delete) Body += $" delete by: {item.UpdatedBy.ToString()}<br>";
                Body += $" Href: {HtmlText(item.Href)}<br>";
                if (item.Title != null) Body += $" Title: {HtmlText(item.Title)}<br>";
                string SendingTo = EmailAddress;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(SendingTo, UserEmail, "", "", Body, $"New {Client.ToUpper()} CData PG Self", true, "");
            }
            if (MobileNo != "")
            {
                string SMS = $"A new entry was performed in {Client} CData";
                await SendSMS(MobileNo, SMS, "", "2FA", "", "");
            }
            return;
        }

        /// <summary>
        /// This overload does nothing. Only the four-argument overload sends a notice.
        /// </summary>
        public async Task TableSource(PgSource item, CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Each optional field is added only when non-null, so the body's length depends on which
        /// card details are present.
        /// </summary>
        public async Task TableSource(PgSource item, CrudAction CrudAction, string Remarks, bool IsBulk)
        {
            //Email
            string Client = GetClientName();
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
                string Body = "A new entry was performed going to PgSource";
                Body += $", EntryID: {item.EntryID.ToString()}<br>";
                if (CrudAction == CrudAction.Create) Body += $" CreatedBy: {item.CreatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Edit) Body += $" LastEditBy: {item.UpdatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Delete) Body += $" delete by: {item.UpdatedBy.ToString()}<br>";
                if (item.Id != null) Body += $" Id: {HtmlText(item.Id)}<br>";
                Body += $" Type: {HtmlText(item.Type)}<br>";
                if (item.BillingAddress != null) Body += $" BillingAddress: {HtmlText(item.BillingAddress)}<br>";
                if (item.Phone != null) Body += $" Phone: {HtmlText(item.Phone)}<br>";
                if (item.ExpiryMonth != null) Body += $" ExpiryMonth: {item.ExpiryMonth.ToString()}<br>";
                if (item.ExpiryYear != null) Body += $" ExpiryYear: {item.ExpiryYear.ToString()}<br>";
                if (item.Name != null) Body += $" Name: {HtmlText(item.Name)}<br>";
                if (item.Scheme != null) Body += $" Scheme: {HtmlText(item.Scheme)}<br>";
                // "N0" adds group separators under the current culture. For example, a Last4 of
                // 1234 prints as "1,234" in en-US, and 42 prints as "42".
                if (item.Last4 != null) Body += $" Last4: {item.Last4.Value.ToString("N0")}<br>";
                Body += $" Fingerprint: {HtmlText(item.Fingerprint)}<br>";
                // A Bin of 424242 prints as "424,242" in en-US. Bin, IssuerFK and IssuerCountryFK
                // follow the same culture-dependent format.
                if (item.Bin != null) Body += $" Bin: {item.Bin.Value.ToString("N0")}<br>";
                Body += $" IsCardTypeDebit: {item.IsCardTypeDebit.ToString()}<br>";
                if (item.CardCategory != null) Body += $" CardCategory: {HtmlText(item.CardCategory)}<br>";
                if (item.IssuerFK != null) Body += $" IssuerFK: {item.IssuerFK.Value.ToString("N0")}<br>";
                if (item.IssuerCountryFK != null) Body += $" IssuerCountryFK: {item.IssuerCountryFK.Value.ToString("N0")}<br>";
                if (item.ProductID != null) Body += $" ProductID: {HtmlText(item.ProductID)}<br>";
                if (item.ProductType != null) Body += $" ProductType: {HtmlText(item.ProductType)}<br>";
                if (item.AvsCheck != null) Body += $" AvsCheck: {HtmlText(item.AvsCheck)}<br>";
                if (item.CvvCheck != null) Body += $" CvvCheck: {HtmlText(item.CvvCheck)}<br>";
                Body += $" IsPayouts: {item.IsPayouts.ToString()}<br>";
                if (item.FastFunds != null) Body += $" FastFunds: {HtmlText(item.FastFunds)}<br>";
                if (item.PaymentAccountReference != null) Body += $" PaymentAccountReference: {HtmlText(item.PaymentAccountReference)}<br>";
                if (item.SysRef != null) Body += $" SysRef: {HtmlText(item.SysRef)}<br>";
                string SendingTo = EmailAddress;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(SendingTo, UserEmail, "", "", Body, $"New {Client.ToUpper()} CData PG Source PAYMENT REFERENCE CREATED", true, "");
            }
            if (MobileNo != "")
            {
                // The SMS uses the same generic text for every table and carries none of the
                // record's fields.
                string SMS = $"A new entry was performed in {Client} CData";
                await SendSMS(MobileNo, SMS, "", "2FA", "", "");
            }
            return;
        }

        /// <summary>
        /// This overload does nothing. Only the four-argument overload sends a notice.
        /// </summary>
        public async Task TableProcessorDateq(ProcessorDateq item, CrudAction CrudAction)
        {
        }

        public async Task TableProcessorDateq(ProcessorDateq item, CrudAction CrudAction, string Remarks, bool IsBulk)
        {
            //Email
            string Client = GetClientName();
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
                string Body = "A new entry was performed going to ProcessorDateq";
                Body += $", EntryID: {item.EntryID.ToString()}<br>";
                if (CrudAction == CrudAction.Create) Body += $" CreatedBy: {item.CreatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Edit) Body += $" LastEditBy: {item.UpdatedBy.ToString()}<br>";
                if (CrudAction == CrudAction.Delete) Body += $" delete by: {item.UpdatedBy.ToString()}<br>";
                // The three foreign keys are always listed, with no null check.
                Body += $" ProcessorFK: {item.ProcessorFK.ToString()}<br>";
                Body += $" DateRequestqFK: {item.DateRequestqFK.ToString()}<br>";
                Body += $" QueueLocationFK: {item.QueueLocationFK.ToString()}<br>";
                if (item.SysRef != null) Body += $" SysRef: {HtmlText(item.SysRef)}<br>";
                string SendingTo = EmailAddress;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(SendingTo, UserEmail, "", "", Body, $"New {Client.ToUpper()} CData EOD ERP Downloader Queue", true, "");
            }
            if (MobileNo != "")
            {
                string SMS = $"A new entry was performed in {Client} CData";
                await SendSMS(MobileNo, SMS, "", "2FA", "", "");
            }
            return;
        }

        /// <summary>
        /// Changes to queue entries produce no notice.
        /// </summary>
        public async Task TableQueue(Queue item, CrudAction CrudAction)
        {
        }
        #endregion
    }
}
