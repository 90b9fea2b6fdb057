/*
 * Builds business-rule hooks and change notifications for four record types (invoice item
 * attachment types, invoice item categories, licensed activity rates and application processing
 * exceptions) as part of the partial BusinessLogic class. Each type gets a rules method that
 * branches on the CRUD action and an InboxNotification overload; the overload C# binds depends on
 * the record argument's static type. Each notification looks up an email address and phone number
 * for the record and builds an HTML table of its fields when an email address comes back. It then
 * sends that table by mail, and sends a fixed SMS text when a phone number comes back. The two
 * channels are decided separately, so either, both or neither may fire.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using static ErpWeb.Services.Models.PaymentGateway;
using System;
using System.Dynamic;
using System.Threading.Tasks;

using System.Net.Http;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		#region Invoice Item Attachment Type
		/// <summary>
		/// Tests the action against Create, Edit and Delete in turn, but every branch is empty, so
		/// for any action value the method finishes without reading or changing the record.
		/// </summary>
		public async System.Threading.Tasks.Task ProcessInvoiceItemAttachmentTypeBusinessRules(InvoiceItemAttachmentType InvoiceItemAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction CrudBasicAction)
		{
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
			{
			}				
		}

		public async Task InboxNotification(InvoiceItemAttachmentType InvoiceItemAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool IsSilent)
		{
			// Read once and reused in both the mail tag and the SMS text below.
			var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

			#region Email Notification Setup
			// Both values start empty and go into GetEmailSmsAddress with the record's table name
			// and entry ID; the returned tuple overwrites them, and an empty string afterwards
			// means that channel is skipped.
			string Email = "";
			string PhoneNo = "";
			(Email, PhoneNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(InvoiceItemAttachmentType._TableName, InvoiceItemAttachmentType.EntryID, Email, PhoneNo);
			// The HTML body and the user-email lookup only happen when an address was found, so a
			// record with no configured email costs no mail work.
			if (Email != "")
			{
				string b = "<table border='0'>";
				// Each row is a fixed-height two-cell row, label then value, built by plain string
				// concatenation.
				b = b + " <tr style='height:20px;'><td>" + "Entry #:</td><td>" + InvoiceItemAttachmentType.EntryID.ToString() + "</td></tr>";
				// At most one actor row is added: Create shows CreatedBy, while Edit and Delete
				// both show UpdatedBy, under different labels. Any other action value adds no
				// actor row.
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) b = b + " <tr style='height:20px;'><td>" + "Created By:</td><td>" + InvoiceItemAttachmentType.CreatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) b = b + " <tr style='height:20px;'><td>" + "Updated By:</td><td>" + InvoiceItemAttachmentType.UpdatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) b = b + " <tr style='height:20px;'><td>" + "Deleted By:</td><td>" + InvoiceItemAttachmentType.UpdatedBy.ToString() + "</td></tr>";
				b = b + " <tr style='height:20px;'><td>" + "Invoice Item Attachment Type Name:</td><td>" + InvoiceItemAttachmentType.InvoiceItemAttachmentTypeName + "</td></tr>";
				b = b + " <tr style='height:20px;'><td>" + "Is Required:</td><td>" + InvoiceItemAttachmentType.IsRequired.ToString() + "</td></tr>";

				var Subject = Email;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// The tag combines a literal prefix, the upper-cased client name and the type
				// name, e.g. client "north" gives "ERP::NORTH::InvoiceItemAttachmentType".
				await ErpWeb.Services.MyCode.Utils.SendMail(Subject, UserEmail, "", "", b, "ERP::" + ClientName.ToUpper() + "::InvoiceItemAttachmentType", true, "");
				Subject = null;
				UserEmail = null;
				b = null;
			}

			// Checked independently of the email branch, so an SMS still goes out when only a
			// phone number was returned.
			if (PhoneNo != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNo, ClientName + ": A new user has logged-in. Please verify without any delay.", "", "+9421", "", "");
			}
			#endregion

			Email = null;
			PhoneNo = null;
			ClientName = null;
		}
		#endregion

		#region Invoice Item Category
		/// <summary>
		/// Same shape as the other rules hooks: three empty action branches, so categories get no
		/// rule checks on create, edit or delete.
		/// </summary>
		public async System.Threading.Tasks.Task ProcessInvoiceItemCategoryBusinessRules(InvoiceItemCategory InvoiceItemCategory, ErpWeb.Services.MyCode.Utils.CrudAction CrudBasicAction)
		{
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
			{
			}				
		}

		public async Task InboxNotification(InvoiceItemCategory InvoiceItemCategory, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool IsSilent)
		{
			var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

			#region Email Notification Setup
			string Email = "";
			string PhoneNo = "";
			(Email, PhoneNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(InvoiceItemCategory._TableName, InvoiceItemCategory.EntryID, Email, PhoneNo);
			if (Email != "")
			{
				string b = "<table border='0'>";
				b = b + " <tr style='height:20px;'><td>" + "Entry #:</td><td>" + InvoiceItemCategory.EntryID.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) b = b + " <tr style='height:20px;'><td>" + "Created By:</td><td>" + InvoiceItemCategory.CreatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) b = b + " <tr style='height:20px;'><td>" + "Updated By:</td><td>" + InvoiceItemCategory.UpdatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) b = b + " <tr style='height:20px;'><td>" + "Deleted By:</td><td>" + InvoiceItemCategory.UpdatedBy.ToString() + "</td></tr>";
				b = b + " <tr style='height:20px;'><td>" + "Category Name:</td><td>" + InvoiceItemCategory.CategoryName + "</td></tr>";
				// Optional fields get a row only when present; a null Notes or SysRef, or an empty
				// ParentFK or PostingChartFK, produces no row rather than an empty cell.
				if (InvoiceItemCategory.ParentFK.HasValue)
					b = b + " <tr style='height:20px;'><td>" + "Parent FK:</td><td>" + InvoiceItemCategory.ParentFK.Value.ToString("D") + "</td></tr>";
				if (InvoiceItemCategory.Notes != null)
					b = b + " <tr style='height:20px;'><td>" + "Notes:</td><td>" + InvoiceItemCategory.Notes + "</td></tr>";
				if (InvoiceItemCategory.SysRef != null)
					b = b + " <tr style='height:20px;'><td>" + "Sys Ref:</td><td>" + InvoiceItemCategory.SysRef + "</td></tr>";
				if (InvoiceItemCategory.PostingChartFK.HasValue)
					b = b + " <tr style='height:20px;'><td>" + "Posting Chart FK:</td><td>" + InvoiceItemCategory.PostingChartFK.Value.ToString("D") + "</td></tr>";

				var Subject = Email;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// Same tag pattern, ending in "::InvoiceItemCategory".
				await ErpWeb.Services.MyCode.Utils.SendMail(Subject, UserEmail, "", "", b, "ERP::" + ClientName.ToUpper() + "::InvoiceItemCategory", true, "");
				Subject = null;
				UserEmail = null;
				b = null;
			}

			if (PhoneNo != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNo, ClientName + ": A new user has logged-in. Please verify without any delay.", "", "+9421", "", "");
			}
			#endregion

			Email = null;
			PhoneNo = null;
			ClientName = null;
		}
		#endregion

		#region Marina Mooring Licensed Activity Rate
		/// <summary>
		/// The action branches are empty; the only step with an effect is the customer validation
		/// after them, which runs the same way for every action.
		/// </summary>
		public async System.Threading.Tasks.Task ProcessLicensedActivityRateBusinessRules(LicensedActivityRate LicensedActivityRate, ErpWeb.Services.MyCode.Utils.CrudAction CrudBasicAction)
		{
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
			{
			}				

			// Runs only when LicenseIssuerFK has a value. It then awaits ValidateCustomer on
			// CorporateLicenseIssuerFK with both flags false, and any exception thrown there
			// passes straight to the caller because nothing catches it here.
			if (LicensedActivityRate.LicenseIssuerFK.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(LicensedActivityRate.CorporateLicenseIssuerFK, false, false);
			}
		}

		public async Task InboxNotification(LicensedActivityRate LicensedActivityRate, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool IsSilent)
		{
			var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

			#region Email Notification Setup
			string Email = "";
			string PhoneNo = "";
			(Email, PhoneNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(LicensedActivityRate._TableName, LicensedActivityRate.EntryID, Email, PhoneNo);
			if (Email != "")
			{
				// Uses += instead of b = b + ..., but produces the same row markup as the other
				// overloads.
				var b = "<table border='0'>";
				b += " <tr style='height:20px;'><td>" + "Entry #:</td><td>" + LicensedActivityRate.EntryID.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) b += " <tr style='height:20px;'><td>" + "Created By:</td><td>" + LicensedActivityRate.CreatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) b += " <tr style='height:20px;'><td>" + "Updated By:</td><td>" + LicensedActivityRate.UpdatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) b += " <tr style='height:20px;'><td>" + "Deleted By:</td><td>" + LicensedActivityRate.UpdatedBy.ToString() + "</td></tr>";
				b += " <tr style='height:20px;'><td>" + "Licensed Activity Type FK:</td><td>" + LicensedActivityRate.LicensedActivityTypeFK.ToString() + "</td></tr>";
				b += " <tr style='height:20px;'><td>" + "License Fee:</td><td>" + LicensedActivityRate.LicenseFee.ToString() + "</td></tr>";
				if (LicensedActivityRate.CurrencyFK.HasValue)
					b += " <tr style='height:20px;'><td>" + "Currency FK:</td><td>" + LicensedActivityRate.CurrencyFK.ToString() + " " + LicensedActivityRate.CurrencyCurrencyFK.CurrencyName + "</td></tr>";
				// Fee frequency and revenue rows are always written, whatever the record's
				// optional fields hold.
				b += " <tr style='height:20px;'><td>" + "Fee Frequency FK:</td><td>" + LicensedActivityRate.FeeFrequencyFK.ToString() + "</td></tr>";
				// StartDate is always shown, as two-digit day, two-digit month and four-digit year
				// joined by hyphens; EndDate uses the same pattern but only when it has a value.
				b += " <tr style='height:20px;'><td>" + "Start Date:</td><td>" + LicensedActivityRate.StartDate.ToString("dd-MM-yyyy") + "</td></tr>";
				if (LicensedActivityRate.EndDate.HasValue) 
					b += " <tr style='height:20px;'><td>" + "End Date:</td><td>" + LicensedActivityRate.EndDate.Value.ToString("dd-MM-yyyy") + "</td></tr>";
				b += " <tr style='height:20px;'><td>" + "Revenue FK:</td><td>" + LicensedActivityRate.RevenueFK.ToString() + "</td></tr>";
				if (LicensedActivityRate.PostingChartFK.HasValue)
					b += " <tr style='height:20px;'><td>" + "Posting Chart FK:</td><td>" + LicensedActivityRate.PostingChartFK.Value.ToString("D") + "</td></tr>";
				if (LicensedActivityRate.SysRef != null) 
					b += " <tr style='height:20px;'><td>" + "Sys Ref:</td><td>" + LicensedActivityRate.SysRef + "</td></tr>";
				// The issuer row appears under the same condition that gates the customer
				// validation in the rules method.
				if (LicensedActivityRate.LicenseIssuerFK.HasValue)
					b += " <tr style='height:20px;'><td>" + "License Issuer FK:</td><td>" + LicensedActivityRate.LicenseIssuerFK.Value.ToString("D") + "</td></tr>";

				var Subject = Email;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// Tag ends in "::LicensedActivityRate"; the body passed is the accumulated b.
				await ErpWeb.Services.MyCode.Utils.SendMail(Subject, UserEmail, "", "", b, "ERP::" + ClientName.ToUpper() + "::LicensedActivityRate", true, "");
				Subject = null;
				UserEmail = null;
				b = null;
			}

			if (PhoneNo != "")
			{
				await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNo, ClientName + ": A new user has logged-in. Please verify without any delay.", "", "+9421", "", "");
			}
			#endregion

			Email = null;
			PhoneNo = null;
			ClientName = null;
		}
		#endregion

		#region Applications Submitted Processing Exceptions
		/// <summary>
		/// Three empty action branches, so processing exceptions pass through without any rule
		/// checks.
		/// </summary>
		public async System.Threading.Tasks.Task ProcessApplicationSubmittedProcessingExceptionBusinessRules(ApplicationSubmittedProcessingException ApplicationSubmittedProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction CrudBasicAction)
		{
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
			{ 
			}
			if (CrudBasicAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
			{
			}				
		}

		public async Task InboxNotification(ApplicationSubmittedProcessingException ApplicationSubmittedProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool IsSilent)
		{
			var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

			#region Email Notification Setup
			// The lookup here passes a fixed table-name string and entry 0 instead of the record's
			// own table name and ID, so every record of this type gets the same addresses.
			string Email = "";
			string PhoneNo = "";
			(Email, PhoneNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress("ApplicationSubmittedProcessingExceptionS", 0, Email, PhoneNo);
			if (Email != "")
			{
				string b = "<table border='0'>";
				b = b + " <tr style='height:20px;'><td>" + "Entry #:</td><td>" + ApplicationSubmittedProcessingException.EntryID.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) b = b + " <tr style='height:20px;'><td>" + "Created By:</td><td>" + ApplicationSubmittedProcessingException.CreatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) b = b + " <tr style='height:20px;'><td>" + "Updated By:</td><td>" + ApplicationSubmittedProcessingException.UpdatedBy.ToString() + "</td></tr>";
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) b = b + " <tr style='height:20px;'><td>" + "Deleted By:</td><td>" + ApplicationSubmittedProcessingException.UpdatedBy.ToString() + "</td></tr>";
				// The submitted-application and schedule keys, the exemption flag and the rate
				// implication are always written; only PostingChartFK and Notes below are
				// optional.
				b = b + " <tr style='height:20px;'><td>" + "Application FK:</td><td>" + ApplicationSubmittedProcessingException.ApplicationSubmittedFK.ToString() + "</td></tr>";
				b = b + " <tr style='height:20px;'><td>" + "Application Schedule FK:</td><td>" + ApplicationSubmittedProcessingException.ApplicationScheduleFK.ToString() + "</td></tr>";
				b = b + " <tr style='height:20px;'><td>" + "Rate Payment Exempted:</td><td>" + ApplicationSubmittedProcessingException.RatePaymentExempted.ToString() + "</td></tr>";
				b = b + " <tr style='height:20px;'><td>" + "Rate Implication:</td><td>" + ApplicationSubmittedProcessingException.RateImplication.ToString() + "</td></tr>";
				if (ApplicationSubmittedProcessingException.PostingChartFK.HasValue)
					b = b + " <tr style='height:20px;'><td>" + "Posting Chart FK:</td><td>" + ApplicationSubmittedProcessingException.PostingChartFK.Value.ToString("D") + "</td></tr>";
				if (ApplicationSubmittedProcessingException.Notes != null)
					b = b + " <tr style='height:20px;'><td>" + "Notes:</td><td>" + ApplicationSubmittedProcessingException.Notes + "</td></tr>";
				// The table is closed before the body is sent.
				b = b + "</table>";

				// The subject passed here is the client name.
				var Subject = ClientName;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// The tag's prefix comes from GetData("ERP") rather than a literal, followed by
				// "::ApplicationSubmittedProcessingException".
				await ErpWeb.Services.MyCode.Utils.SendMail(Subject, UserEmail, "", "", b, ErpWeb.Services.MyCode.Utils.GetData("ERP") + "::ApplicationSubmittedProcessingException", true, "");
				Subject = null;
				UserEmail = null;
				b = null;
			}

			if (PhoneNo != "")
			{
				// In this call the message text goes in the third argument and the second is
				// empty; the remaining arguments match the other SMS calls.
				await ErpWeb.Services.MyCode.Utils.SendSMS(PhoneNo, "", ClientName + ": A new user has logged-in. Please verify without any delay.", "+9421", "", "");
			}
			#endregion

			Email = null;
			PhoneNo = null;
			ClientName = null;
		}
		#endregion
        
	} 
}
