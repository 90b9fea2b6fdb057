/*
 * Builds an HTML email body describing a saved entry and, when recipients are configured for that
 * entry's table, sends it, then sends a short SMS if an SMS address is configured. Each of the
 * four SendMailNotification overloads first gets an email and SMS address pair from
 * Utils.GetEmailSmsAddress, keyed by the entry's table name and ID. An empty email address skips
 * the whole email branch, and an empty SMS address skips the SMS. The tax registration overload
 * also appends current-month and current-year booking tables and may mail the first booking's
 * customer. The reversal overload appends external-party or ledger figures and may send an extra
 * push email.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using DateTime = System.DateTime;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region New Entry Notifications for Workflow

        /// <summary>
        /// Handles a tax registration processing entry; act decides whether the creator or the
        /// updater is listed, and the booking queries below run only when an email address was
        /// found.
        /// </summary>
        public async Task SendMailNotification(TaxRegistrationProcessing thisEntry, Utils.CrudAction act)
        {
            var clientName = Utils.GetClientName();
            // Both addresses start empty and are passed in as defaults, so an address the lookup
            // leaves as "" switches that channel off below.
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(thisEntry._TableName, thisEntry.EntryID, emailAdd, smsAdd);
            if (emailAdd != "")
            {   
                // Every field is appended as a labelled segment in the same string, so the order
                // of these lines is the order the fields appear in the mail.
                var notifications = "' >Entry #: " + thisEntry.EntryID.ToString() +"'>";
                // Create lists CreatedBy, while Edit and Delete both list UpdatedBy; any other
                // action lists neither.
                if (act == Utils.CrudAction.Create) notifications += "'>Created By: " + thisEntry.CreatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Edit) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Delete) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                notifications += "'>Tax Registration FK: " + thisEntry.TaxRegistrationFK.ToString() +"'>";
                notifications += "'>Tax Registration Processing Action FK: " + thisEntry.TaxRegistrationProcessingActionFK.ToString() +"'>";
                notifications += "'>Action By: " + thisEntry.ActionBy.ToString() +"'>";
                // The custom format gives a zero-padded year, month and day joined by dashes,
                // whatever the current culture.
                notifications += "'>Date Started: " + thisEntry.DateStarted.ToString("yyyy-MM-dd") +"'>";
                if (thisEntry.DateCompleted != null) notifications += "'>Date Completed: " + thisEntry.DateCompleted.Value.ToString("yyyy-MM-dd") +"'>";
                // Free-text fields are HTML-encoded before they are appended; numeric keys and
                // dates are appended as formatted.
                if (thisEntry.Notes != null) notifications += "'>Notes: " + HttpUtility.HtmlEncode(thisEntry.Notes) +"'>";
                if (thisEntry.SysRef != null) notifications += "'>SysRef: " + HttpUtility.HtmlEncode(thisEntry.SysRef) +"'>";
                
                // Selects this registration's bookings whose ActionDate falls in the current month
                // and year of the database server's clock, excluding rows already linked to an
                // expense payment, a revenue item or any of the ABD, AEC and CTL columns, ordered
                // from earliest ActionDate.
                var dataFilter = "";
                dataFilter += "SELECT *";
                dataFilter += " FROM [TaxRegistrationBookingView]";
                dataFilter += " WHERE YEAR([ActionDate])=YEAR(GETDATE())";
                dataFilter += " and MONTH([ActionDate])=MONTH(GETDATE())";
                dataFilter += " and [ActionDate] is not null";
                dataFilter += $" and [TaxRegistrationFK]='{thisEntry.TaxRegistrationFK}'";
                dataFilter +=" and [ExpensePaymentFK] is null";
                dataFilter +=" and [RevenueItemFK] is null";
                dataFilter +=" and [ABD] is null";
                dataFilter +=" and [AEC] is null";
                dataFilter +=" and [CTL] is null";
                dataFilter += " ORDER BY [ActionDate]";

                // A null table and an empty table are treated the same, and both add the
                // placeholder text instead of a table.
                var dt = await Utils.GetDTAsync(dataFilter, false, "", "");
                if (dt == null || dt.Rows.Count == 0)
                {
                    notifications += "<div style='padding:3em 1em'>No bookings found for the current month</div>";
                }
                else
                {
                    notifications += "<h3 style='background-color:red;padding: .5em'>'Tax Form' Bookings For The Current Month</h3>";
                    // The second argument sets the table width and the third styles its header
                    // cells.
                    notifications += Utils.HtmlTableFromDataTable(dt, "width:100%", "height: 40px; vertical-align: middle; text-align: left; background-color: #1e4389; color: white; font-family: Calibri; padding: 5px;");
                }

                // Replacing "MONTH(" with "YEAR(" turns the month condition into a second copy of
                // the year condition, so the same filter now returns the whole current year; the
                // month table is already in notifications, so reusing dt loses nothing.
                dt = await Utils.GetDTAsync(dataFilter.Replace("MONTH(", "YEAR("), false, "", "");
                if (dt == null || dt.Rows.Count == 0)
                {
                    notifications += "<div style='padding:3em 1em'>No data found: Kindly allocate booking transactions</div>";
                }
                else
                {
                    notifications += "<h3 style='background-color:red;padding: .5em'>'Tax Form' Bookings For The Current Year</h3><div>Kindly review the bookings below. If all is well, please allocate a transaction and complete the 'Capital Allowance' document</div>";
                    notifications += Utils.HtmlTableFromDataTable(dt, "width:100%", "height: 40px; vertical-align: middle; text-align: left; background-color: #1e4389; color: white; font-family: Calibri; padding: 5px;");

                    // The customer message is built only when the year query returned rows, and
                    // every value in it comes from the first row, which is the earliest booking by
                    // ActionDate.
                    var customerMessage = "";
                    customerMessage += "Capital Allowance<br/><br/>";
                    customerMessage += "'>Tax Registration FK: " + thisEntry.TaxRegistrationFK.ToString() + "'>";
                    customerMessage += "'>Customer Number: " + HttpUtility.HtmlEncode(dt.Rows[0]["CustomerRegistrationFK"]?.ToString()) + "'>";
                    customerMessage += "'>Type of Receipt: " + HttpUtility.HtmlEncode(dt.Rows[0]["TypeOfReceipt"]?.ToString()) + "'>";
                    customerMessage += "<br/>Kindly complete the 'Capital Allowance' document.";
                    // An empty CustomerEmail, including a database null that converts to "", falls
                    // back to a fixed mailbox; any other value is used as given.
                    var emailTo = dt.Rows[0]["CustomerEmail"].ToString() == "" ? "accounts@mail.example" : dt.Rows[0]["CustomerEmail"].ToString();
                    var emailFrom = await CommonBusinessLogic.GetUserEmail(); 
                    // This mail is awaited before the workflow mail, so an exception here stops
                    // the workflow mail and the SMS from being sent.
                    await Utils.SendMail(emailTo, emailFrom, dt.Rows[0]["CustomerEmailCc"].ToString(), 
                        "",
                        customerMessage,
                        "Notification: " + clientName.ToUpper() + " - Capital Allowance: " + dt.Rows[0]["TypeOfReceipt"]?.ToString(),
                        true, null, null);
                    emailTo = null;
                    emailFrom = null;
                    customerMessage = null;
                }
                // The workflow mail goes to the configured address whether or not bookings were
                // found, with the placeholder text or booking tables included in the body.
                var userto = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAdd, userto, "", 
                    "", notifications,
                    "Notification: " + clientName.ToUpper() + " - CapitalAllowance", true, "", new string[] { });
                userto = null;
                notifications = null;
                dataFilter = null;
                dt = null;
            }
            // Runs whether or not the email branch ran; the text carries only the client name, not
            // any entry data.
            if (smsAdd != "")
            {                
                await Utils.SendSMS(smsAdd, "New CapitalAllowance Entry: " + clientName + " - Notification", "", "+27648017618", "","");
            }
        }
        #endregion
        
        #region Notifications Methods
        /// <summary>
        /// Handles a vacancy location entry; it appends only the entry's own fields and runs no
        /// extra query before mailing.
        /// </summary>
        public async Task SendMailNotification(Vacancylocation thisEntry, Utils.CrudAction act, string note = "", bool silent = false)
        {
            var clientName = Utils.GetClientName();
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(thisEntry._TableName, thisEntry.EntryID, emailAdd, smsAdd);
            if (emailAdd != "")
            {   
                var notifications = "' >Entry #: " + thisEntry.EntryID.ToString() +"'>";
                if (act == Utils.CrudAction.Create) notifications += "'>Created By: " + thisEntry.CreatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Edit) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Delete) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                notifications += "'>Vacancy FK: " + thisEntry.VacancyFK.ToString() +"'>";
                // Location is appended with the general format of the current culture only when it
                // has a value.
                if (thisEntry.Location != null) notifications += "'>Location: " + thisEntry.Location.Value.ToString("G") +"'>";
                notifications += "'>Is Online Work: " + thisEntry.IsOnlineWork.ToString() +"'>";
                if (thisEntry.MinSalary != null) notifications += "'>Min Salary: " + thisEntry.MinSalary.Value.ToString("G") +"'>";
                // When CurrencyFK is set, the CurrencyCurrencyFK navigation must already be
                // loaded, because its name is read directly; the same holds for
                // FrequencyFrequencyFK below.
                if (thisEntry.CurrencyFK != null) notifications += "'>Currency: " + thisEntry.CurrencyFK.ToString() +"-"+ HttpUtility.HtmlEncode(thisEntry.CurrencyCurrencyFK.CurrencyName)+"'>";
                if (thisEntry.FrequencyFK != null) notifications += "'>Frequency: " + thisEntry.FrequencyFK.ToString() +"-"+ HttpUtility.HtmlEncode(thisEntry.FrequencyFrequencyFK.FrequencyName)+"'>";
                if (thisEntry.SysRef != null) notifications += "'>SysRef: " + HttpUtility.HtmlEncode(thisEntry.SysRef) +"'>";

                // The current user's address from GetUserEmail is passed as the second argument of
                // the workflow mail.
                var userto = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAdd, userto, "", 
                    "", notifications,
                    "Notification: " + clientName.ToUpper() + " - Vacancylocation", true, "", new string[] { });
                userto = null;
                notifications = null;
            }
            // The SMS is sent independently of the email branch whenever an SMS address exists.
            if (smsAdd != "")
            {                
                await Utils.SendSMS(smsAdd, "New Vacancylocation Entry: " + clientName + " - Notification", "", "+27648017618", "","");
            }
        }
        #endregion
        
        
        
        #region New Entry Notifications for Workflow

        /// <summary>
        /// Handles a bank deposit beneficiary line; like the vacancy handler, it mails only the
        /// entry's own fields.
        /// </summary>
        public async Task SendMailNotification(BankDepositBeneficiaries thisEntry, Utils.CrudAction act, string note = "", bool silent = false)
        {
            var clientName = Utils.GetClientName();
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(thisEntry._TableName, thisEntry.EntryID, emailAdd, smsAdd);
            if (emailAdd != "")
            {   
                string notifications;
                notifications = "' >Entry #: " + thisEntry.EntryID.ToString() +"'>";
                if (act == Utils.CrudAction.Create) notifications += "'>Created By: " + thisEntry.CreatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Edit) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Delete) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                notifications += "'>Bank Deposit FK: " + thisEntry.BankDepositFK.ToString() +"'>";
                notifications += "'>Beneficiary: " + HttpUtility.HtmlEncode(thisEntry.Beneficiary.ToString()) +"'>";
                // Amount is always appended and uses the general format, so its decimal separator
                // follows the current culture.
                notifications += "'>Amount: " + thisEntry.Amount.ToString("G") +"'>";
                // Each optional key or code appears only when its value is present, so a line with
                // no revenue or posting data produces a shorter mail.
                if (thisEntry.RevenueFK != null) notifications += "'>Revenue FK: " + thisEntry.RevenueFK.Value.ToString("G") +"'>";
                if (thisEntry.AgencyCode != null) notifications += "'>Agency Code: " + HttpUtility.HtmlEncode(thisEntry.AgencyCode) +"'>";
                if (thisEntry.RevenueCode != null) notifications += "'>Revenue Code: " + HttpUtility.HtmlEncode(thisEntry.RevenueCode) +"'>";
                if (thisEntry.PostingChartFK != null) notifications += "'>Posting Chart FK: " + thisEntry.PostingChartFK.Value.ToString("G") +"'>";
                if (thisEntry.Notes != null) notifications += "'>Notes: " + HttpUtility.HtmlEncode(thisEntry.Notes) +"'>";
                if (thisEntry.SysRef != null) notifications += "'>SysRef: " + HttpUtility.HtmlEncode(thisEntry.SysRef) +"'>";
                if (thisEntry.BankTransactionFK != null) notifications += "'>Bank Transaction FK: " + thisEntry.BankTransactionFK.Value.ToString("G") +"'>";

                // The body is complete before this call; nothing is appended after the workflow
                // mail is sent.
                var userto = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAdd, userto, "", 
                    "", notifications,
                    "Notification: " + clientName.ToUpper() + " - BankDepositBeneficiaries", true, "", new string[] { });
                userto = null;
                notifications = null;
            }
            if (smsAdd != "")
            {                
                // The SMS names the table and client but not the entry number.
                await Utils.SendSMS(smsAdd, "New BankDepositBeneficiaries Entry: " + clientName + " - Notification", "", "+27648017618", "","");
            }
        }
        #endregion
        
        #region New Entry Notifications for Workflow

        /// <summary>
        /// Handles a reversal request; besides the entry's fields, it attaches the linked expense
        /// payment's party details or ledger totals, and a workgroup permission check decides
        /// whether a push email is also sent.
        /// </summary>
        public async Task SendMailNotification(ReversalRequest thisEntry, Utils.CrudAction act, string note = "", bool silent = false)
        {
            var clientName = Utils.GetClientName();
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(thisEntry._TableName, thisEntry.EntryID, emailAdd, smsAdd);
            if (emailAdd != "")
            {   
                string notifications;
                notifications = "' >Entry #: " + thisEntry.EntryID.ToString() +"'>";
                if (act == Utils.CrudAction.Create) notifications += "'>Created By: " + thisEntry.CreatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Edit) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                if (act == Utils.CrudAction.Delete) notifications += "'>Updated By: " + thisEntry.UpdatedBy.ToString() +"'>";
                // The expense payment key is always listed, while the revenue item key appears
                // only when set.
                notifications += "'>Expense Payment FK: " + thisEntry.ExpensePaymentFK.ToString() +"'>";
                if (thisEntry.RevenueItemFK != null) notifications += "'>Revenue Item FK: " + thisEntry.RevenueItemFK.ToString() +"'>";
                notifications += "'>Request Date: " + thisEntry.RequestDate.ToString("yyyy-MM-dd") +"'>";
                notifications += "'>Description: " + HttpUtility.HtmlEncode(thisEntry.Description) +"'>";
                if (thisEntry.FailedAud != null) notifications += "'>AUD expected: " + HttpUtility.HtmlEncode(thisEntry.FailedAud) +"'>";
                if (thisEntry.FailedAle != null) notifications += "'>ALE expected: " + HttpUtility.HtmlEncode(thisEntry.FailedAle) +"'>";
                // Status and method titles come from the RequestStatus and ReversalMethodModel
                // navigations, which must be loaded whenever their keys are set.
                if (thisEntry.RequestStatusFk != null) notifications += "'>Status FK: " + thisEntry.RequestStatusFk.ToString() +"-"+  HttpUtility.HtmlEncode(thisEntry.RequestStatus.Title)+"'>";
                if (thisEntry.ReversalMethodFk != null) notifications += "'>Method: " + thisEntry.ReversalMethodFk.ToString() +"-"+  HttpUtility.HtmlEncode(thisEntry.ReversalMethodModel.Title)+"'>";
                if (thisEntry.DemandFileName != null) notifications += "'>Demand File Name: " + HttpUtility.HtmlEncode(thisEntry.DemandFileName) +"'>";
                if (thisEntry.DemandFileUpload != null) notifications += "'>Demand File Upload: " + HttpUtility.HtmlEncode(thisEntry.DemandFileUpload) +"'>";
                // The size is written with the invariant culture plus a bytes suffix, so 2048
                // appears as "2048 bytes" under any culture.
                if (thisEntry.DemandFileSize != null) notifications += "'>Demand File Size: " + thisEntry.DemandFileSize.Value.ToString(CultureInfo.InvariantCulture) + " bytes" +"'>";
                if (thisEntry.DemandFileType != null) notifications += "'>Demand File Type: " + HttpUtility.HtmlEncode(thisEntry.DemandFileType) +"'>";
                // Only the presence of the stored blob is reported; its contents never enter the
                // mail.
                if (thisEntry.DemandData != null) notifications += "'>Demand File Data: Blob/File" +"'>";
                if (thisEntry.SysRef != null) notifications += "'>SysRef: " + HttpUtility.HtmlEncode(thisEntry.SysRef) +"'>";
                
                // Reads the external party details of the expense payment this reversal points to;
                // at most the matching EntryID rows come back.
                var query = "SELECT [ExtPartyTitle],[ExtPartyName],[ExtPartyEmail],[ExtPartyWorkNo],[ExtPartyMobile],[ExtPartyAddress] FROM [FundExpensePayment] WHERE [FundExpensePayment].[EntryID]="+thisEntry.ExpensePaymentFK;
                var dt = await Utils.GetDTAsync(query);
                // When no party row exists, a ledger query is built that aliases its results to
                // the same six column names, so the table rendering and the row read below work
                // unchanged.
                if (dt == null || dt.Rows.Count == 0)
                {
                    query = "";
                    query+=" select ";
                    query+="   '' [ExtPartyTitle]";
                    // In this fallback, ExtPartyName carries the summed Amount, ExtPartyEmail the
                    // summed Debit, ExtPartyWorkNo the summed Credit and ExtPartyMobile the summed
                    // Balance, each 0.0 when there is nothing to sum.
                    query+=" , ISNULL(SUM([CampusLedger].[Amount]), 0.0) [ExtPartyName]";
                    query+=" , ISNULL(SUM([CampusLedger].[Debit]), 0.0) [ExtPartyEmail]";
                    query+=" , ISNULL(SUM([CampusLedger].[Credit]), 0.0) [ExtPartyWorkNo]";
                    query+=" , ISNULL(SUM([CampusLedger].[Balance]), 0.0) [ExtPartyMobile]";
                    query+=" , [CampusLedger].[CustomerDescription] [ExtPartyAddress]";
                    query+=" from [CampusLedger]";
                    // Single quotes in the client name are doubled so the name stays inside the
                    // SQL string literal.
                    query+=" where [CampusLedger].[IdasService]='"+clientName.Replace("'", "''")+"' ";
                    query+=" and [CampusLedger].[opening]=1 ";
                    // Keeps only rows whose Period ends in the current four-digit year, with one
                    // result row per CustomerDescription.
                    query+=" and RIGHT([CampusLedger].[Period],4)=YEAR(GETDATE())  "; 
                    query+=" GROUP BY [CampusLedger].[CustomerDescription] ";
                    dt = await Utils.GetDTAsync(query);
                }
                // Either query's rows are rendered the same way; if both come back null or empty,
                // the body carries only the entry fields.
                if (dt != null && dt.Rows.Count > 0)
                {
                    notifications += "<h3 style='background-color:red;padding: .5em'>" + "A Debt Letter was generated on E-Work for this reversal".T() + "</h3>";
                    notifications += "<div style='padding:1em'>";
                    notifications += Utils.HtmlTableFromDataTable(dt, false, Utils.CssTableMirro);
                    notifications += "</div>";
                    
                    // Only the first row's ExtPartyEmail is used; after the ledger fallback, this
                    // value is the summed Debit figure.
                    var customerEmails = dt.Rows[0]["ExtPartyEmail"].ToString();
                    var emailTo = await CommonBusinessLogic.GetUserEmail(); 
                    // The current user's address is the first argument here and the party value
                    // the second, the reverse of the order used for the workflow mail below.
                    await Utils.SendMail(emailTo, customerEmails, "", 
                        " ",
                        "Reversal Request".T() + "<br/><br/>" +
                        "Party Email: ".T() + HttpUtility.HtmlEncode(customerEmails), 
                        true, null, null);
                    customerEmails = null;
                    emailTo = null;
                }
                
                var userTo = await CommonBusinessLogic.GetUserEmail();
                // The configured address is passed both as the first and the fourth argument,
                // along with a one-element array holding an empty string.
                await Utils.SendMail(emailAdd, userTo, "",
                    emailAdd, notifications,
                    "ReversalRequest: " + clientName.ToUpper() + " - Notification", true, "", new[] { "" });
                
                // The current user's workgroup key is wrapped in commas before the check, so
                // workgroup 7 is passed as ",7,".
                if (await CommonFrameworkProcessing.HasCrud("PUSH_EMAIL", $",{SysPrefModel.User.WorkgroupFk},"))
                {
                    // The push mail leaves the first three arguments empty, uses the configured
                    // address as the fourth and prefixes the body with the user's encoded full
                    // name.
                    await Utils.SendMail("", "", "", emailAdd,
                        HttpUtility.HtmlEncode(SysPrefModel.User.FullName) + ": " + notifications,
                        "iMEDTrack : " + clientName.ToUpper() + ": Status", true);
                }
                
                query = null;
                dt = null;
                userTo = null;
            }
            // Like the other handlers, the SMS depends only on the SMS address, not on whether any
            // mail was sent.
            if (smsAdd != "")
            {                
                await Utils.SendSMS(smsAdd, "New ReversalRequest Entry: " + clientName + " - Notification", "", "+27648017618", "","");
            }
        }
        #endregion

    }
}
