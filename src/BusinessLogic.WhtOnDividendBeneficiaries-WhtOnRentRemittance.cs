/*
 * Builds and sends notifications after create, edit or delete actions on withholding-tax records
 * for dividends paid to beneficiaries, dividend remittances, rent paid to landlords and rent
 * remittances, and runs pre-action checks for the two rent records. The beneficiary and landlord
 * mail methods first look up email and SMS targets by table name and entry ID, then send a mail
 * built from the record's fields and, independently, a short SMS. The two remittance mail methods
 * skip that lookup, always build the body, and mail either a fixed address or the current user.
 * Each mail body is assembled as "label :: value" lines joined by a break tag, with nullable
 * fields included only when they hold a value.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Wht On Dividend Money Paid To Beneficiaries & Tax Authority
        public async Task WhtOnDividendCrudMail(WhtOnDividendBeneficiaries model, CrudAction CrudAction)
        {
            // Fetched once and reused: upper-cased in the mail subject, unchanged in the SMS text.
            string ClientName = GetClientName();
            var toEmailAddress = "";
            var toSmsTelephone = "";

            (toEmailAddress, toSmsTelephone) = await GetEmailSmsAddress(model._TableName, model.EntryID, toEmailAddress, toSmsTelephone);
            if (toEmailAddress != "")
            {
                if (CrudAction == CrudAction.Create) { }
                if (CrudAction == CrudAction.Create) { }
                if (CrudAction == CrudAction.Create) { }
                string message = "";
                // The status line always carries the New text, whatever the action, so the action
                // is told apart only by the created, updated or deleted line that follows.
                message = AppResources.Status + " :: " + ConstTextMgt.New + "</ br>";
                message += AppResources.WhtOnDividendBeneficiariesPk + " :: " + model.EntryID.ToString() + "</ br>";
                // At most one of these three lines is added; for deletes the deleting user is read
                // from UpdatedBy, the same field used for edits.
                if (CrudAction == CrudAction.Create) message += AppResources.CreatedBy + " :: " + model.CreatedBy.ToString() + "</ br>";
                if (CrudAction == CrudAction.Edit) message += AppResources.UpdatedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
                if (CrudAction == CrudAction.Delete) message += AppResources.DeletedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
                message += AppResources.WhtOnDividendPk + " :: " + model.WhtOnDividendFK.ToString() + "</ br>";
                // Each nullable field is skipped when null; "N" formats with the current culture's
                // grouping and two decimals, so a DividendAmount of 1234.5 reads "1,234.50" under
                // an English culture.
                if (model.Beneficiary != null) message += AppResources.Beneficiary + " :: " + model.Beneficiary.Value.ToString("N") + "</ br>";
                if (model.StateOfResidence != null) message += AppResources.StateOfResidence + " :: " + model.StateOfResidence.Value.ToString("N") + "</ br>";
                if (model.DividendAmount != null) message += AppResources.DividendAmount + " :: " + model.DividendAmount.Value.ToString("N") + "</ br>";
                if (model.WhtDeducted != null) message += AppResources.WhtDeducted + " :: " + model.WhtDeducted.Value.ToString("N") + "</ br>";
                if (model.BillDetailsFK != null) message += AppResources.BillDetailsFK + " :: " + model.BillDetailsFK.Value.ToString("N") + "</ br>";
                if (model.SysRef != null) message += AppResources.Sys_Ref + " :: " + model.SysRef + "</ br>";

                var toEmail = toEmailAddress;
                // The sender is the current user's address as returned by CommonBusinessLogic,
                // fetched only when a mail is actually going out.
                var FromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the fixed subject prefix, the upper-cased client name and a
                // fixed label naming the record kind.
                await SendMail(toEmail, FromEmail, "", "", message, ConstMtMailSubject.MtSubject + " :: " + ClientName.ToUpper() + " :: WhtOnDividend Beneficiaries", true);

            }
            // Checked separately from the email branch, so a record can trigger a mail, an SMS,
            // both or neither.
            if (toSmsTelephone != "")
            {                                
                // The SMS carries no record fields, only the new-transaction text, the client name
                // and the posted-please-sign text.
                await SendSMS(toSmsTelephone, AppResources.NewTransaction + " :: " + ClientName + " " + AppResources.HasBeenPostedPleaseSign, "", "", "", "");
            }
        }
        public async Task ValidateBeforeWhtOnDividendRemittanceCRUD(WhtOnDividendRemittance model, CrudAction CrudAction)
        {
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
        }
        /// <summary>
        /// Unlike the beneficiary mail, no recipient lookup is done and no SMS is sent; the body is
        /// always built and mailed.
        /// </summary>
        public async Task WhtOnDividendRemittanceCrudMail(WhtOnDividendRemittance model, CrudAction CrudAction)
        {
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }

            string message = AppResources.Status + " :: " + ConstTextMgt.New + "</ br>";
            message += AppResources.WhtOnDividendRemittancePk + " :: " + model.EntryID.ToString() + "</ br>";
            if (CrudAction == CrudAction.Create) message += AppResources.CreatedBy + " :: " + model.CreatedBy.ToString() + "</ br>";
            if (CrudAction == CrudAction.Edit) message += AppResources.UpdatedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
            if (CrudAction == CrudAction.Delete) message += AppResources.DeletedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
            message += AppResources.WhtOnDividendPk + " :: " + model.WhtOnDividendFK.ToString() + "</ br>";
            // Non-nullable keys and amounts are appended on every call; only CurrencyFK,
            // ValueDate, ReceiptRef, PaidBy and SysRef are conditional.
            message += AppResources.TaxAuthority + " :: " + model.TaxAuthorityFK.ToString() + "</ br>";
            message += AppResources.AmountPaid + " :: " + model.AmountPaid.ToString("N") + "</ br>";
            if (model.CurrencyFK != null) message += AppResources.Currency + " :: " + model.CurrencyFK.ToString() + "</ br>";
            // In this custom format "/" is replaced by the current culture's date separator, with
            // zero-padded two-digit day and month and a four-digit year.
            message += AppResources.Date + " :: " + model.TransDate.ToString("dd/MM/yyyy") + "</ br>";
            if (model.ValueDate != null) message += AppResources.ValueDate + " :: " + model.ValueDate.Value.ToString("dd/MM/yyyy") + "</ br>";
            message += AppResources.BankAccount + " :: " + model.BankAccountFK.ToString() + "</ br>";
            message += AppResources.PaymentRef + " :: " + model.PaymentRef + "</ br>";
            if (model.ReceiptRef != null) message += AppResources.RunningBalance + " :: " + model.ReceiptRef + "</ br>";
            if (model.PaidBy != null) message += AppResources.PaidBy + " :: " + model.PaidBy.ToString() + "</ br>";
            if (model.SysRef != null) message += AppResources.Sys_Ref + " :: " + model.SysRef + "</ br>";


            var ClientName = GetClientName();
            var FromEmail = await CommonBusinessLogic.GetUserEmail();
            // The mail goes to a fixed address taken from the code, not to any address linked to
            // the record.
            await SendMail("recipient@mail.example", FromEmail, "", "", message, ConstMtMailSubject.MtSubject + " :: " + ClientName.ToUpper() + " :: WhtOnDividend Remittance", true);
        }
        #endregion

        #region Wht On Rent Paid To Landlords & Tax Authority
        public async Task ValidateBeforeWhtOnRentCRUD(WhtOnRent model, CrudAction CrudAction)
        {
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
            // Runs for every action, so a create, edit or delete waits on the landlord customer
            // check; any failure it raises propagates out of this method.
            await CommonBusinessLogic.ValidateCustomer(model.CustomerLandlord);
        }
        public async Task WhtOnRentCrudMail(WhtOnRent model, CrudAction CrudAction)
        {
            string ClientName = GetClientName();
            var toEmailAddress = "";
            var toSmsTelephone = "";

            (toEmailAddress, toSmsTelephone) = await GetEmailSmsAddress(model._TableName, model.EntryID, toEmailAddress, toSmsTelephone);
            // Same flow as the dividend beneficiary mail: body built only when an email recipient
            // was found.
            if (toEmailAddress != "")
            {
                if (CrudAction == CrudAction.Create) { }
                if (CrudAction == CrudAction.Create) { }
                if (CrudAction == CrudAction.Create) { }
                string message = "";
                message = AppResources.Status + " :: " + ConstTextMgt.New + "</ br>";
                message += AppResources.WhtOnRentPk + " :: " + model.EntryID.ToString() + "</ br>";
                if (CrudAction == CrudAction.Create) message += AppResources.CreatedBy + " :: " + model.CreatedBy.ToString() + "</ br>";
                if (CrudAction == CrudAction.Edit) message += AppResources.UpdatedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
                if (CrudAction == CrudAction.Delete) message += AppResources.DeletedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
                // The deduction key, landlord, property, rent amount, start date and deducted
                // amount are always present; only the end date and SysRef may be left out.
                message += AppResources.WhtDeductionPk + " :: " + model.WhtDeductionFK.ToString() + "</ br>";
                message += AppResources.Landlord + " :: " + model.Landlord.ToString() + "</ br>";
                message += AppResources.RentedProperty + " :: " + model.RentedProperty.ToString() + "</ br>";
                // The rent amount uses "N" with the current culture, giving grouped thousands and
                // two decimals.
                message += AppResources.RentalPeriodAmount + " :: " + model.RentalPeriodAmount.ToString("N") + "</ br>";
                message += AppResources.RentalPeriodStart + " :: " + model.RentalPeriodStart.ToString("dd/MM/yyyy") + "</ br>";
                // A rental period with no end date simply omits this line.
                if (model.RentalPeriodEnd != null) message += AppResources.RentalPeriodEnd + " :: " + model.RentalPeriodEnd.Value.ToString("dd/MM/yyyy") + "</ br>";
                // Printed with plain ToString, so it does not get the grouping or fixed decimals
                // that the rent amount receives.
                message += AppResources.WhtDeducted + " :: " + model.WhtDeducted.ToString() + "</ br>";
                if (model.SysRef != null) message += AppResources.Sys_Ref + " :: " + model.SysRef + "</ br>";

                var toEmail = toEmailAddress;
                var FromEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toEmail, FromEmail, "", "", message, ConstMtMailSubject.MtSubject + " :: " + ClientName.ToUpper() + " :: Wht On Rent Paid Landlords & Tax Authority", true);

            }
            if (toSmsTelephone != "")
            {
                await SendSMS(toSmsTelephone, AppResources.NewTransaction + " :: " + ClientName + " " + AppResources.HasBeenPostedPleaseSign, "", "", "", "");
            }
        }
        public async Task ValidateBeforeWhtOnRentRemittanceCRUD(WhtOnRentRemittance model, CrudAction CrudAction)
        {
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
            // The payer customer is checked only when PaidBy is set; a remittance with no payer
            // skips the call entirely.
            if (model.PaidBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer(model.CustomerPaidBy);
            }
        }
        /// <summary>
        /// Like the dividend remittance mail, this builds the body on every call and sends no SMS.
        /// </summary>
        public async Task WhtOnRentRemittanceCrudMail(WhtOnRentRemittance model, CrudAction CrudAction)
        {
            if (CrudAction == CrudAction.Create) { }
            if (CrudAction == CrudAction.Edit) { }
            if (CrudAction == CrudAction.Delete) { }
            
            string message = AppResources.Status + " :: " + ConstTextMgt.New + "</ br>";
            message += AppResources.WhtOnRentRemittancePk + " :: " + model.EntryID.ToString() + "</ br>";
            if (CrudAction == CrudAction.Create) message += AppResources.CreatedBy + " :: " + model.CreatedBy.ToString() + "</ br>";
            if (CrudAction == CrudAction.Edit) message += AppResources.UpdatedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
            if (CrudAction == CrudAction.Delete) message += AppResources.DeletedBy + " :: " + model.UpdatedBy.ToString() + "</ br>";
            message += AppResources.TaxAuthority + " :: " + model.TaxAuthorityFK.ToString() + "</ br>";
            // Formatted with ConstCultureInfo.Instance rather than the current culture, so the
            // separators here stay the same regardless of the user's culture setting, unlike the
            // other amounts in this class.
            message += AppResources.AmountPaid + " :: " + model.AmountPaid.ToString("N", ConstCultureInfo.Instance) + "</ br>";
            if (model.CurrencyFK != null) message += AppResources.Currency + " :: " + model.CurrencyFK.ToString() + "</ br>";
            message += AppResources.Date + " :: " + model.TransDate.ToString("dd/MM/yyyy") + "</ br>";
            if (model.ValueDate != null) message += AppResources.ValueDate + " :: " + model.ValueDate.Value.ToString("dd/MM/yyyy") + "</ br>";
            message += AppResources.BankAccount + " :: " + model.BankAccountFK.ToString() + "</ br>";
            message += AppResources.PaymentRef + " :: " + model.PaymentRef + "</ br>";
            if (model.ReceiptRef != null) message += AppResources.RunningBalance + " :: " + model.ReceiptRef + "</ br>";
            if (model.PaidBy != null) message += AppResources.PaidBy + " :: " + model.PaidBy.ToString() + "</ br>";
            if (model.SysRef != null) message += AppResources.Sys_Ref + " :: " + model.SysRef + "</ br>";


            var ClientName = GetClientName();
            var FromEmail = await CommonBusinessLogic.GetUserEmail();
            // The current user's address is passed as the recipient, the sender and the third
            // argument, so the notification goes back to whoever performed the action.
            await SendMail(FromEmail, FromEmail, FromEmail, "", message, ConstMtMailSubject.MtSubject + " :: " + ClientName.ToUpper() + " :: WhtOnRentRemittance", true);
        }
        #endregion
    }
}
