/*
 * Three overloads of DataCreationNotificationJob turn a bill group, bill header or bill item into
 * an HTML alert and send it by email and SMS. Each overload looks up the address lists for the
 * record's table and EntryID, and skips any channel whose list comes back empty. Each email body
 * is one growing string of "Label: value<br/>" lines, opening with the entity name and EntryID.
 * Text fields pass through HtmlEncodeField before they are appended. The bill item overload also
 * resolves related header and activity text, adds the caller's URL, and can append an arrears
 * notice.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Convert.ToString turns a null object into an empty string, so an absent field prints as
        /// an empty label rather than throwing. WebUtility.HtmlEncode then escapes markup
        /// characters, for example "A&amp;B" becomes "A&amp;amp;B", so field text cannot break the
        /// HTML body it is placed into.
        /// </summary>
        private static string HtmlEncodeField(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Bill group notification; unlike the bill item overload it has no try/catch, so a failure
        /// in the lookup or send reaches the awaiting caller.
        /// </summary>
        async Task DataCreationNotificationJob(BillGroup BillGroup, MyCode.Utils.CrudAction CRUDAction)
        {
            string strClient = MyCode.Utils.GetClientName();
            // Both strings start empty and are passed into GetEmailSmsAddress with the table name
            // and EntryID; the pair it returns replaces them, and an empty result in either one
            // turns that channel off.
            string emails = "";
            string smss = "";
            (emails, smss) = await MyCode.Utils.GetEmailSmsAddress(BillGroup._TableName, BillGroup.EntryID, emails, smss);
            if (emails != "")
            {
                string emailBody = "";
                // Assignment rather than append: this line starts the body afresh with the entity
                // name, and every later line concatenates onto it in a fixed order.
                emailBody = "BillGroup<br/>";
                emailBody = emailBody + "EntryID: " + HtmlEncodeField(BillGroup.EntryID) + "<br/>";
                // Only one of these three audit lines is added, chosen by CRUDAction; a delete
                // reports UpdatedBy under the "DeletedBy" label. Any other action value adds none
                // of them.
                if (CRUDAction == MyCode.Utils.CrudAction.Create) emailBody = emailBody + "CreatedBy: " + HtmlEncodeField(BillGroup.CreatedBy) + "<br/>";
                if (CRUDAction == MyCode.Utils.CrudAction.Edit) emailBody = emailBody + "UpdatedBy: " + HtmlEncodeField(BillGroup.UpdatedBy) + "<br/>";
                if (CRUDAction == MyCode.Utils.CrudAction.Delete) emailBody = emailBody + "DeletedBy: " + HtmlEncodeField(BillGroup.UpdatedBy) + "<br/>";
                emailBody = emailBody + "BillGroupName: " + HtmlEncodeField(BillGroup.BillGroupName) + "<br/>";
                // Nullable numeric fields are listed only when they have a value. "N0" formats
                // with group separators and no decimal places in the current culture, so 1234
                // shows as "1,234" and a value of 12.75 would show as 13.
                if (BillGroup.DueDays != null) emailBody = emailBody + "DueDays: " + BillGroup.DueDays.Value.ToString("N0") + "<br/>";
                if (BillGroup.EarlyPaymentDiscountRate != null) emailBody = emailBody + "EarlyPaymentDiscountRate: " + BillGroup.EarlyPaymentDiscountRate.Value.ToString("N0") + "<br/>";
                if (BillGroup.LatePaymentInterestRate != null) emailBody = emailBody + "LatePaymentInterestRate: " + BillGroup.LatePaymentInterestRate.Value.ToString("N0") + "<br/>";
                if (BillGroup.EarlyPaymentDaysForDiscount != null) emailBody = emailBody + "EarlyPaymentDaysForDiscount: " + BillGroup.EarlyPaymentDaysForDiscount.Value.ToString("N0") + "<br/>";
                if (BillGroup.LatePaymentDaysForInterest != null) emailBody = emailBody + "LatePaymentDaysForInterest: " + BillGroup.LatePaymentDaysForInterest.Value.ToString("N0") + "<br/>";
                if (BillGroup.Notes1 != null) emailBody = emailBody + "Notes1: " + HtmlEncodeField(BillGroup.Notes1) + "<br/>";
                if (BillGroup.Notes2 != null) emailBody = emailBody + "Notes2: " + HtmlEncodeField(BillGroup.Notes2) + "<br/>";
                if (BillGroup.Notes3 != null) emailBody = emailBody + "Notes3: " + HtmlEncodeField(BillGroup.Notes3) + "<br/>";
                if (BillGroup.Notes4 != null) emailBody = emailBody + "Notes4: " + HtmlEncodeField(BillGroup.Notes4) + "<br/>";
                if (BillGroup.Email != null) emailBody = emailBody + "Email: " + HtmlEncodeField(BillGroup.Email) + "<br/>";
                // Foreign keys are shown as their raw numeric ids, not resolved to names.
                if (BillGroup.DepartmentFK != null) emailBody = emailBody + "Department: " + BillGroup.DepartmentFK.Value.ToString("N0") + "<br/>";
                if (BillGroup.SysRef != null) emailBody = emailBody + "SysRef: " + HtmlEncodeField(BillGroup.SysRef) + "<br/>";
                if (BillGroup.BelongsTo != null) emailBody = emailBody + "BelongsTo: " + BillGroup.BelongsTo.Value.ToString("N0") + "<br/>";
                if (BillGroup.ParentFK != null) emailBody = emailBody + "Parent: " + BillGroup.ParentFK.Value.ToString("N0") + "<br/>";
                // The address list from the lookup goes in the first address slot of SendMail, and
                // the current user's email from CommonBusinessLogic in the second. The two empty
                // strings sit between them.
                var fromAddress = emails;
                var toAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the client name upper-cased, while the SMS below keeps its
                // original casing. The true argument goes with the HTML body built above.
                await MyCode.Utils.SendMail(fromAddress, toAddress, "", "", emailBody, "Alert from " + strClient.ToUpper() + " CMAS", true, "");
            }
            if (smss != "")
            {
                // The SMS is sent independently of the email, so a record can trigger SMS only,
                // email only, both or neither.
                await MyCode.Utils.SendSMS(smss, "Alert from " + strClient + " CIS Bill", "");
            }
        }
        /// <summary>
        /// Bill header notification. Its body resolves the customer's full name and the address
        /// location text through navigation properties, where the bill group version prints only
        /// ids.
        /// </summary>
        async Task DataCreationNotificationJob(BillHeader BillHeader, MyCode.Utils.CrudAction CRUDAction, string fullURL, bool Is_Dunning_Charge)
        {
            string strClient = MyCode.Utils.GetClientName();
            string emails = "";
            string smss = "";
            (emails, smss) = await MyCode.Utils.GetEmailSmsAddress(BillHeader._TableName, BillHeader.EntryID, emails, smss);
            // Gate for the whole email block: nothing below, including the related lookups, runs
            // when the address lookup returned no email list.
            if (emails != "")
            {
                string emailBody = "";
                emailBody = "BillHeader<br/>";
                emailBody = emailBody + "EntryID: " + HtmlEncodeField(BillHeader.EntryID) + "<br/>";
                if (CRUDAction == MyCode.Utils.CrudAction.Create) emailBody = emailBody + "CreatedBy: " + HtmlEncodeField(BillHeader.CreatedBy) + "<br/>";
                if (CRUDAction == MyCode.Utils.CrudAction.Edit) emailBody = emailBody + "UpdatedBy: " + HtmlEncodeField(BillHeader.UpdatedBy) + "<br/>";
                if (CRUDAction == MyCode.Utils.CrudAction.Delete) emailBody = emailBody + "DeletedBy: " + HtmlEncodeField(BillHeader.UpdatedBy) + "<br/>";
                emailBody = emailBody + "BillRef: " + HtmlEncodeField(BillHeader.BillRef) + "<br/>";
                // BillYear and BillMonth are appended without a null check or "N0", so they print
                // in plain ToString form, such as "2" for the month.
                emailBody = emailBody + "BillYear: " + BillHeader.BillYear.ToString() + "<br/>";
                emailBody = emailBody + "BillMonth: " + BillHeader.BillMonth.ToString() + "<br/>";
                if (BillHeader.BillCount != null) emailBody = emailBody + "BillCount: " + BillHeader.BillCount.Value.ToString("N0") + "<br/>";
                // Both the corporate and non-corporate checks read through CustomerCustomerFK. The
                // name comes from whichever related record is linked, and if both keys were set,
                // two Customer lines would appear.
                if (BillHeader.CustomerCustomerFK.CorporateFK != null) emailBody = emailBody + "Customer: " + HtmlEncodeField(BillHeader.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                if (BillHeader.CustomerCustomerFK.NoncorporateFK != null) emailBody = emailBody + "Customer: " + HtmlEncodeField(BillHeader.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                if (BillHeader.BillGroupFK != null) emailBody = emailBody + "BillGroup: " + BillHeader.BillGroupFK.Value.ToString("N0") + "<br/>";
                // These keys go through HtmlEncodeField instead of "N0", so whatever type they
                // hold is printed via its ToString and escaped.
                if (BillHeader.BillMeterFK != null) emailBody = emailBody + "BillMeter: " + HtmlEncodeField(BillHeader.BillMeterFK) + "<br/>";
                // Always added: the raw key, a slash, then the text GetAddressLocation builds from
                // the related address location object, for example "17/" followed by that text.
                emailBody = emailBody + "AddressLocation: " + HtmlEncodeField(BillHeader.AddressLocationFK) + "/" + HtmlEncodeField(CommonBusinessLogic.GetAddressLocation(BillHeader.AddressLocationAddressLocationFK)) + "<br/>";
                if (BillHeader.BilledCustomerClassFK != null) emailBody = emailBody + "BilledCustomerClass: " + BillHeader.BilledCustomerClassFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BilledPropertyClassFK != null) emailBody = emailBody + "BilledPropertyClass: " + BillHeader.BilledPropertyClassFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BilledVehicleClassFK != null) emailBody = emailBody + "BilledVehicleClass: " + BillHeader.BilledVehicleClassFK.Value.ToString("N0") + "<br/>";
                // Appended with the default string conversion of the current culture, without
                // encoding or fixed formatting.
                if (BillHeader.MeterReadingStart != null) emailBody = emailBody + "MeterReadingStart: " + BillHeader.MeterReadingStart + "<br/>";
                if (BillHeader.MeterReadingEnd != null) emailBody = emailBody + "MeterReadingEnd: " + BillHeader.MeterReadingEnd + "<br/>";
                // Required dates use "d-MMM-yyyy": day with no leading zero, abbreviated month
                // name, four-digit year. Nullable dates further down use the same pattern only
                // when a value is present.
                emailBody = emailBody + "DateBillGenerated: " + BillHeader.DateBillGenerated.ToString("d-MMM-yyyy") + "<br/>";
                emailBody = emailBody + "DueDate: " + BillHeader.DueDate.ToString("d-MMM-yyyy") + "<br/>";
                if (BillHeader.WebGUID != null) emailBody = emailBody + "WebGUID: " + HtmlEncodeField(BillHeader.WebGUID) + "<br/>";
                // Boolean flags print as "True" or "False" through bool.ToString.
                emailBody = emailBody + "IsGenericWebGuid: " + BillHeader.IsGenericWebGuid.ToString() + "<br/>";
                if (BillHeader.BilledPropertyFK != null) emailBody = emailBody + "BilledProperty: " + BillHeader.BilledPropertyFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BilledVehicleFK != null) emailBody = emailBody + "BilledVehicle: " + BillHeader.BilledVehicleFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BilledCustomerFK != null) emailBody = emailBody + "BilledCustomer: " + BillHeader.BilledCustomerFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.RatePerSquareMeterLand != null) emailBody = emailBody + "RatePerSquareMeterLand: " + BillHeader.RatePerSquareMeterLand + "<br/>";
                if (BillHeader.RatePerSquareMeterBuilding != null) emailBody = emailBody + "RatePerSquareMeterBuilding: " + BillHeader.RatePerSquareMeterBuilding + "<br/>";
                if (BillHeader.SquareMeterOccupiedLand != null) emailBody = emailBody + "SquareMeterOccupiedLand: " + BillHeader.SquareMeterOccupiedLand + "<br/>";
                if (BillHeader.SquareMeterOccupiedBuilding != null) emailBody = emailBody + "SquareMeterOccupiedBuilding: " + BillHeader.SquareMeterOccupiedBuilding + "<br/>";
                if (BillHeader.AddressStreetValuationFK != null) emailBody = emailBody + "AddressStreetValuation: " + BillHeader.AddressStreetValuationFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.PropertyUsageFK != null) emailBody = emailBody + "PropertyUsage: " + BillHeader.PropertyUsageFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BilledPropertyValuationFK != null) emailBody = emailBody + "BilledPropertyValuation: " + BillHeader.BilledPropertyValuationFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BillItemDiscountFK != null) emailBody = emailBody + "BillItemDiscount: " + BillHeader.BillItemDiscountFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.ValuationDate != null) emailBody = emailBody + "ValuationDate: " + BillHeader.ValuationDate.Value.ToString("d-MMM-yyyy") + "<br/>";
                if (BillHeader.BillingOfficerFK != null) emailBody = emailBody + "BillingOfficer: " + BillHeader.BillingOfficerFK.Value.ToString("N0") + "<br/>";
                emailBody = emailBody + "IsAdhocBill: " + BillHeader.IsAdhocBill.ToString() + "<br/>";
                if (BillHeader.Notes != null) emailBody = emailBody + "Notes: " + HtmlEncodeField(BillHeader.Notes) + "<br/>";
                if (BillHeader.SysRef != null) emailBody = emailBody + "SysRef: " + HtmlEncodeField(BillHeader.SysRef) + "<br/>";
                if (BillHeader.ParentFK != null) emailBody = emailBody + "Parent: " + BillHeader.ParentFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.BillerFK != null) emailBody = emailBody + "Biller: " + BillHeader.BillerFK.Value.ToString("N0") + "<br/>";
                if (BillHeader.PaymentRef != null) emailBody = emailBody + "PaymentRef: " + HtmlEncodeField(BillHeader.PaymentRef) + "<br/>";
                if (BillHeader.BillPeriodStart != null) emailBody = emailBody + "BillPeriodStart: " + BillHeader.BillPeriodStart.Value.ToString("d-MMM-yyyy") + "<br/>";
                if (BillHeader.BillPeriodEnd != null) emailBody = emailBody + "BillPeriodEnd: " + BillHeader.BillPeriodEnd.Value.ToString("d-MMM-yyyy") + "<br/>";
                if (BillHeader.BilledMeterClassFK != null) emailBody = emailBody + "BilledMeterClass: " + HtmlEncodeField(BillHeader.BilledMeterClassFK) + "<br/>";
                if (BillHeader.BilledMeterFK != null) emailBody = emailBody + "BilledMeter: " + HtmlEncodeField(BillHeader.BilledMeterFK) + "<br/>";
                var fromAddress = emails;
                var toAddress = await CommonBusinessLogic.GetUserEmail();
                // Same sender, recipient and subject pattern as the bill group overload, so mail
                // from both entities looks alike to the recipient.
                await MyCode.Utils.SendMail(fromAddress, toAddress, "", "", emailBody, "Alert from " + strClient.ToUpper() + " CMAS", true, "");
            }
            if (smss != "")
            {
                await MyCode.Utils.SendSMS(smss, "Alert from " + strClient + " CIS Bill", "");
            }
        }
        /// <summary>
        /// Bill item notification. This is the only overload that writes fullURL into the body and
        /// acts on Is_Dunning_Charge by appending an arrears notice.
        /// </summary>
        async Task DataCreationNotificationJob(BillItem BillItem, MyCode.Utils.CrudAction CRUDAction, string fullURL, bool Is_Dunning_Charge)
        {
            // Every step, from the address lookup through both sends, sits inside this try. The
            // empty catch below discards any exception, so the awaiting caller always completes
            // normally and gets no sign that a notification failed.
            try
            {
                string strClient = MyCode.Utils.GetClientName();
                string emails = "";
                string smss = "";
                (emails, smss) = await MyCode.Utils.GetEmailSmsAddress(BillItem._TableName, BillItem.EntryID, emails, smss);
                // Both related lookups below are awaited here in sequence, so building the body
                // costs two extra round trips before anything is sent.
                if (emails != "")
                {
                    string emailBody = "";
                    emailBody = "BillItem<br/>";
                    emailBody = emailBody + "EntryID: " + HtmlEncodeField(BillItem.EntryID) + "<br/>";
                    if (CRUDAction == MyCode.Utils.CrudAction.Create) emailBody = emailBody + "CreatedBy: " + HtmlEncodeField(BillItem.CreatedBy) + "<br/>";
                    if (CRUDAction == MyCode.Utils.CrudAction.Edit) emailBody = emailBody + "UpdatedBy: " + HtmlEncodeField(BillItem.UpdatedBy) + "<br/>";
                    if (CRUDAction == MyCode.Utils.CrudAction.Delete) emailBody = emailBody + "DeletedBy: " + HtmlEncodeField(BillItem.UpdatedBy) + "<br/>";
                    // The header key is followed by a slash and the text that GetBillHeader
                    // returns for the navigation object. That awaited result is encoded like any
                    // other field.
                    emailBody = emailBody + "BillHeader: " + HtmlEncodeField(BillItem.BillHeaderFK) + "/" + HtmlEncodeField(await CommonBusinessLogic.GetBillHeader(BillItem.BillHeaderBillHeaderFK)) + "<br/>";
                    emailBody = emailBody + "BillFlag: " + BillItem.BillFlag.ToString() + "<br/>";
                    if (BillItem.BillMeterFK != null) emailBody = emailBody + "BillMeter: " + HtmlEncodeField(BillItem.BillMeterFK) + "<br/>";
                    emailBody = emailBody + "Activities: " + HtmlEncodeField(BillItem.ActivitiesFK) + "/" + HtmlEncodeField(await CommonBusinessLogic.GetActivities(BillItem.ActivitiesActivitiesFK)) + "<br/>";
                    if (BillItem.FormulaFK != null) emailBody = emailBody + "Formula: " + HtmlEncodeField(BillItem.FormulaFK) + "<br/>";
                    if (BillItem.FormulaDescription != null) emailBody = emailBody + "FormulaDescription: " + HtmlEncodeField(BillItem.FormulaDescription) + "<br/>";
                    // Readings are included only when they convert to a nonzero int.
                    // Convert.ToInt32 rounds to the nearest integer, so a reading of 0.4 becomes 0
                    // and is left out, while 0.6 becomes 1 and is shown. A reading beyond the int
                    // range would throw and fall into the catch.
                    if (Convert.ToInt32(BillItem.PreviousReading) != 0) emailBody = emailBody + "PreviousReading: " + BillItem.PreviousReading.ToString() + "<br/>";
                    if (Convert.ToInt32(BillItem.CurrentReading) != 0) emailBody = emailBody + "CurrentReading: " + BillItem.CurrentReading.ToString() + "<br/>";
                    emailBody = emailBody + "Activity.ActivityName: " + HtmlEncodeField(BillItem.ActivityName) + "<br/>";
                    if (BillItem.AssessmentFK != null) emailBody = emailBody + "Assessment: " + HtmlEncodeField(BillItem.AssessmentFK) + "<br/>";
                    if (BillItem.OccupiedLand != null) emailBody = emailBody + "OccupiedLand: " + BillItem.OccupiedLand + "<br/>";
                    if (BillItem.OccupiedBuilding != null) emailBody = emailBody + "OccupiedBuilding: " + BillItem.OccupiedBuilding + "<br/>";
                    if (BillItem.RateLand != null) emailBody = emailBody + "RateLand: " + BillItem.RateLand + "<br/>";
                    if (BillItem.RateBuilding != null) emailBody = emailBody + "RateBuilding: " + BillItem.RateBuilding + "<br/>";
                    if (BillItem.BaseAmount != null) emailBody = emailBody + "BaseAmount: " + BillItem.BaseAmount + "<br/>";
                    // The three percent fields have no null check and are always listed, printed
                    // with default string conversion.
                    emailBody = emailBody + "ValuationExemptedPercent: " + BillItem.ValuationExemptedPercent + "<br/>";
                    if (BillItem.GrossAmount != null) emailBody = emailBody + "GrossAmount: " + BillItem.GrossAmount + "<br/>";
                    emailBody = emailBody + "RateDiscountPercent: " + BillItem.RateDiscountPercent + "<br/>";
                    emailBody = emailBody + "ActivityDiscountPercent: " + BillItem.ActivityDiscountPercent + "<br/>";
                    if (BillItem.DiscountedValue != null) emailBody = emailBody + "DiscountedValue: " + BillItem.DiscountedValue + "<br/>";
                    if (BillItem.TaxValue != null) emailBody = emailBody + "TaxValue: " + BillItem.TaxValue + "<br/>";
                    if (BillItem.ChargeValue != null) emailBody = emailBody + "ChargeValue: " + BillItem.ChargeValue + "<br/>";
                    if (BillItem.TotalForIAS != null) emailBody = emailBody + "TotalForIAS: " + BillItem.TotalForIAS + "<br/>";
                    if (BillItem.FlatChargeValue != null) emailBody = emailBody + "FlatChargeValue: " + BillItem.FlatChargeValue + "<br/>";
                    if (BillItem.TotalBillAmount != null) emailBody = emailBody + "TotalBillAmount: " + BillItem.TotalBillAmount + "<br/>";
                    if (BillItem.BelongsToFK != null) emailBody = emailBody + "BelongsTo: " + HtmlEncodeField(BillItem.BelongsToFK) + "<br/>";
                    if (BillItem.SortOrder != null) emailBody = emailBody + "SortOrder: " + BillItem.SortOrder.Value.ToString("N0") + "<br/>";
                    if (BillItem.Notes != null) emailBody = emailBody + "Notes: " + HtmlEncodeField(BillItem.Notes) + "<br/>";
                    if (BillItem.AdhocBillItemName != null) emailBody = emailBody + "AdhocBillItemName: " + HtmlEncodeField(BillItem.AdhocBillItemName) + "<br/>";
                    if (BillItem.ChargeToPrepaidMeter != null) emailBody = emailBody + "ChargeToPrepaidMeter: " + HtmlEncodeField(BillItem.ChargeToPrepaidMeter) + "<br/>";
                    // The caller's URL is encoded and closed with a double break, which separates
                    // the field list from any notice that follows.
                    emailBody = emailBody + "URLLink: " + HtmlEncodeField(fullURL) + "<br/><br/>";
                    // When the dunning flag is set, a fixed notice to owners on a payment plan is
                    // appended after the URL. It names a seven-day payment window and a debt
                    // recovery levy. The fragments are joined directly with no separators between
                    // them.
                    if (Is_Dunning_Charge == true)
                    {
                        emailBody = emailBody + "NOTICE TO OWNERS IN ARREARS<br/>";
                        emailBody = emailBody + "<br/>";
                        emailBody = emailBody + "";
                        emailBody = emailBody + "The above is to notify owners on a payment plan that you are in";
                        emailBody = emailBody + "arrears with your regular fixed monthly installment due to the City.";
                        emailBody = emailBody + "Full payment within seven (7) days of the date of this message is";
                        emailBody = emailBody + "required to avoid further actions.";
                        emailBody = emailBody + "";
                        emailBody = emailBody + "Please note that a debt recovery levy is attracted every time a";
                        emailBody = emailBody + "recovery measure is taken against you for default of payments.";
                    }
                    // Here the first address slot of SendMail receives the client name from
                    // GetClientName, not the looked-up email list used by the other two overloads.
                    var fromAddress = strClient;
                    var toAddress = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(fromAddress, toAddress, "", "", emailBody, "Alert from " + strClient.ToUpper() + " CMAS", true, "");
                }
                if (smss != "")
                {
                    // The SMS send is inside the try, so if the email send above throws, the SMS
                    // is never attempted.
                    await MyCode.Utils.SendSMS(smss, "Alert from " + strClient + " CIS Bill", "");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
