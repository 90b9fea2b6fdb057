/*
 * Builds HTML alert emails, and for two record types an SMS, describing a record after a create,
 * edit or delete. For AddressLocationUsage and DaysOfWeek, a lookup on the record's table name and
 * EntryID returns an email and a mobile number, and each channel is used only when its value is
 * non-empty. For InvoiceSettlementVat and InvoiceSettlementWht, the body is always mailed to fixed
 * literal recipients, with no lookup and no SMS. The overloads that take only the action and the
 * entry have empty bodies and send nothing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

       

        /// <summary>
        /// Email and SMS are decided separately, so one record can trigger both, either one or
        /// neither, depending on what the lookup returns.
        /// </summary>
        async public Task SendAddressLocationAlert(Utils.CrudAction action, string Where, AddressLocationUsage entry, bool Batch)
        {

            // Read before the lookup because both the email subject (upper-cased) and the SMS text
            // use it.
            var client = Utils.GetClientName();
       
            // Both start empty and are passed into the lookup, whose returned pair replaces them;
            // a channel left empty by the lookup is skipped below.
            var Email = "";
            string Mobile = "";
           (Email, Mobile) = await Utils.GetEmailSmsAddress(entry._TableName,entry.EntryID, Email, Mobile);
           if (Email != "")
            {

   

                // The body is a run of "-> Name: value" lines, each ending in a <br> tag, so an
                // HTML reader shows one field per line.
                string Body;

                //----send the email-------------
      
                Body = "AddressLocationUsage alert<br>";
                Body = Body + "-> EntryID: " + entry.EntryID.ToString() + "<br>";
                // Only the line that matches the action is added, so a CrudAction value other than
                // these three produces no who-line at all.
                if (action == Utils.CrudAction.Create) Body = Body + "-> CreatedBy: " + entry.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) Body = Body + "-> UpdatedBy: " + entry.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) Body = Body + "-> DeletedBy: " + entry.UpdatedBy.ToString() + "<br>";
            
                   // Prints the raw AddressLocationFK, then the readable address text looked up
                   // from a different property, AddressLocationAddressLocationFK.
                   Body = Body + "-> Address: " + entry.AddressLocationFK.ToString() + " " + CommonBusinessLogic.GetAddressLocation(entry.AddressLocationAddressLocationFK) + "<br>";
    

               
                Body = Body + "-> PropertyUsageFK: " + entry.PropertyUsageFK.ToString() + "<br>";
                Body = Body + "-> UsageBy: " + entry.UsageBy.ToString() + "<br>";
                // A null DateStarted makes the ?. expression null, which concatenates as nothing,
                // so the label still appears with no date ("-> DateStarted: <br>"). Dates use
                // day/month/year with two-digit day and month.
                Body = Body + "-> DateStarted: " + entry.DateStarted?.ToString("dd/MM/yyyy") + "<br>";
                // Unlike DateStarted, the optional fields from here on are added only when they
                // hold a value, so absent fields leave no label.
                if (entry.DateStopped.HasValue) Body = Body + "-> DateStopped: " + entry.DateStopped.Value.ToString("dd/MM/yyyy") + "<br>";
                // Four fixed decimals, for example 12 becomes "12.0000".
                if (entry.BillDetailsFK.HasValue) Body = Body + "-> BillDetailsFK: " + entry.BillDetailsFK.Value.ToString("0.0000") + "<br>";
                if(entry.Notes != null) Body = Body + "-> Notes: " + entry.Notes + "<br>";
                if (entry.SysRef != null) Body = Body + "-> SysRef: " + entry.SysRef + "<br>";
                // The looked-up address goes in the first SendMail argument and the current user's
                // email in the second.
                var sender = Email;
                var cc = await CommonBusinessLogic.GetUserEmail();

            // The subject joins the upper-cased client name and the table name, for example client
            // "acme" gives "ERP Alert - ACME - AddressLocationUsage".
            await Utils.SendMail(sender, cc, "", "", Body, "ERP Alert - " + client.ToUpper() + " - AddressLocationUsage", true, "");
                sender = null;
                cc = null;
                Body = null;


            }

            // The SMS carries no record fields, only the table name and the client, so the
            // recipient has to open the system for details.
            if(Mobile != "")
            {
                //---SMS----
                await Utils.SendSMS(Mobile,"AddressLocationUsage alert," + client + " - please check the system","","System","","");
 

            }
        }

        /// <summary>
        /// Awaiting this overload completes at once and sends nothing.
        /// </summary>
        async public Task SendAddressLocationAlert(Utils.CrudAction action, DaysOfWeek entry)
        {

        }

        /// <summary>
        /// Follows the same lookup, email and SMS flow as the AddressLocationUsage version, with a
        /// body of only the EntryID, the audit line and the name.
        /// </summary>
        async public Task SendAddressLocationAlert(Utils.CrudAction action, string Where, DaysOfWeek entry, bool Batch)
        {

            var client = Utils.GetClientName();

            var Email = "";
            string Mobile = "";
           (Email, Mobile) = await Utils.GetEmailSmsAddress(entry._TableName,entry.EntryID, Email, Mobile);
           if (Email != "")
            {

                string Body;

                //----send the email-------------

                Body = "DaysOfWeek alert<br>";
                Body = Body + "-> EntryID: " + entry.EntryID.ToString() + "<br>";
                if (action == Utils.CrudAction.Create) Body = Body + "-> CreatedBy: " + entry.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) Body = Body + "-> UpdatedBy: " + entry.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) Body = Body + "-> DeletedBy: " + entry.UpdatedBy.ToString() + "<br>";
                // Appended unconditionally, so a null name leaves an empty value after the label.
                Body = Body + "-> DaysOfWeekName: " + entry.DaysOfWeekName + "<br>";
                var sender = Email;
                var cc = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail(sender, cc, "", "", Body, "ERP Alert - " + client.ToUpper() + " - DaysOfWeek", true, "");
                sender = null;
                cc = null;
                Body = null;

            }

            if(Mobile != "")
            {
                //---SMS----
                await Utils.SendSMS(Mobile,"DaysOfWeek alert," + client + " - please check the system","","System","","");

            }
        }



        #region Bills" - "InvoiceSettlementVat"
        async public Task SendAddressLocationAlert(Utils.CrudAction action, InvoiceSettlementVat entry)
        {

        }

        /// <summary>
        /// Always builds and sends exactly one email, with no recipient lookup and no SMS.
        /// </summary>
        async public Task SendAddressLocationAlert(Utils.CrudAction action, string Where, InvoiceSettlementVat entry, bool Batch)
        {

            string Body;

            //----send the email-------------

            Body = "InvoiceSettlementVat alert<br>";
            Body = Body + "-> EntryID: " + entry.EntryID.ToString() + "<br>";
            if (action == Utils.CrudAction.Create) Body = Body + "-> CreatedBy: " + entry.CreatedBy.ToString() + "<br>";
            if (action == Utils.CrudAction.Edit) Body = Body + "-> UpdatedBy: " + entry.UpdatedBy.ToString() + "<br>";
            if (action == Utils.CrudAction.Delete) Body = Body + "-> DeletedBy: " + entry.UpdatedBy.ToString() + "<br>";
            Body = Body + "-> InvoiceFK: " + entry.InvoiceFK.ToString() + "<br>";
            Body = Body + "-> Date: " + entry.Date.ToString("dd/MM/yyyy") + "<br>";
            // The settled VAT amount uses four fixed decimals, like the other money values here.
            Body = Body + "-> VatAmountSettled: " + entry.VatAmountSettled.ToString("0.0000") + "<br>";
            // Ref is printed even when null, and then shows as an empty value.
            Body = Body + "-> Ref: " + entry.Ref + "<br>";
            if (entry.BalanceUnsettled.HasValue) Body = Body + "-> BalanceUnsettled: " + entry.BalanceUnsettled.Value.ToString("0.0000") + "<br>";
            // ToString on a nullable that has a value prints the underlying value. These lines run
            // only after HasValue is checked, so no empty labels appear.
            if (entry.SettlementTypeFK.HasValue) Body = Body + "-> SettlementTypeFK: " + entry.SettlementTypeFK.ToString() + "<br>";
            if (entry.TaxAuthorityBankAccountFK.HasValue) Body = Body + "-> TaxAuthorityBankAccountFK: " + entry.TaxAuthorityBankAccountFK.ToString() + "<br>";
            if (entry.BankPaymentFK.HasValue) Body = Body + "-> BankPaymentFK: " + entry.BankPaymentFK.ToString() + "<br>";
            if (entry.BankTransferDate.HasValue) Body = Body + "-> BankTransferDate: " + entry.BankTransferDate.Value.ToString("dd/MM/yyyy") + "<br>";
            if (entry.BankAccountFK.HasValue) Body = Body + "-> BankAccountFK: " + entry.BankAccountFK.ToString() + "<br>";
            if (entry.SysRef != null) Body = Body + "-> SysRef: " + entry.SysRef + "<br>";

            // The client name and user email are fetched only after the body is complete, because
            // they are needed only for the subject and the cc argument.
            var client = Utils.GetClientName();
            var cc = await CommonBusinessLogic.GetUserEmail();

            // Fixed literal recipients fill the first and third positions, and the current user's
            // email fills the second.
            await Utils.SendMail("alerts@mail.example", cc, "accounts@mail.example", "", Body, "ERP Alert - " + client.ToUpper() + " - InvoiceSettlementVat", true, "");
            cc = null;

    }
    #endregion


        #region Bills" - "InvoiceSettlementWht"
        async public Task SendAddressLocationAlert(Utils.CrudAction action, InvoiceSettlementWht entry)
        {

        }

        /// <summary>
        /// Identical to the VAT version except that it reports WhtAmountSettled and uses a
        /// different header and subject.
        /// </summary>
        async public Task SendAddressLocationAlert(Utils.CrudAction action, string Where, InvoiceSettlementWht entry, bool Batch)
        {

            string Body;

            //----send the email-------------

            Body = "InvoiceSettlementWht alert<br>";
            Body = Body + "-> EntryID: " + entry.EntryID.ToString() + "<br>";
            if (action == Utils.CrudAction.Create) Body = Body + "-> CreatedBy: " + entry.CreatedBy.ToString() + "<br>";
            if (action == Utils.CrudAction.Edit) Body = Body + "-> UpdatedBy: " + entry.UpdatedBy.ToString() + "<br>";
            if (action == Utils.CrudAction.Delete) Body = Body + "-> DeletedBy: " + entry.UpdatedBy.ToString() + "<br>";
            Body = Body + "-> InvoiceFK: " + entry.InvoiceFK.ToString() + "<br>";
            Body = Body + "-> Date: " + entry.Date.ToString("dd/MM/yyyy") + "<br>";
            // The withheld amount uses four fixed decimals, for example 7.5 becomes "7.5000".
            Body = Body + "-> WhtAmountSettled: " + entry.WhtAmountSettled.ToString("0.0000") + "<br>";
            Body = Body + "-> Ref: " + entry.Ref + "<br>";
            if (entry.BalanceUnsettled.HasValue) Body = Body + "-> BalanceUnsettled: " + entry.BalanceUnsettled.Value.ToString("0.0000") + "<br>";
            if (entry.SettlementTypeFK.HasValue) Body = Body + "-> SettlementTypeFK: " + entry.SettlementTypeFK.ToString() + "<br>";
            if (entry.TaxAuthorityBankAccountFK.HasValue) Body = Body + "-> TaxAuthorityBankAccountFK: " + entry.TaxAuthorityBankAccountFK.ToString() + "<br>";
            if (entry.BankPaymentFK.HasValue) Body = Body + "-> BankPaymentFK: " + entry.BankPaymentFK.ToString() + "<br>";
            if (entry.BankTransferDate.HasValue) Body = Body + "-> BankTransferDate: " + entry.BankTransferDate.Value.ToString("dd/MM/yyyy") + "<br>";
            if (entry.BankAccountFK.HasValue) Body = Body + "-> BankAccountFK: " + entry.BankAccountFK.ToString() + "<br>";
            if (entry.SysRef != null) Body = Body + "-> SysRef: " + entry.SysRef + "<br>";

            var client = Utils.GetClientName();
            var cc = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail("alerts@mail.example", cc, "accounts@mail.example", "", Body, "ERP Alert - " + client.ToUpper() + " - InvoiceSettlementWht", true, "");
            cc = null;
        }
         #endregion



        #region Bills" - "BillDeliveryType"
        /// <summary>
        /// Like the other two-argument overloads, this completes immediately without sending
        /// anything.
        /// </summary>
        async public Task SendAddressLocationAlert(Utils.CrudAction action, BillDeliveryType entry)
        {

        }
        #endregion

    }



  
}
