/*
 * Builds and sends email and SMS notifications for spare-part transactions, their ratings, rating
 * items and SQL delete audit records, and checks the people named on a delete audit. Each
 * _Notification method asks GetEmailSmsAddress for recipients keyed by a table name and the item's
 * EntryID. If an email address comes back, it builds a body of "Field: value" lines joined by
 * <br>, copies the current user's address from GetUserEmail and calls SendMail. Separately, if a
 * mobile number comes back, it sends a short SMS naming the client. GetClientName supplies the
 * client name used in every subject and SMS.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Data.Entity;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data.Entity.SqlServer;

namespace PriraBex.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Email and SMS are decided independently: a record with only a mobile number gets just
        /// the SMS, one with only an email address gets just the mail, and one with neither sends
        /// nothing. Recipients are looked up with the item's own _TableName rather than a literal.
        /// </summary>
        public static async Task SparepartTrans_Notification(SparepartTrans _Item, Utils.CrudAction _CrudAction, string _MessageBody, bool _HavingEmail)
        {
            string _ClientName = GetClientName();
            //Email
            string _EmailAddress = "", _MobileNoWithCountryCode = "";
            (_EmailAddress, _MobileNoWithCountryCode) = await GetEmailSmsAddress(_Item._TableName, _Item.EntryID, _EmailAddress, _MobileNoWithCountryCode);
            // An empty string from GetEmailSmsAddress means there is no mail recipient, so the
            // whole body-building block is skipped.
            if (_EmailAddress != "")
            {
                var _EmailBody = "SparepartTrans<br>";
                _EmailBody += "EntryID: " + _Item.EntryID + "<br>";
                // At most one audit line is added. Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy; any other CrudAction value adds neither line.
                if (_CrudAction == Utils.CrudAction.Create) _EmailBody += "CreatedBy: " + _Item.CreatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) _EmailBody += "UpdatedBy: " + _Item.UpdatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) _EmailBody += "UpdatedBy: " + _Item.UpdatedBy + "<br>";
                _EmailBody += "SparepartFK: " + _Item.SparepartFK + "<br>";
                // Nullable keys are written only when they hold a value. The "0" format prints the
                // number with no group separators and no decimal places.
                if (_Item.SparepartPriceFK.HasValue) _EmailBody += "SparepartPriceFK: " + _Item.SparepartPriceFK.Value.ToString("0") + "<br>";
                _EmailBody += "Quantity: " + _Item.Quantity + "<br>";
                // TransDate is always printed, as year-month-day with no time part.
                _EmailBody += "TransDate: " + _Item.TransDate.ToString("yyyy-MM-dd") + "<br>";
                if (_Item.StartingAddressFK.HasValue) _EmailBody += "StartingAddressFK: " + _Item.StartingAddressFK.Value.ToString("0") + "<br>";
                if (_Item.DeliveryAddressFK.HasValue) _EmailBody += "DeliveryAddressFK: " + _Item.DeliveryAddressFK.Value.ToString("0") + "<br>";
                if (_Item.SysRef != null) _EmailBody += "SysRef: " + _Item.SysRef + "<br>";
                if (_Item.BatchOrderId != null) _EmailBody += "BatchOrderId: " + _Item.BatchOrderId + "<br>";
                if (_Item.IcePaymentFK.HasValue) _EmailBody += "IcePaymentFK: " + _Item.IcePaymentFK.Value.ToString("0") + "<br>";
                if (_Item.PromoCode != null) _EmailBody += "PromoCode: " + _Item.PromoCode + "<br>";
                _EmailBody += "SellerFK: " + _Item.SellerFK + "<br>";
                if (_Item.BuyerFK.HasValue) _EmailBody += "BuyerFK: " + _Item.BuyerFK.Value.ToString("0") + "<br>";
                if (_Item.TransactionPrice.HasValue) _EmailBody += "TransactionPrice: " + _Item.TransactionPrice.Value.ToString("0") + "<br>";
                var _To = _EmailAddress;
                // The current user's address goes in as the CC, so each mail reaches both the
                // looked-up recipient and the acting user.
                var _CC = await CommonBusinessLogic.GetUserEmail();
                // The subject is "Notification - ", then the client name in upper case, then " -
                // SparepartTrans"; the remaining arguments are empty strings and an empty
                // attachment-style array.
                await SendMail(_To, _CC, "", "", _EmailBody, "Notification - " + _ClientName.ToUpper() + " - SparepartTrans", true, "", new string[] { });
            }
            //SMS
            if (_MobileNoWithCountryCode != "")
            {
                // The SMS holds only a fixed sentence with the client name, never record fields,
                // so it stays short whatever the item contains.
                await SendSMS(_MobileNoWithCountryCode, "A new Sparepart Trans Notification from " + _ClientName + ".", "", "Notification", "", "");
            }
        }

        public static async Task SparepartTransRating_Validation(SparepartTransRating _Item, Utils.CrudAction _CrudAction)
        {
        }

        /// <summary>
        /// Uses the same recipient lookup and the same independent email and SMS branches as
        /// SparepartTrans_Notification, but lists the rating's fields.
        /// </summary>
        public static async Task SparepartTransRating_Notification(SparepartTransRating _Item, Utils.CrudAction _CrudAction, string _MessageBody, bool _HavingEmail)
        {
            string _ClientName = GetClientName();
            //Email
            string _EmailAddress = "", _MobileNoWithCountryCode = "";
            (_EmailAddress, _MobileNoWithCountryCode) = await GetEmailSmsAddress(_Item._TableName, _Item.EntryID, _EmailAddress, _MobileNoWithCountryCode);
            if (_EmailAddress != "")
            {
                var _EmailBody = "SparepartTransRating<br>";
                _EmailBody += "EntryID: " + _Item.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) _EmailBody += "CreatedBy: " + _Item.CreatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) _EmailBody += "UpdatedBy: " + _Item.UpdatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) _EmailBody += "UpdatedBy: " + _Item.UpdatedBy + "<br>";
                // Both foreign keys and the Rating are always written. SysRef is added only when
                // it is non-null, so a null reference leaves no empty "SysRef:" line.
                _EmailBody += "SparepartTransFK: " + _Item.SparepartTransFK + "<br>";
                _EmailBody += "SparepartTransRatingItemFK: " + _Item.SparepartTransRatingItemFK + "<br>";
                _EmailBody += "Rating: " + _Item.Rating + "<br>";
                if (_Item.SysRef != null) _EmailBody += "SysRef: " + _Item.SysRef + "<br>";
                _EmailBody += "RatedBy: " + _Item.RatedBy + "<br>";
                var _To = _EmailAddress;
                var _CC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(_To, _CC, "", "", _EmailBody, "Notification - " + _ClientName.ToUpper() + " - SparepartTransRating", true, "", new string[] { });
            }
            //SMS
            if (_MobileNoWithCountryCode != "")
            {
                await SendSMS(_MobileNoWithCountryCode, "A new Sparepart Trans Rating Notification from " + _ClientName + ".", "", "Notification", "", "");
            }
        }

        public static async Task SparepartTransRatingItem_Validation(SparepartTransRatingItem _Item, Utils.CrudAction _CrudAction)
        {
        }

        /// <summary>
        /// Follows the same pattern for a rating item, whose body carries only the audit line and
        /// the item name after EntryID.
        /// </summary>
        public static async Task SparepartTransRatingItem_Notification(SparepartTransRatingItem _Item, Utils.CrudAction _CrudAction, string _MessageBody, bool _HavingEmail)
        {
            string _ClientName = GetClientName();
            //Email
            string _EmailAddress = "", _MobileNoWithCountryCode = "";
            (_EmailAddress, _MobileNoWithCountryCode) = await GetEmailSmsAddress(_Item._TableName, _Item.EntryID, _EmailAddress, _MobileNoWithCountryCode);
            if (_EmailAddress != "")
            {
                var _EmailBody = "SparepartTransRatingItem<br>";
                _EmailBody += "EntryID: " + _Item.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) _EmailBody += "CreatedBy: " + _Item.CreatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) _EmailBody += "UpdatedBy: " + _Item.UpdatedBy + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) _EmailBody += "UpdatedBy: " + _Item.UpdatedBy + "<br>";
                // The name is concatenated as is, so a null name produces
                // "SparepartTransRatingItemName: " with nothing after it.
                _EmailBody += "SparepartTransRatingItemName: " + _Item.SparepartTransRatingItemName + "<br>";
                var _To = _EmailAddress;
                var _CC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(_To, _CC, "", "", _EmailBody, "Notification - " + _ClientName.ToUpper() + " - SparepartTransRatingItem", true, "", new string[] { });
            }
            //SMS
            if (_MobileNoWithCountryCode != "")
            {
                await SendSMS(_MobileNoWithCountryCode, "A new Sparepart Trans Rating Item Notification from " + _ClientName + ".", "", "Notification", "", "");
            }
        }

        /// <summary>
        /// The requester is always validated. The reviewer and approver are validated only when
        /// ReviewedBy or ApprovedBy has a value, but the value passed in is the matching
        /// Noncorporate field, not the id that was tested.
        /// </summary>
        public static async Task SqlDeleteAudit_Validation(SqlDeleteAudit _Item, Utils.CrudAction _CrudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(_Item.NoncorporateRequestedBy, false, false);
            if (_Item.ReviewedBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer(_Item.NoncorporateReviewedBy, false, false);
            }
            if (_Item.ApprovedBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer(_Item.NoncorporateApprovedBy, false, false);
            }
        }

        /// <summary>
        /// Unlike the spare-part methods, this one looks up recipients with the literal
        /// "SqlDeleteAudit" instead of the item's _TableName. That is because _TableName on this
        /// item holds the audited table, which is written into the body below.
        /// </summary>
        public static async Task SqlDeleteAudit_Notification(SqlDeleteAudit _Item, Utils.CrudAction _CrudAction, string _MessageBody, bool _HavingEmail)
        {
            string _ClientName = GetClientName();
            //Email
            string _EmailAddress = "", _MobileNoWithCountryCode = "";
            (_EmailAddress, _MobileNoWithCountryCode) = await GetEmailSmsAddress("SqlDeleteAudit", _Item.EntryID, _EmailAddress, _MobileNoWithCountryCode);
            if (_EmailAddress != "")
            {
                // The body starts directly with EntryID and has no title line. Each later field is
                // prefixed with <br>, so there is no trailing break, unlike the other bodies.
                var _EmailBody = "EntryID: " + _Item.EntryID;
                if (_CrudAction == Utils.CrudAction.Create) _EmailBody += "<br>CreatedBy: " + _Item.CreatedBy;
                if (_CrudAction == Utils.CrudAction.Edit) _EmailBody += "<br>UpdatedBy: " + _Item.UpdatedBy;
                if (_CrudAction == Utils.CrudAction.Delete) _EmailBody += "<br>UpdatedBy: " + _Item.UpdatedBy;
                _EmailBody += "<br>_TableName: " + _Item._TableName;
                _EmailBody += "<br>_Whereclause: " + _Item._Whereclause;
                // Timestamps are shown down to the second in 24-hour form, for example 14:05:09.
                // Reviewer and approver ids use "0" and appear only when set.
                if (_Item.RequestedOn.HasValue) _EmailBody += "<br>RequestedOn: " + _Item.RequestedOn.Value.ToString("yyyy-MM-dd HH:mm:ss");
                if (_Item.ReviewedBy.HasValue) _EmailBody += "<br>ReviewedBy: " + _Item.ReviewedBy.Value.ToString("0");
                if (_Item.ReviewedOn.HasValue) _EmailBody += "<br>ReviewedOn: " + _Item.ReviewedOn.Value.ToString("yyyy-MM-dd HH:mm:ss");
                if (_Item.ApprovedBy.HasValue) _EmailBody += "<br>ApprovedBy: " + _Item.ApprovedBy.Value.ToString("0");
                if (_Item.ApprovedOn.HasValue) _EmailBody += "<br>ApprovedOn: " + _Item.ApprovedOn.Value.ToString("yyyy-MM-dd HH:mm:ss");
                var _To = _EmailAddress;
                var _CC = await CommonBusinessLogic.GetUserEmail();
                // This subject has no "Notification - " prefix, and false is passed where the
                // other methods pass true.
                await SendMail(_To, _CC, "", "", _EmailBody, _ClientName.ToUpper() + " - SqlDeleteAudit", false, "", new string[] { });
            }
            //SMS
            if (_MobileNoWithCountryCode != "")
            {
                // The fourth SMS argument is empty here, whereas the other methods pass
                // "Notification".
                await SendSMS(_MobileNoWithCountryCode, "A new Sql Delete Audit Notification from " + _ClientName + ".", "", "", "", "");
            }
        }
    }
}
