/*
 * Builds and sends notification emails and text messages after a create, edit or delete of three
 * kinds of record. Each method gets the client name, then asks GetEmailSmsAddress for an email
 * target and an SMS target using the record's table name and key. When an email target is found,
 * it builds an HTML table of the record's fields and sends it, passing the current user's email as
 * the second SendMail argument. The payroll method also queries two modification views and may
 * send a separate approval email. The verification method also saves uploaded attachments before
 * sending its SMS.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Entity;
using System.Web.UI;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Takes the auto-sweep record and the action that triggered it. The email, if a target
        /// exists, lists the record's fields as label and value rows; the SMS, if a target exists,
        /// follows with fixed text.
        /// </summary>
        public static async Task AutoSweepSetup_Notifications(AutoSweepSetup _e,
                                                            ErpWeb.Services.MyCode.Utils.CrudAction _a,
                                                            string _Remarks = "",
                                                            bool OnBackground = false)
        {
            #region ClientName

            // The client name goes into the email subject in upper case, and into the SMS text as
            // returned.
            string _Client = GetClientName();

            #endregion

            #region
            //send email and sms----------------------------------------
            string _Email = "";//email address for email notification
            // Both targets start empty and are replaced by the pair GetEmailSmsAddress returns. An
            // empty string for either one skips that channel entirely.
            string _SMS = "";//telephone number for sms notification
            (_Email, _SMS) = await GetEmailSmsAddress(_e._TableName, _e.EntryID, _Email, _SMS);
            //
            if (_Email != "")
            {
                //
                string _EmailBody = @" <br/> <table border=""0"" cellspacing=""2"" cellspadding=""2""> ";
                //
                _EmailBody += @" <tr><td><b> Entry: </b></td><td> " + _e.EntryID.ToString() + @" </td></tr> ";
                // The action picks at most one audit row. Delete shows UpdatedBy as the deleter,
                // and any other action value adds no audit row.
                if (_a == CrudAction.Create) _EmailBody += @" <tr><td><b> Created By: </b></td><td> " + _e.CreatedBy.ToString() + @" </td></tr> ";
                if (_a == CrudAction.Edit) _EmailBody += @" <tr><td><b> Updated By: </b></td><td> " + _e.UpdatedBy.ToString() + @" </td></tr> ";
                if (_a == CrudAction.Delete) _EmailBody += @" <tr><td><b> Deleted By: </b></td><td> " + _e.UpdatedBy.ToString() + @" </td></tr> ";
                //
                if (_e.CustomerCustomerFK.CorporateFK != null) _EmailBody += @" <tr><td><b> Customer: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + @" </td></tr> ";
                // The corporate and non-corporate keys are tested separately, so a customer with
                // both set gets two Customer rows and one with neither gets none. Free-text values
                // are HTML-encoded before insertion, while numbers and dates are formatted with N2
                // or DFT.
                if (_e.CustomerCustomerFK.NoncorporateFK != null) _EmailBody += @" <tr><td><b> Customer: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> DebitAccount: </b></td><td> " + _e.DebitAccount.ToString() + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> CreditAccount: </b></td><td> " + _e.CreditAccount.ToString() + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> StartDate: </b></td><td> " + _e.StartDate.ToString(DFT) + @" </td></tr> ";

                //
                if (_e.EndDate != null) _EmailBody += @" <tr><td><b> EndDate: </b></td><td> " + _e.EndDate.Value.ToString(DFT) + @" </td></tr> ";
                //
                _EmailBody += @" <tr><td><b> FrequencyFK: </b></td><td> " + _e.FrequencyFK.ToString() + @" - " + System.Net.WebUtility.HtmlEncode(_e.FrequencyFrequencyFK.FrequencyName) + @" </td></tr> ";
                //

                if (_e.SweepFixedAmount != null) _EmailBody += @" <tr><td><b> SweepFixedAmount: </b></td><td> " + _e.SweepFixedAmount.Value.ToString(N2) + @" </td></tr> ";
                //

                if (_e.SweepPercentBalance != null) _EmailBody += @" <tr><td><b> SweepPercentBalance: </b></td><td> " + _e.SweepPercentBalance.Value.ToString(N2) + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> Narration: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.Narration) + @" </td></tr> ";
                //

                if (_e.PaymentGatewayFK != null) _EmailBody += @" <tr><td><b> PaymentGatewayFK: </b></td><td> " + _e.PaymentGatewayFK.Value.ToString(N2) + @" </td></tr> ";
                //

                if (_e.LastProcessedDate != null) _EmailBody += @" <tr><td><b> LastProcessedDate: </b></td><td> " + _e.LastProcessedDate.Value.ToString(DFT) + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> LastProcessedOk: </b></td><td> " + _e.LastProcessedOk.ToString() + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> Reference: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.Reference) + @" </td></tr> ";
                //

                if (_e.SysRef != null) _EmailBody += @" <tr><td><b> SysRef: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.SysRef) + @" </td></tr> ";
                //
                string _emailTo = _Email;
                // The current user's email is the second SendMail argument, next to the resolved
                // recipient. The empty strings and the empty array fill the remaining parameters.
                string _userEmail_2 = await CommonBusinessLogic.GetUserEmail();
                //
                //
                await SendMail(_emailTo,
                     _userEmail_2,
                    "", "", _EmailBody, @" ERP " + _Client.ToUpper() + @" :  AutoSweepSetup", true, "", Array.Empty<string>());
                //
                _emailTo = null;
                // The locals are set to null once the mail call has completed.
                _userEmail_2 = null;
                _EmailBody = null;

            } //if email is blank


            //
            if (_SMS != "")
            {
                // The SMS text is the same for every action. The arguments after the text are
                // passed exactly as written.
                await SendSMS(_SMS, "New AutoSweepSetup record set @ ERP " + _Client + ".",
                    "", "65280", "", "");
            }
            //send email and sms----------------------------------------
            #endregion

        }//AutoSweepSetup_Notifications-------------------------------------------------

        /// <summary>
        /// Follows the same pattern as the auto-sweep method, keyed by EntryID. It also appends the
        /// modification history for the parent PayRollProcessFK and, when approval rows exist,
        /// sends a separate approval email before the main one.
        /// </summary>
        public static async Task PayRollProcessProcessing_Notifications(PayRollProcessProcessing _e,
                                                            ErpWeb.Services.MyCode.Utils.CrudAction _a,
                                                            string _Remarks = "",
                                                            bool OnBackground = false)
        {
            #region ClientName

            // The client name is used upper-cased in both subjects and as returned in the SMS.
            string _Client = GetClientName();

            #endregion

            #region
            //send email and sms----------------------------------------
            string _Email = "";//email address for email notification
            // An empty target returned for a channel means that channel is skipped.
            string _SMS = "";//telephone number for sms notification
            (_Email, _SMS) = await GetEmailSmsAddress(_e._TableName, _e.EntryID, _Email, _SMS);
            //
            if (_Email != "")
            {
                //
                string _EmailBody = @" <br/> <table border=""0"" cellspacing=""2"" cellspadding=""2""> ";
                //
                _EmailBody += @" <tr><td><b> Entry: </b></td><td> " + _e.EntryID.ToString() + @" </td></tr> ";
                //

                if (_a == CrudAction.Create) _EmailBody += @" <tr><td><b> Created By: </b></td><td> " + _e.CreatedBy.ToString() + @" </td></tr> ";
                // Edit and Delete both read UpdatedBy, so the row label is the only difference
                // between them.
                if (_a == CrudAction.Edit) _EmailBody += @" <tr><td><b> Updated By: </b></td><td> " + _e.UpdatedBy.ToString() + @" </td></tr> ";
                if (_a == CrudAction.Delete) _EmailBody += @" <tr><td><b> Deleted By: </b></td><td> " + _e.UpdatedBy.ToString() + @" </td></tr> ";
                //
                _EmailBody += @" <tr><td><b> PayRollProcessFK: </b></td><td> " + _e.PayRollProcessFK.ToString() + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> PayRollProcessProcessingActionFK: </b></td><td> " + _e.PayRollProcessProcessingActionFK.ToString() + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> ActionBy: </b></td><td> " + _e.ActionBy.ToString() + @" </td></tr> ";
                //

                _EmailBody += @" <tr><td><b> DateStarted: </b></td><td> " + _e.DateStarted.ToString(DFT) + @" </td></tr> ";

                //
                if (_e.DateCompleted != null) _EmailBody += @" <tr><td><b> DateCompleted: </b></td><td> " + _e.DateCompleted.Value.ToString(DFT) + @" </td></tr> ";
                //

                if (_e.Notes != null) _EmailBody += @" <tr><td><b> Notes: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.Notes) + @" </td></tr> ";
                //

                if (_e.SysRef != null) _EmailBody += @" <tr><td><b> SysRef: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.SysRef) + @" </td></tr> ";
                //

                //Table Modifications------------------------------------------------------------
                string _qy = "";
                // The batch declares T-SQL variables, then keeps only UPDATE rows for
                // PayRollProcessProcessing that have a non-null ColumnName and whose OptionalA
                // equals the parent key. The newest rows come first.
                _qy += @"declare @_TransactionType nvarchar(20) ";
                _qy += @"set @_TransactionType = 'UPDATE' ";
                _qy += @"declare @_PayRollProcessFK int ";
                _qy += @"declare @_ToWhere nvarchar(100) ";
                _qy += @"set @_ToWhere = 'PayRollProcessProcessing' ";
                // The key value is written into the query text itself. For example, a
                // PayRollProcessFK of 17 produces "set @_PayRollProcessFK = 17 ".
                _qy += @"set @_PayRollProcessFK = " + _e.PayRollProcessFK.ToString() + @" ";
                // This exact text is the search string for the later Replace that switches to the
                // manager view. If it is respelled here but not there, the second query silently
                // runs against this same view.
                _qy += @"select * from v_OTCModificationsEmail ";
                _qy += @"where TransactionType = @_TransactionType ";
                _qy += @"and ToWhere = @_ToWhere ";
                _qy += @"and ColumnName is not null ";
                _qy += @"and OptionalA = @_PayRollProcessFK ";
                _qy += @"order by LastUpdated desc ";
                //
                var _qydt = await GetDTAsync(_qy, false);
                //
                var _T = _qydt;
                // _T takes over the result so the same variable can be reused for the second
                // query.
                _qydt = null;
                // A null result and an empty table are handled the same way: a red NO
                // MODIFICATIONS marker replaces the table.
                if (_T == null || (_T.Rows.Count == 0))
                {
                    // This marker is still followed by the manager section and the main send.
                    _EmailBody += @" <br/> <font color=red> <b> NO MODIFICATIONS: </b> </font> <br/> ";
                    //sent if there are no modifications
                }
                else
                {
                    // The rows are passed to HtmlTableFromDataTable with a width of 1000px and the
                    // label AuditTrail, and the returned markup is appended.
                    _EmailBody += @" <br/> <b> Table Modifications: </b> <br/> ";
                    //--
                    _EmailBody += HtmlTableFromDataTable(_T, "1000px", "AuditTrail");
                }

                //manager email-------------------------------------------------------
                var _qydt2 = await GetDTAsync(_qy.Replace("select * from v_OTCModificationsEmail",
                                            "select * from v_OTCModificationsEmailManager"), false);
                // The audit rows are already in the body, so _T can now hold the manager-view
                // result.
                _T = _qydt2;
                _qydt2 = null;
                // With no manager rows, only a note is added and no approval email is sent.
                if (_T == null || (_T.Rows.Count == 0))
                {
                    // This note still goes out inside the main email.
                    _EmailBody += @" <br/> <b> No manager approval pending </b> <br/> ";
                }
                else
                {
                    // The manager rows are shown in the main email as well as driving the separate
                    // approval message.
                    _EmailBody += @" <br/> <b> Manager Approval: </b> <br/> ";
                    // This table uses a width of 500px and the label ManagerApproval.
                    _EmailBody += HtmlTableFromDataTable(_T, "500px", "ManagerApproval");
                    //
                    string _MstrBudRevNo = "";
                    // The approval body is separate from the main body and takes its details from
                    // the first row only.
                    _MstrBudRevNo += @"<h4>PayRollProcessProcessing: Approval Required</h4> <br/> <table border=""0"" cellspacing=""2"" cellspadding=""2""> ";
                    _MstrBudRevNo += @" <tr><td><b> PayRollProcessFK: </b></td><td> " + _e.PayRollProcessFK.ToString() + @" </td></tr> ";
                    // The query keeps its order by LastUpdated desc after the Replace, so row 0 is
                    // the newest update. A DBNull value becomes an empty string through ToString.
                    _MstrBudRevNo += @" <tr><td><b> Last Updated: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_T.Rows[0]["LastUpdated"]?.ToString()) + @" </td></tr> ";
                    _MstrBudRevNo += @" <tr><td><b> Updated By: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_T.Rows[0]["UserFirstName"]?.ToString()) + @" </td></tr> ";
                    _MstrBudRevNo += @" </table> <br/> | Please review the pay-run and approve or reject it | <br/> ";
                    //
                    string _ManagerEmail = _T.Rows[0]["EmailAddress"].ToString() == "" ? "payroll@erp.example" : _T.Rows[0]["EmailAddress"].ToString();
                    // The user's email is fetched again here, just as the main send does later.
                    string _userEmail = await CommonBusinessLogic.GetUserEmail();

                    // The recipient is row 0's EmailAddress, or a fixed fallback address when it
                    // is empty. The user's email is the second argument and ManagerEmailAddress
                    // the third, and the subject ends with the updater's first name. Unlike the
                    // main send, the last two arguments are null.
                    await SendMail(_ManagerEmail,
                        _userEmail,
                        _T.Rows[0]["ManagerEmailAddress"].ToString(),
                        "",
                        _MstrBudRevNo,
                        @" ERP " + _Client.ToUpper() + @" :  PayRollProcessProcessing - Approval / " + _T.Rows[0]["UserFirstName"]?.ToString(),
                        true, null, null);
                    //
                    _ManagerEmail = null;
                    // These locals are cleared only inside the approval branch.
                    _userEmail = null;
                    _MstrBudRevNo = null;
                }
                //manager email-------------------------------------------------------

                string _emailTo = _Email;
                // The main email carries both sections built above and is sent after any approval
                // email.
                string _userEmail_2 = await CommonBusinessLogic.GetUserEmail();
                //
                await SendMail(_emailTo,
                    _userEmail_2,
                    "", "", _EmailBody, @" ERP " + _Client.ToUpper() + @" :  PayRollProcessProcessing", true, "", Array.Empty<string>());
                //
                _emailTo = null;
                // The body, query text and table are released after sending.
                _userEmail_2 = null;
                _EmailBody = null;
                _qy = null;
                _T = null;
            }

            // This check runs whether or not an email was sent.
            if (_SMS != "")  //if sms != null send sms
            {
                // The SMS text does not change with the action.
                await SendSMS(_SMS, "Code Pay-Run ended at ERP " + _Client + ".",
                    "", "65280", "", "");
            }
            //send email and sms----------------------------------------
            #endregion

        }//PayRollProcessProcessing_Notifications------------------------------------------------

        /// <summary>
        /// Keyed by EmployeeVerificationID, this method adds a heading that depends on the action.
        /// The field rows are left out for deletes. After the email step, it stores uploaded
        /// attachments against the record, and only then sends the SMS.
        /// </summary>
        public static async Task EmployeeVerification_Notifications(EmployeeVerification _e,
                                                            ErpWeb.Services.MyCode.Utils.CrudAction _a,
                                                            string _Remarks = "",
                                                            bool OnBackground = false)
        {
            #region ClientName

            // The client name appears upper-cased in the heading and subject, and as returned in
            // the SMS.
            string _Client = GetClientName();

            #endregion

            #region
            //send email and sms----------------------------------------
            string _Email = "";//email address for email notification
            // Both targets are replaced by the pair that GetEmailSmsAddress returns.
            string _SMS = "";//telephone number for sms notification
            (_Email, _SMS) = await GetEmailSmsAddress(_e._TableName, _e.EmployeeVerificationID, _Email, _SMS);

            // Line breaks in the SMS target become spaces. For example, "A", a new line, then "B"
            // becomes "A B".
            _SMS = _SMS.Replace(Environment.NewLine, " ");
            //
            if (_Email != "")
            {
                //
                string _Cl_Heading; _Cl_Heading = "";
                //
                if (_a == CrudAction.Create) { _Cl_Heading = "<h4>EmployeeVerification: Inserted at ERP " + _Client.ToUpper() + "</h4>"; }
                // Only one heading is set. Any other action value leaves the heading empty.
                if (_a == CrudAction.Edit) { _Cl_Heading = "<h4>EmployeeVerification: Updated at ERP " + _Client.ToUpper() + "</h4>"; }
                if (_a == CrudAction.Delete) { _Cl_Heading = "<h4>EmployeeVerification: Deleted at ERP " + _Client.ToUpper() + "</h4>"; }
                //
                string _EmailBody = _Cl_Heading + Environment.NewLine;
                //
                _EmailBody += @" <br/> " + Environment.NewLine;
                // Each fragment ends with Environment.NewLine, which only spaces out the raw HTML;
                // it does not change how the email renders.
                _EmailBody += @" <table border=""0"" cellspacing=""2"" cellspadding=""2""> " + Environment.NewLine;
                //
                _EmailBody += @" <tr><td><b> Entry: </b></td><td> " + _e.EmployeeVerificationID.ToString() + @" </td></tr> " + Environment.NewLine;
                // Edit and Delete both report UpdatedBy.
                if (_a == CrudAction.Create) _EmailBody += @" <tr><td><b> Created By: </b></td><td> " + _e.CreatedBy.ToString() + @" </td></tr> " + Environment.NewLine;
                if (_a == CrudAction.Edit) _EmailBody += @" <tr><td><b> Updated By: </b></td><td> " + _e.UpdatedBy.ToString() + @" </td></tr> " + Environment.NewLine;
                if (_a == CrudAction.Delete) _EmailBody += @" <tr><td><b> Deleted By: </b></td><td> " + _e.UpdatedBy.ToString() + @" </td></tr> " + Environment.NewLine;
                //
                //
                //Insert Nested Form Data For repNest------------------------------------------------------------
                if (_a != CrudAction.Delete)
                {
                    //
                    if ((_e.CustomerCustomerFK != null) && (_e.CustomerCustomerFK.CorporateFK != null)) _EmailBody += @" <tr><td><b> Customer: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + @" </td></tr> " + Environment.NewLine;
                    // The customer reference is null-checked before its keys are read. Because the
                    // whole detail block is skipped for Delete, a delete email holds only the
                    // heading, the entry row and the Deleted By row.
                    if ((_e.CustomerCustomerFK != null) && (_e.CustomerCustomerFK.NoncorporateFK != null)) _EmailBody += @" <tr><td><b> Customer: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + @" </td></tr> " + Environment.NewLine;
                    //
                    //

                    _EmailBody += @" <tr><td><b> RequestDate: </b></td><td> " + _e.RequestDate.ToString(DFT) + @" </td></tr> " + Environment.NewLine;
                    //

                    _EmailBody += @" <tr><td><b> VerificationFK: </b></td><td> " + _e.VerificationFK.ToString() + @" </td></tr> " + Environment.NewLine;
                    //

                    _EmailBody += @" <tr><td><b> PriorityFK: </b></td><td> " + _e.PriorityFK.ToString() + @" </td></tr> " + Environment.NewLine;
                    //
                    _EmailBody += @" <tr><td><b> RecepientFK: </b></td><td> " + _e.RecepientFK.ToString() + @" - " + System.Net.WebUtility.HtmlEncode(_e.RecepientRecepientFK.RecepientTypeName) + @" </td></tr> " + Environment.NewLine;
                    //

                    _EmailBody += @" <tr><td><b> AddressesFK: </b></td><td> " + _e.AddressesFK.ToString() + @" </td></tr> " + Environment.NewLine;
                    //

                    if (_e.EmailRecepient != null) _EmailBody += @" <tr><td><b> EmailRecepient: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.EmailRecepient) + @" </td></tr> " + Environment.NewLine;
                    //

                    if (_e.TelephoneSMSRecepient != null) _EmailBody += @" <tr><td><b> TelephoneSMSRecepient: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.TelephoneSMSRecepient) + @" </td></tr> " + Environment.NewLine;
                    //

                    if (_e.Narration != null) _EmailBody += @" <tr><td><b> Narration: </b></td><td> " + System.Net.WebUtility.HtmlEncode(_e.Narration) + @" </td></tr> " + Environment.NewLine;
                    //
                } //end for email
                //Insert Nested Form Data For repNest------------------------------------------------------------

                _EmailBody += @"</table> <br/>";
                //
                string _userEmail_2 = await CommonBusinessLogic.GetUserEmail();
                //
                //
                await SendMail(_Email,
                    _userEmail_2,
                    "", "",
                    _EmailBody, @" ERP " + _Client.ToUpper() + @" :  EmployeeVerification", true, "", Array.Empty<string>());
                //
                _Cl_Heading = null;
                // Clears the email locals once the send has finished.
                _EmailBody = null;
                // The attachment step below runs whether or not an email target was found.
                _userEmail_2 = null;

            } //if email is blank


            //

            #region insert attachent

            ICollection<EmployeeVerificationAttachment> _ListAcountantAttachment = new List<EmployeeVerificationAttachment>();

            // AjaxFileUpload receives the empty list and a fixed string, and its result replaces
            // the list. An empty result means no attachments are added and nothing is saved.
            _ListAcountantAttachment = await MyCode.Utils.AjaxFileUpload(_ListAcountantAttachment  , "SwetSokMal");

            //
            foreach (var _Attach in _ListAcountantAttachment)
            {
                // Each attachment gets the verification record's creator and the current local
                // time.
                _Attach.CreatedBy = _e.CreatedBy;
                _Attach.CreatedWhen = DateTime.Now;

                // The due date is the same moment as the creation time, and each attachment starts
                // active with an empty narration.
                _Attach.DateDue = DateTime.Now;
                _Attach.Inactive = false;
                _Attach.Narration = "";
                // A fixed value is written to partfk for every attachment.
                _Attach.partfk = 52004;
                // rid copies the attachment ID as it stands before the save below.
                _Attach.rid = _Attach.EmployeeVerificationAttachmentID;
                // The navigation property links the attachment to the verification record being
                // notified.
                _Attach.EmployeeVerificationAttachmentEmployeeVerificationFK = _e;

                // Each attachment is added and then saved inside the loop, so every file gets its
                // own save call.
                ZXC.dbContext.EmployeeVerificationAttachments.Add(_Attach);
                // The action is cast to TransactionsType by its underlying value, so the two
                // enums' numbering must match for the logged type to reflect the action.
                await ZXC.SaveChangesAsync((CommonBusinessLogic.TransactionsType)_a, _e._TableName, _Attach.EmployeeVerificationAttachmentID, _e.CreatedBy);
                //
            }
            //
            #endregion

            if (_SMS != "")
            {
                // The SMS goes out only after the attachments are saved, and its text does not
                // change with the action.
                await SendSMS(_SMS, "" + _Client + " EmployeeVerification.",
                    "", "65280", "", "");
            }
            //send email and sms----------------------------------------
            #endregion

        }//EmployeeVerification_Notifications--------------------------------


    }
}
