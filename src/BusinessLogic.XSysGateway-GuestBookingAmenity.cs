/*
 * Builds and sends change notifications for four record types: XSysGateway, DashboardProcedures,
 * GuestBooking and GuestBookingAmenity. Each overload of SKNotification follows the same path. It
 * reads the client name, asks GetEmailSmsAddress for the email and SMS targets tied to the
 * record's table and EntryID, then handles each channel on its own. When the email target is
 * non-empty it builds an HTML body and subject line and calls SendMail. When the SMS target is
 * non-empty it sends a generic line through SendSMS. No state is shared between calls, and the
 * email and SMS branches do not depend on each other.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region API Service - Collection

        /// <summary>
        /// Notifies about an XSysGateway record after a create, edit or delete. The email body is
        /// hand-built as HTML, with one "Label: value&lt;br /&gt;" line per field. Optional fields
        /// are left out when null, so a gateway with only the required fields gives a short body.
        /// </summary>
        public async System.Threading.Tasks.Task SKNotification(XSysGateway _source, MyCode.Utils.CrudAction action)
        {
            string _clientName;
            string _sendToEmail;
            string _sendToSms;
            // Both targets start as empty strings and are passed into GetEmailSmsAddress, which
            // returns the pair that replaces them. An empty string returned for a channel means
            // nothing is sent on it.
            _clientName = MyCode.Utils.GetClientName();
            _sendToEmail = "";
            _sendToSms = "";
            (_sendToEmail, _sendToSms) = await MyCode.Utils.GetEmailSmsAddress(_source._TableName, _source.EntryID, _sendToEmail, _sendToSms);


            // The email branch runs only when a target address came back. The SMS branch below is
            // checked on its own, so a record can trigger email only, SMS only, both or neither.
            if (_sendToEmail != "")
            {
                string _emailText = "<b>XSysGateway</b><br />";
                _emailText = _emailText + "Entry ID: " + _source.EntryID.ToString() + "<br />";
                // Only the actor line matching the action is added, and for any other action value
                // none is added. Delete reports UpdatedBy, since the record has no separate
                // deleter field in this code.
                if (action == MyCode.Utils.CrudAction.Create) _emailText = _emailText + "Created By: " + _source.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) _emailText = _emailText + "Updated By: " + _source.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) _emailText = _emailText + "Deleted By: " + _source.UpdatedBy.ToString() + "<br />";
                _emailText = _emailText + "Gateway Name: " + _source.GatewayName + "<br />";
                if (_source.ProductID != null) _emailText = _emailText + "Product ID: " + _source.ProductID + "<br />";
                if (_source.FullName != null) _emailText = _emailText + "Full Name: " + _source.FullName + "<br />";
                // The hash and MAC keys are never written into the body. When either is set, a
                // fixed row of asterisks stands in for it, so the email only shows that a key
                // exists.
                if (_source.HashKey != null) _emailText = _emailText + "Hash Key: " + "********" + "<br />";
                if (_source.MacKey != null) _emailText = _emailText + "Mac Key: " + "********" + "<br />";
                if (_source.SimSerialNumber != null) _emailText = _emailText + "Sim Serial Number: " + _source.SimSerialNumber + "<br />";
                if (_source.HeaderValues != null) _emailText = _emailText + "Header Values: " + _source.HeaderValues + "<br />";
                if (_source.PostUrlSample != null) _emailText = _emailText + "Post Url Sample: " + _source.PostUrlSample + "<br />";
                if (_source.GetUrlSample != null) _emailText = _emailText + "Get Url Sample: " + _source.GetUrlSample + "<br />";
                if (_source.DemoPostUrl != null) _emailText = _emailText + "Demo Post Url: " + _source.DemoPostUrl + "<br />";
                if (_source.DemoGetUrl != null) _emailText = _emailText + "Demo Get Url: " + _source.DemoGetUrl + "<br />";
                // The live URLs and GatewayName are appended without a null check. In C#,
                // concatenating a null string adds nothing, so a null value yields a label with an
                // empty value, not an exception.
                _emailText = _emailText + "Live Post Url: " + _source.LivePostUrl + "<br />";
                _emailText = _emailText + "Live Get Url: " + _source.LiveGetUrl + "<br />";
                if (_source.AltPostUrl != null) _emailText = _emailText + "Alt Post Url: " + _source.AltPostUrl + "<br />";
                if (_source.AltGetUrl != null) _emailText = _emailText + "Alt Get Url: " + _source.AltGetUrl + "<br />";
                if (_source.CurrencyList != null) _emailText = _emailText + "Currency List: " + _source.CurrencyList + "<br />";
                if (_source.Key1 != null) _emailText = _emailText + "Key1: " + _source.Key1 + "<br />";
                if (_source.Value1 != null) _emailText = _emailText + "Value1: " + _source.Value1 + "<br />";
                if (_source.Key2 != null) _emailText = _emailText + "Key2: " + _source.Key2 + "<br />";
                if (_source.Value2 != null) _emailText = _emailText + "Value2: " + _source.Value2 + "<br />";
                if (_source.Key3 != null) _emailText = _emailText + "Key3: " + _source.Key3 + "<br />";
                if (_source.Value3 != null) _emailText = _emailText + "Value3: " + _source.Value3 + "<br />";
                if (_source.Notes != null) _emailText = _emailText + "Notes: " + _source.Notes + "<br />";
                if (_source.Key4 != null) _emailText = _emailText + "Key4: " + _source.Key4 + "<br />";
                if (_source.Value4 != null) _emailText = _emailText + "Value4: " + _source.Value4 + "<br />";

                // The client name is upper-cased for the email subject only. For example, the
                // client name "demo" gives "Notify Request (DEMO / XSysGateway)", while the SMS
                // line below keeps the name's original casing.
                string _subject = "Notify Request" + " (" + _clientName.ToUpper() + " / XSysGateway)";

                // The address from GetUserEmail is awaited inline and passed as the second
                // argument. The true argument goes with the HTML body built above.
                await MyCode.Utils.SendMail(_sendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _emailText, _subject, true, "", new string[] { });

            }


            // The SMS line is built only from the client name and fixed text, so no field of the
            // record reaches the SMS recipient.
            if (_sendToSms != "")
            {
                string _smsSubjectLine = "Notify Request" + " (" + _clientName + " / " + "ERP Suite" + ")" + " (" + "SMS" + ")";

                await MyCode.Utils.SendSMS(_sendToSms, _smsSubjectLine, "", "ADMIN_SMSNUMBER", "", "");
            }
        }

        /// <summary>
        /// Notifies about a DashboardProcedures record using the same two-channel flow. Its body
        /// lists the refresh flags, schedule values, templates and delay settings.
        /// </summary>
        public async System.Threading.Tasks.Task SKNotification(DashboardProcedures _source, MyCode.Utils.CrudAction action, string viewName, bool canUserViewRecordsOfOtherUsers)
        {
            string _clientName;
            string _sendToEmail;
            string _sendToSms;
            _clientName = MyCode.Utils.GetClientName();
            _sendToEmail = "";
            _sendToSms = "";
            (_sendToEmail, _sendToSms) = await MyCode.Utils.GetEmailSmsAddress(_source._TableName, _source.EntryID, _sendToEmail, _sendToSms);



            if (_sendToEmail != "")
            {
                string _emailText = "<b>DashboardProcedures</b><br />";
                _emailText = _emailText + "Entry ID: " + _source.EntryID.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) _emailText = _emailText + "Created By: " + _source.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) _emailText = _emailText + "Updated By: " + _source.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) _emailText = _emailText + "Deleted By: " + _source.UpdatedBy.ToString() + "<br />";
                // The foreign key and the four refresh flags are non-nullable here and are always
                // listed. Booleans render through ToString as "True" or "False".
                _emailText = _emailText + "Object Menu: " + _source.ObjectMenuFK.ToString() + "<br />";
                _emailText = _emailText + "Is Refresh On Update: " + _source.IsRefreshOnUpdate.ToString() + "<br />";
                _emailText = _emailText + "Is Refresh Daily: " + _source.IsRefreshDaily.ToString() + "<br />";
                _emailText = _emailText + "Is Refresh Weekly: " + _source.IsRefreshWeekly.ToString() + "<br />";
                _emailText = _emailText + "Is Refresh Monthly: " + _source.IsRefreshMonthly.ToString() + "<br />";
                // Nullable date-times appear only when set and use a 24-hour "yyyy-MM-dd HH:mm"
                // form. For example, a start time of 9:05 PM on the 3rd of March in 2024 renders
                // as "2024-03-03 21:05".
                if (_source.StartTime.HasValue) _emailText = _emailText + "Start Time: " + _source.StartTime.Value.ToString("yyyy-MM-dd HH:mm") + "<br />";
                if (_source.StartDayOfWeek.HasValue) _emailText = _emailText + "Start Day Of Week: " + _source.StartDayOfWeek.Value.ToString("0") + "<br />";
                // StartDayOfMonth uses plain ToString on the nullable value instead of the "0"
                // format used for StartDayOfWeek. It is only reached when a value is present, so
                // it never prints an empty string.
                if (_source.StartDayOfMonth.HasValue) _emailText = _emailText + "Start Day Of Month: " + _source.StartDayOfMonth.ToString() + "<br />";
                if (_source.LastStartTimeForRefresh.HasValue) _emailText = _emailText + "Last Start Time For Refresh: " + _source.LastStartTimeForRefresh.Value.ToString("yyyy-MM-dd HH:mm") + "<br />";
                if (_source.LastStartTimeForDaily.HasValue) _emailText = _emailText + "Last Start Time For Daily: " + _source.LastStartTimeForDaily.Value.ToString("yyyy-MM-dd HH:mm") + "<br />";
                if (_source.LastStartDateForWeekly.HasValue) _emailText = _emailText + "Last Start Date For Weekly: " + _source.LastStartDateForWeekly.Value.ToString("yyyy-MM-dd HH:mm") + "<br />";
                if (_source.LastStartDateForMonthly.HasValue) _emailText = _emailText + "Last Start Date For Monthly: " + _source.LastStartDateForMonthly.Value.ToString("yyyy-MM-dd HH:mm") + "<br />";
                if (_source.UpdateTemplate != null) _emailText = _emailText + "Update Template: " + _source.UpdateTemplate + "<br />";
                if (_source.DailyTemplate != null) _emailText = _emailText + "Daily Template: " + _source.DailyTemplate + "<br />";
                if (_source.WeeklyTemplate != null) _emailText = _emailText + "Weekly Template: " + _source.WeeklyTemplate + "<br />";
                if (_source.MonthlyTemplate != null) _emailText = _emailText + "Monthly Template: " + _source.MonthlyTemplate + "<br />";
                // The "0" custom format prints each delay as a whole number with no group
                // separators, so 1500 minutes shows as "1500".
                if (_source.SmsDelayMinutes.HasValue) _emailText = _emailText + "Sms Delay Minutes: " + _source.SmsDelayMinutes.Value.ToString("0") + "<br />";
                if (_source.EmailDelayMinutes.HasValue) _emailText = _emailText + "Email Delay Minutes: " + _source.EmailDelayMinutes.Value.ToString("0") + "<br />";
                if (_source.DashboardDelayMinutes.HasValue) _emailText = _emailText + "Dashboard Delay Minutes: " + _source.DashboardDelayMinutes.Value.ToString("0") + "<br />";
                if (_source.Notes != null) _emailText = _emailText + "Notes: " + _source.Notes + "<br />";
                if (_source.SysRef != null) _emailText = _emailText + "Sys Ref: " + _source.SysRef + "<br />";

                // The subject names the DashboardProcedures table by fixed text, not through
                // _TableName.
                string _subject = "Notify Request" + " (" + _clientName.ToUpper() + " / DashboardProcedures)";

                await MyCode.Utils.SendMail(_sendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _emailText, _subject, true, "", new string[] { });

            }


            if (_sendToSms != "")
            {
                string _smsSubjectLine = "Notify Request" + " (" + _clientName + " / " + "ERP Suite" + ")" + " (" + "SMS" + ")";

                await MyCode.Utils.SendSMS(_sendToSms, _smsSubjectLine, "", "ADMIN_SMSNUMBER", "", "");
            }
        }

        /// <summary>
        /// Notifies about a GuestBooking record. Its body covers guest counts, expected stay times,
        /// room rate, the optional cancellation date and the five rate-period flags.
        /// </summary>
        public async System.Threading.Tasks.Task SKNotification(GuestBooking _source, MyCode.Utils.CrudAction action, string viewName, bool canUserViewRecordsOfOtherUsers)
        {
            string _clientName;
            string _sendToEmail;
            string _sendToSms;
            _clientName = MyCode.Utils.GetClientName();
            _sendToEmail = "";
            _sendToSms = "";
            (_sendToEmail, _sendToSms) = await MyCode.Utils.GetEmailSmsAddress(_source._TableName, _source.EntryID, _sendToEmail, _sendToSms);


            if (_sendToEmail != "")
            {
                string _emailText = "<b>GuestBooking</b><br />";
                _emailText = _emailText + "Entry ID: " + _source.EntryID.ToString() + "<br />";
                // The same actor rule as the other overloads applies: Create shows CreatedBy, and
                // Edit and Delete both show UpdatedBy.
                if (action == MyCode.Utils.CrudAction.Create) _emailText = _emailText + "Created By: " + _source.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) _emailText = _emailText + "Updated By: " + _source.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) _emailText = _emailText + "Deleted By: " + _source.UpdatedBy.ToString() + "<br />";
                _emailText = _emailText + "Booked By: " + _source.BookedBy.ToString() + "<br />";
                _emailText = _emailText + "Adult Count: " + _source.AdultCount.ToString() + "<br />";
                // ChildrenCount is optional and is omitted when null, while AdultCount is always
                // printed, even when it is zero.
                if (_source.ChildrenCount.HasValue) _emailText = _emailText + "Children Count: " + _source.ChildrenCount.Value.ToString("0") + "<br />";
                // The expected check-in and check-out are non-nullable and always shown with date
                // and 24-hour time.
                _emailText = _emailText + "Expected Checkin: " + _source.ExpectedCheckin.ToString("yyyy-MM-dd HH:mm") + "<br />";
                _emailText = _emailText + "Expected Checkout: " + _source.ExpectedCheckout.ToString("yyyy-MM-dd HH:mm") + "<br />";
                _emailText = _emailText + "Room Rate: " + _source.RoomRate.ToString() + "<br />";
                if (_source.BillingServiceItemFK.HasValue) _emailText = _emailText + "Billing Service Item: " + _source.BillingServiceItemFK.Value.ToString("0") + "<br />";
                // The cancellation date is printed as a date only ("yyyy-MM-dd"), unlike the stay
                // times. Its presence alone is what marks a booking as cancelled in the email.
                if (_source.DateCancelled.HasValue) _emailText = _emailText + "Date Cancelled: " + _source.DateCancelled.Value.ToString("yyyy-MM-dd") + "<br />";
                if (_source.Notes != null) _emailText = _emailText + "Notes: " + _source.Notes + "<br />";
                _emailText = _emailText + "Hotel Room: " + _source.HotelRoomFK.ToString() + "<br />";
                if (_source.SysRef != null) _emailText = _emailText + "Sys Ref: " + _source.SysRef + "<br />";
                // All five period flags are printed regardless of value, so the reader sees every
                // flag, not only the ones that are true.
                _emailText = _emailText + "Is Hourly: " + _source.IsHourly.ToString() + "<br />";
                _emailText = _emailText + "Is Daily: " + _source.IsDaily.ToString() + "<br />";
                _emailText = _emailText + "Is Weekly: " + _source.IsWeekly.ToString() + "<br />";
                _emailText = _emailText + "Is Monthly: " + _source.IsMonthly.ToString() + "<br />";
                _emailText = _emailText + "Is Annual: " + _source.IsAnnual.ToString() + "<br />";

                string _subject = "Notify Request" + " (" + _clientName.ToUpper() + " / GuestBooking)";

                await MyCode.Utils.SendMail(_sendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _emailText, _subject, true, "", new string[] { });

            }


            if (_sendToSms != "")
            {
                string _smsSubjectLine = "Notify Request" + " (" + _clientName + " / " + "ERP Suite" + ")" + " (" + "SMS" + ")";

                await MyCode.Utils.SendSMS(_sendToSms, _smsSubjectLine, "", "ADMIN_SMSNUMBER", "", "");
            }
        }

        /// <summary>
        /// Notifies about a GuestBookingAmenity record. Unlike the other overloads, it gets the
        /// email body from Email_AuditTemplate on guestbookingamenitymodal and uses the record's
        /// _TableName in the subject.
        /// </summary>
        public async System.Threading.Tasks.Task SKNotification(GuestBookingAmenity _source, MyCode.Utils.CrudAction action, string viewName, bool canUserViewRecordsOfOtherUsers)
        {
            string _clientName;
            string _sendToEmail;
            string _sendToSms;
            _clientName = MyCode.Utils.GetClientName();
            _sendToEmail = "";
            _sendToSms = "";
            (_sendToEmail, _sendToSms) = await MyCode.Utils.GetEmailSmsAddress(_source._TableName, _source.EntryID, _sendToEmail, _sendToSms);


            if (_sendToEmail != "")
            {
                string _tableName = "";
                string _subject = "";

                // The action is split two ways only. Create becomes "Added New Record", and every
                // other action, Delete included, becomes "Submitted a Revision". Both branches
                // take the table name from _source._TableName.
                if (action == MyCode.Utils.CrudAction.Create)
                {
                    _tableName = _source._TableName;
                    _subject = "Added New Record";
                }
                else
                {
                    _tableName = _source._TableName;
                    _subject = "Submitted a Revision";
                }

                // The body comes entirely from the template method, which receives both the record
                // and the action. How fields are chosen or formatted is therefore decided there,
                // not in this method.
                string _emailText =
                            Pages.Modals.guestbookingamenitymodal.Email_AuditTemplate(
                                            _source, action);

                // The short label chosen above is wrapped into the full subject. For example,
                // client "demo", table "GuestBookingAmenity" and an edit give "Notify Request
                // (DEMO / GuestBookingAmenity) (Submitted a Revision)".
                _subject = "Notify Request" + " (" + _clientName.ToUpper() + " / " + _tableName + ")" + " (" + _subject + ")";




                await MyCode.Utils.SendMail(_sendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", _emailText, _subject, true, "", new string[] { });

            }


            if (_sendToSms != "")
            {
                string _smsSubjectLine = "Notify Request" + " (" + _clientName + " / " + "ERP Suite" + ")" + " (" + "SMS" + ")";

                // This overload resolves ADMIN_SMSNUMBER through GetConfigValue and passes the
                // result, while the other three overloads pass the literal text "ADMIN_SMSNUMBER"
                // in this position.
                await MyCode.Utils.SendSMS(_sendToSms, _smsSubjectLine, "", MyCode.Utils.GetConfigValue("ADMIN_SMSNUMBER"), "", "");
            }
        }
        #endregion
    }
}
