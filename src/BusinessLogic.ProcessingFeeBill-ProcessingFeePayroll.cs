/*
 * Sends change alerts after a processing-fee record is created, edited or deleted. There is one
 * method per record type: bill, billing service, invoice and payroll. Each method asks
 * Utils.GetEmailSmsAddress for the recipients registered for the record's table name and EntryID.
 * It then emails an HTML summary of the record, copied to the current user's address, and
 * afterwards sends a fixed SMS. The three non-payroll methods build the same body layout, while
 * the payroll method adds a recipient and account heading and prints its fields without null
 * checks.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Alerts about a ProcessingFeeBill change, using _Action to choose which actor line
        /// appears in the body. Email and SMS are decided independently, so either, both or neither
        /// may go out.
        /// </summary>
        public async Task UploadUpdatedBillTransAudit(ProcessingFeeBill _Obj, Utils.CrudAction _Action)
        {
            var _UserName = Utils.GetClientName();
            var _EmailAddress = "";
            // Both addresses start as empty strings and are passed to the lookup, whose returned
            // pair then overwrites them.
            var _SmsAddress = "";
            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(_Obj._TableName, _Obj.EntryID, _EmailAddress, _SmsAddress);
            // The email block runs only when the lookup gave back a non-empty address; an empty
            // result skips straight to the SMS check.
            if (_EmailAddress != "")
            {
                var _EmailSubject = _Action == Utils.CrudAction.Create ? "ADDITION - NEW DATA SUBMITTED ON " :
                    _Action == Utils.CrudAction.Edit ? "AMENDMENT - EXISTING DATA UPDATED ON " :
                    _Action == Utils.CrudAction.Delete ? "DELETION - EXISTING DATA DELETED ON " : "";

                // The body is HTML markup built by string concatenation, with each field closed by
                // a <br> line break.
                var _EmailBody = "DATA DETAILS SUBMITTED "
                    + "<br>"
                    + "<u>PAYMENT INSTRUCTION TSFR</u>: "
                    + "<br> ";

                // EntryID always heads the field list. At most one of the next three actor lines
                // is added, and an action other than Create, Edit or Delete adds none.
                _EmailBody += "EntryID: " + _Obj.EntryID.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Create) _EmailBody += "CreatedBy: " + _Obj.CreatedBy.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Edit) _EmailBody += "UpdatedBy: " + _Obj.UpdatedBy.ToString() + "<br>";
                // A deletion reports the UpdatedBy value under the DeletedBy label.
                if (_Action == Utils.CrudAction.Delete) _EmailBody += "DeletedBy: " + _Obj.UpdatedBy.ToString() + "<br>";
                // Columns
                if (_Obj.BillPaymentInstructionFK.HasValue) _EmailBody += "BillPaymentInstructionFK: " + _Obj.BillPaymentInstructionFK.Value.ToString("N2") + "<br>";
                // Nullable amounts appear only when they hold a value. "N2" gives two decimals
                // with group separators in the current culture, so 1234.5 prints as "1,234.50".
                if (_Obj.ProcessingFeePercent.HasValue) _EmailBody += "ProcessingFeePercent: " + _Obj.ProcessingFeePercent.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeMinAmount.HasValue) _EmailBody += "ProcessingFeeMinAmount: " + _Obj.ProcessingFeeMinAmount.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeFixedAmount.HasValue) _EmailBody += "ProcessingFeeFixedAmount: " + _Obj.ProcessingFeeFixedAmount.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeMaxAmount.HasValue) _EmailBody += "ProcessingFeeMaxAmount: " + _Obj.ProcessingFeeMaxAmount.Value.ToString("N2") + "<br>";
                // MinTransAmount is read without a HasValue check, so this line appears in every
                // email.
                _EmailBody += "MinTransAmount: " + _Obj.MinTransAmount.ToString("N2") + "<br>";
                if (_Obj.MaxTransAmount.HasValue) _EmailBody += "MaxTransAmount: " + _Obj.MaxTransAmount.Value.ToString("N2") + "<br>";
                // SysRef is free text and is HTML-encoded so it cannot add markup to the body,
                // e.g. "A<B" becomes "A&lt;B". A null SysRef leaves the line out.
                if (_Obj.SysRef != null) _EmailBody += "SysRef: " + HttpUtility.HtmlEncode(_Obj.SysRef) + "<br>";
                if (_Obj.CustomerBankAccountFK.HasValue) _EmailBody += "CustomerBankAccountFK: " + _Obj.CustomerBankAccountFK.Value.ToString("N2") + "<br>";
                // The flag prints as "True" or "False".
                _EmailBody += "IsAggregatorCharge: " + _Obj.IsAggregatorCharge.ToString() + "<br>";

                // The current user's address is fetched and passed as the CC argument, so the
                // person making the change receives a copy.
                var _EmailCc = await CommonBusinessLogic.GetUserEmail();
                // SendMail is awaited before the SMS branch, so an exception it throws ends the
                // method and no SMS is sent. The upper-cased client name forms the title.
                await Utils.SendMail(_EmailAddress, _EmailCc, "", "", _EmailBody,
                    "" + _UserName.ToUpper() + " TSFR ALERTS",
                    true, "", new string[] { });
            }

            // The SMS check uses the second address from the same lookup and does not depend on
            // whether an email was sent.
            if (_SmsAddress != "")
            {
                // The SMS text is fixed and names only the user, without upper-casing, and carries
                // no record details.
                await Utils.SendSMS(_SmsAddress,
                    "" + _UserName + " HAVE JUST UPDATED ERPPAY DATA. PLS VERIFY. THANKS ",
                    "", "", "", "");
            }
        }

        /// <summary>
        /// Follows the same steps as UploadUpdatedBillTransAudit for a ProcessingFeeBillingService,
        /// reporting BillingServicePaymentInstructionFK in place of the bill foreign key.
        /// </summary>
        public async Task UploadUpdatedTransAudit(ProcessingFeeBillingService _Obj, Utils.CrudAction _Action, string _RecipientName, bool _IsPayrollNetSalary)
        {
            var _UserName = Utils.GetClientName();
            var _EmailAddress = "";
            var _SmsAddress = "";
            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(_Obj._TableName, _Obj.EntryID, _EmailAddress, _SmsAddress);
            if (_EmailAddress != "")
            {
                var _EmailSubject = _Action == Utils.CrudAction.Create ? "ADDITION - NEW DATA SUBMITTED ON " :
                    _Action == Utils.CrudAction.Edit ? "AMENDMENT - EXISTING DATA UPDATED ON " :
                    _Action == Utils.CrudAction.Delete ? "DELETION - EXISTING DATA DELETED ON " : "";

                var _EmailBody = "DATA DETAILS SUBMITTED "
                    + "<br>"
                    + "<u>PAYMENT INSTRUCTION TSFR</u>: "
                    + "<br> ";

                // The actor lines follow the same rules as in the bill method, including UpdatedBy
                // shown as DeletedBy on deletion.
                _EmailBody += "EntryID: " + _Obj.EntryID.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Create) _EmailBody += "CreatedBy: " + _Obj.CreatedBy.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Edit) _EmailBody += "UpdatedBy: " + _Obj.UpdatedBy.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Delete) _EmailBody += "DeletedBy: " + _Obj.UpdatedBy.ToString() + "<br>";
                // Columns
                if (_Obj.BillingServicePaymentInstructionFK.HasValue) _EmailBody += "BillingServicePaymentInstructionFK: " + _Obj.BillingServicePaymentInstructionFK.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeePercent.HasValue) _EmailBody += "ProcessingFeePercent: " + _Obj.ProcessingFeePercent.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeMinAmount.HasValue) _EmailBody += "ProcessingFeeMinAmount: " + _Obj.ProcessingFeeMinAmount.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeFixedAmount.HasValue) _EmailBody += "ProcessingFeeFixedAmount: " + _Obj.ProcessingFeeFixedAmount.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeMaxAmount.HasValue) _EmailBody += "ProcessingFeeMaxAmount: " + _Obj.ProcessingFeeMaxAmount.Value.ToString("N2") + "<br>";
                _EmailBody += "MinTransAmount: " + _Obj.MinTransAmount.ToString("N2") + "<br>";
                if (_Obj.MaxTransAmount.HasValue) _EmailBody += "MaxTransAmount: " + _Obj.MaxTransAmount.Value.ToString("N2") + "<br>";
                // SysRef is HTML-encoded for the same reason as in the bill method.
                if (_Obj.SysRef != null) _EmailBody += "SysRef: " + HttpUtility.HtmlEncode(_Obj.SysRef) + "<br>";
                if (_Obj.CustomerBankAccountFK.HasValue) _EmailBody += "CustomerBankAccountFK: " + _Obj.CustomerBankAccountFK.Value.ToString("N2") + "<br>";
                _EmailBody += "IsAggregatorCharge: " + _Obj.IsAggregatorCharge.ToString() + "<br>";

                // As in the bill method, the current user is copied on the email.
                var _EmailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_EmailAddress, _EmailCc, "", "", _EmailBody,
                    "" + _UserName.ToUpper() + " TSFR ALERTS",
                    true, "", new string[] { });
            }

            if (_SmsAddress != "")
            {
                // This SMS text begins with a space before the user name.
                await Utils.SendSMS(_SmsAddress,
                    " " + _UserName + " HAVE JUST UPDATED ERPPAY DATA. PLS VERIFY. THANKS ",
                    "", "", "", "");
            }
        }

        /// <summary>
        /// Follows the same steps for a ProcessingFeeInvoice, reporting InvoicePaymentInstructionFK
        /// as the first field column.
        /// </summary>
        public async Task UploadUpdatedAudit(ProcessingFeeInvoice _Obj, Utils.CrudAction _Action, string _RecipientName, bool _IsPayrollNetSalary)
        {
            var _UserName = Utils.GetClientName();
            var _EmailAddress = "";
            var _SmsAddress = "";
            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(_Obj._TableName, _Obj.EntryID, _EmailAddress, _SmsAddress);
            if (_EmailAddress != "")
            {
                var _EmailSubject = _Action == Utils.CrudAction.Create ? "ADDITION - NEW DATA SUBMITTED ON " :
                    _Action == Utils.CrudAction.Edit ? "AMENDMENT - EXISTING DATA UPDATED ON " :
                    _Action == Utils.CrudAction.Delete ? "DELETION - EXISTING DATA DELETED ON " : "";

                var _EmailBody = "DATA DETAILS SUBMITTED "
                    + "<br>"
                    + "<u>PAYMENT INSTRUCTION TSFR</u>: "
                    + "<br> ";

                _EmailBody += "EntryID: " + _Obj.EntryID.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Create) _EmailBody += "CreatedBy: " + _Obj.CreatedBy.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Edit) _EmailBody += "UpdatedBy: " + _Obj.UpdatedBy.ToString() + "<br>";
                if (_Action == Utils.CrudAction.Delete) _EmailBody += "DeletedBy: " + _Obj.UpdatedBy.ToString() + "<br>";
                // Columns
                if (_Obj.InvoicePaymentInstructionFK.HasValue) _EmailBody += "InvoicePaymentInstructionFK: " + _Obj.InvoicePaymentInstructionFK.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeePercent.HasValue) _EmailBody += "ProcessingFeePercent: " + _Obj.ProcessingFeePercent.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeMinAmount.HasValue) _EmailBody += "ProcessingFeeMinAmount: " + _Obj.ProcessingFeeMinAmount.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeFixedAmount.HasValue) _EmailBody += "ProcessingFeeFixedAmount: " + _Obj.ProcessingFeeFixedAmount.Value.ToString("N2") + "<br>";
                if (_Obj.ProcessingFeeMaxAmount.HasValue) _EmailBody += "ProcessingFeeMaxAmount: " + _Obj.ProcessingFeeMaxAmount.Value.ToString("N2") + "<br>";
                _EmailBody += "MinTransAmount: " + _Obj.MinTransAmount.ToString("N2") + "<br>";
                if (_Obj.MaxTransAmount.HasValue) _EmailBody += "MaxTransAmount: " + _Obj.MaxTransAmount.Value.ToString("N2") + "<br>";
                if (_Obj.SysRef != null) _EmailBody += "SysRef: " + HttpUtility.HtmlEncode(_Obj.SysRef) + "<br>";
                if (_Obj.CustomerBankAccountFK.HasValue) _EmailBody += "CustomerBankAccountFK: " + _Obj.CustomerBankAccountFK.Value.ToString("N2") + "<br>";
                _EmailBody += "IsAggregatorCharge: " + _Obj.IsAggregatorCharge.ToString() + "<br>";

                // As in the bill method, the current user is copied, and a SendMail failure skips
                // the SMS that follows.
                var _EmailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_EmailAddress, _EmailCc, "", "", _EmailBody,
                    "" + _UserName.ToUpper() + " TSFR ALERTS",
                    true, "", new string[] { });
            }

            if (_SmsAddress != "")
            {
                await Utils.SendSMS(_SmsAddress,
                    "" + _UserName + " HAVE JUST UPDATED ERPPAY DATA. PLS VERIFY. THANKS ",
                    "", "", "", "");
            }
        }

        /// <summary>
        /// Alerts about a ProcessingFeePayroll change. It is the only method here that uses
        /// _RecipientName and _IsPayrollNetSalary, which go into the body heading.
        /// </summary>
        public async Task UploadUpdatedPayrollAudit(ProcessingFeePayroll _Obj, Utils.CrudAction _Action, string _RecipientName, bool _IsPayrollNetSalary)
        {
            var _UserName = Utils.GetClientName();
            var _EmailAddress = "";
            var _SmsAddress = "";
            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(_Obj._TableName, _Obj.EntryID, _EmailAddress, _SmsAddress);
            if (_EmailAddress != "")
            {
                var _EmailSubject = _Action == Utils.CrudAction.Create ? "ADDITION - NEW DATA SUBMITTED ON " :
                    _Action == Utils.CrudAction.Edit ? "AMENDMENT - EXISTING DATA UPDATED ON " :
                    _Action == Utils.CrudAction.Delete ? "DELETION - EXISTING DATA DELETED ON " : "";

                // The heading names the recipient, then " NET SALARY " or " RECONCILIATION "
                // depending on the flag, then the source account name. For example, recipient
                // "Staff" with the flag true gives "INSTRUCTION FOR Staff NET SALARY " followed by
                // the account name. Both names are HTML-encoded.
                var _OpName = "INSTRUCTION FOR " + HttpUtility.HtmlEncode(_RecipientName)
                    + (_IsPayrollNetSalary ? " NET SALARY " : " RECONCILIATION ") + HttpUtility.HtmlEncode(_Obj.SourceBankAccountFK_Name);

                // The heading is appended straight after the fixed opening text on the same line.
                var _EmailBody = "DATA DETAILS SUBMITTED " + _OpName;
                // Every field is concatenated unconditionally with the default ToString and no
                // "N2" format, and no actor line is added whatever _Action is. A nullable field
                // without a value adds nothing after its label, because string concatenation
                // treats null as an empty string.
                _EmailBody += "<br>"
                    + "<u>PAYMENT INSTRUCTION TSFR</u>: "
                    + "<br> "
                    + "EntryID: " + _Obj.EntryID.ToString() + "<br>"
                    // Columns
                    + "ProcessingFeePercent: " + _Obj.ProcessingFeePercent + "<br>"
                    + "ProcessingFeeMinAmount: " + _Obj.ProcessingFeeMinAmount + "<br>"
                    + "ProcessingFeeMaxAmount: " + _Obj.ProcessingFeeMaxAmount + "<br>"
                    + "MinTransAmount: " + _Obj.MinTransAmount + "<br>"
                    + "MaxTransAmount: " + _Obj.MaxTransAmount + "<br>"
                    + "SysRef: " + HttpUtility.HtmlEncode(_Obj.SysRef) + "<br>"
                    + "<br>";

                // As in the other methods, the current user is copied on the email.
                var _EmailCc = await CommonBusinessLogic.GetUserEmail();
                // The title uses the company alias from ProjectSession, upper-cased, rather than
                // the client name.
                await Utils.SendMail(_EmailAddress, _EmailCc, "", "", _EmailBody,
                    ProjectSession.CompanyAlias.ToUpper() + " TSFR ALERTS",
                    true, "", new string[] { "" });
            }

            // The SMS branch is the same as in the other methods and runs only after the email
            // step finishes.
            if (_SmsAddress != "")
            {
                await Utils.SendSMS(_SmsAddress,
                    "" + _UserName + " HAVE JUST UPDATED ERPPAY DATA. PLS VERIFY. THANKS ",
                    "", "", "", "");
            }
        }
    }
}
