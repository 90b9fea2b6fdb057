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
        private static async Task Validate(HotelRoom Hotel_Room, Utils.CrudAction action)
        {
            // A record being deleted skips the default below, so only other actions reach it.
            if (action == Utils.CrudAction.Delete)
            {
                return;
            }
            // An empty adult limit becomes 1 before the save, so a room saved by create or edit
            // never has an empty limit.
            if (Hotel_Room.MaxAdults == null) Hotel_Room.MaxAdults = 1;
        }

        /// <summary>
        /// This method is called from the send email action in the HotelRoom Control allowing the developer
        /// to define the message content that will be emailed to a staff member.
        /// </summary>
        /// <param name="Hotel_Room">current row from the HotelRoom table.</param>
        /// <param name="action">An enumerated value that represents the crud operation that triggered the business logic rule.</param>
        private static async Task SendMessage(HotelRoom Hotel_Room, Utils.CrudAction action, string to, bool sms)
        {
            // declarations
            string client = Utils.GetClientName(); string email = ""; string phone = ""; await Utils.GetEmailSmsAddress(Hotel_Room._TableName, Hotel_Room.EntryID, email, phone);
            // end: delcarations

            if (email != "") // if an email address was analyed then send an email to the user.
            {
                // assembly of the message body and removal of variables not in use.
                // start of editable by developer beginning: provide your own rules below.
                string emailMessage = "Hotel_Room Table Data for Entry Identification Number ";
                emailMessage += "" + Hotel_Room.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) emailMessage += "Created By " + Hotel_Room.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) emailMessage += "Updated By " + Hotel_Room.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) emailMessage += "Updated By " + Hotel_Room.UpdatedBy + "<br />";
                // Category and room ID are always written. Connected rooms, Sys Ref and Notes
                // appear only when set.
                emailMessage += "Hotel Room Category FK " + Hotel_Room.HotelRoomCategoryFK + "<br />";
                emailMessage += "Room ID " + Hotel_Room.RoomID + "<br />";
                if (Hotel_Room.Connected1RoomID != null) emailMessage += "Connected 1 Room ID " + Hotel_Room.Connected1RoomID + "<br />";
                if (Hotel_Room.Connected2RoomID != null) emailMessage += "Connected 2 Room ID " + Hotel_Room.Connected2RoomID + "<br />";
                if (Hotel_Room.SysRef != null) emailMessage += "Sys Ref " + Hotel_Room.SysRef + "<br />";
                // "N" prints two decimals with group separators, so a limit of 2 shows as "2.00"
                // in en-US. The null check keeps .Value from throwing.
                if (Hotel_Room.MaxAdults != null) emailMessage += "Max Adults " + Hotel_Room.MaxAdults.Value.ToString("N") + "<br />";
                if (Hotel_Room.MaxChildren != null) emailMessage += "Max Children " + Hotel_Room.MaxChildren.Value.ToString("N") + "<br />";
                if (Hotel_Room.Notes != null) emailMessage += "Notes " + Hotel_Room.Notes + "<br />";
                // end of editable by developer, chaniging the above data after this comment will result in the 
                // email to not contain the correct information because the variables were removed.
                var subjectEmail = email;
                var subjectName = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name and appends a fixed suffix. The current
                // user's e-mail goes as the second argument.
                await Utils.SendMail(subjectEmail, subjectName, "", "", emailMessage, "Information: From " + client.ToUpper() + "__605906566", true, "");
                subjectEmail = null;
                subjectName = null;
                emailMessage = null;
            }

            // Checked apart from the e-mail, so a text can go out even when no e-mail does.
            if (phone != "")
            {
                await Utils.SendSMS(phone, "New Record Created: " + client + "__10646280", "", "9421", "", ""); // note max sms size is 140 characters.
            }
        }
    } // end class BusinessLogic
} // end namespace ErpWeb.Services.Models
