/*
 * Sends email and SMS notifications after inspection-related records are created, edited or
 * deleted. Each notifier first asks MyCode.Utils.GetEmailSmsAddress for the recipients registered
 * for the record's table and entry id. A non-empty email list leads to an HTML body of labelled
 * lines, and a non-empty SMS list leads to a fixed text that names the client; the two channels
 * are decided independently. The inspection notifier also lists links to attachment files found on
 * disk. The attachment notifier passes its email side to NotifyAfterPost with the parent
 * inspection instead of building its own body.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /*
         * Begin: AfterPost
         */
        #region

        public async Task AfterPostInspection(Inspection _Inspection, MyCode.Utils.CrudAction CrudAction, string _Notes, bool SkipNotify = false)
        {
            // The client name is used in the attachment folder path, the email subject and the SMS
            // text.
            string _ClientName = MyCode.Utils.GetClientName();
            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await MyCode.Utils.GetEmailSmsAddress(_Inspection._TableName, _Inspection.EntryID, _EmailTo, _SmsTo);
            if (_EmailTo != "")
            {
                string _EmailBody = "> سوابق ثبت";
                _EmailBody += "<br />شماره ردیف : " + _Inspection.EntryID.ToString() + "\r\n";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other
                // action adds no user line.
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    _EmailBody += "<br />" + "کاربر ثبت گر : " + _Inspection.CreatedBy.ToString() + "\r\n";
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    _EmailBody += "<br />" + "کاربر ویرایش گر : " + _Inspection.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    _EmailBody += "<br />" + "کاربر حذف گر : " + _Inspection.UpdatedBy.ToString() + "\r\n";
                // Reads the related customer without a null check, so it must be present. When
                // both foreign keys have values, both name lines are added.
                if (_Inspection.CustomerCustomerFK.CorporateFK.HasValue)
                    _EmailBody += "<br />" + "مشتری حقوقی : " + HttpUtility.HtmlEncode(_Inspection.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "\r\n";
                if (_Inspection.CustomerCustomerFK.NoncorporateFK.HasValue)
                    _EmailBody += "<br />" + "مشتری حقوقی : " + HttpUtility.HtmlEncode(_Inspection.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "\r\n";
                // Shows the numeric location key, then the formatted location text, for example
                // "17/" followed by the encoded address.
                _EmailBody += "<br />" + "محل تحویل : " + _Inspection.AddressLocationFK.ToString() + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(_Inspection.AddressLocationAddressLocationFK)) + "\r\n";
                _EmailBody += "<br />" + "نوع بازرسی : " + _Inspection.InspectionTypeFK.ToString() + "\r\n";
                // In a custom format the '/' becomes the current culture's date separator. The
                // year, month and day come from that culture's calendar.
                _EmailBody += "<br />" + "تاریخ حمایت بازرسی از : " + _Inspection.DateCoveredStart.ToString("yyyy/MM/dd") + "\r\n";
                _EmailBody += "<br />" + "تاریخ حمایت بازرسی تا : " + _Inspection.DateCoveredEnd.ToString("yyyy/MM/dd") + "\r\n";
                _EmailBody += "<br />" + "کاربر بازرسی : " + _Inspection.AssignedBy.ToString() + "\r\n";
                if (_Inspection.DateInspectionStarted.HasValue)
                    _EmailBody += "<br />" + "تاریخ شروع بازرسی : " + _Inspection.DateInspectionStarted.Value.ToString("yyyy/MM/dd") + "\r\n";
                if (_Inspection.DateInspectionEnded.HasValue)
                    _EmailBody += "<br />" + "تاریخ پایان بازرسی : " + _Inspection.DateInspectionEnded.Value.ToString("yyyy/MM/dd") + "\r\n";
                if (_Inspection.DateReportSubmitted.HasValue)
                    _EmailBody += "<br />" + "تاریخ ارائه گزارش : " + _Inspection.DateReportSubmitted.Value.ToString("yyyy/MM/dd") + "\r\n";
                // Free text is HTML-encoded because the body is assembled as markup with <br />
                // breaks. A null note leaves nothing after the label.
                _EmailBody += "<br />" + "توضیحات : " + HttpUtility.HtmlEncode(_Inspection.Notes) + "\r\n";
                if (_Inspection.BillDetailsFK.HasValue)
                    _EmailBody += "<br />" + "شرایط صورتحساب : " + _Inspection.BillDetailsFK.Value.ToString("N0") + "\r\n";
                // Only null is skipped here. An empty SysRef still adds the label line.
                if (_Inspection.SysRef != null)
                    _EmailBody += "<br />" + "مرجع : " + HttpUtility.HtmlEncode(_Inspection.SysRef) + "\r\n";

                #region
                // Attachment links are added only when the record has attachment rows and the
                // per-client, per-entry folder exists. The loop below awaits the same call again
                // to enumerate the rows.
                if ((await _Inspection.InspectionAttachmentInspectionFKs()).Any())
                {
                    // Files are expected under /Pictures/Inspection/{client}/{EntryID} in the
                    // site's physical folder.
                    string _LocalPath = HttpContext.Current.Server.MapPath("/Pictures/Inspection/" + _ClientName + "/" + _Inspection.EntryID.ToString());
                    if (Directory.Exists(_LocalPath))
                    {
                        _EmailBody += "<br />" + "فایلهای پیوست:";
                        var _RootPathMain = HttpContext.Current.Server.MapPath("/");
                        var _RootURLMain = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string _RemotePath = _LocalPath.Replace(_RootPathMain, _RootURLMain).Replace("\\", "/");


                        foreach (var item in (await _Inspection.InspectionAttachmentInspectionFKs()))
                        {
                            // Null rows are skipped. A row whose file is missing from the folder
                            // is skipped as well, so only files present on disk get a link.
                            if (item == null)
                                continue;
                            if (File.Exists(Path.Combine(_LocalPath, item.Filename)))
                            {
                                // UrlEncode writes spaces as '+', and the Replace turns them into
                                // %20. A literal '+' in a file name is encoded as %2b, so
                                // it is not affected. For example, "my report.pdf" becomes
                                // "my%20report.pdf" and "a+b.pdf" becomes "a%2bb.pdf".
                                string FileOnlineAddress = _RemotePath + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                // The address is attribute-encoded inside href and HTML-encoded as
                                // the visible link text.
                                _EmailBody += "<br /><a href='" + HttpUtility.HtmlAttributeEncode(FileOnlineAddress) + "'>" + HttpUtility.HtmlEncode(FileOnlineAddress) + "</a>";
                                FileOnlineAddress = null;

                            }
                        }
                        _RootPathMain = null;
                        _RootURLMain = null;
                        _RemotePath = null;
                    }
                    _LocalPath = null;
                }
                #endregion

                string _To = _EmailTo;
                // The sender is the address returned by CommonBusinessLogic.GetUserEmail. The
                // subject ends with the upper-cased client name and the entity label, for example
                // "... - ACME : Inspection".
                string _From = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_To, _From, "", "", _EmailBody, "Sample Portal - EmailNotification - " + _ClientName.ToUpper() + " : Inspection", true, "");
                _To = null;
                _From = null;
                _EmailBody = null;
            }
            // The SMS goes out whenever SMS recipients exist, whatever the CrudAction and whether
            // or not an email was sent. Its text is fixed apart from the client name.
            if (_SmsTo != "")
            {
                await MyCode.Utils.SendSMS(_SmsTo, "مدیریت بازرسی " + _ClientName + " \nیک رکورد جدیدی در بازرسی ثبت شده است.", "", "30001234567890", "", "");
            }

            _ClientName = null;
            _EmailTo = null;
            _SmsTo = null;
        }


        public async Task AfterInspectionAttachment(InspectionAttachment _InspectionAttachment, MyCode.Utils.CrudAction CrudAction)
        {
        }
        /// <summary>
        /// Recipients are looked up for the attachment's own table and entry. The email itself is
        /// produced by NotifyAfterPost for the parent inspection record.
        /// </summary>
        public static async Task NotifyAfterPostInspectionAttachment(InspectionAttachment _InspectionAttachment, MyCode.Utils.CrudAction CrudAction, string _Notes, bool SkipNotify = false)
        {
            string _ClientName = MyCode.Utils.GetClientName();
            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await MyCode.Utils.GetEmailSmsAddress(_InspectionAttachment._TableName, _InspectionAttachment.EntryID, _EmailTo, _SmsTo);
            if (_EmailTo != "")
            {
                // The parent call is made only for a positive InspectionFK. With 0 or a negative
                // key, no email is sent even though recipients were found.
                if (_InspectionAttachment.InspectionFK > 0)
                    await NotifyAfterPost(_InspectionAttachment.InspectionInspectionFK, CrudAction, _Notes, SkipNotify);
            }
            if (_SmsTo != "")
            {
                // This SMS is sent independently of the email branch above, so it still goes out
                // when the parent call is skipped.
                await MyCode.Utils.SendSMS(_SmsTo, "مدیریت بازرسی " + _ClientName + " \nیک رکورد جدیدی پیوست بازرسی ثبت شده است.", "", "30001234567890", "", "");
            }

            _ClientName = null;
            _EmailTo = null;
            _SmsTo = null;
        }




        public async Task AfterInspectionAttachmentType(InspectionAttachmentType _InspectionAttachmentType, MyCode.Utils.CrudAction CrudAction)
        {
        }
        /// <summary>
        /// Builds its body from the attachment type's own fields, because the type has no parent
        /// record to report instead.
        /// </summary>
        public static async Task NotifyAfterPostInspectionAttachmentType(InspectionAttachmentType _InspectionAttachmentType, MyCode.Utils.CrudAction CrudAction, string _Notes, bool SkipNotify = false)
        {
            string _ClientName = MyCode.Utils.GetClientName();
            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await MyCode.Utils.GetEmailSmsAddress(_InspectionAttachmentType._TableName, _InspectionAttachmentType.EntryID, _EmailTo, _SmsTo);
            if (_EmailTo != "")
            {
                string _EmailBody = "> سوابق ثبت";
                _EmailBody += "<br />شماره ردیف : " + _InspectionAttachmentType.EntryID.ToString() + "\r\n";
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    _EmailBody += "<br />" + "کاربر ثبت گر : " + _InspectionAttachmentType.CreatedBy.ToString() + "\r\n";
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    _EmailBody += "<br />" + "کاربر ویرایش گر : " + _InspectionAttachmentType.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    _EmailBody += "<br />" + "کاربر حذف گر : " + _InspectionAttachmentType.UpdatedBy.ToString() + "\r\n";
                // The name is HTML-encoded because it is free text. IsRequired is a bool, so
                // ToString prints "True" or "False".
                _EmailBody += "<br />" + "نوع پیوست : " + HttpUtility.HtmlEncode(_InspectionAttachmentType.InspectionAttachmentTypeName) + "\r\n";
                _EmailBody += "<br />" + "اجباری : " + _InspectionAttachmentType.IsRequired.ToString() + "\r\n";
                string _To = _EmailTo;
                string _From = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_To, _From, "", "", _EmailBody, "Sample Portal - EmailNotification - " + _ClientName.ToUpper() + " : InspectionAttachmentType", true, "");
                _To = null;
                _From = null;
                _EmailBody = null;
            }
            if (_SmsTo != "")
            {
                await MyCode.Utils.SendSMS(_SmsTo, "مدیریت بازرسی " + _ClientName + " \nیک رکورد جدیدی نوع پیوست بازرسی ثبت شده است.", "", "30001234567890", "", "");
            }

            _ClientName = null;
            _EmailTo = null;
            _SmsTo = null;
        }




        public async Task AfterInspectionTeamAgent(InspectionTeamAgent _InspectionTeamAgent, MyCode.Utils.CrudAction CrudAction)
        {
            // Runs CommonBusinessLogic.ValidateCustomer on the agent's related customer after the
            // post. Whatever that call throws propagates to the caller.
            await CommonBusinessLogic.ValidateCustomer(_InspectionTeamAgent.CustomerCustomerFK);
        }
        public async Task NotifyAfterPostInspectionTeamAgent(InspectionTeamAgent _InspectionTeamAgent, MyCode.Utils.CrudAction CrudAction, string _Notes, bool SkipNotify = false)
        {
            string _ClientName = MyCode.Utils.GetClientName();
            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await MyCode.Utils.GetEmailSmsAddress(_InspectionTeamAgent._TableName, _InspectionTeamAgent.EntryID, _EmailTo, _SmsTo);
            if (_EmailTo != "")
            {
                string _EmailBody = "> سوابق ثبت";
                // These lines have no "\r\n" suffix. Line breaks in the HTML come only from the
                // <br /> tags.
                _EmailBody += "<br />شماره ردیف : " + _InspectionTeamAgent.EntryID.ToString();
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    _EmailBody += "<br />" + "کاربر ثبت گر : " + _InspectionTeamAgent.CreatedBy.ToString();
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    _EmailBody += "<br />" + "کاربر ویرایش گر : " + _InspectionTeamAgent.UpdatedBy.ToString();
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    _EmailBody += "<br />" + "کاربر حذف گر : " + _InspectionTeamAgent.UpdatedBy.ToString();
                // As in the inspection body, the related customer must be present, and each
                // foreign key that has a value adds its own name line.
                if (_InspectionTeamAgent.CustomerCustomerFK.CorporateFK.HasValue)
                    _EmailBody += "<br />" + "مشتری حقوقی : " + HttpUtility.HtmlEncode(_InspectionTeamAgent.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName);
                if (_InspectionTeamAgent.CustomerCustomerFK.NoncorporateFK.HasValue)
                    _EmailBody += "<br />" + "مشتری حقوقی : " + HttpUtility.HtmlEncode(_InspectionTeamAgent.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName);
                string _To = _EmailTo;
                string _From = await CommonBusinessLogic.GetUserEmail();
                // The subject label InspectionTeamAgent separates these mails from the inspection
                // and attachment-type mails built above.
                await MyCode.Utils.SendMail(_To, _From, "", "", _EmailBody, "Sample Portal - EmailNotification - " + _ClientName.ToUpper() + " : InspectionTeamAgent", true, "");
                _To = null;
                _From = null;
                _EmailBody = null;
            }
            if (_SmsTo != "")
            {
                await MyCode.Utils.SendSMS(_SmsTo, "مدیریت بازرسی " + _ClientName + " \nیک رکورد جدیدی نماینده بازرسی ثبت شده است.", "", "30001234567890", "", "");
            }

            _ClientName = null;
            _EmailTo = null;
            _SmsTo = null;
        }

        #endregion
        /*
        * End: AfterPost
        */
    }
}
