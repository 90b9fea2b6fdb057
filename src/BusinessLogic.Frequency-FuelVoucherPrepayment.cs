/*
 * Sends change notifications for fuel records (a fuelling frequency, a fuel supplier, a supplier
 * outlet and a voucher allocation) and holds the matching validation hooks of the partial
 * BusinessLogic class. Each notifier asks Utils.GetEmailSmsAddress for the addresses registered
 * against the record's table name and entry ID. If an email address comes back, it builds an HTML
 * body of "label: value" paragraphs, appends the actor for the CRUD action and sends it through
 * Utils.SendMail. If an SMS number comes back, it sends a short fixed text through Utils.SendSMS.
 * The methods share no instance state; everything flows through the static Utils and
 * CommonBusinessLogic helpers.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a Frequency record, and its email lists only the entry ID, the actor and
        /// FrequencyName.
        /// </summary>
        public async Task EmailUsEodFuelDelivery(Frequency Frequency, Utils.CrudAction action)
        {
            // The client name is read once, then used uppercased in the email subject and as
            // written in the SMS text.
            string clientName = Utils.GetClientName();
            // Both addresses start empty and are passed into and back out of the lookup, so an
            // empty result means nobody is registered for that channel.
            string emailMe = "";
            string txtMe = "";

            (emailMe, txtMe) = await Utils.GetEmailSmsAddress(Frequency._TableName, Frequency.EntryID, emailMe, txtMe);
            // The email and SMS branches are independent, so one change can produce an email, a
            // text, both or neither.
            if (emailMe != "")
            {
                const string subject = "Fuelling Frequency";
                // Each field is followed by "<p>" so it renders as its own paragraph. For example,
                // EntryID 42 adds "EntryID: 42<p>".
                string msgEmail = "<b>" + subject + "</b>" + "<p>";
                msgEmail = msgEmail + "EntryID: " + Frequency.EntryID.ToString() + "<p>";
                // These are three separate checks, so at most one actor line is added, and an
                // action outside Create, Edit and Delete adds none.
                if ((action) == Utils.CrudAction.Create)
                    msgEmail = msgEmail + "CreatedBy " + Frequency.CreatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Edit)
                    msgEmail = msgEmail + "UpdatedBy " + Frequency.UpdatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Delete)
                    msgEmail = msgEmail + "DeletedBy " + Frequency.UpdatedBy.ToString() + "_" + "<p>";
                msgEmail = msgEmail + "FrequencyName: " + Frequency.FrequencyName + "<p>";
                string emailTo = emailMe;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the uppercased client name, " : ", and the record subject. For
                // example, client "abc" gives "ABC : Fuelling Frequency". The current user's email
                // from CommonBusinessLogic.GetUserEmail goes in as the second argument.
                await Utils.SendMail(emailTo, UserEmail, "", "", msgEmail, clientName.ToUpper() + " : " + subject, true);
            }
            if (txtMe != "")
            {
                // The SMS wording is the same for every action value and carries only the client
                // name.
                const string emailsms = @"Fuelling Frequency has been added : ";
                await Utils.SendSMS(txtMe, emailsms + clientName + @". I'll text that to Robin; she'll be happy :-)");
            }
        }
        /// <summary>
        /// Notifies about a FuelSupplier record and adds its registration date, credit limit,
        /// inactive flag and optional SysRef to the email.
        /// </summary>
        public async Task EmailUsFuelSupplier(FuelSupplier FuelSupplier, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailMe = "";
            string txtMe = "";

            (emailMe, txtMe) = await Utils.GetEmailSmsAddress(FuelSupplier._TableName, FuelSupplier.EntryID, emailMe, txtMe);
            if (emailMe != "")
            {
                const string subject = "Fuel Supplier Minimum";
                string msgEmail = "<b>" + subject + "</b>" + "<p>";
                msgEmail = msgEmail + "EntryID: " + FuelSupplier.EntryID.ToString() + "<p>";
                if ((action) == Utils.CrudAction.Create)
                    msgEmail = msgEmail + "CreatedBy " + FuelSupplier.CreatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Edit)
                    msgEmail = msgEmail + "UpdatedBy " + FuelSupplier.UpdatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Delete)
                    msgEmail = msgEmail + "DeletedBy " + FuelSupplier.UpdatedBy.ToString() + "_" + "<p>";
                msgEmail = msgEmail + "CorporateCorporateFK: " + FuelSupplier.CorporateFK.ToString() + "<p>";
                // The "yyyy-MM-dd" format writes a four-digit year, then the month and day, each
                // zero-padded to two digits.
                msgEmail = msgEmail + "DateRegistered: " + FuelSupplier.DateRegistered.ToString("yyyy-MM-dd") + "<p>";
                // CreditLimit is nullable and is listed only when it has a value. "#,##0.00"
                // groups thousands and keeps two decimals, so 1234.5 becomes "1,234.50" with the
                // current culture's separators.
                if (FuelSupplier.CreditLimit != null)
                    msgEmail = msgEmail + "CreditLimit: " + FuelSupplier.CreditLimit.Value.ToString("#,##0.00") + "<p>";
                msgEmail = msgEmail + "IsInactive: " + FuelSupplier.IsInactive.ToString() + "<p>";
                // Casting to object makes this a plain reference null check. An empty SysRef is
                // still listed, with nothing after the label.
                if ((object)FuelSupplier.SysRef != null) msgEmail = msgEmail + "SysRef: " + FuelSupplier.SysRef + "<p>";
                string emailTo = emailMe;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, UserEmail, "", "", msgEmail, clientName.ToUpper() + " : " + subject, true);
            }
            if (txtMe != "")
            {
                const string emailsms = @"Fuel Supplier has been added : ";
                await Utils.SendSMS(txtMe, emailsms + clientName + @". I'll text that to Robin; she'll be happy :-)");
            }
        }
        /// <summary>
        /// Validation passes the supplier's CorporateCorporateFK to
        /// CommonBusinessLogic.ValidateCustomer, so any rejection comes from that call.
        /// </summary>
        public async Task ValidateFuelSupplier(FuelSupplier FuelSupplier, Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(FuelSupplier.CorporateCorporateFK);
        }
        /// <summary>
        /// Notifies about a FuelSupplierOutlet record, listing its parent supplier key, outlet
        /// number and the optional name and SysRef.
        /// </summary>
        public async Task EmailUsFuelSupplierOutlet(FuelSupplierOutlet FuelSupplierOutlet, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailMe = "";
            string txtMe = "";

            (emailMe, txtMe) = await Utils.GetEmailSmsAddress(FuelSupplierOutlet._TableName, FuelSupplierOutlet.EntryID, emailMe, txtMe);
            if (emailMe != "")
            {
                const string subject = "Fuel Supplier Outlet";
                string msgEmail = "<b>" + subject + "</b>" + "<p>";
                msgEmail = msgEmail + "EntryID: " + FuelSupplierOutlet.EntryID.ToString() + "<p>";
                if ((action) == Utils.CrudAction.Create)
                    msgEmail = msgEmail + "CreatedBy " + FuelSupplierOutlet.CreatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Edit)
                    msgEmail = msgEmail + "UpdatedBy " + FuelSupplierOutlet.UpdatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Delete)
                    msgEmail = msgEmail + "DeletedBy " + FuelSupplierOutlet.UpdatedBy.ToString() + "_" + "<p>";
                msgEmail = msgEmail + "FuelSupplierFK: " + FuelSupplierOutlet.FuelSupplierFK.ToString() + "<p>";
                msgEmail = msgEmail + "Outlet: " + FuelSupplierOutlet.Outlet.ToString() + "<p>";
                // OutletName and SysRef are written only when they are not null, so the email
                // leaves out absent strings instead of printing an empty label.
                if ((object)FuelSupplierOutlet.OutletName != null)
                    msgEmail = msgEmail + "OutletName: " + FuelSupplierOutlet.OutletName + "<p>";
                if ((object)FuelSupplierOutlet.SysRef != null)
                    msgEmail = msgEmail + "SysRef: " + FuelSupplierOutlet.SysRef + "<p>";
                string emailTo = emailMe;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, UserEmail, "", "", msgEmail, clientName.ToUpper() + " : " + subject, true);
            }
            if (txtMe != "")
            {
                const string emailsms = @"Fuel OutletSupplier Outlet has been added : ";
                await Utils.SendSMS(txtMe, emailsms + clientName + @". I'll text that to Robin; she'll be happy :-)");
            }
        }
        /// <summary>
        /// Performs no checks, so every outlet passes validation for any action.
        /// </summary>
        public async Task ValidateFuelSupplierOutlet(FuelSupplierOutlet FuelSupplierOutlet, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Notifies about a FuelVoucherAllocation record, whose email carries the most fields of
        /// these notifiers: vehicle, fuel type, validity dates, amount, mileage and posting
        /// account.
        /// </summary>
        public async Task EmailUsFuelVoucherAllocation(FuelVoucherAllocation FuelVoucherAllocation, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string emailMe = "";
            string txtMe = "";

            (emailMe, txtMe) = await Utils.GetEmailSmsAddress(FuelVoucherAllocation._TableName, FuelVoucherAllocation.EntryID, emailMe, txtMe);
            if (emailMe != "")
            {
                const string subject = "Fuel Voucher Allocation";
                string msgEmail = "<b>" + subject + "</b>" + "<p>";
                msgEmail = msgEmail + "EntryID: " + FuelVoucherAllocation.EntryID.ToString() + "<p>";
                if ((action) == Utils.CrudAction.Create)
                    msgEmail = msgEmail + "CreatedBy " + FuelVoucherAllocation.CreatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Edit)
                    msgEmail = msgEmail + "UpdatedBy " + FuelVoucherAllocation.UpdatedBy.ToString() + "_" + "<p>";
                if ((action) == Utils.CrudAction.Delete)
                    msgEmail = msgEmail + "DeletedBy " + FuelVoucherAllocation.UpdatedBy.ToString() + "_" + "<p>";
                msgEmail = msgEmail + "EmployeeVehicleFK: " + FuelVoucherAllocation.EmployeeVehicleFK.ToString() + "<p>";
                // Each nullable field below is listed only when it has a value, so a bare
                // allocation shows only the vehicle key, start date and amount.
                if (FuelVoucherAllocation.FuelTypeFK != null)
                    msgEmail = msgEmail + "FuelTypeFK: " + FuelVoucherAllocation.FuelTypeFK.Value.ToString("#,##0.00") + "<p>";
                msgEmail = msgEmail + "StartDate: " + FuelVoucherAllocation.StartDate.ToString("yyyy-MM-dd") + "<p>";
                // ExpiryDate is optional, and when it is set it uses the same day format as
                // StartDate.
                if (FuelVoucherAllocation.ExpiryDate != null)
                    msgEmail = msgEmail + "ExpiryDate: " + FuelVoucherAllocation.ExpiryDate.Value.ToString("yyyy-MM-dd") + "<p>";
                // AmountAllocated is not nullable, so it is always listed, for example 500 as
                // "500.00".
                msgEmail = msgEmail + "AmountAllocated: " + FuelVoucherAllocation.AmountAllocated.ToString("#,##0.00") + "<p>";
                if (FuelVoucherAllocation.Mileage != null)
                    msgEmail = msgEmail + "Mileage: " + FuelVoucherAllocation.Mileage.Value.ToString("#,##0.00") + "<p>";
                if (FuelVoucherAllocation.PostingChartFK != null)
                    msgEmail = msgEmail + "PostingChartFK: " + FuelVoucherAllocation.PostingChartFK.Value.ToString("#,##0.00") + "<p>";
                // This uses the same reference null check as the other notifiers, so an empty
                // SysRef still adds a line.
                if ((object)FuelVoucherAllocation.SysRef != null) msgEmail = msgEmail + "SysRef: " + FuelVoucherAllocation.SysRef + "<p>";
                string emailTo = emailMe;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, UserEmail, "", "", msgEmail, clientName.ToUpper() + " : " + subject, true);
            }
            if (txtMe != "")
            {
                const string emailsms = @"Fuel Voucher Allocation has been added : ";
                await Utils.SendSMS(txtMe, emailsms + clientName + @". I'll text that to Robin; she'll be happy :-)");
            }
        }
        /// <summary>
        /// Performs no checks, so any allocation is accepted for every action.
        /// </summary>
        public async Task ValidateFuelVoucherAllocation(FuelVoucherAllocation FuelVoucherAllocation, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Performs no checks. This file has no notifier for FuelVoucherPrepayment.
        /// </summary>
        public async Task ValidateFuelVoucherPrepayment(FuelVoucherPrepayment FuelVoucherPrepayment, Utils.CrudAction action)
        {
        }
    }
}
