/*
 * Validates and notifies on invoice items, and gates approval of an invoice-processing step. PD
 * validates the item's customer before a create or update. OD builds an HTML summary of the item,
 * with download links for attachment files on disk, and sends it by email and/or SMS to recipients
 * looked up for the record. PDPB runs a fixed sequence of checks on the invoice behind a
 * processing entry and throws on the first one that fails. The methods share no state; each reads
 * what it needs from its model and from `MyCode.Utils` and `CommonBusinessLogic`.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Validate records using Database POST action.
		/// To be used with any Create or Update or Delete action.
        /// </summary>
        /// <param name="invoiceItem">Model that is being addressed.</param>
        /// <param name="d">Action being undertaken.</param>
        public async Task PD(InvoiceItem invoiceItem, MyCode.Utils.CrudAction d)
        {
            // Deletes skip validation entirely, so a delete succeeds even when the customer would
            // fail validation.
            if (d == MyCode.Utils.CrudAction.Delete)
            {
                return;
            }

            // Only items that have a `BelongsTo` value get the customer check; the check itself is
            // given `NoncorporateBelongsTo`.
            if (invoiceItem.BelongsTo != null)
            {
                await CommonBusinessLogic.ValidateCustomer(invoiceItem.NoncorporateBelongsTo);
            }
        }

        /// <summary>
        /// Perform actions using Database POST action.
		/// To be used with any Create or Update or Delete action.
        /// </summary>
        /// <param name="invoiceItem">Model that is being addressed.</param>
        /// <param name="d">Action being undertaken.</param>
        public async Task OD(InvoiceItem invoiceItem, MyCode.Utils.CrudAction d, string screenName, bool sendSms=false)
        {
            // The client name is used twice: as a segment of the attachment folder path and,
            // upper-cased, in the mail subject.
            var clientName = MyCode.Utils.GetClientName();
            var folderNameHost = "";
            var mobileNumbers = "";
            (folderNameHost, mobileNumbers) = await MyCode.Utils.GetEmailSmsAddress(invoiceItem._TableName, invoiceItem.EntryID, folderNameHost, mobileNumbers);

            // An empty address string from the lookup means no email is sent; the SMS branch below
            // is decided on its own.
            if (folderNameHost != "")
            {

                var encodedScreenName = HttpUtility.HtmlEncode(screenName);
                // Any action other than Create or Edit is worded as a deletion. For example,
                // Create with screenName "Invoice Item" and EntryID 42 starts the body with "New
                // Invoice Item Created", then three line breaks, then "InvoiceItemFK: 42". Text
                // values are HTML-encoded because the body is sent as HTML.
                var body = (d == MyCode.Utils.CrudAction.Create ? $"New {encodedScreenName} Created" : d == MyCode.Utils.CrudAction.Edit ? $"{encodedScreenName} Updated" : $"{encodedScreenName} Deleted") + $"<br><br><br>InvoiceItemFK: {HttpUtility.HtmlEncode(invoiceItem.EntryID)}";
                if (d == MyCode.Utils.CrudAction.Create) body += $"<br>CreatedBy: {HttpUtility.HtmlEncode(invoiceItem.CreatedBy)}";
                if (d == MyCode.Utils.CrudAction.Edit) body += $"<br>UpdatedBy: {HttpUtility.HtmlEncode(invoiceItem.UpdatedBy)}";
                if (d == MyCode.Utils.CrudAction.Delete) body += $"<br>UpdatedBy: {HttpUtility.HtmlEncode(invoiceItem.UpdatedBy)}";


                    // The name and `IsDeduction` are always listed; nullable fields appear only
                    // when set. The "n0" format adds group separators and no decimals, so 12345
                    // becomes "12,345" under a culture that groups with commas.
                    body += $"<br>InvoiceItemName: {HttpUtility.HtmlEncode(invoiceItem.InvoiceItemName)}";
                    if (invoiceItem.DetailSpecification != null) body += $"<br>DetailSpecification: {HttpUtility.HtmlEncode(invoiceItem.DetailSpecification)}";
                    if (invoiceItem.RevenueFK != null) body += $"<br>RevenueFK: {invoiceItem.RevenueFK.Value.ToString("n0")}";
                    if (invoiceItem.ReOrderQuantity != null) body += $"<br>ReOrderQuantity: {invoiceItem.ReOrderQuantity.Value.ToString("n0")}";
                    if (invoiceItem.UnitsOfMeasureFK != null) body += $"<br>UnitsOfMeasureFK: {invoiceItem.UnitsOfMeasureFK.Value.ToString("n0")}";
                    if (invoiceItem.InvoiceItemCategoryFK != null) body += $"<br>InvoiceItemCategoryFK: {invoiceItem.InvoiceItemCategoryFK.Value.ToString("n0")}";
                    if (invoiceItem.SysRef != null) body += $"<br>SysRef: {HttpUtility.HtmlEncode(invoiceItem.SysRef)}";
                    body += $"<br>IsDeduction: {invoiceItem.IsDeduction}";
                    if (invoiceItem.PostingChartFK != null) body += $"<br>PostingChartFK: {invoiceItem.PostingChartFK.Value.ToString("n0")}";
                    if (invoiceItem.ParentFK != null) body += $"<br>ParentFK: {invoiceItem.ParentFK.Value.ToString("n0")}";
                    if (invoiceItem.DueDays != null) body += $"<br>DueDays: {invoiceItem.DueDays.Value.ToString("n0")}";
                    if (invoiceItem.DepartmentFK != null) body += $"<br>DepartmentFK: {invoiceItem.DepartmentFK.Value.ToString("n0")}";
                    if (invoiceItem.BelongsTo != null) body += $"<br>BelongsTo: {invoiceItem.BelongsTo.Value.ToString("n0")}";

                    if (invoiceItem.ParentDiscountRate != null) body += $"<br>MinOutstanding: {invoiceItem.ParentDiscountRate.Value.ToString("n0")}";
                    if (invoiceItem.MinDiscountAmount != null) body += $"<br>MinDiscountAmount: {invoiceItem.MinDiscountAmount.Value.ToString("n0")}";
                    if (invoiceItem.MinDiscountQuantity != null) body += $"<br>MinDiscountQuantity: {invoiceItem.MinDiscountQuantity.Value.ToString("n0")}";




                    // The attachment records are used only to decide whether to look on disk; the
                    // list is fetched again for the loop below.
                    var files = await invoiceItem.InvoiceItemAttachmentInvoiceItemFKs("");
                if (files.Any())
                {
                    files = null;

                    // The files are expected under a folder made of the table name, the client
                    // name and the entry id, relative to the site root.
                    var attachmentFilesSent = $"{invoiceItem._TableName}/{clientName}/{invoiceItem.EntryID}";

                    var fileLoc = HttpContext.Current.Server.MapPath($"/{attachmentFilesSent}");

                    // If the folder is missing, no "Attachments" heading is added even though
                    // attachment records exist.
                    if (Directory.Exists(fileLoc))
                    {
                        body += "<br><br>Attachments:<br>";

                        var rootPath = HttpContext.Current.Server.MapPath("~/");
                        var prefixURL = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var fileLocationEmail = fileLoc.Replace(rootPath, prefixURL).Replace("\\", "/");

                        foreach (var file in await invoiceItem.InvoiceItemAttachmentInvoiceItemFKs(""))
                        {
                            if (file == null) continue;
                            // Records whose file is not present in the folder are left out of the
                            // email.
                            if (!File.Exists(Path.Combine(fileLoc, file.Filename))) continue;
                            // `UrlEncode` writes spaces as '+', which is replaced with "%20" so
                            // the link works in a path. For example, "my file.pdf" becomes
                            // "my%20file.pdf".
                            var fileFullPath = fileLocationEmail + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            body += @"<a href=""" + fileFullPath + @""" download>" + fileFullPath + @"</a><br>";
                        }
                    }
                    fileLoc = null;
                }

                var myEmail = folderNameHost;
                var myUserEmail = await CommonBusinessLogic.GetUserEmail();
                // Sends the HTML body to the looked-up address together with the current user's
                // email. The subject names the client in upper case.
                await MyCode.Utils.SendMail(myEmail,myUserEmail, "", "", body, $"InvoiceItem, Folder: {clientName.ToUpper()}, Action", true);
                myEmail = null;
                myUserEmail = null;
                body = null;
            }
            if (mobileNumbers != "")
            {
                // The SMS text is the same whatever the action and whether or not attachments
                // exist.
                await MyCode.Utils.SendSMS(mobileNumbers,$"New invoice item created from {clientName}, Attachments: ");
            }
        }



        /// <summary>
        /// Perform actions using Database PUT action.
		/// To be used when IsApproved == true.
        /// </summary>
        /// <param name="invoiceProcessing">Model that is being addressed.</param>
        /// <param name="d">Action being undertaken.</param>
        public async Task PDPB(InvoiceProcessing invoiceProcessing, MyCode.Utils.CrudAction d)
        {
            // Each check below throws on failure, so the caller sees only the first rule broken,
            // in this order.
            var invoice = invoiceProcessing.InvoiceInvoiceFK;

            // Segregation of duties: the person actioning the step cannot be the invoice's
            // creator, its last updater or its linked employee.
            if (invoice.CreatedBy == invoiceProcessing.ActionBy || invoice.UpdatedBy == invoiceProcessing.ActionBy || (invoice.ToFromEmployeeFK != null && invoiceProcessing.ActionBy == invoice.ToFromEmployeeFK.Value))
            {
                throw new Exception("You cannot action your own approvals.");
            }






            // The invoice must have at least one detail row before the totals are compared.
            var invoiceDetails = await invoice.InvoiceDetailsInvoiceFKs("InvoiceDetails");
            if (invoiceDetails.Count == 0)
            {
                invoiceDetails = null;
                throw new Exception("Invoice cannot have zero details.");
            }





            var invoiceDetails1 = await invoice.InvoiceDetailsInvoiceFKs("InvoiceDetails");
            // Compares totals net of VAT, with null VAT or tax counted as 0. For example, lines of
            // 100 (VAT 15) and 50 (VAT 0) net to 135, which matches a gross of 150 with tax 15.
            if (invoiceDetails1.Sum(x => x.LineTotal - x.VatIncludedAmount.GetValueOrDefault()) != invoice.GrossInvoiceAmount - invoice.TaxIncluded.GetValueOrDefault())
            {
                throw new Exception("Invoice Item Rows don\"t sum up to Invoice Gross");
            }




            var invoiceDetails2 = await invoice.InvoiceDetailsInvoiceFKs("");
            // Every line must be strictly positive; a single zero or negative line rejects the
            // invoice.
            if (invoiceDetails2.Any(x => x.LineTotal <= 0))
            {
                throw new Exception("Invoice Item Rows cannot include zero or negative amounts");
            }




            // Looks for a different invoice with the same invoice number and the same invoice
            // type. The same number under another type is allowed.
            var DS = await MyCode.Utils.GetDTAsync($"SELECT InvoiceFK FROM dbo.Invoice WHERE Invoice.InvoiceFK <> {invoiceProcessing.InvoiceFK} AND Invoice.InvoiceNumber = (SELECT InvoiceNumber FROM dbo.Invoice WHERE (Invoice.InvoiceFK = {invoiceProcessing.InvoiceFK})) AND InvoiceTypeFK = {invoice.InvoiceTypeFK}");
            // A null table means the query failed, which is reported separately from finding a
            // duplicate.
            if(DS == null)
            {
                throw new Exception("Database did not get Invoices");
            }

            if (DS != null && DS.Rows.Count !=0)
            {
                // Only the first duplicate's key is reported, even when several match.
                throw new Exception("Invoice " + invoiceProcessing.InvoiceFK.ToString() +" Duplicate Found, FK " + DS.Rows[0][0]);
            }




            var employeeProfile = await CommonBusinessLogic.GetProfileForEmployee();







            var action = invoiceProcessing.InvoiceProcessingActionInvoiceProcessingActionFK;
            var department = action.DepartmentActionBy;
            // Departments are matched by name, not by key.
            if (employeeProfile.Department.DepartmentName != department.DepartmentName)
            {
                throw new Exception("Users can action batches in their own department only");
            }

            // The acting department must have both the head and the deputy email addresses set.
            if (department.EmailHod== null || department.EmailDhod == null)
            {
                throw new Exception("");
            }






            var sortOrder = invoiceProcessing.InvoiceProcessingActionInvoiceProcessingActionFK.SortOrder;
            // Every action ordered after the current one must already have a processing record for
            // this invoice. The record is looked up by that action's SortOrder value. For example,
            // if the current SortOrder is 2 and actions 3 and 4 exist, records with
            // ProcessingActionFK 3 and 4 are required.
            var nextInvoiceProcessingActions = await DTO.InvoiceProcessingAction("SELECT * FROM tbInvoiceProcessingAction WHERE SortOrder > " + sortOrder);
            foreach (var nextInvoiceProcessingAction in nextInvoiceProcessingActions)
            {
                var invoiceProcessings = await DTO.InvoiceProcessing("WHERE InvoiceFK = " + invoiceProcessing.InvoiceFK + " AND ProcessingActionFK = " + nextInvoiceProcessingAction.SortOrder);
                if (invoiceProcessings.Count == 0)
                {
                    invoiceProcessings = null;
                    throw new Exception("You must process the batch at " + nextInvoiceProcessingAction.ProcessingActionProcessingActionFK.ProcessingActionName);
                }
            }




            // The customer is checked only when the invoice has one; the extra true argument is
            // passed only here and not in PD.
            if (invoiceProcessing.InvoiceInvoiceFK.ToFromCustomerFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(invoiceProcessing.InvoiceInvoiceFK.CustomerToFromCustomerFK, true);
            }
            




            // An open exception on the invoice (DateResolved is null) blocks completion.
            var invoiceProcessingExceptions = await invoiceProcessing.InvoiceInvoiceFK.InvoiceProcessingExceptionInvoiceFKs("DateResolved IS NULL");
            if (invoiceProcessingExceptions.Any())
            {
                invoiceProcessingExceptions = null;
                throw new Exception($"Resolve All open Invoice Exceptions before action is complete.");
            }


        }
    }
}
