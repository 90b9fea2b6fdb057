/*
 * Builds and sends an HTML notice after a staff activity report is posted. A second path, for
 * report attachments, hands off to the report notice. Addresses come from Utils.GetEmailSmsAddress
 * for the posted row: an empty email address skips the whole email build, and an empty SMS number
 * skips the SMS. The email body is built in a fixed order from the employee profile, the report,
 * issues from the employee's reports, device and Skype data, KPIs and attachment links, and is
 * then sent through Utils.SendMail.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Each section below is appended to one string in turn, so moving a block moves it in the
		/// email. Most sections read from the profile fetched with -1, while the non-senior KPI
		/// list and the attachments use the report's own fields.
		/// </summary>
		public static async Task NotifyAfterPost(StaffActivityReport sra, Utils.CrudAction da, string DivId, bool NoPrinting)
		{
			string clientName = Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(sra._TableName, sra.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				// The profile is loaded with argument -1, not from sra.EmployeeFk. Its rank,
				// seniority, emails, user and department feed most of the sections that follow.
				EmployeeProfile profile = await CommonBusinessLogic.GetProfileForEmployee(-1);
				// DeploymentLocation is overwritten on the loaded profile object and reused as a
				// text fragment for the email.
				profile.DeploymentLocation = global::A.OTWB.B(4836) + profile.Rank + global::A.OTWB.B(3751147) + profile.SeniorityPosition.ToString() + global::A.OTWB.B(3607);
				if (sra.AddressLocationFK.HasValue)
				{
					profile.DeploymentLocation = profile.DeploymentLocation + global::A.OTWB.B(3751154) + CommonBusinessLogic.GetAddressLocation(sra.AddressLocationAddressLocationFK);
				}
				string hodEmail = profile.HodEmail;
				string supervisorEmail = profile.SupervisorEmail;
				ICollection<Deployment> deployments = await profile.Employee.DeploymentEmployeeFKs(global::A.OTWB.B(3264968));
				// Only deployments that IsCountedDeployment accepts go into the count; five loaded
				// with two deleted gives 3.
				int deploymentCount = deployments.Count(IsCountedDeployment);
				string supervisorInfo = global::A.OTWB.B(3751165) + hodEmail + global::A.OTWB.B(3751176) + supervisorEmail + global::A.OTWB.B(3751211) + deploymentCount.ToString() + global::A.OTWB.B(3751270);
				// The activity text is HTML-encoded, while the profile email, location and start
				// date are inserted as they are.
				string emailBody = string.Concat(new string[]
				{
					global::A.OTWB.B(2970287),
					profile.User.Email,
					profile.DeploymentLocation,
					global::A.OTWB.B(3751281),
					sra.StartDate.ToString(),
					global::A.OTWB.B(3751270),
					supervisorInfo,
					global::A.OTWB.B(3751270),
					HttpUtility.HtmlEncode(sra.Activity)
				});
				if (sra.SysRef != null)
				{
					emailBody = emailBody + global::A.OTWB.B(2951187) + sra.SysRef + global::A.OTWB.B(1490130);
				}
				if (sra.ReviewedBy.HasValue)
				{
					emailBody = emailBody + global::A.OTWB.B(2963920) + sra.ReviewedBy.Value.ToString() + global::A.OTWB.B(1490130);
				}
				if (sra.ReviewedOn.HasValue)
				{
					emailBody = emailBody + global::A.OTWB.B(3142290) + sra.ReviewedOn.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
				}
				string issues = "";
				// Issues are gathered from every report returned by a filter built from the
				// profile's EmployeeID, not only this report, with one issue query per report.
				// Three reports holding two issues each produce six issue blocks.
				List<StaffActivityReport> reports = await DTO.StaffActivityReport(global::A.OTWB.B(3751302) + profile.EmployeeID.ToString());
				foreach (StaffActivityReport report in reports)
				{
					List<StaffReportIssues> reportIssues = await DTO.StaffReportIssues(global::A.OTWB.B(3751450) + report.EntryID.ToString());
					foreach (StaffReportIssues issue in reportIssues)
					{
						// Type name, summary and details are each HTML-encoded, so markup typed
						// into an issue shows as text.
						issues = issues + global::A.OTWB.B(3751666) + HttpUtility.HtmlEncode(issue.IssueTypeIssueTypeFK.IssueTypeName) + global::A.OTWB.B(1490130);
						issues = issues + global::A.OTWB.B(3751691) + HttpUtility.HtmlEncode(issue.IssueSummary) + global::A.OTWB.B(1490130);
						issues = issues + global::A.OTWB.B(3751722) + HttpUtility.HtmlEncode(issue.IssueDetails) + global::A.OTWB.B(1490534);
					}
				}
				// An empty string means no report had issues, and a fixed notice is written
				// instead of the issue block.
				if (issues != "")
				{
					emailBody = emailBody + global::A.OTWB.B(3751753) + issues + global::A.OTWB.B(3751270);
				}
				else
				{
					emailBody += global::A.OTWB.B(3751878);
				}
				Customer customer = await CommonBusinessLogic.GetCustomerForUserdata(profile.User.EntryID);
				ICollection<UserDevice> devices = await customer.UserDeviceCustomerFKs(global::A.OTWB.B(3264968));
				// A notice is added when the customer linked to the profile's user has no
				// registered devices.
				if (!devices.Any<UserDevice>())
				{
					emailBody += global::A.OTWB.B(3752052);
				}
				List<SkypeUser> skypeUsers = await DTO.SkypeUser("WHERE UserFK=" + profile.User.EntryID.ToString());
				if (skypeUsers.Count > 0)
				{
					foreach (SkypeUser skypeUser in skypeUsers)
					{
						// Messages are limited to a window from one business day before the report
						// start to one business day after, both written as yyyy-MM-dd strings.
						List<SkypeMessage> messages = await DTO.SkypeMessage(string.Concat(new string[]
						{
							"WHERE SkypeUserFK=",
							skypeUser.EntryID.ToString(),
							"\r\n\t\t\t\t\t\t\t\t\t\t\t\tAND CreatedOn>='",
							CommonBusinessLogic.AddBusinessDays(sra.StartDate, -1).ToString("yyyy-MM-dd"),
							"'\r\n\t\t\t\t\t\t\t\t\t\t\t\tAND CreatedOn<='",
							CommonBusinessLogic.AddBusinessDays(sra.StartDate, 1).ToString("yyyy-MM-dd"),
							"'"
						}));
						// Each message is shown encoded, with its creation time and topic name,
						// and followed by a horizontal rule. A Skype user with no messages in the
						// window gets a line naming their SkypeId instead.
						if (messages.Count > 0)
						{
							emailBody += global::A.OTWB.B(3752618);
							foreach (SkypeMessage message in messages)
							{
								emailBody = string.Concat(new string[]
								{
									emailBody,
									HttpUtility.HtmlEncode(message.MessageBody),
									" (",
									message.CreatedOn.ToString(),
									")",
									HttpUtility.HtmlEncode(message.SkypeTopicSkypeTopicFK.TopicName),
									"<hr>"
								});
							}
						}
						else
						{
							emailBody = emailBody + global::A.OTWB.B(3752794) + skypeUser.SkypeId + global::A.OTWB.B(1490130);
						}
					}
				}
				else
				{
					emailBody = emailBody + "<br/>No SkypeUser for this staff: " + profile.User.EntryID.ToString() + global::A.OTWB.B(1490130);
				}
				if (sra.SysRef != null)
				{
					emailBody = emailBody + global::A.OTWB.B(2951187) + sra.SysRef + global::A.OTWB.B(1490130);
				}
				// Seniority position 1 lists the department's KPIs; any other value lists KPIs for
				// the report's employee key. Both branches open with the same heading text.
				if (profile.SeniorityPosition == 1)
				{
					emailBody += global::A.OTWB.B(3753035);
					List<DepartmentKpi> departmentKpis = await DTO.DepartmentKpi("SELECT * FROM tbDepartmentKpi WHERE DepartmentFK=" + profile.Department.EntryID.ToString());
					foreach (DepartmentKpi departmentKpi in departmentKpis)
					{
						emailBody = emailBody + global::A.OTWB.B(3751270) + departmentKpi.KeyPerformanceIndicatorKeyPerformanceIndicatorFK.IndicatorName + global::A.OTWB.B(1490130);
					}
					emailBody += global::A.OTWB.B(3751270);
				}
				else
				{
					emailBody += global::A.OTWB.B(3753035);
					List<EmployeeKpi> employeeKpis = await DTO.EmployeeKpi("SELECT * FROM tbEmployeeKpi WHERE EmployeeFK=" + sra.EmployeeFk.ToString());
					foreach (EmployeeKpi employeeKpi in employeeKpis)
					{
						emailBody = emailBody + global::A.OTWB.B(3751270) + employeeKpi.KeyPerformanceIndicatorKeyPerformanceIndicatorFK.IndicatorName + global::A.OTWB.B(1490130);
					}
					emailBody += global::A.OTWB.B(3751270);
				}
				emailBody += "<br><br>Attachments";
				ICollection<StaffActivityReportAttachment> attachments = await sra.StaffActivityReportAttachmentStaffActivityReportFKs(global::A.OTWB.B(2954852));
				// Links are written only when attachment rows exist and the folder named after the
				// client and report EntryID exists on disk. Otherwise only the bare Attachments
				// heading remains.
				if (attachments.Any<StaffActivityReportAttachment>())
				{
					string attachmentPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3753467) + clientName + "/" + sra.EntryID.ToString());
					if (Directory.Exists(attachmentPath))
					{
						emailBody += "<br/><b>Applicant's updated documents</b><br/>";
						string rootPath = HttpContext.Current.Server.MapPath("~");
						string rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						// The physical folder path becomes a URL by swapping the site's mapped
						// root for the request's scheme and authority, then rewriting the
						// remaining path text.
						string attachmentUrl = attachmentPath.Replace(rootPath, rootUrl).Replace(global::A.OTWB.B(7656), "/");
						ICollection<StaffActivityReportAttachment> currentAttachments = await sra.StaffActivityReportAttachmentStaffActivityReportFKs(global::A.OTWB.B(2954852));
						foreach (StaffActivityReportAttachment attachment in currentAttachments)
						{
							// Null rows and rows whose file is missing from the folder are
							// skipped, so only files present on disk get a link.
							if (attachment != null && File.Exists(Path.Combine(attachmentPath, attachment.Filename)))
							{
								// The file name is URL-encoded and one substring is replaced with
								// %20 before the link is used as both href and visible text.
								string link = attachmentUrl + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), "%20");
								emailBody = string.Concat(new string[]
								{
									emailBody,
									global::A.OTWB.B(2955077),
									link,
									global::A.OTWB.B(2955096),
									link,
									global::A.OTWB.B(2955101)
								});
							}
						}
					}
				}
				// The looked-up notification address is passed first and the address from
				// GetUserEmail second, in HTML mode with no file attachments.
				string fromAddress = emailAddress;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(fromAddress, userEmail, "", "", emailBody, "New Staff report " + clientName.ToUpper() + global::A.OTWB.B(3753574), true, "", new string[0]);
			}
			if (smsNumber != "")
			{
				// The SMS is sent whenever a number was found, even if the email address was
				// empty.
				await Utils.SendSMS(smsNumber, "Complaints from " + clientName + ": Please check Email for complaint detail", "", global::A.OTWB.B(9421), "", "");
			}
		}

		/// <summary>
		/// Performs no checks, so any attachment post goes ahead unchanged.
		/// </summary>
		public static async Task BeforePost(StaffActivityReportAttachment saa, Utils.CrudAction da)
		{
		}

		/// <summary>
		/// Attachment posts do their own address lookup. The report notice runs only when that
		/// lookup returns an email and the attachment's report key is above zero; that call then
		/// repeats the lookup for the report row and may send its own email and SMS.
		/// </summary>
		public static async Task NotifyAfterPost(StaffActivityReportAttachment sa, Utils.CrudAction da, string DivId, bool NoPrinting)
		{
			string clientName = Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(sa._TableName, sa.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				if (sa.StaffActivityReportFK > 0)
				{
					await BusinessLogic.NotifyAfterPost(sa.StaffActivityReportStaffActivityReportFK, da, DivId, NoPrinting);
				}
			}
			if (smsNumber != "")
			{
				// This SMS goes out regardless of the delegated report notice, so one post can
				// trigger two texts.
				await Utils.SendSMS(smsNumber, global::A.OTWB.B(3753710) + clientName + ": Please check Email for complaint detail", "", global::A.OTWB.B(9421), "", "");
			}
		}

		public static async Task BeforePost(StaffActivityReportAttachmentType saat, Utils.CrudAction da)
		{
		}

		/// <summary>A deployment counted in the supervisor notice: one that is not deleted.</summary>
		private static bool IsCountedDeployment(Deployment deployment)
		{
			return !deployment.IsDeleted;
		}
	}
}
