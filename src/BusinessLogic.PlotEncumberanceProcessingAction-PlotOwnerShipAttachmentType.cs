#pragma warning disable CA1416
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs after a processing action row is saved; email and SMS are decided separately, so
        /// either, both or neither may be sent.
        /// </summary>
        public virtual async Task AfterPutPlotEncumberanceProcessingAction(PlotEncumberanceProcessingAction li,
            CrudAction action, string userRole, bool isApprovalComplete = false)
        {
            var xClientName = Utils.GetClientName();
            // Both addresses start empty and go through GetEmailSmsAddress, whose returned pair
            // the two "" checks below test; an empty string means no recipient of that kind.
            var EmailToAddress = "";
            var SMSToAddress = "";
            (EmailToAddress, SMSToAddress) = await Utils.GetEmailSmsAddress(li._TableName, li.EntryID, EmailToAddress, SMSToAddress);

            if (EmailToAddress != "")
            {
                var emaiBody = "Your request for Plot Ownership Processing Action";
                emaiBody += " # " + li.EntryID + "<br>";
                // Only one of these three lines applies. Create names CreatedBy, while Edit and
                // Delete both name UpdatedBy. Text fields are HTML-encoded because the body is
                // HTML joined with <br>.
                if (action == CrudAction.Create) emaiBody += "Created By : " + HttpUtility.HtmlEncode(li.CreatedBy) + "<br>";
                if (action == CrudAction.Edit) emaiBody += "Edited By : " + HttpUtility.HtmlEncode(li.UpdatedBy) + "<br>";
                if (action == CrudAction.Delete) emaiBody += "Deleted By : " + HttpUtility.HtmlEncode(li.UpdatedBy) + "<br>";

                emaiBody += "Processing Action # " + li.ProcessingActionFK + "<br>";
                // "#,0" gives group separators and no decimals, so 12345 prints as "12,345" under
                // a culture that groups with commas.
                if (li.ParentFK.HasValue)
                    emaiBody += "Plot Ownership Processing Action Parent # " + li.ParentFK.Value.ToString("#,0") +
                                "<br>";
                emaiBody += "Action By # " + HttpUtility.HtmlEncode(li.ActionBy) + "<br>";
                if (li.ActionRequired != null) emaiBody += "Action Required " + HttpUtility.HtmlEncode(li.ActionRequired) + "<br>";
                emaiBody += "Expected Duration " + li.ExpectedDuration + "<br>";
                emaiBody += "Duration Unit " + HttpUtility.HtmlEncode(li.DurationUnit) + "<br>";
                if (li.SortOrder != null) emaiBody += "Sort Order # " + li.SortOrder + "<br>";

                emaiBody += "Is Required " + li.IsRequired + "<br>";

                if (li.SysRef != null) emaiBody += "Sys Ref. # " + HttpUtility.HtmlEncode(li.SysRef) + "<br>";

                var xEmailToAddress = EmailToAddress;
                // The current user's email goes in as the second SendMail argument, and the two
                // empty strings fill the next two address slots.
                var PriortyEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(xEmailToAddress, PriortyEmailAddress, "", "", emaiBody,
                    $"{xClientName.ToUpper()} - Your Plot Ownership Processing Action", true);
            }

            // Checked whether or not an email went out, so a row with only an SMS recipient still
            // gets a text.
            if (SMSToAddress != "")
            {
                var smsBody = "Your Plot Ownership Processing Action by : " + xClientName;
                await Utils.SendSMS(SMSToAddress, smsBody);
            }
        }

        /// <summary>
        /// Runs after an ownership row is saved. It builds the richest mail in the file, with the
        /// row's fields, a table of processed actions and attachment links, before the optional
        /// SMS.
        /// </summary>
        public virtual async Task AfterPutPlotOwnerShip(PlotOwnerShip li, CrudAction action, string userRole,
            bool isApprovalComplete = false)
        {
            var xClientName = Utils.GetClientName();
            var EmailToAddress = "";
            var SMSToAddress = "";
            (EmailToAddress, SMSToAddress) = await Utils.GetEmailSmsAddress(li._TableName, li.EntryID, EmailToAddress, SMSToAddress);

            if (EmailToAddress != "")
            {
                var emaiBody = "Your request for Ownerships";
                emaiBody += " # " + li.EntryID + "<br>";
                if (action == CrudAction.Create) emaiBody += "Created By : " + HttpUtility.HtmlEncode(li.CreatedBy) + "<br>";
                if (action == CrudAction.Edit) emaiBody += "Edited By : " + HttpUtility.HtmlEncode(li.UpdatedBy) + "<br>";
                if (action == CrudAction.Delete) emaiBody += "Deleted By : " + HttpUtility.HtmlEncode(li.UpdatedBy) + "<br>";

                emaiBody += "Plot # " + li.PlotFK + "<br>";
                emaiBody += "Owner # " + li.OwnerFK + "<br>";
                // With no decimal places in "#,0", the percent is rounded to a whole number, so
                // 12.4 prints as "12".
                if (li.OwnershipInterestPercent.HasValue)
                    emaiBody += "Ownership Interest Percent " + li.OwnershipInterestPercent.Value.ToString("#,0") +
                                "<br>";
                // "dd/MMM/yyyy" writes a two-digit day, the abbreviated month name and a
                // four-digit year, separated by slashes.
                emaiBody += "Registered Date " + li.RegisteredDate.ToString("dd/MMM/yyyy") + "<br>";
                if (li.TransferDate.HasValue)
                    emaiBody += "Transfer Date " + li.TransferDate.Value.ToString("dd/MMM/yyyy") + "<br>";
                if (li.LandFeeHeaderFK.HasValue)
                    emaiBody += "Land Fee Header " + li.LandFeeHeaderFK.Value.ToString("#,0") + "<br>";
                if (li.FiledByFK.HasValue) emaiBody += "FiledBy # " + li.FiledByFK.Value.ToString("#,0") + "<br>";

                emaiBody += "Is Approval Complete " + li.IsApprovalComplete + "<br>";

                if (li.SysRef != null) emaiBody += "Sys Ref. # " + HttpUtility.HtmlEncode(li.SysRef) + "<br>";

                emaiBody += $"Actions Processed<br>";

                // Loads the processing actions whose PlotOwnerShipFK equals this entry. Each
                // becomes an anonymous row holding the action header name, parent, id and creation
                // time on a 12-hour clock with AM/PM, and HtmlTableFromList turns those rows into
                // the markup appended to the body.
                var ds = await DTO.PlotOwnerShipProcessingAction("WHERE PlotOwnerShipFK=" + li.EntryID);
                var rs = ds.Select(x => new { Processing_Action_Header = x.ProcessingActionProcessingActionFK.ProcessingActionName, x.ParentFK, x.EntryID, Entry = x.CreatedOn?.ToString("dd/MMM/yyyy hh:mm tt") });
                emaiBody += Utils.HtmlTableFromList(rs);

                emaiBody += $"<p>Attachments : </p><br>";

                var attachments = await li.PlotOwnerShipAttachmentPlotOwnerShipFKs();
                // Links are written only when at least one attachment record exists and the
                // ownership's folder exists on disk. Otherwise the body ends at the "Attachments"
                // heading.
                if (attachments.Any())
                {
                    attachments = null;
                    // check if physical attachment folder exists
                    var physicalPath = HttpContext.Current
                        .Server.MapPath($"~/Attachments/PlotOwnerShip/{xClientName}/{li.EntryID}");
                    // The folder is ~/Attachments/PlotOwnerShip/{client name}/{entry id}, so files
                    // are kept apart per client and per ownership.
                    if (Directory.Exists(physicalPath))
                    {
                        emaiBody += $"<ul>";

                        var serverPath = HttpContext.Current
                            .Server.MapPath($@"~\");
                        var aPath = HttpContext.Current.Request.Url.Scheme + "://" +
                                    HttpContext.Current.Request.Url.Authority + "/";

                        var basePath = physicalPath
                            .Replace(serverPath, aPath).Replace(@"\", "/");

                        // The attachment records are loaded again here for the loop.
                        attachments = await li.PlotOwnerShipAttachmentPlotOwnerShipFKs();
                        foreach (var file in attachments)
                        {
                            // Null records and records whose file is missing from the folder are
                            // skipped, so only files present on disk get a link.
                            if (file == null) continue;
                            if (!File.Exists(
                                    Path.Combine(physicalPath, file.Filename))) continue;

                            // UrlEncode turns a space into "+", so "+" becomes %20: "my file.pdf" becomes "my%20file.pdf".
                            var serverFile =
                                basePath + "/" + HttpUtility
                                    .UrlEncode(file.Filename)
                                    .Replace("+", "%20");
                            // The URL is HTML-encoded once and used as both the href and the
                            // visible link text.
                            var encodedServerFile = HttpUtility.HtmlEncode(serverFile);
                            emaiBody +=
                                $"<li><a href='{encodedServerFile}'>{encodedServerFile}</a></li>";
                        }

                        serverPath = null;
                        aPath = null;
                        basePath = null;
                    }

                    physicalPath = null;
                }

                var xEmailToAddress = EmailToAddress;
                var PriortyEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(xEmailToAddress, PriortyEmailAddress, "", "", emaiBody,
                    $"{xClientName.ToUpper()} - Your PlotOwnerShip", true);
            }

            if (SMSToAddress != "")
            {
                // The SMS names only the client, not the entry, so it reads the same for every
                // ownership.
                var smsBody = $"Your PlotOwnerShip by : {xClientName}";
                await Utils.SendSMS(SMSToAddress, smsBody);
            }
        }

        /// <summary>
        /// Runs before an ownership row is saved, for create, edit and delete alike. The owner
        /// customer is always validated, and the filer customer only when FiledByFK has a value.
        /// </summary>
        public virtual async Task BeforePutPlotOwnerShip(PlotOwnerShip li, CrudAction action, string userRole)
        {
            if (action == CrudAction.Create) ;
            if (action == CrudAction.Edit) ;
            if (action == CrudAction.Delete) ;

            if (li.FiledByFK.HasValue)
                await CommonBusinessLogic.ValidateCustomer(li.CustomerFiledByFK);

            await CommonBusinessLogic.ValidateCustomer(li.CustomerOwnerFK);
        }

        /// <summary>
        /// Runs after an attachment row is saved. When an email recipient exists and
        /// PlotOwnerShipFK is above zero, it passes the parent ownership to NotifyAfterPost with
        /// the same action, role and approval flag. An id of zero or less sends no mail from here.
        /// </summary>
        public virtual async Task AfterPutPlotOwnerShipAttachment(PlotOwnerShipAttachment li,
            CrudAction action,
            string userRole, bool isApprovalComplete = false)
        {
            var xClientName = Utils.GetClientName();
            var EmailToAddress = "";
            var SMSToAddress = "";
            (EmailToAddress, SMSToAddress) = await Utils.GetEmailSmsAddress(li._TableName, li.EntryID, EmailToAddress, SMSToAddress);

            if (EmailToAddress != "")
            {
                if (li.PlotOwnerShipFK > 0)
                {
                    await NotifyAfterPost(li.PlotOwnerShipPlotOwnerShipFK, action, userRole, isApprovalComplete);
                }
            }

            if (SMSToAddress != "")
            {
                var smsBody = "Your Plot Ownership Attachment by : " + xClientName;
                await Utils.SendSMS(SMSToAddress, smsBody);
            }
        }

        public virtual async Task BeforePutPlotOwnerShipAttachment(PlotOwnerShipAttachment li,
            CrudAction action,
            string userRole)
        {
            if (action == CrudAction.Create) ;
            if (action == CrudAction.Edit) ;
            if (action == CrudAction.Delete) ;
        }

        /// <summary>
        /// Runs after an attachment type row is saved. Unlike the other hooks, the "By" lines show
        /// userRole rather than a stored user name.
        /// </summary>
        public virtual async Task AfterPutPlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType li,
            CrudAction action,
            string userRole, bool isApprovalComplete = false)
        {
            var xClientName = Utils.GetClientName();
            var EmailToAddress = "";
            var SMSToAddress = "";
            (EmailToAddress, SMSToAddress) = await Utils.GetEmailSmsAddress(li._TableName, li.EntryID, EmailToAddress, SMSToAddress);

            if (EmailToAddress != "")
            {
                // act is only filled for Create, so for Edit or Delete the heading and mail
                // subject end with empty text.
                var act = "";
                if (action == CrudAction.Create) act = "Created";

                var xSubject = $"Your request for Transaction Types # {li.EntryID} {act}";

                var emaiBody = $"Your request for Attachment Types # {li.EntryID} {act} <br><br>";
                if (action == CrudAction.Create) emaiBody += $"Created By : {HttpUtility.HtmlEncode(userRole)}<br>";
                if (action == CrudAction.Edit) emaiBody += $"Edited By : {HttpUtility.HtmlEncode(userRole)}<br>";
                if (action == CrudAction.Delete) emaiBody += $"Deleted By : {HttpUtility.HtmlEncode(userRole)}<br>";


                // The entry id is printed again on its own line, after the heading that already
                // carries it.
                emaiBody += "Transaction Type # " + li.EntryID + "<br>";

                emaiBody += "Code # " + HttpUtility.HtmlEncode(li.AttachmentTypeCode) + "<br>";
                emaiBody += "Attachment Name # " + HttpUtility.HtmlEncode(li.PlotOwnerShipAttachmentTypeName) + "<br>";

                if (li.SysRef != null) emaiBody += "Sys Ref. # " + HttpUtility.HtmlEncode(li.SysRef) + "<br>";

                emaiBody += "<br>";

                var xEmailToAddress = EmailToAddress;
                var PriortyEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(xEmailToAddress, PriortyEmailAddress, "", "", emaiBody,
                    $"{xClientName.ToUpper()} - Your Attachment Type {act}", true);
            }

            // Like the other hooks, the text names only the client and is sent whether or not the
            // email branch ran.
            if (SMSToAddress != "")
            {
                var smsBody = "Your Attachment Type by : " + xClientName;
                await Utils.SendSMS(SMSToAddress, smsBody);
            }
        }

        public virtual async Task BeforePutPlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType li,
            CrudAction action, string userRole)
        {
            if (action == CrudAction.Create) ;
            if (action == CrudAction.Edit) ;
            if (action == CrudAction.Delete) ;
        }
    }
}
