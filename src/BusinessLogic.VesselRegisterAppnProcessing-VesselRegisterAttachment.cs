using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Builds the HTML e-mail and SMS notices for processing records, process actions, process
	/// exceptions and attachments. There is one EmailToAdmin overload per record type, chosen by
	/// the type of the record argument.
	/// </summary>
	public partial class BusinessLogic
	{

		public async Task UpdatesProcessingBusinesss(VesselRegisterAppnProcessing record, CrudAction action)
		{
			string user = Utils.GetClientName();
		}


		/// <summary>
		/// Every free-text field goes through here before it is placed in HTML. A null value gives
		/// null, which string concatenation treats as empty, so a missing field prints as blank.
		/// </summary>
		#if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
		private static string HtmlText(object value)
		{
			return WebUtility.HtmlEncode(value?.ToString());
		}
		#endif


		private async Task EmailToAdmin(Utils.CrudAction action, VesselRegisterAppnProcessing record)
		{
			string user = Utils.GetClientName();

			string toEmailAddress = "";
			string sendToMobile = "";
			// Addresses are looked up by table name and entry ID. An empty e-mail address skips
			// all mail, and an empty mobile number skips the SMS.
			(toEmailAddress, sendToMobile) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, toEmailAddress, sendToMobile);

			if (toEmailAddress != "")
			{
				string tbody = "<p>A processing record has been modified on an application on which you are assigned, with the following details.</p>";
				tbody = tbody + "recordID: " + record.EntryID + " <br/>";
				// Only one audit line is printed, matching the action. A delete reports UpdatedBy,
				// just like an edit.
				if (action == Utils.CrudAction.Create) tbody = tbody + "CreatedBy: " + HtmlText(record.CreatedBy) + " <br/>";
				if (action == Utils.CrudAction.Edit) tbody = tbody + "UpdatedBy: " + HtmlText(record.UpdatedBy) + " <br/>";
				if (action == Utils.CrudAction.Delete) tbody = tbody + "UpdatedBy: " + HtmlText(record.UpdatedBy) + " <br/>";
				tbody = tbody + "VesselRegisterAppnFK: " + record.VesselRegisterAppnFK + " <br/>";
				tbody = tbody + "VesselRegisterAppnProcessingActionFK: " + record.VesselRegisterAppnProcessingActionFK + " <br/>";
				tbody = tbody + "ActionBy: " + HtmlText(record.ActionBy) + " <br/>";
				// The custom format uses the current culture's month abbreviation and a 12-hour
				// clock with an AM/PM marker.
				tbody = tbody + "DateStarted: " + record.DateStarted.ToString("dd MMM, yyyy hh:mm tt") + " <br/>";
				if (record.DateCompleted.HasValue) tbody = tbody + "DateCompleted: " + record.DateCompleted.Value.ToString("dd MMM, yyyy hh:mm tt") + " <br/>";
				if (record.Notes != null) tbody = tbody + "Notes: " + HtmlText(record.Notes) + " <br/>";
				if (record.SysRef != null) tbody = tbody + "SysRef: " + HtmlText(record.SysRef) + " <br/>";


				// The report details
				string q = "";
				q += "SELECT ";
				// The stakeholder query below reuses this text and replaces exactly "[MakeName],
				// [ModelName]". If this wording changes, that replacement does nothing and the
				// DesignatedName lookup fails.
				q += "[MakeName], [ModelName], [VesselRegistrationNo], ";
				q += "(SELECT SaleProcessTypeName FROM SaleProcessType WHERE SaleProcessType.SaleProcessTypePK = VesselRegisterApplication.SaleProcessTypeFK) SaleProcessTypeName, ";
				q += "(SELECT ISNULL(VesselRegisterAppnStatusName, '') FROM VesselRegisterAppnStatus WHERE VesselRegisterAppnStatus.VesselRegisterAppnStatusPK = VesselRegisterApplication.VesselRegisterAppnStatusFK) VesselRegisterAppnStatusName, ";
				q += "(SELECT ISNULL(SaleStageName, '') FROM SaleStage WHERE SaleStage.SaleStagePK = VesselRegisterApplication.VesselRegisterAppnStageFK) SaleStageName ";
				q += "FROM [VesselRegisterApplication] ";
				// The query filters on the application's primary key, so at most one row is
				// expected.
				q = q + "WHERE [VesselRegisterApplicationPK] = " + record.VesselRegisterAppnFK + " ";


				DataTable results = await Utils.GetDTAsync(q, false, "", "");
				// A null result or no rows still sends the mail, with a placeholder paragraph in
				// place of the table.
				if (results == null || results.Rows.Count == 0)
				{
					tbody = tbody + "<p>The report details were not retrieved ... </p>";
				}
				else
				{
					tbody = tbody + "<p>The report details are parsed below:</p>";
					tbody = tbody + Utils.HtmlTableFromDataTable(results, "font-family: calibri; font-size: 11pt;", "background-color: #207a72; color: white;");
				}


				// The designated stakeholder details
				results = await Utils.GetDTAsync(q.Replace("[MakeName], [ModelName]", @"
					(SELECT FirstName + ' ' + LastName FROM AspNetUsers WHERE AspNetUsers.UID = VesselRegisterApplication.DesignatedToStakeholderFK) DesignatedName, 
					ISNULL((SELECT EntityEmail FROM AspNetUsers WHERE AspNetUsers.UID = VesselRegisterApplication.DesignatedToStakeholderFK), '') DesignatedEmail, 
					ISNULL((SELECT EntityEmail FROM AspNetUsers WHERE AspNetUsers.UID = VesselRegisterApplication.CreatedBy), '') CreatedByEmail"), false, "", "");
				// This runs the same query with the stakeholder name and e-mail columns in place
				// of make and model. ISNULL turns missing e-mails into empty strings, not DBNull.
				if (results == null || results.Rows.Count == 0)
				{
					tbody = tbody + "<p>The designated stakeholder details were not retrieved ... </p>";
				}
				else
				{
					tbody = tbody + "<p>The designated stakeholder details are parsed below:</p>";
					tbody = tbody + Utils.HtmlTableFromDataTable(results, "font-family: calibri; font-size: 11pt;", "background-color: #207a72; color: white;");

					// The stakeholder mail is sent only when the lookup returned a row, since it
					// reads Rows[0].
					string toMessageText = "";
					toMessageText += "<br/>The submitted report has the following details<br/>Vessel Register Details<br/>";
					toMessageText = toMessageText + "Application ID: " + record.VesselRegisterAppnFK + " <br/>";
					toMessageText = toMessageText + "Designated To: " + HtmlText(results.Rows[0]["DesignatedName"]) + " <br/>";
					toMessageText = toMessageText + "Vessel RegistrationNo: " + HtmlText(results.Rows[0]["VesselRegistrationNo"]) + " <br/>";
					toMessageText += "<br/>";

					// A blank designated e-mail falls back to the shared records address, so this
					// mail always has a recipient.
					string designatedEmail = results.Rows[0]["DesignatedEmail"].ToString() == "" ? "records@erp.example" : results.Rows[0]["DesignatedEmail"].ToString();

					// This is awaited before the mail to the assigned staff. If this send throws,
					// that second mail is not sent.
					await Utils.SendMail(designatedEmail, await CommonBusinessLogic.GetUserEmail(), results.Rows[0]["CreatedByEmail"].ToString(), "", toMessageText, "A new report was submitted on " + user.ToUpper() + " for vessel " + results.Rows[0]["VesselRegistrationNo"]?.ToString(), true, null, null);
				}

				// The assigned staff get this mail whether or not the two lookups above succeeded.
				await Utils.SendMail(toEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", tbody, "A new report was submitted on " + user.ToUpper() + ".", true, "");
			}

			// The SMS is independent of the e-mail branch. The user name is sent as is, while the
			// subject lines upper-case it.
			if (sendToMobile != "") await Utils.SendSMS(sendToMobile, "A new report was submitted on " + user + ".", "", "0", "", "");
		}



		/* ===================================================================== */
		/*								VesselRegisterAppnProcessingActions			*/
		/* ===================================================================== */
		public async Task UpdatesProcessingActionsBusinesss(VesselRegisterAppnProcessingAction record, CrudAction action)
		{
		}

		private async Task EmailToAdmin(Utils.CrudAction action, VesselRegisterAppnProcessingAction record)
		{
			string user = Utils.GetClientName();

			string toEmailAddress = "";
			string sendToMobile = "";
			(toEmailAddress, sendToMobile) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, toEmailAddress, sendToMobile);

			if (toEmailAddress != "")
			{
				// The verbatim string keeps its leading newline and indentation. HTML rendering
				// collapses that whitespace.
				string messageText = $@"
					A process action that is applicable to the sale process of the application on which you are assigned has been modified, with the following details.
					<br/>
					";
				messageText = messageText + "Process Action ID: " + record.EntryID + " <br/>";
				if (action == Utils.CrudAction.Create) messageText = messageText + "Created By: " + HtmlText(record.CreatedBy) + " <br/>";
				if (action == Utils.CrudAction.Edit) messageText = messageText + "Updated By: " + HtmlText(record.UpdatedBy) + " <br/>";
				if (action == Utils.CrudAction.Delete) messageText = messageText + "Updated By: " + HtmlText(record.UpdatedBy) + " <br/>";
				messageText = messageText + "Process Action Name: " + record.ProcessingActionFK + " <br/>";
				// The "0" format writes the value as a whole number with no group separators.
				if (record.ParentFK.HasValue) messageText = messageText + "Process Action Description: " + record.ParentFK.Value.ToString("0") + " <br/>";
				messageText = messageText + "Action By: " + HtmlText(record.ActionBy) + " <br/>";
				if (record.ActionRequired != null) messageText = messageText + "Action Required: " + HtmlText(record.ActionRequired) + " <br/>";
				messageText = messageText + "Expected Duration: " + HtmlText(record.ExpectedDuration) + " <br/>";
				messageText = messageText + "Duration Unit: " + HtmlText(record.DurationUnit) + " <br/>";
				if (record.SortOrder != null) messageText = messageText + "Sort Order: " + HtmlText(record.SortOrder) + " <br/>";
				messageText = messageText + "Is Required: " + record.IsRequired.ToString() + " <br/>";
				if (record.SysRef != null) messageText = messageText + "SysRef: " + HtmlText(record.SysRef) + " <br/>";


				await Utils.SendMail(toEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", messageText, $"A process action record has been modified by {user.ToUpper()}!", true, "");
			}

			if (sendToMobile != "") await Utils.SendSMS(sendToMobile, "A process action record has been modified by " + user + ".", "", "0", "", "");
		}


		/* ===================================================================== */
		/*								VesselRegisterAppnProcessingActions			*/
		/* ===================================================================== */




		/* ===================================================================== */
		/*								VesselRegisterAppnProcessingExceptions			*/
		/* ===================================================================== */
		public async Task UpdatesExceptionProcessingBusinesss(VesselRegisterAppnProcessingException record, CrudAction action)
		{
		}

		private async Task EmailToAdmin(Utils.CrudAction action, VesselRegisterAppnProcessingException record)
		{
			string user = Utils.GetClientName();

			string toEmailAddress = "";
			string sendToMobile = "";
			(toEmailAddress, sendToMobile) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, toEmailAddress, sendToMobile);

			if (toEmailAddress != "")
			{
				string messageText = $@"
					A process exception that is applicable to the sale process of the application on which you are assigned has been modified, with the following details.
					<br/>
					";
				messageText = messageText + "Process Action ID: " + record.EntryID + " <br/>";
				if (action == Utils.CrudAction.Create) messageText = messageText + "Created By: " + HtmlText(record.CreatedBy) + " <br/>";
				if (action == Utils.CrudAction.Edit) messageText = messageText + "Updated By: " + HtmlText(record.UpdatedBy) + " <br/>";
				if (action == Utils.CrudAction.Delete) messageText = messageText + "Updated By: " + HtmlText(record.UpdatedBy) + " <br/>";
				messageText = messageText + "Application ID: " + record.VesselRegisterAppnFK + " <br/>";
				messageText = messageText + "Process Action Name: " + record.ExceptionTypeFK + " <br/>";
				messageText = messageText + "Date Raised: " + record.DateRaised.ToString("dd MMM, yyyy hh:mm tt") + " <br/>";
				if (record.DateResolved.HasValue) messageText = messageText + "Date Resolved: " + record.DateResolved.Value.ToString("dd MMM, yyyy hh:mm tt") + " <br/>";
				messageText = messageText + "Process Action Description: " + HtmlText(record.ExceptionNotes) + " <br/>";
				if (record.ResolutionNotes != null) messageText = messageText + "Resolution Notes: " + HtmlText(record.ResolutionNotes) + " <br/>";
				if (record.SysRef != null) messageText = messageText + "SysRef: " + HtmlText(record.SysRef) + " <br/>";


				await Utils.SendMail(toEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", messageText, $"A process action record has been modified by {user.ToUpper()}!", true, "");
			}

			if (sendToMobile != "") await Utils.SendSMS(sendToMobile, "A process action record has been modified by " + user + ".", "", "0", "", "");

		}


		/* ===================================================================== */
		/*								VesselRegisterAppnProcessingExceptions			*/
		/* ===================================================================== */




		/* ===================================================================== */
		/*								VesselRegisterAttachments			*/
		/* ===================================================================== */
		public async Task UpdatesAttachmentsBusinesss(VesselRegisterAttachment record, CrudAction action)
		{
		}

		private async Task EmailToAdmin(Utils.CrudAction action, VesselRegisterAttachment record)
		{
			string user = Utils.GetClientName();

			string toEmailAddress = "";
			string sendToMobile = "";
			(toEmailAddress, sendToMobile) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, toEmailAddress, sendToMobile);
			// Unlike the other overloads, an empty e-mail address returns here, so no SMS is sent
			// either.
			if (toEmailAddress == "") return;


			string messageText = $@"
					A new document ";
			// Each action replaces the opening text completely. For any other action value, the "A
			// new document" opening is kept.
			if (action == Utils.CrudAction.Create) messageText = $"A new document has been created by {await CommonBusinessLogic.GetUserEmail()}";
			if (action == Utils.CrudAction.Edit) messageText = $"A new document has been updated by {await CommonBusinessLogic.GetUserEmail()}";
			if (action == Utils.CrudAction.Delete) messageText = $"A new document has been deleted by {await CommonBusinessLogic.GetUserEmail()}";

			messageText = messageText + $@"
					that is applicable to the sale process of the application on which you are assigned, with the following details.
					<br/>

					Full Name: {HtmlText(record.FullName)} <br/>
					File Name: {HtmlText(record.Filename)} <br/>
					File Size: {HtmlText(record.FileSize)} <br/>

					<br/>";



			// This overload passes an empty second argument, where the others pass the current
			// user's e-mail.
			await Utils.SendMail(toEmailAddress, $"", $"", "", messageText, $"A stakeholder guideline record has been modified by {user}!", true, "");

			// This is the only SendSMS call here that passes "RECORDS" as its third argument. The
			// others pass an empty string.
			if (sendToMobile != "") await Utils.SendSMS(sendToMobile, "A stakeholder guideline profile record has been modified by " + user + ".", "RECORDS", "0", "", "");
		}


		/* ===================================================================== */
		/*								VesselRegisterAttachments			*/
		/* ===================================================================== */
	}
}
