/*
 * Builds HTML notification texts for create, edit and delete actions on health insurance payments,
 * insurance types, holidays, hospitals and hospital visits, then sends them by mail and SMS. Each
 * text is built by appending "<br />"-separated label and value pairs, and optional fields are
 * added only when they are non-null. The CrudSMSAlert overloads first look up two addresses with
 * Utils.GetEmailSmsAddress, keyed on the record's table name and EntryID. The first address, if
 * non-empty, gets the HTML mail; the second, if non-empty, gets a short SMS. The Hospital and
 * HospitalVisits CrudAlertToSuper overloads await CommonBusinessLogic.ValidateCustomer on one of
 * the record's foreign keys.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        
        /// <summary>
        /// Builds the full payment text and mails it, passing the fixed super-admin address and the
        /// current user's email from GetUserEmail as the first two SendMail arguments. The subject
        /// ends with the upper-cased client name, so client "acme" gives "Health Insurance Payment
        /// (ACME)".
        /// </summary>
        public static async Task CrudAlertToSuper(HealthInsurancePayments iParam, CrudAction fAction)
        {
            string vText = "";
            if (fAction == CrudAction.Create) { }
            if (fAction == CrudAction.Edit) { }
            if (fAction == CrudAction.Delete) { }
            // The bold-underline span is closed straight away, so the visible text starts with the
            // EntryID line.
            vText = "<b><u>";
            vText = vText + "</u></b> EntryID: " + iParam.EntryID + "";
            // Only one of these three audit lines is added, chosen by fAction.
            if (fAction == CrudAction.Create) vText = vText + "<br />CreatedBy: " + iParam.CreatedBy + "";
            if (fAction == CrudAction.Edit) vText = vText + "<br />UpdatedBy: " + iParam.UpdatedBy + "";
            if (fAction == CrudAction.Delete) vText = vText + "<br />DeletedBy: " + iParam.UpdatedBy + "";
            vText = vText + "<br />HealthInsuranceFK: " + iParam.HealthInsuranceFK + "";
            // The "hh ... tt" pattern gives a 12-hour clock with a designator, so 14:05 prints as
            // "02:05:00 PM".
            vText = vText + "<br />TransDate: " + iParam.TransDate.ToString("yyyy/MM/dd hh:mm:ss tt") + "";
            // ValueDate is nullable, and its line is left out entirely when it is null.
            if (iParam.ValueDate != null) vText = vText + "<br />ValueDate: " + iParam.ValueDate.Value.ToString("yyyy/MM/dd hh:mm:ss tt") + "";
            vText = vText + "<br />BankAccountFK: " + iParam.BankAccountFK + "";

            // The custom "#" format groups thousands and shows no decimals, so 1234567 prints as
            // "1,234,567". Because every digit placeholder is optional, an amount of zero prints
            // as an empty string.
            vText = vText + "<br />Amount: " + iParam.Amount.ToString("###,###,###,###") + "";
            vText = vText + "<br />PaymentRef: " + iParam.PaymentRef + "";
            // ReceiptRef, CurrencyFK, PaidBy and SysRef are optional and get a line only when they
            // are non-null.
            if (iParam.ReceiptRef != null) vText = vText + "<br />ReceiptRef: " + iParam.ReceiptRef + "";

            if (iParam.CurrencyFK != null) vText = vText + "<br />CurrencyFK: " + iParam.CurrencyFK + "";
            if (iParam.PaidBy != null) vText = vText + "<br />PaidBy: " + iParam.PaidBy + "";
            if (iParam.SysRef != null) vText = vText + "<br />SysRef: " + iParam.SysRef + "";
            string vClientName = Utils.GetClientName();
            string vTo = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail("superadmin@example.com", vTo, "", "", vText, "Health Insurance Payment ("  + vClientName.ToUpper() + ")");
        }
        public static async Task CrudAlertToSuper(HealthInsuranceType iParam, CrudAction fAction)
        {
            if (fAction == CrudAction.Create) { }
            if (fAction == CrudAction.Edit) { }
            if (fAction == CrudAction.Delete) { }
        }
        /// <summary>
        /// Sends a notice for an insurance type to whichever addresses are configured for this
        /// table and entry.
        /// </summary>
        public static async Task CrudSMSAlert(HealthInsuranceType iParam, CrudAction fAction, string pSMSToNumber, bool pOverride = false)
        {
            string vMobileNo1, vMobileNo2, vText = "", vTo = "";
            string vClientName = Utils.GetClientName();
            vMobileNo1 = "";
            vMobileNo2 = "";
            (vMobileNo1, vMobileNo2) = await Utils.GetEmailSmsAddress(iParam._TableName, iParam.EntryID, vMobileNo1, vMobileNo2);
            // The first looked-up value is used as the mail target in vTo.
            if (vMobileNo1 != "")
            {
                if (fAction == CrudAction.Create) { }
                if (fAction == CrudAction.Create) { }
                if (fAction == CrudAction.Create) { }
                vText = "<b><u>";
                vText = vText + "</u></b> EntryID: " + iParam.EntryID + "";
                if (fAction == CrudAction.Create) vText = vText + "<br />CreatedBy: " + iParam.CreatedBy + "";
                if (fAction == CrudAction.Edit) vText = vText + "<br />UpdatedBy: " + iParam.UpdatedBy + "";
                if (fAction == CrudAction.Delete) vText = vText + "<br />DeletedBy: " + iParam.UpdatedBy + "";
                vText = vText + "<br />InsuranceTypeName: " + iParam.InsuranceTypeName + "";
                vTo = vMobileNo1;
                string vUserEmail = await CommonBusinessLogic.GetUserEmail();
                // Here the looked-up address takes the first SendMail slot and the user's email
                // the second, the reverse of the order used in the payments overload.
                await Utils.SendMail(vTo, vUserEmail, "", "", vText, "Health Insurance Type (" + vClientName.ToUpper() + ")");
            }
            // The SMS is independent of the mail branch and is sent even when no mail address was
            // found.
            if (vMobileNo2 != "")
            {
                // The SMS carries only a short tag such as "CRUD:HealthInsuranceType(acme)", not
                // the HTML body, and the client name is not upper-cased here.
                await Utils.SendSMS(vMobileNo2, "CRUD:HealthInsuranceType(" + vClientName + ")", "", "0500000000");
            }
        }
        public static async Task CrudAlertToSuper(Holidays iParam, CrudAction fAction)
        {
            if (fAction == CrudAction.Create) { }
            if (fAction == CrudAction.Edit) { }
            if (fAction == CrudAction.Delete) { }
        }
        /// <summary>
        /// Follows the same lookup-then-send flow as the insurance type overload, with the
        /// holiday's own fields in the mail body.
        /// </summary>
        public static async Task CrudSMSAlert(Holidays iParam, CrudAction fAction, string pSMSToNumber, bool pOverride = false)
        {
            string vMobileNo1, vMobileNo2, vText = "", vTo = "";
            string vClientName = Utils.GetClientName();
            vMobileNo1 = "";
            vMobileNo2 = "";
            (vMobileNo1, vMobileNo2) = await Utils.GetEmailSmsAddress(iParam._TableName, iParam.EntryID, vMobileNo1, vMobileNo2);
            if (vMobileNo1 != "")
            {
                if (fAction == CrudAction.Create) { }
                if (fAction == CrudAction.Create) { }
                if (fAction == CrudAction.Create) { }
                vText = "<b><u>";
                vText = vText + "</u></b> EntryID: " + iParam.EntryID + "";
                if (fAction == CrudAction.Create) vText = vText + "<br />CreatedBy: " + iParam.CreatedBy + "";
                if (fAction == CrudAction.Edit) vText = vText + "<br />UpdatedBy: " + iParam.UpdatedBy + "";
                if (fAction == CrudAction.Delete) vText = vText + "<br />DeletedBy: " + iParam.UpdatedBy + "";
                // The holiday date is printed with a time part in the same 12-hour format used for
                // TransDate.
                vText = vText + "<br />Holiday: " + iParam.Holiday.ToString("yyyy/MM/dd hh:mm:ss tt") + "";
                vText = vText + "<br />Notes: " + iParam.Notes + "";
                // The bool prints as "True" or "False".
                vText = vText + "<br />IsRecurring: " + iParam.IsRecurring + "";
                vTo = vMobileNo1;
                string vUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(vTo, vUserEmail, "", "", vText, "Holidays (" + vClientName.ToUpper() + ")");
            }
            if (vMobileNo2 != "")
            {
                await Utils.SendSMS(vMobileNo2, "CRUD:Holidays(" + vClientName + ")", "", "0500000000");
            }
        }
        /// <summary>
        /// Awaits ValidateCustomer on CorporateCorporateFK with two false flags; its outcome is not
        /// used further in this method.
        /// </summary>
        public static async Task CrudAlertToSuper(Hospital iParam, CrudAction fAction)
        {
            await CommonBusinessLogic.ValidateCustomer(iParam.CorporateCorporateFK,false,false);
            if (fAction == CrudAction.Create) { }
            if (fAction == CrudAction.Edit) { }
            if (fAction == CrudAction.Delete) { }
        }
        /// <summary>
        /// Follows the same lookup-then-send flow, adding hospital fields and an address
        /// description to the mail body.
        /// </summary>
        public static async Task CrudSMSAlert(Hospital iParam, CrudAction fAction, string pSMSToNumber, bool pOverride = false)
        {
            string vMobileNo1, vMobileNo2, vText = "", vTo = "";
            string vClientName = Utils.GetClientName();
            vMobileNo1 = "";
            vMobileNo2 = "";
            (vMobileNo1, vMobileNo2) = await Utils.GetEmailSmsAddress(iParam._TableName, iParam.EntryID, vMobileNo1, vMobileNo2);
            if (vMobileNo1 != "")
            {
                if (fAction == CrudAction.Create) { }
                if (fAction == CrudAction.Create) { }
                if (fAction == CrudAction.Create) { }
                vText = "<b><u>";
                vText = vText + "</u></b> EntryID: " + iParam.EntryID + "";
                if (fAction == CrudAction.Create) vText = vText + "<br />CreatedBy: " + iParam.CreatedBy + "";
                if (fAction == CrudAction.Edit) vText = vText + "<br />UpdatedBy: " + iParam.UpdatedBy + "";
                if (fAction == CrudAction.Delete) vText = vText + "<br />DeletedBy: " + iParam.UpdatedBy + "";
                vText = vText + "<br />CorporateFK: " + iParam.CorporateFK + "";
                // The raw AddressLocationFK is printed, followed by the text that
                // GetAddressLocation returns for the separate AddressLocationAddressLocationFK
                // property.
                vText = vText + "<br />AddressLocationFK: " + iParam.AddressLocationFK + " " + CommonBusinessLogic.GetAddressLocation(iParam.AddressLocationAddressLocationFK) + "";
                vText = vText + "<br />DateAdded: " + iParam.DateAdded.ToString("yyyy/MM/dd hh:mm:ss tt") + "";
                vText = vText + "<br />IsSuspended: " + iParam.IsSuspended + "";
                // AnnualRetainerShip and BillDetailsFK are nullable and are added only when set,
                // using the same grouping format, so 25000 prints as "25,000".
                if (iParam.AnnualRetainerShip != null) vText = vText + "<br />AnnualRetainerShip: " + iParam.AnnualRetainerShip.Value.ToString("###,###,###,###") + "";
                if (iParam.BillDetailsFK != null) vText = vText + "<br />BillDetailsFK: " + iParam.BillDetailsFK.Value.ToString("###,###,###,###") + "";
                if (iParam.SysRef != null) vText = vText + "<br />SysRef: " + iParam.SysRef + "";
                vTo = vMobileNo1;
                string vUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(vTo, vUserEmail, "", "", vText, "Hospital (" + vClientName.ToUpper() + ")");
            }
            if (vMobileNo2 != "")
            {
                await Utils.SendSMS(vMobileNo2, "CRUD:Hospital(" + vClientName + ")", "", "0500000000");
            }
        }
        /// <summary>
        /// Awaits ValidateCustomer on the visit's NoncorporatePatientFK with both flags false, the
        /// same way the Hospital overload checks its corporate key.
        /// </summary>
        public static async Task CrudAlertToSuper(HospitalVisits iParam, CrudAction fAction)
        {
            await CommonBusinessLogic.ValidateCustomer(iParam.NoncorporatePatientFK,false,false);
            if (fAction == CrudAction.Create) { }
            if (fAction == CrudAction.Edit) { }
            if (fAction == CrudAction.Delete) { }
        }
    }
}
