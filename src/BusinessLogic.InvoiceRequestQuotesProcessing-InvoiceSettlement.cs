/*
 * Sends email and SMS notifications when invoice request quote processing rows, quote detail rows
 * or invoice settlement rows are created, edited or deleted. Each method first asks
 * GetEmailSmsAddress for the recipients configured for the record's table and entry. It then
 * builds an HTML body from the record's fields and any related rows it queries, and passes that
 * body to SendMail. SMS is sent through SendSMS on its own, whether or not an email went out. The
 * settlement method also swaps in customer and sales-representative contact details and renders a
 * styled invoice from database rows.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds a field-by-field HTML summary of a processing record, appends the parent quote
        /// row as a table, and may send a second mail built from that row. It then mails the
        /// summary to the configured address and texts the configured phone. The post and
        /// Notificationemail_pdf parameters are not read anywhere in this body.
        /// </summary>
        public static async Task InvoiceRequestQuotesProcessingNotification(InvoiceRequestQuotesProcessing it, CrudAction crudAction, string post, bool Notificationemail_pdf)
        {
            // The client name is upper-cased in email subjects but used as returned in the SMS
            // text.
            string esc_name = GetClientName();
            // Both strings start empty and are passed into GetEmailSmsAddress, whose returned pair
            // replaces them; an empty result for either channel skips that channel.
            string EmailAddress = "", SmsPhoneNumber = "";
            (EmailAddress, SmsPhoneNumber) = await GetEmailSmsAddress(it._TableName, it.EntryID, EmailAddress, SmsPhoneNumber);
            // With no email address, none of the email work runs, including the parent-row queries
            // and the extra mail built from them.
            if (EmailAddress != "")
            {
                // send email
                string HtmlBody = "<h4>Invoice Request Quotes Processing Notification </h4>";

                HtmlBody += "<p>EntryID: " + it.EntryID.ToString() + "</p>";
                // Only one audit field is shown, chosen by the action: CreatedBy for Create,
                // UpdatedBy for Edit and Delete, and neither for any other CrudAction value.
                if (crudAction == CrudAction.Create) HtmlBody += "<p>CreatedBy: " + it.CreatedBy.ToString() + "</p>";
                if (crudAction == CrudAction.Edit) HtmlBody += "<p>UpdatedBy: " + it.UpdatedBy.ToString() + "</p>";
                if (crudAction == CrudAction.Delete) HtmlBody += "<p>UpdatedBy: " + it.UpdatedBy.ToString() + "</p>";


                HtmlBody += "<p>InvoiceRequestQuotesFK: " + it.InvoiceRequestQuotesFK.ToString() + "</p>";
                HtmlBody += "<p>InvoiceRequestQuotesProcessingActionFK: " + it.InvoiceRequestQuotesProcessingActionFK.ToString() + "</p>";
                HtmlBody += "<p>ActionBy: " + it.ActionBy.ToString() + "</p>";
                // If DateStarted is null, the null-conditional call yields null, which
                // concatenates as an empty string, so the label still appears with no value;
                // DateCompleted, by contrast, is omitted entirely when null.
                HtmlBody += "<p>DateStarted: " + it.DateStarted?.ToString("MM/dd/yyyy HH:mm:ss") + "</p>";
                if (it.DateCompleted != null) HtmlBody += "<p>DateCompleted: " + it.DateCompleted.Value.ToString("MM/dd/yyyy HH:mm:ss") + "</p>";
                // Free-text fields are HTML-encoded before insertion so their content displays as
                // text inside the body; numeric and date fields are inserted as formatted.
                if (it.Notes != null) HtmlBody += "<p>Notes: " + WebUtility.HtmlEncode(it.Notes) + "</p>";


                if (it.SysRef != null) HtmlBody += "<p>SysRef: " + WebUtility.HtmlEncode(it.SysRef) + "</p>";

                // add Parent Record Table
                string sql = "";
                // Selects every column of the parent quote whose EntryID equals the record's
                // InvoiceRequestQuotesFK, limited to rows with Active=1; the table helper renders
                // whatever columns come back.
                sql += "select * from InvoiceRequestQuotes ";
                sql += " WHERE EntryID=" + it.InvoiceRequestQuotesFK.ToString();
                sql += " and Active=1";

                var dt = await GetDTAsync(sql);
                // A null result or zero rows adds only an empty paragraph, so the body is still
                // sent without the parent table.
                if (dt == null || dt.Rows.Count == 0)
                {
                    HtmlBody += "<p></p>";
                }
                else
                {
                    HtmlBody += "<p></p>";
                    HtmlBody += Utils.HtmlTableFromDataTable(dt);
                }

                //add grandParent Table
                dt = await GetDTAsync(sql.Replace("InvoiceRequestQuotes", "InvoiceRequestQuotes"));
                // This result comes from the same query text as the first one, so when the parent
                // row exists it is rendered a second time and its first row also drives the extra
                // mail below.
                if (dt == null || dt.Rows.Count == 0)
                {
                    HtmlBody += "<p></p>";
                }
                else
                {
                    HtmlBody += "<p></p>";
                    HtmlBody += Utils.HtmlTableFromDataTable(dt);




                    // Despite its name, this string is an HTML fragment; it fills the argument
                    // slot that the later own-email call fills with HtmlBody.
                    string Subject = "";
                    Subject += "<p>Subject: InvoiceRequestQuotes Processing Notification</p>";
                    Subject += "<p>InvoiceRequestQuotesFK: " + it.InvoiceRequestQuotesFK.ToString() + "</p>";
                    // The null-conditional ToString only guards a null column value; a database
                    // NULL arrives as DBNull, whose ToString gives an empty string, which is then
                    // encoded.
                    Subject += "<p>ClientName: " + WebUtility.HtmlEncode(dt.Rows[0]["ClientName"]?.ToString()) + "</p>";
                    Subject += "<p>ClientTypeID: " + WebUtility.HtmlEncode(dt.Rows[0]["ClientTypeID"]?.ToString()) + "</p>";

                    // This line is a fixed label, identical for every record.
                    Subject += "<p>Model: eco InvoiceRequestQuotes</p>";

                    // The parent row's Notes column is used as the recipient address for this
                    // mail, and both branches of the conditional yield the same string.
                    string EmailAdress_helpdesk = dt.Rows[0]["Notes"].ToString() == "" ? "" : dt.Rows[0]["Notes"].ToString();
                    var EmailAddressFrom = await CommonBusinessLogic.GetUserEmail();
                    // The parent row's BCCAddress column fills the third argument, and the
                    // subject-slot text joins the upper-cased client name with the row's
                    // ClientTypeID, for example ACME : InvoiceRequestQuotes Processing
                    // Notification : 3.
                    await SendMail(EmailAdress_helpdesk, EmailAddressFrom, dt.Rows[0]["BCCAddress"].ToString(), "", Subject, esc_name.ToUpper() + " : InvoiceRequestQuotes Processing Notification : " + dt.Rows[0]["ClientTypeID"]?.ToString(), true, null, null);
                }


                // send own email
                await SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", HtmlBody, esc_name.ToUpper() + "-InvoiceRequestQuotes Processing Notification Notification", true, "");

            }


            // SMS is checked independently of email, so a phone number alone still produces a text
            // with no record details.
            if (SmsPhoneNumber != "")
            {
                // send SMS
                await SendSMS(SmsPhoneNumber, "Doc Management: " + esc_name + " InvoiceRequestQuotes Processing Notification Notification available");

            }
        }
        /// <summary>
        /// Follows the same pattern as the processing notification but only lists the detail row's
        /// own fields, with no related-row queries and no extra mail.
        /// </summary>
        public static async Task InvoiceRequestQuotesDetailsNotification(InvoiceRequestQuotesDetails it, CrudAction crudAction)
        {
            string esc_name = GetClientName();
            string EmailAddress = "", SmsPhoneNumber = "";
            (EmailAddress, SmsPhoneNumber) = await GetEmailSmsAddress(it._TableName, it.EntryID, EmailAddress, SmsPhoneNumber);
            if (EmailAddress != "")
            {
                // send email
                string HtmlBody = "<h4>Invoice Request Quotes Details Notification </h4>";

                HtmlBody += "<p>EntryID: " + it.EntryID.ToString() + "</p>";
                // The same action-to-audit-field choice applies here: Create shows CreatedBy, Edit
                // and Delete show UpdatedBy.
                if (crudAction == CrudAction.Create) HtmlBody += "<p>CreatedBy: " + it.CreatedBy.ToString() + "</p>";
                if (crudAction == CrudAction.Edit) HtmlBody += "<p>UpdatedBy: " + it.UpdatedBy.ToString() + "</p>";
                if (crudAction == CrudAction.Delete) HtmlBody += "<p>UpdatedBy: " + it.UpdatedBy.ToString() + "</p>";


                HtmlBody += "<p>InvoiceRequestQuotesFK: " + it.InvoiceRequestQuotesFK.ToString() + "</p>";
                HtmlBody += "<p>InvoiceItemFK: " + it.InvoiceItemFK.ToString() + "</p>";
                // UnitPrice and Quantity are printed with their default ToString formatting, so
                // the output depends on the current culture and carries no currency symbol.
                HtmlBody += "<p>UnitPrice: " + it.UnitPrice.ToString() + "</p>";
                HtmlBody += "<p>Quantity: " + it.Quantity.ToString() + "</p>";
                // The nullable fields UnitsOfMeasureFK, ApprovedBy and DateApproved are left out
                // of the body when they are null, rather than shown with empty values.
                if (it.UnitsOfMeasureFK != null) HtmlBody += "<p>UnitsOfMeasureFK: " + it.UnitsOfMeasureFK.Value.ToString() + "</p>";
                if (it.ApprovedBy != null) HtmlBody += "<p>ApprovedBy: " + it.ApprovedBy.Value.ToString() + "</p>";
                if (it.DateApproved != null) HtmlBody += "<p>DateApproved: " + it.DateApproved.Value.ToString("MM/dd/yyyy HH:mm:ss") + "</p>";
                HtmlBody += "<p>IsApprovalComplete: " + it.IsApprovalComplete.ToString() + "</p>";


                if (it.SysRef != null) HtmlBody += "<p>SysRef: " + WebUtility.HtmlEncode(it.SysRef) + "</p>";


                // send own email
                await SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", HtmlBody, esc_name.ToUpper() + "-InvoiceRequestQuotes Details Notification Notification", true, "");

            }


            if (SmsPhoneNumber != "")
            {
                // send SMS
                await SendSMS(SmsPhoneNumber, "Doc Management: " + esc_name + " InvoiceRequestQuotes Details Notification Notification available");

            }
        }
        /// <summary>
        /// Renders a styled invoice for the settlement's quote header and mails it to the signed-in
        /// user's customer address when one is set. The total is computed from the first detail row
        /// less the settlement discount. The post argument appears as the sales representative
        /// name; Notificationemail_pdf is not read.
        /// </summary>
        public static async Task InvoiceSettlementDetailsNotification(InvoiceSettlement it, CrudAction crudAction, string post, bool Notificationemail_pdf)
        {
            // The customer is looked up from the signed-in user's ClientActualFK, and that
            // customer's SalesRepresentativeFK selects the employee whose SMS number may be used.
            string esc_name = GetClientName();
            // The signed-in user's ClientActualFK is used as the customer key to find the sales representative.
            Customer it_ = await GetEntity<Customer>($"select * From Customer where EntryID={Utils.GetInt(_User.ClientActualFK)}");
            Employee emp = await GetEntity<Employee>($"select * From Employee where EntryID={it_.SalesRepresentativeFK}");
            var customer = new Customer();
            // Recipients are resolved in layers, each overriding the last: configured addresses
            // first, then the sales rep's SMS number, then the customer's email and SMS. For
            // example, with a configured phone, a rep phone and a null customer phone, the rep
            // phone wins.
            string EmailAddress = "", SmsPhoneNumber = "";
            (EmailAddress, SmsPhoneNumber) = await GetEmailSmsAddress("InvoiceSettlement", it.EntryID, EmailAddress, SmsPhoneNumber);
            // Only a non-null rep SMS number overrides; if no employee row is found, the
            // configured number stays.
            if (emp != null && emp.SMSPhoneNumber != null)
            {
                SmsPhoneNumber = emp.SMSPhoneNumber;
            }
            // The same customer query runs again here and replaces the empty Customer created
            // above.
            customer = await GetEntity<Customer>($"select * From Customer where EntryID={Utils.GetInt(_User.ClientActualFK)}");
            // The check is for null only, so a customer email stored as an empty string replaces a
            // configured address with "" and suppresses the email.
            if (customer.EmailAddress != null)
            {
                EmailAddress = customer.EmailAddress;
            }
            if (customer.SMSPhoneNumber != null)
            {
                SmsPhoneNumber = customer.SMSPhoneNumber;
            }
            // All invoice data below is fetched only when an email will be sent; the SMS branch
            // needs none of it.
            if (EmailAddress != "")
            {
                // Joins processing rows to their action rows for this settlement's HeaderFK, keeps
                // only rows with InvoiceEntityTypeFK = 1, and takes one action row; its
                // DateStarted becomes the invoice date.
                string sql1 = $"select top 1 InvoiceRequestQuotesProcessingAction.* from InvoiceRequestQuotesProcessingAction inner join InvoiceRequestQuotesProcessing " +
                $"on InvoiceRequestQuotesProcessingAction.EntryID = InvoiceRequestQuotesProcessing.InvoiceRequestQuotesProcessingActionFK " +
                $"where InvoiceRequestQuotesProcessing.InvoiceRequestQuotesFK = {it.HeaderFK} and InvoiceRequestQuotesProcessing.InvoiceEntityTypeFK = 1";
                var it1 = await GetEntity<InvoiceRequestQuotesProcessingAction>(sql1);
                // The action row's ActionBy selects the employee whose EntryID is printed as the
                // invoice Ref.
                string sql2 = $"select * from Employee where EntryID = {it1.ActionBy}";
                var employee = await GetEntity<Employee>(sql2);
                string sql3 = $"select * from InvoiceRequestQuotesDetails where  InvoiceRequestQuotesFK = {it.HeaderFK}";
                // Loads every detail line of the quote header, but the body and the total below
                // read only the first row.
                var it2 = GetDT(sql3);
                // The amount is first-row Quantity times UnitPrice minus the settlement Discount,
                // using Convert.ToDecimal on each; for example 3 × 12.50 − 5 gives 32.50.
                var invoiceAmount = Convert.ToDecimal(it2.Rows[0]["Quantity"]) * Convert.ToDecimal(it2.Rows[0]["UnitPrice"]) - Convert.ToDecimal(it.Discount);
                // send email
                string title = "";
                // The title ends up as Save, Edit or Delete and is appended in parentheses to the
                // subject; any other action leaves the parentheses empty.
                if (crudAction == CrudAction.Create) { title += "Save"; }
                if (crudAction == CrudAction.Edit) { title += "Edit"; }
                if (crudAction == CrudAction.Delete) { title += "Delete"; }


                // The container div opens here, followed by an embedded style block that defines
                // the classes used by the markup appended afterwards.
                string HtmlBody = "<div class=\"container\">";
                HtmlBody += @"
                      <style>
                            :root {
  --black: #050315;
  --grey-300: #64748B;
  --grey-100: #e2e8f0;
  --grey-50: #f5f5f5;
  --darkBlue-600: #1D4ED8;
  --greyDark-800: #000;
  --lightBlue-50: #EFF6FF;
}

.container {
  display: flex;
  justify-content: center;
  align-items: start;
  min-height: 100vh;
  background-color: var(--grey-50);
}

.invoice {
  background-color: #fff;
  border: 1px solid var(--grey-300);
  border-radius: 8px;
  width: 103%;
  max-width: 660px;
  box-shadow: 2px 17px 53px -18px rgba(153, 153, 153, 0.82);
}

.detail {
  padding: 3.5rem;
}

.logo {
  display: block;
  width: 48px;
  height: 48px;
}
.content-header {
  display: flex;
  justify-content: space-between;
  align-items: start;
}

.heading {
  color: #000;
  font-size: 1.8rem;
  font-weight: 700;
}

.paragraph {
  font-size: 0.8rem;
  color: var(--grey-500);
  font-weight: 500;
  margin: 0.2rem 0;
  letter-spacing: 0.00375rem;
  color: var(--black);
}


/* Invoice */
.invoice-container {
  background-color: var(--grey-10);
  margin: 1.5rem 0;
  padding: 1.5rem 0.8rem;
}

.item-invoice {
  display: flex;
  justify-content: space-between;
}

.item-invoice:not(:last-child) {
  margin-bottom: 0.8rem;
}

.bold {
  color: var(--black);
  font-weight: 700;
}

.highlighted {
  color: #fff;
  font-weight: 700;
  background: linear-gradient(128.41deg, #6400AA 0%, #FF7A00 84.51%);
  padding: 0.5rem;
  border-radius: 2px;
}

/* Payment */
.payment-terms {
  display: flex;
  flex-wrap: wrap;
  row-gap: 1.3rem;
  align-items: center;
}

.text-right {
  text-align: right;
}

.text-left {
  text-align: left;
}

.upper {
  text-transform: uppercase;
}

/* Overview */
.overview {
  display: grid;
  grid-template-columns: repeat(2, 1fr);
  background-color: var(--lightBlue-50);
  border-radius: 6px 6px 0 0;
  padding: 1.5rem 3.5rem;
}

@media screen and (max-width: 768px) {
  html {
    font-size: 90%;
    padding: 0 0.7rem;
  }

  .detail {
    padding: 2.5rem 1.2rem;
  }

  .content-header {
    display: flex;
    flex-direction: column-reverse;
    row-gap: 2rem;
    align-items: start;
  }

  .overview {
    display: grid;
    grid-template-columns: 1fr;
    gap: 1rem;
    padding: 1.5rem 1.2rem;
  }
}

/* Table */
table {
  width: 100%;
}

.table-head td {
  color: var(--grey-500);
  font-size: 0.85rem;
  font-weight: 600;
  letter-spacing: 0.25px;
}

.table-head td:nth-child(2),
.table-head td:nth-child(3) {
  padding-left: 2rem;
}

table tr {
  border-bottom: 1px solid var(--grey-100);
}

tbody.items-table tr {
  transition: background-color 300ms ease-out;
}

tbody.items-table tr:hover {
  background-color: var(--grey-50);
  color: var(--black);
}

.table-row td {
  color: var(--black);
  padding: 1.3rem 0;
  letter-spacing: 0.00375em;
  font-weight: 500;
  opacity: 0.8;
}

.table-row td,
.total td {
  font-size: 0.9rem;
}

.invoice-note {
  display: flex;
  align-items: center;
  gap: 0.3rem;
}

.circle {
  background-color: var(--darkBlue-600);
  width: 0.6rem;
  height: 0.6rem;
  border-radius: 100%;
}

.normal {
  font-weight: 400;
}

.normal td {
  text-align: right;
}

.font-size {
  font-size: 1rem;
  color: black;
}

.font-size-lg {
  font-size: 1.2rem;
}

.font-color {
  color: var(--black);
}

.margin1 {
  margin-top: -1.5rem;
}

.twoE {
  display: flex;
}

.download-btn {
  margin-top: 3.5rem;
  display: flex;
  align-items: center;
  justify-content: center;
  width: 100%;
  background-color: var(--darkBlue-600);
  border-radius: 50px;
  color: #fff;
  padding: 0.8rem 1.3rem;
  border: none;
  outline: none;
  cursor: pointer;
  font-size: 0.85rem;
  font-weight: 600;
}

.download-btn i {
  font-size: 1rem;
  width: 1rem;
}
                                .download-btn:hover {
                  background-color: #002bf0;
                }

                .arrow-down {
                  -webkit-animation: move 0.6s infinite;
                  animation: move 1.2s infinite;
                }

                @-webkit-keyframes move {
                  100%,
                  0% {
                    transform: translateY(0);
                  }

                  50% {
                    transform: translateY(5px);
                  }
                }

                @keyframes move {
                  100%,
                  0% {
                    transform: translateY(0);
                  }

                  50% {
                    transform: translateY(5px);
                  }
                }
</style>";
                // In this interpolated verbatim string, doubled quotes produce literal quotes, and
                // a dollar sign directly before a brace is printed as a currency mark ahead of the
                // interpolated amount. The product name comes from a GetEntityValue lookup on the
                // row's ProductFK, followed by a literal g. Only the post argument is
                // HTML-encoded; the row values and dates are inserted using their default
                // ToString.
                HtmlBody += $@"<div class=""detail"">
                            <div class=""content-header"">
                                <div>
                                    <img
                                        class=""logo""
                                        src=""https://img.freepik.com/free-vector/navigation-menu-icons-collection_23-2147503103.jpg?w=740&t=st=1715599738~exp=1715600338~hmac=ecafbffaa664d2cf1e55af5185e2b3f4662ded1a71349d805d7159700e87409f""
                                        alt=""logo"" />
                                </div>
                                <div>
                                    <h1 class=""heading"">Invoice</h1>
                                    <p class=""paragraph"">
                                        Ref: <strong> {employee.EntryID}</strong>
                                    </p>
                                    <p class=""paragraph"">
                                        DATE: <strong> {it1.DateStarted}</strong>
                                    </p>
                                </div>
                            </div>

                            <div class=""invoice-container"">
                                <div class=""item-invoice"">
                                    <p class=""paragraph"">Purchase Order Date</p>
                                    <span class=""paragraph bold"">{it2.Rows[0]["SysCreated"]}</span>
                                </div>
                                <div class=""item-invoice"">
                                    <p class=""paragraph"">Sales Representative</p>
                                    <span class=""paragraph bold"">{WebUtility.HtmlEncode(post)}</span>
                                </div>
                                <div class=""item-invoice"">
                                    <p class=""paragraph"">Invoice Amount</p>
                                    <span class=""highlighted"">${invoiceAmount}</span>
                                </div>
                            </div>

                            <table class=""table"">
                                <thead>
                                    <tr class=""table-head"">
                                        <td>COST OF GOODS</td>
                                        <td>QTY</td>
                                        <td>RATE</td>
                                        <td>AMOUNT</td>
                                    </tr>
                                </thead>
                                <tbody class=""items-table"">
                                    <tr class=""table-row"">
                                        <td>{GetEntityValue<Product>("Name","EntryID",it2.Rows[0]["ProductFK"]?.ToString())}g</td>
                                        <td>{it2.Rows[0]["Quantity"]}</td>
                                        <td>$ {it2.Rows[0]["UnitPrice"]}</td>
                                        <td class=""bold"">${invoiceAmount}</td>
                                    </tr>
                                </tbody>
                            </table>

                            <div class=""margin1"">

                                <table class=""normal"">
                                  
                                    <tr class=""table-row"">
                                        <td class=""font-size-lg""></td>
                                        <td class=""font-size-lg"" style=""text-align: left; padding-left: 19.5rem"">
                                            INVOICE TOTAL
                                        </td>
                                        <td class=""font-size-lg"" style=""text-align: right;"">
                                            ${invoiceAmount}
                                        </td>
                                    </tr>
                                </table>
                            </div>
                            </div>
                                <hr style> 
                                <center>     <a href=""https://feedback.example/form"" ><h2 style=""color: ""#0b5394""; font-size:28px"">PLEASE FILL FEEDBACK FORM !</h2></a></center>
                       <div class=""arrow-down""></div> ";


                // Unlike the other mails in this file, no sender address is passed, so SendMail
                // receives an empty from argument; the subject uses the client name as returned,
                // not upper-cased.
                await SendMail(EmailAddress, "", "", "", HtmlBody, esc_name + "-Invoice Settlement Notification Notification(" + title + ")");

            }


            // The phone number checked here is the final one from the override chain, so it may be
            // the customer's or the sales rep's rather than the configured one.
            if (SmsPhoneNumber != "")
            {
                // send SMS
                await SendSMS(SmsPhoneNumber, "Doc Management: " + esc_name + " Invoice Settlement Notification Notification available");

            }
        }
    }
}
