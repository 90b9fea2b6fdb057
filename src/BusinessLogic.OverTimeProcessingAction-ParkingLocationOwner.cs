/*
 * Holds validation hooks and after-save notification hooks for three record kinds: over-time
 * processing actions, parking locations and parking location owners. Each kind has a pair of
 * methods. The first method checks a record before it is stored and throws an Exception to reject
 * it. The Post method then looks up any email address and phone number registered for the record's
 * table and entry. It sends an HTML field summary by email when an address exists, and a short SMS
 * when a phone number exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Rejects an over-time processing action whose SortOrder is null or empty, or whose
        /// SortOrder is already used by another entry. The check is the same for every CrudAction
        /// value.
        /// </summary>
        public async Task OverTimeProcessingActionBLL(OverTimeProcessingAction _OverTimeProcessingAction, Utils.CrudAction _O)
        {
            if (_O == Utils.CrudAction.Create) { }
            if (_O == Utils.CrudAction.Edit) { }
            if (_O == Utils.CrudAction.Delete) { }
            if (string.IsNullOrEmpty(_OverTimeProcessingAction.SortOrder)) throw new Exception("Sort Order can't be blank!");
            // Looks up stored records through a filter string of the form "SortOrder=value&". For
            // SortOrder "3" the string is "SortOrder=3&".
            var isDuplicate = await CRUD.OverTimeProcessingAction("SortOrder=" + _OverTimeProcessingAction.SortOrder + "&", 1, 10);
            // A match counts as a duplicate only when its EntryID differs from this record's.
            // Editing entry 5 with SortOrder "3" passes if entry 5 is the only match, but fails if
            // entry 7 also has "3". Null results and null items are ignored.
            if (isDuplicate != null && isDuplicate.Any(x => x != null && x.EntryID != _OverTimeProcessingAction.EntryID)) throw new Exception("Duplicate data found!");
        }

        /// <summary>
        /// Runs after an over-time processing action is stored and notifies whoever is registered
        /// for its table and EntryID. Email and SMS are decided separately, so either, both or
        /// neither may be sent.
        /// </summary>
        public async Task OverTimeProcessingActionPostBLL(OverTimeProcessingAction _OverTimeProcessingAction, Utils.CrudAction _CrudAction, string _DBEntry = "", bool _IsBulkAction = false)
        {
            string clientName = Utils.GetClientName();
            string _UserEmail = "";
            string _UserPhone = "";
            (_UserEmail, _UserPhone) = await Utils.GetEmailSmsAddress(_OverTimeProcessingAction._TableName, _OverTimeProcessingAction.EntryID, _UserEmail, _UserPhone);
            if (_UserEmail != "")
            {
                if (_CrudAction == Utils.CrudAction.Create) { }
                if (_CrudAction == Utils.CrudAction.Create) { }
                if (_CrudAction == Utils.CrudAction.Create) { }
                var _MailBody = "";
                // Text values are HTML-encoded before they go into the body, so markup in stored
                // data shows as text in the mail.
                _MailBody = _MailBody + "<b>" + "EntryID" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.EntryID) + "<br />";
                // Only one audit line is added per action: CreatedBy on Create, UpdatedBy on Edit
                // or Delete.
                if (_CrudAction == Utils.CrudAction.Create) _MailBody = _MailBody + "<b>" + "CreatedBy" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.CreatedBy) + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _MailBody = _MailBody + "<b>" + "UpdatedBy" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.UpdatedBy) + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _MailBody = _MailBody + "<b>" + "UpdatedBy" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.UpdatedBy) + "<br />";
                _MailBody = _MailBody + "<b>" + "ProcessingActionFK" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.ProcessingActionFK) + "<br />";
                // The custom format "#" prints the number without grouping, so 42 gives "42". A
                // value of 0 gives an empty string, which leaves the label with no value.
                if (_OverTimeProcessingAction.ParentFK != null) _MailBody = _MailBody + "<b>" + "ParentFK" + ":</b> " + _OverTimeProcessingAction.ParentFK.Value.ToString("#") + "<br />";
                _MailBody = _MailBody + "<b>" + "ActionBy" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.ActionBy) + "<br />";
                if (_OverTimeProcessingAction.ActionRequired != null) _MailBody = _MailBody + "<b>" + "ActionRequired" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.ActionRequired) + "<br />";
                _MailBody = _MailBody + "<b>" + "ExpectedDuration" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.ExpectedDuration) + "<br />";
                _MailBody = _MailBody + "<b>" + "DurationUnit" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.DurationUnit) + "<br />";
                if (_OverTimeProcessingAction.SortOrder != null) _MailBody = _MailBody + "<b>" + "SortOrder" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.SortOrder) + "<br />";
                _MailBody = _MailBody + "<b>" + "IsRequired" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.IsRequired) + "<br />";
                if (_OverTimeProcessingAction.SysRef != null) _MailBody = _MailBody + "<b>" + "SysRef" + ":</b> " + HttpUtility.HtmlEncode(_OverTimeProcessingAction.SysRef) + "<br />";
                var _ToMail = _UserEmail;
                // The second argument to SendMail comes from CommonBusinessLogic.GetUserEmail,
                // while the recipient address is the one returned by the lookup.
                var _ToName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToMail, _ToName, "", "", _MailBody, "NEW USER " + clientName.ToUpper() + " ALERT!", true, "");
                _ToMail = null; _ToName = null; _MailBody = null;
            }
            // The SMS is checked on its own, so it is sent even when no email address was found.
            if (_UserPhone != "")
            {
                await Utils.SendSMS(_UserPhone, "NEW — " + clientName + " — Over Time Processing Action", "", "success", "", "");
            }
        }

        /// <summary>
        /// Performs no checks for any CrudAction, so every parking location passes through
        /// unchanged.
        /// </summary>
        public async Task ParkingLocationBLL(ParkingLocation _ParkingLocation, Utils.CrudAction _O)
        {
            if (_O == Utils.CrudAction.Create) { }
            if (_O == Utils.CrudAction.Edit) { }
            if (_O == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Sends the parking location summary by email and SMS in the same way as the over-time
        /// processing action. The email also lists links to the entry's attachment files when any
        /// exist.
        /// </summary>
        public async Task ParkingLocationPostBLL(ParkingLocation _ParkingLocation, Utils.CrudAction _CrudAction, string _DBEntry = "", bool _IsBulkAction = false)
        {
            string clientName = Utils.GetClientName();
            string _UserEmail = "";
            string _UserPhone = "";
            (_UserEmail, _UserPhone) = await Utils.GetEmailSmsAddress(_ParkingLocation._TableName, _ParkingLocation.EntryID, _UserEmail, _UserPhone);
            if (_UserEmail != "")
            {
                if (_CrudAction == Utils.CrudAction.Create) { }
                if (_CrudAction == Utils.CrudAction.Create) { }
                if (_CrudAction == Utils.CrudAction.Create) { }
                var _MailBody = "";
                _MailBody = _MailBody + "<b>" + "EntryID" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.EntryID) + "<br />";
                if (_CrudAction == Utils.CrudAction.Create) _MailBody = _MailBody + "<b>" + "CreatedBy" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.CreatedBy) + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _MailBody = _MailBody + "<b>" + "UpdatedBy" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.UpdatedBy) + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _MailBody = _MailBody + "<b>" + "UpdatedBy" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.UpdatedBy) + "<br />";
                // Shows the raw foreign key, then a slash, then the address text that
                // CommonBusinessLogic.GetAddressLocation resolves from
                // AddressLocationAddressLocationFK.
                _MailBody = _MailBody + "<b>" + "AddressLocationFK" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.AddressLocationFK) + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(_ParkingLocation.AddressLocationAddressLocationFK)) + "<br />";
                _MailBody = _MailBody + "<b>" + "ParkingCapacity" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.ParkingCapacity) + "<br />";
                _MailBody = _MailBody + "<b>" + "IsToiletAvailable" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.IsToiletAvailable) + "<br />";
                _MailBody = _MailBody + "<b>" + "IsRestaurantAvailable" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.IsRestaurantAvailable) + "<br />";
                _MailBody = _MailBody + "<b>" + "IsShoppingAvailable" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.IsShoppingAvailable) + "<br />";
                _MailBody = _MailBody + "<b>" + "IsFuelStation" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.IsFuelStation) + "<br />";
                // Optional dates and times are included only when they have a value. Dates use
                // day-first order.
                if (_ParkingLocation.ClosingDate != null) _MailBody = _MailBody + "<b>" + "ClosingDate" + ":</b> " + _ParkingLocation.ClosingDate.Value.ToString("dd/MM/yyyy") + "<br />";
                if (_ParkingLocation.ClosingTime != null) _MailBody = _MailBody + "<b>" + "ClosingTime" + ":</b> " + _ParkingLocation.ClosingTime.Value.ToString("hh:mm tt") + "<br />";
                if (_ParkingLocation.SysRef != null) _MailBody = _MailBody + "<b>" + "SysRef" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocation.SysRef) + "<br />";
                // This first fetch of the attachment records only decides whether an attachment
                // section is built at all. The list is dropped right after the check.
                var _ParkingLocationAttachmentParkingLocationFKs = await _ParkingLocation.ParkingLocationAttachmentParkingLocationFKs("");
                if (_ParkingLocationAttachmentParkingLocationFKs.Any())
                {
                    _ParkingLocationAttachmentParkingLocationFKs = null;

                    // Attachments are read from a per-client, per-entry folder under the site
                    // root. If the folder is missing, the mail is sent without links even when
                    // attachment records exist.
                    var AttFolderPath = HttpContext.Current.Server.MapPath("~/Attachments/" + clientName + "/" + _ParkingLocation.EntryID);
                    if (Directory.Exists(AttFolderPath))
                    {
                        _MailBody += "<br />";

                        var _RootFolder = HttpContext.Current.Server.MapPath("~");
                        var _BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // Turns the physical folder path into a web URL. It replaces the site root
                        // path with the current request's scheme and host, then flips backslashes
                        // to forward slashes. This relies on HttpContext.Current, so it needs an
                        // active web request.
                        var AttFolderUrl = AttFolderPath.Replace(_RootFolder, _BaseUrl).Replace(@"\", "/");

                        // The attachment records are fetched again here, and this second list
                        // supplies the file names that become links.
                        var _ParkingLocationAttachmentParkingLocationFKsAll = await _ParkingLocation.ParkingLocationAttachmentParkingLocationFKs("");
                        foreach (var item in _ParkingLocationAttachmentParkingLocationFKsAll)
                        {
                            // A record gets a link only if its file is actually present in the
                            // folder. Stale records without a file are left out without any error.
                            if (item != null && File.Exists(Path.Combine(AttFolderPath, item.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then changed to "%20".
                                // For example, "site plan.pdf" becomes "site%20plan.pdf".
                                var AttUrlPath = AttFolderUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
                                // The same URL is attribute-encoded for the href and HTML-encoded
                                // for the visible link text.
                                _MailBody += "<a target=\"_blank\" href=\"" + HttpUtility.HtmlAttributeEncode(AttUrlPath) + "\">" + HttpUtility.HtmlEncode(AttUrlPath) + "</a><br />";
                                AttUrlPath = null;
                            }
                        }

                        _RootFolder = null; _BaseUrl = null; AttFolderUrl = null;
                    }

                    AttFolderPath = null;
                }

                var _ToMail = _UserEmail;
                var _ToName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToMail, _ToName, "", "", _MailBody, "NEW USER " + clientName.ToUpper() + " ALERT!", true, "");
                _ToMail = null; _ToName = null; _MailBody = null;
            }
            if (_UserPhone != "")
            {
                await Utils.SendSMS(_UserPhone, "NEW — " + clientName + " — Parking Location", "", "success", "", "");
            }
        }

        /// <summary>
        /// Runs CommonBusinessLogic.ValidateCustomer on CustomerOwnerManager for every CrudAction,
        /// including Delete.
        /// </summary>
        public async Task ParkingLocationOwnerBLL(ParkingLocationOwner _ParkingLocationOwner, Utils.CrudAction _O)
        {
            if (_O == Utils.CrudAction.Create) { }
            if (_O == Utils.CrudAction.Edit) { }
            if (_O == Utils.CrudAction.Delete) { }
            await CommonBusinessLogic.ValidateCustomer(_ParkingLocationOwner.CustomerOwnerManager);
        }

        /// <summary>
        /// Sends the parking location owner summary by email and SMS in the same way as the other
        /// Post methods.
        /// </summary>
        public async Task ParkingLocationOwnerPostBLL(ParkingLocationOwner _ParkingLocationOwner, Utils.CrudAction _CrudAction, string _DBEntry = "", bool _IsBulkAction = false)
        {
            string clientName = Utils.GetClientName();
            string _UserEmail = "";
            string _UserPhone = "";
            (_UserEmail, _UserPhone) = await Utils.GetEmailSmsAddress(_ParkingLocationOwner._TableName, _ParkingLocationOwner.EntryID, _UserEmail, _UserPhone);
            if (_UserEmail != "")
            {
                if (_CrudAction == Utils.CrudAction.Create) { }
                if (_CrudAction == Utils.CrudAction.Create) { }
                if (_CrudAction == Utils.CrudAction.Create) { }
                var _MailBody = "";
                _MailBody = _MailBody + "<b>" + "EntryID" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.EntryID) + "<br />";
                if (_CrudAction == Utils.CrudAction.Create) _MailBody = _MailBody + "<b>" + "CreatedBy" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.CreatedBy) + "<br />";
                if (_CrudAction == Utils.CrudAction.Edit) _MailBody = _MailBody + "<b>" + "UpdatedBy" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.UpdatedBy) + "<br />";
                if (_CrudAction == Utils.CrudAction.Delete) _MailBody = _MailBody + "<b>" + "UpdatedBy" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.UpdatedBy) + "<br />";
                _MailBody = _MailBody + "<b>" + "ParkingLocationFK" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.ParkingLocationFK) + "<br />";
                _MailBody = _MailBody + "<b>" + "OwnerManager" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.OwnerManager) + "<br />";
                // OwnershipStartDate is always written because it is read without a null check.
                // OwnershipEndDate appears only when it has a value.
                _MailBody = _MailBody + "<b>" + "OwnershipStartDate" + ":</b> " + _ParkingLocationOwner.OwnershipStartDate.ToString("dd/MM/yyyy") + "<br />";
                if (_ParkingLocationOwner.OwnershipEndDate != null) _MailBody = _MailBody + "<b>" + "OwnershipEndDate" + ":</b> " + _ParkingLocationOwner.OwnershipEndDate.Value.ToString("dd/MM/yyyy") + "<br />";
                if (_ParkingLocationOwner.SysRef != null) _MailBody = _MailBody + "<b>" + "SysRef" + ":</b> " + HttpUtility.HtmlEncode(_ParkingLocationOwner.SysRef) + "<br />";
                var _ToMail = _UserEmail;
                var _ToName = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToMail, _ToName, "", "", _MailBody, "NEW USER " + clientName.ToUpper() + " ALERT!", true, "");
                _ToMail = null; _ToName = null; _MailBody = null;
            }
            if (_UserPhone != "")
            {
                // The SMS text names only the client and the record kind. No field values from the
                // record are included.
                await Utils.SendSMS(_UserPhone, "NEW — " + clientName + " — Parking Location Owner", "", "success", "", "");
            }
        }
    }
}
