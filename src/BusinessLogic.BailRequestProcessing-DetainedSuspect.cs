/*
 * Builds HTML email notifications for changes to bail request processing, case invitation and
 * detained suspect records, and sends them to the email addresses that Utils.GetEmailSmsAddress
 * returns for the record's table and EntryID. A text message goes out separately whenever SMS
 * addresses come back, even if there are no email addresses. The bail request method also queries
 * the linked KHNB row, renders query results as HTML tables, and may send a second mail addressed
 * from a column of the first result row. The case invitation and detained suspect methods append
 * links to attachment files that exist on disk under the web root. None of the methods share
 * state, but the attachment links depend on HttpContext.Current being available.
 */
using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends one or two emails and an optional SMS for a BailRequestProcessing change;
        /// CrudAction only chooses which author line appears.
        /// </summary>
        public static async Task SendMailBailRequestProcessingAsync(BailRequestProcessing BailRequestProcessing, Utils.CrudAction CrudAction)
        {
			string ClientName = Utils.GetClientName();
			// Both start empty and are replaced by the tuple from GetEmailSmsAddress, so an empty
			// string below means no recipients of that kind.
			var eds = "";
			var sms = "";
			(eds, sms) = await Utils.GetEmailSmsAddress(BailRequestProcessing._TableName, BailRequestProcessing.EntryID, eds, sms);
			if (eds != "")
			{
				// Free-text fields are HtmlEncoded before concatenation, while numeric keys and
				// formatted dates are inserted as they are.
				string description = "A bail request processing " + "<br/><br/>";
				description += "Entry ID: " + BailRequestProcessing.EntryID + "<br/>";
				// At most one author line appears: Create shows CreatedBy, Edit and Delete both
				// show UpdatedBy, and any other action shows none.
				if (CrudAction == Utils.CrudAction.Create) description += "CreatedBy: " + HttpUtility.HtmlEncode(BailRequestProcessing.CreatedBy) + "<br/>";
				if (CrudAction == Utils.CrudAction.Edit) description += "UpdatedBy: " + HttpUtility.HtmlEncode(BailRequestProcessing.UpdatedBy) + "<br/>";
				if (CrudAction == Utils.CrudAction.Delete) description += "UpdatedBy: " + HttpUtility.HtmlEncode(BailRequestProcessing.UpdatedBy) + "<br/>";
				description += "BailRequestFK: " + BailRequestProcessing.BailRequestFK + "<br/>";
				description += "BailRequestProcessingActionFK: " + BailRequestProcessing.BailRequestProcessingActionFK + "<br/>";
				description += "ActionBy: " + HttpUtility.HtmlEncode(BailRequestProcessing.ActionBy) + "<br/>";
				description += "DateStarted: " + BailRequestProcessing.DateStarted.ToString("yyyy-MM-dd") + "<br/>";
				// Optional fields are added only when they have a value, so null or missing data
				// leaves no empty label in the body.
				if (BailRequestProcessing.DateCompleted.HasValue) description += "DateCompleted: " + BailRequestProcessing.DateCompleted.Value.ToString("yyyy-MM-dd") + "<br/>";
				if (BailRequestProcessing.Notes != null) description += "Notes: " + HttpUtility.HtmlEncode(BailRequestProcessing.Notes) + "<br/>";
				if (BailRequestProcessing.SysRef != null) description += "SysRef: " + HttpUtility.HtmlEncode(BailRequestProcessing.SysRef) + "<br/>";

				// Fetches the KHNB row whose EntryID equals BailRequestFK; the subquery swaps the
				// SysRef GUID for the matching UserAccount FirstName.
				string sqlGetBailRequest = @"
					SELECT 
						KHNB.EntryID,
						BailRequestFK,
						CourtFile,
						DCNumber,
						CorrectionsNumber,
						FirstName,
						MiddleName,
						LastName,
						BailType,
						RequestFormFiledBy,
						ArrestWarrantOf,
						BondAmountOrFixedBaiCash,
						OffenseCharges,
						CourtOfCommittal,
						BailConditions,
						ExpectedDateOfRelease,
						(
                            SELECT FirstName FROM UserAccount WHERE KHNB.SysRef = UserAccount.IdentityGuid
                        ) AS SysRef,
						KHNB.SysDate 
					FROM KHNB
					WHERE EntryID = " + BailRequestProcessing.BailRequestFK + @"
				";
				var bailRequest = await Utils.GetDTAsync(sqlGetBailRequest, false, "", "");
				// A null result and zero rows are treated the same way and both print NA.
				if (bailRequest == null || bailRequest.Rows.Count == 0)
				{
					description += "KHNB: NA<br/>";
				}
				else
				{
					description += "KHNB:<br/>";
					description += Utils.HtmlTableFromDataTable(bailRequest, "", "");
				}

				// Runs the same query with only its first selected column changed, because the
				// WHERE clause uses unqualified EntryID and the replace text does not match it.
				var entriesProc = await Utils.GetDTAsync(sqlGetBailRequest.Replace("KHNB.EntryID", "NARCM_KHNB.FileNam"), false, "", "");
				if (entriesProc != null && entriesProc.Rows.Count > 0)
				{
					description += "<br/>" + "<br>" + "BAIL PROCESSING:<br/>";
					description += Utils.HtmlTableFromDataTable(entriesProc, "", "");
					// This second message is a separate, shorter body built only from the first
					// result row and is not part of description.
					string body = "";
					body += "Case Details:<br/>";
					body += "BailRequestFK: " + BailRequestProcessing.BailRequestFK + "<br/>";
					body += "CourtFile: " + HttpUtility.HtmlEncode(entriesProc.Rows[0]["CourtFile"]?.ToString()) + "<br/>";
					body += "CourtFile: " + HttpUtility.HtmlEncode(entriesProc.Rows[0]["SysRef"]?.ToString()) + "<br/>";
					body += "<br>";
					// An empty Email column becomes the literal NA, so the SendMail call below
					// always gets a non-empty To value.
					var email = entriesProc.Rows[0]["Email"].ToString() == "" ? "NA" : entriesProc.Rows[0]["Email"].ToString();
					var userEmail = await CommonBusinessLogic.GetUserEmail();
					// Goes to the row's Email, with the current user and the row's CcEmail column
					// copied; the subject ends with the SysRef value, which the subquery has
					// turned into a user's first name.
					await Utils.SendMail(
						email, userEmail, entriesProc.Rows[0]["CcEmail"].ToString(), "",
						body,
						"CONTROLLED SUBSTANCES DATABASE " + ClientName.ToUpper() + " - Bail Request Processing " + entriesProc.Rows[0]["SysRef"]?.ToString(),
						true, null, null);
				}
				else
				{
					description += "<br/><br>BAIL PROCESSING: NA<br/>";
				}

				// The main notification goes to every address from GetEmailSmsAddress, with the
				// current user copied.
				var to = eds;
				var cc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(
						to, cc, "", "",
						description,
						"CONTROLLED SUBSTANCES DATABASE " + ClientName.ToUpper() + " - Bail Request Processing",
						true, "");
			}

			// The SMS text is fixed and does not depend on CrudAction or on whether any mail was
			// sent.
			if (sms != "")
			{
				await Utils.SendSMS(sms, "A new CD submitted for " + ClientName + ".", "", "15555550100", "", "");
			}

		}

        /// <summary>
        /// Sends an email and an optional SMS for a CaseInvitation change, adding links to
        /// attachments that are still on disk.
        /// </summary>
        public static async Task SendMailCaseInvitationAsync(CaseInvitation CaseInvitation, Utils.CrudAction CrudAction, string remarks, bool sendAttachment = false)
        {
			string ClientName = Utils.GetClientName();
			var eds = "";
			var sms = "";
			(eds, sms) = await Utils.GetEmailSmsAddress(CaseInvitation._TableName, CaseInvitation.EntryID, eds, sms);
			if (eds != "")
			{
				string description = "Case Invitation" + "<br/><br/>";
				description += "Entry ID: " + CaseInvitation.EntryID + "<br/>";
				if (CrudAction == Utils.CrudAction.Create) description += "CreatedBy: " + HttpUtility.HtmlEncode(CaseInvitation.CreatedBy) + "<br/>";
				if (CrudAction == Utils.CrudAction.Edit) description += "UpdatedBy: " + HttpUtility.HtmlEncode(CaseInvitation.UpdatedBy) + "<br/>";
				if (CrudAction == Utils.CrudAction.Delete) description += "UpdatedBy: " + HttpUtility.HtmlEncode(CaseInvitation.UpdatedBy) + "<br/>";
				description += "JudicialCaseFK: " + CaseInvitation.JudicialCaseFK + "<br/>";
				description += "InvitedFK: " + CaseInvitation.InvitedFK + "<br/>";
				description += "ExpectedAppearanceDate: " + CaseInvitation.ExpectedAppearanceDate.ToString("yyyy-MM-dd") + "<br/>";
				// Nullable fields are printed with their default ToString only when set;
				// ActualAppearnceDate is cut to the date part.
				if (CaseInvitation.InvitedTo.HasValue) description += "InvitedTo: " + CaseInvitation.InvitedTo.Value.ToString() + "<br/>";
				if (CaseInvitation.InvitedAs.HasValue) description += "InvitedAs: " + CaseInvitation.InvitedAs.Value.ToString() + "<br/>";
				if (CaseInvitation.ActualAppearnceDate.HasValue) description += "ActualAppearnceDate: " + CaseInvitation.ActualAppearnceDate.Value.ToString("yyyy-MM-dd") + "<br/>";
				description += "InvitedBy: " + HttpUtility.HtmlEncode(CaseInvitation.InvitedBy) + "<br/>";
				if (CaseInvitation.SysRef != null) description += "SysRef: " + HttpUtility.HtmlEncode(CaseInvitation.SysRef) + "<br/>";

				// The attachment collection is awaited once here to test for any rows and again in
				// the loop below.
				if ((await CaseInvitation.CaseInvitationAttachmentCaseInvitationFKs(Constants.DefaultInclude)).Any())
				{
					// Maps the virtual attachment folder for this client and EntryID to a physical
					// path; if the folder does not exist, the links section is skipped.
					var entityDir = HttpContext.Current.Server.MapPath(Constants.AttachmentPath + "caseinvitation/" + ClientName + "/" + CaseInvitation.EntryID);
					if (Directory.Exists(entityDir))
					{
						description += "<br/><br/>" + "Attachments:<br/>";
						var blobFolder = HttpContext.Current.Server.MapPath("~/");
						var blobUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						var blobUrlBase = entityDir.Replace(blobFolder, blobUrl).Replace("\\", "/");
						foreach (var item in await CaseInvitation.CaseInvitationAttachmentCaseInvitationFKs(Constants.DefaultInclude))
						{
							// Null entries and files missing from the folder are skipped without
							// error, so the list can be shorter than the attachment rows.
							if (item != null && File.Exists(Path.Combine(entityDir, item.Filename)))
							{
								// UrlEncode writes spaces as '+', which is swapped for %20 so a
								// file named "a b.pdf" becomes a%20b.pdf in the link path.
								var docUrl = blobUrlBase + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
								description += $"<a href='{docUrl}'>{docUrl}</a>" + "<br/>";
							}
						}
					}
				}

				var to = eds;
				var cc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(
					to, cc, "", "",
					description,
					"CONTROLLED SUBSTANCES DATABASE " + ClientName.ToUpper() + " - Case Invitation",
					true, "");
			}

			if (sms != "")
			{
				await Utils.SendSMS(sms, "Case Invitation " + ClientName + ".", "", "15555550100", "", "");
			}
		}

		/// <summary>
		/// Follows the same steps as the case invitation method, with the detained suspect fields
		/// and the detainedsuspect attachment folder.
		/// </summary>
		public static async Task SendMailDetainedSuspectAsync(DetainedSuspect DetainedSuspect, Utils.CrudAction CrudAction, string remarks, bool sendAttachment = false)
        {
			string ClientName = Utils.GetClientName();
			var eds = "";
			var sms = "";
			(eds, sms) = await Utils.GetEmailSmsAddress(DetainedSuspect._TableName, DetainedSuspect.EntryID, eds, sms);
			if (eds != "")
			{
				string description = "Detained Suspect" + "<br/><br/>";
				description += "Entry ID: " + DetainedSuspect.EntryID + "<br/>";
				if (CrudAction == Utils.CrudAction.Create) description += "CreatedBy: " + HttpUtility.HtmlEncode(DetainedSuspect.CreatedBy) + "<br/>";
				if (CrudAction == Utils.CrudAction.Edit) description += "UpdatedBy: " + HttpUtility.HtmlEncode(DetainedSuspect.UpdatedBy) + "<br/>";
				if (CrudAction == Utils.CrudAction.Delete) description += "UpdatedBy: " + HttpUtility.HtmlEncode(DetainedSuspect.UpdatedBy) + "<br/>";
				description += "JudicialCaseFK: " + DetainedSuspect.JudicialCaseFK + "<br/>";
				description += "SuspectFK: " + DetainedSuspect.SuspectFK + "<br/>";
				if (DetainedSuspect.CaseInvitationFK.HasValue) description += "CaseInvitationFK: " + DetainedSuspect.CaseInvitationFK.Value.ToString() + "<br/>";
				if (DetainedSuspect.DetainedFK.HasValue) description += "DetainedFK: " + DetainedSuspect.DetainedFK.Value.ToString() + "<br/>";
				if (DetainedSuspect.PrisonAssigned != null) description += "PrisonAssigned: " + HttpUtility.HtmlEncode(DetainedSuspect.PrisonAssigned) + "<br/>";
				// These four offense fields are always printed, even when empty; only
				// PrisonAssigned and the nullable keys above are conditional.
				description += "OffenseCategory: " + HttpUtility.HtmlEncode(DetainedSuspect.OffenseCategory) + "<br/>";
				description += "OffenseType: " + HttpUtility.HtmlEncode(DetainedSuspect.OffenseType) + "<br/>";
				description += "Statute: " + HttpUtility.HtmlEncode(DetainedSuspect.Statute) + "<br/>";
				description += "ChargedOffense: " + HttpUtility.HtmlEncode(DetainedSuspect.ChargedOffense) + "<br/>";

				if ((await DetainedSuspect.DetainedSuspectAttachmentDetainedSuspectFKs(Constants.DefaultInclude)).Any())
				{
					// The folder layout matches the case invitation one except for the entity
					// segment, so attachment files must be stored under
					// detainedsuspect/client/EntryID.
					var entityDir = HttpContext.Current.Server.MapPath(Constants.AttachmentPath + "detainedsuspect/" + ClientName + "/" + DetainedSuspect.EntryID);
					if (Directory.Exists(entityDir))
					{
						description += "<br/><br/>" + "Attachments:<br/>";
						var blobFolder = HttpContext.Current.Server.MapPath("~/");
						var blobUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						var blobUrlBase = entityDir.Replace(blobFolder, blobUrl).Replace("\\", "/");
						foreach (var item in await DetainedSuspect.DetainedSuspectAttachmentDetainedSuspectFKs(Constants.DefaultInclude))
						{
							if (item != null && File.Exists(Path.Combine(entityDir, item.Filename)))
							{
								var docUrl = blobUrlBase + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
								description += $"<a href='{docUrl}'>{docUrl}</a>" + "<br/>";
							}
						}
					}
				}

				var to = eds;
				// The current user is copied on the mail, as in the other two methods.
				var cc = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(
					to, cc, "", "",
					description,
					"CONTROLLED SUBSTANCES DATABASE " + ClientName.ToUpper() + " - Detained Suspect",
					true, "");
			}

			if (sms != "")
			{
				// This SMS is sent whenever addresses exist, including for edits and deletes, even
				// though its text says new.
				await Utils.SendSMS(sms, "A new Detained Suspect " + ClientName + ".", "", "15555550100", "", "");
			}

		}
	}
}
