using System;
using System.Net.Mail;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static hooks called per entity on create, edit or delete. On...Crud methods run checks;
    /// Send...Notification methods build an HTML e-mail and an SMS for the record.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Encodes user-entered text so it shows as literal text in the HTML body rather than as
        /// markup. A null value becomes an empty string, so optional text never prints "null".
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif
        /// <summary>
        /// The customer check is awaited before the action branches, and only when
        /// PreferredMaintenanceProvider has a value. With no provider, nothing is validated.
        /// </summary>
        public static async System.Threading.Tasks.Task OnMaintenanceScheduleCrud(MaintenanceSchedule entity, Utils.CrudAction action)
        {
            if (entity.PreferredMaintenanceProvider != null)
                await CommonBusinessLogic.ValidateCustomer(entity.CustomerPreferredMaintenanceProvider);

            if (action == Utils.CrudAction.Create)
            {
            }

            if (action == Utils.CrudAction.Edit)
            { }

            if (action == Utils.CrudAction.Delete)
            { }
        }

        public static async System.Threading.Tasks.Task SendMaintenanceScheduleNotification(MaintenanceSchedule entity, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            string emailAddress = "", phoneNumber = "";
            // The contact lookup is keyed by the entity's table name and entry ID, so each table
            // can have its own recipients.
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);

            // E-mail and SMS are decided separately, so a record can get either, both or neither.
            if (emailAddress != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    default:
                        break;
                }

                // Fields are joined on one line, separated by four non-breaking spaces. Optional
                // fields are left out when null, so the mail lists only values that are set.
                var htmlString = "<h3>MAINTENANCE SCHEDULE ENTRY NOTIFICATION</h3><br />";
                // Free-text fields go through HtmlText. IDs and foreign keys are inserted as they
                // are.
                htmlString += $"<b>Entry ID</b> {entity.EntryID}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Create) htmlString += $"<b>Created By</b> {HtmlText(entity.CreatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Edit) htmlString += $"<b>Updated By</b> {HtmlText(entity.UpdatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Delete) htmlString += $"<b>Deleted By</b> {HtmlText(entity.UpdatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                htmlString += $"<b>Goods Received Note</b> {entity.GoodsReceivedNotesFK}&nbsp;&nbsp;&nbsp;&nbsp;";

                htmlString += $"<b>Maintenance Type</b> {entity.MaintenanceTypeFK}&nbsp;&nbsp;&nbsp;&nbsp;";
                htmlString += $"<b>Maintenance Frequency</b> {entity.MaintenanceFrequencyFK}&nbsp;&nbsp;&nbsp;&nbsp;";
                // N2 gives two decimals with group separators in the current culture, e.g. 1234.5
                // becomes "1,234.50" under en-US.
                if (entity.PreferredMaintenanceProvider != null) htmlString += $"<b>Preferred Maintenance Provider</b> {entity.PreferredMaintenanceProvider.Value:N2}&nbsp;&nbsp;&nbsp;&nbsp;";
                // The month abbreviation in dd-MMM-yyyy follows the current culture, so the text
                // of dates can differ between servers.
                if (entity.MaintenanceStartDate != null)
                    htmlString += $"<b>Maintenance Start Date</b> {entity.MaintenanceStartDate.Value.ToString("dd-MMM-yyyy")}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (entity.WarrantyStartDate != null)
                    htmlString += $"<b>Warranty Start Date</b> {entity.WarrantyStartDate.Value.ToString("dd-MMM-yyyy")}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (entity.WarrantyEndDate != null)
                    htmlString += $"<b>Warranty End Date</b> {entity.WarrantyEndDate.Value.ToString("dd-MMM-yyyy")}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (entity.Notes != null) htmlString += $"<b>Notes</b> {HtmlText(entity.Notes)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (entity.SysRef != null) htmlString += $"<b>SysRef</b> {HtmlText(entity.SysRef)}&nbsp;&nbsp;&nbsp;&nbsp;";

                var address = emailAddress;
                // The current user's address is fetched on every call, so each mail reflects
                // whoever made the change.
                var notifier = await CommonBusinessLogic.GetUserEmail();
                // The client name is upper-cased in the subject only; the SMS text keeps its
                // original case.
                await Utils.SendMail(address, notifier, "", "", htmlString, $"SOLUTION ERP AT {clientName.ToUpper()} : Maintenance Schedule Entry Notification", true);
            }

            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, $"Solution ERP NOTIFICATION, Maintenance Schedule customer entry created through the the ERP at {clientName}", "", "N/A", "");
            }
        }

        public static async System.Threading.Tasks.Task SendRelatedTransactionTypeNotification(RelatedTransactionType entity, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            string emailAddress = "", phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);

            if (emailAddress != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    default:
                        break;
                }

                var htmlString = "<h3>RELATED TRANSACTION TYPE ENTRY NOTIFICATION</h3><br />";
                htmlString += $"<b>Entry ID</b> {entity.EntryID}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Create) htmlString += $"<b>Created By</b> {HtmlText(entity.CreatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Edit) htmlString += $"<b>Updated By</b> {HtmlText(entity.UpdatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Delete) htmlString += $"<b>Deleted By</b> {HtmlText(entity.UpdatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                htmlString += $"<b>Related Transaction Type</b> {HtmlText(entity.RelatedTransactionTypeName)}&nbsp;&nbsp;&nbsp;&nbsp;";

                var address = emailAddress;
                var notifier = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(address, notifier, "", "", htmlString, $"SOLUTION ERP AT {clientName.ToUpper()} : Related Transaction Type Entry Notification", true);
            }

            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, $"Solution ERP NOTIFICATION, Related Transaction Type customer entry created through the the ERP at {clientName}", "", "N/A", "");
            }
        }

        public static async System.Threading.Tasks.Task OnVehicleVerificationLogCrud(VehicleVerificationLog entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            { }

            if (action == Utils.CrudAction.Edit)
            { }

            if (action == Utils.CrudAction.Delete)
            { }
        }

        public static async System.Threading.Tasks.Task OnTaxIdVerificationLogCrud(TaxIdVerificationLog entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            { }

            if (action == Utils.CrudAction.Edit)
            { }

            if (action == Utils.CrudAction.Delete)
            { }
        }

        public static async System.Threading.Tasks.Task OnMaintenanceTypeCrud(MaintenanceType entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            { }

            if (action == Utils.CrudAction.Edit)
            { }

            if (action == Utils.CrudAction.Delete)
            { }
        }

        public static async System.Threading.Tasks.Task SendMaintenanceTypeNotification(MaintenanceType entity, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            string emailAddress = "", phoneNumber = "";
            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, phoneNumber);

            if (emailAddress != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    default:
                        break;
                }

                // Same layout as the maintenance schedule mail, with the type name as the only
                // record-specific field.
                var htmlString = "<h3>MAINTENANCE TYPE ENTRY NOTIFICATION</h3><br />";
                htmlString += $"<b>Entry ID</b> {entity.EntryID}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Create) htmlString += $"<b>Created By</b> {HtmlText(entity.CreatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Edit) htmlString += $"<b>Updated By</b> {HtmlText(entity.UpdatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                if (action == Utils.CrudAction.Delete) htmlString += $"<b>Deleted By</b> {HtmlText(entity.UpdatedBy)}&nbsp;&nbsp;&nbsp;&nbsp;";
                htmlString += $"<b>Maintenance Type</b> {HtmlText(entity.MaintenanceTypeName)}&nbsp;&nbsp;&nbsp;&nbsp;";

                var address = emailAddress;
                var notifier = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(address, notifier, "", "", htmlString, $"SOLUTION ERP AT {clientName.ToUpper()} : Maintenance Type Entry Notification", true);
            }

            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, $"Solution ERP NOTIFICATION, Maintenance Type customer entry created through the the ERP at {clientName}", "", "N/A", "");
            }
        }
    }
}
