/*
 * Implements per-entity business steps for vessels, staff report attachment types, engine types
 * and operational areas. Each entity has a validation method or a notification method, and some
 * have both. The validation methods hand a customer reference to
 * CommonBusinessLogic.ValidateCustomer. The notification methods get the client name, work out an
 * email and an SMS address, and then send to whichever address is non-empty. All except Vessel
 * look up their recipients by the record's table name and entry id, and build a pipe-separated
 * line of field values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Vessels
        /// <summary>
        /// Passes the vessel's CorporateBuiltBy to ValidateCustomer with both flags false, without
        /// a null check and regardless of the action.
        /// </summary>
        public async Task VesselLogic(Vessel vessel, Utils.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(vessel.CorporateBuiltBy, false, false);
        }

        /// <summary>
        /// The email address is set to a fixed non-empty value and the SMS address to empty, so the
        /// mail branch runs on every call and the SMS branch never does.
        /// </summary>
        public async Task Vessel(Vessel vessel, Utils.CrudAction action, string OldItem, bool NotifyEmail)
        {
            // The client name is put into the translated notification label, for example
            // "notification | ClientName" in the user's language.
            string client = Utils.GetClientName();

            string emailAddress, smsAddress;
            emailAddress = "notifications@mail.example";
            smsAddress = "";

            if (emailAddress != "")
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Templates.NotificationTemplate(), Utils.Translate("notification") + " | " + client, true,"");

            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, Utils.Translate("notification") + " | " + client, "", "", "", "");
        }
        #endregion

        #region StaffReportIssuesAttachmentType
        public async Task StaffReportIssuesAttachmentType(StaffReportIssuesAttachmentType staffreportissuesattachmenttype, Utils.CrudAction action, string OldItem, bool NotifyEmail)
        {
            string client = Utils.GetClientName();

            string emailAddress, smsAddress;
            emailAddress = ""; smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(staffreportissuesattachmenttype._TableName, staffreportissuesattachmenttype.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string Subject;

                Subject = "staffreportissuesattachmenttype: ";
                Subject = Subject + "entryid = " + staffreportissuesattachmenttype.EntryID.ToString() + " | ";
                // Only one audit field is added, chosen by action: Create adds createdby, Edit or
                // Delete adds updatedby, and any other action adds neither.
                if (action == Utils.CrudAction.Create) Subject = Subject + "createdby = " + staffreportissuesattachmenttype.CreatedBy.ToString() + " | ";
                if (action == Utils.CrudAction.Edit) Subject = Subject + "updatedby = " + staffreportissuesattachmenttype.UpdatedBy.ToString() + " | ";
                if (action == Utils.CrudAction.Delete) Subject = Subject + "updatedby = " + staffreportissuesattachmenttype.UpdatedBy.ToString() + " | ";
                Subject = Subject + "staffreportissuesattachmenttypename = " + staffreportissuesattachmenttype.StaffReportIssuesAttachmentTypeName + " | ";
                Subject = Subject + "isrequired = " + staffreportissuesattachmenttype.IsRequired.ToString() + " | ";

                // The client name is upper-cased in the mail label but left as is in the SMS text.
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Subject, "notification | " + client.ToUpper() + " | staffreportissuesattachmenttype", true,"");
            }

            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, "staffreportissuesattachmenttype | " + client + " | notification", "", "sysnotices", "", "");
        }
        #endregion

        #region EngineType
        public async Task EngineTypeLogic(EngineType enginetype, Utils.CrudAction action)
        {
            // Validation runs only when BuiltBy has a value; a null BuiltBy skips the customer
            // check entirely, even though the value checked is CorporateBuiltBy.
            if (enginetype.BuiltBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer(enginetype.CorporateBuiltBy, false, false);
            }
        }

        public async Task EngineType(EngineType enginetype, Utils.CrudAction action, string OldItem, bool NotifyEmail)
        {
            string client = Utils.GetClientName();

            string emailAddress, smsAddress;
            emailAddress = ""; smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(enginetype._TableName, enginetype.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string Subject;

                Subject = "enginetype: ";
                Subject = Subject + "entryid = " + enginetype.EntryID.ToString() + " | ";
                if (action == Utils.CrudAction.Create) Subject = Subject + "createdby = " + enginetype.CreatedBy.ToString() + " | ";
                if (action == Utils.CrudAction.Edit) Subject = Subject + "updatedby = " + enginetype.UpdatedBy.ToString() + " | ";
                if (action == Utils.CrudAction.Delete) Subject = Subject + "updatedby = " + enginetype.UpdatedBy.ToString() + " | ";
                Subject = Subject + "enginetypename = " + enginetype.EngineTypeName + " | ";
                // Each optional field is appended only when it is not null, so the line lists just
                // the values that are set. The "0.##" format keeps at most two decimals, for
                // example 1234.567 becomes "1234.57" and 6.0 becomes "6".
                if (enginetype.BuiltBy != null) Subject = Subject + "builtby = " + enginetype.BuiltBy.Value.ToString("0.##") + " | ";
                // YearBuilt uses plain ToString with no format, unlike the numeric fields around
                // it.
                if (enginetype.YearBuilt != null) Subject = Subject + "yearbuilt = " + enginetype.YearBuilt.ToString() + " | ";
                if (enginetype.CapacityKwh != null) Subject = Subject + "capacitykwh = " + enginetype.CapacityKwh.Value.ToString("0.##") + " | ";
                if (enginetype.CylinderCount != null) Subject = Subject + "cylindercount = " + enginetype.CylinderCount.Value.ToString("0.##") + " | ";
                if (enginetype.StrokeLength != null) Subject = Subject + "strokelength = " + enginetype.StrokeLength.Value.ToString("0.##") + " | ";
                // SysRef is appended as text with no formatting.
                if (enginetype.SysRef != null) Subject = Subject + "sysref = " + enginetype.SysRef + " | ";

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Subject, "notification | " + client.ToUpper() + " | enginetype", true,"");
            }

            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, "enginetype | " + client + " | notification", "", "sysnotices", "", "");
        }
        #endregion

        #region OperationalArea
        /// <summary>
        /// No checks are made here, so every operational area passes this step for any action.
        /// </summary>
        public async Task OperationalAreaLogic(OperationalArea operationalarea, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same lookup, subject and send sequence as EngineType, with only the name
        /// field after the audit field.
        /// </summary>
        public async Task OperationalArea(OperationalArea operationalarea, Utils.CrudAction action, string OldItem, bool NotifyEmail)
        {
            string client = Utils.GetClientName();

            string emailAddress, smsAddress;
            emailAddress = ""; smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(operationalarea._TableName, operationalarea.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string Subject;

                Subject = "operationalarea: ";
                Subject = Subject + "entryid = " + operationalarea.EntryID.ToString() + " | ";
                if (action == Utils.CrudAction.Create) Subject = Subject + "createdby = " + operationalarea.CreatedBy.ToString() + " | ";
                if (action == Utils.CrudAction.Edit) Subject = Subject + "updatedby = " + operationalarea.UpdatedBy.ToString() + " | ";
                if (action == Utils.CrudAction.Delete) Subject = Subject + "updatedby = " + operationalarea.UpdatedBy.ToString() + " | ";
                Subject = Subject + "operationalareaname = " + operationalarea.OperationalAreaName + " | ";

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", Subject, "notification | " + client.ToUpper() + " | operationalarea", true,"");
            }

            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, "operationalarea | " + client + " | notification", "", "sysnotices", "", "");
        }
        #endregion
    }
}
