/*
 * Sends the create, edit or delete notification for an inspection type fee record. Recipients are
 * looked up by table name and entry ID. When addresses are found, an HTML email listing the fee's
 * fields is sent, and when phone numbers are found, an SMS is sent. No attachments are listed for
 * this record type.
 */
using System;
using System.IO;

using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
    {
		public async Task SendInspectionTypeFeesNotification(InspectionTypeFees InspectionTypeFees, Utils.CrudAction Action, string FAMCode, bool Comment)
		{
			string clientCode = Utils.GetClientName();
			string sEmailAddress = "";
			string sSmsNumbers = "";

			// get all email addresses associated to table and record
			(sEmailAddress, sSmsNumbers) = await Utils.GetEmailSmsAddress(InspectionTypeFees._TableName, InspectionTypeFees.EntryID, sEmailAddress, sSmsNumbers);
			// No email addresses means no body is built; the SMS branch still runs.
			if (sEmailAddress != "")
			{
				string sBody = Resources.Header1;
				sBody += Resources.ACommentsHeaderP1 + InspectionTypeFees.EntryID.ToString() + System.Environment.NewLine;
				// At most one audit line is written, chosen by the action; edit and delete both
				// report UpdatedBy.
				if (Action == Utils.CrudAction.Create)
					sBody += "<b>Created By:</b> " + InspectionTypeFees.CreatedBy.ToString() + System.Environment.NewLine;
				if (Action == Utils.CrudAction.Edit)
					sBody += "<b>Updated By:</b> " + InspectionTypeFees.UpdatedBy.ToString() + System.Environment.NewLine;
				if (Action == Utils.CrudAction.Delete)
					sBody += "<b>Deleted By:</b> " + InspectionTypeFees.UpdatedBy.ToString() + System.Environment.NewLine;
				sBody += "<b>Inspection Type: <b>" + InspectionTypeFees.InspectionTypeFK.ToString() + System.Environment.NewLine;
				sBody += "<b>Inspection Fee: <b>" + InspectionTypeFees.InspectionFee.ToString() + System.Environment.NewLine;
				// The currency line joins the key with the related currency record's name, e.g.
				// key 3 and name Rand print as 3/Rand; only the name is HTML-encoded.
				if (InspectionTypeFees.CurrencyFK.HasValue)
					sBody += "<b>Currency: </b>" + InspectionTypeFees.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(InspectionTypeFees.CurrencyCurrencyFK.CurrencyName) + System.Environment.NewLine;
				sBody += "<b>Fee Frequency: <b>" + InspectionTypeFees.FeeFrequencyFK.ToString() + System.Environment.NewLine;
				// StartDate is always written, while EndDate appears only when it has a value.
				sBody += "<b>Start Date: <b>" + InspectionTypeFees.StartDate.ToString("dd MMM yyyy") + System.Environment.NewLine;
				if (InspectionTypeFees.EndDate.HasValue)
					sBody += "<b>End Date: </b>" + InspectionTypeFees.EndDate.Value.ToString("dd MMM yyyy") + System.Environment.NewLine;
				sBody += "<b>Revenue Stream: <b>" + InspectionTypeFees.RevenueFK.ToString() + System.Environment.NewLine;
				// The ledger and process lines are optional and are skipped when their values are
				// missing.
				if (InspectionTypeFees.PostingChartFK.HasValue)
					sBody += "<b>Ledgers: </b> " + InspectionTypeFees.PostingChartFK.Value.ToString() + System.Environment.NewLine;
				if (InspectionTypeFees.SysRef != null)
					sBody += "<b>Process: </b> " + HttpUtility.HtmlEncode(InspectionTypeFees.SysRef) + System.Environment.NewLine;
				string email2 = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(sEmailAddress, email2, "", "", sBody, Resources.Header1 + clientCode.ToUpper() + Resources.InspectionTypeFeesEmailSubject, true, "", new string[] { });
			}

			// This check is independent of the email branch, so phone numbers alone still trigger
			// the SMS.
			if (sSmsNumbers != "")
			{
				await Utils.SendSMS(sSmsNumbers, Resources.InspectionTypeFeesSmsMessage + clientCode + Resources.SmsGreetings, "", Resources.InspectionTypeFeesFollowUpLink, "", "");
			}
		}
    }
}
