/*
 * Builds and sends email and SMS notifications for three record kinds: plot encumbrance
 * processing, plot ownership, and plot ownership processing. Each SendMailAndSMS overload first
 * looks up the email and SMS targets for the record's table name and entry ID. It skips any
 * channel whose target comes back empty. The email body starts as an HTML field/value table of the
 * record and is then extended with rows read from the related parent table. The two processing
 * overloads also mail a short summary to the parent row's ActionBy value before sending the full
 * admin copy. The ownership overload instead appends open processing actions and links to
 * attachment files found on disk.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Net.Http;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PlotEncumberanceProcessing

        /// <summary>
        /// Notifies about an encumbrance processing step. The body combines the step's own fields
        /// with two reads of the parent PlotEncumberance row: one of all columns and one of a fixed
        /// column subset. Those reads also drive a second, shorter mail.
        /// </summary>
        private async Task SendMailAndSMS(PlotEncumberanceProcessing PlotEncumberanceProcessing, Utils.CrudAction PlotEncumberanceProcessingAction)
        {
            // The client name appears in every subject and SMS text, upper-cased in the subjects
            // only.
            var ClientName = Utils.GetClientName();

            var EmailAddress = "";
            var SMSNumber = "";

            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(PlotEncumberanceProcessing._TableName, PlotEncumberanceProcessing.EntryID, EmailAddress, SMSNumber);
            // Email and SMS are independent: an empty email target skips only the mail block, and
            // the SMS check below still runs.
            if (EmailAddress != "")
            {
                var EmailBody = "";

                EmailBody += "<table>";
                EmailBody += "<tr><th>Field</th><th>Value</th></tr>";
                EmailBody += "<tr><td>EntryID</td><td>" + PlotEncumberanceProcessing.EntryID.ToString() + "</td></tr>";
                // Only one audit row is added, chosen by the action. Create shows CreatedBy, while
                // Edit and Delete both show UpdatedBy. Any other action value adds neither.
                if (PlotEncumberanceProcessingAction == Utils.CrudAction.Create) EmailBody += "<tr><td>CreatedBy</td><td>" + PlotEncumberanceProcessing.CreatedBy.ToString() + "</td></tr>";
                if (PlotEncumberanceProcessingAction == Utils.CrudAction.Edit) EmailBody += "<tr><td>UpdatedBy</td><td>" + PlotEncumberanceProcessing.UpdatedBy.ToString() + "</td></tr>";
                if (PlotEncumberanceProcessingAction == Utils.CrudAction.Delete) EmailBody += "<tr><td>UpdatedBy</td><td>" + PlotEncumberanceProcessing.UpdatedBy.ToString() + "</td></tr>";
                EmailBody += "<tr><td>PlotEncumberanceFK</td><td>" + PlotEncumberanceProcessing.PlotEncumberanceFK.ToString() + "</td></tr>";
                EmailBody += "<tr><td>PlotEncumberanceProcessingActionFK</td><td>" + PlotEncumberanceProcessing.PlotEncumberanceProcessingActionFK.ToString() + "</td></tr>";
                EmailBody += "<tr><td>ActionBy</td><td>" + PlotEncumberanceProcessing.ActionBy.ToString() + "</td></tr>";
                // Dates render as year, full month name and two-digit day, with no time part.
                EmailBody += "<tr><td>DateStarted</td><td>" + PlotEncumberanceProcessing.DateStarted.ToString("yyyy MMMM dd") + "</td></tr>";
                // Optional fields get a row only when they are set, so the table length varies per
                // record.
                if (PlotEncumberanceProcessing.DateCompleted != null) EmailBody += "<tr><td>DateCompleted</td><td>" + PlotEncumberanceProcessing.DateCompleted.Value.ToString("yyyy MMMM dd") + "</td></tr>";
                // Free-text values are HTML-encoded before they go into the markup. The numeric
                // and date values above are not.
                if (PlotEncumberanceProcessing.Notes != null) EmailBody += "<tr><td>Notes</td><td>" + HttpUtility.HtmlEncode(PlotEncumberanceProcessing.Notes) + "</td></tr>";

                if (PlotEncumberanceProcessing.SysRef != null) EmailBody += "<tr><td>SysRef</td><td>" + HttpUtility.HtmlEncode(PlotEncumberanceProcessing.SysRef) + "</td></tr>";

                var sql = "";

                sql += " SELECT ";
                sql += " 	*";
                sql += " FROM";
                sql += " 	PlotEncumberance";
                sql += " WHERE";
                // Soft-deleted encumbrances, those with IsDeleted = 1, are excluded. A NULL flag
                // counts as not deleted.
                sql += " 	(IsDeleted IS NULL OR IsDeleted = 0) AND";

                // The parent row is matched by the processing record's PlotEncumberanceFK, so at
                // most the one referenced encumbrance is returned.
                sql += "    EntryID = " + PlotEncumberanceProcessing.PlotEncumberanceFK.ToString();
                sql += "";
                sql += "";
                sql += "";
                sql += "";

                // A null result and an empty table are handled the same way, with a placeholder
                // paragraph instead of a data table.
                var dt = await Utils.GetDTAsync(sql);
                if (dt == null || dt.Rows.Count == 0)
                    EmailBody += "<p>No data found for encumberance</p>";
                else
                {
                    EmailBody += "<p>Valuation preformed by:</p>";
                    EmailBody += Utils.HtmlTableFromDataTable(dt);
                }

                // The same query runs again with the single "*" swapped for an explicit column
                // list. The row filter stays identical, and only these six columns come back.
                var dtActioner = await Utils.GetDTAsync(sql.Replace("*", "EntryID, SysRef, IsDisabled, AssessedBy, AssessmentDate, ActionBy"));
                if (dtActioner == null || dtActioner.Rows.Count == 0)
                    EmailBody += "<p>No data found for encumberance</p>";
                else
                {
                    // Rows[0] is read only inside this else branch, where at least one row is
                    // guaranteed.
                    EmailBody += "<p>Valuation that is due :</p>";
                    EmailBody += Utils.HtmlTableFromDataTable(dtActioner, "table", "table table-sm table-bordered");

                    //encumberance detail
                    var SysRef = "";
                    SysRef += "<table>";
                    SysRef += "<tr><td>PlotEncumberanceFK</td><td>" + PlotEncumberanceProcessing.PlotEncumberanceFK.ToString() + "</td></tr>";
                    // SysRef is encoded because it comes from the database. A DBNull value turns
                    // into an empty string through ToString.
                    SysRef += "<tr><td>SysRef</td><td>" + HttpUtility.HtmlEncode(dtActioner.Rows[0]["SysRef"]?.ToString()) + "</td></tr>";
                    SysRef += "<tr><td>IsDisabled</td><td>" + dtActioner.Rows[0]["IsDisabled"]?.ToString() + "</td></tr>";
                    SysRef += "</table>";

                    // A DBNull or blank ActionBy column gives an empty string, so the recipient
                    // falls back to a fixed notification address.
                    var EmailAddress2 = (dtActioner.Rows[0]["ActionBy"].ToString() == "" ? "notifications@mail.example" : dtActioner.Rows[0]["ActionBy"].ToString());

                    // The signed-in user's email is passed as the second SendMail argument in
                    // every send in this file.
                    var ActionBy = await CommonBusinessLogic.GetUserEmail();

                    // This mail carries only the small SysRef table, not EmailBody. Its subject
                    // ends with the parent row's IsDisabled value.
                    await Utils.SendMail(EmailAddress2, ActionBy, dtActioner.Rows[0]["AssessedBy"].ToString(), "", SysRef, "PURCHASE LEDGER - Compliance ( " + ClientName.ToUpper() + " ) " + dtActioner.Rows[0]["IsDisabled"]?.ToString(), true, null, null);
                }

                var ActionBya = await CommonBusinessLogic.GetUserEmail();
                // The full body goes to the looked-up address with an "_ADMIN" subject suffix. It
                // is sent after the actioner mail above, and it is sent even when the parent row
                // was not found.
                await Utils.SendMail(EmailAddress, ActionBya, "", "", EmailBody, "PURCHASE LEDGER - Compliance ( " + ClientName.ToUpper() + " )_ADMIN", true, "", Array.Empty<string>());
            }

            if (SMSNumber != "")
            {
                // The SMS carries only a fixed header with the client name, with no record
                // details.
                await Utils.SendSMS(SMSNumber, "PURCHASE LEDGER - Encumberance ( " + ClientName + " )", "");
            }
        }
        
        #endregion

        #region PlotOwnerShip

        /// <summary>
        /// Notifies about a plot ownership record. The mail lists the record's fields, then the
        /// open ownership processing actions, then links to this ownership's attachment files that
        /// exist on disk.
        /// </summary>
        private async Task SendMailAndSMS(PlotOwnerShip PlotOwnerShip, Utils.CrudAction PlotOwnerShipAction, string physicalPath, bool isapproveShip)
        {
            var ClientName = Utils.GetClientName();

            var EmailAddress = "";
            var SMSNumber = ""; 

            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(PlotOwnerShip._TableName, PlotOwnerShip.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                var EmailBody = "";

                EmailBody += "<table>";
                EmailBody += "<tr><th>Field</th><th>Value</th></tr>";
                EmailBody += "<tr><td>EntryID</td><td>" + PlotOwnerShip.EntryID.ToString() + "</td></tr>";
                if (PlotOwnerShipAction == Utils.CrudAction.Create) EmailBody += "<tr><td>CreatedBy</td><td>" + PlotOwnerShip.CreatedBy.ToString() + "</td></tr>";
                if (PlotOwnerShipAction == Utils.CrudAction.Edit) EmailBody += "<tr><td>UpdatedBy</td><td>" + PlotOwnerShip.UpdatedBy.ToString() + "</td></tr>";
                if (PlotOwnerShipAction == Utils.CrudAction.Delete) EmailBody += "<tr><td>UpdatedBy</td><td>" + PlotOwnerShip.UpdatedBy.ToString() + "</td></tr>";
                EmailBody += "<tr><td>PlotFK</td><td>" + PlotOwnerShip.PlotFK.ToString() + "</td></tr>";
                EmailBody += "<tr><td>OwnerFK</td><td>" + PlotOwnerShip.OwnerFK.ToString() + "</td></tr>";
                // The "0.##" format keeps at most two decimals and drops trailing zeros. For
                // example, 50 prints "50", 12.5 prints "12.5" and 33.333 prints "33.33".
                if (PlotOwnerShip.OwnershipInterestPercent != null) EmailBody += "<tr><td>OwnershipInterestPercent</td><td>" + PlotOwnerShip.OwnershipInterestPercent.Value.ToString("0.##") + "</td></tr>";
                EmailBody += "<tr><td>RegisteredDate</td><td>" + PlotOwnerShip.RegisteredDate.ToString("yyyy MMMM dd") + "</td></tr>";
                if (PlotOwnerShip.TransferDate != null) EmailBody += "<tr><td>TransferDate</td><td>" + PlotOwnerShip.TransferDate.Value.ToString("yyyy MMMM dd") + "</td></tr>";
                if (PlotOwnerShip.LandFeeHeaderFK != null) EmailBody += "<tr><td>LandFeeHeaderFK</td><td>" + PlotOwnerShip.LandFeeHeaderFK.Value.ToString("0.##") + "</td></tr>";
                if (PlotOwnerShip.FiledByFK != null) EmailBody += "<tr><td>FiledByFK</td><td>" + PlotOwnerShip.FiledByFK.Value.ToString("0.##") + "</td></tr>";
                EmailBody += "<tr><td>IsApprovalComplete</td><td>" + PlotOwnerShip.IsApprovalComplete.ToString() + "</td></tr>";

                if (PlotOwnerShip.SysRef != null) EmailBody += "<tr><td>SysRef</td><td>" + HttpUtility.HtmlEncode(PlotOwnerShip.SysRef) + "</td></tr>";

                EmailBody += "</table>";

                var _WhereClause = "";

                _WhereClause += "     (IsDeleted IS NULL OR IsDeleted = 0)";
                // The filter selects processing actions that are neither soft-deleted nor
                // completed. A NULL in either flag counts as 0.
                _WhereClause += " AND ((ActionCompleted IS NULL OR ActionCompleted = 0))";

                var plotOwnershipProcessingAction = await DTO.PlotOwnerShipProcessingAction(_WhereClause);

                // Only five columns are projected, so the rendered table shows just these fields
                // for each action.
                var items = plotOwnershipProcessingAction.Select(x => new { x.EntryID, x.SysRef, x.IsDisabled, x.AssessedBy, x.AssessmentDate});

                EmailBody += Utils.HtmlTableFromList(items);
                EmailBody += "<hr/>";

                var Attached = await PlotOwnerShip.PlotOwnerShipAttachmentPlotOwnerShipFKs("(IsDeleted = 0 OR IsDeleted IS NULL)");
                // The attachment section is added only when at least one non-deleted attachment
                // record exists and the ownership's folder is present.
                if(Attached.Any())
                {
                    // Files are expected under Content/plotownership/{client}/{ownership EntryID}
                    // below the application root.
                    var serverpath = HttpContext.Current.Server.MapPath("~/Content/plotownership/" + ClientName + "/" + PlotOwnerShip.EntryID.ToString());
                    if (Directory.Exists(serverpath))
                    {
                        EmailBody += "<h2>Attached Files</h2>";
                        var physicalPathserver = HttpContext.Current.Server.MapPath("~/");
                        var baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var linkUrl = serverpath.Replace(physicalPathserver, baseUrl).Replace("\\", "/");

                        var lstAttached = await PlotOwnerShip.PlotOwnerShipAttachmentPlotOwnerShipFKs("(IsDeleted = 0 OR IsDeleted IS NULL)");

                        foreach (var item in lstAttached)
                        {
                            // Null entries and records whose file is missing from the folder are
                            // skipped, so only links to existing files are written.
                            if (item == null)
                                continue;
                            if (!File.Exists(Path.Combine(serverpath, item.Filename)))
                                continue;
                            // UrlEncode turns spaces into "+", which is replaced with "%20". For
                            // example, "Site Plan.pdf" becomes "Site%20Plan.pdf".
                            var newlinkurl = linkUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            EmailBody += "<a href=\"" + newlinkurl + "\" target=\"_blank\">" + newlinkurl + "</a>" + "<br/>";
                        }
                    }
                }

                var ActionBy = await CommonBusinessLogic.GetUserEmail();
                // Unlike the processing overloads, this overload sends one mail only, with no
                // separate mail to an actioner.
                await Utils.SendMail(EmailAddress, ActionBy, "", "", EmailBody, "PURCHASE LEDGER - Compliance ( " + ClientName.ToUpper() + " ) PlotOwnerShip", true, "", Array.Empty<string>());
            }

            if (SMSNumber != "")
            {
                await Utils.SendSMS(SMSNumber, "PURCHASE LEDGER - PlotOwnerShip ( " + ClientName + " )", "");
            }
        }

        /// <summary>
        /// Send mail and SMS for plot ownership processing action
        /// </summary>
        private async Task SendMailAndSMS(PlotOwnerShipProcessing PlotOwnerShipProcessing, Utils.CrudAction PlotOwnerShipProcessingAction, string physicalPath, bool hasErrors)
        {
            // The structure mirrors the encumbrance overload, but the parent is the PlotOwnerShip
            // row named by PlotOwnerShipFK. The actioner mail here is an HTML card with a details
            // link and attachment links.
            var ClientName = Utils.GetClientName();

            var EmailAddress = "";
            var SMSNumber = "";

            (EmailAddress, SMSNumber) = await Utils.GetEmailSmsAddress(PlotOwnerShipProcessing._TableName, PlotOwnerShipProcessing.EntryID, EmailAddress, SMSNumber);
            if (EmailAddress != "")
            {
                var EmailBody = "";

                EmailBody += "<table>";
                EmailBody += "<tr><th>Field</th><th>Value</th></tr>";
                EmailBody += "<tr><td>EntryID</td><td>" + PlotOwnerShipProcessing.EntryID.ToString() + "</td></tr>";
                if (PlotOwnerShipProcessingAction == Utils.CrudAction.Create) EmailBody += "<tr><td>CreatedBy</td><td>" + PlotOwnerShipProcessing.CreatedBy.ToString() + "</td></tr>";
                if (PlotOwnerShipProcessingAction == Utils.CrudAction.Edit) EmailBody += "<tr><td>UpdatedBy</td><td>" + PlotOwnerShipProcessing.UpdatedBy.ToString() + "</td></tr>";
                if (PlotOwnerShipProcessingAction == Utils.CrudAction.Delete) EmailBody += "<tr><td>UpdatedBy</td><td>" + PlotOwnerShipProcessing.UpdatedBy.ToString() + "</td></tr>";
                EmailBody += "<tr><td>PlotOwnerShipFK</td><td>" + PlotOwnerShipProcessing.PlotOwnerShipFK.ToString() + "</td></tr>";
                EmailBody += "<tr><td>PlotOwnerShipProcessingActionFK</td><td>" + PlotOwnerShipProcessing.PlotOwnerShipProcessingActionFK.ToString() + "</td></tr>";
                EmailBody += "<tr><td>ActionBy</td><td>" + PlotOwnerShipProcessing.ActionBy.ToString() + "</td></tr>";
                EmailBody += "<tr><td>DateStarted</td><td>" + PlotOwnerShipProcessing.DateStarted.ToString("yyyy MMMM dd") + "</td></tr>";
                if (PlotOwnerShipProcessing.DateCompleted != null) EmailBody += "<tr><td>DateCompleted</td><td>" + PlotOwnerShipProcessing.DateCompleted.Value.ToString("yyyy MMMM dd") + "</td></tr>";
                if (PlotOwnerShipProcessing.Notes != null) EmailBody += "<tr><td>Notes</td><td>" + HttpUtility.HtmlEncode(PlotOwnerShipProcessing.Notes) + "</td></tr>";

                if (PlotOwnerShipProcessing.SysRef != null) EmailBody += "<tr><td>SysRef</td><td>" + HttpUtility.HtmlEncode(PlotOwnerShipProcessing.SysRef) + "</td></tr>";

                EmailBody += "</table>";

                var sql = "";

                sql += " SELECT ";
                sql += " 	*";
                sql += " FROM";
                sql += " 	PlotOwnerShip";
                sql += " WHERE";
                // The soft-delete filter is added only for Create. For Edit and Delete it is left
                // out, so a row already flagged deleted is still returned and shown.
                sql += " 	" + (PlotOwnerShipProcessingAction == Utils.CrudAction.Create ? "(IsDeleted IS NULL OR IsDeleted = 0) AND" : "");

                sql += "    EntryID = " + PlotOwnerShipProcessing.PlotOwnerShipFK.ToString();
                sql += "";
                sql += "";
                sql += "";
                sql += "";

                var dt = await Utils.GetDTAsync(sql);
                // The placeholder includes the ownership FK, so an empty result can be traced to
                // the referenced ID.
                if (dt == null || dt.Rows.Count == 0)
                    EmailBody += "<p>No data found for ownership " + PlotOwnerShipProcessing.PlotOwnerShipFK.ToString() + "</p>";
                else
                {
                    EmailBody += "<p>Ownership to process:</p>";
                    EmailBody += Utils.HtmlTableFromDataTable(dt);
                }


                // The same query is reused with "*" replaced by six columns. It keeps the
                // Create-dependent deleted filter from the query above.
                var dtActioner = await Utils.GetDTAsync(sql.Replace("*", "EntryID, SysRef, IsDisabled, AssessedBy, AssessmentDate, ActionBy"));
                if (dtActioner == null || dtActioner.Rows.Count == 0)
                    EmailBody += "<p>No data found for ownership " + PlotOwnerShipProcessing.PlotOwnerShipFK.ToString() + "</p>";
                else
                {
                    EmailBody += "<p>Ownership that has changed status</p>";
                    EmailBody += Utils.HtmlTableFromDataTable(dtActioner, "table", "table table-sm table-bordered");

                    //ownership detail
                    var SysRef = "";
                    SysRef += "<div class=\"card\">";
                    SysRef += "<div class=\"card-block\">";
                    SysRef += "<div class=\"table-responsive\">";
                    // The heading links to the ownership details page under Utils.BaseUrl. Its
                    // text is the encoded SysRef and IsDisabled values joined by " - ".
                    SysRef += "<h2><a class=\"page-header\" href=\"" + Utils.BaseUrl + "PlotOwnerShip/Details/" + PlotOwnerShipProcessing.PlotOwnerShipFK.ToString() + "\">" + HttpUtility.HtmlEncode(dtActioner.Rows[0]["SysRef"]?.ToString()) + " - " + HttpUtility.HtmlEncode(dtActioner.Rows[0]["IsDisabled"]?.ToString()) + "</a></h2>";

                    SysRef += "<h2>Processed Plot Attachments</h2>";
                    // This folder is keyed by the processing record's EntryID, not by the
                    // ownership ID, so it lists files saved for this processing step.
                    var serverpath = HttpContext.Current.Server.MapPath("Content/plotOwnershipProcessing/" + ClientName + "/" + PlotOwnerShipProcessing.EntryID.ToString());
                    if (Directory.Exists(serverpath))
                    {
                        var physicalPathserver = HttpContext.Current.Server.MapPath("././");
                        var baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The link base comes from swapping the mapped root prefix for the
                        // request's scheme and authority, with backslashes turned into URL
                        // slashes.
                        var linkUrl = serverpath.Replace(physicalPathserver, baseUrl).Replace("\\", "/");

                        // Attachments are read through the processing record. Null entries and
                        // files missing on disk are skipped below.
                        foreach (var item in await PlotOwnerShipProcessing.PlotOwnerShipAttachmentProcessingPlotOwnerShipProcessingFKs("(IsDeleted = 0 OR IsDeleted IS NULL)"))
                        {
                            if (item == null)
                                continue;
                            if (!File.Exists(Path.Combine(serverpath, item.Filename)))
                                continue;
                            var newlinkurl = linkUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            SysRef += "<a class=\"page-header\" href=\"" + newlinkurl + "\" target=\"_blank\">" + newlinkurl + "</a>" + "<br/>";
                        }
                    }

                    SysRef += "</div>";
                    SysRef += "</div>";
                    SysRef += "</div>";

                    // A blank or DBNull ActionBy sends the card to the fixed fallback notification
                    // address.
                    var EmailAddress2 = (dtActioner.Rows[0]["ActionBy"].ToString() == "" ? "notifications@mail.example" : dtActioner.Rows[0]["ActionBy"].ToString());

                    var ActionBy = await CommonBusinessLogic.GetUserEmail();

                    // The card, not EmailBody, is the message here. The subject ends with the
                    // row's IsDisabled value, and null is passed where the other sends pass empty
                    // strings.
                    await Utils.SendMail(EmailAddress2, ActionBy, null, null, SysRef, "PURCHASE LEDGER - Compliance ( " + ClientName.ToUpper() + " ) " + dtActioner.Rows[0]["IsDisabled"]?.ToString(), true, null, null);
                }

                var ActionByes = await CommonBusinessLogic.GetUserEmail();
                // The admin copy with the full body is always sent last when an email target
                // exists, whether or not the ownership row was found.
                await Utils.SendMail(EmailAddress, ActionByes, "", "", EmailBody, "PURCHASE LEDGER - Compliance ( " + ClientName.ToUpper() + " )_ADMIN", true, "", Array.Empty<string>());
            }

            if (SMSNumber != "")
            {
                // The SMS text names only the client, regardless of the action or record.
                await Utils.SendSMS(SMSNumber, "PURCHASE LEDGER - Compliance ( " + ClientName + " )", "");
            }
        }
        #endregion
    }
}
