using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// The email and SMS branches run separately: either, both or neither may run, depending on
		/// what the lookup returns.
		/// </summary>
		public async Task SendTodoChatNotification(TodoChat item, Utils.CrudAction action)
		{
			string ClientName = Utils.GetClientName();
			// Both start empty and are replaced by the lookup; an empty result turns that channel
			// off.
			string HeadMail = "", SMSTo = "";
			(HeadMail, SMSTo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, HeadMail, SMSTo);
			if (HeadMail != "")
			{
				// The body starts with the key; an EntryID of 42 yields "EntryID: 42<br />".
				string Msg = ("" +
								nameof(item.EntryID) + ": " + item.EntryID + "<br />"
							);

				// Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Values are
				// HTML-encoded, so angle brackets in them appear as text.
				if (action == Utils.CrudAction.Create) Msg += nameof(item.CreatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.CreatedBy) + "<br />";
				if (action == Utils.CrudAction.Edit) Msg += nameof(item.UpdatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.UpdatedBy) + "<br />";
				if (action == Utils.CrudAction.Delete) Msg += nameof(item.UpdatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.UpdatedBy) + "<br />";
		
				Msg += ("" +
							nameof(item.TodoFK) + ": " + System.Web.HttpUtility.HtmlEncode(item.TodoFK) + "<br />" +
					
							nameof(item.Message) + ": " + System.Web.HttpUtility.HtmlEncode(item.Message) + "<br />" +
					
							nameof(item.SentBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.SentBy) + "<br />" +
					
							nameof(item.DateSent) + ": " + item.DateSent.ToString(Constants.PreferredDateTimeFormat) + "<br />" +
					
					(item.SysRef != null ? nameof(item.SysRef) + ": " + System.Web.HttpUtility.HtmlEncode(item.SysRef) + "<br />" : "")
					);

				// This first fetch only tests whether any attachment row exists. The reference is
				// then dropped and the rows are read again for the loop.
				var TodoChatAttachmentTodoChatFKs = await item.TodoChatAttachmentTodoChatFKs();
				if (TodoChatAttachmentTodoChatFKs.Any())
				{
					TodoChatAttachmentTodoChatFKs = null;

					// Files are expected under ~/Images/UserFiles/Files/{client}/{EntryID}. If
					// that folder is missing, no links section is written even though rows exist.
					string FolderToSend = System.Web.HttpContext.Current.Server.MapPath("~/Images/UserFiles/Files/" + ClientName + "/" + item.EntryID.ToString());
					if (Directory.Exists(FolderToSend))
					{
						Msg += "<br /><br />The attached docs/images are listed below which are on the server and visible (clickable) below by the recipient(s): <br />";
						// must use a ServerDomainPathName here for docs sent via email to work
						string ServerDomainPathName = System.Web.HttpContext.Current.Server.MapPath("~/");
						string CurrentDomainName = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";

						// A folder at <root>\Images\UserFiles\Files\clientA\42 becomes
						// <scheme>://<authority>/Images/UserFiles/Files/clientA/42 once the root
						// is replaced and backslashes become slashes.
						var FolderPath2 = FolderToSend.Replace(ServerDomainPathName, CurrentDomainName).Replace(@"\", "/");
						var TodoChatAttachmentTodoChatFKs2 = await item.TodoChatAttachmentTodoChatFKs();
						foreach (var File in TodoChatAttachmentTodoChatFKs2)
						{
							// Null rows and rows whose file is not on disk are skipped, so only
							// existing files get a link.
							if (File == null || !System.IO.File.Exists(Path.Combine(FolderToSend, File.Filename))) continue;
							// UrlEncode writes spaces as +, which is turned into %20 for the path,
							// so "my file.pdf" becomes "my%20file.pdf".
							var Fullpath = FolderPath2 + "/" + System.Web.HttpUtility.UrlEncode(File.Filename).Replace(@"+", "%20");
							Msg += "<a href=\"" + Fullpath + "\">" + Fullpath + "</a><br />";
							Fullpath = null;
						}
					}
					FolderToSend = null;
				}

				string _Email = HeadMail;
				string _MyEmail = await CommonBusinessLogic.GetUserEmail();
				// The mail goes from the looked-up address, with the address from GetUserEmail
				// second, in HTML mode, under a subject naming the client in upper case.
				await Utils.SendMail(_Email, _MyEmail, "", "", Msg, "ERP MESSAGE (for " + ClientName.ToUpper() + ") ", true, "");
				_Email = null;
				_MyEmail = null;
				Msg = null;
			}
			if (SMSTo != "")
			{
				// Fixed SMS text; every method here sends this same text.
				await Utils.SendSMS(SMSTo, "ERP MESSAGE (for " + ClientName + ") - A new item has been added in the Todochat", "", "3", "", "");
			}
		}
		public async Task SendTopUpGloResponseNotification(TopUpGloResponse item, Utils.CrudAction action, string extra, bool flag)
		{

			string ClientName = Utils.GetClientName();
			string HeadMail = "", SMSTo = "";
			(HeadMail, SMSTo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, HeadMail, SMSTo);
			if (HeadMail != "")
			{
				string Msg = ("" +
								nameof(item.EntryID) + ": " + item.EntryID + "<br />"
							);

				if (action == Utils.CrudAction.Create) Msg += nameof(item.CreatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.CreatedBy) + "<br />";
				if (action == Utils.CrudAction.Edit) Msg += nameof(item.UpdatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.UpdatedBy) + "<br />";
				if (action == Utils.CrudAction.Delete) Msg += nameof(item.UpdatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.UpdatedBy) + "<br />";
		
				// TopupGloTransFK and ErsReference always appear; every other field is written
				// only when not null. Amounts use 0.00, two decimals and no group separator, so
				// 1500 becomes 1500.00. The expiry date uses Constants.PreferredDateTimeFormat.
				Msg += ("" +
							nameof(item.TopupGloTransFK) + ": " + System.Web.HttpUtility.HtmlEncode(item.TopupGloTransFK) + "<br />" +
					
							nameof(item.ErsReference) + ": " + System.Web.HttpUtility.HtmlEncode(item.ErsReference) + "<br />" +
					
					(item.ResultCode != null ? nameof(item.ResultCode) + ": " + System.Web.HttpUtility.HtmlEncode(item.ResultCode) + "<br />" : "")
				 + (item.ResultDescription != null ? nameof(item.ResultDescription) + ": " + System.Web.HttpUtility.HtmlEncode(item.ResultDescription) + "<br />" : "") +
					(item.RequestedTopupAmount != null ? nameof(item.RequestedTopupAmount) + ": " + item.RequestedTopupAmount.Value.ToString("0.00") + "<br />" : "")
				 + (item.SenderAccountBalance != null ? nameof(item.SenderAccountBalance) + ": " + item.SenderAccountBalance.Value.ToString("0.00") + "<br />" : "") +
					
					(item.status != null ? nameof(item.status) + ": " + System.Web.HttpUtility.HtmlEncode(item.status) + "<br />" : "")
				 + (item.Msisdn != null ? nameof(item.Msisdn) + ": " + System.Web.HttpUtility.HtmlEncode(item.Msisdn) + "<br />" : "") +
					
					(item.PurchaseCount != null ? nameof(item.PurchaseCount) + ": " + item.PurchaseCount.Value.ToString("0.00") + "<br />" : "")
				 + (item.ProductDetailsSerialKey != null ? nameof(item.ProductDetailsSerialKey) + ": " + System.Web.HttpUtility.HtmlEncode(item.ProductDetailsSerialKey) + "<br />" : "") +
					
					(item.ProductDetailsExpiryDate != null ? nameof(item.ProductDetailsExpiryDate) + ": " + item.ProductDetailsExpiryDate.Value.ToString(Constants.PreferredDateTimeFormat) + "<br />" : "") +
					
					(item.SysRef != null ? nameof(item.SysRef) + ": " + System.Web.HttpUtility.HtmlEncode(item.SysRef) + "<br />" : "")
					);

				
				string _Email = HeadMail;
				string _MyEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(_Email, _MyEmail, "", "", Msg, "ERP MESSAGE (for " + ClientName.ToUpper() + ") ", true, "");
				_Email = null;
				_MyEmail = null;
				Msg = null;
			}
			if (SMSTo != "")
			{
				await Utils.SendSMS(SMSTo, "ERP MESSAGE (for " + ClientName + ") - A new item has been added in the Todochat", "", "3", "", "");
			}
		}
		/// <summary>
		/// Same pattern for product rows; here only ProductId is always written.
		/// </summary>
		public async Task SendTopupGloProductNotification(TopupGloProduct item, Utils.CrudAction action, string extra, bool flag)
		{

			string ClientName = Utils.GetClientName();
			string HeadMail = "", SMSTo = "";
			(HeadMail, SMSTo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, HeadMail, SMSTo);
			if (HeadMail != "")
			{
				string Msg = ("" +
								nameof(item.EntryID) + ": " + item.EntryID + "<br />"
							);

				if (action == Utils.CrudAction.Create) Msg += nameof(item.CreatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.CreatedBy) + "<br />";
				if (action == Utils.CrudAction.Edit) Msg += nameof(item.UpdatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.UpdatedBy) + "<br />";
				if (action == Utils.CrudAction.Delete) Msg += nameof(item.UpdatedBy) + ": " + System.Web.HttpUtility.HtmlEncode(item.UpdatedBy) + "<br />";
		
				// Each optional field is written only when not null, with numbers formatted as
				// 0.00 and text HTML-encoded; a UserCommissionPercent of 2.5 prints 2.50.
				Msg += ("" +
							nameof(item.ProductId) + ": " + System.Web.HttpUtility.HtmlEncode(item.ProductId) + "<br />" +
					
					(item.ProductType != null ? nameof(item.ProductType) + ": " + System.Web.HttpUtility.HtmlEncode(item.ProductType) + "<br />" : "") +
					
					(item.TopupGloRequestFK != null ? nameof(item.TopupGloRequestFK) + ": " + item.TopupGloRequestFK.Value.ToString("0.00") + "<br />" : "") +
					
					(item.SysRef != null ? nameof(item.SysRef) + ": " + System.Web.HttpUtility.HtmlEncode(item.SysRef) + "<br />" : "") +
					
					(item.FixedAmount != null ? nameof(item.FixedAmount) + ": " + item.FixedAmount.Value.ToString("0.00") + "<br />" : "") +
					
					(item.ParentFK != null ? nameof(item.ParentFK) + ": " + item.ParentFK.Value.ToString("0.00") + "<br />" : "") +
					
					(item.NewValidity != null ? nameof(item.NewValidity) + ": " + item.NewValidity.Value.ToString("0.00") + "<br />" : "") +
					
					(item.NewDataPlan != null ? nameof(item.NewDataPlan) + ": " + System.Web.HttpUtility.HtmlEncode(item.NewDataPlan) + "<br />" : "") +
					
					(item.OldValidity != null ? nameof(item.OldValidity) + ": " + item.OldValidity.Value.ToString("0.00") + "<br />" : "") +
					
					(item.OldDataPlan != null ? nameof(item.OldDataPlan) + ": " + System.Web.HttpUtility.HtmlEncode(item.OldDataPlan) + "<br />" : "") +
					
					(item.GloPlanID != null ? nameof(item.GloPlanID) + ": " + item.GloPlanID.Value.ToString("0.00") + "<br />" : "") +
					
					(item.ServiceProvider != null ? nameof(item.ServiceProvider) + ": " + System.Web.HttpUtility.HtmlEncode(item.ServiceProvider) + "<br />" : "") +
					
					(item.Vendor != null ? nameof(item.Vendor) + ": " + System.Web.HttpUtility.HtmlEncode(item.Vendor) + "<br />" : "") +
					
					(item.UserCommissionPercent != null ? nameof(item.UserCommissionPercent) + ": " + item.UserCommissionPercent.Value.ToString("0.00") + "<br />" : "") +
					
					(item.DateConfirmed != null ? nameof(item.DateConfirmed) + ": " + item.DateConfirmed.Value.ToString(Constants.PreferredDateTimeFormat) + "<br />" : "")
					);

				
				string _Email = HeadMail;
				string _MyEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(_Email, _MyEmail, "", "", Msg, "ERP MESSAGE (for " + ClientName.ToUpper() + ") ", true, "");
				_Email = null;
				_MyEmail = null;
				Msg = null;
			}
			if (SMSTo != "")
			{
				await Utils.SendSMS(SMSTo, "ERP MESSAGE (for " + ClientName + ") - A new item has been added in the Todochat", "", "3", "", "");
			}
		}
		/// <summary>
		/// Same pattern, except values are inserted without HTML encoding and the mail call passes
		/// false where the other methods pass true.
		/// </summary>
		public async Task SendTopUpGloTransDetailsNotification(TopUpGloTransDetails item, Utils.CrudAction action, string extra, bool flag)
		{
			string ClientName = Utils.GetClientName();
			string HeadMail = "", SMSTo = "";
			(HeadMail, SMSTo) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, HeadMail, SMSTo);
			if (HeadMail != "")
			{
				string Msg = ("" +
							nameof(item.EntryID) + ": " + item.EntryID + "<br />"
						 );

				if (action == Utils.CrudAction.Create) Msg += nameof(item.CreatedBy) + ": " + item.CreatedBy + "<br />";
				if (action == Utils.CrudAction.Edit) Msg += nameof(item.UpdatedBy) + ": " + item.UpdatedBy + "<br />";
				if (action == Utils.CrudAction.Delete) Msg += nameof(item.UpdatedBy) + ": " + item.UpdatedBy + "<br />";
		
				// CustomDataPlainTextPassword is never printed. When it is set, only a fixed mask
				// of eight asterisks follows its label; when it is null the line is left out.
				Msg += ("" +
							nameof(item.TopUpGloTransFK) + ": " + item.TopUpGloTransFK + "<br />" +
					
							nameof(item.CustomDataUserID) + ": " + item.CustomDataUserID + "<br />" +
					
					(item.CustomDataUserName != null ? nameof(item.CustomDataUserName) + ": " + item.CustomDataUserName + "<br />" : "") +
					
					(item.CustomDataWalletAmt != null ? nameof(item.CustomDataWalletAmt) + ": " + item.CustomDataWalletAmt.Value.ToString("0.00") + "<br />" : "") +
					
					(item.CustomDataPlainTextPassword != null ? nameof(item.CustomDataPlainTextPassword) + ": " + "********" + "<br />" : "") +

					nameof(item.Msisdn) + ": " + item.Msisdn + "<br />"
				 );

				if (item.TopupGloProductFK != null) Msg += nameof(item.TopupGloProductFK) + ": " + item.TopupGloProductFK.ToString("0.00") + "<br />";
				
				// SysRef is always written, leaving an empty value after the label when it is
				// null.
				Msg += ("" +
							nameof(item.SysRef) + ": " + item.SysRef + "<br />"
						 );

				
				string _Email = HeadMail;
				string _MyEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(_Email, _MyEmail, "", "", Msg, "ERP MESSAGE (for " + ClientName.ToUpper() + ") ", false);
				_Email = null;
				_MyEmail = null;
				Msg = null;
			}
			if (SMSTo != "")
			{
				await Utils.SendSMS(SMSTo, "ERP MESSAGE (for " + ClientName + ") - A new item has been added in the Todochat", "", "3", "", "");
			}
		}
	}
}
