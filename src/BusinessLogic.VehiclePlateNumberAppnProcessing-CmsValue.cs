/*
 * Sends change notifications by email and SMS for three kinds of record: vehicle plate number
 * application processing steps, CMS HTML pages and CMS values. Each method first asks
 * GetEmailSmsAddress for the recipients tied to the record's table and entry ID. When an email
 * address comes back, it builds an HTML body and sends it with the current user's email as the
 * second address. When a mobile number comes back, it then sends a short SMS. Body fragments come
 * from OTWB.B lookups or OTWB fields. The processing method also runs a query to list related rows
 * and can write a separate email to the applicant.
 */
using A;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the staff notification for one processing step. When the follow-up query returns
        /// rows, it also sends a second email whose address and values come from the first row of
        /// that result.
        /// </summary>
        public async Task SendAppnProcessingEmailSms(VehiclePlateNumberAppnProcessing _Table, CrudAction _CrudAction)
        {
            var _ClientName = GetClientName();
            // Both start empty so that an empty result from GetEmailSmsAddress reads as "do not
            // send"; the tuple on the next line overwrites them.
            var _MailToAds = ""; var _MobileTo = "";
            (_MailToAds, _MobileTo) = await GetEmailSmsAddress(_Table._TableName, _Table.EntryID, _MailToAds, _MobileTo);

            // Email and SMS are independent: an empty email address skips all body and query work,
            // but the SMS check below still runs.
            if (_MailToAds != "")
            {
                string _MailBody = "";

                _MailBody = OTWB.B(3242512);
                // Every labelled field follows the same pattern: a prefix fragment, then the
                // value, then the shared closing fragment OTWB.B(1490130).
                _MailBody += OTWB.B(2951020) + _Table.EntryID.ToString() + OTWB.B(1490130);

                // At most one of these three lines applies, and Delete reports UpdatedBy just as
                // Edit does. Any other CrudAction adds no actor line.
                if (_CrudAction == CrudAction.Create) _MailBody += OTWB.B(2951041) + _Table.CreatedBy.ToString() + OTWB.B(1490130);
                if (_CrudAction == CrudAction.Edit) _MailBody += OTWB.B(2951066) + _Table.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_CrudAction == CrudAction.Delete) _MailBody += OTWB.B(2951089) + _Table.UpdatedBy.ToString() + OTWB.B(1490130);

                _MailBody += OTWB.B(3242698) + _Table.VehiclePlateNumberAppnFK.ToString() + OTWB.B(1490130);
                _MailBody += OTWB.B(3242753) + _Table.VehiclePlateNumberAppnProcessingActionFK.ToString() + OTWB.B(1490130);
                _MailBody += OTWB.B(2977648) + _Table.ActionBy.ToString() + OTWB.B(1490130);
                // DateStarted and DateCompleted share one format fragment. DateCompleted, Notes
                // and SysRef are skipped when null, and the text fields are HTML-encoded before
                // insertion.
                _MailBody += OTWB.B(2953706) + _Table.DateStarted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_Table.DateCompleted != null) _MailBody += OTWB.B(2954538) + _Table.DateCompleted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_Table.Notes != null) _MailBody += OTWB.B(2953118) + HttpUtility.HtmlEncode(_Table.Notes) + OTWB.B(1490130);
                if (_Table.SysRef != null) _MailBody += OTWB.B(2951187) + HttpUtility.HtmlEncode(_Table.SysRef) + OTWB.B(1490130);

                // The query is assembled from fixed fragments, with the application key placed
                // between two of them, so its rows are limited to that one application.
                string _Sql = "";
                _Sql += OTWB.B(3154639);
                _Sql += OTWB.B(3154658);
                _Sql += OTWB.B(3242844);
                _Sql += OTWB.B(3155030);
                _Sql += OTWB.B(3243016);
                _Sql += OTWB.B(3243123) + _Table.VehiclePlateNumberAppnFK.ToString() + OTWB.B(3243311);
                _Sql += OTWB.B(3155661);
                _Sql += OTWB.B(3155778);
                _Sql += OTWB.B(3155926);
                _Sql += OTWB.B(3156037);
                _Sql += OTWB.B(3243453);
                _Sql += OTWB.B(3156328);

                // A null table and an empty table are both treated as having no rows.
                var _DtAppnProcessings = await GetDTAsync(_Sql, false, "", "");

                if (_DtAppnProcessings == null || _DtAppnProcessings.Rows.Count == 0)
                {
                    _MailBody += "<tr><td>Processing List - (NONE)</td></tr>";
                }
                else
                {
                    //----------- body
                    _MailBody += "<tr><td>Processing List -</td></tr>";
                    // HtmlTableFromDataTable turns the result into markup, shaped by the two extra
                    // fragments passed here.
                    _MailBody += HtmlTableFromDataTable(_DtAppnProcessings, OTWB.B(3156743), OTWB.B(3156875));
                }

                // The same query runs again with one fragment swapped by Replace, and this second
                // result feeds both a second section of the staff email and the applicant email.
                // If the fragment is not found, the query runs unchanged.
                _DtAppnProcessings = await GetDTAsync(_Sql.Replace(OTWB.B(3157069), OTWB.B(3157092)), false, "", "");

                if (_DtAppnProcessings == null || _DtAppnProcessings.Rows.Count == 0)
                {
                    _MailBody += OTWB.B(3157107);
                }
                else
                {
                    _MailBody += OTWB.B(3157245);
                    _MailBody += HtmlTableFromDataTable(_DtAppnProcessings, OTWB.B(3157439), OTWB.B(3157510));

                    string _ApplicantMailBody = "";
                    _ApplicantMailBody += OTWB.B(3243623);
                    _ApplicantMailBody += OTWB.B(3157856) + _Table.VehiclePlateNumberAppnFK.ToString() + OTWB.B(1490130);
                    // Only the first row of the second result is read for the applicant email, and
                    // its column values are inserted without HTML encoding.
                    _ApplicantMailBody += OTWB.B(3157907) + _DtAppnProcessings.Rows[0][OTWB.B(165821)]?.ToString() + OTWB.B(1490130);
                    _ApplicantMailBody += OTWB.B(3157942) + _DtAppnProcessings.Rows[0][OTWB.B(147369)]?.ToString() + OTWB.B(1490130);
                    _ApplicantMailBody += OTWB.B(3243835);

                    // When the address column in the first row holds an empty string, a fixed
                    // fallback fragment becomes the recipient instead.
                    string _ApplicantMailToAds = _DtAppnProcessings.Rows[0][OTWB.B(147438)].ToString() == "" ? OTWB.B(2953133) : _DtAppnProcessings.Rows[0][OTWB.B(147438)].ToString();

                    // Sending email to the applicant
                    await SendMail(_ApplicantMailToAds, await CommonBusinessLogic.GetUserEmail(), _DtAppnProcessings.Rows[0][OTWB.B(147455)].ToString(), "", _ApplicantMailBody,
                        OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3244005) + _DtAppnProcessings.Rows[0][OTWB.B(147369)]?.ToString(),
                        true, null, null);
                }

                // Sending email
                await SendMail(_MailToAds, await CommonBusinessLogic.GetUserEmail(), "", "", _MailBody,
                    OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3244120),
                    true, "", Array.Empty<string>());

                _DtAppnProcessings = null;
            }

            // The SMS text is only the client name between two fixed fragments; no record details
            // go to the mobile number.
            if (_MobileTo != "")
                await SendSMS(_MobileTo, OTWB.B(3244187) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
        }

        /// <summary>
        /// Uses the same address lookup, body layout and send order as the processing method, but
        /// runs no query and sends only the one staff email.
        /// </summary>
        public async Task SendCmsHtmlEmailSms(CmsHtml _Table, CrudAction _CrudAction, string EmailAds, bool SendWithAttachment)
        {
            var _ClientName = GetClientName();
            var _MailToAds = ""; var _MobileTo = "";
            (_MailToAds, _MobileTo) = await GetEmailSmsAddress(_Table._TableName, _Table.EntryID, _MailToAds, _MobileTo);

            if (_MailToAds != "")
            {
                string _MailBody = "";

                _MailBody = OTWB.B(3245683);
                _MailBody += OTWB.B(2951020) + _Table.EntryID.ToString() + OTWB.B(1490130);

                if (_CrudAction == CrudAction.Create) _MailBody += OTWB.B(2951041) + _Table.CreatedBy.ToString() + OTWB.B(1490130);
                if (_CrudAction == CrudAction.Edit) _MailBody += OTWB.B(2951066) + _Table.UpdatedBy.ToString() + OTWB.B(1490130);
                if (_CrudAction == CrudAction.Delete) _MailBody += OTWB.B(2951089) + _Table.UpdatedBy.ToString() + OTWB.B(1490130);

                // HtmlName is always added. Each foreign key is added only when it has a value,
                // and all of them use the same number format fragment.
                _MailBody += OTWB.B(3245813) + HttpUtility.HtmlEncode(_Table.HtmlName) + OTWB.B(1490130);
                if (_Table.CmsFileFK.HasValue) _MailBody += OTWB.B(3245836) + _Table.CmsFileFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_Table.CmsSiteFK.HasValue) _MailBody += OTWB.B(3245526) + _Table.CmsSiteFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_Table.CmsClientFK.HasValue) _MailBody += OTWB.B(3245857) + _Table.CmsClientFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_Table.ParentFK.HasValue) _MailBody += OTWB.B(2959059) + _Table.ParentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // HtmlContent goes in as raw markup, unlike the encoded HtmlName, Notes and
                // SysRef, so the page content renders inside the email body.
                _MailBody += OTWB.B(3245882) + _Table.HtmlContent + OTWB.B(1490130);
                if (_Table.Notes != null) _MailBody += OTWB.B(2953118) + HttpUtility.HtmlEncode(_Table.Notes) + OTWB.B(1490130);
                if (_Table.SysRef != null) _MailBody += OTWB.B(2951187) + HttpUtility.HtmlEncode(_Table.SysRef) + OTWB.B(1490130);
                // StartDisplay and StopDisplay use a date format fragment that differs from the
                // one used for processing dates.
                if (_Table.StartDisplay.HasValue) _MailBody += OTWB.B(3245911) + _Table.StartDisplay.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                if (_Table.StopDisplay.HasValue) _MailBody += OTWB.B(3245942) + _Table.StopDisplay.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);

                // Sending email
                await SendMail(_MailToAds, await CommonBusinessLogic.GetUserEmail(), "", "", _MailBody,
                    OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3245971),
                    true, "", Array.Empty<string>());
            }

            if (_MobileTo != "")
                await SendSMS(_MobileTo, OTWB.B(3245988) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
        }

        /// <summary>
        /// Looks up recipients with the fixed table name "CmsValues" rather than a property of the
        /// record. It builds the body from OTWB fields, filling the placeholder OTWB.B281989 in
        /// each fragment with Replace.
        /// </summary>
        public async Task SendCmsValueEmailSms(CmsValue _Table, CrudAction _CrudAction, string EmailAds, bool SendWithAttachment)
        {
            var _ClientName = GetClientName();
            var _MailToAds = ""; var _MobileTo = "";
            string _TableName = "CmsValues";
            // Starts as an empty list, so the attachment count used at the send is zero when
            // attachments are not requested.
            ICollection<CmsValueAttachment> _AttachmentCs = new List<CmsValueAttachment>();
            (_MailToAds, _MobileTo) = await GetEmailSmsAddress(_TableName, _Table.EntryID, _MailToAds, _MobileTo);

            if (_MailToAds != "")
            {
                string _MailBody = "";

                _MailBody = OTWB.B1157177; // "<body style = 'font-family:Calibri; font-size:11.0pt'> ";
                _MailBody += OTWB.B1157254.Replace(OTWB.B281989, _CrudAction.ToString());  //  "Action Processed    : " + _CrudAction.ToString() + "<br/><br/>";
                _MailBody += OTWB.B1157315.Replace(OTWB.B281989, _Table.EntryID.ToString());  //  "Application/Text ID : " + _Table.EntryID.ToString() + "";

                if (_CrudAction == CrudAction.Create) _MailBody += OTWB.B1156213.Replace(OTWB.B281989, _Table.CreatedBy.ToString());  // "<br/>Created By         : " + _Table.CreatedBy.ToString() + "";
                if (_CrudAction == CrudAction.Edit) _MailBody += OTWB.B1156195.Replace(OTWB.B281989, _Table.UpdatedBy.ToString()); ;   // "<br/>Updated By         : " + _Table.UpdatedBy.ToString() + "";
                if (_CrudAction == CrudAction.Delete) _MailBody += OTWB.B1156222.Replace(OTWB.B281989, _Table.UpdatedBy.ToString()); ;   // "<br/>Deleted By         : " + _Table.UpdatedBy.ToString() + "";

                _MailBody += OTWB.B1157360.Replace(OTWB.B281989, _Table.StartAt.ToString());  // "<br/>StartAt            : " + _Table.StartAt.ToString() + "";
                _MailBody += OTWB.B1157340.Replace(OTWB.B281989, _Table.EndAt.ToString());  // "<br/>EndAt              : " + _Table.EndAt.ToString() + "";
                if (_Table.CmsFileFK.HasValue) _MailBody += OTWB.B1156838.Replace(OTWB.B281989, _Table.CmsFileFK.Value.ToString(OTWB.B618294)); ;  // "<br/>Image             : " + _Table.CmsFileFK.Value.ToString("#,##,##,##0") + "";
                if (_Table.CmsSiteFK.HasValue) _MailBody += OTWB.B1156861.Replace(OTWB.B281989, _Table.CmsSiteFK.Value.ToString(OTWB.B618294)); ;  // "<br/>Website           : " + _Table.CmsSiteFK.Value.ToString("#,##,##,##0") + "";
                if (_Table.CmsClientFK.HasValue) _MailBody += OTWB.B1156882.Replace(OTWB.B281989, _Table.CmsClientFK.Value.ToString(OTWB.B618294)); ;  // "<br/>Client            : " + _Table.CmsClientFK.Value.ToString("#,##,##,##0") + "";
                if (_Table.CmsValueTypeFK.HasValue) _MailBody += OTWB.B1157436.Replace(OTWB.B281989, _Table.CmsValueTypeFK.Value.ToString(OTWB.B618294)); ;  // "<br/>CmsValueTypeFK            : " + _Table.CmsValueTypeFK.Value.ToString("#,##,##,##0") + "";
                // Title fills the main placeholder and URL fills the second placeholder
                // OTWB.B281988. URL is attribute-encoded because it ends up inside a link
                // attribute.
                _MailBody += OTWB.B1157376.Replace(OTWB.B281989, HttpUtility.HtmlEncode(_Table.Title)).Replace(OTWB.B281988, HttpUtility.HtmlAttributeEncode(_Table.URL));  // "<br/>Title1           : " + _Table.Title + " <a href=\"" + _Table.URL + "\" target=\"_blank\">(Link)</a>";
                // Text1 is inserted without encoding, so any markup it holds reaches the email as
                // markup.
                _MailBody += OTWB.B1155696.Replace(OTWB.B281989, _Table.Text1);  // "<br/>Text1           : " + _Table.Text1 + "";
                if (_Table.Notes != null) _MailBody += OTWB.B1155874.Replace(OTWB.B281989, HttpUtility.HtmlEncode(_Table.Notes));  // "<br/>Notes           : " + _Table.Notes + "";
                if (_Table.SysRef != null) _MailBody += OTWB.B1154488.Replace(OTWB.B281989, HttpUtility.HtmlEncode(_Table.SysRef));  // "<br/>SysRef          : " + _Table.SysRef + "";

                // The attachment section is added only on request, and its wrapping table is
                // opened and closed whether or not any attachments come back.
                if (SendWithAttachment)
                {
                    _MailBody += OTWB.B1157008;  // "<tr><td></td></tr>";
                    _MailBody += OTWB.B1156452;  // "<tr><td><table style='width:100%'>";

                    // Gets the attachments for this entry ID with a null second argument; a null
                    // or empty result produces the "none" line.
                    _AttachmentCs = await GetAttachmentsAsync(_Table.EntryID, null);

                    if (_AttachmentCs == null || _AttachmentCs.Count == 0)
                    {
                        _MailBody += OTWB.B1156324;  // "<tr><td>Attachment List - (NONE)</td></tr>";
                    }
                    else
                    {
                        //----------- body
                        _MailBody += OTWB.B1156986;  // "<tr><td>Attachment List -</td></tr>";
                        _MailBody += OTWB.B1157319;  // "<tr><td>";
                        _MailBody += OTWB.B1157936;  // "<ul style='display:flex;flex-wrap: wrap'>";
                        foreach (var file in _AttachmentCs)
                        {
                            // Entries whose url is four characters or shorter are skipped. For the
                            // rest, the thumbnail is preferred when its length exceeds four.
                            // Example: with thumbnailUrl "" and url "/f/a.pdf", the link uses
                            // _CommScriptSiteRoot + "/f/a.pdf".
                            if (file.url.Length > 4)
                            {
                                var _ImageUrl = (file.thumbnailUrl.Length > 4) ? _CommScriptSiteRoot + file.thumbnailUrl : _CommScriptSiteRoot + file.url;
                                // Each link points at an online document viewer that loads the
                                // file from the site-root address chosen above.
                                string _ImageUrl_Hyperlink = "https://docs.google.com/viewer?url=" + _ImageUrl;

                                _MailBody += OTWB.B1157921 + _ImageUrl_Hyperlink + OTWB.B1157541;
                                // The file name and type are HTML-encoded; the link itself is
                                // inserted as built.
                                _MailBody += OTWB.B1157066 + HttpUtility.HtmlEncode(file.name) + OTWB.B1157586 + HttpUtility.HtmlEncode(file.type) + OTWB.B1156186;
                            }
                        }
                        _MailBody += OTWB.B1157089;  // "</ul>";
                        _MailBody += OTWB.B1157117;  // "</td></tr>";
                    }
                    _MailBody += OTWB.B1157256;  // "</table></td></tr>";
                }

                // _CommTenant closes the body whether or not attachments were requested.
                _MailBody += OTWB.B1157959 + _CommTenant + OTWB.B1155694;   // "</br>Thank you</br>" + _CommTenant + "</body>";

                // The count is read before the list is cleared, so the send receives an array of
                // that length whose entries are all null.
                int _MailAttachmentCount = _AttachmentCs?.Count ?? 0;
                _AttachmentCs = null;
                // Sending email
                await SendMail(_MailToAds, await CommonBusinessLogic.GetUserEmail(), "", "", _MailBody,
                    OTWB.B1157553 + _ClientName.ToUpper() + OTWB.B1157100,
                    true, "", new string[_MailAttachmentCount]);
            }

            if (_MobileTo != "")
                await SendSMS(_MobileTo, OTWB.B1156247 + _ClientName + OTWB.B1157495, "", OTWB.B1157441, "", "");
        }
    }
}
