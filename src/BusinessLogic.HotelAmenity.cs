using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
	{
		/// <summary>
		/// This method is called from the validators are before the create action is performed.
		/// Do not call SaveChanges() in this method.
		/// </summary>
        private static async Task Validate(HotelAmenity Hotel_Amenity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This method is called from the send email action in the HotelAmenity Control allowing the developer
        /// to define the message content that will be emailed to a staff member.
        /// </summary>
        /// <param name="Hotel_Amenity">current row from the HotelAmenity table.</param>
        /// <param name="action">An enumerated value that represents the crud operation that triggered the business logic rule.</param>
        private static async Task SendMessage(HotelAmenity Hotel_Amenity, Utils.CrudAction action, string to, bool sms)
        {
            // declarations
            string client = Utils.GetClientName(); string email = ""; string phone = ""; await Utils.GetEmailSmsAddress(Hotel_Amenity._TableName, Hotel_Amenity.EntryID, email, phone);
            // end: delcarations

            if (email != "") // if an email address was analyed then send an email to the user.
            {
                // assembly of the message body and removal of variables not in use.
                // start of editable by developer beginning: provide your own rules below.
                string emailMessage = "Hotel_Amenity Table Data for Entry Identification Number ";
                // EntryID finishes the heading line started above, so the first line reads the
                // heading followed by the record number.
                emailMessage += "" + Hotel_Amenity.EntryID + "<br />";
                // At most one of these three lines applies. A delete shows UpdatedBy, the same as
                // an edit, and any other action adds no author line.
                if (action == Utils.CrudAction.Create) emailMessage += "Created By " + Hotel_Amenity.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "Updated By " + Hotel_Amenity.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "Updated By " + Hotel_Amenity.UpdatedBy + "<br />";
                // Hotel FK, Amenity FK and Is Room Amenity are always written, with no null check.
                emailMessage += "Hotel FK " + Hotel_Amenity.HotelFK + "<br />";
                emailMessage += "Amenity FK " + Hotel_Amenity.AmenityFK + "<br />";
                // Each optional field is added only when it has a value, and that check also keeps
                // .Value from throwing on null. "N" adds group separators and two decimals in the
                // current culture, so 1234.5 prints as "1,234.50" in en-US.
                if (Hotel_Amenity.Capacity != null) emailMessage += "Capacity " + Hotel_Amenity.Capacity.Value.ToString("N") + "<br />";
                // "d" uses the current culture's short date pattern, so the text depends on the
                // server's culture.
                if (Hotel_Amenity.DateSupplied != null) emailMessage += "Date Supplied " + Hotel_Amenity.DateSupplied.Value.ToString("d") + "<br />";
                if (Hotel_Amenity.DateRemoved != null) emailMessage += "Date Removed " + Hotel_Amenity.DateRemoved.Value.ToString("d") + "<br />";
                if (Hotel_Amenity.Notes != null) emailMessage += "Notes " + Hotel_Amenity.Notes + "<br />";
                if (Hotel_Amenity.SysRef != null) emailMessage += "Sys Ref " + Hotel_Amenity.SysRef + "<br />";
                if (Hotel_Amenity.Quantity != null) emailMessage += "Quantity " + Hotel_Amenity.Quantity.Value.ToString("N") + "<br />";
                if (Hotel_Amenity.NameOrSerialNo != null) emailMessage += "Name Or Serial-no " + Hotel_Amenity.NameOrSerialNo + "<br />";
                emailMessage += "Is Room Amenity " + Hotel_Amenity.IsRoomAmenity + "<br />";
                if (Hotel_Amenity.HourlyRate != null) emailMessage += "Hourly Rate " + Hotel_Amenity.HourlyRate.Value.ToString("N") + "<br />";
                if (Hotel_Amenity.DailyRate != null) emailMessage += "Daily Rate " + Hotel_Amenity.DailyRate.Value.ToString("N") + "<br />";
                if (Hotel_Amenity.WeeklyRate != null) emailMessage += "Weekly Rate " + Hotel_Amenity.WeeklyRate.Value.ToString("N") + "<br />";
                if (Hotel_Amenity.MonthlyRate != null) emailMessage += "Monthly Rate " + Hotel_Amenity.MonthlyRate + "<br />";
                if (Hotel_Amenity.AnnualRate != null) emailMessage += "Annual Rate " + Hotel_Amenity.AnnualRate.Value.ToString("N") + "<br />";
                if (Hotel_Amenity.MinimumHours != null) emailMessage += "Minimum Hours " + Hotel_Amenity.MinimumHours.Value.ToString("N") + "<br />";
                // end of editable by developer, chaniging the above data after this comment will result in the 
                // email to not contain the correct information because the variables were removed.
                var subjectEmail = email;
                // This is the current user's e-mail, not the looked-up recipient held in email.
                var subjectName = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name and appends a fixed suffix, so client
                // "demo" gives "Information: From DEMO__1698263377".
                await Utils.SendMail(subjectEmail, subjectName, "", "", emailMessage, "Information: From " + client.ToUpper() + "__1698263377", true, "");
                subjectEmail = null;
                subjectName = null;
                emailMessage = null;
            }

            // The text message is checked apart from the e-mail, so either, both or neither may be
            // sent.
            if (phone != "")
            {
                await Utils.SendSMS(phone, "New Record Created: " + client + "__2843261737", "", "9421", "", ""); // note max sms size is 140 characters.
            }
        }
    } // end class BusinessLogic
} // end namespace ErpWeb.Services.Models
