/*
 * Sends notification messages about a created, edited or deleted record, with one method for each
 * of four record types: Notify, NuisanceType, ObjectMenu and Objects. Each method gets the client
 * name and looks up an e-mail and an SMS address from the record's table name and entry ID. If the
 * e-mail address is non-empty, it builds an HTML body of field rows, text values passed through
 * HtmlEncode, and sends it with the current user's e-mail as the second SendMail argument. If the
 * SMS address is non-empty, it then sends a short fixed text. Only the Notify path reads the
 * request's HttpContext, to link attachment files found on disk.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System.Drawing;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region notifys
        /// <summary>
        /// Builds a Notify record's details into an HTML table and e-mails them, then sends a short
        /// SMS; each step runs only when its address from the lookup is non-empty. This is the only
        /// method here that adds attachment links, taken from files stored for this entry.
        /// </summary>
        public async Task SendNotifyPendingBLAsync(Notify _Notify,MyCode.Utils.CrudAction _crudAction) 
        {
            // The client name goes into both message subjects, and it is also the folder name
            // under ~/Uploads, so attachment links are found only if it matches the folder on
            // disk.
            string client = MyCode.Utils.GetClientName();

            // Both addresses start empty and are replaced by the pair returned for this table and
            // entry; an empty result for either channel skips that channel below.
            string toEmail = "", toSms = "";

            (toEmail, toSms) = await MyCode.Utils.GetEmailSmsAddress(_Notify._TableName, _Notify.EntryID, toEmail, toSms);

            //send email
            if (toEmail != "")
            {
                // The body is HTML; free-text values are HTML-encoded so markup in record data
                // shows as text, while IDs, numbers and booleans are appended as they are.
                string body = @"RECORD DETAILS<br/><table>";
                body = body + @"<tr><td>ENTRY ID</td><td> = " + _Notify.EntryID.ToString() + @"</td></tr>";

                // The action picks at most one of these three audit rows; a delete reports
                // UpdatedBy, and any other action adds no audit row.
                if (_crudAction == MyCode.Utils.CrudAction.Create) body = body + @"<tr><td> CREATED BY   </td><td> = " + HttpUtility.HtmlEncode(_Notify.CreatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Edit) body = body + @"<tr><td> UPDATED BY   </td><td> = " + HttpUtility.HtmlEncode(_Notify.UpdatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Delete) body = body + @"<tr><td> DELETED BY   </td><td> = " + HttpUtility.HtmlEncode(_Notify.UpdatedBy.ToString()) + @"</td></tr>";

                 body = body + @"<tr><td>Notify Name</td><td> = " + HttpUtility.HtmlEncode(_Notify.NotifyName)  + @"</td></tr>";
                 body = body + @"<tr><td>Sender</td><td> = " + HttpUtility.HtmlEncode(_Notify.Sender.ToString()) + @"</td></tr>";
                // The frequency row shows the key and the linked frequency's name joined by a
                // slash, such as "3/" followed by the encoded name.
                if (_Notify.FrequencyFK.HasValue) body = body + @"<tr><td> Frequency FK </td><td> = " + _Notify.FrequencyFK.ToString() + "/" + HttpUtility.HtmlEncode(_Notify.FrequencyFrequencyFK.FrequencyName) + @"</td></tr>";
                 // Booleans print through bool.ToString, so each channel flag reads "True" or
                 // "False".
                 body = body + @"<tr><td>By Email</td><td> = " + _Notify.ByEmail.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>By Sms</td><td> = " + _Notify.BySms.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>By Push</td><td> = " + _Notify.ByPush.ToString() + @"</td></tr>";
                if (_Notify.SysRef != null) body = body + @"<tr><td>SysRef</td><td> = " + HttpUtility.HtmlEncode(_Notify.SysRef) + @"</td></tr>";

                //see if notify attachment exists
                var _notifyAttachments = await _Notify.NotifyAttachmentNotifyFKs("");
                // Any() only decides whether to look on disk; the attachment list is fetched again
                // further down to build the links.
                if (_notifyAttachments.Any())
                {
                    _notifyAttachments = null;
                    // Attachment files are looked for under ~/Uploads/<client>/<EntryID>; if that
                    // folder is absent, no ATTACHMENTS section is written even when attachment
                    // rows exist.
                    var _uploadPath = HttpContext.Current.Server.MapPath("~/Uploads/" + client + "/" + _Notify.EntryID.ToString());

                    if (Directory.Exists(_uploadPath))
                    {
                        body += "<br/>ATTACHMENTS:<br/>";

                        var _mapPath = HttpContext.Current.Server.MapPath("~/Uploads/");

                        var _localUrlScheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var _attachmentRelativeUrl = _uploadPath.Replace(_mapPath, _localUrlScheme + "Uploads/").Replace(@"\", "/");

                        var _attachments = await _Notify.NotifyAttachmentNotifyFKs("");

                        foreach (var item in _attachments)
                        {
                            if (item != null)
                            {
                                // A row whose file is not found in the entry folder gets no link,
                                // so only files present on disk appear in the mail.
                                if (!File.Exists(Path.Combine(_uploadPath, item.Filename))) continue;
 
                                // UrlEncode turns spaces into '+', which is then rewritten to %20,
                                // so "my file.pdf" becomes "my%20file.pdf"; a literal '+' in a
                                // name is already encoded as %2B and is not touched.
                                string _strUrl = _attachmentRelativeUrl + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                                // The URL is attribute-encoded inside href and HTML-encoded as the
                                // visible link text, so each link shows its full address.
                                body += @"<a href=""" + HttpUtility.HtmlAttributeEncode(_strUrl) + @"""><span class=""btn-label""><i class=""icon md-attachment"" ></i></span>" + HttpUtility.HtmlEncode(_strUrl) + @"</a>";
                            }
                        }

                    }
                    _uploadPath = null;
                }

                var _sender = toEmail;

                // The current user's e-mail is passed as the second SendMail argument, after the
                // looked-up address.
                var _currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the record type plus the upper-cased client name and ends with "
                // :: ".
                await MyCode.Utils.SendMail(_sender, _currentUserEmail, "", "", body, @"NOTIFY RECORD INFO FROM " + client.ToUpper() + " :: ");

                _sender = null;
                
                body = null;
            }
            //send sms
            if (toSms != "")
            {
                // The SMS text holds only fixed words and the client name, with no record fields.
                await MyCode.Utils.SendSMS(toSms, @"NOTIFY RECORD FIFO from " + client + " " + "", "", "SMS_PASSWORD", "");

            }
            return;
        }
        #endregion


        #region Variables
        /// <summary>
        /// Builds a NuisanceType record's details into an HTML table and e-mails them, then sends a
        /// short SMS, following the same lookup and send order as the Notify method but without
        /// attachment links.
        /// </summary>
        public async Task SendNuisancePendingBLAsync(NuisanceType _NuisanceType,MyCode.Utils.CrudAction _crudAction, string _DashboardMessage, bool _BySendBird)
        {
            string client = MyCode.Utils.GetClientName();

            string toEmail = "", toSms = "";

            (toEmail, toSms) = await MyCode.Utils.GetEmailSmsAddress(_NuisanceType._TableName, _NuisanceType.EntryID, toEmail, toSms);

            //send email
            if (toEmail != "")
            {
                string body = @"RECORD DETAILS<br/><table>";

                body = body + @"<tr><td>ENTRY ID</td><td> = " + _NuisanceType.EntryID.ToString() + @"</td></tr>";

                if (_crudAction == MyCode.Utils.CrudAction.Create) body = body + @"<tr><td> CREATED BY   </td><td> = " + HttpUtility.HtmlEncode(_NuisanceType.CreatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Edit) body = body + @"<tr><td> UPDATED BY   </td><td> = " + HttpUtility.HtmlEncode(_NuisanceType.UpdatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Delete) body = body + @"<tr><td> DELETED BY   </td><td> = " + HttpUtility.HtmlEncode(_NuisanceType.UpdatedBy.ToString()) + @"</td></tr>";

                body = body + @"<tr><td>Nuisance Type Name</td><td> = " + HttpUtility.HtmlEncode(_NuisanceType.NuisanceTypeName) + @"</td></tr>";

                // Numeric fields use the pattern "##,###,###,###,##0.00", which always shows two
                // decimals and a leading zero; 1234 prints as "1,234.00" and 0 as "0.00" under a
                // culture with comma grouping and dot decimals.
                if (_NuisanceType.ViolationCount.HasValue) body = body + @"<tr><td>Violation Count</td><td> = " + _NuisanceType.ViolationCount.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_NuisanceType.ViolationFee.HasValue) body = body + @"<tr><td>Violation Fee</td><td> = " + _NuisanceType.ViolationFee.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";

                // The currency row shows the key and the linked currency's encoded name joined by
                // a slash.
                if (_NuisanceType.CurrencyFK.HasValue) body = body + @"<tr><td> Currency FK </td><td> = " + _NuisanceType.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(_NuisanceType.CurrencyCurrencyFK.CurrencyName) + @"</td></tr>";
                // Day counts use the same two-decimal pattern, so a value of 30 prints as "30.00".
                if (_NuisanceType.PayWithinDays.HasValue) body = body + @"<tr><td>Pay Within Days</td><td> = " + _NuisanceType.PayWithinDays.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                 body = body + @"<tr><td>Revenue FK</td><td> = " + _NuisanceType.RevenueFK.ToString() + @"</td></tr>";
                if (_NuisanceType.PostingChartFK.HasValue) body = body + @"<tr><td>Posting Chart FK</td><td> = " + _NuisanceType.PostingChartFK.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";

                if (_NuisanceType.SysRef != null) body = body + @"<tr><td>SysRef</td><td> = " + HttpUtility.HtmlEncode(_NuisanceType.SysRef) + @"</td></tr>";

                // The looked-up e-mail address becomes the first SendMail argument.
                var _sender =  toEmail ;

                var _currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(_sender, _currentUserEmail, "", "", body, @"NUISANCETYPE RECORD INFO FROM " + client.ToUpper() + " :: ");

                body = null;

                _sender = null;
            }
            //send sms
            if (toSms != "")
            {
                // As with the other record types, the SMS carries fixed text and the client name
                // only.
                await MyCode.Utils.SendSMS(toSms, @"NUISANCETYPE RECORD INFO from " + client + " ", "", "SMS_PASSWORD", "");

            }

            return;
        }
        #endregion

    }

    public partial class BusinessLogic
    {
        #region Menus

        /// <summary>
        /// Builds an ObjectMenu record's details, including its menu flags, filters, routing fields
        /// and delay settings, into an HTML table and e-mails them, then sends a short SMS when an
        /// SMS address was found.
        /// </summary>
        public async Task SendObjectMenuPendingBLAsync(ObjectMenu _ObjectMenu, MyCode.Utils.CrudAction _crudAction, string _DashboardMessage, bool _BySendBird)
        {
            string client = MyCode.Utils.GetClientName();

            string toEmail = "", toSms = "";

            (toEmail, toSms) = await MyCode.Utils.GetEmailSmsAddress(_ObjectMenu._TableName, _ObjectMenu.EntryID, toEmail, toSms);

            //send email
            if (toEmail != "")
            {
                string body = @"RECORD DETAILS<br/><table>";

                body = body + @"<tr><td>ENTRY ID</td><td> = " + _ObjectMenu.EntryID.ToString() + @"</td></tr>";

                if (_crudAction == MyCode.Utils.CrudAction.Create) body = body + @"<tr><td> CREATED BY   </td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.CreatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Edit) body = body + @"<tr><td> UPDATED BY   </td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.UpdatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Delete) body = body + @"<tr><td> DELETED BY   </td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.UpdatedBy.ToString()) + @"</td></tr>";

                // ObjectsFK and CategoryFK are always written, without a presence check.
                body = body + @"<tr><td>ObjectsFK</td><td> = " + _ObjectMenu.ObjectsFK.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>Menu Name</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.MenuName) + @"</td></tr>";
                // SortOrder is checked against null, turned to text and HTML-encoded like the
                // string fields.
                if (_ObjectMenu.SortOrder != null) body = body + @"<tr><td>Sort Order</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.SortOrder.ToString()) + @"</td></tr>";
                // SecLevel uses the two-decimal pattern, so a level of 2 prints as "2.00".
                if (_ObjectMenu.SecLevel.HasValue) body = body + @"<tr><td>Sec Level</td><td> = " + _ObjectMenu.SecLevel.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                 // Each of the five menu-placement flags is always written, as "True" or "False".
                 body = body + @"<tr><td>Is In Admin Menu</td><td> = " + _ObjectMenu.IsInAdminMenu.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>Is In User Menu</td><td> = " + _ObjectMenu.IsInUserMenu.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>Is In Corporate Menu</td><td> = " + _ObjectMenu.IsInCorporateMenu.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>Is In Public Menu</td><td> = " + _ObjectMenu.IsInPublicMenu.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>Is In Customer Menu</td><td> = " + _ObjectMenu.IsInCustomerMenu.ToString() + @"</td></tr>";
                if (_ObjectMenu.UserFilter != null) body = body + @"<tr><td>User Filter</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.UserFilter) + @"</td></tr>";
                if (_ObjectMenu.AdminFilter != null) body = body + @"<tr><td>Admin Filter</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.AdminFilter) + @"</td></tr>";
                if (_ObjectMenu.CorporateFilter != null) body = body + @"<tr><td>Corporate Filter</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.CorporateFilter) + @"</td></tr>";
                if (_ObjectMenu.PublicFilter != null) body = body + @"<tr><td>Public Filter</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.PublicFilter) + @"</td></tr>";
                if (_ObjectMenu.CustomerFilter != null) body = body + @"<tr><td>Customer Filter</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.CustomerFilter) + @"</td></tr>";
                if (_ObjectMenu.DisplayFields != null) body = body + @"<tr><td>Display Fields</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.DisplayFields) + @"</td></tr>";
                if (_ObjectMenu.sqlAction != null) body = body + @"<tr><td>Sql Action</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.sqlAction) + @"</td></tr>";
                 body = body + @"<tr><td>Category FK</td><td> = " + _ObjectMenu.CategoryFK.ToString() + @"</td></tr>";
                 body = body + @"<tr><td>Is Report Menu</td><td> = " + _ObjectMenu.IsReportMenu.ToString() + @"</td></tr>";
                if (_ObjectMenu.SysDataSProc != null) body = body + @"<tr><td>Sys Data SProc</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.SysDataSProc) + @"</td></tr>";
                if (_ObjectMenu.Controller != null) body = body + @"<tr><td>Controller</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.Controller) + @"</td></tr>";
                if (_ObjectMenu.ViewObject != null) body = body + @"<tr><td>View Object</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.ViewObject) + @"</td></tr>";
                if (_ObjectMenu.Url != null) body = body + @"<tr><td>Url</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.Url) + @"</td></tr>";
                if (_ObjectMenu.IconPath != null) body = body + @"<tr><td>Icon Path</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.IconPath) + @"</td></tr>";
                if (_ObjectMenu.IconPath2 != null) body = body + @"<tr><td>Icon Path2</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.IconPath2) + @"</td></tr>";
                // Both coding dates are formatted with the format string returned by A.OTWB.B for
                // the same argument, so they print alike.
                if (_ObjectMenu.CodingStarted.HasValue) body = body + @"<tr><td> Coding Started </td><td> = " + _ObjectMenu.CodingStarted.Value.ToString(A.OTWB.B(2954571)) + @"</td></tr>";
                if (_ObjectMenu.CodingCompleted.HasValue) body = body + @"<tr><td> Coding Completed </td><td> = " + _ObjectMenu.CodingCompleted.Value.ToString(A.OTWB.B(2954571)) + @"</td></tr>";
                // The three delay settings use the two-decimal pattern; 15 minutes prints as
                // "15.00".
                if (_ObjectMenu.SmsDelayMinutes.HasValue) body = body + @"<tr><td>Sms Delay Minutes</td><td> = " + _ObjectMenu.SmsDelayMinutes.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_ObjectMenu.EmailDelayMinutes.HasValue) body = body + @"<tr><td>Email Delay Minutes</td><td> = " + _ObjectMenu.EmailDelayMinutes.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_ObjectMenu.DashboardDelayMinutes.HasValue) body = body + @"<tr><td>Dashboard Delay Minutes</td><td> = " + _ObjectMenu.DashboardDelayMinutes.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_ObjectMenu.Notes != null) body = body + @"<tr><td>Notes</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.Notes) + @"</td></tr>";
                if (_ObjectMenu.SysRef != null) body = body + @"<tr><td>SysRef</td><td> = " + HttpUtility.HtmlEncode(_ObjectMenu.SysRef) + @"</td></tr>";

                var _sender =  toEmail ;

                var _currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject names the ObjectMenu type and the upper-cased client name.
                await MyCode.Utils.SendMail(_sender, _currentUserEmail, "", "", body, @"OBJECTMENU RECORD INFO FROM " + client.ToUpper() + " :: ");

                body = null;

                _sender = null;
            }
            //send sms
            if (toSms != "")
            {
                await MyCode.Utils.SendSMS(toSms, @"OBJECTMENU RECORD INFO from " + client + " ", "", "SMS_PASSWORD", "");

            }

            return;
        }


        #endregion
        #region Objects

        /// <summary>
        /// Builds an Objects record's details into a closed HTML table, adds the caller's dashboard
        /// message when there is one, and e-mails it with a timestamped subject; the SMS that
        /// follows carries the entry ID and the record's Text.
        /// </summary>
        public async Task SendObjectsPendingBLAsync(Objects _Objects,MyCode.Utils.CrudAction _crudAction, string _DashboardMessage, bool _BySendBird)
        {
            string client = MyCode.Utils.GetClientName();

            string toEmail = "", toSms = "";

            (toEmail, toSms) = await MyCode.Utils.GetEmailSmsAddress(_Objects._TableName, _Objects.EntryID, toEmail, toSms);

            //send email
            if (toEmail != "")
            {
                string body = @"RECORD DETAILS<br/><table>";

                // Unlike the other methods, the body here starts with the audit row and has no
                // ENTRY ID row; the entry ID appears only in the SMS.
                if (_crudAction == MyCode.Utils.CrudAction.Create) body = body + @"<tr><td> CREATED BY   </td><td> = " + HttpUtility.HtmlEncode(_Objects.CreatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Edit) body = body + @"<tr><td> UPDATED BY   </td><td> = " + HttpUtility.HtmlEncode(_Objects.UpdatedBy.ToString()) + @"</td></tr>";
                if (_crudAction == MyCode.Utils.CrudAction.Delete) body = body + @"<tr><td> DELETED BY   </td><td> = " + HttpUtility.HtmlEncode(_Objects.UpdatedBy.ToString()) + @"</td></tr>";

                if (_Objects.Table != null) body = body + @"<tr><td>Table</td><td> = " + HttpUtility.HtmlEncode(_Objects.Table) + @"</td></tr>";
                if (_Objects.Text != null) body = body + @"<tr><td>Text</td><td> = " + HttpUtility.HtmlEncode(_Objects.Text) + @"</td></tr>";
                // Nullable booleans are written only when they hold a value, which then prints as
                // "True" or "False".
                if (_Objects.IsSetup.HasValue) body = body + @"<tr><td>Is Setup</td><td> = " + _Objects.IsSetup.ToString() + @"</td></tr>";
                if (_Objects.SetupFilter != null) body = body + @"<tr><td>Setup Filter</td><td> = " + HttpUtility.HtmlEncode(_Objects.SetupFilter) + @"</td></tr>";
                if (_Objects.CodingStarted.HasValue) body = body + @"<tr><td> Coding Started </td><td> = " + _Objects.CodingStarted.Value.ToString(A.OTWB.B(2954571)) + @"</td></tr>";
                if (_Objects.CodingCompleted.HasValue) body = body + @"<tr><td> Coding Completed </td><td> = " + _Objects.CodingCompleted.Value.ToString(A.OTWB.B(2954571)) + @"</td></tr>";
                // Deleted At is formatted with the string returned by A.OTWB.B for a different
                // argument than the coding dates, so its text can differ from theirs.
                if (_Objects.DeletedAt.HasValue) body = body + @"<tr><td> Deleted At </td><td> = " + _Objects.DeletedAt.Value.ToString(A.OTWB.B(2951340)) + @"</td></tr>";
                // DeletedBy and DeleteReasonFK go through the two-decimal pattern, so an ID of 7
                // prints as "7.00".
                if (_Objects.DeletedBy.HasValue) body = body + @"<tr><td>Deleted By</td><td> = " + _Objects.DeletedBy.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_Objects.DeleteReasonFK.HasValue) body = body + @"<tr><td>Delete Reason FK</td><td> = " + _Objects.DeleteReasonFK.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_Objects.DeleteComments != null) body = body + @"<tr><td>Delete Comments</td><td> = " + HttpUtility.HtmlEncode(_Objects.DeleteComments) + @"</td></tr>";
                if (_Objects.SmsDelayMinutes.HasValue) body = body + @"<tr><td>Sms Delay Minutes</td><td> = " + _Objects.SmsDelayMinutes.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_Objects.EmailDelayMinutes.HasValue) body = body + @"<tr><td>Email Delay Minutes</td><td> = " + _Objects.EmailDelayMinutes.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_Objects.DashboardDelayMinutes.HasValue) body = body + @"<tr><td>Dashboard Delay Minutes</td><td> = " + _Objects.DashboardDelayMinutes.Value.ToString("##,###,###,###,##0.00") + @"</td></tr>";
                if (_Objects.Notes != null) body = body + @"<tr><td>Notes</td><td> = " + HttpUtility.HtmlEncode(_Objects.Notes) + @"</td></tr>";
                if (_Objects.IsAdmin.HasValue) body = body + @"<tr><td>Is Admin</td><td> = " + _Objects.IsAdmin.ToString() + @"</td></tr>";
                if (_Objects.Category != null) body = body + @"<tr><td>Category</td><td> = " + HttpUtility.HtmlEncode(_Objects.Category) + @"</td></tr>";
                if (_Objects.SysDataSProc != null) body = body + @"<tr><td>Sys Data SProc</td><td> = " + HttpUtility.HtmlEncode(_Objects.SysDataSProc) + @"</td></tr>";
                if (_Objects.Controller != null) body = body + @"<tr><td>Controller</td><td> = " + HttpUtility.HtmlEncode(_Objects.Controller) + @"</td></tr>";
                if (_Objects.View != null) body = body + @"<tr><td>View</td><td> = " + HttpUtility.HtmlEncode(_Objects.View) + @"</td></tr>";
                if (_Objects.SysRef != null) body = body + @"<tr><td>SysRef</td><td> = " + HttpUtility.HtmlEncode(_Objects.SysRef) + @"</td></tr>";
                // The dashboard message passed by the caller is written as an HTML-encoded row
                // whenever it is not null.
                if (_DashboardMessage != null) body = body + @"<tr><td> Message </td><td> = " + HttpUtility.HtmlEncode(_DashboardMessage) + @"</td></tr>";
                if (_Objects.SysRef != null) body = body + @"<tr><td>SysRef</td><td> = " + HttpUtility.HtmlEncode(_Objects.SysRef) + @"</td></tr>";
                 // This table is closed before sending, so any text added after this point would
                 // land outside the table.
                 body = body + @"</table>";

                // The recipient is the looked-up e-mail address.
                var _sender =  toEmail ;

                var _currentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject ends with the server's local time as DateTime.ToString renders it in
                // the current culture.
                await MyCode.Utils.SendMail(_sender, _currentUserEmail, "", "", body, @"OBJECT RECORD INFO FROM " + client.ToUpper() + " :: " + DateTime.Now.ToString());

                body = null;

                _sender = null;
            }
            //send sms
            if (toSms != "")
            {
                // If Text is null, string concatenation treats it as empty, so the SMS then ends
                // with the entry ID and a trailing space.
                await MyCode.Utils.SendSMS(toSms, @"OBJECT RECORD INFO from " + client + " EntryID " + _Objects.EntryID.ToString() +" "+ _Objects.Text, "", "SMS_PASSWORD", "");

            }

            return;
        }


        #endregion

    }
}
