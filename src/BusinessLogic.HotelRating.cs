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
        private static async Task Validate(HotelRating Hotel_Rating, Utils.CrudAction action)
        {
            // Validate the Rated By field
            await CommonBusinessLogic.ValidateCustomer(Hotel_Rating.CorporateRatedBy, false, false);
        }

        /// <summary>
        /// This method is called from the send email action in the HotelRating Control allowing the developer
        /// to define the message content that will be emailed to a staff member.
        /// </summary>
        /// <param name="Hotel_Rating">current row from the HotelRating table.</param>
        /// <param name="action">An enumerated value that represents the crud operation that triggered the business logic rule.</param>
        private static async Task SendMessage(HotelRating Hotel_Rating, Utils.CrudAction action, string to, bool sms)
        {
            // declarations
            string client = Utils.GetClientName(); string email = ""; string phone = ""; await Utils.GetEmailSmsAddress(Hotel_Rating._TableName, Hotel_Rating.EntryID, email, phone);
            // end: delcarations

            if (email != "") // if an email address was analyed then send an email to the user.
            {
                // assembly of the message body and removal of variables not in use.
                // start of editable by developer beginning: provide your own rules below.
                string emailMessage = "Entry ID: " + Hotel_Rating.EntryID + "<br />";
                // At most one author line is added. A delete shows UpdatedBy like an edit, and
                // other actions show none.
                if (action == Utils.CrudAction.Create) emailMessage += "Created By " + Hotel_Rating.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "Updated By " + Hotel_Rating.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "Updated By " + Hotel_Rating.UpdatedBy + "<br />";
                // Hotel FK, Assigned Rating and Rated By are written on every message, even when
                // empty.
                emailMessage += "Hotel FK " + Hotel_Rating.HotelFK + "<br />";
                emailMessage += "Assigned Rating " + Hotel_Rating.AssignedRating + "<br />";
                emailMessage += "Rated By " + Hotel_Rating.RatedBy + "<br />";
                // ToString("d") is called without .Value, so this start date is non-nullable and
                // always appears, in the culture's short date pattern.
                emailMessage += "Date Rating Started " + Hotel_Rating.DateRatingStarted.ToString("d") + "<br />";
                // The stop date is added only when set, which also keeps .Value from throwing.
                if (Hotel_Rating.DateRatingStopped != null) emailMessage += "Date Rating Stopped " + Hotel_Rating.DateRatingStopped.Value.ToString("d") + "<br />";
                if (Hotel_Rating.RatingUrl != null) emailMessage += "Rating Url " + Hotel_Rating.RatingUrl + "<br />";
                if (Hotel_Rating.SysRef != null) emailMessage += "Sys Ref " + Hotel_Rating.SysRef + "<br />";
                // end of editable by developer, chaniging the above data after this comment will result in the 
                // email to not contain the correct information because the variables were removed.
                var subjectEmail = email;
                var subjectName = await CommonBusinessLogic.GetUserEmail();
                // The subject is "Information: From " plus the upper-cased client name and a fixed
                // suffix.
                await Utils.SendMail(subjectEmail, subjectName, "", "", emailMessage, "Information: From " + client.ToUpper() + "__2597283094", true, "");
                subjectEmail = null;
                subjectName = null;
                emailMessage = null;
            }

            // This runs whether or not the e-mail went out. The text holds only the client name,
            // never a field of the rating.
            if (phone != "")
            {
                await Utils.SendSMS(phone, "New Record Created: " + client + "__2916949399", "", "9421", "", ""); // note max sms size is 140 characters.
            }
        }
    } // end class BusinessLogic
} // end namespace ErpWeb.Services.Models
