/*
 * Builds and sends email and SMS notifications for three kinds of records: public event permit
 * processing steps, vehicle plate number applications, and their processing steps. Each method
 * first looks up the mail and SMS recipients for the record's table and id. An empty address skips
 * that channel. The mail body is HTML built by string concatenation: the record's own fields
 * first, then either status tables read back from the database through raw SQL or a process-log
 * table and attachment links. Both processing methods can send a second mail with a short status
 * summary before the main notice, and the SMS is always a generic alert with no record details.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async System.Threading.Tasks.Task NotifyPublicEventPermitProcessingActionAsync(PublicEventPermitProcessing _oPublicEventPermitProcessing, Utils.CrudAction _CrudAction)
        {
            // The client name is reused in every subject line and in the SMS text, upper-cased for
            // subjects.
            string _EntityNameCapitalCase = Utils.GetClientName();
            var _NotifyByMail = "";
            var _NotifyBySMS = "";
            (_NotifyByMail, _NotifyBySMS) = await Utils.GetEmailSmsAddress(_oPublicEventPermitProcessing._TableName, _oPublicEventPermitProcessing.EntryID, _NotifyByMail, _NotifyBySMS);

            // Every mail, including the status-summary mail below, is sent only inside this block,
            // so a record with an SMS recipient but no mail recipient gets only the SMS.
            if (_NotifyByMail != "")
            {
                switch (_CrudAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                }
                // Only one of the CreatedBy, UpdatedBy or DeletedBy lines is added, chosen by the
                // action; the delete case reports the UpdatedBy value under the DeletedBy label.
                var htmlBody = $"PublicEventPermitProcessing #: {_oPublicEventPermitProcessing.EntryID} ";
                if (_CrudAction == Utils.CrudAction.Create) htmlBody += $"<br>CreatedBy: {_oPublicEventPermitProcessing.CreatedBy} ";
                if (_CrudAction == Utils.CrudAction.Edit) htmlBody += $"<br>UpdatedBy: {_oPublicEventPermitProcessing.UpdatedBy} ";
                if (_CrudAction == Utils.CrudAction.Delete) htmlBody += $"<br>DeletedBy: {_oPublicEventPermitProcessing.UpdatedBy} ";
                htmlBody += $"<br>PublicEventPermitFK: {_oPublicEventPermitProcessing.PublicEventPermitFK} ";
                htmlBody += $"<br>PublicEventPermitProcessingActionFK: {_oPublicEventPermitProcessing.PublicEventPermitProcessingActionFK} ";
                htmlBody += $"<br>ActionBy: {_oPublicEventPermitProcessing.ActionBy} ";
                // The format gives a two-digit day, a short month name, a four-digit year and a
                // 12-hour time with AM or PM.
                htmlBody += $"<br>DateStarted: {_oPublicEventPermitProcessing.DateStarted.ToString("dd-MMM-yyyy hh:mm tt")} ";
                if (_oPublicEventPermitProcessing.DateCompleted != null) htmlBody += $"<br>DateCompleted: {((DateTime)_oPublicEventPermitProcessing.DateCompleted).ToString("dd-MMM-yyyy hh:mm tt")} ";
                // Notes are HTML-encoded before insertion, so markup typed into notes shows as
                // text in the mail.
                if (_oPublicEventPermitProcessing.Notes != null) htmlBody += $"<br>Notes: {HttpUtility.HtmlEncode(_oPublicEventPermitProcessing.Notes)} ";
                if (_oPublicEventPermitProcessing.SysRef != null) htmlBody += $"<br>SysRef: {_oPublicEventPermitProcessing.SysRef} ";
                string sql;
                sql = "";
                sql += "SELECT ";
                // Duration splits the hour difference into days and leftover hours, and takes
                // minutes modulo 60; for example, a step started at 08:00 and completed two days
                // later at 10:30 gives 50 hours and 3030 minutes, which becomes "2 daysH 2 hrs and
                // 30 mins". When DateCompleted is null, DateDiff yields null and CONCAT turns it
                // into empty text, leaving only the labels. CONVERT to char without a length pads
                // or cuts the text to 30 characters.
                sql += "convert(Concat(DateDiff(hour,[startreqprcing].[DateStarted],[startreqprcing].[DateCompleted]) / 24, ' daysH ',DateDiff(hour,[startreqprcing].[DateStarted],[startreqprcing].[DateCompleted]) % 24, ' hrs and ', DateDiff(minute,[startreqprcing].[DateStarted],[startreqprcing].[DateCompleted]) % 60, ' mins'), char) [Duration], ";
                sql += "lastreqprcing.PublicEventPermitProcessingActionFK, ";
                sql += "[PublicEventPermitProcessingAction].[Name] as [StatusChangedTo], ";
                sql += "lastreqprcing.DateStarted, ";
                // With plain + concatenation, any null name part makes the whole ChangedByName
                // null under the default SQL Server null handling.
                sql += "(First_Name + ' ' + Middle_Name + ' ' + Last_Name + ' ' + Name_Suffix) as [ChangedByName] ";
                sql += "FROM [dbo].[PublicEventPermitProcessing] as lastreqprcing ";
                sql += "LEFT JOIN [dbo].[PublicEventPermitProcessingAction] ON lastreqprcing.[PublicEventPermitProcessingActionFK] = [PublicEventPermitProcessingAction].[EntryId] ";
                sql += "LEFT JOIN ";
                sql += "( ";
                // This derived table pairs every processing row of the same permit with every row
                // that has the same action FK, taking DateStarted from the first row and
                // DateCompleted from the second, so an action recorded twice yields four pairs.
                sql += $"select StartProcessID, Startreq.PublicEventPermitProcessingActionFK,Startreq.DateStarted,completereq.DateCompleted from (SELECT EntryID as StartProcessID,PublicEventPermitProcessingActionFK,DateStarted FROM [dbo].[PublicEventPermitProcessing] WHERE [PublicEventPermitProcessing].[PublicEventPermitFK] ={_oPublicEventPermitProcessing.PublicEventPermitFK}) as Startreq ";
                sql += $"LEFT JOIN (SELECT PublicEventPermitProcessingActionFK,DateCompleted FROM [dbo].[PublicEventPermitProcessing] WHERE [PublicEventPermitProcessing].[PublicEventPermitFK] ={_oPublicEventPermitProcessing.PublicEventPermitFK})as completereq ";
                sql += $" ON Startreq.PublicEventPermitProcessingActionFK = completereq.PublicEventPermitProcessingActionFK ";
                sql += ") As startreqprcing ";

                sql += " ON lastreqprcing.PublicEventPermitProcessingActionFK = startreqprcing.PublicEventPermitProcessingActionFK ";
                sql += " LEFT JOIN [dbo].[User] ON lastreqprcing.ActionBy = [User].[EntryID] ";
                sql += "left join [dbo].[PersonInformation] On [User].[FK_PersonInfoID] = [PersonInformation].[EntryID] ";
                // The filter keeps only pairs that start at the current processing record and
                // joins them to all rows of the same permit that have the same action, so the
                // result can hold several rows when an action repeats.
                sql += $"WHERE lastreqprcing.[PublicEventPermitFK] = {_oPublicEventPermitProcessing.PublicEventPermitFK} and startreqprcing.StartProcessID = {_oPublicEventPermitProcessing.EntryID}";
                var HasStatus = await Utils.GetDTAsync(sql, false, "", "");


                // A failed or empty query is shown as PENDING rather than as an empty table.
                if (HasStatus == null || HasStatus.Rows.Count == 0)
                {
                    htmlBody += $"<br> Status: PENDING <br> ";
                }
                else
                {
                    htmlBody += $"<br> Status: ";
                    htmlBody += Utils.HtmlTableFromDataTable(HasStatus, "", "padding:5px;border:solid 1px green;");
                }

                // Only the outer alias text changes, so the second query is logically the same as
                // the first and returns the same rows.
                var sqlroute = sql.Replace("lastreqprcing", "finalPref");
                var GetStatus = await Utils.GetDTAsync(sqlroute, false, "", "");
                if (GetStatus == null || GetStatus.Rows.Count == 0)
                {
                    htmlBody += $"<br> Current Status: PENDING <br> ";
                }
                else
                {
                    htmlBody += $"<br> Current Status: ";
                    htmlBody += Utils.HtmlTableFromDataTable(GetStatus, "", "padding:5px;border:solid 1px green;");

                    string requestbody = "";
                    requestbody += "<br> Application Tracking of Application ";
                    requestbody += $"<br> TrackingNumber: {_oPublicEventPermitProcessing.PublicEventPermitFK} ";
                    // Only the first row feeds the summary fields, even when the query returns
                    // several.
                    requestbody += $"<br> Processed By: {GetStatus.Rows[0]["ChangedByName"]} ";
                    requestbody += $"<br> Status: {GetStatus.Rows[0]["StatusChangedTo"]} ";
                    requestbody += "<br> This is a system generated notification. ";

                    // An empty Remarks value is replaced by the text NO REMARKS, which comes
                    // before the summary in the mail body.
                    string _bodyMessage = GetStatus.Rows[0]["Remarks"].ToString() == "" ? "NO REMARKS" : GetStatus.Rows[0]["Remarks"].ToString();
                    var _closer = await CommonBusinessLogic.GetUserEmail();
                    // This summary mail goes to the address in the first row's Email column, sent
                    // from the current user's email, before the main notice below.
                    await Utils.SendMail(GetStatus.Rows[0]["Email"].ToString(), _closer, "", "", _bodyMessage + requestbody, $"NOTICE FROM {_EntityNameCapitalCase.ToUpper()} SYSTEM UPDATE FOR PUBLIC EVENT PERMIT STATUS - {GetStatus.Rows[0]["StatusChangedTo"]}", true, null, null);
                }

                var _To = _NotifyByMail;
                var _From = await CommonBusinessLogic.GetUserEmail(); //User's email is used
                // The main notice always goes to the looked-up mail address, whatever the status
                // queries returned.
                await Utils.SendMail(_To, _From, "", "", htmlBody, $"NOTICE FROM {_EntityNameCapitalCase.ToUpper()} SYSTEM FOR PUBLIC EVENT PERMIT PROCESSING", true, "", new string[] { });
            }

            // The SMS is independent of the mail branch and carries only a generic alert with the
            // client name.
            if (_NotifyBySMS != "")
            {
                //https://semaphore.co/templates
                await Utils.SendSMS(_NotifyBySMS, $"You have a new alert from the {_EntityNameCapitalCase} system.", "", "SEMAPHORE", "", "");
            }
        }





		public async System.Threading.Tasks.Task NotifyVehiclePlateNumberAppnAsync(VehiclePlateNumberAppn _oVehiclePlateNumberAppn, Utils.CrudAction _CrudAction, string sysparamValue, bool IsCitizen)
		{
			string _EntityNameCapitalCase = Utils.GetClientName();
			var _NotifyByMail = "";
			var _NotifyBySMS = "";
			(_NotifyByMail, _NotifyBySMS) = await Utils.GetEmailSmsAddress(_oVehiclePlateNumberAppn._TableName, _oVehiclePlateNumberAppn.EntryID, _NotifyByMail, _NotifyBySMS);
			
			if (_NotifyByMail != "")
			{
				switch (_CrudAction)
				{
					case Utils.CrudAction.Create:
						break;
					case Utils.CrudAction.Delete:
						break;
					case Utils.CrudAction.Edit:
						break;
				}
				var htmlBody = $"VehiclePlateNumberAppn #: {_oVehiclePlateNumberAppn.EntryID} ";
				if (_CrudAction == Utils.CrudAction.Create) htmlBody += $"<br>CreatedBy: {_oVehiclePlateNumberAppn.CreatedBy} ";
				if (_CrudAction == Utils.CrudAction.Edit) htmlBody += $"<br>UpdatedBy: {_oVehiclePlateNumberAppn.UpdatedBy} ";
				if (_CrudAction == Utils.CrudAction.Delete) htmlBody += $"<br>DeletedBy: {_oVehiclePlateNumberAppn.UpdatedBy} ";
				htmlBody += $"<br>VehicleFK: {_oVehiclePlateNumberAppn.VehicleFK} ";
				htmlBody += $"<br>ApplicantFK: {_oVehiclePlateNumberAppn.ApplicantFK} ";
                if (_oVehiclePlateNumberAppn.FancyNumber != null) htmlBody += $"<br>FancyNumber: {HttpUtility.HtmlEncode(_oVehiclePlateNumberAppn.FancyNumber)} ";
                htmlBody += $"<br>DateSubmitted: {_oVehiclePlateNumberAppn.DateSubmitted.ToString("dd-MMM-yyyy hh:mm tt")} ";
				if (_oVehiclePlateNumberAppn.DateCompleted != null) htmlBody += $"<br>DateCompleted: {((DateTime)_oVehiclePlateNumberAppn.DateCompleted).ToString("dd-MMM-yyyy hh:mm tt")} ";
				// The nullable FK is cast to int before formatting, and G29 on an int prints all
				// its digits.
				if (_oVehiclePlateNumberAppn.BillDetailsFK != null) htmlBody += $"<br>BillDetailsFK: {((int)_oVehiclePlateNumberAppn.BillDetailsFK).ToString("G29")} ";
				if (_oVehiclePlateNumberAppn.SysRef != null) htmlBody += $"<br>SysRef: {_oVehiclePlateNumberAppn.SysRef} ";

                htmlBody += $"<br>== Process Logs == ";
                // int.Parse throws if sysparamValue is not an integer string; the logs are
                // filtered by the VehiclePlateNumberAppn column matching that value, not by this
                // record's EntryID.
                var getActionLogs = await DTO.VehiclePlateNumberAppnProcessingAction($"WHERE ([VehiclePlateNumberAppn] = {int.Parse(sysparamValue)})");
                // Each log becomes an anonymous row with a preformatted date, and the action name
                // is read through the related action object of each log; the list is then rendered
                // as an HTML table.
                var actionLogsList = getActionLogs.Select(x => new { DateStarted = x.DateStarted.ToString("dd-MMM-yyyy hh:mm tt"), Action = x.PublicEventPermitProcessingAction.Name, ActionBy = x.ActionBy, Notes = x.Notes });
                htmlBody += $"{Utils.HtmlTableFromList(actionLogsList, "", "padding:5px;border:solid 1px green;")}";
				htmlBody += $"<br>== Supporting Documents == ";


                /***********Attachments*********************/
                var vehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs = await _oVehiclePlateNumberAppn.VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs("");
                // Links are added only when the record has attachment rows and its folder exists
                // on disk; otherwise the section heading stays with nothing under it.
                if (vehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs.Any())
                {
                    string _FilePath = ""; //This will contain physical file path
                    // Files are expected under a folder named by the client name and then the
                    // application EntryID.
                    _FilePath = HttpContext.Current.Server.MapPath("~/App_Extend/VehiclePlateNumberAppnAttachment/" + _EntityNameCapitalCase + "/" + _oVehiclePlateNumberAppn.EntryID);
                    if (Directory.Exists(_FilePath))
                    {
                        htmlBody += $"<br>Guide for accessing attachments:  <br>- Click Hyperlink <br> - Your browser will automatically download the file.<br>";
                        string wwrootPath = HttpContext.Current.Server.MapPath("~/");
                        string wwrootURL = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string filepathURLishFormat = _FilePath.Replace(wwrootPath, wwrootURL).Replace(@"\", "/");
                        foreach (var item in await _oVehiclePlateNumberAppn.VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs(""))
                        {
                            // Attachment rows that are null or whose file is missing from the
                            // folder are skipped, so no link is made to a file that is not there.
                            if (item != null && File.Exists(Path.Combine(_FilePath, item.Filename)))
                            {
                                // UrlEncode turns spaces into +, so each + is rewritten to %20; a
                                // literal plus in a name is already %2b and is not affected, so
                                // "my file.pdf" becomes "my%20file.pdf".
                                var url = $"{filepathURLishFormat}/{HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";
                                // The URL is attribute-encoded inside href and HTML-encoded as the
                                // visible link text.
                                htmlBody += $"<div><a href=\"{HttpUtility.HtmlAttributeEncode(url)}\">{HttpUtility.HtmlEncode(url)}</a></div>";
                            }
                        }
                    }
                }
                /***********Attachments*********************/

                var _To = _NotifyByMail;
				var _From = await CommonBusinessLogic.GetUserEmail(); //User's email is used
				await Utils.SendMail(_To, _From, "", "", htmlBody, $"NOTICE FROM {_EntityNameCapitalCase.ToUpper()} SYSTEM FOR VEHICLE PLATE NUMBER APPLICATION PROCESSING", true, "", new string[] { });
			}
			
			if (_NotifyBySMS != "")
			{
				//https://semaphore.co/templates
				await Utils.SendSMS(_NotifyBySMS, $"You have a new alert from the {_EntityNameCapitalCase} system.", "", "SEMAPHORE", "", "");
			}
		}
		
		public async System.Threading.Tasks.Task NotifyVehiclePlateNumberAppnProcessingAsync(VehiclePlateNumberAppnProcessing _oVehiclePlateNumberAppnProcessing, Utils.CrudAction _CrudAction, string sysparamValue, bool IsCitizen)
		{
			string _EntityNameCapitalCase = Utils.GetClientName();
			var _NotifyByMail = "";
			var _NotifyBySMS = "";
			(_NotifyByMail, _NotifyBySMS) = await Utils.GetEmailSmsAddress(_oVehiclePlateNumberAppnProcessing._TableName, _oVehiclePlateNumberAppnProcessing.EntryID, _NotifyByMail, _NotifyBySMS);
			
			if (_NotifyByMail != "")
			{
				switch (_CrudAction)
				{
					case Utils.CrudAction.Create:
						break;
					case Utils.CrudAction.Delete:
						break;
					case Utils.CrudAction.Edit:
						break;
				}
				var htmlBody = $"VehiclePlateNumberAppnProcessing #: {_oVehiclePlateNumberAppnProcessing.EntryID} ";
				if (_CrudAction == Utils.CrudAction.Create) htmlBody += $"<br>CreatedBy: {_oVehiclePlateNumberAppnProcessing.CreatedBy} ";
				if (_CrudAction == Utils.CrudAction.Edit) htmlBody += $"<br>UpdatedBy: {_oVehiclePlateNumberAppnProcessing.UpdatedBy} ";
				if (_CrudAction == Utils.CrudAction.Delete) htmlBody += $"<br>DeletedBy: {_oVehiclePlateNumberAppnProcessing.UpdatedBy} ";
				// The VehiclePlateNumberAppn field holds the parent application's id; it is reused
				// below as the tracking number and as the SQL filter.
				htmlBody += $"<br>VehiclePlateNumberAppn: {_oVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppn} ";
				htmlBody += $"<br>VehiclePlateNumberAppnProcessingActionFK: {_oVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppnProcessingActionFK} ";
				htmlBody += $"<br>ActionBy: {_oVehiclePlateNumberAppnProcessing.ActionBy} ";
                htmlBody += $"<br>DateStarted: {_oVehiclePlateNumberAppnProcessing.DateStarted.ToString("dd-MMM-yyyy hh:mm tt")} ";
                if (_oVehiclePlateNumberAppnProcessing.DateCompleted != null) htmlBody += $"<br>DateCompleted: {((DateTime)_oVehiclePlateNumberAppnProcessing.DateCompleted).ToString("dd-MMM-yyyy hh:mm tt")} ";
                if (_oVehiclePlateNumberAppnProcessing.Notes != null) htmlBody += $"<br>Notes: {HttpUtility.HtmlEncode(_oVehiclePlateNumberAppnProcessing.Notes)} ";
				if (_oVehiclePlateNumberAppnProcessing.SysRef != null) htmlBody += $"<br>SysRef: {_oVehiclePlateNumberAppnProcessing.SysRef} ";
				
				

				string sql;
				sql = "";
				sql += "SELECT ";
				sql += "convert(Concat(DateDiff(hour,[startreqprcing].[DateStarted],[startreqprcing].[DateCompleted]) / 24, ' daysH ',DateDiff(hour,[startreqprcing].[DateStarted],[startreqprcing].[DateCompleted]) % 24, ' hrs and ', DateDiff(minute,[startreqprcing].[DateStarted],[startreqprcing].[DateCompleted]) % 60, ' mins'), char) [Duration], ";
				sql += "lastreqprcing.VehiclePlateNumberAppnProcessingActionFK, ";
				sql += "[VehiclePlateNumberAppnProcessingAction].[Name] as [StatusChangedTo], ";
				sql += "lastreqprcing.DateStarted, ";
				// ProcessedBy is formatted as last name and comma, first name, middle initial and
				// suffix; for example, Doe, Jan, Kay and an empty suffix give "Doe, Jan K.". Empty
				// parts are dropped by the IIF checks, and CONCAT treats nulls as empty text.
				sql += "(Concat(IIF([PersonInformationReqBy].[Last_Name] = '', '',[PersonInformationReqBy].[Last_Name] + ', '), [PersonInformationReqBy].[First_Name], IIF([PersonInformationReqBy].[Middle_Name] = '', ' ', ' ' + LEFT([PersonInformationReqBy].[Middle_Name],1)+ '.'), IIF([PersonInformationReqBy].[Name_Suffix] = '', '', ' ' + [PersonInformationReqBy].[Name_Suffix]))) as [ProcessedBy] ";
				sql += "FROM [dbo].[VehiclePlateNumberAppnProcessing] as lastreqprcing ";
				sql += "LEFT JOIN [dbo].[VehiclePlateNumberAppnProcessingAction] ON lastreqprcing.[VehiclePlateNumberAppnProcessingActionFK] = [VehiclePlateNumberAppnProcessingAction].[EntryId] ";
				sql += "LEFT JOIN ";
				sql += "( ";
				// As in the permit query, every processing row of the same application is paired
				// with each row that has the same action, so repeated actions multiply the rows.
				sql += $"select StartProcessID, Startreq.VehiclePlateNumberAppnProcessingActionFK,Startreq.DateStarted,completereq.DateCompleted from (SELECT EntryID as StartProcessID,VehiclePlateNumberAppnProcessingActionFK,DateStarted FROM [dbo].[VehiclePlateNumberAppnProcessing] WHERE [VehiclePlateNumberAppnProcessing].[VehiclePlateNumberAppn] ={_oVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppn}) as Startreq ";
				sql += $"LEFT JOIN (SELECT VehiclePlateNumberAppnProcessingActionFK,DateCompleted FROM [dbo].[VehiclePlateNumberAppnProcessing] WHERE [VehiclePlateNumberAppnProcessing].[VehiclePlateNumberAppn] ={_oVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppn})as completereq ";
				sql += $" ON Startreq.VehiclePlateNumberAppnProcessingActionFK = completereq.VehiclePlateNumberAppnProcessingActionFK ";
				sql += ") As startreqprcing ";

				sql += " ON lastreqprcing.VehiclePlateNumberAppnProcessingActionFK = startreqprcing.VehiclePlateNumberAppnProcessingActionFK ";
				sql += " LEFT JOIN [dbo].[User] as [UserReqBy] ON lastreqprcing.ActionBy = [UserReqBy].[EntryID] ";
				sql += "LEFT JOIN [dbo].[PersonInformation] as [PersonInformationReqBy] On [UserReqBy].[FK_PersonInfoID] = [PersonInformationReqBy].[EntryID] ";
				// The result is limited to pairs starting at this processing record, matched to
				// rows of the same application that share its action.
				sql += $"WHERE lastreqprcing.[VehiclePlateNumberAppn] = {_oVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppn} and startreqprcing.StartProcessID = {_oVehiclePlateNumberAppnProcessing.EntryID}";
				var HasStatus = await Utils.GetDTAsync(sql, false, "", "");


				if (HasStatus == null || HasStatus.Rows.Count == 0)
				{
					htmlBody += $"<br> Status: PENDING <br> ";
				}
				else
				{
					// Here the table is rendered with the helper's default arguments instead of
					// the explicit green-border style.
					htmlBody += $"<br> Status: {Utils.HtmlTableFromDataTable(HasStatus)} ";
				}

				var sqlroute = sql.Replace("lastreqprcing", "finalPref");
				var GetStatus = await Utils.GetDTAsync(sqlroute, false, "", "");
				if (GetStatus == null || GetStatus.Rows.Count == 0)
				{
					htmlBody += $"<br> Current Status: PENDING <br> ";
				}
				else
				{
					htmlBody += $"<br> Current Status: {Utils.HtmlTableFromDataTable(GetStatus)} ";

					string requestbody = "";
					// The summary lists status, processor and tracking number, all from the first
					// returned row apart from the tracking number.
					requestbody += $"<br> Status: {GetStatus.Rows[0]["StatusChangedTo"]} ";
					requestbody += $"<br> Processed By: {GetStatus.Rows[0]["ProcessedBy"]} ";
					requestbody += "<br> Tracking info of Plate Number Application ";
					requestbody += $"<br> TrackingNumber: {_oVehiclePlateNumberAppnProcessing.VehiclePlateNumberAppn} ";

					string statusmessage = GetStatus.Rows[0]["StatusChangedTo"].ToString();
					string _bodyMessage = GetStatus.Rows[0]["StatusChangedTo"] == null ? "NO REMARKS" : GetStatus.Rows[0]["StatusChangedTo"].ToString();
					var _closer = await CommonBusinessLogic.GetUserEmail();
					// This summary goes to the current user's address from a fixed sender, and its
					// subject carries the new status name.
					Utils.SendMail(_closer, "noreply@mailer.example", "", "", requestbody, $"UPDATE FOR VPLATE NO APPLICATION - {GetStatus.Rows[0]["StatusChangedTo"]}", true, null, null);
				}

				var _To = _NotifyByMail;
				var _From = await CommonBusinessLogic.GetUserEmail(); //User's email is used
				// The subject ends with this processing record's EntryID, so notices for different
				// steps of one application can be told apart.
				await Utils.SendMail(_To, _From, "", "", htmlBody, $"NOTICE FROM {_EntityNameCapitalCase.ToUpper()} SYSTEM FOR VEHICLE PLATE NUMBER APPLICATION PROCESSING #{_oVehiclePlateNumberAppnProcessing.EntryID}", true, "", new string[] { });
			}
			
			// As in the other methods, the SMS fires whenever a number was found, whether or not
			// any mail was sent.
			if (_NotifyBySMS != "")
			{
				//https://semaphore.co/templates
				await Utils.SendSMS(_NotifyBySMS, $"You have a new alert from the {_EntityNameCapitalCase} system.", "", "SEMAPHORE", "", "");
			}
		}
    }
}
