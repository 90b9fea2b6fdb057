/*
 * Builds HTML notification emails, plus an optional SMS, after a create, edit or delete on an
 * invoice-request processing record or an invoice request quote. Each method first looks up email
 * and SMS recipients for the record's table and EntryID, and skips any channel whose address comes
 * back empty. The email body is one HTML string built field by field. Free-text values are
 * HTML-encoded, and tables built from query results or lists are appended. The first method can
 * also send a separate quote-information mail, and the second adds workflow history and links to
 * attachment files found on disk.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region email notifications

        /// <summary>
        /// _Action only chooses which user id follows "by ="; any other action value leaves that
        /// line out of the body.
        /// </summary>
        public async Task CompleteEmailPopUpButton(InvoiceRequestProcessing _Record, Utils.CrudAction _Action)
        {
            var ClientName = Utils.GetClientName();
            var toEmail = "";
            var toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(_Record._TableName, _Record.EntryID, toEmail, toSMS);

            // Both invoice queries and both emails run only when an email address was found; the
            // SMS check further down is independent of this branch.
            if (toEmail != "")
            {
                var eBody = "<font face='verdana' size='2'>";

                eBody += "EntryID = " + _Record.EntryID.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Create) eBody += "by = " + _Record.CreatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Edit) eBody += "by = " + _Record.UpdatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Delete) eBody += "by = " + _Record.UpdatedBy.ToString() + "<br />";

                eBody = eBody + "InvoiceRequestFK = " + _Record.InvoiceRequestFK.ToString() + "<br />";
                eBody = eBody + "ActionFK = " + _Record.InvoiceRequestProcessingActionFK.ToString() + "<br />";
                eBody = eBody + "ActionBy = " + _Record.ActionBy.ToString() + "<br />";
                eBody = eBody + "DateStarted = " + _Record.DateStarted.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // DateCompleted is optional, so its line appears only when set; dates use a
                // sortable 24-hour format such as 2024-03-05 14:07:09.
                if (_Record.DateCompleted.HasValue)
                    eBody = eBody + "DateCompleted = " + _Record.DateCompleted.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // Notes and SysRef are free text placed inside HTML, so they are encoded; ids and
                // dates are written as they are.
                if (_Record.Notes != null) eBody = eBody + "Notes = " + HttpUtility.HtmlEncode(_Record.Notes) + "<br />";
                if (_Record.SysRef != null) eBody = eBody + "SysRef = " + HttpUtility.HtmlEncode(_Record.SysRef) + "<br />";

                // The left outer joins keep the invoice row even when its branch, party, currency
                // or company is missing; those columns then come back null.
                var s = "";
                s += "select be.EntryID PartyEntryID, LTRIM(RTRIM(be.AccountCode)) SupplierCode, LTRIM(RTRIM(be.SupplierName)) SupplierName, ";
                s += "ir.EntryID No, ";
                s += "Convert(nvarchar(10),ir.InvoiceDate,120) InvoiceDate, ";
                s += "LTRIM(RTRIM(DATENAME(month, InvoiceDate) + ' ' + CONVERT(Nvarchar(4), YEAR(InvoiceDate)))) InvoiceMonth, ";
                s += "ir.UserDescription BuyerOrderNo, ";
                s += "ir.BuyerOrderDate BuyerOrderDate, ";
                s += "ir.TotalAmount Amount, ";
                s += "ir.CurrencyFK CurrencyFK, ";
                s += "ime.Symbol CurrencySymbol, ";
                s += "LTRIM(RTRIM(ime.CurrencyName)) CurrencyName, ";
                s += "gc.GroupBusinessName Currency, ";
                s += "ir.PartyBranchFK BranchFK, ";
                s += "LTRIM(RTRIM(bb.BranchName)) Division, ";
                s += "ir.Notes, ";
                // InvoiceDateF is the trimmed EntryID followed by an upper-case date name in
                // parentheses; gsWebCode is embedded in single quotes, and the rerun below depends
                // on that exact quoted text.
                s += "LTRIM(RTRIM(CONVERT(NVARCHAR(20), ir.EntryID))) + ' (' + UPPER(dbo.fnMyGetDateName(ir.InvoiceDate,'daymonth3','" + gsWebCode + "')) + ')' InvoiceDateF ";    //set language and date format also inside sql stored procedures which have parameters...
                s += "from InvoiceRequest ir ";
                s += "left outer join _PartyBranches bb on bb.EntryID = ir.PartyBranchFK ";
                s += "left outer join _Parties be on be.EntryID = ir.PartyFK ";
                s += "left outer join _Currencies ime on ime.EntryID = ir.CurrencyFK ";
                s += "left outer join GroupBusinessNames gc on gc.EntryID = ir.CompanyFK ";
                s += "where ir.EntryID = " + _Record.InvoiceRequestFK.ToString() + " ";
                var h = await Utils.GetDTAsync(s, false, "", "");
                // A null result or an empty table both add a "No invoice details found" line
                // instead of a table.
                if (h == null || h.Rows.Count == 0)
                {
                    eBody += "No invoice details found<br />";
                }
                else
                {
                    eBody = eBody + "<b>" + "Invoice Details" + "</b>" + "<br />";
                    eBody = eBody + Utils.HtmlTableFromDataTable(h, "width=800 border=1", "");
                }

                // The same query runs again with the quoted gsWebCode swapped for gsWebCodeEa, so
                // the body gets a second table whose InvoiceDateF is built with the other code.
                s = s.Replace("'" + gsWebCode + "'", "'" + gsWebCodeEa + "'");    //set language and date format in different case
                h = await Utils.GetDTAsync(s, false, "", "");
                if (h == null || h.Rows.Count == 0)
                {
                    eBody += "No invoice details found<br />";
                }
                else
                {
                    eBody += "<b>Invoice Details</b><br />";
                    eBody = eBody + Utils.HtmlTableFromDataTable(h, "width='800' border='1'", "style='font-size: smaller;font-family: verdana'");
                    // eReasonDetails is a separate body for the quote mail; its supplier values
                    // come only from the first result row.
                    var eReasonDetails = "";
                    eReasonDetails += "<b>" + "Quote Information" + "</b>" + "<br />";
                    eReasonDetails = eReasonDetails + "Invoice = " + _Record.InvoiceRequestFK.ToString() + "<br />";
                    // A DBNull column renders as empty text here.
                    eReasonDetails = eReasonDetails + "Supplier Code = " + HttpUtility.HtmlEncode(h.Rows[0]["SupplierCode"]?.ToString()) + "<br />";
                    eReasonDetails = eReasonDetails + "Supplier Name = " + HttpUtility.HtmlEncode(h.Rows[0]["SupplierName"]?.ToString()) + "<br />";
                    eReasonDetails += "</font>";

                    var reasonDetails = "";
                    // Both branches below end with the BuyerOrderNo text, so reasonDetails is that
                    // value, or empty when the column is null.
                    var reasonCheck = h.Rows[0]["BuyerOrderNo"].ToString();

                    if (reasonCheck == "")
                        reasonDetails = "";
                    else 
                        reasonDetails = h.Rows[0]["BuyerOrderNo"].ToString();

                    var escalationEmail = await CommonBusinessLogic.GetUserEmail();
                    // The BuyerOrderNo text is passed where the main mail passes toEmail, and the
                    // invoice EntryID goes in the third position; the subject names the supplier
                    // from the first row.
                    await Utils.SendMail(
                        reasonDetails,
                        escalationEmail,
                        h.Rows[0]["No"].ToString(),
                        "",
                        eReasonDetails,
                        "Web Code: " + ClientName.ToUpper() + " - " + "Invoice Supplier - " + h.Rows[0]["SupplierName"]?.ToString(),
                        true,
                        null,
                        null);

                    reasonDetails = null;
                    escalationEmail = null;
                    eReasonDetails = null;
                }

                // The main mail goes out even when both lookups found nothing; in that case the
                // body carries the "No invoice details found" line twice.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    toEmail,
                    userEmail,
                    "",
                    "",
                    eBody,
                    "Web Code: " + ClientName.ToUpper() + " - " + "Invoice Request Processing");

                userEmail = null;
                eBody = null;
                s = null;
                h = null;
            }

            // The SMS is a fixed notice that includes the client name and is sent whether or not
            // any email went out.
            if (toSMS != "")
            {
                await Utils.SendSMS(toSMS, "Dortenor Grup Info:" + ClientName + " e-posta iletisi aldiniz");
            }
        }

        /// <summary>
        /// Builds one email for a quote record with its fields, workflow history and attachment
        /// links.
        /// </summary>
        public async Task InvoiceRequestProjectAndPoWorkflowHistoryEmailPopUpButton(InvoiceRequestQuotes _Record, Utils.CrudAction _Action, string url = null, bool inside = false)
        {
            var ClientName = Utils.GetClientName();
            var toEmail = "";
            var toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(_Record._TableName, _Record.EntryID, toEmail, toSMS);
            if (toEmail != "")
            {
                var eBody = "<font face='verdana' size='2'>";

                eBody += "EntryID = " + _Record.EntryID.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Create) eBody += "by = " + _Record.CreatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Edit) eBody += "by = " + _Record.UpdatedBy.ToString() + "<br />";
                if (_Action == Utils.CrudAction.Delete) eBody += "by = " + _Record.UpdatedBy.ToString() + "<br />";

                eBody = eBody + "InvoiceRequestFK = " + _Record.InvoiceRequestFK.ToString() + "<br />";
                eBody = eBody + "FromCustomerFK = " + _Record.FromCustomerFK.ToString() + "<br />";
                eBody = eBody + "QuoteRef = " + HttpUtility.HtmlEncode(_Record.QuoteRef) + "<br />";
                eBody = eBody + "QuoteDate = " + _Record.QuoteDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // "0.00##" gives two to four decimals: 12.5 becomes 12.50 and 3.14159 becomes
                // 3.1416.
                eBody = eBody + "QuoteAmount = " + _Record.QuoteAmount.ToString("0.00##") + "<br />";
                // The currency line shows the id, a slash and the name taken from the related
                // currency object.
                if (_Record.CurrencyFK.HasValue) eBody = eBody + "Currency = " + _Record.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(_Record.CurrencyCurrencyFK.CurrencyName) + "<br />";
                // Notes is written even when null; a null encodes to nothing, so the line reads
                // "Notes = ".
                eBody = eBody + "Notes = " + HttpUtility.HtmlEncode(_Record.Notes) + "<br />";
                if (_Record.ApprovedAmount.HasValue) eBody = eBody + "ApprovedAmount = " + _Record.ApprovedAmount.Value.ToString("0.00##") + "<br />";
                if (_Record.ApprovedBy.HasValue) eBody = eBody + "ApprovedBy = " + _Record.ApprovedBy.Value.ToString("0.00##") + "<br />";
                if (_Record.DateApproved.HasValue) eBody = eBody + "DateApproved = " + _Record.DateApproved.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                eBody = eBody + "IsApprovalComplete = " + _Record.IsApprovalComplete.ToString() + "<br />";
                if (_Record.SysRef != null) eBody = eBody + "SysRef = " + HttpUtility.HtmlEncode(_Record.SysRef) + "<br />";
                eBody += "<b>Workflow History</b><br />";

                //***********************************************************************************
                var mob = await DTO.InvoiceRequestQuotesProcessingAction("order by at.CreatedDatetime");
                var mob2 = mob.Select(c => new { c.ActionDescription, c.ActionUser, c.ActionContactFK, c.InvoiceRequestQuotesProcessingActionFK });
                mob = null;
                eBody = eBody + Utils.HtmlTableFromList(mob2, "width='500' border='1'", "");
                eBody = eBody + "<b>Attachments</b><br />";

                //***********************************************************************************
                var mCollection = await _Record.InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs("");
                // With no attachment records, the Attachments heading is left with nothing after
                // it.
                if (mCollection.Any())
                {
                    mCollection = null;
                    // Attachments are expected in a folder named after the client and the quote's
                    // EntryID; links are listed only if that folder exists.
                    var serverPath = HttpContext.Current.Server.MapPath("~/AppDocs/A001/" + ClientName + "/" + _Record.EntryID.ToString());
                    if (Directory.Exists(serverPath))
                    {
                        eBody += "<ul>";
                        var serverPath2 = HttpContext.Current.Server.MapPath("~/"); ;
                        var urlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var fullPath = serverPath.Replace(serverPath2, urlPath).Replace("\\", "/");

                        //------------------------------------
                        var mFiles = await _Record.InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs("");
                        var filesEnum = mFiles.GetEnumerator();
                        mFiles = null;
                        using (filesEnum)
                        {
                            while (filesEnum.MoveNext())
                            {
                                var mFile = filesEnum.Current;
                                // Only records whose file actually exists in the folder get a
                                // link; null entries are skipped.
                                if (mFile == null || !File.Exists(Path.Combine(serverPath, mFile.Filename)))
                                    continue;

                                // UrlEncode writes spaces as "+", which is rewritten to %20, so
                                // "my file.pdf" becomes "my%20file.pdf".
                                var mLink = fullPath + "/" + HttpUtility.UrlEncode(mFile.Filename).Replace("+", "%20");
                                eBody = eBody + "<li" + " " + "><b><A href=" + mLink + ">" + mLink + "</A></b></li>";
                                mLink = null;
                                mFile = null;
                            }
                        }
                        filesEnum = null;
                        serverPath2 = null;
                        urlPath = null;
                        fullPath = null;
                        //------------------------------------
                    }
                    serverPath = null;
                }

                var escalationEmail = await CommonBusinessLogic.GetUserEmail();
                // This mail is sent whether or not any attachment links were added.
                await Utils.SendMail(
                    toEmail,
                    escalationEmail,
                    "",
                    "",
                    eBody,
                    "Web Code: " + ClientName.ToUpper() + " - " + "HistoryFor Set");

                escalationEmail = null;
                eBody = null;
                mob2 = null;
            }

            // The SMS is sent whether or not any email went out, using the same fixed notice as
            // the first method.
            if (toSMS != "")
            {
                await Utils.SendSMS(toSMS, "Dortenor Grup Info:" + ClientName + " e-posta iletisi aldiniz");
            }
        }
        #endregion email notifications
    }
}
