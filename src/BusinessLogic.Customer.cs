/*
 * Runs the pre-save checks and post-save notifications for customers, customer attachments,
 * attachment types and customer bank accounts. Each BeforePost method is awaited before a record
 * is written and validates the records it links to. Each NotifyAfterPost overload looks up the
 * email and SMS targets stored for that table and entry, then sends an HTML email, an SMS, or
 * both. The attachment overload does not build its own email: it hands the parent customer to the
 * customer overload, whose email includes links to uploaded files.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Web.Http;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.Entity.Infrastructure;
using System.Web;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.Http;

namespace ErpWeb.Services.Models {
	public partial class BusinessLogic {		
		#region Customers
		/// <summary>
		/// Only Create changes the record, by clearing UserDataFK; Edit and Delete change nothing
		/// here. For all three actions, each corporate or noncorporate link that is set is checked
		/// with both flags false, so a record may be checked against two linked parties.
		/// </summary>
		public static async Task BeforePostCustomer(Customer entityData, ErpWeb.Services.MyCode.Utils.CrudAction action) {
			// Clears UserDataFK on every new customer, so a value sent by the client in the create
			// request is discarded before the record is saved.
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { entityData.UserDataFK = null; }
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) {
			}
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) {
			}
			// Tests the raw foreign key rather than the navigation property, so no lookup happens
			// when the link is empty.
			if (entityData.CorporateFK != null) {
				await CommonBusinessLogic.ValidateCustomer(entityData.CorporateCorporateFK, false, false);
			}
			if (entityData.NoncorporateFK != null) {
				await CommonBusinessLogic.ValidateCustomer(entityData.NoncorporateNoncorporateFK, false, false);
			}
		}

		/// <summary>
		/// Sends nothing when the lookup returns empty strings for both targets. The email and the
		/// SMS are sent independently, so either one can go out without the other.
		/// </summary>
		public static async Task NotifyAfterPost(Customer entityData, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddress, bool ccAdmin) {
			string clientNameString = ErpWeb.Services.MyCode.Utils.GetClientName();
			// The empty strings passed in act as defaults; a returned value is sent only when it
			// is not empty.
			string _PrefEmail = ""; string _PrefSms = "";
			(_PrefEmail, _PrefSms) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entityData._TableName, entityData.EntryID, _PrefEmail, _PrefSms);
			// Builds the email body as rows of an HTML table, one key/value row per field.
			if (_PrefEmail != "") {
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				// Text fields are HTML-encoded before they go into a row, and numbers and dates
				// use the shared format constants. Optional fields are written only when they are
				// not null, so an unset value adds no row.
				var body = "<table>";
				body = body + @"<tr><td class=""key"">Entry ID&nbsp;:</td><td>" + entityData.EntryID + @"</td></tr>";
				// Only one of these three rows is written, chosen by the action. A delete row
				// shows UpdatedBy, because no separate deleting-user field is read.
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body = body + @"<tr><td class=""key"">Created By&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.CreatedBy) + @"</td></tr>";
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body = body + @"<tr><td class=""key"">Updated By&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.UpdatedBy) + @"</td></tr>";
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body = body + @"<tr><td class=""key"">Deleted By&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.UpdatedBy) + @"</td></tr>";
				// Shows the raw key values formatted as whole numbers, not the names of the linked
				// records.
				if (entityData.CorporateFK != null) body = body + @"<tr><td class=""key"">Corporate FK&nbsp;:</td><td>" + entityData.CorporateFK.Value.ToString(ErpGen.Constant.Common.FormatNumber0) + @"</td></tr>";
				if (entityData.NoncorporateFK != null) body = body + @"<tr><td class=""key"">Noncorporate FK&nbsp;:</td><td>" + entityData.NoncorporateFK.Value.ToString(ErpGen.Constant.Common.FormatNumber0) + @"</td></tr>";
				if (entityData.CreditLimit != null) body = body + @"<tr><td class=""key"">Credit Limit&nbsp;:</td><td>" + entityData.CreditLimit.Value.ToString(ErpGen.Constant.Common.FormatNumber0) + @"</td></tr>";
				if (entityData.TaxId != null) body = body + @"<tr><td class=""key"">Tax ID&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.TaxId) + @"</td></tr>";
				if (entityData.VATId != null) body = body + @"<tr><td class=""key"">VAT ID&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.VATId) + @"</td></tr>";
				if (entityData.UserDataFK != null) body = body + @"<tr><td class=""key"">User Data FK&nbsp;:</td><td>" + entityData.UserDataFK.Value.ToString(ErpGen.Constant.Common.FormatNumber0) + @"</td></tr>";
				if (entityData.PayerID != null) body = body + @"<tr><td class=""key"">PayerID&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.PayerID) + @"</td></tr>";
				if (entityData.LastDepositDate != null) body = body + @"<tr><td class=""key"">Last Deposit Date&nbsp;:</td><td>" + entityData.LastDepositDate.Value.ToString(ErpGen.Constant.Common.FormatDateTime) + @"</td></tr>";
				if (entityData.LastPaymentDate != null) body = body + @"<tr><td class=""key"">Last Payment Date&nbsp;:</td><td>" + entityData.LastPaymentDate.Value.ToString(ErpGen.Constant.Common.FormatDateTime) + @"</td></tr>";
				if (entityData.SysRef != null) body = body + @"<tr><td class=""key"">SysRef&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.SysRef) + @"</td></tr>";
				if (entityData.QrPerTransactionLimit != null) body = body + @"<tr><td class=""key"">Qr Per Transaction Limit&nbsp;:</td><td>" + entityData.QrPerTransactionLimit.Value.ToString(ErpGen.Constant.Common.FormatNumber0) + @"</td></tr>";
				if (entityData.QrDailyLimit != null) body = body + @"<tr><td class=""key"">Qr Daily Limit&nbsp;:</td><td>" + entityData.QrDailyLimit.Value.ToString(ErpGen.Constant.Common.FormatNumber0) + @"</td></tr>";
				// These two flags are not nullable, so their rows appear in every email.
				body = body + @"<tr><td class=""key"">Is Merchant Qr Suspended&nbsp;:</td><td>" + entityData.IsMerchantQrSuspended.ToString() + @"</td></tr>";
				body = body + @"<tr><td class=""key"">Is Customer Qr Suspended&nbsp;:</td><td>" + entityData.IsCustomerQrSuspended.ToString() + @"</td></tr>";
				if (entityData.Notes != null) body = body + @"<tr><td class=""key"">Notes&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.Notes) + @"</td></tr>";
				// This first fetch only decides whether an attachment section is needed at all;
				// the loop below fetches the list again.
				var _attachmentList = await entityData.CustomerAttachmentCustomerFKs("API");
				if (_attachmentList.Any()) {
					_attachmentList = null;
					// Uploaded files are expected under ~/Public/Uploads/{client name}/{customer
					// EntryID}. Without that folder, no attachment section is written, even when
					// attachment records exist.
					string _targetPath = HttpContext.Current.Server.MapPath(@"~/Public/Uploads/" + clientNameString + @"/" + entityData.EntryID.ToString());
					if (Directory.Exists(_targetPath)) {
						body += "<tr><td>Attachments :</td><td>";
						var _path = HttpContext.Current.Server.MapPath(@"~");
						// The public base URL is built from the scheme and host of the current
						// request, so the links point back at the server that handled it.
						string url = HttpContext.Current.Request.Url.Scheme + System.Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + "/";
						// Turns the physical folder path into a URL by swapping the site's
						// physical root for the request base URL and changing backslashes to
						// forward slashes.
						string _baseURL = _targetPath.Replace(_path, url).Replace(@"\", "/");

						// Records that are null, or whose file is missing on disk, are skipped, so
						// the email lists only files that can actually be downloaded.
						var _customerAttachmentList = await entityData.CustomerAttachmentCustomerFKs("API");
						foreach (var _attachmentData in _customerAttachmentList) {
							if (_attachmentData != null) {
								if (File.Exists(Path.Combine(_targetPath, _attachmentData.Filename))) {
									// UrlEncode writes a space as "+", which a URL path does not
									// read as a space, so "+" is changed to "%20". For example "my
									// file.pdf" becomes "my+file.pdf" and then "my%20file.pdf".
									string _url = _baseURL + "/" + HttpUtility.UrlEncode(_attachmentData.Filename).Replace("+", "%20");
									body = body + @"<a href=""" + _url + @""" target=""_blank"">" + _url + @"</a><br />";
									_url = null;
								}
							}
						}
						_targetPath = null;
						_path = null;
						url = null;
						_baseURL = null;
					}
				}

				// The preferred address is used as the sender address, and the value from
				// GetUserEmail is passed in the password slot of SendMail.
				var _FromAddress = _PrefEmail; var _FromPassword = await CommonBusinessLogic.GetUserEmail() ;
				// Sends the HTML body with no extra recipients and no files attached; the subject
				// carries the client name in upper case.
				await ErpWeb.Services.MyCode.Utils.SendMail(_FromAddress, _FromPassword, "", "", body, @"Notification for new delivery from " + clientNameString.ToUpper() + "", true, "", new string[] { });
				_FromAddress = null; _FromPassword = null; body = null;
			}
			// Sends a fixed short message that points the reader to the email, whatever the action
			// was.
			if (_PrefSms != "") {
				// ========= SMS to your mobile =====================//
				await ErpWeb.Services.MyCode.Utils.SendSMS(_PrefSms, @"Data has been inserted into Customer table, for client : " + clientNameString + @". See email for detail.", "", GlobalSetting.constantSmsParam, "", "");
			}
		}
		#endregion
		
		#region CustomerAttachments
		/// <summary>
		/// Create, Edit and Delete all lead to the same check: the parent customer is validated
		/// with the default options of ValidateCustomer.
		/// </summary>
		public static async Task BeforePostCustomerAttachment(CustomerAttachment entityData, ErpWeb.Services.MyCode.Utils.CrudAction action) {
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) {
			}
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) {
			}
			// A failure here propagates to the caller, because this method has no try/catch.
			await CommonBusinessLogic.ValidateCustomer(entityData.CustomerCustomerFK);
		}

		/// <summary>
		/// The email and SMS targets are looked up for the attachment's own table and entry. Only
		/// the SMS text is built here.
		/// </summary>
		public static async Task NotifyAfterPost(CustomerAttachment entityData, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddress, bool ccAdmin) {
			string clientNameString = ErpWeb.Services.MyCode.Utils.GetClientName();
			string _PrefEmail = ""; string _PrefSms = "";
			(_PrefEmail, _PrefSms) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entityData._TableName, entityData.EntryID, _PrefEmail, _PrefSms);
			if (_PrefEmail != "") {
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				// Passes the parent customer to the customer overload, which looks up its own
				// targets for the customer entry and sends the full customer email with attachment
				// links. The delegation happens only when this attachment's email target is set
				// and CustomerFK is positive.
				if (entityData.CustomerFK > 0) { await BusinessLogic.NotifyAfterPost(entityData.CustomerCustomerFK, action, emailAddress, ccAdmin); }
			}
			// The SMS goes to the attachment's own SMS target, separately from any email the
			// parent customer may receive.
			if (_PrefSms != "") {
				// ========= SMS to your mobile =====================//
				await ErpWeb.Services.MyCode.Utils.SendSMS(_PrefSms, @"Data has been inserted into CustomerAttachment table, for client : " + clientNameString + @". See email for detail.", "", GlobalSetting.constantSmsParam, "", "");
			}
		}
		#endregion

		#region CustomerAttachmentTypes
		/// <summary>
		/// Has no checks and awaits nothing, so it completes at once for every action.
		/// </summary>
		public static async Task BeforePostCustomerAttachmentType(CustomerAttachmentType entityData, ErpWeb.Services.MyCode.Utils.CrudAction action) {
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) {
			}
			if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) {
			}
		}

		/// <summary>
		/// Follows the same email and SMS pattern as the customer overload, but has no attachment
		/// section.
		/// </summary>
		public static async Task NotifyAfterPost(CustomerAttachmentType entityData, ErpWeb.Services.MyCode.Utils.CrudAction action, string emailAddress, bool ccAdmin) {
			string clientNameString = ErpWeb.Services.MyCode.Utils.GetClientName();
			string _PrefEmail = ""; string _PrefSms = "";
			(_PrefEmail, _PrefSms) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entityData._TableName, entityData.EntryID, _PrefEmail, _PrefSms);
			if (_PrefEmail != "") {
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				var body = "<table>";
				body = body + @"<tr><td class=""key"">Entry ID&nbsp;:</td><td>" + entityData.EntryID + @"</td></tr>";
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body = body + @"<tr><td class=""key"">Created By&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.CreatedBy) + @"</td></tr>";
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body = body + @"<tr><td class=""key"">Updated By&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.UpdatedBy) + @"</td></tr>";
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body = body + @"<tr><td class=""key"">Deleted By&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.UpdatedBy) + @"</td></tr>";
				// The name and the required flag are written for every record, with no null test,
				// unlike the optional customer fields.
				body = body + @"<tr><td class=""key"">Name&nbsp;:</td><td>" + HttpUtility.HtmlEncode(entityData.CustomerAttachmentTypeName) + @"</td></tr>";
				body = body + @"<tr><td class=""key"">Is Required&nbsp;:</td><td>" + entityData.IsRequired.ToString() + @"</td></tr>";

				var _FromAddress = _PrefEmail; var _FromPassword = await CommonBusinessLogic.GetUserEmail() ;
				await ErpWeb.Services.MyCode.Utils.SendMail(_FromAddress, _FromPassword, "", "", body, @"Notification for new delivery from " + clientNameString.ToUpper() + "", true, "", new string[] { });
				_FromAddress = null; _FromPassword = null; body = null;
			}
			if (_PrefSms != "") {
				// ========= SMS to your mobile =====================//
				await ErpWeb.Services.MyCode.Utils.SendSMS(_PrefSms, @"Data has been inserted into CustomerAttachmentType table, for client : " + clientNameString + @". See email for detail.", "", GlobalSetting.constantSmsParam, "", "");
			}
		}
		#endregion
		
		#region CustomerBankAccounts
		/// <summary>
		/// Validates the parent customer, passing the account's active flag, then checks the linked
		/// bank account with both flags false. The bank account check runs only if the customer
		/// check succeeds.
		/// </summary>
		public static async Task BeforePostCustomerBankAccount(CustomerBankAccount entityData, ErpWeb.Services.MyCode.Utils.CrudAction action) {
			try {
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) {
				}
				if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) {
				}
				await CommonBusinessLogic.ValidateCustomer(entityData.CustomerCustomerFK, entityData.IsActive); await CommonBusinessLogic.ValidateBankAccount(entityData.BankAccountBankAccountFK, false, false);
			} catch (AppException ex) {
				ErpWeb.Services.MyCode.Utils.ThrowErrorException(ex.Message);
			} catch (Exception ex) {
				string _inner = CommonBusinessLogic.ExceptionText(ex);
				ErpWeb.Services.MyCode.Utils.ThrowErrorException("ERROR: " + ex.Message + ", Inner: " + _inner);
			}
		}

		#endregion

	}
}
