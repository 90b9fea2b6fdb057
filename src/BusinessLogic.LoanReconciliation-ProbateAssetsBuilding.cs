/*
 * These notifiers send email and SMS messages about records of several entity types. Each working
 * method looks up the email and SMS recipients registered for the record's table name and entry
 * ID. If an email address comes back, it builds an HTML body that lists the record's fields, adds
 * a subject carrying the upper-cased client name, and mails it along with the current user's
 * email. If an SMS address comes back, it sends a one-line text on its own, whether or not an
 * email went out. The overloads that take only the entity and the action have empty bodies and
 * send nothing.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// Called with a saved record and the CRUD action that was performed. The body reads the
        /// record's fields and only sends notifications.
        /// </summary>
        public async Task LoanReconciliation(LoanReconciliation LoanReconciliation, MyCode.Utils.CrudAction Action)
        {// create notification for all the current objects FK;
            // Fetched once and used twice: upper-cased in the email subject, and as written in the
            // SMS text.
            var ClientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and are passed into the lookup, whose returned tuple
            // replaces them. Each channel below runs only when its address is no longer empty, so
            // an empty result skips that channel.
            var EmailAddress = ""; var SmsAddress = ""; var Message = ""; var Subject = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(LoanReconciliation._TableName, LoanReconciliation.EntryID, EmailAddress, SmsAddress); // joint Notify IDs
            // This check covers email only. The SMS block further down tests its own address, so a
            // record can get a text with no email, or the other way round.
            if (EmailAddress != "")
            {
                // Every case just breaks, so this switch leaves the message unchanged. Per-action
                // wording comes from the if lines below.
                switch (Action)
                {
                    case MyCode.Utils.CrudAction.Create:
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        break;
                    default: break;
                }

                // The heading says the record was added for every action. Only the by-line that
                // follows tells create, edit and delete apart.
                Message = @"<html><body><p>A New LoanReconciliation with details below has been added to our Records</p>";
                Message += "<p>EntryID: " + LoanReconciliation.EntryID + "</p>";
                // Create, Edit and Delete each add exactly one by-line; any other action adds
                // none. Delete reports the UpdatedBy value under the DeletedBy label.
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>CreatedBy: " + HttpUtility.HtmlEncode(LoanReconciliation.CreatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>UpdatedBy: " + HttpUtility.HtmlEncode(LoanReconciliation.UpdatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>DeletedBy: " + HttpUtility.HtmlEncode(LoanReconciliation.UpdatedBy) + "</p>";
                // Optional fields appear only when they have a value. For a numeric value the "N"
                // format adds group separators and two decimals under the current culture, so
                // 1234.5 prints as 1,234.50 in en-US.
                if (LoanReconciliation.IceCheckFK != null) Message += "<p>CheckNo: " + LoanReconciliation.IceCheckFK.Value.ToString("N") + "</p>";
                if (LoanReconciliation.IcePaymentFK != null) Message += "<p>PaymentNo: " + LoanReconciliation.IcePaymentFK.Value.ToString("N") + "</p>";
                // Amount is formatted without a null check, so it always appears in the body.
                Message += "<p>Amount: " + LoanReconciliation.Amount.ToString("N") + "</p>";
                // Added without encoding or a null check. In C#, concatenating a null gives an
                // empty string, so a missing value leaves the label with nothing after it.
                Message += "<p>CustomerBankAccountFK: " + LoanReconciliation.CustomerBankAccountFK + "</p>";
                if (LoanReconciliation.ObjectsFK != null) Message += "<p>ObjectsFK: " + LoanReconciliation.ObjectsFK.Value.ToString("N") + "</p>";
                if (LoanReconciliation.Eid != null) Message += "<p>Eid: " + LoanReconciliation.Eid.Value.ToString("N") + "</p>";
                // This is the record's own ClientName property, HTML-encoded. It is separate from
                // the local ClientName that goes into the subject and the SMS.
                Message += "<p>ClientName: " + HttpUtility.HtmlEncode(LoanReconciliation.ClientName) + "</p>";
                if (LoanReconciliation.SysRef != null) Message += "<p>SysRef: " + HttpUtility.HtmlEncode(LoanReconciliation.SysRef) + "</p>";

                // A client name of "north" gives the subject "New Entry Added by NORTH :
                // LoanReconciliation". The wording says "New Entry Added" for edits and deletes
                // too.
                Subject = "New Entry Added by " + ClientName.ToUpper() + " : LoanReconciliation";

                // The user's email is looked up only on the email path, right before sending.
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The recipients found by the lookup go first and the user's email second. The two
                // empty strings fill the next two parameters before the body and subject.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, userEmail, "", "", Message, Subject);
            }
            //Send SMS;
            if (SmsAddress != "")
            {
                // Plain text with the client name as returned, not upper-cased. The three trailing
                // parameters are passed as empty strings.
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, "" + "A new LoanReconciliation was added  by " + ClientName, "", "", "");
            }
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// Returns a completed task without looking up recipients or sending anything. NewsPaper
        /// notifications come from the four-parameter overload below.
        /// </summary>
        public async Task NewsPaper(NewsPaper NewsPaper, MyCode.Utils.CrudAction Action)
        {// create notification for all the current objects FK;
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// Follows the same lookup, email and SMS flow as the loan reconciliation notifier, with
        /// NewsPaper fields in the body.
        /// </summary>
        public async Task NewsPaper(NewsPaper NewsPaper, MyCode.Utils.CrudAction Action, string Info, bool Notify)
        {// create notification for all the current objects FK;
            var ClientName = MyCode.Utils.GetClientName();
            var EmailAddress = ""; var SmsAddress = ""; var Message = ""; var Subject = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(NewsPaper._TableName, NewsPaper.EntryID, EmailAddress, SmsAddress); // joint Notify IDs
            if (EmailAddress != "")
            {
                switch (Action)
                {
                    case MyCode.Utils.CrudAction.Create:
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        break;
                    default: break;
                }

                Message = @"<html><body><p>A New NewsPaper with details below has been added to our Records</p>";
                Message += "<p>EntryID: " + NewsPaper.EntryID + "</p>";
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>CreatedBy: " + HttpUtility.HtmlEncode(NewsPaper.CreatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>UpdatedBy: " + HttpUtility.HtmlEncode(NewsPaper.UpdatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>DeletedBy: " + HttpUtility.HtmlEncode(NewsPaper.UpdatedBy) + "</p>";
                // NewsPaperName is HTML-encoded and added with no null check, so the label always
                // appears.
                Message += "<p>NewsPaperName: " + HttpUtility.HtmlEncode(NewsPaper.NewsPaperName) + "</p>";
                // Publisher is turned into a string before encoding. It must therefore be non-null
                // when an email address was found, or this line throws before any mail is sent.
                Message += "<p>Publisher: " + HttpUtility.HtmlEncode(NewsPaper.Publisher.ToString()) + "</p>";
                if (NewsPaper.SysRef != null) Message += "<p>SysRef: " + HttpUtility.HtmlEncode(NewsPaper.SysRef) + "</p>";

                // The subject ends with the entity name, so recipients can tell which kind of
                // record changed.
                Subject = "New Entry Added by " + ClientName.ToUpper() + " : NewsPaper";

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, userEmail, "", "", Message, Subject);
            }
            //Send SMS;
            if (SmsAddress != "")
            {
                // Sent whenever an SMS address was found, even if no email address was.
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, "" + "A new NewsPaper was added  by " + ClientName, "", "", "");
            }
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// An empty overload: it completes at once and sends no notification.
        /// </summary>
        public async Task ProbateAssetsBankAccounts(ProbateAssetsBankAccounts ProbateAssetsBankAccounts, MyCode.Utils.CrudAction Action)
        {// create notification for all the current objects FK;
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// Same flow again. The body lists probate bank account fields, including a date and an
        /// optional attachment key.
        /// </summary>
        public async Task ProbateAssetsBankAccounts(ProbateAssetsBankAccounts ProbateAssetsBankAccounts, MyCode.Utils.CrudAction Action, string Info, bool Notify)
        {// create notification for all the current objects FK;
            var ClientName = MyCode.Utils.GetClientName();
            var EmailAddress = ""; var SmsAddress = ""; var Message = ""; var Subject = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(ProbateAssetsBankAccounts._TableName, ProbateAssetsBankAccounts.EntryID, EmailAddress, SmsAddress); // joint Notify IDs
            if (EmailAddress != "")
            {
                switch (Action)
                {
                    case MyCode.Utils.CrudAction.Create:
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        break;
                    default: break;
                }

                Message = @"<html><body><p>A New ProbateAssetsBankAccounts with details below has been added to our Records</p>";
                Message += "<p>EntryID: " + ProbateAssetsBankAccounts.EntryID + "</p>";
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>CreatedBy: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccounts.CreatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>UpdatedBy: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccounts.UpdatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>DeletedBy: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccounts.UpdatedBy) + "</p>";
                // Both foreign keys are concatenated raw with no format string. A null value would
                // show as an empty label, not be skipped.
                Message += "<p>ProbateFK: " + ProbateAssetsBankAccounts.ProbateFK + "</p>";
                Message += "<p>CustomerBankAccountFK: " + ProbateAssetsBankAccounts.CustomerBankAccountFK + "</p>";
                // BankBalance uses the culture-dependent "N" format, so 2500 prints as 2,500.00 in
                // en-US.
                Message += "<p>BankBalance: " + ProbateAssetsBankAccounts.BankBalance.ToString("N") + "</p>";
                // The fixed pattern gives a four-digit year and zero-padded month and day, so day
                // 5 of month 3 prints as YYYY-03-05. The time of day is dropped.
                Message += "<p>BalanceDate: " + ProbateAssetsBankAccounts.BalanceDate.ToString("yyyy-MM-dd") + "</p>";
                // Only a null value is skipped. An empty Notes string still adds a "Notes:"
                // paragraph with nothing after it.
                if (ProbateAssetsBankAccounts.Notes != null) Message += "<p>Notes: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccounts.Notes) + "</p>";
                // The optional attachment key is shown only when it has a value.
                if (ProbateAssetsBankAccounts.ProbateAttachmentFK != null) Message += "<p>ProbateAttachmentFK: " + ProbateAssetsBankAccounts.ProbateAttachmentFK.Value.ToString("N") + "</p>";
                if (ProbateAssetsBankAccounts.SysRef != null) Message += "<p>SysRef: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccounts.SysRef) + "</p>";

                Subject = "New Entry Added by " + ClientName.ToUpper() + " : ProbateAssetsBankAccounts";

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, userEmail, "", "", Message, Subject);
            }
            //Send SMS;
            if (SmsAddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, "" + "A new ProbateAssetsBankAccounts was added  by " + ClientName, "", "", "");
            }
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// An empty overload: it sends nothing for a distribution record.
        /// </summary>
        public async Task ProbateAssetsBankAccountsDistribution(ProbateAssetsBankAccountsDistribution ProbateAssetsBankAccountsDistribution, MyCode.Utils.CrudAction Action)
        {// create notification for all the current objects FK;
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// Same notification flow for a distribution record. The body lists its parent bank-account
        /// key, relative key and amount due.
        /// </summary>
        public async Task ProbateAssetsBankAccountsDistribution(ProbateAssetsBankAccountsDistribution ProbateAssetsBankAccountsDistribution, MyCode.Utils.CrudAction Action, string Info, bool Notify)
        {// create notification for all the current objects FK;
            var ClientName = MyCode.Utils.GetClientName();
            var EmailAddress = ""; var SmsAddress = ""; var Message = ""; var Subject = "";
            (EmailAddress, SmsAddress) = await MyCode.Utils.GetEmailSmsAddress(ProbateAssetsBankAccountsDistribution._TableName, ProbateAssetsBankAccountsDistribution.EntryID, EmailAddress, SmsAddress); // joint Notify IDs
            if (EmailAddress != "")
            {
                switch (Action)
                {
                    case MyCode.Utils.CrudAction.Create:
                        break;
                    case MyCode.Utils.CrudAction.Edit:
                        break;
                    case MyCode.Utils.CrudAction.Delete:
                        break;
                    default: break;
                }

                Message = @"<html><body><p>A New ProbateAssetsBankAccountsDistribution with details below has been added to our Records</p>";
                Message += "<p>EntryID: " + ProbateAssetsBankAccountsDistribution.EntryID + "</p>";
                if (Action == MyCode.Utils.CrudAction.Create) Message += "<p>CreatedBy: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccountsDistribution.CreatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Edit) Message += "<p>UpdatedBy: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccountsDistribution.UpdatedBy) + "</p>";
                if (Action == MyCode.Utils.CrudAction.Delete) Message += "<p>DeletedBy: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccountsDistribution.UpdatedBy) + "</p>";
                // Both keys are written as raw values, like the other foreign keys in these
                // bodies.
                Message += "<p>ProbateAssetsBankAccountsFK: " + ProbateAssetsBankAccountsDistribution.ProbateAssetsBankAccountsFK + "</p>";
                Message += "<p>ProbateRelativesFK: " + ProbateAssetsBankAccountsDistribution.ProbateRelativesFK + "</p>";
                // AmountDue is formatted with "N", so 75 prints as 75.00 in en-US.
                Message += "<p>AmountDue: " + ProbateAssetsBankAccountsDistribution.AmountDue.ToString("N") + "</p>";
                if (ProbateAssetsBankAccountsDistribution.SysRef != null) Message += "<p>SysRef: " + HttpUtility.HtmlEncode(ProbateAssetsBankAccountsDistribution.SysRef) + "</p>";

                // The subject names the distribution entity after the upper-cased client name.
                Subject = "New Entry Added by " + ClientName.ToUpper() + " : ProbateAssetsBankAccountsDistribution";

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // Sent only when the lookup returned a non-empty email address for this table and
                // entry.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, userEmail, "", "", Message, Subject);
            }
            //Send SMS;
            if (SmsAddress != "")
            {
                // The SMS wording says "added" whatever the action, like the email heading.
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, "" + "A new ProbateAssetsBankAccountsDistribution was added  by " + ClientName, "", "", "");
            }
        }
        #endregion

        #region  Email SMS Links; This Cannot contain any modifiable content to the databases.
        /// <summary>
        /// An empty overload: it completes without sending anything for a probate building record.
        /// </summary>
        public async Task ProbateAssetsBuilding(ProbateAssetsBuilding ProbateAssetsBuilding, MyCode.Utils.CrudAction Action)
        {// create notification for all the current objects FK;
        }
        #endregion
    }
}
