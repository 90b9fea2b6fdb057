/*
 * Sends alert notifications after a create, edit or delete on four kinds of records: customer bank
 * transaction logs, customer bank account groups, payroll processing log entries and payroll
 * processing actions. Each static method first calls GetEmailSmsAddress with the record's
 * _TableName and EntryID to get an email address and an SMS address. If the email address is
 * non-empty, it builds one text from identifying fields, HTML-encoding the free text, and mails it
 * from that address to the current user's email. If the SMS address is non-empty, it sends a fixed
 * text message. The two channels are independent, so either, both or neither may fire. The payroll
 * log method also queries approval data, appends HTML tables to the mail text, and may send an
 * extra mail from an approver's address.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Entity.Validation;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds a transaction-log alert; the text starts with the EntryID, and the CrudAction
        /// picks which user field is appended, so an Edit on entry 7 gives "GARVOLIA Transaction
        /// Log EntryID:7 UpdatedBy …" and then the remaining fields.
        /// </summary>
        public async static Task SendGarvoliaTransactionLogAlertEmailSMSAsync(CustomerBankTsa _CustomerBankTsa, CrudAction Crud)
        {
            // The client name appears upper-cased in the mail text and unchanged in the SMS text.
            var _ClientName = GetClientName();
            // Both addresses start empty and are replaced by the lookup's results; the later
            // comparisons with "" are the only thing that decides whether mail or SMS is sent.
            string EmailAddress = "", SMSAddress = "";
            (EmailAddress, SMSAddress) = await GetEmailSmsAddress(_CustomerBankTsa._TableName, _CustomerBankTsa.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string _Subject = "";
                _Subject = "GARVOLIA Transaction Log";
                _Subject = _Subject + " EntryID:" + _CustomerBankTsa.EntryID.ToString() + "";
                // A CrudAction other than Create, Edit or Delete adds no user label at all; the
                // Delete label prints the UpdatedBy value.
                if (Crud == CrudAction.Create) _Subject = _Subject + " CreatedBy " + _CustomerBankTsa.CreatedBy.ToString() + "";
                if (Crud == CrudAction.Edit) _Subject = _Subject + " UpdatedBy " + _CustomerBankTsa.UpdatedBy.ToString() + "";
                if (Crud == CrudAction.Delete) _Subject = _Subject + " DeletedBy " + _CustomerBankTsa.UpdatedBy.ToString() + "";
                // A customer can carry a corporate or a noncorporate link; each non-null link adds
                // its full name through the matching navigation property, so if both are set both
                // names are appended.
                if (_CustomerBankTsa.CustomerCustomerFK.CorporateFK != null) _Subject = _Subject + " CC " + HttpUtility.HtmlEncode(_CustomerBankTsa.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "";
                if (_CustomerBankTsa.CustomerCustomerFK.NoncorporateFK != null) _Subject = _Subject + " CC " + HttpUtility.HtmlEncode(_CustomerBankTsa.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "";
                _Subject = _Subject + " BankFK " + _CustomerBankTsa.BankFK.ToString() + "";
                _Subject = _Subject + " CustomerBankAccountFK " + _CustomerBankTsa.CustomerBankAccountFK.ToString() + "";
                // HtmlEncode turns markup characters into entities, so a client name "A&B" is
                // added as "A&amp;B" and cannot inject markup into the mail.
                _Subject = _Subject + " Clientname " + HttpUtility.HtmlEncode(_CustomerBankTsa.Clientname) + "";
                if (_CustomerBankTsa.SysRef != null) _Subject = _Subject + " SysRef= " + HttpUtility.HtmlEncode(_CustomerBankTsa.SysRef) + "";



                string _From = EmailAddress;
                // The recipient is always the current user's email, while the sender is the
                // address found by the lookup.
                string _To = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_From, _To, "", "", _Subject, "GARVOLIA Transaction Log Alert:" + _ClientName.ToUpper() + " ()", true);
                // Clearing these locals only drops references; nothing reads them afterwards.
                _From = null; _To = null; _Subject = null ;
            }
            if (SMSAddress != "")
            {
                // The SMS carries only the client name and fixed wording, with no record fields.
                await SendSMS(SMSAddress, "GARVOLIA Transaction Log Alert:" + _ClientName + " has received a new transaction log alert, please check it at your earliest convenience...", "", "324", "", "");
            }
            _ClientName = null;EmailAddress = null ; SMSAddress = null;
        }

        /// <summary>
        /// Same pattern as the transaction-log alert for an account-group record, reporting the
        /// bank account and the group it is linked to.
        /// </summary>
        public async static Task SendCustomerBankAccountGroupAlertEmailSMSAsync(CustomerBankAccountGroup _CustomerBankAccountGroup, CrudAction Crud, string Reference = "", bool Flag = false)
        {
            var _ClientName = GetClientName();
            string EmailAddress = "", SMSAddress = "";
            (EmailAddress, SMSAddress) = await GetEmailSmsAddress(_CustomerBankAccountGroup._TableName, _CustomerBankAccountGroup.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string _Subject = "";
                _Subject = "GARVOLIA Data Account Group";
                _Subject = _Subject + " EntryID:" + _CustomerBankAccountGroup.EntryID.ToString() + "";
                if (Crud == CrudAction.Create) _Subject = _Subject + " CreatedBy " + _CustomerBankAccountGroup.CreatedBy.ToString() + "";
                if (Crud == CrudAction.Edit) _Subject = _Subject + " UpdatedBy " + _CustomerBankAccountGroup.UpdatedBy.ToString() + "";
                if (Crud == CrudAction.Delete) _Subject = _Subject + " DeletedBy " + _CustomerBankAccountGroup.UpdatedBy.ToString() + "";
                _Subject = _Subject + " CustomerBankAccountFK " + _CustomerBankAccountGroup.CustomerBankAccountFK.ToString() + "";
                _Subject = _Subject + " BankAccountGroupFK " + _CustomerBankAccountGroup.BankAccountGroupFK.ToString() + "";
                // SysRef is added only when set, encoded like the other free text.
                if (_CustomerBankAccountGroup.SysRef != null) _Subject = _Subject + " SysRef= " + HttpUtility.HtmlEncode(_CustomerBankAccountGroup.SysRef) + "";

                string _From = EmailAddress;
                string _To = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_From, _To, "", "", _Subject, "GARVOLIA Data Account Group Alert:" + _ClientName.ToUpper() + " ()", true);
                _From = null; _To = null; _Subject = null ;
            }
            if (SMSAddress != "")
            {
                await SendSMS(SMSAddress, "GARVOLIA Data Account Group Alert:" + _ClientName + " has received a new data account group alert, please check it at your earliest convenience...", "", "324", "", "");
            }
            _ClientName = null;EmailAddress = null ; SMSAddress = null;
        }

        /// <summary>
        /// Payroll log alert: builds the field summary, then appends approval tables from two
        /// queries before mailing, and may send an extra mail on behalf of the first approver row.
        /// </summary>
        public async static Task SendPayRollLogAlertEmailSMSAsync(PayRollProcessProcessing _PayRollProcessProcessing, CrudAction Crud, string Reference = "", bool Flag = false)
        {
            var _ClientName = GetClientName();
            string EmailAddress = "", SMSAddress = "";
            (EmailAddress, SMSAddress) = await GetEmailSmsAddress(_PayRollProcessProcessing._TableName, _PayRollProcessProcessing.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string _Subject = "";
                _Subject = "PH Payroll Log";
                _Subject = _Subject + " EntryID:" + _PayRollProcessProcessing.EntryID.ToString() + "";
                if (Crud == CrudAction.Create) _Subject = _Subject + " CreatedBy " + _PayRollProcessProcessing.CreatedBy.ToString() + "";
                if (Crud == CrudAction.Edit) _Subject = _Subject + " UpdatedBy " + _PayRollProcessProcessing.UpdatedBy.ToString() + "";
                if (Crud == CrudAction.Delete) _Subject = _Subject + " DeletedBy " + _PayRollProcessProcessing.UpdatedBy.ToString() + "";
                _Subject = _Subject + " PayRollProcessFK " + _PayRollProcessProcessing.PayRollProcessFK.ToString() + "";
                _Subject = _Subject + " PayRollProcessProcessingActionFK " + _PayRollProcessProcessing.PayRollProcessProcessingActionFK.ToString() + "";
                _Subject = _Subject + " ActionBy " + _PayRollProcessProcessing.ActionBy.ToString() + "";
                // DateStarted is formatted as day, abbreviated month and two-digit year; the month
                // name comes from the current culture because no format provider is passed.
                _Subject = _Subject + " DateStarted " + _PayRollProcessProcessing.DateStarted.ToString("dd-MMM-yy") + "";
                // DateCompleted is nullable and is reported only once it has a value.
                if (_PayRollProcessProcessing.DateCompleted != null) _Subject = _Subject + " DateCompleted " + _PayRollProcessProcessing.DateCompleted.Value.ToString("dd-MMM-yy") + "";
                if (_PayRollProcessProcessing.Notes != null) _Subject = _Subject + " Notes= " + HttpUtility.HtmlEncode(_PayRollProcessProcessing.Notes) + "";
                if (_PayRollProcessProcessing.SysRef != null) _Subject = _Subject + " SysRef= " + HttpUtility.HtmlEncode(_PayRollProcessProcessing.SysRef) + "";

                // Composes the approval query from AppSQLModels fragments, then limits it to this
                // payroll process, action 1, and approvers who have no action 3 row for the same
                // process.
                var _SQLStr = "";
                _SQLStr = AppSQLModels.cmdPayrollProcessProcessingApproval;
                _SQLStr = _SQLStr + AppSQLModels.egwhere01;
                _SQLStr = _SQLStr + AppSQLModels.cmdPayrollProcessProcessingApprovalNotYetApprove;
                _SQLStr = _SQLStr + AppSQLModels.cmdPayrollProcessProcessingApprovalNotYetApprove;
                _SQLStr = _SQLStr + AppSQLModels.cmdPayrollProcessProcessingApprovalNotYetApprove;
                _SQLStr = _SQLStr + "       AND PayrollProcessFK=" + _PayRollProcessProcessing.PayRollProcessFK + "";
                _SQLStr = _SQLStr + "       AND PayrollProcessProcessing.PayrollProcessProcessingActionFK=1";
                _SQLStr = _SQLStr + "       AND PayrollProcessProcessingapproval.Approver NOT IN";
                _SQLStr = _SQLStr + " 		    (SELECT PayrollProcessProcessing.ActionBy from PayrollProcessProcessing";
                _SQLStr = _SQLStr + " 		    WHERE PayrollProcessProcessing.PayrollProcessFK = PayrollProcessProcessingApproval.PayrollProcessFK";
                _SQLStr = _SQLStr + " 		    And PayrollProcessProcessing.PayrollProcessProcessingActionFK = 3   )";
                // GetDTAsync returns a DataTable; a null result and an empty result are handled
                // the same way below.
                var _objPayRollProcessProcessingNotYetApproved = await GetDTAsync(_SQLStr);
                var _DataTableApproval = _objPayRollProcessProcessingNotYetApproved;
                _objPayRollProcessProcessingNotYetApproved = null;
                // With no pending approvers nothing is appended, so the mail text stays a single
                // line.
                if (_DataTableApproval == null || _DataTableApproval.Rows.Count == 0)
                {
                    _Subject = _Subject + "";
                }
                else
                {
                    // Appends spacing, a line break, a label and the rows rendered as an HTML
                    // table by HtmlTableFromDataTable.
                    _Subject = _Subject + "                         ";
                    _Subject = _Subject + "<br />";
                    _Subject = _Subject + "Not yet approved: ";
                    _Subject = _Subject + HtmlTableFromDataTable(_DataTableApproval);
                }

                // Runs the same SQL again with every occurrence of csWhereCriteria removed; if
                // that fragment is not in the string, the identical query runs a second time. The
                // result replaces the pending-approvals table.
                var _objPayRollProcessProcessingApproval = await GetDTAsync(_SQLStr.Replace(AppSQLModels.csWhereCriteria, ""));
                _DataTableApproval = _objPayRollProcessProcessingApproval;
                _objPayRollProcessProcessingApproval = null;
                if (_DataTableApproval == null || _DataTableApproval.Rows.Count == 0)
                {
                    _Subject = _Subject + "";
                }
                else
                {
                    _Subject = _Subject + "                         ";
                    _Subject = _Subject + "<br />";
                    _Subject = _Subject + "Approval Details: ";
                    _Subject = _Subject + HtmlTableFromDataTable(_DataTableApproval);

                    var _SQLStrEmail = "";
                    _SQLStrEmail = "";
                    _SQLStrEmail = _SQLStrEmail + AppSQLModels.cmdPayrollProcessUserRelated + "  " + AppSQLModels.sCriteriaWhere;
                    _SQLStrEmail = _SQLStrEmail + "  PayrollProcessUserRelated.PayrollProcessFK=" + _PayRollProcessProcessing.PayRollProcessFK.ToString() + "";
                    _SQLStrEmail = _SQLStrEmail + "  AND PayrollProcessUserRelated.ApplicationUserFK=" + _DataTableApproval.Rows[0]["ApplicationUserFK"] + "";
                    _SQLStrEmail = _SQLStrEmail + "  AND PayrollProcessProcessingApproval.PayrollProcessFK=" + _DataTableApproval.Rows[0]["PayrollProcessFK"] + "";
                    _SQLStrEmail = _SQLStrEmail + "  GROUP BY PayrollProcessUserRelated.EMAIL ";

                    // Uses the first row's Email column; an empty value, including a database
                    // null, which ToString turns into "", falls back to a fixed helpdesk address.
                    // The query's row order decides which approver is used.
                    var _ApproverEmail = _DataTableApproval.Rows[0]["Email"].ToString() == "" ? "cs@helpdesk.example" : _DataTableApproval.Rows[0]["Email"].ToString();
                    var _objUserEmail = await CommonBusinessLogic.GetUserEmail();
                    // The extra mail goes from the approver's address to the current user, and
                    // passes the first row's PayrollProcessFK both as the third argument and in
                    // the trailing text. The result must contain the Email and PayrollProcessFK
                    // columns or this indexing throws.
                    await SendMail(_ApproverEmail, _objUserEmail, _DataTableApproval.Rows[0]["PayrollProcessFK"].ToString(), "", _Subject,
                        "GARVOLIA PH Payroll Log Alert:" + _ClientName.ToUpper() + " (Payrollfk:" + _DataTableApproval.Rows[0]["PayrollProcessFK"], true, null, null);

                    _ApproverEmail = null; _objUserEmail = null; _SQLStrEmail = null;
                }

                // The general alert is sent whether or not approval rows were found, and it
                // carries any tables appended above.
                string _From = EmailAddress;
                string _To = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_From, _To, "", "", _Subject, "GARVOLIA PH Payroll Log Alert:" + _ClientName.ToUpper() + " ()", true);
                _From = null; _To = null; _Subject = null ;
                _SQLStr = null;
                _DataTableApproval = null;
            }
            if (SMSAddress != "")
            {
                // As in the other methods, the SMS is sent independently of the email branch.
                await SendSMS(SMSAddress, "GARVOLIA Payroll Log Alert:" + _ClientName + " has received a new Payroll log alert, please check it at your earliest convenience...", "", "324", "", "");
            }
            _ClientName = null;EmailAddress = null ; SMSAddress = null;
        }

        /// <summary>
        /// Payroll action alert; unlike the others, the trailing text puts SysRef in the
        /// parentheses.
        /// </summary>
        public async static Task SendPayRollProcessProcessingActionAlertEmailSMSAsync(PayRollProcessProcessingAction _PayRollProcessProcessingAction, CrudAction Crud, string Reference = "", bool Flag = false)
        {
            var _ClientName = GetClientName();
            string EmailAddress = "", SMSAddress = "";
            (EmailAddress, SMSAddress) = await GetEmailSmsAddress(_PayRollProcessProcessingAction._TableName, _PayRollProcessProcessingAction.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string _Subject = "";
                _Subject = "GARVOLIA Payroll Action";
                _Subject = _Subject + " EntryID:" + _PayRollProcessProcessingAction.EntryID.ToString() + "";
                if (Crud == CrudAction.Create) _Subject = _Subject + " CreatedBy " + _PayRollProcessProcessingAction.CreatedBy.ToString() + "";
                if (Crud == CrudAction.Edit) _Subject = _Subject + " UpdatedBy " + _PayRollProcessProcessingAction.UpdatedBy.ToString() + "";
                if (Crud == CrudAction.Delete) _Subject = _Subject + " DeletedBy " + _PayRollProcessProcessingAction.UpdatedBy.ToString() + "";
                // SysRef is HTML-encoded here, but it is added raw to the trailing text below.
                if (_PayRollProcessProcessingAction.SysRef != null) _Subject = _Subject + " SysRef= " + HttpUtility.HtmlEncode(_PayRollProcessProcessingAction.SysRef) + "";

                string _From = EmailAddress;
                string _To = await CommonBusinessLogic.GetUserEmail();

                // Concatenating a null SysRef yields an empty string, so a record without one ends
                // the text with "()".
                await SendMail(_From, _To, "", "", _Subject, "GARVOLIA Payroll Action Alert:" + _ClientName.ToUpper() + " (" + _PayRollProcessProcessingAction.SysRef + ")", true);
                _From = null; _To = null; _Subject = null ;
            }
            if (SMSAddress != "")
            {
                // The SMS wording is fixed apart from the client name.
                await SendSMS(SMSAddress, "GARVOLIA Payroll Action Alert:" + _ClientName + " has received a new Payroll action alert, please check it at your earliest convenience...", "", "324", "", "");
            }
            _ClientName = null;EmailAddress = null ; SMSAddress = null;
        }
    }
}
