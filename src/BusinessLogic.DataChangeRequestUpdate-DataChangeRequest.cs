/*
 * Builds and sends notifications about data change records, one overload for
 * DataChangeRequestUpdate and one for DataChangeRequest. Each overload asks
 * Utils.GetEmailSmsAddress for recipients using the record's table name and entry id. An empty
 * email address skips the email and an empty SMS address skips the SMS, so either can be sent
 * without the other. The email body is HTML built by appending label/value lines separated by <br
 * />, and nullable fields appear only when set. The DataChangeRequest overload also appends a
 * table of processing actions and links to attachment files found on disk.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.IO;
using System.Web;
using System.Threading.Tasks;
using System.Linq;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The crudAction picks the user id shown on the creator line: CreatedBy for Create,
        /// UpdatedBy for Edit and Delete, and no such line for any other value.
        /// </summary>
        public static async Task SendNotification(DataChangeRequestUpdate ar, Utils.CrudAction crudAction)
        {
                string clientId = Utils.GetClientName();
                // The empty strings go in as defaults and come back as the resolved addresses, so
                // "" means no recipient in the checks below.
                string emailAddress = "";
                string smsAddress = "";
                (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ar._TableName, ar.EntryID, emailAddress, smsAddress);
                if (emailAddress != "")
                {
                    string body = $@"DATA CHANGE REQUEST:";
                    body = $@"{body}<br />EntryID: {ar.EntryID}";
                    body = crudAction switch
                    {
                        Utils.CrudAction.Create => $@"{body}<br />CreatedBy: {ar.CreatedBy}",
                        Utils.CrudAction.Edit => $@"{body}<br />CreatedBy: {ar.UpdatedBy}",
                        Utils.CrudAction.Delete => $@"{body}<br />CreatedBy: {ar.UpdatedBy}",
                        _ => body
                    };
                    body = $@"{body}<br />ObjectsFK: {ar.ObjectsFK}";
                    body = $@"{body}<br />Eid: {ar.Eid}";
                    // Free-text fields are HTML-encoded because the body is HTML markup, so a
                    // value such as "<5" shows as text and is not parsed as a tag.
                    body = $@"{body}<br />ColumnName: {HttpUtility.HtmlEncode(ar.ColumnName)}";
                    if (ar.OldValue != null) body = $@"{body}<br />OldValue: {HttpUtility.HtmlEncode(ar.OldValue)}";
                    // "N0" prints the id with group separators and no decimals, so 12345 becomes
                    // "12,345" under an en-US culture.
                    if (ar.ReviewedBy.HasValue) body = $@"{body}<br />ReviewedBy: {ar.ReviewedBy.Value.ToString("N0")}";
                    // "MMM-dd-yyyy" gives an abbreviated month name, a two-digit day and a
                    // four-digit year.
                    if (ar.ReviewedOn.HasValue) body = $@"{body}<br />ReviewedOn: {ar.ReviewedOn.Value.ToString("MMM-dd-yyyy")}";
                    if (ar.ApprovedBy.HasValue) body = $@"{body}<br />ApprovedBy: {ar.ApprovedBy.Value.ToString("N0")}";
                    if (ar.ApprovedOn.HasValue) body = $@"{body}<br />ApprovedOn: {ar.ApprovedOn.Value.ToString("MMM-dd-yyyy")}";
                    if (ar.SysRef != null) body = $@"{body}<br />SysRef: {HttpUtility.HtmlEncode(ar.SysRef)}";
                    if (ar.NewValue != null) body = $@"{body}<br />NewValue: {HttpUtility.HtmlEncode(ar.NewValue)}";

                    var notifyTo = emailAddress;
                    var emailPwd = await CommonBusinessLogic.GetUserEmail();
                    // The subject carries the upper-cased client name, and the sender credential
                    // comes from CommonBusinessLogic.GetUserEmail.
                    await Utils.SendMail(notifyTo, emailPwd, "", "", body, $@"Auto Generated Message - {clientId.ToUpper()} - Data Change Request Update", true, "", Array.Empty<string>());
                    notifyTo = null; emailPwd = null; body = null;
                }
                if (smsAddress != "")
                    await Utils.SendSMS(smsAddress, $"A new data change request generated in {clientId} ERP", "", "546", "", "");
        }

        /// <summary>
        /// Builds the same header as the update overload and adds request, change and rejection
        /// details, an actions table and attachment links.
        /// </summary>
        public static async Task SendNotification(DataChangeRequest ar, Utils.CrudAction crudAction, string emailAddressToLeaveOutside = "", bool IncludeAttachments = false)
        {
            string clientId = Utils.GetClientName();
                string emailAddress = "";
                string smsAddress = "";
                (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ar._TableName, ar.EntryID, emailAddress, smsAddress);

                if (emailAddress != "")
                {
                    string body = $@"DATA CHANGE REQUEST:";
                    body = $@"{body}<br />EntryID: {ar.EntryID}";
                    body = crudAction switch
                    {
                        Utils.CrudAction.Create => $@"{body}<br />CreatedBy: {ar.CreatedBy}",
                        Utils.CrudAction.Edit => $@"{body}<br />CreatedBy: {ar.UpdatedBy}",
                        Utils.CrudAction.Delete => $@"{body}<br />CreatedBy: {ar.UpdatedBy}",
                        _ => body
                    };
                    body = $@"{body}<br />ObjectsFK: {ar.ObjectsFK}";
                    body = $@"{body}<br />Eid: {ar.Eid}";
                    body = $@"{body}<br />ColumnName: {HttpUtility.HtmlEncode(ar.ColumnName)}";
                    if (ar.OldValue != null) body = $@"{body}<br />OldValue: {HttpUtility.HtmlEncode(ar.OldValue)}";
                    if (ar.NewValue != null) body = $@"{body}<br />NewValue: {HttpUtility.HtmlEncode(ar.NewValue)}";
                    // RequestedBy and RequestedOn are always written, while the later fields are
                    // added only when set.
                    body = $@"{body}<br />RequestedBy: {ar.RequestedBy}";
                    body = $@"{body}<br />RequestedOn: {ar.RequestedOn.ToString("MMM-dd-yyyy")}";
                    if (ar.ReasonForChange != null) body = $@"{body}<br />ReasonForChange: {HttpUtility.HtmlEncode(ar.ReasonForChange)}";
                    if (ar.ChangedOn.HasValue) body = $@"{body}<br />ChangedOn: {ar.ChangedOn.Value.ToString("MMM-dd-yyyy")}";
                    if (ar.ChangedBy.HasValue) body = $@"{body}<br />ChangedBy: {ar.ChangedBy.Value.ToString("N0")}";
                    if (ar.SysRef != null) body = $@"{body}<br />SysRef: {HttpUtility.HtmlEncode(ar.SysRef)}";
                    if (ar.RejectedOn.HasValue) body = $@"{body}<br />RejectedOn: {ar.RejectedOn.Value.ToString("MMM-dd-yyyy")}";
                    if (ar.RejectedBy.HasValue) body = $@"{body}<br />RejectedBy: {ar.RejectedBy.Value.ToString("N0")}";
                    if (ar.BatchId != null) body = $@"{body}<br />BatchId: {HttpUtility.HtmlEncode(ar.BatchId)}";
                    body += "<br />";
                    // Each action becomes a row of four strings: ActionType is formatted with "N0"
                    // and stays null when absent, and DateResolved is re-parsed from its string
                    // form so it can be printed as "MMM-dd-yyyy". The query is deferred and runs
                    // when the table is built.
                    var actions = from a in await DTO.DataChangeRequestProcessingAction("")
                                  select new A.A<string, string, int, string>
                                  {
                                      s1 = a.ActionType?.ToString("N0"),
                                      s2 = a.Action,
                                      s3 = a.ResolvedBy,
                                      s4 = Convert.ToDateTime($@"{a.DateResolved}").ToString("MMM-dd-yyyy")
                                  };
                    // The two semicolon-separated strings list a RowNum column and the s1 to s4
                    // fields together with the header text for each column.
                    body += Utils.HtmlTableFromList<A.A<string, string, int, string>>(actions, "Row;RowNum;Type s1;ActionType;Action s2;Action;ResolvedBy s3;ResolvedBy;DateResolved s4;DateResolved", "Row;RowNum;Type;Action;ResolvedBy;DateResolved");
                    body += "</ br>";
                    // The disk lookup runs only when the request has attachment records, and the
                    // list is fetched again for the loop below.
                    if ((await ar.DataChangeRequestAttachmentDataChangeRequestFKs("")).Any())
                    {
                        // Attachments are expected in a folder named by client and entry id under
                        // CoreDatasets, resolved to a physical path.
                        string targetDirectory = HttpContext.Current.Server.MapPath($@"~\CoreDatasets\{clientId}/{ar.EntryID}");
                        if (Directory.Exists(targetDirectory))
                        {
                            body += "<ul>";
                            var strPhysicalFolder = HttpContext.Current.Server.MapPath(@"~\");
                            var strRelativeFolder = $@"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/";

                            var basePath = targetDirectory.Replace(strPhysicalFolder, strRelativeFolder).Replace(@"\", "/");

                            foreach (var attach in await ar.DataChangeRequestAttachmentDataChangeRequestFKs(""))
                            {
                                if (attach != null)
                                {
                                    // A record whose file is not in the folder is skipped, so
                                    // every listed link points to an existing file.
                                    if (!File.Exists(Path.Combine(targetDirectory, attach.Filename)))
                                        continue;
                                    // UrlEncode turns spaces into "+", which is then replaced with
                                    // "%20", so "my file.pdf" becomes "my%20file.pdf".
                                    var fl = $"{basePath}/{HttpUtility.UrlEncode(attach.Filename).Replace("+", "%20")}";
                                    body += $@"<li><a href=""{fl}"">{fl}</a></li>";
                                    fl = null;
                                }
                            }
                            basePath = null; strRelativeFolder = null; strPhysicalFolder = null;
                        }
                    targetDirectory = null;
                    }

                    var notifyTo = emailAddress;
                    var emailPwd = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(notifyTo, emailPwd, "", "", body, $@"Auto Generated Message - {clientId.ToUpper()} - Data Change Request", true, "", Array.Empty<string>());
                    notifyTo = null; emailPwd = null; body = null; actions = null;
                }
                // The SMS has fixed text naming the client and is sent whether or not an email
                // went out.
                if (smsAddress != "")
                    await Utils.SendSMS(smsAddress, $@"Data change request approved in {clientId} ERP", "", "546", "", "");
        }
    }
}
