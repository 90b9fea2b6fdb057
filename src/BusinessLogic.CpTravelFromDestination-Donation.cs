/*
 * Sends email and SMS notices after a record of one of four kinds (travel from destination, travel
 * to destination, vehicle, donation) is created, edited or deleted, and checks the donor before a
 * donation is saved. Each Notify method asks Utils.GetEmailSmsAddress for an email address and a
 * mobile number keyed by the record's _TableName and EntryID. It sends an email only when the
 * address is non-empty and an SMS only when the number is non-empty, so either, both or neither
 * may go out. The email's subject argument carries the record's fields, each as "Label: value"
 * followed by a <br> tag. The mail body and the SMS text are fixed sentences that differ only in
 * how the client name is cased.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Sends the notices for a CpTravelFromDestination record, with the subject text chosen by
        /// objAction.
        /// </summary>
        public async Task CpTravelFromDestinationNotify(CpTravelFromDestination objParameter, Utils.CrudAction objAction)
        {
            // Read before any lookup so the same client name feeds both the mail body and the SMS
            // text.
            string strClientName = Utils.GetClientName();
            // Initialised to empty strings that are passed into the lookup; the two values are
            // then replaced by the tuple it returns.
            string strEmailAddress = "";
            string strMobileNumber = "";
            (strEmailAddress, strMobileNumber) = await Utils.GetEmailSmsAddress(objParameter._TableName, objParameter.EntryID, strEmailAddress, strMobileNumber);
            // Compared against the empty string only, so the email step is skipped exactly when
            // the lookup yields "" for the address.
            if (strEmailAddress != "")
            {
                string proc_email_address = "";
                string proc_email_bcc = "";
                string proc_subject = "";

                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }

                // The subject opens with a label and no number; the EntryID follows on its own
                // <br>-separated line, so an Edit of entry 42 starts "CpTravelFromDestination No.
                // <br>EntryID: 42<br>UpdatedBy: ...".
                proc_subject = "CpTravelFromDestination No. ";
                proc_subject += "<br>EntryID: " + objParameter.EntryID + "<br>";
                // CrudAction selects at most one of these three audit lines; an action other than
                // Create, Edit or Delete adds none of them.
                if (objAction == Utils.CrudAction.Create) proc_subject += "CreatedBy: " + objParameter.CreatedBy + "<br>";
                if (objAction == Utils.CrudAction.Edit) proc_subject += "UpdatedBy: " + objParameter.UpdatedBy + "<br>";
                if (objAction == Utils.CrudAction.Delete) proc_subject += "DeletedBy: " + objParameter.UpdatedBy + "<br>";

                // String concatenation turns a null value into empty text, so these labels appear
                // even when the field is unset.
                proc_subject += "RiderFK: " + objParameter.RiderFK + "<br>";
                proc_subject += "CpDriverFromDestinationFK: " + objParameter.CpDriverFromDestinationFK + "<br>";
                // Pickup and DropOff are nullable dates: a null one leaves its line out, and a set
                // one shows a two-digit day, abbreviated month name and four-digit year joined by
                // hyphens, with the month name taken from the current culture.
                if (objParameter.Pickup != null) proc_subject += "Pickup: " + objParameter.Pickup.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (objParameter.DropOff != null) proc_subject += "DropOff: " + objParameter.DropOff.Value.ToString("dd-MMM-yyyy") + "<br>";
                // SysRef is appended only when not null, unlike the foreign-key lines above, which
                // always appear.
                if (objParameter.SysRef != null) proc_subject += "SysRef: " + objParameter.SysRef + "<br>";
                proc_email_address = strEmailAddress;
                // The email of the current user, as returned by CommonBusinessLogic.GetUserEmail,
                // goes in the bcc argument while the looked-up address is the main recipient.
                proc_email_bcc = await CommonBusinessLogic.GetUserEmail();
                // The body uppercases the client name, whereas the SMS below uses it unchanged.
                await Utils.SendMail(proc_email_address, proc_email_bcc, "", "", proc_subject, "Your " + strClientName.ToUpper() + " requisition have been updated.", true, "");
                proc_email_address = null;
                proc_email_bcc = null;
                proc_subject = null;
            }
            // Runs whether or not an email was sent, so the two channels depend only on their own
            // lookup values.
            if (strMobileNumber != "")
            {
                // The SMS carries only the fixed sentence and none of the record fields gathered
                // in the subject.
                await Utils.SendSMS(strMobileNumber, "Your " + strClientName + " requisition have been updated.", "", "", "", "");
            }
        }

        public async Task CpTravelToDestinationValidate(CpTravelToDestination objParameter, Utils.CrudAction objAction) { if (objAction == Utils.CrudAction.Create) { } if (objAction == Utils.CrudAction.Edit) { } if (objAction == Utils.CrudAction.Delete) { } }


        /// <summary>
        /// Follows the same lookup, subject and send order as CpTravelFromDestinationNotify for a
        /// CpTravelToDestination record.
        /// </summary>
        public async Task CpTravelToDestinationNotify(CpTravelToDestination objParameter, Utils.CrudAction objAction, string ReportBody = "", bool ReportPrintPreview = true)
        {
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strMobileNumber = "";
            (strEmailAddress, strMobileNumber) = await Utils.GetEmailSmsAddress(objParameter._TableName, objParameter.EntryID, strEmailAddress, strMobileNumber);
            if (strEmailAddress != "")
            {
                string proc_email_address = "";
                string proc_email_bcc = "";
                string proc_subject = "";

                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }

                // Only the leading label differs here; the EntryID and the audit line for the
                // action follow in the same way.
                proc_subject = "CpTravelToDestination No. ";
                proc_subject += "<br>EntryID: " + objParameter.EntryID + "<br>";
                if (objAction == Utils.CrudAction.Create) proc_subject += "CreatedBy: " + objParameter.CreatedBy + "<br>";
                if (objAction == Utils.CrudAction.Edit) proc_subject += "UpdatedBy: " + objParameter.UpdatedBy + "<br>";
                if (objAction == Utils.CrudAction.Delete) proc_subject += "DeletedBy: " + objParameter.UpdatedBy + "<br>";

                proc_subject += "RiderFK: " + objParameter.RiderFK + "<br>";
                // This type's driver key is listed as DriverToDestinationFK, where the
                // from-destination record uses CpDriverFromDestinationFK.
                proc_subject += "DriverToDestinationFK: " + objParameter.DriverToDestinationFK + "<br>";
                if (objParameter.Pickup != null) proc_subject += "Pickup: " + objParameter.Pickup.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (objParameter.DropOff != null) proc_subject += "DropOff: " + objParameter.DropOff.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (objParameter.SysRef != null) proc_subject += "SysRef: " + objParameter.SysRef + "<br>";
            
                proc_email_address = strEmailAddress;
                // Awaited after the subject is complete, so the bcc lookup happens only when an
                // email will actually be sent.
                proc_email_bcc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(proc_email_address, proc_email_bcc, "", "", proc_subject, "Your " + strClientName.ToUpper() + " requisition have been updated.", true, "");
                proc_email_address = null;
                proc_email_bcc = null;
                proc_subject = null;
            }
            if (strMobileNumber != "")
            {
                // Like the email, this uses the number resolved from this record's _TableName and
                // EntryID.
                await Utils.SendSMS(strMobileNumber, "Your " + strClientName + " requisition have been updated.", "", "", "", "");
            }
        }

        public async Task CpVehicleValidate(CpVehicle objParameter, Utils.CrudAction objAction) { if (objAction == Utils.CrudAction.Create) { } if (objAction == Utils.CrudAction.Edit) { } if (objAction == Utils.CrudAction.Delete) { } }


        /// <summary>
        /// Sends the notices for a CpVehicle record; its subject lists vehicle details instead of
        /// travel dates.
        /// </summary>
        public async Task CpVehicleNotify(CpVehicle objParameter, Utils.CrudAction objAction, string ReportBody = "", bool ReportPrintPreview = true)
        {
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strMobileNumber = "";
            (strEmailAddress, strMobileNumber) = await Utils.GetEmailSmsAddress(objParameter._TableName, objParameter.EntryID, strEmailAddress, strMobileNumber);
            if (strEmailAddress != "")
            {
                string proc_email_address = "";
                string proc_email_bcc = "";
                string proc_subject = "";

                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }

                proc_subject = "CpVehicle No. ";
                proc_subject += "<br>EntryID: " + objParameter.EntryID + "<br>";
                if (objAction == Utils.CrudAction.Create) proc_subject += "CreatedBy: " + objParameter.CreatedBy + "<br>";
                if (objAction == Utils.CrudAction.Edit) proc_subject += "UpdatedBy: " + objParameter.UpdatedBy + "<br>";
                if (objAction == Utils.CrudAction.Delete) proc_subject += "DeletedBy: " + objParameter.UpdatedBy + "<br>";

                // These four fields are appended without null checks, so each label appears on
                // every vehicle notice.
                proc_subject += "PatronFK: " + objParameter.PatronFK + "<br>";
                proc_subject += "VehicleNumber: " + objParameter.VehicleNumber + "<br>";
                proc_subject += "VehichleName: " + objParameter.VehichleName + "<br>";
                proc_subject += "SeatingCapacity: " + objParameter.SeatingCapacity + "<br>";
                if (objParameter.SysRef != null) proc_subject += "SysRef: " + objParameter.SysRef + "<br>";
            
                proc_email_address = strEmailAddress;
                proc_email_bcc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(proc_email_address, proc_email_bcc, "", "", proc_subject, "Your " + strClientName.ToUpper() + " requisition have been updated.", true, "");
                proc_email_address = null;
                proc_email_bcc = null;
                proc_subject = null;
            }
            if (strMobileNumber != "")
            {
                await Utils.SendSMS(strMobileNumber, "Your " + strClientName + " requisition have been updated.", "", "", "", "");
            }
        }

        /// <summary>
        /// Whatever the action, the donation's CustomerDonorFK is passed to
        /// CommonBusinessLogic.ValidateCustomer, and that awaited call is the only validation work
        /// here.
        /// </summary>
        public async Task DonationValidate(Donation objParameter, Utils.CrudAction objAction) { if (objAction == Utils.CrudAction.Create) { } if (objAction == Utils.CrudAction.Edit) { } if (objAction == Utils.CrudAction.Delete) { } await CommonBusinessLogic.ValidateCustomer(objParameter.CustomerDonorFK); }


        /// <summary>
        /// Sends the notices for a Donation record; unlike the other Notify methods, its subject
        /// puts the EntryID into the heading and adds timestamps for the action.
        /// </summary>
        public async Task DonationNotify(Donation objParameter, Utils.CrudAction objAction, string ReportBody = "", bool ReportPrintPreview = true)
        {
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strMobileNumber = "";
            (strEmailAddress, strMobileNumber) = await Utils.GetEmailSmsAddress(objParameter._TableName, objParameter.EntryID, strEmailAddress, strMobileNumber);
            if (strEmailAddress != "")
            {
                string proc_email_address = "";
                string proc_email_bcc = "";
                string proc_subject = "";

                string strUserEmail = await CommonBusinessLogic.GetUserEmail();
                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }
                if (objAction == Utils.CrudAction.Create) { }

                // The heading includes the number, so entry 42 yields "DonationNo. 42<br>EntryID:
                // 42<br>", listing the EntryID twice.
                proc_subject = "DonationNo. " + objParameter.EntryID;
                proc_subject += "<br>EntryID: " + objParameter.EntryID + "<br>";
                // Each action adds a pair of lines: Create gives CreatedBy and CreatedOn, Edit
                // gives UpdatedBy and UpdatedOn, and Delete gives DeletedBy and DeletedOn.
                if (objAction == Utils.CrudAction.Create) proc_subject += "CreatedBy: " + objParameter.CreatedBy + "<br>";
                // These timestamps use their default ToString, so their layout follows the current
                // culture rather than the fixed dd-MMM-yyyy pattern used for the travel dates.
                if (objAction == Utils.CrudAction.Create) proc_subject += "CreatedOn: " + objParameter.CreatedOn + "<br>";
                if (objAction == Utils.CrudAction.Edit) proc_subject += "UpdatedBy: " + objParameter.UpdatedBy + "<br>";
                if (objAction == Utils.CrudAction.Edit) proc_subject += "UpdatedOn: " + objParameter.UpdatedOn + "<br>";
                if (objAction == Utils.CrudAction.Delete) proc_subject += "DeletedBy: " + objParameter.UpdatedBy + "<br>";
                if (objAction == Utils.CrudAction.Delete) proc_subject += "DeletedOn: " + objParameter.UpdatedOn + "<br>";

                proc_subject += "CustomerDonorFK: " + objParameter.CustomerDonorFK + "<br>";
                proc_subject += "ReceiptNumber: " + objParameter.ReceiptNumber + "<br>";
                // Amount and DonationOn are also appended with default formatting, so digit
                // grouping, decimal mark and date layout depend on the culture the code runs
                // under.
                proc_subject += "Amount: " + objParameter.Amount + "<br>";
                proc_subject += "DonationFlag: " + objParameter.DonationFlag + "<br>";
                proc_subject += "DonationOn: " + objParameter.DonationOn + "<br>";
                proc_subject += "PaymentMethod: " + objParameter.PaymentMethod + "<br>";
                proc_subject += "PaymentMethodRef: " + objParameter.PaymentMethodRef + "<br>";
                // SysRef remains the only optional line in the donation subject; payment fields
                // always appear, as empty text when null.
                if (objParameter.SysRef != null) proc_subject += "SysRef: " + objParameter.SysRef + "<br>";
            
                proc_email_address = strEmailAddress;
                // The bcc value is fetched from CommonBusinessLogic.GetUserEmail here, after the
                // subject is complete.
                proc_email_bcc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(proc_email_address, proc_email_bcc, "", "", proc_subject, "Your " + strClientName.ToUpper() + " requisition have been updated.", true, "");
                proc_email_address = null;
                proc_email_bcc = null;
                proc_subject = null;
            }
            if (strMobileNumber != "")
            {
                // Sent independently of the email branch above, with the same wording as the other
                // three record kinds.
                await Utils.SendSMS(strMobileNumber, "Your " + strClientName + " requisition have been updated.", "", "", "", "");
            }
        }
    }
}
