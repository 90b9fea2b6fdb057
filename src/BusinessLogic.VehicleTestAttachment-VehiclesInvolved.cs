using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.IO;
using System.Web.Configuration;
using System.Data.Entity;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using System.Data.Entity.Core.Objects;
using System.Net.Mail;
using System.Security.Claims;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// A test attachment passes its notice on to its parent vehicle test, using the same
		/// action, domain URL and pass flag.
		/// </summary>
		async static Task NotifyAfterPost(VehicleTestAttachment vehicleTestAttachment, Utils.CrudAction crudAction, string domainURL, bool testWasPassed)
		{

			#region setSendEmailAddress 

			string clientName = Utils.GetClientName();
			string email = "";
			string smsMobile = "";
			// Recipients are looked up by the entity's table name together with its EntryID, so
			// each record type can have its own list.
			(email, smsMobile) = await Utils.GetEmailSmsAddress(vehicleTestAttachment._TableName, vehicleTestAttachment.EntryID, email, smsMobile);

			if(email != "")
			{
				// A VehicleTestFK of zero or less means there is no parent test, so nothing is
				// passed on. Otherwise the parent test's overload sends the notice, and this
				// attachment builds no e-mail body of its own.
				if (vehicleTestAttachment.VehicleTestFK > 0) {
					await NotifyAfterPost(vehicleTestAttachment.VehicleTestVehicleTestFK, crudAction, domainURL, testWasPassed);
				}
			}
			// The text message carries no record details, only the client name. It does not depend
			// on whether an e-mail address was found.
			if(smsMobile != "") await Utils.SendSMS(smsMobile, "There was a change in the " + clientName + " CMS", "", "OTHER", "", "");

			#endregion setSendEmailAddress

		}
		async static Task NotifyAfterPost(VehicleTestFee vehicleTestFee, Utils.CrudAction crudAction)
		{
			string emailAddress, permissionFilter, dummyString;

			if (crudAction == Utils.CrudAction.Create) emailAddress = "";
			if (crudAction == Utils.CrudAction.Edit) emailAddress = "";
			if (crudAction == Utils.CrudAction.Delete) emailAddress = "";
		}
		async static Task NotifyAfterPost(VehicleTestFee vehicleTestFee, Utils.CrudAction crudAction, string domainURL, bool testWasPassed)
		{

			#region setSendEmailAddress 

			string clientName = Utils.GetClientName();
			string email = "";
			string smsMobile = "";
			(email, smsMobile) = await Utils.GetEmailSmsAddress(vehicleTestFee._TableName, vehicleTestFee.EntryID, email, smsMobile);

			if(email != "")
			{
				#region getEmailBody

				// The body is HTML, with one "<br />" after each field line. Optional fields are
				// left out entirely when they are null.
				string emailBody = "";

				emailBody = "Entity: VehicleTestFee <p />";
				emailBody = emailBody + "EntryID: " + vehicleTestFee.EntryID.ToString() + "<br />";
				
				// Create reports CreatedBy, while Edit and Delete both report UpdatedBy. A delete
				// must therefore set UpdatedBy before notifying. Any other CrudAction adds no "by"
				// line.
				if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + "Created by: " + vehicleTestFee.CreatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Edit)   emailBody = emailBody + "Edited by: "  + vehicleTestFee.UpdatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by: "+ vehicleTestFee.UpdatedBy.ToString() + "<br />";

				emailBody = emailBody + "VehicleClassFK: " + vehicleTestFee.VehicleClassFK.ToString() + "<br />";
				emailBody = emailBody + "TestFee: " + vehicleTestFee.TestFee.ToString() + "<br />";
				// When CurrencyFK has a value, the CurrencyCurrencyFK navigation must already be
				// loaded, because its CurrencyName is read directly.
				if (vehicleTestFee.CurrencyFK.HasValue) emailBody = emailBody + "Currency: " + vehicleTestFee.CurrencyFK.ToString() + " - " + vehicleTestFee.CurrencyCurrencyFK.CurrencyName + "<br />";
				emailBody = emailBody + "FeeFrequency: " + vehicleTestFee.FeeFrequencyFK.ToString() + "<br />";
				// StartDate is cast to DateTime with no null check, so a fee must have a start
				// date before it gets here. Dates are written day-first as dd-MM-yyyy.
				emailBody = emailBody + "StartDate: " + vehicleTestFee.StartDate.ToString("dd-MM-yyyy") + "<br />";
				if (vehicleTestFee.ExpiryDate != null) emailBody = emailBody + "ExpiryDate: " + ((DateTime)vehicleTestFee.ExpiryDate).ToString("dd-MM-yyyy") + "<br />";
				// The posting chart number is formatted with Utils.IntegerMaskEntry, the same mask
				// used when entering it.
				if (vehicleTestFee.PostingChartFK != null) emailBody = emailBody + "PostingChart: " + ((Int32)vehicleTestFee.PostingChartFK).ToString(Utils.IntegerMaskEntry) + "<br />";
				if (vehicleTestFee.SysRef != null) emailBody = emailBody + "SysRef: " + vehicleTestFee.SysRef + "<br />";

				#endregion getEmailBody

				// The subject puts the client name in upper case in front of the entity name. For
				// example, client "north" gives "NORTH - CMS: VehicleTestFee".
				await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, clientName.ToUpper() + " - CMS: VehicleTestFee", true, "");
			}
			if(smsMobile != "") await Utils.SendSMS(smsMobile, "There was a change in the " + clientName + " CMS", "", "OTHER", "", "");

			#endregion setSendEmailAddress

		}
		async static Task NotifyAfterPost(VehicleTag vehicleTag, Utils.CrudAction crudAction)
		{
			string emailAddress, permissionFilter, dummyString;


			if (crudAction == Utils.CrudAction.Create) emailAddress = "";
			if (crudAction == Utils.CrudAction.Edit) emailAddress = "";
			if (crudAction == Utils.CrudAction.Delete) emailAddress = "";
		}
		async static Task NotifyAfterPost(VehicleTag vehicleTag, Utils.CrudAction crudAction, string domainURL, bool testWasPassed)
		{

			#region setSendEmailAddress 

			string clientName = Utils.GetClientName();
			string email = "";
			string smsMobile = "";
			(email, smsMobile) = await Utils.GetEmailSmsAddress(vehicleTag._TableName, vehicleTag.EntryID, email, smsMobile);

			if(email != "")
			{
				#region getEmailBody

				string emailBody = "";

				emailBody = "Entity: VehicleTag<br />";
				emailBody = emailBody + "EntryID: " + vehicleTag.EntryID.ToString() + "<br />";
				
				// The "by" line follows the same rule as the other entities: CreatedBy on Create,
				// and UpdatedBy on Edit or Delete.
				if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + "Created by: " + vehicleTag.CreatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Edit)   emailBody = emailBody + "Edited by: "  + vehicleTag.UpdatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by: "+ vehicleTag.UpdatedBy.ToString() + "<br />";

				emailBody = emailBody + "VehicleFK: " + vehicleTag.VehicleFK.ToString() + "<br />";
				emailBody = emailBody + "NfcCardFK: " + vehicleTag.NfcCardFK.ToString() + "<br />";
				if (vehicleTag.SysRef != null) emailBody = emailBody + "SysRef: " + vehicleTag.SysRef + "<br />";

				#endregion getEmailBody

				await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, clientName.ToUpper() + " - CMS: VehicleTag", true, "");
			}
			if(smsMobile != "") await Utils.SendSMS(smsMobile, "There was a change in the " + clientName + " CMS", "", "OTHER", "", "");

			#endregion setSendEmailAddress

		}
		async static Task NotifyAfterPost(VehicleType vehicleType, Utils.CrudAction crudAction)
		{
			string emailAddress, permissionFilter, dummyString;

			if (crudAction == Utils.CrudAction.Create) emailAddress = "";
			if (crudAction == Utils.CrudAction.Edit) emailAddress = "";
			if (crudAction == Utils.CrudAction.Delete) emailAddress = "";
		}
		async static Task NotifyAfterPost(VehicleType vehicleType, Utils.CrudAction crudAction, string domainURL, bool testWasPassed)
		{

			#region setSendEmailAddress 

			string clientName = Utils.GetClientName();
			string email = "";
			string smsMobile = "";
			(email, smsMobile) = await Utils.GetEmailSmsAddress(vehicleType._TableName, vehicleType.EntryID, email, smsMobile);

			if(email != "")
			{
				#region getEmailBody

				string emailBody = "";

				emailBody = "Entity: VehicleType<br />";
				emailBody = emailBody + "EntryID: " + vehicleType.EntryID.ToString() + "<br />";
				
				// Create reports CreatedBy, while Edit and Delete report UpdatedBy.
				if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + "Created by: " + vehicleType.CreatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Edit)   emailBody = emailBody + "Edited by: "  + vehicleType.UpdatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by: "+ vehicleType.UpdatedBy.ToString() + "<br />";

				emailBody = emailBody + "VehicleTypeName: " + vehicleType.VehicleTypeName + "<br />";

				#endregion getEmailBody

				await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, clientName.ToUpper() + " - CMS: VehicleType", true, "");
			}
			if(smsMobile != "") await Utils.SendSMS(smsMobile, "There was a change in the " + clientName + " CMS", "", "OTHER", "", "");

			#endregion setSendEmailAddress

		}
		async static Task NotifyAfterPost(VehiclesInvolved vehiclesInvolved, Utils.CrudAction crudAction)
		{
			string emailAddress, permissionFilter, dummyString;

			if (crudAction == Utils.CrudAction.Create) emailAddress = "";
			if (crudAction == Utils.CrudAction.Edit) emailAddress = "";
			if (crudAction == Utils.CrudAction.Delete) emailAddress = "";
		}
		#if REPEAT // built in BusinessLogic.VehiclesInvolved-VendorCard.cs
		async static Task NotifyAfterPost(VehiclesInvolved vehiclesInvolved, Utils.CrudAction crudAction, string domainURL, bool testWasPassed)
		{

			#region setSendEmailAddress 

			string clientName = Utils.GetClientName();
			string email = "";
			string smsMobile = "";
			(email, smsMobile) = await Utils.GetEmailSmsAddress(vehiclesInvolved._TableName, vehiclesInvolved.EntryID, email, smsMobile);

			if(email != "")
			{
				#region getEmailBody

				string emailBody = "";

				emailBody = "Entity: VehiclesInvolved<br />";
				emailBody = emailBody + "EntryID: " + vehiclesInvolved.EntryID.ToString() + "<br />";
				
				// Create reports CreatedBy, while Edit and Delete report UpdatedBy.
				if (crudAction == Utils.CrudAction.Create) emailBody = emailBody + "Created by: " + vehiclesInvolved.CreatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Edit)   emailBody = emailBody + "Edited by: "  + vehiclesInvolved.UpdatedBy.ToString() + "<br />";
				if (crudAction == Utils.CrudAction.Delete) emailBody = emailBody + "Deleted by: "+ vehiclesInvolved.UpdatedBy.ToString() + "<br />";

				#endregion getEmailBody

				await Utils.SendMail(email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, Utils.GetClientName().ToUpper() + " - CMS: VehiclesInvolved", true, "");
			}
			if(smsMobile != "") await Utils.SendSMS(smsMobile, "There was a change in the " + clientName + " CMS", "", "OTHER", "", "");

			#endregion setSendEmailAddress

		}
		#endif
	}
}
