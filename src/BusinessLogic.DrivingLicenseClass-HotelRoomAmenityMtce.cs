/*
 * Handles follow-up work after create, edit and delete actions on several lookup and maintenance
 * records. Each four-argument overload looks up an email address and a mobile number for the
 * record's table and entry ID, builds an HTML-style body from the record's fields and mails it,
 * then sends a fixed SMS text; each channel runs only when its lookup result is non-empty. The
 * two-argument overloads send nothing: the event type one does no work, and the amenity and
 * occupation ones ask CommonBusinessLogic to validate the maintainer's customer when a maintainer
 * is set. No state is shared between methods or calls.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Http;



using static ErpWeb.Services.Models.Constants;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		#region Driving License Class  CRUD STATEMENTS

		/// <summary>
		/// ParentNotice and FlagIcon are not read here. The two channels are independent, so a
		/// record with only a mobile number gets the SMS and no mail.
		/// </summary>
		public async Task ExecuteDrivingLicenseClassAction(DrivingLicenseClass databaseModel, Utils.CrudAction crudAction, string ParentNotice, bool FlagIcon)
        {
            string ClientName = Utils.GetClientName();

            // Both start empty and are passed into the lookup, which returns the pair; a value
            // still empty after the call means that channel is skipped below.
            string EMAIL = "";
            string Mobile = "";

			(EMAIL, Mobile) = await Utils.GetEmailSmsAddress(databaseModel._TableName, databaseModel.EntryID, EMAIL, Mobile);

			if (EMAIL != "")
			{
				string CodeName = "";

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "DRIVING_LICENSE_CLASS_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "DRIVING_LICENSE_CLASS_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "DRIVING_LICENSE_CLASS_createnotice";
				}

				// Lines are separated with <br> tags. Only one audit line is added, chosen by
				// crudAction, and Edit and Delete both read UpdatedBy. For example, EntryID 42
				// with CreatedBy 7 on Create gives "<br><br>Reservation Id: 42<br>Created By: 7".
				string mailContents = "<br>" + "<br>" + "Reservation Id: " + databaseModel.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) mailContents += "<br>" + "Created By: " + databaseModel.CreatedBy.ToString();
				if (crudAction == Utils.CrudAction.Edit) mailContents += "<br>" + "Updated By: " + databaseModel.UpdatedBy.ToString();
				if (crudAction == Utils.CrudAction.Delete) mailContents += "<br>" + "Deleted By: " + databaseModel.UpdatedBy.ToString();

				// Always appended; a null name concatenates as empty text, leaving just the label.
				mailContents += "<br>" + "Driving License Class: " + databaseModel.DrivingLicenseClassName;

				// Unlike the name line, this line is left out entirely when CodeName is null.
				if (databaseModel.CodeName != null) mailContents += "<br>" + "Code Name: " + databaseModel.CodeName;

				// The looked-up EMAIL goes in the first argument and the current user's email in
				// the second; the built body is passed ahead of the subject text.
				var from = EMAIL;
				var msg = await CommonBusinessLogic.GetUserEmail();

				string subject = mailContents;
				var Subject = ClientName.ToUpper() + " DRIVING LICENSE CLASS NOTIFICATION";

				// Awaited before the SMS step, so an exception from sending mail propagates and
				// the SMS below is not sent.
				await Utils.SendMail(from, msg, "", "", subject, Subject, true, "", System.Array.Empty<string>());

				from = null;
				msg = null;
				subject = null;
			} /* EMAIL <> "" */

			if (Mobile != "")
            {
				// Only the client name varies this text; it does not depend on crudAction or any
				// record field.
				string Message = ClientName + ": Driving License Class Created. Thank You.";

				await Utils.SendSMS(Mobile, Message, "", "SELF SHOP", "", "");
				
				Message = null;
			} /* Mobile <> "" */
		} /* ExecuteDrivingLicenseClassAction() */
        
		#endregion Driving License Class  CRUD STATEMENTS

		#region Event Type  CRUD STATEMENTS

		/// <summary>
		/// Every branch is empty, so the method does nothing for any action and finishes without
		/// awaiting anything.
		/// </summary>
		public async Task ExecuteEventTypeAction(EventType databaseModel, Utils.CrudAction crudAction)
		{
			if ((crudAction == Utils.CrudAction.Create))
			{
			}

			if ((crudAction == Utils.CrudAction.Edit))
			{
			}

			if ((crudAction == Utils.CrudAction.Delete))
			{
			}
		} /* ExecuteEventTypeAction() */

		/// <summary>
		/// Follows the same lookup, mail and SMS sequence as the driving license class overload,
		/// with the event type name as the only record-specific line.
		/// </summary>
		public async Task ExecuteEventTypeAction(EventType databaseModel, Utils.CrudAction crudAction, string ParentNotice, bool FlagIcon)
        {
            string ClientName = Utils.GetClientName();

            string EMAIL = "";
            string Mobile = "";

			(EMAIL, Mobile) = await Utils.GetEmailSmsAddress(databaseModel._TableName, databaseModel.EntryID, EMAIL, Mobile);

			if (EMAIL != "")
			{
				string CodeName = "";

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "EVENT_TYPE_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "EVENT_TYPE_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "EVENT_TYPE_createnotice";
				}
				// The audit line is picked the same way as for driving license classes: CreatedBy
				// on Create, UpdatedBy on Edit or Delete.
				string mailContents = "<br>" + "<br>" + "Reservation Id: " + databaseModel.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) mailContents += "<br>" + "Created By: " + databaseModel.CreatedBy.ToString();
				if (crudAction == Utils.CrudAction.Edit) mailContents += "<br>" + "Updated By: " + databaseModel.UpdatedBy.ToString();
				if (crudAction == Utils.CrudAction.Delete) mailContents += "<br>" + "Deleted By: " + databaseModel.UpdatedBy.ToString();

				// Always appended, with no null check, so a null name leaves the label with
				// nothing after it.
				mailContents += "<br>" + "Event Type: " + databaseModel.EventTypeName;

				var from = EMAIL;
				var msg = await CommonBusinessLogic.GetUserEmail();

				string subject = mailContents;
				var Subject = ClientName.ToUpper() + " EVENT TYPE NOTIFICATION";

				await Utils.SendMail(from, msg, "", "", subject, Subject, true, "", System.Array.Empty<string>());

				from = null;
				msg = null;
				subject = null;
			} /* EMAIL <> "" */

			if (Mobile != "")
            {
				string Message = ClientName + ": Event Type Created. Thank You.";

				await Utils.SendSMS(Mobile, Message, "", "SELF SHOP", "", "");
				
				Message = null;
			} /* Mobile <> "" */
		} /* ExecuteEventTypeAction() */

		#endregion Event Type  CRUD STATEMENTS

        #region Noncorporate Occupation  CRUD STATEMENTS

        /// <summary>
        /// crudAction is not read; customer validation runs for any action whenever MaintainedBy is
        /// not null, using CustomerMaintainedBy cast to int.
        /// </summary>
        public async Task ExecuteNoncorporateOccupationAction(NoncorporateOccupation databaseModel, Utils.CrudAction crudAction)
        {
            if (databaseModel.MaintainedBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer((int)databaseModel.CustomerMaintainedBy);
            }
        }
        #endregion Noncorporate Occupation  CRUD STATEMENTS

        #region Hotel Amenity  CRUD STATEMENTS

        /// <summary>
        /// The three action branches are empty, so the only effect is the customer check, which
        /// runs for any action, Delete included, when MaintainedBy has a value.
        /// </summary>
        public async Task ExecuteHotelAmenityAction(HotelAmenityMtce databaseModel, Utils.CrudAction crudAction)
        {
			if ((crudAction == Utils.CrudAction.Create))
			{
			}

			if ((crudAction == Utils.CrudAction.Edit))
			{
			}

			if ((crudAction == Utils.CrudAction.Delete))
			{
			}

			if (databaseModel.MaintainedBy.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(databaseModel.CustomerMaintainedBy);
			}
        } /* ExecuteHotelAmenityAction() */

        /// <summary>
        /// Same lookup, mail and SMS sequence as the other notice overloads, with maintenance
        /// details added to the body.
        /// </summary>
        public async Task ExecuteHotelAmenityAction(HotelAmenityMtce databaseModel, Utils.CrudAction crudAction, string ParentNotice, bool FlagIcon)
        {
			string ClientName = Utils.GetClientName();

			string EMAIL = "";
            string Mobile = "";

			(EMAIL, Mobile) = await Utils.GetEmailSmsAddress(databaseModel._TableName, databaseModel.EntryID, EMAIL, Mobile);

			if (EMAIL != "")
			{
				string CodeName = "";

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "HOTEL_AMENITY_MTCE_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "HOTEL_AMENITY_MTCE_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "HOTEL_AMENITY_MTCE_createnotice";
				}

				string mailContents = "<br>" + "<br>" + "Reservation Id: " + databaseModel.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) mailContents += "<br>" + "Created By: " + databaseModel.CreatedBy.ToString();
				if (crudAction == Utils.CrudAction.Edit) mailContents += "<br>" + "Updated By: " + databaseModel.UpdatedBy.ToString();
				if (crudAction == Utils.CrudAction.Delete) mailContents += "<br>" + "Deleted By: " + databaseModel.UpdatedBy.ToString();

				// The foreign key line is always written, whatever its value.
				mailContents += "<br>" + "Hotel Amenity FK: " + databaseModel.HotelAmenityFK.ToString();
				// The null-conditional makes the date text null when MaintenanceDate is empty, so
				// the label still appears with nothing after it; otherwise the date is written as
				// weekday, short month, two-digit day and year.
				mailContents += "<br>" + "Maintenance Date: " + databaseModel.MaintenanceDate?.ToString("dddd, MMM dd yyyy");
				// The "#,##0.00" format groups thousands and keeps two decimals; for example,
				// 1234.5 becomes "1,234.50".
				if (databaseModel.MaintainedBy.HasValue) mailContents += "<br>" + "Maintained By: " + databaseModel.MaintainedBy.Value.ToString("#,##0.00");
				// Notes and SysRef lines are skipped only when null; an empty string still writes
				// the label.
				if (databaseModel.Notes != null) mailContents += "<br>" + "Notes: " + databaseModel.Notes;
				if (databaseModel.SysRef != null) mailContents += "<br>" + "SysRef: " + databaseModel.SysRef;

				var from = EMAIL;
				var msg = await CommonBusinessLogic.GetUserEmail();

				string subject = mailContents;
				var Subject = ClientName.ToUpper() + " HOTEL AMENITY MTCE NOTIFICATION";

				await Utils.SendMail(from, msg, "", "", subject, Subject, true, "", System.Array.Empty<string>());

				from = null;
				msg = null;
				subject = null;
			} /* EMAIL <> "" */

			if (Mobile != "")
            {
				string Message = ClientName + ": Hotel Amenity Mtce Created. Thank You.";

				await Utils.SendSMS(Mobile, Message, "", "SELF SHOP", "", "");
				
				Message = null;
			} /* Mobile <> "" */
		} /* ExecuteHotelAmenityAction() */ 

		#endregion Hotel Amenity Mtce CRUD STATEMENTS

		#region HotelRoom Amenity Mtce  CRUD STATEMENTS

		/// <summary>
		/// As with hotel amenities, only the customer check has an effect, and it runs for every
		/// action when MaintainedBy has a value.
		/// </summary>
		public async Task ExecuteHotelRoomAmenityAction(HotelRoomAmenityMtce databaseModel, Utils.CrudAction crudAction)
		{
			if ((crudAction == Utils.CrudAction.Create))
			{
			}

			if ((crudAction == Utils.CrudAction.Edit))
			{
			}

			if ((crudAction == Utils.CrudAction.Delete))
			{
			}

			if (databaseModel.MaintainedBy.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(databaseModel.CustomerMaintainedBy);
			}
		} /* ExecuteHotelRoomAmenityAction() */

		/// <summary>
		/// Same sequence as the hotel amenity overload, keyed on HotelRoomAmenityFK instead of
		/// HotelAmenityFK.
		/// </summary>
		public async Task ExecuteHotelRoomAmenityAction(HotelRoomAmenityMtce databaseModel, Utils.CrudAction crudAction, string ParentNotice, bool FlagIcon)
		{
			string ClientName = Utils.GetClientName();

			string EMAIL = "";
			string Mobile = "";

			(EMAIL, Mobile) = await Utils.GetEmailSmsAddress(databaseModel._TableName, databaseModel.EntryID, EMAIL, Mobile);

			if (EMAIL != "")
			{
				string CodeName = "";

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "HOTEL_ROOM_AMENITY_MTCE_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "HOTEL_ROOM_AMENITY_MTCE_createnotice";
				}

				if ((crudAction == Utils.CrudAction.Create))
				{
					CodeName = "HOTEL_ROOM_AMENITY_MTCE_createnotice";
				}

				string mailContents = "<br>" + "<br>" + "Reservation Id: " + databaseModel.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) mailContents += "<br>" + "Created By: " + databaseModel.CreatedBy.ToString();
				if (crudAction == Utils.CrudAction.Edit) mailContents += "<br>" + "Updated By: " + databaseModel.UpdatedBy.ToString();
				if (crudAction == Utils.CrudAction.Delete) mailContents += "<br>" + "Deleted By: " + databaseModel.UpdatedBy.ToString();

				mailContents += "<br>" + "Hotel Room Amenity FK: " + databaseModel.HotelRoomAmenityFK.ToString();
				// A missing MaintenanceDate yields the bare label, because the null-conditional
				// turns the whole expression null.
				mailContents += "<br>" + "Maintenance Date: " + databaseModel.MaintenanceDate?.ToString("dddd, MMM dd yyyy"); ;
				// Written only when MaintainedBy has a value, using the same grouped two-decimal
				// format.
				if (databaseModel.MaintainedBy.HasValue) mailContents += "<br>" + "Maintained By: "   + databaseModel.MaintainedBy.Value.ToString("#,##0.00");
				if (databaseModel.Notes != null ) mailContents += "<br>" + "Notes: "  + databaseModel.Notes;
				if (databaseModel.SysRef != null ) mailContents += "<br>" + "SysRef: "  + databaseModel.SysRef;

				var from = EMAIL;
				var msg = await CommonBusinessLogic.GetUserEmail();

				string subject = mailContents;
				var Subject = ClientName.ToUpper() + " HOTEL ROOM AMENITY MTCE NOTIFICATION";

				await Utils.SendMail(from, msg, "", "", subject, Subject, true, "", System.Array.Empty<string>());

				from = null;
				msg = null;
				subject = null;
			} /* EMAIL <> "" */

			if (Mobile != "")
            {
				// The SMS uses the same fixed wording for every crudAction, prefixed by the client
				// name.
				string Message = ClientName + ": Hotel Room Amenity Mtce Created. Thank You.";

				await Utils.SendSMS(Mobile, Message, "", "SELF SHOP", "", "");
				
				Message = null;
			} /* Mobile <> "" */
		} /* ExecuteHotelRoomAmenityAction() */
		#endregion HotelRoom Amenity CRUD STATEMENTS
	} /* Public class */
}
