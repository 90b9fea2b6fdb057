namespace ErpWeb.Services.Models {
    using A;
    using System;
    using System.Data.SqlTypes;
    using System.Net;
    using ErpWeb.Services.MyCode;
    using System.Threading.Tasks;
    using ErpWeb.Services.Models;

    /// <summary>
    /// Builds and sends change notifications for single records. Each method writes one e-mail
    /// body, one row per field, from the record as passed in, so the values are the ones at the
    /// time of the call, not a fresh read.
    /// </summary>
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a create, edit or delete of a payroll-service processing-fee setting.
        /// Mail goes only when the address lookup leaves a non-empty list, and text messages only
        /// when the SMS list is non-empty. The two are checked separately, so either, both or
        /// neither may go.
        /// </summary>
        public static async Task SendProcessingFeePayrollServiceEmail(

            ProcessingFeePayrollService ProcessingFeePayrollService
            , Utils.CrudAction Action
            , string Auth
            , bool IsApiRequest
        )
        {

            // Read once and used in both the e-mail subject and the SMS text. The subject calls
            // ToUpper on it, so a null client name throws there before any mail is sent.
            var clientName = Utils.GetClientName();

            string emailAddresses = "";
            string smsAddresses = "";

            (emailAddresses, smsAddresses) = await Utils.GetEmailSmsAddress(ProcessingFeePayrollService._TableName, ProcessingFeePayrollService.EntryID, emailAddresses, smsAddresses);

            // Everything that builds the body is inside this check, so no body is built when there
            // are no e-mail recipients.
            if (emailAddresses != "")
            {

                var strMailBody = A.OTWB.B(3048682);

                strMailBody += A.OTWB.B(2951020) + ProcessingFeePayrollService.EntryID + A.OTWB.B(1490130);

                // These three checks are independent. Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy, so the caller must set UpdatedBy before a delete.
                // Any other action value adds no "by" row.
                if (Action == Utils.CrudAction.Create)
                {

                    strMailBody += A.OTWB.B(2951041) + HtmlText(ProcessingFeePayrollService.CreatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Edit)
                {

                    strMailBody += A.OTWB.B(2951066) + HtmlText(ProcessingFeePayrollService.UpdatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Delete)
                {

                    strMailBody += A.OTWB.B(2951089) + HtmlText(ProcessingFeePayrollService.UpdatedBy) + A.OTWB.B(1490130);

                }

                // Optional fields add a row only when they have a value. An absent value drops the
                // whole row rather than showing an empty one, so the set of rows varies from mail
                // to mail.
                if (ProcessingFeePayrollService.PayrollServicePaymentInstructionFK.HasValue)
                {

                    strMailBody += A.OTWB.B(3048856) + ProcessingFeePayrollService.PayrollServicePaymentInstructionFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayrollService.ProcessingFeePercent.HasValue)
                {

                    strMailBody += A.OTWB.B(3047088) + ProcessingFeePayrollService.ProcessingFeePercent.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayrollService.ProcessingFeeMinAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047137) + ProcessingFeePayrollService.ProcessingFeeMinAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayrollService.ProcessingFeeFixedAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047192) + ProcessingFeePayrollService.ProcessingFeeFixedAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayrollService.ProcessingFeeMaxAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047251) + ProcessingFeePayrollService.ProcessingFeeMaxAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                // MinTransAmount is written without a HasValue check, so every mail of this kind
                // carries this row.
                strMailBody += A.OTWB.B(3047306) + ProcessingFeePayrollService.MinTransAmount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                if (ProcessingFeePayrollService.MaxTransAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047343) + ProcessingFeePayrollService.MaxTransAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                // A null SysRef skips the row, but an empty string still adds a row with an empty
                // value.
                if (ProcessingFeePayrollService.SysRef != null)
                    strMailBody += A.OTWB.B(2951187) + HtmlText(ProcessingFeePayrollService.SysRef) + A.OTWB.B(1490130);
                if (ProcessingFeePayrollService.CustomerBankAccountFK.HasValue)
                {

                    strMailBody += A.OTWB.B(2953659) + ProcessingFeePayrollService.CustomerBankAccountFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                // The boolean is concatenated as it is, giving its .NET text form, and is not
                // passed through HtmlText.
                strMailBody += A.OTWB.B(3047380) + ProcessingFeePayrollService.IsAggregatorCharge + A.OTWB.B(1490130);

                var mailToAddress = emailAddresses;

                // The current user's address is looked up only once a mail is actually going out,
                // and is copied on the message.
                var ccMailAddress = await CommonBusinessLogic.GetUserEmail();

                // The same format string is used for every numeric field, so all amounts and keys
                // in one mail are formatted alike.
                await Utils.SendMail(mailToAddress
                , ccMailAddress
                , ""
                , ""
                , strMailBody
                , A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3048931)
                , true
                , ""
                , new string[] { });

                mailToAddress = null;
                ccMailAddress = null;
                strMailBody = null;

            }

            if (smsAddresses != "")
            {

                // The SMS uses the client name as stored, while the e-mail subject upper-cases it.
                await Utils.SendSMS(smsAddresses, A.OTWB.B(3048988) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");

            }

            clientName = null;
            emailAddresses = null;
            smsAddresses = null;

        }

        /// <summary>
        /// Same flow as the service variant, but for payroll processing-fee settings, and it takes
        /// no auth or API flag. The rows match the service variant except the payment-instruction
        /// key row.
        /// </summary>
        public static async Task SendProcessingFeePayrollEmail(

            ProcessingFeePayroll ProcessingFeePayroll
            , Utils.CrudAction Action
        )
        {

            var clientName = Utils.GetClientName();

            string emailAddresses = "";
            string smsAddresses = "";

            (emailAddresses, smsAddresses) = await Utils.GetEmailSmsAddress(ProcessingFeePayroll._TableName, ProcessingFeePayroll.EntryID, emailAddresses, smsAddresses);

            // Body order follows the order of these statements. Keep the rows in step with the
            // service variant so both mails read alike.
            if (emailAddresses != "")
            {

                var strMailBody = A.OTWB.B(3048325);

                strMailBody += A.OTWB.B(2951020) + ProcessingFeePayroll.EntryID + A.OTWB.B(1490130);

                if (Action == Utils.CrudAction.Create)
                {

                    strMailBody += A.OTWB.B(2951041) + HtmlText(ProcessingFeePayroll.CreatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Edit)
                {

                    strMailBody += A.OTWB.B(2951066) + HtmlText(ProcessingFeePayroll.UpdatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Delete)
                {

                    strMailBody += A.OTWB.B(2951089) + HtmlText(ProcessingFeePayroll.UpdatedBy) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayroll.PayrollPaymentInstructionFK.HasValue)
                {

                    strMailBody += A.OTWB.B(3048483) + ProcessingFeePayroll.PayrollPaymentInstructionFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayroll.ProcessingFeePercent.HasValue)
                {

                    strMailBody += A.OTWB.B(3047088) + ProcessingFeePayroll.ProcessingFeePercent.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayroll.ProcessingFeeMinAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047137) + ProcessingFeePayroll.ProcessingFeeMinAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayroll.ProcessingFeeFixedAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047192) + ProcessingFeePayroll.ProcessingFeeFixedAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayroll.ProcessingFeeMaxAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047251) + ProcessingFeePayroll.ProcessingFeeMaxAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                strMailBody += A.OTWB.B(3047306) + ProcessingFeePayroll.MinTransAmount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                if (ProcessingFeePayroll.MaxTransAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(3047343) + ProcessingFeePayroll.MaxTransAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ProcessingFeePayroll.SysRef != null)
                    strMailBody += A.OTWB.B(2951187) + HtmlText(ProcessingFeePayroll.SysRef) + A.OTWB.B(1490130);
                if (ProcessingFeePayroll.CustomerBankAccountFK.HasValue)
                {

                    strMailBody += A.OTWB.B(2953659) + ProcessingFeePayroll.CustomerBankAccountFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                strMailBody += A.OTWB.B(3047380) + ProcessingFeePayroll.IsAggregatorCharge + A.OTWB.B(1490130);

                var mailToAddress = emailAddresses;

                var ccMailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailToAddress
                , ccMailAddress
                , ""
                , ""
                , strMailBody
                , A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3048542)
                , true
                , ""
                , new string[] { });

                mailToAddress = null;
                ccMailAddress = null;
                strMailBody = null;

            }

            if (smsAddresses != "")
            {

                await Utils.SendSMS(smsAddresses, A.OTWB.B(3048585) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");

            }

            clientName = null;
            emailAddresses = null;
            smsAddresses = null;

        }

        /// <summary>
        /// Notifies about a create, edit or delete of an expected bank deposit. The debit and
        /// credit account keys, expected amount, expected date, reference and value date are always
        /// written. The other fields are written only when present.
        /// </summary>
        public static async Task SendExpectedDepositEmail(

            ExpectedDeposit ExpectedDeposit
            , Utils.CrudAction Action
            , string Auth
            , bool IsApiRequest
        )
        {

            var clientName = Utils.GetClientName();

            string emailAddresses = "";
            string smsAddresses = "";

            (emailAddresses, smsAddresses) = await Utils.GetEmailSmsAddress(ExpectedDeposit._TableName, ExpectedDeposit.EntryID, emailAddresses, smsAddresses);

            if (emailAddresses != "")
            {

                var strMailBody = A.OTWB.B(3049101);

                strMailBody += A.OTWB.B(2951020) + ExpectedDeposit.EntryID + A.OTWB.B(1490130);

                if (Action == Utils.CrudAction.Create)
                {

                    strMailBody += A.OTWB.B(2951041) + HtmlText(ExpectedDeposit.CreatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Edit)
                {

                    strMailBody += A.OTWB.B(2951066) + HtmlText(ExpectedDeposit.UpdatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Delete)
                {

                    strMailBody += A.OTWB.B(2951089) + HtmlText(ExpectedDeposit.UpdatedBy) + A.OTWB.B(1490130);

                }

                // The account keys use plain ToString with no format, unlike the other numeric
                // rows.
                strMailBody += A.OTWB.B(3049247) + ExpectedDeposit.DebitBankAccountFK.ToString() + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3049288) + ExpectedDeposit.CreditBankAccountFK.ToString() + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3049331) + ExpectedDeposit.ExpectedAmount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                // Expected date and value date share one date format. ActualDate uses a different
                // format string, so the dates in one mail need not look alike.
                strMailBody += A.OTWB.B(3049366) + ExpectedDeposit.ExpectedDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);

                // This reference is encoded without a null check. A null reference still yields a
                // row with an empty value.
                strMailBody += A.OTWB.B(3049397) + HtmlText(ExpectedDeposit.UniqueDepositReference) + A.OTWB.B(1490130);

                if (ExpectedDeposit.ActualAmount.HasValue)
                {

                    strMailBody += A.OTWB.B(2964327) + ExpectedDeposit.ActualAmount.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ExpectedDeposit.ActualDate.HasValue)
                {

                    strMailBody += A.OTWB.B(3049450) + ExpectedDeposit.ActualDate.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);

                }

                // Free-text fields are null-checked and HTML-encoded, because notes and narrations
                // may hold markup characters that would break the HTML body.
                if (ExpectedDeposit.CustomerNarration != null)
                    strMailBody += A.OTWB.B(3049477) + HtmlText(ExpectedDeposit.CustomerNarration) + A.OTWB.B(1490130);
                if (ExpectedDeposit.BankUniqueReference != null)
                    strMailBody += A.OTWB.B(3049518) + HtmlText(ExpectedDeposit.BankUniqueReference) + A.OTWB.B(1490130);
                if (ExpectedDeposit.BankNarration != null)
                    strMailBody += A.OTWB.B(3049565) + HtmlText(ExpectedDeposit.BankNarration) + A.OTWB.B(1490130);
                if (ExpectedDeposit.Notes != null)
                    strMailBody += A.OTWB.B(2953118) + HtmlText(ExpectedDeposit.Notes) + A.OTWB.B(1490130);
                if (ExpectedDeposit.IceCheckFK.HasValue)
                {

                    strMailBody += A.OTWB.B(2969952) + ExpectedDeposit.IceCheckFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ExpectedDeposit.BillRef != null)
                    strMailBody += A.OTWB.B(3049598) + HtmlText(ExpectedDeposit.BillRef) + A.OTWB.B(1490130);
                if (ExpectedDeposit.ObjectsFK.HasValue)
                {

                    strMailBody += A.OTWB.B(2993140) + ExpectedDeposit.ObjectsFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ExpectedDeposit.Eid.HasValue)
                {

                    strMailBody += A.OTWB.B(2992782) + ExpectedDeposit.Eid.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                strMailBody += A.OTWB.B(2969197) + ExpectedDeposit.ValueDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);

                if (ExpectedDeposit.SysRef != null)
                    strMailBody += A.OTWB.B(2951187) + HtmlText(ExpectedDeposit.SysRef) + A.OTWB.B(1490130);
                if (ExpectedDeposit.BillItemFK.HasValue)
                {

                    strMailBody += A.OTWB.B(2964217) + ExpectedDeposit.BillItemFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ExpectedDeposit.CustomerData != null)
                    strMailBody += A.OTWB.B(3049619) + HtmlText(ExpectedDeposit.CustomerData) + A.OTWB.B(1490130);
                if (ExpectedDeposit.BillingServiceFK.HasValue)
                {

                    strMailBody += A.OTWB.B(3049650) + ExpectedDeposit.BillingServiceFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ExpectedDeposit.ipAddress != null)
                    strMailBody += A.OTWB.B(2962220) + HtmlText(ExpectedDeposit.ipAddress) + A.OTWB.B(1490130);
                if (ExpectedDeposit.InvoiceFK.HasValue)
                {

                    strMailBody += A.OTWB.B(2969665) + ExpectedDeposit.InvoiceFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                if (ExpectedDeposit.ClientName != null)
                    strMailBody += A.OTWB.B(2969638) + HtmlText(ExpectedDeposit.ClientName) + A.OTWB.B(1490130);
                if (ExpectedDeposit.WsNqrRequestFK.HasValue)
                {

                    strMailBody += A.OTWB.B(3049685) + ExpectedDeposit.WsNqrRequestFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                }

                var mailToAddress = emailAddresses;

                var ccMailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailToAddress
                , ccMailAddress
                , ""
                , ""
                , strMailBody
                , A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3049718)
                , true
                , ""
                , new string[] { });

                mailToAddress = null;
                ccMailAddress = null;
                strMailBody = null;

            }

            if (smsAddresses != "")
            {

                await Utils.SendSMS(smsAddresses, A.OTWB.B(3049751) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");

            }

            clientName = null;
            emailAddresses = null;
            smsAddresses = null;

        }

        /// <summary>
        /// Notifies about a create, edit or delete of a WsTsaRcNotifications record. Most sender
        /// and receiver fields are written without a null check, so a null one still shows as an
        /// empty row. Only the agent codes, comments and the four optional fields are skipped when
        /// null.
        /// </summary>
        public static async Task SendWsTsaRcNotificationEmail(

            WsTsaRcNotifications WsTsaRcNotifications
            , Utils.CrudAction Action
            , string Auth
            , bool IsApiRequest
        )
        {

            var clientName = Utils.GetClientName();

            string emailAddresses = "";
            string smsAddresses = "";

            (emailAddresses, smsAddresses) = await Utils.GetEmailSmsAddress(WsTsaRcNotifications._TableName, WsTsaRcNotifications.EntryID, emailAddresses, smsAddresses);

            if (emailAddresses != "")
            {

                var strMailBody = A.OTWB.B(3049174);

                strMailBody += A.OTWB.B(2951020) + WsTsaRcNotifications.EntryID + A.OTWB.B(1490130);

                if (Action == Utils.CrudAction.Create)
                {

                    strMailBody += A.OTWB.B(2951041) + HtmlText(WsTsaRcNotifications.CreatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Edit)
                {

                    strMailBody += A.OTWB.B(2951066) + HtmlText(WsTsaRcNotifications.UpdatedBy) + A.OTWB.B(1490130);

                }

                if (Action == Utils.CrudAction.Delete)
                {

                    strMailBody += A.OTWB.B(2951089) + HtmlText(WsTsaRcNotifications.UpdatedBy) + A.OTWB.B(1490130);

                }

                // The notification time uses its own format string, separate from the deposit date
                // formats.
                strMailBody += A.OTWB.B(2969197) + WsTsaRcNotifications.NotificationDateTime.ToString(A.OTWB.B(3048315)) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3044742) + HtmlText(WsTsaRcNotifications.ClientCode) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3000994) + HtmlText(WsTsaRcNotifications.HostTransId) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(2970634) + HtmlText(WsTsaRcNotifications.ReceiverBankCode) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3000267) + HtmlText(WsTsaRcNotifications.SenderCustomerName) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3048357) + HtmlText(WsTsaRcNotifications.SenderEWalletAccountNo) + A.OTWB.B(1490130);

                if (WsTsaRcNotifications.SenderAgentCode != null)
                    strMailBody += A.OTWB.B(3000653) + HtmlText(WsTsaRcNotifications.SenderAgentCode) + A.OTWB.B(1490130);
                strMailBody += A.OTWB.B(3048400) + HtmlText(WsTsaRcNotifications.SenderEWalletCredentialId) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3000340) + HtmlText(WsTsaRcNotifications.ReceiverCustomerName) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3048428) + HtmlText(WsTsaRcNotifications.ReceiverEWalletAccountNo) + A.OTWB.B(1490130);

                if (WsTsaRcNotifications.ReceiverAgentCode != null)
                    strMailBody += A.OTWB.B(3000740) + HtmlText(WsTsaRcNotifications.ReceiverAgentCode) + A.OTWB.B(1490130);
                strMailBody += A.OTWB.B(3048430) + HtmlText(WsTsaRcNotifications.ReceiverEWalletCredentialId) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3000648) + HtmlText(WsTsaRcNotifications.PaymentReference) + A.OTWB.B(1490130);

                strMailBody += A.OTWB.B(3000705) + HtmlText(WsTsaRcNotifications.NotificationReference) + A.OTWB.B(1490130);

                // The amount uses the same numeric format as the other mails.
                strMailBody += A.OTWB.B(2961456) + WsTsaRcNotifications.Amount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                if (WsTsaRcNotifications.Comments != null)
                    strMailBody += A.OTWB.B(3000567) + HtmlText(WsTsaRcNotifications.Comments) + A.OTWB.B(1490130);
                if (WsTsaRcNotifications.Optional1 != null)
                    strMailBody += A.OTWB.B(3048592) + HtmlText(WsTsaRcNotifications.Optional1) + A.OTWB.B(1490130);
                if (WsTsaRcNotifications.Optional2 != null)
                    strMailBody += A.OTWB.B(3048579) + HtmlText(WsTsaRcNotifications.Optional2) + A.OTWB.B(1490130);
                if (WsTsaRcNotifications.Optional3 != null)
                    strMailBody += A.OTWB.B(3048614) + HtmlText(WsTsaRcNotifications.Optional3) + A.OTWB.B(1490130);
                if (WsTsaRcNotifications.Optional4 != null)
                    strMailBody += A.OTWB.B(3048609) + HtmlText(WsTsaRcNotifications.Optional4) + A.OTWB.B(1490130);

                var mailToAddress = emailAddresses;

                var ccMailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailToAddress
                , ccMailAddress
                , ""
                , ""
                , strMailBody
                , A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3048848)
                , true
                , ""
                , new string[] { });

                mailToAddress = null;
                ccMailAddress = null;
                strMailBody = null;

            }

            if (smsAddresses != "")
            {

                await Utils.SendSMS(smsAddresses, A.OTWB.B(3048893) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");

            }

            clientName = null;
            emailAddresses = null;
            smsAddresses = null;

        }

        /// <summary>
        /// Turns any value into HTML-safe text for the mail body. A null value becomes an empty
        /// string through Convert.ToString, so the encoder always gets a string and the row shows
        /// an empty value rather than failing.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

    }

}
