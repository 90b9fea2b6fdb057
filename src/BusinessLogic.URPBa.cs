/*
 * Sends email and SMS notices after a PlotAttachmentType record changes. Recipients come from a
 * lookup by table name and ID. The email lists the type's name, its required flag and who acted.
 * The SMS is fixed text and goes out independently of the email.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		public static async Task NotifyAfterPost(PlotAttachmentType EntryRecord, Utils.CrudAction CrudAction, string OperationsMailingList, bool RunNotifyWorkflows)
		{
			string ClientName = Utils.GetClientName();

			string NotifyMailingList = "";
			string OperationsPhone = "";
			(NotifyMailingList, OperationsPhone) = await Utils.GetEmailSmsAddress(EntryRecord._TableName, EntryRecord.EntryID, NotifyMailingList, OperationsPhone);

			// Without a mailing list no email is built or sent; the SMS check below still runs.
			if ( !string.IsNullOrEmpty(NotifyMailingList) ) 
			{
				string EmailMsg = "<b>LocalPlanningAuthority - PlotAttachmentType</b><br/>";
				EmailMsg = EmailMsg + "ID: " + EntryRecord.EntryID.ToString() + "<br/>";
				if ( CrudAction == Utils.CrudAction.Create ) EmailMsg = EmailMsg + "Created By: " + EntryRecord.CreatedBy.ToString() + "<br/>";
				if ( CrudAction == Utils.CrudAction.Edit ) EmailMsg = EmailMsg + "Updated By: " + EntryRecord.UpdatedBy.ToString() + "<br/>";
				// A delete reports the record's UpdatedBy value as the person who deleted it.
				if ( CrudAction == Utils.CrudAction.Delete ) EmailMsg = EmailMsg + "Deleted By: " + EntryRecord.UpdatedBy.ToString() + "<br/>";
				// The name is HTML-encoded because the body is sent as HTML; "A&B" arrives as
				// "A&amp;B" and shows as "A&B".
				EmailMsg = EmailMsg + "Attachment Type: " + HttpUtility.HtmlEncode(EntryRecord.PlotAttachmentTypeName) + "<br/>";
				EmailMsg = EmailMsg + "Required: " + EntryRecord.IsRequired.ToString() + "<br/>";

				string ClientEmail = NotifyMailingList;
				string DefaultCC = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(ClientEmail, DefaultCC, "", "", EmailMsg, "CITY PROJECTS" + " - " + ClientName.ToUpper() + " - " + "LocalPlanningAuthority - PlotAttachmentType", true);
			}


			// An empty phone means no text is sent, even if the email went out.
			if (!string.IsNullOrEmpty(OperationsPhone)) 
			{
				string smstext = @"City Projects - LocalPlanningAuthority - PlotAttachmentType - " + ClientName + ".";
				await Utils.SendSMS(OperationsPhone, smstext);              
			}
		}
	}
}
