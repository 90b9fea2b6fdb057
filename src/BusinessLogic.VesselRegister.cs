/*
 * Sends email and SMS notices about changes to vessel register records and to their applications,
 * with one async method for each record type. Each method first asks Utils.GetEmailSmsAddress for
 * the addresses tied to the model's table name and entry ID. An empty address skips that channel.
 * The email path builds an HTML body from the model's fields and, if attachment records exist,
 * adds links to those files that exist in the client's upload folder; it then mails the body from
 * the looked-up address to the current user. The attachment step reads HttpContext.Current, so it
 * depends on running inside a web request.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Action picks the author line: Create shows CreatedBy, Edit and Delete show UpdatedBy,
        /// and any other value adds no author line.
        /// </summary>
        public async Task CreateVesselRegisterNotification(VesselRegister Model, Utils.CrudAction Action)
        {
            // The client initials name the upload subfolder and start both the email subject and
            // the SMS text.
            string _ClientInitials = Utils.GetClientName();
            // Both addresses start empty and are passed to the lookup, whose returned pair
            // replaces them; an address that is still empty skips its channel.
            string _Emailaddress = "";
            string _Smsaddress = "";

            (_Emailaddress, _Smsaddress) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, _Emailaddress, _Smsaddress);

            if (_Emailaddress != "")
            {
                #region Email Message Body
                string _EmailMessageBody = "";
                const string CreateActionText = "New Roster";
                const string RecordIDText = "New Roster";

                // The body opens a Verdana 12px span, and each field is added as a Label:value
                // line ending in <br>.
                _EmailMessageBody = "<span style=\"font-family:Verdana;font-size:12px;\">";
                _EmailMessageBody = _EmailMessageBody + "<br>" + RecordIDText + ":" + Model.EntryID.ToString() + "<br>";
                if (Action == Utils.CrudAction.Create)
                    _EmailMessageBody = _EmailMessageBody + "Entered By:" + Model.CreatedBy.ToString() + "<br>";
                if (Action == Utils.CrudAction.Edit)
                    _EmailMessageBody = _EmailMessageBody + "Edited By:" + Model.UpdatedBy.ToString() + "<br>";
                if (Action == Utils.CrudAction.Delete)
                    _EmailMessageBody = _EmailMessageBody + "Deleted By:" + Model.UpdatedBy.ToString() + "<br>";

                _EmailMessageBody = _EmailMessageBody + "Vessel Reg:" + Model.VesselFK.ToString() + "<br>";
                _EmailMessageBody = _EmailMessageBody + "Vessel Registry FK:" + Model.VesselRegistryFK.ToString() + "<br>";
                // The dd-MMM-yyyy format gives a two-digit day, the month abbreviation of the
                // current culture and a four-digit year.
                _EmailMessageBody = _EmailMessageBody + "Date Started:" + Model.DateStarted.ToString("dd-MMM-yyyy") + "<br>";
                // Optional fields are added only when they hold a value, so missing data leaves
                // out the whole line rather than showing a blank.
                if (Model.DateStopped != null)
                    _EmailMessageBody = _EmailMessageBody + "Date Stopped:" + Model.DateStopped.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (Model.VesselRegisterAppnFK != null)
                    _EmailMessageBody = _EmailMessageBody + "Vessel Register Appn FK:" + Model.VesselRegisterAppnFK.Value.ToString("#,##0") + "<br>";
                if (Model.SysRef != null)
                    _EmailMessageBody = _EmailMessageBody + "SysRef:" + Model.SysRef + "<br>";

                //Images
                var TheVesselRegisterAttachments = await Model.VesselRegisterAttachmentVesselRegisterFKs("");
                // This fetch only tests whether any attachment records exist; the list is fetched
                // again for the loop below.
                if (TheVesselRegisterAttachments.Any())
                {
                    TheVesselRegisterAttachments = null;
                    string _directory;
                    // Files are looked for in ~/Uploads/Vessel/<initials>/<EntryID>. If that
                    // folder is missing, the Attachments heading is not written even when records
                    // exist.
                    _directory = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/Vessel/" + _ClientInitials + "/" + Model.EntryID);
                    if (Directory.Exists(_directory))
                    {
                        _EmailMessageBody = _EmailMessageBody + "<br><b>Attachments</b><br>";
                        string _physicalPath;
                        string _urlPath;
                        string _urlPath1;
                        string _urlPath2;
                        _physicalPath = System.Web.HttpContext.Current.Server.MapPath("~");
                        _urlPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        _urlPath1 = _directory.Replace(_physicalPath, _urlPath);
                        _urlPath2 = _urlPath1.Replace(@"\", "/");
                        foreach (var item in await Model.VesselRegisterAttachmentVesselRegisterFKs(""))
                        {
                            if (item != null)
                            {
                                // Only records whose file is actually on disk get a link.
                                if (File.Exists(Path.Combine(_directory, item.Filename)))
                                {
                                    // UrlEncode writes spaces as +, which is changed to %20, so my
                                    // file.pdf links as my%20file.pdf.
                                    var _theURL = _urlPath2 + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                    _EmailMessageBody = _EmailMessageBody + "<a href=\"" + _theURL + "\">" + _theURL + "</a>" + "<br>";
                                    _theURL = null;
                                }
                            }
                        }
                        _physicalPath = null;
                        _urlPath = null;
                        _urlPath1 = null;
                        _urlPath2 = null;
                    }
                    _directory = null;
                }

                string _FromAddress;
                string _ToAddress;

                //Prepare the email
                _FromAddress = _Emailaddress;
                // The recipient is the current user's email from CommonBusinessLogic, and the
                // sender is the notification address found above.
                _ToAddress = await CommonBusinessLogic.GetUserEmail();

                // With initials ab, the subject reads AB GEMS-A New Roster, because only the
                // subject upper-cases the initials.
                await Utils.SendMail(_FromAddress, _ToAddress, "", "", _EmailMessageBody, _ClientInitials.ToUpper() + " GEMS-A " + CreateActionText, true, "");

                //Clear Variables
                _FromAddress = null;
                _ToAddress = null;
                _EmailMessageBody = null;
                #endregion
            }

            if (_Smsaddress != "")
            {
                #region SMS
                // The SMS text is fixed and holds no record fields: with initials ab it reads "ab
                // GEMS-A Vessel  Updated ", double and trailing spaces included.
                await Utils.SendSMS(_Smsaddress, _ClientInitials + " GEMS-A" + " Vessel " + " Updated" + " ", "", "9421", "", "");
                #endregion
            }
        }

        /// <summary>
        /// Follows the same flow as CreateVesselRegisterNotification for an application record, but
        /// adds a table of processing actions and uses the Boarding upload folder.
        /// </summary>
        public async Task CreateVesselRegisterAppnNotification(VesselRegisterAppn Model, Utils.CrudAction Action, string CurrentProcess, bool PassedDeemed)
        {
            string _ClientInitials = Utils.GetClientName();
            string _Emailaddress = "";
            string _Smsaddress = "";

            (_Emailaddress, _Smsaddress) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, _Emailaddress, _Smsaddress);

            if (_Emailaddress != "")
            {
                #region Email Message Body
                string _EmailMessageBody = "";
                const string CreateActionText = "New Boarding";
                const string RecordIDText = "New Boarding";

                _EmailMessageBody = "<span style=\"font-family:Verdana;font-size:12px;\">";
                // Apart from the labels, the author lines follow the same Action rule as the
                // vessel register notice.
                _EmailMessageBody = _EmailMessageBody + "<br>" + RecordIDText + ":" + Model.EntryID.ToString() + "<br>";
                if (Action == Utils.CrudAction.Create)
                    _EmailMessageBody = _EmailMessageBody + "Entered By:" + Model.CreatedBy.ToString() + "<br>";
                if (Action == Utils.CrudAction.Edit)
                    _EmailMessageBody = _EmailMessageBody + "Edited By:" + Model.UpdatedBy.ToString() + "<br>";
                if (Action == Utils.CrudAction.Delete)
                    _EmailMessageBody = _EmailMessageBody + "Deleted By:" + Model.UpdatedBy.ToString() + "<br>";

                _EmailMessageBody = _EmailMessageBody + "Vessel Reg:" + Model.VesselFK.ToString() + "<br>";
                _EmailMessageBody = _EmailMessageBody + "Owner:" + Model.ApplicantFK.ToString() + "<br>";
                _EmailMessageBody = _EmailMessageBody + "Date Submitted:" + Model.DateSubmitted.ToString("dd-MMM-yyyy") + "<br>";
                if (Model.DateCompleted != null)
                    _EmailMessageBody = _EmailMessageBody + "Date Completed:" + Model.DateCompleted.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (Model.BillDetailsFK != null)
                    _EmailMessageBody = _EmailMessageBody + "Bill Details:" + Model.BillDetailsFK.Value.ToString("#,##0") + "<br>";
                if (Model.SysRef != null)
                    _EmailMessageBody = _EmailMessageBody + "SysRef:" + Model.SysRef + "<br>";

                // The styled span is closed here, before the processing table and the attachment
                // links are added.
                _EmailMessageBody += "<br></span>";

                // The processing actions are fetched from DTO with an empty string, not through
                // Model, and are cut down to four columns.
                var TheVesselRegisterAppnProcessingAction = await DTO.VesselRegisterAppnProcessingAction("");

                var result = TheVesselRegisterAppnProcessingAction.Select(x => new { x.ApplicationActionofflist_ComputedActionFK, x.ApplicationActionofflist_ActionbyListAppn, x.EntryID, x.CommentsShort }).AsEnumerable();

                // The comma-separated list names the four projected properties in the same order,
                // and Processing Action is passed as the table's title text.
                _EmailMessageBody += Utils.HtmlTableFromList(result, "Processing Action", "ApplicationActionofflist_ComputedActionFK,ApplicationActionofflist_ActionbyListAppn,EntryID,CommentsShort");
                _EmailMessageBody += "<br>";

                //Images
                var TheVesselRegisterAppnAttachments = await Model.VesselRegisterAppnAttachmentVesselRegisterAppnFKs("");
                // As in the vessel register notice, this fetch only checks that records exist, and
                // the loop below fetches the list again.
                if (TheVesselRegisterAppnAttachments.Any())
                {
                    TheVesselRegisterAppnAttachments = null;
                    string _directory;
                    // Application attachments are looked for in
                    // ~/Uploads/Boarding/<initials>/<EntryID>.
                    _directory = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/Boarding/" + _ClientInitials + "/" + Model.EntryID);
                    if (Directory.Exists(_directory))
                    {
                        _EmailMessageBody = _EmailMessageBody + "<br><b>Attachments</b><br>";
                        string _physicalPath;
                        string _urlPath;
                        string _urlPath1;
                        string _urlPath2;
                        _physicalPath = System.Web.HttpContext.Current.Server.MapPath("~");
                        _urlPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        // This builds the web path the same way as the vessel register method, so
                        // the files must sit under the site's physical root for the prefix swap to
                        // match.
                        _urlPath1 = _directory.Replace(_physicalPath, _urlPath);
                        _urlPath2 = _urlPath1.Replace(@"\", "/");
                        foreach (var item in await Model.VesselRegisterAppnAttachmentVesselRegisterAppnFKs(""))
                        {
                            if (item != null)
                            {
                                if (File.Exists(Path.Combine(_directory, item.Filename)))
                                {
                                    var _theURL = _urlPath2 + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                    _EmailMessageBody = _EmailMessageBody + "<a href=\"" + _theURL + "\">" + _theURL + "</a>" + "<br>";
                                    _theURL = null;
                                }
                            }
                        }
                        _physicalPath = null;
                        _urlPath = null;
                        _urlPath1 = null;
                        _urlPath2 = null;
                    }
                    _directory = null;
                }

                string _FromAddress;
                string _ToAddress;

                //Prepare the email
                _FromAddress = _Emailaddress;
                _ToAddress = await CommonBusinessLogic.GetUserEmail();

                // With initials ab, the subject becomes AB GEMS-A New Boarding.
                await Utils.SendMail(_FromAddress, _ToAddress, "", "", _EmailMessageBody, _ClientInitials.ToUpper() + " GEMS-A " + CreateActionText, true, "");

                //Clear Variables
                _FromAddress = null;
                _ToAddress = null;
                _EmailMessageBody = null;
                result = null;
                #endregion
            }

            if (_Smsaddress != "")
            {
                #region SMS
                // This SMS differs from the vessel one only in the word Boarding, and it keeps the
                // initials in their original case.
                await Utils.SendSMS(_Smsaddress, _ClientInitials + " GEMS-A" + " Boarding " + " Updated" + " ", "", "9421", "", "");
                #endregion
            }
        }
    }
}
