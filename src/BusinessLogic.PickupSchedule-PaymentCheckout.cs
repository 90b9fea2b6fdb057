/*
 * Sends change notices for five record types: pickup schedules, urgencies, weight ranges,
 * paypoints and payment checkouts. Each method first asks Utils.GetEmailSmsAddress for recipients,
 * keyed by the record's table name and EntryID. An empty string for either recipient skips that
 * channel. When an email address comes back, the method builds a body of "Key: value;" pairs from
 * the record and mails it with the current user's address as the second argument. When a mobile
 * number comes back, it sends a fixed SMS that does not include the record's fields. The methods
 * share no state and can be called in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// اخطار تغییرات زمانبندی تحویل مرسوله
        /// </summary>
        /// <param name="pickupSchedule"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task PickupScheduleOnCUDsaveChanges(PickupSchedule pickupSchedule, MyCode.Utils.CrudAction crudAction)
        {
            // The client name goes into both the mail subject (upper-cased there) and the SMS
            // text, so it is read once up front.
            var ClientName = Utils.GetClientName();

            #region Find Changes 

            // Both values start as empty strings and are passed into the lookup. Empty is the
            // sentinel that the later checks use to mean "no recipient for this channel".
            var email = "";
            var mobileNumber = "";

            (email, mobileNumber) = await Utils.GetEmailSmsAddress(pickupSchedule._TableName, pickupSchedule.EntryID, email, mobileNumber);

            // Mail is sent only when the lookup produced a non-empty address, so the user-email
            // lookup and the body building are skipped otherwise.
            if (email != "")
            {

                string body = "";

                // The body is one flat string of "Key: value;" pairs. For example, a create of
                // entry 7 by user 3 starts "EntryID: 7;CreatedBy: 3;".
                body += "EntryID: " + pickupSchedule.EntryID.ToString() + ";";
                // At most one user line is added: CreatedBy for Create, and UpdatedBy for both
                // Edit and Delete. Any other CrudAction value adds no user line.
                if (crudAction == Utils.CrudAction.Create)
                    body += "CreatedBy: " + pickupSchedule.CreatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + pickupSchedule.UpdatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + pickupSchedule.UpdatedBy.ToString() + ";";
                // StartTime and EndTime are concatenated with their default string conversion, so
                // a null value contributes an empty value after the key.
                body += "ScheduleName: " + pickupSchedule.ScheduleName + ";";
                body += "StartTime: " + pickupSchedule.StartTime + ";";
                body += "EndTime: " + pickupSchedule.EndTime + ";";

                // StartMinute is nullable and is left out entirely when null. The "00" format pads
                // single digits, so 5 becomes "05".
                if (pickupSchedule.StartMinute != null)
                    body += "StartMinute: " + pickupSchedule.StartMinute.Value.ToString("00") + ";";

                var toAddress = email;
                // The current user's address is fetched only after recipients are known, and it is
                // passed to SendMail right after the recipient address.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is a fixed prefix, then the upper-cased client name, then a suffix
                // naming the kind of change. The body is the pair string built above.
                await Utils.SendMail(toAddress, userEmail, "", "", body, "سامانه انبارداری جامع - " + ClientName.ToUpper() + " - اخطار تغییر زمانبندی تحویل مرسوله", true);

                toAddress = null;
                userEmail = null;
                body = null;

            }

            // The SMS is independent of the mail. It goes out whenever a mobile number was found,
            // even if no email address was.
            if (mobileNumber != "")
            {
                // The SMS text has only the client name and a fixed label, never the record
                // fields. The other arguments are fixed literals.
                await Utils.SendSMS(mobileNumber, "سامانه انبارداری جامع - " + ClientName + " - ExistsManagement", "", "1421-01-15", "", "");
            }

            #endregion
        }




        /// <summary>
        /// اخطار تغییرات درجه اهمیت
        /// </summary>
        /// <param name="Urgency"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task UrgencyOnCUDsaveChanges(Urgency Urgency, MyCode.Utils.CrudAction crudAction)
        {
            var ClientName = Utils.GetClientName();

            #region Find Changes 

            var email = "";
            var mobileNumber = "";

            (email, mobileNumber) = await Utils.GetEmailSmsAddress(Urgency._TableName, Urgency.EntryID, email, mobileNumber);

            if (email != "")
            {

                string body = "";

                // The same pattern as the pickup schedule method, but the body carries only the
                // identity, the user line and the urgency name.
                body += "EntryID: " + Urgency.EntryID.ToString() + ";";
                if (crudAction == Utils.CrudAction.Create)
                    body += "CreatedBy: " + Urgency.CreatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + Urgency.UpdatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + Urgency.UpdatedBy.ToString() + ";";
                // UrgencyName is appended as is, so a null name leaves "UrgencyName: ;" in the
                // body.
                body += "UrgencyName: " + Urgency.UrgencyName + ";";


                var toAddress = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, userEmail, "", "", body, "سامانه انبارداری جامع - " + ClientName.ToUpper() + " - اخطار تغییر درجه اهمیت", true);

                toAddress = null;
                userEmail = null;
                body = null;

            }

            if (mobileNumber != "")
            {
                await Utils.SendSMS(mobileNumber, "سامانه انبارداری جامع - " + ClientName + " - اخطار تغییر درجه اهمیت بایگانی آسنادی", "", "1421-01-15", "", "");
            }

            #endregion
        }




        /// <summary>
        /// اخطار تغییرات محدوده وزنی
        /// </summary>
        /// <param name="WeightRange"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task WeightRangeOnCUDsaveChanges(WeightRange WeightRange, MyCode.Utils.CrudAction crudAction)
        {
            var ClientName = Utils.GetClientName();

            #region Find Changes 

            var email = "";
            var mobileNumber = "";

            (email, mobileNumber) = await Utils.GetEmailSmsAddress(WeightRange._TableName, WeightRange.EntryID, email, mobileNumber);

            if (email != "")
            {

                string body = "";

                body += "EntryID: " + WeightRange.EntryID.ToString() + ";";
                if (crudAction == Utils.CrudAction.Create)
                    body += "CreatedBy: " + WeightRange.CreatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + WeightRange.UpdatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + WeightRange.UpdatedBy.ToString() + ";";
                body += "WeightRangeName: " + WeightRange.WeightRangeName + ";";

                // Each weight bound is added only when present. The "0," format divides by 1000
                // for the trailing comma and prints no decimals, so 12400 grams becomes "12" and
                // 2000 becomes "2".
                if (WeightRange.StartWeightGm != null)
                    body += "StartWeightGm: " + WeightRange.StartWeightGm.Value.ToString("0,") + ";";

                if (WeightRange.EndWeightGm != null)
                    body += "EndWeightGm: " + WeightRange.EndWeightGm.Value.ToString("0,") + ";";

                var toAddress = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, userEmail, "", "", body, "سامانه انبارداری جامع - " + ClientName.ToUpper() + " - اخطار تغییر محدوده وزنی", true);

                toAddress = null;
                userEmail = null;
                body = null;

            }

            if (mobileNumber != "")
            {
                // The SMS is sent regardless of whether mail went out, as in the other methods.
                await Utils.SendSMS(mobileNumber, "سامانه انبارداری جامع - " + ClientName + " - اخطار تغییر محدوده وزنی بایگانی آسنادی", "", "1421-01-15", "", "");
            }

            #endregion
        }




        /// <summary>
        /// اخطار تغییرات سر ایستگاه
        /// </summary>
        /// <param name="Paypoint"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task PaypointOnCUDsaveChanges(Paypoint Paypoint, MyCode.Utils.CrudAction crudAction)
        {
            var ClientName = Utils.GetClientName();

            #region Find Changes 

            var email = "";
            var mobileNumber = "";

            (email, mobileNumber) = await Utils.GetEmailSmsAddress(Paypoint._TableName, Paypoint.EntryID, email, mobileNumber);

            if (email != "")
            {

                string body = "";

                body += "EntryID: " + Paypoint.EntryID.ToString() + ";";
                if (crudAction == Utils.CrudAction.Create)
                    body += "CreatedBy: " + Paypoint.CreatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + Paypoint.UpdatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + Paypoint.UpdatedBy.ToString() + ";";
                body += "PaypointName: " + Paypoint.PaypointName + ";";
                // Location is always appended, while Notes just below is appended only when not
                // null, so a paypoint without notes yields a body ending in the Location pair.
                body += "Location: " + Paypoint.Location + ";";
                if (Paypoint.Notes != null)
                    body += "Notes: " + Paypoint.Notes + ";";

                var toAddress = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, userEmail, "", "", body, "سامانه انبارداری جامع - " + ClientName.ToUpper() + " - اخطار تغییر سر ایستگاه", true);

                toAddress = null;
                userEmail = null;
                body = null;

            }

            if (mobileNumber != "")
            {
                await Utils.SendSMS(mobileNumber, "سامانه انبارداری جامع - " + ClientName + " - اخطار تغییر سر ایستگاه بایگانی آسنادی", "", "1421-01-15", "", "");
            }

            #endregion
        }


 

        /// <summary>
        /// اخطار تغییرات خروج مرسوله
        /// </summary>
        /// <param name="paymentCheckout"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task PaymentCheckoutOnCUDsaveChanges(PaymentCheckout paymentCheckout, MyCode.Utils.CrudAction crudAction)
        {
            // Unlike the other methods, this one has two mail blocks with identical bodies and
            // subjects, selected by whether a mobile number was also found.
            var ClientName = Utils.GetClientName();

            #region Find Changes 

            var mobileNumber = "";
            var email = "";

            (email, mobileNumber) = await Utils.GetEmailSmsAddress(paymentCheckout._TableName, paymentCheckout.EntryID, email, mobileNumber);

            // Both mail blocks need an email value. The first runs when a mobile number is also
            // present and the second when it is not, so at most one mail is sent.
            if (mobileNumber != "" && email != "")
            {

                string body = "";
                // The body is assigned rather than appended here, so it starts fresh with the
                // EntryID pair.
                body = "EntryID: " + paymentCheckout.EntryID.ToString() + ";";
                if (crudAction == Utils.CrudAction.Create)
                    body += "CreatedBy: " + paymentCheckout.CreatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + paymentCheckout.UpdatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + paymentCheckout.UpdatedBy.ToString() + ";";
                // PaymentDate is the only record-specific field in this body. It is appended with
                // its default string conversion.
                body += "PaymentDate: " + paymentCheckout.PaymentDate + ";";


                var toAddress = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toAddress, userEmail, "", "", body, "سامانه انبارداری جامع - " + ClientName.ToUpper() + " - اخطار تغییر خروج مرسوله", true);

                toAddress = null;
                userEmail = null;
                body = null;

            }
            if (email != "" && mobileNumber == "")
            {

                string body = "";

                // This block builds the same body as the one above; it differs only in running
                // when there is no mobile number.
                body = "EntryID: " + paymentCheckout.EntryID.ToString() + ";";
                if (crudAction == Utils.CrudAction.Create)
                    body += "CreatedBy: " + paymentCheckout.CreatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + paymentCheckout.UpdatedBy.ToString() + ";";
                if (crudAction == Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + paymentCheckout.UpdatedBy.ToString() + ";";
                body += "PaymentDate: " + paymentCheckout.PaymentDate + ";";


                var toAddress = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, userEmail, "", "", body, "سامانه انبارداری جامع - " + ClientName.ToUpper() + " - اخطار تغییر خروج مرسوله", true);

                toAddress = null;
                userEmail = null;
                body = null;

            }

            // The SMS check is separate from the mail blocks, so an entry with both recipients
            // gets one mail from the first block plus this SMS.
            if (mobileNumber != "")
            {
                await Utils.SendSMS(mobileNumber, "سامانه انبارداری جامع - " + ClientName + " - اخطار تغییر خروج مرسوله بایگانی آسنادی", "", "1421-01-15", "", "");
            }

            #endregion
        }
    }
}
