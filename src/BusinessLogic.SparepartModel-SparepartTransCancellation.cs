using System.Data.SqlClient;
using System.Net;
using ErpWeb.Services.MyCode;
using System;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.CommonBusinessLogic;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds and sends the change alerts for spare parts, spare-part prices and spare-part
    /// refunds. Each alert is an HTML email plus a short text message.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Every free-text field goes through this before it is put into the HTML body, so markup
        /// characters in user data are shown as text. A null value becomes an empty string.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif



        /// <summary>
        /// The email is sent only when an email address is set, and the text message only when a
        /// mobile number is set. The two checks are separate, so either can go out without the
        /// other.
        /// </summary>
        public static async Task Notify_Dev_User_SparepartTransDetailsToBeRead(SparepartModel _SparepartModel, CrudAction PerformedAction)
        {
            string _ClientName = GetClientName();
            string EmailAddress = "";
            string SMSMobileNo = "";

            (EmailAddress, SMSMobileNo) = await GetEmailSmsAddress(_SparepartModel._TableName, _SparepartModel.EntryID, EmailAddress, SMSMobileNo);

            if (EmailAddress != "")
            {
                string _MessageBody = @"Hello, <br><br> Spare Part has been changed: <br><br>";
                _MessageBody += "EntryID: " + _SparepartModel.EntryID + "<br>";

                // At most one actor line is added. Edit and Delete both read UpdatedBy, and any
                // other action adds no actor line.
                if (PerformedAction == CrudAction.Create)
                {
                    _MessageBody += "CreatedBy: " + HtmlText(_SparepartModel.CreatedBy) + "<br>";
                }
                if (PerformedAction == CrudAction.Edit)
                {
                    _MessageBody += "EditBy: " + HtmlText(_SparepartModel.UpdatedBy) + "<br>";
                }
                if (PerformedAction == CrudAction.Delete)
                {
                    _MessageBody += "DeletedBy: " + HtmlText(_SparepartModel.UpdatedBy) + "<br>";
                }
                // Numeric keys are added without encoding because they contain no markup.
                _MessageBody += "SparepartFK: " + _SparepartModel.SparepartFK + "<br>";
                _MessageBody += "VehicleModelFK: " + _SparepartModel.VehicleModelFK + "<br>";
                // Optional fields are left out of the body when they are null rather than printed
                // as blank.
                if (_SparepartModel.SysRef != null) _MessageBody += "SysRef: " + HtmlText(_SparepartModel.SysRef) + "<br>";

                string _ToEmail = EmailAddress;
                string UserEmail = await GetUserEmail();
                // The subject uses the client name in upper case, while the text message uses it
                // unchanged.
                await SendMail(_ToEmail, UserEmail, "", "", _MessageBody, "Changes Made by " + _ClientName.ToUpper() + " to Spare Part", true, "");

            }

            if (SMSMobileNo != "")
            {
                // The text message carries no record details and only points the reader to the
                // email.
                await SendSMS(SMSMobileNo, "Spare Part: Changes Made by " + _ClientName + ". Please check email.", "", "19016", "", "");
            }

        }
        public static async Task Notify_Dev_User_SparepartPriceToBeRead(SparepartPrice _SparepartPrice, CrudAction PerformedAction, string Source, bool FromMobile)
        {
            string _ClientName = GetClientName();
            string EmailAddress = "";
            string SMSMobileNo = "";
            (EmailAddress, SMSMobileNo) = await GetEmailSmsAddress(_SparepartPrice._TableName, _SparepartPrice.EntryID, EmailAddress, SMSMobileNo);
            if (EmailAddress != "")
            {
                string _MessageBody = @"Hello, <br><br> Spare Price has been changed: <br><br>";
                _MessageBody += "EntryID: " + _SparepartPrice.EntryID + "<br>";
                if (PerformedAction == CrudAction.Create)
                {
                    _MessageBody += "CreatedBy: " + HtmlText(_SparepartPrice.CreatedBy) + "<br>";
                }
                if (PerformedAction == CrudAction.Edit)
                {
                    _MessageBody += "EditBy: " + HtmlText(_SparepartPrice.UpdatedBy) + "<br>";
                }
                if (PerformedAction == CrudAction.Delete)
                {
                    _MessageBody += "DeletedBy: " + HtmlText(_SparepartPrice.UpdatedBy) + "<br>";
                }
                _MessageBody += "SparepartFK: " + _SparepartPrice.SparepartFK + "<br>";
                _MessageBody += "Price: " + _SparepartPrice.Price + "<br>";
                // Dates use a two-digit day, then a two-digit month, then a four-digit year,
                // separated by hyphens.
                _MessageBody += "DateStarted: " + _SparepartPrice.DateStarted.ToString("dd-MM-yyyy") + "<br>";
                if (_SparepartPrice.DateStopped.HasValue) _MessageBody += "DateStopped: " + _SparepartPrice.DateStopped.Value.ToString("dd-MM-yyyy") + "<br>";
                if (_SparepartPrice.SysRef != null) _MessageBody += "SysRef: " + HtmlText(_SparepartPrice.SysRef) + "<br>";
                // F2 always prints two decimals, so 12.5 becomes "12.50". The decimal separator
                // follows the current culture.
                if (_SparepartPrice.DiscountedPrice.HasValue) _MessageBody += "DiscountedPrice: " + _SparepartPrice.DiscountedPrice.Value.ToString("F2") + "<br>";
                if (_SparepartPrice.PromoCode != null) _MessageBody += "PromoCode: " + HtmlText(_SparepartPrice.PromoCode) + "<br>";
                _MessageBody += "SellerFK: " + _SparepartPrice.SellerFK + "<br>";
                string _ToEmail = EmailAddress;
                string UserEmail = await GetUserEmail();
                await SendMail(_ToEmail, UserEmail, "", "", _MessageBody, "Changes Made by " + _ClientName.ToUpper() + " to Spare Price", true, "");
            }

            if (SMSMobileNo != "")
            {
                await SendSMS(SMSMobileNo, "Spare Price: Changes Made by " + _ClientName + ". Please check email.", "", "19016", "", "");
            }
        }



        public static async Task Notify_Dev_User_SparepartTransCancellationDetailsToBeRead(SparepartTransCancellation _SparepartTransCancellation, CrudAction PerformedAction, string Source, bool FromMobile)
        {
            string _ClientName = GetClientName();
            string EmailAddress = "";
            string SMSMobileNo = "";
            (EmailAddress, SMSMobileNo) = await GetEmailSmsAddress(_SparepartTransCancellation._TableName, _SparepartTransCancellation.EntryID, EmailAddress, SMSMobileNo);
            if (EmailAddress != "")
            {
                string _MessageBody = @"Hello, <br><br> Spare Part Refund has been changed: <br><br>";
                _MessageBody += "EntryID: " + _SparepartTransCancellation.EntryID + "<br>";

                if (PerformedAction == CrudAction.Create)
                {
                    _MessageBody += "CreatedBy: " + HtmlText(_SparepartTransCancellation.CreatedBy) + "<br>";
                }
                if (PerformedAction == CrudAction.Edit)
                {
                    _MessageBody += "EditBy: " + HtmlText(_SparepartTransCancellation.UpdatedBy) + "<br>";
                }
                if (PerformedAction == CrudAction.Delete)
                {
                    _MessageBody += "DeletedBy: " + HtmlText(_SparepartTransCancellation.UpdatedBy) + "<br>";
                }
                _MessageBody += "SparepartTransFK: " + _SparepartTransCancellation.SparepartTransFK + "<br>";
                _MessageBody += "QuantityReturned: " + _SparepartTransCancellation.QuantityReturned + "<br>";
                _MessageBody += "ReturnedDate: " + _SparepartTransCancellation.ReturnedDate.ToString("dd-MM-yyyy") + "<br>";
                // ReturnedTo is printed as a number with two decimals, like the amounts above.
                if (_SparepartTransCancellation.ReturnedTo.HasValue) _MessageBody += "ReturnedTo: " + _SparepartTransCancellation.ReturnedTo.Value.ToString("F2") + "<br>";
                if (_SparepartTransCancellation.Notes != null) _MessageBody += "Notes: " + HtmlText(_SparepartTransCancellation.Notes) + "<br>";
                if (_SparepartTransCancellation.SysRef != null) _MessageBody += "SysRef: " + HtmlText(_SparepartTransCancellation.SysRef) + "<br>";
                // The null check guards the .Value read, which would throw if IcePaymentFK had no
                // value.
                if (_SparepartTransCancellation.IcePaymentFK != null) _MessageBody += "IcePaymentFK: " + _SparepartTransCancellation.IcePaymentFK.Value.ToString("F2") + "<br>";
                string _ToEmail = EmailAddress;
                string UserEmail = await GetUserEmail();
                await SendMail(_ToEmail, UserEmail, "", "", _MessageBody, "Changes Made by " + _ClientName.ToUpper() + " to Spare Part Refund", true, "");
            }

            if (SMSMobileNo != "")
            {
                await SendSMS(SMSMobileNo, "Spare Part Refund: Changes Made by " + _ClientName + ". Please check email.", "", "19016", "", "");
            }
        }




    }
}
