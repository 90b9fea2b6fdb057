/*
 * Builds and sends change notifications for employee records and for the bank-account and CV
 * records tied to an employee. Each method follows the same path: it looks up the email and SMS
 * targets for the record's table and EntryID, builds an HTML listing of the record's fields when
 * an email target exists, and sends it with Utils.SendMail. Independently, it sends a fixed short
 * text with Utils.SendSMS when an SMS target exists. The employee method also embeds links to
 * attachment files found on disk, which needs a live HttpContext.Current for path mapping and the
 * request URL.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs after an Employee is created, edited or deleted; act picks which user ID line is
        /// written, CreatedBy for Create and UpdatedBy for Edit and Delete.
        /// </summary>
        public async Task UpdateOmfByEmployee(Employee t, Utils.CrudAction act)
        {
            // The client name is used three times: for the attachment folder path, for the
            // upper-cased mail title and inside the SMS text.
            string clientName = Utils.GetClientName();

            // The two addresses start empty and are replaced by whatever GetEmailSmsAddress
            // returns for this table and EntryID. An empty string turns that channel off, so a
            // record can get email only, SMS only, both or neither.
            string email = "", sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, sms);

            if (email != "")
            {
                switch (act)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    default:
                        break;
                }

                // Despite its name, subject holds the whole HTML text handed to SendMail. Each
                // field adds a bold label, its value and a <BR />.
                var subject = "This is an <B>(Employee)</B> system notification. You can ignore it if it doesn't affect your work. ";
                subject = subject + "<BR /><B>Action/Reference No Is: </B>" + t.EntryID + "<BR />";

                if (act == Utils.CrudAction.Create) subject = subject + "<B>Created By UserID: </B>" + t.CreatedBy.ToString() + "<BR />";
                if (act == Utils.CrudAction.Edit) subject = subject + "<B>Updated By UserID: </B>" + t.UpdatedBy.ToString() + "<BR />";
                if (act == Utils.CrudAction.Delete) subject = subject + "<B>Deleted By UserID: </B>" + t.UpdatedBy.ToString() + "<BR />";

                // Free-text fields go through HtmlEncode so characters such as < or & show as
                // text. Numeric keys and dates are formatted directly and need no encoding.
                subject += "<BR />" + "<B>First Name: </B> " + HttpUtility.HtmlEncode(t.FirstName) + "<BR />";
                if (t.MiddleName != null) subject += "<B>MiddleName: </B> " + HttpUtility.HtmlEncode(t.MiddleName) + "<BR />";
                subject = subject + "<B>Last Name: </B> " + HttpUtility.HtmlEncode(t.LastName) + "<BR />";
                // N0 prints an integer with group separators and no decimals under the current
                // culture, so 1234 becomes 1,234 in an English culture.
                if (t.TitleFK.HasValue) subject = subject + "<B>Title: </B>" + t.TitleFK.Value.ToString("N0") + "<BR />";
                if (t.StaffID != null) subject += "<B>StaffID: </B> " + HttpUtility.HtmlEncode(t.StaffID) + "<BR />";
                if (t.Gender != null) subject += "<B>Gender: </B> " + HttpUtility.HtmlEncode(t.Gender) + "<BR />";
                // BirthDate and DateEmployed are written without a HasValue check, as four-digit
                // year, month and day joined by dashes. The optional dates below are written only
                // when they have a value.
                subject = subject + "<B>BirthDate: </B>" + t.BirthDate.ToString("yyyy-MM-dd") + "<BR />";
                subject = subject + "<B>DateEmployed: </B>" + t.DateEmployed.ToString("yyyy-MM-dd") + "<BR />";
                if (t.DateTerminated.HasValue) subject = subject + "<B>DateTerminated: </B>" + t.DateTerminated.Value.ToString("yyyy-MM-dd") + "<BR />";
                if (t.RankFK.HasValue) subject = subject + "<B>Rank: </B>" + t.RankFK.Value.ToString("N0") + "<BR />";
                if (t.Notes != null) subject = subject + "<B>Notes: </B>" + HttpUtility.HtmlEncode(t.Notes) + "<BR />";
                if (t.secLevel.HasValue) subject = subject + "<B>secLevel: </B>" + t.secLevel.Value.ToString("N0") + "<BR />";
                if (t.Religion != null) subject = subject + "<B>Religion: </B> " + HttpUtility.HtmlEncode(t.Religion) + "<BR />";
                if (t.BirthTownFK.HasValue) subject = subject + "<B>BirthTown: </B>" + t.BirthTownFK.Value.ToString("N0") + "<BR />";
                if (t.StateOfResidenceFK.HasValue) subject = subject + "<B>StateOfResidence: </B>" + t.StateOfResidenceFK.Value.ToString("N0") + "<BR />";
                if (t.UserDataFK.HasValue) subject = subject + "<B>UserData: </B>" + t.UserDataFK.Value.ToString("N0") + "<BR />";
                if (t.PencomID != null) subject = subject + "<B>PencomID: </B> " + HttpUtility.HtmlEncode(t.PencomID) + "<BR />";
                if (t.ProcessingLimit.HasValue) subject = subject + "<B>ProcessingLimit: </B>" + t.ProcessingLimit.Value.ToString("N0") + "<BR />";
                if (t.SysRef != null) subject = subject + "<B>SysRef: </B> " + HttpUtility.HtmlEncode(t.SysRef) + "<BR />";
                if (t.NoncorporateFK.HasValue) subject = subject + "<B>Noncorporate: </B>" + t.NoncorporateFK.Value.ToString("N0") + "<BR />";
                if (t.ReligionFK.HasValue) subject = subject + "<B>Religion: </B> " + t.ReligionFK.Value.ToString("N0") + "<BR />";
                if (t.ExpectedRetirementDate.HasValue) subject = subject + "<B>ExpectedRetirementDate: </B>" + t.ExpectedRetirementDate.Value.ToString("yyyy-MM-dd") + "<BR />";
                if (t.RefID != null) subject = subject + "<B>RefID: </B> " + HttpUtility.HtmlEncode(t.RefID) + "<BR />";
                if (t.DateResumed.HasValue) subject = subject + "<B>DateResumed: </B>" + t.DateResumed.Value.ToString("yyyy-MM-dd") + "<BR />";
                if (t.DateConfirmed.HasValue) subject = subject + "<B>DateConfirmed: </B>" + t.DateConfirmed.Value.ToString("yyyy-MM-dd") + "<BR />";
                if (t.FileNo != null) subject = subject + "<B>FileNo: </B> " + HttpUtility.HtmlEncode(t.FileNo) + "<BR />";
                if (t.EmploymentTypeFK.HasValue) subject = subject + "<B>EmploymentType: </B>" + t.EmploymentTypeFK.Value.ToString("N0") + "<BR />";
                if (t.ParentFK.HasValue) subject = subject + "<B>Parent: </B>" + t.ParentFK.Value.ToString("N0") + "<BR />";

                // BEGIN OF SEND ATTACHMENTS
                var empAttach = await t.EmployeeAttachmentEmployeeFKs("EntryID");

                // The attachment section is written only when the employee has at least one
                // attachment record. The records are fetched again further down, when they are
                // looped over.
                if (empAttach.Any())
                {
                    empAttach = null;
                    // Document directory physical path
                    var folder = HttpContext.Current.Server.MapPath(@"~/../" + clientName + "/" + t.EntryID);

                    // If the folder is missing, no Attachments label is added, even though
                    // attachment records exist.
                    if (System.IO.Directory.Exists(folder))
                    {
                        subject += "<B>Attachments: </B>";

                        //GET SCHEME
                        var baseDir = HttpContext.Current.Server.MapPath("~");
                        var fullServerNameUrl = HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + "/";
                        // The folder's virtual path is resolved against the application root and
                        // prefixed with the request's scheme and host.
                        var completeFolderUrl = fullServerNameUrl.TrimEnd('/') + VirtualPathUtility.ToAbsolute(@"~/../" + clientName + "/" + t.EntryID);

                        // Documents
                        var attchCol = await t.EmployeeAttachmentEmployeeFKs("EntryID");
                        
                        foreach (var child in attchCol)
                        {
                            // A record is skipped if it is null or its file is not in the folder,
                            // so only files that really exist become links.
                            if (child != null && System.IO.File.Exists(System.IO.Path.Combine(folder, child.Filename)))
                            {
                                // UrlEncode turns spaces into plus signs, and Replace changes them
                                // to %20 for a path segment, so "my cv.png" becomes "my%20cv.png".
                                var completeFileUrl = completeFolderUrl + "/" + HttpUtility.UrlEncode(child.Filename).Replace("+", "%20"); ;
                                // Each file is embedded as an img tag whose src and alt are both
                                // the file URL.
                                subject = subject + "<BR /><img src=" + completeFileUrl + " alt=" + completeFileUrl + " /><BR />";
                            }
                        }

                    }
                    folder = null;
                }

                // END OF SEND ATTACHMENTS
                var user = email;
                // The address from GetUserEmail is passed as SendMail's second argument, next to
                // the looked-up recipient. The final true goes with the HTML text built above.
                var userDomain = await CommonBusinessLogic.GetUserEmail();
                // For client abc the title reads "[ABC M.I.S.] ERP System Modification Log".
                await Utils.SendMail(user, userDomain, "", "", subject, "[" + clientName.ToUpper() + " M.I.S.] ERP System Modification Log", true);
                
                subject = null;

            }

            // The SMS never carries field values. The client name is joined straight after the
            // period, giving for client abc "...information change.abc Needs ERP Attn.".
            if (sms != "")
            {
                string message = "ERP: Notice of (Employee) information change." + clientName + " Needs ERP Attn.";
                await Utils.SendSMS(sms, message, "","","", "");

            }
        }

        /// <summary>
        /// Does the same as the employee notice for an EmployeeBankAccount, without attachments.
        /// </summary>
        public async Task UpdateOmfByEmployeeBankAccount(EmployeeBankAccount t, Utils.CrudAction act, string clientName, bool bypassMail = false)
        {

            // The client name used below comes from Utils.GetClientName(), whatever value the
            // caller passed.
            clientName = Utils.GetClientName();

            string email = "", sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, sms);

            if (email != "")
            {
                switch (act)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    default:
                        break;
                }

                var subject = "This is an <B>(EmployeeBankAccount)</B> system notification. You can ignore it if it doesn't affect your work. ";
                subject = subject + "<BR /><B>Action/Reference No Is: </B>" + t.EntryID + "<BR />";

                if (act == Utils.CrudAction.Create) subject = subject + "<B>Created By UserID: </B>" + t.CreatedBy.ToString() + "<BR />";
                if (act == Utils.CrudAction.Edit) subject = subject + "<B>Updated By UserID: </B>" + t.UpdatedBy.ToString() + "<BR />";
                if (act == Utils.CrudAction.Delete) subject = subject + "<B>Deleted By UserID: </B>" + t.UpdatedBy.ToString() + "<BR />";

                // EmployeeEmployeeFK must be loaded, because its names are read without a null
                // check. The middle name and its trailing space are added only when present,
                // giving "7/Ann Lee" or "7/Ann B Lee".
                subject = subject + "<B>Employee: </B>" + t.EmployeeFK.ToString() + "/" + HttpUtility.HtmlEncode(t.EmployeeEmployeeFK.FirstName) + " " + ((t.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(t.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(t.EmployeeEmployeeFK.LastName)  + "<BR />";
                // BankNameFK is printed as its raw key, with no lookup of a name.
                subject = subject + "<B>BankName: </B>" + t.BankNameFK.ToString() + "<BR />";
                if (t.AccountName != null) subject = subject + "<B>AccountName: </B> " + HttpUtility.HtmlEncode(t.AccountName) + "<BR />";
                subject = subject + "<B>AccountNumber: </B> " + HttpUtility.HtmlEncode(t.AccountNumber) + "<BR />";
                if (t.IBAN != null) subject = subject + "<B>IBAN: </B> " + HttpUtility.HtmlEncode(t.IBAN) + "<BR />";
                // When CurrencyFK has a value, the CurrencyCurrencyFK navigation must also be
                // loaded for the currency name.
                if (t.CurrencyFK.HasValue) subject = subject + "<B>Currency: </B>" + t.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(t.CurrencyCurrencyFK.CurrencyName) + "<BR />";
                if (t.DateOpened.HasValue) subject = subject + "<B>DateOpened: </B>" + t.DateOpened.Value.ToString("yyyy-MM-dd") + "<BR />";
                if (t.DateClosed.HasValue) subject = subject + "<B>DateClosed: </B>" + t.DateClosed.Value.ToString("yyyy-MM-dd") + "<BR />";
                if (t.BVN != null) subject = subject + "<B>BVN: </B> " + HttpUtility.HtmlEncode(t.BVN) + "<BR />";
                if (t.AccountID != null) subject = subject + "<B>AccountID: </B> " + HttpUtility.HtmlEncode(t.AccountID) + "<BR />";
                if (t.Notes != null) subject = subject + "<B>Notes: </B>" + HttpUtility.HtmlEncode(t.Notes) + "<BR />";
                if (t.SysRef != null) subject = subject + "<B>SysRef: </B> " + HttpUtility.HtmlEncode(t.SysRef) + "<BR />";

                var user = email;
                var userDomain = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(user, userDomain, "", "", subject, "[" + clientName.ToUpper() + " M.I.S.] ERP System Modification Log", true);
                
                subject = null;

            }

            if (sms != "")
            {
                string message = "ERP: Notice of (EmployeeBankAccount) information change." + clientName + " Needs ERP Attn.";
                await Utils.SendSMS(sms, message, "","","", "");

            }
        }

        /// <summary>
        /// Does the same as the other notices for an EmployeeCv record. Employee ID and name are
        /// joined by " - " instead of "/".
        /// </summary>
        public async Task UpdateOmfByEmployeeCv(EmployeeCv t, Utils.CrudAction act, string clientName, bool bypassMail = false)
        {

            clientName = Utils.GetClientName();

            string email = "", sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, sms);

            if (email != "")
            {
                switch (act)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    default:
                        break;
                }

                // The heading uses the runtime type name of t, so a derived type would show its
                // own name here.
                var subject = "This is an <B>(" + t.GetType().Name +")</B> system notification. You can ignore it if it doesn't affect your work. ";
                subject = subject + "<BR /><B>Action/Reference No Is: </B>" + t.EntryID + "<BR />";

                if (act == Utils.CrudAction.Create) subject = subject + "<B>Created By UserID: </B>" + t.CreatedBy.ToString() + "<BR />";
                if (act == Utils.CrudAction.Edit) subject = subject + "<B>Updated By UserID: </B>" + t.UpdatedBy.ToString() + "<BR />";
                if (act == Utils.CrudAction.Delete) subject = subject + "<B>Deleted By UserID: </B>" + t.UpdatedBy.ToString() + "<BR />";

                // As with bank accounts, EmployeeEmployeeFK must be loaded before this line runs.
                subject = subject + "<B>Employee: </B>" + t.EmployeeFK.ToString() + " - " + HttpUtility.HtmlEncode(t.EmployeeEmployeeFK.FirstName) + " " + ((t.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(t.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(t.EmployeeEmployeeFK.LastName)  + "<BR />";
                // The null-conditional call makes a missing upload date an empty value, while the
                // DateUploaded label is still written.
                subject = subject + "<B>DateUploaded: </B>" + t.DateUploaded?.ToString("yyyy-MM-dd") + "<BR />";
                // Description is written unconditionally, so its label appears even when the text
                // is null.
                subject = subject + "<B>Description: </B>" + HttpUtility.HtmlEncode(t.Description) + "<BR />";

                var user = email;
                var userDomain = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(user, userDomain, "", "", subject, "[" + clientName.ToUpper() + " M.I.S.] ERP System Modification Log", true);
                
                subject = null;

            }

            if (sms != "")
            {
                // The SMS names EmployeeCv as fixed text rather than through GetType, unlike the
                // mail heading.
                string message = "ERP: Notice of (EmployeeCv) information change." + clientName + " Needs ERP Attn.";
                await Utils.SendSMS(sms, message, "","","", "");

            }
        }
    }
}
