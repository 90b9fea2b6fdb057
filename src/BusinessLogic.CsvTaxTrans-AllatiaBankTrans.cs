/*
 * Sends e-mail and SMS notices when a record of one of four kinds is created, edited or deleted;
 * each public method handles one record type and they share no state beyond the inherited helpers
 * they call. Each method gets the client name, then asks GetEmailSmsAddress for recipients keyed
 * by the record's table name and EntryID. A non-empty address string yields an HTML e-mail with a
 * subject built from the CrudAction and one paragraph per field, sent from the current user's
 * address. A non-empty phone string yields an SMS carrying only the client name and that subject,
 * and the two channels run independently of each other.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Newtonsoft.Json;

using static ErpWeb.Services.MyCode.Utils;
using System.Dynamic;

namespace ErpWeb.Services.Models {
    public partial class BusinessLogic {


        #region CsvTaxTrans

        /// <summary>
        /// Notifies about a CsvTaxTrans change; the crudAction picks both the subject wording and
        /// which audit line (creator or updater) goes into the body.
        /// </summary>
        public async Task PostCsvTaxTransLogEmailSMS(CsvTaxTrans _CsvTaxTrans, CrudAction crudAction) {
            // Read once and used in both channels: upper-cased in the e-mail subject, as given in
            // the SMS text.
            var clientName = GetClientName();

            // Both start as empty strings and are passed in, then replaced by the returned tuple,
            // so after the call an empty string means "no recipient" for that channel.
            string mailAddresses = "";
            string phone = "";
            (mailAddresses, phone) = await GetEmailSmsAddress(_CsvTaxTrans._TableName, _CsvTaxTrans.EntryID, mailAddresses, phone);

            // Only an exact empty string skips the e-mail; with no configured address nothing is
            // built or sent, and the SMS branch below still runs on its own.
            if (mailAddresses != "") {
                // Worked case: crudAction Edit gives "{TableName_CsvTaxTrans} {Edit}" from the
                // resource strings joined by a space; any action other than Create, Edit or Delete
                // leaves the subject empty.
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_CsvTaxTrans} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_CsvTaxTrans} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_CsvTaxTrans} {Resources.ToMessage.Delete}" : "";

                // The body is plain HTML, one paragraph per field, always starting with the
                // record's EntryID.
                string mailBody = $@"<p>{HdId}: {_CsvTaxTrans.EntryID}</p>";
                // At most one of these three lines adds text: Create shows CreatedBy, Edit and
                // Delete both show UpdatedBy, and any other action adds no audit line.
                mailBody += (crudAction == CrudAction.Create) ? $@"<p>{HdCreatedBy}: {_CsvTaxTrans.CreatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Edit) ? $@"<p>{HdUpdatedBy}: {_CsvTaxTrans.UpdatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Delete) ? $@"<p>{HdUpdatedBy}: {_CsvTaxTrans.UpdatedBy}</p>" : "";

                // The fields below are written whether or not they hold data; string interpolation
                // turns a null string into an empty value, so the label still appears.
                mailBody += $@"<p>{EcTaxOfficeCode}: {_CsvTaxTrans.CbnCode}</p>";
                mailBody += $@"<p>{EcTaxPayersName}: {_CsvTaxTrans.DownloadDate.ToString(ErpGen.Conditions.LocalDateFormat)}</p>";
                mailBody += $@"<p>{EcUniqueSystemId}: {_CsvTaxTrans.UniqueSystemID}</p>";
                mailBody += $@"<p>{EcPayersNuban}: {_CsvTaxTrans.PayerNuban}</p>";
                mailBody += $@"<p>{EcPayeesNuban}: {_CsvTaxTrans.PayeeNuban}</p>";
                // Optional fields are added only when not null, so an absent value leaves out the
                // whole paragraph including its label.
                if (_CsvTaxTrans.CurrencyName != null) mailBody += $@"<p>{EcCurrencyName}: {_CsvTaxTrans.CurrencyName}</p>";
                mailBody += $@"<p>{EcTransactionAmount}: {_CsvTaxTrans.TransactionAmount.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                mailBody += $@"<p>{EcTransactionDate}: {_CsvTaxTrans.TransactionDate.ToString(ErpGen.Conditions.LocalDateFormat2)}</p>";
                if (_CsvTaxTrans.TransactionNotes != null) mailBody += $@"<p>{EcTransactionNotes}: {_CsvTaxTrans.TransactionNotes}</p>";
                // Nullable numbers are read through Value only after the null check, which keeps
                // Value from throwing on a missing amount.
                if (_CsvTaxTrans.IncomeAmount != null) mailBody += $@"<p>{EcIncomeAmount}: {_CsvTaxTrans.IncomeAmount.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                if (_CsvTaxTrans.TaxTransRef != null) mailBody += $@"<p>{EcTaxTransRef}: {_CsvTaxTrans.TaxTransRef}</p>";
                if (_CsvTaxTrans.TaxTypeName != null) mailBody += $@"<p>{EcTaxTypeName}: {_CsvTaxTrans.TaxTypeName}</p>";
                if (_CsvTaxTrans.TaxAmount != null) mailBody += $@"<p>{EcTaxAmount}: {_CsvTaxTrans.TaxAmount.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                if (_CsvTaxTrans.Notes != null) mailBody += $@"<p>{EcNotes}: {_CsvTaxTrans.Notes}</p>";

                // The recipient string is passed through unchanged, so whatever list format
                // GetEmailSmsAddress returns goes straight to SendMail.
                string mailTo = mailAddresses;
                // The sender is the logged-in user's address, fetched only when an e-mail will
                // actually go out.
                string mailFrom = await CommonBusinessLogic.GetUserEmail();

                // The final subject is the Log resource, the upper-cased client name, a colon and
                // the action subject; for client "north" and Create that reads "{Log} NORTH:
                // {TableName_CsvTaxTrans} {Create}".
                await SendMail(mailTo, mailFrom, "", "", mailBody, $@"{Resources.ToMessage.Log} {clientName.ToUpper()}: {mailSubject}" );
            }
            // Checked separately from the e-mail branch, so a record with only a phone number
            // still gets an SMS.
            if (phone != "") {
                // Rebuilt here instead of reusing the e-mail subject because that variable is
                // scoped to the e-mail block; the result is the same text.
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_CsvTaxTrans} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_CsvTaxTrans} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_CsvTaxTrans} {Resources.ToMessage.Delete}" : "";

                // The SMS holds only the client name and subject, not the field values; the fixed
                // literal argument is the same in all four methods.
                await SendSMS(phone, $@"{clientName} : {mailSubject}", "", "SYLATRO", "", "");
            }
        }
        #endregion CsvTaxTrans


        #region AllatiaAccountSignatory

        /// <summary>
        /// Same flow as the CsvTaxTrans notifier, for AllatiaAccountSignatory records: an e-mail with
        /// the fields and an SMS with the subject.
        /// </summary>
        public async Task PostAllatiaAccountSignatoryLogEmailSMS(AllatiaAccountSignatory _AllatiaAccountSignatory, CrudAction crudAction) {
            // Unlike the e-mail subject, the SMS text uses the client name as returned, without
            // upper-casing.
            var clientName = GetClientName();

            // Same contract as above: an empty string from GetEmailSmsAddress turns that channel
            // off for this record.
            string mailAddresses = "";
            string phone = "";
            (mailAddresses, phone) = await GetEmailSmsAddress(_AllatiaAccountSignatory._TableName, _AllatiaAccountSignatory.EntryID, mailAddresses, phone);

            // E-mail is built and sent only when an address string came back.
            if (mailAddresses != "") {
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_AllatiaAccountSignatory} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_AllatiaAccountSignatory} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_AllatiaAccountSignatory} {Resources.ToMessage.Delete}" : "";

                // Header and audit lines follow the same rule as every notifier here: EntryID
                // first, then CreatedBy for Create or UpdatedBy for Edit and Delete.
                string mailBody = $@"<p>{HdId}: {_AllatiaAccountSignatory.EntryID}</p>";
                mailBody += (crudAction == CrudAction.Create) ? $@"<p>{HdCreatedBy}: {_AllatiaAccountSignatory.CreatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Edit) ? $@"<p>{HdUpdatedBy}: {_AllatiaAccountSignatory.UpdatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Delete) ? $@"<p>{HdUpdatedBy}: {_AllatiaAccountSignatory.UpdatedBy}</p>" : "";

                // Id and both bank-account references are always written; the signatory fields
                // after them appear only when not null.
                mailBody += $@"<p>{EcId}: {_AllatiaAccountSignatory.Id}</p>";
                mailBody += $@"<p>{EcAllatiaBankAccountId}: {_AllatiaAccountSignatory.AllatiaBankAccountId}</p>";
                mailBody += $@"<p>{EcAllatiaBankAccountFK}: {_AllatiaAccountSignatory.AllatiaBankAccountFK}</p>";
                // SignatoryBVN is nullable and numeric, so it is formatted with the four-decimal
                // format after its null check.
                if (_AllatiaAccountSignatory.SignatoryBVN != null) mailBody += $@"<p>{EcSignatoryBVN}: {_AllatiaAccountSignatory.SignatoryBVN.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                if (_AllatiaAccountSignatory.SignatoryFullname != null) mailBody += $@"<p>{EcSignatoryFullname}: {_AllatiaAccountSignatory.SignatoryFullname}</p>";
                if (_AllatiaAccountSignatory.SignatoryIdDoc != null) mailBody += $@"<p>{EcSignatoryIdDoc}: {_AllatiaAccountSignatory.SignatoryIdDoc}</p>";
                if (_AllatiaAccountSignatory.SignatoryIdDocNumber != null) mailBody += $@"<p>{EcSignatoryIdDocNumber}: {_AllatiaAccountSignatory.SignatoryIdDocNumber}</p>";
                // Nullable dates are checked before Value is read and then use the local date
                // format, as do the start and stop dates below.
                if (_AllatiaAccountSignatory.SignatoryIdDocExpiryDate != null) mailBody += $@"<p>{EcSignatoryIdDocExpiryDate}: {_AllatiaAccountSignatory.SignatoryIdDocExpiryDate.Value.ToString(ErpGen.Conditions.LocalDateFormat)}</p>";
                if (_AllatiaAccountSignatory.SignatoryTIN != null) mailBody += $@"<p>{EcSignatoryTIN}: {_AllatiaAccountSignatory.SignatoryTIN}</p>";
                if (_AllatiaAccountSignatory.SignatoryStartedDate != null) mailBody += $@"<p>{EcSignatoryStartedDate}: {_AllatiaAccountSignatory.SignatoryStartedDate.Value.ToString(ErpGen.Conditions.LocalDateFormat)}</p>";
                if (_AllatiaAccountSignatory.SignatoryStoppedDate != null) mailBody += $@"<p>{EcSignatoryStoppedDate}: {_AllatiaAccountSignatory.SignatoryStoppedDate.Value.ToString(ErpGen.Conditions.LocalDateFormat)}</p>";
                if (_AllatiaAccountSignatory.SysRef != null) mailBody += $@"<p>{EcSysRef}: {_AllatiaAccountSignatory.SysRef}</p>";

                string mailTo = mailAddresses;
                string mailFrom = await CommonBusinessLogic.GetUserEmail();

                // Sent with the same subject layout as the other notifiers: Log resource,
                // upper-cased client name, then the action subject.
                await SendMail(mailTo, mailFrom, "", "", mailBody, $@"{Resources.ToMessage.Log} {clientName.ToUpper()}: {mailSubject}" );
            }
            // Runs whether or not the e-mail branch ran; only an empty phone string skips it.
            if (phone != "") {
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_AllatiaAccountSignatory} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_AllatiaAccountSignatory} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_AllatiaAccountSignatory} {Resources.ToMessage.Delete}" : "";

                // Same SMS shape as the other notifiers: client name, a spaced colon, then the
                // action subject.
                await SendSMS(phone, $@"{clientName} : {mailSubject}", "", "SYLATRO", "", "");
            }
        }
        #endregion AllatiaAccountSignatory


        #region AllatiaBankAccount

        /// <summary>
        /// Notifier for AllatiaBankAccount changes: an e-mail with the account fields and an SMS with
        /// the subject only.
        /// </summary>
        public async Task PostAllatiaBankAccountLogEmailSMS(AllatiaBankAccount _AllatiaBankAccount, CrudAction crudAction) {
            // Client name is fetched before the recipient lookup and reused by both branches.
            var clientName = GetClientName();

            string mailAddresses = "";
            string phone = "";
            (mailAddresses, phone) = await GetEmailSmsAddress(_AllatiaBankAccount._TableName, _AllatiaBankAccount.EntryID, mailAddresses, phone);

            // Without an address nothing below runs, including the lookup of the sender's address.
            if (mailAddresses != "") {
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_AllatiaBankAccount} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_AllatiaBankAccount} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_AllatiaBankAccount} {Resources.ToMessage.Delete}" : "";

                string mailBody = $@"<p>{HdId}: {_AllatiaBankAccount.EntryID}</p>";
                mailBody += (crudAction == CrudAction.Create) ? $@"<p>{HdCreatedBy}: {_AllatiaBankAccount.CreatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Edit) ? $@"<p>{HdUpdatedBy}: {_AllatiaBankAccount.UpdatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Delete) ? $@"<p>{HdUpdatedBy}: {_AllatiaBankAccount.UpdatedBy}</p>" : "";

                // Id, the report references and AccountName are always written; a null AccountName
                // still prints its label with an empty value.
                mailBody += $@"<p>{EcId}: {_AllatiaBankAccount.Id}</p>";
                mailBody += $@"<p>{EcAllatiaBankReportId}: {_AllatiaBankAccount.AllatiaBankReportId}</p>";
                mailBody += $@"<p>{EcAllatiaBankReportFK}: {_AllatiaBankAccount.AllatiaBankReportFK}</p>";
                mailBody += $@"<p>{EcAccountName}: {_AllatiaBankAccount.AccountName}</p>";
                // Nuban is a nullable number here, printed with the four-decimal format only when
                // present.
                if (_AllatiaBankAccount.Nuban != null) mailBody += $@"<p>{EcNuban}: {_AllatiaBankAccount.Nuban.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                if (_AllatiaBankAccount.AccountNumber != null) mailBody += $@"<p>{EcAccountNumber}: {_AllatiaBankAccount.AccountNumber}</p>";
                mailBody += $@"<p>{EcAccountCurrency}: {_AllatiaBankAccount.AccountCurrency}</p>";
                // DateOpened is read directly without a null check, while DateClosed below needs
                // one because it is read through Value.
                mailBody += $@"<p>{EcDateOpened}: {_AllatiaBankAccount.DateOpened.ToString(ErpGen.Conditions.LocalDateFormat)}</p>";
                // Left out of the body entirely when no closing date is set.
                if (_AllatiaBankAccount.DateClosed != null) mailBody += $@"<p>{EcDateClosed}: {_AllatiaBankAccount.DateClosed.Value.ToString(ErpGen.Conditions.LocalDateFormat)}</p>";
                if (_AllatiaBankAccount.SysRef != null) mailBody += $@"<p>{EcSysRef}: {_AllatiaBankAccount.SysRef}</p>";

                string mailTo = mailAddresses;
                string mailFrom = await CommonBusinessLogic.GetUserEmail();

                // As in the other notifiers, both sender and recipients are resolved before this
                // single send.
                await SendMail(mailTo, mailFrom, "", "", mailBody, $@"{Resources.ToMessage.Log} {clientName.ToUpper()}: {mailSubject}" );
            }
            // The SMS goes out independently of the e-mail outcome above.
            if (phone != "") {
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_AllatiaBankAccount} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_AllatiaBankAccount} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_AllatiaBankAccount} {Resources.ToMessage.Delete}" : "";

                await SendSMS(phone, $@"{clientName} : {mailSubject}", "", "SYLATRO", "", "");
            }
        }
        #endregion AllatiaBankAccount


        #region AllatiaBankTrans

        /// <summary>
        /// Notifier for AllatiaBankTrans changes: an e-mail with the transaction fields and an SMS with
        /// the subject only.
        /// </summary>
        public async Task PostAllatiaBankTransLogEmailSMS(AllatiaBankTrans _AllatiaBankTrans, CrudAction crudAction) {
            // The transaction notifier follows the same order: client name, recipient lookup,
            // optional e-mail, optional SMS.
            var clientName = GetClientName();

            string mailAddresses = "";
            string phone = "";
            (mailAddresses, phone) = await GetEmailSmsAddress(_AllatiaBankTrans._TableName, _AllatiaBankTrans.EntryID, mailAddresses, phone);

            // An empty address string means no e-mail and no sender lookup for this transaction.
            if (mailAddresses != "") {
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_AllatiaBankTrans} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_AllatiaBankTrans} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_AllatiaBankTrans} {Resources.ToMessage.Delete}" : "";

                string mailBody = $@"<p>{HdId}: {_AllatiaBankTrans.EntryID}</p>";
                mailBody += (crudAction == CrudAction.Create) ? $@"<p>{HdCreatedBy}: {_AllatiaBankTrans.CreatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Edit) ? $@"<p>{HdUpdatedBy}: {_AllatiaBankTrans.UpdatedBy}</p>" : "";
                mailBody += (crudAction == CrudAction.Delete) ? $@"<p>{HdUpdatedBy}: {_AllatiaBankTrans.UpdatedBy}</p>" : "";

                // Id, report references and UniqueTransactionID are always present in the body;
                // every field after them is optional.
                mailBody += $@"<p>{EcId}: {_AllatiaBankTrans.Id}</p>";
                mailBody += $@"<p>{EcAllatiaBankReportId}: {_AllatiaBankTrans.AllatiaBankReportId}</p>";
                mailBody += $@"<p>{EcAllatiaBankReportFK}: {_AllatiaBankTrans.AllatiaBankReportFK}</p>";
                mailBody += $@"<p>{EcUniqueTransactionID}: {_AllatiaBankTrans.UniqueTransactionID}</p>";
                // Both account numbers are nullable numbers and use the four-decimal format when
                // present.
                if (_AllatiaBankTrans.PayerNuban != null) mailBody += $@"<p>{EcPayerNuban}: {_AllatiaBankTrans.PayerNuban.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                if (_AllatiaBankTrans.PayeeNuban != null) mailBody += $@"<p>{EcPayeeNuban}: {_AllatiaBankTrans.PayeeNuban.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                if (_AllatiaBankTrans.TransactionCurrency != null) mailBody += $@"<p>{EcTransactionCurrency}: {_AllatiaBankTrans.TransactionCurrency}</p>";
                if (_AllatiaBankTrans.TransactionAmount != null) mailBody += $@"<p>{EcTransactionAmount}: {_AllatiaBankTrans.TransactionAmount.Value.ToString(ErpGen.Conditions.DecimalFormat4)}</p>";
                // The transaction date uses the second local date format, the same one the
                // CsvTaxTrans notifier uses for its transaction date.
                if (_AllatiaBankTrans.TransactionDate != null) mailBody += $@"<p>{EcTransactionDate}: {_AllatiaBankTrans.TransactionDate.Value.ToString(ErpGen.Conditions.LocalDateFormat2)}</p>";
                if (_AllatiaBankTrans.SysRef != null) mailBody += $@"<p>{EcSysRef}: {_AllatiaBankTrans.SysRef}</p>";

                string mailTo = mailAddresses;
                string mailFrom = await CommonBusinessLogic.GetUserEmail();

                // The subject is assembled from the Log resource, upper-cased client name and
                // action subject, as in each notifier.
                await SendMail(mailTo, mailFrom, "", "", mailBody, $@"{Resources.ToMessage.Log} {clientName.ToUpper()}: {mailSubject}" );
            }
            if (phone != "") {
                string mailSubject = (crudAction == CrudAction.Create) ? $@"{Resources.ToMessage.TableName_AllatiaBankTrans} {Resources.ToMessage.Create}" :
                      (crudAction == CrudAction.Edit) ? $@"{Resources.ToMessage.TableName_AllatiaBankTrans} {Resources.ToMessage.Edit}" :
                      (crudAction == CrudAction.Delete) ? $@"{Resources.ToMessage.TableName_AllatiaBankTrans} {Resources.ToMessage.Delete}" : "";

                // Last step of the method; when both strings are empty, neither a message nor an
                // SMS is sent.
                await SendSMS(phone, $@"{clientName} : {mailSubject}", "", "SYLATRO", "", "");
            }
        }
        #endregion AllatiaBankTrans

    }
}
