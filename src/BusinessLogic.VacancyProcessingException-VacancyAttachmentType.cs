/*
 * Sends entry notifications for vacancy exceptions, assessment bases, expertise assessments,
 * vacancy attachments and vacancy attachment types. Each sender that does real work asks
 * Utils.GetEmailSmsAddress for the email and mobile tied to the entry's table name and EntryID. It
 * builds an HTML summary of the entry's fields, mails it along with the current user's address
 * from CommonBusinessLogic.GetUserEmail, then texts the mobile a short note pointing to that
 * email. The email and SMS steps are independent, and each runs only when its address is
 * non-empty. Apart from the vacancy-exception one, the SendNotification methods only branch on the
 * CRUD action, and the static NotifyAfterPost overloads do the sending.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;



namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Unlike the other SendNotification methods, this instance method runs the full
		/// email-then-SMS sequence itself. The "By" line depends on crudaction: CreatedBy is read
		/// on Create, and UpdatedBy on Edit or Delete.
		/// </summary>
		public async Task SendNotificationVacancyProcessingException(VacancyProcessingException vacancyexception, Utils.CrudAction crudaction)
		{
			try
			{

				// The client name is read once and reused in both the email subject, where it is
				// upper-cased, and the SMS text, where it appears as returned.
				string clientname = Utils.GetClientName();
				string email = "";
				string mobile = "";
				(email, mobile) = await Utils.GetEmailSmsAddress(vacancyexception._TableName, vacancyexception.EntryID, email, mobile);
				// An empty email skips the whole HTML section, but the mobile check below still
				// runs on its own.
				if (email != "")
				{
					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					// LkvvHHSCFzXvRYFbFn accumulates the HTML body line by line, and
					// m9WHQ9SCeYM66RdSWyk later holds the recipient address.
					string LkvvHHSCFzXvRYFbFn = "",m9WHQ9SCeYM66RdSWyk = "";

					LkvvHHSCFzXvRYFbFn=@"<div>& nbsp;</div><div>Entry Details</div><div>- - - - - -</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Entry # "+vacancyexception.EntryID.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Create) LkvvHHSCFzXvRYFbFn+=@"<div>Raised By "+vacancyexception.CreatedBy.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Edit) LkvvHHSCFzXvRYFbFn+=@"<div>Updated By "+vacancyexception.UpdatedBy.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Delete) LkvvHHSCFzXvRYFbFn+=@"<div>Deleted By "+vacancyexception.UpdatedBy.ToString()+@"</div>";
					// Foreign keys such as VacancyFK and ExceptionTypeFK are printed as their raw
					// values via ToString, not as looked-up names.
					LkvvHHSCFzXvRYFbFn+=@"<div>Vacancy "+vacancyexception.VacancyFK.ToString()+@"</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Exception Type "+vacancyexception.ExceptionTypeFK.ToString()+@"</div>";
					// The yyyy-MM-dd format gives a four-digit year, a two-digit month and a
					// two-digit day joined by hyphens, so single-digit months and days are
					// zero-padded.
					LkvvHHSCFzXvRYFbFn+=@"<div>Date Raised "+vacancyexception.DateRaised.ToString("yyyy-MM-dd")+@"</div>";
					// DateResolved is nullable, and its line is left out entirely while it has no
					// value.
					if(vacancyexception.DateResolved.HasValue) LkvvHHSCFzXvRYFbFn+=@"<div>Date Resolved "+vacancyexception.DateResolved.Value.ToString("yyyy-MM-dd")+@"</div>";
					// Free-text fields go through HtmlEncode so typed markup shows as text, e.g.
					// "<b>" becomes "&lt;b&gt;". ExceptionNotes is always added, while
					// ResolutionNotes and SysRef appear only when non-null.
					LkvvHHSCFzXvRYFbFn+=@"<div>Exception Notes "+HttpUtility.HtmlEncode(vacancyexception.ExceptionNotes)+@"</div>";
					if(vacancyexception.ResolutionNotes!=null)LkvvHHSCFzXvRYFbFn+=@"<div>Resolution Notes "+HttpUtility.HtmlEncode(vacancyexception.ResolutionNotes)+@"</div>";
					if(vacancyexception.SysRef!=null)LkvvHHSCFzXvRYFbFn+=@"<div>SysRef "+HttpUtility.HtmlEncode(vacancyexception.SysRef)+@"</div>";

					m9WHQ9SCeYM66RdSWyk = email;
					// The current user's address is passed as the second SendMail argument, next
					// to the looked-up recipient in the first.
					string UserEmail = await CommonBusinessLogic.GetUserEmail();
					await Utils.SendMail(m9WHQ9SCeYM66RdSWyk, UserEmail, "", "", LkvvHHSCFzXvRYFbFn, @"New Entry Exception Class from"+clientname.ToUpper(), true);
					m9WHQ9SCeYM66RdSWyk = null; UserEmail = null; LkvvHHSCFzXvRYFbFn = null;
					
				}

				// This check sits outside the email branch, so an entry with only a mobile number
				// still gets a text.
				if (mobile != "")
				{
					await Utils.SendSMS(mobile, @"New Entry Exception Class from "+ clientname + @" infromation sent to your email", "", "~", "", "");
				}
			}
			catch (Exception ex)
			{
				// A bare throw rethrows with the original stack trace, so failures in the lookup,
				// mail or SMS calls reach the caller unchanged.
				throw;
			}
		}

		/// <summary>
		/// Each CRUD branch is empty, so the method completes without sending anything for an
		/// assessment basis.
		/// </summary>
		public async Task SendNotificationAssessmentBasis(AssessmentBasis assessmentbasis, Utils.CrudAction crudaction)
		{
			if (crudaction == Utils.CrudAction.Create)
			{
			}

			if (crudaction == Utils.CrudAction.Edit)
			{
			}

			if (crudaction == Utils.CrudAction.Delete)
			{
			}
		}

		/// <summary>
		/// This static overload is picked by the entity's type and follows the same lookup, email
		/// and SMS sequence as the vacancy-exception sender.
		/// </summary>
		public static async Task NotifyAfterPost(AssessmentBasis assessmentbasis, Utils.CrudAction crudaction, string notifyemail, bool ispost)
		{
			try
			{

				string clientname = Utils.GetClientName();
				string email = "";
				string mobile = "";
				(email, mobile) = await Utils.GetEmailSmsAddress(assessmentbasis._TableName, assessmentbasis.EntryID, email, mobile);
				if (email != "")
				{
					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					string LkvvHHSCFzXvRYFbFn = "",m9WHQ9SCeYM66RdSWyk = "";

					LkvvHHSCFzXvRYFbFn=@"<div>& nbsp;</div><div>Entry Details</div><div>- - - - - -</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Entry # "+assessmentbasis.EntryID.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Create) LkvvHHSCFzXvRYFbFn+=@"<div>Raised By "+assessmentbasis.CreatedBy.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Edit) LkvvHHSCFzXvRYFbFn+=@"<div>Updated By "+assessmentbasis.UpdatedBy.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Delete) LkvvHHSCFzXvRYFbFn+=@"<div>Deleted By "+assessmentbasis.UpdatedBy.ToString()+@"</div>";
					// The only entity-specific field is the HTML-encoded name, added without a
					// null check, so the line appears in every email this overload sends.
					LkvvHHSCFzXvRYFbFn+=@"<div>Assessment Basis Name "+HttpUtility.HtmlEncode(assessmentbasis.AssessmentBasisName)+@"</div>";

					m9WHQ9SCeYM66RdSWyk = email;
					string UserEmail = await CommonBusinessLogic.GetUserEmail();
					await Utils.SendMail(m9WHQ9SCeYM66RdSWyk, UserEmail, "", "", LkvvHHSCFzXvRYFbFn, @"New Entry Assessment Basis from"+clientname.ToUpper(), true);
					m9WHQ9SCeYM66RdSWyk = null; UserEmail = null; LkvvHHSCFzXvRYFbFn = null;
					
				}

				if (mobile != "")
				{
					await Utils.SendSMS(mobile, @"New Entry Assessment Basis from "+ clientname + @" infromation sent to your email", "", "~", "", "");
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// As with the assessment-basis sender, the per-action branches are empty and nothing is
		/// sent.
		/// </summary>
		public async Task SendNotificationExpertiseAssessment(ExpertiseAssessment expertiseassessment, Utils.CrudAction crudaction)
		{
			if (crudaction == Utils.CrudAction.Create)
			{
			}

			if (crudaction == Utils.CrudAction.Edit)
			{
			}

			if (crudaction == Utils.CrudAction.Delete)
			{
			}
		}

		/// <summary>
		/// This overload's body lists four foreign-key values (expertise, assessor, level and
		/// basis), plus Notes and SysRef when they are non-null.
		/// </summary>
		public static async Task NotifyAfterPost(ExpertiseAssessment expertiseassessment, Utils.CrudAction crudaction, string notifyemail, bool ispost)
		{
			try
			{

				string clientname = Utils.GetClientName();
				string email = "";
				string mobile = "";
				(email, mobile) = await Utils.GetEmailSmsAddress(expertiseassessment._TableName, expertiseassessment.EntryID, email, mobile);
				if (email != "")
				{
					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					string LkvvHHSCFzXvRYFbFn = "",m9WHQ9SCeYM66RdSWyk = "";

					LkvvHHSCFzXvRYFbFn=@"<div>& nbsp;</div><div>Entry Details</div><div>- - - - - -</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Entry # "+expertiseassessment.EntryID.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Create) LkvvHHSCFzXvRYFbFn+=@"<div>Raised By "+expertiseassessment.CreatedBy.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Edit) LkvvHHSCFzXvRYFbFn+=@"<div>Updated By "+expertiseassessment.UpdatedBy.ToString()+@"</div>";
					if(crudaction == Utils.CrudAction.Delete) LkvvHHSCFzXvRYFbFn+=@"<div>Deleted By "+expertiseassessment.UpdatedBy.ToString()+@"</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Expertise "+expertiseassessment.ExpertiseFK.ToString()+@"</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Assessed By "+expertiseassessment.AssessedBy.ToString()+@"</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Expertise Level "+expertiseassessment.ExpertiseLevelFK.ToString()+@"</div>";
					LkvvHHSCFzXvRYFbFn+=@"<div>Assessment Basis "+expertiseassessment.AssessmentBasisFK.ToString()+@"</div>";
					if(expertiseassessment.Notes!=null)LkvvHHSCFzXvRYFbFn+=@"<div>Notes "+HttpUtility.HtmlEncode(expertiseassessment.Notes)+@"</div>";
					if(expertiseassessment.SysRef!=null)LkvvHHSCFzXvRYFbFn+=@"<div>SysRef "+HttpUtility.HtmlEncode(expertiseassessment.SysRef)+@"</div>";

					m9WHQ9SCeYM66RdSWyk = email;
					string UserEmail = await CommonBusinessLogic.GetUserEmail();
					await Utils.SendMail(m9WHQ9SCeYM66RdSWyk, UserEmail, "", "", LkvvHHSCFzXvRYFbFn, @"New Entry Expertise Assessment from"+clientname.ToUpper(), true);
					m9WHQ9SCeYM66RdSWyk = null; UserEmail = null; LkvvHHSCFzXvRYFbFn = null;
					
				}

				if (mobile != "")
				{
					await Utils.SendSMS(mobile, @"New Entry Expertise Assessment from "+ clientname + @" infromation sent to your email", "", "~", "", "");
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// The per-action branches are empty, so nothing is sent from here for a vacancy
		/// attachment.
		/// </summary>
		public async Task SendNotificationVacancyAttachment(VacancyAttachment vacancyattachment, Utils.CrudAction crudaction)
		{
			if (crudaction == Utils.CrudAction.Create)
			{
			}

			if (crudaction == Utils.CrudAction.Edit)
			{
			}

			if (crudaction == Utils.CrudAction.Delete)
			{
			}
		}

		/// <summary>
		/// This overload builds no email body of its own. Instead it forwards to the
		/// NotifyAfterPost overload that matches the type of VacancyVacancyFK, passing the same
		/// crudaction, notifyemail and ispost.
		/// </summary>
		public static async Task NotifyAfterPost(VacancyAttachment vacancyattachment, Utils.CrudAction crudaction, string notifyemail, bool ispost)
		{
			try
			{

				string clientname = Utils.GetClientName();
				string email = "";
				string mobile = "";
				(email, mobile) = await Utils.GetEmailSmsAddress(vacancyattachment._TableName, vacancyattachment.EntryID, email, mobile);
				if (email != "")
				{
					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					// A VacancyFK of zero or less skips the forwarded notification. Because this
					// check is inside the email branch, an attachment with no email address never
					// triggers it.
					if (vacancyattachment.VacancyFK > 0) 
					{
						await NotifyAfterPost(vacancyattachment.VacancyVacancyFK, crudaction, notifyemail, ispost);
					} 
					
				}

				if (mobile != "")
				{
					// The SMS names the attachment itself and is sent whether or not the
					// forwarding above happened.
					await Utils.SendSMS(mobile, @"New Entry Vacancy Attachment from "+ clientname + @" infromation sent to your email", "", "~", "", "");
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// The per-action branches are empty, so a vacancy attachment type triggers nothing here.
		/// </summary>
		public async Task SendNotificationVacancyAttachmentType(VacancyAttachmentType vacancyattachmenttype, Utils.CrudAction crudaction)
		{
			if (crudaction == Utils.CrudAction.Create)
			{
			}

			if (crudaction == Utils.CrudAction.Edit)
			{
			}

			if (crudaction == Utils.CrudAction.Delete)
			{
			}
		}

		/// <summary>
		/// This overload fetches the current user's address but composes and sends no email, so the
		/// SMS step is its only delivery.
		/// </summary>
		public static async Task NotifyAfterPost(VacancyAttachmentType vacancyattachmenttype, Utils.CrudAction crudaction, string notifyemail, bool ispost)
		{
			try
			{

				string clientname = Utils.GetClientName();
				string email = "";
				string mobile = "";
				(email, mobile) = await Utils.GetEmailSmsAddress(vacancyattachmenttype._TableName, vacancyattachmenttype.EntryID, email, mobile);
				if (email != "")
				{
					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					if (crudaction == Utils.CrudAction.Create)
					{
					}

					string LkvvHHSCFzXvRYFbFn = "",m9WHQ9SCeYM66RdSWyk = "";

					m9WHQ9SCeYM66RdSWyk = "";
					string UserEmail = await CommonBusinessLogic.GetUserEmail();
					
					m9WHQ9SCeYM66RdSWyk = null; UserEmail = null; LkvvHHSCFzXvRYFbFn = null;
					
				}

				if (mobile != "")
				{
					await Utils.SendSMS(mobile, @"New Entry Vacancy Attachment Type from "+ clientname + @" infromation sent to your email", "", "~", "", "");
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
