using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds and sends the e-mail and SMS notices for each record type, and holds the matching
    /// validation hooks. Each Log/Audit method follows the same shape: look up the addresses, build
    /// an HTML body from the record, then send mail and SMS independently.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Encodes text fields so that markup typed into a record shows as text rather than being
        /// rendered in the HTML mail. Convert.ToString turns null into an empty string, so a null
        /// value gives an empty field instead of throwing.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        #region VEHICLE PLATE NUMBER APPN. PROCESSING ACTION

        /// <summary>
        /// Sends the notice for a created, edited or deleted processing action. The action decides
        /// which author line appears in the body.
        /// </summary>
        public static async Task LogVehiclePlateNumberAppnProcessingAction(VehiclePlateNumberAppnProcessingAction vehiclePlateNumberAppnProcessingAction, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Get email and SMS address
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(vehiclePlateNumberAppnProcessingAction._TableName, vehiclePlateNumberAppnProcessingAction.EntryID, emailAddress, smsAddress);

            // The e-mail and SMS branches are independent. Either, both or neither may run,
            // depending on which address is non-empty.
            if (emailAddress != "")
            {
                // HTML FORMAT
                string htmlFormat = "";
                string subject = "";
                string recipients = "";
                string ccAddress = "";

                htmlFormat = "ERPWEB | VEHICLE PLATE NO. APPN. PROCESSING ACTION<br/><br/>";
                htmlFormat += "EntryID: " + vehiclePlateNumberAppnProcessingAction.EntryID.ToString() + "<br/>";

                // At most one of these three lines applies. An action value other than Create,
                // Edit or Delete adds no author line.
                if (action == MyCode.Utils.CrudAction.Create) htmlFormat += "CreatedBy: " + vehiclePlateNumberAppnProcessingAction.CreatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlFormat += "UpdatedBy: " + vehiclePlateNumberAppnProcessingAction.UpdatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlFormat += "DeletedBy: " + vehiclePlateNumberAppnProcessingAction.UpdatedBy.ToString() + "<br/>";

                htmlFormat += "ProcessingActionFK: " + vehiclePlateNumberAppnProcessingAction.ProcessingActionFK.ToString() + "<br/>";
                // Optional fields are written only when present. ParentFK uses group separators
                // from the current culture, so 12345 becomes "12,345".
                if (vehiclePlateNumberAppnProcessingAction.ParentFK.HasValue) htmlFormat += "ParentFK: " + vehiclePlateNumberAppnProcessingAction.ParentFK.Value.ToString("#,##0") + "<br/>";
                // Only free-text fields pass through HtmlText. Numbers, flags and dates are
                // appended already formatted.
                htmlFormat += "ActionBy: " + HtmlText(vehiclePlateNumberAppnProcessingAction.ActionBy.ToString()) + "<br/>";
                if (vehiclePlateNumberAppnProcessingAction.ActionRequired != null) htmlFormat += "ActionReq: " + HtmlText(vehiclePlateNumberAppnProcessingAction.ActionRequired) + "<br/>";
                htmlFormat += "ExpectedDuration: " + vehiclePlateNumberAppnProcessingAction.ExpectedDuration.ToString() + "<br/>";
                htmlFormat += "DurationUnit: " + vehiclePlateNumberAppnProcessingAction.DurationUnit.ToString() + "<br/>";
                if (vehiclePlateNumberAppnProcessingAction.SortOrder != null) htmlFormat += "SortOrder: " + HtmlText(vehiclePlateNumberAppnProcessingAction.SortOrder) + "<br/>";
                htmlFormat += "IsRequired: " + vehiclePlateNumberAppnProcessingAction.IsRequired.ToString() + "<br/>";
                if (vehiclePlateNumberAppnProcessingAction.SysRef != null) htmlFormat += "SysRef: " + HtmlText(vehiclePlateNumberAppnProcessingAction.SysRef) + "<br/>";

                subject = emailAddress;
                // The mail is sent from the current user's address.
                string sendersAddress = await CommonBusinessLogic.GetUserEmail();

                // SEND MAIL
                await MyCode.Utils.SendMail(subject, sendersAddress, recipients, ccAddress, htmlFormat, "ERPWEB | " + clientName.ToUpper() + " | VEHICLE PLATE NO. APPN. PROCESSING ACTION");

                // Final release
                subject = null;
                sendersAddress = null;
                htmlFormat = null;
            }

            if (smsAddress != "")
            {
                // SEND SMS
                await MyCode.Utils.SendSMS(smsAddress,
                    "VEHICLE PLATE NO. APPN. PROCESSING ACTION WAS PROCESSED AT " +
                    clientName + ".COM");
            }
        }

        /// <summary>
        /// Validation hook with no checks. It returns a completed task so callers can await every
        /// Validate method the same way.
        /// </summary>
        public static Task ValidateVehiclePlateNumberAppnProcessingAction(VehiclePlateNumberAppnProcessingAction vehiclePlateNumberAppnProcessingAction, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Notice for a processing exception. It shares its SMS wording with the processing-action
        /// notice.
        /// </summary>
        public static async Task AuditVehiclePlateNumberAppnProcessingAction(VehiclePlateNumberAppnProcessingException _Exception, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Get email and SMS address
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(_Exception._TableName, _Exception.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // HTML FORMAT
                string htmlFormat = "";
                string subject = "";
                string recipients = "";
                string ccAddress = "";

                htmlFormat = "ERPWEB | VEHICLE PLATE NO. APPN. PROCESSING ACTION AUDIT<br/><br/>";
                htmlFormat += "EntryID: " + _Exception.EntryID.ToString() + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create) htmlFormat += "CreatedBy: " + _Exception.CreatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlFormat += "UpdatedBy: " + _Exception.UpdatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlFormat += "DeletedBy: " + _Exception.UpdatedBy.ToString() + "<br/>";

                htmlFormat += "VehiclePlateNoAppnFK: " + _Exception.VehiclePlateNumberAppnFK.ToString() + "<br/>";
                htmlFormat += "ExceptionTypeFK: " + _Exception.ExceptionTypeFK.ToString() + "<br/>";
                // The "yyyy-MMM-dd" format writes the month as a culture-dependent abbreviated
                // name, not a number. DateResolved is added only once it has a value.
                htmlFormat += "DateRaised: " + _Exception.DateRaised.ToString("yyyy-MMM-dd") + "<br/>";
                if (_Exception.DateResolved.HasValue) htmlFormat += "DateResolved: " + _Exception.DateResolved.Value.ToString("yyyy-MMM-dd") + "<br/>";
                // ExceptionNotes is always written, and a null value shows as an empty field. The
                // note fields below are omitted when null.
                htmlFormat += "ExceptionNotes: " + HtmlText(_Exception.ExceptionNotes) + "<br/>";
                if (_Exception.ResolutionNotes != null) htmlFormat += "ResolutionNotes: " + HtmlText(_Exception.ResolutionNotes) + "<br/>";
                if (_Exception.SysRef != null) htmlFormat += "SysRef: " + HtmlText(_Exception.SysRef) + "<br/>";

                subject = emailAddress;
                string sendersAddress = await CommonBusinessLogic.GetUserEmail();

                // SEND MAIL
                await MyCode.Utils.SendMail(subject, sendersAddress, recipients, ccAddress, htmlFormat, "ERPWEB | " + clientName.ToUpper() + " | VEHICLE PLATE NO. APPN. PROCESSING ACTION AUDIT");

                // Final release
                subject = null;
                sendersAddress = null;
                htmlFormat = null;
            }

            if (smsAddress != "")
            {
                // SEND SMS
                await MyCode.Utils.SendSMS(smsAddress,
                    "VEHICLE PLATE NO. APPN. PROCESSING ACTION WAS PROCESSED AT " +
                    clientName + ".COM");
            }
        }

        /// <summary>
        /// This overload is picked by the exception parameter type. It performs no checks.
        /// </summary>
        public static Task ValidateVehiclePlateNumberAppnProcessingAction(VehiclePlateNumberAppnProcessingException _Exception, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }

        #endregion VEHICLE PLATE NUMBER APPN. PROCESSING ACTION

        #region CLIENT MASTER FILE

        public static async Task LogCmsClient(CmsClient cmsClient, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Get email and SMS address
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(cmsClient._TableName, cmsClient.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // HTML FORMAT
                string htmlFormat = "";
                string subject = "";
                string recipients = "";
                string ccAddress = "";

                htmlFormat = "ERPWEB | CLIENT MASTER FILE<br/><br/>";
                htmlFormat += "EntryID: " + cmsClient.EntryID.ToString() + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create) htmlFormat += "CreatedBy: " + cmsClient.CreatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlFormat += "UpdatedBy: " + cmsClient.UpdatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlFormat += "DeletedBy: " + cmsClient.UpdatedBy.ToString() + "<br/>";

                htmlFormat += "ClientName: " + HtmlText(cmsClient.ClientName) + "<br/>";
                // Expects CustomerCustomerFK to be loaded whenever CustomerFK has a value;
                // otherwise the property access throws. If both CorporateFK and NoncorporateFK are
                // set, two Customer lines are written. If neither is set, none is written.
                if (cmsClient.CustomerFK.HasValue)
                {
                    if (cmsClient.CustomerCustomerFK.CorporateFK.HasValue) htmlFormat += "Customer: " + HtmlText(cmsClient.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                    if (cmsClient.CustomerCustomerFK.NoncorporateFK.HasValue) htmlFormat += "Customer: " + HtmlText(cmsClient.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                }
                if (cmsClient.SysRef != null) htmlFormat += "SysRef: " + HtmlText(cmsClient.SysRef) + "<br/>";

                subject = emailAddress;
                string sendersAddress = await CommonBusinessLogic.GetUserEmail();

                // SEND MAIL
                await MyCode.Utils.SendMail(subject, sendersAddress, recipients, ccAddress, htmlFormat, "ERPWEB | " + clientName.ToUpper() + " | CLIENT MASTER FILE");

                // Final release
                subject = null;
                sendersAddress = null;
                htmlFormat = null;
            }

            if (smsAddress != "")
            {
                // SEND SMS
                await MyCode.Utils.SendSMS(smsAddress,
                    "CLIENT MASTER FILE WAS PROCESSED AT " +
                    clientName + ".COM");
            }
        }

        /// <summary>
        /// The customer is checked only when one is linked. A client with no CustomerFK passes
        /// without any check.
        /// </summary>
        public static async Task ValidateCmsClient(CmsClient cmsClient, MyCode.Utils.CrudAction action)
        {
            if (cmsClient.CustomerFK.HasValue) await CommonBusinessLogic.ValidateCustomer(cmsClient.CustomerCustomerFK);
        }

        #endregion CLIENT MASTER FILE

        #region FILE MASTER FILE

        public static async Task LogCmsFile(CmsFile cmsFile, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Get email and SMS address
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(cmsFile._TableName, cmsFile.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // HTML FORMAT
                string htmlFormat = "";
                string subject = "";
                string recipients = "";
                string ccAddress = "";

                htmlFormat = "ERPWEB | FILE MASTER FILE<br/><br/>";
                htmlFormat += "EntryID: " + cmsFile.EntryID.ToString() + "<br/>";

                if (action == MyCode.Utils.CrudAction.Create) htmlFormat += "CreatedBy: " + cmsFile.CreatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Edit) htmlFormat += "UpdatedBy: " + cmsFile.UpdatedBy.ToString() + "<br/>";
                if (action == MyCode.Utils.CrudAction.Delete) htmlFormat += "DeletedBy: " + cmsFile.UpdatedBy.ToString() + "<br/>";

                htmlFormat += "ClientCodeFK: " + cmsFile.ClientCodeFK.ToString() + "<br/>";
                htmlFormat += "CaseNumber: " + HtmlText(cmsFile.CaseNumber) + "<br/>";
                // OpenDate and CloseDate are always written, unlike the optional fields further
                // down.
                htmlFormat += "OpenDate: " + cmsFile.OpenDate?.ToString("yyyy-MMM-dd") + "<br/>";
                htmlFormat += "CloseDate: " + cmsFile.CloseDate?.ToString("yyyy-MMM-dd") + "<br/>";
                // The percentages keep two decimals with group separators, so 12.5 becomes "12.50"
                // and 1234.5 becomes "1,234.50".
                htmlFormat += "CONSULTANCY FEE %: " + cmsFile.ConsultancyFeePercentage?.ToString("#,##0.00") + "<br/>";
                htmlFormat += "LEGAL SERV DISB %: " + cmsFile.LegalServiceFeePercentage?.ToString("#,##0.00") + "<br/>";
                htmlFormat += "FeeTypeFK: " + cmsFile.FeeTypeFK.ToString() + "<br/>";
                htmlFormat += "FeeSheetFK: " + cmsFile.FeeSheetFK.ToString() + "<br/>";
                htmlFormat += "APPLY VAT?: " + cmsFile.VatYN.ToString() + "<br/>";
                htmlFormat += "VATpercentage: " + cmsFile.VatPercentage?.ToString("#,##0.00") + "<br/>";
                htmlFormat += "Status: " + HtmlText(cmsFile.Status) + "<br/>";
                htmlFormat += "LitigationYN: " + cmsFile.LitigationYN.ToString() + "<br/>";
                htmlFormat += "ExtrajudicialYN: " + cmsFile.ExtrajudicialYN.ToString() + "<br/>";
                if (cmsFile.NatureOfCase != null) htmlFormat += "NatureOfCase: " + HtmlText(cmsFile.NatureOfCase) + "<br/>";
                // CourtFK is shown only when set, with group separators, so 1500 becomes "1,500".
                if (cmsFile.CourtFK.HasValue) htmlFormat += "CourtFK: " + cmsFile.CourtFK.Value.ToString("#,##0") + "<br/>";
                if (cmsFile.FileNotes != null) htmlFormat += "FileNotes: " + HtmlText(cmsFile.FileNotes) + "<br/>";
                if (cmsFile.SysRef != null) htmlFormat += "SysRef: " + HtmlText(cmsFile.SysRef) + "<br/>";

                subject = emailAddress;
                string sendersAddress = await CommonBusinessLogic.GetUserEmail();

                // SEND MAIL
                await MyCode.Utils.SendMail(subject, sendersAddress, recipients, ccAddress, htmlFormat, "ERPWEB | " + clientName.ToUpper() + " | FI_SUB_0");

                // Final release
                subject = null;
                sendersAddress = null;
                htmlFormat = null;
            }

            if (smsAddress != "")
            {
                // SEND SMS
                await MyCode.Utils.SendSMS(smsAddress,
                    "FILE MASTER FILE WAS PROCESSED AT " +
                    clientName.ToUpper() + ".COM");
            }
        }

        /// <summary>
        /// Validation hook with no checks for file records.
        /// </summary>
        public static Task ValidateCmsFile(CmsFile cmsFile, MyCode.Utils.CrudAction action)
        {
            return Task.CompletedTask;
        }

        #endregion FILE MASTER FILE

    }
}
