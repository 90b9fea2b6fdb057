/*
 * Builds notification messages for several vehicle records and sends them as members of the
 * partial BusinessLogic class. Each full sender reads fields from the entity it is given and joins
 * them into an HTML body. User-entered text goes through HttpUtility.HtmlEncode, and the result
 * goes to Utils.SendMail with the current user copied via CommonBusinessLogic.GetUserEmail. The
 * license fee payment and overnight parking senders mail a recipient from XSecrets plus a
 * developer copy. The manufacturer and model senders look up per-record addresses and may send an
 * email, an SMS, both or neither.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services;
using System.Data.Entity;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Transactions;


namespace ErpWeb.Services.Models {
	public partial class BusinessLogic {

        #region Vehicle Manufacturer
        /// <summary>
        /// Sends one HTML email for a license fee payment. crudaction only picks the audit line
        /// (CreatedBy for Create, UpdatedBy for Edit and Delete); the rest of the body and the
        /// subject are the same for every action. If GetUserEmail or SendMail throws, the returned
        /// task faults and no later step runs.
        /// </summary>
        public async Task SendVehicleLicenseFeePaymentMessage(VehicleLicenseFeePayments VehicleLicenseFeePayment,
            CrudAction crudaction = CrudAction.Create,
            string recipientId = "", bool MessageQueue = false) {
            if (crudaction == CrudAction.Create) { }
            if (crudaction == CrudAction.Edit) { }
            if (crudaction == CrudAction.Delete) { }
            // The client name is upper-cased for the subject line, so GetClientName must not
            // return null or the ToUpper call throws before any mail is sent.
            string clientName = Utils.GetClientName();

            //Mail Message
            string msg = "";

            msg = "Dear Sir/ Madam, please be informed that ";
            msg = msg + "the following Vehicle License Fee Payment ";
            msg = msg + "has been ";
            msg = msg + "on the system, as follows:";
            msg = msg + "<br /><br />";
            // EntryID and the FK values are joined through their ToString without HtmlEncode,
            // unlike the free-text fields.
            msg = msg + " Entry ID: " + VehicleLicenseFeePayment.EntryID + "<br /> ";
            if (crudaction == CrudAction.Create) msg = msg + " Created By: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.CreatedBy) + "<br /> ";
            if (crudaction == CrudAction.Edit) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.UpdatedBy) + "<br /> ";
            if (crudaction == CrudAction.Delete) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.UpdatedBy) + "<br /> ";
            msg = msg + " VehicleLicenseFee FK: " + VehicleLicenseFeePayment.VehicleLicenseFeeFK + "<br /> ";
            // The format "d MMM yyy" gives the day without a leading zero, the culture's
            // abbreviated month name, and a year padded to at least three digits, so a four-digit
            // year prints in full.
            msg = msg + " TransDate: " + VehicleLicenseFeePayment.TransDate.ToString("d MMM yyy") + "<br /> ";
            // ValueDate is nullable; when it is null the whole line is left out rather than
            // printed with a blank value.
            if (VehicleLicenseFeePayment.ValueDate != null)
                msg = msg + " ValueDate: " + VehicleLicenseFeePayment.ValueDate.Value.ToString("d MMM yyy") + "<br /> ";
            msg = msg + " BankAccount FK: " + VehicleLicenseFeePayment.BankAccountFK + "<br /> ";
            // "#,##0.00" always gives two decimals and group separators from the current culture,
            // so 1234.5 prints as "1,234.50" and 0 as "0.00".
            msg = msg + " Amount: " + VehicleLicenseFeePayment.Amount.ToString("#,##0.00") + "<br /> ";
            msg = msg + " PaymentRef: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.PaymentRef) + "<br /> ";
            // Each optional field is added only when it is not null; an empty string still passes
            // the check and prints its label with nothing after it.
            if(VehicleLicenseFeePayment.ReceiptRef != null) msg = msg + " ReceiptRef: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.ReceiptRef) + "<br /> ";
            if (VehicleLicenseFeePayment.CurrencyFK  != null) msg = msg + " Currency FK: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.CurrencyFK) + "<br /> ";
            if (VehicleLicenseFeePayment.PaidBy != null) msg = msg + " PaidBy: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.PaidBy) + "<br /> ";
            if (VehicleLicenseFeePayment.SysRef != null) msg = msg + " SysRef: " + HttpUtility.HtmlEncode(VehicleLicenseFeePayment.SysRef) + "<br /> ";

            // The primary recipient comes from global::XSecrets.g3() and not from
            // Utils.GetEmailSmsAddress, so this notice does not depend on per-record contact data.
            // The signed-in user is copied, and a fixed developer address goes in the third slot.
            string sendTo = global::XSecrets.g3();
            string copyTo = await CommonBusinessLogic.GetUserEmail();
            string copyToDevelopers = "developers@erp.example";
            // The subject says "New ... Registration" whatever the crudaction.
            await Utils.SendMail(sendTo, copyTo, copyToDevelopers, "", msg, "A Notification from " + clientName.ToUpper() + " New VehicleLicenseFeePayment Registration Application", true);
        }

        /// <summary>
        /// Under C# overload resolution, a call that passes exactly the entity and a crudaction
        /// binds here, because no default has to be filled in. The longer overload below is reached
        /// only when recipientId or MessageQueue is passed as well. This body sends nothing.
        /// </summary>
        public async Task SendVehicleManufacturerMessage(VehicleManufacturer VehicleManufacturer, CrudAction crudaction = CrudAction.Create) {
            if (crudaction == CrudAction.Create) { }
            if (crudaction == CrudAction.Edit) { }
            if (crudaction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Looks up contact details for this manufacturer record by table name and EntryID. It
        /// sends an HTML email if an address comes back and a short SMS if a phone number comes
        /// back. The two checks are independent, so one, both or neither channel fires. The SMS
        /// text always says the record was registered, whatever the crudaction.
        /// </summary>
        public async Task SendVehicleManufacturerMessage(VehicleManufacturer VehicleManufacturer,
            CrudAction crudaction = CrudAction.Create,
            string recipientId = "", bool MessageQueue = false) {
            string clientName = Utils.GetClientName();
            // Both values start as "" and are overwritten by the tuple that GetEmailSmsAddress
            // returns. Only a result other than "" enables the matching channel below.
            string recipientEmail = "";
            string recipientPhone = "";

            (recipientEmail, recipientPhone) = await Utils.GetEmailSmsAddress(VehicleManufacturer._TableName, VehicleManufacturer.EntryID,
                recipientEmail, recipientPhone);

            //Send Email
            if (recipientEmail != "")
            {
                //Mail Message
                string msg = "";

                if (crudaction == CrudAction.Create) { }
                if (crudaction == CrudAction.Edit) { }
                if (crudaction == CrudAction.Delete) { }
                msg = "Dear Sir/ Madam, please be informed that ";
                msg = msg + "the following Vehicle Manufacturer ";
                msg = msg + "has been ";
                msg = msg + "on the system, as follows:";
                msg = msg + "<br /><br />";
                msg = msg + " Entry ID: " + VehicleManufacturer.EntryID + "<br /> ";
                // Edit and Delete both report UpdatedBy; only Create reports CreatedBy.
                if (crudaction == CrudAction.Create) msg = msg + " Created By: " + HttpUtility.HtmlEncode(VehicleManufacturer.CreatedBy) + "<br /> ";
                if (crudaction == CrudAction.Edit) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleManufacturer.UpdatedBy) + "<br /> ";
                if (crudaction == CrudAction.Delete) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleManufacturer.UpdatedBy) + "<br /> ";
                msg = msg + " Manufacturer Name: " + HttpUtility.HtmlEncode(VehicleManufacturer.ManufacturerName) + "<br /> ";

                // Unlike the payment sender, the mail goes to the looked-up address, and the
                // developer copy slot is left as an empty string.
                string sendTo = recipientEmail;
                string copyTo = await CommonBusinessLogic.GetUserEmail();
                string copyToDevelopers = "";
                await Utils.SendMail(sendTo, copyTo, copyToDevelopers, "", msg, "A Notification from " + clientName.ToUpper() + " New VehicleManufacturer Registration Application", true);
            }


            //Send Sms
            if (recipientPhone != "")
			{

				//SMS Message
				string msg = "Dear Sir/ Madam, a new Vehicle Manufacturer has been registered on the "+ clientName + " system.";   // SMS message size limited.

				//Send SMS
				await Utils.SendSMS(recipientPhone, msg);
			}
        }
        #endregion
        #region Vehicle Model
        public async Task SendVehicleModelMessage(VehicleModel VehicleModel, CrudAction crudaction = CrudAction.Create) {
            if (crudaction == CrudAction.Create) { }
            if (crudaction == CrudAction.Edit) { }
            if (crudaction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Works the same way as the manufacturer sender: per-record email and phone lookup, then
        /// an HTML email and/or a fixed SMS. The model body carries more optional numeric fields.
        /// </summary>
        public async Task SendVehicleModelMessage(VehicleModel VehicleModel,
            CrudAction crudaction = CrudAction.Create,
            string recipientId = "", bool MessageQueue = false) {
            string clientName = Utils.GetClientName();
            string recipientEmail = "";
            string recipientPhone = "";

            (recipientEmail, recipientPhone) = await Utils.GetEmailSmsAddress(VehicleModel._TableName, VehicleModel.EntryID,
                recipientEmail, recipientPhone);

            //Send Email
            if (recipientEmail != "")
            {
                //Mail Message
                string msg = "";

                if (crudaction == CrudAction.Create) { }
                if (crudaction == CrudAction.Edit) { }
                if (crudaction == CrudAction.Delete) { }
                msg = "Dear Sir/ Madam, please be informed that ";
                msg = msg + "the following Vehicle Model ";
                msg = msg + "has been ";
                msg = msg + "on the system, as follows:";
                msg = msg + "<br /><br />";
                msg = msg + " Entry ID: " + VehicleModel.EntryID + "<br /> ";
                if (crudaction == CrudAction.Create) msg = msg + " Created By: " + HttpUtility.HtmlEncode(VehicleModel.CreatedBy) + "<br /> ";
                if (crudaction == CrudAction.Edit) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleModel.UpdatedBy) + "<br /> ";
                if (crudaction == CrudAction.Delete) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleModel.UpdatedBy) + "<br /> ";
                msg = msg + " Vehicle Manufacturer FK: " + HttpUtility.HtmlEncode(VehicleModel.VehicleManufacturerFK) + "<br /> ";
                msg = msg + " Model Name: " + HttpUtility.HtmlEncode(VehicleModel.ModelName) + "<br /> ";
                // These numeric fields use the same two-decimal money format as amounts, so a
                // WheelCount of 4 prints as "4.00" and a key value of 7 as "7.00".
                if (VehicleModel.VehicleMakeFK != null) msg = msg + " Vehicle Make FK: " + VehicleModel.VehicleMakeFK.Value.ToString("#,##0.00") + "<br /> ";
                if (VehicleModel.FuelTypeFK != null) msg = msg + " Fuel Type FK: " + VehicleModel.FuelTypeFK.Value.ToString("#,##0.00") + "<br /> ";
                if (VehicleModel.FuelCapacity != null) msg = msg + " Fuel Capacity: " + VehicleModel.FuelCapacity.Value.ToString("#,##0.00") + "<br /> ";
                if (VehicleModel.EngineCapacity != null) msg = msg + " Engine Capacity: " + VehicleModel.EngineCapacity.Value.ToString("#,##0.00") + "<br /> ";
                if (VehicleModel.KgWeight != null) msg = msg + " Kg Weight: " + VehicleModel.KgWeight.Value.ToString("#,##0.00") + "<br /> ";
                if (VehicleModel.WheelCount != null) msg = msg + " Wheel Count: " + VehicleModel.WheelCount.Value.ToString("#,##0.00") + "<br /> ";
                if (VehicleModel.BrandnewPrice != null) msg = msg + " Brandnew Price: " + VehicleModel.BrandnewPrice.Value.ToString("#,##0.00") + "<br /> ";
                // When CurrencyFK is set, this line also reads CurrencyCurrencyFK.CurrencyName.
                // That navigation must be loaded, or a NullReferenceException stops the method
                // before the email or SMS is sent.
                if (VehicleModel.CurrencyFK != null) msg = msg + " Currency FK: " + HttpUtility.HtmlEncode(VehicleModel.CurrencyFK) + "(" + HttpUtility.HtmlEncode(VehicleModel.CurrencyCurrencyFK.CurrencyName) + "<br /> ";
                if (VehicleModel.SysRef != null) msg = msg + " SysRef: " + HttpUtility.HtmlEncode(VehicleModel.SysRef) + "<br /> ";

                string sendTo = recipientEmail;
                string copyTo = await CommonBusinessLogic.GetUserEmail();
                string copyToDevelopers = "";
                // copyTo is the signed-in user's email, so both the record's contact and the
                // acting user receive the notice.
                await Utils.SendMail(sendTo, copyTo, copyToDevelopers, "", msg, "A Notification from " + clientName.ToUpper() + " New VehicleModel Registration Application", true);
            }


            //Send Sms
            if (recipientPhone != "")
			{

				//SMS Message
				string msg = "Dear Sir/ Madam, a new Vehicle Model has been registered on the "+ clientName + " system.";   // SMS message size limited.

				//Send SMS
				await Utils.SendSMS(recipientPhone, msg);
			}
        }
        #endregion
        #region Vehicle Overnight Parking
        /// <summary>
        /// A call with exactly the entity and a crudaction binds to this overload, which sends
        /// nothing. Passing recipientId or MessageQueue selects the sending overload below.
        /// </summary>
        public async Task SendVehicleOvernightParkingMessage(VehicleOvernightParking VehicleOvernightParking, CrudAction crudaction = CrudAction.Create) {
            if (crudaction == CrudAction.Create) { }
            if (crudaction == CrudAction.Edit) { }
            if (crudaction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the payment sender's pattern. There is no per-record lookup and no SMS: one HTML
        /// email goes to the XSecrets recipient, the signed-in user and the developer copy.
        /// crudaction only picks the CreatedBy or UpdatedBy line.
        /// </summary>
        public async Task SendVehicleOvernightParkingMessage(VehicleOvernightParking VehicleOvernightParking,
            CrudAction crudaction = CrudAction.Create,
            string recipientId = "", bool MessageQueue = false) {
            if (crudaction == CrudAction.Create) { }
            if (crudaction == CrudAction.Edit) { }
            if (crudaction == CrudAction.Delete) { }
            string clientName = Utils.GetClientName();

            //Mail Message
            string msg = "";

            msg = "Dear Sir/ Madam, please be informed that ";
            msg = msg + "the following Vehicle Overnight Parking ";
            msg = msg + "has been ";
            msg = msg + "on the system, as follows:";
            msg = msg + "<br /><br />";
            msg = msg + " Entry ID: " + VehicleOvernightParking.EntryID + "<br /> ";
            if (crudaction == CrudAction.Create) msg = msg + " Created By: " + HttpUtility.HtmlEncode(VehicleOvernightParking.CreatedBy) + "<br /> ";
            if (crudaction == CrudAction.Edit) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleOvernightParking.UpdatedBy) + "<br /> ";
            if (crudaction == CrudAction.Delete) msg = msg + " Updated By: " + HttpUtility.HtmlEncode(VehicleOvernightParking.UpdatedBy) + "<br /> ";
            // VehicleClassFK, AddressLocationFK and FeeFrequencyFK are always printed, with no
            // null check.
            msg = msg + " Vehicle Class FK: " + HttpUtility.HtmlEncode(VehicleOvernightParking.VehicleClassFK) + "<br /> ";
            msg = msg + " Address Location FK: " + HttpUtility.HtmlEncode(VehicleOvernightParking.AddressLocationFK) + "<br /> ";
            // ParkingFee is formatted directly with no null check, so it always appears; a fee of
            // 50 prints as "50.00".
            msg = msg + " ParkingFee: " + VehicleOvernightParking.ParkingFee.ToString("#,##0.00") + "<br /> ";
            if (VehicleOvernightParking.CurrencyFK  != null) msg = msg + " Currency FK: " + HttpUtility.HtmlEncode(VehicleOvernightParking.CurrencyFK) + "<br /> ";
            msg = msg + " FeeFrequency FK: " + HttpUtility.HtmlEncode(VehicleOvernightParking.FeeFrequencyFK) + "<br /> ";
            // EffectiveDate is nullable and is left out when null. It uses the same "d MMM yyy"
            // day-month-year format as the payment dates.
            if (VehicleOvernightParking.EffectiveDate != null) msg = msg + " EffectiveDate: " + VehicleOvernightParking.EffectiveDate.Value.ToString("d MMM yyy") + "<br /> ";
            if (VehicleOvernightParking.SysRef != null) msg = msg + " SysRef: " + HttpUtility.HtmlEncode(VehicleOvernightParking.SysRef) + "<br /> ";

            // Recipients match the payment sender: the XSecrets value, the current user's email
            // and the fixed developer address.
            string sendTo = global::XSecrets.g3();
            string copyTo = await CommonBusinessLogic.GetUserEmail();
            string copyToDevelopers = "developers@erp.example";
            await Utils.SendMail(sendTo, copyTo, copyToDevelopers, "", msg, "A Notification from " + clientName.ToUpper() + " New VehicleOvernightParking Registration Application", true);
        }
        #endregion
        #region Vehicle Overnight Parking Fee
        /// <summary>
        /// This is the only sender for the fee type. Awaiting it completes with no email or SMS for
        /// any crudaction.
        /// </summary>
        public async Task SendVehicleOvernightParkingFeeMessage(VehicleOvernightParkingFee VehicleOvernightParkingFee, CrudAction crudaction = CrudAction.Create) {
            if (crudaction == CrudAction.Create) { }
            if (crudaction == CrudAction.Edit) { }
            if (crudaction == CrudAction.Delete) { }
        }
        #endregion
    }
}
