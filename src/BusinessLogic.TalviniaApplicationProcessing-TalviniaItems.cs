/*
 * Sends notifications when application-processing records, processing actions or processing
 * exceptions change. Each non-empty handler asks MyCode.Utils.GetEmailSmsAddress for an email and
 * an SMS target tied to the record's table and entry ID. When an email target is returned, the
 * handler builds an HTML list of the record's fields and mails it from the current user's address.
 * When an SMS target is returned, it sends a short text naming the client. The processing-record
 * handler also queries that application's processing history, appends it as HTML tables, and mails
 * a separate action request to the user on the first returned row.
 */
#pragma warning disable
using System;

using System.Data;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Runs for a create, edit or delete of a processing record; action decides which audit
		/// line (CreatedBy, UpdatedBy or DeletedBy) is written. The email and SMS branches are
		/// independent, so an SMS still goes out when no email address was found.
		/// </summary>
		public static async System.Threading.Tasks.Task OnTalviniaApplicationProcessingChangeAsync(TalviniaApplicationProcessing args, MyCode.Utils.CrudAction action)
		{
			var clientName = MyCode.Utils.GetClientName();
			string assignEmail = "";
			string assignSms = string.Empty;
			(assignEmail, assignSms) = await MyCode.Utils.GetEmailSmsAddress(args._TableName, args.EntryID, assignEmail, assignSms);
			// An empty result means no email recipient, so the field summary, both history queries
			// and both emails are skipped.
			if(assignEmail != "")
			{
				string notes = string.Empty;
				notes = notes + "Entity: TalviniaApplicationProcessing<br>";
				notes = notes + "EntryID: " + args.EntryID.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Create) notes = notes + "CreatedBy: " + args.CreatedBy.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Edit) notes = notes + "UpdatedBy: " + args.UpdatedBy.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Delete) notes = notes + "DeletedBy: " + args.UpdatedBy.ToString() + "<br>";
				notes = notes + "TalviniaApplicationFK: " + args.TalviniaApplicationFK.ToString() + "<br>";
				notes = notes + "TalviniaApplicationProcessingActionFK: " + args.TalviniaApplicationProcessingActionFK.ToString() + "<br>";
				notes = notes + "ActionBy: " + args.ActionBy.ToString() + "<br>";
				// The custom format gives the month name, the day without a leading zero, the
				// year, and 12-hour time with an AM/PM designator, all under the current culture.
				notes = notes + "DateStarted: " + args.DateStarted.ToString("MMMM d, yyyy h:mm tt") + "<br>";
				if(args.DateCompleted != null) notes = notes + "DateCompleted: " + ((DateTime)args.DateCompleted).ToString("MMMM d, yyyy h:mm tt") + "<br>";
				// Free-text fields are HTML-encoded because notes becomes an HTML mail body;
				// numeric and date values are appended as they are.
				if(args.Notes != null) notes = notes + "Notes: " + HttpUtility.HtmlEncode(args.Notes) + "<br>";
				if(args.SysRef != null) notes = notes + "SysRef: " + HttpUtility.HtmlEncode(args.SysRef) + "<br>";

				// Lists every processing row of the same application, newest entryID first, with
				// the action description, start and completion dates, and the assigned user's name
				// and email. ISNULL turns an unmatched join into an empty string, so an action
				// with no matching user yields an empty Email column.
				string appSQL = "";
				appSQL += "SELECT talviniaApplicationProcessing.processingActionFK AS ID ";
				appSQL += ",ISNULL(wrkProcessingAction.Description, '') AS [Action] ";
				appSQL += ",ISNULL(wrkTalviniaApplicationProcessing_DateStarted.value, '') AS 'Action Started Date' ";
				appSQL += ",ISNULL(wrkTalviniaApplicationProcessing_DateCompleted.value, '') AS 'Action Completed Date' ";
				appSQL += ",ISNULL(wrkActionBy.[Name], '') AS [Action By], ISNULL(wrkActionBy.[Email], '') AS [Email] ";
				// The application key is inserted as the text of its value, and the subquery keeps
				// the alias talviniaApplicationProcessing so the later joins and filters can refer
				// to it.
				appSQL = appSQL + "FROM (SELECT * FROM dbo.talviniaApplicationProcessing WHERE talviniaApplicationProcessing.talviniaApplicationFK = " + args.TalviniaApplicationFK.ToString() + ") talviniaApplicationProcessing ";
				appSQL += "LEFT JOIN tblProcessingAction wrkProcessingAction ON wrkProcessingAction.entryID = talviniaApplicationProcessing.processingActionFK ";
				appSQL += "LEFT JOIN tblUser wrkActionBy ON wrkActionBy.entryID = talviniaApplicationProcessing.actionBy ";
				appSQL += "LEFT JOIN (SELECT entryID, DateStarted AS value FROM dbo.talviniaApplicationProcessing) wrkTalviniaApplicationProcessing_DateStarted ON wrkTalviniaApplicationProcessing_DateStarted.entryID = talviniaApplicationProcessing.entryID ";
				appSQL += "LEFT JOIN (SELECT entryID, DateCompleted AS value FROM dbo.talviniaApplicationProcessing) wrkTalviniaApplicationProcessing_DateCompleted ON wrkTalviniaApplicationProcessing_DateCompleted.entryID = talviniaApplicationProcessing.entryID ";
				appSQL += "WHERE talviniaApplicationProcessing.isDeleted = 0 ";
				appSQL += "ORDER BY talviniaApplicationProcessing.entryID DESC ";
				DataTable appDT = await MyCode.Utils.GetDTAsync(appSQL, false);

				// A null table and a table with zero rows are both reported as having no history.
				if(appDT == null || appDT.Rows.Count == 0)
				{
					notes += "<br><p style='color: red;'>There are no records in the Processing tab.</p>";
				}
				else
				{
					notes += "<br><p style='color: red;'>Here are the most recent records in the Processing tab.</p>";
					notes += MyCode.Utils.HtmlTableFromDataTable(appDT, "100%", "margin:1px auto;border-radius:3px;border-color:#000000;border-collapse:collapse;border: 1px solid #ddd;padding:4px;");
				}

				// Reruns the same query with the isDeleted filter widened to accept 0 or 1, so
				// rows marked deleted appear too. This depends on the replaced text matching the
				// WHERE clause above exactly. The order is still entryID descending, so row 0 is
				// the application's highest entryID, not necessarily args.
				DataTable actionDT = await MyCode.Utils.GetDTAsync(appSQL.Replace("talviniaApplicationProcessing.isDeleted = 0", "(talviniaApplicationProcessing.isDeleted = 0 or talviniaApplicationProcessing.isDeleted = 1)"), false);

				// With no rows there is nobody to ask for the action, so only a warning line is
				// added and no action email is sent.
				if(actionDT == null || actionDT.Rows.Count == 0)
				{
					notes += "<br><p style='color: red;'>There is a problem, action entryID is missing in db.</p>";
				}
				else
				{
					notes += "<br><p style='color: red;'>Here is the action in the Processing tab.</p>";
					notes += MyCode.Utils.HtmlTableFromDataTable(actionDT, "100%", "margin:1px auto;border-radius:3px;border-color:#000000;border-collapse:collapse;border: 1px solid #ddd;padding:4px;");

					string content = "";
					content += "<p><b>Please complete the action required below: </b></p>";
					content = content + "Application ID: " + args.TalviniaApplicationFK.ToString() + "<br>";
					// Action and ID come from row 0. ID is the processingActionFK column under its
					// alias, not an entryID.
					content = content + "ActionRequired: " + HttpUtility.HtmlEncode(actionDT.Rows[0]["Action"].ToString()) + "<br>";
					content = content + "Record ID: " + HttpUtility.HtmlEncode(actionDT.Rows[0]["ID"].ToString()) + "<br>";
					content += "<p><b>Please log in to the ERP to complete it.</b></p>";
					// An empty Email, which includes the ISNULL case of no matching user, falls
					// back to a fixed support mailbox.
					string actionEmail = actionDT.Rows[0]["Email"].ToString() == "" ? "support@erp.example" : actionDT.Rows[0]["Email"].ToString();
					string actionUserEmail = await CommonBusinessLogic.GetUserEmail();
					// This action request is sent before the summary mail below. The action
					// description and row 0's ID go into the header arguments, so the request
					// names the action it asks for.
					await MyCode.Utils.SendMail(actionEmail, actionUserEmail, actionDT.Rows[0]["Action"].ToString(), "", content, "CRUD: " + clientName.ToUpper() + " ERP - No Reply - Record ID: " + actionDT.Rows[0]["ID"], true, null, null);
				}

				string myEmail = assignEmail;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// The summary goes to the address from GetEmailSmsAddress and is sent from the
				// current user's email. The client name is upper-cased here but not in the SMS
				// text.
				await MyCode.Utils.SendMail(myEmail, userEmail, "", "", notes, "CRUD: " + clientName.ToUpper() + " ERP - No Reply", true);
			}
			
			// Checked separately from the email branch, so a target that has only an SMS number
			// still gets the text.
			if(assignSms != "")
			{
				await MyCode.Utils.SendSMS(assignSms, "CRUD: " + clientName + " ERP", "", "69", "", "");
			}
		}
	

		public static async System.Threading.Tasks.Task OnTalviniaApplicationProcessingActionChangeAsync(TalviniaApplicationProcessingAction args, MyCode.Utils.CrudAction action)
		{
		}
	

		/// <summary>
		/// Follows the same pattern as the processing-record handler, but it sends only the field
		/// summary: there is no history query and no action request.
		/// </summary>
		public static async System.Threading.Tasks.Task OnTalviniaApplicationProcessingActionChangeAsync(TalviniaApplicationProcessingAction args, MyCode.Utils.CrudAction action, string extra, bool option)
		{
			var clientName = MyCode.Utils.GetClientName();
			string assignEmail = "";
			string assignSms = string.Empty;
			(assignEmail, assignSms) = await MyCode.Utils.GetEmailSmsAddress(args._TableName, args.EntryID, assignEmail, assignSms);
			if(assignEmail != "")
			{
				string notes = string.Empty;
				notes = notes + "Entity: TalviniaApplicationProcessingAction<br>";
				notes = notes + "EntryID: " + args.EntryID.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Create) notes = notes + "CreatedBy: " + args.CreatedBy.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Edit) notes = notes + "UpdatedBy: " + args.UpdatedBy.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Delete) notes = notes + "DeletedBy: " + args.UpdatedBy.ToString() + "<br>";
				notes = notes + "ProcessingActionFK: " + args.ProcessingActionFK.ToString() + "<br>";
				if(args.ParentFK != null) notes = notes + "ParentFK: " + args.ParentFK.Value.ToString("D") + "<br>";
				notes = notes + "ActionBy: " + args.ActionBy.ToString() + "<br>";
				// Optional text fields appear only when non-null, which keeps absent values out of
				// the list instead of adding empty labels.
				if(args.ActionRequired != null) notes = notes + "ActionRequired: " + HttpUtility.HtmlEncode(args.ActionRequired) + "<br>";
				notes = notes + "ExpectedDuration: " + args.ExpectedDuration.ToString() + "<br>";
				notes = notes + "DurationUnit: " + args.DurationUnit.ToString() + "<br>";
				// SortOrder is turned into text before encoding, so a non-string value is encoded
				// the same way as the string fields.
				if(args.SortOrder != null) notes = notes + "SortOrder: " + HttpUtility.HtmlEncode(args.SortOrder.ToString()) + "<br>";
				notes = notes + "IsRequired: " + args.IsRequired.ToString() + "<br>";
				if(args.SysRef != null) notes = notes + "SysRef: " + HttpUtility.HtmlEncode(args.SysRef) + "<br>";

				string myEmail = assignEmail;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(myEmail, userEmail, "", "", notes, "CRUD: " + clientName.ToUpper() + " ERP - No Reply", true);
			}
			
			if(assignSms != "")
			{
				await MyCode.Utils.SendSMS(assignSms, "CRUD: " + clientName + " ERP", "", "69", "", "");
			}
		}
	

		public static async System.Threading.Tasks.Task OnTalviniaApplicationProcessingExceptionChangeAsync(TalviniaApplicationProcessingException args, MyCode.Utils.CrudAction action)
		{
		}
	

		/// <summary>
		/// Builds the exception's field summary and sends the summary email and the SMS with no
		/// further lookups. The email is sent only when GetEmailSmsAddress returns an address.
		/// </summary>
		public static async System.Threading.Tasks.Task OnTalviniaApplicationProcessingExceptionChangeAsync(TalviniaApplicationProcessingException args, MyCode.Utils.CrudAction action, string extra, bool option)
		{
			var clientName = MyCode.Utils.GetClientName();
			string assignEmail = "";
			string assignSms = string.Empty;
			(assignEmail, assignSms) = await MyCode.Utils.GetEmailSmsAddress(args._TableName, args.EntryID, assignEmail, assignSms);
			if(assignEmail != "")
			{
				string notes = string.Empty;
				notes = notes + "Entity: TalviniaApplicationProcessingException<br>";
				notes = notes + "EntryID: " + args.EntryID.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Create) notes = notes + "CreatedBy: " + args.CreatedBy.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Edit) notes = notes + "UpdatedBy: " + args.UpdatedBy.ToString() + "<br>";
				if(action == MyCode.Utils.CrudAction.Delete) notes = notes + "DeletedBy: " + args.UpdatedBy.ToString() + "<br>";
				notes = notes + "TalviniaApplicationFK: " + args.TalviniaApplicationFK.ToString() + "<br>";
				notes = notes + "ExceptionTypeFK: " + args.ExceptionTypeFK.ToString() + "<br>";
				notes = notes + "DateRaised: " + args.DateRaised.ToString("MMMM d, yyyy h:mm tt") + "<br>";
				// DateResolved is nullable, so it is cast to DateTime before the custom format is
				// applied, and it is left out while unset.
				if(args.DateResolved != null) notes = notes + "DateResolved: " + ((DateTime)args.DateResolved).ToString("MMMM d, yyyy h:mm tt") + "<br>";
				// ExceptionNotes is written even when it is absent, unlike the optional fields.
				// HtmlEncode returns null for null input, and string concatenation treats that as
				// empty, so the label appears with no text.
				notes = notes + "ExceptionNotes: " + HttpUtility.HtmlEncode(args.ExceptionNotes) + "<br>";
				if(args.ResolutionNotes != null) notes = notes + "ResolutionNotes: " + HttpUtility.HtmlEncode(args.ResolutionNotes) + "<br>";
				if(args.SysRef != null) notes = notes + "SysRef: " + HttpUtility.HtmlEncode(args.SysRef) + "<br>";

				string myEmail = assignEmail;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(myEmail, userEmail, "", "", notes, "CRUD: " + clientName.ToUpper() + " ERP - No Reply", true);
			}
			
			// The SMS uses the same fixed arguments as the other handlers, so its content does not
			// depend on which fields changed.
			if(assignSms != "")
			{
				await MyCode.Utils.SendSMS(assignSms, "CRUD: " + clientName + " ERP", "", "69", "", "");
			}
		}
	

		public static async System.Threading.Tasks.Task OnTalviniaItemsChangeAsync(TalviniaItems args, MyCode.Utils.CrudAction action)
		{
		}
	
	}
}
