/*
 * Sends change notifications for five borehole record types. Each Notify method looks up email and
 * SMS destinations for the entity's table name and EntryID. If an email address comes back, it
 * builds an HTML body from the entity's fields and mails it to that address, with the current
 * user's email on CC. If an SMS address comes back, it sends a fixed text message. The two
 * channels are checked separately, so either, both or neither may go out, and the matching Process
 * methods have empty bodies.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a BoreHoleCriteria record; the later Notify methods repeat this flow and
        /// differ only in the fields they add and the subject suffix.
        /// </summary>
        public async Task NotifyBoreHoleCriteriaChange(BoreHoleCriteria entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            String emailAddress = "";
            // The lookup below reassigns both locals to empty strings inside its argument list,
            // passes those in, then overwrites them with the returned pair; an empty result skips
            // that channel.
            String smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress = "", smsAddress = "");
            // Only a non-empty email address leads to mail, so the current-user email lookup
            // further down also runs only in this branch.
            if (emailAddress != "")
            {
                string _body, _to, _cc;
                // The body starts with a fixed literal, and each later field is appended after an
                // HTML line break.
                _body = "21";
                // For EntryID 42 this appends "<br /> EntryID:    42".
                _body += "<br /> EntryID:    " + entity.EntryID;
                // Create reports CreatedBy, while Edit and Delete report UpdatedBy; any other
                // action value adds no user line.
                if (action == Utils.CrudAction.Create) _body += "<br /> 22:    " + entity.CreatedBy;
                if (action == Utils.CrudAction.Edit) _body += "<br /> 22:    " + entity.UpdatedBy;
                if (action == Utils.CrudAction.Delete) _body += "<br /> 22:    " + entity.UpdatedBy;
                _body += "<br /> 1036/BoreHoleCriteriaName  :    " + entity.BoreHoleCriteriaName;
                _to = emailAddress;
                string _emailErp = await CommonBusinessLogic.GetUserEmail();
                // The current user's email goes on CC, so that user receives a copy of every
                // notification.
                _cc = _emailErp;
                // The subject is the same for every action value and includes the client name in
                // upper case.
                await Utils.SendMail(_to, _cc, "", "", _body, "ERROR In " + clientName.ToUpper() + " - BOREHOLE CRITERIA ADD", true, "");
            }
            // This SMS check is independent of the email branch, so a text goes out even when no
            // email address was found.
            if (smsAddress != "")
            {
                // The text carries only the client name and no field of the entity.
                await Utils.SendSMS(smsAddress, "there is an error in " + clientName + " framework", "", "System User", "", "");
            }



        }

        /// <summary>
        /// The body has no statements, so awaiting this call completes at once and changes nothing.
        /// </summary>
        public async Task ProcessBoreHoleIssueChange(BoreHoleIssue entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Notifies about a BoreHoleIssue record, adding its BoreHoleFK, its inspection date and
        /// optional text fields to the email body.
        /// </summary>
        public async Task NotifyBoreHoleIssueChange(BoreHoleIssue entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            String emailAddress = "";
            String smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress = "", smsAddress = "");
            if (emailAddress != "")
            {
                string _body, _to, _cc;
                _body = "21";
                _body += "<br /> EntryID:    " + entity.EntryID;
                if (action == Utils.CrudAction.Create) _body += "<br /> 22:    " + entity.CreatedBy;
                if (action == Utils.CrudAction.Edit) _body += "<br /> 22:    " + entity.UpdatedBy;
                if (action == Utils.CrudAction.Delete) _body += "<br /> 22:    " + entity.UpdatedBy;
                _body += "<br /> 1038/ProductFK  :    " + entity.BoreHoleFK;
                // The date is formatted as a four-digit year, two-digit month and two-digit day,
                // separated by hyphens, so the output does not depend on culture date order.
                _body += "<br /> 1035/InspectionDate  :    " + entity.InspectionDate.ToString("yyyy-MM-dd");
                // Notes and SysRef lines appear only when the value is non-null; an empty string
                // still adds the label with nothing after it.
                if (entity.Notes != null) _body += "<br /> 1405/Notes  :    " + entity.Notes;
                if (entity.SysRef != null) _body += "<br /> 1638/SysRef  :    " + entity.SysRef;
                _to = emailAddress;
                string _emailErp = await CommonBusinessLogic.GetUserEmail();
                _cc = _emailErp;
                await Utils.SendMail(_to, _cc, "", "", _body, "ERROR In " + clientName.ToUpper() + " - BOREHOLE ISSUE ADD", true, "");
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "there is an error in " + clientName + " framework", "", "System User", "", "");
            }


        }

        /// <summary>
        /// The body is empty, so a call has no effect.
        /// </summary>
        public async Task ProcessBoreHoleIssueDetailsChange(BoreHoleIssueDetails entity, Utils.CrudAction action)
        {
        }
       
        /// <summary>
        /// Notifies about a BoreHoleIssueDetails record, linking it to its issue and criteria
        /// through the two foreign-key values added below.
        /// </summary>
        public async Task NotifyBoreHoleIssueDetailsChange(BoreHoleIssueDetails entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            String emailAddress = "";
            String smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress = "", smsAddress = "");
            if (emailAddress != "")
            {
                string _body, _to, _cc;
                _body = "21";
                _body += "<br /> EntryID:    " + entity.EntryID;
                if (action == Utils.CrudAction.Create) _body += "<br /> 22:    " + entity.CreatedBy;
                if (action == Utils.CrudAction.Edit) _body += "<br /> 22:    " + entity.UpdatedBy;
                if (action == Utils.CrudAction.Delete) _body += "<br /> 22:    " + entity.UpdatedBy;
                _body += "<br /> 1030/BoreHoleIssueFK  :    " + entity.BoreHoleIssueFK;
                _body += "<br /> 1036/BoreHoleCriteriaFK  :    " + entity.BoreHoleCriteriaFK;
                // MeasuredValue is joined by plain string concatenation, so it appears in its
                // default text form.
                _body += "<br /> 1409/MeasuredValue  :    " + entity.MeasuredValue;
                if (entity.Notes != null) _body += "<br /> 1405/Notes  :    " + entity.Notes;
                if (entity.SysRef != null) _body += "<br /> 1638/SysRef  :    " + entity.SysRef;
                _to = emailAddress;
                string _emailErp = await CommonBusinessLogic.GetUserEmail();
                _cc = _emailErp;
                // The subject suffix here names issue details, which keeps these emails apart from
                // the parent issue's notifications.
                await Utils.SendMail(_to, _cc, "", "", _body, "ERROR In " + clientName.ToUpper() + " - BOREHOLE ISSUE DETAILS ADD", true, "");
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "there is an error in " + clientName + " framework", "", "System User", "", "");
            }


        }

        /// <summary>
        /// The body is empty, so a call has no effect.
        /// </summary>
        public async Task ProcessBoreHoleUsageChange(BoreHoleUsage entity, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Notifies about a BoreHoleUsage record, adding its BoreHoleFK and BoreHoleUsageTypeFK
        /// along with the optional Notes and SysRef.
        /// </summary>
        public async Task NotifyBoreHoleUsageChange(BoreHoleUsage entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            String emailAddress = "";
            String smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress = "", smsAddress = "");
            if (emailAddress != "")
            {
                string _body, _to, _cc;
                _body = "21";
                _body += "<br /> EntryID:    " + entity.EntryID;
                if (action == Utils.CrudAction.Create) _body += "<br /> 22:    " + entity.CreatedBy;
                if (action == Utils.CrudAction.Edit) _body += "<br /> 22:    " + entity.UpdatedBy;
                if (action == Utils.CrudAction.Delete) _body += "<br /> 22:    " + entity.UpdatedBy;
                _body += "<br /> 1038/ProductFK  :    " + entity.BoreHoleFK;
                _body += "<br /> 1037/BoreHoleUsageTypeFK  :    " + entity.BoreHoleUsageTypeFK;
                // Only non-null Notes and SysRef are appended, in the same way as in the issue
                // notifiers.
                if (entity.Notes != null) _body += "<br /> 1405/Notes  :    " + entity.Notes;
                if (entity.SysRef != null) _body += "<br /> 1638/SysRef  :    " + entity.SysRef;
                _to = emailAddress;
                string _emailErp = await CommonBusinessLogic.GetUserEmail();
                _cc = _emailErp;
                await Utils.SendMail(_to, _cc, "", "", _body, "ERROR In " + clientName.ToUpper() + " - BOREHOLE USAGE ADD", true, "");
            }
            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "there is an error in " + clientName + " framework", "", "System User", "", "");
            }


        }

        /// <summary>
        /// The body is empty, so a call has no effect.
        /// </summary>
        public async Task ProcessBoreHoleUsageTypeChange(BoreHoleUsageType entity, Utils.CrudAction action)
        {
        }
    

        /// <summary>
        /// Notifies about a BoreHoleUsageType record, adding its name and description.
        /// </summary>
        public async Task NotifyBoreHoleUsageTypeChange(BoreHoleUsageType entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            String emailAddress = "";
            String smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress = "", smsAddress = "");
            if (emailAddress != "")
            {
                string _body, _to, _cc;
                // Unlike the other notifiers, no EntryID line is added here, although EntryID is
                // still used for the address lookup above.
                _body = "21";
                if (action == Utils.CrudAction.Create) _body += "<br /> 22:    " + entity.CreatedBy;
                if (action == Utils.CrudAction.Edit) _body += "<br /> 22:    " + entity.UpdatedBy;
                if (action == Utils.CrudAction.Delete) _body += "<br /> 22:    " + entity.UpdatedBy;
                _body += "<br /> 1414/BoreHoleUsageTypeName  :    " + entity.BoreHoleUsageTypeName;
                // Name and description are appended without a null check, so a null value gives a
                // label with nothing after it.
                _body += "<br /> 1415/BoreHoleUsageTypeDescription  :    " + entity.BoreHoleUsageTypeDescription;
                _to = emailAddress;
                string _emailErp = await CommonBusinessLogic.GetUserEmail();
                _cc = _emailErp;
                await Utils.SendMail(_to, _cc, "", "", _body, "ERROR In " + clientName.ToUpper() + " - BOREHOLE USAGE TYPE ADD", true, "");
            }
            if (smsAddress != "")
            {
                // As in the other notifiers, the SMS text is the same fixed message whatever the
                // record type.
                await Utils.SendSMS(smsAddress, "there is an error in " + clientName + " framework", "", "System User", "", "");
            }


        }

    }

    
}
