/*
 * Sends email and SMS notifications after employee guarantor, guarantor attachment, attachment
 * type and employee pension records are posted, and checks pension records before posting. Each
 * NotifyAfterPost overload asks Utils.GetEmailSmsAddress for an email and an SMS destination keyed
 * by the record's table name and entry ID, and an empty result skips that channel. When an email
 * destination exists, an HTML body of encoded field values is built and mailed to it, with the
 * current user's email as copy. Attachment notifications send no email of their own and instead
 * re-run the guarantor notification for the parent record.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// The heading always reads "Created", and the line under it names the creator for Create
		/// and UpdatedBy for both Edit and Delete.
		/// </summary>
		public static async Task NotifyAfterPost(EmployeeGuarantor e, Utils.CrudAction crudAction, string AuthUserID = "", bool IsAuto = false)
		{
			// The client name is used twice: in the upload folder name and in the mail subject.
			var Dbms = Utils.GetClientName();

			string EmailDestination = "";
			string sSmsDestination = "";

			(EmailDestination, sSmsDestination) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, EmailDestination, sSmsDestination);

			// Nothing in the email branch runs, including the attachment lookup, unless a
			// destination was returned.
			if (EmailDestination != "")
			{
				var body = "<h4>EmployeeGuarantors Record Created</h4><hr>";
				body += "<br />EntryID: " + e.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) body += "<br />Created By: " + HttpUtility.HtmlEncode(e.CreatedBy.ToString());
				if (crudAction == Utils.CrudAction.Edit) body += "<br />Updated By: " + HttpUtility.HtmlEncode(e.UpdatedBy.ToString());
				if (crudAction == Utils.CrudAction.Delete) body += "<br />Deleted By: " + HttpUtility.HtmlEncode(e.UpdatedBy.ToString());
				// The employee is shown as FK, a hyphen, then first, middle and last name, with
				// the middle name and its space added only when it is non-null; FK 12 with no
				// middle name gives "12-First Last".
				body += "<br /><br /><b>Employee</b>: " + e.EmployeeFK.ToString() + "-" + HttpUtility.HtmlEncode(e.EmployeeEmployeeFK.FirstName + " " + (e.EmployeeEmployeeFK.MiddleName != null ? e.EmployeeEmployeeFK.MiddleName + " " : "") + e.EmployeeEmployeeFK.LastName);
				body += "<br /><br /><b>Guarantor</b>: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(e.NoncorporateGuarantor));
				if (e.VerifiedBy != null) body += "<br /><b>Verified By</b>: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(e.NoncorporateVerifiedBy));
				if (e.VerifiedOn != null) body += "<br /><b>Verified On</b>: " + e.VerifiedOn.Value.ToString("dd-MM-yyyy");
				if (e.SysRef != null) body += "<br />SysRef: " + HttpUtility.HtmlEncode(e.SysRef);

				// This first fetch only checks whether any attachments exist; the list is fetched
				// again for the loop below.
				var EmployeeGuarantorAttachments = await e.EmployeeGuarantorAttachmentEmployeeGuarantorFKs("");
				if (EmployeeGuarantorAttachments.Any())
				{
					EmployeeGuarantorAttachments = null;
					// Each record's files live in a folder named UploadPath plus client name, "-"
					// and EntryID, mapped to a disk path through HttpContext.Current, so this
					// needs an active web request.
					var PhysicalPath = HttpContext.Current.Server.MapPath(Constants.UploadPath + Dbms + "-" + e.EntryID.ToString());

					if (Directory.Exists(PhysicalPath))
					{
						body += "<br /><br /><b>Attachments</b>:";

						var RootDir = HttpContext.Current.Server.MapPath(Constants.UploadFolder);
						var SchemeAuth = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						var UrlPath = PhysicalPath.Replace(RootDir, SchemeAuth).Replace(@"\", "/");
						foreach (EmployeeGuarantorAttachment a in await e.EmployeeGuarantorAttachmentEmployeeGuarantorFKs(""))
						{
							if (a == null) continue;

							// Attachment rows whose file is not on disk are left out of the list.
							var FilePath = Path.Combine(PhysicalPath, a.Filename);
							if (!File.Exists(FilePath)) continue;

							// UrlEncode turns spaces into "+", which is replaced with %20 for a
							// path segment, so "id card.pdf" becomes "id%20card.pdf".
							var Path2 = UrlPath + "/" + HttpUtility.UrlEncode(a.Filename).Replace("+", "%20");
							// The URL is attribute-encoded inside href and HTML-encoded as the
							// visible link text.
							body += "<br /><a href='" + HttpUtility.HtmlAttributeEncode(Path2) + "'>" + HttpUtility.HtmlEncode(Path2) + "</a>";
						}
						RootDir = null;
						SchemeAuth = null;
						UrlPath = null;
					}
					PhysicalPath = null;
				}

				var emailTo = EmailDestination;
				var emailCc = await CommonBusinessLogic.GetUserEmail();
				// The subject is the configured email prefix, the upper-cased client name and "
				// ERP DATABASE".
				await Utils.SendMail(emailTo, emailCc, "", "", body, AppStartup.GetEmailPrefix() + Dbms.ToUpper() + " ERP DATABASE", true);
				emailTo = null;
				emailCc = null;
				body = null;
			}
			// The SMS is sent whether or not an email destination was found.
			if (sSmsDestination != "") await Utils.SendSMS(sSmsDestination, "A new EmployeeGuarantors Record has been created on the " + Dbms + " ERP portal.");
		}

		/// <summary>
		/// Performs no checks and completes at once.
		/// </summary>
		public static async Task BeforePost(EmployeeGuarantorAttachment e, Utils.CrudAction crudAction)
		{
			await Task.CompletedTask;
		}

		public static async Task NotifyAfterPost(EmployeeGuarantorAttachment e, Utils.CrudAction crudAction, string AuthUserID = "", bool IsAuto = false)
		{
			var Dbms = Utils.GetClientName();

			string EmailDestination = "";
			string sSmsDestination = "";

			(EmailDestination, sSmsDestination) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, EmailDestination, sSmsDestination);

			if (EmailDestination != "")
			{
				// The parent guarantor notification runs only when this attachment's own email
				// destination exists and the parent key is positive; the parent then looks up its
				// own destinations, so it may also send its own SMS.
				if (e.EmployeeGuarantorFK > 0) await NotifyAfterPost(e.EmployeeGuarantorEmployeeGuarantorFK, crudAction, AuthUserID, IsAuto);
			}
			if (sSmsDestination != "") await Utils.SendSMS(sSmsDestination, "A new EmployeeGuarantorAttachments Record has been created on the " + Dbms + " ERP portal.");
		}

		public static async Task BeforePost(EmployeeGuarantorAttachmentType e, Utils.CrudAction crudAction)
		{
			await Task.CompletedTask;
		}

		public static async Task NotifyAfterPost(EmployeeGuarantorAttachmentType e, Utils.CrudAction crudAction, string AuthUserID = "", bool IsAuto = false)
		{
			var Dbms = Utils.GetClientName();

			string EmailDestination = "";
			string sSmsDestination = "";

			(EmailDestination, sSmsDestination) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, EmailDestination, sSmsDestination);

			if (EmailDestination != "")
			{
				// Lists the type name and whether the attachment type is required.
				var body = "<h4>EmployeeGuarantorAttachmentTypes Record Created</h4><hr>";
				body += "<br />EntryID: " + e.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) body += "<br />Created By: " + HttpUtility.HtmlEncode(e.CreatedBy.ToString());
				if (crudAction == Utils.CrudAction.Edit) body += "<br />Updated By: " + HttpUtility.HtmlEncode(e.UpdatedBy.ToString());
				if (crudAction == Utils.CrudAction.Delete) body += "<br />Deleted By: " + HttpUtility.HtmlEncode(e.UpdatedBy.ToString());
				body += "<br /><br /><b>Attachment Type Name</b>: " + HttpUtility.HtmlEncode(e.EmployeeGuarantorAttachmentTypeName);
				body += "<br /><b>Is Required</b>: " + e.IsRequired.ToString();

				var emailTo = EmailDestination;
				var emailCc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(emailTo, emailCc, "", "", body, AppStartup.GetEmailPrefix() + Dbms.ToUpper() + " ERP DATABASE", true);
				emailTo = null;
				emailCc = null;
				body = null;
			}
			if (sSmsDestination != "") await Utils.SendSMS(sSmsDestination, "A new EmployeeGuarantorAttachmentTypes Record has been created on the " + Dbms + " ERP portal.");
		}

		public static async Task NotifyAfterPost(EmployeePencom e, Utils.CrudAction crudAction, string AuthUserID = "", bool IsAuto = false)
		{
			var Dbms = Utils.GetClientName();

			string EmailDestination = "";
			string sSmsDestination = "";

			(EmailDestination, sSmsDestination) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, EmailDestination, sSmsDestination);

			if (EmailDestination != "")
			{
				var body = "<h4>EmployeePencom Record Created</h4><hr>";
				body += "<br />EntryID: " + e.EntryID.ToString();
				if (crudAction == Utils.CrudAction.Create) body += "<br />Created By: " + HttpUtility.HtmlEncode(e.CreatedBy.ToString());
				if (crudAction == Utils.CrudAction.Edit) body += "<br />Updated By: " + HttpUtility.HtmlEncode(e.UpdatedBy.ToString());
				if (crudAction == Utils.CrudAction.Delete) body += "<br />Deleted By: " + HttpUtility.HtmlEncode(e.UpdatedBy.ToString());
				body += "<br /><br /><b>Employee</b>: " + e.EmployeeFK.ToString() + "-" + HttpUtility.HtmlEncode(e.EmployeeEmployeeFK.FirstName + " " + (e.EmployeeEmployeeFK.MiddleName != null ? e.EmployeeEmployeeFK.MiddleName + " " : "") + e.EmployeeEmployeeFK.LastName);
				// Both PENCOM identifiers of the employee are joined with a hyphen.
				body += "<br />PencomID-PencomEmployee: " + HttpUtility.HtmlEncode(e.EmployeeEmployeeFK.PencomID + "-" + e.EmployeeEmployeeFK.PencomID2);
				body += "<br /><br /><b>Pension Manager</b>: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(e.CorporatePencomManagerFK));

				var emailTo = EmailDestination;
				var emailCc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(emailTo, emailCc, "", "", body, AppStartup.GetEmailPrefix() + Dbms.ToUpper() + " ERP DATABASE", true);
				emailTo = null;
				emailCc = null;
				body = null;
			}
			if (sSmsDestination != "") await Utils.SendSMS(sSmsDestination, "A new EmployeePencom Record has been created on the " + Dbms + " ERP portal.");
		}

		public static async Task BeforePost(EmployeePencom e, Utils.CrudAction crudAction)
		{
			// Only null is checked here; a blank string passes.
			if (e.EmployeeEmployeeFK.PencomID == null)
				throw new Exception("Employee PENCOM ID not set or is blank");

			// The pension manager is validated twice, first with both flags true and then with
			// both false, each call awaited in turn.
			await CommonBusinessLogic.ValidateCustomer(e.CorporatePencomManagerFK, true, true);
			await CommonBusinessLogic.ValidateCustomer(e.CorporatePencomManagerFK, false, false);
		}
	}
}
