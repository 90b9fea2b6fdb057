/*
 * Sends a notification about a created, edited or deleted record, with one static method for each
 * of four record types in the partial BusinessLogic class. Each method looks up an email address
 * and a mobile number for the record's table and EntryID. When an address is found, it builds an
 * HTML body from the record's fields and passes it to Utils.SendMail, with the client name in the
 * subject. It then sends a short SMS if a number was found. The bank account balance method also
 * lists links to attachment files that exist on disk under a folder named for the client and the
 * entry.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    using System;
    
    public partial class BusinessLogic
    {
        #region Sprint 42

        /// <summary>
        /// Builds and sends the card notification for a balance check record. The email and SMS
        /// steps are independent, so a record that has only a mobile number still gets the SMS.
        /// </summary>
        public static async Task CardEmail(BalanceCheck balanceCheck,
                                           Utils.CrudAction crudAction)
        {
            // The client name is read once per call and used twice: upper-cased in the email
            // subject and as returned in the SMS text.
            var  ClientName = Utils.GetClientName();

            // These empty strings are passed into GetEmailSmsAddress and replaced by the tuple it
            // returns. An empty value for either one skips that channel below.
            var toEmailAddress = "";
            var toMobileNumber = "";

            (toEmailAddress, toMobileNumber) = await Utils.GetEmailSmsAddress(balanceCheck._TableName, balanceCheck.EntryID, toEmailAddress, toMobileNumber);

            // The body is built and sent only when a non-empty address came back.
            if (toEmailAddress != "")
            {
                // All three flags test the same value, so at most one is true. That flag picks
                // which audit field fills the By line.
                var crudInsert = crudAction == Utils.CrudAction.Create;
                var crudUpdate = crudAction == Utils.CrudAction.Edit;
                var crudDelete = crudAction == Utils.CrudAction.Delete;

                var mailBody = "<h3>Card Info</h3>";         
                mailBody += "<p><b>EntryID:</b> " + balanceCheck.EntryID.ToString() + "</p>";

                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // action writes no By line at all.
                if (crudInsert) mailBody += "<p><b>By:</b> " + balanceCheck.CreatedBy.ToString() + "</p>";
                if (crudUpdate) mailBody += "<p><b>By:</b> " + balanceCheck.UpdatedBy.ToString() + "</p>";
                if (crudDelete) mailBody += "<p><b>By:</b> " + balanceCheck.UpdatedBy.ToString() + "</p>";

                // Free-text fields are HTML-encoded so that markup characters appear as text in
                // the body. Numeric and boolean fields are appended as they are.
                mailBody += "<p><b>Tag:</b> " + HttpUtility.HtmlEncode(balanceCheck.TagId) + "</p>";
                mailBody += "<p><b>Device:</b> " + HttpUtility.HtmlEncode(balanceCheck.DeviceID) + "</p>";
                // The "n0 " format adds group separators, drops decimals and appends a literal
                // space. For example, 1234567 becomes "1,234,567 " under an en-US culture.
                if (balanceCheck.NfcCardFK.HasValue) mailBody += "<p><b>Nfc Card:</b> " + balanceCheck.NfcCardFK.Value.ToString("n0 ") + "</p>";
                if (balanceCheck.UserDeviceFK.HasValue) mailBody += "<p><b>User Device:</b> " + balanceCheck.UserDeviceFK.Value.ToString("n0 ") + "</p>";
                if (balanceCheck.GoogleStreetName != null) mailBody += "<p><b>Street Name:</b> " + HttpUtility.HtmlEncode(balanceCheck.GoogleStreetName) + "</p>";
                // Lat and Lng use the default ToString, so the number of decimals and the decimal
                // separator follow the current culture.
                if (balanceCheck.Lat.HasValue) mailBody += "<p><b>Lat:</b> " + balanceCheck.Lat.Value.ToString() + "</p>";
                if (balanceCheck.Lng.HasValue) mailBody += "<p><b>Lng:</b> " + balanceCheck.Lng.Value.ToString() + "</p>";
                // Notes has no null check, so the Notes label is written even when the record has
                // no notes.
                mailBody += "<p><b>Notes:</b> " + HttpUtility.HtmlEncode(balanceCheck.Notes) + "</p>";
                if (balanceCheck.SysRef != null) mailBody += "<p><b>Sys Ref:</b> " + HttpUtility.HtmlEncode(balanceCheck.SysRef) + "</p>";

                // The looked-up address becomes the first SendMail argument, and the value from
                // CommonBusinessLogic.GetUserEmail becomes the second.
                var fromEmailAddress = toEmailAddress;
                var googleDeveloperEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmailAddress, googleDeveloperEmailAddress, "", "", mailBody,
                                                "(" + ClientName.ToUpper() + ") CARD INFO", true, "");
                fromEmailAddress = null;
                googleDeveloperEmailAddress = null;
                mailBody = null;
            }

            // The SMS carries only the client name and a fixed label, with no record fields.
            if (toMobileNumber != "")
            {
                //Send Sms.
                await Utils.SendSMS(toMobileNumber, "(" + ClientName + ") CARD INFO", "", AppConstants.DefaultSmsCode, "", "");
            }
        }


        /// <summary>
        /// Follows the same lookup, email and SMS flow as the card notification, here for bank
        /// account records.
        /// </summary>
        public static async Task BankAccountEmail(BankAccount bankAccount,
                                                  Utils.CrudAction crudAction, 
                                                  string sessionUserId,
                                                  bool useHtml = true)
        {
            var ClientName = Utils.GetClientName();

            var toEmailAddress = "";
            var toMobileNumber = "";
            (toEmailAddress, toMobileNumber) = await Utils.GetEmailSmsAddress(bankAccount._TableName, bankAccount.EntryID, toEmailAddress, toMobileNumber);

            if (toEmailAddress != "")
            {
                var crudInsert = crudAction == Utils.CrudAction.Create;
                var crudUpdate = crudAction == Utils.CrudAction.Edit;
                var crudDelete = crudAction == Utils.CrudAction.Delete;

                var mailBody = "<h3>Bank Account</h3>";
                mailBody += "<p><b>EntryID:</b> " + bankAccount.EntryID.ToString() + "</p>";

                // Create reports CreatedBy, and Edit and Delete report UpdatedBy. This is the same
                // rule as for cards.
                if (crudInsert) mailBody += "<p><b>By:</b> " + bankAccount.CreatedBy.ToString() + "</p>";
                if (crudUpdate) mailBody += "<p><b>By:</b> " + bankAccount.UpdatedBy.ToString() + "</p>";
                if (crudDelete) mailBody += "<p><b>By:</b> " + bankAccount.UpdatedBy.ToString() + "</p>";

                mailBody += "<p><b>Account Name:</b> " + HttpUtility.HtmlEncode(bankAccount.AccountName) + "</p>";
                // BankNameFK is written as its raw key value, not as a bank name.
                mailBody += "<p><b>Bank Name:</b> " + bankAccount.BankNameFK.ToString() + "</p>";
                mailBody += "<p><b>Account Number :</b> " + HttpUtility.HtmlEncode(bankAccount.AccountNumber) + "</p>";
                if (bankAccount.IBAN != null) mailBody += "<p><b>IBAN :</b> " + HttpUtility.HtmlEncode(bankAccount.IBAN) + "</p>";
                // The currency is shown as the key, a slash, then the encoded name from the
                // CurrencyCurrencyFK navigation property. For example, key 5 with name X gives
                // "5/X".
                mailBody += "<p><b>Currency :</b> " + bankAccount.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(bankAccount.CurrencyCurrencyFK.CurrencyName) + "</p>";
                // The date format gives a two-digit day, the abbreviated month name, a four-digit
                // year and the 24-hour time. The null check guards the .Value access.
                if (bankAccount.DateOpened != null) mailBody += "<p><b>DateOpened:</b> " + bankAccount.DateOpened.Value.ToString("dd-MMM-yyyy, HH:mm") + "</p>";
                if (bankAccount.DateClosed != null) mailBody += "<p><b>DateClosed:</b> " + bankAccount.DateClosed.Value.ToString("dd-MMM-yyyy, HH:mm") + "</p>";
                if (bankAccount.Mandate != null) mailBody += "<p><b>Mandate :</b> " + HttpUtility.HtmlEncode(bankAccount.Mandate) + "</p>";
                // Boolean flags are written as True or False.
                mailBody += "<p><b>Is Loan Account:</b> " + bankAccount.IsLoanAccount.ToString() + "</p>";
                mailBody += "<p><b>Is Current Account:</b> " + bankAccount.IsCurrentAccount.ToString() + "</p>";
                mailBody += "<p><b>Is Deposit Account:</b> " + bankAccount.IsDepositAccount.ToString() + "</p>";
                mailBody += "<p><b>Is Active:</b> " + bankAccount.IsActive.ToString() + "</p>";
                mailBody += "<p><b>Account Chart Code:</b> " + bankAccount.AccountChartFK.ToString() + "</p>";
                if (bankAccount.BVN != null) mailBody += "<p><b>BVN :</b> " + HttpUtility.HtmlEncode(bankAccount.BVN) + "</p>";
                if (bankAccount.AccountID != null) mailBody += "<p><b>Account ID:</b> " + HttpUtility.HtmlEncode(bankAccount.AccountID) + "</p>";
                // DepartmentFK uses the same "n0 " format as the amounts, so a key such as 1500
                // shows with a group separator.
                if (bankAccount.DepartmentFK != null) mailBody += "<p><b>DepartmentFK:</b> " + bankAccount.DepartmentFK.Value.ToString("n0 ") + "</p>";
                if (bankAccount.Notes != null) mailBody += "<p><b>Notes:</b> " + HttpUtility.HtmlEncode(bankAccount.Notes) + "</p>";
                if (bankAccount.SysRef != null) mailBody += "<p><b>Sys Ref:</b> " + HttpUtility.HtmlEncode(bankAccount.SysRef) + "</p>";

                var fromEmailAddress = toEmailAddress;
                var googleDeveloperEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmailAddress, googleDeveloperEmailAddress, "", "", mailBody, "(" + ClientName.ToUpper() + ") BANK ACCOUNT", true, "");

                fromEmailAddress = null; googleDeveloperEmailAddress = null;
                mailBody = null;
            }

            if (toMobileNumber != "")
            {
                await Utils.SendSMS(toMobileNumber, "(" + ClientName + ") BANK ACCOUNT", "", AppConstants.DefaultSmsCode, "", "");
            }
        }


        /// <summary>
        /// Follows the same flow for bank deposit records. It adds an Event line that names the
        /// action.
        /// </summary>
        public static async Task BankDepositEmail(BankDeposit bankDeposit,
                                                  Utils.CrudAction crudAction, 
                                                  string sessionUserId,
                                                  bool useHtml = true)
        {
            var ClientName = Utils.GetClientName();

            var toEmailAddress = "";
            var toMobileNumber = "";
            (toEmailAddress, toMobileNumber) = await Utils.GetEmailSmsAddress(bankDeposit._TableName, bankDeposit.EntryID, toEmailAddress, toMobileNumber);

            if (toEmailAddress != "")
            {
                var crudInsert = crudAction == Utils.CrudAction.Create;
                var crudUpdate = crudAction == Utils.CrudAction.Edit;
                var crudDelete = crudAction == Utils.CrudAction.Delete;

                var mailBody = "<h3>Bank Deposit</h3>";
                // At most one flag is true, so this line holds a single word. For example, Edit
                // gives "Updated ", and any other action leaves the line empty after its label.
                mailBody += "<p><b>Event:</b> " + ((crudInsert) == true ? "Created " : "") +
                                                 ((crudUpdate) == true ? "Updated " : "") +
                                                 ((crudDelete) == true ? "Deleted " : "") + "</p>";
                mailBody += "<p><b>EntryID:</b> " + bankDeposit.EntryID.ToString() + "</p>";

                if (crudInsert) mailBody += "<p><b>By:</b> " + bankDeposit.CreatedBy.ToString() + "</p>";
                if (crudUpdate) mailBody += "<p><b>By:</b> " + bankDeposit.UpdatedBy.ToString() + "</p>";
                if (crudDelete) mailBody += "<p><b>By:</b> " + bankDeposit.UpdatedBy.ToString() + "</p>";

                mailBody += "<p><b>Bank Name:</b> " + bankDeposit.BankNameFK.ToString() + "</p>";
                mailBody += "<p><b>Account Number :</b> " + HttpUtility.HtmlEncode(bankDeposit.AccountNumber) + "</p>";
                if (bankDeposit.BsbCode != null) mailBody += "<p><b>Bsb Code :</b> " + HttpUtility.HtmlEncode(bankDeposit.BsbCode) + "</p>";
                // Unlike the bank account body, the currency here is the key followed by the name
                // in parentheses. For example, key 5 with name X gives "5(X)".
                mailBody += "<p><b>Currency :</b> " + bankDeposit.CurrencyFK.ToString() + "(" + HttpUtility.HtmlEncode(bankDeposit.CurrencyCurrencyFK.CurrencyName) + ")" + "</p>";
                if (bankDeposit.DateOpened != null) mailBody += "<p><b>DateOpened:</b> " + bankDeposit.DateOpened.Value.ToString("dd-MMM-yyyy, HH:mm") + "</p>";
                if (bankDeposit.DateClosed != null) mailBody += "<p><b>DateClosed:</b> " + bankDeposit.DateClosed.Value.ToString("dd-MMM-yyyy, HH:mm") + "</p>";
                // MaturityDate is concatenated without a format, so its default string form is
                // used. A null value leaves the line empty after the label.
                mailBody += "<p><b>Maturity Date:</b> " + bankDeposit.MaturityDate + "</p>";

                var fromEmailAddress = toEmailAddress;
                var googleDeveloperEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmailAddress, googleDeveloperEmailAddress, "", "", mailBody, "(" + ClientName.ToUpper() + ") BANK DEPOSIT", true, "");

                fromEmailAddress = null; googleDeveloperEmailAddress = null;
                mailBody = null;
            }

            if (toMobileNumber != "")
            {
                await Utils.SendSMS(toMobileNumber, "(" + ClientName + ") BANK DEPOSIT", "", AppConstants.DefaultSmsCode, "", "");
            }
        }


        /// <summary>
        /// Follows the same flow for bank account balance records. Before sending, it appends a
        /// Files section with a link for each attachment file found on disk.
        /// </summary>
        public static async Task BankAccountBalanceEmail(BankAccountBalance bankAccountBalance,
                                                         Utils.CrudAction crudAction, 
                                                         string sessionUserId,
                                                         bool useHtml = true)
        {
            var ClientName = Utils.GetClientName();

            var toEmailAddress = "";
            var toMobileNumber = "";
            (toEmailAddress, toMobileNumber) = await Utils.GetEmailSmsAddress(bankAccountBalance._TableName, bankAccountBalance.EntryID, toEmailAddress, toMobileNumber);

            if (toEmailAddress != "")
            {
                var crudInsert = crudAction == Utils.CrudAction.Create;
                var crudUpdate = crudAction == Utils.CrudAction.Edit;
                var crudDelete = crudAction == Utils.CrudAction.Delete;

                var mailBody = "<h3>Bank Account Balance</h3>";
                mailBody += "<p><b>EntryID:</b> " + bankAccountBalance.EntryID.ToString() + "</p>";
                // Create reports CreatedBy, and Edit and Delete report UpdatedBy.
                if (crudInsert) mailBody += "<p><b>By:</b> " + bankAccountBalance.CreatedBy.ToString() + "</p>";
                if (crudUpdate) mailBody += "<p><b>By:</b> " + bankAccountBalance.UpdatedBy.ToString() + "</p>";
                if (crudDelete) mailBody += "<p><b>By:</b> " + bankAccountBalance.UpdatedBy.ToString() + "</p>";


                // CustomerBankAccountFK and TransDate have no null checks and are always written.
                mailBody += "<p><b>customerBankAccountFk:</b> " + bankAccountBalance.CustomerBankAccountFK.ToString() + "</p>";
                mailBody += "<p><b>transDate:</b> " + bankAccountBalance.TransDate.ToString("dd-MMM-yyyy, HH:mm") + "</p>";
                // Each balance amount is listed only when it has a value, and is shown as a whole
                // number by "n0 ".
                if (bankAccountBalance.DrTotalBankBalance != null) mailBody += "<p><b>drTotalBankBalance:</b> " + bankAccountBalance.DrTotalBankBalance.Value.ToString("n0 ") + "</p>";
                if (bankAccountBalance.CrTotalBankBalance != null) mailBody += "<p><b>crTotalBankBalance:</b> " + bankAccountBalance.CrTotalBankBalance.Value.ToString("n0 ") + "</p>";
                if (bankAccountBalance.DrAvailBankBalance != null) mailBody += "<p><b>drAvailBankBalance:</b> " + bankAccountBalance.DrAvailBankBalance.Value.ToString("n0 ") + "</p>";
                if (bankAccountBalance.Notes != null) mailBody += "<p><b>Notes:</b> " + HttpUtility.HtmlEncode(bankAccountBalance.Notes) + "</p>";
                if (bankAccountBalance.SysRef != null) mailBody += "<p><b>Sys Ref:</b> " + HttpUtility.HtmlEncode(bankAccountBalance.SysRef) + "</p>";

                // The lines appear in the body in code order, so Notes and Sys Ref come before the
                // last three balances.
                if (bankAccountBalance.CrAvailBankBalance != null) mailBody += "<p><b>crAvailBankBalance:</b> " + bankAccountBalance.CrAvailBankBalance.Value.ToString("n0 ") + "</p>";
                if (bankAccountBalance.DrSystemBalance != null) mailBody += "<p><b>drSystemBalance:</b> " + bankAccountBalance.DrSystemBalance.Value.ToString("n0 ") + "</p>";
                if (bankAccountBalance.CrSystemBalance != null) mailBody += "<p><b>crSystemBalance:</b> " + bankAccountBalance.CrSystemBalance.Value.ToString("n0 ") + "</p>";


                // Get the attachments.
                var bankAccountBalanceAttachments = await bankAccountBalance.BankAccountBalanceAttachmentBankAccountBalanceFKs("");
                // Checks that at least one attachment exists before touching the file
                // system. The list is queried again below for the loop.
                if(bankAccountBalanceAttachments.Any())
                {
                    // Only the Any() result was needed from this list.
                    bankAccountBalanceAttachments = null;

                    //Check If File Exist In The System Folder.(Within Domain)
                    var directoryPath = HttpContext.Current.Server.MapPath("~/" + ClientName + "/" + bankAccountBalance.EntryID.ToString());
                    // The Files heading is added only when the folder ~/{ClientName}/{EntryID}
                    // exists. A record with attachment rows but no folder gets no Files section.
                    if (System.IO.Directory.Exists(directoryPath))
                    {
                        mailBody += "<h3>Files</h3>";

                        // The physical root folder is used below to turn the attachment folder's
                        // disk path into a web address.
                        var serverBaseFolder = HttpContext.Current.Server.MapPath(AppConstants.ServerBaseFolder);
                        var url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var downloadBaseFolderUrl = directoryPath.Replace(serverBaseFolder, url).Replace(@"\", "/");

                        // Reads the same rows as the check above.
                        var bankAccountBalanceAttachmentFks = await bankAccountBalance.BankAccountBalanceAttachmentBankAccountBalanceFKs("");
                        foreach (var bankAccountBalanceAttachment in bankAccountBalanceAttachmentFks)
                        {
                            // Null rows are skipped. A row produces a link only when its Filename
                            // exists in the folder, so missing files are left out silently.
                            if (bankAccountBalanceAttachment != null)
                            {
                                var fileExists = System.IO.File.Exists(System.IO.Path.Combine(directoryPath, bankAccountBalanceAttachment.Filename));
                                if (fileExists)
                                {
                                    // UrlEncode writes spaces as "+", which are then changed to
                                    // %20. A literal "+" in a name is already encoded as %2B, so
                                    // only spaces are affected. For example, "a b.pdf" becomes
                                    // "a%20b.pdf".
                                    var downloadUrl = HttpUtility.UrlEncode(bankAccountBalanceAttachment.Filename).Replace("+", @"%20");
                                    var folderUrlFile = downloadBaseFolderUrl + "/" + downloadUrl;
                                    // The full URL is HTML-encoded once and used both as the href
                                    // value and as the visible link text.
                                    var encodedFolderUrlFile = HttpUtility.HtmlEncode(folderUrlFile);
                                    mailBody += "<p><b>Attachment:</b> " + "<a href='" + encodedFolderUrlFile + "' >" + encodedFolderUrlFile + "</a></p>";
                                }
                            }
                        }
                    }
                }

                var fromEmailAddress = toEmailAddress;
                var googleDeveloperEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The body, including any attachment links, is sent with the BANK ACCOUNT BALANCE
                // subject, following the same argument order as the other methods.
                await Utils.SendMail(fromEmailAddress, googleDeveloperEmailAddress, "", "", mailBody, "(" + ClientName.ToUpper() + ") BANK ACCOUNT BALANCE", true, "");

                fromEmailAddress = null; googleDeveloperEmailAddress = null;
                mailBody = null;
            }

            // The SMS is sent whether or not any attachments were found.
            if (toMobileNumber != "")
            {
                await Utils.SendSMS(toMobileNumber, "(" + ClientName + ") BANK ACCOUNT BALANCE", "", AppConstants.DefaultSmsCode, "", "");
            }
        }

        #endregion
    }
}
