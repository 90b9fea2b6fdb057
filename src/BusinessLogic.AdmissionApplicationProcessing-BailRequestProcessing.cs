/*
 * Sends email and SMS notices when admission application processing steps, bail requests or bail
 * request processing steps are created, edited or deleted. Each method takes the record's table
 * name and EntryID to GetEmailSmsAddress to find an email address and a mobile number. When an
 * address comes back, it builds an HTML body from the record's fields and adds tables drawn from
 * SQL queries or related lists, then sends it with SendMail. When a mobile number comes back, it
 * sends a short SMS with SendSMS. The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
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
		/// Notifies All Concerned Parties of Application Processing Actions
		/// </summary>
		private static async Task NotifyAdmissionApplicationProcessingAsync(AdmissionApplicationProcessing processing, CrudAction action)
		{
			// The client name appears upper-cased in the mail subject and as given in the SMS
			// text.
			string ClientName = GetClientName();
			string Emailaddress = "";
			string MobileNumber = "";


			//Send Mail
			(Emailaddress, MobileNumber) = await GetEmailSmsAddress(processing._TableName, processing.EntryID, Emailaddress, MobileNumber);

			// Email is built and sent only when an address was found; the SMS check further down
			// runs either way.
			if (Emailaddress != "")
			{
				string EmailBody = "Admission Application Processing";
				EmailBody += " with Entry ID #" + processing.EntryID + "";
				// Only one of these three lines applies: CreatedBy is named for Create, and
				// UpdatedBy for Edit or Delete.
				if (action == CrudAction.Create) EmailBody += " by " + HttpUtility.HtmlEncode(processing.CreatedBy) + "";
				if (action == CrudAction.Edit) EmailBody += " by " + HttpUtility.HtmlEncode(processing.UpdatedBy) + "";
				if (action == CrudAction.Delete) EmailBody += " by " + HttpUtility.HtmlEncode(processing.UpdatedBy) + "";
				EmailBody += " for Admission Application #  " + processing.AdmissionApplicationFK + "";
				EmailBody += " for Admission Application processing ACtion #  " + processing.AdmissionApplicationProcessingActionFK + "";
				EmailBody += " by " + HttpUtility.HtmlEncode(processing.ActionBy) + "";
				EmailBody += " on " + processing.DateStarted.ToString("dd MMM yyyy") + "";
				// The end date and comments are added only when present, and user-entered text is
				// HTML-encoded before it goes into the mail body.
				if (processing.DateCompleted.HasValue) EmailBody += " upto " + processing.DateCompleted.Value.ToString("dd MMM yyyy") + "";
				if (processing.Notes is not null) EmailBody += " with the following Comments " + HttpUtility.HtmlEncode(processing.Notes) + "";
				if (processing.SysRef is not null) EmailBody += " on UID of " + HttpUtility.HtmlEncode(processing.SysRef) + "";

				// The query lists every processing row for the same admission application, joined
				// to its action and that action's department role; the foreign key value is placed
				// straight into the SQL text.
				string qry = "";
				qry += "SELECT AA.AdmissionApplicationProcessingFK,AA.ActionByUserFK, APPA.Name as [ActionBy], AA.DateStarted as [Date Commenced], AA.DateCompleted [UpTo Date], AA.Notes ";
				qry += ",APPA.DepartmentRoleFK ";
				qry += ",DR.Name as [Designation] ";
				qry += "FROM AdmissionApplicationProcessing AA  ";
				qry += "LEFT OUTER JOIN AdmissionApplicationProcessingActions APPA ON APPA.EntryId = AA.AdmissionApplicationProcessingActionFK ";
				qry += " LEFT OUTER JOIN ClientDepartmentRoles DR ON DR.EntryID = APPA.DepartmentRoleFK ";
				qry += "WHERE AA.AdmissionApplicationProcessingFK = " + processing.AdmissionApplicationFK + "";
				qry += "";
				qry += "";
				qry += "";
				qry += "";
				qry += "";

				DataTable Recipients = await GetDTAsync(qry);
				// A null or empty result gives a warning line instead of the accountable-person
				// table.
				if (Recipients == null || Recipients.Rows.Count == 0)
				{
					EmailBody += "<br/><br/>Process has no Role Assigned to it. Please Assign a Role to this Process";
				}
				else
				{
					EmailBody += "<p><strong>Process Accountable Person</strong></p>";
					EmailBody += HtmlTableFromDataTable(Recipients
						, "width='95%'; font-family:ariel; font-size:11pt"
						, "width='20%'; background-color:lightgreen; text-align:center; font-weight:bold"
						);
				}

				qry = qry.Replace("AND PA.PettyCashRetirementProcessingActionFK=PD.PettyCashRetirementFK AND PA.PettyCashFK NOT IN (SELECT EntryID FROM PettyCash)", "AND PA.PettyCashRetirementProcessingActionFK = ");

				// The same query text is run again, and its rows fill the assignee section and the
				// separate assignee mail.
				DataTable Assignees = await GetDTAsync(qry);
				if (Assignees == null || Assignees.Rows.Count == 0)
				{
					EmailBody += "<br/><br/> NO ASSIGNEE HAS BEEN ASSIGNED TO THIS TASK !!!";
				}
				else
				{
					EmailBody += "<h3>Processing Action Assignee(s)</h3>";
					EmailBody += HtmlTableFromDataTable(Assignees, "", "");

					string AssigneeEmailBody = "";
					AssigneeEmailBody += "";
					AssigneeEmailBody += "" + processing.AdmissionApplicationFK + "";
					AssigneeEmailBody += "" + Assignees.Rows[0][""]?.ToString() + "";
					AssigneeEmailBody += "" + Assignees.Rows[0][""]?.ToString() + "";
					AssigneeEmailBody += "";

					// Fields of the first assignee row build the second mail's recipient, body and
					// subject.
					string AssigneeEmail = Assignees.Rows[0][""].ToString() == "" ? "" : Assignees.Rows[0][""].ToString();

					await SendMail(AssigneeEmail, await CommonBusinessLogic.GetUserEmail(), Assignees.Rows[0][""].ToString(), "", AssigneeEmailBody, "Notification on VPAS (" + ClientName.ToUpper() + "" + Assignees.Rows[0][""]?.ToString(), true, null, null);
				}

				// The summary mail goes to the looked-up address, with a fixed system-generated
				// subject and the current user's email from CommonBusinessLogic.GetUserEmail as
				// the second argument.
				await SendMail(Emailaddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "Notification on VPAS (" + ClientName.ToUpper() + ") - SYSTEM GENERATED EMAIL", true);
			}

			if (MobileNumber != "")
			{
				// The SMS carries only the client name and the kind of event, with no record
				// details.
				await SendSMS(MobileNumber, "Admission Application Processing on " + ClientName + " VPAS");
			}
		}

		/// <summary>
		/// Notifies All Concerned Parties of Bail Request
		/// </summary>
		private static async Task NotifyBailRequestAsync(BailRequest request, CrudAction action, string note = "", bool flag = false)
		{
			// Follows the same lookup, build and send steps as the admission notice, but with bail
			// request fields, a checklist and attachment links in place of the assignee queries.
			string ClientName = GetClientName();
			string Emailaddress = "";
			string MobileNumber = "";


			//Send Mail
			(Emailaddress, MobileNumber) = await GetEmailSmsAddress(request._TableName, request.EntryID, Emailaddress, MobileNumber);

			if (Emailaddress != "")
			{
				string EmailBody = "Bail Request";
				EmailBody += " with Entry ID #" + request.EntryID + "";
				if (action == CrudAction.Create) EmailBody += " by " + HttpUtility.HtmlEncode(request.CreatedBy) + "";
				if (action == CrudAction.Edit) EmailBody += " by " + HttpUtility.HtmlEncode(request.UpdatedBy) + "";
				if (action == CrudAction.Delete) EmailBody += " by " + HttpUtility.HtmlEncode(request.UpdatedBy) + "";
				EmailBody += " for Suspect #  " + request.CaseSuspectFK + "";
				EmailBody += " on  " + request.RequestedDate.ToString("dd MMM yyyy") + "";
				if (request.DateGranted.HasValue) EmailBody += " and Bail Granted on " + request.DateGranted.Value.ToString("dd MMM yyyy") + "";
				// N0 formats the counsel number with group separators and no decimals, for example
				// 12345 becomes "12,345" under an en-US culture.
				if (request.RequestingCounsel.HasValue) EmailBody += " for Counsel # " + request.RequestingCounsel.Value.ToString("N0") + "";
				if (request.Notes is not null) EmailBody += " with the following Comments " + HttpUtility.HtmlEncode(request.Notes) + "";
				if (request.SysRef is not null) EmailBody += " on UID of " + HttpUtility.HtmlEncode(request.SysRef) + "";

				EmailBody += "<p><strong>Bail Checklist</strong></p>";

				// Each checklist action becomes an anonymous row for the table;
				// ActionByUserFK.Value requires every action to have that key set, and DateCreated
				// uses unpadded hours, minutes and seconds, for example "3:5:9 PM".
				var z = (await DTO.BailRequestProcessingAction("AND BRPA.BailRequestFK = ")).Select(x => new { x.Action, x.Remarks, ActionByUserFK = x.ActionByUserFK.Value, DateCreated = x.DateCreated?.ToString("dd MMM yyyy h:m:s tt") });

				EmailBody += HtmlTableFromList(z
					, "width='95%'; font-family:ariel; font-size:11pt"
					, "width='25%'; background-color:lightgreen; text-align:center; font-weight:bold;font-size:8pt"
					);


				EmailBody += "<p><strong>Attached Documents</strong></p>";

				//List of Files
				if ((await request.BailRequestAttachmentBailRequestFKs("")).Any())
				{
					string Foldername = HttpContext.Current.Server.MapPath("~/UploadedFiles/" + ClientName + "/" + request.EntryID);

					if (Directory.Exists(Foldername))
					{
						EmailBody += "<table>";
						string BasePath = HttpContext.Current.Server.MapPath("~/");
						string Url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						string Xxx = Foldername.Replace(BasePath, Url).Replace("\\", "/");

						foreach (BailRequestAttachment item in (await request.BailRequestAttachmentBailRequestFKs("")))
						{
							// Null entries and files missing from the folder are skipped, so only
							// files present on disk get a link.
							if (item is null || !File.Exists(Path.Combine(Foldername, item.Filename))) continue;
							// UrlEncode turns spaces into "+", so they are changed to %20 for the
							// path part; "my file.pdf" becomes "my%20file.pdf".
							string Zzz = Xxx + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

							EmailBody += "<tr><td> " + "<a href='" + HttpUtility.HtmlEncode(Zzz) + "'>" + HttpUtility.HtmlEncode(Zzz) + "</a>" + "</td></tr>";
						}
					}
				}

				await SendMail(Emailaddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "Notification on VPAS (" + ClientName.ToUpper() + ") - SYSTEM GENERATED EMAIL", true);

			}

			if (MobileNumber != "")
			{
				await SendSMS(MobileNumber, "Bail Request on " + ClientName + " VPAS");
			}
		}

		/// <summary>
		/// Notifies All Concerned Parties of a Bail Request Processing Schedule
		/// </summary>
		private static async Task NotifyBailRequestProcessingAsync(BailRequestProcessing processing, CrudAction action, string note = "", bool flag = false)
		{
			// The whole method sits in a try block whose catch is empty, so any exception during
			// lookup, querying or sending ends the method without reaching the caller.
			try
			{
				string ClientName = GetClientName();
				string Emailaddress = "";
				string MobileNumber = "";


				//Send Mail
				(Emailaddress, MobileNumber) = await GetEmailSmsAddress("BailRequestProcessing", processing.EntryID, Emailaddress, MobileNumber);

				if (Emailaddress != "")
				{
					string EmailBody = "";


					// Only Create gets the detailed body with the record fields and tables; every
					// other action, Edit included, gets the short message in the else branch.
					if (action == CrudAction.Create)
					{
                        																												EmailBody = "" + action + " Bail Request Processing with Entry ID #" + processing.EntryID + "";
						if (action == CrudAction.Create) EmailBody += " by " + HttpUtility.HtmlEncode(processing.CreatedBy) + "";
						if (action == CrudAction.Edit) EmailBody += " by " + HttpUtility.HtmlEncode(processing.UpdatedBy) + "";
						if (action == CrudAction.Delete) EmailBody += " by " + HttpUtility.HtmlEncode(processing.UpdatedBy) + "";
						EmailBody += " for Bail Request #  " + processing.BailRequestFK + "";
						EmailBody += " for Bail Processing ACtion #  " + processing.BailProcessingActionFK + "";
						EmailBody += " by " + HttpUtility.HtmlEncode(processing.ActionBy) + "";
						EmailBody += " on " + processing.DateStarted.ToString("dd MMM yyyy") + "";
						if (processing.DateCompleted.HasValue) EmailBody += " upto " + processing.DateCompleted.Value.ToString("dd MMM yyyy") + "";
						if (processing.Notes is not null) EmailBody += " with the following Comments " + HttpUtility.HtmlEncode(processing.Notes) + "";
						if (processing.SysRef is not null) EmailBody += " on UID of " + HttpUtility.HtmlEncode(processing.SysRef) + "";

						string qry = "";
						qry += "SELECT BR.EntryID ,BR.RequestedDate ,BRP.EntryId BailRequestProcessingFK ";
						qry += ",BRPA.ActionByUserFK, BRPA.DateStarted as [Date Commenced], BRPA.DateCompleted [UpTo Date], BRPA.Notes ";
						qry += ",BRPA.DepartmentRoleFK ";
						qry += ",DR.Name as [Designation] ";
						qry += "FROM BailRequestProcessing BRP  ";
						qry += "LEFT OUTER JOIN BailRequests BR ON BR.EntryID = BRP.BailRequestFK ";
						qry += "LEFT OUTER JOIN BailRequestProcessingActions BRPA ON BRPA.EntryId = BRP.BailProcessingActionFK ";
						qry += " LEFT OUTER JOIN ClientDepartmentRoles DR ON DR.EntryID = BRPA.DepartmentRoleFK ";
						// The query returns one row per processing entry of the same bail request,
						// with the request date, the action's dates, its notes and its role name;
						// the foreign key is placed straight into the SQL.
						qry += "WHERE BRP.BailRequestFK = " + processing.BailRequestFK + "";

						DataTable Recipients = await GetDTAsync(qry);
						if (Recipients == null || Recipients.Rows.Count == 0)
						{
							EmailBody += "<br/><br/>Process has no Role Assigned to it. Please Assign a Role to this Process";
						}
						else
						{
							EmailBody += "<p><strong>Process Accountable Person</strong></p>";
							EmailBody += HtmlTableFromDataTable(Recipients
								, "width='95%'; font-family:ariel; font-size:11pt"
								, "width='20%'; background-color:lightgreen; text-align:center; font-weight:bold"
								, "width='20%'; background-color:white; text-align:center"
								);
						}
						// The assignee query is the Recipients query text, and it is run a second
						// time below.
						qry = qry.Replace("AND PA.PettyCashRetirementProcessingActionFK=PD.PettyCashRetirementFK AND PA.PettyCashFK NOT IN (SELECT EntryID FROM PettyCash)", "AND PA.PettyCashRetirementProcessingActionFK = " + processing.BailRequestFK + "");

						DataTable Assignees = await GetDTAsync(qry);
						if (Assignees == null || Assignees.Rows.Count == 0)
						{
							EmailBody += "<br/><br/> NO ASSIGNEE HAS BEEN ASSIGNED TO THIS TASK !!!";
							// With no assignee rows the method returns here, so neither the mail
							// nor the SMS further down is sent for this Create.
							return;
						}

						string CommentUrl;
						EmailBody += "<h3>Processing Action Assignee(s)</h3>";
						EmailBody += "<table style='width:100%' cellpadding='1' cellspacing='1'  >";
						string StyleHeader = "border-left:black 1pt solid; border-top:black 1pt solid;border-bottom:black 1pt solid;border-right:black 1pt solid; background-color:gainsboro; text-align:left; font-weight:bold";
                        					EmailBody = EmailBody + "<tr style='background-color:#efefef;'>";
						// The header row takes its cell names from the query's column names and
						// adds a trailing Comment column.
						foreach (DataColumn col in Assignees.Columns)
						{
							EmailBody = EmailBody + "<th style='" + StyleHeader + "'>" + HttpUtility.HtmlEncode(col.ColumnName) + "</th>";
						}

						EmailBody = EmailBody + "<th style='" + StyleHeader + "'>Comment</th></tr>";


						// An exception while writing rows stops adding rows but is caught here, so
						// the table is still closed and the mail is still sent.
						try
						{
							for (int i = 0; i < Assignees.Rows.Count; i++)
							{
								EmailBody = EmailBody + "<tr>";

								// Each column's cell is preceded by that row's Notes: on the first
								// row the Notes and the value share one header cell, separated by
								// a line break, and on later rows the Notes get their own closed
								// cell.
								if (i == 0)
								{
									CommentUrl = "<th style='" + StyleHeader + "'>" + HttpUtility.HtmlEncode(Assignees.Rows[i]["Notes"].ToString()) + "<br/>";

									for (int j = 0; j < Assignees.Columns.Count; j++)
									{
										EmailBody = EmailBody + CommentUrl + HttpUtility.HtmlEncode(Assignees.Rows[i][j].ToString()) + "</th>";
									}
								}
								else
								{
									CommentUrl = "<th style='" + StyleHeader + "'>" + HttpUtility.HtmlEncode(Assignees.Rows[i]["Notes"].ToString()) + "</th>";
									for (int j = 0; j < Assignees.Columns.Count; j++)
									{
										EmailBody = EmailBody + CommentUrl + HttpUtility.HtmlEncode(Assignees.Rows[i][j].ToString()) + "</th>";
									}
								}

								EmailBody = EmailBody + "</tr>";
							}
						}
						catch (Exception)
						{ }

						EmailBody = EmailBody + "</table>";

					}
					else
					{
						// The body for non-Create actions is the GIDS app setting followed by
						// fixed text.
						EmailBody = ConfigurationManager.AppSettings.Get("GIDS") + " Notification Was Deleted on VPAS";
					}

					// The subject starts with the action's enum name, for example "Create
					// Notification on VPAS (CLIENTA)".
					await SendMail(Emailaddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "" + action + " Notification on VPAS (" + ClientName.ToUpper() + ")", true);

				}

				if (MobileNumber != "")
				{
					// The SMS also starts with the action name, so the recipient can tell a create
					// from an edit or delete.
					await SendSMS(MobileNumber, "" + action + " Bail Request Processing on " + ClientName + " VPAS");
				}
			}
			catch (Exception)
			{ }
		}
	}
}
