/*
 * Builds and sends change notifications for bill items, billed customers and billed-customer items
 * after a create, edit or delete. Each method first gets the client name and asks
 * Utils.GetEmailSmsAddress for the recipients registered against the record's table name and
 * EntryID. It then builds an HTML email body field by field and sends it only when the email list
 * is non-empty. It sends a short SMS only when the phone list is non-empty. The sender passed to
 * SendMail is the current user's email from CommonBusinessLogic.GetUserEmail, and the
 * billed-customer method also reads HttpContext.Current to turn stored attachment files into
 * absolute links.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region BillItem

        /// <summary>
        /// Sends the BillItem notification. The action chooses which audit line appears, and an
        /// action other than Create, Edit or Delete adds none. Optional fields are appended only
        /// when non-null, so the mail lists just the values that are set.
        /// </summary>
        public static async Task EJOB(BillItem item, Utils.CrudAction action) {
            string ClientName = Utils.GetClientName();
            var toEmails = "";
            // Both lists start empty and are passed to GetEmailSmsAddress, whose returned pair
            // replaces them. An empty string afterwards means there is no recipient of that kind,
            // and that channel is skipped below.
            var toPhones = "";

            (toEmails, toPhones) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmails, toPhones);

            if (toEmails != "") {
                string body = @"<strong>Bill Item</strong><br/><br/>";
                // EntryID is written as is, while text fields go through HtmlEncode so that
                // characters such as < or & in names show as text rather than as markup.
                body += @"ID: " + item.EntryID + "<br/>";

                if (action == Utils.CrudAction.Create) body += @"Created By: " + HttpUtility.HtmlEncode(item.CreatedBy) + "<br/>";
                if (action == Utils.CrudAction.Edit)   body += @"Updated By: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";
                if (action == Utils.CrudAction.Delete) body += @"Deleted By: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";

                body += @"Name: " + HttpUtility.HtmlEncode(item.BillItemName) + "<br/>";
                // "N3" gives three decimals with the current culture's grouping. For example,
                // 0.015 becomes "0.015", and 1234.5 becomes "1,234.500" under an en-US culture.
                // The same format is used for the day counts and keys below.
                if (item.EarlyPaymentDiscountRate != null) body += @"EarlyPaymentDiscountRate: " + item.EarlyPaymentDiscountRate.Value.ToString("N3") + "<br/>";
                if (item.LatePaymentInterestRate != null) body += @"LatePaymentInterestRate: " + item.LatePaymentInterestRate.Value.ToString("N3") + "<br/>";

                if (item.EarlyPaymentDaysForDiscount != null) body += @"EarlyPaymentDaysForDiscount: " + item.EarlyPaymentDaysForDiscount.Value.ToString("N3") + "<br/>";
                if (item.LatePaymentDaysForInterest != null) body += @"LatePaymentDaysForInterest: " + item.LatePaymentDaysForInterest.Value.ToString("N3") + "<br/>";
                if (item.DueDays != null) body += @"DueDays: " + item.DueDays.Value.ToString("N3") + "<br/>";

                // Boolean flags are printed on every mail through bool.ToString, as "True" or
                // "False".
                body += @"IsRecurring: " + item.IsRecurring + "<br/>";
                if (item.RevenueFK != null) body += @"RevenueFK: " + item.RevenueFK.Value.ToString("N3") + "<br/>";
                if (item.PostingChartFK != null) body += @"PostingChartFK: " + item.PostingChartFK.Value.ToString("N3") + "<br/>";
                if (item.PostingChartDiscountFK != null) body += @"PostingChartDiscountFK: " + item.PostingChartDiscountFK.Value.ToString("N3") + "<br/>";
                if (item.PostingChartPenaltyFK != null) body += @"PostingChartPenaltyFK: " + item.PostingChartPenaltyFK.Value.ToString("N3") + "<br/>";

                if (item.SysRef != null) body += @"SysRef: " + HttpUtility.HtmlEncode(item.SysRef) + "<br/>";

                if (item.DepartmentFK != null) body += @"DepartmentFK: " + item.DepartmentFK.Value.ToString("N3") + "<br/>";

                body += @"IsDeduction: " + item.IsDeduction + "<br/>";
                if (item.BelongsTo != null) body += @"BelongsTo: " + item.BelongsTo.Value.ToString("N3") + "<br/>";
                if (item.ParentFK != null) body += @"ParentFK: " + item.ParentFK.Value.ToString("N3") + "<br/>";
                if (item.ParentDiscountRate != null) body += @"ParentDiscountRate: " + item.ParentDiscountRate.Value.ToString("N3") + "<br/>";
                if (item.MinDiscountAmount != null) body += @"MinDiscountAmount: " + item.MinDiscountAmount.Value.ToString("N3") + "<br/>";
                if (item.MinDiscountQuantity != null) body += @"MinDiscountQuantity: " + item.MinDiscountQuantity.Value.ToString("N3") + "<br/>";

                if (item.SysController != null) body += @"SysController: " + HttpUtility.HtmlEncode(item.SysController) + "<br/>";


                // Frequency and currency print as "key-name", so FrequencyFK 3 with name Monthly
                // gives "Frequency: 3-Monthly". When the key is set, the FrequencyFrequencyFK or
                // CurrencyCurrencyFK navigation must be loaded, or reading its name throws
                // NullReferenceException.
                if (item.FrequencyFK != null) body += @"Frequency: " + item.FrequencyFK.ToString() + "-" + HttpUtility.HtmlEncode(item.FrequencyFrequencyFK.FrequencyName) + "<br/>";
                if (item.FixedAmount != null) body += @"FixedAmount: " + item.FixedAmount.Value.ToString("N3") + "<br/>";
                if (item.RateTable != null) body += @"RateTable: " + item.RateTable.Value.ToString("N3") + "<br/>";
                if (item.CurrencyFK != null) body += @"CurrencyFK: " + item.CurrencyFK.ToString() + "-" + HttpUtility.HtmlEncode(item.CurrencyCurrencyFK.CurrencyName) + "<br/>";

                string To = toEmails;
                // The current user's email is the second SendMail argument, and the subject is the
                // upper-cased client name followed by " ERP - BillItem".
                var LastUpdatedBy = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, LastUpdatedBy, "", "", body, ClientName.ToUpper() + " ERP - BillItem", true, "");
            }

            if (toPhones != "") {
                // The SMS text is fixed apart from the client name and carries no record details.
                await Utils.SendSMS(toPhones, $"{ClientName} DOTNET ERP - BillItem sms", "", "", "", "");
            }


        }

        #endregion
    
        #region BilledCustomer

        /// <summary>
        /// Sends the BilledCustomer notification, adding links to stored attachment files when any
        /// exist.
        /// </summary>
        public static async Task QJOB(BilledCustomer item, Utils.CrudAction action, string customerId, bool Test = false)
        {

            string ClientName     = Utils.GetClientName();
            var toEmails = "";
            var toPhones = "";

            (toEmails, toPhones) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmails, toPhones);

            if (toEmails != "")
            {
                string body = @"<strong>Billed Customer</strong><br/><br/>";
                body += @"ID: " + item.EntryID + "<br/>";

                if (action == Utils.CrudAction.Create) body += @"Created By: " + HttpUtility.HtmlEncode(item.CreatedBy) + "<br/>";
                if (action == Utils.CrudAction.Edit)   body += @"Updated By: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";
                if (action == Utils.CrudAction.Delete) body += @"Deleted By: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";

                // The customer name comes from the corporate or the noncorporate link.
                // CustomerCustomerFK must be loaded, because it is read without a null check. If
                // both keys are set, two Customer lines appear.
                if (item.CustomerCustomerFK.CorporateFK != null) body += $@"Customer: {HttpUtility.HtmlEncode(item.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName)}<br/>";
                if (item.CustomerCustomerFK.NoncorporateFK != null) body += $@"Customer: {HttpUtility.HtmlEncode(item.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName)}<br/>";

                if (item.BilledCustomerClassFK != null) body += $@"Class: {item.BilledCustomerClassFK.Value.ToString("N3")}<br/>";
                body += $"Groups: {HttpUtility.HtmlEncode(item.BillGroupFK)}<br/>";
                // The start date is always printed as yyyy-MM-dd, e.g. "2024-03-05". When
                // DateStarted is null, the ?. leaves the value empty.
                body += $"Date Started: {item.DateStarted?.ToString("yyyy-MM-dd")}<br/>";

                if (item.DateStopped != null) body += $"Date Stopped: {item.DateStopped.Value.ToString("yyyy-MM-dd")}<br/>";

                if (item.Notes != null) body += $"Notes: {HttpUtility.HtmlEncode(item.Notes)}<br/>";

                if (item.SysRef != null) body += $"SysRef: {HttpUtility.HtmlEncode(item.SysRef)}<br/>";
                if (item.CustomerId != null) body += $"CustomerID: {HttpUtility.HtmlEncode(item.CustomerId)}<br/>";

                // Links are emitted only when three things hold: at least one attachment record
                // exists, the folder ~/Attachments/{client}/{EntryID} exists on the server, and
                // each record's file is present in it.
                var attachments = await item.BilledCustomerAttachmentBilledCustomerFKs("BilledCustomerAttachment");
                if (attachments.Any())
                {
                    string folder = HttpContext.Current.Server.MapPath("~/Attachments/" + ClientName + "/" + item.EntryID);
                    if (Directory.Exists(folder))
                    {
                        body += @"Attachments: <br/>";
                        string rootPath = HttpContext.Current.Server.MapPath("~/");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string folderUrl = folder.Replace(rootPath, baseUrl).Replace("\\", "/");
                        foreach (var attachment in await item.BilledCustomerAttachmentBilledCustomerFKs("BilledCustomerAttachment"))
                        {
                            // Null records and records whose file is missing from the folder are
                            // skipped silently.
                            if (attachment != null && File.Exists(Path.Combine(folder, attachment.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then replaced by
                                // "%20", so "my file.pdf" becomes "my%20file.pdf". The href is
                                // attribute-encoded and the visible text is HTML-encoded.
                                string url = folderUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                body += "<a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">" + HttpUtility.HtmlEncode(url) + "</a><br/>";
                            }
                        }
                    }
                }

                string To = toEmails;
                var LastUpdatedBy    = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, LastUpdatedBy, "", "", body, ClientName.ToUpper() + " ERP - BilledCustomer", true, "");

            }
            if (toPhones != "")
            {
                // The SMS text is fixed apart from the client name.
                await Utils.SendSMS(toPhones, $"{ClientName} DOTNET ERP - New Bill Created sms", "", "", "", "");
            }

        }

        #endregion

        #region BilledCustomerItem


        /// <summary>
        /// Sends the BilledCustomerItem notification. The body is a titled, labelled block wrapped
        /// in a div, and it reaches the customer through the BilledCustomer navigation.
        /// </summary>
        public static async Task UJOB(BilledCustomerItem item,  Utils.CrudAction action, string customerId = "", bool Test = false)
        {

            string ClientName     = Utils.GetClientName();
            var toEmails = "";
            var toPhones = "";

            (toEmails, toPhones) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmails, toPhones);

            if (toEmails != "") {
                string CustomerName = "";
                // The noncorporate check runs second, so its name wins when both keys are set. If
                // neither is set, CustomerName stays empty. Both navigation chains must be loaded.
                if (item.BilledCustomerBilledCustomerFK.CustomerCustomerFK.CorporateFK != null) CustomerName = item.BilledCustomerBilledCustomerFK.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName;
                if (item.BilledCustomerBilledCustomerFK.CustomerCustomerFK.NoncorporateFK != null) CustomerName = item.BilledCustomerBilledCustomerFK.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName;

                // An action other than Create, Edit or Delete leaves the title empty, which
                // produces an empty bold heading.
                var title = "";
                if (action == Utils.CrudAction.Create) title = $"New Bill Item for customer {CustomerName} was Created";
                if (action == Utils.CrudAction.Edit)   title = $"Bill Item for customer {CustomerName} was Updated";
                if (action == Utils.CrudAction.Delete) title = $"Bill Item for customer {CustomerName} was Deleted";

                string body = @"<strong>" + HttpUtility.HtmlEncode(title) + "</strong><br/><br/><div>";
                body += @"<span><strong>ID</strong>: " + item.EntryID + "</span><br/>";

                if (action == Utils.CrudAction.Create) body += @"<span><strong>Created By</strong>: " + HttpUtility.HtmlEncode(item.CreatedBy) + "</span><br/>";
                if (action == Utils.CrudAction.Edit) body += @"<span><strong>Updated By</strong>: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "</span><br/>";
                if (action == Utils.CrudAction.Delete) body += @"<span><strong>Deleted By</strong>: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "</span><br/>";

                // This line prints the customerId argument, which is an empty string by default.
                // The CustomerName resolved above appears only in the title.
                body += @"<span><strong>CustomerName</strong>: " + HttpUtility.HtmlEncode(customerId) + "</span><br/>";
                // Prints the BillItemFK key, then the linked item's own ID and name.
                // BillItemBillItemFK must be loaded, since it is read without a null check.
                body += @"<span><strong>BillItem</strong>: " + item.BillItemFK + ", ID: " + item.BillItemBillItemFK.EntryID + " " + HttpUtility.HtmlEncode(item.BillItemBillItemFK.BillItemName) + "</span><br/>";

                // When a department is set it appears on two lines: first the bare key, then
                // key-name from DepartmentDepartmentFK, which must be loaded.
                if (item.DepartmentFK != null) body += $@"<span><strong>DepartmentFK</strong>: {item.DepartmentFK}</span><br/>";
                if (item.DepartmentFK != null) body += $@"<span><strong>Department</strong>: {item.DepartmentFK}-{HttpUtility.HtmlEncode(item.DepartmentDepartmentFK.DepartmentName)}</span><br/>";
                if (item.ParentDiscountRate != null) body += $@"<span><strong>ParentDiscountRate</strong>: {item.ParentDiscountRate.Value.ToString("N3")}</span><br/>";
                if (item.RateHeaderFK != null) body += $@"<span><strong>RateHeaderFK</strong>: {item.RateHeaderFK}</span><br/>";
                if (item.FixedAmount != null) body += $@"<span><strong>FixedAmount</strong>: {item.FixedAmount.Value.ToString("N3")}</span><br/>";
                if (item.CarryForwardAsPositive != null) body += $@"<span><strong>CarryForwardAsPositive</strong>: {item.CarryForwardAsPositive}</span><br/>";
                if (item.Reference != null) body += $@"<span><strong>Reference</strong>: {HttpUtility.HtmlEncode(item.Reference)}</span><br/>";
                if (item.MinDiscountQuantity != null) body += $@"<span><strong>MinDiscountQuantity</strong>: {item.MinDiscountQuantity.Value.ToString("N3")}</span><br/>";
                if (item.CurrencyFK != null) body += $@"<span><strong>Currency</strong>: {item.CurrencyFK}-{HttpUtility.HtmlEncode(item.CurrencyCurrencyFK.CurrencyName)}</span><br/>";

                body += "</div><br/>";

                string To = toEmails;
                var LastUpdatedBy    = await CommonBusinessLogic.GetUserEmail();
                // The subject reuses the " ERP - BilledCustomer" suffix of the billed-customer
                // mail.
                await Utils.SendMail(To, LastUpdatedBy, "", "", body, ClientName.ToUpper() + " ERP - BilledCustomer", true, "");

            }

            if (toPhones != "")
            {
                // The action name comes from the enum's ToString. For example, an edit of record
                // 42 gives "Bill Item change (Edit) for the tracked table: {table}, ID: 42."
                var phonesStr = $"Bill Item change ({action}) for the tracked table: {item._TableName}, ID: {item.EntryID}.";

                await Utils.SendSMS(toPhones, $"{ClientName} DOTNET ERP - {phonesStr}", "", "", "", "");
            }

        }

        #endregion
    }
}
