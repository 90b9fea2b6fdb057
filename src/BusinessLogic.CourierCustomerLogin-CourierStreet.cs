using ErpWeb.Services.MyCode;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Per-entity rules for courier records. Each Validate method runs before a create, edit or
    /// delete, and each NotifyChange method builds an e-mail summary of the changed record plus a
    /// short SMS.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Free text is HTML-encoded so markup characters show as text in the message body, e.g.
        /// "a&lt;b &amp; c" becomes "a&amp;lt;b &amp;amp; c". Convert.ToString turns a null value
        /// into an empty string, so a null field still adds its label, just with a blank value.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(System.Convert.ToString(value));
        }
        #endif
      

        #region CourierCustomerLogin BusinessLogic



        /// <summary>
        /// Notifies The Related User if CourierCustomerLogin Has Been Created/Edited/Deleted by Another User
        /// </summary>
        private static async Task NotifyChangeOnCourierCustomerLogin(CourierCustomerLogin courierCustomerLogin, Utils.CrudAction crudAction, string userName, bool isAdmin)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(courierCustomerLogin._TableName, courierCustomerLogin.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string message = global::A.OTWB.B( 2975352);

                message += global::A.OTWB.B( 2951020) + courierCustomerLogin.EntryID.ToString() + global::A.OTWB.B( 1490130);

                // Create reports CreatedBy, while Edit and Delete report UpdatedBy. The record
                // must therefore already carry the deleting user in UpdatedBy when this runs for a
                // delete. Any other CrudAction value adds no user line.
                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 2951041) + courierCustomerLogin.CreatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Edit) message += global::A.OTWB.B( 2951066) + courierCustomerLogin.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Delete) message += global::A.OTWB.B( 2951089) + courierCustomerLogin.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);

                message += global::A.OTWB.B( 2970482) + courierCustomerLogin.CourierCustomerFK.ToString() + global::A.OTWB.B( 1490130);
                // This field is always written as eight asterisks, so the record's stored value
                // never reaches the message.
                message += global::A.OTWB.B( 2961725) + "********" + global::A.OTWB.B( 1490130);

                // Optional fields add a line only when they are non-null, so a null SysRef leaves
                // no empty label in the message.
                if (courierCustomerLogin.SysRef != null) message += global::A.OTWB.B( 2951187) + HtmlText(courierCustomerLogin.SysRef) + global::A.OTWB.B( 1490130);


                var emailToAddress = emailAddress;

                // The message is sent from the current user's own e-mail address, not from a fixed
                // system sender.
                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject uses the upper-cased client name, so GetClientName must not return
                // null or ToUpper throws. The SMS below uses the name unchanged.
                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", message, global::A.OTWB.B( 1490557) + clientName.ToUpper() + global::A.OTWB.B( 2975510), true, "");
            }

            if (smsAddress != "")
            {
                // The SMS carries only the client name around fixed text and no record fields; the
                // details go in the e-mail alone.
                await Utils.SendSMS(smsAddress, global::A.OTWB.B( 2975553) + clientName + global::A.OTWB.B( 2951288), "", global::A.OTWB.B( 9421),"", "");
            }
        }

        #endregion CourierCustomerLogin BusinessLogic


        #region CourierEmail BusinessLogic



        /// <summary>
        /// Validates a CourierEmail before it is Created/Edited/Deleted
        /// </summary>
        public static async Task ValidateCourierEmail(CourierEmail courierEmail, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies The Related User if CourierEmail Has Been Created/Edited/Deleted by Another User
        /// </summary>
        private static async Task NotifyChangeOnCourierEmail(CourierEmail courierEmail, Utils.CrudAction crudAction, string userName, bool isAdmin)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(courierEmail._TableName, courierEmail.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string message = global::A.OTWB.B( 2975650);

                message += global::A.OTWB.B( 2951020) + courierEmail.EntryID.ToString() + global::A.OTWB.B( 1490130);

                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 2951041) + courierEmail.CreatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Edit) message += global::A.OTWB.B( 2951066) + courierEmail.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Delete) message += global::A.OTWB.B( 2951089) + courierEmail.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);

                message += global::A.OTWB.B( 2951470) + HtmlText(courierEmail.EmailAddress) + global::A.OTWB.B( 1490130);
                // The customer name needs the CustomerCustomerFK navigation to be loaded whenever
                // CustomerFK has a value, or these lines throw. The corporate and non-corporate
                // checks are independent: if both keys are set, two name lines with the same label
                // are added.
                if (courierEmail.CustomerFK.HasValue)
                {
                    if (courierEmail.CustomerCustomerFK.CorporateFK.HasValue) message += global::A.OTWB.B( 2951530) + HtmlText(courierEmail.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + global::A.OTWB.B( 1490130);
                    if (courierEmail.CustomerCustomerFK.NoncorporateFK.HasValue) message += global::A.OTWB.B( 2951530) + HtmlText(courierEmail.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + global::A.OTWB.B( 1490130);
                }
                if (courierEmail.SysRef != null) message += global::A.OTWB.B( 2951187) + HtmlText(courierEmail.SysRef) + global::A.OTWB.B( 1490130);


                var emailToAddress = emailAddress;

                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", message, global::A.OTWB.B( 1490557) + clientName.ToUpper() + global::A.OTWB.B( 2975790), true, "");
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B( 2975817) + clientName + global::A.OTWB.B( 2951288), "", global::A.OTWB.B( 9421),"", "");
            }
        }

        #endregion CourierEmail BusinessLogic


        #region CourierFeedbackItem BusinessLogic



        /// <summary>
        /// Validates a CourierFeedbackItem before it is Created/Edited/Deleted
        /// </summary>
        public static async Task ValidateCourierFeedbackItem(CourierFeedbackItem courierFeedbackItem, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies The Related User if CourierFeedbackItem Has Been Created/Edited/Deleted by Another User
        /// </summary>
        private static async Task NotifyChangeOnCourierFeedbackItem(CourierFeedbackItem courierFeedbackItem, Utils.CrudAction crudAction, string userName, bool isAdmin)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(courierFeedbackItem._TableName, courierFeedbackItem.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string message = global::A.OTWB.B( 2975896);

                message += global::A.OTWB.B( 2951020) + courierFeedbackItem.EntryID.ToString() + global::A.OTWB.B( 1490130);

                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 2951041) + courierFeedbackItem.CreatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Edit) message += global::A.OTWB.B( 2951066) + courierFeedbackItem.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Delete) message += global::A.OTWB.B( 2951089) + courierFeedbackItem.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);

                message += global::A.OTWB.B( 2976052) + HtmlText(courierFeedbackItem.FeedbackItemName) + global::A.OTWB.B( 1490130);

                var emailToAddress = emailAddress;

                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", message, global::A.OTWB.B( 1490557) + clientName.ToUpper() + global::A.OTWB.B( 2976093), true, "");
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B( 2976134) + clientName + global::A.OTWB.B( 2951288), "", global::A.OTWB.B( 9421),"", "");
            }
        }

        #endregion CourierFeedbackItem BusinessLogic


        #region CourierPhone BusinessLogic



        /// <summary>
        /// Validates a CourierPhone before it is Created/Edited/Deleted
        /// </summary>
        public static async Task ValidateCourierPhone(CourierPhone courierPhone, Utils.CrudAction crudAction)
        {
            // Only a phone linked to a customer is checked, and the check is against the loaded
            // CustomerCustomerFK entity. A phone with no customer passes without any call.
            if (courierPhone.CustomerFK.HasValue) await CommonBusinessLogic.ValidateCustomer(courierPhone.CustomerCustomerFK);
        }

        /// <summary>
        /// Notifies The Related User if CourierPhone Has Been Created/Edited/Deleted by Another User
        /// </summary>
        private static async Task NotifyChangeOnCourierPhone(CourierPhone courierPhone, Utils.CrudAction crudAction, string userName, bool isAdmin)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(courierPhone._TableName, courierPhone.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string message = global::A.OTWB.B( 2976229);

                message += global::A.OTWB.B( 2951020) + courierPhone.EntryID.ToString() + global::A.OTWB.B( 1490130);

                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 2951041) + courierPhone.CreatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Edit) message += global::A.OTWB.B( 2951066) + courierPhone.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Delete) message += global::A.OTWB.B( 2951089) + courierPhone.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);

                // Phone is converted to text before encoding, so a non-string phone value is
                // reported in its default ToString form.
                message += global::A.OTWB.B( 2974163) + HtmlText(courierPhone.Phone.ToString()) + global::A.OTWB.B( 1490130);
                // Same rule as for CourierEmail: CustomerCustomerFK must be loaded when CustomerFK
                // is set, and both name lines appear if both keys are set.
                if (courierPhone.CustomerFK.HasValue)
                {
                    if (courierPhone.CustomerCustomerFK.CorporateFK.HasValue) message += global::A.OTWB.B( 2951530) + HtmlText(courierPhone.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + global::A.OTWB.B( 1490130);
                    if (courierPhone.CustomerCustomerFK.NoncorporateFK.HasValue) message += global::A.OTWB.B( 2951530) + HtmlText(courierPhone.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + global::A.OTWB.B( 1490130);
                }
                if (courierPhone.SysRef != null) message += global::A.OTWB.B( 2951187) + HtmlText(courierPhone.SysRef) + global::A.OTWB.B( 1490130);

                // DeviceID and IpAddress are optional and follow the same rule as SysRef: a null
                // value adds no line.
                if (courierPhone.DeviceID != null) message += global::A.OTWB.B( 2974178) + HtmlText(courierPhone.DeviceID) + global::A.OTWB.B( 1490130);

                if (courierPhone.IpAddress != null) message += global::A.OTWB.B( 2974201) + HtmlText(courierPhone.IpAddress) + global::A.OTWB.B( 1490130);

                var emailToAddress = emailAddress;

                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", message, global::A.OTWB.B( 1490557) + clientName.ToUpper() + global::A.OTWB.B( 2976369), true, "");
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B( 2976396) + clientName + global::A.OTWB.B( 2951288), "", global::A.OTWB.B( 9421),"", "");
            }
        }

        #endregion CourierPhone BusinessLogic


        #region CourierStreet BusinessLogic



        /// <summary>
        /// Validates a CourierStreet before it is Created/Edited/Deleted
        /// </summary>
        public static async Task ValidateCourierStreet(CourierStreet courierStreet, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies The Related User if CourierStreet Has Been Created/Edited/Deleted by Another User
        /// </summary>
        private static async Task NotifyChangeOnCourierStreet(CourierStreet courierStreet, Utils.CrudAction crudAction, string userName, bool isAdmin)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(courierStreet._TableName, courierStreet.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string message = global::A.OTWB.B( 2976495);

                message += global::A.OTWB.B( 2951020) + courierStreet.EntryID.ToString() + global::A.OTWB.B( 1490130);

                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 2951041) + courierStreet.CreatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Edit) message += global::A.OTWB.B( 2951066) + courierStreet.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Delete) message += global::A.OTWB.B( 2951089) + courierStreet.UpdatedBy.ToString() + global::A.OTWB.B( 1490130);



                // DisplayOrder is reported only for Create; edits and deletes leave it out.
                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 2976536) + courierStreet.DisplayOrder.ToString() + global::A.OTWB.B( 1490130);

                // RecStatus is added for each of the three actions, so any other CrudAction value
                // leaves it out.
                if (crudAction == Utils.CrudAction.Create) message += global::A.OTWB.B( 1491314) + courierStreet.RecStatus.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Edit) message += global::A.OTWB.B( 1491314) + courierStreet.RecStatus.ToString() + global::A.OTWB.B( 1490130);
                if (crudAction == Utils.CrudAction.Delete) message += global::A.OTWB.B( 1491314) + courierStreet.RecStatus.ToString() + global::A.OTWB.B( 1490130);

                message += global::A.OTWB.B( 2962160) + HtmlText(courierStreet.StreetName) + global::A.OTWB.B( 1490130);
                if (courierStreet.Description != null) message += global::A.OTWB.B( 2976551) + HtmlText(courierStreet.Description) + global::A.OTWB.B( 1490130);
                // Unlike Description and SysRef, these three lines are added even when the value
                // is null; HtmlText then leaves the value part empty.
                message += global::A.OTWB.B( 2951282) + HtmlText(courierStreet.AddLine1) + global::A.OTWB.B( 1490130);
                message += global::A.OTWB.B( 2952811) + HtmlText(courierStreet.Long) + global::A.OTWB.B( 1490130);
                message += global::A.OTWB.B( 2952719) + HtmlText(courierStreet.Lat) + global::A.OTWB.B( 1490130);

                if (courierStreet.SysRef != null) message += global::A.OTWB.B( 2951187) + HtmlText(courierStreet.SysRef) + global::A.OTWB.B( 1490130);


                var emailToAddress = emailAddress;

                string emailFromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailToAddress, emailFromAddress, "", "", message, global::A.OTWB.B( 1490557) + clientName.ToUpper() + global::A.OTWB.B( 2976583), true, "");
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, global::A.OTWB.B( 2976610) + clientName + global::A.OTWB.B( 2951288), "", global::A.OTWB.B( 9421),"", "");
            }
        }

        #endregion CourierStreet BusinessLogic
    }
}
