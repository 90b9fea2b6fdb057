/*
 * Builds and sends HTML email and SMS alerts when port location, prepaid parking vehicle, customs
 * duty and vehicle plate assignment records are created, edited or deleted. Each alert method that
 * sends anything first asks Utils.GetEmailSmsAddress for an email address and a phone number tied
 * to the record's table name and EntryID. It sends an email only when the address is non-empty and
 * an SMS only when the phone number is non-empty, so either channel, both or neither may fire. The
 * email goes from the looked-up address to the address returned by
 * CommonBusinessLogic.GetUserEmail, and its body is assembled by string concatenation. The
 * two-argument CustomsDutyAlert overload sends nothing and instead validates the linked customer
 * records.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Needs only the record and the action. The mode picks the audit line in the email:
        /// CreatedBy for Create, UpdatedBy for Edit or Delete, and neither for any other value.
        /// </summary>
        async public static Task PortLocationAlert(PortLocation instancePortLocation, Utils.CrudAction mode)
        {
            // The same client name goes into the email subject in upper case and into the SMS text
            // unchanged; a client name of "north" gives the subject "ALERT NORTH: Port Location".
            string clientName = Utils.GetClientName();
            // Both values start empty and are replaced by the tuple the lookup returns. An empty
            // result is what the checks below treat as "no channel configured".
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(instancePortLocation._TableName, instancePortLocation.EntryID, emailAddress, phoneNumber);
            // Email Alert
            if (emailAddress != "")
            {
                switch (mode)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }
                // Each field becomes its own HTML line with a bold label followed by " : " and the
                // value, ending in a <br> break.
                string mailBody = "Hello, <br><br>";
                mailBody += "A PortLocation has been created with the following details -<br>";
                mailBody += "<b>EntryID</b> : " + instancePortLocation.EntryID + "<br>";
                if (mode == Utils.CrudAction.Create) mailBody += "<b>CreatedBy</b> : " + instancePortLocation.CreatedBy + "<br>";
                if (mode == Utils.CrudAction.Edit) mailBody += "<b>UpdatedBy</b> : " + instancePortLocation.UpdatedBy + "<br>";
                if (mode == Utils.CrudAction.Delete) mailBody += "<b>UpdatedBy</b> : " + instancePortLocation.UpdatedBy + "<br>";
                mailBody += "<b>PortLocationName</b> : " + instancePortLocation.PortLocationName + "<br>";
                // Appends the raw key and then the text that
                // CommonBusinessLogic.GetAddressLocation returns for the related
                // AddressLocationAddressLocationFK object.
                mailBody += "<b>AddressLocationFK</b> : " + instancePortLocation.AddressLocationFK + " [" + CommonBusinessLogic.GetAddressLocation(instancePortLocation.AddressLocationAddressLocationFK) + "<br>";
                // SysRef is optional and is written only when it is not null, so an unset
                // reference leaves no label in the mail.
                if (instancePortLocation.SysRef != null) mailBody += "<b>SysRef</b> : " + instancePortLocation.SysRef + "<br>";
                string mailFrom = emailAddress;
                // The recipient is fetched again on every call. It is awaited only after the body
                // is built, and only when an email address was found.
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "ALERT " + clientName.ToUpper() + ": Port Location", true, "");
            }
            // SMS Alert
            if (phoneNumber != "")
            {
                // The SMS is independent of the email branch and is sent even when no email
                // address came back. Its text is the same for every mode.
                await Utils.SendSMS(phoneNumber, "ALERT " + clientName + ": A Port Location has been created/edited.", "", "223", "", "");
            }
        }

        async public static Task PrepaidParkingAlert(PrepaidParkingVehicle instancePrepaidParkingVehicle, Utils.CrudAction mode)
        {
            if (mode == Utils.CrudAction.Create) { }
            if (mode == Utils.CrudAction.Edit) { }
            if (mode == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the same lookup, build and send order as PortLocationAlert, with fields specific
        /// to prepaid parking vehicles.
        /// </summary>
        async public static Task PrepaidParkingAlert(PrepaidParkingVehicle instancePrepaidParkingVehicle, Utils.CrudAction mode, string alertEmailAddress, bool sendMail)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(instancePrepaidParkingVehicle._TableName, instancePrepaidParkingVehicle.EntryID, emailAddress, phoneNumber);
            // Email Alert
            if (emailAddress != "")
            {
                switch (mode)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }
                string mailBody = "Hello, <br><br>";
                mailBody += "A PrepaidParkingVehicle has been created with the following details -<br>";
                mailBody += "<b>EntryID</b> : " + instancePrepaidParkingVehicle.EntryID + "<br>";
                if (mode == Utils.CrudAction.Create) mailBody += "<b>CreatedBy</b> : " + instancePrepaidParkingVehicle.CreatedBy + "<br>";
                if (mode == Utils.CrudAction.Edit) mailBody += "<b>UpdatedBy</b> : " + instancePrepaidParkingVehicle.UpdatedBy + "<br>";
                if (mode == Utils.CrudAction.Delete) mailBody += "<b>UpdatedBy</b> : " + instancePrepaidParkingVehicle.UpdatedBy + "<br>";
                mailBody += "<b>VehicleFK</b> : " + instancePrepaidParkingVehicle.VehicleFK + "<br>";
                mailBody += "<b>PrepaidParkingFK</b> : " + instancePrepaidParkingVehicle.PrepaidParkingFK + "<br>";
                // DateRegistered is not nullable here and is always included, formatted as year,
                // abbreviated month name and day.
                mailBody += "<b>DateRegistered</b> : " + instancePrepaidParkingVehicle.DateRegistered.ToString("yyyy-MMM-dd") + "<br>";
                // CreditBalance is nullable. .Value is read only after the null check, and under a
                // culture that groups with commas, 1234.5 is shown as "1,234.50".
                if (instancePrepaidParkingVehicle.CreditBalance != null)
                {
                    mailBody += "<b>CreditBalance</b> : " + instancePrepaidParkingVehicle.CreditBalance.Value.ToString("#,##0.00") + "<br>";
                }
                if (instancePrepaidParkingVehicle.SysRef != null) mailBody += "<b>SysRef</b> : " + instancePrepaidParkingVehicle.SysRef + "<br>";
                // The boolean is concatenated directly, so it appears as "True" or "False".
                mailBody += "<b>IsInactive</b> : " + instancePrepaidParkingVehicle.IsInactive + "<br>";
                string mailFrom = emailAddress;
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "ALERT " + clientName.ToUpper() + ": Prepaid Parking Vehicle", true, "");
            }
            // SMS Alert
            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, "ALERT " + clientName + ": A Prepaid Parking Vehicle has been created/edited.", "", "223", "", "");
            }
        }

        /// <summary>
        /// Validates the customers linked to the duty record, clearing agent first and shipper
        /// second. Each validation runs only when its key (ClearingAgent or ShipperFK) is set, and
        /// each receives the matching navigation object rather than the key.
        /// </summary>
        async public static Task CustomsDutyAlert(CustomsDuty instanceCustomsDuty, Utils.CrudAction mode)
        {
            if (mode == Utils.CrudAction.Create) { }
            if (mode == Utils.CrudAction.Edit) { }
            if (mode == Utils.CrudAction.Delete) { }
            if (instanceCustomsDuty.ClearingAgent != null)
            {
                await CommonBusinessLogic.ValidateCustomer(instanceCustomsDuty.CustomerClearingAgent);
            }
            if (instanceCustomsDuty.ShipperFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(instanceCustomsDuty.CustomerShipperFK);
            }
        }

        /// <summary>
        /// Sends the fullest of these alerts. Most customs fields are optional and each one appears
        /// in the email only when it has a value.
        /// </summary>
        async public static Task CustomsDutyAlert(CustomsDuty instanceCustomsDuty, Utils.CrudAction mode, string alertEmailAddress, bool sendMail)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(instanceCustomsDuty._TableName, instanceCustomsDuty.EntryID, emailAddress, phoneNumber);
            // Email Alert
            if (emailAddress != "")
            {
                switch (mode)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }
                string mailBody = "Hello, <br><br>";
                mailBody += "A CustomsDuty has been created with the following details -<br>";
                mailBody += "<b>EntryID</b> : " + instanceCustomsDuty.EntryID + "<br>";
                if (mode == Utils.CrudAction.Create) mailBody += "<b>CreatedBy</b> : " + instanceCustomsDuty.CreatedBy + "<br>";
                if (mode == Utils.CrudAction.Edit) mailBody += "<b>UpdatedBy</b> : " + instanceCustomsDuty.UpdatedBy + "<br>";
                if (mode == Utils.CrudAction.Delete) mailBody += "<b>UpdatedBy</b> : " + instanceCustomsDuty.UpdatedBy + "<br>";
                mailBody += "<b>AWB</b> : " + instanceCustomsDuty.AWB + "<br>";
                // Each nullable field below is checked before .Value is read, so an unset field
                // adds no line at all rather than an empty label.
                if (instanceCustomsDuty.ItemShipmentFK != null)
                {
                    mailBody += "<b>ItemShipmentFK</b> : " + instanceCustomsDuty.ItemShipmentFK.Value.ToString("#,##0.00") + "<br>";
                }
                if (instanceCustomsDuty.ShipperFK != null)
                {
                    mailBody += "<b>ShipperFK</b> : " + instanceCustomsDuty.ShipperFK.Value.ToString("#,##0.00") + "<br>";
                }
                if (instanceCustomsDuty.SourceCountryFK != null)
                {
                    mailBody += "<b>SourceCountryFK</b> : " + instanceCustomsDuty.SourceCountryFK.Value.ToString("#,##0.00") + "<br>";
                }
                if (instanceCustomsDuty.ArrivalDate != null)
                {
                    // Nullable dates in this method use day, abbreviated month and year, unlike
                    // the year-first format used for DateRegistered elsewhere in this class.
                    mailBody += "<b>ArrivalDate</b> : " + instanceCustomsDuty.ArrivalDate.Value.ToString("dd-MMM-yyyy") + "<br>";
                }
                if (instanceCustomsDuty.ArrivalPort != null)
                {
                    mailBody += "<b>ArrivalPort</b> : " + instanceCustomsDuty.ArrivalPort.Value.ToString("#,##0.00") + "<br>";
                }
                if (instanceCustomsDuty.AssessedDate != null)
                {
                    mailBody += "<b>AssessedDate</b> : " + instanceCustomsDuty.AssessedDate.Value.ToString("dd-MMM-yyyy") + "<br>";
                }
                if (instanceCustomsDuty.AssessedDuty != null)
                {
                    mailBody += "<b>AssessedDuty</b> : " + instanceCustomsDuty.AssessedDuty.Value.ToString("#,##0.00") + "<br>";
                }
                // When CurrencyFK is set, the related CurrencyCurrencyFK object must be loaded,
                // because its CurrencyName is read without a null check.
                if (instanceCustomsDuty.CurrencyFK != null) mailBody += "<b>CurrencyFK</b> : " + instanceCustomsDuty.CurrencyFK + " [" + instanceCustomsDuty.CurrencyCurrencyFK.CurrencyName + "<br>";
                if (instanceCustomsDuty.ClearingAgent != null)
                {
                    mailBody += "<b>ClearingAgent</b> : " + instanceCustomsDuty.ClearingAgent.Value.ToString("#,##0.00") + "<br>";
                }
                if (instanceCustomsDuty.SysRef != null) mailBody += "<b>SysRef</b> : " + instanceCustomsDuty.SysRef + "<br>";
                if (instanceCustomsDuty.BankTransactionFK != null)
                {
                    mailBody += "<b>BankTransactionFK</b> : " + instanceCustomsDuty.BankTransactionFK.Value.ToString("#,##0.00") + "<br>";
                }
                if (instanceCustomsDuty.BankTransactionObjectFK != null)
                {
                    mailBody += "<b>BankTransactionObjectFK</b> : " + instanceCustomsDuty.BankTransactionObjectFK.Value.ToString("#,##0.00") + "<br>";
                }
                string mailFrom = emailAddress;
                // As in the other alerts, the recipient lookup happens only inside the email
                // branch, so a record with only a phone number never calls GetUserEmail.
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                // The subject is built from the fixed "ALERT " prefix, the upper-cased client name
                // and a readable entity name.
                await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "ALERT " + clientName.ToUpper() + ": Customs Duty", true, "");
            }
            // SMS Alert
            if (phoneNumber != "")
            {
                // The SMS does not depend on mode and is sent whenever the lookup returned a phone
                // number.
                await Utils.SendSMS(phoneNumber, "ALERT " + clientName + ": A Customs Duty has been created/edited.", "", "223", "", "");
            }
        }

        async public static Task VehiclePlateAssignedAlert(VehiclePlateAssigned instanceVehiclePlateAssigned, Utils.CrudAction mode)
        {
            if (mode == Utils.CrudAction.Create) { }
            if (mode == Utils.CrudAction.Edit) { }
            if (mode == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// This is the only alert here whose sendMail flag is read. It decides whether the built
        /// email is actually sent, and it has no effect on the SMS.
        /// </summary>
        async public static Task VehiclePlateAssignedAlert(VehiclePlateAssigned instanceVehiclePlateAssigned, Utils.CrudAction mode, string alertEmailAddress, bool sendMail)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(instanceVehiclePlateAssigned._TableName, instanceVehiclePlateAssigned.EntryID, emailAddress, phoneNumber);
            // Email Alert
            if (emailAddress != "")
            {
                switch (mode)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }
                string mailBody = "Hello, <br><br>";
                mailBody += "A VehiclePlateAssigned has been created with the following details -<br>";
                mailBody += "<b>EntryID</b> : " + instanceVehiclePlateAssigned.EntryID + "<br>";
                if (mode == Utils.CrudAction.Create) mailBody += "<b>CreatedBy</b> : " + instanceVehiclePlateAssigned.CreatedBy + "<br>";
                if (mode == Utils.CrudAction.Edit) mailBody += "<b>UpdatedBy</b> : " + instanceVehiclePlateAssigned.UpdatedBy + "<br>";
                if (mode == Utils.CrudAction.Delete) mailBody += "<b>UpdatedBy</b> : " + instanceVehiclePlateAssigned.UpdatedBy + "<br>";
                // DateRegistered is always written in year-first form, while the optional
                // DateDeassigned below uses day-first form.
                mailBody += "<b>DateRegistered</b> : " + instanceVehiclePlateAssigned.DateRegistered.ToString("yyyy-MMM-dd") + "<br>";
                mailBody += "<b>VehicleFK</b> : " + instanceVehiclePlateAssigned.VehicleFK + "<br>";
                mailBody += "<b>VehiclePlateFK</b> : " + instanceVehiclePlateAssigned.VehiclePlateNumberFK + "<br>";
                // DateDeassigned appears only when it has a value, so the email for a current
                // assignment normally has no deassigned line.
                if (instanceVehiclePlateAssigned.DateDeassigned != null)
                {
                    mailBody += "<b>DateDeassigned</b> : " + instanceVehiclePlateAssigned.DateDeassigned.Value.ToString("dd-MMM-yyyy") + "<br>";
                }
                // IsCurrent is concatenated as "True" or "False".
                mailBody += "<b>IsCurrent</b> : " + instanceVehiclePlateAssigned.IsCurrent + "<br>";
                if (instanceVehiclePlateAssigned.SysRef != null) mailBody += "<b>SysRef</b> : " + instanceVehiclePlateAssigned.SysRef + "<br>";
                string mailFrom = emailAddress;
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                // With sendMail false, the body and recipient have still been built and fetched,
                // but no email goes out.
                if (sendMail)
                {
                    await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "ALERT " + clientName.ToUpper() + ": Vehicle Plate Assigned", true, "");
                }
            }
            // SMS Alert
            if (phoneNumber != "")
            {
                // The SMS branch runs after the email branch whatever sendMail is, as long as a
                // phone number was found.
                await Utils.SendSMS(phoneNumber, "ALERT " + clientName + ": A Vehicle Plate Assigned has been created/edited.", "", "223", "", "");
            }
        }
    }
}
