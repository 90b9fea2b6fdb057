/*
 * Sends create, edit and delete notifications for customs duty rates, building leases and location
 * leases, and checks the customer links on the two lease types before they are saved. Each send
 * method passes the record's table name and entry ID to Utils.GetEmailSmsAddress to get an email
 * address and a phone number. When the email address is not empty, the method builds an HTML body
 * from resource labels and field values and mails it, using the looked-up address as sender and
 * the current user's email as recipient. When the phone number is not empty, it sends a short SMS.
 * The email and the SMS are decided separately, so a record can produce both, either or neither.
 * The methods share no state; each depends only on its arguments and on the Utils and
 * CommonBusinessLogic calls.
 */
#nullable disable
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the notification for one customs duty rate. CrudAction chooses the single "by"
        /// line: Create uses CreatedBy, while Edit and Delete use UpdatedBy. Any other CrudAction
        /// value adds no "by" line, but the rest of the body is still built and sent.
        /// </summary>
        public async Task CustomsDutyRate_SendEmailSms(CustomsDutyRate CustomsDutyRate, Utils.CrudAction CrudAction)
        {
            string _ClientName = Utils.GetClientName();
            // Both variables start empty and are passed into GetEmailSmsAddress, and the returned
            // tuple replaces them. An empty string left in either one turns that channel off
            // below.
            string _EmailToAddress = "";
            string _MobilePhoneToNumber = "";
            (_EmailToAddress, _MobilePhoneToNumber) = await Utils.GetEmailSmsAddress(CustomsDutyRate._TableName, CustomsDutyRate.EntryID, _EmailToAddress, _MobilePhoneToNumber);

            // The test is against the empty string only, so the email is built and sent whenever
            // the lookup returned any other value.
            if (_EmailToAddress != "")
            {
                string _Body = My.Resources.Resources.CustomsDutyRateAdded;
                _Body += " : <b>" + CustomsDutyRate.EntryID.ToString() + "</b><br>";
                // Only one of these three conditions can hold. Create uses a literal " By" label,
                // while Edit and Delete use resource labels.
                if (CrudAction == Utils.CrudAction.Create) _Body += " By : " + CustomsDutyRate.CreatedBy.ToString() + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) _Body += My.Resources.Resources.CustomsDutyRateEditedBy + " : " + CustomsDutyRate.UpdatedBy.ToString() + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) _Body += My.Resources.Resources.CustomsDutyRateDeletedBy + " : " + CustomsDutyRate.UpdatedBy.ToString() + "<br>";
                // The goods classification is shown as its raw key value, not as a looked-up name.
                _Body += My.Resources.Resources.GoodsClassification + " : " + CustomsDutyRate.GoodsClassificationFK.ToString() + "<br>";
                _Body += My.Resources.Resources.DutyRatePercent + " : " + CustomsDutyRate.DutyRatePercent.ToString() + "<br>";
                // The fixed "yyyy-MM-dd" format gives year, month and day in a set order, whatever
                // date order the culture would use.
                _Body += My.Resources.Resources.DutyRateStartDate + " : " + CustomsDutyRate.DutyRateStartDate.ToString("yyyy-MM-dd") + "<br>";
                // The end date is optional, so an open-ended rate has no end-date line at all.
                if (CustomsDutyRate.DutyRateEndDate.HasValue) _Body += My.Resources.Resources.DutyRateEndDate + " : " + CustomsDutyRate.DutyRateEndDate.Value.ToString("yyyy-MM-dd") + "<br>";
                // SysRef is free text, so it is HTML-encoded before going into an HTML body. The
                // keys, numbers and dates above are written unencoded.
                if (CustomsDutyRate.SysRef != null) _Body += My.Resources.Resources.SysRef + " : " + HttpUtility.HtmlEncode(CustomsDutyRate.SysRef) + "<br>";

                // The address from the lookup becomes the sender, and the signed-in user's address
                // from GetUserEmail becomes the recipient.
                string _From = _EmailToAddress;
                string _To = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the Notification label, the client name in upper case and the
                // entity label.
                await Utils.SendMail(_From, _To, "", "", _Body, My.Resources.Resources.Notification + " - " + _ClientName.ToUpper() + " : " + My.Resources.Resources.CustomsDutyRate, true);
                _From = null;
                _To = null;
                _Body = null;
            }

            // The SMS does not depend on the email branch. It carries only a fixed resource text
            // and the client name, and no field values from the record.
            if (_MobilePhoneToNumber != "")
                await Utils.SendSMS(_MobilePhoneToNumber, My.Resources.Resources.SmsCustomsDutyRateSaved + " - " + _ClientName, "", My.Resources.Resources.ERP, "", "");

            _ClientName = null;
            _EmailToAddress = null;
            _MobilePhoneToNumber = null;
        }

        /// <summary>
        /// Checks the tenant customer key and then the landlord customer key through
        /// ValidateCustomer, awaiting each call in turn. CrudAction is not read, so add, edit and
        /// delete are checked the same way.
        /// </summary>
        public async Task AddressBuildingLease_ValidateBeforeAddEditDelete(AddressBuildingLease AddressBuildingLease, Utils.CrudAction CrudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(AddressBuildingLease.CustomerTenantFK);
            await CommonBusinessLogic.ValidateCustomer(AddressBuildingLease.CustomerLandlordFK);
        }

        /// <summary>
        /// Builds the notification for a building lease with the same lookup, email and SMS flow as
        /// the customs duty rate. It lists the building, landlord and tenant keys along with the
        /// lease terms.
        /// </summary>
        public async Task AddressBuildingLease_SendEmailSms(AddressBuildingLease AddressBuildingLease, Utils.CrudAction CrudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _EmailToAddress = "";
            string _MobilePhoneToNumber = "";
            (_EmailToAddress, _MobilePhoneToNumber) = await Utils.GetEmailSmsAddress(AddressBuildingLease._TableName, AddressBuildingLease.EntryID, _EmailToAddress, _MobilePhoneToNumber);

            if (_EmailToAddress != "")
            {
                string _Body = My.Resources.Resources.AddressBuildingLeaseAdded;
                _Body += " : <b>" + AddressBuildingLease.EntryID.ToString() + "</b><br>";
                if (CrudAction == Utils.CrudAction.Create) _Body += " By : " + AddressBuildingLease.CreatedBy.ToString() + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) _Body += My.Resources.Resources.AddressBuildingLeaseEditedBy + " : " + AddressBuildingLease.UpdatedBy.ToString() + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) _Body += My.Resources.Resources.AddressBuildingLeaseDeletedBy + " : " + AddressBuildingLease.UpdatedBy.ToString() + "<br>";
                _Body += My.Resources.Resources.AddressBuilding + " : " + AddressBuildingLease.AddressBuildingFK.ToString() + "<br>";
                // These are LandlordFK and TenantFK, which are separate properties from the
                // Customer-prefixed keys checked in the validation method.
                _Body += My.Resources.Resources.Landlord + " : " + AddressBuildingLease.LandlordFK.ToString() + "<br>";
                _Body += My.Resources.Resources.Tenant + " : " + AddressBuildingLease.TenantFK.ToString() + "<br>";
                // The tenancy start date is always written. The end date, total rent, registration
                // date and stamp duty each add a line only when they have a value.
                _Body += My.Resources.Resources.TenancyStartDate + " : " + AddressBuildingLease.TenancyStartDate.ToString("yyyy-MM-dd") + "<br>";
                if (AddressBuildingLease.TenancyEndDate.HasValue) _Body += My.Resources.Resources.TenancyEndDate + " : " + AddressBuildingLease.TenancyEndDate.Value.ToString("yyyy-MM-dd") + "<br>";
                // "#,##0" drops decimals and inserts the culture's group separator. For example,
                // 1234567 becomes "1,234,567" under a culture that groups with commas.
                if (AddressBuildingLease.TotalRentalAmount.HasValue) _Body += My.Resources.Resources.TotalRentalAmount + " : " + AddressBuildingLease.TotalRentalAmount.Value.ToString("#,##0") + "<br>";
                if (AddressBuildingLease.DateRegistered.HasValue) _Body += My.Resources.Resources.DateRegistered + " : " + AddressBuildingLease.DateRegistered.Value.ToString("yyyy-MM-dd") + "<br>";
                if (AddressBuildingLease.StampDuty.HasValue) _Body += My.Resources.Resources.StampDuty + " : " + AddressBuildingLease.StampDuty.Value.ToString("#,##0") + "<br>";

                // The bill-details key goes through the same grouping format as the amounts, so a
                // key of 12345 is shown as "12,345".
                if (AddressBuildingLease.BillDetailsFK.HasValue) _Body += My.Resources.Resources.BillDetails + " : " + AddressBuildingLease.BillDetailsFK.Value.ToString("#,##0") + "<br>";
                // Notes and SysRef are free text, so both are HTML-encoded, and each is left out
                // entirely when it is null.
                if (AddressBuildingLease.Notes != null) _Body += My.Resources.Resources.Notes + " : " + HttpUtility.HtmlEncode(AddressBuildingLease.Notes) + "<br>";
                if (AddressBuildingLease.SysRef != null) _Body += My.Resources.Resources.SysRef + " : " + HttpUtility.HtmlEncode(AddressBuildingLease.SysRef) + "<br>";

                string _From = _EmailToAddress;
                string _To = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_From, _To, "", "", _Body, My.Resources.Resources.Notification + " - " + _ClientName.ToUpper() + " : " + My.Resources.Resources.AddressBuildingLease, true);
                _From = null;
                _To = null;
                _Body = null;
            }

            if (_MobilePhoneToNumber != "")
                await Utils.SendSMS(_MobilePhoneToNumber, My.Resources.Resources.SmsAddressBuildingLeaseSaved + " - " + _ClientName, "", My.Resources.Resources.ERP, "", "");

            _ClientName = null;
            _EmailToAddress = null;
            _MobilePhoneToNumber = null;
        }

        /// <summary>
        /// Always validates the landlord and tenant customer keys. The lease agent and lease lawyer
        /// keys are validated only when the matching optional key is set. The calls are awaited in
        /// order: landlord, tenant, agent, lawyer.
        /// </summary>
        public async Task AddressLocationLease_ValidateBeforeAddEditDelete(AddressLocationLease AddressLocationLease, Utils.CrudAction CrudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(AddressLocationLease.CustomerLandlordFK);
            await CommonBusinessLogic.ValidateCustomer(AddressLocationLease.CustomerTenantFK);

            // The guard tests LeaseAgentFK, but the value passed on is CustomerLeaseAgentFK. A
            // lease without an agent skips this call completely.
            if (AddressLocationLease.LeaseAgentFK.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(AddressLocationLease.CustomerLeaseAgentFK);
            }

            // Works the same way for the lawyer: LeaseLawyerFK decides whether
            // CustomerLeaseLawyerFK is validated.
            if (AddressLocationLease.LeaseLawyerFK.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(AddressLocationLease.CustomerLeaseLawyerFK);
            }
        }

        /// <summary>
        /// Builds the notification for a location lease. It matches the building-lease method line
        /// for line, except that it reports AddressLocationFK and uses the location-lease resource
        /// labels.
        /// </summary>
        public async Task AddressLocationLease_SendEmailSms(AddressLocationLease AddressLocationLease, Utils.CrudAction CrudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _EmailToAddress = "";
            string _MobilePhoneToNumber = "";
            (_EmailToAddress, _MobilePhoneToNumber) = await Utils.GetEmailSmsAddress(AddressLocationLease._TableName, AddressLocationLease.EntryID, _EmailToAddress, _MobilePhoneToNumber);

            if (_EmailToAddress != "")
            {
                string _Body = My.Resources.Resources.AddressLocationLeaseAdded;
                _Body += " : <b>" + AddressLocationLease.EntryID.ToString() + "</b><br>";
                if (CrudAction == Utils.CrudAction.Create) _Body += " By : " + AddressLocationLease.CreatedBy.ToString() + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) _Body += My.Resources.Resources.AddressLocationLeaseEditedBy + " : " + AddressLocationLease.UpdatedBy.ToString() + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) _Body += My.Resources.Resources.AddressLocationLeaseDeletedBy + " : " + AddressLocationLease.UpdatedBy.ToString() + "<br>";
                // Only this line and the resource names differ from the building-lease body. The
                // rest of the fields and formats are the same.
                _Body += My.Resources.Resources.AddressLocation + " : " + AddressLocationLease.AddressLocationFK.ToString() + "<br>";
                _Body += My.Resources.Resources.Landlord + " : " + AddressLocationLease.LandlordFK.ToString() + "<br>";
                _Body += My.Resources.Resources.Tenant + " : " + AddressLocationLease.TenantFK.ToString() + "<br>";
                _Body += My.Resources.Resources.TenancyStartDate + " : " + AddressLocationLease.TenancyStartDate.ToString("yyyy-MM-dd") + "<br>";
                if (AddressLocationLease.TenancyEndDate.HasValue) _Body += My.Resources.Resources.TenancyEndDate + " : " + AddressLocationLease.TenancyEndDate.Value.ToString("yyyy-MM-dd") + "<br>";
                if (AddressLocationLease.TotalRentalAmount.HasValue) _Body += My.Resources.Resources.TotalRentalAmount + " : " + AddressLocationLease.TotalRentalAmount.Value.ToString("#,##0") + "<br>";
                if (AddressLocationLease.DateRegistered.HasValue) _Body += My.Resources.Resources.DateRegistered + " : " + AddressLocationLease.DateRegistered.Value.ToString("yyyy-MM-dd") + "<br>";
                if (AddressLocationLease.StampDuty.HasValue) _Body += My.Resources.Resources.StampDuty + " : " + AddressLocationLease.StampDuty.Value.ToString("#,##0") + "<br>";

                // The bill-details key again uses the grouped number format, like the amounts
                // above it.
                if (AddressLocationLease.BillDetailsFK.HasValue) _Body += My.Resources.Resources.BillDetails + " : " + AddressLocationLease.BillDetailsFK.Value.ToString("#,##0") + "<br>";
                if (AddressLocationLease.Notes != null) _Body += My.Resources.Resources.Notes + " : " + HttpUtility.HtmlEncode(AddressLocationLease.Notes) + "<br>";
                if (AddressLocationLease.SysRef != null) _Body += My.Resources.Resources.SysRef + " : " + HttpUtility.HtmlEncode(AddressLocationLease.SysRef) + "<br>";

                string _From = _EmailToAddress;
                string _To = await CommonBusinessLogic.GetUserEmail();
                // The mail goes from the looked-up address to the current user, and the subject
                // ends with the location-lease label.
                await Utils.SendMail(_From, _To, "", "", _Body, My.Resources.Resources.Notification + " - " + _ClientName.ToUpper() + " : " + My.Resources.Resources.AddressLocationLease, true);
                _From = null;
                _To = null;
                _Body = null;
            }

            // The phone number is checked on its own, so an SMS goes out even when no email
            // address was found.
            if (_MobilePhoneToNumber != "")
                await Utils.SendSMS(_MobilePhoneToNumber, My.Resources.Resources.SmsAddressLocationLeaseSaved + " - " + _ClientName, "", My.Resources.Resources.ERP, "", "");

            // Clearing these locals at the end does not change anything already sent.
            _ClientName = null;
            _EmailToAddress = null;
            _MobilePhoneToNumber = null;
        }
    }
}
