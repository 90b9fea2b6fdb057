/*
 * Sends change notifications for four record kinds (job tax, meeting participant, meeting resource
 * and meeting vehicle pass) after a create, edit or delete. Each method asks
 * Utils.GetEmailSmsAddress for an email value and an SMS value tied to the record's table and
 * entry. When there is an email value, it builds an HTML summary of the record's fields and passes
 * it to Utils.SendMail along with the current user's email from CommonBusinessLogic.GetUserEmail.
 * When there is an SMS value, it sends a short text pointing the reader to that email. The email
 * step is always awaited before the SMS step, so a failure in the email step stops the SMS from
 * being sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds and sends the job tax notice. Action only picks which audit line appears:
        /// CreatedBy for Create, and UpdatedBy for Edit or Delete. Any other CrudAction value adds
        /// no audit line.
        /// </summary>
        public static async Task JobTax_Emails_SMS(JobTax JT, CrudAction Action)
        {
            // The client name appears in the subject, upper-cased, and in the SMS text as given.
            var Employee = Utils.GetClientName();
            // Both strings start empty and are replaced by the tuple returned from the lookup. An
            // empty result is what stops a channel from being used.
            string L = "";
            string M = "";

            (L, M) = await Utils.GetEmailSmsAddress(JT._TableName, JT.EntryID, L, M);

            // The check is an exact comparison with the empty string, so any other returned value,
            // null included, lets the email block run.
            if (L != "")
            {
                // The body is one HTML string joined with br tags. Free-text fields go through
                // HttpUtility.HtmlEncode, so a value like "A&B" shows as text instead of breaking
                // the markup. Numeric and date values are put in without encoding.
                string Email = $"<b>Job Tax Changes</b><br /><br />";
                Email += $"<b>Entry Reference:</b> {JT.EntryID}";

                // These three checks are independent and at most one can match, so the body
                // carries a single audit line.
                if (Action == CrudAction.Create) Email += $"<br /><b>Created By:</b> {HttpUtility.HtmlEncode(JT.CreatedBy)}";
                if (Action == CrudAction.Edit) Email += $"<br /><b>Updated By:</b> {HttpUtility.HtmlEncode(JT.UpdatedBy)}";
                if (Action == CrudAction.Delete) Email += $"<br /><b>Removed By:</b> {HttpUtility.HtmlEncode(JT.UpdatedBy)}";


                Email += $"<br /><b>Contract Job Reference:</b> {JT.JobFK}";
                Email += $"<br /><b>Commercial Tax Reference:</b> {JT.TaxTypeFK}";

                // Optional keys add a line only when they have a value. "#,##0" adds group
                // separators and drops decimals, so 1234567 shows as 1,234,567 under a culture
                // that uses commas. The separator comes from the current culture.
                if (JT.CustomerTaxAuthorityFK.HasValue) { Email += $"<br /><b>Customer Tax Authority Reference:</b> {JT.CustomerTaxAuthorityFK.Value.ToString("#,##0")}"; }
                if (JT.TaxAuthorityFK.HasValue) { Email += $"<br /><b>Tax Authority Reference:</b> {JT.TaxAuthorityFK.Value.ToString("#,##0")}"; }
                // The trailing extra semicolon is an empty statement and changes nothing.
                if (JT.CustomerTaxID != null) Email += $"<br /><b>Customer Tax ID:</b> {HttpUtility.HtmlEncode(JT.CustomerTaxID)}"; ;
                // The tax rate uses the default ToString, so it keeps its decimal places, unlike
                // the "#,##0" amounts.
                Email += $"<br /><b>Tax Rate:</b> {JT.TaxRate.ToString()}";
                // Amount is always listed and rounded to a whole number, so 1234.6 shows as 1,235.
                Email += $"<br /><b>Amount:</b> {JT.Amount.ToString("#,##0")}";
                // The line joins the currency key and its encoded name with a '#', as in
                // "5#Dollar" for key 5.
                if (JT.CurrencyFK != null) Email += $"<br /><b>Currency:</b> {JT.CurrencyFK.ToString()}#{HttpUtility.HtmlEncode(JT.CurrencyCurrencyFK.CurrencyName)}";
                // The transaction date shows only year, month and day. The time of day is dropped.
                Email += $"<br /><b>Transaction Date:</b> {JT.TransDate:yyyy-MM-dd}";
                Email += $"<br /><b>Local Reference:</b> {HttpUtility.HtmlEncode(JT.Reference)}";
                if (JT.Notes != null) Email += $"<br /><b>Notes:</b> {HttpUtility.HtmlEncode(JT.Notes)}";
                if (JT.SysRef != null) Email += $"<br /><b>System Reference:</b> {HttpUtility.HtmlEncode(JT.SysRef)}";
                if (JT.CostAllocation != null) Email += $"<br /><b>Cost Allocation:</b> {JT.CostAllocation.Value.ToString("#,##0")}";
                if (JT.ItemCount != null) Email += $"<br /><b>Item Count:</b> {JT.ItemCount.Value.ToString("#,##0")}";


                //Get the user email
                string FromAddress = L;

                //Fetch the user email and name
                string U = await CommonBusinessLogic.GetUserEmail();

                //Send the email address
                await Utils.SendMail(FromAddress, U, "", "", Email, Employee.ToUpper() + "'s Business", true, "");

                //Clean object
                FromAddress = null;
                U = null;
                Email = null;
            }

            // The SMS is sent on its own, whether or not an email was sent. The message carries
            // only the client name, not the record details.
            if (M != "")
            {
                //Send SMS
                await Utils.SendSMS(M, "Information from " + Employee + ". Please check your email for the information", "", "Text", "", "");
            }
        }



        /// <summary>
        /// Follows the same lookup, email and SMS steps as the job tax method, but for a meeting
        /// participant. Its body lists the meeting and participant keys, then any set optional
        /// fields.
        /// </summary>
        public static async Task MeetingParticipant_Emails_SMS(MeetingParticipant P, CrudAction Action, string ActionLogURL, bool CallBackRequired)
        {
            var Employee = Utils.GetClientName();
            string L = "";
            string M = "";

            (L, M) = await Utils.GetEmailSmsAddress(P._TableName, P.EntryID, L, M);

            if (L != "")
            {
                string Email = $"<b>Meeting Participant Changes</b><br /><br />";
                Email += $"<b>Entry Reference:</b> {P.EntryID}";

                if (Action == CrudAction.Create) Email += $"<br /><b>Created By:</b> {HttpUtility.HtmlEncode(P.CreatedBy)}";
                if (Action == CrudAction.Edit) Email += $"<br /><b>Updated By:</b> {HttpUtility.HtmlEncode(P.UpdatedBy)}";
                if (Action == CrudAction.Delete) Email += $"<br /><b>Removed By:</b> {HttpUtility.HtmlEncode(P.UpdatedBy)}";


                Email += $"<br /><b>Meeting Reference:</b> {P.MeetingFK}";
                Email += $"<br /><b>Participant Reference:</b> {P.ParticipantFK}";
                // Each nullable field adds a line only when HasValue is true. A value of 0 still
                // prints, as "0".
                if (P.DesignationFK.HasValue) { Email += $"<br /><b>Designation Reference:</b> {P.DesignationFK.Value.ToString("#,##0")}"; }
                if (P.PriorConfirmationHours.HasValue) { Email += $"<br /><b>Prior Confirmation Hours:</b> {P.PriorConfirmationHours.Value.ToString("#,##0")}"; }
                // The confirmation and arrival values are date-time values formatted to the date
                // only. For example, an arrival at 14:30 on a given day shows just that day.
                if (P.Confirmation.HasValue) { Email += $"<br /><b>Confirmation Reference:</b> {P.Confirmation.Value.ToString("yyyy-MM-dd")}"; }
                if (P.ReceptionistFK.HasValue) { Email += $"<br /><b>Receptionist Reference:</b> {P.ReceptionistFK.Value.ToString("#,##0")}"; }
                if (P.ArrivalTime.HasValue) { Email += $"<br /><b>Arrival Time:</b> {P.ArrivalTime.Value.ToString("yyyy-MM-dd")}"; }
                if (P.TagId != null) Email += $"<br /><b>ID Tag Reference:</b> {HttpUtility.HtmlEncode(P.TagId)}"; ;
                if (P.SysRef != null) Email += $"<br /><b>System Reference:</b> {HttpUtility.HtmlEncode(P.SysRef)}";
                // This check uses != null instead of HasValue, which gives the same result for a
                // nullable value.
                if (P.ExitTime != null) Email += $"<br /><b>Arrival Date:</b> {P.ExitTime.Value.ToString("yyyy-MM-dd")}"; ;

                //Get the user email
                string FromAddress = L;

                //Fetch the user email and name
                string U = await CommonBusinessLogic.GetUserEmail();

                //Send the email address
                await Utils.SendMail(FromAddress, U, "", "", Email, Employee.ToUpper() + "'s Business", true, "");

                //Clean object
                FromAddress = null;
                U = null;
                Email = null;
            }

            if (M != "")
            {
                //Send SMS
                await Utils.SendSMS(M, "Information from " + Employee + ". Please check your email for the information", "", "Text", "", "");
            }
        }

        /// <summary>
        /// Sends the notice for a meeting resource, using the same steps as the participant method.
        /// The body covers meeting, resource type and the optional quantity, unit, timing and
        /// provider keys.
        /// </summary>
        public static async Task MeetingResource_Emails_SMS(MeetingResource R, CrudAction Action, string ActionLogURL, bool CallBackRequired)
        {
            var Employee = Utils.GetClientName();
            string L = "";
            string M = "";

            (L, M) = await Utils.GetEmailSmsAddress(R._TableName, R.EntryID, L, M);

            if (L != "")
            {
                string Email = $"<b>Meeting Resource Changes</b><br /><br />";
                Email += $"<b>Entry Reference:</b> {R.EntryID}";

                if (Action == CrudAction.Create) Email += $"<br /><b>Created By:</b> {HttpUtility.HtmlEncode(R.CreatedBy)}";
                if (Action == CrudAction.Edit) Email += $"<br /><b>Updated By:</b> {HttpUtility.HtmlEncode(R.UpdatedBy)}";
                if (Action == CrudAction.Delete) Email += $"<br /><b>Removed By:</b> {HttpUtility.HtmlEncode(R.UpdatedBy)}";


                Email += $"<br /><b>Meeting Reference:</b> {R.MeetingFK}";
                Email += $"<br /><b>Resource Type Reference:</b> {R.ResourceTypeFK}";
                // Quantity is shown with "#,##0", so any fractional part is rounded to a whole
                // number in the email.
                if (R.Quantity.HasValue) { Email += $"<br /><b>Quantity Reference:</b> {R.Quantity.Value.ToString("#,##0")}"; }
                if (R.UnitsOfMeasureFK.HasValue) { Email += $"<br /><b>Unit of Measure Reference:</b> {R.UnitsOfMeasureFK.Value.ToString("#,##0")}"; }
                if (R.PriorReservationHours.HasValue) { Email += $"<br /><b>Prior Reservation Hours:</b> {R.PriorReservationHours.Value.ToString("#,##0")}"; }
                if (R.PriorArrivalHours.HasValue) { Email += $"<br /><b>Prior Arrival Hours:</b> {R.PriorArrivalHours.Value.ToString("#,##0")}"; }
                if (R.ProvidedBy.HasValue) { Email += $"<br /><b>Provided By Reference:</b> {R.ProvidedBy.Value.ToString("#,##0")}"; }
                // SysRef is the only free-text field here, so it is the only value that gets
                // HTML-encoded.
                if (R.SysRef != null) Email += $"<br /><b>System Reference:</b> {HttpUtility.HtmlEncode(R.SysRef)}";

                //Get the user email
                string FromAddress = L;

                //Fetch the user email and name
                string U = await CommonBusinessLogic.GetUserEmail();

                //Send the email address
                await Utils.SendMail(FromAddress, U, "", "", Email, Employee.ToUpper() + "'s Business", true, "");

                //Clean object
                FromAddress = null;
                U = null;
                Email = null;
            }

            if (M != "")
            {
                //Send SMS
                await Utils.SendSMS(M, "Information from " + Employee + ". Please check your email for the information", "", "Text", "", "");
            }
        }

        /// <summary>
        /// Sends the notice for a meeting vehicle pass, following the other three methods except
        /// for the email condition below.
        /// </summary>
        public static async Task MeetingVehiclePass_Emails_SMS(MeetingVehiclePass V, CrudAction Action, string ActionLogURL, bool CallBackRequired)
        {
            var Employee = Utils.GetClientName();
            string L = "";
            string M = "";

            (L, M) = await Utils.GetEmailSmsAddress(V._TableName, V.EntryID, L, M);

            // Unlike the other methods, this block runs when either value is set. As a result,
            // SendMail is also called when only an SMS value came back, and L may then be empty.
            if (L != "" || M != "")
            {
                string Email = $"<b>Meeting Vehicle Pass  Changes</b><br /><br />";
                Email += $"<b>Entry Reference:</b> {V.EntryID}";

                if (Action == CrudAction.Create) Email += $"<br /><b>Created By:</b> {HttpUtility.HtmlEncode(V.CreatedBy)}";
                if (Action == CrudAction.Edit) Email += $"<br /><b>Updated By:</b> {HttpUtility.HtmlEncode(V.UpdatedBy)}";
                if (Action == CrudAction.Delete) Email += $"<br /><b>Removed By:</b> {HttpUtility.HtmlEncode(V.UpdatedBy)}";


                Email += $"<br /><b>Meeting Reference:</b> {V.MeetingFK}";
                Email += $"<br /><b>Vehicle Type Reference:</b> {V.VehicleTypeFK}";
                // The plate number is free text and is encoded. The reservation, approach and
                // parking-point values below are numbers and are formatted with "#,##0".
                if (V.VehicleRegNo != null) Email += $"<br /><b>Vehicle Plate Number:</b> {HttpUtility.HtmlEncode(V.VehicleRegNo)}"; ;
                // PriorReservationHours is printed under the label "Prior Confirmation Hours".
                if (V.PriorReservationHours.HasValue) { Email += $"<br /><b>Prior Confirmation Hours:</b> {V.PriorReservationHours.Value.ToString("#,##0")}"; }
                if (V.PriorApproachHours.HasValue) { Email += $"<br /><b>Prior Approach Hours:</b> {V.PriorApproachHours.Value.ToString("#,##0")}"; }
                if (V.ApproachPointFK.HasValue) { Email += $"<br /><b>Approach Point Reference:</b> {V.ApproachPointFK.Value.ToString("#,##0")}"; }
                if (V.ParkingPointFK.HasValue) { Email += $"<br /><b>Parking Point Reference:</b> {V.ParkingPointFK.Value.ToString("#,##0")}"; }
                if (V.SysRef != null) Email += $"<br /><b>System Reference:</b> {HttpUtility.HtmlEncode(V.SysRef)}";

                //Get the user email
                string FromAddress = L;

                //Fetch the user email and name
                string U = await CommonBusinessLogic.GetUserEmail();

                //Send the email address
                await Utils.SendMail(FromAddress, U, "", "", Email, Employee.ToUpper() + "'s Business", true, "");

                //Clean object
                FromAddress = null;
                U = null;
                Email = null;
            }

            // This SMS check is separate from the combined condition above, so a text is sent only
            // when M itself is non-empty.
            if (M != "")
            {
                //Send SMS
                await Utils.SendSMS(M, "Information from " + Employee + ". Please check your email for the information", "", "Text", "", "");
            }
        }

    }
}
