/*
 * Sends email and SMS notices about withholding-tax records: dividend entries, their beneficiaries
 * and rent remittances, one method per record type, each called with the saved record and the CRUD
 * action. Each method follows the same path. It reads the client name. It asks
 * Utils.GetEmailSmsAddress for the recipients configured for the record's table and EntryID. If an
 * address came back, it builds a plain-text summary and mails it from the current user's address.
 * If a number came back, it sends a one-line SMS. The email and SMS branches are independent, so
 * either, both or neither may run, and no state is shared between the methods.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies recipients about a dividend WHT record; Action only decides which audit line
        /// (created, updated or deleted by) goes into the email, and nothing here catches
        /// exceptions, so a failed lookup or send reaches the caller.
        /// </summary>
        public async Task WhtOnDividend(WhtOnDividend Data, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            // Both recipients start as empty strings and are passed into the lookup, whose
            // returned pair replaces them; the later checks against "" decide whether each channel
            // is used.
            string EmailAddress = "";
            string MobileNo = "";

            #region : Read Entry Permission Config
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(
                 Data._TableName,
                 Data.EntryID,
                 EmailAddress,
                 MobileNo);
            #endregion

            // The email is built and sent only when the lookup produced an address, so records
            // with no configured email skip straight to the SMS check.
            if (EmailAddress != "")
            {
                #region : Inform via Email
                string strBody;

                // The greeting and lead sentence come first; every field line below is appended
                // after it in a fixed order.
                strBody = "Dear Admin, \n\r\r" +
                          "A new wht on Dividend has been recorded. " +
                          "The Gist of Which is as follows:\n\r\r";
                // Each field is a verbatim string that starts with a line break and indentation,
                // so every field lands on its own indented line beneath the header.
                strBody += @"
                        EntryID: " + Data.EntryID.ToString() + "\n\r";
                // At most one of these three checks matches, because Action holds a single value;
                // an action outside Create, Edit and Delete adds no audit line at all.
                if (Action == Utils.CrudAction.Create) strBody += @"
                        CreatedBy: " + Data.CreatedBy.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Edit) strBody += @"
                        UpdatedBy: " + Data.UpdatedBy.ToString() + "\n\r";
                // The delete case labels the UpdatedBy value as DeletedBy, so the email shows
                // whoever last updated the record.
                if (Action == Utils.CrudAction.Delete) strBody += @"
                        DeletedBy: " + Data.UpdatedBy.ToString() + "\n\r";

                strBody += @"
                        WhtDeductionFK: " + Data.WhtDeductionFK.ToString() + "\n\r";
                strBody += @"
                        DividendDeclaredBy: " + Data.DividendDeclaredBy.ToString() + "\n\r";
                // Nullable fields are appended only when they hold a value, so a missing
                // shareholding leaves no line rather than an empty one.
                if (Data.Shareholding != null) strBody += @"
                        Shareholding: " + Data.Shareholding.Value.ToString("N") + "\n\r";
                // Dates use day/month/year, then "@" and a 24-hour hour and minute, so the email
                // shows both the date and the time of day.
                strBody += @"
                        StartPeriod: " + Data.StartPeriod.ToString("dd/MM/yyyy@HH:mm") + "\n\r";
                strBody += @"
                        EndPeriod: " + Data.EndPeriod.ToString("dd/MM/yyyy@HH:mm") + "\n\r";
                // The "N" format adds group separators and two decimals under the current culture;
                // in an en-US culture, 1234.5 becomes "1,234.50".
                strBody += @"
                        DividendAmount: " + Data.DividendAmount.ToString("N") + "\n\r";
                strBody += @"
                        DividendPaymentDate: " + Data.DividendPaymentDate.ToString("dd/MM/yyyy@HH:mm") + "\n\r";
                if (Data.Registrar != null) strBody += @"
                        Registrar: " + Data.Registrar.Value.ToString("N") + "\n\r";
                strBody += @"
                        WhtDeducted: " + Data.WhtDeducted.ToString() + "\n\r";
                if (Data.SysRef != null) strBody += @"
                        SysRef: " + Data.SysRef + "\n\r";

                // The lookup's address is the recipient and the signed-in user's email is the
                // sender, so the notice appears to come from whoever made the change.
                string CEmailAddress = EmailAddress;
                string MyEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the upper-cased client name, so recipients serving several
                // clients can tell the notices apart; an empty array is passed for the last
                // argument.
                await Utils.SendMail(CEmailAddress, MyEmail,
                                                    "",
                                                    "",
                                                    strBody,
                                                    $"ERP ~ {ClientName.ToUpper()} ~ WHT ON DIVIDEND",
                                                    true,
                                                    "",
                                                    Array.Empty<string>());
                CEmailAddress = null;
                MyEmail = null;
                strBody = null;
                #endregion
            }

            // The SMS check runs whether or not an email was sent; the text names only the client,
            // not the record's fields.
            if (MobileNo != "")
            {
                #region : Inform WHT on div via SMS
                await Utils.SendSMS(MobileNo,
                                   $"Dear Admin, A new wht on div has been recorded @{ClientName}.",
                                   "", null, "", "");
                #endregion
            }
        }

        /// <summary>
        /// Follows the same lookup-then-notify path as WhtOnDividend, but for a beneficiary row.
        /// UserEmail and IsSuperUser are accepted but not read in the body.
        /// </summary>
        public async Task WhtOnDividendBeneficiaries(WhtOnDividendBeneficiaries Data,
                                                     Utils.CrudAction Action,
                                                     string UserEmail,
                                                     bool IsSuperUser)
        {
            #region : Inform via Email/SMS
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = "";

            #region : Read Entry Permission Config
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(
                 Data._TableName,
                 Data.EntryID,
                 EmailAddress,
                 MobileNo);
            #endregion

            if (EmailAddress != "")
            {
                #region : Inform via Email
                string strBody;

                strBody = "Dear Admin, \n\r\r" +
                          "A new wht on Dividend Beneficiary has been recorded. " +
                          "The Gist of Which is as follows:\n\r\r";
                strBody += @"
                        EntryID: " + Data.EntryID.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Create) strBody += @"
                        CreatedBy: " + Data.CreatedBy.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Edit) strBody += @"
                        UpdatedBy: " + Data.UpdatedBy.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Delete) strBody += @"
                        DeletedBy: " + Data.UpdatedBy.ToString() + "\n\r";

                // The parent dividend key is always written. The remaining beneficiary fields are
                // all nullable and each appears only when set.
                strBody += @"
                        WhtOnDividendFK: " + Data.WhtOnDividendFK.ToString() + "\n\r";
                if (Data.Beneficiary != null) strBody += @"
                        Beneficiary: " + Data.Beneficiary.Value.ToString("N") + "\n\r";
                if (Data.StateOfResidence != null) strBody += @"
                        StateOfResidence: " + Data.StateOfResidence.Value.ToString("N") + "\n\r";
                if (Data.DividendAmount != null) strBody += @"
                        DividendAmount: " + Data.DividendAmount.Value.ToString("N") + "\n\r";
                if (Data.WhtDeducted != null) strBody += @"
                        WhtDeducted: " + Data.WhtDeducted.Value.ToString("N") + "\n\r";
                // The bill reference is nullable and is printed with the "N" numeric format, like
                // the other numeric values here.
                if (Data.BillDetailsFK != null) strBody += @"
                        BillDetailsFK: " + Data.BillDetailsFK.Value.ToString("N") + "\n\r";
                if (Data.SysRef != null) strBody += @"
                        SysRef: " + Data.SysRef + "\n\r";

                string CEmailAddress = EmailAddress;
                string MyEmail = await CommonBusinessLogic.GetUserEmail();
                // Same call shape as the dividend notice; only the subject suffix differs, so
                // recipients can filter beneficiary notices from parent-record notices.
                await Utils.SendMail(CEmailAddress, MyEmail,
                                                    "",
                                                    "",
                                                    strBody,
                                                    $"ERP ~ {ClientName.ToUpper()} ~ WHT ON DIVIDEND BENEFICIARIES",
                                                    true,
                                                    "",
                                                    Array.Empty<string>());
                CEmailAddress = null;
                MyEmail = null;
                strBody = null;
                #endregion
            }

            if (MobileNo != "")
            {
                #region : Inform via SMS
                await Utils.SendSMS(MobileNo,
                                   $"Dear Admin, A new wht on Dividend Beneficiary has been recorded @{ClientName}.",
                                   "", null, "", "");
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Notifies recipients about a rent-remittance record, using the same table-and-entry
        /// recipient lookup as the two methods above.
        /// </summary>
        public async Task WhtOnRentRemittence(WhtOnRentRemittance Data,
                                              Utils.CrudAction Action,
                                              string UserEmail,
                                              bool IsSuperUser)
        {
            #region : Inform via Email/SMS
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = "";

            #region : Read Entry Permission Config
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(
                 Data._TableName,
                 Data.EntryID,
                 EmailAddress,
                 MobileNo);
            #endregion

            if (EmailAddress != "")
            {
                #region : Inform via Email
                string strBody;

                strBody = "Dear Admin, \n\r\r" +
                          "A new remittance to Immigrant Workers has been recorded. " +
                          "The Gist of Which is as follows:\n\r\r";
                strBody += @"
                        EntryID: " + Data.EntryID.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Create) strBody += @"
                        CreatedBy: " + Data.CreatedBy.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Edit) strBody += @"
                        UpdatedBy: " + Data.UpdatedBy.ToString() + "\n\r";
                if (Action == Utils.CrudAction.Delete) strBody += @"
                        DeletedBy: " + Data.UpdatedBy.ToString() + "\n\r";

                strBody += @"
                        WhtOnRentFK: " + Data.WhtOnRentFK.ToString() + "\n\r";
                // AmountPaid is not nullable, so it is always printed, formatted with "N" like the
                // other amounts.
                strBody += @"
                        AmountPaid: " + Data.AmountPaid.ToString("N") + "\n\r";
                // Only CurrencyFK is null-checked before the line reads the currency name through
                // CurrencyCurrencyFK. That related object must therefore be loaded whenever
                // CurrencyFK has a value, or building the body throws.
                if (Data.CurrencyFK != null) strBody += @"
                        CurrencyFK: " + Data.CurrencyFK.ToString() + " " + Data.CurrencyCurrencyFK.CurrencyName + "\n\r";
                strBody += @"
                        TransDate: " + Data.TransDate.ToString("dd/MM/yyyy@HH:mm") + "\n\r";
                // ValueDate is optional and uses the same date-and-time format as TransDate; when
                // it is null, the line is left out.
                if (Data.ValueDate != null) strBody += @"
                        ValueDate: " + Data.ValueDate.Value.ToString("dd/MM/yyyy@HH:mm") + "\n\r";
                strBody += @"
                        CustomerBankAccountFK: " + Data.CustomerBankAccountFK.ToString() + "\n\r";
                // PaymentRef is appended without a check; a null string joins as empty text, which
                // leaves the label with no value.
                strBody += @"
                        PaymentRef: " + Data.PaymentRef + "\n\r";
                if (Data.ReceiptRef != null) strBody += @"
                        ReceiptRef: " + Data.ReceiptRef + "\n\r";
                if (Data.PaidBy != null) strBody += @"
                        PaidBy: " + Data.PaidBy.Value.ToString("N") + "\n\r";
                if (Data.SysRef != null) strBody += @"
                        SysRef: " + Data.SysRef + "\n\r";
                string CEmailAddress = EmailAddress;
                string MyEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix spells "REMITTENCE" as written here, so any mail filter that
                // relies on it must match this exact text.
                await Utils.SendMail(CEmailAddress, MyEmail,
                                                    "",
                                                    "",
                                                    strBody,
                                                    $"ERP ~ {ClientName.ToUpper()} ~ WHT ON RENT REMITTENCE",
                                                    true,
                                                    "",
                                                    Array.Empty<string>());
                CEmailAddress = null;
                MyEmail = null;
                strBody = null;
                #endregion
            }

            // The SMS text is fixed apart from the client name, so it reads the same for create,
            // edit and delete actions.
            if (MobileNo != "")
            {
                #region : Inform WhR via SMS
                await Utils.SendSMS(MobileNo,
                                   $"Dear Admin, A new remittance to Immigrant Workers has been recorded @{ClientName}.",
                                   "", null, "", "");
                #endregion
            }
            #endregion
        }
    }
}
