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
        private static async Task Validate(HotelRoomAmenity Hotel_Room_Amenity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// This method is called from the send email action in the HotelRoomAmenity Control allowing the developer
        /// to define the message content that will be emailed to a staff member.
        /// </summary>
        /// <param name="Hotel_Room_Amenity">current row from the HotelRoomAmenity table.</param>
        /// <param name="action">An enumerated value that represents the crud operation that triggered the business logic rule.</param>
        private static async Task SendMessage(HotelRoomAmenity Hotel_Room_Amenity, Utils.CrudAction action, string to, bool sms)
        {
            // declarations
            string client = Utils.GetClientName(); string email = ""; string phone = ""; await Utils.GetEmailSmsAddress(Hotel_Room_Amenity._TableName, Hotel_Room_Amenity.EntryID, email, phone);
            // end: delcarations

            if (email != "") // if an email address was analyed then send an email to the user.
            {
                // assembly of the message body and removal of variables not in use.
                // start of editable by developer beginning: provide your own rules below.
                string emailMessage = "Hotel_Room_Amenity Table Data for Entry Identification Number ";
                // EntryID completes the heading line started above.
                emailMessage += "" + Hotel_Room_Amenity.EntryID + "<br />";
                // At most one author line is added. A delete shows UpdatedBy like an edit.
                if (action == Utils.CrudAction.Create) emailMessage += "Created By " + Hotel_Room_Amenity.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "Updated By " + Hotel_Room_Amenity.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "Updated By " + Hotel_Room_Amenity.UpdatedBy + "<br />";
                // Both keys are written on every message with no null check, so the body always
                // has at least these lines.
                emailMessage += "Hotel Room FK " + Hotel_Room_Amenity.HotelRoomFK + "<br />";
                emailMessage += "Amenity FK " + Hotel_Room_Amenity.AmenityFK + "<br />";
                // end of editable by developer, chaniging the above data after this comment will result in the 
                // email to not contain the correct information because the variables were removed.
                var subjectEmail = email;
                var subjectName = await CommonBusinessLogic.GetUserEmail();
                // The subject is "Information: From " plus the upper-cased client name and a fixed
                // suffix.
                await Utils.SendMail(subjectEmail, subjectName, "", "", emailMessage, "Information: From " + client.ToUpper() + "__888671687", true, "");
                subjectEmail = null;
                subjectName = null;
                emailMessage = null;
            }

            // This is independent of the e-mail branch. The text never includes either key of the
            // record.
            if (phone != "")
            {
                await Utils.SendSMS(phone, "New Record Created: " + client + "__3360921220", "", "9421", "", ""); // note max sms size is 140 characters.
            }
        }
    } // end class BusinessLogic
} // end namespace ErpWeb.Services.Models
