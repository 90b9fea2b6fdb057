/*
 * Sends change notifications for road type, employee net pay, dealer plate number details and
 * dealer plate number records, and holds the matching "processed" hooks. Each notification method
 * first asks Utils.GetEmailSmsAddress for the email and SMS targets registered for the record's
 * table name and entry ID, and an empty string for either target skips that channel. When an email
 * target exists, it builds an HTML body from a heading, the record ID, the acting user for the
 * CRUD action and the record's non-null fields, then sends it with Utils.SendMail together with
 * the address from CommonBusinessLogic.GetUserEmail. When an SMS target exists, it sends a fixed
 * text naming the client and the record kind. Only the dealer plate number hook does work,
 * validating the customers that record refers to.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the road type notification; the CRUD action picks the user line, with
        /// Create reading CreatedBy while Edit and Delete both read UpdatedBy.
        /// </summary>
        async Task datac_RoadTypeNotification(RoadType roadType, Utils.CrudAction crudAction)
        {
            // The client name is read once and reused in the email subject, upper-cased there, and
            // in the SMS text as it stands.
            var clientName = Utils.GetClientName();

            // Both targets start empty and are replaced by the pair GetEmailSmsAddress returns for
            // this table and entry; whichever comes back as an empty string is skipped below.
            string eMailBody = "", phoneBody = "";
            (eMailBody, phoneBody) = await Utils.GetEmailSmsAddress(roadType._TableName, roadType.EntryID, eMailBody, phoneBody);

            if (eMailBody != "")
            {
                // The heading is the same for every action, so edit and delete emails open with it
                // too; the three checks below add at most one user line, and an action other than
                // these three adds none.
                var eMailMessage = "<b>A new road type has been created on our Host lanbeVia Systems and the following are details :-</b>";
                eMailMessage += "<br> Record ID : " + roadType.EntryID.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Create)
                    eMailMessage += "Created by : " + roadType.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    eMailMessage += "Updated by : " + roadType.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    eMailMessage += "Deleted by : " + roadType.UpdatedBy.ToString() + "<br>";
                eMailMessage += "Road Type Name : " + roadType.RoadTypeName + "<br>";

                var eMail = eMailBody;
                // eMailTo is passed alongside the looked-up address, and the two empty strings
                // fill the next two SendMail parameters.
                var eMailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(eMail, eMailTo, "", "", eMailMessage, "Notification from lanbeVia Systems to " + clientName.ToUpper() + "");

                eMail = null;
                eMailTo = null;
                eMailMessage = null;
            }
            if (phoneBody != "")
            {
                // The SMS holds only the client name and the bracketed record kind after two CRLF
                // line breaks, with no field values, and it is sent whether or not an email went
                // out.
                await Utils.SendSMS(phoneBody, "lanbeVia Systems  " + clientName + " has an important Notification for you :- \r\n\r\n<<< Road Type >>>\r\n");
            }
        }

        /// <summary>
        /// Net pay records have no processing step; the task completes as soon as it is awaited.
        /// </summary>
        async Task datac_EmployeeNetpayProcessed(EmployeeNetpay employeeNetpay, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Follows the road type pattern but lists many more fields, adding each optional one only
        /// when it has a value.
        /// </summary>
        async Task datac_EmployeeNetpayNotification(EmployeeNetpay employeeNetpay, Utils.CrudAction crudAction, string applicationUserFk, bool isRevisedpayRollChanges = false)
        {
            var clientName = Utils.GetClientName();

            string eMailBody = "", phoneBody = "";
            (eMailBody, phoneBody) = await Utils.GetEmailSmsAddress(employeeNetpay._TableName, employeeNetpay.EntryID, eMailBody, phoneBody);

            if (eMailBody != "")
            {
                var eMailMessage = "<b>A new employee net pay record effected has been created on our Host lanbeVia Systems and the following are the transaction details :-</b>";
                eMailMessage += "<br> Record ID : " + employeeNetpay.EntryID.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Create)
                    eMailMessage += "Created by : " + employeeNetpay.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    eMailMessage += "Updated by : " + employeeNetpay.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    eMailMessage += "Deleted by : " + employeeNetpay.UpdatedBy.ToString() + "<br>";
                // Reads the EmployeeEmployeeFK navigation property directly, so the record must
                // arrive with it loaded or this line throws before any message is sent. The middle
                // name carries its own trailing space only when present, so First, null, Last
                // gives "First Last" with a single space.
                eMailMessage += $@"Employee : {employeeNetpay.EmployeeFK} - {employeeNetpay.EmployeeEmployeeFK.FirstName} {(employeeNetpay.EmployeeEmployeeFK.MiddleName != null ? employeeNetpay.EmployeeEmployeeFK.MiddleName + " " : "")}{employeeNetpay.EmployeeEmployeeFK.LastName}<br>";
                eMailMessage += "Pay Roll Process : " + employeeNetpay.PayRollProcessFK.ToString() + "<br>";
                eMailMessage += "Gross Pay Amount : " + employeeNetpay.GrossPay.ToString() + "<br>";
                if (employeeNetpay.SysRef != null)
                    eMailMessage += "Sys. Ref. : " + employeeNetpay.SysRef + "<br>";
                // The "N" format gives grouped digits with two decimals under the current culture,
                // for example 1234.5 shown as 1,234.50 under en-US.
                if (employeeNetpay.GrossDeductions != null) 
                    eMailMessage += "Gross Deductions Amount : " + employeeNetpay.GrossDeductions.Value.ToString("N") + "<br>";
                // The timestamp is shown as day, abbreviated month and four-digit year, then a
                // 12-hour time with the AM/PM marker from tt.
                if (employeeNetpay.EmailSent != null) 
                    eMailMessage += "Email Sent : " + employeeNetpay.EmailSent.Value.ToString("dd-MMM-yyyy hh:mm:ss tt") + "<br>";
                // IsArrears is written on every message, unlike the optional fields around it.
                eMailMessage += "Is Arrears : " + employeeNetpay.IsArrears.ToString() + "<br>";
                if (employeeNetpay.ArrearsPayRollProcessFK != null)
                    eMailMessage += "Arrears Pay Roll Process : " + employeeNetpay.ArrearsPayRollProcessFK.Value.ToString("N") + "<br>";
                if (employeeNetpay.PayGradeFK != null)
                    eMailMessage += "Pay Grade : " + employeeNetpay.PayGradeFK.Value.ToString("N") + "<br>";
                if (employeeNetpay.MainDeploymentFK != null)
                    eMailMessage += "Main Deployment : " + employeeNetpay.MainDeploymentFK.Value.ToString("N") + "<br>";
                if (employeeNetpay.MaxWithdrawalAllowed != null)
                    eMailMessage += "Max Withdrawal Allowed Amount : " + employeeNetpay.MaxWithdrawalAllowed.Value.ToString("N") + "<br>";
                if (employeeNetpay.PayeeBankAccountFK != null)
                    eMailMessage += "Payee Bank Account : " + employeeNetpay.PayeeBankAccountFK.Value.ToString("N") + "<br>";
                if (employeeNetpay.PaySlipUrl != null)
                    eMailMessage += "Pay Slip URL : " + employeeNetpay.PaySlipUrl + "<br>";
                if (employeeNetpay.JobFK != null)
                    eMailMessage += "Job : " + employeeNetpay.JobFK.Value.ToString("N") + "<br>";

                var eMail = eMailBody;
                var eMailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(eMail, eMailTo, "", "", eMailMessage, "Notification from lanbeVia Systems to " + clientName.ToUpper() + "");

                eMail = null;
                eMailTo = null;

                eMailMessage = null;
            }
            if (phoneBody != "")
            {
                await Utils.SendSMS(phoneBody, "lanbeVia Systems  " + clientName + " has an important Notification for you :- \r\n\r\n<<< Employee Net Pay >>>\r\n");
            }
        }

        async Task datac_DealerPlateNumberDetailsProcessed(DealerPlateNumberDetails dealerPlateNumberDetails, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// DealerPlateNumberFK and PlateNumberFull are always printed, while prefix, number, suffix
        /// and SysRef appear only when non-null.
        /// </summary>
        async Task datac_DealerPlateNumberDetailsNotification(DealerPlateNumberDetails dealerPlateNumberDetails, Utils.CrudAction crudAction, string applicationUserFk, bool isRevisedpayRollChanges = false)
        {
            var clientName = Utils.GetClientName();

            string eMailBody = "", phoneBody = "";
            (eMailBody, phoneBody) = await Utils.GetEmailSmsAddress(dealerPlateNumberDetails._TableName, dealerPlateNumberDetails.EntryID, eMailBody, phoneBody);

            if (eMailBody != "")
            {
                var eMailMessage = "<b>A new Dealer Plate Number details record effected has been created on our Host lanbeVia Systems and the following are the transaction details :-</b>";
                eMailMessage += "<br> Record ID : " + dealerPlateNumberDetails.EntryID.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Create)
                    eMailMessage += "Created by : " + dealerPlateNumberDetails.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    eMailMessage += "Updated by : " + dealerPlateNumberDetails.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    eMailMessage += "Deleted by : " + dealerPlateNumberDetails.UpdatedBy.ToString() + "<br>";
                eMailMessage += "Dealer Plate Number : " + dealerPlateNumberDetails.DealerPlateNumberFK.ToString() + "<br>";
                eMailMessage += "Plate Number Full : " + dealerPlateNumberDetails.PlateNumberFull + "<br>";
                if (dealerPlateNumberDetails.PlateNumberPrefix != null) 
                    eMailMessage += "Plate Number Prefix : " + dealerPlateNumberDetails.PlateNumberPrefix + "<br>";
                // The numeric plate number uses the same "N" format as the amounts in the net pay
                // message.
                if (dealerPlateNumberDetails.PlateNumber != null) 
                    eMailMessage += "Plate Number : " + dealerPlateNumberDetails.PlateNumber.Value.ToString("N") + "<br>";
                if (dealerPlateNumberDetails.PlateNumberSuffix != null)
                    eMailMessage += "Plate Number Suffix : " + dealerPlateNumberDetails.PlateNumberSuffix + "<br>";
                if (dealerPlateNumberDetails.SysRef != null)
                    eMailMessage += "Sys. Ref. : " + dealerPlateNumberDetails.SysRef + "<br>";

                var eMail = eMailBody;
                var eMailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(eMail, eMailTo, "", "", eMailMessage, "Notification from lanbeVia Systems to " + clientName.ToUpper() + "");

                eMail = null;
                eMailTo = null;

                eMailMessage = null;
            }
            if (phoneBody != "")
            {
                await Utils.SendSMS(phoneBody, "lanbeVia Systems  " + clientName + " has an important Notification for you :- \r\n\r\n<<< Dealer Plate Number Details >>>\r\n");
            }
        }

        /// <summary>
        /// Validates each referenced customer in turn, awaiting one before the next; the corporate
        /// issuer and noncorporate staff get two false flags, while the customer issued to uses
        /// ValidateCustomer's defaults.
        /// </summary>
        async Task datac_DealerPlateNumberProcessed(DealerPlateNumber dealerPlateNumber, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(dealerPlateNumber.CustomerIssuedTo);
            await CommonBusinessLogic.ValidateCustomer(dealerPlateNumber.CorporateIssuedBy, false, false);
            // The NoncorporateStaff check is gated on Staff having a value.
            if (dealerPlateNumber.Staff != null)
                await CommonBusinessLogic.ValidateCustomer(dealerPlateNumber.NoncorporateStaff, false, false);
        }

        /// <summary>
        /// Unlike the other notifications, this one appends the message text onto eMailBody itself,
        /// after copying the address into eMailAddress, and sends eMailBody as the message.
        /// </summary>
        async Task datac_DealerPlateNumberNotification(DealerPlateNumber dealerPlateNumber, Utils.CrudAction crudAction, string applicationUserFk, bool isRevisedpayRollChanges = false)
        {
            var clientName = Utils.GetClientName();

            string eMailBody = "", phoneBody = "";
            (eMailBody, phoneBody) = await Utils.GetEmailSmsAddress(dealerPlateNumber._TableName, dealerPlateNumber.EntryID, eMailBody, phoneBody);

            if (eMailBody != "")
            {
                var eMailAddress = eMailBody;
                // Only a create action adds the heading and Record ID line, so edit and delete
                // messages begin with their user line.
                if (crudAction == Utils.CrudAction.Create)
                    eMailBody += "<b>A new dealer plate number record effected has been created on our Host lanbeVia Systems and the following are the transaction details :-</b><br> Record ID : " + dealerPlateNumber.EntryID.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Create)
                    eMailBody += "Created by : " + dealerPlateNumber.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    eMailBody += "Updated by : " + dealerPlateNumber.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    eMailBody += "Deleted by : " + dealerPlateNumber.UpdatedBy.ToString() + "<br>";

                // Issuer, staff, noncorporate staff, plate number and SysRef lines each appear
                // only when non-null; Staff is formatted with "N" and the others are appended as
                // plain text.
                if (dealerPlateNumber.CustomerIssuedTo != null)
                    eMailBody += "Customer Issued To : " + dealerPlateNumber.CustomerIssuedTo + "<br>";
                if (dealerPlateNumber.CorporateIssuedBy != null)
                    eMailBody += "Corporate Issued By : " + dealerPlateNumber.CorporateIssuedBy + "<br>";
                if (dealerPlateNumber.Staff != null) 
                    eMailBody += "Staff : " + dealerPlateNumber.Staff.Value.ToString("N") + "<br>";
                if (dealerPlateNumber.NoncorporateStaff != null)
                    eMailBody += "Noncorporate Staff : " + dealerPlateNumber.NoncorporateStaff + "<br>";
                if (dealerPlateNumber.PlateNumber != null)
                    eMailBody += "Plate Number : " + dealerPlateNumber.PlateNumber + "<br>";
                if (dealerPlateNumber.SysRef != null)
                    eMailBody += "Sys. Ref. : " + dealerPlateNumber.SysRef + "<br>";

                var eMail = eMailAddress;
                var eMailTo = await CommonBusinessLogic.GetUserEmail();
                // eMail is taken from the address held before the message was appended, so it
                // holds only the address.
                await Utils.SendMail(eMail, eMailTo, "", "", eMailBody, "Notification from lanbeVia Systems to " + clientName.ToUpper() + "");

                eMail = null;
                eMailTo = null;

                eMailBody = null;
            }
            // The SMS step mirrors the other notifications and runs independently of the email
            // branch.
            if (phoneBody != "")
            {
                await Utils.SendSMS(phoneBody, "lanbeVia Systems  " + clientName + " has an important Notification for you :- \r\n\r\n<<< Dealer Plate Number >>>\r\n");
            }
        }
    }
}
