/*
 * Sends email and SMS notifications about records of several entity types after a create, edit or
 * delete. The first four methods find their recipients through Utils.GetEmailSmsAddress, keyed by
 * the record's table name and entry id. The meeting method takes its recipients from the meeting
 * itself and adds the attendant's email. Each method builds an HTML body, HTML-encoding free-text
 * values, then awaits the mail send before the SMS send. Each channel is used only when its
 * address string is not empty, and the methods share no state apart from the static helpers they
 * call.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The action only decides which "By" line the body gets. Edit and Delete both print
        /// UpdatedBy, so Delete with UpdatedBy 7 gives "Deleted By = 7". Any other action value
        /// adds none of the three lines.
        /// </summary>
        public async Task SendBoreHoleUsageTypeNotification(BoreHoleUsageType BoreHoleUsageType, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            // These empty strings are only starting values handed to the lookup, which replaces
            // both through the returned tuple. A channel whose address is still empty afterwards
            // is skipped.
            string emailaddress = "";
            string smsaddress = "";

            (emailaddress, smsaddress) = await Utils.GetEmailSmsAddress(BoreHoleUsageType._TableName, BoreHoleUsageType.EntryID, emailaddress, smsaddress);

            if (emailaddress != "")
            {
                string body = "<b>Bore Hole Usage Type Details.</b><br />"
                + "Ref. No. = " + BoreHoleUsageType.EntryID.ToString() + "<br />"
                + ((action == Utils.CrudAction.Create)
                   ? "Created By = " + BoreHoleUsageType.CreatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Edit)
                   ? "Updated By = " + BoreHoleUsageType.UpdatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Delete)
                   ? "Deleted By = " + BoreHoleUsageType.UpdatedBy.ToString() + "<br />" : "")
                + "Bore Hole Usage Type Name = " + HttpUtility.HtmlEncode(BoreHoleUsageType.BoreHoleUsageTypeName) + "<br />";


                var to = emailaddress;
                // The parameterless GetUserEmail result goes in the cc slot, so that address gets
                // a copy of each mail sent here.
                var cc = await CommonBusinessLogic.GetUserEmail();


                // The client name is upper-cased only in the subject, so a client "Demo" gives
                // "Notification - DEMO - Bore Hole Usage Type".
                await Utils.SendMail(to, cc, "", "", body, "Notification - " + ClientName.ToUpper() + " - Bore Hole Usage Type", true, "", new string[] { });
            }
            if (smsaddress != "")
            {
                // The SMS carries no record details and its text is the same for every action
                // value.
                string sms = "Bore Hole Usage Type - Create Notification - " + ClientName + "!";
                await Utils.SendSMS(smsaddress, sms, "", "+9", "", "");
            }
        }

        /// <summary>
        /// Same flow as the bore hole method, with the discount type name as the only data line
        /// after the "By" line.
        /// </summary>
        public async Task SendDiscountTypeNotification(DiscountType DiscountType, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = "";
            string smsaddress = "";

            (emailaddress, smsaddress) = await Utils.GetEmailSmsAddress(DiscountType._TableName, DiscountType.EntryID, emailaddress, smsaddress);

            // Mail is only built and sent when the lookup returned a non-empty email address.
            if (emailaddress != "")
            {
                string body = "<b>Discount Type Details.</b><br />"
                + "Ref. No. = " + DiscountType.EntryID.ToString() + "<br />"
                + ((action == Utils.CrudAction.Create)
                   ? "Created By = " + DiscountType.CreatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Edit)
                   ? "Updated By = " + DiscountType.UpdatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Delete)
                   ? "Deleted By = " + DiscountType.UpdatedBy.ToString() + "<br />" : "")
                + "Discount Type Name = " + HttpUtility.HtmlEncode(DiscountType.DiscountTypeName) + "<br />";


                var to = emailaddress;
                var cc = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(to, cc, "", "", body, "Notification - " + ClientName.ToUpper() + " - Discount Type", true, "", new string[] { });
            }
            if (smsaddress != "")
            {
                string sms = "Discount Type - Create Notification - " + ClientName + "!";
                await Utils.SendSMS(smsaddress, sms, "", "+9", "", "");
            }
        }

        /// <summary>
        /// Each optional field adds a line only when it is non-null, so the mail length depends on
        /// which values are set.
        /// </summary>
        public async Task SendInspectionTypeFeesNotification(InspectionTypeFees InspectionTypeFees, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = "";
            string smsaddress = "";

            (emailaddress, smsaddress) = await Utils.GetEmailSmsAddress(InspectionTypeFees._TableName, InspectionTypeFees.EntryID, emailaddress, smsaddress);

            if (emailaddress != "")
            {
                // A non-null CurrencyFK also reads CurrencyCurrencyFK.CurrencyName, so that
                // related record must be loaded or the concatenation throws. Dates print month
                // first as MM/dd/yyyy. PostingChartFK uses "0.##", so 12.50 prints "12.5" and 3
                // prints "3".
                string body = "<b>Inspection Type Fees Details.</b><br />"
                + "Ref. No. = " + InspectionTypeFees.EntryID.ToString() + "<br />"
                + ((action == Utils.CrudAction.Create)
                   ? "Created By = " + InspectionTypeFees.CreatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Edit)
                   ? "Updated By = " + InspectionTypeFees.UpdatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Delete)
                   ? "Deleted By = " + InspectionTypeFees.UpdatedBy.ToString() + "<br />" : "")
                + "Inspection Type FK = " + InspectionTypeFees.InspectionTypeFK.ToString() + "<br />"
                + "Inspection Fee = " + InspectionTypeFees.InspectionFee.ToString() + "<br />"
                + ((InspectionTypeFees.CurrencyFK != null) ? "Currency FK = " + InspectionTypeFees.CurrencyFK.ToString() + " - " + HttpUtility.HtmlEncode(InspectionTypeFees.CurrencyCurrencyFK.CurrencyName) + "<br />" : "")
                + "Fee Frequency FK = " + InspectionTypeFees.FeeFrequencyFK.ToString() + "<br />"
                + "Start Date = " + InspectionTypeFees.StartDate.ToString("MM/dd/yyyy") + "<br />"
                + ((InspectionTypeFees.EndDate != null) ? "End Date = " + InspectionTypeFees.EndDate.Value.ToString("MM/dd/yyyy") + "<br />" : "")
                + "Revenue FK = " + InspectionTypeFees.RevenueFK.ToString() + "<br />"
                + ((InspectionTypeFees.PostingChartFK != null) ? "Posting Chart FK = " + InspectionTypeFees.PostingChartFK.Value.ToString("0.##") + "<br />" : "")
                + ((InspectionTypeFees.SysRef != null) ? "Sys. Ref. = " + HttpUtility.HtmlEncode(InspectionTypeFees.SysRef) + "<br />" : "");


                var to = emailaddress;
                var cc = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(to, cc, "", "", body, "Notification - " + ClientName.ToUpper() + " - Inspection Type Fees", true, "", new string[] { });
            }
            // As in the other methods, the SMS is independent of the mail and is sent even when no
            // email address was found.
            if (smsaddress != "")
            {
                string sms = "Inspection Type Fees - Create Notification - " + ClientName + "!";
                await Utils.SendSMS(smsaddress, sms, "", "+9", "", "");
            }
        }

        /// <summary>
        /// Same lookup and send flow as the methods above; only the detail lines differ.
        /// </summary>
        public async Task SendInvoiceDiscountNotification(InvoiceDiscount InvoiceDiscount, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = "";
            string smsaddress = "";

            (emailaddress, smsaddress) = await Utils.GetEmailSmsAddress(InvoiceDiscount._TableName, InvoiceDiscount.EntryID, emailaddress, smsaddress);

            if (emailaddress != "")
            {
                // All nullable numbers use "0.##", which keeps at most two decimals and drops
                // trailing zeros: a DiscountAmount of 15.257 prints "15.26" and 10.00 prints "10".
                // Notes and SysRef are HTML-encoded because they are free text.
                string body = "<b>Invoice Discount Details.</b><br />"
                + "Ref. No. = " + InvoiceDiscount.EntryID.ToString() + "<br />"
                + ((action == Utils.CrudAction.Create)
                   ? "Created By = " + InvoiceDiscount.CreatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Edit)
                   ? "Updated By = " + InvoiceDiscount.UpdatedBy.ToString() + "<br />" : "")
                + ((action == Utils.CrudAction.Delete)
                   ? "Deleted By = " + InvoiceDiscount.UpdatedBy.ToString() + "<br />" : "")
                + "Invoice FK = " + InvoiceDiscount.InvoiceFK.ToString() + "<br />"
                + ((InvoiceDiscount.DiscountTypeFK != null) ? "Discount Type FK = " + InvoiceDiscount.DiscountTypeFK.Value.ToString("0.##") + "<br />" : "")
                + ((InvoiceDiscount.DiscountAmount != null) ? "Discount Amount = " + InvoiceDiscount.DiscountAmount.Value.ToString("0.##") + "<br />" : "")
                + ((InvoiceDiscount.PostingChartFK != null) ? "Posting Chart FK = " + InvoiceDiscount.PostingChartFK.Value.ToString("0.##") + "<br />" : "")
                + ((InvoiceDiscount.Notes != null) ? "Notes = " + HttpUtility.HtmlEncode(InvoiceDiscount.Notes) + "<br />" : "")
                + ((InvoiceDiscount.SysRef != null) ? "Sys. Ref. = " + HttpUtility.HtmlEncode(InvoiceDiscount.SysRef) + "<br />" : "");


                var to = emailaddress;
                var cc = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(to, cc, "", "", body, "Notification - " + ClientName.ToUpper() + " - Invoice Discount", true, "", new string[] { });
            }
            if (smsaddress != "")
            {
                string sms = "Invoice Discount - Create Notification - " + ClientName + "!";
                await Utils.SendSMS(smsaddress, sms, "", "+9", "", "");
            }
        }

        /// <summary>
        /// Unlike the other methods, recipients come from the meeting's own ToEmaiList and
        /// ToMobileList instead of the table lookup.
        /// </summary>
        public async Task SendMeetingNotification(Meeting Meeting, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = Meeting.ToEmaiList;
            string smsaddress = Meeting.ToMobileList;

            // The attendant's address is fetched before the email check, so the lookup runs even
            // when no mail is sent.
            string ToMail = await CommonBusinessLogic.GetUserEmail(Meeting.AttendantUserFK);

            if (emailaddress != "")
            {
                // An action other than Create, Edit or Delete leaves the subject empty, and the
                // mail subject then starts with " - " before the client name.
                string subject
                                = (action == Utils.CrudAction.Create)
                                  ? "Meeting - Create Notification"
                                  : ((action == Utils.CrudAction.Edit)
                                  ? "Meeting - Edit Notification"
                                  : ((action == Utils.CrudAction.Delete)
                                  ? "Meeting - Delete Notification"
                                  : ""));

                // OrganizerUser and AttendantUserUserFK are read without null checks, so both must
                // be loaded. The three nullable dates use ?. and print nothing after "=" when
                // null. They use day-first dd/MM/yyyy with a 12-hour clock, unlike the month-first
                // format above. CreatedOn is appended with its default string form.
                string body =
                            "<b>Meeting Details.</b><br />"
                + "Subject = " + HttpUtility.HtmlEncode(Meeting.Subject) + "<br />"
                + "Location = " + HttpUtility.HtmlEncode(Meeting.Location) + "<br />"
                + "Details = " + HttpUtility.HtmlEncode(Meeting.Details) + "<br />"
                + "Organizer =  " + HttpUtility.HtmlEncode(Meeting.OrganizerUser.FirstName) + " " +
                HttpUtility.HtmlEncode(Meeting.OrganizerUser.LastName) + "<br />"
                + "Attendant = " + HttpUtility.HtmlEncode(Meeting.AttendantUserUserFK.UserName) + "<br />"
                + "From Date = " + Meeting.DateFrom?.ToString("dd/MM/yyyy hh:mm tt") + "<br />"
                + "To Date = " + Meeting.DateTo?.ToString("dd/MM/yyyy hh:mm tt") + "<br />"
                + "Organized On = " + Meeting.OrganizeDate?.ToString("dd/MM/yyyy hh:mm tt") + "<br />"
                + "Created On = " + Meeting.CreatedOn + "<br />";
                // The attendant is placed in front of the meeting's list, so attendant "A" and
                // list "B" give "A; B".
                var to = ToMail + "; " + emailaddress;

                // The attendant address is passed as cc as well as being in the to line.
                await Utils.SendMail(to, ToMail, "", "", body, subject + " - " + ClientName.ToUpper(), true, "", new string[] { });
            }

            if (smsaddress != "")
            {
                // This text is fixed and, unlike the other methods, does not include the client
                // name.
                string sms = "SELDATRO NOTIFICATION - Meeting - Create Notification!";
                await Utils.SendSMS(smsaddress, sms, "", "+9", "", "");
            }
        }
    }
}
