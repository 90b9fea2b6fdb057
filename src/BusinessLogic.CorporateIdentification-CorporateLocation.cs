/*
 * Sends notifications after a corporate identification, link or location record is created, edited
 * or deleted. Each of the three methods follows the same steps. It looks up an email address and a
 * mobile number for the record's table name and entry id. If an email is found, it builds an HTML
 * body from the record's fields and mails it to the current user's address. If a mobile number is
 * found, it sends a short SMS, whether or not an email was sent. Only the identification method
 * also appends links to attachment files found on disk, which ties it to HttpContext.Current for
 * path mapping and the request URL.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about one identification record change, adding links to its attachment files
        /// when they exist on disk under the client's folder for this entry.
        /// </summary>
        private async Task CorpIdCrudAction(CorporateIdentification _CI, CrudAction _CrudAction)
        {
            string _clientName = Utils.GetClientName();
            // Both start empty, and the checks below treat "" as no address, so no email or SMS is
            // sent unless the lookup fills them in.
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_CI._TableName, _CI.EntryID, _email, _mobile);
            //get contact Email & Phone
            if (_email != "")
            {
                var _body =
                    "CorporateIdentification Entry Id : " + _CI.EntryID + "<br/>";

                // At most one of these three lines adds text, chosen by the action. A delete shows
                // UpdatedBy, because the record keeps no separate deleter field.
                _body += _CrudAction == Utils.CrudAction.Create ? "Created By : " + HttpUtility.HtmlEncode(_CI.CreatedBy) + "<br/>" : "";
                _body += _CrudAction == Utils.CrudAction.Edit ? "Updated By : " + HttpUtility.HtmlEncode(_CI.UpdatedBy) + "<br/>" : "";
                _body += _CrudAction == Utils.CrudAction.Delete ? "Deleted By : " + HttpUtility.HtmlEncode(_CI.UpdatedBy) + "<br/>" : "";

                _body += "CorporateFK : " + _CI.CorporateFK + "<br/>";
                _body += "IdentificationTypeFK : " + _CI.IdentificationTypeFK + "<br/>";

                // Optional value fields are listed only when they hold a value, so an empty field
                // adds no line rather than a blank one.
                if (_CI.IssuedBy != null)
                    _body += "IssuedBy : " + _CI.IssuedBy.Value.ToString() + "<br/>";

                if (_CI.RefCode != null)
                    _body += "RefCode : " + HttpUtility.HtmlEncode(_CI.RefCode) + "<br/>";

                // Unlike the optional fields above, the dates are always listed. A null date
                // prints as an empty value, and a set one uses the current culture's short date
                // pattern.
                _body += "IssuedDate : " + _CI.IssuedDate?.ToString("d") + "<br/>";
                _body += "ExpiryDate : " + _CI.ExpiryDate?.ToString("d") + "<br/>";

                if (_CI.StateOfIssue != null)
                    _body += "StateOfIssue : " + _CI.StateOfIssue.Value.ToString() + "<br/>";

                if (_CI.SysRef != null)
                    _body += "SysRef : " + HttpUtility.HtmlEncode(_CI.SysRef) + "<br/>";


                // The attachment records are checked here only to decide whether to look on disk.
                // The loop below fetches the list again to build the links.
                var _links = await _CI.CorporateIdentificationAttachmentCorporateIdentificationFKs();
                if (_links.Any())
                {
                    _links = null;
                    //change UI virtual path to physical path
                    var _virPath = _CI._TableName + "_Files/" + _clientName + "/" + _CI.EntryID;
                    var _phyPath = HttpContext.Current.Server.MapPath(_virPath);

                    // Links are added only when the entry's folder exists. If there are attachment
                    // records but no folder, the email has no attachment section.
                    if (Directory.Exists(_phyPath))
                    {
                        _body += "<br/><br/>";

                        var _filesPhyRootPath = HttpContext.Current.Server.MapPath("~");
                        var _scheme = HttpContext.Current.Request.Url.Scheme;
                        var _authority = HttpContext.Current.Request.Url.Authority;
                        var _root = _scheme + "://" + _authority + "/";

                        var _paths = _phyPath.Replace(_filesPhyRootPath, _root).Replace(@"\", "/");

                        var _phyFiles = await _CI.CorporateIdentificationAttachmentCorporateIdentificationFKs();
                        foreach (var _file in _phyFiles)
                        {
                            // Null entries and records whose file is not on disk are skipped, so a
                            // link is produced only for a file that exists at mail time.
                            if (_file == null) continue;
                            var _phyFilename = Path.Combine(_phyPath, _file.Filename);
                            if (!File.Exists(_phyFilename)) continue;

                            // UrlEncode writes spaces as '+', which means a space only in query
                            // strings, so they are switched to %20 for the path. For example, "my
                            // doc.pdf" becomes "my%20doc.pdf".
                            var _link = _paths + "/" + HttpUtility.UrlEncode(_file.Filename).Replace("+", "%20");

                            // The link is HTML-encoded both in the href attribute and in the
                            // visible text, so characters such as & or ' cannot break the markup.
                            _body += "<a target='blank' href='" + HttpUtility.HtmlEncode(_link) + "'>" + HttpUtility.HtmlEncode(_link) + "</a><br/>";

                        }
                    }
                }

                // The looked-up contact address is used as the sender, and the signed-in user's
                // address is the receiver.
                var _sender = _email;
                var _receiver = await CommonBusinessLogic.GetUserEmail();

                // The subject upper-cases the client name. The body is the HTML built above, and
                // no attachments are passed; files appear only as links.
                await Utils.SendMail(_sender, _receiver, "", "", _body, "Corporate System - " + _clientName.ToUpper() + " - CorporateIdentification", true, "", Array.Empty<string>());
            }

            if (_mobile != "")
            {
                // The SMS text always says "New", whatever the action. The same wording appears in
                // the link and location methods.
                await Utils.SendSMS(_mobile, "Corporate System - " + _clientName + " - New CorporateIdentification", "", "0000000000", "", "");
            }
        }


        /// <summary>
        /// Notifies about one corporate link record change. It builds the same kind of field list
        /// as the identification method but has no attachment section.
        /// </summary>
        private async Task CorpLinkCrudAction(CorporateLink _CL, CrudAction _Action, string _SenderEmailAddr, bool _Confidential)
        {
            string _clientName = Utils.GetClientName();
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_CL._TableName, _CL.EntryID, _email, _mobile);
            //get contact Email & Phone
            if (_email != "")
            {
                var _body =
                    "CorporateLink Entry Id : " + _CL.EntryID + "<br/>";

                // One of these lines adds the actor for the given action. Delete reports
                // UpdatedBy.
                _body += _Action == Utils.CrudAction.Create ? "Created By : " + HttpUtility.HtmlEncode(_CL.CreatedBy) + "<br/>" : "";
                _body += _Action == Utils.CrudAction.Edit ? "Updated By : " + HttpUtility.HtmlEncode(_CL.UpdatedBy) + "<br/>" : "";
                _body += _Action == Utils.CrudAction.Delete ? "Deleted By : " + HttpUtility.HtmlEncode(_CL.UpdatedBy) + "<br/>" : "";

                _body += "CorporateFK : " + _CL.CorporateFK + "<br/>";
                _body += "LinkTypeFK : " + _CL.LinkTypeFK + "<br/>";
                // LinkAddress is always listed, unlike the optional text fields guarded below.
                _body += "LinkAddress : " + HttpUtility.HtmlEncode(_CL.LinkAddress) + "<br/>";

                if (_CL.Notes != null)
                    _body += "Notes : " + HttpUtility.HtmlEncode(_CL.Notes) + "<br/>";

                // The flags are always listed, and print as True or False.
                _body += "IsActive : " + _CL.IsActive + "<br/>";
                _body += "IsPrimary : " + _CL.IsPrimary + "<br/>";

                if (_CL.ContactName != null)
                    _body += "ContactName : " + HttpUtility.HtmlEncode(_CL.ContactName) + "<br/>";

                if (_CL.VerificationCode != null)
                    _body += "VerificationCode : " + HttpUtility.HtmlEncode(_CL.VerificationCode) + "<br/>";

                // Verification dates are listed only when set, as short dates in the current
                // culture.
                if (_CL.DateVerificationCodeSent != null)
                    _body += "DateVerificationCodeSent : " + _CL.DateVerificationCodeSent.Value.ToString("d") + "<br/>";

                if (_CL.DateCodeVerified != null)
                    _body += "DateCodeVerified : " + _CL.DateCodeVerified.Value.ToString("d") + "<br/>";

                if (_CL.CodeVerifiedBy != null)
                    _body += "CodeVerifiedBy : " + _CL.CodeVerifiedBy.Value.ToString() + "<br/>";

                if (_CL.SysRef != null)
                    _body += "SysRef : " + HttpUtility.HtmlEncode(_CL.SysRef) + "<br/>";

                var _sender = _email;
                var _receiver = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_sender, _receiver, "", "", _body, "Corporate System - " + _clientName.ToUpper() + " - CorporateLink", true, "", Array.Empty<string>());
            }

            if (_mobile != "")
            {
                await Utils.SendSMS(_mobile, "Corporate System - " + _clientName + " - New CorporateLink", "", "0000000000", "", "");
            }
        }

        /// <summary>
        /// Notifies about one corporate location record change by listing its address and
        /// verification fields. Both the email and the SMS follow the same lookup rule as the other
        /// two methods.
        /// </summary>
        private async Task CorpLocCrudAction(CorporateLocation _CL, CrudAction _Action, string _SenderEmailAddr, bool _Confidential)
        {
            string _clientName = Utils.GetClientName();
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_CL._TableName, _CL.EntryID, _email, _mobile);
            //get contact Email & Phone
            if (_email != "")
            {
                var _body =
                    "CorporateLocation Entry Id : " + _CL.EntryID + "<br/>";

                _body += _Action == Utils.CrudAction.Create ? "Created By : " + HttpUtility.HtmlEncode(_CL.CreatedBy) + "<br/>" : "";
                _body += _Action == Utils.CrudAction.Edit ? "Updated By : " + HttpUtility.HtmlEncode(_CL.UpdatedBy) + "<br/>" : "";
                _body += _Action == Utils.CrudAction.Delete ? "Deleted By : " + HttpUtility.HtmlEncode(_CL.UpdatedBy) + "<br/>" : "";

                _body += "CorporateFK : " + _CL.CorporateFK + "<br/>";
                // The key fields are always listed. Every address part below appears only when it
                // is non-null.
                _body += "LocationTypeFK : " + _CL.LocationTypeFK + "<br/>";

                if (_CL.LocationRef != null)
                    _body += "LocationRef : " + HttpUtility.HtmlEncode(_CL.LocationRef) + "<br/>";

                if (_CL.UnitNo != null)
                    _body += "UnitNo : " + HttpUtility.HtmlEncode(_CL.UnitNo) + "<br/>";

                if (_CL.Name != null)
                    _body += "Name : " + HttpUtility.HtmlEncode(_CL.Name) + "<br/>";

                if (_CL.StreetNo != null)
                    _body += "StreetNo : " + HttpUtility.HtmlEncode(_CL.StreetNo) + "<br/>";

                if (_CL.StreetName != null)
                    _body += "StreetName : " + HttpUtility.HtmlEncode(_CL.StreetName) + "<br/>";

                if (_CL.ContactName != null)
                    _body += "ContactName : " + HttpUtility.HtmlEncode(_CL.ContactName) + "<br/>";

                if (_CL.VerificationCode != null)
                    _body += "VerificationCode : " + HttpUtility.HtmlEncode(_CL.VerificationCode) + "<br/>";

                if (_CL.DateVerificationCodeSent != null)
                    _body += "DateVerificationCodeSent : " + _CL.DateVerificationCodeSent.Value.ToString("d") + "<br/>";

                if (_CL.DateCodeVerified != null)
                    _body += "DateCodeVerified : " + _CL.DateCodeVerified.Value.ToString("d") + "<br/>";

                if (_CL.CodeVerifiedBy != null)
                    _body += "CodeVerifiedBy : " + _CL.CodeVerifiedBy.Value.ToString() + "<br/>";

                if (_CL.Address1 != null)
                    _body += "Address1 : " + HttpUtility.HtmlEncode(_CL.Address1) + "<br/>";

                if (_CL.Address2 != null)
                    _body += "Address2 : " + HttpUtility.HtmlEncode(_CL.Address2) + "<br/>";

                if (_CL.Address3 != null)
                    _body += "Address3 : " + HttpUtility.HtmlEncode(_CL.Address3) + "<br/>";

                // The label uses the same spelling as the property, so the email matches the field
                // name.
                if (_CL.Surbub != null)
                    _body += "Surbub : " + HttpUtility.HtmlEncode(_CL.Surbub) + "<br/>";

                if (_CL.PostCode != null)
                    _body += "PostCode : " + HttpUtility.HtmlEncode(_CL.PostCode) + "<br/>";

                // The town/city/state reference is listed as its raw key value, not as a name.
                if (_CL.TownCityStateFK != null)
                    _body += "TownCityStateFK : " + _CL.TownCityStateFK.Value.ToString() + "<br/>";

                if (_CL.SysRef != null)
                    _body += "SysRef : " + HttpUtility.HtmlEncode(_CL.SysRef) + "<br/>";

                // Ends the body with a trailing line break before sending. The other two methods
                // do not add one.
                _body += "<br/>";

                var _sender = _email;
                var _receiver = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_sender, _receiver, "", "", _body, "Corporate System - " + _clientName.ToUpper() + " - CorporateLocation", true, "", Array.Empty<string>());

            }

            if (_mobile != "")
            {
                await Utils.SendSMS(_mobile, "Corporate System - " + _clientName + " - New CorporateLocation", "", "0000000000", "", "");
            }
        }
    }
}
