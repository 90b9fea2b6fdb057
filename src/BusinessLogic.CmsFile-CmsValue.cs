/*
 * Notifies configured recipients by email and SMS whenever a CMS record (file, HTML block, site or
 * value) is created, edited or deleted. Each method first asks Utils.GetEmailSmsAddress for the
 * addresses tied to the record's table name and EntryID. It then sends a mail and an SMS
 * independently, skipping whichever address came back empty. The mail body is an HTML string of
 * "Label : value" lines joined by </br>, with free-text fields HTML-encoded and optional fields
 * added only when set. The methods share no state, and CmsValue_BL also loads the value's
 * attachments from the repository and passes their file paths to SendMail.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		#region General

		/// <summary>
		/// Builds and sends the change notice for a CmsFile; the action only decides which user
		/// line (creator, updater or deleter) is written, and the rest of the body is the same for
		/// all three actions.
		/// </summary>
		public async Task CmsFile_BL(CmsFile _CmsFile, MyCode.Utils.CrudAction action)
		{
			// The client name appears in both the mail subject, upper-cased, and the SMS text.
			string _Client = MyCode.Utils.GetClientName();
			string _ToMail = "";
			string _ToSMS = "";
			(_ToMail, _ToSMS) = await MyCode.Utils.GetEmailSmsAddress(_CmsFile._TableName, _CmsFile.EntryID, _ToMail, _ToSMS);

			// An empty address means no mail recipient, so the whole body is skipped, while the
			// SMS check below still runs on its own.
			if (_ToMail != "")
			{
				string _Message = "TableName : CMSFile</br>";
				_Message += "EntryID : " + _CmsFile.EntryID.ToString() + "</br>";

				// The three checks are separate ifs, so an action other than Create, Edit or
				// Delete adds no user line. Delete reads UpdatedBy, so the record passed in must
				// carry the deleting user in that field.
				if (action == MyCode.Utils.CrudAction.Create)
					_Message += "CreatedBy : " + _CmsFile.CreatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Edit)
					_Message += "UpdatedBy : " + _CmsFile.UpdatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Delete)
					_Message += "DeletedBy : " + _CmsFile.UpdatedBy.ToString() + "</br>";

				_Message += "CmsSiteFK : " + _CmsFile.CmsSiteFK.ToString() + "</br>";
				// Text fields are HTML-encoded because the body is assembled as HTML; a filename
				// containing "<b>" is then shown literally rather than rendered as markup.
				_Message += "Filename : " + HttpUtility.HtmlEncode(_CmsFile.Filename) + "</br>";
				_Message += "PageUrl : " + HttpUtility.HtmlEncode(_CmsFile.PageUrl) + "</br>";
				_Message += "FileContent : " + HttpUtility.HtmlEncode(_CmsFile.FileContent) + "</br>";

				// Notes and SysRef are added only when not null, so a missing note leaves no empty
				// "Notes :" line in the body.
				if (_CmsFile.Notes != null)
					_Message += "Notes : " + HttpUtility.HtmlEncode(_CmsFile.Notes) + "</br>";
				if (_CmsFile.SysRef != null)
					_Message += "SysRef : " + HttpUtility.HtmlEncode(_CmsFile.SysRef) + "</br>";

				string _FromMail = _ToMail;
				string _FromPwd = await CommonBusinessLogic.GetUserEmail();

				await MyCode.Utils.SendMail(_FromMail, _FromPwd, "", "", _Message, _Client.ToUpper() + " : " + "CmsFile Changed", true, "");

				_FromMail = null;
				_FromPwd = null;
				_Message = null;
			}
			// The SMS carries no record details, only the client name and a pointer to the mail,
			// and it is sent even when no mail address was found.
			if (_ToSMS != "")
			{
				await MyCode.Utils.SendSMS(_ToSMS, "CmsFile Changed.  " + _Client + ".  Pls check your mail.", "", "4089", "", "");
			}
		}
		/// <summary>
		/// Follows the same steps as CmsFile_BL for a CmsHtml record, adding the nullable foreign
		/// keys and the display window only when they have values.
		/// </summary>
		public async Task CmsHtml_BL(CmsHtml _CmsHtml, MyCode.Utils.CrudAction action)
		{
			string _Client = MyCode.Utils.GetClientName();
			string _ToMail = "";
			string _ToSMS = "";
			(_ToMail, _ToSMS) = await MyCode.Utils.GetEmailSmsAddress(_CmsHtml._TableName, _CmsHtml.EntryID, _ToMail, _ToSMS);

			if (_ToMail != "")
			{
				string _Message = "TableName : CMSHtml</br>";
				_Message += "EntryID : " + _CmsHtml.EntryID.ToString() + "</br>";

				if (action == MyCode.Utils.CrudAction.Create)
					_Message += "CreatedBy : " + _CmsHtml.CreatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Edit)
					_Message += "UpdatedBy : " + _CmsHtml.UpdatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Delete)
					_Message += "DeletedBy : " + _CmsHtml.UpdatedBy.ToString() + "</br>";

				_Message += "HtmlName : " + HttpUtility.HtmlEncode(_CmsHtml.HtmlName) + "</br>";
				// "n0" prints the key as a whole number with the current culture's group
				// separators, for example 12345 as "12,345" under an English culture.
				if (_CmsHtml.CmsFileFK.HasValue)
					_Message += "CmsFileFK : " + _CmsHtml.CmsFileFK.Value.ToString("n0") + "</br>";
				if (_CmsHtml.CmsSiteFK.HasValue)
					_Message += "CmsSiteFK : " + _CmsHtml.CmsSiteFK.Value.ToString("n0") + "</br>";
				if (_CmsHtml.CmsClientFK.HasValue)
					_Message += "CmsClientFK : " + _CmsHtml.CmsClientFK.Value.ToString("n0") + "</br>";
				if (_CmsHtml.ParentFK.HasValue)
					_Message += "ParentFK : " + _CmsHtml.ParentFK.Value.ToString("n0") + "</br>";
				_Message += "HtmlContent : " + HttpUtility.HtmlEncode(_CmsHtml.HtmlContent) + "</br>";

				if (_CmsHtml.Notes != null)
					_Message += "Notes : " + HttpUtility.HtmlEncode(_CmsHtml.Notes) + "</br>";
				if (_CmsHtml.SysRef != null)
					_Message += "SysRef : " + HttpUtility.HtmlEncode(_CmsHtml.SysRef) + "</br>";

				// Dates print day before month with a 24-hour clock, so half past two in the
				// afternoon shows as 14:30 after the date.
				if (_CmsHtml.StartDisplay.HasValue)
					_Message += "StartDisplay : " + _CmsHtml.StartDisplay.Value.ToString("dd/MM/yyyy HH:mm") + "</br>";
				if (_CmsHtml.StopDisplay.HasValue)
					_Message += "StopDisplay : " + _CmsHtml.StopDisplay.Value.ToString("dd/MM/yyyy HH:mm") + "</br>";

				string _FromMail = _ToMail;
				string _FromPwd = await CommonBusinessLogic.GetUserEmail();

				await MyCode.Utils.SendMail(_FromMail, _FromPwd, "", "", _Message, _Client.ToUpper() + " : " + "CmsHtml Changed", true, "");

				_FromMail = null;
				_FromPwd = null;
				_Message = null;
			}
			if (_ToSMS != "")
			{
				await MyCode.Utils.SendSMS(_ToSMS, "CmsHtml Changed.  " + _Client + ".  Pls check your mail.", "", "4089", "", "");
			}
		}
		/// <summary>
		/// Follows the same steps for a CmsSite record; this body has no Notes line, and SysRef is
		/// its only optional field.
		/// </summary>
		public async Task CmsSite_BL(CmsSite _CmsSite, MyCode.Utils.CrudAction action)
		{
			string _Client = MyCode.Utils.GetClientName();
			string _ToMail = "";
			string _ToSMS = "";
			(_ToMail, _ToSMS) = await MyCode.Utils.GetEmailSmsAddress(_CmsSite._TableName, _CmsSite.EntryID, _ToMail, _ToSMS);

			if (_ToMail != "")
			{
				string _Message = "TableName : CMSSite</br>";
				_Message += "EntryID : " + _CmsSite.EntryID.ToString() + "</br>";

				if (action == MyCode.Utils.CrudAction.Create)
					_Message += "CreatedBy : " + _CmsSite.CreatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Edit)
					_Message += "UpdatedBy : " + _CmsSite.UpdatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Delete)
					_Message += "DeletedBy : " + _CmsSite.UpdatedBy.ToString() + "</br>";

				_Message += "CmsClientFK : " + _CmsSite.CmsClientFK.ToString() + "</br>";
				_Message += "SiteName : " + HttpUtility.HtmlEncode(_CmsSite.SiteName) + "</br>";
				_Message += "RootUrl : " + HttpUtility.HtmlEncode(_CmsSite.RootUrl) + "</br>";

				if (_CmsSite.SysRef != null)
					_Message += "SysRef : " + HttpUtility.HtmlEncode(_CmsSite.SysRef) + "</br>";

				string _FromMail = _ToMail;
				string _FromPwd = await CommonBusinessLogic.GetUserEmail();

				await MyCode.Utils.SendMail(_FromMail, _FromPwd, "", "", _Message, _Client.ToUpper() + " : " + "CmsSite Changed", true, "");

				_FromMail = null;
				_FromPwd = null;
				_Message = null;
			}
			if (_ToSMS != "")
			{
				await MyCode.Utils.SendSMS(_ToSMS, "CmsSite Changed.  " + _Client + ".  Pls check your mail.", "", "4089", "", "");
			}
		}
		/// <summary>
		/// Follows the same steps for a CmsValue record, which has the most optional fields and is
		/// the only record type that sends attachments.
		/// </summary>
		public async Task CmsValue_BL(CmsValue _CmsValue, MyCode.Utils.CrudAction action)
		{
			string _Client = MyCode.Utils.GetClientName();
			string _ToMail = "";
			string _ToSMS = "";
			(_ToMail, _ToSMS) = await MyCode.Utils.GetEmailSmsAddress(_CmsValue._TableName, _CmsValue.EntryID, _ToMail, _ToSMS);

			if (_ToMail != "")
			{
				string _Message = "TableName : CMSValue</br>";
				_Message += "EntryID : " + _CmsValue.EntryID.ToString() + "</br>";

				if (action == MyCode.Utils.CrudAction.Create)
					_Message += "CreatedBy : " + _CmsValue.CreatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Edit)
					_Message += "UpdatedBy : " + _CmsValue.UpdatedBy.ToString() + "</br>";
				if (action == MyCode.Utils.CrudAction.Delete)
					_Message += "DeletedBy : " + _CmsValue.UpdatedBy.ToString() + "</br>";

				_Message += "Content : " + HttpUtility.HtmlEncode(_CmsValue.Content) + "</br>";
				// Priority is a plain number, so zero is treated as unset and left out of the
				// body.
				if (_CmsValue.Priority != 0)
					_Message += "Priority : " + _CmsValue.Priority.ToString("n0") + "</br>";

				if (_CmsValue.Notes != null)
					_Message += "Notes : " + HttpUtility.HtmlEncode(_CmsValue.Notes) + "</br>";
				if (_CmsValue.SysRef != null)
					_Message += "SysRef : " + HttpUtility.HtmlEncode(_CmsValue.SysRef) + "</br>";
				if (_CmsValue.ParentFK.HasValue)
					_Message += "ParentFK : " + _CmsValue.ParentFK.Value.ToString("n0") + "</br>";
				_Message += "CmsClientFK : " + _CmsValue.CmsClientFK.ToString() + "</br>";
				_Message += "CmsSiteFK : " + _CmsValue.CmsSiteFK.ToString() + "</br>";
				if (_CmsValue.Alias != null)
					_Message += "Alias : " + HttpUtility.HtmlEncode(_CmsValue.Alias) + "</br>";
				if (_CmsValue.Alias2 != null)
					_Message += "Alias2 : " + HttpUtility.HtmlEncode(_CmsValue.Alias2) + "</br>";
				if (_CmsValue.CustomType != null)
					_Message += "CustomType : " + HttpUtility.HtmlEncode(_CmsValue.CustomType) + "</br>";
				_Message += "Command : " + HttpUtility.HtmlEncode(_CmsValue.Command) + "</br>";

				if (_CmsValue.CmsFileFK.HasValue)
					_Message += "CmsFileFK : " + _CmsValue.CmsFileFK.Value.ToString("n0") + "</br>";
				if (_CmsValue.CmsHtmlFK.HasValue)
					_Message += "CmsHtmlFK : " + _CmsValue.CmsHtmlFK.Value.ToString("n0") + "</br>";

				// Attachment paths are collected into one string with a ';' after each path, while
				// each file's name is also listed in the body.
				string _Attachments = "";
				ICollection<CmsValueAttachment> cmsValueAttachments = await MyRepository.GetAttachments(_CmsValue.EntryID);
				foreach (CmsValueAttachment _CmsValueAttachment in cmsValueAttachments)
				{
					_Message += "CmsValueAttachment : " + HttpUtility.HtmlEncode(_CmsValueAttachment.CmsFile.Filename) + "</br>";
					// LocalPath is concatenated without a separator, so the configured value must
					// end with a backslash; with "C:\Site\" and file "a.pdf" this gives
					// "C:\Site\Uploads\a.pdf;".
					_Attachments += MyCode.Utils.GetConfigValue("LocalPath") + @"Uploads\" + _CmsValueAttachment.CmsFile.Filename + ";";
				}

				if (_CmsValue.StartDisplay.HasValue)
					_Message += "StartDisplay : " + _CmsValue.StartDisplay.Value.ToString("dd/MM/yyyy HH:mm") + "</br>";
				if (_CmsValue.StopDisplay.HasValue)
					_Message += "StopDisplay : " + _CmsValue.StopDisplay.Value.ToString("dd/MM/yyyy HH:mm") + "</br>";

				string _FromMail = _ToMail;
				string _FromPwd = await CommonBusinessLogic.GetUserEmail();

				// Because every path ends with ';', Split leaves a trailing empty entry: two files
				// give three elements, and no files give a single empty string.
				await MyCode.Utils.SendMail(_FromMail, _FromPwd, "", "", _Message, _Client.ToUpper() + " : " + "CmsValue Changed", true, "", _Attachments.Split(';'));

				_FromMail = null;
				_FromPwd = null;
				_Message = null;
			}
			// The SMS text is fixed apart from the client name and does not mention the
			// attachments.
			if (_ToSMS != "")
			{
				await MyCode.Utils.SendSMS(_ToSMS, "CmsValue Changed.  " + _Client + ".  Pls check your mail.", "", "4089", "", "");
			}
		}
		#endregion
	}
}
