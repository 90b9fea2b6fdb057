/*
 * Builds and sends the change notification for a bore hole record. Recipients are looked up by
 * table name and entry ID. When email addresses are found, an HTML email is sent listing the
 * record's fields and links to its uploaded attachment files. When phone numbers are found, an SMS
 * is sent, so either channel can go out without the other. Attachment links are made by mapping
 * the record's upload folder onto the current request's scheme and host, so the method needs a
 * live HttpContext.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {  
		/// <summary>
		/// Awaits the recipient lookup first because both channels depend on it; the empty strings
		/// passed in are only starting values that the lookup hands back.
		/// </summary>
		public async Task SendBoreHoleNotification(BoreHole BoreHole, Utils.CrudAction Action, string FAMCode, bool Comment)
        {
			string clientCode = Utils.GetClientName();
			string sEmailAddress = "";
            string  sSmsNumbers = "";

			// get all email addresses associated to table and record
			(sEmailAddress, sSmsNumbers) = await Utils.GetEmailSmsAddress(BoreHole._TableName, BoreHole.EntryID, sEmailAddress, sSmsNumbers);
			// An empty address string skips the whole email, including the attachment scan, but
			// the SMS branch below still runs.
			if (sEmailAddress != "")
			{
				string sBody = Properties.Resources.Header1;
				sBody += Properties.Resources.ACommentsHeaderP1 + BoreHole.EntryID.ToString() + System.Environment.NewLine;
				// The three action checks exclude each other, so at most one audit line appears;
				// edit and delete both report UpdatedBy, and any other action writes none.
				if (Action == Utils.CrudAction.Create)
					sBody += "<b>Created By:</b> " + BoreHole.CreatedBy.ToString() + System.Environment.NewLine;
				if (Action == Utils.CrudAction.Edit)
					sBody += "<b>Updated By:</b> " + BoreHole.UpdatedBy.ToString() + System.Environment.NewLine;
				if (Action == Utils.CrudAction.Delete)
					sBody += "<b>Deleted By:</b> " + BoreHole.UpdatedBy.ToString() + System.Environment.NewLine;
				sBody += "<b>Bill for " + Properties.Resources.SharedStreet + ":</b> " + BoreHole.BilledPropertyFK.ToString() + System.Environment.NewLine;
				// Free-text fields are HTML-encoded because the body is sent as HTML; keys,
				// numbers and dates are appended as they are.
				if (BoreHole.BoreHoleId != null)
					sBody += "<b>Bore Hole ID: </b> " + HttpUtility.HtmlEncode(BoreHole.BoreHoleId) + System.Environment.NewLine;
				// Dates print as a two-digit day, abbreviated month name and four-digit year,
				// using the current culture's month names.
				if (BoreHole.DateDrilled.HasValue)
					sBody += "<b>Date Drilled: </b> " + BoreHole.DateDrilled.Value.ToString("dd MMM yyyy") + System.Environment.NewLine;
				if (BoreHole.DrilledByFK.HasValue)
					sBody += "<b>Drilled By: </b> " + BoreHole.DrilledByFK.Value.ToString() + System.Environment.NewLine;
				// Depth and the three flags are always written, unlike the nullable fields around
				// them, which appear only when set; the booleans print as True or False.
				sBody += "<b>Depth: </b> " + BoreHole.Depth.ToString() + System.Environment.NewLine;
				sBody += "<b>Is Metered: </b> " + BoreHole.IsMetered.ToString() + System.Environment.NewLine;
				sBody += "<b>Is Treated: </b> " + BoreHole.IsTreated.ToString() + System.Environment.NewLine;
				sBody += "<b>Is Potable: </b> " + BoreHole.IsPotable.ToString() + System.Environment.NewLine;
				if (BoreHole.DateAbandoned.HasValue)
					sBody += "<b>Date Abandoned: </b> " + BoreHole.DateAbandoned.Value.ToString("dd MMM yyyy") + System.Environment.NewLine;
				if (BoreHole.DistanceToNearestSepticTank.HasValue)
					sBody += "<b>Distance To Nearest Septic Tank: </b> " + BoreHole.DistanceToNearestSepticTank.Value.ToString() + System.Environment.NewLine;
				if (BoreHole.PumpCapacity.HasValue)
					sBody += "<b>Pump Capacity: </b> " + BoreHole.PumpCapacity.Value.ToString() + System.Environment.NewLine;
				if (BoreHole.LastInspectionDate.HasValue)
					sBody += "<b>Last Inspection Date: </b> " + BoreHole.LastInspectionDate.Value.ToString("dd MMM yyyy") + System.Environment.NewLine;
				if (BoreHole.SysRef != null)
					sBody += "<b>Process: </b> " + HttpUtility.HtmlEncode(BoreHole.SysRef) + System.Environment.NewLine;
                var boreHoleAttachments = await BoreHole.BoreHoleAttachmentBoreHoleFKs("");
                // The upload folder is only looked at when the record has attachment rows.
                if (boreHoleAttachments.Any())
				{
					// we have attachments
					string sUploadPath = HttpContext.Current.Server.MapPath("~/Scripts/JSTree/jQuery-FileTree-master/Uploads/" + clientCode + @"/" + BoreHole.EntryID.ToString());
					// Files live under Uploads, then the client code, then the entry ID; without
					// that folder no table is added even though attachment rows exist.
					if (Directory.Exists(sUploadPath))
					{
						// we have uploaded files
						sBody += @"<br><table class=""r8""><thead class=""r8""><tr class=""r8""><th>Attachment/Document</th><th>Type</th></tr></thead><tbody class=""r8"">";
						string sBasePath = HttpContext.Current.Server.MapPath("~");
						string sHostName = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/";
						string sServerPath = sUploadPath.Replace(sBasePath, sHostName).Replace(@"\", @"/");
						var boreHoleAttachmentsResult = await BoreHole.BoreHoleAttachmentBoreHoleFKs("");
                        foreach (BoreHoleAttachment attachment in boreHoleAttachmentsResult)
						{
							if (attachment != null)
							{
								// Rows whose file is missing on disk are left out, so the table
								// lists only files that exist.
								if (File.Exists(Path.Combine(sUploadPath, attachment.Filename)))
								{
									// found file - include it in email notification
									string sFullFilePath = sServerPath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
									sBody += @"<tr class=""r8""><td class=""r8""><a href=""" + sFullFilePath + @""" target=""_blank"">" + sFullFilePath + @"</a></td><td class=""r8""><i>Ellelio Attachment</i></td></tr>";
								}
							}
						}
					}
				}
				// The current user's email goes in as the second address; the subject joins
				// Header1, the upper-cased client code and the bore hole subject text.
				string email2 = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(sEmailAddress, email2, "", "", sBody, Properties.Resources.Header1 + clientCode.ToUpper() + Properties.Resources.BoreHoleEmailSubject, true, "", new string[] { });
            }

			// The SMS goes out whenever numbers were found, whether or not an email was sent.
			if (sSmsNumbers != "")
			{
				await Utils.SendSMS(sSmsNumbers, Properties.Resources.BoreHoleSmSMessage + clientCode + Properties.Resources.SmsGreetings, "", Properties.Resources.BoreHoleFollowUpLink, "", "");
			}
		}
    }
}
