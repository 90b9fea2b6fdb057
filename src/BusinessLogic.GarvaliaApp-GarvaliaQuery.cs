/*
 * Sends email and SMS notices about Garvalia app, app-lock, device and phone records after a
 * create, edit or delete, as part of the partial BusinessLogic class. Each notice method gets the
 * client name and asks GetEmailSmsAddress for an email and an SMS address, keyed by the record's
 * table name and entry id. A non-empty email address leads to an HTML body that lists the record's
 * fields, sent with the current user's email. A non-empty SMS address leads to a short fixed text.
 * The two channels are independent, so a record may trigger both, either or neither.
 */
using System;
using System.Web.Routing;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    using System.Threading.Tasks;

    public partial class BusinessLogic
    {
        // GarvaliaApp
        private static async Task GarvaliaAppSendInfoMsg(GarvaliaApp garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            // The client name appears in the email subject, upper-cased, and in the SMS text as it
            // stands.
            var clientName = GetClientName();
            // Both addresses start empty and are handed to GetEmailSmsAddress, whose returned pair
            // replaces them; an address that comes back empty switches off that channel.
            string eInfoAddr = "", smsInfoAddr = "";
            (eInfoAddr, smsInfoAddr) = await GetEmailSmsAddress(garvalia._TableName, garvalia.EntryID, eInfoAddr, smsInfoAddr);

            // Email is built only when an email address was found for this table and entry.
            if (eInfoAddr != "")
            {
                // Despite its name, tableName accumulates the whole HTML email body, one field per
                // line with a <br> after each value.
                var tableName = "<b>GarvaliaApp</b>";
                tableName += $"Entry <b>{garvalia.EntryID}</b><br>";

                // The @ prefix marks a verbatim identifier, so @garvalia is the same variable as garvalia.
                // Create shows CreatedBy, and both Edit and Delete show UpdatedBy. Any other
                // action adds no actor line.
                if (action == CrudAction.Create) tableName += $"Rugahawe n'umukoro <b>{@garvalia.CreatedBy}</b><br>";
                // Edit and Delete both read UpdatedBy, so the record passed in must already carry
                // the editor or deleter for those actions.
                if (action == CrudAction.Edit) tableName += $"Yagihinduwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";
                if (action == CrudAction.Delete) tableName += $"Gisibwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";

                // AppName is written every time, while AppId is added only when it is not null, so
                // a missing id produces no empty line.
                tableName += $"Ukoresha app <b>{garvalia.AppName}</b><br>";
                if (garvalia.AppId != null) tableName += $"Inomero y'ikireranyo ya App (AppId) <b>{garvalia.AppId}</b><br>";

                // Send email
                string emailTo = eInfoAddr, userEmail;
                // The current user's email is passed straight after the recipient list to
                // SendMail.
                userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", tableName,
                    $"Andi (info email) ya {clientName.ToUpper()} ; GarvaliaApp record (AOA)", true);
            }
            if (smsInfoAddr != "")
            {
                // The SMS carries only the client name and the entity name, with no field values,
                // so the recipient must look up the record itself.
                await SendSMS(smsInfoAddr, $"Sisitemu ya {clientName}: GarvaliaApp record (AOA); " + ", ", "", "1122", "", "");
            }
        }

        // GarvaliaAppLock
        private static async Task GarvaliaAppLockValidate(GarvaliaAppLock garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            if (action == CrudAction.Create)
            {
                ;
            }

            if (action == CrudAction.Edit)
            {
                ;
            }

            if (action == CrudAction.Delete)
            {
                ;
            }
        }

        /// <summary>
        /// Follows the same path as GarvaliaAppSendInfoMsg; only the title, subject, SMS text and
        /// listed fields differ.
        /// </summary>
        private static async Task GarvaliaAppLockSendInfoMsg(GarvaliaAppLock garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            var clientName = GetClientName();
            string eInfoAddr = "", smsInfoAddr = "";
            (eInfoAddr, smsInfoAddr) = await GetEmailSmsAddress(garvalia._TableName, garvalia.EntryID, eInfoAddr, smsInfoAddr);

            if (eInfoAddr != "")
            {
                var tableName = "<b>GarvaliaAppLock</b>";
                tableName += $"Entry <b>{garvalia.EntryID}</b><br>";

                if (action == CrudAction.Create) tableName += $"Rugahawe n'umukoro <b>{@garvalia.CreatedBy}</b><br>";
                if (action == CrudAction.Edit) tableName += $"Yagihinduwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";
                if (action == CrudAction.Delete) tableName += $"Gisibwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";

                // Both foreign keys are printed as raw key values, not resolved to names.
                tableName += $"GarvaliaDeviceFK <b>{garvalia.GarvaliaDeviceFK}</b><br>";
                tableName += $"GarvaliaAppFK <b>{garvalia.GarvaliaAppFK}</b><br>";
                // DateStopped is shown only when set, formatted as four-digit year, month, day,
                // then 24-hour hours and minutes.
                if (garvalia.DateStopped != null) tableName += $"DateStopped <b>{garvalia.DateStopped:yyyy-MM-dd HH:mm}</b><br>";
                // SysRef is optional and left out entirely when null.
                if (garvalia.SysRef != null) tableName += $"SysRef <b>{garvalia.SysRef}</b><br>";

                // Send email
                string emailTo = eInfoAddr, userEmail;
                userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", tableName,
                    $"Andi (info email) ya {clientName.ToUpper()} ; GarvaliaAppLock record (AOA)", true);
            }
            if (smsInfoAddr != "")
            {
                await SendSMS(smsInfoAddr, $"Sisitemu ya {clientName}: GarvaliaAppLock record (AOA); " + ", ", "", "1122", "", "");
            }
        }

        // GarvaliaDevice
        private static async Task GarvaliaDeviceValidate(GarvaliaDevice garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            if (action == CrudAction.Create)
            {
                ;
            }

            if (action == CrudAction.Edit)
            {
                ;
            }

            if (action == CrudAction.Delete)
            {
                ;
            }
        }

        /// <summary>
        /// Same address lookup and send path as the other notice methods, listing device fields.
        /// </summary>
        private static async Task GarvaliaDeviceSendInfoMsg(GarvaliaDevice garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            var clientName = GetClientName();
            string eInfoAddr = "", smsInfoAddr = "";
            (eInfoAddr, smsInfoAddr) = await GetEmailSmsAddress(garvalia._TableName, garvalia.EntryID, eInfoAddr, smsInfoAddr);

            if (eInfoAddr != "")
            {
                var tableName = "<b>GarvaliaDevice</b>";
                tableName += $"Entry <b>{garvalia.EntryID}</b><br>";

                if (action == CrudAction.Create) tableName += $"Rugahawe n'umukoro <b>{@garvalia.CreatedBy}</b><br>";
                if (action == CrudAction.Edit) tableName += $"Yagihinduwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";
                if (action == CrudAction.Delete) tableName += $"Gisibwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";

                // DeviceID, EmailAddress and Phone are always written; if one is null, C#
                // interpolation renders it as an empty bold value rather than failing.
                tableName += $"DeviceID <b>{garvalia.DeviceID}</b><br>";
                tableName += $"EmailAddress <b>{garvalia.EmailAddress}</b><br>";
                // IpAddress and DeviceFcmToken are optional and omitted when null.
                if (garvalia.IpAddress != null) tableName += $"IpAddress <b>{garvalia.IpAddress}</b><br>";
                if (garvalia.DeviceFcmToken != null) tableName += $"DeviceFcmToken <b>{garvalia.DeviceFcmToken}</b><br>";
                tableName += $"Phone <b>{garvalia.Phone}</b><br>";

                // Send email
                string emailTo = eInfoAddr, userEmail;
                userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", tableName,
                    $"Andi (info email) ya {clientName.ToUpper()} ; GarvaliaDevice record (AOA)", true);
            }
            if (smsInfoAddr != "")
            {
                await SendSMS(smsInfoAddr, $"Sisitemu ya {clientName}: GarvaliaDevice record (AOA); " + ", ", "", "1122", "", "");
            }
        }

        // GarvaliaPhone
        private static async Task GarvaliaPhoneValidate(GarvaliaPhone garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            if (action == CrudAction.Create)
            {
                ;
            }

            if (action == CrudAction.Edit)
            {
                ;
            }

            if (action == CrudAction.Delete)
            {
                ;
            }
        }

        /// <summary>
        /// Same notice path, but the body can include a customer name reached through navigation
        /// properties.
        /// </summary>
        private static async Task GarvaliaPhoneSendInfoMsg(GarvaliaPhone garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            var clientName = GetClientName();
            string eInfoAddr = "", smsInfoAddr = "";
            (eInfoAddr, smsInfoAddr) = await GetEmailSmsAddress(garvalia._TableName, garvalia.EntryID, eInfoAddr, smsInfoAddr);

            if (eInfoAddr != "")
            {
                var tableName = "<b>GarvaliaPhone</b>";
                tableName += $"Entry <b>{garvalia.EntryID}</b><br>";

                if (action == CrudAction.Create) tableName += $"Rugahawe n'umukoro <b>{@garvalia.CreatedBy}</b><br>";
                if (action == CrudAction.Edit) tableName += $"Yagihinduwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";
                if (action == CrudAction.Delete) tableName += $"Gisibwe n'umukoro <b>{@garvalia.UpdatedBy}</b><br>";

                tableName += $"GarvaliaDeviceFK <b>{garvalia.GarvaliaDeviceFK}</b><br>";
                tableName += $"Phone <b>{garvalia.Phone}</b><br>";
                // The customer name is read only when CustomerFK has a value, and it is reached
                // through CustomerCustomerFK, so that related record must be populated whenever
                // the key is set.
                if (garvalia.CustomerFK.HasValue)
                {
                    // Corporate and noncorporate keys are checked separately, so a customer with
                    // both set would produce two Customer lines, and one with neither produces
                    // none.
                    if (garvalia.CustomerCustomerFK.CorporateFK.HasValue) tableName +=$"Customer <b>{garvalia.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName}</b><br>";
                    if (garvalia.CustomerCustomerFK.NoncorporateFK.HasValue) tableName +=$"Customer <b>{garvalia.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName}</b><br>";
                }
                // SysRef is added only when present.
                if (garvalia.SysRef != null) tableName += $"SysRef <b>{garvalia.SysRef}</b><br>";

                // Send email
                string emailTo = eInfoAddr, userEmail;
                userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, userEmail, "", "", tableName,
                    $"Andi (info email) ya {clientName.ToUpper()} ; GarvaliaPhone record (AOA)", true);
            }
            if (smsInfoAddr != "")
            {
                // Same fixed SMS form as the other entities, naming only GarvaliaPhone.
                await SendSMS(smsInfoAddr, $"Sisitemu ya {clientName}: GarvaliaPhone record (AOA); "  + ", ", "", "1122", "", "");
            }
        }

        // GarvaliaQuery
        private static async Task GarvaliaQueryValidate(GarvaliaQuery garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            if (action == CrudAction.Create)
            {
                ;
            }

            if (action == CrudAction.Edit)
            {
                ;
            }

            if (action == CrudAction.Delete)
            {
                ;
            }
        }

        /// <summary>
        /// Resolves the client name and the notice addresses the same way as the other notice
        /// methods for GarvaliaQuery records.
        /// </summary>
        private static async Task GarvaliaQuerySendInfoMsg(GarvaliaQuery garvalia, CrudAction action, string appName, bool runInInfoMsg)
        {
            var clientName = GetClientName();
            // The addresses come from the same table-name and entry-id lookup; the method ends
            // after assigning them.
            string eInfoAddr = "", smsInfoAddr = "";
            (eInfoAddr, smsInfoAddr) = await GetEmailSmsAddress(garvalia._TableName, garvalia.EntryID, eInfoAddr, smsInfoAddr);
        }
    }
}
