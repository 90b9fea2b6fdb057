/*
 * Sends email and SMS alerts after a revenue, route, route fare or sales tax payment record is
 * saved. Each post-processing method gets the client name, looks up the email and SMS recipients
 * for the record's table name and entry ID, and builds a plain-text message from the record's
 * fields. It mails that message from the current user's address, then sends a short SMS if an SMS
 * recipient was found. The route, route fare and sales tax payment pre-processing methods have
 * empty bodies.
 */
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Steps run in a fixed order: client name, recipient lookup, optional email, then optional
        /// SMS. The action value only picks which author line goes into the email.
        /// </summary>
        public async Task Revenue_PostValidationAndProcessing(Revenue entity, MyCode.Utils.CrudAction action, string info, bool flag)
        {
            var clientName = MyCode.Utils.GetClientName();
            // Both strings start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns. An empty result means there is no recipient of that kind, so the matching
            // step is skipped.
            var emailAddress = "";var smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            // Email and SMS are checked separately, so a record can trigger either one, both or
            // neither.
            if (emailAddress != "") 
            {
                var emailMsg = "The following are the details of the new Buffet Hotel Revenue with primary key " + entity.EntryID + "/n";

                // Only Create, Edit and Delete add an author line, so any other action value gives
                // a message with no author. A delete reports UpdatedBy, so the person who deleted
                // the record is read from the update field.
                if (action == MyCode.Utils.CrudAction.Create) emailMsg = emailMsg + "Created By: " + entity.CreatedBy + "/n";
                if (action == MyCode.Utils.CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + entity.UpdatedBy + "/n";
                if (action == MyCode.Utils.CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + entity.UpdatedBy + "/n";
                emailMsg = emailMsg + "RevenueName: " + entity.RevenueName + "/n";
                emailMsg = emailMsg + "AgencyCode: " + entity.AgencyCode + "/n";
                emailMsg = emailMsg + "RevenueCode: " + entity.RevenueCode + "/n";
                // Optional fields are added only when they are non-null. Required fields are
                // always added, and in C# concatenating a null gives an empty string, so a null
                // there leaves just the label.
                if (entity.AltCode != null) emailMsg = emailMsg + "AltCode: " + entity.AltCode + "/n";
                emailMsg = emailMsg + "AccountChartFK: " + entity.AccountChartFK + "/n";
                if (entity.SysRef != null) emailMsg = emailMsg + "SysRef: " + entity.SysRef + "/n";
                
                var emailToAddress = emailAddress;
                // The sender address is fetched only when there is an email to send.
                var emailFromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name followed by a fixed alert title.
                await MyCode.Utils.SendMail(emailToAddress, emailFromAddress, "", "", emailMsg, clientName.ToUpper() + " BUFFET HOTEL REVENUE PROCESSING ALERT", true);
            } // send email
            // The SMS is sent whether or not an email went out. Its text is fixed and does not
            // change with the action.
            if (smsAddress != "") await MyCode.Utils.SendSMS(smsAddress, clientName + " NEW BUFFET HOTEL REVENUE IS CREATED", "", "YOUR_SMS_API_KEY", "", "");
        }
        public async Task Route_PreValidationAndProcessing(Route entity, MyCode.Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Follows the same lookup, email and SMS steps as the revenue method, but with the route's
        /// own fields and alert titles.
        /// </summary>
        public async Task Route_PostValidationAndProcessing(Route entity, MyCode.Utils.CrudAction action, string info, bool flag)
        {
            var clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";var smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "") // send email
            {
                var emailMsg = "The following are the details of the new Route with primary key " + entity.EntryID + "/n";
                
                if (action == MyCode.Utils.CrudAction.Create) emailMsg = emailMsg + "Created By: " + entity.CreatedBy + "/n";
                if (action == MyCode.Utils.CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + entity.UpdatedBy + "/n";
                if (action == MyCode.Utils.CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + entity.UpdatedBy + "/n";
                emailMsg = emailMsg + "RouteName: " + entity.RouteName + "/n";
                // The "n0" format adds group separators and no decimals, so 12345 becomes "12,345"
                // under a culture that uses commas. The output depends on the current culture.
                if (entity.StartLocation.HasValue) emailMsg = emailMsg + "StartLocation: " + entity.StartLocation.Value.ToString("n0") + "/n";
                if (entity.EndLocation.HasValue) emailMsg = emailMsg + "EndLocation: " + entity.EndLocation.Value.ToString("n0") + "/n";
                // The coordinates are always added, using their default string form with no fixed
                // format.
                emailMsg = emailMsg + "StartLat: " + entity.StartLat + "/n";
                emailMsg = emailMsg + "StartLng: " + entity.StartLng + "/n";
                emailMsg = emailMsg + "EndLat: " + entity.EndLat + "/n";
                emailMsg = emailMsg + "EndLng: " + entity.EndLng + "/n";
                if (entity.SysRef != null) emailMsg = emailMsg + "SysRef: " + entity.SysRef + "/n";
                
                var emailToAddress = emailAddress;
                var emailFromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailToAddress, emailFromAddress, "", "", emailMsg, clientName.ToUpper() + " ROUTE PROCESSING ALERT", true);
            } // send email
            if (smsAddress != "") await MyCode.Utils.SendSMS(smsAddress, clientName + " NEW ROUTE IS CREATED", "", "YOUR_SMS_API_KEY", "", "");
        }
        public async Task RouteFare_PreValidationAndProcessing(RouteFare entity, MyCode.Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Follows the same steps as the route method. Nullable keys and amounts are added only
        /// when they have a value.
        /// </summary>
        public async Task RouteFare_PostValidationAndProcessing(RouteFare entity, MyCode.Utils.CrudAction action, string info, bool flag)
        {
            var clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";var smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "") // send email
            {
                var emailMsg = "The following are the details of the new Route Fare with primary key " + entity.EntryID + "/n";
                
                if (action == MyCode.Utils.CrudAction.Create) emailMsg = emailMsg + "Created By: " + entity.CreatedBy + "/n";
                if (action == MyCode.Utils.CrudAction.Edit) emailMsg = emailMsg + "Updated By: " + entity.UpdatedBy + "/n";
                if (action == MyCode.Utils.CrudAction.Delete) emailMsg = emailMsg + "Deleted By: " + entity.UpdatedBy + "/n";
                emailMsg = emailMsg + "RouteFareName: " + entity.RouteFareName + "/n";
                if (entity.RouteFK.HasValue) emailMsg = emailMsg + "RouteFK: " + entity.RouteFK.Value.ToString("n0") + "/n";
                if (entity.FareTypeFK.HasValue) emailMsg = emailMsg + "FareTypeFK: " + entity.FareTypeFK.Value.ToString("n0") + "/n";
                if (entity.TicketTypeFK.HasValue) emailMsg = emailMsg + "TicketTypeFK: " + entity.TicketTypeFK.Value.ToString("n0") + "/n";
                if (entity.TicketTenorFK.HasValue) emailMsg = emailMsg + "TicketTenorFK: " + entity.TicketTenorFK.Value.ToString("n0") + "/n";
                // The "n2" format always shows two decimals, so 1234.5 becomes "1,234.50" under a
                // culture that uses commas.
                if (entity.FareAmountFixed.HasValue) emailMsg = emailMsg + "FareAmountFixed: " + entity.FareAmountFixed.Value.ToString("n2") + "/n";
                if (entity.FareAmountPerMinute.HasValue) emailMsg = emailMsg + "FareAmountPerMinute: " + entity.FareAmountPerMinute.Value.ToString("n2") + "/n";
                if (entity.FareAmountPerKilometre.HasValue) emailMsg = emailMsg + "FareAmountPerKilometre: " + entity.FareAmountPerKilometre.Value.ToString("n2") + "/n";
                if (entity.FareCommissionPercent.HasValue) emailMsg = emailMsg + "FareCommissionPercent: " + entity.FareCommissionPercent.Value.ToString("n2") + "/n";
                // When CurrencyFK has a value, the code expects the related currency entity to be
                // loaded, because its name is read right after the key.
                if (entity.CurrencyFK.HasValue) emailMsg = emailMsg + "CurrencyFK: " + entity.CurrencyFK + " - " + entity.CurrencyCurrencyFK.CurrencyName + "/n";
                // DateStarted is not nullable, so it is always added. The pattern gives a
                // two-digit day, the abbreviated month name, a four-digit year and 24-hour time.
                emailMsg = emailMsg + "DateStarted: " + entity.DateStarted.ToString("dd-MMM-yyyy HH:mm:ss") + "/n";
                if (entity.DateStopped.HasValue) emailMsg = emailMsg + "DateStopped: " + entity.DateStopped.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "/n";
                if (entity.SysRef != null) emailMsg = emailMsg + "SysRef: " + entity.SysRef + "/n";

                var emailToAddress = emailAddress;
                var emailFromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailToAddress, emailFromAddress, "", "", emailMsg, clientName.ToUpper() + " ROUTE FARE PROCESSING ALERT", true);
            } // send email
            if (smsAddress != "") await MyCode.Utils.SendSMS(smsAddress, clientName + " NEW ROUTE FARE IS CREATED", "", "YOUR_SMS_API_KEY", "", "");
        }
        public async Task SalesTaxPayment_PreValidationAndProcessing(SalesTaxPayment entity, MyCode.Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Unlike the other post methods, the email here contains only the header line with the
        /// entry ID and no field values.
        /// </summary>
        public async Task SalesTaxPayment_PostValidationAndProcessing(SalesTaxPayment entity, MyCode.Utils.CrudAction action, string info, bool flag)
        {
            var clientName = MyCode.Utils.GetClientName();
            var emailAddress = "";var smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "") // send email
            {
                var emailMsg = "The following are the details of the new Buffet Hotel Sales Tax Payment with primary key " + entity.EntryID + "/n";
                
                var emailToAddress = emailAddress;
                var emailFromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailToAddress, emailFromAddress, "", "", emailMsg, clientName.ToUpper() + " SALES TAX PAYMENT PROCESSING ALERT", true);
            } // send email
            // The SMS check does not depend on the email, matching the other methods.
            if (smsAddress != "") await MyCode.Utils.SendSMS(smsAddress, clientName + " NEW BUFFET HOTEL SALES TAX PAYMENT IS CREATED", "", "YOUR_SMS_API_KEY", "", "");
        }
    }
}
