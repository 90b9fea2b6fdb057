/*
 * Sends email and SMS notices after crime reporting cases, attachment types, attachments and
 * victims are posted, and checks a victim's customer before it is saved. Each NotifyAfterPost
 * overload asks GetEmailSmsAddress for the targets of the record's table and EntryID, and an empty
 * string means that channel is skipped. Most overloads build an HTML body of div lines with
 * encoded text fields, copy the current user's email and call SendMail. The attachment overload
 * instead hands its email path to another overload. The case and victim overloads also list links
 * to attachment files found on disk.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		
		async public static Task CrimeReportingAttachmentTypePost(CrimeReportingAttachmentType _Record, CrudAction _Action, string _Comment, bool ModifiedFromWebsite)
        {

			switch (_Action)
            {
				case CrudAction.Create:
                    break;
				case CrudAction.Edit:
					break;
				case CrudAction.Delete:
					break;				
				default:
					break;
			}
		}
		
		async public static Task CrimeReportingAttachmentPost(CrimeReportingAttachment _Record, CrudAction _Action, string _Comment, bool ModifiedFromWebsite)
        {

			switch (_Action)
            {
				case CrudAction.Create:
                    break;
				case CrudAction.Edit:
					break;
				case CrudAction.Delete:
					break;				
				default:
					break;
			}
		}
		
		/// <summary>
		/// Builds no email itself. When an email target exists and CrimeReportingFK is positive, it
		/// calls NotifyAfterPost again with the value in CrimeReportingCrimeReportingFK, so that
		/// overload's targets and message are used. A zero or negative key skips the email path,
		/// but the SMS still goes to this attachment's own target.
		/// </summary>
		async public static Task NotifyAfterPost(CrimeReportingAttachment _Record, CrudAction _Action, string _Comment, bool ModifiedFromWebsite)
        {
			string _ClientName = GetClientName();
			string _Email = "";
			string _SMS = "";
			(_Email, _SMS) = await GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _Email, _SMS);
			if (_Email != "")
			{
				if (_Record.CrimeReportingFK > 0) await NotifyAfterPost(_Record.CrimeReportingCrimeReportingFK, _Action, _Comment, ModifiedFromWebsite);
			}
			if (_SMS != "")
            {
				await SendSMS(_SMS, "DV CASE-BEU" + _ClientName + @" : New Line Inserted", "", "Dope", "", "");
			}
			_ClientName = null;
			_Email = null;
			_SMS = null;
		}
		
		/// <summary>
		/// Emails a summary of the attachment type. The actor line depends on the action: Create
		/// shows CreatedBy, while Edit and Delete both show UpdatedBy.
		/// </summary>
		async public static Task NotifyAfterPost(CrimeReportingAttachmentType _Record, CrudAction _Action, string _Comment, bool ModifiedFromWebsite)
        {
			string _ClientName = GetClientName();
			string _Email = "";
			string _SMS = "";
			(_Email, _SMS) = await GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _Email, _SMS);
			if (_Email != "")
			{
				string _Message = "<div>";
				_Message += "<div>EntryID : " + _Record.EntryID + "</div>";
				if (_Action == CrudAction.Create) _Message += "<div>Created By : " + HttpUtility.HtmlEncode(_Record.CreatedBy) + "</div>";
				if (_Action == CrudAction.Edit) _Message += "<div>Updated By : " + HttpUtility.HtmlEncode(_Record.UpdatedBy) + "</div>";
				if (_Action == CrudAction.Delete) _Message += "<div>Updated By : " + HttpUtility.HtmlEncode(_Record.UpdatedBy) + "</div>";
				_Message += "<div>Crime Reporting Type Name : " + HttpUtility.HtmlEncode(_Record.CrimeReportingAttachmentTypeName) + "</div>";
				_Message += "<div>Is Required : " + _Record.IsRequired + "</div>";
				string _DearPerson = _Email;
				string _EmailCC = await CommonBusinessLogic.GetUserEmail();
				// The subject upper-cases the client name, so clientA appears as CLIENTA after the
				// fixed prefix.
				await SendMail(_DearPerson, _EmailCC, "", "", _Message, "DV CASE-BEU" + _ClientName.ToUpper() + " - " + @"New Line Inserted", true, "");
				_DearPerson = null;
				_EmailCC = null;
				_Message = null;
			}
			if (_SMS != "")
            {
				await SendSMS(_SMS, "DV CASE-BEU" + _ClientName + @" : New Line Inserted", "", "Dope", "", "");
			}
			_ClientName = null;
			_Email = null;
			_SMS = null;
		}
		
		/// <summary>
		/// Builds the case email. Fixed fields come first, optional police and legal fields follow
		/// only when they have a value, and links for attachment files found on disk come last.
		/// </summary>
		async public static Task NotifyAfterPost(CrimeReporting _Record, CrudAction _Action, string _Comment, bool ModifiedFromWebsite)
        {
			string _ClientName = GetClientName();
			string _Email = "";
			string _SMS = "";
			(_Email, _SMS) = await GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _Email, _SMS);
			if (_Email != "")
			{
				string _Message = "<div>";
				_Message += "<div>EntryID : " + _Record.EntryID + "</div>";
				if (_Action == CrudAction.Create) _Message += "<div>Created By : " + HttpUtility.HtmlEncode(_Record.CreatedBy) + "</div>";
				if (_Action == CrudAction.Edit) _Message += "<div>Updated By : " + HttpUtility.HtmlEncode(_Record.UpdatedBy) + "</div>";
				if (_Action == CrudAction.Delete) _Message += "<div>Updated By : " + HttpUtility.HtmlEncode(_Record.UpdatedBy) + "</div>";
				_Message += "<div>Crime Scene : " + HttpUtility.HtmlEncode(_Record.CrimeScene) + "</div>";
				_Message += "<div>Type Of Crime : " + HttpUtility.HtmlEncode(_Record.TypeOfCrimeFK) + "</div>";
				// Dates are written as two-digit day, abbreviated month name and four-digit year.
				_Message += "<div>Date Of Crime : " + _Record.DateOfCrime.ToString(@"dd-MMM-yyyy") + "</div>";
				if (_Record.DateReportedPolice.HasValue) _Message += "<div>Date Reported To Police : " + _Record.DateReportedPolice.Value.ToString(@"dd-MMM-yyyy") + "</div>";
				if (_Record.PoliceStationReportedTo.HasValue) _Message += "<div>Police Station Reported To : " + _Record.PoliceStationReportedTo.Value.ToString("") + "</div>";
				if (_Record.LegalProceedingFK.HasValue) _Message += "<div>Legal Proceeding : " + _Record.LegalProceedingFK.Value.ToString("") + "</div>";
				if (_Record.SysRef != null) _Message += "<div>SysRef : " + HttpUtility.HtmlEncode(_Record.SysRef) + "</div>";
				// Loads the related attachment rows with only a cast EntryID and ClientName
				// selected. This result is used only to decide whether any attachments exist.
				var _CrimeReportingFKCrimeReportingAttachmentFile = await _Record.CrimeReportingAttachmentCrimeReportingFKs(@"CAST(EntryID AS VARCHAR) [EntryID]
                                    ,ClientName");
				if (_CrimeReportingFKCrimeReportingAttachmentFile.Any())
                {
					_CrimeReportingFKCrimeReportingAttachmentFile = null;
					// Case files live under ~/Uploads/{client}/{EntryID}. If that folder is
					// missing, no links are added even when attachment rows exist.
					string _UploadFolder = HttpContext.Current.Server.MapPath("~/Uploads/" + _ClientName + "/" + _Record.EntryID.ToString());
					if (Directory.Exists(_UploadFolder))
					{
						_Message += "<div><br/></div>";
						string _APPROOTPATH = HttpContext.Current.Server.MapPath("~/");
						string _APPROOTPATH_URL = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
						string _UploadFolderWeb = _UploadFolder.Replace(_APPROOTPATH, _APPROOTPATH_URL).Replace(@"\", "/");
						var _CrimeReportingAttachmentCrimeReportingFK = await _Record.CrimeReportingAttachmentCrimeReportingFKs(@"CAST(EntryID AS VARCHAR) [EntryID]
                                    ,ClientName");
						var _CrimeReportingAttachmentFilenames = _CrimeReportingAttachmentCrimeReportingFK;
						foreach (CrimeReportingAttachment _Attachment in _CrimeReportingAttachmentFilenames)
						{
							if (_Attachment != null)
							{
								// Only rows whose Filename exists in the folder get a link. Rows
								// without a file on disk are left out without notice.
								if (File.Exists(Path.Combine(_UploadFolder, _Attachment.Filename)))
								{
									// UrlEncode writes spaces as plus signs, which stay literal in
									// a URL path, so they are rewritten as %20. For example, my
									// report.pdf becomes my%20report.pdf.
									string _UploadFilepath = _UploadFolderWeb + "/" + HttpUtility.UrlEncode(_Attachment.Filename).Replace("+", "%20");
									_Message += "<div><span>File Attachment</span> : <a href='" + HttpUtility.HtmlEncode(_UploadFilepath) + "'>" + HttpUtility.HtmlEncode(_UploadFilepath) + "</a></div>";
									_UploadFilepath = null;
								}
							}
						}
					}
					_UploadFolder = null;
				}
				string _DearPerson = _Email;
				string _EmailCC = await CommonBusinessLogic.GetUserEmail();
				await SendMail(_DearPerson, _EmailCC, "", "", _Message, "DV CASE-BEU" + _ClientName.ToUpper() + " - " + @"New Case Inserted", true, "");
				_DearPerson = null;
				_EmailCC = null;
				_Message = null;
			}
			if (_SMS != "")
            {
				await SendSMS(_SMS, "DV CASE-BEU" + _ClientName + @" : New Case Inserted", "", "Dope", "", "");
			}
			_ClientName = null;
			_Email = null;
			_SMS = null;
		}
		
		/// <summary>
		/// Runs the customer check on NoncorporateVictim after the switch. Create, edit and delete
		/// all pass through it.
		/// </summary>
		async public static Task CrimeVictimValidation(CrimeVictims _Record, CrudAction _Action)
        {
			switch (_Action)
            {
				case CrudAction.Create:
					break;
				case CrudAction.Edit:
					break;
				case CrudAction.Delete:
					break;
				default:
					break;
			}
			await CommonBusinessLogic.ValidateCustomer(_Record.NoncorporateVictim, false, false);
		}
		
		/// <summary>
		/// Emails a victim summary unless the client name is dsip. When the record's table name is
		/// CrimeReporting, it emails only on Create. The SMS branch has neither limit.
		/// </summary>
		async public static Task NotifyAfterPost(CrimeVictims _Record, CrudAction _Action, string _Comment, bool ModifiedFromWebsite)
        {
			// Any exception from the lookups, file checks, mail or SMS is caught and dropped. A
			// notification failure never reaches the caller, and any steps after the failing one
			// are skipped.
			try
            {
				string _ClientName = GetClientName();
				string _Email = "";
				string _SMS = "";
				(_Email, _SMS) = await GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _Email, _SMS);
				if (_Email != "" && _ClientName != "dsip" && (_Record._TableName != "CrimeReporting" || _Action == CrudAction.Create))
				{
					string _Message = "<div>";
					_Message += "<div>EntryID : " + _Record.EntryID + "</div>";
					if (_Action == CrudAction.Create) _Message += "<div>Created By : " + HttpUtility.HtmlEncode(_Record.CreatedBy) + "</div>";
					if (_Action == CrudAction.Edit) _Message += "<div>Upaded By : " + HttpUtility.HtmlEncode(_Record.UpdatedBy) + "</div>";
					if (_Action == CrudAction.Delete) _Message += "<div>Upaded By : " + HttpUtility.HtmlEncode(_Record.UpdatedBy) + "</div>";
					// The related case value is HTML-encoded as text, like the other lookup fields
					// such as GenderFK.
					_Message += "<div>Crime Reporting : " + HttpUtility.HtmlEncode(_Record.CrimeReportingCrimeReportingFK) + "</div>";
					_Message += "<div>Customer Reference : " + HttpUtility.HtmlEncode(_Record.NoncorporateVictimRef) + "</div>";
					_Message += "<div>Is Case Owner : " + _Record.IsCaseOwner + "</div>";
					_Message += "<div>Gender : " + HttpUtility.HtmlEncode(_Record.GenderFK) + "</div>";
					if (_Record.SysRef != null) _Message += "<div>SysRef : " + HttpUtility.HtmlEncode(_Record.SysRef) + "</div>";
					var _CrimeReportingFKCrimeReportingVictimsAttachmentFile = await _Record.CrimeVictimsAttachmentCrimeVictimsFKs(@"CAST(EntryID AS VARCHAR) [EntryID]
                                    ,ClientName");
					// A null or an empty attachment result both skip the link section.
					if (_CrimeReportingFKCrimeReportingVictimsAttachmentFile != null && _CrimeReportingFKCrimeReportingVictimsAttachmentFile.Any())
                    {
						_CrimeReportingFKCrimeReportingVictimsAttachmentFile = null;
						// Victim files sit in a CaseVictimAttachment subfolder of the client's
						// uploads, keyed by the victim record's EntryID.
						string _UploadFolder = HttpContext.Current.Server.MapPath("~/Uploads/" + _ClientName + "/CaseVictimAttachment/" + _Record.EntryID.ToString());
						if (Directory.Exists(_UploadFolder))
						{
							_Message += "<div><br/></div>";
							// Here the site root comes from the APPROOTPATH app setting, not from
							// ~/ as in the case overload. It is mapped to a physical path for the
							// replace and appended after the authority for the URL. The setting
							// must therefore name the same root on both sides.
							string _APPROOTPATH = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["APPROOTPATH"]);
							string _APPROOTPATH_URL = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + ConfigurationManager.AppSettings["APPROOTPATH"];
							string _UploadFolderWeb = _UploadFolder.Replace(_APPROOTPATH, _APPROOTPATH_URL).Replace(@"\", "/");
							var _CrimeVictimsAttachmentCrimeReportingVictimsFK = await _Record.CrimeVictimsAttachmentCrimeVictimsFKs(@"FilePath");
							var _CrimeReportingVictimsAttachmentFilenames = _CrimeVictimsAttachmentCrimeReportingVictimsFK;
							foreach (CrimeVictimsAttachment _Attachment in _CrimeReportingVictimsAttachmentFilenames)
							{
								if (_Attachment != null)
								{
									if (File.Exists(Path.Combine(_UploadFolder, _Attachment.Filename)))
									{
										string _UploadFilepath = _UploadFolderWeb + "/" + HttpUtility.UrlEncode(_Attachment.Filename).Replace("+", "%20");
										_Message += "<div>";
										_Message += "<span>File " + "Attachment" + "</span>";
										// Each link also has a download attribute set to the same
										// encoded URL. This asks the browser to save the file
										// rather than open it.
										_Message += " : <a href='" + HttpUtility.HtmlEncode(_UploadFilepath) + "' download='" + HttpUtility.HtmlEncode(_UploadFilepath) + "'>" + HttpUtility.HtmlEncode(_UploadFilepath) + "</a>";
										_Message += "</div>";
										_UploadFilepath = null;
									}
								}
							}
						}
						_UploadFolder = null;
					}
					// Closes the outer div opened at the start of the message.
					_Message += "</div>";
					string _DearPerson = _Email;
					string _EmailCC = await CommonBusinessLogic.GetUserEmail();
					// A newline sits between the fixed prefix and the client name in this subject
					// and in the SMS text below. The other overloads put the client name right
					// after the prefix.
					await SendMail(_DearPerson, _EmailCC, "", "", _Message, "DV CASE-BEU" + System.Environment.NewLine + _ClientName.ToUpper() + " - " + @"New Line Inserted", true, "");
					_DearPerson = null;
					_EmailCC = null;
					_Message = null;
				}
				if (_SMS != "")
                {
					await SendSMS(_SMS, "DV CASE-BEU" + System.Environment.NewLine + _ClientName + @" : New Line Inserted", "", "Dope", "", "");
				}
				_ClientName = null;
				_Email = null;
				_SMS = null;
			}
			catch (Exception)
            {
			}
		}
    }
}
