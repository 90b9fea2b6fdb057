/*
 * Runs the pre-save and post-save hooks for bill board bookings and their attachments, attachment
 * types and payments. Only the booking's validation does anything: it checks the customer, and the
 * other three kinds pass any action. Each notification hook first looks up an email address and a
 * phone number for its record's table and ID. A found email triggers an HTML mail, with the
 * current user's email as CC, and a found phone triggers a fixed SMS. Attachment and payment
 * notices build no mail body of their own. Instead they call the booking notification for their
 * parent booking.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region DataValidation

        public async static Task ValidateBeforePost(BillBoardBooking _this, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit) { }
            if (Action == CrudAction.Delete) { }
            // This check runs for every action, Delete included. Anything it throws comes out of
            // this await to the caller, before the record is posted.
            await CommonBusinessLogic.ValidateCustomer(_this.CustomerCustomerFK);
        }

        #endregion

        #region SendMail

        public async static Task NotifyAfterPost(BillBoardBooking _this, CrudAction Action, string Remark, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both channels start empty and are replaced by the pair the lookup returns. Each
            // channel is used only when its value differs from "", and the two are checked on
            // their own, so a record can get mail, SMS, both or neither.
            string Email = "";
            string Smartphone = "";
            (Email, Smartphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_this._TableName, _this.EntryID, Email, Smartphone);

            if (Email != "")
            {

                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }

                // Every field below is appended as a bold label, its value and a line break,
                // giving one line per field in the mail body.
                string s = "<br />";
                s = s + "<strong>ID : </strong>" + _this.EntryID.ToString() + "<br /> ";
                if (Action == CrudAction.Create) s = s + "<strong>Created By : </strong>" + _this.CreatedBy.ToString() + "<br /> ";
                if (Action == CrudAction.Edit) s = s + "<strong>Updated By : </strong>" + _this.UpdatedBy.ToString() + "<br /> ";
                // For a delete, UpdatedBy is shown as the person who deleted the record.
                if (Action == CrudAction.Delete) s = s + "<strong>Deleted By : </strong>" + _this.UpdatedBy.ToString() + "<br /> ";
                s = s + "<strong>Bill Board Rate ID : </strong>" + _this.BillBoardRateFK.ToString() + "<br /> ";
                // The customer name comes from whichever of the corporate or noncorporate keys is
                // set. If both are set, two Customer lines appear; if neither is set, there is
                // none.
                if (_this.CustomerCustomerFK.CorporateFK != null) s = s + "<strong>Customer : </strong>" + _this.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br /> ";
                if (_this.CustomerCustomerFK.NoncorporateFK != null) s = s + "<strong>Customer : </strong>" + _this.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br /> ";
                // Shows the raw location ID, a slash, then the text that GetAddressLocation gives
                // for the loaded location.
                s = s + "<strong>Display Location ID : </strong>" + _this.AddressLocationFK.ToString() + "/" + CommonBusinessLogic.GetAddressLocation(_this.AddressLocationAddressLocationFK) + "<br /> ";
                // The ?. operator leaves the value blank after the label when a display date is
                // null. DueDate below is formatted directly.
                s = s + "<strong>Display StartDate : </strong>" + _this.DisplayStartDate?.ToString(FormatString.Date) + "<br /> ";
                s = s + "<strong>Display EndDate : </strong>" + _this.DisplayEndDate?.ToString(FormatString.Date) + "<br /> ";
                s = s + "<strong>Quantity : </strong>" + _this.Quantity.ToString() + "<br /> ";
                // These lines are left out when their value is null. AmountDue and BillDetailsFK
                // are both formatted with the decimal format string.
                if (_this.AmountDue != null) s = s + "<strong>AmountDue : </strong>" + _this.AmountDue.Value.ToString(FormatString.Decimal) + "<br /> ";
                s = s + "<strong>Due Date : </strong>" + _this.DueDate.ToString(FormatString.Date) + "<br /> ";
                if (_this.BillDetailsFK != null) s = s + "<strong>Bill Details ID : </strong>" + _this.BillDetailsFK.Value.ToString(FormatString.Decimal) + "<br /> ";
                if (_this.SysRef != null) s = s + "<strong>SysRef : </strong>" + _this.SysRef + "<br /> ";
                // This list only decides whether the attachment section is tried. The links
                // themselves come from the list fetched again further down.
                var BillBoardBookingAttachments = await _this.BillBoardBookingAttachmentBillBoardBookingFKs("List");
                if (BillBoardBookingAttachments.Any())
                {
                    BillBoardBookingAttachments = null;
                    // The folder is named after the client and the booking's EntryID. For client
                    // "demo" and EntryID 42, it is ~/SysData/Attachment/demo/42, mapped to a
                    // physical path.
                    var Source = HttpContext.Current.Server.MapPath("~/SysData/Attachment/" + ClientName + "/" + _this.EntryID.ToString());
                    // If the folder is missing, the mail gets no Attachments heading at all, even
                    // though attachment records exist.
                    if (Directory.Exists(Source))
                    {
                        s = s + "<br><strong>Attachments: </strong><br>";
                        var BaseDir = HttpContext.Current.Server.MapPath("~/SysData");
                        var BaseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/SysData";
                        // Turns the physical folder path into a link. The SysData root is swapped
                        // for the site's scheme, host and /SysData, and backslashes become forward slashes.
                        var Destination = Source.Replace(BaseDir, BaseUrl).Replace(@"\", "/");
                        var _BillBoardBookingAttachments = await _this.BillBoardBookingAttachmentBillBoardBookingFKs("List");
                        foreach (var item in _BillBoardBookingAttachments)
                        {
                            // A record gets a link only when its file is in the folder. Null
                            // entries and records without a file on disk are skipped.
                            if (item != null && File.Exists(Path.Combine(Source, item.Filename)))
                            {
                                // UrlEncode turns spaces into '+', which is then swapped for %20.
                                // So "site plan.pdf" becomes "site+plan.pdf" and then
                                // "site%20plan.pdf".
                                var url = Destination + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
                                // The link's visible text is the full URL, and the link opens in a
                                // new window.
                                s = s + "<a href='" + url + "' target='_blank'>" + url + "</a><br>";
                                url = null;
                            }
                        }
                        _BillBoardBookingAttachments = null;
                        BaseDir = null;
                        BaseUrl = null;
                        Destination = null;
                    }
                    Source = null;
                }
                string To = Email;
                string ToCC = await CommonBusinessLogic.GetUserEmail();
                // For client "demo", the subject reads "Application Notification from DEMO -
                // BillBoardBooking".
                await ErpWeb.Services.MyCode.Utils.SendMail(To, ToCC, "", "", s, "Application Notification from " + ClientName.ToUpper() + " - BillBoardBooking", true, "", new string[0]);
                To = null;
                ToCC = null;
                s = null;
            }
            if (Smartphone != "")
            {
                // The SMS carries fixed text with the client name and no record details.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Smartphone, "Record updated successfully in " + ClientName + ".", "", "02", "", "");
            }
        }

        #endregion

        #region AttachmentDataValidation

        /// <summary>
        /// No checks are made, so every action on an attachment passes validation.
        /// </summary>
        public async static Task ValidateBeforePost(BillBoardBookingAttachment _this, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit)  { }
            if (Action == CrudAction.Delete) { }
        }

        #endregion

        #region AttachmentSendMail

        /// <summary>
        /// Sends no mail body of its own; the mail describes the parent booking instead.
        /// </summary>
        public async static Task NotifyAfterPost(BillBoardBookingAttachment _this, CrudAction Action, string Remark, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Smartphone = "";
            (Email, Smartphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_this._TableName, _this.EntryID, Email, Smartphone);

            // The attachment's own email lookup decides whether the booking notification is called
            // at all.
            if (Email != "")
            {

                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }

                // The booking overload gets the same Action and does its own lookup by the
                // booking's table and ID. Mail and any booking SMS therefore go to the booking's
                // addresses. Deleting an attachment produces a "Deleted By" line showing the
                // booking's UpdatedBy. A key of zero or less skips the call.
                if (_this.BillBoardBookingFK > 0) await BusinessLogic.NotifyAfterPost(_this.BillBoardBookingBillBoardBookingFK, Action, Remark, Flag);

            }
            if (Smartphone != "")
            {
                // The SMS is sent to the attachment's own phone number, apart from any message the
                // booking call sends.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Smartphone, "Attachment updated successfully in " + ClientName + ".", "", "02", "", "");
            }

        }

        #endregion

        #region AttachmentTypeDataValidation

        /// <summary>
        /// No checks are made, so every action on an attachment type passes validation.
        /// </summary>
        public async static Task ValidateBeforePost(BillBoardBookingAttachmentType _this, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit) { }
            if (Action == CrudAction.Delete) { }
        }

        #endregion

        #region AttachmentTypeSendMail

        /// <summary>
        /// Unlike attachments and payments, attachment types build their own short mail body, since
        /// they have no parent booking.
        /// </summary>
        public async static Task NotifyAfterPost(BillBoardBookingAttachmentType _this, CrudAction Action, string Remark, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Smartphone = "";
            (Email, Smartphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_this._TableName, _this.EntryID, Email, Smartphone);

            if (Email != "")
            {

                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }

                string s = "<br />";
                s = s + "<strong>ID : </strong>" + _this.EntryID.ToString() + "<br /> ";
                if (Action == CrudAction.Create) s = s + "<strong>Created By : </strong>" + _this.CreatedBy.ToString() + "<br /> ";
                if (Action == CrudAction.Edit) s = s + "<strong>Updated By : </strong>" + _this.UpdatedBy.ToString() + "<br /> ";
                if (Action == CrudAction.Delete) s = s + "<strong>Deleted By : </strong>" + _this.UpdatedBy.ToString() + "<br /> ";
                // Only the ID, who made the change, the name and the required flag are listed.
                s = s + "<strong>Name : </strong>" + _this.BillBoardBookingAttachmentTypeName + "<br /> ";
                s = s + "<strong>Is Required : </strong>" + _this.IsRequired.ToString() + "<br /> ";
                string To = Email;
                string ToCC = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with "BillBoardBookingAttachmentType" so it differs from
                // booking mail.
                await ErpWeb.Services.MyCode.Utils.SendMail(To, ToCC, "", "", s, "Application Notification from " + ClientName.ToUpper() + " - BillBoardBookingAttachmentType", true, "", new string[0]);
                To = null;
                ToCC = null;
                s = null;
            }
            if (Smartphone != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(Smartphone, "Attachment Type updated successfully in " + ClientName + ".", "", "02", "", "");
            }
        }

        #endregion

        #region PaymentDataValidation

        /// <summary>
        /// No checks are made, so every action on a payment passes validation.
        /// </summary>
        public async static Task ValidateBeforePost(BillBoardBookingPayment _this, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit) { }
            if (Action == CrudAction.Delete) { }
        }

        #endregion

        #region PaymentSendMail

        public async static Task NotifyAfterPost(BillBoardBookingPayment _this, CrudAction Action, string Remark, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string Email = "";
            string Smartphone = "";
            (Email, Smartphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_this._TableName, _this.EntryID, Email, Smartphone);

            if (Email != "")
            {

                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Edit) { }
                if (Action == CrudAction.Delete) { }

                // As with attachments, the mail describes the parent booking and lists no payment
                // fields. A key of zero or less means no mail is sent for the payment.
                if (_this.BillBoardBookingFK > 0) await BusinessLogic.NotifyAfterPost(_this.BillBoardBookingBillBoardBookingFK, Action, Remark, Flag);
            }
            if (Smartphone != "")
            {
                // This fixed SMS goes to the payment's own phone number, whether or not the
                // booking was notified.
                await ErpWeb.Services.MyCode.Utils.SendSMS(Smartphone, "Payment updated successfully in " + ClientName + ".", "", "02", "", "");
            }
        }

        #endregion

    }
}
