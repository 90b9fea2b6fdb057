/*
 * Supplies the courier agent hooks of the shared BusinessLogic partial class: a pass that runs
 * each string column of a CourierAgent through MyUtils.NullVal, a pre-save check, and an
 * after-post step that sends notifications. The pre-save step validates the linked non-corporate
 * customer only when one is set. The after-post step asks Utils.GetEmailSmsAddress who is
 * subscribed to the "CourierAgent" table for this entry. It then builds a plain-text summary and
 * emails it, and sends a short SMS, each only when that channel's recipient string is non-empty.
 * The attachment hook reuses CourierAgentAfterPost, passing in the parent agent.
 */
using Dapper;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Normalises the record in place: each listed string column is passed to MyUtils.NullVal
        /// with the type name "System.String", and the ToString() of the result is stored back on
        /// the same property. Dates, flags, keys and decimals are not touched here and keep their
        /// nullable values, which is why the notification code below tests them for null before
        /// casting.
        /// </summary>
        private static void TypeCastCourierAgent(ref CourierAgent mGetRec)
        {
            #region TypCastColumn
            mGetRec.CourierAgentReference = MyUtils.NullVal(mGetRec.CourierAgentReference, "System.String").ToString();
            mGetRec.CourierAgentName = MyUtils.NullVal(mGetRec.CourierAgentName, "System.String").ToString();
            mGetRec.CourierAgentAddress = MyUtils.NullVal(mGetRec.CourierAgentAddress, "System.String").ToString();
            mGetRec.CourierAgentPostcode = MyUtils.NullVal(mGetRec.CourierAgentPostcode, "System.String").ToString();
            mGetRec.CourierAgentCityCountyFreeTxt = MyUtils.NullVal(mGetRec.CourierAgentCityCountyFreeTxt, "System.String").ToString();
            mGetRec.CourierAgentTel = MyUtils.NullVal(mGetRec.CourierAgentTel, "System.String").ToString();
            mGetRec.CourierAgentFax = MyUtils.NullVal(mGetRec.CourierAgentFax, "System.String").ToString();
            mGetRec.CourierAgentEmail = MyUtils.NullVal(mGetRec.CourierAgentEmail, "System.String").ToString();
            mGetRec.CourierAgentWeb = MyUtils.NullVal(mGetRec.CourierAgentWeb, "System.String").ToString();
            mGetRec.CourierAgentNotes = MyUtils.NullVal(mGetRec.CourierAgentNotes, "System.String").ToString();
            mGetRec.CompanyRegistrationNumber = MyUtils.NullVal(mGetRec.CompanyRegistrationNumber, "System.String").ToString();
            mGetRec.VatRegistration = MyUtils.NullVal(mGetRec.VatRegistration, "System.String").ToString();
            mGetRec.MinedCalculation = MyUtils.NullVal(mGetRec.MinedCalculation, "System.String").ToString();
            mGetRec.MultipleHopAnchorOption = MyUtils.NullVal(mGetRec.MultipleHopAnchorOption, "System.String").ToString();
            mGetRec.SpecialPriceRunSheetOnly = MyUtils.NullVal(mGetRec.SpecialPriceRunSheetOnly, "System.String").ToString();
            mGetRec.SwapSelectedAddress = MyUtils.NullVal(mGetRec.SwapSelectedAddress, "System.String").ToString();
            mGetRec.CourierAgentWorkAddress = MyUtils.NullVal(mGetRec.CourierAgentWorkAddress, "System.String").ToString();
            mGetRec.CourierAgentWorkPostcode = MyUtils.NullVal(mGetRec.CourierAgentWorkPostcode, "System.String").ToString();
            mGetRec.CourierAgentWorkCityCountyFreeTxt = MyUtils.NullVal(mGetRec.CourierAgentWorkCityCountyFreeTxt, "System.String").ToString();
            // Longitude and Latitude are string columns, so they are cleaned like any text and
            // later printed exactly as stored rather than formatted as numbers.
            mGetRec.Longitude = MyUtils.NullVal(mGetRec.Longitude, "System.String").ToString();
            mGetRec.Latitude = MyUtils.NullVal(mGetRec.Latitude, "System.String").ToString();
            mGetRec.DriverLicenceNumber = MyUtils.NullVal(mGetRec.DriverLicenceNumber, "System.String").ToString();
            mGetRec.DriverLicenceNotes = MyUtils.NullVal(mGetRec.DriverLicenceNotes, "System.String").ToString();
            // The expiry date is held as text, and CourierAgentAfterPost runs DateTime.Parse on it
            // whenever it is non-null, so any non-null value left here must parse as a date or the
            // notification throws.
            mGetRec.DriverLicenceExpirationDate = MyUtils.NullVal(mGetRec.DriverLicenceExpirationDate, "System.String").ToString();
            mGetRec.VehicleRegNumber1 = MyUtils.NullVal(mGetRec.VehicleRegNumber1, "System.String").ToString();
            mGetRec.VehicleLicenceNotes1 = MyUtils.NullVal(mGetRec.VehicleLicenceNotes1, "System.String").ToString();
            mGetRec.VehicleLicenceExpirationDate1 = MyUtils.NullVal(mGetRec.VehicleLicenceExpirationDate1, "System.String").ToString();
            mGetRec.VehicleRegNumber2 = MyUtils.NullVal(mGetRec.VehicleRegNumber2, "System.String").ToString();
            mGetRec.VehicleLicenceNotes2 = MyUtils.NullVal(mGetRec.VehicleLicenceNotes2, "System.String").ToString();
            mGetRec.VehicleLicenceExpirationDate2 = MyUtils.NullVal(mGetRec.VehicleLicenceExpirationDate2, "System.String").ToString();
            mGetRec.VehicleRegNumber3 = MyUtils.NullVal(mGetRec.VehicleRegNumber3, "System.String").ToString();
            mGetRec.VehicleLicenceNotes3 = MyUtils.NullVal(mGetRec.VehicleLicenceNotes3, "System.String").ToString();
            mGetRec.VehicleLicenceExpirationDate3 = MyUtils.NullVal(mGetRec.VehicleLicenceExpirationDate3, "System.String").ToString();
            mGetRec.SysRef = MyUtils.NullVal(mGetRec.SysRef, "System.String").ToString();
            #endregion
        }

        /// <summary>
        /// Pre-save hook for a courier agent; the same check runs for create, edit and delete
        /// because action is not consulted.
        /// </summary>
        public static async Task CourierAgentEvent(CourierAgent courierAgent, Utils.CrudAction action)
        {
            #region Validation
            // Only agents linked to a non-corporate record are validated. The navigation property
            // NoncorporateNoncorporateFK, not the key, is what goes to
            // CommonBusinessLogic.ValidateCustomer, so it must be loaded whenever NoncorporateFK
            // is set; any exception from that awaited call propagates to the caller.
            if (courierAgent.NoncorporateFK != null)
                await CommonBusinessLogic.ValidateCustomer(courierAgent.NoncorporateNoncorporateFK);
            #endregion validation
        }

        /// <summary>
        /// Runs after a create, edit or delete has been saved; action only decides which "By" line
        /// the email carries.
        /// </summary>
        public static async Task CourierAgentAfterPost(
            CourierAgent courierAgent,
            Utils.CrudAction action,
            string message,
            bool CourierMode = false)
        {
            #region Email & SMS Notifications

            // clientname is upper-cased for the email's closing line and subject but used as
            // stored in the SMS text.
            string clientname = Utils.GetClientName();
            string ToEmail = "";
            // Both recipient strings start empty and are replaced by the pair that
            // Utils.GetEmailSmsAddress returns for the literal table name "CourierAgent" and this
            // EntryID; the sibling hooks pass the record's _TableName instead.
            string ToSMS = "";

            (ToEmail, ToSMS) = await Utils.GetEmailSmsAddress("CourierAgent", courierAgent.EntryID, ToEmail, ToSMS);

            // An empty recipient string means nobody is subscribed to that channel, and that whole
            // branch is skipped.
            if (ToEmail != "")
            {
                string mailText = "";
                // The body is plain text of "Label : value" lines joined with "\n"; unconditional
                // lines concatenate the property directly, so a null string prints as an empty
                // value after its label.
                mailText = "Courier Agent Accepted.\n\n" + "Entry ID : " + courierAgent.EntryID + "\n";
                // Because these are equality tests on one value, exactly one "By" line is added
                // for Create, Edit or Delete, and none for any other action; deletions reuse
                // UpdatedBy.
                if (action == Utils.CrudAction.Create) mailText += "Created By : " + courierAgent.CreatedBy + "\n";
                if (action == Utils.CrudAction.Edit) mailText += "Updated By : " + courierAgent.UpdatedBy + "\n";
                if (action == Utils.CrudAction.Delete) mailText += "Deleted By : " + courierAgent.UpdatedBy + "\n";
                mailText += "Courier Agent Reference : " + courierAgent.CourierAgentReference + "\n";
                mailText += "Courier Agent Name : " + courierAgent.CourierAgentName + "\n";
                mailText += "Courier Agent Address : " + courierAgent.CourierAgentAddress + "\n";
                mailText += "Courier Agent Postcode : " + courierAgent.CourierAgentPostcode + "\n";
                mailText += "Courier Agent City/County (Free Text) : " + courierAgent.CourierAgentCityCountyFreeTxt + "\n";
                // Nullable dates and flags print only when set, and each cast relies on that null
                // test; DateCreated shows day-first with a 24-hour time to the minute, while
                // AgreedStartDate shows the date only.
                if (courierAgent.DateCreated != null) mailText += "Date Created : " + ((DateTime)courierAgent.DateCreated).ToString("dd-MM-yyyy HH:mm") + "\n";
                if (courierAgent.AgreedStartDate != null) mailText += "Agreed Start Date : " + ((DateTime)courierAgent.AgreedStartDate).ToString("dd-MM-yyyy") + "\n";
                mailText += "Courier Agent Tel : " + courierAgent.CourierAgentTel + "\n";
                mailText += "Courier Agent Fax : " + courierAgent.CourierAgentFax + "\n";
                // Lookup-backed fields print as "key : name", reading the name through the
                // navigation property, which therefore has to be loaded whenever its key is set.
                if (courierAgent.NoncorporateFK != null) mailText += "Corporate/Non-Corporate Va Name : " + courierAgent.NoncorporateFK + " : " + courierAgent.NoncorporateNoncorporateFK.NoncorporateVaName + "\n";
                mailText += "Courier Agent Email : " + courierAgent.CourierAgentEmail + "\n";
                mailText += "Courier Agent Web : " + courierAgent.CourierAgentWeb + "\n";
                if (courierAgent.CourierAgentStatusFK.HasValue) mailText += "Courier Agent Status : " + courierAgent.CourierAgentStatusFK + " : " + courierAgent.CourierAgentStatusCourierAgentStatusFK.CourierAgentStatusName + "\n";
                if (courierAgent.CourierAgentTypeFK.HasValue) mailText += "Courier Agent Type : " + courierAgent.CourierAgentTypeFK + " : " + courierAgent.CourierAgentTypeCourierAgentTypeFK.CourierAgentTypeName + "\n";
                mailText += "Courier Agent Notes : " + courierAgent.CourierAgentNotes + "\n";
                mailText += "Co Registration Num : " + courierAgent.CompanyRegistrationNumber + "\n";
                mailText += "VAT Registration Num : " + courierAgent.VatRegistration + "\n";
                // Nullable booleans render as Yes or No; a null flag drops the line entirely
                // rather than printing No.
                if (courierAgent.MultiDrop != null) mailText += "Multi Drop : " + ((bool)courierAgent.MultiDrop ? "Yes" : "No") + "\n";
                mailText += "Minded Calc % : " + courierAgent.MinedCalculation + "\n";
                // The radio option is always printed here, and " : N days" is appended only when
                // ConfirmationDays is set; for example, with 5 days the line reads "Confirmation
                // (Optional) : <option> : 5 days".
                if (courierAgent.ConfirmationRadioOption != null) mailText += "Confirmation (Optional) : " + courierAgent.ConfirmationRadioOption + (courierAgent.ConfirmationDays != null ? (" : " + courierAgent.ConfirmationDays + " days") : "") + "\n";
                if (courierAgent.BackloadValue != null) mailText += "Backload Value : " + courierAgent.BackloadValue + "\n";
                if (courierAgent.BackloadInvRate != null) mailText += "Backload Inv Rate : " + courierAgent.BackloadInvRate + "\n";
                if (courierAgent.VatCalculation != null) mailText += "Vat Calculation : " + ((bool)courierAgent.VatCalculation ? "Yes" : "No") + "\n";
                if (courierAgent.BackloadPenaltyRate != null) mailText += "BackLoad Penalty Rate : " + courierAgent.BackloadPenaltyRate + "\n";
                if (courierAgent.MonthlyInvoiceCalculation != null) mailText += "Monthly Invoice Calculation : " + ((bool)courierAgent.MonthlyInvoiceCalculation ? "Yes" : "No") + "\n";
                // The "#,#.00" format with a literal pound sign turns 1234.5 into £1,234.50, but 0
                // into £.00 because # drops a zero integer part; separators follow the current
                // culture.
                if (courierAgent.Creditlimit != null) mailText += "Credit Limit : £" + ((decimal)courierAgent.Creditlimit).ToString("#,#.00") + "\n";
                if (courierAgent.WeeklyInvoice != null) mailText += "Weekly Invoice : " + ((bool)courierAgent.WeeklyInvoice ? "Yes" : "No") + "\n";
                if (courierAgent.CourierInvoicesCollectionCalculation != null) mailText += "Invoices Collections (mined 0-20%) : " + ((bool)courierAgent.CourierInvoicesCollectionCalculation ? "Yes" : "No") + "\n";
                if (courierAgent.Isgeneralagent != null) mailText += "Is-General-Agent (mined 0-20%) : " + ((bool)courierAgent.Isgeneralagent ? "Yes" : "No") + "\n";
                // One append split over two lines: the grade key followed by
                // GradeGradeFK.GradeCode.
                if (courierAgent.GradeFK != null) mailText += "Letter Grade As Per Vrs : " + courierAgent.GradeFK + " : "
                    + courierAgent.GradeGradeFK.GradeCode + "\n";
                if (courierAgent.GradePercentage != null) mailText += "Grade Percentage : " + courierAgent.GradePercentage + "\n";
                if (courierAgent.CourierAgentVehicleTypeFK != null) mailText += "Courier Agent Vehicle Types : " + courierAgent.CourierAgentVehicleTypeFK + " : " + courierAgent.CourierAgentVehicleTypeCourierAgentVehicleTypeFK.CourierAgentVehicleTypeName + "\n";
                if (courierAgent.SundaryCandCPrices != null) mailText += "Sunday COLLECTION AND DELIVERY £ Prices: " + ((bool)courierAgent.SundaryCandCPrices ? "Yes" : "No") + "\n";
                if (courierAgent.MultipleHopAnchorOption != null) mailText += "Multiple Hop Anchor Option: " + courierAgent.MultipleHopAnchorOption + "\n";
                if (courierAgent.AverageDeliveryTimeMins != null) mailText += "Average Delivery Time :  " + courierAgent.AverageDeliveryTimeMins + "\n";
                // The D&N time keys are cast to int and printed as raw numbers, with no lookup and
                // no time formatting.
                if (courierAgent.ImmediateDNSFromTimeFK != null) mailText += "Immediate D&N - From Time (m) :  " + ((int)courierAgent.ImmediateDNSFromTimeFK).ToString() + "\n";
                if (courierAgent.ImmediateDNSToTimeFK != null) mailText += "Immediate D&N - To Time (m) :  " + ((int)courierAgent.ImmediateDNSToTimeFK).ToString() + "\n";
                if (courierAgent.NormalDNSFromFK != null) mailText += "Today D&N - From Time :  " + ((int)courierAgent.NormalDNSFromFK).ToString() + "\n";
                if (courierAgent.NormalDNSToFK != null) mailText += "Today D&N - To Time :  " + ((int)courierAgent.NormalDNSToFK).ToString() + "\n";
                if (courierAgent.CollectionDelay != null) mailText += "No of Collection Delay :  " + courierAgent.CollectionDelay + "\n";
                if (courierAgent.DeliveryDelay != null) mailText += "No of Delivery Delays :  " + courierAgent.DeliveryDelay + "\n";
                if (courierAgent.ModifiedBy != null) mailText += "Modified By : " + courierAgent.ModifiedBy + "\n";
                // DateModified is printed to the millisecond (HH:mm:ss.fff), unlike DateCreated,
                // which stops at minutes.
                if (courierAgent.DateModified != null) mailText += "Date Modified : " + ((DateTime)courierAgent.DateModified).ToString("dd-MM-yyyy HH:mm:ss.fff") + "\n";
                if (courierAgent.DriverLicenceReceived != null) mailText += "Drivers Licence Received : " + ((bool)courierAgent.DriverLicenceReceived ? "Yes" : "No") + "\n";
                // The expiry string is parsed with DateTime.Parse under the current culture and
                // re-emitted as dd-MM-yyyy; text that does not parse throws FormatException, which
                // ends the method before any email or SMS is sent.
                if (courierAgent.DriverLicenceExpirationDate != null) mailText += "Drivers Licence Expired Date : " +
                    DateTime.Parse(courierAgent.DriverLicenceExpirationDate).ToString("dd-MM-yyyy") + "\n";
                if (courierAgent.DriverLicenceNumber != null) mailText += "Driver Licence Number : " + courierAgent.DriverLicenceNumber + "\n";
                if (courierAgent.DriverLicenceNotes != null) mailText += "Driver Licence Notes : " + courierAgent.DriverLicenceNotes + "\n";
                // Vehicle licence expiry dates are appended as stored, without parsing, so they
                // appear in whatever format was saved.
                if (courierAgent.VehicleLicenceExpirationDate1 != null) mailText += "Vehicle Licence Expired Date1 : " + courierAgent.VehicleLicenceExpirationDate1 + "\n";
                if (courierAgent.VehicleRegNumber1 != null) mailText += "Vehicle Reg Num1 : " + courierAgent.VehicleRegNumber1 + "\n";
                if (courierAgent.VehicleLicenceNotes1 != null) mailText += "Vehicle Licence Notes1 : " + courierAgent.VehicleLicenceNotes1 + "\n";
                if (courierAgent.RegNumAndNotesConfirmed1 != null) mailText += "Reg & Insurance Confirmed1 : " + ((bool)courierAgent.RegNumAndNotesConfirmed1 ? "Yes" : "No") + "\n";
                if (courierAgent.VehicleLicenceExpirationDate2 != null) mailText += "Vehicle Licence Expired Date2 : " + courierAgent.VehicleLicenceExpirationDate2 + "\n";
                if (courierAgent.VehicleRegNumber2 != null) mailText += "Vehicle Reg Num2 : " + courierAgent.VehicleRegNumber2 + "\n";
                if (courierAgent.VehicleLicenceNotes2 != null) mailText += "Vehicle Licence Notes2 : " + courierAgent.VehicleLicenceNotes2 + "\n";
                if (courierAgent.RegNumAndNotesConfirmed2 != null) mailText += "Reg & Insurance Confirmed2 : " + ((bool)courierAgent.RegNumAndNotesConfirmed2 ? "Yes" : "No") + "\n";
                if (courierAgent.VehicleLicenceExpirationDate3 != null) mailText += "Vehicle Licence Expired Date3 : " + courierAgent.VehicleLicenceExpirationDate3 + "\n";
                if (courierAgent.VehicleRegNumber3 != null) mailText += "Vehicle Reg Num3 : " + courierAgent.VehicleRegNumber3 + "\n";
                if (courierAgent.VehicleLicenceNotes3 != null) mailText += "Vehicle Licence Notes3 : " + courierAgent.VehicleLicenceNotes3 + "\n";
                if (courierAgent.RegNumAndNotesConfirmed3 != null) mailText += "Reg & Insurance Confirmed3 : " + ((bool)courierAgent.RegNumAndNotesConfirmed3 ? "Yes" : "No") + "\n";
                if (courierAgent.CourierAgentRunsheetTypeFK.HasValue) mailText += "Run-sheet Print: " + courierAgent.CourierAgentRunsheetTypeFK + " : " + courierAgent.CourierAgentRunsheetTypeCourierAgentRunsheetTypeFK.CourierAgentRunsheetTypeName + "\n";
                // The swap, work-address and coordinate lines are written on every email, even
                // when their values are empty.
                mailText += "Swap Selected Address : " + courierAgent.SwapSelectedAddress + "\n";
                mailText += "Courier Agent Work Address : " + courierAgent.CourierAgentWorkAddress + "\n";
                mailText += "Courier Agent Work Postcode: " + courierAgent.CourierAgentWorkPostcode + "\n";
                mailText += "Courier Agent Work City/County (Free Text): " + courierAgent.CourierAgentWorkCityCountyFreeTxt + "\n";
                mailText += "Longitude: " + courierAgent.Longitude + "\n";
                mailText += "Latitude: " + courierAgent.Latitude + "\n";
                if (courierAgent.PostId != null) mailText += "Items not to be cross deliver to me PostID : " + courierAgent.PostId + "\n";
                // Compliance and proof-of-address dates take the same DateTime.Parse path as the
                // driver licence expiry and fail the same way on unparseable text.
                if (courierAgent.ComplianceSubmissionDate != null) mailText += "Compliance Submission Date : " + DateTime.Parse(courierAgent.ComplianceSubmissionDate).ToString("dd-MM-yyyy") + "\n";
                if (courierAgent.ComplianceExpiryDate != null) mailText += "Compliance Expiry Date : " + DateTime.Parse(courierAgent.ComplianceExpiryDate).ToString("dd-MM-yyyy") + "\n";
                if (courierAgent.ProofOfAddressDate != null) mailText += "Proof Of Address Date : " + DateTime.Parse(courierAgent.ProofOfAddressDate).ToString("dd-MM-yyyy") + "\n";
                mailText +=
                    "Web Page Name : " + clientname.ToUpper() + " Courier\n"
                    ;

                // The current user's address from CommonBusinessLogic.GetUserEmail is passed as
                // the second argument of SendMail, after the recipient string.
                string email = await CommonBusinessLogic.GetUserEmail();

                // The subject always says "Accepted", whichever action triggered the post.
                await Utils.SendMail(ToEmail, email, "",
                        "", mailText, clientname.ToUpper() + " :: Courier Agent Accepted", true);
            }

            // The SMS does not depend on the email: it goes out whenever SMS recipients exist,
            // even if there are no email recipients, and its fixed text is the same for every
            // action.
            if (ToSMS != "")
                await Utils.SendSMS(ToSMS, "A Courier agent has been created for " + clientname + " by ", "", "9421");
            #endregion
        }
    }
}
