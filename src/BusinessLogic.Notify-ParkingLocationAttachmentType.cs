/*
 * Builds and sends change notifications for several records, and holds validation hooks for some
 * of them. Each Notify method follows one path: read the client name, get an email address and a
 * mobile number for the record's table and EntryID from Utils.GetEmailSmsAddress, then send an
 * email if an address came back and an SMS if a number came back. The email body is a run of
 * "Label: value<BR>" lines, and the sender is the current user's address from
 * CommonBusinessLogic.GetUserEmail. Mailing is awaited before texting, so an exception while
 * mailing stops the SMS.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notification for a StudentExitMode record. The action decides which audit line
        /// goes into the email body.
        /// </summary>
        public static async Task Notify(StudentExitMode item, MyCode.Utils.CrudAction action)
        {
            // Read once and used in both the email subject and the SMS text.
            string sClientName = MyCode.Utils.GetClientName();

            // The empty string means "no recipient". Both values are passed into
            // GetEmailSmsAddress and replaced by the pair it returns.
            string sToClientEmailAddress = "";
            string sToClientMobileNumber = "";

            (sToClientEmailAddress, sToClientMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, sToClientEmailAddress, sToClientMobileNumber);

            // With no email address, no body is built and the user lookup is skipped. The SMS
            // branch below still runs.
            if (sToClientEmailAddress != ""){
                var   sBody = "StudentExitMode<BR>";
                      sBody = sBody + "StudentExitModeID: " + item.EntryID.ToString() + "<BR>";

                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other
                // action value adds no audit line.
                if (action == MyCode.Utils.CrudAction.Create   ) sBody = sBody + "StudentExitModeCreatedBy: " + item.CreatedBy.ToString() + "<BR>";
                if (action == MyCode.Utils.CrudAction.Edit  ) sBody = sBody + "StudentExitModeUpdatedBy: " + item.UpdatedBy.ToString() + "<BR>";
                if (action == MyCode.Utils.CrudAction.Delete) sBody = sBody + "StudentExitModeUpdatedBy: " + item.UpdatedBy.ToString() + "<BR>";

                              // The name is HTML-encoded because the body uses <BR> markup. For
                              // example, "Bus & Car" becomes "Bus &amp; Car" and shows as typed
                              // instead of being read as markup.
                              sBody = sBody + "StudentExitModeName: " + WebUtility.HtmlEncode(item.ExitModeName) + "<BR>";

                string sFromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject says "has been added" whatever the action. The recipient, the user's
                // address and the subject are the only arguments that come from the record or
                // context.
                await ErpWeb.Services.MyCode.Utils.SendMail(sToClientEmailAddress,sFromAddress,"",""
                                                          , sBody
                                                          , ErpWeb.Services.MyCode.Utils.applicationName +"  "  + sClientName.ToUpper()  + ": A  StudentExitMode has been added!!!", true, "");
            }

            if (sToClientMobileNumber != "") {
                // The SMS carries only the record kind and client name, not the field values, plus
                // the shared registration code.
                await ErpWeb.Services.MyCode.Utils.SendSMS(sToClientMobileNumber
                                                          , "StudentExitMode " + sClientName
                                                          , "", ErpWeb.Services.MyCode.Utils.registrationCode, "", "");
            }
        }
        /// <summary>
        /// Notifies about a StudentRegistration. Its body lists the enrolment fields, and optional
        /// fields appear only when they hold a value.
        /// </summary>
        public static async Task NotifyStudentRegistrationAfterPost(StudentRegistration item, MyCode.Utils.CrudAction action, string notificationParam, bool param)
        {
            string sClientName      = MyCode.Utils.GetClientName();

            string sToClientEmailAddress = "";
            string sToClientMobileNumber = "";

            (sToClientEmailAddress, sToClientMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, sToClientEmailAddress, sToClientMobileNumber);

            if (sToClientEmailAddress != "")
            {
                var sBody = "StudentRegistration<BR>";
                      // These labels say StudentGuardian while the object is a
                      // StudentRegistration. Match the existing labels when adding lines.
                      sBody = sBody + "KinderGarden StudentGuardianID: " + item.EntryID.ToString() + "<BR>";

                if (action == MyCode.Utils.CrudAction.Create     ) sBody = sBody + "KinderGarden StudentGuardianCreatedBy: "  + item.CreatedBy.ToString() + "<BR>";
                if (action == MyCode.Utils.CrudAction.Edit) sBody = sBody + "KinderGarden StudentGuardianUpdatedBy" + ": " + item.UpdatedBy.ToString() + "<BR>";
                if (action == MyCode.Utils.CrudAction.Delete) sBody = sBody + "KinderGarden StudentGuardianUpdatedBy" + ": " + item.UpdatedBy.ToString() + "<BR>";

                                sBody = sBody + "StudentGuardianSchoolYearFK: " + item.SchoolYearFK.ToString() + "<BR>";
                                sBody = sBody + "StudentGuardianStudentFK: "    + item.StudentFK.ToString() + "<BR>";
                                // DateEnrolled is printed to the second in a sortable
                                // year-month-day 24-hour form. The nullable dates below use the
                                // same pattern through .Value.
                                sBody = sBody + "StudentGuardianDateEnrolled: " + item.DateEnrolled.ToString("yyyy-MM-dd HH:mm:ss") + "<BR>";
                // Each null check keeps the line out of the body entirely, rather than printing an
                // empty value. It also guards the .Value read.
                if (item.DateExited        != null) sBody = sBody + "StudentGuardianDateExited: "      + item.DateExited.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<BR>";
                // The "0" format prints the key with no decimals or group separators.
                if (item.StudentExitModeFK != null) sBody = sBody + "StudentGuardianStudentExitModeFK: " + item.StudentExitModeFK.Value.ToString("0") + "<BR>";
                // Free-text fields (Notes, SysRef) are HTML-encoded. Numeric keys and dates are
                // not, because their formatted text holds no markup characters.
                if (item.Notes             != null) sBody = sBody + "StudentGuardianNotes: "             + WebUtility.HtmlEncode(item.Notes) + "<BR>";
                if (item.BillingServiceItemFK     != null) sBody = sBody + "StudentGuardianBillingServiceItemFK: " + item.BillingServiceItemFK.Value.ToString("0") + "<BR>";
                if (item.SysRef            != null) sBody = sBody + "SysRef"                 + ": " + WebUtility.HtmlEncode(item.SysRef) + "<BR>";

                string sFromAddress = await CommonBusinessLogic.GetUserEmail();
                // Same sending path and subject pattern as the other Notify methods; only the
                // entity word changes.
                await ErpWeb.Services.MyCode.Utils.SendMail(sToClientEmailAddress, sFromAddress, "", ""
                                                          , sBody
                                                          , ErpWeb.Services.MyCode.Utils.applicationName + "  " + sClientName.ToUpper() + ": A  StudentGuardian has been added!!!", true, "");
            }

            if (sToClientMobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(sToClientMobileNumber
                                                          , "Student Guardian " + sClientName
                                                          , "", ErpWeb.Services.MyCode.Utils.registrationCode, "", "");
            }
        }

        /// <summary>
        /// Delegates the check to CommonBusinessLogic.ValidateCustomer, using the registration's
        /// NoncorporateStudentFK. The action is not consulted.
        /// </summary>
        public static async Task ValidateCustomerStudentRegistration(StudentRegistration item
                                                         , MyCode.Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateStudentFK
                                        , false, false);
        }

        /// <summary>
        /// Notifies about a ParkingAttendant. The attendant and location keys and TimeResumed are
        /// always listed; TimeClosed and SysRef appear only when set.
        /// </summary>
        public static async Task NotifyParkingAttendant(ParkingAttendant item, MyCode.Utils.CrudAction action, string notificationParam, bool param)
        {
            string sClientName = MyCode.Utils.GetClientName();

            string sToClientEmailAddress = "";
            string sToClientMobileNumber = "";

            (sToClientEmailAddress, sToClientMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, sToClientEmailAddress, sToClientMobileNumber);

            if (sToClientEmailAddress != "")
            {
                var sBody = "ParkingAttendant<BR>";
                      sBody = sBody + "ParkingAttendantID: " + item.EntryID.ToString() + "<BR>";

                if (action == MyCode.Utils.CrudAction.Create   ) sBody = sBody + "ParkingAttendantCreatedBy: " + item.CreatedBy.ToString() + "<BR>";
                // The Edit and Delete labels have no colon, unlike the Create label above.
                if (action == MyCode.Utils.CrudAction.Edit) sBody = sBody + "ParkingAttendantUpdatedBy " + item.UpdatedBy.ToString() + "<BR>";
                if (action == MyCode.Utils.CrudAction.Delete) sBody = sBody + "ParkingAttendantUpdatedBy " + item.UpdatedBy.ToString() + "<BR>";
                              sBody = sBody + "ParkingAttendantAttendantFK: " + item.AttendantFK.ToString() + "<BR>";
                              sBody = sBody + "ParkingAttendantParkingLocationFK: " + item.ParkingLocationFK.ToString() + "<BR>";
                              // Times here are formatted to the minute, not the second as in the
                              // registration body.
                              sBody = sBody + "ParkingAttendantTimeResumed: " + item.TimeResumed.ToString("yyyy-MM-dd HH:mm") + "<BR>";
                if (item.TimeClosed != null) sBody = sBody + "ParkingAttendantTimeClosed: " + item.TimeClosed.Value.ToString("yyyy-MM-dd HH:mm") + "<BR>";
                if (item.SysRef != null) sBody = sBody + "SysRef" + ": " + WebUtility.HtmlEncode(item.SysRef) + "<BR>";

                string sFromAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sToClientEmailAddress, sFromAddress, "", ""
                                                          , sBody
                                                          , ErpWeb.Services.MyCode.Utils.applicationName + "  " + sClientName.ToUpper() + ": A  ParkingAttendant has been added!!!", true, "");
            }

            if (sToClientMobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(sToClientMobileNumber
                                                          , "ParkingAttendant " + sClientName
                                                          , "", ErpWeb.Services.MyCode.Utils.registrationCode, "", "");
            }
        }

        /// <summary>
        /// Completes at once without reading item or action, so every ParkingAttendant passes this
        /// hook.
        /// </summary>
        public static async Task ValidateParkingAttendant(ParkingAttendant item
                                                         , MyCode.Utils.CrudAction action)
        {
            return;
        }

        /// <summary>
        /// Like the hook above, this accepts every ParkingLocationAttachment with no checks.
        /// </summary>
        public static async Task ValidateParkingLocationAttachment(ParkingLocationAttachment item
                                                                 , MyCode.Utils.CrudAction action)
        {
            return;
        }

        /// <summary>
        /// Notifies about a ParkingLocationAttachmentType, with a body of ID, audit line, name and
        /// optional notes and SysRef.
        /// </summary>
        public static async Task NotifyParkingLocationAttachmentType(ParkingLocationAttachmentType item, MyCode.Utils.CrudAction action, string notificationParam, bool param)
        {
            string sClientName = MyCode.Utils.GetClientName();

            string sToClientEmailAddress = "";
            string sToClientMobileNumber = "";

            (sToClientEmailAddress, sToClientMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, sToClientEmailAddress, sToClientMobileNumber);

            if (sToClientEmailAddress != "")
            {
                var sBody = "ParkingLocationAttachmentType<BR>";
                      sBody = sBody + "ParkingLocationAttachmentTypeID: " + item.EntryID.ToString() + "<BR>";

                // Only Create and Edit add an audit line, so a Delete notification carries neither
                // CreatedBy nor UpdatedBy.
                if (action == MyCode.Utils.CrudAction.Create     ) sBody = sBody + "ParkingLocationAttachmentTypeCreatedBy: " + item.CreatedBy.ToString() + "<BR>";
                if (action == MyCode.Utils.CrudAction.Edit) sBody = sBody + "ParkingLocationAttachmentTypeUpdatedBy: " + item.UpdatedBy.ToString() + "<BR>";

                                // Name is encoded without a null check; Notes and SysRef are
                                // skipped when null.
                                sBody = sBody + "ParkingLocationAttachmentTypeName: " + WebUtility.HtmlEncode(item.ParkingLocationAttachmentTypeName) + "<BR>";
                if (item.Notes != null) sBody = sBody + "ParkingLocationAttachmentTypeNotes: " + WebUtility.HtmlEncode(item.Notes) + "<BR>";
                if (item.SysRef != null) sBody = sBody + "SysRef" + ": " + WebUtility.HtmlEncode(item.SysRef) + "<BR>";

                string sFromAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sToClientEmailAddress, sFromAddress, "", ""
                                                          , sBody
                                                          , ErpWeb.Services.MyCode.Utils.applicationName + "  " + sClientName.ToUpper() + ": A  ParkingLocationAttachmentType has been added!!!", true, "");
            }

            if (sToClientMobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(sToClientMobileNumber
                                                          , "ParkingLocationAttachmentType " + sClientName
                                                          , "", ErpWeb.Services.MyCode.Utils.registrationCode, "", "");
            }
        }

        /// <summary>
        /// Accepts every ParkingLocationAttachmentType; the method returns without inspecting
        /// anything.
        /// </summary>
        public static async Task ValidateParkingLocationAttachmentType(ParkingLocationAttachmentType item, MyCode.Utils.CrudAction action)
        {
            return;
        }

        /// <summary>
        /// Unlike the others, this builds no email body. It uses the email lookup only as a
        /// condition for passing the work on to NotifyAfterPost.
        /// </summary>
        public static async Task NotifyParkingLocationAttachmentAfterPost(ParkingLocationAttachment item, MyCode.Utils.CrudAction action, string notificationParam, bool param)
        {
            string sClientName = MyCode.Utils.GetClientName();

            string sToClientEmailAddress = "";
            string sToClientMobileNumber = "";

            (sToClientEmailAddress, sToClientMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(item._TableName, item.EntryID, sToClientEmailAddress, sToClientMobileNumber);

            // The recipient address itself is not forwarded. It only gates whether NotifyAfterPost
            // runs.
            if (sToClientEmailAddress != "")
            {
                // The guard tests ParkingLocationFK, but the argument passed is
                // ParkingLocationParkingLocationFK, along with the caller's action,
                // notificationParam and param unchanged. A key of zero or below means no forwarded
                // notification.
                if (item.ParkingLocationFK > 0) await NotifyAfterPost(item.ParkingLocationParkingLocationFK, action, notificationParam, param);
            }

            if (sToClientMobileNumber != "")
            {
                // The SMS is sent on its own number check, whether or not an email address was
                // found or the forwarding above ran.
                await ErpWeb.Services.MyCode.Utils.SendSMS(sToClientMobileNumber
                                                          , "ParkingLocationAttachment " + sClientName
                                                          , "", ErpWeb.Services.MyCode.Utils.registrationCode, "", "");
            }
        }
    }
}
