/*
 * Builds and sends email and SMS notifications for plot ownership-change records of three kinds.
 * Each Notificat method gets an email and an SMS destination for the record's table and entry ID.
 * Each channel is then used only if its destination is non-empty. The email body is HTML built
 * from the record's fields: the creator for Create, the updater for Edit or Delete, and nullable
 * or optional fields only when present. The processing variant also runs two queries keyed on the
 * change ID, embeds their results, and may send a separate action email built from the second
 * query's first row.
 */
using static A.OTWB;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
//ErpWeb.Services.Models.BusinessLogic
{
    public partial class BusinessLogic
	{
		#region Notifications and Email

		/// <summary>
		/// Email and SMS destinations come from one lookup and are used independently, so a record
		/// with only an SMS destination gets no email, and the reverse.
		/// </summary>
		public static async Task PlotOwnershipChangeFromNotificat(PlotOwnershipChangeFrom PlotOwnershipChangeFrom, Utils.CrudAction Action)
		{
			string ClientName = Utils.GetClientName();
			string DestEmail = "";
			string DestSMS = "";
			(DestEmail, DestSMS) = await Utils.GetEmailSmsAddress(PlotOwnershipChangeFrom._TableName, PlotOwnershipChangeFrom.EntryID, DestEmail, DestSMS);

			// An empty destination string means no email is built or sent.
			if (DestEmail != "")
			{
				string MessageInHTML = B(3222414);
				MessageInHTML = MessageInHTML + B(2951020) + PlotOwnershipChangeFrom.EntryID.ToString() + B(1490130);
				// Action holds one value, so at most one of these three lines is added; if it
				// matches none of them, no user line appears.
				if (Action == Utils.CrudAction.Create) MessageInHTML = MessageInHTML + B(2951041) + PlotOwnershipChangeFrom.CreatedBy.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Edit) MessageInHTML = MessageInHTML + B(2951066) + PlotOwnershipChangeFrom.UpdatedBy.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Delete) MessageInHTML = MessageInHTML + B(2951089) + PlotOwnershipChangeFrom.UpdatedBy.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3041109) + PlotOwnershipChangeFrom.PlotOwnershipChangeFK.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3015394) + PlotOwnershipChangeFrom.OwnerFK.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3220841) + PlotOwnershipChangeFrom.OwnershipInterestPercent.ToString() + B(1490130);
				// Free-text fields are HTML-encoded before being embedded, while keys and numbers
				// go in through ToString without encoding; a null text field is left out entirely.
				if (PlotOwnershipChangeFrom.SysRef != null) MessageInHTML = MessageInHTML + B(2951187) + HttpUtility.HtmlEncode(PlotOwnershipChangeFrom.SysRef) + B(1490130);
				// WitnessFK is nullable and only shown when it has a value, formatted with an
				// explicit format string.
				if (PlotOwnershipChangeFrom.WitnessFK.HasValue) MessageInHTML = MessageInHTML + B(3222580) + PlotOwnershipChangeFrom.WitnessFK.Value.ToString(B(1485974)) + B(1490130);

				string ToEmail = DestEmail;
				string SenderEmail = await CommonBusinessLogic.GetUserEmail();
				// The sender is the current user's email from CommonBusinessLogic.GetUserEmail,
				// and the subject carries the client name in upper case.
				await Utils.SendMail(ToEmail, SenderEmail, "", "", MessageInHTML, B(1490557) + ClientName.ToUpper() + B(3222599), true, "");
			}

			if (DestSMS != "")
			{
				// The SMS text holds only the client name and fixed text, not record fields.
				await Utils.SendSMS(DestSMS, B(3222648) + ClientName + B(2951288), "", B(9421), "", "");
			}
		}

		public static async Task PlotOwnerShipChangeProcessingBusinessRules(PlotOwnerShipChangeProcessing PlotOwnerShipChangeProcessing, Utils.CrudAction Action)
		{
		}

		/// <summary>
		/// Can send up to three messages: the record email, an action email addressed from query
		/// results, and an SMS.
		/// </summary>
		public static async Task PlotOwnerShipChangeProcessingNotificat(PlotOwnerShipChangeProcessing PlotOwnerShipChangeProcessing, Utils.CrudAction Action, string Remarks, bool Notify)
		{
			string ClientName = Utils.GetClientName();
			string DestEmail = "";
			string DestSMS = "";
			(DestEmail, DestSMS) = await Utils.GetEmailSmsAddress(PlotOwnerShipChangeProcessing._TableName, PlotOwnerShipChangeProcessing.EntryID, DestEmail, DestSMS);

			if (DestEmail != "")
			{
				string MessageInHTML = B(3222753);
				MessageInHTML = MessageInHTML + B(2951020) + PlotOwnerShipChangeProcessing.EntryID.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Create) MessageInHTML = MessageInHTML + B(2951041) + PlotOwnerShipChangeProcessing.CreatedBy.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Edit) MessageInHTML = MessageInHTML + B(2951066) + PlotOwnerShipChangeProcessing.UpdatedBy.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Delete) MessageInHTML = MessageInHTML + B(2951089) + PlotOwnerShipChangeProcessing.UpdatedBy.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3222933) + PlotOwnerShipChangeProcessing.PlotOwnerShipChangeFK.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3222982) + PlotOwnerShipChangeProcessing.PlotOwnerShipChangeProcessingActionFK.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(2977648) + PlotOwnerShipChangeProcessing.ActionBy.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(2953706) + PlotOwnerShipChangeProcessing.DateStarted.ToString(B(2953735)) + B(1490130);
				// DateCompleted is optional and uses the same date format as DateStarted.
				if (PlotOwnerShipChangeProcessing.DateCompleted.HasValue) MessageInHTML = MessageInHTML + B(2954538) + PlotOwnerShipChangeProcessing.DateCompleted.Value.ToString(B(2953735)) + B(1490130);
				if (PlotOwnerShipChangeProcessing.Notes != null) MessageInHTML = MessageInHTML + B(2953118) + HttpUtility.HtmlEncode(PlotOwnerShipChangeProcessing.Notes) + B(1490130);
				if (PlotOwnerShipChangeProcessing.SysRef != null) MessageInHTML = MessageInHTML + B(2951187) + HttpUtility.HtmlEncode(PlotOwnerShipChangeProcessing.SysRef) + B(1490130);

				// Holds the first query's result, then is overwritten by the second query's
				// result.
				DataTable ccDT;

				string Query = "";
				Query += B(3154639);
				Query += B(3154658);
				Query += B(3223067);
				Query += B(3155030);
				Query += B(3223233);
				// The change key is the only record value in the query and is spliced into the
				// text through ToString.
				Query = Query + B(3223334) + PlotOwnerShipChangeProcessing.PlotOwnerShipChangeFK.ToString() + B(3223510);
				Query += B(3155661);
				Query += B(3155778);
				Query += B(3155926);
				Query += B(3156037);
				Query += B(3223646);
				Query += B(3156328);

				// A null result and an empty table both take the same branch and add the same
				// fixed text.
				ccDT = await Utils.GetDTAsync(Query);

				if (ccDT == null || ccDT.Rows.Count == 0)
				{
					MessageInHTML += B(3156449);
				}
				else
				{
					MessageInHTML += B(3156585);
					// The result rows are rendered as an HTML table inside the main message.
					MessageInHTML += Utils.HtmlTableFromDataTable(ccDT, B(3156743), B(3156875));
				}

				// The second query is the first with one substring replaced, so it keeps the same
				// change-key filter.
				ccDT = await Utils.GetDTAsync(Query.Replace(B(3157069), B(3157092)));

				if (ccDT == null || ccDT.Rows.Count == 0)
				{
					MessageInHTML += B(3157107);
				}
				else
				{
					MessageInHTML += B(3157245);
					MessageInHTML += Utils.HtmlTableFromDataTable(ccDT, B(3157439), B(3157510));

					// This action email is separate from the main message and is only sent when
					// the second query returns at least one row; only row 0 is read.
					string ActionMessage = "";
					ActionMessage += B(3223804);
					ActionMessage = ActionMessage + B(3157856) + PlotOwnerShipChangeProcessing.PlotOwnerShipChangeFK.ToString() + B(1490130);
					// The ?. guards a null cell before encoding; a DBNull cell turns into an empty
					// string.
					ActionMessage = ActionMessage + B(3157907) + HttpUtility.HtmlEncode(ccDT.Rows[0][B(165821)]?.ToString()) + B(1490130);
					ActionMessage = ActionMessage + B(3157942) + HttpUtility.HtmlEncode(ccDT.Rows[0][B(147369)]?.ToString()) + B(1490130);
					ActionMessage += B(3224010);

					// If the first row's address column is empty, including a DBNull cell, the
					// recipient falls back to a fixed value instead.
					string ActionByEmail = ccDT.Rows[0][B(147438)].ToString() == "" ? B(2953133) : ccDT.Rows[0][B(147438)].ToString();
					string ActionSenderEmail = await CommonBusinessLogic.GetUserEmail();
					// The subject ends with the same row-0 value shown in the action message body.
					await Utils.SendMail(ActionByEmail, ActionSenderEmail, ccDT.Rows[0][B(147455)].ToString(), "", ActionMessage, B(1490557) + ClientName.ToUpper() + B(3224174) + ccDT.Rows[0][B(147369)]?.ToString(), true, null, null);
				}

				// The main email goes out after any action email; if an earlier await throws,
				// neither this email nor the SMS is sent.
				string ToEmail = DestEmail;
				string SenderEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(ToEmail, SenderEmail, "", "", MessageInHTML, B(1490557) + ClientName.ToUpper() + B(3224283), true, "");
			}

			if (DestSMS != "")
			{
				await Utils.SendSMS(DestSMS, B(3224344) + ClientName + B(2951288), "", B(9421), "", "");
			}
		}

		public static async Task PlotOwnerShipChangeProcessingActionBusinessRules(PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction, Utils.CrudAction Action)
		{
		}

		/// <summary>
		/// Follows the same flow as the first notifier, with fields from a processing-action record
		/// and no query.
		/// </summary>
		public static async Task PlotOwnerShipChangeProcessingActionNotificat(PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingAction, Utils.CrudAction Action, string Remarks, bool Notify)
		{
			string ClientName = Utils.GetClientName();
			string DestEmail = "";
			string DestSMS = "";
			(DestEmail, DestSMS) = await Utils.GetEmailSmsAddress(PlotOwnerShipChangeProcessingAction._TableName, PlotOwnerShipChangeProcessingAction.EntryID, DestEmail, DestSMS);

			if (DestEmail != "")
			{
				string MessageInHTML = B(3224463);
				MessageInHTML = MessageInHTML + B(2951020) + PlotOwnerShipChangeProcessingAction.EntryID.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Create) MessageInHTML = MessageInHTML + B(2951041) + PlotOwnerShipChangeProcessingAction.CreatedBy.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Edit) MessageInHTML = MessageInHTML + B(2951066) + PlotOwnerShipChangeProcessingAction.UpdatedBy.ToString() + B(1490130);
				if (Action == Utils.CrudAction.Delete) MessageInHTML = MessageInHTML + B(2951089) + PlotOwnerShipChangeProcessingAction.UpdatedBy.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3158658) + PlotOwnerShipChangeProcessingAction.ProcessingActionFK.ToString() + B(1490130);
				// ParentFK is nullable and is shown only when set, formatted like the other
				// optional keys.
				if (PlotOwnerShipChangeProcessingAction.ParentFK.HasValue) MessageInHTML = MessageInHTML + B(2959059) + PlotOwnerShipChangeProcessingAction.ParentFK.Value.ToString(B(1485974)) + B(1490130);
				MessageInHTML = MessageInHTML + B(2977648) + PlotOwnerShipChangeProcessingAction.ActionBy.ToString() + B(1490130);
				// ActionRequired is text, so it is HTML-encoded and skipped when null.
				if (PlotOwnerShipChangeProcessingAction.ActionRequired != null) MessageInHTML = MessageInHTML + B(3157907) + HttpUtility.HtmlEncode(PlotOwnerShipChangeProcessingAction.ActionRequired) + B(1490130);
				MessageInHTML = MessageInHTML + B(3158697) + PlotOwnerShipChangeProcessingAction.ExpectedDuration.ToString() + B(1490130);
				MessageInHTML = MessageInHTML + B(3158736) + PlotOwnerShipChangeProcessingAction.DurationUnit.ToString() + B(1490130);
				// SortOrder is compared to null and HTML-encoded here, so it is text rather than a
				// number.
				if (PlotOwnerShipChangeProcessingAction.SortOrder != null) MessageInHTML = MessageInHTML + B(2993213) + HttpUtility.HtmlEncode(PlotOwnerShipChangeProcessingAction.SortOrder) + B(1490130);
				// IsRequired is appended through ToString, so it appears as the boolean's text.
				MessageInHTML = MessageInHTML + B(2955534) + PlotOwnerShipChangeProcessingAction.IsRequired.ToString() + B(1490130);
				if (PlotOwnerShipChangeProcessingAction.SysRef != null) MessageInHTML = MessageInHTML + B(2951187) + HttpUtility.HtmlEncode(PlotOwnerShipChangeProcessingAction.SysRef) + B(1490130);

				string ToEmail = DestEmail;
				string SenderEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(ToEmail, SenderEmail, "", "", MessageInHTML, B(1490557) + ClientName.ToUpper() + B(3224657), true, "");
			}

			if (DestSMS != "")
			{
				// Same SMS pattern as the other notifiers, with only the client name varying.
				await Utils.SendSMS(DestSMS, B(3224730) + ClientName + B(2951288), "", B(9421), "", "");
			}
		}

		public static async Task PlotOwnerShipChangeProcessingExceptionBusinessRules(PlotOwnerShipChangeProcessingException PlotOwnerShipChangeProcessingException, Utils.CrudAction Action)
		{
		}

		#endregion
    }
}
