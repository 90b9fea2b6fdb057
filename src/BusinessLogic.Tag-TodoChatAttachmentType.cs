/*
 * Sends notifications after tag, to-do, to-do chat and chat attachment records are saved. Each
 * async overload looks up email and SMS recipients by the record's table name and entry ID. When
 * email recipients come back, it builds an HTML body from the record's fields and mails it from
 * the current user's address. When mobile numbers come back, it sends a short SMS. The attachment
 * overload writes no email of its own; it forwards to the chat overload for its parent chat. The
 * overloads for tag types, priorities, chat types and attachment types have empty bodies.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Email and SMS are decided separately, so a save can produce both, either or neither. The
		/// Delete case reports UpdatedBy, the same field that Edit reports.
		/// </summary>
		public static async Task NotifyAfterPost(Tag tag, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string ModuleUrl, bool IncludeModuleUrl)
		{
			var ClientName = Utils.GetClientName();
			var AdminEmails = "";
			var AdminMobiles = "";
			(AdminEmails, AdminMobiles) = await Utils.GetEmailSmsAddress(tag._TableName, tag.EntryID, AdminEmails, AdminMobiles);
			if (AdminEmails != "")
			{
				var Body = ErpWeb.Services.Resources.ResourceTagsController.NewTagNotification_details;
				Body = Body + "Entry ID: " + tag.EntryID.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "Created By: " + tag.CreatedBy.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "Updated By: " + tag.UpdatedBy.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "Deleted By: " + tag.UpdatedBy.ToString() + "<br/>";
				Body = Body + "Chat User: " + tag.ChatUserFK.ToString() + "<br/>";
				// Free-text fields are HTML-encoded because the body is assembled as HTML with
				// <br/> separators, while numeric fields are appended as they are.
				Body = Body + "Tag Name: " + HttpUtility.HtmlEncode(tag.TagName) + "<br/>";
				// SysRef is optional, so its line is left out when it is null rather than printed
				// blank.
				if (tag.SysRef != null) Body = Body + "System Ref: " + HttpUtility.HtmlEncode(tag.SysRef) + "<br/>";

				var AdminEmail = AdminEmails;
				var SenderEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject is the Notify prefix, then the client name in upper case, then the
				// tag title, so a client named "c1" appears as "C1".
				await Utils.SendMail(AdminEmail, SenderEmail, "", "", Body, ErpWeb.Services.Resources.ResourceAppMenus.Notify + ClientName.ToUpper() + ErpWeb.Services.Resources.ResourceTagsController.NewTagNotification_title, true);
				AdminEmail = null;
				SenderEmail = null;
				Body = null;
			}
			if (AdminMobiles != "")
			{
				// The SMS carries only the title and the client name and no record fields, so it
				// is sent even when the email branch was skipped.
				await Utils.SendSMS(AdminMobiles, ErpWeb.Services.Resources.ResourceTagsController.NewTagNotification_title + " on " + ClientName + ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDetails, "", ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDefaultSenderID, "", "");
			}
			return;
		}


		/// <summary>
		/// Saving a tag type sends nothing.
		/// </summary>
		public static void NotifyAfterPost(TagType tagType, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, bool IncludeModuleUrl)
		{
		}

		/// <summary>
		/// Same flow as the tag overload, with to-do fields in the body.
		/// </summary>
		public static async Task NotifyAfterPost(Todo todo, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string ModuleUrl, bool IncludeModuleUrl)
		{
			var ClientName = Utils.GetClientName();
			var AdminEmails = "";
			var AdminMobiles = "";
			(AdminEmails, AdminMobiles) = await Utils.GetEmailSmsAddress(todo._TableName, todo.EntryID, AdminEmails, AdminMobiles);
			if (AdminEmails != "")
			{
				var Body = ErpWeb.Services.Resources.ResourceTodosController.NewTodoNotification_details;
				Body = Body + "Entry ID: " + todo.EntryID.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "Created By: " + todo.CreatedBy.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "Updated By: " + todo.UpdatedBy.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "Deleted By: " + todo.UpdatedBy.ToString() + "<br/>";
				Body = Body + "Chat User: " + todo.ChatUserFK.ToString() + "<br/>";
				Body = Body + "Task: " + HttpUtility.HtmlEncode(todo.TodoTask) + "<br/>";
				// "MMM dd, yyyy" gives an abbreviated month name, a two-digit day and a four-digit
				// year; DueTime uses its default ToString.
				Body = Body + "Due Date: " + todo.DueDate.ToString("MMM dd, yyyy") + "<br/>";
				Body = Body + "Due Time: " + todo.DueTime.ToString() + "<br/>";
				Body = Body + "Is Cancelled: " + todo.IsCancelled.ToString() + "<br/>";
				// DateCompleted is nullable and appears only once set, on a 12-hour clock with
				// AM/PM.
				if (todo.DateCompleted != null) Body = Body + "Date Completed: " + todo.DateCompleted.Value.ToString("dd-MMM-yyyy hh:mm tt") + "<br/>";
				if (todo.SysRef != null) Body = Body + "System Ref: " + HttpUtility.HtmlEncode(todo.SysRef) + "<br/>";

				var AdminEmail = AdminEmails;
				var SenderEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(AdminEmail, SenderEmail, "", "", Body, ErpWeb.Services.Resources.ResourceAppMenus.Notify + ClientName.ToUpper() + ErpWeb.Services.Resources.ResourceTodosController.NewTodoNotification_title, true);
				AdminEmail = null;
				SenderEmail = null;
				Body = null;
			}
			if (AdminMobiles != "")
			{
				await Utils.SendSMS(AdminMobiles, ErpWeb.Services.Resources.ResourceTodosController.NewTodoNotification_title + " on " + ClientName + ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDetails, "", ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDefaultSenderID, "", "");
			}
			return;
		}


		/// <summary>
		/// Saving a to-do priority sends nothing.
		/// </summary>
		public static void NotifyAfterPost(TodoPriority todoPriority, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, bool IncludeModuleUrl)
		{
		}

		public static async Task NotifyAfterPost(TodoChat todoChat, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string ModuleUrl, bool IncludeModuleUrl)
		{
			var ClientName = Utils.GetClientName();
			var AdminEmails = "";
			var AdminMobiles = "";
			(AdminEmails, AdminMobiles) = await Utils.GetEmailSmsAddress(todoChat._TableName, todoChat.EntryID, AdminEmails, AdminMobiles);
			if (AdminEmails != "")
			{
				var Body = ErpWeb.Services.Resources.ResourceTodoChatsController.NewTodoChatNotification_details;
				Body = Body + "Entry ID: " + todoChat.EntryID.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "Created By: " + todoChat.CreatedBy.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "Updated By: " + todoChat.UpdatedBy.ToString() + "<br/>";
				if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "Deleted By: " + todoChat.UpdatedBy.ToString() + "<br/>";
				Body = Body + "To-do: " + todoChat.TodoFK.ToString() + "<br/>";
				Body = Body + "Message: " + HttpUtility.HtmlEncode(todoChat.Message) + "<br/>";
				Body = Body + "Sent By: " + todoChat.SentBy.ToString() + "<br/>";
				Body = Body + "Date Sent: " + todoChat.DateSent.ToString("dd-MMM-yyyy hh:mm tt") + "<br/>";
				if (todoChat.SysRef != null) Body = Body + "System Ref: " + HttpUtility.HtmlEncode(todoChat.SysRef) + "<br/>";

				// This first fetch is used only to test whether any attachments exist; the list is
				// fetched again inside, after the folder check.
				var TodoChatAttachments = await todoChat.TodoChatAttachmentTodoChatFKs(ErpWeb.Services.Resources.ResourceTodoChatAttachmentsController.NewTodoChatAttachmentNotification_summary);
				if (TodoChatAttachments.Any())
				{
					TodoChatAttachments = null;

					var Dir = System.Web.HttpContext.Current.Server.MapPath("/Uploads/TodoChatAttachments/" + ClientName + "/" + todoChat.EntryID.ToString());
					if (System.IO.Directory.Exists(Dir))
					{
						Body += ErpWeb.Services.Resources.ResourceAttachment.LinkText;
						string UploadFromPath = System.Web.HttpContext.Current.Server.MapPath("/Uploads/");
						string Protocol = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/Uploads/";
						var DisplayPath = Dir.Replace(UploadFromPath, Protocol).Replace(@"\", "/");
						var TodoChatAttachments2 = await todoChat.TodoChatAttachmentTodoChatFKs(ErpWeb.Services.Resources.ResourceTodoChatAttachmentsController.NewTodoChatAttachmentNotification_summary);
						foreach (var TodoChatAttachment in TodoChatAttachments2)
						{
							// Null entries, and records whose file is not present in the folder,
							// are skipped, so only files found on disk get links.
							if (TodoChatAttachment == null || !System.IO.File.Exists(System.IO.Path.Combine(Dir, TodoChatAttachment.Filename))) continue;
							// UrlEncode writes spaces as "+", which is replaced with %20 for the
							// path, so "my file.pdf" becomes "my%20file.pdf".
							var Path = DisplayPath + "/" + HttpUtility.UrlEncode(TodoChatAttachment.Filename).Replace("+", "%20");
							Body += "<br/><a href ='" + Path + "' style ='line-height:40px'>" + Path + "</a>";
							Path = null;
						}
						TodoChatAttachments2 = null;
						UploadFromPath = null;
						Protocol = null;
						DisplayPath = null;
					}
					Dir = null;
				}

				var AdminEmail = AdminEmails;
				var SenderEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(AdminEmail, SenderEmail, "", "", Body, ErpWeb.Services.Resources.ResourceAppMenus.Notify + ClientName.ToUpper() + ErpWeb.Services.Resources.ResourceTodoChatsController.NewTodoChatNotification_title, true);
				AdminEmail = null;
				SenderEmail = null;
				Body = null;
			}
			if (AdminMobiles != "")
			{
				await Utils.SendSMS(AdminMobiles, ErpWeb.Services.Resources.ResourceTodoChatsController.NewTodoChatNotification_title + " on " + ClientName + ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDetails, "", ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDefaultSenderID, "", "");
			}
			return;
		}


		/// <summary>
		/// Saving a chat type sends nothing.
		/// </summary>
		public static void NotifyAfterPost(TodoChatType todoChatType, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, bool IncludeModuleUrl)
		{
		}

		/// <summary>
		/// The email for an attachment is delegated to its parent chat, but the SMS is sent here
		/// using this record's own recipient lookup.
		/// </summary>
		public static async Task NotifyAfterPost(TodoChatAttachment todoChatAttachment, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string ModuleUrl, bool IncludeModuleUrl)
		{
			var ClientName = Utils.GetClientName();
			var AdminEmails = "";
			var AdminMobiles = "";
			(AdminEmails, AdminMobiles) = await Utils.GetEmailSmsAddress(todoChatAttachment._TableName, todoChatAttachment.EntryID, AdminEmails, AdminMobiles);
			if (AdminEmails != "")
			{
				// Forwarding needs a positive parent key; with zero or less, no email is sent for
				// the attachment even though recipients were found.
				if (todoChatAttachment.TodoChatFK > 0)
				{
					// The chat overload runs its own recipient lookup for the chat's table, so its
					// recipients can differ from AdminEmails here. The same crudAction is passed
					// on, so an attachment Create prints the chat's CreatedBy.
					await BusinessLogic.NotifyAfterPost(todoChatAttachment.TodoChatTodoChatFK, crudAction, ModuleUrl, IncludeModuleUrl);
				}
			}
			if (AdminMobiles != "")
			{
				// This SMS uses the attachment title; the forwarded chat call may also send its
				// own SMS, so one save can produce two messages.
				await Utils.SendSMS(AdminMobiles, ErpWeb.Services.Resources.ResourceTodoChatAttachmentsController.NewTodoChatAttachmentNotification_title + " on " + ClientName + ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDetails, "", ErpWeb.Services.Resources.ResourceDisplay.NotificationSMSDefaultSenderID, "", "");
			}
			return;
		}


		/// <summary>
		/// Saving a chat attachment type sends nothing.
		/// </summary>
		public static void NotifyAfterPost(TodoChatAttachmentType todoChatAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, bool IncludeModuleUrl)
		{
		}

	}//class
}//namespace
