/*
 * Sends notifications about a ChatBot question record after a create, edit or delete. The method
 * looks up an email address and a mobile number by table name and entry ID. A non-empty address
 * produces an HTML body listing the record's fields, which is mailed with the current user's
 * email. A non-empty number produces a fixed SMS. Either message can go out without the other.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using DataTable = System.Data.DataTable;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The lookup is awaited first. Of the parameters, only crudAction changes the content, by
        /// selecting the Created, Last Updated or Deleted line.
        /// </summary>
        public static async Task MsgInsertChatBotq(ChatBotq ChatBotq, Utils.CrudAction crudAction, string CrudActionBy = "", bool IsSystemUser = false)
        {
            string ClientName = Utils.GetClientName();
            string Recipient = "";
            string MobilePhone = "";
            (Recipient, MobilePhone) = await Utils.GetEmailSmsAddress(ChatBotq._TableName, ChatBotq.EntryID, "", "");

            if (Recipient != "")
            {
                string Body = "ChatBot Data Posted ";
                Body += "<hr />ID: " + ChatBotq.EntryID + "<br />";
                // Edit and Delete both report UpdatedBy. An action other than these three adds no
                // audit line.
                if (crudAction == Utils.CrudAction.Create) Body += "Created By: " + HttpUtility.HtmlEncode(ChatBotq.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) Body += "Last Updated By: " + HttpUtility.HtmlEncode(ChatBotq.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By: " + HttpUtility.HtmlEncode(ChatBotq.UpdatedBy) + "<br />";

                // ChatRequest and ChoiceLetter are always written and HtmlEncoded, because the
                // body is HTML.
                Body += "ChatRequest: " + HttpUtility.HtmlEncode(ChatBotq.ChatRequest) + "<br />";
                Body += "ChoiceLetter: " + HttpUtility.HtmlEncode(ChatBotq.ChoiceLetter) + "<br />";
                // Nullable references add a line only when set. ChatBotClientFK, by contrast, is
                // written unconditionally.
                if (ChatBotq.ParentFK != null)
                    Body += "Parent: " + HttpUtility.HtmlEncode(ChatBotq.ParentFK) + "<br />";
                // These two flags are concatenated directly, without HtmlEncode, and appear in
                // their default string form.
                Body += "NotesRequired: " + ChatBotq.NotesRequired + "<br />";
                Body += "DeleteNotesAfterValidation: " + ChatBotq.DeleteNotesAfterValidation + "<br />";
                if (ChatBotq.ObjectsFK != null)
                    Body += "Applicable Universal Object: " + HttpUtility.HtmlEncode(ChatBotq.ObjectsFK) + "<br />";
                if (ChatBotq.SysRef != null) Body += "REF: " + HttpUtility.HtmlEncode(ChatBotq.SysRef) + "<br />";
                if (ChatBotq.ColName != null) Body += "ColName: " + HttpUtility.HtmlEncode(ChatBotq.ColName) + "<br />";
                Body += "ChatBotClient: " + HttpUtility.HtmlEncode(ChatBotq.ChatBotClientFK) + "<br />";
                if (ChatBotq.ChatBotIntroFK != null)
                    Body += "ChatBotIntro: " + HttpUtility.HtmlEncode(ChatBotq.ChatBotIntroFK) + "<br />";
                // SortOrder, FailureMessage and FailureStep are each optional and null-checked on
                // their own, so any mix of them may appear.
                if (ChatBotq.SortOrder != null) Body += "SortOrder: " + HttpUtility.HtmlEncode(ChatBotq.SortOrder) + "<br />";
                if (ChatBotq.FailureMessage != null) Body += "FailureMessage: " + HttpUtility.HtmlEncode(ChatBotq.FailureMessage) + "<br />";
                if (ChatBotq.FailureStep != null)
                    Body += "FailureStep: " + HttpUtility.HtmlEncode(ChatBotq.FailureStep) + "<br />";

                // The looked-up address is the first SendMail argument and the current user's
                // email the second. The subject upper-cases the client name.
                string Sender = Recipient;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Sender, UserEmail, "", "", Body, "For " + ClientName.ToUpper() + ", ChatBot WebForm Posted");
            }
            // This runs independently of the email branch. The SMS text is fixed apart from the
            // client name.
            if (MobilePhone != "")
            {
                await Utils.SendSMS(MobilePhone, "ChatBot WebForm Posted.\n\nRegards, \n" + ClientName, "", "254", "", "");
            }
        }
    }
}
