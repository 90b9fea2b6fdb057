/*
 * Builds an HTML summary of a lease record and sends it by email, with a short SMS, after a
 * create, edit or delete. It first asks Utils for the email and cellphone tied to the lease's
 * table and entry, and each non-empty value enables one channel. The email body names the user
 * behind the action, then the fixed fields, then each optional field only when it has a value.
 * Free text is HTML-encoded, and the mail is sent from the current user's address. The SMS carries
 * only one short line naming the client.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Emailing

        public async Task SendAddressLocationLeaseCrudMessage(AddressLocationLease addressLocationLease, Utils.CrudAction crudAction)
        {
            // The client name goes into both the email subject and the SMS text, and it is
            // upper-cased only in the subject.
            string clientName = Utils.GetClientName();
            // Empty strings go in and are checked after the lookup. A value that comes back empty
            // means that channel is skipped.
            string email = "",
                cellphone = "";

            (email, cellphone) = await Utils.GetEmailSmsAddress(addressLocationLease._TableName, addressLocationLease.EntryID, email, cellphone);

            //Emailing
            if (email != "")
            {
                //Preamble
                var emailMessageText = "<br/><b><u>AddressLocationLease Details:</u></b><br/><br/>";
                emailMessageText += $"<b>ID:</b> {addressLocationLease.EntryID}<br/>";
                // Only one of these three lines applies on each call. Create shows CreatedBy,
                // while Edit and Delete both show UpdatedBy, so the record must hold the deleting
                // user in UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) emailMessageText += $"<b>Created By:</b> {HttpUtility.HtmlEncode(addressLocationLease.CreatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Edit) emailMessageText += $"<b>Updated By:</b> {HttpUtility.HtmlEncode(addressLocationLease.UpdatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Delete) emailMessageText += $"<b>Deleted By:</b> {HttpUtility.HtmlEncode(addressLocationLease.UpdatedBy)}<br/>";

                //Details
                emailMessageText += $"<b>Address Location:</b> {addressLocationLease.AddressLocationFK}/{HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(addressLocationLease.AddressLocationAddressLocationFK))}<br/>";
                // Foreign keys here print as raw ids. Only the address location above adds a
                // looked-up description.
                emailMessageText += $"<b>Landlord:</b> {addressLocationLease.LandlordFK.ToString()}<br/>";
                emailMessageText += $"<b>Tenant:</b> {addressLocationLease.TenantFK.ToString()}<br/>";
                // The yyyy-MM-dd format prints a zero-padded year-month-day whatever the current
                // culture is.
                emailMessageText += $"<b>Tenancy Start Date:</b> {addressLocationLease.TenancyStartDate.ToString("yyyy-MM-dd")}<br/>";
                if (addressLocationLease.TenancyEndDate != null) emailMessageText += $"<b>Tenancy End Date:</b> {addressLocationLease.TenancyEndDate.Value.ToString("yyyy-MM-dd")}<br/>";
                // Nullable amounts and ids are left out when null. The #,##0 format adds group
                // separators and drops decimals, so 1234567.8 prints as 1,234,568.
                if (addressLocationLease.TotalRentalAmount != null) emailMessageText += $"<b>Total Rental Amount:</b> {addressLocationLease.TotalRentalAmount.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.DateRegistered != null) emailMessageText += $"<b>Date Registered:</b> {addressLocationLease.DateRegistered.Value.ToString("yyyy-MM-dd")}<br/>";
                if (addressLocationLease.StampDuty != null) emailMessageText += $"<b>Stamp Duty:</b> {addressLocationLease.StampDuty.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.BillDetailsFK != null) emailMessageText += $"<b>Bill Details:</b> {addressLocationLease.BillDetailsFK.Value.ToString("#,##0")}<br/>";
                // Notes are HTML-encoded, so markup typed by users shows as text and cannot change
                // the layout of the email.
                if (addressLocationLease.Notes != null) emailMessageText += $"<b>Notes:</b><br/>{HttpUtility.HtmlEncode(addressLocationLease.Notes)}<br/>";
                if (addressLocationLease.SysRef != null) emailMessageText += $"<b>Reference:</b> {HttpUtility.HtmlEncode(addressLocationLease.SysRef)}<br/>";
                if (addressLocationLease.LeaseAgentFK != null) emailMessageText += $"<b>Lease Agent:</b> {addressLocationLease.LeaseAgentFK.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.LeaseLawyerFK != null) emailMessageText += $"<b>Lease Lawyer:</b> {addressLocationLease.LeaseLawyerFK.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.AgencyFees != null) emailMessageText += $"<b>Agency Fees:</b> {addressLocationLease.AgencyFees.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.LegalFees != null) emailMessageText += $"<b>Legal Fees:</b> {addressLocationLease.LegalFees.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.Wht != null) emailMessageText += $"<b>WHT:</b> {addressLocationLease.Wht.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.TotalRentalAmountIceCheckFK != null) emailMessageText += $"<b>Rent Cheque:</b> {addressLocationLease.TotalRentalAmountIceCheckFK.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.AgencyFeesIcePaymentFK != null) emailMessageText += $"<b>Agency Fees Payment Reques:</b> {addressLocationLease.AgencyFeesIcePaymentFK.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.LegalFeesIcePaymentFK != null) emailMessageText += $"<b>Legal Fees Payment Request:</b> {addressLocationLease.LegalFeesIcePaymentFK.Value.ToString("#,##0")}<br/>";
                if (addressLocationLease.WhtIcePaymentFK != null) emailMessageText += $"<b>WHT Payment Request:</b> {addressLocationLease.WhtIcePaymentFK.Value.ToString("#,##0")}<br/>";

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The signed-in user's email is the sender, and the final true sends the body as
                // HTML.
                await Utils.SendMail(email, userEmail, "", "", emailMessageText, $"A new item was created on {clientName.ToUpper()} GAL.", true);
            }

            //SMS notification
            if (cellphone != "")
            {
                // The SMS does not depend on the email branch, so a lease with only a cellphone
                // still gets a text.
                await Utils.SendSMS(cellphone, $"A new item was created on {clientName} GAL.", "");
            }
        }

        #endregion
    }
}
