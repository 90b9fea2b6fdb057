/*
 * Sends email and SMS notices about an application record, choosing the recipients by CRUD action.
 * The email address from Utils only decides whether any email goes out. The recipients come either
 * from the team-member list or, for edits that advance processing, from the staff of the next
 * processing action, found through the application's latest recorded action. A helper builds the
 * HTML body, which is rebuilt and sent once per recipient from the current user's address. Deletes
 * send nothing, and an SMS goes out only on create.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Emailing

        public async Task SendTalviniaApplicationCrudMessage(TalviniaApplication talviniaApplication, Utils.CrudAction crudAction, string viewName, bool updateProcessingAction)
        {
            // The client name fills the email subject, upper-cased, and the SMS text.
            string clientName = Utils.GetClientName();
            string email = "",
                cellphone = "";

            (email, cellphone) = await Utils.GetEmailSmsAddress(talviniaApplication._TableName, talviniaApplication.EntryID, email, cellphone);

            //Emailing
            if (email != "")
            {
                // This switch picks who gets mail. The address returned above only allows entry
                // here and is never itself a recipient.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        {
                            // Each team member in the returned list gets a separate message, and
                            // an empty list sends nothing.
                            IEnumerable<(string name, string email, int entryId, string orgUnit)> vapiGistTeamMembersEmails = await Utils.GetVapiGistTeamMembersEmailsAsync();
                            foreach ((string name, string email, int entryId, string orgUnit) recipient in vapiGistTeamMembersEmails)
                            {
                                // The body and the sender lookup are rebuilt inside the loop, once
                                // for every recipient.
                                string emailMessageText = await TalviniaApplicationEmailMessageText(talviniaApplication, crudAction);
                                string userEmail = await CommonBusinessLogic.GetUserEmail();

                                await Utils.SendMail(recipient.email, userEmail, "", "", emailMessageText, $"A new item was created on {clientName.ToUpper()} GAL.", true);
                            }
                            break;
                        }
                    case Utils.CrudAction.Edit:
                        {
                            // A processing update changes the recipients from the whole team to
                            // the staff responsible for the next step.
                            if (updateProcessingAction)
                            {
                                var processingActions = await talviniaApplication.TalviniaApplicationProcessingActionTalviniaApplicationFKsAsync("");
                                // The latest action by DateRecorded points to the next step. With
                                // actions recorded at 09:00 and 14:00, the target id of the 14:00
                                // entry is used. If there are no actions, the result is null and
                                // the id is empty.
                                var lastProcessingAction = processingActions.OrderByDescending(s => s.DateRecorded).FirstOrDefault();
                                string nextProcessingActionId = lastProcessingAction == null ? "" : $"{lastProcessingAction.ToTalviniaApplicationProcessingActionFK}";
                                // An empty id means no next step is known, so this edit sends no
                                // email.
                                if (nextProcessingActionId != "")
                                {
                                    // The staff come back as a DataTable whose rows are read
                                    // through string columns named Name and Email.
                                    var nextProcessingActionStaffs = await VapiGistTeamMembersByProcessingActionIdAsync(nextProcessingActionId);

                                    foreach (DataRow dr in nextProcessingActionStaffs.Rows)
                                    {
                                        string nextProcessingActionStaffName = dr.Field<string>("Name");
                                        string nextProcessingActionStaffEmail = dr.Field<string>("Email");

                                        // Rows without an address are skipped, and the loop
                                        // continues with the next staff member.
                                        if (nextProcessingActionStaffEmail == null || nextProcessingActionStaffEmail == "") continue;

                                        string emailMessageText = await TalviniaApplicationEmailMessageText(talviniaApplication, crudAction);
                                        string userEmail = await CommonBusinessLogic.GetUserEmail();

                                        await Utils.SendMail(nextProcessingActionStaffEmail, userEmail, "", "", emailMessageText, $"A new item was created on {clientName.ToUpper()} GAL.", true);
                                    }
                                }
                                // This break leaves the switch, so the team-wide mailing in the
                                // else branch does not run.
                                break;
                            }
                            else
                            {
                                // Without a processing update, an edit notifies the full team,
                                // just as a create does.
                                IEnumerable<(string name, string email, int entryId, string orgUnit)> vapiGistTeamMembersEmails = await Utils.GetVapiGistTeamMembersEmailsAsync();
                                foreach ((string name, string email, int entryId, string orgUnit) recipient in vapiGistTeamMembersEmails)
                                {
                                    string emailMessageText = await TalviniaApplicationEmailMessageText(talviniaApplication, crudAction);
                                    string userEmail = await CommonBusinessLogic.GetUserEmail();

                                    await Utils.SendMail(recipient.email, userEmail, "", "", emailMessageText, $"A new item was created on {clientName.ToUpper()} GAL.", true);
                                }
                                break;
                            }
                        }
                    // A delete sends no email, even when an address was found.
                    case Utils.CrudAction.Delete:
                        break;
                }
            }

            //SMS notification
            if (cellphone != "")
            {
                // Only a create sends an SMS. Edits and deletes send nothing on this channel.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        await Utils.SendSMS(cellphone, $"A new item was created on {clientName} GAL.", "");
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }
            }
        }

        #region EmailMessageText

        /// <summary>
        /// Builds the HTML body for one recipient. The text depends only on the record and the
        /// action, so repeated calls for one notice give the same result. The heading uses the
        /// record's runtime type name, and each optional field is added only when it is not null.
        /// </summary>
        private async Task<string> TalviniaApplicationEmailMessageText(TalviniaApplication talviniaApplication, Utils.CrudAction crudAction)
        {
            var emailMessageText = "";

            //Preamble
            emailMessageText += $"<br/><b><u>{talviniaApplication.GetType().Name} Details:</u></b><br/><br/>";
            // The ID line appears only for creates. The actor lines below cover all three actions.
            if (crudAction == Utils.CrudAction.Create) emailMessageText += $"<b>ID:</b> {talviniaApplication.EntryID}<br/>";
            if (crudAction == Utils.CrudAction.Create) emailMessageText += $"<b>Created By:</b> {HttpUtility.HtmlEncode(talviniaApplication.CreatedBy)}<br/>";
            // Edit and Delete both report UpdatedBy as the actor.
            if (crudAction == Utils.CrudAction.Edit) emailMessageText += $"<b>Updated By:</b> {HttpUtility.HtmlEncode(talviniaApplication.UpdatedBy)}<br/>";
            if (crudAction == Utils.CrudAction.Delete) emailMessageText += $"<b>Deleted By:</b> {HttpUtility.HtmlEncode(talviniaApplication.UpdatedBy)}<br/>";

            //Details
            emailMessageText += $"<b>Department:</b> {talviniaApplication.DepartmentFK.ToString()}<br/>";
            emailMessageText += $"<b>DateApplicationRecieved:</b> {talviniaApplication.DateApplicationRecieved.ToString("yyyy-MM-dd")}<br/>";
            emailMessageText += $"<b>Academic Year:</b> {talviniaApplication.AcademicPeriodFK.ToString()}<br/>";
            // Each name part is HTML-encoded on its own and the parts are joined with spaces.
            emailMessageText += $"<b>Applicant Fullname:</b> {HttpUtility.HtmlEncode(talviniaApplication.ApplicantSurname)} {HttpUtility.HtmlEncode(talviniaApplication.ApplicantFirstName)} {HttpUtility.HtmlEncode(talviniaApplication.ApplicantOtherName)}<br/>";
            emailMessageText += $"<b>Applicant Phone:</b> {HttpUtility.HtmlEncode(talviniaApplication.ApplicantPhone)}<br/>";
            emailMessageText += $"<b>ID Type:</b> {HttpUtility.HtmlEncode(talviniaApplication.IdentificationType)}<br/>";
            if (talviniaApplication.IdentificationNumber != null) emailMessageText += $"<b>ID Number:</b> {HttpUtility.HtmlEncode(talviniaApplication.IdentificationNumber)}<br/>";
            emailMessageText += $"<b>Is Applicant different from Student?:</b> {talviniaApplication.IsApplicantTheStudent.ToString()}<br/>";
            // The student's name and phone are added only when the applicant is not the student.
            if (talviniaApplication.IsApplicantTheStudent == YesNo.No) emailMessageText += $"<b>Student Fullname:</b> {HttpUtility.HtmlEncode(talviniaApplication.StudentSurname)} {HttpUtility.HtmlEncode(talviniaApplication.StudentFirstName)} {HttpUtility.HtmlEncode(talviniaApplication.StudentOtherName)}<br/>";
            if (talviniaApplication.IsApplicantTheStudent == YesNo.No) emailMessageText += $"<b>Student Phone:</b> {HttpUtility.HtmlEncode(talviniaApplication.StudentPhone)}<br/>";
            // Country, region and city print as raw key values with no HTML encoding.
            emailMessageText += $"<b>Student Country</b>{talviniaApplication.CountryFK}</br>";
            emailMessageText += $"<b>Student Region</b>{talviniaApplication.RegionFK}</br>";
            emailMessageText += $"<b>Student HomeTownCityVillage</b>{talviniaApplication.CityFK}</br>";
            emailMessageText += $"<b>Student Address:</b> {HttpUtility.HtmlEncode(talviniaApplication.Address)}<br/>";
            emailMessageText += $"<b>Student Nationality:</b> {talviniaApplication.NationalityFK.ToString()}<br/>";
            emailMessageText += $"<b>Parents Fullname:</b> {HttpUtility.HtmlEncode(talviniaApplication.ParentsName)}<br/>";
            emailMessageText += $"<b>Parents Phone:</b> {HttpUtility.HtmlEncode(talviniaApplication.ParentsPhone)}<br/>";
            // Notes and reference are encoded and shown only when they are present.
            if (talviniaApplication.Notes != null) emailMessageText += $"<b>Notes:</b><br/>{HttpUtility.HtmlEncode(talviniaApplication.Notes)}<br/>";
            if (talviniaApplication.SysRef != null) emailMessageText += $"<b>Reference:</b> {HttpUtility.HtmlEncode(talviniaApplication.SysRef)}<br/>";

            // The returned text begins with a line break, ahead of the heading.
            return emailMessageText;
        }

        #endregion

        #endregion
    }
}
