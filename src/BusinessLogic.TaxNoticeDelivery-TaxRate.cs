/*
 * Sends notifications after tax-related records are created, edited or deleted; each method takes
 * the saved record and the CRUD action. Three methods first call Utils.GetEmailSmsAddress for an
 * email address and phone number tied to the record, then send an HTML email only if the address
 * is non-empty and a short SMS only if the phone number is non-empty. The other two always send
 * the email, from a fixed sender with a copy address. Each body is built line by line with <br />
 * separators. The subject carries the client name in upper case.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region TaxNoticeDeliveryBusinessLogic
	public partial class BusinessLogic
	{
		/// <summary>
		/// Email and SMS are checked separately, so a record may trigger either, both or neither,
		/// depending on the pair the lookup returns.
		/// </summary>
		public static async System.Threading.Tasks.Task TaxNoticeDelivery_CUDNotification(TaxNoticeDelivery toBeSaved, Utils.CrudAction action, string extra = "", bool flag = false)
		{
			// Read first because both the email subject and the SMS text use it.
			string clientName = Utils.GetClientName();
			
			// Both start empty and are replaced by the tuple the lookup returns; a value still
			// empty afterwards means that channel is skipped.
			string emailAddress = "";
			string phoneNo = "";
			(emailAddress, phoneNo) = await Utils.GetEmailSmsAddress(toBeSaved._TableName, toBeSaved.EntryID, emailAddress, phoneNo);
			
			if (emailAddress != "")
			{
				string body = "Tax notice delivery details<br />";
				
				body += "Entry ID:	" + toBeSaved.EntryID + "<br />";
				// Exactly one user line is added for Create, Edit or Delete, and none for any
				// other action value; Delete reports UpdatedBy as the acting user.
				if (action == Utils.CrudAction.Create)
					body += "Created by UserID:	" + toBeSaved.CreatedBy + "<br />";
				if (action == Utils.CrudAction.Edit)
					body += "Updated by UserID:	" + toBeSaved.UpdatedBy + "<br />";
				if (action == Utils.CrudAction.Delete)
					body += "Deleted by UserID:	" + toBeSaved.UpdatedBy + "<br />";
				body += "Tax Notice:	" + toBeSaved.TaxNoticeFK + "<br />";
				// The date is printed day first, then month, then a four-digit year, each part
				// zero-padded and separated by slashes.
				body += "Date Delivered:	" + toBeSaved.DateDelivered.ToString("dd/MM/yyyy") + "<br />";
				body += "Delivered By:	" + toBeSaved.DeliveredBy + "<br />";
				// Format "0" prints the value with no decimal places, rounding if it has a
				// fraction, so 12.6 would print as 13.
				if (toBeSaved.ReceivedBy != null)
					body += "Received By:	" + toBeSaved.ReceivedBy.Value.ToString("0") + "<br />";
				// Optional fields are added only when non-null, so absent values leave no empty
				// label lines.
				if (toBeSaved.Notes != null)
					body += "Notes:	" + toBeSaved.Notes + "<br />";
				if (toBeSaved.SysRef != null)
					body += "System Ref:	" + toBeSaved.SysRef + "<br />";
				
				// The looked-up address becomes the sender, and the current user's address from
				// CommonBusinessLogic is the recipient.
				string fromEmail = emailAddress;
				string toEmail = await CommonBusinessLogic.GetUserEmail();
				
				// The subject upper-cases the client name, so a client named "north" gives a
				// subject ending "NORTH Network".
				await Utils.SendMail(fromEmail, toEmail, "", "", body, "CONTOSO SYSTEMS - " + clientName.ToUpper() + " Network", true, "", new string[] { });
			}
			
			if (phoneNo != "")
			{
				// The SMS carries only the client name, with no record details.
				await Utils.SendSMS(phoneNo, "Tax notice being delivered - " + clientName + ".. pending confirmation", "", "alerts@contoso.example", "", "");
			}
		}
		
	}
	

	#endregion
	

	#region TaxPayerBusinessLogic
	public partial class BusinessLogic
	{
		/// <summary>
		/// Skips the address lookup, so the email is always sent from a fixed sender with a copy
		/// address, and no SMS is sent.
		/// </summary>
		public static async System.Threading.Tasks.Task TaxPayer_CUDNotification(TaxPayer toBeSaved, Utils.CrudAction action, string extra = "", bool flag = false)
		{
			string body = "TaxPayer details<br />";
			
			body += "Entry ID:	" + toBeSaved.EntryID + "<br />";
			if (action == Utils.CrudAction.Create)
				body += "Created by UserID:	" + toBeSaved.CreatedBy + "<br />";
			if (action == Utils.CrudAction.Edit)
				body += "Updated by UserID:	" + toBeSaved.UpdatedBy + "<br />";
			if (action == Utils.CrudAction.Delete)
				body += "Deleted by UserID:	" + toBeSaved.UpdatedBy + "<br />";
			// The customer's name comes from whichever of the corporate or non-corporate keys is
			// set; both set gives two Customer lines, neither gives none. CustomerCustomerFK must
			// be non-null, and so must the linked record for any key that is set.
			if (toBeSaved.CustomerCustomerFK.CorporateFK != null)
				body += "Customer:	" + toBeSaved.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br />";
			if (toBeSaved.CustomerCustomerFK.NoncorporateFK != null)
				body += "Customer:	" + toBeSaved.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br />";
			body += "Date Registered:	" + toBeSaved.DateRegistered.ToString("dd/MM/yyyy") + "<br />";
			// DateDefunct is optional and uses the same day-first format as DateRegistered.
			if (toBeSaved.DateDefunct != null)
				body += "Date Defunct:	" + toBeSaved.DateDefunct.Value.ToString("dd/MM/yyyy") + "<br />";
			if (toBeSaved.TaxID != null)
				body += "Tax ID:	" + toBeSaved.TaxID + "<br />";
			if (toBeSaved.Notes != null)
				body += "Notes:	" + toBeSaved.Notes + "<br />";
			if (toBeSaved.SysRef != null)
				body += "System Ref:	" + toBeSaved.SysRef + "<br />";
			
			string clientName = Utils.GetClientName();
			string fromEmail = "info@contoso.example";
			string toEmail = await CommonBusinessLogic.GetUserEmail();
			
			await Utils.SendMail(fromEmail, toEmail, "admin@contoso.example", "", body, "CONTOSO SYSTEMS - " + clientName.ToUpper() + " Network", true, "", new string[] { });
		}
		
		/// <summary>
		/// Follows the same lookup-gated email and SMS pattern as the tax notice delivery notifier.
		/// </summary>
		public static async System.Threading.Tasks.Task TaxPayerCategory_CUDNotification(TaxPayerCategory toBeSaved, Utils.CrudAction action, string extra = "", bool flag = false)
		{
			string clientName = Utils.GetClientName();
			
			string emailAddress = "";
			string phoneNo = "";
			(emailAddress, phoneNo) = await Utils.GetEmailSmsAddress(toBeSaved._TableName, toBeSaved.EntryID, emailAddress, phoneNo);
			
			if (emailAddress != "")
			{
				string body = "TaxPayer Category details<br />";
				
				body += "Entry ID:	" + toBeSaved.EntryID + "<br />";
				if (action == Utils.CrudAction.Create)
					body += "Created by UserID:	" + toBeSaved.CreatedBy + "<br />";
				if (action == Utils.CrudAction.Edit)
					body += "Updated by UserID:	" + toBeSaved.UpdatedBy + "<br />";
				if (action == Utils.CrudAction.Delete)
					body += "Deleted by UserID:	" + toBeSaved.UpdatedBy + "<br />";
				// The authority and category are printed as raw key values, not names.
				body += "Tax Authority:	" + toBeSaved.CustomerTaxAuthorityFK + "<br />";
				body += "Tax Category:	" + toBeSaved.TaxCategoryFK + "<br />";
				if (toBeSaved.SysRef != null)
					body += "System Ref:	" + toBeSaved.SysRef + "<br />";
				
				string fromEmail = emailAddress;
				string toEmail = await CommonBusinessLogic.GetUserEmail();
				
				await Utils.SendMail(fromEmail, toEmail, "", "", body, "CONTOSO SYSTEMS - " + clientName.ToUpper() + " Network", true, "", new string[] { });
			}
			
			if (phoneNo != "")
			{
				await Utils.SendSMS(phoneNo, "TaxPayer Category being updated - " + clientName + ".. pending confirmation", "", "alerts@contoso.example", "", "");
			}
		}
		
	}
	

	#endregion
	

	#region TaxPayerIdentificationBusinessLogic
	public partial class BusinessLogic
	{
		/// <summary>
		/// Like the taxpayer notifier, this always emails from a fixed sender with a copy address
		/// and sends no SMS.
		/// </summary>
		public static async System.Threading.Tasks.Task TaxPayerIdentification_CUDNotification(TaxPayerIdentification toBeSaved, Utils.CrudAction action, string extra = "", bool flag = false)
		{
			string body = "TaxPayer Identification details<br />";
			
			body += "Entry ID:	" + toBeSaved.EntryID + "<br />";
			if (action == Utils.CrudAction.Create)
				body += "Created by UserID:	" + toBeSaved.CreatedBy + "<br />";
			if (action == Utils.CrudAction.Edit)
				body += "Updated by UserID:	" + toBeSaved.UpdatedBy + "<br />";
			if (action == Utils.CrudAction.Delete)
				body += "Deleted by UserID:	" + toBeSaved.UpdatedBy + "<br />";
			// The taxpayer and identification type appear as raw key values.
			body += "Taxpayer:	" + toBeSaved.TaxPayerFK + "<br />";
			body += "ID Type:	" + toBeSaved.IdentificationTypeFK + "<br />";
			if (toBeSaved.IssuedBy != null)
				body += "Issued By:	" + toBeSaved.IssuedBy + "<br />";
			if (toBeSaved.RefCode != null)
				body += "Reference Code:	" + toBeSaved.RefCode + "<br />";
			if (toBeSaved.IssuedDate != null)
				body += "Issued Date:	" + toBeSaved.IssuedDate.Value.ToString("dd/MM/yyyy") + "<br />";
			if (toBeSaved.ExpiryDate != null)
				body += "Expiry Date:	" + toBeSaved.ExpiryDate.Value.ToString("dd/MM/yyyy") + "<br />";
			if (toBeSaved.StateOfIssue != null)
				body += "State Of Issue:	" + toBeSaved.StateOfIssue + "<br />";
			if (toBeSaved.SysRef != null)
				body += "System Ref:	" + toBeSaved.SysRef + "<br />";
			
			string clientName = Utils.GetClientName();
			string fromEmail = "info@contoso.example";
			string toEmail = await CommonBusinessLogic.GetUserEmail();
			
			await Utils.SendMail(fromEmail, toEmail, "admin@contoso.example", "", body, "CONTOSO SYSTEMS - " + clientName.ToUpper() + " Network", true, "", new string[] { });
		}
		
	}
	

	#endregion
	

	#region TaxRateBusinessLogic
	public partial class BusinessLogic
	{
		/// <summary>
		/// The lookup is given the literal table name "TaxRate" rather than the record's
		/// _TableName. The email holds only the entry ID and the acting user line.
		/// </summary>
		public static async System.Threading.Tasks.Task TaxRate_CUDNotification(TaxRate toBeSaved, Utils.CrudAction action, string extra = "", bool flag = false)
		{
			string clientName = Utils.GetClientName();
			
			string emailAddress = "";
			string phoneNo = "";
			(emailAddress, phoneNo) = await Utils.GetEmailSmsAddress("TaxRate", toBeSaved.EntryID, emailAddress, phoneNo);
			
			if (emailAddress != "")
			{
				string body = "";
				
				// The plain assignment makes the entry ID the first line, with no heading line
				// before it, unlike the other notifiers.
				body = "Entry ID:	" + toBeSaved.EntryID + "<br />";
				if (action == Utils.CrudAction.Create)
					body += "Created by UserID:	" + toBeSaved.CreatedBy + "<br />";
				if (action == Utils.CrudAction.Edit)
					body += "Updated by UserID:	" + toBeSaved.UpdatedBy + "<br />";
				if (action == Utils.CrudAction.Delete)
					body += "Deleted by UserID:	" + toBeSaved.UpdatedBy + "<br />";
				
				string fromEmail = emailAddress;
				string toEmail = await CommonBusinessLogic.GetUserEmail();
				
				await Utils.SendMail(fromEmail, toEmail, "", "", body, "CONTOSO SYSTEMS - " + clientName.ToUpper() + " Network", true, "", new string[] { });
			}
			
			if (phoneNo != "")
			{
				// This SMS starts with the client name, where the other SMS texts end with it.
				await Utils.SendSMS(phoneNo, "" + clientName + ": Tax rate being updated.. pending confirmation", "", "alerts@contoso.example", "", "");
			}
		}
		
	}
	

	#endregion
	

}
