using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Util;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task OnNoncorporatePassportCrud(NoncorporatePassport p, Utils.CrudAction Action)
        {
            var ClientName = Utils.GetClientName();

            var Email = "";
            var Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Sms);
#if !DEBUG
            if (Email != "")
            {
                var Message = "(" + "Noncorporate Passport" + ":" + p.EntryID.ToString() + ") was ";

                if (Action == Utils.CrudAction.Create)
                    Message = Message + "Created by " + p.CreatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Edit)
                    Message = Message + "Edited by " + p.UpdatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Delete)
                    Message = Message + "Deleted by " + p.UpdatedBy.ToString() + ". ";

                Message = Message + "<br><br>" + "Noncorporate FK: " + p.NoncorporateFK.ToString() + ".<br>";
                Message = Message + "Address Country FK: " + p.AddressCountryFK.ToString() + ".<br>";
                Message = Message + "Passport Number: " + HttpUtility.HtmlEncode(p.PassportNumber) + ".<br>";
                Message = Message + "Date Issued: " + p.DateIssued.ToString("dd-MMM-yyyy h:mm tt") + ".<br>";
                Message = Message + "Expiry Date: " + p.ExpiryDate.ToString("dd-MMM-yyyy h:mm tt") + ".<br>";
                if (p.DateCancelled != null)
                    Message = Message + "Date Cancelled: " + p.DateCancelled.Value.ToString("dd-MMM-yyyy h:mm tt") + ".<br>";
                if (p.DateVerified != null)
                    Message = Message + "Date Verified: " + p.DateVerified.Value.ToString("dd-MMM-yyyy h:mm tt") + ".<br>";
                if (p.VerifiedBy != null)
                    Message = Message + "Verified By: " + p.VerifiedBy.Value.ToString("d") + ".<br>";
                if (p.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(p.Notes) + ".<br>";
                if (p.SysRef != null) Message = Message + "System Ref: " + HttpUtility.HtmlEncode(p.SysRef) + ".<br>";

                var NoncorporatePassportAttachments = await p.NoncorporatePassportAttachmentNoncorporatePassportFKs("");
                if (NoncorporatePassportAttachments.Any())
                {
                    NoncorporatePassportAttachments = null;

                    var PathOnServer = HttpContext.Current.Server.MapPath(@"~\Docs\" + ClientName + "/" + p.EntryID);

                    if (System.IO.Directory.Exists(PathOnServer))
                    {
                        Message += "Noncorporate Passport Attachments: <br>";

                        var RootFolder = HttpContext.Current.Server.MapPath(@"..\");
                        var Domain = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + "/";

                        var RemotePath = PathOnServer.Replace(RootFolder, Domain).Replace(@"\", "/");

                        var attachments = await p.NoncorporatePassportAttachmentNoncorporatePassportFKs("");

                        foreach (var attachment in attachments)
                        {
                            if (attachment != null)
                            {
                                    if (!File.Exists(Path.Combine(PathOnServer, attachment.Filename))) continue;

                                    var attLink = RemotePath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                    Message += @"<a target='_blank' href=""" + HttpUtility.HtmlAttributeEncode(attLink) + @""">" + HttpUtility.HtmlEncode(attLink) + "</a><br>";
                                    attLink = null;
                            }
                        }

                        attachments = null;
                        RootFolder = null;
                        Domain = null;
                        RemotePath = null;
                    }

                    PathOnServer = null;
                }

                var UserEmail = Email;
                Email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, Email, "", "", Message, "Notification from " + ClientName.ToUpper() + " - Noncorporate Passport", true, "");
                UserEmail = null;
                Email = null;
                Message = null;
            }
#endif
            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "System message to inform you that an Noncorporate Passport was changed in " + ClientName + ".", "", "International", "", "");
            }
        }

        public async Task OnBroadcastMessagesCrud(BroadcastMessages p, Utils.CrudAction Action, string Caller, bool isGenerated)
        {
            var ClientName = Utils.GetClientName();

            var Email = "";
            var Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Sms);
#if !DEBUG
            if (Email != "")
            {
                var Message = "(" + "Broadcast Messages" + ":" + p.EntryID.ToString() + ") was ";

                if (Action == Utils.CrudAction.Create)
                    Message = Message + "Created by " + p.CreatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Edit)
                    Message = Message + "Edited by " + p.UpdatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Delete)
                    Message = Message + "Deleted by " + p.UpdatedBy.ToString() + ". ";

                if (p.NoncorporateGroupFK.HasValue)
                    Message = Message + "Noncorporate Group FK: " + p.NoncorporateGroupFK.Value.ToString("d") + ".<br>";
                if (p.CorporateGroupFK.HasValue)
                    Message = Message + "Corporate Group FK: " + p.CorporateGroupFK.Value.ToString("d") + ".<br>";
                if (p.CustomerGroupFK.HasValue)
                    Message = Message + "Customer Group FK: " + p.CustomerGroupFK.Value.ToString("d") + ".<br>";
                if (p.EmployeeGroupFK.HasValue)
                    Message = Message + "Employee Group FK: " + p.EmployeeGroupFK.Value.ToString("d") + ".<br>";
                Message = Message + "Message Name: " + HttpUtility.HtmlEncode(p.MessageName) + ".<br>";
                if (p.EmailTemplateFile != null) Message = Message + "Email Template File: " + HttpUtility.HtmlEncode(p.EmailTemplateFile) + ".<br>";
                if (p.SmsTemplateFile != null) Message = Message + "Sms Template File: " + HttpUtility.HtmlEncode(p.SmsTemplateFile) + ".<br>";
                if (p.EmailSql != null) Message = Message + "Email Sql: " + HttpUtility.HtmlEncode(p.EmailSql) + ".<br>";
                if (p.SmsSql != null) Message = Message + "Sms Sql: " + HttpUtility.HtmlEncode(p.SmsSql) + ".<br>";
                if (p.AttachmentFormat != null) Message = Message + "Attachment Format: " + HttpUtility.HtmlEncode(p.AttachmentFormat) + ".<br>";
                if (p.FrequencyFK != null) Message = Message + "Frequency FK: " + p.FrequencyFK.ToString() + "/" + HttpUtility.HtmlEncode(p.FrequencyFrequencyFK.FrequencyName) + ".<br>";
                if (p.LastSentDate != null)
                    Message = Message + "Last Sent Date: " + p.LastSentDate.Value.ToString("dd-MMM-yyyy") + ".<br>";
                Message = Message + "Is Columnar Format: " + p.IsColumnarFormat.ToString() + ".<br>";
                Message = Message + "Is Enabled: " + p.IsEnabled.ToString() + ".<br>";
                if (p.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(p.Notes) + ".<br>";
                if (p.SysRef != null) Message = Message + "System Ref: " + HttpUtility.HtmlEncode(p.SysRef) + ".<br>";
                if (p.UserGroupFK != null)
                    Message = Message + "User Group FK: " + p.UserGroupFK.Value.ToString("d") + ".<br>";

                if (p.CustomerFK != null)
                {
                    if (p.CustomerCustomerFK.CorporateFK != null)
                        Message = Message + "Corporate Customer: " + HttpUtility.HtmlEncode(p.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + ".<br>";
                    if (p.CustomerCustomerFK.NoncorporateFK != null)
                        Message = Message + "Noncorporate Customer: " + HttpUtility.HtmlEncode(p.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + ".<br>";
                }
                if (p.StartDate != null)
                    Message = Message + "Start Date: " + p.StartDate.Value.ToString("dd-MMM-yyyy") + ".<br>";
                if (p.StopDate != null)
                    Message = Message + "Stop Date: " + p.StopDate.Value.ToString("dd-MMM-yyyy") + ".<br>";

                var UserEmail = Email;
                Email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, Email, "", "", Message, "Notification from " + ClientName.ToUpper() + " - Broadcast Messages", true, "");
                UserEmail = null;
                Email = null;
                Message = null;
            }
#endif
            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "System message to inform you that an Broadcast Messages was changed in " + ClientName + ".", "", "International", "", "");
            }
        }

        public async Task OnCorporateGroupCrud(CorporateGroup p, Utils.CrudAction Action, string Caller, bool isGenerated)
        {
            var ClientName = Utils.GetClientName();

            var Email = "";
            var Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Sms);
#if !DEBUG
            if (Email != "")
            {
                var Message = "(" + "Corporate Group" + ":" + p.EntryID.ToString() + ") was ";

                if (Action == Utils.CrudAction.Create)
                    Message = Message + "Created by " + p.CreatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Edit)
                    Message = Message + "Edited by " + p.UpdatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Delete)
                    Message = Message + "Deleted by " + p.UpdatedBy.ToString() + ". ";

                if (p.ParentFK != null)
                    Message = Message + "Parent FK: " + p.ParentFK.Value.ToString("d") + ".<br>";
                Message = Message + "Corporate Group Name: " + HttpUtility.HtmlEncode(p.CorporateGroupName) + ".<br>";
                if (p.DepartmentFK != null)
                    Message = Message + "Department FK: " + p.DepartmentFK.Value.ToString("d") + ".<br>";
                if (p.MemberSql != null) Message = Message + "Member Sql: " + HttpUtility.HtmlEncode(p.MemberSql) + ".<br>";
                if (p.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(p.Notes) + ".<br>";
                if (p.SysRef != null) Message = Message + "System Ref: " + HttpUtility.HtmlEncode(p.SysRef) + ".<br>";
                if (p.Email != null) Message = Message + "Email: " + HttpUtility.HtmlEncode(p.Email) + ".<br>";
                if (p.BelongsTo != null)
                    Message = Message + "Belongs To: " + p.BelongsTo.Value.ToString("d") + ".<br>";

                var UserEmail = Email;
                Email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, Email, "", "", Message, "Notification from " + ClientName.ToUpper() + " - Corporate Group", true, "");
                UserEmail = null;
                Email = null;
                Message = null;
            }
#endif
            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "System message to inform you that an Corporate Group was changed in " + ClientName + ".", "", "International", "", "");
            }
        }

        public async Task OnCustomerGroupCrud(CustomerGroup p, Utils.CrudAction Action, string Caller, bool isGenerated)
        {
            var ClientName = Utils.GetClientName();

            var Email = "";
            var Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Sms);
#if !DEBUG
            if (Email != "")
            {
                var Message = "(" + "Customer Group" + ":" + p.EntryID.ToString() + ") was ";

                if (Action == Utils.CrudAction.Create)
                    Message = Message + "Created by " + p.CreatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Edit)
                    Message = Message + "Edited by " + p.UpdatedBy.ToString() + ". ";

                if (Action == Utils.CrudAction.Delete)
                    Message = Message + "Deleted by " + p.UpdatedBy.ToString() + ". ";

                if (p.CorporateFK != null)
                    Message = Message + "Corporate FK: " + p.CorporateFK.Value.ToString("d") + ".<br>";
                if (p.NoncorporateFK != null)
                    Message = Message + "Noncorporate FK: " + p.NoncorporateFK.Value.ToString("d") + ".<br>";
                Message = Message + "Customer Group Name: " + HttpUtility.HtmlEncode(p.CustomerGroupName) + ".<br>";
                if (p.MemberSql != null) Message = Message + "Member Sql: " + HttpUtility.HtmlEncode(p.MemberSql) + ".<br>";
                if (p.Notes != null) Message = Message + "Notes: " + HttpUtility.HtmlEncode(p.Notes) + ".<br>";
                if (p.SysRef != null) Message = Message + "System Ref: " + HttpUtility.HtmlEncode(p.SysRef) + ".<br>";

                var UserEmail = Email;
                Email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, Email, "", "", Message, "Notification from " + ClientName.ToUpper() + " - Customer Group", true, "");
                UserEmail = null;
                Email = null;
                Message = null;
            }
#endif
            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "System message to inform you that an Customer Group was changed in " + ClientName + ".", "", "International", "", "");
            }
        }
    }
}
