/*
 * Sends change notifications for four job-related record types after one is created, edited or
 * deleted. Each method asks Utils.GetEmailSmsAddress for the e-mail and SMS recipients registered
 * for the record's table and EntryID. When an e-mail recipient comes back, it builds a body of
 * labelled field values separated by <br> and mails it from the current user's address. When an
 * SMS recipient comes back, it sends a short fixed text naming the record type and client. The
 * methods share no state and run the same steps in the same order, differing only in the fields
 * they list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    using Utils = ErpWeb.Services.MyCode.Utils;

    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a JobEquipmentMtce. An empty string from the lookup for either channel
        /// skips that channel, so a table with no recipients configured produces no message at all.
        /// </summary>
        async public static Task SendEmailSMSNotification_JobEquipmentMtce(Models.JobEquipmentMtce ins, Utils.CrudAction action)
        {

            // The client name is used twice: upper-cased in the e-mail subject and as given in the
            // SMS text.
            var clientName = Utils.GetClientName();

            // Both start empty and are passed into the lookup, so comparing them with "" below is
            // how the method tells whether a recipient was returned.
            string fromAddress = "";
            string smsAddress = "";
            (fromAddress, smsAddress) = await Utils.GetEmailSmsAddress(ins._TableName, ins.EntryID, fromAddress, smsAddress);

            if (fromAddress != "")
            {

                // Every body line ends in <br> so each field sits on its own line when the mail is
                // shown as HTML.
                string msg = $"A CREATE, UPDATE or DELETE of an JobEquipmentMtce was carried out<br>";
                msg += $"EntryID: {ins.EntryID}<br>";
                // At most one of these three lines matches. Create reports the creator, while Edit
                // and Delete both report UpdatedBy. Any other action value adds neither line.
                if (action == Utils.CrudAction.Create) msg = msg + $"CreatedBy: {ins.CreatedBy}" + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                msg = msg + $"JobFK: {ins.JobFK}" + "<br>";
                msg = msg + $"EquipmentFK: {ins.EquipmentFK}" + "<br>";
                // Shows the raw key, then the text CommonBusinessLogic.GetAddressLocation builds
                // from the related location record.
                msg = msg + $"AddressLocationFK: {ins.AddressLocationFK}" + ", " + CommonBusinessLogic.GetAddressLocation(ins.AddressLocationAddressLocationFK) + "<br>";
                msg = msg + $"MaintenanceTypeFK: {ins.MaintenanceTypeFK}" + "<br>";
                msg = msg + $"ServiceProviderFK: {ins.ServiceProviderFK}" + "<br>";
                // "##,##0.00" groups thousands and forces two decimals. For example, 1234.5 prints
                // as "1,234.50" and 0 prints as "0.00". The separators follow the current culture.
                msg = msg + $"Amount: {ins.Amount.ToString("##,##0.00")}<br>";
                // The related currency record is read directly whenever CurrencyFK is set, so it
                // must be loaded together with the record before this method runs.
                if (ins.CurrencyFK != null) msg = msg + $"CurrencyFK: {ins.CurrencyFK}" + ", " + ins.CurrencyCurrencyFK.CurrencyName + "<br>";
                // Prints the full weekday name, a two-digit day, the full month name and a
                // four-digit year.
                msg = msg + $"TransDate: {ins.TransDate.ToString("dddd, dd MMMM yyyy")}" + "<br>";
                msg = msg + $"Reference: {ins.Reference}" + "<br>";
                // Optional fields are left out entirely when null, rather than printed with an
                // empty value.
                if (ins.Notes != null) msg = msg + $"Notes: {ins.Notes}" + "<br>";
                if (ins.SysRef != null) msg = msg + $"SysRef: {ins.SysRef}" + "<br>";
                if (ins.CostAllocation != null) msg = msg + $"CostAllocation: {ins.CostAllocation.Value.ToString("##,##0.00")}<br>";
                // ItemCount also uses the two-decimal money format, so a count of 3 prints as
                // "3.00".
                if (ins.ItemCount != null) msg = msg + $"ItemCount: {ins.ItemCount.Value.ToString("##,##0.00")}<br>";

                // The address returned by the lookup becomes the recipient. The sender is the
                // signed-in user's e-mail taken from GetUserEmail.
                var toAddr = fromAddress;
                var fromAddr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddr, fromAddr, "", "", msg, $"{clientName.ToUpper()}: A CREATE, UPDATE or DELETE of an JobEquipmentMtce was carried out", true, "");

            }

            // This check is independent of the e-mail branch, so a record can trigger an e-mail,
            // an SMS, both or neither. The SMS goes out only after the e-mail step has finished.
            if (smsAddress != "")
            {
                // The SMS carries no field values, only the record type and the client name, which
                // keeps it short.
                await Utils.SendSMS(smsAddress, $"An add/update/delete operation was carried out in an JobEquipmentMtce of the {clientName}", "", "", "", "");
            }

        }

        /// <summary>
        /// Follows the same lookup, e-mail and SMS steps as the JobEquipmentMtce method, listing
        /// fuel supply fields instead.
        /// </summary>
        async public static Task SendEmailSMSNotification_JobFuelSupply(Models.JobFuelSupply ins, Utils.CrudAction action, string note, bool notify)
        {

            var clientName = Utils.GetClientName();

            string fromAddress = "";
            string smsAddress = "";
            (fromAddress, smsAddress) = await Utils.GetEmailSmsAddress(ins._TableName, ins.EntryID, fromAddress, smsAddress);

            if (fromAddress != "")
            {

                string msg = $"A CREATE, UPDATE or DELETE of an JobFuelSupply was carried out<br>";
                msg += $"EntryID: {ins.EntryID}<br>";
                // Uses the same action rule as the other methods: the creator for Create,
                // UpdatedBy for Edit and Delete.
                if (action == Utils.CrudAction.Create) msg = msg + $"CreatedBy: {ins.CreatedBy}" + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                msg = msg + $"JobFK: {ins.JobFK}" + "<br>";
                msg = msg + $"FuelTypeFK: {ins.FuelTypeFK}" + "<br>";
                // Quantity uses default formatting, unlike Amount, so it gets no forced grouping
                // or fixed decimals.
                msg = msg + $"Quantity: {ins.Quantity}" + "<br>";
                msg = msg + $"UnitsOfMeasureFK: {ins.UnitsOfMeasureFK}" + "<br>";
                msg = msg + $"SupplierFK: {ins.SupplierFK}" + "<br>";
                msg = msg + $"AddressLocationFK: {ins.AddressLocationFK}" + ", " + CommonBusinessLogic.GetAddressLocation(ins.AddressLocationAddressLocationFK) + "<br>";
                msg = msg + $"Amount: {ins.Amount.ToString("##,##0.00")}<br>";
                // Has the same precondition as above: the currency record must be loaded whenever
                // CurrencyFK has a value.
                if (ins.CurrencyFK != null) msg = msg + $"CurrencyFK: {ins.CurrencyFK}" + ", " + ins.CurrencyCurrencyFK.CurrencyName + "<br>";
                msg = msg + $"TransDate: {ins.TransDate.ToString("dddd, dd MMMM yyyy")}" + "<br>";
                msg = msg + $"Reference: {ins.Reference}" + "<br>";
                if (ins.Notes != null) msg = msg + $"Notes: {ins.Notes}" + "<br>";
                if (ins.SysRef != null) msg = msg + $"SysRef: {ins.SysRef}" + "<br>";
                if (ins.CostAllocation != null) msg = msg + $"CostAllocation: {ins.CostAllocation.Value.ToString("##,##0.00")}<br>";
                if (ins.ItemCount != null) msg = msg + $"ItemCount: {ins.ItemCount.Value.ToString("##,##0.00")}<br>";

                var toAddr = fromAddress;
                var fromAddr = await CommonBusinessLogic.GetUserEmail();
                // The subject repeats the record type after the upper-cased client name, so
                // notifications for different tables can be told apart in a mailbox.
                await Utils.SendMail(toAddr, fromAddr, "", "", msg, $"{clientName.ToUpper()}: A CREATE, UPDATE or DELETE of an JobFuelSupply was carried out", true, "");

            }

            // As before, the SMS step runs whether or not an e-mail was sent.
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, $"An add/update/delete operation was carried out in an JobFuelSupply of the {clientName}", "", "", "", "");
            }

        }

        /// <summary>
        /// Follows the same steps for a JobGenFuel. It lists generator and reading fields in place
        /// of equipment and maintenance type.
        /// </summary>
        async public static Task SendEmailSMSNotification_JobGenFuel(Models.JobGenFuel ins, Utils.CrudAction action, string note, bool notify)
        {

            var clientName = Utils.GetClientName();

            string fromAddress = "";
            string smsAddress = "";
            (fromAddress, smsAddress) = await Utils.GetEmailSmsAddress(ins._TableName, ins.EntryID, fromAddress, smsAddress);

            if (fromAddress != "")
            {

                string msg = $"A CREATE, UPDATE or DELETE of an JobGenFuel was carried out<br>";
                msg += $"EntryID: {ins.EntryID}<br>";
                if (action == Utils.CrudAction.Create) msg = msg + $"CreatedBy: {ins.CreatedBy}" + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                msg = msg + $"JobFK: {ins.JobFK}" + "<br>";
                msg = msg + $"PowerGeneratorFK: {ins.PowerGeneratorFK}" + "<br>";
                msg = msg + $"AddressLocationFK: {ins.AddressLocationFK}" + ", " + CommonBusinessLogic.GetAddressLocation(ins.AddressLocationAddressLocationFK) + "<br>";
                // UsageReading is printed only when it has a value, between the location and the
                // service provider, using the two-decimal format.
                if (ins.UsageReading != null) msg = msg + $"UsageReading: {ins.UsageReading.Value.ToString("##,##0.00")}<br>";
                msg = msg + $"ServiceProviderFK: {ins.ServiceProviderFK}" + "<br>";
                msg = msg + $"Amount: {ins.Amount.ToString("##,##0.00")}<br>";
                if (ins.CurrencyFK != null) msg = msg + $"CurrencyFK: {ins.CurrencyFK}" + ", " + ins.CurrencyCurrencyFK.CurrencyName + "<br>";
                // TransDate is nullable here. When no date is set, the null-conditional call
                // leaves the text after the label empty instead of throwing.
                msg = msg + $"TransDate: {ins.TransDate?.ToString("dddd, dd MMMM yyyy")}" + "<br>";
                msg = msg + $"Reference: {ins.Reference}" + "<br>";
                if (ins.Notes != null) msg = msg + $"Notes: {ins.Notes}" + "<br>";
                if (ins.SysRef != null) msg = msg + $"SysRef: {ins.SysRef}" + "<br>";
                if (ins.CostAllocation != null) msg = msg + $"CostAllocation: {ins.CostAllocation.Value.ToString("##,##0.00")}<br>";
                if (ins.ItemCount != null) msg = msg + $"ItemCount: {ins.ItemCount.Value.ToString("##,##0.00")}<br>";

                var toAddr = fromAddress;
                // The sender address is fetched only inside this branch, so no user lookup happens
                // when no e-mail recipient is configured.
                var fromAddr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddr, fromAddr, "", "", msg, $"{clientName.ToUpper()}: A CREATE, UPDATE or DELETE of an JobGenFuel was carried out", true, "");

            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, $"An add/update/delete operation was carried out in an JobGenFuel of the {clientName}", "", "", "", "");
            }

        }

        /// <summary>
        /// Follows the same steps for a JobGenMtce. Its field list matches the JobEquipmentMtce
        /// one, except that PowerGeneratorFK replaces EquipmentFK.
        /// </summary>
        async public static Task SendEmailSMSNotification_JobGenMtce(Models.JobGenMtce ins, Utils.CrudAction action, string note, bool notify)
        {

            var clientName = Utils.GetClientName();

            string fromAddress = "";
            string smsAddress = "";
            (fromAddress, smsAddress) = await Utils.GetEmailSmsAddress(ins._TableName, ins.EntryID, fromAddress, smsAddress);

            if (fromAddress != "")
            {

                string msg = $"A CREATE, UPDATE or DELETE of an JobGenMtce was carried out<br>";
                msg += $"EntryID: {ins.EntryID}<br>";
                if (action == Utils.CrudAction.Create) msg = msg + $"CreatedBy: {ins.CreatedBy}" + "<br>";
                if (action == Utils.CrudAction.Edit) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                if (action == Utils.CrudAction.Delete) msg = msg + $"UpdatedBy: {ins.UpdatedBy}" + "<br>";
                msg = msg + $"JobFK: {ins.JobFK}" + "<br>";
                msg = msg + $"PowerGeneratorFK: {ins.PowerGeneratorFK}" + "<br>";
                msg = msg + $"AddressLocationFK: {ins.AddressLocationFK}" + ", " + CommonBusinessLogic.GetAddressLocation(ins.AddressLocationAddressLocationFK) + "<br>";
                msg = msg + $"MaintenanceTypeFK: {ins.MaintenanceTypeFK}" + "<br>";
                msg = msg + $"ServiceProviderFK: {ins.ServiceProviderFK}" + "<br>";
                msg = msg + $"Amount: {ins.Amount.ToString("##,##0.00")}<br>";
                if (ins.CurrencyFK != null) msg = msg + $"CurrencyFK: {ins.CurrencyFK}" + ", " + ins.CurrencyCurrencyFK.CurrencyName + "<br>";
                // Unlike the JobGenFuel method, TransDate is formatted directly here, so a date is
                // always printed after the label.
                msg = msg + $"TransDate: {ins.TransDate.ToString("dddd, dd MMMM yyyy")}" + "<br>";
                msg = msg + $"Reference: {ins.Reference}" + "<br>";
                if (ins.Notes != null) msg = msg + $"Notes: {ins.Notes}" + "<br>";
                if (ins.SysRef != null) msg = msg + $"SysRef: {ins.SysRef}" + "<br>";
                if (ins.CostAllocation != null) msg = msg + $"CostAllocation: {ins.CostAllocation.Value.ToString("##,##0.00")}<br>";
                if (ins.ItemCount != null) msg = msg + $"ItemCount: {ins.ItemCount.Value.ToString("##,##0.00")}<br>";

                var toAddr = fromAddress;
                var fromAddr = await CommonBusinessLogic.GetUserEmail();
                // The mail is awaited before the SMS check, so a delay in sending mail also delays
                // the SMS.
                await Utils.SendMail(toAddr, fromAddr, "", "", msg, $"{clientName.ToUpper()}: A CREATE, UPDATE or DELETE of an JobGenMtce was carried out", true, "");

            }

            if (smsAddress != "")
            {
                // This uses the same fixed SMS text as the other methods, with only the record
                // type name changed.
                await Utils.SendSMS(smsAddress, $"An add/update/delete operation was carried out in an JobGenMtce of the {clientName}", "", "", "", "");
            }

        }
    }
}
