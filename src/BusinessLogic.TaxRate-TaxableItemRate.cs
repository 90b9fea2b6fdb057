/*
 * Sends an email and an SMS about a tax-related record (tax rate, remittance account, tax table,
 * tax type or taxable item rate) after a create, edit or delete. Each method with statements
 * follows the same path. It reads the client name and asks MyCode.Utils.GetEmailSmsAddress for the
 * recipients tied to the record's table name and entry ID. When an email address comes back, it
 * builds an HTML body of "<br>"-ended lines and sends it from the address
 * CommonBusinessLogic.GetUserEmail returns. It then sends a short SMS when an SMS target comes
 * back. The methods share no state, and the tax rate's logic sits in a two-parameter method while
 * the other four types use a four-parameter overload.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
        public partial class BusinessLogic
        {
        #region TaxRate    
        /// <summary>
        /// Builds and sends the notifications for one tax rate record; the recipients depend only
        /// on the record's table name and EntryID, not on crudAction.
        /// </summary>
        public async Task CrudTaxRateChildSendEmailSMS(TaxRate _taxRate, MyCode.Utils.CrudAction crudAction)
        {
            // The client name is read once and used in both the email subject (upper-cased) and
            // the SMS text (as-is).
            string clientName = MyCode.Utils.GetClientName();
            string email = "";
            // Both targets start as empty strings, are passed into GetEmailSmsAddress, and are
            // replaced by its returned tuple; the empty string is what the checks below treat as
            // "no recipient".
            string sms = "";
            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_taxRate._TableName, _taxRate.EntryID, email, sms);

            // Only an exact empty string skips the email; any other returned value, null included,
            // leads to building and sending the message.
            if (email != "")
            {

                string emailBody = "";

               emailBody = "Dear " + "" + ",<br>";
                emailBody = emailBody + "A record has been created. Entry ID is " + _taxRate.EntryID + "<br>";
                // Exactly one audit line is added: CreatedBy for Create, and UpdatedBy for Edit or
                // Delete; any other CrudAction value adds neither line.
                if (crudAction == CrudAction.Create) emailBody = emailBody + "Created By: " + _taxRate.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) emailBody = emailBody + "Updated By: " + _taxRate.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) emailBody = emailBody + "Updated By: " + _taxRate.UpdatedBy + "<br>";

                emailBody = emailBody + "Tax Type FK: " + _taxRate.TaxTypeFK + "<br>";
                // The authority key is optional and its line is left out when absent; when present
                // it is formatted with N0, so 12345 shows as "12,345" under a culture that groups
                // thousands with commas.
                if (_taxRate.TaxAuthorityFK != null) emailBody = emailBody + "Tax Authority FK: " + _taxRate.TaxAuthorityFK.Value.ToString("N0") + "<br>";

               emailBody = emailBody + "Applied Rate: " + _taxRate.AppliedRate + "<br>";
                emailBody = emailBody + "Start Year: " + _taxRate.StartYear + "<br>";
                // StartMonth and SysRef lines appear only when set, so the number of lines in the
                // body varies with the record.
                if (_taxRate.StartMonth != null) emailBody = emailBody + "Start Month: " + _taxRate.StartMonth + "<br>";
                if (_taxRate.SysRef != null) emailBody = emailBody + "SysRef: " + _taxRate.SysRef + "<br>";


            string emailTo = email;

            // The sender address is fetched on each call, after the body is complete, and is the
            // current user's email as CommonBusinessLogic reports it.
            string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject is "System From - " plus the upper-cased client name and the record
                // label, e.g. client "north" gives "System From - NORTH. Tax Rate". Because this
                // send is awaited before the SMS step, an exception here ends the method and no
                // SMS is sent.
                await MyCode.Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "System From - " + clientName.ToUpper() + ". Tax Rate", true, "", new string[] { });

                emailTo = null; emailFrom = null; emailBody = null;


            }

            // The SMS check is independent of the email branch, so a record with only an SMS
            // target still gets a text.
            if (sms != "")
            {
                // The SMS text carries only the client name and record label, keeping the name's
                // original casing, with no field values.
                await MyCode.Utils.SendSMS(sms, "System from - " + clientName + ". " + "Tax Rate", "", "123", "", "");
            }
        }
        #endregion
    #region TaxRemittanceAccount    
    public async Task CrudTaxRemittanceAccountChildSendEmailSMS(TaxRemittanceAccount _taxRemittanceAccount, MyCode.Utils.CrudAction crudAction)
    {
    }
    /// <summary>
    /// Runs the remittance-account version of the lookup, email and SMS sequence, with its own
    /// field lines in the body.
    /// </summary>
    public async Task CrudTaxRemittanceAccountChildSendEmailSMS(TaxRemittanceAccount _taxRemittanceAccount, MyCode.Utils.CrudAction crudAction, string email, bool LetGrandChildrenSendEmailSMS)
    {
        string clientName = MyCode.Utils.GetClientName();
        string emailAddress = "";
        string sms = "";
        (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(_taxRemittanceAccount._TableName, _taxRemittanceAccount.EntryID, emailAddress, sms);

        if (emailAddress != "")
        {

            string emailBody = "";

           emailBody = "Dear " + "" + ",<br>";
            emailBody = emailBody + "A record has been created. Entry ID is " + _taxRemittanceAccount.EntryID + "<br>";
            // The audit line rule matches the tax rate method: CreatedBy on Create, UpdatedBy on
            // Edit or Delete.
            if (crudAction == CrudAction.Create) emailBody = emailBody + "Created By: " + _taxRemittanceAccount.CreatedBy + "<br>";
            if (crudAction == CrudAction.Edit) emailBody = emailBody + "Updated By: " + _taxRemittanceAccount.UpdatedBy + "<br>";
            if (crudAction == CrudAction.Delete) emailBody = emailBody + "Updated By: " + _taxRemittanceAccount.UpdatedBy + "<br>";

            emailBody = emailBody + "Tax Type FK: " + _taxRemittanceAccount.TaxTypeFK + "<br>";
            // TaxAuthorityFK and CustomerBankAccountFK are concatenated directly, without the N0
            // formatting the tax rate method applies, so they appear in their default string form.
            emailBody = emailBody + "Tax Authority FK: " + _taxRemittanceAccount.TaxAuthorityFK + "<br>";
            emailBody = emailBody + "Customer Bank Account FK: " + _taxRemittanceAccount.CustomerBankAccountFK + "<br>";
            emailBody = emailBody + "Is Preferred: " + _taxRemittanceAccount.IsPreferred + "<br>";
            emailBody = emailBody + "Is Closed: " + _taxRemittanceAccount.IsClosed + "<br>";
            if (_taxRemittanceAccount.SysRef != null) emailBody = emailBody + "SysRef: " + _taxRemittanceAccount.SysRef + "<br>";


            string emailTo = emailAddress;

            string emailFrom = await CommonBusinessLogic.GetUserEmail();
            // The subject ends with "Tax Remittance Account" so recipients can tell which record
            // type changed.
            await MyCode.Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "System From - " + clientName.ToUpper() + ". Tax Remittance Account", true, "", new string[] { });

            emailTo = null; emailFrom = null; emailBody = null;


        }

        // An SMS goes out whenever a non-empty SMS target was returned, whether or not an email
        // was sent.
        if (sms != "")
        {
            await MyCode.Utils.SendSMS(sms, "System from - " + clientName + ". " + "Tax Remittance Account", "", "123", "", "");
        }
    }
    #endregion
    #region TaxTable    
    public async Task CrudTaxTableChildSendEmailSMS(TaxTable _taxTable, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Runs the tax table version of the same sequence; its body lists year, position, amount,
        /// rate and deduction.
        /// </summary>
        public async Task CrudTaxTableChildSendEmailSMS(TaxTable _taxTable, MyCode.Utils.CrudAction crudAction, string email, bool LetGrandChildrenSendEmailSMS)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string sms = "";
            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(_taxTable._TableName, _taxTable.EntryID, emailAddress, sms);

            if (emailAddress != "")
            {

                string emailBody = "";

               emailBody = "Dear " + "" + ",<br>";
                emailBody = emailBody + "A record has been created. Entry ID is " + _taxTable.EntryID + "<br>";
                // The action-dependent audit line comes first, so field lines always follow the
                // creator or updater line.
                if (crudAction == CrudAction.Create) emailBody = emailBody + "Created By: " + _taxTable.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) emailBody = emailBody + "Updated By: " + _taxTable.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) emailBody = emailBody + "Updated By: " + _taxTable.UpdatedBy + "<br>";

                emailBody = emailBody + "Tax Year: " + _taxTable.TaxYear + "<br>";
                emailBody = emailBody + "Position: " + _taxTable.Position + "<br>";
                // Amount is the only tax table field formatted with N0, which also rounds away
                // decimals: a fractional value such as 1234.6 shows as "1,235".
                emailBody = emailBody + "Amount: " + _taxTable.Amount.ToString("N0") + "<br>";
                // AppliedRate and TaxDeducted use their default string form, so any decimals they
                // hold are kept as-is.
                emailBody = emailBody + "Applied Rate: " + _taxTable.AppliedRate + "<br>";
                emailBody = emailBody + "Tax Deducted: " + _taxTable.TaxDeducted + "<br>";


            string emailTo = emailAddress;

            string emailFrom = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "System From - " + clientName.ToUpper() + ". Tax Table", true, "", new string[] { });

                emailTo = null; emailFrom = null; emailBody = null;


            }

            if (sms != "")
            {
                // The SMS label "Tax Table" matches the email subject suffix.
                await MyCode.Utils.SendSMS(sms, "System from - " + clientName + ". " + "Tax Table", "", "123", "", "");
            }
        }
        #endregion
    #region TaxType    
    public async Task CrudTaxTypeChildSendEmailSMS(TaxType _taxType, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Runs the tax type version of the sequence; the body lists the type name, payment
        /// frequency key and the payer and payee flags.
        /// </summary>
        public async Task CrudTaxTypeChildSendEmailSMS(TaxType _taxType, MyCode.Utils.CrudAction crudAction, string email, bool LetGrandChildrenSendEmailSMS)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string sms = "";
            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(_taxType._TableName, _taxType.EntryID, emailAddress, sms);

            if (emailAddress != "")
            {

                string emailBody = "";

               emailBody = "Dear " + "" + ",<br>";
                emailBody = emailBody + "A record has been created. Entry ID is " + _taxType.EntryID + "<br>";
                if (crudAction == CrudAction.Create) emailBody = emailBody + "Created By: " + _taxType.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) emailBody = emailBody + "Updated By: " + _taxType.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) emailBody = emailBody + "Updated By: " + _taxType.UpdatedBy + "<br>";

                emailBody = emailBody + "Tax Type Name: " + _taxType.TaxTypeName + "<br>";
                emailBody = emailBody + "Payment Frequency FK: " + _taxType.PaymentFrequencyFK + "<br>";
                emailBody = emailBody + "Is Paid By Corporate: " + _taxType.IsPaidByCorporate + "<br>";
                emailBody = emailBody + "Is Paid By Non-corporate: " + _taxType.IsPaidByNoncorporate + "<br>";
                emailBody = emailBody + "Is Paid To State: " + _taxType.IsPaidToState + "<br>";
                // AccountChartFK is optional and its line is left out when absent; when present it
                // uses N0 grouping like the tax rate's authority key.
                if (_taxType.AccountChartFK != null) emailBody = emailBody + "Account Chart FK: " + _taxType.AccountChartFK.Value.ToString("N0") + "<br>";
                // SysRef is added between the payment flags, so in the message it appears before
                // the local and federal lines.
                if (_taxType.SysRef != null) emailBody = emailBody + "SysRef: " + _taxType.SysRef + "<br>";
                emailBody = emailBody + "Is Paid To Local: " + _taxType.IsPaidToLocal + "<br>";
                emailBody = emailBody + "Is Paid To Federal: " + _taxType.IsPaidToFederal + "<br>";


            string emailTo = emailAddress;

            string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The sender and subject are built the same way as in the other record types, with
                // "Tax Type" as the suffix.
                await MyCode.Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "System From - " + clientName.ToUpper() + ". Tax Type", true, "", new string[] { });

                emailTo = null; emailFrom = null; emailBody = null;


            }

            if (sms != "")
            {
                await MyCode.Utils.SendSMS(sms, "System from - " + clientName + ". " + "Tax Type", "", "123", "", "");
            }
        }
        #endregion
    #region TaxableItemRate    
    public async Task CrudTaxableItemRateChildSendEmailSMS(TaxableItemRate _taxableItemRate, MyCode.Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Runs the taxable item rate version of the sequence; its body holds only the greeting,
        /// entry ID and audit line, with no item fields.
        /// </summary>
        public async Task CrudTaxableItemRateChildSendEmailSMS(TaxableItemRate _taxableItemRate, MyCode.Utils.CrudAction crudAction, string email, bool LetGrandChildrenSendEmailSMS)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string sms = "";
            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(_taxableItemRate._TableName, _taxableItemRate.EntryID, emailAddress, sms);

            if (emailAddress != "")
            {

                string emailBody = "";

               emailBody = "Dear " + "" + ",<br>";
                emailBody = emailBody + "A record has been created. Entry ID is " + _taxableItemRate.EntryID + "<br>";
                // As elsewhere, the creator is shown for Create and the updater for Edit and
                // Delete.
                if (crudAction == CrudAction.Create) emailBody = emailBody + "Created By: " + _taxableItemRate.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) emailBody = emailBody + "Updated By: " + _taxableItemRate.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) emailBody = emailBody + "Updated By: " + _taxableItemRate.UpdatedBy + "<br>";



            string emailTo = emailAddress;

            string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix "Taxable Item Rate" is the only part of this message that
                // names the record type.
                await MyCode.Utils.SendMail(emailTo, emailFrom, "", "", emailBody, "System From - " + clientName.ToUpper() + ". Taxable Item Rate", true, "", new string[] { });

                emailTo = null; emailFrom = null; emailBody = null;


            }

            if (sms != "")
            {
                // The SMS is awaited last, so it goes out only after any email send has finished
                // without an exception.
                await MyCode.Utils.SendSMS(sms, "System from - " + clientName + ". " + "Taxable Item Rate", "", "123", "", "");
            }
        }
        #endregion
    }
}
