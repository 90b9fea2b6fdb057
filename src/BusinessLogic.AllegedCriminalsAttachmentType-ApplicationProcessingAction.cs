/*
 * Builds and sends mail and SMS notifications for several record kinds, and holds the check hooks
 * that run for them. Each notification method takes the same path. It looks up the email address
 * and SMS number tied to the record's table name and EntryID, and builds and sends an HTML body
 * when an address comes back. It then sends a one-line SMS when a number comes back. Most check
 * methods just return true; one awaits a customer validation first, and an overload merges a
 * processing action into a list of existing ones.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mail and SMS are independent: either, both or neither goes out, depending on which
        /// looked-up value is non-empty. The method itself has no path that returns false.
        /// </summary>
        public async Task<bool> givenAttachmentTypeSendmail(AllegedCriminalsAttachmentType criminalTrackingList, Utils.CrudAction crudAction, string currentLanguage = "", bool dlt = false)
        {

            // The client name appears in the mail subject in upper case and in the SMS text
            // unchanged.
            string client = Utils.GetClientName();
            string to = "";
            // Both start empty and are replaced by the pair that GetEmailSmsAddress returns for
            // this table name and EntryID; an empty string afterwards means that channel is
            // skipped.
            string sms_number = "";

            (to, sms_number) = await Utils.GetEmailSmsAddress(criminalTrackingList._TableName, criminalTrackingList.EntryID, to, sms_number);


            if (to != "")
            {
                string mailSubject = "";
                if (crudAction == Utils.CrudAction.Create) switch (currentLanguage) { default: mailSubject = "ERP : Alleged criminals attachment type created"; break; }
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                string body = "Hello,<br> New alleged criminals attachment type has been created. Following is the details:-<br><br>";
                // The body is built by concatenating label, tab and value, with <br><br> between
                // entries.
                body += "Reference Number:\t" + criminalTrackingList.EntryID.ToString() + "<br><br>";

                // At most one audit line is added: CreatedBy for Create, UpdatedBy for Edit or
                // Delete, and none for any other action.
                if (crudAction == Utils.CrudAction.Create) body += "Created By:\t" + criminalTrackingList.CreatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Edit)   body += "Last Modified By:\t" + criminalTrackingList.UpdatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Delete) body += "Last Modified By:\t" + criminalTrackingList.UpdatedBy.ToString() + "<br><br>";

                // The free-text name is HTML-encoded because it lands in an HTML body, while the
                // IDs and flags below are appended through ToString without encoding.
                body += "Name:\t" + HttpUtility.HtmlEncode(criminalTrackingList.AllegedCriminalsAttachmentTypeName) + "<br><br>";

                // The bool prints as True or False.
                body += "IsRequired:\t" + criminalTrackingList.IsRequired.ToString() + "<br><br>";

                string fromEmail = to;
                string fromPwd =
                    await CommonBusinessLogic.GetUserEmail();
                // The subject is built here from the upper-cased client name. The looked-up
                // address and the GetUserEmail result go in as the first two arguments, with the
                // HTML body and true.
                await Utils.SendMail(fromEmail, fromPwd, "", "", body, client.ToUpper() + ": Alleged criminals attachment type notification", true, "");


                fromEmail = null; fromPwd = null; body = null;
            }

            if (sms_number != "")
            {
                // The SMS text is fixed apart from the client name.
                await Utils.SendSMS(sms_number, "ERP : Alleged criminals attachment type has been created by " + client + ".");
            }

            return true;
        }

        /// <summary>
        /// Awaits CommonBusinessLogic.ValidateCustomer on NoncorporateNoncorporateFK, then returns
        /// true; crudAction is not read, so every action runs the same check.
        /// </summary>
        public async Task<bool> verifyAnniversaryProfile(AnniversaryProfile model, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(model.NoncorporateNoncorporateFK);

            return true;
        }

        /// <summary>
        /// Same lookup, mail and SMS flow for an anniversary profile. Optional fields are appended
        /// only when non-null, so the body lists only the values the record holds.
        /// </summary>
        public async Task<bool> givenAnniversaryProfileSendmail(AnniversaryProfile model, Utils.CrudAction crudAction, string currentLanguage = "", bool dlt = false)
        {

            string client = Utils.GetClientName();
            string to = "";
            string sms_number = "";

            (to, sms_number) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, to, sms_number);


            if (to != "")
            {
                string mailSubject = "";
                if (crudAction == Utils.CrudAction.Create) mailSubject = "ERP : Anniversary profile created";
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                string body = "Hello,<br> New anniversary profile has been created. Following is the details:-<br><br>";


                body += "Reference Number:\t" + model.EntryID.ToString() + "<br><br>";

                if (crudAction == Utils.CrudAction.Create) body += "Created By:\t" + model.CreatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Edit)   body += "Last Modified By:\t" + model.UpdatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Delete) body += "Last Modified By:\t" + model.UpdatedBy.ToString() + "<br><br>";

                body += "Noncorporate:\t" + model.NoncorporateFK.ToString() + "<br><br>";
                body += "Anniversary Type:\t" + model.AnniversaryTypeFK.ToString() + "<br><br>";
                // Prints the day without a leading zero, the month abbreviated in the current
                // culture, and a four-digit year.
                body += "Effective Date:\t" + model.EffectiveDate.ToString("d MMM yyyy") + "<br><br>";
                // Whenever FrequencyFK is set, the FrequencyFrequencyFK navigation must be loaded;
                // otherwise reading FrequencyName throws. The line shows the key and the encoded
                // name together.
                if (model.FrequencyFK != null) body += "Frequency:\t" + model.FrequencyFK + " - " + HttpUtility.HtmlEncode(model.FrequencyFrequencyFK.FrequencyName) + "<br><br>";




                // Notes and SysRef are free text, so both are HTML-encoded like the name fields.
                if (model.Notes != null) body += "Notes:\t" + HttpUtility.HtmlEncode(model.Notes) + "<br><br>";

                if (model.SysRef != null) body += "Ref:\t" + HttpUtility.HtmlEncode(model.SysRef) + "<br><br>";

                string fromEmail = to;
                string fromPwd =
                    await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmail, fromPwd, "", "", body, client.ToUpper() + ": New anniversary profile notification", true, "");


                fromEmail = null; fromPwd = null; body = null;
            }
            if (sms_number != "")
            {
                await Utils.SendSMS(sms_number, "ERP : New anniversary profile has been created by " + client + ".");
            }
            return true;
        }

        /// <summary>
        /// Returns true for every action without inspecting the model.
        /// </summary>
        public async Task<bool> verifyAnniversaryType(AnniversaryType model, Utils.CrudAction crudAction)
        {
            return true;
        }

        /// <summary>
        /// Same flow for an anniversary type; the body carries only the reference number, the audit
        /// line and the encoded name.
        /// </summary>
        public async Task<bool> givenAnniversaryTypeSendmail(AnniversaryType model, Utils.CrudAction crudAction, string currentLanguage = "", bool dlt = false)
        {

            string client = Utils.GetClientName();
            string to = "";
            string sms_number = "";

            (to, sms_number) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, to, sms_number);


            if (to != "")
            {
                string mailSubject = "";
                if (crudAction == Utils.CrudAction.Create) mailSubject = "ERP : Anniversary type created";
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                string body = "Hello,<br> New anniversary type has been created. Following is the details:-<br><br>";


                body += "Reference Number:\t" + model.EntryID.ToString() + "<br><br>";

                if (crudAction == Utils.CrudAction.Create) body += "Created By:\t" + model.CreatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Edit)   body += "Last Modified By:\t" + model.UpdatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Delete) body += "Last Modified By:\t" + model.UpdatedBy.ToString() + "<br><br>";

                body += "Name:\t" + HttpUtility.HtmlEncode(model.AnniversaryTypeName) + "<br><br>";

                string fromEmail = to;
                string fromPwd =
                    await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmail, fromPwd, "", "", body, client.ToUpper() + ": New anniversary type notification", true, "");


                fromEmail = null; fromPwd = null; body = null;
            }
            if (sms_number != "")
            {
                await Utils.SendSMS(sms_number, "ERP : New anniversary type has been created by " + client + ".");
            }
            return true;
        }

        /// <summary>
        /// Returns true for every action without inspecting the model.
        /// </summary>
        public async Task<bool> verifyApplicationItem(ApplicationItem model, Utils.CrudAction crudAction)
        {
            return true;
        }

        /// <summary>
        /// Same flow for an application item, with optional fields added only when non-null.
        /// </summary>
        public async Task<bool> givenApplicationItemSendmail(ApplicationItem model, Utils.CrudAction crudAction, string currentLanguage = "", bool dlt = false)
        {

            string client = Utils.GetClientName();
            string to = "";
            string sms_number = "";

            (to, sms_number) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, to, sms_number);


            if (to != "")
            {
                string mailSubject = "";
                if (crudAction == Utils.CrudAction.Create) mailSubject = "ERP : Application item created";
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                string body = "Hello,<br> New application item has been created. Following is the details:-<br><br>";


                body += "Reference Number:\t" + model.EntryID.ToString() + "<br><br>";

                if (crudAction == Utils.CrudAction.Create) body += "Created By:\t" + model.CreatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Edit)   body += "Last Modified By:\t" + model.UpdatedBy.ToString() + "<br><br>";
                if (crudAction == Utils.CrudAction.Delete) body += "Last Modified By:\t" + model.UpdatedBy.ToString() + "<br><br>";

                body += "Name:\t" + HttpUtility.HtmlEncode(model.ApplicationItemName) + "<br><br>";
                // The three-section format prints positives with group separators, negatives in
                // parentheses and zero as nothing; for example 1234 gives 1,234 and -5 gives (5).
                if (model.ObjectsFK != null) body += "Objects Fk:\t" + model.ObjectsFK.Value.ToString("#,##0.##;(#,##0.##);#") + "<br><br>";

                // ColWhere and ColSelect are shown as encoded text, so any markup in them appears
                // literally in the mail.
                if (model.ColWhere != null) body += "Column Where:\t" + HttpUtility.HtmlEncode(model.ColWhere) + "<br><br>";

                if (model.ColSelect != null) body += "Column Select:\t" + HttpUtility.HtmlEncode(model.ColSelect) + "<br><br>";
                if (model.SysRef != null) body += "Ref:\t" + HttpUtility.HtmlEncode(model.SysRef) + "<br><br>";

                string fromEmail = to;
                string fromPwd =
                    await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(fromEmail, fromPwd, "", "", body, client.ToUpper() + ": New application item notification", true, "");


                fromEmail = null; fromPwd = null; body = null;
            }
            if (sms_number != "")
            {
                await Utils.SendSMS(sms_number, "ERP : New application item has been created by " + client + ".");
            }
            return true;
        }

        /// <summary>
        /// Returns true for every action without inspecting the model.
        /// </summary>
        public async Task<bool> verifyApplicationProcessingAction(ApplicationProcessingAction model, Utils.CrudAction crudAction)
        {
            return true;
        }

        /// <summary>
        /// Merges the model into the processing actions for EntryID and returns the merged list.
        /// The model is appended unless an active entry already has the same ObjectsFK and
        /// ActionAfterFK.
        /// </summary>
        public async Task<List<ApplicationProcessingAction>> verifyApplicationProcessingAction(ApplicationProcessingAction model, Utils.CrudAction crudAction, int EntryID, List<ApplicationProcessingAction> applicationProcessingActionList = null)
        {
            // The list is loaded from the database only when the caller passes none. A caller that
            // already holds the list can pass it in and skip the query.
            if (applicationProcessingActionList == null) applicationProcessingActionList = await new DbModelApplicationProcessingAction().Select(EntryID, DbModelConnString.connString);

            // Find returns the first matching entry or null, so any one match is enough to block
            // the append.
            ApplicationProcessingAction _applicationProcessingActionList = applicationProcessingActionList.Find(aa =>
            {
                // Only existing entries need ActiveStatusFK 1; the model's own status is not
                // checked. For example, an existing entry with ObjectsFK 3, ActionAfterFK 7 and
                // status 1 blocks a model with 3 and 7, but the same entry with status 2 does not.
                return (aa.ObjectsFK == model.ObjectsFK && aa.ActionAfterFK == model.ActionAfterFK && aa.ActiveStatusFK == 1);
            });

            // A passed-in list is changed in place, so the caller sees the append. Calling again
            // with the same model adds it a second time unless the model itself has ActiveStatusFK
            // 1.
            if (_applicationProcessingActionList == null)
                applicationProcessingActionList.Add(model);

            // The returned list is the same instance that was passed in or loaded.
            return applicationProcessingActionList;
        }


    }
}
