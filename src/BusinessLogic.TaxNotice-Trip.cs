/*
 * Sends notifications after a create, edit or delete on a tax notice, traffic violation or trip.
 * Each of the three methods follows the same path. It looks up an email address and an SMS number
 * for the record's table and entry, builds an HTML message from the record's fields, mails it if
 * an address came back, and sends a fixed SMS text if a number came back. The tax notice and
 * traffic violation paths also append links to attachment files found under a per-client,
 * per-entry uploads folder, using the current HTTP request to turn disk paths into URLs. The
 * methods keep no state of their own and rely on HttpContext.Current and the static Utils helpers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Drawing;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //Send mail
        public async Task SendTaxNoticeEmailAsync(TaxNotice _TaxNotice, Utils.CrudAction _Action)
        {
            // The client name feeds the upload folder path, the mail subject and the SMS text.
            string _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsNo = "";
            (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_TaxNotice._TableName, _TaxNotice.EntryID, _EmailAddress, _SmsNo);

            // Mail and SMS are checked independently, so a record can produce either one, both or
            // neither.
            if (_EmailAddress != "")
            {
                // The body is HTML joined with </br>; free-text fields are HtmlEncoded, while the
                // entry ID and the date are inserted as formatted values.
                string _Message = $"Tax Notice No: {_TaxNotice.EntryID}";
                // At most one of these three lines is added: Create reports CreatedBy, while Edit
                // and Delete report UpdatedBy; any other action adds none.
                if (_Action == Utils.CrudAction.Create) _Message += $"</br>Created By: {HttpUtility.HtmlEncode(_TaxNotice.CreatedBy)}";
                if (_Action == Utils.CrudAction.Edit) _Message += $"</br>Edited By: {HttpUtility.HtmlEncode(_TaxNotice.UpdatedBy)}";
                if (_Action == Utils.CrudAction.Delete) _Message += $"</br>Deleted by: {HttpUtility.HtmlEncode(_TaxNotice.UpdatedBy)}";

                _Message += $"</br>Customer Tax Authority:{HttpUtility.HtmlEncode(_TaxNotice.CustomerTaxAuthorityFK)}";
                _Message += $"</br>Notice Type:{HttpUtility.HtmlEncode(_TaxNotice.NoticeTypeFK)}";
                // "MMM dd, yyyy" gives a three-letter month, a two-digit day and a four-digit
                // year.
                _Message += $"</br>Date Issued:{_TaxNotice.DateIssued.ToString("MMM dd, yyyy")}";
                // Null fields are left out entirely, but an empty string still adds its label.
                if (_TaxNotice.Notes != null) _Message += $"</br>Notes:{HttpUtility.HtmlEncode(_TaxNotice.Notes)}";
                if (_TaxNotice.SysRef != null) _Message += $"</br>Reference:{HttpUtility.HtmlEncode(_TaxNotice.SysRef)}";

                //Attachments
                var _TaxNoticeAttachments = await _TaxNotice.TaxNoticeAttachmentTaxNoticeFKs();
                // This first query only serves as an existence check; the foreach below queries
                // the attachments again.
                if (_TaxNoticeAttachments.Any())
                {
                    _TaxNoticeAttachments = null; //we need to reload attachmets

                    // Physical folder ~/uploads/penalty/{client}/{EntryID}; if it does not exist,
                    // no links and no extra break are added.
                    var _dirUrl = HttpContext.Current.Server.MapPath($"~/uploads/penalty/{_ClientName}/{_TaxNotice.EntryID.ToString()}");
                    if (Directory.Exists(_dirUrl))
                    {
                        _Message += "</br>";
                        var _ServerRoot = HttpContext.Current.Server.MapPath($"~/uploads/");
                        // The URL is built from the current request's scheme and authority, so it
                        // requires a live HttpContext.
                        var _BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/uploads/";
                        var _AttachmentsDir = _dirUrl.Replace(_ServerRoot, _BaseUrl).Replace(@"\", "/");
                        foreach (var _file in await _TaxNotice.TaxNoticeAttachmentTaxNoticeFKs())
                        {
                            //Attachment
                            if (_file != null)
                            {
                                // Attachments recorded in the database but absent on disk are
                                // skipped silently.
                                if (File.Exists(Path.Combine(_dirUrl, _file.Filename))) //Just in case file does not exist
                                {
                                    // UrlEncode turns spaces into "+", which is replaced with %20,
                                    // so "tax notice.pdf" becomes "tax%20notice.pdf".
                                    var _DocLink = _AttachmentsDir + "/" + HttpUtility.UrlEncode(_file.Filename).Replace("+", "%20");
                                    // The full URL serves both as the href and as the visible link
                                    // text.
                                    _Message += "</br><a target='_blank' border=0 type='text/html' href='" + _DocLink + "' >" + _DocLink + "</a>";
                                    _DocLink = null;
                                }
                            }
                            //Attachment
                        }
                        _AttachmentsDir = null;
                    }
                    _dirUrl = null;
                }
                //Attachments

                //Dispatch Mail
                var _Sender = _EmailAddress;
                // Passes the looked-up address and the address returned by
                // CommonBusinessLogic.GetUserEmail; the subject carries the upper-cased client
                // name.
                await Utils.SendMail(_Sender, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, $"Erp Request {_ClientName.ToUpper()} - Tax Notice", true, "");
                _Sender = null;
                //Dispatch Mail
            }

            //Send SMS
            if (_SmsNo != "")
            {
                // The SMS text names only the client system and carries no record details.
                await Utils.SendSMS(_SmsNo, $"A CRUD operation has just been performed on the Erp '{_ClientName}' System", "", "No Reply", "", "");
            }
            //Send SMS
        }

        //Send mail
        public async Task SendTrafficViolationEmailAsync(TrafficViolation _TrafficViolation, Utils.CrudAction _Action, string UpdateFlags, bool IsApiUpdate)
        {
            // Same lookup pattern as the tax notice path, keyed on this record's table name and
            // entry ID.
            string _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsNo = "";
            (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_TrafficViolation._TableName, _TrafficViolation.EntryID, _EmailAddress, _SmsNo);

            if (_EmailAddress != "")
            {
                // Unlike the tax notice, this body adds the action line without a space after
                // "Created By:".
                string _Message = $"Traffic Violation ID:{_TrafficViolation.EntryID}";
                if (_Action == Utils.CrudAction.Create) _Message += $"</br>Created By:{HttpUtility.HtmlEncode(_TrafficViolation.CreatedBy)}";
                if (_Action == Utils.CrudAction.Edit) _Message += $"</br>Edited By: {HttpUtility.HtmlEncode(_TrafficViolation.UpdatedBy)}";
                if (_Action == Utils.CrudAction.Delete) _Message += $"</br>Deleted by: {HttpUtility.HtmlEncode(_TrafficViolation.UpdatedBy)}";
                // Foreign-key values go in unencoded; the driver line appears only when DriverFK
                // has a value.
                _Message += $"</br>Vehicle FK:{_TrafficViolation.VehicleFK}";
                if (_TrafficViolation.DriverFK != null) _Message += $"</br>Driver FK:{_TrafficViolation.DriverFK.Value}";
                _Message += $"</br>Vehicle Owner FK:{_TrafficViolation.VehicleOwnerFK}";
                _Message += $"</br>Violation Type FK:{_TrafficViolation.ViolationTypeFK}";
                _Message += $"</br>Violation Date:{_TrafficViolation.ViolationDate.ToString("MMM dd, yyyy")}";
                // Each optional field is added only when not null; text fields among them are
                // HtmlEncoded.
                if (_TrafficViolation.BookedBy != null) _Message += $"</br>Booked By FK:{HttpUtility.HtmlEncode(_TrafficViolation.BookedBy)}";
                if (_TrafficViolation.ReportedBy != null) _Message += $"</br>Reported By FK:{HttpUtility.HtmlEncode(_TrafficViolation.ReportedBy)}";
                if (_TrafficViolation.BillDetailsFK != null) _Message += $"</br>Bill Details FK:{HttpUtility.HtmlEncode(_TrafficViolation.BillDetailsFK)}";
                if (_TrafficViolation.SysRef != null) _Message += $"</br>Reference:{HttpUtility.HtmlEncode(_TrafficViolation.SysRef)}";
                if (_TrafficViolation.VehicleImageFK != null) _Message += $"</br>Vehicle Image:{HttpUtility.HtmlEncode(_TrafficViolation.VehicleImageFK)}";

                //Attachments
                var _TrafficViolationAttachments = await _TrafficViolation.TrafficViolationAttachmentTrafficViolationFKs();
                // As in the tax notice path, this result only decides whether the folder is
                // scanned.
                if (_TrafficViolationAttachments.Any())
                {
                    _TrafficViolationAttachments = null; //we need to reload attachmets

                    // Violation attachments live under
                    // ~/uploads/traffic-violation/{client}/{EntryID}.
                    var _dirUrl = HttpContext.Current.Server.MapPath($"~/uploads/traffic-violation/{_ClientName}/{_TrafficViolation.EntryID.ToString()}");
                    if (Directory.Exists(_dirUrl))
                    {
                        _Message += "</br>";
                        var _ServerRoot = HttpContext.Current.Server.MapPath($"~/uploads/");
                        var _BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/uploads/";
                        var _AttachmentsDir = _dirUrl.Replace(_ServerRoot, _BaseUrl).Replace(@"\", "/");
                        foreach (var _file in await _TrafficViolation.TrafficViolationAttachmentTrafficViolationFKs())
                        {
                            //Attachment
                            if (_file != null)
                            {
                                // Files missing from disk are left out without error.
                                if (File.Exists(Path.Combine(_dirUrl, _file.Filename))) //Just in case file does not exist
                                {
                                    // Spaces in file names become %20 rather than "+".
                                    var _DocLink = _AttachmentsDir + "/" + HttpUtility.UrlEncode(_file.Filename).Replace("+", "%20");
                                    _Message += "</br><a target='_blank' border=0 type='text/html' href='" + _DocLink + "' >" + _DocLink + "</a>";
                                    _DocLink = null;
                                }
                            }
                            //Attachment
                        }
                        _AttachmentsDir = null;
                    }
                    _dirUrl = null;
                }
                //Attachments

                //Dispatch Mail
                var _Sender = _EmailAddress;
                // The subject ends in "Traffic Violation" so recipients can tell the record type
                // apart.
                await Utils.SendMail(_Sender, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, $"Erp Request {_ClientName.ToUpper()} - Traffic Violation", true, "");
                _Sender = null;
                //Dispatch Mail
            }

            //Send SMS
            if (_SmsNo != "")
            {
                // The SMS text is identical across all three record types.
                await Utils.SendSMS(_SmsNo, $"A CRUD operation has just been performed on the Erp '{_ClientName}' System", "", "No Reply", "", "");
            }
            //Send SMS
        }

        //Send mail
        public async Task SendTripEmailAsync(Trip _Trip, Utils.CrudAction _Action, string UpdateFlags, bool IsApiUpdate)
        {
            // Trips have no attachment section, so only the field list is built.
            string _ClientName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsNo = "";
            (_EmailAddress, _SmsNo) = await Utils.GetEmailSmsAddress(_Trip._TableName, _Trip.EntryID, _EmailAddress, _SmsNo);

            if (_EmailAddress != "")
            {
                // Route, vehicle, start time and driver are always written; every other field is
                // optional.
                string _Message = $"Trip ID:{_Trip.EntryID}";
                if (_Action == Utils.CrudAction.Create) _Message += $"</br>Created By:{HttpUtility.HtmlEncode(_Trip.CreatedBy)}";
                if (_Action == Utils.CrudAction.Edit) _Message += $"</br>Edited By: {HttpUtility.HtmlEncode(_Trip.UpdatedBy)}";
                if (_Action == Utils.CrudAction.Delete) _Message += $"</br>Deleted by: {HttpUtility.HtmlEncode(_Trip.UpdatedBy)}";
                _Message += $"</br>Route FK:{_Trip.RouteFK}";
                _Message += $"</br>Vehicle FK:{_Trip.VehicleFK}";
                // Trip times use "MMM dd, yyyy HH:mm", adding 24-hour hours and minutes to the
                // date.
                _Message += $"</br>Start Time:{_Trip.StartTime.ToString("MMM dd, yyyy HH:mm")}";
                _Message += $"</br>Driver FK:{_Trip.DriverFK}";
                // Nullable times are formatted only when they have a value, so unset end or
                // estimated times leave no line.
                if (_Trip.EndTime != null) _Message += $"</br>End Time:{_Trip.EndTime.Value.ToString("MMM dd, yyyy HH:mm")}";
                if (_Trip.EstimatedStartTime != null) _Message += $"</br>Estimated Start Time:{_Trip.EstimatedStartTime.Value.ToString("MMM dd, yyyy HH:mm")}";
                if (_Trip.EstimatedEndTime != null) _Message += $"</br>Estimated End Time:{_Trip.EstimatedEndTime.Value.ToString("MMM dd, yyyy HH:mm")}";
                // Distances and fares are written with default number formatting and no unit.
                if (_Trip.EstimatedDistance != null) _Message += $"</br>Estimated Distance:{_Trip.EstimatedDistance.Value}";
                if (_Trip.ActualDistance != null) _Message += $"</br>Actual Distance:{_Trip.ActualDistance.Value}";
                if (_Trip.SysRef != null) _Message += $"</br>Reference:{HttpUtility.HtmlEncode(_Trip.SysRef)}";
                if (_Trip.EstimatedFare != null) _Message += $"</br>Estimated Fare:{_Trip.EstimatedFare.Value}";
                if (_Trip.ActualFare != null) _Message += $"</br>Actual Fare:{_Trip.ActualFare.Value}";

                //Dispatch Mail
                var _Sender = _EmailAddress;
                // The trip mail is sent without any attachment links.
                await Utils.SendMail(_Sender, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, $"Erp Request {_ClientName.ToUpper()} - Trip", true, "");
                _Sender = null;
                //Dispatch Mail
            }

            //Send SMS
            if (_SmsNo != "")
            {
                // The SMS goes out whether or not a mail was sent.
                await Utils.SendSMS(_SmsNo, $"A CRUD operation has just been performed on the Erp '{_ClientName}' System", "", "No Reply", "", "");
            }
            //Send SMS
        }

    }
}
