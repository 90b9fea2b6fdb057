/*
 * Four BusinessLogic instance methods send notices for employee and non-corporate merge requests,
 * payment logging entries and CSV bank customer records. Each asks GetEmailSmsAddress for the mail
 * and SMS targets of the record's table and EntryID. A non-empty mail target gets a body of
 * "Label: value.<br />" lines and a subject "New <record type> at <CLIENT> - Thank You". A
 * non-empty SMS target gets a one-line notice naming the client. Exactly one audit line is
 * written, chosen by the CRUD action, and nullable fields are listed only when set. The methods
 * share no state and need no call order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Net;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using static ErpWeb.Services.MyCode.Utils; //Classes && Utils
using ErpWeb;
using System.Data.Entity.Infrastructure;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		/// <summary>
		/// For an employee merge request the body always lists both names, both entry IDs and the
		/// reason. Reviewer, approver, their dates, SysRef and EmployeeQueriesFK follow only when
		/// set.
		/// </summary>
		public async Task EmployeeMergeRequestSendEmails(MergeRequestEmployee objMergeRequestEmployee, Utils.CrudAction eCrudAction)
		{
			var ClientName = GetClientName();
			string EmailTo = "";
			string MobileNoTo = "";
			(EmailTo, MobileNoTo) = await Utils.GetEmailSmsAddress(objMergeRequestEmployee._TableName, objMergeRequestEmployee.EntryID, EmailTo, MobileNoTo);

			// An empty EmailTo means no mail target was found, so the body is never built.
			if (EmailTo != "")
			{
				string EmailSmsBody = "";

				// Every line ends in ".<br />" so each field shows on its own line when the body
				// is rendered as HTML.
				EmailSmsBody = "New MergeRequestEmployee" + ".<br />"; ;
				EmailSmsBody = EmailSmsBody + " EntryID: " + objMergeRequestEmployee.EntryID + ".<br />";

				// Exactly one of these three lines is added; Delete labels UpdatedBy as
				// "DeletedBy". For example, a Delete by user 7 adds " : DeletedBy: 7.<br />".
				if (eCrudAction == Utils.CrudAction.Create) EmailSmsBody = EmailSmsBody + " : CreatedBy: " + objMergeRequestEmployee.CreatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Edit) EmailSmsBody = EmailSmsBody + " : UpdatedBy: " + objMergeRequestEmployee.UpdatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Delete) EmailSmsBody = EmailSmsBody + " : DeletedBy: " + objMergeRequestEmployee.UpdatedBy + ".<br />";

				EmailSmsBody = EmailSmsBody + " OldEmployeeFullName: " + objMergeRequestEmployee.OldEmployeeFullName + ".<br />";
				EmailSmsBody = EmailSmsBody + " NewEmployeeFullName: " + objMergeRequestEmployee.NewEmployeeFullName + ".<br />";
				EmailSmsBody = EmailSmsBody + " OldEntryId: " + objMergeRequestEmployee.OldEntryId + ".<br />";
				EmailSmsBody = EmailSmsBody + " NewEntryId: " + objMergeRequestEmployee.NewEntryId + ".<br />";
				EmailSmsBody = EmailSmsBody + " ReasonForMerge: " + objMergeRequestEmployee.ReasonForMerge + ".<br />";
				// The "0000" format pads to at least four digits: ReviewedBy 42 prints as 0042,
				// while 12345 stays 12345.
				if (objMergeRequestEmployee.ReviewedBy != null) EmailSmsBody = EmailSmsBody + " ReviewedBy: " + objMergeRequestEmployee.ReviewedBy.Value.ToString("0000") + ".<br />";
				// Dates use the shared VkGlobalVariables.FrmtDdMmmmYyyy format string.
				if (objMergeRequestEmployee.ReviewedOn != null) EmailSmsBody = EmailSmsBody + " ReviewedOn: " + objMergeRequestEmployee.ReviewedOn.Value.ToString(VkGlobalVariables.FrmtDdMmmmYyyy) + ".<br />";
				if (objMergeRequestEmployee.ApprovedBy != null) EmailSmsBody = EmailSmsBody + " ApprovedBy: " + objMergeRequestEmployee.ApprovedBy.Value.ToString("0000") + ".<br />";
				if (objMergeRequestEmployee.ApprovedOn != null) EmailSmsBody = EmailSmsBody + " ApprovedOn: " + objMergeRequestEmployee.ApprovedOn.Value.ToString(VkGlobalVariables.FrmtDdMmmmYyyy) + ".<br />";
				if (objMergeRequestEmployee.SysRef != null) EmailSmsBody = EmailSmsBody + " SysRef: " + objMergeRequestEmployee.SysRef + ".<br />";
				if (objMergeRequestEmployee.EmployeeQueriesFK != null) EmailSmsBody = EmailSmsBody + " EmployeeQueriesFK: " + objMergeRequestEmployee.EmployeeQueriesFK.Value.ToString("0000") + ".<br />";
				

				// The looked-up target address goes first to SendMail and the user's e-mail
				// second, in the same argument order as the other notices.
				string EmailFrom = EmailTo;
				string UserEmail = await CommonBusinessLogic.GetUserEmail();
				// For a client named xyz the subject reads "New MergeRequestEmployee at XYZ -
				// Thank You".
				await Utils.SendMail(EmailFrom, UserEmail, "", "", EmailSmsBody, "New MergeRequestEmployee at " + ClientName.ToUpper() + " - Thank You", true);
			}

			if (MobileNoTo != "")
			{
				// The SMS text is fixed apart from the client name: client xyz gives "New SVMB|
				// MergeRequestEmployee at xyz.".
				await Utils.SendSMS(MobileNoTo, "New SVMB| MergeRequestEmployee at " + ClientName + ".", "", "9421");
			}
		}
		/// <summary>
		/// Follows the employee version field for field, using the non-corporate name fields, and
		/// still lists EmployeeQueriesFK when set.
		/// </summary>
		public async Task NonCorporateMergeRequestSendEmails(MergeRequestNoncorporate objMergeRequestNoncorporate, Utils.CrudAction eCrudAction, string _IP, bool _IPBlocked)
		{
			var ClientName = GetClientName();
			string EmailTo = "";
			string MobileNoTo = "";
			(EmailTo, MobileNoTo) = await Utils.GetEmailSmsAddress(objMergeRequestNoncorporate._TableName, objMergeRequestNoncorporate.EntryID, EmailTo, MobileNoTo);

			if (EmailTo != "")
			{
				string EmailSmsBody = "";

				EmailSmsBody = "New MergeRequestNoncorporate" + ".<br />"; ;
				EmailSmsBody = EmailSmsBody + " EntryID: " + objMergeRequestNoncorporate.EntryID + ".<br />";

				// As above, only one audit line is written, and Delete reports UpdatedBy under the
				// "DeletedBy" label.
				if (eCrudAction == Utils.CrudAction.Create) EmailSmsBody = EmailSmsBody + " : CreatedBy: " + objMergeRequestNoncorporate.CreatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Edit) EmailSmsBody = EmailSmsBody + " : UpdatedBy: " + objMergeRequestNoncorporate.UpdatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Delete) EmailSmsBody = EmailSmsBody + " : DeletedBy: " + objMergeRequestNoncorporate.UpdatedBy + ".<br />";

				EmailSmsBody = EmailSmsBody + " OldNoncorporateFullName: " + objMergeRequestNoncorporate.OldNoncorporateFullName + ".<br />";
				EmailSmsBody = EmailSmsBody + " NewNoncorporateFullName: " + objMergeRequestNoncorporate.NewNoncorporateFullName + ".<br />";
				EmailSmsBody = EmailSmsBody + " OldEntryId: " + objMergeRequestNoncorporate.OldEntryId + ".<br />";
				EmailSmsBody = EmailSmsBody + " NewEntryId: " + objMergeRequestNoncorporate.NewEntryId + ".<br />";
				EmailSmsBody = EmailSmsBody + " ReasonForMerge: " + objMergeRequestNoncorporate.ReasonForMerge + ".<br />";
				// Reviewer and approver IDs are padded to four digits, so 5 prints as 0005.
				if (objMergeRequestNoncorporate.ReviewedBy != null) EmailSmsBody = EmailSmsBody + " ReviewedBy: " + objMergeRequestNoncorporate.ReviewedBy.Value.ToString("0000") + ".<br />";
				if (objMergeRequestNoncorporate.ReviewedOn != null) EmailSmsBody = EmailSmsBody + " ReviewedOn: " + objMergeRequestNoncorporate.ReviewedOn.Value.ToString(VkGlobalVariables.FrmtDdMmmmYyyy) + ".<br />";
				if (objMergeRequestNoncorporate.ApprovedBy != null) EmailSmsBody = EmailSmsBody + " ApprovedBy: " + objMergeRequestNoncorporate.ApprovedBy.Value.ToString("0000") + ".<br />";
				if (objMergeRequestNoncorporate.ApprovedOn != null) EmailSmsBody = EmailSmsBody + " ApprovedOn: " + objMergeRequestNoncorporate.ApprovedOn.Value.ToString(VkGlobalVariables.FrmtDdMmmmYyyy) + ".<br />";
				if (objMergeRequestNoncorporate.SysRef != null) EmailSmsBody = EmailSmsBody + " SysRef: " + objMergeRequestNoncorporate.SysRef + ".<br />";
				if (objMergeRequestNoncorporate.EmployeeQueriesFK != null) EmailSmsBody = EmailSmsBody + " EmployeeQueriesFK: " + objMergeRequestNoncorporate.EmployeeQueriesFK.Value.ToString("0000") + ".<br />";
				

				string EmailFrom = EmailTo;
				string UserEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject and SMS differ from the employee version only in the record type
				// name.
				await Utils.SendMail(EmailFrom, UserEmail, "", "", EmailSmsBody, "New MergeRequestNoncorporate at " + ClientName.ToUpper() + " - Thank You", true);
			}

			if (MobileNoTo != "")
			{
				await Utils.SendSMS(MobileNoTo, "New SVMB| MergeRequestNoncorporate at " + ClientName + ".", "", "9421");
			}
		}
		/// <summary>
		/// A payment log notice always lists WebGuid, PaymentReference, TransactionDate,
		/// TransactionStatus and PaymentGatewayFK. The payment method, notes and the gateway's
		/// response code and description appear only when present.
		/// </summary>
		public async Task CcWaQrsPaymentLoggingSendEmails(PaymentLogging objPaymentLogging, Utils.CrudAction eCrudAction, string _IP, bool _IPBlocked)
		{
			var ClientName = GetClientName();
			string EmailTo = "";
			string MobileNoTo = "";
			(EmailTo, MobileNoTo) = await Utils.GetEmailSmsAddress(objPaymentLogging._TableName, objPaymentLogging.EntryID, EmailTo, MobileNoTo);

			if (EmailTo != "")
			{
				string EmailSmsBody = "";

				EmailSmsBody = "New PaymentLogging" + ".<br />"; ;
				EmailSmsBody = EmailSmsBody + " EntryID: " + objPaymentLogging.EntryID + ".<br />";

				// Only one audit line is written, chosen by eCrudAction.
				if (eCrudAction == Utils.CrudAction.Create) EmailSmsBody = EmailSmsBody + " : CreatedBy: " + objPaymentLogging.CreatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Edit) EmailSmsBody = EmailSmsBody + " : UpdatedBy: " + objPaymentLogging.UpdatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Delete) EmailSmsBody = EmailSmsBody + " : DeletedBy: " + objPaymentLogging.UpdatedBy + ".<br />";

				EmailSmsBody = EmailSmsBody + " WebGuid: " + objPaymentLogging.WebGuid + ".<br />";
				EmailSmsBody = EmailSmsBody + " PaymentReference: " + objPaymentLogging.PaymentReference + ".<br />";
				// TransactionDate is written unconditionally with FrmtDdMmmmYyyy, unlike the
				// optional dates in the merge notices.
				EmailSmsBody = EmailSmsBody + " TransactionDate: " + objPaymentLogging.TransactionDate.ToString(VkGlobalVariables.FrmtDdMmmmYyyy) + ".<br />";
				EmailSmsBody = EmailSmsBody + " TransactionStatus: " + objPaymentLogging.TransactionStatus + ".<br />";
				EmailSmsBody = EmailSmsBody + " PaymentGatewayFK: " + objPaymentLogging.PaymentGatewayFK + ".<br />";
				// PaymentMethodFK is the only padded ID here; PaymentGatewayFK above uses its
				// plain ToString, so gateway 3 prints as 3 and method 3 as 0003.
				if (objPaymentLogging.PaymentMethodFK != null) EmailSmsBody = EmailSmsBody + " PaymentMethodFK: " + objPaymentLogging.PaymentMethodFK.Value.ToString("0000") + ".<br />";
				if (objPaymentLogging.Notes != null) EmailSmsBody = EmailSmsBody + " Notes: " + objPaymentLogging.Notes + ".<br />";
				if (objPaymentLogging.ResponseCode != null) EmailSmsBody = EmailSmsBody + " ResponseCode: " + objPaymentLogging.ResponseCode + ".<br />";
				if (objPaymentLogging.ResponseDescription != null) EmailSmsBody = EmailSmsBody + " ResponseDescription: " + objPaymentLogging.ResponseDescription + ".<br />";
				// SysRef is the last field, so the body ends with its line when it is set.
				if (objPaymentLogging.SysRef != null) EmailSmsBody = EmailSmsBody + " SysRef: " + objPaymentLogging.SysRef + ".<br />";
				

				string EmailFrom = EmailTo;
				string UserEmail = await CommonBusinessLogic.GetUserEmail();
				// For client xyz the subject reads "New PaymentLogging at XYZ - Thank You".
				await Utils.SendMail(EmailFrom, UserEmail, "", "", EmailSmsBody, "New PaymentLogging at " + ClientName.ToUpper() + " - Thank You", true);
			}

			if (MobileNoTo != "")
			{
				await Utils.SendSMS(MobileNoTo, "New SVMB| PaymentLogging at " + ClientName + ".", "", "9421");
			}
		}
		/// <summary>
		/// A bank customer notice lists branch, account code, name, mobile number, permanent
		/// address, group, account type and form number unconditionally. Dzongkhag fields, form
		/// image, deletion mark, IP address, coordinates and SysRef appear only when set.
		/// </summary>
		public async Task BankCustomerEntryCsvProcessingSendEmails(CsvBankCustomer objCsvBankCustomer, Utils.CrudAction eCrudAction, string _IP, bool _IPBlocked)
		{
			var ClientName = GetClientName();
			string EmailTo = "";
			string MobileNoTo = "";
			(EmailTo, MobileNoTo) = await Utils.GetEmailSmsAddress(objCsvBankCustomer._TableName, objCsvBankCustomer.EntryID, EmailTo, MobileNoTo);

			if (EmailTo != "")
			{
				string EmailSmsBody = "";

				EmailSmsBody = "New CsvBankCustomer" + ".<br />"; ;
				EmailSmsBody = EmailSmsBody + " EntryID: " + objCsvBankCustomer.EntryID + ".<br />";

				if (eCrudAction == Utils.CrudAction.Create) EmailSmsBody = EmailSmsBody + " : CreatedBy: " + objCsvBankCustomer.CreatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Edit) EmailSmsBody = EmailSmsBody + " : UpdatedBy: " + objCsvBankCustomer.UpdatedBy + ".<br />";
				if (eCrudAction == Utils.CrudAction.Delete) EmailSmsBody = EmailSmsBody + " : DeletedBy: " + objCsvBankCustomer.UpdatedBy + ".<br />";

				EmailSmsBody = EmailSmsBody + " BranchId: " + objCsvBankCustomer.BranchId + ".<br />";
				// DzongkhagOrNationality and Dzongkhag are tested separately, so a record can show
				// both lines, either line or neither.
				if (objCsvBankCustomer.DzongkhagOrNationality != null) EmailSmsBody = EmailSmsBody + " DzongkhagOrNationality: " + objCsvBankCustomer.DzongkhagOrNationality + ".<br />";
				if (objCsvBankCustomer.Dzongkhag != null) EmailSmsBody = EmailSmsBody + " Dzongkhag: " + objCsvBankCustomer.Dzongkhag + ".<br />";
				EmailSmsBody = EmailSmsBody + " AccountCode: " + objCsvBankCustomer.AccountCode + ".<br />";
				EmailSmsBody = EmailSmsBody + " CustomerName: " + objCsvBankCustomer.CustomerName + ".<br />";
				EmailSmsBody = EmailSmsBody + " MobileNo: " + objCsvBankCustomer.MobileNo + ".<br />";
				EmailSmsBody = EmailSmsBody + " PermanentAddress: " + objCsvBankCustomer.PermanentAddress + ".<br />";
				EmailSmsBody = EmailSmsBody + " CustomerGroup: " + objCsvBankCustomer.CustomerGroup + ".<br />";
				EmailSmsBody = EmailSmsBody + " AccountType: " + objCsvBankCustomer.AccountType + ".<br />";
				EmailSmsBody = EmailSmsBody + " CustomerFormNumber: " + objCsvBankCustomer.CustomerFormNumber + ".<br />";
				// CustomerFormImage is written as its ToString text inside the body, not as an
				// attachment.
				if (objCsvBankCustomer.CustomerFormImage != null) EmailSmsBody = EmailSmsBody + " CustomerFormImage: " + objCsvBankCustomer.CustomerFormImage + ".<br />";
				// MarkedForDeletion, IPAddress and the coordinates are each written only when not
				// null, using their default ToString form.
				if (objCsvBankCustomer.MarkedForDeletion != null) EmailSmsBody = EmailSmsBody + " MarkedForDeletion: " + objCsvBankCustomer.MarkedForDeletion + ".<br />";
				if (objCsvBankCustomer.IPAddress != null) EmailSmsBody = EmailSmsBody + " IPAddress: " + objCsvBankCustomer.IPAddress + ".<br />";
				if (objCsvBankCustomer.Latitude != null) EmailSmsBody = EmailSmsBody + " Latitude: " + objCsvBankCustomer.Latitude + ".<br />";
				if (objCsvBankCustomer.Longitude != null) EmailSmsBody = EmailSmsBody + " Longitude: " + objCsvBankCustomer.Longitude + ".<br />";
				if (objCsvBankCustomer.SysRef != null) EmailSmsBody = EmailSmsBody + " SysRef: " + objCsvBankCustomer.SysRef + ".<br />";
				

				// As in the other methods, the target address is passed first and the user's
				// e-mail second.
				string EmailFrom = EmailTo;
				string UserEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(EmailFrom, UserEmail, "", "", EmailSmsBody, "New CsvBankCustomer at " + ClientName.ToUpper() + " - Thank You", true);
			}

			if (MobileNoTo != "")
			{
				// Unlike the other three, this SMS does not use the record type name: client xyz
				// gives "New Bank Customer at xyz.".
				await Utils.SendSMS(MobileNoTo, "New Bank Customer at " + ClientName + ".", "", "9421");
			}
		}
	}
}
