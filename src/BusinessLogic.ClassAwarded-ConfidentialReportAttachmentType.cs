/*
 * Sends email and SMS notices after a record of one of several kinds is created, edited or
 * deleted. Each `NotifyAfterPost` overload is picked by the record's type. It looks up an email
 * address and a phone number for the record's table and entry ID through `GetEmailSmsAddress`. A
 * non-empty address gets an HTML email, copied to the address from
 * `CommonBusinessLogic.GetUserEmail`. A non-empty phone number gets a one-line SMS, and the two
 * channels run independently. The attachment overload writes no email of its own and hands the
 * email side to its parent report's overload.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region Business Logic

    #region ClassAwarded

    public partial class BusinessLogic
    {
        #region After Post

        /// <summary>
        /// Builds the notice for a `ClassAwarded` record. An empty email or phone result from the
        /// lookup means that channel is skipped.
        /// </summary>
        private static async Task NotifyAfterPost(ClassAwarded dm, CrudAction crudAction, string sentBy, bool notifyByEmail )
        {
            var tableName = dm._TableName;
            var clientName = GetClientName();
            var email = "";
            var phoneNo = "";
            (email, phoneNo) = await GetEmailSmsAddress(tableName, dm.EntryID, email, phoneNo);

            // Both variables start as empty strings and are passed in, then the returned tuple
            // replaces both. An empty result is what turns a channel off.
            if (email != "")
            {
                string m = "";

                m = $@"<p><strong>{crudAction} Action was performed in {tableName.ToUpper()}:</strong></p>" +
                        $@"<p><strong>Entry ID: {dm.EntryID.ToString()}</strong></p>";

                // Create reports `CreatedBy`, while Edit and Delete both report `UpdatedBy`. Any
                // other action value adds no "Performed by" line.
                if (crudAction == CrudAction.Create) m += $"<p><strong>Performed by: {dm.CreatedBy.ToString()}</strong></p>";
                if (crudAction == CrudAction.Edit) m += $"<p><strong>Performed by: {dm.UpdatedBy.ToString()}</strong></p>";
                if (crudAction == CrudAction.Delete) m += $"<p><strong>Performed by: {dm.UpdatedBy.ToString()}</strong></p>";

                // Free-text fields are HTML-encoded because they are placed inside HTML markup. A
                // `<` in the name, for example, becomes `&lt;`.
                m += $@"<p><strong>Name: {HttpUtility.HtmlEncode(dm.ClassAwardedName)}</strong></p>";

                // The B/W line is skipped only when the value is null; an empty string still adds
                // an empty line.
                if (dm.AlternativeName != null)
                    m += $"<p><strong>B/W: {HttpUtility.HtmlEncode(dm.AlternativeName)}</strong></p>";

                var toIDs = email;
                // The looked-up address goes in To and the user address from `GetUserEmail` goes
                // in Cc. The two blank arguments are passed as empty strings.
                var ccIDs = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the upper-cased action, client and table, with a trailing
                // space. For example, Edit, client "north" and table "classawarded" give "EDIT
                // NORTH CLASSAWARDED ".
                await SendMail(toIDs, ccIDs, "", "", m, $@"{crudAction.ToString().ToUpper()} {clientName.ToUpper()} {tableName.ToUpper()} ", true);
                m = null;
            }

            if (phoneNo != "")
            {
                await SendSMS(phoneNo, $"Blood bank with reference {clientName} {tableName} has been edited");
            }
        }
        #endregion

        #region Class Awarded Report

        #region After Post

        private static async Task AddOtherMisc(CommunicationType dm, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Uses the same lookup, performer and send flow as the `ClassAwarded` overload, but lists
        /// only the `CommType` field.
        /// </summary>
        private static async Task NotifyAfterPost(CommunicationType dm, CrudAction crudAction, string sentBy, bool notifyByEmail)
        {
            var tableName = dm._TableName;
            var clientName = GetClientName();
            var email = "";
            var phoneNo = "";
            (email, phoneNo) = await GetEmailSmsAddress(tableName, dm.EntryID, email, phoneNo);

            if (email != "")
            {
                string m = "";

                m = $@"<p><strong>{crudAction} Action was performed in {tableName.ToUpper()}:</strong></p>" +
                        $@"<p><strong>Entry ID: {dm.EntryID.ToString()}</strong></p>";

                if (crudAction == CrudAction.Create) m += $"<p><strong>Performed by: {dm.CreatedBy.ToString()}</strong></p>";
                if (crudAction == CrudAction.Edit) m += $"<p><strong>Performed by: {dm.UpdatedBy.ToString()}</strong></p>";
                if (crudAction == CrudAction.Delete) m += $"<p><strong>Performed by: {dm.UpdatedBy.ToString()}</strong></p>";

                m += $@"<p><strong>Type of Communication: {HttpUtility.HtmlEncode(dm.CommType)}</strong></p>";

                var toIDs = email;
                var ccIDs = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toIDs, ccIDs, "", "", m, $@"{crudAction.ToString().ToUpper()} {clientName.ToUpper()} {tableName.ToUpper()} ", true);
                m = null;
            }

            if (phoneNo != "")
            {
                await SendSMS(phoneNo, $"Blood bank with reference {clientName} {tableName} has been edited");
            }
        }
        #endregion
        #endregion

        #region Confidential Report

        #region After Post

        private static async Task AddOtherMisc(ConfidentialReport dm, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Extends the common flow with report fields, two optional lines and a list of links to
        /// attached files stored under the upload folder.
        /// </summary>
        private static async Task NotifyAfterPost(ConfidentialReport dm, CrudAction crudAction, string sentBy, bool notifyByEmail)
        {
            var tableName = dm._TableName;
            var clientName = GetClientName();
            var email = "";
            var phoneNo = "";
            (email, phoneNo) = await GetEmailSmsAddress(tableName, dm.EntryID, email, phoneNo);

            if (email != "")
            {
                string m = "";

                m = $@"<p><strong>{crudAction} Action was performed in {tableName.ToUpper()}:</strong></p>" +
                        $@"<p><strong>Entry ID: {dm.EntryID.ToString()}</strong></p>";

                if (crudAction == CrudAction.Create) m += $"<p><strong>Performed by: {dm.CreatedBy.ToString()}</strong></p>";
                if (crudAction == CrudAction.Edit) m += $"<p><strong>Performed by: {dm.UpdatedBy.ToString()}</strong></p>";
                if (crudAction == CrudAction.Delete) m += $"<p><strong>Performed by: {dm.UpdatedBy.ToString()}</strong></p>";

                // The report type is shown as its raw key value, not a looked-up name. The date
                // prints as full month name, two-digit day and four-digit year.
                m += $@"<p><strong>Type Of Confidential Report: {dm.TypeOfConfidentialReportFK.ToString()}</strong></p>" +
                         $@"<p><strong>Report Date: {dm.ReportDate.ToString("MMMM dd, yyyy")}</strong></p>" +
                         $@"<p><strong>Report Details: {HttpUtility.HtmlEncode(dm.ReportDetails)}</strong></p>";

                // The IP address and remarks lines appear only when their values are not null.
                if (dm.ipAddress != null)
                    m += $@"<p><strong>IP Address: {HttpUtility.HtmlEncode(dm.ipAddress)}</strong></p>";

                if (dm.SysRef != null)
                    m += $@"<p><strong>Remarks: {HttpUtility.HtmlEncode(dm.SysRef)}</strong></p>";

                // This first fetch only checks whether any attachment records exist. The loop
                // below fetches them again for the actual listing.
                var cra = await dm.ConfidentialReportAttachmentConfidentialReportFKs("");

                if (cra.Any())
                {
                    cra = null;
                    // Maps the virtual folder Uploads/{client}/ConfidentialReport/{EntryID} to a
                    // physical path. This needs a current HTTP request, since
                    // `HttpContext.Current` supplies both the mapping and the URL parts.
                    var path = HttpContext.Current.Server.MapPath($@"~/Uploads/{clientName}/ConfidentialReport/" + dm.EntryID.ToString());
                    // The ATTACHMENTS heading and links are added only when the folder exists on
                    // disk; otherwise the email goes out without them.
                    if (Directory.Exists(path))
                    {
                        m += $@"<br><br><p><strong>ATTACHMENTS</strong></p>";

                        var rootPath = HttpContext.Current.Server.MapPath(@"~/");
                        var serverPath = HttpContext.Current.Request.Url.Scheme + "://" +
                                         HttpContext.Current.Request.Url.Authority + @"/";

                        var serverFullPath = path.Replace(rootPath, serverPath).Replace(@"\", "/");

                        foreach (var file in await dm.ConfidentialReportAttachmentConfidentialReportFKs(""))
                        {
                            // Skips null records and records whose file is not present in the
                            // folder, so no dead links are listed.
                            if (file == null || !File.Exists(Path.Combine(path, file.Filename))) continue;

                            // `UrlEncode` writes spaces as '+', which are replaced with %20 so the
                            // name works as a path segment. For example, "my report.pdf" becomes
                            // "my%20report.pdf".
                            string item = serverFullPath + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            // The link is attribute-encoded for the href and HTML-encoded for the
                            // visible text.
                            m += $@"<p><strong><a href=""{HttpUtility.HtmlAttributeEncode(item)}"">{HttpUtility.HtmlEncode(item)}</a></strong></p>";
                            item = null;
                        }
                    }

                    path = null;
                }

                var toIDs = email;
                var ccIDs = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toIDs, ccIDs, "", "", m, $@"{crudAction.ToString().ToUpper()} {clientName.ToUpper()} {tableName.ToUpper()} ", true);
                m = null;
            }

            if (phoneNo != "")
            {
                await SendSMS(phoneNo, $"Confidential Report with reference {clientName} {tableName} has been edited");
            }
        }
        #endregion

        #endregion

        #region Confidential Report Attachment

        #region After Post

        private static async Task AddOtherMisc(ConfidentialReportAttachment dm, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// An attachment change sends no email about the attachment itself. When an email address
        /// is found for it, the parent report's notice is re-sent for the same action. That
        /// overload does its own address lookup, keyed by the report's table and ID.
        /// </summary>
        private static async Task NotifyAfterPost(ConfidentialReportAttachment dm, CrudAction crudAction, string sentBy, bool notifyByEmail)
        {
            var tableName = dm._TableName;
            var clientName = GetClientName();
            var email = "";
            var phoneNo = "";
            (email, phoneNo) = await GetEmailSmsAddress(tableName, dm.EntryID, email, phoneNo);
            if (email != "")
            {
                // Only a positive parent key triggers the report notice. The parent is passed
                // through the `ConfidentialReportConfidentialReportFK` navigation property.
                if (dm.ConfidentialReportFK > 0)
                    await NotifyAfterPost(dm.ConfidentialReportConfidentialReportFK, crudAction, sentBy, notifyByEmail);

            }

            if (phoneNo != "")
            {
                // The SMS is sent to the number looked up for the attachment row, whether or not
                // the email branch ran.
                await SendSMS(phoneNo, $"Confidential Report File Attachment with reference {clientName} {tableName} has been edited");
            }
        }
        #endregion

        #endregion

        #region Confidential Report Attachment Type

        #region After Post

        private static async Task AddOtherMisc(ConfidentialReportAttachmentType dm, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }
        #endregion

        #endregion
    }
    #endregion
    #endregion
}
