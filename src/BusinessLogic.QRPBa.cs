/*
 * Sends email and SMS notices after a Plot record is created, edited or deleted. It looks up the
 * record's mailing list and phone by table name and ID, then builds an HTML email from the plot's
 * fields. It adds links to attachment files found on disk under the client's folder for this plot,
 * and sends the email with the address from CommonBusinessLogic.GetUserEmail as CC. The SMS is a
 * short fixed text and is sent whether or not an email went out.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		public static async Task NotifyAfterPost(Plot EntryRecord, Utils.CrudAction CrudAction, string OperationsMailingList, bool RunNotifyWorkflows)
		{
			string ClientName = Utils.GetClientName();

			string NotifyMailingList = "";
			// Both start empty and are replaced by the lookup's results; an empty result skips the
			// matching channel below.
			string OperationsPhone = "";
			(NotifyMailingList, OperationsPhone) = await Utils.GetEmailSmsAddress(EntryRecord._TableName, EntryRecord.EntryID, NotifyMailingList, OperationsPhone);

			// With no mailing list, no email is built at all, so no attachment lookup or disk
			// access happens either.
			if ( !string.IsNullOrEmpty(NotifyMailingList) ) 
			{
				string EmailMsg = "<b>LocalPlanningAuthority - Plot</b><br/>";
				EmailMsg = EmailMsg + "ID: " + EntryRecord.EntryID.ToString() + "<br/>";
				if ( CrudAction == Utils.CrudAction.Create ) EmailMsg = EmailMsg + "Created By: " + EntryRecord.CreatedBy.ToString() + "<br/>";
				if ( CrudAction == Utils.CrudAction.Edit ) EmailMsg = EmailMsg + "Updated By: " + EntryRecord.UpdatedBy.ToString() + "<br/>";
				// A delete reports the record's UpdatedBy value, since there is no separate
				// deleted-by field in use here.
				if ( CrudAction == Utils.CrudAction.Delete ) EmailMsg = EmailMsg + "Deleted By: " + EntryRecord.UpdatedBy.ToString() + "<br/>";
				EmailMsg = EmailMsg + "Land Layout: " + EntryRecord.LandLayoutFK.ToString() + "<br/>";
				EmailMsg = EmailMsg + "Plot No: " + HttpUtility.HtmlEncode(EntryRecord.PlotNo) + "<br/>";
				// N2 uses the current culture with two decimals, so 1234.5 prints as 1,234.50
				// under an English culture.
				if ( EntryRecord.PlotAreaSqFt.HasValue ) EmailMsg = EmailMsg + "Plot Area (Sq Ft): " + EntryRecord.PlotAreaSqFt.Value.ToString("N2") + "<br/>";
				if ( EntryRecord.PlotAreaSqM.HasValue ) EmailMsg = EmailMsg + "Plot Area (Sq M): " + EntryRecord.PlotAreaSqM.Value.ToString("N2") + "<br/>";
				if ( EntryRecord.DateOfGrant.HasValue ) EmailMsg = EmailMsg + "Date Of Grant: " + EntryRecord.DateOfGrant.Value.ToString("dd-MMM-yyyy") + "<br/>";
				// ToString on the nullable prints the plain number here because HasValue was just
				// checked.
				if ( EntryRecord.PeriodOfGrantYears.HasValue ) EmailMsg = EmailMsg + "Period Of Grant (Years): " + EntryRecord.PeriodOfGrantYears.ToString() + "<br/>";
				if ( EntryRecord.PeriodOfGrantMonths.HasValue ) EmailMsg = EmailMsg + "Period Of Grant (Months): " + EntryRecord.PeriodOfGrantMonths.ToString() + "<br/>";
				if ( EntryRecord.FileRef != null ) EmailMsg = EmailMsg + "File Ref: " + HttpUtility.HtmlEncode(EntryRecord.FileRef) + "<br/>";
				if ( EntryRecord.Notes != null ) EmailMsg = EmailMsg + "Notes: " + HttpUtility.HtmlEncode(EntryRecord.Notes) + "<br/>";
				if ( EntryRecord.SysRef != null ) EmailMsg = EmailMsg + "Sys Ref: " + HttpUtility.HtmlEncode(EntryRecord.SysRef) + "<br/>";
				EmailMsg = EmailMsg + "Leasehold: " + EntryRecord.IsLeasehold.ToString() + "<br/>";
				EmailMsg = EmailMsg + "Freehold: " + EntryRecord.IsFreehold.ToString() + "<br/>";

				var attachments = await EntryRecord.PlotAttachmentPlotFKs();
				// With no attachment rows the email has no Attachments section, even when files
				// sit in the folder.
				if ( attachments.Any() )
				{
					attachments = null;
					// Files are looked for only in the ~/wwwroot/ClientName/EntryID folder on
					// disk; without that folder no section is added.
					string selectedDirectoryPath = System.Web.HttpContext.Current.Server.MapPath("~/wwwroot/" + ClientName + "/" + EntryRecord.EntryID.ToString());
					if (System.IO.Directory.Exists(selectedDirectoryPath)) 
					{
						EmailMsg += "<div style='padding:3px 20px;text-align:left'><p style='text-align:left'><h3 style='text-align:left'><b>Attachments:</b></h3><ul style='text-align:left'>";

						var selectedDirectoryUrl = System.Web.HttpContext.Current.Server.MapPath("~/");
						var url = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + VirtualPathUtility.ToAbsolute("~/");
						// Turns the disk path into a link by replacing the application root's disk
						// prefix with the request's scheme, host and application path, and backslashes with slashes.
						var fileUrl = selectedDirectoryPath.Replace(selectedDirectoryUrl, url).Replace(@"\", "/");
						
						foreach (var file in await EntryRecord.PlotAttachmentPlotFKs())
						{
							if (file == null) continue;
							// Rows whose file is missing on disk are skipped without notice, so
							// the list can be shorter than the attachment rows.
							if (!System.IO.File.Exists(System.IO.Path.Combine(selectedDirectoryPath, file.Filename))) continue;
							// UrlEncode turns spaces into "+", which is swapped for "%20"; "site
							// plan.pdf" becomes "site%20plan.pdf".
							var downloadPath = fileUrl + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
							// The href is attribute-encoded and the visible text HTML-encoded, so
							// quotes or angle brackets in a name don't break the markup.
							EmailMsg += "<li><a target='_blank' href='" + HttpUtility.HtmlAttributeEncode(downloadPath) + "'>" + HttpUtility.HtmlEncode(downloadPath) + "</a></li>";
						}
					}
				}


				string ClientEmail = NotifyMailingList;
				string DefaultCC = await CommonBusinessLogic.GetUserEmail();
				// For a client named north the subject reads "CITY PROJECTS - NORTH -
				// LocalPlanningAuthority - Plot".
				await Utils.SendMail(ClientEmail, DefaultCC, "", "", EmailMsg, "CITY PROJECTS" + " - " + ClientName.ToUpper() + " - " + "LocalPlanningAuthority - Plot", true);
			}


			if (!string.IsNullOrEmpty(OperationsPhone)) 
			{
				// The text carries no record details, only the table label and client name.
				string smstext = @"City Projects - LocalPlanningAuthority - Plot - " + ClientName + ".";
				await Utils.SendSMS(OperationsPhone, smstext);              
			}
		}
	}
}
