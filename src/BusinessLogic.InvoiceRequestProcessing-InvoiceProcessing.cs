/*
 * Sends notifications when invoice requests and invoice processing steps are created, edited or
 * deleted. Each method first asks GetEmailSmsAddress for the recipients tied to the record's table
 * and entry ID. It then builds an HTML body from the model's fields and from SQL or DTO lookups,
 * mails it with Utils.SendMail, and sends a short SMS when a number came back. The methods share
 * no state; they only call the static Utils and CommonBusinessLogic helpers. An empty address or
 * number is the only signal to skip that channel, and updateQuoteDocPB also mails the invoice's
 * customer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region  Actions


        /// <summary>
        /// Notifies about one processing step of an invoice request: the step's fields, a summary
        /// of the parent request and a mail link make up the email, and a fixed message goes out by
        /// SMS.
        /// </summary>
        public async Task updateRequestAction(InvoiceRequestProcessing model, CrudAction DMLAction, string DoneBy, bool FreezeErpServices = false)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string sendEmailTo = "";
            string smsTo = "";
            (sendEmailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, sendEmailTo, smsTo);



            // The email branch and the SMS branch below are independent, so an entry can get one,
            // both or neither.
            if (sendEmailTo != "")
            {
                var bodyContent = "";
                bodyContent += Utils.GetLabel(model._EntityTitle + " Details");
                bodyContent += @"<table>";
                bodyContent += @"<tbody>";
                bodyContent += model._EntryDatabasePropertyName + @" : " + model.EntryID.ToString() + @"<br>";

                // At most one of these three user lines is added, chosen by DMLAction; any other
                // action value adds none.
                if (DMLAction == CrudAction.Create)
                    bodyContent += @"Created By : " + model.CreatedBy.ToString() + @"<br />";

                if (DMLAction == CrudAction.Edit)
                    bodyContent += @"Updated By : " + model.UpdatedBy.ToString() + @"<br />";

                if (DMLAction == CrudAction.Delete)
                    bodyContent += @"Deleted By : " + model.UpdatedBy.ToString() + @"<br />";

                bodyContent += @"Request No : " + model.InvoiceRequestFK.ToString() + @"<br />";
                bodyContent += @"Action : " + model.InvoiceRequestProcessingActionFK.ToString() + @"<br />";
                bodyContent += @"Done By : " + model.ActionBy.ToString() + @"<br />";

                // This format gives the weekday name, a two-digit day, the full month name, a
                // four-digit year and a 24-hour time.
                bodyContent +=  @"Actioned On : " + model.DateStarted.ToString("dddd dd MMMM yyyy HH:mm") + @"<br />";

                if (model.DateCompleted.HasValue)
                    bodyContent += @"Confirmed On : " + model.DateCompleted.Value.ToString("dddd dd MMMM yyyy HH:mm")+ @"<br />"; 

                // Free-text fields are HTML-encoded so characters such as < or & show as text
                // instead of changing the markup of the HTML body.
                if (model.Notes != null) bodyContent += @"Notes : " + HttpUtility.HtmlEncode(model.Notes) + @"<br />";
                if (model.SysRef != null) bodyContent += @"Ref : " + HttpUtility.HtmlEncode(model.SysRef) + @"<br />";

                bodyContent += @"</tbody>";
                bodyContent += @"</table>";



                // ContactCustomer is joined twice, once through CustomerFK and once through
                // SupplierFK, so the result has two CustomerReference columns.
                var qry = @"SELECT i.InvoiceRequestNo,c.CustomerReference,v.CustomerReference,Description,InStock FROM InvoiceRequest i
                        left join ContactCustomer c on i.CustomerFK = c.ContactCustomerID
                        left join ContactCustomer v on i.SupplierFK = v.ContactCustomerID
                        WHERE  i.InvoiceRequestNo = " + model.InvoiceRequestFK.ToString();

                var dt = await Utils.GetDTAsync(qry);


                // A null table and an empty one are handled the same way: only a label with the
                // request number goes in. N0 groups digits by the current culture, so 12345
                // becomes "12,345" under en-US.
                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyContent += Utils.GetLabel(model.InvoiceRequestFK.ToString("N0"), Enums.LabelType.Info);
                }
                else
                {
                    bodyContent += Utils.GetLabel("Request No-" + model.InvoiceRequestFK.ToString("N0"), Enums.LabelType.Info);
                    bodyContent += Utils.HtmlTableFromDataTable(dt);
                }



                // The second query is made by text replacement, so it keeps every join of the
                // first query and changes only the column named in the filter.
                var qry1 = qry.Replace("i.InvoiceRequestNo", "p.ProductID");
                var dt1 = await Utils.GetDTAsync(qry1);


                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    bodyContent += Utils.GetLabel("No Associated Products Found", Enums.LabelType.Info);
                }
                else
                {
                    bodyContent += Utils.GetLabel("Request No-" + model.InvoiceRequestFK.ToString("N0"), Enums.LabelType.Info);

                    // The link's href begins with a data:text/html prefix, and the mailto address,
                    // subject and body are appended after it.
                    var emaillink = @"<p> <a href=""" + @"data:text/html,";
                    // The subject is percent-encoded: %3A is a colon and %20 a space. The product
                    // name comes from the first row only. &amp; keeps the query separator valid
                    // inside the HTML attribute.
                    emaillink += $@"mailto:{sendEmailTo}?subject=Re%3A%20Request%20No{model.InvoiceRequestFK.ToString()}%3A%20{dt1.Rows[0]["ProductName"]?.ToString()}&amp;body=For%20Your%20Attention";
                    emaillink +=  @"""><i class=""zmdi zmdi-email blue font-size-20px"" aria-hidden=""true""></i>Email</a></p>";

                    bodyContent += emaillink;



                }

                // CreatedBy is passed as the sender unless it is an empty string, in which case
                // the current user's email is fetched.
                var senderTo = model.CreatedBy != "" ? model.CreatedBy : await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name.
                await Utils.SendMail(sendEmailTo, senderTo, "", "", bodyContent, $"{model._EntityTitle}, for {ClientName.ToUpper()} has been Created!!", true, "");
            }

            if (smsTo != "")
            {

                // The SMS carries only the entity title and client name, none of the body details.
                await Utils.SendSMS(smsTo, $"{model._EntityTitle}, for {ClientName} has been Created!!", "", @"SMS_SENDER_ID", "", "");
            }



            return;
        }

        /// <summary>
        /// Overload for the invoice request itself: it mails the request header, the completed
        /// actions and links to the uploaded attachment files.
        /// </summary>
        public async Task updateRequestAction(InvoiceRequest model, CrudAction DMLAction, string DoneBy, bool FreezeErpServices = false)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string sendEmailTo = "";
            string smsTo = "";
            (sendEmailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, sendEmailTo, smsTo);

            if (sendEmailTo != "")
            {
                // The table and tbody tags open here and close after the last optional field is
                // added.
                var bodyContent = @"<h4>Invoice Request Details</h4><table><tbody>";
                bodyContent += @"Entry No : " + model.EntryID.ToString() + @"<br />";

                if (DMLAction == CrudAction.Create)
                    bodyContent += @"Created By : " + model.CreatedBy.ToString() + @"<br />";

                if (DMLAction == CrudAction.Edit)
                    bodyContent += @"Updated By : " + model.UpdatedBy.ToString() + @"<br />";

                if (DMLAction == CrudAction.Delete)
                    bodyContent += @"Deleted By : " + model.UpdatedBy.ToString() + @"<br />";

                bodyContent += @"Is a Non Company Employee Request : " + model.IsForEmployee.ToString() + @"<br />";
                bodyContent += @"Request Ref : " + HttpUtility.HtmlEncode(model.RequestRef) + @"<br />";

                bodyContent += @"Request Date : " + model.RequestDate.ToString("dddd dd MMMM yyyy HH:mm")+ @"<br />"; 

                // N2 gives two decimals with culture grouping, e.g. 1234.5 becomes "1,234.50"
                // under en-US.
                bodyContent += @"Amount Requested : " + model.RequestedAmount.ToString("N2") + @"<br />";

                // The currency line is added only when CurrencyFK has a value; the name is read
                // from the related currency object.
                if (model.CurrencyFK.HasValue) bodyContent += @"Currency : " + model.CurrencyFK.ToString() + @"/" + model.CurrencyCurrencyFK.CurrencyName + @"<br />";
                var qryacc = model.GLChartAccountChartFK;
                // Unlike currency, the account and job lines are always added, and they read their
                // names from the related objects.
                bodyContent += @"Account : " + model.AccountChartFK.ToString() + @" - " + qryacc.AccountName + @"<br />";
                bodyContent += @"Job : " + model.JobFK.ToString() + @" - " + model.JobJobFK.JobName + @"<br />";
                bodyContent += @"Employee : " + CommonBusinessLogic.CustomerFullName(model.EmployeeRequestedBy) + @"<br />";
                if (model.Purpose != null) bodyContent += @"Purpose : " + HttpUtility.HtmlEncode(model.Purpose) + @"<br />";
                if (model.SysRef != null) bodyContent += @"Ref : " + HttpUtility.HtmlEncode(model.SysRef) + @"<br />";
                if (model.ExpectedSettlementDate.HasValue) bodyContent += @"Settlement Date : " + model.ExpectedSettlementDate.Value.ToString("dddd dd MMMM yyyy HH:mm")+ @"<br />"; 

                bodyContent += @"</tbody></table>";

                // Loads the processing actions that match the filter text (completed and not
                // cancelled) and projects each into four display columns.
                var dataSet = await DTO.InvoiceRequestProcessingAction(@" IsCompleted = 1 and IsCancelled = 0");
                var dt = from p in dataSet
                         select new
                         {
                             // A null ActionDate gives a null cell instead of a formatted date.
                             ActionDate = p.ActionDate?.ToString("dddd dd MMMM yyyy HH:mm"),
                             ActionBy = p.ActionBy.ToString(),
                             ActionID = p.InvoiceRequestProcessingActionFK,
                             ActionName = p.InvoiceRequestProcessingActionFKParent.ActionName
                         };
                // The projected rows are rendered as a full-width table titled "Actions".
                bodyContent += Utils.HtmlTableFromList(dt, @"Actions", @"width:100%");
                dataSet = null;

                bodyContent += @"<h4>Attachments for Invoice Request</h4>";

                // This first fetch only decides whether the attachments section gets links; the
                // list is fetched again below for the loop.
                var attachments = await model.InvoiceRequestAttachmentInvoiceRequestFKs("");
                if (attachments.Any())
                {
                    attachments = null;
                    //1)Get ERP Server File URL
                    var serverFileUrL = System.Web.HttpContext.Current.Server.MapPath(@"~/Uploads/" + ClientName + @"/" + model.EntryID.ToString());
                    if (Directory.Exists(serverFileUrL))
                    {
                        bodyContent += @"Files are available via the respective Links<br />";
                        //3)Get Tablet App File URL
                        var tabletFileUrL = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var strUrl = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        var fileUrl = serverFileUrL.Replace(tabletFileUrL, strUrl).Replace(@"\", @"/");
                        var attachement = await model.InvoiceRequestAttachmentInvoiceRequestFKs("");

                        foreach (var item in attachement)
                        {
                            // Null entries and names whose file is not on disk are skipped, so a
                            // link is written only for files that exist.
                            if (item == null) continue;
                            if (!File.Exists(Path.Combine(serverFileUrL, item.Filename))) continue;

                            // The file name is percent-encoded once, e.g. "a b&c.pdf" becomes
                            // "a%20b%26c.pdf".
                            var uploadedFileUl = fileUrl + @"/" + Uri.EscapeDataString(item.Filename);
                            bodyContent = bodyContent + @"Click Link to View :  <a href=""" + uploadedFileUl + @""" target=""_blank"">" + uploadedFileUl + @"</a><br />";
                        }
                    }
                }


                // Here the sender is always the current user's email, not the record's creator.
                var senderTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendEmailTo, senderTo, "", "", bodyContent, @"Notification, for " + ClientName.ToUpper() + @" - Invoice Request has been Created!!", true, "");
            }

            // The SMS is sent even when no email address was found.
            if (smsTo != "")
                await Utils.SendSMS(smsTo, @"Invoice Request, for " + ClientName + @" has been Created!!", "", @"SMS_SENDER_ID", "", "");

            return;
        }

        /// <summary>
        /// Notifies about an invoice processing step. It sends the internal recipients a detailed
        /// mail and, when the invoice query returns rows, a shorter status mail to the invoice's
        /// customer.
        /// </summary>
        public async Task updateQuoteDocPB(InvoiceProcessing model, CrudAction DMLAction)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string sendEmailTo = "";
            string smsTo = "";
            (sendEmailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, sendEmailTo, smsTo);



            if (sendEmailTo != "")
            {
                var bodyContent = @"<h4>Invoice Processing Details</h4><table><tbody>";
                bodyContent += @"Entry No : " + model.EntryID.ToString() + @"<br />";

                if (DMLAction == CrudAction.Create)
                    bodyContent += @"Created By : " + model.CreatedBy.ToString() + @"<br />";

                if (DMLAction == CrudAction.Edit)
                    bodyContent += @"Updated By : " + model.UpdatedBy.ToString() + @"<br />";

                if (DMLAction == CrudAction.Delete)
                    bodyContent += @"Deleted By : " + model.UpdatedBy.ToString() + @"<br />";

                bodyContent += @"Invoice No : " + model.InvoiceFK.ToString() + @"<br />";
                bodyContent += @"Action : " + model.InvoiceProcessingActionFK.ToString() + @"<br />";
                bodyContent += @"Done By : " + model.ActionBy.ToString() + @"<br />";

                bodyContent += @"Actioned On : " + model.DateStarted.ToString("dddd dd MMMM yyyy HH:mm") + @"<br />";

                if (model.DateCompleted.HasValue)
                    bodyContent += @"Confirmed On : " + model.DateCompleted.Value.ToString("dddd dd MMMM yyyy HH:mm") + @"<br />"; 

                if (model.Notes != null) bodyContent += @"Notes : " + HttpUtility.HtmlEncode(model.Notes) + @"<br />";
                if (model.SysRef != null) bodyContent += @"Ref : " + HttpUtility.HtmlEncode(model.SysRef) + @"<br />";



                // A subquery keeps the one invoice by number and the outer filter keeps only types
                // 3 and 4. Type 3 takes the customer's reference as ClientName and type 4 the
                // supplier's. The InvoiceDetail join gives one row per detail line, or one row
                // with a null product when there are none.
                var qry = "";
                qry += @"SELECT q.InvoiceNo, ";
                qry += @"CASE WHEN q.InvoiceType=3 THEN c.CustomerReference WHEN q.InvoiceType=4 THEN v.CustomerReference END AS ClientName, ";
                qry += @"p.ProductName, q.InvoiceFK, q.InvoiceType, ";
                qry += @"CASE WHEN q.InvoiceType = 3 THEN 'QUOTE' WHEN q.InvoiceType = 4 THEN 'REQUISITION' ELSE 'NO CLEAR TYPE' END AS [Transaction], ";
                qry += @"w.InvoiceProcessingActionName ";
                qry = qry + @"FROM (SELECT * FROM Invoice WHERE InvoiceNo = " + model.InvoiceFK.ToString() + @") q ";
                qry += @"LEFT JOIN ContactCustomer c ON q.CustomerFK = c.ContactCustomerID ";
                qry += @"LEFT JOIN ContactCustomer v ON q.SupplierFK = v.ContactCustomerID ";
                qry += @"LEFT JOIN InvoiceDetail n ON q.InvoiceNo = n.InvoiceFK ";
                qry += @"LEFT JOIN StockProduct p ON n.ProductFK = p.ProductID ";
                qry += @"LEFT JOIN InvoiceProcessingAction w ON q.InvoiceProcessingActionFK = w.InvoiceProcessingActionID ";
                qry += @"WHERE q.InvoiceType IN (3, 4)";

                var dt = await Utils.GetDTAsync(qry);

                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyContent += @"<p>No Transaction Details Found</p>";
                }
                else
                {
                    bodyContent += @"<h4>Transaction Details</h4>";
                    bodyContent += Utils.HtmlTableFromDataTable(dt, @"width:100%", @"font-weight:bold");
                }
                // Adds the customer and supplier email columns by matching the last select column.
                // The match includes the trailing space, so it must stay identical to the text in
                // the query above.
                var qry1 = qry.Replace(@"w.InvoiceProcessingActionName ", @"w.InvoiceProcessingActionName, c.Email AS CustomerEmail, v.Email AS CcEmail ");
                // dt is overwritten, so the details table above was already rendered from the
                // earlier result.
                dt = await Utils.GetDTAsync(qry1);
                if (dt == null || dt.Rows.Count == 0)
                {
                    bodyContent += @"<p>No Associated Products Found</p>";
                }
                else
                {
                    bodyContent += @"<h4>Associated Products</h4>";
                    bodyContent += Utils.HtmlTableFromDataTable(dt, @"width:100%", @"font-weight:bold");

                    var customerBody = "";
                    customerBody += @"<p>Good day,</p>";
                    customerBody = customerBody + @"Reference No : " + model.InvoiceFK.ToString() + @"<br />";
                    // Transaction and status come from the invoice header and joined action, so
                    // the first row holds the same values as any other row.
                    customerBody = customerBody + @"Transaction : " + dt.Rows[0]["Transaction"]?.ToString() + @"<br />";
                    customerBody = customerBody + @"Status : " + dt.Rows[0]["InvoiceProcessingActionName"]?.ToString() + @"<br />";
                    customerBody += @"<p>Kind regards</p>";

                    // An empty CustomerEmail falls back to a fixed notifications address; a NULL
                    // from the left join also turns into an empty string through ToString.
                    var customerEmail = dt.Rows[0]["CustomerEmail"].ToString() == "" ? @"notifications@erp.example" : dt.Rows[0]["CustomerEmail"].ToString();
                    var senderEmail = await CommonBusinessLogic.GetUserEmail();
                    // The supplier's email (v.Email) is passed as CC, and the subject ends with
                    // the current action name.
                    await Utils.SendMail(customerEmail, senderEmail, dt.Rows[0]["CcEmail"].ToString(), "", customerBody, @"Notification, for " + ClientName.ToUpper() + @" - " + dt.Rows[0]["InvoiceProcessingActionName"]?.ToString(), true, null, null);
                }

                // The internal mail goes out after the customer mail and carries the full body,
                // including both tables.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendEmailTo, userEmail, "", "", bodyContent, @"Notification, for " + ClientName.ToUpper() + @" - Invoice Processing has been Created!!", true, "");
            }

            if (smsTo != "")
            {

                // As in the other methods, the SMS text is fixed apart from the client name.
                await Utils.SendSMS(smsTo, @"Invoice Processing, for " + ClientName + @" has been Created!!", "", @"SMS_SENDER_ID", "", "");
            }



            return;
        }
    }
    #endregion
}
