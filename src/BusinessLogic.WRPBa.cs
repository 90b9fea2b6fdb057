/*
 * Sends email and SMS notices after a PlotCoordinates record changes. It looks up recipients by
 * table name and ID, builds an HTML email with the survey link, point number, street name,
 * latitude, longitude and system reference, and sends it with the address from
 * CommonBusinessLogic.GetUserEmail as CC. The SMS is fixed text and goes out independently.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		public static async Task NotifyAfterPost(PlotCoordinates EntryRecord, Utils.CrudAction CrudAction, string OperationsMailingList, bool RunNotifyWorkflows)
		{
			string ClientName = Utils.GetClientName();

			string NotifyMailingList = "";
			string OperationsPhone = "";
			(NotifyMailingList, OperationsPhone) = await Utils.GetEmailSmsAddress(EntryRecord._TableName, EntryRecord.EntryID, NotifyMailingList, OperationsPhone);

			if ( !string.IsNullOrEmpty(NotifyMailingList) ) 
			{
				string EmailMsg = "<b>LocalPlanningAuthority - PlotCoordinates</b><br/>";
				EmailMsg = EmailMsg + "ID: " + EntryRecord.EntryID.ToString() + "<br/>";
				if ( CrudAction == Utils.CrudAction.Create ) EmailMsg = EmailMsg + "Created By: " + EntryRecord.CreatedBy.ToString() + "<br/>";
				if ( CrudAction == Utils.CrudAction.Edit ) EmailMsg = EmailMsg + "Updated By: " + EntryRecord.UpdatedBy.ToString() + "<br/>";
				// A delete reports the record's UpdatedBy value as the person who deleted it.
				if ( CrudAction == Utils.CrudAction.Delete ) EmailMsg = EmailMsg + "Deleted By: " + EntryRecord.UpdatedBy.ToString() + "<br/>";
				EmailMsg = EmailMsg + "Plot Survey: " + EntryRecord.PlotSurveyFK.ToString() + "<br/>";
				EmailMsg = EmailMsg + "Coord Number: " + EntryRecord.CoordNumber.ToString() + "<br/>";
				// Street name and system reference appear only when present; free text is
				// HTML-encoded before it goes into the body.
				if ( EntryRecord.GoogleStreetName != null ) EmailMsg = EmailMsg + "Street Name: " + HttpUtility.HtmlEncode(EntryRecord.GoogleStreetName) + "<br/>";
				// Lat and Lng use the current culture's default format, so a value like 12.5 may
				// print as "12,5" under a comma-decimal culture.
				EmailMsg = EmailMsg + "Lat: " + EntryRecord.Lat.ToString() + "<br/>";
				EmailMsg = EmailMsg + "Lng: " + EntryRecord.Lng.ToString() + "<br/>";
				if ( EntryRecord.SysRef != null ) EmailMsg = EmailMsg + "Sys Ref: " + HttpUtility.HtmlEncode(EntryRecord.SysRef) + "<br/>";

				string ClientEmail = NotifyMailingList;
				string DefaultCC = await CommonBusinessLogic.GetUserEmail();
				// The subject ends with the table label, so notices for each table can be told
				// apart by subject alone.
				await Utils.SendMail(ClientEmail, DefaultCC, "", "", EmailMsg, "CITY PROJECTS" + " - " + ClientName.ToUpper() + " - " + "LocalPlanningAuthority - PlotCoordinates", true);
			}


			// An empty phone means no text is sent; this runs even when no email was sent.
			if (!string.IsNullOrEmpty(OperationsPhone)) 
			{
				string smstext = @"City Projects - LocalPlanningAuthority - PlotCoordinates - " + ClientName + ".";
				await Utils.SendSMS(OperationsPhone, smstext);              
			}
		}
	}
}
