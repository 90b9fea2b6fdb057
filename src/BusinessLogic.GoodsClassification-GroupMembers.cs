/*
 * Sends notification emails and SMS messages about a created, edited or deleted record, with one
 * method each for GoodsClassification, GoodsReceivedNotes and GroupMembers records. Each method
 * asks GetEmailSmsAddress for recipients by the record's table name and EntryID, then builds an
 * HTML table of the record's fields with text values HTML-encoded. It mails that table through
 * SendMail, passing the current user's email from CommonBusinessLogic.GetUserEmail. The
 * goods-received method also adds links to attachment files it finds on disk. When a mobile number
 * comes back, each method sends a fixed SMS whether or not an email went out.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region GoodsClassification emails
        /// <summary>
        /// Email and SMS for a goods classification record; nothing is sent unless
        /// GetEmailSmsAddress returns a non-empty address or number.
        /// </summary>
        public async Task GoodsClassification_CrudEmail(GoodsClassification g, CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            //get Client name
            string clientName = GetClientName();
            // Both start empty and are passed in, then replaced by the tuple GetEmailSmsAddress
            // returns; a channel still empty afterwards is skipped below.
            string emailAddress = ""; string mobileNo = "";

            (emailAddress, mobileNo) = await GetEmailSmsAddress(g._TableName, g.EntryID, emailAddress, mobileNo);

            if (emailAddress != "")
            {
                // The table begins after two line breaks, and each field below adds one label,
                // colon, value row.
                var emailContent = "<br><br><table>";
                emailContent = emailContent + "<tr><td>ID</td> <td>:</td> <td>" + g.EntryID + "</td></tr>";

                // At most one of these three rows is added, chosen by the action; Delete shows
                // UpdatedBy, so that field is read as the deleting user.
                if (crudAction == CrudAction.Create)
                    emailContent = emailContent + "<tr><td>Created By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CreatedBy) + "</td></tr>";
                if (crudAction == CrudAction.Edit)
                    emailContent = emailContent + "<tr><td>Updated By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.UpdatedBy) + "</td></tr>";
                if (crudAction == CrudAction.Delete)
                    emailContent = emailContent + "<tr><td>Deleted By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.UpdatedBy) + "</td></tr>";
                // A nullable key gets a row only when it has a value; "n0" gives group separators
                // and no decimals, so 12345 shows as 12,345 in an en-US culture.
                if (g.ParentFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Parent FK</td> <td>:</td> <td>" + g.ParentFK.Value.ToString("n0") + "</td></tr>";
                }
                emailContent = emailContent + "<tr><td>Description</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.Description) + "</td></tr>";

                // These rows are skipped only on null, so an empty string still gives a row with a
                // blank value.
                if (g.CustomCode1 != null)
                    emailContent = emailContent + "<tr><td>Custom Code 1</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CustomCode1) + "</td></tr>";
                if (g.CustomCode2 != null)
                    emailContent = emailContent + "<tr><td>Custom Code 2</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CustomCode2) + "</td></tr>";
                if (g.CustomCode3 != null)
                    emailContent = emailContent + "<tr><td>Custom Code 3</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CustomCode3) + "</td></tr>";
                if (g.CustomCode4 != null)
                    emailContent = emailContent + "<tr><td>Custom Code 4</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CustomCode4) + "</td></tr>";
                if (g.SysRef != null)
                    emailContent = emailContent + "<tr><td>Record Reference</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.SysRef) + "</td></tr>";

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the upper-cased client name, so a client named "abc" gives
                // "Master Data Record for ABC - GoodsClassification"; the final true argument goes
                // with the HTML body.
                await SendMail(emailAddress, userEmail, "", "", emailContent, "Master Data Record for " + clientName.ToUpper() + " - GoodsClassification", true);
                emailAddress = null; userEmail = null; emailContent = null;
            }

            // Checked apart from the email branch, so an SMS goes out even when no email address
            // was found.
            if (mobileNo != "")
            {
                // The text is fixed and holds no record fields; it points the reader to the
                // emailed summary.
                await SendSMS(mobileNo, "Master Data Record created for " + clientName + ". View record summary in an email.", "", "ERPWEB", "", "");
            }
        }
        #endregion

        #region GoodsReceivedNotes emails
        /// <summary>
        /// Email and SMS for a goods received note, built like the classification method but with
        /// stock, asset and accounting fields plus attachment links.
        /// </summary>
        public async Task GoodsReceivedNotes_CrudEmail(GoodsReceivedNotes g, CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            //get Client name
            string clientName = GetClientName();
            string emailAddress = ""; string mobileNo = "";

            (emailAddress, mobileNo) = await GetEmailSmsAddress(g._TableName, g.EntryID, emailAddress, mobileNo);

            if (emailAddress != "")
            {
                var emailContent = "<br><br><table>";
                emailContent = emailContent + "<tr><td>ID</td> <td>:</td> <td>" + g.EntryID + "</td></tr>";

                if (crudAction == CrudAction.Create)
                    emailContent = emailContent + "<tr><td>Created By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CreatedBy) + "</td></tr>";
                if (crudAction == CrudAction.Edit)
                    emailContent = emailContent + "<tr><td>Updated By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.UpdatedBy) + "</td></tr>";
                if (crudAction == CrudAction.Delete)
                    emailContent = emailContent + "<tr><td>Deleted By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.UpdatedBy) + "</td></tr>";
                if (g.InvoiceDetailsFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Invoice Details FK</td> <td>:</td> <td>" + g.InvoiceDetailsFK.Value.ToString("n0") + "</td></tr>";
                }
                // Quantity and IsTestedOk are added with their default string form, so a bool
                // shows as True or False.
                emailContent = emailContent + "<tr><td>Quantity</td> <td>:</td> <td>" + g.Quantity + "</td></tr>";
                if (g.UnitsOfMeasureFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Units Of Measure FK</td> <td>:</td> <td>" + g.UnitsOfMeasureFK.Value.ToString("n0") + "</td></tr>";
                }
                // The date shows as two-digit day, two-digit month and four-digit year, separated
                // by slashes.
                emailContent = emailContent + "<tr><td>Date Received</td> <td>:</td> <td>" + g.DateReceived.ToString("dd/MM/yyyy") + "</td></tr>";
                emailContent = emailContent + "<tr><td>Received By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.ReceivedBy) + "</td></tr>";
                emailContent = emailContent + "<tr><td>Is Tested Ok</td> <td>:</td> <td>" + g.IsTestedOk + "</td></tr>";
                if (g.WarehouseFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Warehouse FK</td> <td>:</td> <td>" + g.WarehouseFK.Value.ToString("n0") + "</td></tr>";
                }
                if (g.ShelfLocation != null)
                    emailContent = emailContent + "<tr><td>Shelf Location</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.ShelfLocation) + "</td></tr>";
                if (g.BatchNo != null)
                    emailContent = emailContent + "<tr><td>Batch  No</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.BatchNo) + "</td></tr>";
                if (g.ExpiryDate.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Expiry Date</td> <td>:</td> <td>" + g.ExpiryDate.Value.ToString("dd/MM/yyyy") + "</td></tr>";
                }
                if (g.AssetCode != null)
                    emailContent = emailContent + "<tr><td>Asset Code</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.AssetCode) + "</td></tr>";
                if (g.SerialNo != null)
                    emailContent = emailContent + "<tr><td>Serial  No</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.SerialNo) + "</td></tr>";
                if (g.AssetTypeFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Asset Type FK</td> <td>:</td> <td>" + g.AssetTypeFK.Value.ToString("n0") + "</td></tr>";
                }
                if (g.ExpectedLifeSpanMonths.HasValue)
                    emailContent = emailContent + "<tr><td>Expected Life Span Months</td> <td>:</td> <td>" + g.ExpectedLifeSpanMonths + "</td></tr>";
                // "n0" drops the fraction, so a rate of 12.4 shows as 12.
                if (g.DepreciationRate.HasValue)
                    emailContent = emailContent + "<tr><td>Depreciation Rate ( in %)</td> <td>:</td> <td>" + g.DepreciationRate.Value.ToString("n0") + "</td></tr>";

                if (g.PostingChartCostFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Posting Chart Cost for </td> <td>:</td> <td>" + g.PostingChartCostFK.Value.ToString("n0") + "</td></tr>";
                }
                if (g.PostingChartDepnFK.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Posting Chart Depreciation FK</td> <td>:</td> <td>" + g.PostingChartDepnFK.Value.ToString("n0") + "</td></tr>";
                }

                if (g.Notes != null)
                    emailContent = emailContent + "<tr><td>Notes</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.Notes) + "</td></tr>";
                if (g.SysRef != null)
                    emailContent = emailContent + "<tr><td>Record Reference</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.SysRef) + "</td></tr>";

                // see if any attachments
                if ((await g.GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs("Filename")).Any())
                {
                    // The physical folder is
                    // Documents_Uploaded\GoodsReceivedNotesAttachment\<client name>\<EntryID>
                    // under the site root; if it doesn't exist, no attachment row is added.
                    string xlocPath = System.Web.HttpContext.Current.Server.MapPath(@"~\Documents_Uploaded\GoodsReceivedNotesAttachment\" + clientName + @"\" + g.EntryID);
                    if (System.IO.Directory.Exists(xlocPath))
                    {
                        // The cell opens before any file is checked, so if every listed file is
                        // missing the row stays empty.
                        emailContent += "<tr><td>View/Download Attachments</td> <td>:</td> <td>";

                        var srvLoc = System.Web.HttpContext.Current.Server.MapPath(@"~\");
                        var url = System.Web.HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + System.Web.HttpContext.Current.Request.Url.Authority + @"\";

                        var xeachLoc = xlocPath.Replace(srvLoc, url).Replace(@"\", @"/");

                        foreach (var cAttachment in await g.GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs("Filename"))
                        {
                            // Null entries are skipped, and so are files that are recorded but not
                            // present in the folder.
                            if (cAttachment != null)
                            {
                                var filenamenotexist = !File.Exists(Path.Combine(xlocPath, cAttachment.Filename));

                                if (filenamenotexist)
                                    continue;

                                // UrlEncode writes spaces as "+", which is turned into %20, so "a
                                // b.pdf" becomes "a%20b.pdf".
                                var xeachFilename = xeachLoc + @"/" + System.Web.HttpUtility.UrlEncode(cAttachment.Filename).Replace("+", "%20");
                                // The href is attribute-encoded and the visible text is
                                // HTML-encoded, one link per line inside the same cell.
                                emailContent = emailContent + "<a href=\"" + System.Web.HttpUtility.HtmlAttributeEncode(xeachFilename) + "\">" + System.Web.HttpUtility.HtmlEncode(xeachFilename) + "</a>" + "<br />";
                            }
                        }

                        srvLoc = null; url = null; xeachLoc = null;
                    }

                    xlocPath = null;
                }

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, userEmail, "", "", emailContent, "Master Data Record for " + clientName.ToUpper() + " - GoodsReceivedNotes", true);
                emailAddress = null; userEmail = null; emailContent = null;
            }

            if (mobileNo != "")
            {
                await SendSMS(mobileNo, "Master Data Record created for " + clientName + ". View record summary in an email.", "", "ERPWEB", "", "");
            }

        }
        #endregion

        #region GroupMembers emails
        /// <summary>
        /// Email and SMS for a group membership record, built like the classification method.
        /// </summary>
        public async Task GroupMembers_CrudEmail(GroupMembers g, CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            //get Client name
            string clientName = GetClientName();
            string emailAddress = ""; string mobileNo = "";

            (emailAddress, mobileNo) = await GetEmailSmsAddress(g._TableName, g.EntryID, emailAddress, mobileNo);

            if (emailAddress != "")
            {
                var emailContent = "<br><br><table>";
                emailContent = emailContent + "<tr><td>ID</td> <td>:</td> <td>" + g.EntryID + "</td></tr>";

                if (crudAction == CrudAction.Create)
                    emailContent = emailContent + "<tr><td>Created By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.CreatedBy) + "</td></tr>";
                if (crudAction == CrudAction.Edit)
                    emailContent = emailContent + "<tr><td>Updated By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.UpdatedBy) + "</td></tr>";
                if (crudAction == CrudAction.Delete)
                    emailContent = emailContent + "<tr><td>Deleted By</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.UpdatedBy) + "</td></tr>";
                // Both keys are always added with their default string form, unlike the nullable
                // keys elsewhere, which get "n0" formatting only when set.
                emailContent = emailContent + "<tr><td>User Group FK</td> <td>:</td> <td>" + g.UserGroupFK + "</td></tr>";
                emailContent = emailContent + "<tr><td>User FK</td> <td>:</td> <td>" + g.UserDataFK + "</td></tr>";
                emailContent = emailContent + "<tr><td>Date Joined</td> <td>:</td> <td>" + g.DateJoined.ToString("dd/MM/yyyy") + "</td></tr>";
                // Date Left appears only for a membership with an end date; Date Joined above is
                // always shown.
                if (g.DateLeft.HasValue)
                {
                    emailContent = emailContent + "<tr><td>Date Left</td> <td>:</td> <td>" + g.DateLeft.Value.ToString("dd/MM/yyyy") + "</td></tr>";
                }
                if (g.Notes != null)
                    emailContent = emailContent + "<tr><td>Notes</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.Notes) + "</td></tr>";
                if (g.SysRef != null)
                    emailContent = emailContent + "<tr><td>Record Reference</td> <td>:</td> <td>" + System.Web.HttpUtility.HtmlEncode(g.SysRef) + "</td></tr>";

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailAddress, userEmail, "", "", emailContent, "Master Data Record for " + clientName.ToUpper() + " - GroupMembers", true);
                emailAddress = null; userEmail = null; emailContent = null;
            }

            if (mobileNo != "")
            {
                await SendSMS(mobileNo, "Master Data Record created for " + clientName + ". View record summary in an email.", "", "ERPWEB", "", "");
            }

        }
        #endregion
    }
}
