/*
 * Builds and sends email and text notifications for three kinds of records: plot ownership
 * processing steps, plot surveys and price catalog entries. Each method asks
 * Utils.GetEmailSmsAddress for the recipients configured for the entry's table name and ID. It
 * then builds an HTML body with one line per field and mails it along with the current user's
 * address, and sends a short text whenever a number came back. The processing notification also
 * queries the ownership record and its history table, renders both as HTML tables and sends a
 * second message when history exists. The survey notification links only those attachment files
 * that are still present on disk.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PlotOwnerShipProcessing Notification
        /// <summary>
        /// The action decides which audit line goes into the body: Create shows CreatedBy, while
        /// Edit and Delete both show UpdatedBy.
        /// </summary>
        public async Task PlotOwnerShipProcessingNotification(PlotOwnerShipProcessing entry, Utils.CrudAction cr)
        {
            // The client name is tagged into each subject in upper case, for example "[ACME]", and
            // goes into the text message unchanged.
            var clientName = Utils.GetClientName();
            var emailAddr = "";
            var smsnumber = "";

            (emailAddr, smsnumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddr, smsnumber);

            // Email work runs only when the lookup returned a non-empty address; the text message
            // at the end depends only on the SMS number, so it can go out even when no email does.
            if (emailAddr != "")
            {
                if (cr == Utils.CrudAction.Create) { }
                if (cr == Utils.CrudAction.Create) { }
                if (cr == Utils.CrudAction.Create) { }

                var body = "PlotOwnershipProcessing";
                body += $"<br>ID: {entry.EntryID}";
                // User-entered text fields are HTML-encoded before they are appended, because the
                // body is HTML; numeric keys and dates are inserted as they are.
                if (cr == Utils.CrudAction.Create) body += $"<br>Created by: {HttpUtility.HtmlEncode(entry.CreatedBy)}";
                if (cr == Utils.CrudAction.Edit) body += $"<br>Updated by: {HttpUtility.HtmlEncode(entry.UpdatedBy)}";
                if (cr == Utils.CrudAction.Delete) body += $"<br>Deleted by: {HttpUtility.HtmlEncode(entry.UpdatedBy)}";
                body += $"<br>Plot Ownership: {entry.PlotOwnerShipFK}";
                body += $"<br>Status: {entry.PlotOwnerShipProcessingActionFK}";
                body += $"<br>Action by: {HttpUtility.HtmlEncode(entry.ActionBy)}";
                // The "hh:mm tt" format gives a 12-hour clock with a designator, so 14:05 shows as
                // "02:05 PM" under an English culture.
                body += $"<br>Action date: {entry.DateStarted.ToString("yyyy-MM-dd hh:mm tt")}";
                if (entry.DateCompleted.HasValue)
                    body += $"<br>Completion date: {entry.DateCompleted.Value.ToString("yyyy-MM-dd hh:mm tt")}";
                // Notes and SysRef lines are left out entirely when they are null, rather than
                // printed empty.
                if (entry.Notes!=null) body += $"<br>Notes: {HttpUtility.HtmlEncode(entry.Notes)}";
                if (entry.SysRef != null) body += $"<br>SysRef: {HttpUtility.HtmlEncode(entry.SysRef)}";

                //get plot ownership info
                var qryPO = "";
                qryPO += "SELECT erpPloOwnershipFK [ERP Ref]";
                // The owner name is concatenated in SQL, so under the default null-concatenation
                // setting one null name part makes the whole column null.
                qryPO += ",(SELECT tItFirstName + ' '+tItOtherName + '\\'+ tItFamilyName FROM  revo_data.Itemtable where Itemtable.tItEntryID = po.ntfk_erpItemFk) Owner";
                // The zone takes the first matching Level1 name and appends the parent's English
                // name only when one exists.
                qryPO += ",(SELECT top(1)Name + CASE WHEN ParentNameEn IS NOT NULL THEN ' '+ParentNameEn ELSE '' END FROM dbo.Level1 where Level1PK = po.ntfk_erpLevel1Fk) Zone";
                qryPO += ",tPLdPlotNo [Plot No]";
                qryPO += ",[Total Area SQM]";
                // CONVERT style 120 truncated to 19 characters gives "yyyy-mm-dd hh:mi:ss"
                // timestamps.
                qryPO += ", CONVERT(VARCHAR(19), createdat_ts, 120) [Created]";
                qryPO += ",(SELECT dbo.fGetDataSetting(createdby_uid)) [Created by]";
                qryPO += ", CONVERT(VARCHAR(19), updated_ts, 120) [Updated]";
                qryPO += ",(SELECT dbo.fGetDataSetting(updatedby_uid)) [Updated by]";
                qryPO += " FROM gdeerpdata.dbo.PlotOwnerShip po";
                qryPO += " INNER JOIN revo_data.PlotDevelopment pd on pd.tPLdEntryID = po.erpPlotDevelopmentFK ";
                qryPO += $" WHERE po.erpPloOwnershipPK={entry.PlotOwnerShipFK}";
                // Soft-deleted ownership rows, those with deleted_ts set, are excluded from both
                // the record and the history query.
                qryPO += " AND po.deleted_ts IS NULL ";

                // A null result and an empty result are treated the same way, so the body always
                // says whether a record was found.
                var dt = await Utils.GetDTAsync(qryPO);
                if (dt == null || dt.Rows.Count == 0)
                {
                    body += "<br><br>No Plot Ownership record found";
                }
                else
                {
                    body += "<br><br>Plot Ownership";
                    body += Utils.HtmlTableFromDataTable(dt, "{color:#A4CD39;background:#9dd6eb;border-collapse:collapse;}", "th{border:1px solid #5C9BD1;padding:5px;}td{border:1px solid #5C9BD1;padding:5px;}");
                }

                //plot ownership history
                dt = await Utils.GetDTAsync(qryPO.Replace("PlotOwnerShip", "PlotOwnerShipObj"));
                // The history query reuses the text above with every "PlotOwnerShip" replaced.
                // Because Replace is case-sensitive, only the table name matches, turning
                // "dbo.PlotOwnerShip po" into "dbo.PlotOwnerShipObj po" while column names such as
                // erpPloOwnershipFK stay unchanged.
                if (dt == null || dt.Rows.Count == 0)
                {
                    body += "<br><br>No Plot Ownership history record found";
                }
                else
                {
                    body += "<br><br>Plot Ownership history";
                    body += Utils.HtmlTableFromDataTable(dt, "{color:#A4CD39;background:#9dd6eb;border-collapse:collapse;}", "th{border:1px solid #5C9BD1;padding:5px;}td{border:1px solid #5C9BD1;padding:5px;}");

                    var objHist = "";
                    objHist += "<br>Plot Ownership history";
                    objHist += $"<br>Plot Ownership: {entry.PlotOwnerShipFK}";
                    // Only the first history row feeds this separate message; a database null in a
                    // column prints as an empty string.
                    objHist += $"<br>Plot No: {HttpUtility.HtmlEncode(dt.Rows[0]["Plot No"]?.ToString())}";
                    objHist += $"<br>ERP Ref: {HttpUtility.HtmlEncode(dt.Rows[0]["ERP Ref"]?.ToString())}";
                    objHist += "<br><a href='http://203.0.113.10:5000/PlotOwnershipObj/EditHistory'>history</a>";
                    // Rows[0]["Owner"] becomes "N/A" when the Owner column is empty, which is also
                    // the case when it is a database null, since DBNull converts to "".
                    var objEmail = dt.Rows[0]["Owner"].ToString() == "" ? "N/A" : dt.Rows[0]["Owner"].ToString();
                    var curuser = await CommonBusinessLogic.GetUserEmail();
                    // Rows[0][4] is read by position; in the SELECT order above, index 4 is the
                    // [Total Area SQM] column.
                    await Utils.SendMail(objEmail, curuser, dt.Rows[0][4].ToString(), "", objHist,
                        "[" + clientName.ToUpper() + "] PlotOwnershipProcessing: " + dt.Rows[0]["ERP Ref"]?.ToString(), true, null, null);

                    objEmail = null;
                    curuser = null;
                    objHist = null;
                }

                // The main email is sent after the history branch, so its body already holds both
                // tables or both "not found" lines.
                await Utils.SendMail(emailAddr, await CommonBusinessLogic.GetUserEmail(), "", "", body,
                    "[" + clientName.ToUpper() + "] PlotOwnershipProcessing");

                body = null;
                qryPO = null;
                dt = null;
            }

            //sms
            if (smsnumber != "") await Utils.SendSMS(smsnumber, "PlotOwnershipProcessing [" + clientName + "] is created");
        }
        #endregion

        #region PlotSurvey Notification
        //plot survey
        public async Task PlotSurveyNotification(PlotSurvey entry, Utils.CrudAction cr, string custEmail = "", bool isClient = false)
        {
            var clientName = Utils.GetClientName();
            var emailAddr = "";
            var smsnumber = "";

            (emailAddr, smsnumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddr, smsnumber);

            if (emailAddr != "")
            {
                if (cr == Utils.CrudAction.Create) { }
                if (cr == Utils.CrudAction.Create) { }
                if (cr == Utils.CrudAction.Create) { }

                var body = "PlotSurvey";
                body += $"<br>ID: {entry.EntryID}";
                if (cr == Utils.CrudAction.Create) body += $"<br>Created by: {HttpUtility.HtmlEncode(entry.CreatedBy)}";
                if (cr == Utils.CrudAction.Edit) body += $"<br>Updated by: {HttpUtility.HtmlEncode(entry.UpdatedBy)}";
                if (cr == Utils.CrudAction.Delete) body += $"<br>Deleted by: {HttpUtility.HtmlEncode(entry.UpdatedBy)}";
                // The F2 format prints the plot key with two decimals, so a key of 42 shows as
                // "42.00".
                if (entry.PlotFK.HasValue) body += $"<br> Plot: {entry.PlotFK.Value:F2}";
                body += $"<br> Survey date: {entry.SurveyDate.ToString("yyyy-MM-dd hh:mm tt")}";
                if (entry.LandSize.HasValue) body += $"<br> Land size (m2):: {entry.LandSize.Value:F2}";
                if (entry.LandSizeUnitFK.HasValue) body += $"<br> Land size unit: {entry.LandSizeUnitFK.Value:F2}";
                body += $"<br> Is GPS Complete: {entry.IsGPSComplete}";
                if (entry.SysRef != null) body += $"<br>SysRef: {HttpUtility.HtmlEncode(entry.SysRef)}";

                // This first attachment query only decides whether to look on disk; the loop below
                // queries the attachments again to iterate them.
                var attachments = await entry.PlotSurveyAttachmentPlotSurveyFKs(@"Filename,AttachmentTypeFk");
                if (attachments.Any())
                {
                    attachments = null;
                    // Attachments are expected in a per-client, per-survey folder; if that folder
                    // is missing, no Attachments section is written at all.
                    var filepath = System.Web.HttpContext.Current.Server.MapPath("~/PlotSurveyAttachments/" + clientName + "/" + entry.EntryID);
                    if (Directory.Exists(filepath))
                    {
                        body += "<br><br>Attachments";
                        var _mdir = System.Web.HttpContext.Current.Server.MapPath("~");
                        var _http = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        // The physical path becomes a URL by swapping the application root for the
                        // request's scheme and host, then turning backslashes into forward
                        // slashes.
                        var httpfilepath = filepath.Replace(_mdir, _http).Replace(@"\", @"/");

                        foreach (PlotSurveyAttachment attachment in await entry.PlotSurveyAttachmentPlotSurveyFKs(@"Filename,AttachmentTypeFk"))
                        {
                            // Null rows, and rows whose file no longer exists in the folder, are
                            // skipped, so only files present on disk get links.
                            if (attachment == null || !File.Exists(Path.Combine(filepath, attachment.Filename))) continue;
                            // UrlEncode turns spaces into '+', which is swapped for %20, so "site
                            // plan.pdf" becomes "site%20plan.pdf".
                            var asurl = httpfilepath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
                            body += @"<br><a href='" + asurl + @"' target=_blank >" + asurl + "</a>";
                            asurl = null;
                        }
                        _mdir = null;
                        _http = null;
                        httpfilepath = null;
                    }
                    filepath = null;
                }

                // The current user's address is passed with the configured recipients, as in the
                // other notifications.
                var curuser = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddr, curuser, "", "", body,
                "[" + clientName.ToUpper() + "] PlotSurvey");
                curuser = null;

                body = null;
            }

            //sms
            if (smsnumber != "") await Utils.SendSMS(smsnumber, "PlotSurvey [" + clientName + "] is created");
        }

        #endregion

        #region PriceCatalog Notification
        public async Task PriceCatalogNotification(PriceCatalog entry, Utils.CrudAction cr, string custEmail = "", bool isClient = false)
        {
            var clientName = Utils.GetClientName();
            var emailAddr = "";
            var smsnumber = "";

            (emailAddr, smsnumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddr, smsnumber);

            if (emailAddr != "")
            {
                if (cr == Utils.CrudAction.Create) { }
                if (cr == Utils.CrudAction.Create) { }
                if (cr == Utils.CrudAction.Create) { }

                var body = "PriceCatalog";
                body += $"<br>ID: {entry.EntryID}";
                if (cr == Utils.CrudAction.Create) body += $"<br>Created by: {HttpUtility.HtmlEncode(entry.CreatedBy)}";
                if (cr == Utils.CrudAction.Edit) body += $"<br>Updated by: {HttpUtility.HtmlEncode(entry.UpdatedBy)}";
                if (cr == Utils.CrudAction.Delete) body += $"<br>Deleted by: {HttpUtility.HtmlEncode(entry.UpdatedBy)}";
                // The price and tree fields are written with default formatting and are always
                // included, unlike the optional SysRef line.
                body += $"<br>Unit Selling Price/m2: {entry.UnitSellingPriceSqm}";
                body += $"<br>Trees Included: {entry.TreesIncluded}";
                body += $"<br>Trees by Sqm: {entry.TreesPriceSqm}";
                body += $"<br>Registration: {entry.RegistrationBeingPrice}";
                body += $"<br>Unregistration: {entry.UnregistrationBeingPrice}";
                body += $"<br>From: {entry.EffectiveFrom.ToString("yyyy-MM-dd hh:mm tt")}";
                body += $"<br>Investor: {entry.InvestorPrice}";
                if (entry.SysRef != null) body += $"<br>SysRef: {HttpUtility.HtmlEncode(entry.SysRef)}";

                var curuser = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddr, curuser, "", "", body,
                "[" + clientName.ToUpper() + "] PriceCatalog");
                curuser = null;

                body = null;
            }

            //sms
            if (smsnumber != "") await Utils.SendSMS(smsnumber, "PriceCatalog [" + clientName + "] is created");
        }
        #endregion
    }
}
