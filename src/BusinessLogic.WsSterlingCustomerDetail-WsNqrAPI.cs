/*
 * Builds and sends a change notice, by HTML email and then SMS, for one of four record types:
 * customer details, printed cards, issued QR entries and QR payment requests. Each overload reads
 * the client name, fetches the email and SMS contacts for the record's table name and entry id,
 * and builds a table of the record's fields. Fields that are nullable get a row only when they
 * hold a value. It then awaits SendMail with the current user's address, and after that awaits
 * SendSMS with a fixed text. The issued-QR overload also reads the file system for attachment
 * links, and it and the payment-request overload call MapPath, so both depend on
 * HttpContext.Current. The methods are static and share no state.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Data.Entity;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the change notice for a customer-detail record. The HTML mail lists the record's
        /// fields, and the SMS carries a fixed line. Email and SMS are sent one after the other, so
        /// a failure in SendMail stops the SMS from being sent.
        /// </summary>
        public static async Task SendEmailNotif(WsSterlingCustomerDetail wscd, CrudAction action)
        {
            #region Client
            // Here the client name feeds two places: the mail subject in upper case, and the SMS
            // text unchanged.
            var client = GetClientName();
            #endregion

            #region Email and SMS Address
            // The two empty strings are passed to the lookup as arguments, and the returned pair
            // overwrites both locals.
            var email = "";
            var smssms = "";
            // The record's table name and entry id pick out which contacts get notified. The email
            // block below runs only if email is non-empty, and the SMS block only if smssms is
            // non-empty.
            (email, smssms) = await GetEmailSmsAddress(wscd._TableName, wscd.EntryID, email, smssms);
            #endregion

            #region EMAIL

            // The test is an exact comparison with the empty string. An address made only of
            // spaces still takes this branch and reaches SendMail.
            if (email != "")
            {
                #region Email Message

                // The header image uses a cid: reference, so it only shows when the sent mail
                // carries an inline resource with that content id. Otherwise clients render a
                // broken image.
                var message = @"<style>
                .tablecode {
                    font-family: Arial, sans-serif;
                    border-collapse: collapse;
                    width: 100%;
                }

                .tblcodetd, #tblcodeth {
                    border: 1px solid #dddddd;
                    text-align: left;
                    padding: 8px;
                }

                .tblcodetr:nth-child(even) {
                    background-color: #dddddd;
                }
            </style>
            <table class='tablecode' style='width: 100%; border: 1px solid rgb(211, 211, 211);'>
                <tbody>
                    <tr>
                        <td>
                            <table class='tablecode' style='width: 100%;'>
                                <tbody>
                                    <tr>
                                        <td style='text-align: center'>
                                            <br>
                                            <a href='#'>
                                                <img style='border-top-width: 0px; opacity: 1; height: auto; width: 100%; text-align: center'
                                                    class='CToWUd' src='cid:ii_kqm9edcf0' width='100%'>
                                            </a>
                                        </td>
                                    </tr>
                                </tbody>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td style='font-style:italic; font-weight: bold; font-family: Arial ; text-align:left ; padding-left:1em ;padding-top:1em;padding-right:2em;color:#646464;font-size:9pt;'>
                            Hello,<BR><BR>";
                // Field rows go into a centered inner table nested in the greeting cell opened
                // above. Each row uses the tblcodetr class, so the even-row shading rule in the
                // style block applies to it.
                message += @"<center><table class='tablecode'><tbody>";
                // The header row puts tblcodetd on the tr rather than tblcodetr, so the even-row
                // rule does not shade it. It still counts as the first child for nth-child, so the
                // ID row (child 2) is shaded, the next row is not, and so on.
                message += @"<tr class='tblcodetd'><th colspan='2'>__type {1} request WTD Staff__</th></tr>";
                // The ID row is added whatever the action. It is the one value that ties the mail
                // back to the stored record.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>WsSterlingCustomerDetail ID</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wscd.EntryID.ToString());
                // Each of these three lines compares action with a single value, so at most one
                // user row is added. An action other than Create, Edit or Delete adds none.
                if(action == CrudAction.Create) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Created By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wscd.CreatedBy.ToString());
                if(action == CrudAction.Edit) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Updated By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wscd.UpdatedBy.ToString());
                // Deletions report UpdatedBy, so the caller has to stamp UpdatedBy before calling
                // with CrudAction.Delete.
                if(action == CrudAction.Delete) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Deleted By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wscd.UpdatedBy.ToString());

                // Unlike the optional text fields further down, the two key rows have no null
                // check and are always added.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>WsSterlingApi ID</td><td class='tblcodetd'>__WsSterlingApiFK</td></tr>".Replace("__WsSterlingApiFK", wscd.WsSterlingApiFK.ToString());
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>CustomerBankAccount ID</td><td class='tblcodetd'>__CustomerBankAccountFK</td></tr>".Replace("__CustomerBankAccountFK", wscd.CustomerBankAccountFK.ToString());
                // Free-text values are HTML-encoded before they go into the table, so characters
                // such as < or & in stored data cannot break the markup. Numeric ids and dates are
                // inserted without encoding.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Account Number</td><td class='tblcodetd'>__AccountNumber</td></tr>".Replace("__AccountNumber", HttpUtility.HtmlEncode(wscd.AccountNumber));
                // Optional text fields get a row only when they are non-null. An empty string
                // still produces a row with an empty cell.
                if (wscd.ReferenceID != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Reference ID</td><td class='tblcodetd'>__ReferenceID</td></tr>".Replace("__ReferenceID", HttpUtility.HtmlEncode(wscd.ReferenceID));
                // HtmlEncode turns a value such as "A&B" into "A&amp;B", so the cell displays A&B
                // and the markup stays intact.
                if (wscd.RequestType != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Request Type</td><td class='tblcodetd'>__RequestType</td></tr>".Replace("__RequestType", HttpUtility.HtmlEncode(wscd.RequestType));
                // In a custom format the "/" is replaced by the current culture's date separator.
                // So 5 March 2024 shows as 05/03/2024 with an invariant or en-GB culture, but may
                // differ on a server with another culture.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Start Date</td><td class='tblcodetd'>__StartDate</td></tr>".Replace("__StartDate", wscd.StartDate.ToString("dd/MM/yyyy"));
                // These dates are formatted on the value directly, with no HasValue check, so the
                // End Date and Request Date rows are always added.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>End Date</td><td class='tblcodetd'>__EndDate</td></tr>".Replace("__EndDate", wscd.EndDate.ToString("dd/MM/yyyy"));
                // The pattern has no time part, so a timestamp late in the day still shows only
                // its day, month and year.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Request Date</td><td class='tblcodetd'>__RequestDate</td></tr>".Replace("__RequestDate", wscd.RequestDate.ToString("dd/MM/yyyy"));
                // Rows are written in this fixed order whether or not the earlier optional ones
                // appeared. A skipped field closes the gap and moves the even-row shading onto the
                // next row.
                if (wscd.ResponseCode != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Response Code</td><td class='tblcodetd'>__ResponseCode</td></tr>".Replace("__ResponseCode", HttpUtility.HtmlEncode(wscd.ResponseCode));
                if (wscd.CustomerName != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>CustomerName</td><td class='tblcodetd'>__CustomerName</td></tr>".Replace("__CustomerName", HttpUtility.HtmlEncode(wscd.CustomerName));
                if (wscd.CustomerEmail != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Customer Email</td><td class='tblcodetd'>__CustomerEmail</td></tr>".Replace("__CustomerEmail", HttpUtility.HtmlEncode(wscd.CustomerEmail));
                if (wscd.SysRef != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>System Ref.</td><td class='tblcodetd'>__SysRef</td></tr>".Replace("__SysRef", HttpUtility.HtmlEncode(wscd.SysRef));
                #endregion

                #region User Email
                // The current user's address goes to SendMail alongside the contact list.
                var useremail = await CommonBusinessLogic.GetUserEmail();
                #endregion
                
                // The subject upper-cases the client name, so a null client name would throw here.
                await SendMail(email, useremail, "", "", message, "RADS on development || Notification from " + client.ToUpper() + " (This is an auto-generated e-mail)", true);

            }
            #endregion

            #region SMS

            // This check does not depend on the email branch, so a contact set with only an SMS
            // number still gets the text even when no mail was built.
            if (smssms != "")
            {

                // The SMS text is the same for create, edit and delete, and it does not identify
                // the record.
                var smsMessage = "Rapid Auditing for Digital Service " + client + " has added/updated/deleted this particular process in your custody";

                // SendSMS is the last step. If it throws, the exception reaches the caller after
                // the mail has already gone out, so a failure does not mean nothing was delivered.
                await SendSMS(smssms, smsMessage);
            }


            #endregion

        }

        /// <summary>
        /// Overload for printed card records. The remarks and sendTo parameters are not read in
        /// this body.
        /// </summary>
        public static async Task SendEmailNotif(EtcCard etc, CrudAction action, string remarks = "", bool sendTo = false)
        {

            #region Client
            // Same client lookup as the other overloads. Here it feeds only the subject and the
            // SMS text.
            var client = GetClientName();
            #endregion

            #region Email and SMS Address
            // As in the other overloads, the empty strings go to the lookup and are then replaced
            // by the returned pair.
            var email = "";
            var smssms = "";
            // Contacts are resolved per table and entry, as in the other overloads.
            (email, smssms) = await GetEmailSmsAddress(etc._TableName, etc.EntryID, email, smssms);
            #endregion

            #region EMAIL

            // Only an exact empty string from the lookup skips the mail.
            if (email != "")
            {

                #region Email Message
                var message = @"<style>
                .tablecode {
                    font-family: Arial, sans-serif;
                    border-collapse: collapse;
                    width: 100%;
                }

                .tblcodetd, #tblcodeth {
                    border: 1px solid #dddddd;
                    text-align: left;
                    padding: 8px;
                }

                .tblcodetr:nth-child(even) {
                    background-color: #dddddd;
                }
            </style>
            <table class='tablecode' style='width: 100%; border: 1px solid rgb(211, 211, 211);'>
                <tbody>
                    <tr>
                        <td>
                            <table class='tablecode' style='width: 100%;'>
                                <tbody>
                                    <tr>
                                        <td style='text-align: center'>
                                            <br>
                                            <a href='#'>
                                                <img style='border-top-width: 0px; opacity: 1; height: auto; width: 100%; text-align: center'
                                                    class='CToWUd' src='cid:ii_kqm9edcf0' width='100%'>
                                            </a>
                                        </td>
                                    </tr>
                                </tbody>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td style='font-style:italic; font-weight: bold; font-family: Arial ; text-align:left ; padding-left:1em ;padding-top:1em;padding-right:2em;color:#646464;font-size:9pt;'>
                            Hello,<BR><BR>";
                // The body follows the same layout as the customer-detail overload: a centered
                // inner table, a header row, then one row per field.
                message += @"<center><table class='tablecode'><tbody>";
                message += @"<tr class='tblcodetd'><th colspan='2'>__type {1} request WTD Staff__</th></tr>";
                // The label names EtcCardClient, but the value written is the card record's own
                // EntryID.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>EtcCardClient ID</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", etc.EntryID.ToString());
                // As elsewhere, only the user row matching action is added, and an unrecognised
                // action adds none.
                if (action == CrudAction.Create) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Created By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", etc.CreatedBy.ToString());
                if (action == CrudAction.Edit) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Updated By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", etc.UpdatedBy.ToString());
                // As with edits, the deleting user is taken from UpdatedBy.
                if (action == CrudAction.Delete) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Deleted By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", etc.UpdatedBy.ToString());

                // NoncorporateFK has no null check, so this row is always present.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Noncorporate ID</td><td class='tblcodetd'>__NoncorporateFK</td></tr>".Replace("__NoncorporateFK", etc.NoncorporateFK.ToString());
                // ClientName is always added. HtmlEncode returns null for a null string, and
                // Replace with a null replacement removes the placeholder, so a null name gives an
                // empty cell rather than an exception.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Client Name</td><td class='tblcodetd'>__ClientName</td></tr>".Replace("__ClientName", HttpUtility.HtmlEncode(etc.ClientName));
                // PrintBatch is the first of several optional text rows. Each is added only when
                // non-null and is HTML-encoded.
                if (etc.PrintBatch != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Print Batch</td><td class='tblcodetd'>__PrintBatch</td></tr>".Replace("__PrintBatch", HttpUtility.HtmlEncode(etc.PrintBatch));
                // The file URLs and locations appear as encoded text inside the cell, not as
                // links, so a reader has to copy them to open a file.
                if (etc.FileUrlFront != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>FileUrlFront</td><td class='tblcodetd'>__FileUrlFront</td></tr>".Replace("__FileUrlFront", HttpUtility.HtmlEncode(etc.FileUrlFront));
                if (etc.FileUrlBack != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>FileUrlBack</td><td class='tblcodetd'>__FileUrlBack</td></tr>".Replace("__FileUrlBack", HttpUtility.HtmlEncode(etc.FileUrlBack));
                if (etc.ImageFileLocation != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>ImageFileLocation</td><td class='tblcodetd'>__ImageFileLocation</td></tr>".Replace("__ImageFileLocation", HttpUtility.HtmlEncode(etc.ImageFileLocation));
                // Only null is tested here, so an empty SignatureFileLocation still produces a row
                // with an empty cell.
                if (etc.SignatureFileLocation != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>SignatureFileLocation</td><td class='tblcodetd'>__SignatureFileLocation</td></tr>".Replace("__SignatureFileLocation", HttpUtility.HtmlEncode(etc.SignatureFileLocation));
                // DatePrinted is nullable, so the row appears only once a print date is recorded.
                if (etc.DatePrinted.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>DatePrinted</td><td class='tblcodetd'>__DatePrinted</td></tr>"
                    .Replace("__DatePrinted", etc.DatePrinted.Value.ToString("dd/MM/yyyy"));
                if (etc.AccessCode != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>AccessCode</td><td class='tblcodetd'>__AccessCode</td></tr>".Replace("__AccessCode", HttpUtility.HtmlEncode(etc.AccessCode));
                if (etc.SysRef != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>System Ref.</td><td class='tblcodetd'>__SysRef</td></tr>".Replace("__SysRef", HttpUtility.HtmlEncode(etc.SysRef));
                #endregion
                
                #region User Email
                // The current user's address is fetched only when a mail is going to be sent, so
                // an SMS-only notice never calls GetUserEmail.
                var useremail = await CommonBusinessLogic.GetUserEmail();
                #endregion

                // This is the same subject text as the other overloads. The send is awaited before
                // the method moves on to the SMS branch.
                await SendMail(email, useremail, "", "", message, "RADS on development || Notification from " + client.ToUpper() + " (This is an auto-generated e-mail)", true);

                email = null;
                useremail = null;
                message = null;
            }
            #endregion

            #region SMS

            // The SMS branch runs after the email branch whether or not a mail was built.
            if (smssms != "")
            {

                var smsMessage = "Rapid Auditing for Digital Service " + client + " has added/updated/deleted this particular process in your custody";

                // The method's task completes only after SendSMS finishes.
                await SendSMS(smssms, smsMessage);

            }


            #endregion

        }

        /// <summary>
        /// Overload for issued QR records. Besides the fields, it adds links to active attachment
        /// files found on disk under the client's folder.
        /// </summary>
        public static async Task SendEmailNotif(NqrIssued issued, CrudAction action, string remarks = "", bool sendTo = false)
        {
            #region Client
            // The client name here also becomes part of the attachment folder path further down,
            // so it must work as a directory name on disk.
            var client = GetClientName();
            #endregion

            #region Email and SMS Address
            var email = "";
            var smssms = "";
            (email, smssms) = await GetEmailSmsAddress(issued._TableName, issued.EntryID, email, smssms);
            #endregion

            #region EMAIL

            // The attachment query and the disk checks sit inside this branch, so when no email
            // address is found, no files are examined.
            if (email != "")
            {

                #region Email Message
                var message = @"<style>
                .tablecode {
                    font-family: Arial, sans-serif;
                    border-collapse: collapse;
                    width: 100%;
                }

                .tblcodetd, #tblcodeth {
                    border: 1px solid #dddddd;
                    text-align: left;
                    padding: 8px;
                }

                .tblcodetr:nth-child(even) {
                    background-color: #dddddd;
                }
            </style>
            <table class='tablecode' style='width: 100%; border: 1px solid rgb(211, 211, 211);'>
                <tbody>
                    <tr>
                        <td>
                            <table class='tablecode' style='width: 100%;'>
                                <tbody>
                                    <tr>
                                        <td style='text-align: center'>
                                            <br>
                                            <a href='#'>
                                                <img style='border-top-width: 0px; opacity: 1; height: auto; width: 100%; text-align: center'
                                                    class='CToWUd' src='cid:ii_kqm9edcf0' width='100%'>
                                            </a>
                                        </td>
                                    </tr>
                                </tbody>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td style='font-style:italic; font-weight: bold; font-family: Arial ; text-align:left ; padding-left:1em ;padding-top:1em;padding-right:2em;color:#646464;font-size:9pt;'>
                            Hello,<BR><BR>";
                // This is the same centered inner table as the other overloads. The rows below
                // fill it in a fixed order.
                message += @"<center><table class='tablecode'><tbody>";
                message += @"<tr class='tblcodetd'><th colspan='2'>__type {1} request WTD Staff__</th></tr>";
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Issued ID</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", issued.EntryID.ToString());
                if (action == CrudAction.Create) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Created By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", issued.CreatedBy.ToString());
                if (action == CrudAction.Edit) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Updated By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", issued.UpdatedBy.ToString());
                // The deleting user is read from UpdatedBy, the same field used for edits.
                if (action == CrudAction.Delete) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Deleted By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", issued.UpdatedBy.ToString());

                // NqrApplicationFK and the NqrTypeFK row that follows have no null check and are
                // always shown.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Application ID</td><td class='tblcodetd'>__NqrApplicationFK</td></tr>".Replace("__NqrApplicationFK", issued.NqrApplicationFK.ToString());
                // "__AddressLocationFK" must be replaced before "__AddressLocation", because the
                // shorter token is a prefix of the longer one. In the other order the FK
                // placeholder would become the encoded name followed by "FK", and the numeric id
                // would never appear.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>AddressLocation ID</td><td class='tblcodetd'>__AddressLocationFK/__AddressLocation</td></tr>".Replace("__AddressLocationFK", issued.AddressLocationFK.ToString())
                                                                                                                                                                               .Replace("__AddressLocation", HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(issued.AddressLocationAddressLocationFK)));
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQRType ID</td><td class='tblcodetd'>__NqrTypeFK</td></tr>".Replace("__NqrTypeFK", issued.NqrTypeFK.ToString());
                // The "0" format prints the value with no decimals and no grouping, for example
                // 1234 as "1234".
                if (issued.CustomerBankAccountFK.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>CustomerBankAccount ID</td><td class='tblcodetd'>__CustomerBankAccountFK</td></tr>".Replace("__CustomerBankAccountFK", issued.CustomerBankAccountFK.Value.ToString("0"));
                if (issued.SubMerchantName != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>SubMerchantName</td><td class='tblcodetd'>__SubMerchantName</td></tr>".Replace("__SubMerchantName", HttpUtility.HtmlEncode(issued.SubMerchantName));
                if (issued.IndustryClassificationFK.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>IndustryClassification ID</td><td class='tblcodetd'>__IndustryClassificationFK</td></tr>".Replace("__IndustryClassificationFK", issued.IndustryClassificationFK.Value.ToString("0"));
                // EmailAddress is only displayed as a row. The notice's recipients come from
                // GetEmailSmsAddress, not from this field.
                if (issued.EmailAddress != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>EmailAddress</td><td class='tblcodetd'>__EmailAddress</td></tr>".Replace("__EmailAddress", HttpUtility.HtmlEncode(issued.EmailAddress));
                // PhoneNumber is a nullable number, so leading zeros are not kept. For example, a
                // stored 08031234567 prints as 8031234567.
                if (issued.PhoneNumber.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Phone Number</td><td class='tblcodetd'>__PhoneNumber</td></tr>".Replace("__PhoneNumber", issued.PhoneNumber.ToString());
                // "0" rounds away any fraction, so a fixed amount of 1500.75 would show as "1501".
                if (issued.FixedAmount.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>FixedAmount</td><td class='tblcodetd'>__FixedAmount</td></tr>".Replace("__FixedAmount", issued.FixedAmount.Value.ToString("0"));
                // DateIssued is nullable, so the row is skipped until a date is set. When present,
                // it uses the same day/month/year pattern as the other overloads.
                if (issued.DateIssued.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Date Issued</td><td class='tblcodetd'>__DateIssued</td></tr>".Replace("__DateIssued", issued.DateIssued.Value.ToString(@"dd/MM/yyyy"));
                if (issued.MarketerFK.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Marketer ID</td><td class='tblcodetd'>__MarketerFK</td></tr>".Replace("__MarketerFK", issued.MarketerFK.Value.ToString("0"));
                if (issued.SysRef != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>System Ref.</td><td class='tblcodetd'>__SysRef</td></tr>".Replace("__SysRef", HttpUtility.HtmlEncode(issued.SysRef));
                // The label reads NQR Account Number, while the value comes from
                // CustomerAccountNumber.
                if (issued.CustomerAccountNumber != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Account Number</td><td class='tblcodetd'>__CustomerAccountNumber</td></tr>".Replace("__CustomerAccountNumber", HttpUtility.HtmlEncode(issued.CustomerAccountNumber));
                // BankNameFK is shown as its numeric key, and no name lookup is done for it.
                if (issued.BankNameFK.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Bank Name FK</td><td class='tblcodetd'>__BankNameFK</td></tr>".Replace("__BankNameFK", issued.BankNameFK.Value.ToString("0"));

                // This query runs before any disk access. Its result only decides whether the
                // attachment section is considered at all.
                var attachments = await issued.NqrIssuedAttachmentNqrIssuedFKs("");
                // The Attachments row is added only when at least one attachment row exists
                // and the entry's folder exists. If either is missing, the mail carries no
                // attachment row at all.
                if (attachments.Any())
                {
                    attachments = null;
                    // Attachments are looked up on disk per client and per entry id, so the folder
                    // name has to match the client name exactly as GetClientName returns it.
                    // MapPath needs HttpContext.Current, so this overload only works inside a web
                    // request.
                    var attfile = HttpContext.Current.Server.MapPath(@"~/MyCode/Files/NqrIssuedFiles/" + client + @"/" + issued.EntryID.ToString());

                    // Directory.Exists returns false rather than throwing when the path is missing
                    // or cannot be read, so this check never stops the mail from being sent.
                    if (Directory.Exists(attfile))
                    {

                        // The cell opened here is filled with one link per file.
                        message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Attachments</td><td class='tblcodetd'>";

                        // MapPath of the application root gives its physical path. The next steps
                        // use it as the prefix to swap for the public site address.
                        var seppnow = HttpContext.Current.Server.MapPath(@"~/");
                        // The public base is rebuilt from the current request's scheme and
                        // authority, so the links point at whatever host and port the triggering
                        // request used.
                        var seppends = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";

                        var fileshow = attfile.Replace(seppnow, seppends).Replace(@"\", @"/");

                        // The list is queried again here, with the same filter, to build the
                        // links.
                        var filecollection = await issued.NqrIssuedAttachmentNqrIssuedFKs("");
                        // Each returned row is checked on its own, and the links come out in the
                        // order the collection returns them.
                        foreach (var f in filecollection)
                        {
                            // Null entries in the collection are skipped rather than allowed to
                            // throw on f.Filename.
                            if (f == null) continue;
                            // Rows whose file is no longer on disk are left out, so the mail only
                            // links files that exist at send time.
                            if (!File.Exists(Path.Combine(attfile, f.Filename))) continue;
                            // UrlEncode writes a space as '+', which browsers keep as a literal
                            // plus in a path, so it is turned into %20. For example, "scan 1.pdf"
                            // becomes "scan%201.pdf". A real '+' in a file name is already encoded
                            // as %2B, so this replace only touches spaces.
                            var shownowfile = fileshow + @"/" + HttpUtility.UrlEncode(f.Filename).Replace(@"+", @"%20");
                            // The link text repeats the full URL. Only the file name was
                            // URL-encoded, so the folder part, client name included, is inserted
                            // exactly as produced above.
                            message += @"<a href=""" + shownowfile + @""">" + shownowfile + @"</a><br>";
                            shownowfile = null;
                        }
                        filecollection = null;
                        seppnow = null;
                        seppends = null;

                        fileshow = null;
                    }
                    attfile = null;

                }
                #endregion

                #region User Email
                var useremail = await CommonBusinessLogic.GetUserEmail();
                #endregion
                
                // Recipients reach the files only through the links in the body built above. This
                // call passes the same kind of arguments as the other overloads.
                await SendMail(email, useremail, "", "", message, "RADS on development || Notification from " + client.ToUpper() + " (This is an auto-generated e-mail)", true);

                email = null;
                useremail = null;
                message = null;

            }
            #endregion

            #region SMS

            if (smssms != "")
            {

                var smsMessage = @"Rapid Auditing for Digital Service " + client + " has added/updated/deleted this particular process in your custody";

                await SendSMS(smssms, smsMessage);

            }


            #endregion

        }

        /// <summary>
        /// Overload for QR payment requests. This is the only overload that fills in the header
        /// action type and appends the footer.
        /// </summary>
        public static async Task SendEmailNotif(WsNqrAPI wnqra, CrudAction action, string remarks = "", bool sendTo = false)
        {
            #region Client
            var client = GetClientName();
            #endregion

            #region Email and SMS Address
            var email = "";
            var smssms = "";
            (email, smssms) = await GetEmailSmsAddress(wnqra._TableName, wnqra.EntryID, email, smssms);
            #endregion

            #region EMAIL

            // All of the HTML building below, including the MapPath call inside the header, runs
            // only when an email address was found.
            if (email != "")
            {

                #region Email Message
                // The header anchor's href is built with MapPath while this string is being put
                // together. This overload therefore needs HttpContext.Current as soon as an email
                // is to be sent, and the href holds the physical path that MapPath returns.
                var message = @"<style>
                .tablecode {
                    font-family: Arial, sans-serif;
                    border-collapse: collapse;
                    width: 100%;
                }

                .tblcodetd, #tblcodeth {
                    border: 1px solid #dddddd;
                    text-align: left;
                    padding: 8px;
                }

                .tblcodetr:nth-child(even) {
                    background-color: #dddddd;
                }
            </style>
            <table class='tablecode' style='width: 100%; border: 1px solid rgb(211, 211, 211);'>
                <tbody>
                    <tr>
                        <td>
                            <table class='tablecode' style='width: 100%;'>
                                <tbody>
                                    <tr>
                                        <td style='text-align: center'>
                                            <br>
                                            <a href='" + HttpContext.Current.Server.MapPath(@"~/MyCode/Images/mailheader.jpg") + @"'>
                                                <img style='border-top-width: 0px; opacity: 1; height: auto; width: 100%; text-align: center'
                                                    class='CToWUd' src='cid:ii_kqm9edcf0' width='100%'>
                                            </a>
                                        </td>
                                    </tr>
                                </tbody>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td style='font-style:italic; font-weight: bold; font-family: Arial ; text-align:left ; padding-left:1em ;padding-top:1em;padding-right:2em;color:#646464;font-size:9pt;'>
                            Hello,<BR><BR>";
                message += @"<center><table class='tablecode'><tbody>";
                // Any action other than Create or Edit is labelled DELETE, including any value
                // added to CrudAction later.
                message += @"<tr class='tblcodetd'><th colspan='2'>__type {1} request WTD Staff__</th></tr>".Replace("__type", action == CrudAction.Create ? "NEW" : (action == CrudAction.Edit ? "UPDATE" : "DELETE"));
                // The ID row here uses the label NQR Issued ID for the WsNqrAPI record's EntryID.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Issued ID</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wnqra.EntryID.ToString());
                if (action == CrudAction.Create) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Created By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wnqra.CreatedBy.ToString());
                if (action == CrudAction.Edit) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Updated By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wnqra.UpdatedBy.ToString());
                // A delete has no field of its own for who did it, so the deleter is read from
                // UpdatedBy.
                if (action == CrudAction.Delete) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Deleted By</td><td class='tblcodetd'>__id</td></tr>".Replace("__id", wnqra.UpdatedBy.ToString());

                // BusinessUnitFK has no null check and is always shown.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>BusinessUnit ID</td><td class='tblcodetd'>__BusinessUnitFK</td></tr>".Replace("__BusinessUnitFK", wnqra.BusinessUnitFK.ToString());
                // InitiateMessageID through RequestID are optional text rows. Each is added only
                // when non-null and is HTML-encoded.
                if (wnqra.InitiateMessageID != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>InitiateMessageID</td><td class='tblcodetd'>__InitiateMessageID</td></tr>".Replace("__InitiateMessageID", HttpUtility.HtmlEncode(wnqra.InitiateMessageID));
                if (wnqra.ResponseCode != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Response Code</td><td class='tblcodetd'>__ResponseCode</td></tr>".Replace("__ResponseCode", HttpUtility.HtmlEncode(wnqra.ResponseCode));
                if (wnqra.RequestType != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Request Type</td><td class='tblcodetd'>__RequestType</td></tr>".Replace("__RequestType", HttpUtility.HtmlEncode(wnqra.RequestType));
                if (wnqra.RequestID != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Request ID</td><td class='tblcodetd'>__RequestID</td></tr>".Replace("__RequestID", HttpUtility.HtmlEncode(wnqra.RequestID));
                // RequestDate is non-nullable here, so this row is always present.
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Request Date</td><td class='tblcodetd'>__RequestDate</td></tr>".Replace("__RequestDate", wnqra.RequestDate.ToString("dd/MM/yyyy"));

                if (wnqra.AcquisitionChannel != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Acquisition Channel</td><td class='tblcodetd'>__AcquisitionChannel</td></tr>".Replace("__AcquisitionChannel", HttpUtility.HtmlEncode(wnqra.AcquisitionChannel));
                if (wnqra.CashierNo != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Cashier No.</td><td class='tblcodetd'>__CashierNo</td></tr>".Replace("__CashierNo", HttpUtility.HtmlEncode(wnqra.CashierNo));
                // ProductNameFK is nullable and printed with "0", so a key of 7 shows as "7", with
                // no decimals or grouping.
                if (wnqra.ProductNameFK.HasValue) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>Product FK</td><td class='tblcodetd'>__ProductNameFK</td></tr>".Replace("__ProductNameFK", wnqra.ProductNameFK.Value.ToString("0"));
                if (wnqra.CustomerName != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>CustomerName</td><td class='tblcodetd'>__CustomerName</td></tr>".Replace("__CustomerName", HttpUtility.HtmlEncode(wnqra.CustomerName));
                if (wnqra.CustomerAccountNumber != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>CustomerAccountNumber</td><td class='tblcodetd'>__CustomerAccountNumber</td></tr>".Replace("__CustomerAccountNumber", HttpUtility.HtmlEncode(wnqra.CustomerAccountNumber));
                // NqrAmount is always shown, fixed to two decimals with no thousands separator.
                // For example, 2500.5 becomes "2500.50".
                message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Amount</td><td class='tblcodetd'>__NqrAmount</td></tr>".Replace("__NqrAmount", wnqra.NqrAmount.ToString("0.00"));
                if (wnqra.NqrCustomerAccountNumber != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Account Number</td><td class='tblcodetd'>__NqrCustomerAccountNumber</td></tr>".Replace("__NqrCustomerAccountNumber", HttpUtility.HtmlEncode(wnqra.NqrCustomerAccountNumber));
                // NqrPhoneNumber is text here, so unlike the issued-QR overload's numeric phone
                // field, its leading zeros are kept.
                if (wnqra.NqrPhoneNumber != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Phone Number</td><td class='tblcodetd'>__NqrPhoneNumber</td></tr>".Replace("__NqrPhoneNumber", HttpUtility.HtmlEncode(wnqra.NqrPhoneNumber));
                if (wnqra.NqrReferenceID != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>NQR Reference ID</td><td class='tblcodetd'>__NqrReferenceID</td></tr>".Replace("__NqrReferenceID", HttpUtility.HtmlEncode(wnqra.NqrReferenceID));
                if (wnqra.SysRef != null) message += @"<tr class='tblcodetr'><td class='tblcodetd' style='text-align: left;'>System Ref.</td><td class='tblcodetd'>__SysRef</td></tr>".Replace("__SysRef", HttpUtility.HtmlEncode(wnqra.SysRef));
                
                // This closes the table opened by the "<center><table" line above. Rows must be
                // appended between the two.
                message += @"</tbody></table></center>";

                // This footer closes the outer cell and tables opened at the top of the message,
                // so it has to stay last.
                message += @"<br>Thank you for using our service.<br>
                            Please check <a href=http://rads.example:98>RADS Site</a> for further details and/or actions<br><br>
                            This message is auto-generated. Please do not reply to this mail.
                                </td>
                            </tr>
                            <tr>
                                <td style='text-align: center' class='CToWUd'><span style='font-size: 8px;'>
                          Viewability form BRIGHTLANE WORKS | <a href='https://brightlane.example' target='_blank'>brightlane.example</a> | <a target='_blank' href='https://instagram.com/brightlaneworks/'><img
                              src='https://www.gstatic.com/images/icons/gmail/ic_instagram_color_1x.png' alt='' class='CToWUd' style='width: 10px;height: 10px;'></a>

                          <a target='_blank' href='https://facebook.com/brightlaneworks'><img
                              src='https://www.gstatic.com/images/icons/gmail/ic_facebook_color_1x.png' alt=''
                              class='CToWUd' width='10px' height='10px'></a>
                          <a target='_blank' href='https://twitter.com/brightlaneworks'><img
                              src='https://www.gstatic.com/images/icons/gmail/ic_twitter_color_1x.png' alt=''
                              class='CToWUd' width='10px' height='10px'></a>
                          <a target='_blank'
                              href='https://linkedin.com/company/brightlaneworks'><img
                                        src='https://www.gstatic.com/images/icons/gmail/ic_linkedin_color_1x.png' alt=''
                                        class='CToWUd' width='10px' height='10px'></a>
                                    by BRIGHTLANE WORKS</span></td>
                            </tr>
                        </tbody>
                    </table>
                ";
                #endregion

                #region User Email
                // This is fetched only after the whole body, footer included, has been built.
                var useremail = await CommonBusinessLogic.GetUserEmail();
                #endregion
                
                // The subject is the same for every action. The header row's NEW, UPDATE or DELETE
                // label is the only place the action shows for this record type.
                await SendMail(email, useremail, "", "", message, "RADS on development || Notification from " + client.ToUpper() + " (This is an auto-generated e-mail)", true);

                email = null;
                useremail = null;
                message = null;

            }
            #endregion

            #region SMS

            if (smssms != "")
            {

                // The SMS text does not use the header's action label; it names all three actions
                // together.
                var smsMessage = @"Rapid Auditing for Digital Service " + client + " has added/updated/deleted this particular process in your custody";

                // The task completes only after SendSMS returns, so a caller awaiting this
                // overload waits for both the mail and the SMS.
                await SendSMS(smssms, smsMessage);

            }


            #endregion
        }
        
    }
}
