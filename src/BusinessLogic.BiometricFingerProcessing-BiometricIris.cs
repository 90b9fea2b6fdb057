/*
 * Sends email and SMS notifications after a create, edit or delete of a biometric finger
 * processing record or a biometric iris record. Each method first looks up an email address and a
 * mobile number for the record's table and entry ID. When an address is found, it builds an HTML
 * body from resource labels and field values and mails it with the current user's email as CC.
 * Finger notifications add location and time attendance tables from a chained SQL lookup and may
 * also mail the card holder, while iris notifications add the processing action list and links to
 * attachment files. The SMS is sent on its own check, whether or not any email went out.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region NOTIFICATIONS

        public static async Task BiometricFingerProcessingEmailNotifications(BiometricFingerProcessing _oBiometricFingerProcessing, Utils.CrudAction _CrudAction)
        {
            // The client name appears in every subject line and SMS text, and for iris records it
            // also names the attachment folder.
            string _ClientName = Utils.GetClientName();
            // Both addresses start empty and are overwritten by the lookup; a channel whose value
            // is still empty afterwards is skipped.
            string _Email = "";
            string _Mobile = "";

            (_Email, _Mobile) = await Utils.GetEmailSmsAddress(_oBiometricFingerProcessing._TableName, _oBiometricFingerProcessing.EntryID, _Email, _Mobile);

            // The HTML body is built and mail is sent only when the lookup returned a non-empty
            // email address.
            if (_Email != "")
            {
                string _Text = Resources.ResourceUI.Notification_Heading + "<br>";
                _Text += Resources.ResourceUI.EntryID + ": " + _oBiometricFingerProcessing.EntryID + "<br>";

                // Create reports the creator, Edit and Delete both report the last updater, and
                // any other action adds no line.
                switch (_CrudAction)
                {
                    case Utils.CrudAction.Create:
                        _Text += Resources.ResourceUI.Notif_CreatedBy + ": " + HttpUtility.HtmlEncode(_oBiometricFingerProcessing.CreatedBy) + "<br>";
                        break;
                    case Utils.CrudAction.Edit:
                        _Text += Resources.ResourceUI.Notif_UpdatedBy + ": " + HttpUtility.HtmlEncode(_oBiometricFingerProcessing.UpdatedBy) + "<br>";
                        break;
                    case Utils.CrudAction.Delete:
                        _Text += Resources.ResourceUI.Notif_UpdatedBy + ": " + HttpUtility.HtmlEncode(_oBiometricFingerProcessing.UpdatedBy) + "<br>";
                        break;
                    default:
                        break;
                }


                // These two foreign key values are printed as stored, without looking up a
                // description.
                _Text += Resources.ResourceUI.BiometricFinger + ": " + _oBiometricFingerProcessing.BiometricFingerFK + "<br>";
                _Text += Resources.ResourceUI.BiometricFingerProcessingAction_Label + ": " + _oBiometricFingerProcessing.BiometricFingerProcessingActionFK + "<br>";
                _Text += Resources.ResourceUI.ActionBy_Label + ": " + HttpUtility.HtmlEncode(_oBiometricFingerProcessing.ActionBy) + "<br>";
                // Dates use day/month/year with a 24-hour clock; the completion date is shown only
                // when it has a value.
                _Text += Resources.ResourceUI.DateStarted_Label + ": " + _oBiometricFingerProcessing.DateStarted.ToString("dd/MM/yyyy HH:mm") + "<br>";
                if (_oBiometricFingerProcessing.DateCompleted != null)
                    _Text += Resources.ResourceUI.DateCompleted_Label + ": " + _oBiometricFingerProcessing.DateCompleted.Value.ToString("dd/MM/yyyy HH:mm") + "<br>";
                // Optional text fields are added only when not null, so an empty string still
                // produces a label with no value.
                if (_oBiometricFingerProcessing.Notes != null)
                    _Text += Resources.ResourceUI.Notes + ": " + HttpUtility.HtmlEncode(_oBiometricFingerProcessing.Notes) + "<br>";
                if (_oBiometricFingerProcessing.SysRef != null)
                    _Text += Resources.ResourceUI.SysRef_Label + ": " + HttpUtility.HtmlEncode(_oBiometricFingerProcessing.SysRef) + "<br>";
                //--notify using fields

                string _Sql = "";
                // The batch follows processing row, then finger, then device by serial number,
                // then location; if any step finds no row, the next variable stays null and the
                // final select returns nothing.
                _Sql += "declare @BiometricFingerFK int;";
                _Sql += "declare @SerialNo nvarchar(100);";
                _Sql += "declare @LocationFK int;";
                _Sql += "select @BiometricFingerFK=BiometricFingerFK from BiometricFingerProcessing where EntryID=" + _oBiometricFingerProcessing.EntryID + ";";
                _Sql += "select @SerialNo=BioDeviceSerialNo from BiometricFinger where EntryID=@BiometricFingerFK;";
                _Sql += "select @LocationFK=LocationFK from BiometricDevice where BioDeviceSerialNo=@SerialNo;";
                _Sql += "select * from vwLocation where EntryID=@LocationFK;";

                var _DT1 = await Utils.GetDTAsync(_Sql, false, "", "");

                // A null table and an empty table get the same fixed sentence instead of a
                // location table.
                if (_DT1 == null || _DT1.Rows.Count == 0) _Text += "<br>Not linked to a fingerprint scanning location.";
                else
                {
                    _Text += "<br>Location details:";
                    _Text += Utils.HtmlTableFromDataTable(_DT1, "Location", "transparent");
                }


                // The same batch is rerun with only the view name swapped, so time attendance rows
                // are still filtered by EntryID equal to the resolved location key.
                var _DT2 = await Utils.GetDTAsync(_Sql.Replace("vwLocation", "vwTimeAttProcessing"), false, "", "");

                if (_DT2 == null || _DT2.Rows.Count == 0)
                {
                    _Text += "<br>No related time attendance results for this event.";
                }
                else
                {
                    _Text += "<br>Recent Time attendance result for same employee:";
                    _Text += Utils.HtmlTableFromDataTable(_DT2, "TimeAttProcessing", "transparent");

                    // The card holder message uses only the first time attendance row.
                    string _Body = "";
                    _Body += "<p>";
                    _Body += "Biometric finger: " + _oBiometricFingerProcessing.BiometricFingerFK + "<br>";
                    _Body += "Card holder ID: " + HttpUtility.HtmlEncode(_DT2.Rows[0]["FCardHolderID"]?.ToString()) + "<br>";
                    _Body += "Card holder name: " + HttpUtility.HtmlEncode(_DT2.Rows[0]["FCardHolderName"]?.ToString()) + "<br>";
                    _Body += "</p>";

                    // A DBNull email column also yields an empty string from ToString, so both
                    // cases fall back to the fixed address.
                    string _HolderRecipient = _DT2.Rows[0]["Email"].ToString() == "" ? "fp@notifications.example" : _DT2.Rows[0]["Email"].ToString();
                    string _HolderCc = await CommonBusinessLogic.GetUserEmail();


                    // The holder mail goes out before the main notification; if this call throws,
                    // the main mail below is not sent.
                    await Utils.SendMail(_HolderRecipient, _HolderCc, _DT2.Rows[0]["BccEmail"].ToString(), "", _Body, "Notification - " + _ClientName.ToUpper() + " from " + _DT2.Rows[0]["FCardHolderName"]?.ToString(), true, null, null);
                }

                var _Recipient = _Email;
                string cc = await CommonBusinessLogic.GetUserEmail();


                // The main notification goes to the looked-up address with the current user's
                // email as CC.
                await Utils.SendMail(_Recipient, cc, "", "", _Text, "Notification - " + _ClientName.ToUpper() + " - Biometric Finger Processing", true, "");
            }

            // The SMS carries only a fixed short text, none of the record's fields.
            if (_Mobile != "")
            {
                await Utils.SendSMS(_Mobile, "Biometric finger processing notification from " + _ClientName + ".", "", "Record Upload", "", "");
            }
        }

        public static async Task BiometricIrisEmailNotifications(BiometricIris _oBiometricIris, Utils.CrudAction _CrudAction, string _SessionUserID, bool _IsApiCall)
        {
            // The client name also selects the attachment folder under the site's Resources
            // directory.
            string _ClientName = Utils.GetClientName();
            string _Email = "";
            string _Mobile = "";

            (_Email, _Mobile) = await Utils.GetEmailSmsAddress(_oBiometricIris._TableName, _oBiometricIris.EntryID, _Email, _Mobile);

            if (_Email != "")
            {
                string _Text = Resources.ResourceUI.Notification_Heading + "<br>";
                _Text += Resources.ResourceUI.EntryID + ": " + _oBiometricIris.EntryID + "<br>";

                // Same rule as for finger records: Delete reports the updater, not a separate
                // deleter.
                switch (_CrudAction)
                {
                    case Utils.CrudAction.Create:
                        _Text += Resources.ResourceUI.Notif_CreatedBy + ": " + HttpUtility.HtmlEncode(_oBiometricIris.CreatedBy) + "<br>";
                        break;
                    case Utils.CrudAction.Edit:
                        _Text += Resources.ResourceUI.Notif_UpdatedBy + ": " + HttpUtility.HtmlEncode(_oBiometricIris.UpdatedBy) + "<br>";
                        break;
                    case Utils.CrudAction.Delete:
                        _Text += Resources.ResourceUI.Notif_UpdatedBy + ": " + HttpUtility.HtmlEncode(_oBiometricIris.UpdatedBy) + "<br>";
                        break;
                    default:
                        break;
                }


                // The iris line shows the record's NoncorporateFK value rather than the iris entry
                // ID.
                _Text += Resources.ResourceUI.BiometricIris_Label + ": " + _oBiometricIris.NoncorporateFK + "<br>";
                _Text += Resources.ResourceUI.LeftIris_Label + ": " + HttpUtility.HtmlEncode(_oBiometricIris.LeftIris) + "<br>";
                _Text += Resources.ResourceUI.RightIris_Label + ": " + HttpUtility.HtmlEncode(_oBiometricIris.RightIris) + "<br>";
                _Text += Resources.ResourceUI.DateEnrolled + ": " + _oBiometricIris.DateEnrolled.ToString("dd/MM/yyyy HH:mm") + "<br>";
                _Text += Resources.ResourceUI.EnrolledBy + ": " + HttpUtility.HtmlEncode(_oBiometricIris.EnrolledBy) + "<br>";
                _Text += Resources.ResourceUI.BiometricIrisProcessing_Label5 + ": " + _oBiometricIris.EnrollmentLocationFK + "<br>";
                if (_oBiometricIris.Notes != null)
                    _Text += Resources.ResourceUI.Notes + ": " + HttpUtility.HtmlEncode(_oBiometricIris.Notes) + "<br>";
                if (_oBiometricIris.SysRef != null)
                    _Text += Resources.ResourceUI.SysRef_Label + ": " + HttpUtility.HtmlEncode(_oBiometricIris.SysRef) + "<br>";
                //--notify using fields

                _Text += "<p></p>";

                // The empty-string argument fetches the action list, which is shown as a table
                // with SortOrder renamed to SortingOrder.
                var _BiometricIrisProcessingActionList = await DTO.BiometricIrisProcessingAction("");
                var Items = _BiometricIrisProcessingActionList.Select(m => new { m.EntryID, m.ActionCode, SortingOrder = m.SortOrder, m.Description });
                _Text += Utils.HtmlTableFromList(Items, Resources.ResourceUI.BiometricIrisProcessingAction_Label, "transparent");
                

                _Text += "<p></p>";

                
                // This first fetch only tests whether any attachments exist; the list is fetched
                // again when the links are built.
                var _BiometricIrisAttachments = await _oBiometricIris.BiometricIrisAttachmentBiometricIrisFKs("");

                if (_BiometricIrisAttachments.Any())
                {
                    _BiometricIrisAttachments = null;

                    // MapPath and the request URL need HttpContext.Current, so this branch works
                    // only while a web request is being handled.
                    string _Path = System.Web.HttpContext.Current.Server.MapPath("~/Resources/" + _ClientName + "/" + _oBiometricIris.EntryID.ToString());


                    // A record with attachment rows but no folder on disk gets no attachment line
                    // at all.
                    if (Directory.Exists(_Path))
                    {
                        _Text += Resources.ResourceUI.AttachmentsClickToView + ": ";

                        string rootPath = System.Web.HttpContext.Current.Server.MapPath("~/Resources");
                        string scheme = System.Web.HttpContext.Current.Request.Url.Scheme;
                        string _Host = System.Web.HttpContext.Current.Request.Url.Authority;
                        string baseUrl = scheme + "://" + _Host + "/Resources";
                        string _BaseUrl = _Path.Replace(rootPath, baseUrl).Replace(@"\", "/");

                        string _Url = "";
                        foreach (var _Attachment in await _oBiometricIris.BiometricIrisAttachmentBiometricIrisFKs(""))
                        {

                            // Null entries and files missing from the folder are skipped silently,
                            // so the link list can be shorter than the attachment list.
                            if (_Attachment == null || !File.Exists(Path.Combine(_Path, _Attachment.Filename))) continue;
                            else
                            {
                                // UrlEncode turns spaces into '+', which is replaced with %20, so
                                // "scan 1.png" becomes "scan%201.png" in the link.
                                _Url = _BaseUrl + "/" + HttpUtility.UrlEncode(_Attachment.Filename).Replace("+", "%20");
                                _Text += "<span class='badge badge-pill badge-primary'> <a style='color: white;' target='_blank' href='" + _Url + "' ><i class='fa fa-file-archive' aria-hidden='true'></i> " + _Url + "</a></span> ";
                            }

                            _Url = null;
                        }
                    }
                    _Path = null;
                }


                var _Recipient = _Email;
                string cc = await CommonBusinessLogic.GetUserEmail();


                // Iris notifications send only this one email; no card holder mail is sent.
                await Utils.SendMail(_Recipient, cc, "", "", _Text, "Notification - " + _ClientName.ToUpper() + " - Biometric Iris", true, "");
            }

            // As with finger records, the SMS is independent of whether an email was sent.
            if (_Mobile != "")
            {
                await Utils.SendSMS(_Mobile, "Biometric iris notification from " + _ClientName + ".", "", "Record Upload", "", "");
            }
        }

        #endregion
    }
}
