/*
 * Provides per-record hooks for the partial BusinessLogic class: a ValidateBeforePost overload
 * that runs for a CRUD action and a NotifyAfterPost overload, with C# overload resolution picking
 * the pair by the static type of the record passed in. For records that hold a stored file name,
 * the Delete hooks first remove that file through EmailSystem.DeleteFile and then remove the
 * matching rows through the controller's RemoveFromDB. The filter object given to RemoveFromDB
 * carries only that one field. The Create hooks mostly hand the new record to a MyEmailSystem
 * sender, while the ComplianceReported hook also links manually entered additions and teamings to
 * the record's responsible body. Each method creates its own CrudModel instead of receiving one
 * from the caller.
 */
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Dynamic;
using Dapper;
using static ErpWeb.Services.MyCode.Utils;
using System.Transactions;
using System.Security.Principal;
using System.Net.Mail;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq.Expressions;
using System.Security.Policy;
using System.IO;
using ErpWeb.Services.Controllers;
using ChatBotSessionJ = ErpWeb.Services.Model.ChatBotSessionJ;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Only Delete is handled; any other action leaves the switch without doing anything. The
		/// file is removed before the database rows, and both steps are skipped when IfNotEmpty
		/// rejects the Attachment value.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceReport cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					if (cc.Attachment.IfNotEmpty())
					{
						EmailSystem.DeleteFile(crud, cc.Attachment);
						// The filter sets only Attachment, so every ComplianceReport row that
						// shares this stored file name is removed together with the file.
						Controllers.ComplianceReportsController.RemoveFromDB(crud, new ComplianceReport() { Attachment = cc.Attachment });
					}
					break;

			}
		}
		/// <summary>
		/// Only Create sends mail; the newUrlPath and isPopup arguments play no part in this body.
		/// The true flag is passed straight through to the sender.
		/// </summary>
		public static async Task NotifyAfterPost(ComplianceReport cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				await MyEmailSystem.SendEmailOfCompliance(crud, true, cc);
			}

		}
		/// <summary>
		/// Unlike the attachment overloads, nothing checks the value first, so both removals run on
		/// every Delete using whatever ResponsibleBody holds.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceReported cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					{
						// The additions are removed before the teamings, and each filter carries
						// only ResponsibleBody, so all rows of either kind that match it go.
						ErpWeb.Services.CpAdditionController.RemoveFromDB(crud, new CpAddition() { ResponsibleBody = cc.ResponsibleBody });
						ErpWeb.Services.ComplianceTeamingsController.RemoveFromDB(crud, new ComplianceTeaming() { ResponsibleBody = cc.ResponsibleBody });
					}
					break;

			}
		}
		/// <summary>
		/// The two inner blocks each scope their own lis1. As a result, the additions list and the
		/// teamings list never mix.
		/// </summary>
		public static async Task NotifyAfterPost(ComplianceReported cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				{
					// The additions are linked to the responsible body before the email is sent.
					// The same loaded list feeds both calls, so the mail describes exactly the
					// entries that were linked.
					var lis1 = ErpWeb.Services.CpAdditionController.GetCpAdditionByManual(crud);
					// ResponsibleBody is converted with ToLongI here and again in the email call.
					// The two calls therefore receive the same numeric key.
					await ErpWeb.Services.CpAdditionController.AddToComplianceReportedByLoad(crud, lis1, cc.ResponsibleBody.ToLongI());
					await MyEmailSystem.SendEmailOfComplianceReported(crud, lis1, cc.ResponsibleBody.ToLongI(), cc);
				}
				{
					// Teamings go through the same load-and-link step as the additions, but no
					// email follows for them.
					var lis1 = ErpWeb.Services.ComplianceTeamingsController.GetComplianceTeamingsByManual(crud);
					await ErpWeb.Services.ComplianceTeamingsController.AddToComplianceReportedByLoad(crud, lis1, cc.ResponsibleBody.ToLongI());

				}

			}
		}
		public static async Task ValidateBeforePost(ComplianceReportedAttachment cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					// An empty or null Filename skips both the file deletion and the row removal.
					// In that case the Delete hook has no effect.
					if (cc.Filename.IfNotEmpty())
					{
						EmailSystem.DeleteFile(crud, cc.Filename);
						// The filter carries only Filename, so all attachment rows sharing the
						// same stored file go together.
						Controllers.ComplianceReportedAttachmentsController.RemoveFromDB(crud, new ComplianceReportedAttachment() { Filename = cc.Filename });
					}
					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceReportedAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		/// <summary>
		/// Delete is matched but has no steps, and Create has an empty branch. Because the async
		/// methods contain no await, each call returns an already-completed task.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceReportedAttachmentType cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceReportedAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		/// <summary>
		/// This follows the same file-then-rows order as the ComplianceReport hook. The stored name
		/// is taken from Attachment, and the filter removes every ComplianceReporting row sharing
		/// it.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceReporting cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					if (cc.Attachment.IfNotEmpty())
					{
						EmailSystem.DeleteFile(crud, cc.Attachment);
						Controllers.ComplianceReportingsController.RemoveFromDB(crud, new ComplianceReporting() { Attachment = cc.Attachment });
					}
					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceReporting cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				await MyEmailSystem.SendEmailOfComplianceReporting(crud, true, cc);
			}

		}
		/// <summary>
		/// The Delete case has no steps. Only the Create notification below does any work.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceDocumentsRequested cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceDocumentsRequested cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				await MyEmailSystem.SendEmailOfComplianceDocumentsRequested(crud, true, cc);
			}

		}
		/// <summary>
		/// Deletion needs no preparation for expenses. The Create hook below does two things in
		/// sequence.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceExpense cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceExpense cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				// This call runs before the email is sent, so anything it sets on cc is already in
				// place when the mail is built.
				Controllers.ComplianceExpensesController.InjectComplianceReportedAppSite(crud, cc);
				await MyEmailSystem.SendEmailOfComplianceExpense(crud, true, cc);
			}

		}
		public static async Task ValidateBeforePost(ComplianceRecommendation cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:
					// TheAction is used as the stored file name here. A record whose TheAction is
					// empty removes neither a file nor any rows.
					if (cc.TheAction.IfNotEmpty())
					{
						EmailSystem.DeleteFile(crud, cc.TheAction);
						// The filter carries only TheAction, so all ComplianceRecommendation rows
						// with the same value are removed.
						Controllers.ComplianceRecommendationsController.RemoveFromDB(crud, new ComplianceRecommendation() { TheAction = cc.TheAction });
					}
					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceRecommendation cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				// The current user id is saved first so it can be put back after being switched to
				// ConsiderationAndReferenceId. As a result, the CrudModel ends the call with its
				// original user.
				var userId = crud.GetUserId();
				crud.SetUserId(cc.ConsiderationAndReferenceId);

				crud.SetUserId(userId);
			}

		}
		/// <summary>
		/// The response team, visit, visit attachment type and visiting team hooks take no action
		/// on Delete. Of these, only ComplianceVisit does work on Create.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceResponseTeam cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceResponseTeam cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ComplianceVisit cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceVisit cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{
				// A newly created visit triggers one email, with the true flag passed through as
				// in the other senders.
				await MyEmailSystem.SendEmailOfComplianceVisit(crud, true, cc);
			}

		}
		/// <summary>
		/// A visit attachment follows the same pattern as the other file-holding records: an empty
		/// Attachment skips everything. Otherwise the file is deleted, and then every row that
		/// shares the name is removed.
		/// </summary>
		public static async Task ValidateBeforePost(ComplianceVisitAttachment cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					if (cc.Attachment.IfNotEmpty())
					{
						EmailSystem.DeleteFile(crud, cc.Attachment);
						Controllers.ComplianceVisitAttachmentsController.RemoveFromDB(crud, new ComplianceVisitAttachment() { Attachment = cc.Attachment });
					}
					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceVisitAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ComplianceVisitAttachmentType cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceVisitAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ComplianceVisitingTeam cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ComplianceVisitingTeam cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		/// <summary>
		/// None of the chatbot intro, client, numbers, ChatBota or ChatBotq hooks do anything for
		/// either action. They complete at once as finished tasks.
		/// </summary>
		public static async Task ValidateBeforePost(ChatBotIntro cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ChatBotIntro cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ChatBotClient cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ChatBotClient cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ChatBotNumbers cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ChatBotNumbers cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ChatBota cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ChatBota cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(ChatBotq cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(ChatBotq cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		/// <summary>
		/// Deleting a session is the only chatbot case with work. The session's child list is reset
		/// before the controller records the action.
		/// </summary>
		public static async Task ValidateBeforePost(ChatBotSession cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:
					// The list is replaced with an empty one, so whatever child entries the
					// incoming record carried are discarded before RegisterAction sees them.
					cc.ChatBotSessionJList = new List<ChatBotSessionJ>();
					// The action passed on is always Delete here, because this line is reached
					// only through that case.
					await Controllers.ChatBotSessionController.RegisterAction(crud, action, cc.ChatBotSessionJList);
					break;

			}
		}
		public static async Task NotifyAfterPost(ChatBotSession cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		/// <summary>
		/// The destination, destination schedule and both driver hooks have no steps for Delete or
		/// Create. Calls to them return completed tasks without touching the CrudModel they create.
		/// </summary>
		public static async Task ValidateBeforePost(CpDestination cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(CpDestination cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(CpDestinationSchedule cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(CpDestinationSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		public static async Task ValidateBeforePost(CpDriverFromDestination cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(CpDriverFromDestination cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}
		/// <summary>
		/// This is the last overload pair. It follows the same empty pattern as the destination
		/// hooks above it.
		/// </summary>
		public static async Task ValidateBeforePost(CpDriverToDestination cc, CrudAction action)
		{
			var crud = new CrudModel();
			switch (action)
			{
				case ErpWeb.Services.MyCode.Utils.CrudAction.Delete:

					break;

			}
		}
		public static async Task NotifyAfterPost(CpDriverToDestination cc, CrudAction action, string newUrlPath, bool isPopup)
		{
			var crud = new CrudModel();
			if (action == CrudAction.Create)
			{

			}
		}

	}
}
