/*
 * Sends an e-mail and an SMS notification after a Divorce, DownloadFolder or DrivingLicense record
 * is created, edited or deleted. Each overload of HookCircularDependencies_After follows the same
 * path. It asks GetEmailSmsAddress for the recipients of the record's table and entry, then builds
 * an HTML body from the record's fields. If the record has attachment rows whose files exist on
 * disk, it appends download links. Finally it mails the body from the current user's address and
 * sends a separate SMS. All three read the live HttpContext, so they must run inside an ASP.NET
 * request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Post-save hook for a Divorce record. EditMode only decides which "Created By" or
        /// "Updated By" line is written, and the rest of the body is the same for every action.
        /// </summary>
        async public static Task HookCircularDependencies_After(Divorce divorce, CrudAction EditMode, string TableName, bool post)
        {
            // The client name is reused for the files folder, the mail subject and the SMS text.
            var MyClientName = GetClientName();
            var MyAddress = "";
            var MySMSTo = "";
            (MyAddress, MySMSTo) = await GetEmailSmsAddress(divorce._TableName, divorce.EntryID, MyAddress, MySMSTo);
            if (MyAddress != "")
            {
                // The body is HTML. Lines are separated by <br /> tags, and free text from the
                // record is HTML-encoded so it cannot inject markup into the message.
                string MailBody;
                MailBody = "Israel Divorce ";
                MailBody = MailBody + "Entry ID : " + divorce.EntryID.ToString() + "<br />";
                if (EditMode == CrudAction.Create) MailBody = MailBody + "Created By : " + HttpUtility.HtmlEncode(divorce.CreatedBy.ToString()) + "<br />";
                if (EditMode == CrudAction.Edit) MailBody = MailBody + "Updated By : " + HttpUtility.HtmlEncode(divorce.UpdatedBy.ToString()) + "<br />";
                // Edit and Delete both report UpdatedBy, so a delete shows the last person to
                // update the record.
                if (EditMode == CrudAction.Delete) MailBody = MailBody + "Updated By : " + HttpUtility.HtmlEncode(divorce.UpdatedBy.ToString()) + "<br />";
                MailBody = MailBody + "Wife : " + HttpUtility.HtmlEncode(divorce.Wife.ToString()) + "<br />";
                MailBody = MailBody + "Husband : " + HttpUtility.HtmlEncode(divorce.Husband.ToString()) + "<br />";
                // The nullable key is printed with the "C" currency format specifier of the
                // current culture, and the line is left out when there is no wedding.
                if (divorce.WeddingFK != null) MailBody = MailBody + "Wedding : " + divorce.WeddingFK.Value.ToString("C") + "<br />";
                MailBody = MailBody + "Legal Proceeding : " + divorce.LegalProceedingFK.ToString() + "<br />";
                // In a custom date format, "/" is replaced by the culture's date separator, so the
                // output is not always slash-separated.
                MailBody = MailBody + "Divorce Date : " + divorce.DivorceDate.ToString("dd/MM/yyyy") + "<br />";
                if (divorce.Notes != null) MailBody = MailBody + "Notes : " + HttpUtility.HtmlEncode(divorce.Notes) + "<br />";
                if (divorce.BillDetailsFK != null) MailBody = MailBody + "Bill Details: " + divorce.BillDetailsFK.Value.ToString("C") + "<br />";
                MailBody = MailBody + "Applicant : " + HttpUtility.HtmlEncode(divorce.Applicant.ToString()) + "<br />";
                if (divorce.SysRef != null) MailBody = MailBody + "SysRef : " + HttpUtility.HtmlEncode(divorce.SysRef) + "<br />";
                // This first fetch of the attachment rows is only used to test whether any exist.
                // The rows are fetched again below for enumeration.
                var vpathfilename = await divorce.DivorceAttachmentDivorceFKs("EntryID");
                if (vpathfilename.Any())
                {
                    vpathfilename = null;
                    // Files are expected under RecNo-TableFiles/<client>/<EntryID> below the site
                    // root. If the folder does not exist, no links are added even when attachment
                    // rows exist.
                    var PhysicalPath = System.Web.HttpContext.Current.Server.MapPath("~/RecNo-TableFiles/" + MyClientName + @"/" + divorce.EntryID.ToString());
                    if (System.IO.Directory.Exists(PhysicalPath))
                    {
                        MailBody += " with these attachments " + "<br />";
                        string BasePhysicalPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string BaseAbsolutePath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        string LinkAbsolutePath = PhysicalPath.Replace(BasePhysicalPath, BaseAbsolutePath).Replace(@"\", @"/");
                        IEnumerator<DivorceAttachment> attachmentsEnum = (await divorce.DivorceAttachmentDivorceFKs("EntryID")).GetEnumerator();
                        // The try/finally disposes the enumerator even if building a link throws.
                        try
                        {
                            while (attachmentsEnum.MoveNext())
                            {
                                var attachment = attachmentsEnum.Current;
                                // Rows that are null, or whose file is not actually present in the
                                // folder, are skipped silently, so the mail only links files that
                                // exist.
                                if (attachment == null || !File.Exists(Path.Combine(PhysicalPath, attachment.Filename)))
                                    continue;

                                // UrlEncode turns spaces into "+", which in a URL path would be
                                // read literally, so they are swapped for "%20". For example, "my
                                // file.pdf" becomes "my%20file.pdf".
                                var link = LinkAbsolutePath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                MailBody += @"Link to " + link + @" <a href=""" + link + @""" >Download </a><br />";
                                link = null; ;
                                attachment = null;
                            }
                        }
                        finally
                        {
                            if (attachmentsEnum != null) attachmentsEnum.Dispose();
                        }
                        attachmentsEnum = null; ;
                        BasePhysicalPath = null;
                        BaseAbsolutePath = null;
                        LinkAbsolutePath = null;
                    }
                    PhysicalPath = null;
                }
                var MyTo = MyAddress;
                // The sender is the e-mail address of the current user, so the notification
                // appears to come from whoever saved the record.
                var MyFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case.
                await SendMail(MyTo, MyFrom, "", "", MailBody, @"Entry On " +  MyClientName.ToUpper() + @" Client DataBase", true, "", Array.Empty<string>());
                MyTo = null;
                MyFrom = null;
                MailBody = null;
            }
            // The SMS check is independent of the e-mail branch, so a text is sent whenever a
            // number was found, even if no e-mail address was.
            if (MySMSTo != "")
            {
                // The SMS text holds only the client name as given, with no record details.
                await SendSMS(MySMSTo, @"Entry On " + MyClientName + @" Client DataBase", "", "0501234567", "", "");
            }
        }

        /// <summary>
        /// Post-save hook for a DownloadFolder record, with the same recipient lookup,
        /// attachment-link and send steps as the Divorce overload.
        /// </summary>
        async public static Task HookCircularDependencies_After(DownloadFolder downloadfolder, CrudAction EditMode, string TableName, bool post)
        {
            var MyClientName = GetClientName();
            var MyAddress = "";
            var MySMSTo = "";
            (MyAddress, MySMSTo) = await GetEmailSmsAddress(downloadfolder._TableName, downloadfolder.EntryID, MyAddress, MySMSTo);
            if (MyAddress != "")
            {
                string MailBody;
                MailBody = "Israel Download Folder";
                MailBody = MailBody + "Entry ID : " + downloadfolder.EntryID.ToString() + "<br />";
                if (EditMode == CrudAction.Create) MailBody = MailBody + "Created By : " + HttpUtility.HtmlEncode(downloadfolder.CreatedBy.ToString()) + "<br />";
                if (EditMode == CrudAction.Edit) MailBody = MailBody + "Updated By : " + HttpUtility.HtmlEncode(downloadfolder.UpdatedBy.ToString()) + "<br />";
                if (EditMode == CrudAction.Delete) MailBody = MailBody + "Updated By : " + HttpUtility.HtmlEncode(downloadfolder.UpdatedBy.ToString()) + "<br />";
                MailBody = MailBody + "Folder Name : " + HttpUtility.HtmlEncode(downloadfolder.FolderName) + "<br />";
                // The parent key is optional and is printed with the currency format when present.
                if (downloadfolder.ParentFK != null) MailBody = MailBody + "Parent : " + downloadfolder.ParentFK.Value.ToString("C") + "<br />";
                // The three flags are written with bool.ToString, so they appear as "True" or
                // "False".
                MailBody = MailBody + "Is Public : " + downloadfolder.IsPublic.ToString() + "<br />";
                MailBody = MailBody + "Is Employee : " + downloadfolder.IsEmployee.ToString() + "<br />";
                MailBody = MailBody + "Is Customer : " + downloadfolder.IsCustomer.ToString() + "<br />";
                if (downloadfolder.SysRef != null) MailBody = MailBody + "SysRef : " + HttpUtility.HtmlEncode(downloadfolder.SysRef) + "<br />";
                // This fetch only tests for any attachment rows, and the links below come from a
                // second fetch.
                var vpathfilename = await downloadfolder.DownloadFolderAttachmentDownloadFolderFKs("EntryID");
                if (vpathfilename.Any())
                {
                    vpathfilename = null;
                    // Uses the same per-client, per-entry folder layout as the Divorce overload,
                    // with no table name in the path.
                    var PhysicalPath = System.Web.HttpContext.Current.Server.MapPath("~/RecNo-TableFiles/" + MyClientName + @"/" + downloadfolder.EntryID.ToString());
                    if (System.IO.Directory.Exists(PhysicalPath))
                    {
                        MailBody += " with these attachments " + "<br />";
                        string BasePhysicalPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string BaseAbsolutePath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        // The physical-to-URL swap depends on BasePhysicalPath being a prefix of
                        // PhysicalPath. Both come from MapPath on the same application, so the
                        // prefix matches.
                        string LinkAbsolutePath = PhysicalPath.Replace(BasePhysicalPath, BaseAbsolutePath).Replace(@"\", @"/");
                        IEnumerator<DownloadFolderAttachment> attachmentsEnum = (await downloadfolder.DownloadFolderAttachmentDownloadFolderFKs("EntryID")).GetEnumerator();
                        try
                        {
                            while (attachmentsEnum.MoveNext())
                            {
                                var attachment = attachmentsEnum.Current;
                                // Links are only emitted for rows whose file is found on disk.
                                if (attachment == null || !File.Exists(Path.Combine(PhysicalPath, attachment.Filename)))
                                    continue;

                                var link = LinkAbsolutePath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                MailBody += @"Link to " + link + @" <a href=""" + link + @""" >Download </a><br />";
                                link = null; ;
                                attachment = null;
                            }
                        }
                        finally
                        {
                            if (attachmentsEnum != null) attachmentsEnum.Dispose();
                        }
                        attachmentsEnum = null; ;
                        BasePhysicalPath = null;
                        BaseAbsolutePath = null;
                        LinkAbsolutePath = null;
                    }
                    PhysicalPath = null;
                }
                var MyTo = MyAddress;
                var MyFrom = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent with no file array, so the recipient receives only the links in
                // the body.
                await SendMail(MyTo, MyFrom, "", "", MailBody, @"Entry On " +  MyClientName.ToUpper() + @" Client DataBase", true, "", Array.Empty<string>());
                MyTo = null;
                MyFrom = null;
                MailBody = null;
            }
            // As in the other overloads, the SMS depends only on an SMS number having been
            // returned.
            if (MySMSTo != "")
            {
                await SendSMS(MySMSTo, @"Entry On " + MyClientName + @" Client DataBase", "", "0501234567", "", "");
            }
        }

        /// <summary>
        /// Post-save hook for a DrivingLicense record. Unlike the other two overloads, it uses
        /// TableName to locate the attachment folder.
        /// </summary>
        async public static Task HookCircularDependencies_After(DrivingLicense drivinglicense, CrudAction EditMode, string TableName, bool post)
        {
            var MyClientName = GetClientName();
            var MyAddress = "";
            var MySMSTo = "";
            (MyAddress, MySMSTo) = await GetEmailSmsAddress(drivinglicense._TableName, drivinglicense.EntryID, MyAddress, MySMSTo);
            if (MyAddress != "")
            {
                string MailBody;
                MailBody = "Israel Driving License";
                MailBody = MailBody + "Entry ID : " + drivinglicense.EntryID.ToString() + "<br />";
                if (EditMode == CrudAction.Create) MailBody = MailBody + "Created By : " + HttpUtility.HtmlEncode(drivinglicense.CreatedBy.ToString()) + "<br />";
                if (EditMode == CrudAction.Edit) MailBody = MailBody + "Updated By : " + HttpUtility.HtmlEncode(drivinglicense.UpdatedBy.ToString()) + "<br />";
                if (EditMode == CrudAction.Delete) MailBody = MailBody + "Updated By : " + HttpUtility.HtmlEncode(drivinglicense.UpdatedBy.ToString()) + "<br />";
                // The license type key and the customer are written with ToString. Text fields
                // such as the vehicle number are HTML-encoded first.
                MailBody = MailBody + "License Type : " + drivinglicense.LicenseTypeFK.ToString() + "<br />";
                MailBody = MailBody + "Vehicle Number : " + HttpUtility.HtmlEncode(drivinglicense.VehicleNumber) + "<br />";
                MailBody = MailBody + "Costumer : " + HttpUtility.HtmlEncode(drivinglicense.Costumer.ToString()) + "<br />";
                MailBody = MailBody + "Remarks : " + HttpUtility.HtmlEncode(drivinglicense.Remarks) + "<br />";
                // When ApplicationDateTime is null, the null-conditional call yields null and the
                // concatenation leaves the value blank, giving "Application Date : <br />".
                // Otherwise the value includes the time to the second.
                MailBody = MailBody + "Application Date : " + drivinglicense.ApplicationDateTime?.ToString("dd/MM/yyyy HH:mm:ss") + "<br />";
                // "N2" gives two decimals with group separators, for example 1234.5 becomes
                // "1,234.50" under an English culture.
                MailBody = MailBody + "Total Cost : " + drivinglicense.TotalCost.ToString("N2") + "<br />";
                MailBody = MailBody + "Cash Reciept : " + drivinglicense.CashReciept.ToString() + "<br />";
                MailBody = MailBody + "By Line after the Auto Insurance BY Line : " + HttpUtility.HtmlEncode(drivinglicense.ByLineAftertheAutoInsuranceBYLine) + "<br />";
                // The attachment rows are checked for existence before any folder work is done.
                var vpathfilename = await drivinglicense.DrivingLicenseAttachmentDrivingLicenseFKs("EntryID");
                if (vpathfilename.Any())
                {
                    vpathfilename = null;
                    // The folder here is RecNo-TableFiles/<client>\<TableName>\<EntryID>, so the
                    // table name passed by the caller must match the directory name on disk.
                    var PhysicalPath = System.Web.HttpContext.Current.Server.MapPath("~/RecNo-TableFiles/" + MyClientName + @"\" + TableName + @"\" + drivinglicense.EntryID.ToString());
                    if (System.IO.Directory.Exists(PhysicalPath))
                    {
                        MailBody += " with these attachments " + "<br />";
                        string BasePhysicalPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string BaseAbsolutePath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                        string LinkAbsolutePath = PhysicalPath.Replace(BasePhysicalPath, BaseAbsolutePath).Replace(@"\", @"/");
                        IEnumerator<DrivingLicenseAttachment> attachmentsEnum = (await drivinglicense.DrivingLicenseAttachmentDrivingLicenseFKs("EntryId")).GetEnumerator();
                        try
                        {
                            while (attachmentsEnum.MoveNext())
                            {
                                var attachment = attachmentsEnum.Current;
                                // A missing file or a null row leaves that attachment out without
                                // stopping the loop.
                                if (attachment == null || !File.Exists(Path.Combine(PhysicalPath, attachment.Filename)))
                                    continue;

                                // Each file name is URL-encoded and its "+" replaced with "%20" so
                                // that names with spaces still resolve.
                                var link = LinkAbsolutePath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                MailBody += @"Link to " + link + @" <a href=""" + link + @""" >Download </a><br />";
                                link = null; ;
                                attachment = null;
                            }
                        }
                        finally
                        {
                            if (attachmentsEnum != null) attachmentsEnum.Dispose();
                        }
                        attachmentsEnum = null; ;
                        BasePhysicalPath = null;
                        BaseAbsolutePath = null;
                        LinkAbsolutePath = null;
                    }
                    PhysicalPath = null;
                }
                var MyTo = MyAddress;
                var MyFrom = await CommonBusinessLogic.GetUserEmail();
                // The mail goes from the current user's address, with the client name upper-cased
                // in the subject.
                await SendMail(MyTo, MyFrom, "", "", MailBody, @"Entry On " +  MyClientName.ToUpper() + @" Client DataBase", true, "", Array.Empty<string>());
                MyTo = null;
                MyFrom = null;
                MailBody = null;
            }
            if (MySMSTo != "")
            {
                // The SMS is sent only when the lookup returned a number, whatever happened with
                // the e-mail.
                await SendSMS(MySMSTo, @"Entry On " + MyClientName + @" Client DataBase", "", "0501234567", "", "");
            }
        }

    }
}
