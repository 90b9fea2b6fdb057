/*
 * Sends email and SMS notifications for three records: Talvinia applications, processing tasks on
 * those applications, and customs duties. Each method passes the record's table name and entry ID
 * to GetEmailSmsAddress, which returns an email recipient and an SMS recipient. When the email
 * recipient is non-empty, the method builds an HTML body, adding optional fields only when they
 * are present, plus tables from database queries. It then sends the body through SendMail, with
 * the current user's address as the second argument. The first two methods also send a short SMS
 * when the SMS recipient is non-empty, and the task method can send an extra message built from
 * its completed-stages query.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Resources;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task SendOwnerTalviniaApplicationProcessingNotificationAsync(TalviniaApplication oIa, Utils.CrudAction Action)
        {
            var sClientName = GetClientName();
            var sRecipient = "";
            var sRecipientCDM = "";
            (sRecipient, sRecipientCDM) = await GetEmailSmsAddress(oIa._TableName, oIa.EntryID, sRecipient, sRecipientCDM);
            // An empty email recipient skips the whole body and the mail, but the SMS branch below
            // still runs on its own check.
            if (sRecipient != "")
            {
                var sHtml = $"<p>Hi,</p><br> " +
                    $"<p>Application has been processed:</p>" +
                    $"<p>Application Entry ID: {oIa.EntryID}</p>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy; any other
                // action value adds no author line.
                if (Action == Utils.CrudAction.Create) sHtml += $"<p>Created By: {HttpUtility.HtmlEncode(oIa.CreatedBy)}</p>";
                if (Action == Utils.CrudAction.Edit) sHtml += $"<p>Updated By: {HttpUtility.HtmlEncode(oIa.UpdatedBy)}</p>";
                if (Action == Utils.CrudAction.Delete) sHtml += $"<p>Updated By: {HttpUtility.HtmlEncode(oIa.UpdatedBy)}</p>";
                sHtml += $"<p>Importer FK: {oIa.ImporterFK}</p>" +
                    $"<p>Talvinia Purpose FK: {oIa.TalviniaPurposeFK}</p>";
                if (oIa.PortLocationFK != null)
                    sHtml += $"<p>PortLocation FK: {oIa.PortLocationFK.Value.ToString("##,#")}</p>";
                sHtml += $"<p>Application Date: {oIa.ApplicationDate.ToString("yyyy-MM-dd")}</p>";
                if (oIa.ApplicableYear != null) sHtml += $"<p>Year app. valid for: {oIa.ApplicableYear}</p>";
                if (oIa.ApprovalDate != null) sHtml += $"<p>Approval Date: {oIa.ApprovalDate.Value.ToString("yyyy-MM-dd")}</p>";
                if (oIa.ClearanceDate != null) sHtml += $"<p>Cleared On: {oIa.ClearanceDate.Value.ToString("yyyy-MM-dd")}</p>";
                if (oIa.Verificationdate != null) sHtml += $"<p>Verification Date: {oIa.Verificationdate.Value.ToString("yyyy-MM-dd")}</p>";
                if (oIa.BillDetailsFK != null) sHtml += $"<p>BillDetails FK: {oIa.BillDetailsFK.Value.ToString("##,#")}</p>";
                if (oIa.SysRef != null) sHtml += $"<p>System Reference: {HttpUtility.HtmlEncode(oIa.SysRef)}</p>";
                sHtml += "<p><b><u>PROCESSING STAGES</u></b></p>";
                // The stage table is built from whatever this call returns for an empty argument;
                // no filter by this application is applied here.
                var oIapaL = await DTO.TalviniaApplicationProcessingAction("");
                // The projection sorts a missing stage SortNumeric to 0 and always leaves Status
                // empty.
                var qIapaL = oIapaL.Select(a => new
                {
                    Stage = a.ProcessingStage.Name,
                    Task = a.ProcessingTask.Name,
                    Sort = a.ProcessingStage.SortNumeric ?? 0,
                    Status = ""
                });
                // Select is deferred and keeps its own reference to the source list, so clearing
                // this variable does not empty qIapaL; HtmlTableFromList enumerates it afterwards.
                oIapaL = null;
                // The header link passes column index 2, which is Sort when counting from zero, to
                // a sort_table function in the rendered page.
                sHtml += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(qIapaL, @"<table border='1'><tr> <th>Stage</th> <th>Task</th><th>Sort <a href='javascript:void()' onclick='sort_table(this.closest("+"\"table\""+ @"), 2)'>&#8597;</a></th></tr>", "</table>");
                sHtml += "<br><p><b>DOCUMENT/EXHIBIT REQUIREMENTS</b></p>";
                // This first fetch only checks whether any attachment records exist; the list is
                // fetched again inside the folder check before the links are built.
                var oIaLA = await oIa.TalviniaApplicationAttachmentTalviniaApplicationFKs("");
                if (oIaLA.Any())
                {
                    oIaLA = null;
                    // Attachments are stored per client and per application, in
                    // UserFiles/Talvinia-Applications/{client}/{EntryID}. The documents section
                    // appears only if this folder exists.
                    string sPath = HttpContext.Current.Server.MapPath("~/UserFiles/Talvinia-Applications/" + sClientName + "/" + oIa.EntryID);
                    if (Directory.Exists(sPath))
                    {
                        sHtml += "<p>Application attached documents:</p>";
                        string sPathRoot = HttpContext.Current.Server.MapPath("~/");
                        string sUrlRoot = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string sPathToCheck = sPath.Replace(sPathRoot, sUrlRoot).Replace("\\", "/");

                        var iaaLA = await oIa.TalviniaApplicationAttachmentTalviniaApplicationFKs("");

                        foreach (var tblItem in iaaLA)
                        {
                            // Null entries and records whose file is missing from the folder are
                            // skipped, so only files actually on disk are linked.
                            if (tblItem == null) continue;
                            if (!File.Exists(Path.Combine(sPath, tblItem.Filename))) continue;

                            // UrlEncode writes spaces as "+", which a path segment would not read
                            // as a space, so they are changed to %20: "my file.pdf" becomes
                            // "my%20file.pdf".
                            string sTmpLink = sPathToCheck + "/" + HttpUtility.UrlEncode(tblItem.Filename).Replace("+", "%20");
                            sHtml += "<a href=" + sTmpLink + ">" + sTmpLink + "</a><br>";
                        }
                    }
                }
                // The subject joins a fixed prefix, the client name in upper case, and
                // "-Application processed".
                await SendMail(sRecipient, await CommonBusinessLogic.GetUserEmail(), "", "", sHtml, "Talvinia Application Notification: " + sClientName.ToUpper() + "-Application processed");
            }
            if (sRecipientCDM != "")
            {
                // The SMS carries no record details, only the client name.
                await SendSMS(sRecipientCDM, "Dear Business Partner - Your " + sClientName + " Talvinia application has just been updated.", "", "1", "", "");
            }
        }

        public static async Task SendOwnerTalviniaApplicationProcessingActionNotificationAsync(TalviniaApplicationProcessing oIapa, Utils.CrudAction Action, string sNote = "", bool bForce = false)
        {
            var sClientName = GetClientName();
            var sRecipient = "";
            var sRecipientCDM = "";
            (sRecipient, sRecipientCDM) = await GetEmailSmsAddress(oIapa._TableName, oIapa.EntryID, sRecipient, sRecipientCDM);
            if (sRecipient != "")
            {
                // The email for a processing task always lists its application FK, action FK,
                // performer and start date, and adds completion date, notes and reference only
                // when they are set.
                var sHtml = $"<p>Dear Business Partner,</p><br>" +
                    $"<p>Application task:</p>" +
                    $"<p>Application Task Entry ID: {oIapa.EntryID}</p>";
                if (Action == Utils.CrudAction.Create) sHtml += $"<p>Created By: {HttpUtility.HtmlEncode(oIapa.CreatedBy)}</p>";
                if (Action == Utils.CrudAction.Edit) sHtml += $"<p>Updated By: {HttpUtility.HtmlEncode(oIapa.UpdatedBy)}</p>";
                if (Action == Utils.CrudAction.Delete) sHtml += $"<p>Updated By: {HttpUtility.HtmlEncode(oIapa.UpdatedBy)}</p>";
                sHtml += $"<p>Talvinia Application FK: {oIapa.TalviniaApplicationFK}</p>" +
                    $"<p>Talvinia Application Processing Action FK: {oIapa.TalviniaApplicationProcessingActionFK}</p>" +
                    $"<p>Action By: {HttpUtility.HtmlEncode(oIapa.ActionBy)}</p>" +
                    $"<p>Date Started: {oIapa.DateStarted.ToString("yyyy-MM-dd")}</p>";
                if (oIapa.DateCompleted != null)
                    sHtml += $"<p>Date Completed: {oIapa.DateCompleted.Value.ToString("yyyy-MM-dd")}</p>";
                if (oIapa.Notes != null) sHtml += $"<p>Notes: {HttpUtility.HtmlEncode(oIapa.Notes)}</p>";
                if (oIapa.SysRef != null) sHtml += $"<p>System Reference: {HttpUtility.HtmlEncode(oIapa.SysRef)}</p>";

                string sSql = "";
                // The inner query keeps only task rows without a completion date. The outer joins
                // bring in stage and resource area data, and the final filter limits results to
                // the same application as the task being reported.
                sSql += @" Select distinct a.*
                    From (Select a.*
                        from ipa a 
                        inner join TalviniaApplication b1 on a.TalviniaApplicationFK = b1.EntryID
                        inner join TalviniaApplicationProcessingAction b3 on a.TalviniaApplicationProcessingActionFK = b3.EntryID where a.DateCompleted is null) a
                        inner join TalviniaApplicationProcessingAction b3 on a.TalviniaApplicationProcessingactionFK = b3.EntryID
                        left join ProcessingStage b4 on b3.ProcessingStageFK = b4.EntryID
                        left join ResourceAreaAllocation b5 on b3.ResourceAreaAllocationFK = b5.EntryID
                        inner join ResourceArea b6 on b5.ResourceAreaFK = b6.EntryID where TalviniaApplicationFK=" + oIapa.TalviniaApplicationFK + " ";
                // A null table and an empty table are treated alike and both produce the "no
                // pending stages" text.
                var oDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(sSql);
                if (oDT == null || oDT.Rows.Count == 0)
                {
                    sHtml += @"<p>There are no pending stages.</p>";
                }
                else
                {
                    sHtml += @"<p><b>Pending Application Stages:</b></p>";
                    sHtml += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(oDT, "<table border='1'>", "</table>");
                }

                // The completed-stages query is made by replacing text in the same SQL. It works
                // only while the SQL contains exactly "where a.DateCompleted is null"; otherwise
                // the replace does nothing and the pending rows are queried again.
                oDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(sSql.Replace(@"where a.DateCompleted is null", @"where a.DateCompleted is not null"));
                if (oDT == null || oDT.Rows.Count == 0)
                {
                    sHtml += @"<p>There are no completed stages.</p>";
                }
                else
                {
                    sHtml += @"<p><b>Completed Application Stages:</b></p>";
                    sHtml += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(oDT, "<table border='1'>", "</table>");

                    // This second message is built only when completed stages exist, and it is
                    // sent before the main task email.
                    var sOwnerHtml = "";
                    sOwnerHtml += "<p>Dear Business Partner,</p><br>";
                    sOwnerHtml += "<p>Talvinia Application FK: " + oIapa.TalviniaApplicationFK + "</p>";
                    // Columns are read by position (5, 1, 6, 7) from the first completed row, so
                    // they depend on the column order that a.* returns.
                    sOwnerHtml += "<p>Applicant: " + HttpUtility.HtmlEncode(oDT.Rows[0][5]?.ToString()) + "</p>";
                    sOwnerHtml += "<p>Application: " + HttpUtility.HtmlEncode(oDT.Rows[0][1]?.ToString()) + "</p>";
                    sOwnerHtml += "<p>Please login to your account to proceed.</p>";

                    // An empty value in column 6 is replaced by a fixed fallback string before it
                    // is passed as the first SendMail argument.
                    var sPhone = oDT.Rows[0][6].ToString() == "" ? "0700000000" : oDT.Rows[0][6].ToString();

                    var sMyMail = await CommonBusinessLogic.GetUserEmail();
                    // Column 7 of the first completed row goes in as the third argument. The extra
                    // true, null and null arguments are passed only on this call.
                    await SendMail(sPhone, sMyMail, oDT.Rows[0][7].ToString(), "", sOwnerHtml, "Talvinia Application Notification: " + sClientName.ToUpper() + "-Task Processed-" + oDT.Rows[0][1]?.ToString(), true, null, null);
                }

                // The main task email goes to the resolved recipient whether or not the extra
                // message above was sent.
                await SendMail(sRecipient, await CommonBusinessLogic.GetUserEmail(), "", "", sHtml, "Talvinia Application Notification: " + sClientName.ToUpper() + "-Application task");
            }
            if (sRecipientCDM != "")
            {
                await SendSMS(sRecipientCDM, "Dear Business Partner - A task on your " + sClientName + " Talvinia application has just been updated.", "", "1", "", "");
            }
        }

        /// <summary>
        /// This method builds only an email; it sends no SMS even though an SMS recipient is
        /// resolved.
        /// </summary>
        public static async Task SendOwneCustomsDutyNotificationAsync(CustomsDuty oIa, Utils.CrudAction Action, string sNote = "", bool bForce = false)
        {
            var sClientName = GetClientName();
            var sRecipient = "";
            var sRecipientCDM = "";
            (sRecipient, sRecipientCDM) = await GetEmailSmsAddress(oIa._TableName, oIa.EntryID, sRecipient, sRecipientCDM);
            if (sRecipient != "")
            {
                // The title starts as "Duty - Calculated", so Create and any action other than
                // Edit or Delete give that wording.
                var title = "Duty - Calculated";
                if (Action == Utils.CrudAction.Create) title = "Duty - Calculated";
                if (Action == Utils.CrudAction.Edit) title = "Duty - Updated";
                if (Action == Utils.CrudAction.Delete) title = "Duty - Removed";
                var sHtml = $"<p>Hi,</p><br>" +
                    $"<p>{title}:</p>" +
                    $"<p>CustomsDuty Entry ID: {oIa.EntryID}</p>" +
                    $"<p>Created By: {HttpUtility.HtmlEncode(oIa.CreatedBy)}</p>";
                if (oIa.ConsignmentPagingFK != null) sHtml += $"<p>Consignment Paging FK: {oIa.ConsignmentPagingFK.Value.ToString("##,#")}</p>";
                if (oIa.ManifestDocumentFK != null) sHtml += $"<p>Manifest Document FK: {oIa.ManifestDocumentFK.Value.ToString("##,#")}</p>";
                // AsycudaDocumentFK is formatted without a null check, while the optional FKs
                // above are checked first.
                sHtml += $"<p>ASYCUDAdocument FK: {oIa.AsycudaDocumentFK.ToString("##,#")}</p>" +
                    $"<p>TalviniaApplication FK: {oIa.TalviniaApplicationFK}</p>";
                if (oIa.TradePolicyFK != null) sHtml += $"<p>Trade Policy FK: {oIa.TradePolicyFK.Value.ToString("##,#")}</p>";
                if (oIa.DutyDate != null) sHtml += $"<p>Duty Date: {oIa.DutyDate.Value.ToString("yyyy-MM-dd")}</p>";
                // Approval, tester and test flag are always printed, even when they are empty.
                // ApprovalDate is formatted directly with no null check.
                sHtml += $"<p>Duty Is Approved: {oIa.IsApproved}</p>" +
                    $"<p>Date Approved: {oIa.ApprovalDate.ToString("yyyy-MM-dd")}</p>" +
                    $"<p>Approved by: {HttpUtility.HtmlEncode(oIa.ApprovedBy)}</p>" +
                    $"<p>Is for Testing Only: {oIa.isTestOnly}</p>" +
                    $"<p>Tested by: {HttpUtility.HtmlEncode(oIa.TestedBy)}</p>" +
                    $"<p>Cleared on: {oIa.DutyDate?.ToString("yyyy-MM-dd")}</p>";
                if (oIa.ClearedBy != null) sHtml += $"<p>Cleared by: {HttpUtility.HtmlEncode(oIa.ClearedBy)}</p>";
                // MonthCleared is converted to an int and turned into a month name by
                // clsText.MonthName.
                if (oIa.MonthCleared != null) sHtml += $"<p>Clearance month: {clsText.MonthName(Convert.ToInt32(oIa.MonthCleared))}</p>";
                if (oIa.SysRef != null) sHtml += $"<p>System Reference: {HttpUtility.HtmlEncode(oIa.SysRef)}</p>";
                sHtml += "<p><b><u>CALCULATED DUTIES AND TAXES</u></b></p>";
                // Lists each tax line of this duty with its tax code, the combined Tax and ACD
                // name, rate, currency and amount. The currency join is a left join, so tax lines
                // without a currency still appear.
                string sSql = @"SELECT  a.EntryID as 'Tax Code',a.Tax+ACD as 'Tax Name',b.dutyrate as 'Duty Rate',d.CurrencyName+'-'+d.CurrencyCode as Currency,b.AmountToPay as 'Amount payable'
                        FROM            dbo.Taxes AS a INNER JOIN
                                                 dbo.CustomsDutyTax AS b ON a.EntryID = b.TaxesFK INNER JOIN
                                                 dbo.CustomsDuty AS c ON b.CustomsDutyFK = c.EntryID LEFT JOIN
										         Currency d on b.DutyCurrencyFK =d.EntryID
								        WHERE        (b.CustomsDutyFK = " + oIa.EntryID + " )";
                var oDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(sSql);
                if (oDT == null || oDT.Rows.Count == 0)
                {
                    sHtml += @"<p>There are no duties and taxes.</p>";
                }
                else
                {
                    // Unlike the task tables, this call uses HtmlTableFromDataTable without
                    // explicit opening and closing table tags.
                    sHtml += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(oDT);
                }
                sHtml += "</p>";
                sHtml += "<br><p>Please Login to complete applicaltion. Thank You</p>";
                // The subject ends with the duty's EntryID, so each duty record gets a distinct
                // subject line.
                await SendMail(sRecipient, await CommonBusinessLogic.GetUserEmail(), "", "", sHtml, "Updated Duty: " + sClientName.ToUpper() + "-" + oIa.EntryID);
            }
        }
    }
}
