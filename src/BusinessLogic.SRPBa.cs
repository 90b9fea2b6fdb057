/*
 * After a PlotAttachment changes, sends no email of its own; if the attachment has a mailing list,
 * it reruns the parent Plot's notice, which lists attachment links. It texts its own phone
 * separately.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		public static async Task NotifyAfterPost(PlotAttachment EntryRecord, Utils.CrudAction CrudAction, string OperationsMailingList, bool RunNotifyWorkflows)
		{
			string ClientName = Utils.GetClientName();

			string NotifyMailingList = "";
			string OperationsPhone = "";
			(NotifyMailingList, OperationsPhone) = await Utils.GetEmailSmsAddress(EntryRecord._TableName, EntryRecord.EntryID, NotifyMailingList, OperationsPhone);

			if ( !string.IsNullOrEmpty(NotifyMailingList) ) 
			{
				// A PlotFK of zero or less skips the email; the Plot call does its own recipient
				// lookup and may also text the Plot's phone.
				if (EntryRecord.PlotFK > 0) await BusinessLogic.NotifyAfterPost(EntryRecord.PlotPlotFK, CrudAction, OperationsMailingList, RunNotifyWorkflows);
			}


			if (!string.IsNullOrEmpty(OperationsPhone)) 
			{
				string smstext = @"City Projects - LocalPlanningAuthority - PlotAttachment - " + ClientName + ".";
				await Utils.SendSMS(OperationsPhone, smstext);              
			}
		}
	}
}
