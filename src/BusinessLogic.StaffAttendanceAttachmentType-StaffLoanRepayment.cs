/*
 * Four static handlers on the partial BusinessLogic class send notifications after a staff record
 * is created, edited or deleted. Each handler looks up an email address and a mobile number for
 * the record's table name and EntryID, and that lookup must finish before anything is sent. It
 * then builds an HTML table of selected fields after the shared EmailHeader and emails it along
 * with the logged-in user's address. Last, it sends a short SMS. The context and option parameters
 * are never read. Only the repayment handler puts the action word in its subject and SMS, and it
 * sends the SMS only when an email address was found.
 */
using Dapper;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region StaffAttendanceAttachmentType
        /// <summary>
        /// Notifies about an attachment type change: an EntryID row, one audit row chosen by the
        /// action, then the type name and the IsRequired flag.
        /// </summary>
        public static async Task StaffAttendanceAttachmentTypeCrudAction(StaffAttendanceAttachmentType StaffAttendanceAttachmentType, MyCode.Utils.CrudAction cAction, string context, bool option)
        {
            // The client name appears upper-cased in the email subject and unchanged in the SMS
            // text.
            string clientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and go into the lookup, because later code reads an empty
            // string as "no address found" and skips that channel.
            string employeeEmailAddress = "";
            string employeeMobilePhoneNumber = "";
            (employeeEmailAddress, employeeMobilePhoneNumber) = await MyCode.Utils.GetEmailSmsAddress(StaffAttendanceAttachmentType._TableName, StaffAttendanceAttachmentType.EntryID, employeeEmailAddress, employeeMobilePhoneNumber); //get email, mobile phone number of staff

            // The email and the SMS are decided separately, so a record with only a mobile number
            // still gets the SMS.
            if (employeeEmailAddress != "")
            {
                // Rows are appended straight after EmailHeader, so the header must already open
                // the table markup that these rows belong in.
                string employeeContractMessage = MyCode.Utils.EmailHeader;
                employeeContractMessage += $"<tr><td>EntryID</td><td>{StaffAttendanceAttachmentType.EntryID}</td></tr>";
                // Exactly one audit row is added for Create, Edit or Delete: CreatedBy for Create
                // and UpdatedBy for the other two. Any other action value adds neither row.
                if (cAction == MyCode.Utils.CrudAction.Create) employeeContractMessage += "<tr><td>CreatedBy</td><td>" + StaffAttendanceAttachmentType.CreatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Edit) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffAttendanceAttachmentType.UpdatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Delete) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffAttendanceAttachmentType.UpdatedBy.ToString() + "</td></tr>";
                employeeContractMessage += "<tr><td>StaffAttendanceAttachmentTypeName</td><td>" + StaffAttendanceAttachmentType.StaffAttendanceAttachmentTypeName + "</td></tr>";
                employeeContractMessage += "<tr><td>IsRequired</td><td>" + StaffAttendanceAttachmentType.IsRequired.ToString() + "</td></tr>";
                string sender = employeeEmailAddress;
                // The staff address goes in the first argument slot, named sender, and the
                // logged-in user's address in the second, named receiver.
                string receiver = await CommonBusinessLogic.GetUserEmail(); //get logged in user's email
                // For a client name of "north" the subject reads "Notification from NORTH
                // (StaffAttendanceAttachmentType).".
                await MyCode.Utils.SendMail(sender, receiver, "", "", employeeContractMessage, "Notification from " + clientName.ToUpper() + " (StaffAttendanceAttachmentType).", true, "", new string[] { });
            }

            //Send SMS
            if (employeeMobilePhoneNumber != "") await MyCode.Utils.SendSMS(employeeMobilePhoneNumber, " (Staff attendance attachment type): " + clientName + ".", "", "9421", "", "");
        }
        #endregion

        #region StaffIssuesMonitoring
        /// <summary>
        /// Same flow as the attachment type handler, with rows for the reported-issue key and
        /// TrackingBy. SysRef is added only when it is present.
        /// </summary>
        public static async Task StaffIssuesMonitoringCrudAction(StaffIssuesMonitoring StaffIssuesMonitoring, MyCode.Utils.CrudAction cAction, string context, bool option)
        {
            string clientName = MyCode.Utils.GetClientName();
            string employeeEmailAddress = "";
            string employeeMobilePhoneNumber = "";
            (employeeEmailAddress, employeeMobilePhoneNumber) = await MyCode.Utils.GetEmailSmsAddress(StaffIssuesMonitoring._TableName, StaffIssuesMonitoring.EntryID, employeeEmailAddress, employeeMobilePhoneNumber); //get email, mobile phone number of staff

            if (employeeEmailAddress != "")
            {
                string employeeContractMessage = MyCode.Utils.EmailHeader;
                employeeContractMessage += $"<tr><td>EntryID</td><td>{StaffIssuesMonitoring.EntryID}</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Create) employeeContractMessage += "<tr><td>CreatedBy</td><td>" + StaffIssuesMonitoring.CreatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Edit) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffIssuesMonitoring.UpdatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Delete) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffIssuesMonitoring.UpdatedBy.ToString() + "</td></tr>";
                employeeContractMessage += "<tr><td>StaffReportIssuesFK</td><td>" + StaffIssuesMonitoring.StaffReportIssuesFK.ToString() + "</td></tr>";
                employeeContractMessage += "<tr><td>TrackingBy</td><td>" + StaffIssuesMonitoring.TrackingBy.ToString() + "</td></tr>";
                // A null SysRef is left out of the table entirely rather than shown as an empty
                // cell.
                if (StaffIssuesMonitoring.SysRef != null) employeeContractMessage += "<tr><td>SysRef</td><td>" + StaffIssuesMonitoring.SysRef + "</td></tr>";
                string sender = employeeEmailAddress;
                string receiver = await CommonBusinessLogic.GetUserEmail(); //get logged in user's email
                await MyCode.Utils.SendMail(sender, receiver, "", "", employeeContractMessage, "Notification from " + clientName.ToUpper() + " (StaffIssuesMonitoring).", true, "", new string[] { });
            }

            //Send SMS
            if (employeeMobilePhoneNumber != "") await MyCode.Utils.SendSMS(employeeMobilePhoneNumber, " (Staff and issues monitoring): " + clientName + ".", "", "9421", "", "");
        }
        #endregion

        #region StaffLoanDetail
        /// <summary>
        /// Builds the widest table of the four handlers. Required loan fields are always listed,
        /// and each nullable field gets a row only when it holds a value.
        /// </summary>
        public static async Task StaffLoanDetailCrudAction(StaffLoanDetail StaffLoanDetail, MyCode.Utils.CrudAction cAction, string context, bool option)
        {
            string clientName = MyCode.Utils.GetClientName();
            string employeeEmailAddress = "";
            string employeeMobilePhoneNumber = "";
            (employeeEmailAddress, employeeMobilePhoneNumber) = await MyCode.Utils.GetEmailSmsAddress(StaffLoanDetail._TableName, StaffLoanDetail.EntryID, employeeEmailAddress, employeeMobilePhoneNumber); //get email, mobile phone number of staff

            if (employeeEmailAddress != "")
            {
                string employeeContractMessage = MyCode.Utils.EmailHeader;
                employeeContractMessage += $"<tr><td>EntryID</td><td>{StaffLoanDetail.EntryID}</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Create) employeeContractMessage += "<tr><td>CreatedBy</td><td>" + StaffLoanDetail.CreatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Edit) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffLoanDetail.UpdatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Delete) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffLoanDetail.UpdatedBy.ToString() + "</td></tr>";
                employeeContractMessage += "<tr><td>StaffLoanRequestFK</td><td>" + StaffLoanDetail.StaffLoanRequestFK.ToString() + "</td></tr>";
                // The "N" format uses the current culture's group separator and two decimals, so
                // 1234.5 shows as "1,234.50" under en-US.
                employeeContractMessage += "<tr><td>Amount</td><td>" + StaffLoanDetail.Amount.ToString("N") + "</td></tr>";
                // When CurrencyFK has a value, this row also reads
                // CurrencyCurrencyFK.CurrencyName, so that reference must be populated or the
                // handler throws before any email is sent.
                if (StaffLoanDetail.CurrencyFK.HasValue) employeeContractMessage += "<tr><td>CurrencyFK</td><td>" + StaffLoanDetail.CurrencyFK.ToString() + " (" + StaffLoanDetail.CurrencyCurrencyFK.CurrencyName + "</td></tr>";
                // The repayment amount and the interest rate are shown only when present and use
                // the same "N" formatting as Amount.
                if (StaffLoanDetail.PeriodicRepmtAmount.HasValue) employeeContractMessage += "<tr><td>PeriodicRepmtAmount</td><td>" + StaffLoanDetail.PeriodicRepmtAmount.Value.ToString("N") + "</td></tr>";
                if (StaffLoanDetail.InterestRate.HasValue) employeeContractMessage += "<tr><td>InterestRate</td><td>" + StaffLoanDetail.InterestRate.Value.ToString("N") + "</td></tr>";
                employeeContractMessage += "<tr><td>RepmtFrequencyFK</td><td>" + StaffLoanDetail.RepmtFrequencyFK.ToString() + "</td></tr>";
                // Dates use a two-digit day, an abbreviated month name and a four-digit year
                // separated by slashes. The month name follows the current culture.
                employeeContractMessage += "<tr><td>LoanStartDate</td><td>" + StaffLoanDetail.LoanStartDate.ToString("dd/MMM/yyyy") + "</td></tr>";
                employeeContractMessage += "<tr><td>RepmtStartDate</td><td>" + StaffLoanDetail.RepmtStartDate.ToString("dd/MMM/yyyy") + "</td></tr>";
                if (StaffLoanDetail.PostingChartPrincipalFK.HasValue) employeeContractMessage += "<tr><td>PostingChartPrincipalFK</td><td>" + StaffLoanDetail.PostingChartPrincipalFK.Value.ToString("N") + "</td></tr>";
                if (StaffLoanDetail.PostingChartInterestFK.HasValue) employeeContractMessage += "<tr><td>PostingChartInterestFK</td><td>" + StaffLoanDetail.PostingChartInterestFK.Value.ToString("N") + "</td></tr>";
                // Notes is always added, and a null value gives an empty cell because string
                // concatenation treats null as empty.
                employeeContractMessage += "<tr><td>Notes</td><td>" + StaffLoanDetail.Notes + "</td></tr>";
                if (StaffLoanDetail.SysRef != null) employeeContractMessage += "<tr><td>SysRef</td><td>" + StaffLoanDetail.SysRef + "</td></tr>";
                // The tenor row has a spaced, human-readable label, unlike the other rows, which
                // use the property name.
                if (StaffLoanDetail.LoanTenorMonths != null) employeeContractMessage += "<tr><td>Loan Tenor (Months)</td><td>" + StaffLoanDetail.LoanTenorMonths + "</td></tr>";
                string sender = employeeEmailAddress;
                string receiver = await CommonBusinessLogic.GetUserEmail(); //get logged in user's email
                await MyCode.Utils.SendMail(sender, receiver, "", "", employeeContractMessage, "Notification from " + clientName.ToUpper() + " (StaffLoanDetail).", true, "", new string[] { });
            }

            //Send SMS
            if (employeeMobilePhoneNumber != "") await MyCode.Utils.SendSMS(employeeMobilePhoneNumber, " (Staff loan detail): " + clientName + ".", "", "9421", "", "");
        }
        #endregion

        #region StaffLoanRepayment
        /// <summary>
        /// Sends only the EntryID and audit rows. The action word is used in the subject and the
        /// SMS instead.
        /// </summary>
        public static async Task StaffLoanRepaymentCrudAction(StaffLoanRepayment StaffLoanRepayment, MyCode.Utils.CrudAction cAction, string context, bool option)
        {
            string clientName = MyCode.Utils.GetClientName();
            string employeeEmailAddress = "";
            string employeeMobilePhoneNumber = "";
            (employeeEmailAddress, employeeMobilePhoneNumber) = await MyCode.Utils.GetEmailSmsAddress(StaffLoanRepayment._TableName, StaffLoanRepayment.EntryID, employeeEmailAddress, employeeMobilePhoneNumber); //get email, mobile phone number of staff

            // Unlike the other three handlers, the SMS check sits inside this block, so no SMS
            // goes out when no email address was found.
            if (employeeEmailAddress != "")
            {
                // Maps Create, Edit and Delete to "Add", "Edit" and "Delete". Any other value
                // gives an empty string, so the subject and SMS then begin with a space.
                string m_Action = cAction == MyCode.Utils.CrudAction.Create ? "Add" : cAction == MyCode.Utils.CrudAction.Edit ? "Edit" : cAction == MyCode.Utils.CrudAction.Delete ? "Delete" : "";
                string employeeContractMessage = MyCode.Utils.EmailHeader;
                employeeContractMessage += $"<tr><td>EntryID</td><td>{StaffLoanRepayment.EntryID}</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Create) employeeContractMessage += "<tr><td>CreatedBy</td><td>" + StaffLoanRepayment.CreatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Edit) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffLoanRepayment.UpdatedBy.ToString() + "</td></tr>";
                if (cAction == MyCode.Utils.CrudAction.Delete) employeeContractMessage += "<tr><td>UpdatedBy</td><td>" + StaffLoanRepayment.UpdatedBy.ToString() + "</td></tr>";
                string sender = employeeEmailAddress;
                string receiver = await CommonBusinessLogic.GetUserEmail(); //get logged in user's email
                // For an Edit with client "north" the subject reads "Edit (StaffLoanRepayment)
                // Notification from NORTH.".
                await MyCode.Utils.SendMail(sender, receiver, "", "", employeeContractMessage, m_Action + " (StaffLoanRepayment) Notification from " + clientName.ToUpper() + ".", true, "", new string[] { });

                //Send SMS
                if (employeeMobilePhoneNumber != "") await MyCode.Utils.SendSMS(employeeMobilePhoneNumber, m_Action + " (Staff loan repayment): " + clientName + ".", "", "9421", "", "");
            }
        }
        #endregion
    }
}
