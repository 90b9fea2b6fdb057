/*
 * Sends notifications after admission-related records are saved, with one NotifyAfterPost overload
 * for each of four entity types. Each overload passes the record's table name and entry id to
 * Utils.GetEmailSmsAddress to get an email list and an SMS list, then handles the two lists
 * separately, so a record can trigger email, SMS, both or neither. What goes into the mail differs
 * by type: nothing for a processing action, a bracketed summary for an attachment type, and that
 * summary plus HTML tables read back from the database for a processing step.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		public static async Task NotifyAfterPost(AdmissionApplicationAttachment stAdmissionApplicationAttachment, Utils.CrudAction CrudAction, string AdditionalMessage = "", bool SendSMSOnly = false)
		{
			string strCompanyWebAddress = Utils.GetClientName();
			// Both lists start empty and are replaced by the tuple GetEmailSmsAddress returns;
			// each branch below sends only when its list is not empty.
			string strSendToList = "";
			string strSMSList = "";
			(strSendToList, strSMSList) = await Utils.GetEmailSmsAddress(stAdmissionApplicationAttachment._TableName, stAdmissionApplicationAttachment.EntryID, strSendToList, strSMSList);
			if (strSendToList != "")
			{
				// The attachment sends no mail of its own. Instead it forwards the same
				// CrudAction, message and flag to the overload that accepts
				// AdmissionApplicationAdmissionApplicationFK. If AdmissionApplicationFK is zero or
				// negative, no mail goes out at all, but the SMS below is still sent.
				if (stAdmissionApplicationAttachment.AdmissionApplicationFK > 0)
				{
					await BusinessLogic.NotifyAfterPost(stAdmissionApplicationAttachment.AdmissionApplicationAdmissionApplicationFK, CrudAction, AdditionalMessage, SendSMSOnly);
				}
			}
			if (strSMSList != "")
			{
				// The SMS text is the same for every entity type: the client name in brackets,
				// then the word Notification, with no record data.
				await Utils.SendSMS(strSMSList, "[" + strCompanyWebAddress + " NOTIF] " + "Notification", "", "", "", "");
			}
			return;
		}

		public static async Task NotifyAfterPost(AdmissionApplicationAttachmentType stAdmissionApplicationAttachmentType, Utils.CrudAction CrudAction, string AdditionalMessage = "", bool SendSMSOnly = false)
		{
			string strCompanyWebAddress = Utils.GetClientName();
			string strSendToList = "";
			string strSMSList = "";
			(strSendToList, strSMSList) = await Utils.GetEmailSmsAddress(stAdmissionApplicationAttachmentType._TableName, stAdmissionApplicationAttachmentType.EntryID, strSendToList, strSMSList);
			if (strSendToList != "")
			{
					string Subj = "";
				// The subject is built from bracketed tags, so entry 12 created by user 7 starts
				// as "[ENTRY : 12][CREATED BY : 7]". Edit and Delete both read UpdatedBy, and any
				// other CrudAction value adds no actor tag.
				Subj += "[ENTRY : " + stAdmissionApplicationAttachmentType.EntryID.ToString() + "]";
				if (CrudAction == Utils.CrudAction.Create) Subj += "[CREATED BY : " + stAdmissionApplicationAttachmentType.CreatedBy.ToString() + "]";
				if (CrudAction == Utils.CrudAction.Edit) Subj += "[LAST EDIT BY : " + stAdmissionApplicationAttachmentType.UpdatedBy.ToString() + "]";
				if (CrudAction == Utils.CrudAction.Delete) Subj += "[DELETED BY : " + stAdmissionApplicationAttachmentType.UpdatedBy.ToString() + "]";
				Subj += "[ADMISSIONAPPLICATIONATTACHMENTTYPENAME : " + stAdmissionApplicationAttachmentType.AdmissionApplicationAttachmentTypeName + "]";
				Subj += "[ISREQUIRED : " + stAdmissionApplicationAttachmentType.IsRequired.ToString() + "]";
					// strBody holds the email list and goes in as the first SendMail argument.
					// Subj goes in as the fifth argument and the fixed headline as the sixth.
					string strBody = strSendToList;
				await Utils.SendMail(strBody, await CommonBusinessLogic.GetUserEmail(), "", "", Subj, "[" + strCompanyWebAddress.ToUpper() + " NOTIFICATION: ADMISSION APPROVAL].", true, "");
			}
			if (strSMSList != "")
			{
				await Utils.SendSMS(strSMSList, "[" + strCompanyWebAddress + " NOTIF] " + "Notification", "", "", "", "");
			}
			return;
		}

		public static async Task NotifyAfterPost(AdmissionApplicationProcessing stAdmissionApplicationProcessing, Utils.CrudAction CrudAction, string AdditionalMessage = "", bool SendSMSOnly = false)
		{
			string strCompanyWebAddress = Utils.GetClientName();
			string strSendToList = "";
			string strSMSList = "";
			(strSendToList, strSMSList) = await Utils.GetEmailSmsAddress(stAdmissionApplicationProcessing._TableName, stAdmissionApplicationProcessing.EntryID, strSendToList, strSMSList);
			if (strSendToList != "")
			{
					string Subj = "";
				Subj += "[ENTRY : " + stAdmissionApplicationProcessing.EntryID.ToString() + "]";
				if (CrudAction == Utils.CrudAction.Create) Subj += "[CREATED BY : " + stAdmissionApplicationProcessing.CreatedBy.ToString() + "]";
				if (CrudAction == Utils.CrudAction.Edit) Subj += "[LAST EDIT BY : " + stAdmissionApplicationProcessing.UpdatedBy.ToString() + "]";
				if (CrudAction == Utils.CrudAction.Delete) Subj += "[DELETED BY : " + stAdmissionApplicationProcessing.UpdatedBy.ToString() + "]";
				Subj += "[ADMISSIONAPPLICATIONFK : " + stAdmissionApplicationProcessing.AdmissionApplicationFK.ToString() + "]";
				Subj += "[ADMISSIONAPPLICATIONPROCESSINGACTIONFK : " + stAdmissionApplicationProcessing.AdmissionApplicationProcessingActionFK.ToString() + "]";
				Subj += "[ACTIONBY : " + stAdmissionApplicationProcessing.ActionBy.ToString() + "]";
				// Dates are written as a two-digit day, an abbreviated month name and a two-digit
				// year.
				Subj += "[DATESTARTED : " + stAdmissionApplicationProcessing.DateStarted.ToString("dd-MMM-yy") + "]";
				// A completion date, notes (tagged DETAILS) and SysRef are added only when they
				// are present, so an empty optional field leaves no tag at all.
				if (stAdmissionApplicationProcessing.DateCompleted.HasValue) Subj += "[DATECOMPLETED : " + stAdmissionApplicationProcessing.DateCompleted.Value.ToString("dd-MMM-yy") + "]";
				if (stAdmissionApplicationProcessing.Notes != null) Subj += "[DETAILS : " + stAdmissionApplicationProcessing.Notes + "]";
				if (stAdmissionApplicationProcessing.SysRef != null) Subj += "[SYSREF : " + stAdmissionApplicationProcessing.SysRef + "]";
					string strSQL = "";
				// This query lists every non-deleted processing row for the same application,
				// newest entry id first. The mail therefore shows the whole processing history,
				// not only the row that was just saved.
				strSQL += "SELECT OA.* FROM ADMISSIONAPPLICATIONPROCESSING OA ";
				strSQL += "WHERE OA.DELETED = 0  ";
				strSQL += "AND OA.ADMISSIONAPPLICATIONFK = " + stAdmissionApplicationProcessing.AdmissionApplicationFK.ToString() + " ";
				strSQL += "ORDER BY OA.ENTRYID DESC ";
					var tblAdmissionApplicationProcessing = await Utils.GetDTAsync(strSQL, false, "", "");
					// A null result and an empty result both produce the not-found paragraph, so
					// the summary mail is still sent.
					if (tblAdmissionApplicationProcessing == null || tblAdmissionApplicationProcessing.Rows.Count == 0)
				{
					Subj += "<p>Admission Application Processing Details Not Found, might be deleted</p>";
				}
				else
				{
					Subj += "<p>Admission Application Processing</p>";
					Subj += Utils.HtmlTableFromDataTable(tblAdmissionApplicationProcessing);
				}
					// The query above is reused with the table name swapped and the filter moved to
					// the entry id. DELETED = 0 still applies, and only row 0 of the result is read below.
					var tblAdmissionApplication = await Utils.GetDTAsync(strSQL.Replace("OA.ADMISSIONAPPLICATIONFK", "OA.ENTRYID").Replace("ADMISSIONAPPLICATIONPROCESSING", "ADMISSIONAPPLICATION"), false, "", "");
					if (tblAdmissionApplication == null || tblAdmissionApplication.Rows.Count == 0)
				{
					Subj += "<p>Admission application Not Found, might be deleted</p>";
				}
				else
				{
					Subj += "<p>Admission application</p>";
					Subj += Utils.HtmlTableFromDataTable(tblAdmissionApplication);
						string strWFTitle = "";
					strWFTitle += "[ENTRYID : " + stAdmissionApplicationProcessing.AdmissionApplicationFK.ToString() + "]";
					// DataRow returns DBNull for a null column, and its ToString is empty, so a
					// null case number gives "[CASENUMBER : ]".
					strWFTitle += "[CASENUMBER : " + tblAdmissionApplication.Rows[0]["CASENUMBER"]?.ToString() + "]";
					strWFTitle += "[CASENAME : " + tblAdmissionApplication.Rows[0]["CASENAME"]?.ToString() + "]";
						// If MAILLISTTO is empty or null, the mail falls back to the configured
						// list; otherwise only the application's own list is used.
						string strBody = tblAdmissionApplication.Rows[0]["MAILLISTTO"].ToString() == "" ? strSendToList : tblAdmissionApplication.Rows[0]["MAILLISTTO"].ToString();
					// This mail is copied to MAILLISTCC and carries only the short title, with the
					// case name added to the headline. It is sent before the summary mail below
					// and in addition to it.
					await Utils.SendMail(strBody, await CommonBusinessLogic.GetUserEmail(), tblAdmissionApplication.Rows[0]["MAILLISTCC"].ToString(), "", strWFTitle, "[" + strCompanyWebAddress.ToUpper() + " NOTIFICATION: ADMISSION APPROVAL]" + tblAdmissionApplication.Rows[0]["CASENAME"]?.ToString(), true, null, null);
				}
				string strSub = strSendToList;
				// The summary mail goes to the configured list whenever this branch runs, whether
				// or not either lookup found rows.
				await Utils.SendMail(strSub, await CommonBusinessLogic.GetUserEmail(), "", "", Subj, "[" + strCompanyWebAddress.ToUpper() + " NOTIFICATION: ADMISSION APPROVAL].", true, "");
			}
			if (strSMSList != "")
			{
				await Utils.SendSMS(strSMSList, "[" + strCompanyWebAddress + " NOTIF] " + "Notification", "", "", "", "");
			}
			return;
		}

		public static async Task NotifyAfterPost(AdmissionApplicationProcessingAction stAdmissionApplicationProcessingAction, Utils.CrudAction CrudAction, string AdditionalMessage = "", bool SendSMSOnly = false)
		{
			string strCompanyWebAddress = Utils.GetClientName();
			string strSendToList = "";
			string strSMSList = "";
			(strSendToList, strSMSList) = await Utils.GetEmailSmsAddress(stAdmissionApplicationProcessingAction._TableName, stAdmissionApplicationProcessingAction.EntryID, strSendToList, strSMSList);
			if (strSendToList != "")
			{
				string strBody = strSendToList;
				// A processing action passes an empty fifth argument, so its mail carries only the
				// fixed headline.
				await Utils.SendMail(strBody, await CommonBusinessLogic.GetUserEmail(), "", "", "", "[" + strCompanyWebAddress.ToUpper() + " NOTIFICATION: ADMISSION APPROVAL].", true, "");
			}
			if (strSMSList != "")
			{
				await Utils.SendSMS(strSMSList, "[" + strCompanyWebAddress + " NOTIF] " + "Notification", "", "", "", "");
			}
			return;
		}

    }
}
