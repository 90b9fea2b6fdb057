/*
 * Sends email and SMS notices after a change-of-name record, one of its attachments, an attachment
 * type or a corporate change-of-name record is created, edited or deleted. Each NotifyAfterPost
 * overload looks up an email address and a mobile number from the record's table name and EntryID.
 * If the email address is not empty, it builds a message body from the record's fields and mails
 * it, copying the current user. If the mobile number is not empty, it sends an SMS. The attachment
 * overload hands email off to its parent record's overload. The NotifyAfterPostProcess overloads
 * branch on the action with empty blocks; only the corporate one does real work, validating its
 * applicant customer.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		/// <summary>
		/// Builds the change-of-name body one field at a time, with the same closing call after
		/// each value. Text values are HTML-encoded, while EntryID, IsExpired and the formatted
		/// date are appended as they are. The attachment overload below also calls this method.
		/// </summary>
		public static async Task NotifyAfterPost(ChangeOfName x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            string sPageTitle = GetClientName();

			// The empty starting values are passed in and replaced by the lookup's result. The two
			// "" checks below then decide which channels fire.
			string sEmailAddress = "";
			string sMobileNo = "";
			(sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID,  sEmailAddress,  sMobileNo);

			if (sEmailAddress != "")
			{
				string sBody =  A.OTWB.B(3544968)  + A.OTWB.B(2951020) + x.EntryID + A.OTWB.B(1490130);
				// At most one of these three lines matches. Create shows CreatedBy, Edit and
				// Delete show UpdatedBy, and any other action adds no actor line.
				if (SysMessageName == CrudAction.Create) sBody =  sBody + A.OTWB.B(2951041) + HttpUtility.HtmlEncode(x.CreatedBy) + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Edit) sBody =  sBody + A.OTWB.B(2951066) + HttpUtility.HtmlEncode(x.UpdatedBy) + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Delete) sBody =  sBody + A.OTWB.B(2951089) + HttpUtility.HtmlEncode(x.UpdatedBy) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3545110) + x.DateOfChange.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(2953118) + HttpUtility.HtmlEncode(x.Notes) + A.OTWB.B(1490130);
				// The bill reference is added only when the nullable key has a value, and SysRef
				// below only when it is non-null. Every other field is always written, even when
				// empty.
				if (x.BillDetailsFK.HasValue) sBody =  sBody + A.OTWB.B(2969724) + x.BillDetailsFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3063322) + HttpUtility.HtmlEncode(x.Applicant) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3545143) + x.IsExpired + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326370) + HttpUtility.HtmlEncode(x.NewNoncorporateFullName) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326313) + HttpUtility.HtmlEncode(x.OldNoncorporateFullName) + A.OTWB.B(1490130);
				if (x.SysRef != null) sBody =  sBody + A.OTWB.B(2951187) + HttpUtility.HtmlEncode(x.SysRef) + A.OTWB.B(1490130);
				// This attachment list is read only to test whether any exist. It is cleared and
				// read again before the loop.
				var res = await x.ChangeOfNameAttachmentChangeOfNameFKs(A.OTWB.B(2954852));
				if (res.Any())
				{
					res = null;
					// The upload folder is keyed by client name and EntryID. If the folder is
					// missing, no link section is added even though attachment rows exist.
					string sUploadDirectory =  HttpContext.Current.Server.MapPath(A.OTWB.B(3545164) +  sPageTitle + A.OTWB.B(9524) + x.EntryID.ToString());
					if (Directory.Exists(sUploadDirectory))
					{
						sBody =  sBody + A.OTWB.B(2954964);
						string sRoot =  HttpContext.Current.Server.MapPath(A.OTWB.B(2955067));
						string sRootUrl =  HttpContext.Current.Request.Url.Scheme + A.OTWB.B(11893) +  HttpContext.Current.Request.Url.Authority + A.OTWB.B(9524);
						// Turns the physical folder path into a URL by swapping the mapped site
						// root for a prefix built from the request's scheme and authority. If the
						// folder is not under that root, the Replace leaves the path unchanged.
						string sDocUrl =  sUploadDirectory.Replace(sRoot, sRootUrl).Replace(A.OTWB.B(7656), A.OTWB.B(9524));
						var mm = await x.ChangeOfNameAttachmentChangeOfNameFKs(A.OTWB.B(2954852));
						foreach (var m in mm)
						{
							// Skips null rows and rows whose file is not on disk, so links are
							// written only for files actually present in the folder.
							if (m == null || !System.IO.File.Exists(Path.Combine(sUploadDirectory, m.Filename)))
								continue;
							// The file name is URL-encoded and then has one more substitution
							// applied. The same URL is used twice in the appended link markup.
							string sUrl =  sDocUrl + A.OTWB.B(9524) +  HttpUtility.UrlEncode(m.Filename).Replace(A.OTWB.B(7514), A.OTWB.B(2955070));
							sBody =  sBody + A.OTWB.B(2955077) + sUrl + A.OTWB.B(2955096) + sUrl + A.OTWB.B(2955101);
						}
					}
				}
				string sTo =  sEmailAddress;
				// The current user's email goes in CC. The subject uses the client name in upper
				// case.
				string sCc =  await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(sTo, sCc, "", "", sBody,  A.OTWB.B(1490557) +  sPageTitle.ToUpper() + A.OTWB.B(3545257),  true, "", []);
			}
			// The SMS is independent of email and goes out even when no email address was found.
			if (sMobileNo != "")
			{
				await Utils.SendSMS(sMobileNo,  A.OTWB.B(3545284) + sPageTitle +  A.OTWB.B(2951288),  "",  A.OTWB.B(9421),  "",  "");
			}
		}
		/// <summary>
		/// Each action branch is empty, so this completes without doing any work.
		/// </summary>
		public static async Task NotifyAfterPostProcess(ChangeOfNameAttachment x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            if (SysMessageName == CrudAction.Create) { }
            if (SysMessageName == CrudAction.Edit) { }
            if (SysMessageName == CrudAction.Delete) { }
        }
		/// <summary>
		/// Addresses are looked up for the attachment's own table and EntryID, but the email is not
		/// built here. When the attachment has a parent key above zero, the parent's
		/// NotifyAfterPost runs instead, which does its own address lookup, may mail the parent's
		/// recipients and may send its own SMS.
		/// </summary>
		public static async Task NotifyAfterPost(ChangeOfNameAttachment x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            string sPageTitle = GetClientName();

			string sEmailAddress = "";
			string sMobileNo = "";
			(sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID,  sEmailAddress,  sMobileNo);

			if (sEmailAddress != "")
			{
				if (x.ChangeOfNameFK > 0) await NotifyAfterPost(x.ChangeOfNameChangeOfNameFK, SysMessageName, inFocus, sendMail);
			}
			// This SMS is separate from any SMS the parent call sent. If both lookups return a
			// mobile number, two messages go out.
			if (sMobileNo != "")
			{
				await Utils.SendSMS(sMobileNo,  A.OTWB.B(3545365) + sPageTitle +  A.OTWB.B(2951288),  "",  A.OTWB.B(9421),  "",  "");
			}
		}
		public static async Task NotifyAfterPostProcess(ChangeOfNameAttachmentType x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            if (SysMessageName == CrudAction.Create) { }
            if (SysMessageName == CrudAction.Edit) { }
            if (SysMessageName == CrudAction.Delete) { }
        }
		/// <summary>
		/// Attachment-type notice: the same address lookup and action line as the others, but the
		/// body holds only the type name and IsRequired, with no attachment section.
		/// </summary>
		public static async Task NotifyAfterPost(ChangeOfNameAttachmentType x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            string sPageTitle = GetClientName();

			string sEmailAddress = "";
			string sMobileNo = "";
			(sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID,  sEmailAddress,  sMobileNo);

			if (sEmailAddress != "")
			{
				string sBody =  A.OTWB.B(3545468) ;
				sBody =  sBody + A.OTWB.B(2951020) + x.EntryID + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Create) sBody =  sBody + A.OTWB.B(2951041) + HttpUtility.HtmlEncode(x.CreatedBy) + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Edit) sBody =  sBody + A.OTWB.B(2951066) + HttpUtility.HtmlEncode(x.UpdatedBy) + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Delete) sBody =  sBody + A.OTWB.B(2951089) + HttpUtility.HtmlEncode(x.UpdatedBy) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3545642) + HttpUtility.HtmlEncode(x.ChangeOfNameAttachmentTypeName) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(2955534) + x.IsRequired + A.OTWB.B(1490130);
				string sTo =  sEmailAddress;
				string sCc =  await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(sTo, sCc, "", "", sBody,  A.OTWB.B(1490557) +  sPageTitle.ToUpper() + A.OTWB.B(3545717),  true, "", []);
			}
			if (sMobileNo != "")
			{
				await Utils.SendSMS(sMobileNo,  A.OTWB.B(3545772) + sPageTitle +  A.OTWB.B(2951288),  "",  A.OTWB.B(9421),  "",  "");
			}
		}
		/// <summary>
		/// The empty branches make no difference; ValidateCustomer is awaited for every action,
		/// with the applicant customer.
		/// </summary>
		public static async Task NotifyAfterPostProcess(ChangeOfNameCorporate x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            if (SysMessageName == CrudAction.Create) { }
            if (SysMessageName == CrudAction.Edit) { }
            if (SysMessageName == CrudAction.Delete) { }
			await CommonBusinessLogic.ValidateCustomer(x.CustomerApplicant);
		}
		/// <summary>
		/// Follows the change-of-name overload step for step but adds the customer, old and new
		/// name, tag, VAT, CR number and CR entity fields. Its attachment list and upload folder
		/// base are its own.
		/// </summary>
		public static async Task NotifyAfterPost(ChangeOfNameCorporate x, MyCode.Utils.CrudAction SysMessageName, string inFocus = "", bool sendMail = false)
        {
            string sPageTitle = GetClientName();

			string sEmailAddress = "";
			string sMobileNo = "";
			(sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(x._TableName, x.EntryID,  sEmailAddress,  sMobileNo);

			if (sEmailAddress != "")
			{
				string sBody =  A.OTWB.B(3544278) ;
				sBody =  sBody + A.OTWB.B(2951020) + x.EntryID + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Create) sBody =  sBody + A.OTWB.B(2951041) + HttpUtility.HtmlEncode(x.CreatedBy) + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Edit) sBody =  sBody + A.OTWB.B(2951066) + HttpUtility.HtmlEncode(x.UpdatedBy) + A.OTWB.B(1490130);
				if (SysMessageName == CrudAction.Delete) sBody =  sBody + A.OTWB.B(2951089) + HttpUtility.HtmlEncode(x.UpdatedBy) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3545295) + x.DateOfChange.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3324402) + HttpUtility.HtmlEncode(x.Notes) + A.OTWB.B(1490130);
				if (x.BillDetailsFK.HasValue) sBody =  sBody + A.OTWB.B(2969724) + x.BillDetailsFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326395) + HttpUtility.HtmlEncode(x.Applicant) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3324517) + x.IsExpired + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326316) + HttpUtility.HtmlEncode(x.ItemNumber) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3324499) + HttpUtility.HtmlEncode(x.Customer) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3329464) + HttpUtility.HtmlEncode(x.CustomerNotRegistered) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3328960) + HttpUtility.HtmlEncode(x.OldCustomerName) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3329360) + HttpUtility.HtmlEncode(x.OldCustomerNameTag) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3328982) + HttpUtility.HtmlEncode(x.NewCustomerName) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3329392) + HttpUtility.HtmlEncode(x.NewCustomerNameTag) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326368) + HttpUtility.HtmlEncode(x.OldVatNumber) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3330116) + HttpUtility.HtmlEncode(x.NewVatNumber) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326623) + HttpUtility.HtmlEncode(x.OldCrNumber) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3330079) + HttpUtility.HtmlEncode(x.NewCrNumber) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3326375) + HttpUtility.HtmlEncode(x.OldCrEntity) + A.OTWB.B(1490130);
				sBody =  sBody + A.OTWB.B(3330103) + HttpUtility.HtmlEncode(x.NewCrEntity) + A.OTWB.B(1490130);
				if (x.SysRef != null) sBody =  sBody + A.OTWB.B(2951187) + HttpUtility.HtmlEncode(x.SysRef) + A.OTWB.B(1490130);
				// As above, this read only tests for any attachments; the list is reloaded before
				// the links are written.
				var res = await x.ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs(A.OTWB.B(2954852));
				if (res.Any())
				{
					res = null;
					// The folder is keyed by client name and EntryID under a base path different
					// from the plain change-of-name one, so each record type's files stay apart.
					string sUploadDirectory =  HttpContext.Current.Server.MapPath(A.OTWB.B(3545186) +  sPageTitle + A.OTWB.B(9524) + x.EntryID.ToString());
					if (Directory.Exists(sUploadDirectory))
					{
						sBody =  sBody + A.OTWB.B(2954964);
						string sRoot =  HttpContext.Current.Server.MapPath(A.OTWB.B(2955067));
						string sRootUrl =  HttpContext.Current.Request.Url.Scheme + A.OTWB.B(11893) +  HttpContext.Current.Request.Url.Authority + A.OTWB.B(9524);
						string sDocUrl =  sUploadDirectory.Replace(sRoot, sRootUrl).Replace(A.OTWB.B(7696), A.OTWB.B(9524));
						var mm = await x.ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs(A.OTWB.B(2954852));
						foreach (var m in mm)
						{
							if (m == null || !System.IO.File.Exists(Path.Combine(sUploadDirectory, m.Filename)))
								continue;
							string sUrl =  sDocUrl + A.OTWB.B(9524) +  HttpUtility.UrlEncode(m.Filename).Replace(A.OTWB.B(7514), A.OTWB.B(2955070));
							sBody =  sBody + A.OTWB.B(2955077) + sUrl + A.OTWB.B(2955096) + sUrl + A.OTWB.B(2955101);
						}
					}
				}
				string sTo =  sEmailAddress;
				string sCc =  await CommonBusinessLogic.GetUserEmail();
				// The subject suffix and the SMS text below differ from the other overloads, so
				// recipients can tell which record type changed.
				await Utils.SendMail(sTo, sCc, "", "", sBody,  A.OTWB.B(1490557) +  sPageTitle.ToUpper() + A.OTWB.B(3545820),  true, "", []);
			}
			if (sMobileNo != "")
			{
				await Utils.SendSMS(sMobileNo,  A.OTWB.B(3545851) + sPageTitle +  A.OTWB.B(2951288),  "",  A.OTWB.B(9421),  "",  "");
			}
		}
	}
}
