/*
 * Sends email and SMS notifications after a create, edit or delete of three kinds of record, with
 * one EmailSmsBL overload per record type. Each overload looks up an email address and a mobile
 * number for the record's table and EntryID. An HTML email body is built and sent only when an
 * address comes back, and a short SMS is sent separately whenever a mobile number comes back. The
 * first overload lists all process actions and links uploaded files. The second queries completed
 * and pending processing steps and also mails the consultant on the earliest pending step. The
 * third catches and discards every exception it raises.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the ownership-change notice: header, audit line, record fields, a table of every
        /// process action, then links to uploaded files that still exist on disk.
        /// </summary>
        public async Task EmailSmsBL(PropertyOwnershipChange item, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string _userName, bool _sendNotification = true)
        {
            string clientName = Utils.GetClientName();

            // Empty strings go in as starting values, and an empty string coming back means no
            // address of that kind, which is what the two later checks test.
            var emailAddress = "";
            var mobile = "";

            // email - grab from db
            (emailAddress, mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, mobile);

            // Everything up to the SMS step is skipped when no email address was found; the SMS
            // step is tested on its own.
            if (emailAddress != "")
            {
                var _content = "<h6>PROPERTY OWNERSHIP CHANGE</h6>";

                _content += "<p>EntryID: " + item.EntryID + "<br/>";
                // At most one of these three lines matches; edit and delete both print UpdatedBy
                // because the record has no separate deleted-by field.
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _content += "Created by: " + HttpUtility.HtmlEncode(item.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _content += "Updated by: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _content += "Deleted by: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";
                _content += "<br/><b>PropertyOwnershipChange Details</b><br/>PropertyFK: " + item.PropertyFK + "<br/>";
                // Dates use the "dd MMM yyyy" pattern, giving a two-digit day, a short month name
                // and a four-digit year with no time part.
                _content += "TransferDate: " + item.TransferDate.ToString("dd MMM yyyy") + "<br/>";
                _content += "DateSubmitted: " + item.DateSubmitted.ToString("dd MMM yyyy") + "<br/>";
                // Optional fields are appended only when set, so missing values leave no empty
                // label in the email.
                if (item.DateCompleted != null) _content += "DateCompleted: " + item.DateCompleted.Value.ToString("dd MMM yyyy") + "<br/>";
                if (item.Notes != null) _content += "Notes: " + HttpUtility.HtmlEncode(item.Notes) + "<br/>";
                // N0 prints whole numbers with group separators under the current culture; for
                // example, 1234567 becomes "1,234,567" with English separators.
                if (item.BillDetailsFK != null) _content += "BillDetailsFK: " + item.BillDetailsFK.Value.ToString("N0") + "<br/>";
                _content += "Applicant: " + HttpUtility.HtmlEncode(item.Applicant) + "<br/>";
                if (item.SysRef != null) _content += "SysRef: " + HttpUtility.HtmlEncode(item.SysRef) + "<br/>";
                if (item.ConsiderationAmount != null) _content += "ConsiderationAmount: " + item.ConsiderationAmount.Value.ToString("N0") + "<br/>";
                // Prints the key and the currency name separated by a slash, the name coming from
                // the related currency record.
                if (item.CurrencyFK != null) _content += "CurrencyFK: " + item.CurrencyFK + "/" + HttpUtility.HtmlEncode(item.CurrencyCurrencyFK.CurrencyName) + "<br/>";
                _content += "</p>";

                // Lists every non-deleted process action, not only those linked to this record.
                // The rows are then reduced to the action name alone.
                string sqlQ1 = @" 
                    SELECT '#' AS [#],                    
                    PropertyOwnershipChangeProcessingActionAction AS [Process Action]
				    FROM PropertyOwnershipChangeProcessingAction
				    WHERE Deleted = 0
				    ORDER BY PropertyOwnershipChangeProcessingActionAction
                    ";
                var procActions = await DTO.PropertyOwnershipChangeProcessingAction(sqlQ1);
                // A single-property projection, so the HTML table gets one column of action names.
                var emailBodyProcActions = procActions.Select(x => new { A1 = x.PropertyOwnershipChangeProcessingActionAction });
                procActions = null;
                // The second argument is the lead-in text and the third is the text shown when the
                // list is empty.
                _content += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(emailBodyProcActions, "<p>Below are the Process Actions:</p>", "No Process Action defined.");
                _content += "<p></p>";

                // This first fetch only tests whether any attachment rows exist; the list is
                // fetched again for the loop below.
                var docsPages = await item.PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs("");
                if (docsPages.Any())
                {
                    docsPages = null;

                    // Uploads are stored per client and per EntryID, so the folder is looked up
                    // from both. Nothing is listed when the folder is missing, even if attachment
                    // rows exist.
                    string uploadsPath = HttpContext.Current.Server.MapPath(@"~/App_Data/uploads/PropertyOwnershipChange/" + clientName + "/" + item.EntryID);
                    if (Directory.Exists(uploadsPath))
                    {
                        _content += $"<p>Here are the documents uploaded:</p>";

                        string mainPath = HttpContext.Current.Server.MapPath(@"~/App_Data/");
                        string httpPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var replacedPath = uploadsPath.Replace(mainPath, httpPath).Replace(@"\", "/");

                        var propertyOwnershipChangeAttachment_ = await item.PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs("");
                        foreach (PropertyOwnershipChangeAttachment itemAttachment in propertyOwnershipChangeAttachment_)
                        {
                            if (itemAttachment == null) continue;
                            // Rows whose file is not on disk are skipped, so only files that exist
                            // are linked.
                            if (!File.Exists(Path.Combine(uploadsPath, itemAttachment.Filename))) continue;

                            // UrlEncode turns spaces into "+", which this changes to "%20"; "site
                            // plan.pdf" becomes "site%20plan.pdf".
                            string fileName = replacedPath + "/" + HttpUtility.UrlEncode(itemAttachment.Filename).Replace("+", "%20");
                            // The URL is HTML-encoded both in the href attribute and in the
                            // visible link text.
                            _content +=
                                $"Report: <a href='" + HttpUtility.HtmlEncode(fileName) + "'>" + HttpUtility.HtmlEncode(fileName) + "</a></br>";
                        }
                    };
                }


                // Despite its name, this is the looked-up recipient and goes in as the first
                // address; the current user's address goes in as the second.
                var senderEmail = emailAddress;
                var bccEmail = await CommonBusinessLogic.GetUserEmail();
                var subject = "Notification - " + clientName.ToUpper() + " - Property Ownership Change";

                // The true argument marks the body as HTML.
                await ErpWeb.Services.MyCode.Utils.SendMail(senderEmail, bccEmail, "", "", _content, subject, true, "", Array.Empty<string>());

                senderEmail = null;
                bccEmail = null;

                _content = null;
                emailBodyProcActions = null;
            }

            // The SMS carries only the client name and a fixed title, not the record details.
            if (mobile != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, "Property Ownership Change: " + clientName + " - Notification", "", "00000000000", "", "");
            }
        }

        /// <summary>
        /// Builds the processing-step notice: record fields, then tables of completed and pending
        /// steps for the same ownership change. When any step is pending, it also mails that step's
        /// consultant.
        /// </summary>
        public async Task EmailSmsBL(PropertyOwnershipChangeProcessing item, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string _userName, bool _sendNotification = true)
        {
            string clientName = Utils.GetClientName();

            var emailAddress = "";
            var mobile = "";

            // email - grab from db
            (emailAddress, mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                var _content = "<h6>PROPERTY OWNERSHIP CHANGE PROCESSING</h6>";

                _content += "<p>EntryID: " + item.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _content += "Created by: " + HttpUtility.HtmlEncode(item.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _content += "Updated by: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _content += "Deleted by: " + HttpUtility.HtmlEncode(item.UpdatedBy) + "<br/>";
                _content += "<br/><b>PropertyOwnershipChangeProcessing Details</b><br/>PropertyOwnershipChangeFK: " + item.PropertyOwnershipChangeFK + "<br/>";
                _content += "PropertyOwnershipChangeProcessingActionFK: " + item.PropertyOwnershipChangeProcessingActionFK + "<br/>";
                _content += "ActionBy: " + item.ActionBy + "<br/>";
                _content += "DateStarted: " + item.DateStarted.ToString("dd MMM yyyy") + "<br/>";
                if (item.DateCompleted != null) _content += "DateCompleted: " + item.DateCompleted.Value.ToString("dd MMM yyyy") + "<br/>";
                if (item.Notes != null) _content += "Notes: " + HttpUtility.HtmlEncode(item.Notes) + "<br/>";
                if (item.SysRef != null) _content += "SysRef: " + HttpUtility.HtmlEncode(item.SysRef) + "<br/>";

                string sqlQ1 = "";
                // ROW_NUMBER numbers the rows 1, 2, 3 and so on in DateStarted order for the #
                // column. The LEFT JOINs keep steps that have no action or consultant, leaving
                // those columns null.
                sqlQ1 += "SELECT ROW_NUMBER() OVER (ORDER BY P.DateStarted) AS [#], ";
                sqlQ1 += "A.PropertyOwnershipChangeProcessingActionAction AS [Action], ";
                sqlQ1 += "C.Company AS [Consultant], ";
                sqlQ1 += "C.Email AS [Email], ";
                sqlQ1 += "C.CcEmail AS [CcEmail], ";
                sqlQ1 += "P.DateStarted AS [Date Started] ";
                sqlQ1 += "FROM PropertyOwnershipChangeProcessing P ";
                sqlQ1 += "LEFT JOIN PropertyOwnershipChangeProcessingAction A ON A.EntryID = P.PropertyOwnershipChangeProcessingActionFK ";
                sqlQ1 += "LEFT JOIN Company C ON C.EntryID = P.ActionBy ";
                // The parent key is written straight into the SQL text, so every step of the same
                // ownership change is returned, not just this item.
                sqlQ1 += "WHERE P.Deleted = 0 AND P.PropertyOwnershipChangeFK = " + item.PropertyOwnershipChangeFK + " ";
                // The pending query at the second GetDTAsync call is made by replacing this exact
                // text, so any change to its wording must be matched there.
                sqlQ1 += "AND P.DateCompleted IS NOT NULL ";
                sqlQ1 += "ORDER BY P.DateStarted";

                DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(sqlQ1, false, "", "");
                // A null table and an empty table are handled the same way.
                if (dt == null || dt.Rows.Count == 0)
                {
                    _content += "</p><p>No Process Action has been completed.</p>";
                }
                else
                {
                    _content += "</p><p>Below are the completed Process Actions:</p>";
                    _content += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(dt, "<p></p>", "No Process Action completed.");
                }

                // Same query, but it keeps steps with no DateCompleted, that is, the pending ones.
                dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(sqlQ1.Replace("P.DateCompleted IS NOT NULL", "P.DateCompleted IS NULL"), false, "", "");
                if (dt == null || dt.Rows.Count == 0)
                {
                    _content += "<p>No Process Action is pending.</p>";
                }
                else
                {
                    _content += "<p>Below are the pending Process Actions:</p>";
                    _content += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(dt, "<p></p>", "No Process Action pending.");

                    var consultantContent = "";
                    consultantContent += "<h6>PROPERTY OWNERSHIP CHANGE PROCESSING</h6><p>";
                    consultantContent += "PropertyOwnershipChangeFK: " + item.PropertyOwnershipChangeFK + "<br/>";
                    // Row 0 is the pending step with the earliest DateStarted, because of the
                    // ORDER BY.
                    consultantContent += "Action: " + HttpUtility.HtmlEncode(dt.Rows[0]["Action"]?.ToString()) + "<br/>";
                    consultantContent += "Consultant: " + HttpUtility.HtmlEncode(dt.Rows[0]["Consultant"]?.ToString()) + "<br/>";
                    consultantContent += "</p><p>Please attend to this Process Action.</p>";

                    // An empty Email falls back to a fixed notifications address. A database null
                    // also counts as empty, because DBNull.ToString() returns "".
                    var consultantEmail = dt.Rows[0]["Email"].ToString() == "" ? "notifications@company.example" : dt.Rows[0]["Email"].ToString();
                    var consultantBccEmail = await CommonBusinessLogic.GetUserEmail();

                    // The consultant's CcEmail goes in as the third address, and the subject ends
                    // with the consultant name. This mail is sent before the main notice.
                    await ErpWeb.Services.MyCode.Utils.SendMail(consultantEmail, consultantBccEmail, dt.Rows[0]["CcEmail"].ToString(), "", consultantContent, "Notification - " + clientName.ToUpper() + " - Pending Process Action - " + dt.Rows[0]["Consultant"]?.ToString(), true, null, null);

                    consultantEmail = null;
                    consultantBccEmail = null;
                    consultantContent = null;
                }

                var senderEmail = emailAddress;
                var bccEmail = await CommonBusinessLogic.GetUserEmail();
                var subject = "Notification - " + clientName.ToUpper() + " - Property Ownership Change Processing";

                // The main notice goes to the looked-up address whether or not a consultant mail
                // was sent.
                await ErpWeb.Services.MyCode.Utils.SendMail(senderEmail, bccEmail, "", "", _content, subject, true, "", Array.Empty<string>());

                senderEmail = null;
                bccEmail = null;

                _content = null;
                sqlQ1 = null;
                dt = null;
            }

            if (mobile != "")
            {
                // The SMS is sent whether or not the email branch ran.
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, "Property Ownership Change Processing: " + clientName + " - Notification", "", "00000000000", "", "");
            }
        }

        /// <summary>
        /// Builds a short notice for this record type: action, user, TransactionDate and ProjectFK.
        /// It uses localized resource text for the subject and SMS.
        /// </summary>
        public async Task EmailSmsBL(WsRmtFirsPmtHdr item, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string _userName, bool _sendNotification = true)
        {
            // Any exception from the lookup, either send or the SMS is caught and dropped, so
            // callers never see a failure from this overload, unlike the other two.
            try
            {
                string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();

                var emailAddress = "";
                var mobile = "";
                // email - grab from db
                (emailAddress, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, mobile);
                
                if (emailAddress != "")
                {

                    // Stays empty for any action other than the three tested below.
                    string crudAct = "";
                    if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { crudAct = "Create"; };
                    if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { crudAct = "Edit"; };
                    if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { crudAct = "Delete"; };

                    var _content = "<h6>PROPERTY OWNERSHIP CHANGE</h6>";

                    _content += $"<p>This email is to notify you that the following PropertyOwnershipChange has been {crudAct}D</p>";
                    // Only the line matching crudAction adds an audit entry; the other two
                    // conditionals add empty strings.
                    _content += $"<p>" +
                                (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create ? $"Created by: {HttpUtility.HtmlEncode(item.CreatedBy)}<br/>" : "") +
                                (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit ? $"Updated by: {HttpUtility.HtmlEncode(item.UpdatedBy)}<br/>" : "") +
                                (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete ? $"Deleted by: {HttpUtility.HtmlEncode(item.UpdatedBy)}<br/>" : "") +
                                $"<br/><b>PropertyOwnershipChange Details</b><br/>" +
                                $"TransactionDate: {item.TransactionDate.ToString("dd MMM yyyy")}<br/>" +
                                $"ProjectFK: {item.ProjectFK}<br/>" +
                                $"</p>";

                    var senderEmail = emailAddress;
                    var bccEmail = await CommonBusinessLogic.GetUserEmail();
                    // The subject's lead text comes from a resource string, so it follows the
                    // resource culture in use rather than fixed English.
                    var subject = Resources.Locales.Sales.PropertyOwnershipChangeProcessing.PropertyOwnershipChangeProcessing + " - " + clientName.ToUpper() + " Notification";
                    
                    await ErpWeb.Services.MyCode.Utils.SendMail(senderEmail, bccEmail, "", "", _content, subject, true, "", Array.Empty<string>());

                    senderEmail = null;
                    bccEmail = null;

                    _content = null;

                }

                // The SMS text is the client name followed by the same resource string.
                if (mobile != "")
                {
                    await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, clientName + " " + Resources.Locales.Sales.PropertyOwnershipChangeProcessing.PropertyOwnershipChangeProcessing + " - Notification", "", "00000000000", "", "");
                }

            }
            catch
            {

            }
        }
    }
}
