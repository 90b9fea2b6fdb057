/*
 * Sends an email and SMS notice after a create, edit or delete of four record kinds: non-corporate
 * groups, their members, member management entries and patient accommodation. It also supplies
 * validation hooks for three of them. Each TransactionProcess looks up the email and SMS
 * destinations for the record's table and entry id, builds an HTML body of translated uppercase
 * labels and field values, and mails it with the current user's address as the second address. It
 * then sends a short SMS with the translated caption and client name. The methods share no state;
 * each one works only through the Utils, CommonBusinessLogic and TranslateTerm helpers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Net.Mail;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a change to a group record; crudAction chooses which audit line (created,
        /// updated or deleted by) goes into the body.
        /// </summary>
        public static async Task TransactionProcess(NoncorporateGroup Data, Utils.CrudAction crudAction)
        {
            // The client name ends both messages: uppercased in the email subject, unchanged in
            // the SMS text.
            var clientDetail = Utils.GetClientName();
            // Both start empty and go into GetEmailSmsAddress, whose returned tuple replaces them;
            // an empty string means no destination, so that channel is skipped.
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(Data._TableName, Data.EntryID, email, sms);

            // Email and SMS are decided separately, so a table may get either one, both or
            // neither.
            if (email != "")
            {
                string body = "";
                // The body opens with a translated heading and a blank line; every later entry has
                // the form "LABEL : value<br/>", with the label translated in the record's
                // language and uppercased.
                body = "TransGroup".TranslateTerm(Const.Services.TermCrudForm, Data.LangID) + "<br/><br/>";
                body = body + "EntryId".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.EntryID + "<br/>";
                // At most one of these three lines matches. The Delete line shows the UpdatedBy
                // value under the DeletedBy label.
                if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "DeletedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                // Optional keys appear only when set. "###,###,###" groups thousands using the
                // current culture's separator, e.g. 1234567 becomes "1,234,567", and a value of 0
                // prints nothing after the colon.
                if (Data.ParentFK != null) body = body + "ParentFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.ParentFK.Value.ToString("###,###,###") + "<br/>";
                // The name has no null check and is always written.
                body = body + "NoncorporateGroupName".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.NoncorporateGroupName + "<br/>";
                if (Data.Notes != null) body = body + "Notes".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.Notes + "<br/>";
                if (Data.SysRef != null) body = body + "SysRef".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.SysRef + "<br/>";
                if (Data.DepartmentFK != null) body = body + "DepartmentFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.DepartmentFK.Value.ToString("###,###,###") + "<br/>";
                if (Data.MemberSql != null) body = body + "MemberSql".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.MemberSql + "<br/>";
                if (Data.Email != null) body = body + "Email".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.Email + "<br/>";
                if (Data.BelongsTo != null) body = body + "BelongsTo".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.BelongsTo.Value.ToString("###,###,###") + "<br/>";

                var alertEmail = email;

                // The current user's email is passed as the second address to SendMail.
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is the translated table caption plus the client name, all
                // uppercased, e.g. caption "Group" and client "north" give "GROUP : NORTH".
                await Utils.SendMail(alertEmail,
                        userEmail,
                        "",
                        "",
                        body,
                        "##CaptionNoncorporateGroup".TranslateTerm(Const.Services.TermTable, Data.LangID).ToUpper() + " : " + clientDetail.ToUpper(), true);

                // Clear data
                alertEmail = null;
                userEmail = null;

                body = null;
            }

            // The SMS is sent whether or not an email went out, and after the email when both are
            // configured.
            if (sms != "")
            {
                // The SMS text is not uppercased, unlike the email subject, and carries only the
                // caption and client name, with no record fields.
                await Utils.SendSMS(sms, "##CaptionNoncorporateGroup".TranslateTerm(Const.Services.TermTable, Data.LangID) + " : " + clientDetail, "", "03", "", "");
            }
        }

        #region NoncorporateGroupMembers
        /// <summary>
        /// Member validation delegates entirely to CommonBusinessLogic.ValidateCustomer for
        /// NoncorporateNoncorporateFK, with both flags false; crudAction is not read, so the same
        /// check runs for every action.
        /// </summary>
        public static async Task Validate(NoncorporateGroupMembers Data, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(Data.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// Follows the same email-then-SMS flow as the group version, with member-specific fields.
        /// </summary>
        public static async Task TransactionProcess(NoncorporateGroupMembers Data, Utils.CrudAction crudAction, string sentFrom = "ws", bool isBatch = false)
        {
            var clientDetail = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(Data._TableName, Data.EntryID, email, sms);

            if (email != "")
            {
                string body = "";
                body = "TransGroup".TranslateTerm(Const.Services.TermCrudForm, Data.LangID) + "<br/><br/>";
                body = body + "EntryId".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "DeletedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                // Both keys are always written with plain ToString(), with no thousands grouping,
                // so 1234567 prints as "1234567" and 0 prints as "0".
                body = body + "NoncorporateFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.NoncorporateFK.ToString() + "<br/>";
                body = body + "NoncorporateGroupFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.NoncorporateGroupFK.ToString() + "<br/>";
                // SysRef is the only optional field for members.
                if (Data.SysRef != null) body = body + "SysRef".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.SysRef + "<br/>";

                var alertEmail = email;

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(alertEmail,
                        userEmail,
                        "",
                        "",
                        body,
                        "##CaptionNoncorporateGroupMembers".TranslateTerm(Const.Services.TermTable, Data.LangID).ToUpper() + " : " + clientDetail.ToUpper(), true);

                // Clear data
                alertEmail = null;
                userEmail = null;

                body = null;
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, "##CaptionNoncorporateGroupMembers".TranslateTerm(Const.Services.TermTable, Data.LangID) + " : " + clientDetail, "", "03", "", "");
            }
        }

        /// <summary>
        /// Management entries pass validation for every action; the method returns an already
        /// completed task, so callers can await it like the async validators.
        /// </summary>
        public static Task Validate(NoncorporateGroupMembersManagement Data, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same flow as the other notifiers, adding department and start/stop dates to the body.
        /// </summary>
        public static async Task TransactionProcess(NoncorporateGroupMembersManagement Data, Utils.CrudAction crudAction, string sentFrom = "ws", bool isBatch = false)
        {
            var clientDetail = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(Data._TableName, Data.EntryID, email, sms);

            if (email != "")
            {
                string body = "";
                body = "TransGroup".TranslateTerm(Const.Services.TermCrudForm, Data.LangID) + "<br/><br/>";
                body = body + "EntryId".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "DeletedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                // These keys have no null check and use plain ToString(), unlike the grouped
                // format used for nullable keys elsewhere in the file.
                body = body + "NoncorporateGroupMembersFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.NoncorporateGroupMembersFK.ToString() + "<br/>";
                body = body + "DepartmentFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.DepartmentFK.ToString() + "<br/>";
                // Dates use a fixed 24-hour "yyyy-MM-dd HH:mm:ss" pattern, so their layout does
                // not follow the record's language.
                body = body + "DateStarted".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.DateStarted.ToString("yyyy-MM-dd HH:mm:ss") + "<br/>";
                // DateStopped is written only when present; an open-ended entry has no stop line.
                if (Data.DateStopped != null) body = body + "DateStopped".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.DateStopped.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br/>";
                if (Data.SysRef != null) body = body + "SysRef".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.SysRef + "<br/>";

                var alertEmail = email;

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(alertEmail,
                        userEmail,
                        "",
                        "",
                        body,
                        "##CaptionNoncorporateGroupMembersManagement".TranslateTerm(Const.Services.TermTable, Data.LangID).ToUpper() + " : " + clientDetail.ToUpper(), true);

                // Clear data
                alertEmail = null;
                userEmail = null;

                body = null;
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, "##CaptionNoncorporateGroupMembersManagement".TranslateTerm(Const.Services.TermTable, Data.LangID) + " : " + clientDetail, "", "03", "", "");
            }
        }
        #endregion

        #region PatientAccommodation
        /// <summary>
        /// Accommodation records pass validation for every action and return a completed task.
        /// </summary>
        public static Task Validate(PatientAccommodation Data, Utils.CrudAction crudAction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The richest body in the file: patient, movement, classification, illness flags, day and
        /// hour totals and the printout value.
        /// </summary>
        public static async Task TransactionProcess(PatientAccommodation Data, Utils.CrudAction crudAction, string sentFrom = "ws", bool isBatch = false)
        {
            var clientDetail = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(Data._TableName, Data.EntryID, email, sms);

            if (email != "")
            {
                string body = "";
                body = "TransGroup".TranslateTerm(Const.Services.TermCrudForm, Data.LangID) + "<br/><br/>";
                body = body + "EntryId".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "DeletedBy".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.UpdatedBy + "<br/>";
                // PatientFK and BelongsTo are optional and omitted when null.
                if (Data.PatientFK != null) body = body + "PatientFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.PatientFK.Value.ToString("###,###,###") + "<br/>";
                if (Data.BelongsTo != null) body = body + "BelongsTo".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.BelongsTo.Value.ToString("###,###,###") + "<br/>";
                body = body + "MovementDate".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.MovementDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br/>";
                // These keys are always written with thousands grouping, so a key of 0 shows an
                // empty value after the colon.
                body = body + "PatientClassFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.PatientClassFK.ToString("###,###,###") + "<br/>";
                body = body + "DispositionFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.DispositionFK.ToString("###,###,###") + "<br/>";
                body = body + "DepartmentFK".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.DepartmentFK.ToString("###,###,###") + "<br/>";
                // Both illness values use the same grouped integer pattern; 0 prints nothing after
                // the colon.
                body = body + "PreviousCriticalIllness".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.PreviousCriticalIllness.ToString("###,###,###") + "<br/>";
                body = body + "CurrentCriticalIllness".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.CurrentCriticalIllness.ToString("###,###,###") + "<br/>";
                // Convert.ToDecimal turns PausedDays into a decimal whatever its numeric type, so
                // one two-decimal format can be applied.
                var pausedDays = Convert.ToDecimal(Data.PausedDays);
                // "###,###,###.00" keeps two decimals and drops leading zeros, e.g. 1234.5 gives
                // "1,234.50", 0.5 gives ".50" and 0 gives ".00".
                body = body + "PausedDays".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + pausedDays.ToString("###,###,###.00") + "<br/>";
                // AccommodationHours goes through the same decimal conversion and two-decimal
                // format as PausedDays.
                var accommodationHours = Convert.ToDecimal(Data.AccommodationHours);
                body = body + "AccommodationHours".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + accommodationHours.ToString("###,###,###.00") + "<br/>";
                // PACPrintOut is concatenated with its default string conversion, with no null
                // check or formatting.
                body = body + "PACPrintOut".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.PACPrintOut + "<br/>";
                if (Data.SysRef != null) body = body + "SysRef".TranslateTerm(Const.Services.TermCrudForm, Data.LangID).ToUpper() + " : " + Data.SysRef + "<br/>";

                var alertEmail = email;

                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The sender, subject pattern and SMS step match the other notifiers; only the
                // caption term differs.
                await Utils.SendMail(alertEmail,
                        userEmail,
                        "",
                        "",
                        body,
                        "##CaptionPatientAccommodation".TranslateTerm(Const.Services.TermTable, Data.LangID).ToUpper() + " : " + clientDetail.ToUpper(), true);

                // Clear data
                alertEmail = null;
                userEmail = null;

                body = null;
            }

            if (sms != "")
            {
                // The fixed "03" and empty arguments match every other SendSMS call in this file.
                await Utils.SendSMS(sms, "##CaptionPatientAccommodation".TranslateTerm(Const.Services.TermTable, Data.LangID) + " : " + clientDetail, "", "03", "", "");
            }
        }
        #endregion



    }
}
