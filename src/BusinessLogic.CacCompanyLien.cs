/*
 * Validates and sends change notifications for lien records, their attachments and attachment
 * types. Each NotifyAfterPost asks GetEmailSmsAddress for recipients keyed by the row's table name
 * and EntryID. It emails an HTML table of the row's fields from the current user's address when an
 * address comes back. It sends a fixed SMS text when a mobile number comes back. Attachment posts
 * reuse the parent lien's email path instead of building their own body, and only the lien
 * validator has any checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CacCompanyLien

        public static async Task ValidateCacCompanyLien(CacCompanyLien Row, CrudAction Action)
        {
            // The filer is always checked; the second check depends on a confirmer being set.
            await CommonBusinessLogic.ValidateCustomer(Row.CustomerFiledBy);
            // The condition tests ConfirmedBy but validates NoncorporateConfirmedBy, passing both
            // extra arguments as false, unlike the call above.
            if (Row.ConfirmedBy != null)
                await CommonBusinessLogic.ValidateCustomer(Row.NoncorporateConfirmedBy, false, false);
        }

        public static async Task NotifyAfterPost(CacCompanyLien Row, CrudAction Action, string ReturnUrl, bool IsPosted)
        {
            string ClientName = GetClientName();
            // These empty seeds are passed into the lookup and replaced by its returned tuple; an
            // empty result for either one skips that channel below.
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string Body = $"{@"<table border = ""0"" cellpadding=""5"">"}" +
                    $"<tr><td>EntryID:</td><td>{Row.EntryID}</td></tr>";

                // At most one author row is added: Edit and Delete both show UpdatedBy, and any
                // other action adds none.
                if (Action == CrudAction.Create) Body += $"<tr><td>Created By:</td><td>{HttpUtility.HtmlEncode(Row.CreatedBy)}</td></tr>";
                if (Action == CrudAction.Edit) Body += $"<tr><td>Modified By:</td><td>{HttpUtility.HtmlEncode(Row.UpdatedBy)}</td></tr>";
                if (Action == CrudAction.Delete) Body += $"<tr><td>Deleted By:</td><td>{HttpUtility.HtmlEncode(Row.UpdatedBy)}</td></tr>";

                // These three rows are always present; a null LienStartDate leaves an empty cell
                // rather than dropping the row.
                Body += $"<tr><td>CacCompanyFK:</td><td>{Row.CacCompanyFK}</td></tr>" +
                        $"<tr><td>LienTypeFK:</td><td>{Row.LienTypeFK}</td></tr>" +
                        $"<tr><td>LienStartDate:</td><td>{Row.LienStartDate?.ToString("dd-MMM-yyyy")}</td></tr>";

                if (Row.LienEndDate != null) Body += $"<tr><td>LienEndDate:</td><td>{Row.LienEndDate.Value.ToString("dd-MMM-yyyy")}</td></tr>";
                // The "0.##" format prints at most two decimals and drops trailing zeros, so 12.50
                // shows as 12.5 and 7 as 7.
                if (Row.ShareholdersApprovalFK != null) Body += $"<tr><td>ShareholdersApprovalFK:</td><td>{Row.ShareholdersApprovalFK.Value.ToString("0.##")}</td></tr>";
                if (Row.BodApproval != null) Body += $"<tr><td>BodApproval:</td><td>{Row.BodApproval.Value.ToString("0.##")}</td></tr>";

                Body += $"<tr><td>FilingDate:</td><td>{Row.FilingDate?.ToString("dd-MMM-yyyy HH:mm")}</td></tr>" +
                        $"<tr><td>FiledBy:</td><td>{HttpUtility.HtmlEncode(Row.FiledBy)}</td></tr>";

                if (Row.DateConfirmed != null) Body += $"<tr><td>DateConfirmed:</td><td>{Row.DateConfirmed.Value.ToString("dd-MMM-yyyy HH:mm")}</td></tr>";
                if (Row.ConfirmedBy != null) Body += $"<tr><td>ConfirmedBy:</td><td>{Row.ConfirmedBy.Value.ToString("0.##")}</td></tr>";
                if (Row.BillDetailsFK != null) Body += $"<tr><td>BillDetailsFK:</td><td>{Row.BillDetailsFK.Value.ToString("0.##")}</td></tr>";
                // Free-text fields are HTML-encoded before insertion; numeric and date fields are
                // formatted directly.
                if (Row.SysRef != null) Body += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(Row.SysRef)}</td></tr>";
                if (Row.Notes != null) Body += $"<tr><td>Notes:</td><td>{HttpUtility.HtmlEncode(Row.Notes)}</td></tr>";
                if (Row.TotalIssuingExpensesAndCommission != null) Body += $"<tr><td>TotalIssuingExpensesAndCommission:</td><td>{Row.TotalIssuingExpensesAndCommission.Value.ToString("0.##")}</td></tr>";

                // This first fetch only decides whether any attachments exist; the list is cleared
                // and fetched again for the loop below.
                var lstAttachments = await Row.CacCompanyLienAttachmentCacCompanyLienFKs("");

                if (lstAttachments.Any())
                {
                    lstAttachments = null;

                    //Check if RecordAttachment Folder Exist
                    var strFolderPath = System.Web.HttpContext.Current.Server.MapPath("~/RecordAttachment/" + ClientName + "/" + Row.EntryID);
                    if (Directory.Exists(strFolderPath))
                    {
                        Body += $"<tr>";
                        var rootPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var applicationPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";

                        var baseDirectory = strFolderPath.Replace(rootPath, applicationPath).Replace(@"\", "/");

                        foreach (var item in await Row.CacCompanyLienAttachmentCacCompanyLienFKs(""))
                        {
                            // Only attachment records whose file actually exists in the folder get
                            // a link; null entries and missing files are skipped silently.
                            if (item != null && File.Exists(Path.Combine(strFolderPath, item.Filename)))
                            {
                                // UrlEncode turns spaces into '+', which is replaced with %20 so a
                                // name like "lien deed.pdf" becomes "lien%20deed.pdf".
                                var filePath = baseDirectory + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");

                                // Each link becomes its own cell in the single row opened above,
                                // so many attachments widen one row.
                                Body += $"<td><a href=\"{filePath}\" target=\"_blank\">{filePath}</a></td>";
                            }
                        }

                        rootPath = null;
                        applicationPath = null;
                        baseDirectory = null;
                    }

                    strFolderPath = null;
                }

                // The sender address is the logged-in user's email, not a system address.
                var UserName = await CommonBusinessLogic.GetUserEmail();

                // The subject is "CAC ", the upper-cased client name, then " - CacCompanyLien".
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, UserName, "", "", Body, $@"{"CAC "}{ClientName.ToUpper()}{" - CacCompanyLien"}", true, "");

                EmailAddress = null;
                UserName = null;

                Body = null;
            }

            if (MobileNumber != "")
            {
                // The SMS text carries only the client name, with no record details, and is sent
                // independently of whether an email went out.
                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, $"CAC {ClientName} made some changes.", "", "+15550100000", "", "");
            }

            ClientName = null;
            MobileNumber = null;
        }

        #endregion

        #region CacCompanyLienAttachment

        /// <summary>
        /// No rules are enforced, so every attachment passes validation for any action.
        /// </summary>
        public static async Task ValidateCacCompanyLienAttachment(CacCompanyLienAttachment Row, CrudAction Action)
        {
           
        }

        public static async Task NotifyAfterPost(CacCompanyLienAttachment Row, CrudAction Action, string ReturnUrl, bool IsPosted)
        {
            string ClientName = GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                // Only runs when the attachment's own lookup found an email address and it has a
                // positive parent key. The lien overload then performs its own lookup with the
                // lien's table and EntryID, so the email goes to the lien's recipients. Its body
                // describes the lien, with its current attachment links.
                if (Row.CacCompanyLienFK > 0)
                {
                    await NotifyAfterPost(Row.CacCompanyLienCacCompanyLienFK, Action, ReturnUrl, IsPosted);
                }
            }

            // The SMS is sent for the attachment's own mobile number whether or not a parent lien
            // exists.
            if (MobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, $"CAC {ClientName} made some changes.", "", "+15550100000", "", "");
            }

            ClientName = null;
            MobileNumber = null;
        }
        /// <summary>
        /// No rules are enforced for attachment types.
        /// </summary>
        public static async Task ValidateCacCompanyLienAttachmentType(CacCompanyLienAttachmentType Row, CrudAction Action)
        {

        }

        /// <summary>
        /// Follows the same lookup, email and SMS pattern as the lien notification, but the body
        /// lists only the type name and its required flag.
        /// </summary>
        public static async Task NotifyAfterPost(CacCompanyLienAttachmentType Row, CrudAction Action, string ReturnUrl, bool IsPosted)
        {
            string ClientName = GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await GetEmailSmsAddress(Row._TableName, Row.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string Body = $"{@"<table border = ""0"" cellpadding=""5"">"}" +
                    $"<tr><td>EntryID:</td><td>{Row.EntryID}</td></tr>";

                if (Action == CrudAction.Create) Body += $"<tr><td>Created By:</td><td>{HttpUtility.HtmlEncode(Row.CreatedBy)}</td></tr>";
                if (Action == CrudAction.Edit) Body += $"<tr><td>Modified By:</td><td>{HttpUtility.HtmlEncode(Row.UpdatedBy)}</td></tr>";
                if (Action == CrudAction.Delete) Body += $"<tr><td>Deleted By:</td><td>{HttpUtility.HtmlEncode(Row.UpdatedBy)}</td></tr>";

                // The name is free text and is HTML-encoded; IsRequired on the next line is
                // written with its default string form.
                Body += $"<tr><td>Document Name:</td><td>{HttpUtility.HtmlEncode(Row.CacCompanyLienAttachmentTypeName)}</td></tr>";
                Body += $"<tr><td>Is Required:</td><td>{Row.IsRequired}</td></tr>";

                string toUserEmailAddress = EmailAddress;
                string fromUserEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(toUserEmailAddress, fromUserEmailAddress, "", "", Body, $@"{"CAC "}{ClientName.ToUpper()}{" - CacCompanyLienAttachmentType"}", true, "");

                toUserEmailAddress = null;
                fromUserEmailAddress = null;
                Body = null;
            }

            if (MobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, $"CAC {ClientName} made some changes.", "", "+15550100000", "", "");
            }

            ClientName = null;
            MobileNumber = null;
        }

        #endregion

        #region CacCompanyLienHolders

        /// <summary>
        /// No rules are enforced for lien holders, and this region defines no notification method.
        /// </summary>
        public static async Task ValidateCacCompanyLienHolders(CacCompanyLienHolders Row, CrudAction Action)
        {
            
        }

        #endregion
    }
}
