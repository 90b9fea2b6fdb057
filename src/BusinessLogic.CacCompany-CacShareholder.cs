/*
 * Sends notifications after a change to one of four CAC record kinds: company, company lien, lien
 * holders and shareholder. Each method first asks Utils.GetEmailSmsAddress for the email and SMS
 * targets tied to the record's table name and entry ID, and then handles the two channels on their
 * own. When an email address comes back, it builds an HTML body of "label : value" lines joined by
 * "<br />" and mails it from that address to the current user's email. When an SMS number comes
 * back, it sends a short fixed text that carries no record details. The lien method also appends
 * links to attachment files found on disk in a folder named after the entry.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.IO;
using System.IO.Compression;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using System.Linq.Expressions;
using System.Data.SqlTypes;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //CacCompany
        internal async Task CacCompany(CacCompany _CacCompany, Utils.CrudAction _CrudAction)
        {
            // The client name goes into the subject and the SMS text, and is upper-cased with
            // ToUpper, so the method expects it to be set.
            var _ClientName = Utils.GetClientName();
            // Both targets start as "" and are passed into the lookup, and the checks below
            // compare against "", so an empty result turns that channel off.
            var _AuthorizationEmailAddress = "";
            var _AuthorizationSmsNumber = "";
            (_AuthorizationEmailAddress, _AuthorizationSmsNumber) = await Utils.GetEmailSmsAddress(_CacCompany._TableName, _CacCompany.EntryID, _AuthorizationEmailAddress, _AuthorizationSmsNumber);
            // Email is built and sent only when an authorization address was found; the SMS branch
            // below runs either way.
            if (_AuthorizationEmailAddress != "")
            {
                string _Body = "CAC COMPANY" + "<br />";
                _Body += "Entry ID : " + _CacCompany.EntryID + "<br />";
                // Only one of these three lines matches a given action: Create shows CreatedBy,
                // while Edit and Delete both show UpdatedBy. Any other action value adds neither
                // line.
                if (_CrudAction==Utils.CrudAction.Create) _Body += "Created By : " + _CacCompany.CreatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By : " + _CacCompany.UpdatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Updated By : " + _CacCompany.UpdatedBy + "<br />";
                _Body += "Company Name : " + _CacCompany.CompanyName + "<br />";
                _Body += "RC No : " + _CacCompany.RcNo + "<br />";
                // RegistrationDate is printed as day/month/year, so day 7 of month 3 shows as
                // "07/03/" followed by the four-digit year.
                _Body += "Registration Date : " + _CacCompany.RegistrationDate.ToString("dd/MM/yyyy") + "<br />";
                // These optional text fields are added only when they are not null; an empty
                // string still prints its label with nothing after it.
                if(_CacCompany.AddressLocation!=null) _Body += "Address Location : " + _CacCompany.AddressLocation + "<br />";
                if(_CacCompany.AddressCity!=null) _Body += "Address City : " + _CacCompany.AddressCity + "<br />";
                if(_CacCompany.AddressState!=null) _Body += "Address State : " + _CacCompany.AddressState + "<br />";
                // Prints the raw AddressLocationFK, a slash, and then whatever
                // CommonBusinessLogic.GetAddressLocation returns for
                // AddressLocationAddressLocationFK.
                _Body += "Address Location : " + _CacCompany.AddressLocationFK.ToString() + "/" + CommonBusinessLogic.GetAddressLocation(_CacCompany.AddressLocationAddressLocationFK) + "<br />";
                _Body += "Is Public Quoted : " + _CacCompany.IsPublicQuoted.ToString() + "<br />";
                if (_CacCompany.DelistedDate.HasValue) _Body += "Delisted Date : " + _CacCompany.DelistedDate.Value.ToString("dd/MM/yyyy") + "<br />";
                if (_CacCompany.SysRef!=null) _Body += "Sys Ref : " + _CacCompany.SysRef + "<br />";
                // The "0" format prints the value with no decimal places, so an ID of 42 shows as
                // "42". The field is left out entirely when it has no value.
                if (_CacCompany.CorporateFK.HasValue) _Body += "Corporate FK : " + _CacCompany.CorporateFK.Value.ToString("0") + "<br />";
                if (_CacCompany.IncorporationTypeFK.HasValue) _Body += "Incorporation Type FK : " + _CacCompany.IncorporationTypeFK.Value.ToString("0") + "<br />";
                // The looked-up authorization address is the sender, and the current user's
                // address from CommonBusinessLogic.GetUserEmail is the only recipient.
                var _FromEmailAddress = _AuthorizationEmailAddress;
                // For a client named "demo", the subject reads Common.WebMailNotification followed
                // by " : DEMO - CAC COMPANY".
                var _Subject = Common.WebMailNotification + " : " + _ClientName.ToUpper() + " - CAC COMPANY";
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_FromEmailAddress, _UserEmail, "", "", _Body, _Subject);
                _FromEmailAddress = null;
                _UserEmail = null;
                _Body = null;
            }
            // The SMS is Common.WebSMS, then the client name, then " -  Notification". It is sent
            // whenever a number was found, whether or not an email went out.
            if (_AuthorizationSmsNumber != "")
            {
                await Utils.SendSMS(_AuthorizationSmsNumber, Common.WebSMS + _ClientName + " -  Notification", "", "SOLSARA", "", "");
            }
            _ClientName = null;
            _AuthorizationEmailAddress = null;
            _AuthorizationSmsNumber = null;
        }
        //CacCompanyLien
        internal async Task CacCompanyLien(CacCompanyLien _CacCompanyLien, Utils.CrudAction _CrudAction, string _Remarks = "", bool _IsSystem = false)
        {
            // Follows the same lookup, email and SMS steps as CacCompany, and adds attachment
            // links to the email body.
            var _ClientName = Utils.GetClientName();
            var _AuthorizationEmailAddress = "";
            var _AuthorizationSmsNumber = "";
            (_AuthorizationEmailAddress, _AuthorizationSmsNumber) = await Utils.GetEmailSmsAddress(_CacCompanyLien._TableName, _CacCompanyLien.EntryID, _AuthorizationEmailAddress, _AuthorizationSmsNumber);
            if (_AuthorizationEmailAddress != "")
            {
                string _Body = "CAC COMPANY LIEN" + "<br />";
                _Body += "Entry ID : " + _CacCompanyLien.EntryID + "<br />";
                if (_CrudAction==Utils.CrudAction.Create) _Body += "Created By : " + _CacCompanyLien.CreatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By : " + _CacCompanyLien.UpdatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Updated By : " + _CacCompanyLien.UpdatedBy + "<br />";
                _Body += "Cac Company : " + _CacCompanyLien.CacCompanyFK + "<br />";
                _Body += "Lien Type : " + _CacCompanyLien.LienTypeFK + "<br />";
                // The null-conditional gives null for a missing start date, and concatenation
                // treats that as empty. The label is therefore always printed, unlike Lien End
                // Date just below, which is skipped when it has no value.
                _Body += "Lien Start Date : " + _CacCompanyLien.LienStartDate?.ToString("dd/MM/yyyy") + "<br />";
                if (_CacCompanyLien.LienEndDate.HasValue) _Body += "Lien End Date : " + _CacCompanyLien.LienEndDate.Value.ToString("dd/MM/yyyy") + "<br />";
                if (_CacCompanyLien.ShareholdersApprovalFK.HasValue) _Body += "Shareholders Approval : " + _CacCompanyLien.ShareholdersApprovalFK.Value.ToString("0") + "<br />";
                if (_CacCompanyLien.BodApproval.HasValue) _Body += "Bod Approval : " + _CacCompanyLien.BodApproval.Value.ToString("0") + "<br />";
                // "HH" is the 24-hour clock, so 2:05 pm prints as "14:05". A missing filing date
                // leaves the label with no value.
                _Body += "Filing Date : " + _CacCompanyLien.FilingDate?.ToString("dd/MM/yyyy HH:mm") + "<br />";
                _Body += "Filed By : " + _CacCompanyLien.FiledBy + "<br />";
                if (_CacCompanyLien.DateConfirmed.HasValue) _Body += "Date Confirmed : " + _CacCompanyLien.DateConfirmed.Value.ToString("dd/MM/yyyy HH:mm") + "<br />";
                if (_CacCompanyLien.ConfirmedBy.HasValue) _Body += "Confirmed By : " + _CacCompanyLien.ConfirmedBy.Value.ToString("0") + "<br />";
                if (_CacCompanyLien.BillDetailsFK.HasValue) _Body += "Bill Details : " + _CacCompanyLien.BillDetailsFK.Value.ToString("0") + "<br />";
                if (_CacCompanyLien.SysRef!=null) _Body += "Sys Ref : " + _CacCompanyLien.SysRef + "<br />";
                if (_CacCompanyLien.Notes!=null) _Body += "Notes : " + _CacCompanyLien.Notes + "<br />";
                if (_CacCompanyLien.TotalIssuingExpensesAndCommission.HasValue) _Body += "Total Issuing Expenses and Commission : " + _CacCompanyLien.TotalIssuingExpensesAndCommission.Value.ToString("0") + "<br />";

                // The attachment rows are only used to decide whether to look for files; the links
                // themselves are built from a second fetch further down.
                var _CacCompanyLienAttachments = await _CacCompanyLien.CacCompanyLienAttachmentCacCompanyLienFKs(Common.AllRecords);
                if (_CacCompanyLienAttachments.Any())
                {
                    _CacCompanyLienAttachments = null;
                    // MapPath turns the virtual path Common.DataBaseImagesFile + client name + "/"
                    // + EntryID into a physical folder, so each lien entry has its own folder.
                    var _DataPath = HttpContext.Current.Server.MapPath(Common.DataBaseImagesFile + _ClientName + @"/" + _CacCompanyLien.EntryID);
                    // When the folder does not exist, neither the header nor any links are added,
                    // even if attachment rows exist.
                    if (Directory.Exists(_DataPath))
                    {
                        _Body += "Attachments - Click Link To View File <br />";
                        var _VirtualScriptPath = HttpContext.Current.Server.MapPath(Common.WebScriptPath);
                        var _DataServerPath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                        var _VirtualPath = _DataPath.Replace(_VirtualScriptPath, _DataServerPath).Replace(@"\", @"/");
                        // The attachment rows are fetched again here with Common.AllRecords, and
                        // the loop below runs over this list.
                        var _CacCompanyLienAttachmentCacCompanyLienFKs = await _CacCompanyLien.CacCompanyLienAttachmentCacCompanyLienFKs(Common.AllRecords);
                        foreach (var _CacCompanyLienAttachmentCacCompanyLienFK in _CacCompanyLienAttachmentCacCompanyLienFKs)
                        {
                            // Null rows, and rows whose Filename is not present in the entry's
                            // folder, are skipped without notice, so links only point at files
                            // that exist.
                            if (_CacCompanyLienAttachmentCacCompanyLienFK == null || !File.Exists(Path.Combine(_DataPath, _CacCompanyLienAttachmentCacCompanyLienFK.Filename))) continue;
                            // UrlEncode writes spaces as "+", and this changes them to %20. So
                            // "my file.pdf" becomes "my+file.pdf" and then "my%20file.pdf", while
                            // other characters stay percent-encoded, so "&" stays "%26".
                            var _LinkFilePath = _VirtualPath + @"/" + HttpUtility.UrlEncode(_CacCompanyLienAttachmentCacCompanyLienFK.Filename).Replace(@"+", @"%20");
                            // The link text is the URL itself, and target="_blank" makes it open
                            // in a new window or tab.
                            _Body += @"<a href="""+ _LinkFilePath + @""" target=""_blank"">" + _LinkFilePath + @"</a><br />";
                            _LinkFilePath = null;
                        }
                        _CacCompanyLienAttachmentCacCompanyLienFKs = null;
                        _VirtualScriptPath = null;
                        _DataServerPath = null;
                        _VirtualPath = null;
                    }
                    _DataPath = null;
                }
                // Mail is sent whether or not any links were added, with the same sender and
                // recipient rules as CacCompany.
                var _FromEmailAddress = _AuthorizationEmailAddress;
                var _Subject = Common.WebMailNotification + " : " + _ClientName.ToUpper() + " - CAC COMPANY LIEN";
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_FromEmailAddress, _UserEmail, "", "", _Body, _Subject);
                _FromEmailAddress = null;
                _UserEmail = null;
                _Body = null;
            }
            if (_AuthorizationSmsNumber != "")
            {
                // Uses the same fixed SMS text as the other methods, built from Common.WebSMS and
                // the client name.
                await Utils.SendSMS(_AuthorizationSmsNumber, Common.WebSMS + _ClientName + " -  Notification", "", "SOLSARA", "", "");
            }
            _ClientName = null;
            _AuthorizationEmailAddress = null;
            _AuthorizationSmsNumber = null;
        }
        //CacCompanyLienHolders
        internal async Task CacCompanyLienHolders(CacCompanyLienHolders _CacCompanyLienHolders, Utils.CrudAction _CrudAction, string _Remarks = "", bool _IsSystem = false)
        {
            // Follows the same lookup, email and SMS steps as CacCompany for a lien holder record.
            var _ClientName = Utils.GetClientName();
            var _AuthorizationEmailAddress = "";
            var _AuthorizationSmsNumber = "";
            (_AuthorizationEmailAddress, _AuthorizationSmsNumber) = await Utils.GetEmailSmsAddress(_CacCompanyLienHolders._TableName, _CacCompanyLienHolders.EntryID, _AuthorizationEmailAddress, _AuthorizationSmsNumber);
            if (_AuthorizationEmailAddress != "")
            {
                string _Body = "CAC COMPANY LIEN HOLDERS" + "<br />";
                _Body += "Entry ID : " + _CacCompanyLienHolders.EntryID + "<br />";
                if (_CrudAction==Utils.CrudAction.Create) _Body += "Created By : " + _CacCompanyLienHolders.CreatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By : " + _CacCompanyLienHolders.UpdatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Updated By : " + _CacCompanyLienHolders.UpdatedBy + "<br />";
                // Both foreign keys are printed as raw values, not looked up into names.
                _Body += "Cac Company Lien FK : " + _CacCompanyLienHolders.CacCompanyLienFK + "<br />";
                _Body += "Lien Holder FK : " + _CacCompanyLienHolders.LienHolderFK + "<br />";
                // DateStarted and FilingDate are printed on every call, while DateStopped and
                // DateConfirmed appear only when set.
                _Body += "Date Started : " + _CacCompanyLienHolders.DateStarted.ToString("dd/MM/yyyy") + "<br />";
                if (_CacCompanyLienHolders.DateStopped.HasValue) _Body += "Date Stopped : " + _CacCompanyLienHolders.DateStopped.Value.ToString("dd/MM/yyyy") + "<br />";
                _Body += "Filing Date : " + _CacCompanyLienHolders.FilingDate.ToString("dd/MM/yyyy HH:mm") + "<br />";
                _Body += "Filed By : " + _CacCompanyLienHolders.FiledBy + "<br />";
                if (_CacCompanyLienHolders.DateConfirmed.HasValue) _Body += "Date Confirmed : " + _CacCompanyLienHolders.DateConfirmed.Value.ToString("dd/MM/yyyy HH:mm") + "<br />";
                if (_CacCompanyLienHolders.ConfirmedBy.HasValue) _Body += "Confirmed By : " + _CacCompanyLienHolders.ConfirmedBy.Value.ToString("0") + "<br />";
                if (_CacCompanyLienHolders.BillDetailsFK.HasValue) _Body += "Bill Details : " + _CacCompanyLienHolders.BillDetailsFK.Value.ToString("0") + "<br />";
                // The "0" format drops decimals, so if AmountSecured holds 1500.75 it prints as
                // "1501".
                _Body += "Amount Secured : " + _CacCompanyLienHolders.AmountSecured.ToString("0") + "<br />";
                if (_CacCompanyLienHolders.Notes!=null) _Body += "Notes : " + _CacCompanyLienHolders.Notes + "<br />";
                if (_CacCompanyLienHolders.SysRef!=null) _Body += "Sys Ref : " + _CacCompanyLienHolders.SysRef + "<br />";
                var _FromEmailAddress = _AuthorizationEmailAddress;
                // The subject ends with " - CAC COMPANY LIEN HOLDERS", after the upper-cased
                // client name.
                var _Subject = Common.WebMailNotification + " : " + _ClientName.ToUpper() + " - CAC COMPANY LIEN HOLDERS";
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_FromEmailAddress, _UserEmail, "", "", _Body, _Subject);
                _FromEmailAddress = null;
                _UserEmail = null;
                _Body = null;
            }
            if (_AuthorizationSmsNumber != "")
            {
                await Utils.SendSMS(_AuthorizationSmsNumber, Common.WebSMS + _ClientName + " -  Notification", "", "SOLSARA", "", "");
            }
            _ClientName = null;
            _AuthorizationEmailAddress = null;
            _AuthorizationSmsNumber = null;
        }
        //CacShareholder
        internal async Task CacShareholder(CacShareholder _CacShareholder, Utils.CrudAction _CrudAction, string _Remarks = "", bool _IsSystem = false)
        {
            // Follows the same lookup, email and SMS steps as the other methods for a shareholder
            // record.
            var _ClientName = Utils.GetClientName();
            var _AuthorizationEmailAddress = "";
            var _AuthorizationSmsNumber = "";
            (_AuthorizationEmailAddress, _AuthorizationSmsNumber) = await Utils.GetEmailSmsAddress(_CacShareholder._TableName, _CacShareholder.EntryID, _AuthorizationEmailAddress, _AuthorizationSmsNumber);
            if (_AuthorizationEmailAddress != "")
            {
                // Unlike the other three bodies, this one opens with the upper-cased client name
                // followed by a blank line.
                string _Body = _ClientName.ToUpper() + "<br /><br />";
                _Body += "CAC SHAREHOLDER" + "<br />";
                _Body += "Entry ID : " + _CacShareholder.EntryID + "<br />";
                if (_CrudAction==Utils.CrudAction.Create) _Body += "Created By : " + _CacShareholder.CreatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _Body += "Updated By : " + _CacShareholder.UpdatedBy + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _Body += "Updated By : " + _CacShareholder.UpdatedBy + "<br />";
                _Body += "Fin 01 FK : " + _CacShareholder.Fin01FK + "<br />";
                // The "0.00" format always shows two decimals, so 2500 prints as "2500.00" and
                // 3.456 as "3.46".
                _Body += "Capital Received : " + _CacShareholder.CapitalReceived.ToString("0.00") + "<br />";
                _Body += "Total Shares : " + _CacShareholder.TotalShares.ToString("0.00") + "<br />";
                _Body += "Shares Alloted : " + _CacShareholder.SharesAlloted.ToString("0.00") + "<br />";
                _Body += "Total Alloted : " + _CacShareholder.TotalAlloted.ToString("0.00") + "<br />";
                // Filing Date shows day/month/year and 24-hour time, and is always printed because
                // it is not optional here.
                _Body += "Filing Date : " + _CacShareholder.FilingDate.ToString("dd/MM/yyyy HH:mm") + "<br />";
                _Body += "Filed By : " + _CacShareholder.FiledBy + "<br />";
                if (_CacShareholder.DateConfirmed.HasValue) _Body += "Date Confirmed : " + _CacShareholder.DateConfirmed.Value.ToString("dd/MM/yyyy HH:mm") + "<br />";
                if (_CacShareholder.ConfirmedBy.HasValue) _Body += "Confirmed By : " + _CacShareholder.ConfirmedBy.Value.ToString("0") + "<br />";
                if (_CacShareholder.BillDetailsFK.HasValue) _Body += "Bill Details : " + _CacShareholder.BillDetailsFK.Value.ToString("0") + "<br />";
                if (_CacShareholder.SysRef!=null) _Body += "Sys Ref : " + _CacShareholder.SysRef + "<br />";
                if (_CacShareholder.Notes!=null) _Body += "Notes : " + _CacShareholder.Notes + "<br />";
                // Share Class Type is printed as a bare number with no decimals, and only when it
                // has a value.
                if (_CacShareholder.ShareClassTypeFK.HasValue) _Body += "Share Class Type : " + _CacShareholder.ShareClassTypeFK.Value.ToString("0") + "<br />";
                var _FromEmailAddress = _AuthorizationEmailAddress;
                // The action's enum name is upper-cased into the subject, so an Edit gives "... :
                // DEMO - EDIT CAC SHAREHOLDER" for a client named "demo".
                var _Subject = Common.WebMailNotification + " : " + _ClientName.ToUpper() + " - " + _CrudAction.ToString().ToUpper() + " CAC SHAREHOLDER";
                var _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_FromEmailAddress, _UserEmail, "", "", _Body, _Subject);
                _FromEmailAddress = null;
                _UserEmail = null;
                _Body = null;
            }
            if (_AuthorizationSmsNumber != "")
            {
                // The SMS does not depend on the email branch and carries no shareholder details,
                // only the client name.
                await Utils.SendSMS(_AuthorizationSmsNumber, Common.WebSMS + _ClientName + " -  Notification", "", "SOLSARA", "", "");
            }
            _ClientName = null;
            _AuthorizationEmailAddress = null;
            _AuthorizationSmsNumber = null;
        }
    }
}
