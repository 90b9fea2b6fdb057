/*
 * Checks a reversal request processing step before it is saved, and sends email and SMS notices
 * about reversal request processing records and their actions. ReversalRequestProcessing applies
 * its rules in a fixed order and throws an Exception with a user-facing message at the first one
 * that fails, which stops the save. The rules are: the acting user is neither the creator nor the
 * last updater of the request, is in the action's department, and that department has HOD and DHOD
 * emails. Every action with a lower SortOrder must also have been processed, and no open exception
 * may remain. The _AOB methods look up the record's email and SMS addresses, build a message
 * joined with Semic and send it through Utils. AddressLocationUsage only delegates to
 * CommonBusinessLogic.ValidateCustomer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        public async Task ReversalRequestProcessing(ReversalRequestProcessing _o, CrudAction _Action)
        {
            // The three action branches are empty, so every check below runs the same way for
            // Create, Edit and Delete.
            if (_Action == CrudAction.Create)
            {
            }

            if (_Action == CrudAction.Edit)
            {
            }

            if (_Action == CrudAction.Delete)
            {
            }


            // The parent request is read through its navigation property and must be loaded,
            // because its CreatedBy and UpdatedBy are compared next.
            ReversalRequest _r = _o.ReversalRequestReversalRequestFK;

            // Whoever acts on a step may not be the user who created or last updated the request
            // itself; matching either one is enough to reject.
            if (_r.CreatedBy == _o.ActionBy || _r.UpdatedBy == _o.ActionBy)
            {
                throw new Exception("You can not place request for this entry, this is your view");
            }

            // The current employee's profile supplies the department that is compared with the
            // action's target department.
            EmployeeProfile _me = await CommonBusinessLogic.GetProfileForEmployee();

            Department _d = _o.ReversalRequestProcessingActionReversalRequestProcessingActionFK.DepartmentActionBy;

            // Departments are matched by their DepartmentName text, not by key.
            if (_me.Department.DepartmentName != _d.DepartmentName)
            {
                throw new Exception("You can not reply to this request, you are not in the Unit that this request is intended for");
            }

            // Both HOD and DHOD emails must be present; either one being null rejects the step.
            if (_d.EmailHod == null || _d.EmailDhod == null)
            {
                throw new Exception("The email address of HOD or DHOD is not configured");
            }

            // A null SortOrder means the action has no ordering, and the prerequisite loop below
            // then runs over an empty list.
            var _b = _o.ReversalRequestProcessingActionReversalRequestProcessingActionFK.SortOrder;

            // When SortOrder is set, every action with a smaller SortOrder is loaded; for example,
            // SortOrder 3 loads the actions with 1 and 2.
            List<ReversalRequestProcessingAction> _x = _b == null ? new List<ReversalRequestProcessingAction>() : await DTO.ReversalRequestProcessingAction("SELECT * FROM tbReversalRequestProcessingAction WHERE SortOrder < " + _b);

            foreach (var _v in _x)
            {
                // For each earlier action, the code looks for a processing row that ties this same
                // request to that action.
                List<ReversalRequestProcessing> _y = await DTO.ReversalRequestProcessing("SELECT * FROM tbReversalRequestProcessing WHERE ReversalRequestFK = " + _o.ReversalRequestFK.ToString() + " and ReversalRequestProcessingActionFK = " + _v.EntryID.ToString());

                if (_y.Count == 0)
                {
                    // The message names the first earlier action found without a processing row,
                    // taken from its ProcessingAction navigation.
                    throw new Exception("Please make sure that you process all preceeding steps first before reaching this stage, you missed " + _v.ProcessingActionProcessingActionFK.ProcessingActionName);
                }
            }

            // Only exceptions that are neither resolved nor retracted are fetched; the filter is
            // passed as a SQL fragment that starts with "and".
            var _a = await _o.ReversalRequestReversalRequestFK.ReversalRequestProcessingExceptionReversalRequestFKs(" and DateResolved is null and DateRetracted is null");


            // This is checked last, so missing earlier steps are reported before pending queries.
            if (_a.Any())
            {
                throw new Exception("Please clear the pending queries first");
            }
        }

        /// <summary>
        /// Builds and sends the notices for a processing record: the main mail goes to the record's
        /// address, an extra mail may go to the student, and an SMS follows; _Comments and _CcSelf
        /// are not read here.
        /// </summary>
        public async Task ReversalRequestProcessing_AOB(ReversalRequestProcessing _o, CrudAction _Action, string _Comments, bool _CcSelf = false)
        {
            var _CompanyName = GetClientName();
            // Both addresses start empty and come back from GetEmailSmsAddress; an empty result
            // skips that channel, and each channel is decided on its own.
            string _EmailSmsAddress = "";
            string _SmsAddress = "";
            (_EmailSmsAddress, _SmsAddress) = await GetEmailSmsAddress(_o._TableName, _o.EntryID, _EmailSmsAddress, _SmsAddress);

            if (_EmailSmsAddress != "")
            {
                string _Message;

                _Message = "Hello, Your record in Ethics Committee system was updated via Reversal Request Processing operation, check the values below, if these changes are not authorised, please inform system admin" + Semic + Semic;
                _Message += "entry id:" + _o.EntryID.ToString() + Semic;


                // Only one actor line is added per action, and Delete reports UpdatedBy because
                // the record carries no separate deleter field.
                if (_Action == CrudAction.Create)
                    _Message += "created by:" + _o.CreatedBy.ToString() + Semic;

                if (_Action == CrudAction.Edit)
                    _Message += "updated by:" + _o.UpdatedBy.ToString() + Semic;

                if (_Action == CrudAction.Delete)
                    _Message += "deleted by:" + _o.UpdatedBy.ToString() + Semic;

                _Message += "ReversalRequestFK:" + _o.ReversalRequestFK.ToString() + Semic;
                _Message += "ReversalRequestProcessingActionFK:" + _o.ReversalRequestProcessingActionFK.ToString() + Semic;
                _Message += "ActionBy:" + _o.ActionBy.ToString() + Semic;
                // DateStarted is always printed; DateCompleted is printed below only when it has a
                // value, in the same 24-hour format.
                _Message += "DateStarted:" + _o.DateStarted.ToString("yyyy-MM-dd HH:mm:ss") + Semic;

                if (_o.DateCompleted != null)
                    _Message += "DateCompleted:" + _o.DateCompleted.Value.ToString("yyyy-MM-dd HH:mm:ss") + Semic;

                // Free-text fields are HTML-encoded so their content shows as text inside a
                // message that carries <br/> markup.
                if (_o.Notes != null)
                    _Message += "Notes:" + WebUtility.HtmlEncode(_o.Notes) + Semic;

                if (_o.SysRef != null)
                    _Message += "SysRef:" + WebUtility.HtmlEncode(_o.SysRef) + Semic;



                // Selects the request's student columns plus a constant column, for rendering as
                // an HTML table.
                string _SQLQuery = "";
                _SQLQuery += "select ReversalRequestPK";
                _SQLQuery += ",StudentNumber";
                _SQLQuery += ",StudentFK";
                _SQLQuery += ",StudentEmailAddress";
                _SQLQuery += ",' A ' as xrs_";

                _SQLQuery += " from ReversalRequest where ReversalRequestPK = " + _o.ReversalRequestFK.ToString() + "";

                DataTable _DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(_SQLQuery, false);

                // A null or empty table does not stop the notice; it adds a "not available" line
                // instead.
                if (_DT != null && _DT.Rows.Count > 0)
                {
                    _Message += "<br/>Reversal Request Details are as follows" + Semic;
                    _Message += HtmlTableFromDataTable(_DT);
                }
                else
                {
                    _Message += "<br/>Reversal Request Details are not available" + Semic;
                }

                // Reruns the same query with only its first column swapped.
                _SQLQuery = _SQLQuery.Replace("select ReversalRequestPK", "select XReversalRequestApplicantsPK");

                DataTable _DT2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(_SQLQuery, false);

                // Only when this second query returns rows is a separate mail sent toward the
                // student, using the first row.
                if (_DT2 != null && _DT2.Rows.Count > 0)
                {
                    _Message += "<br/>Student Details are as follows" + Semic;
                    _Message += HtmlTableFromDataTable(_DT2);



                    string _XQuery = "";
                    _XQuery += "select EntryID ";
                    _XQuery += "from ReversalRequestApplicants where EntryID = " + _o.ReversalRequestFK.ToString() + Semic;
                    _XQuery += " and Email =" + WebUtility.HtmlEncode(_DT2.Rows[0]["StudentEmailAddress"]?.ToString()) + Semic;
                    _XQuery += " and Mobile =" + WebUtility.HtmlEncode(_DT2.Rows[0]["StudentNumber"]?.ToString()) + Semic;
                    _XQuery += "";

                    // An empty StudentEmailAddress falls back to DefaultEmail, so this mail always
                    // has a recipient.
                    string _StudentEmailAddress = (_DT2.Rows[0]["StudentEmailAddress"].ToString() == "" ? DefaultEmail : _DT2.Rows[0]["StudentEmailAddress"].ToString());

                    string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                    // The subject ends with the StudentNumber, and the current user's email goes
                    // in as the second address.
                    await SendMail(_StudentEmailAddress, _UserEmail, _DT2.Rows[0]["StudentNumber"].ToString(), "", _XQuery, "" + _CompanyName.ToUpper() + " - Reversal Request Processing Notification - " + _DT2.Rows[0]["StudentNumber"]?.ToString(), true, null, null);

                    _StudentEmailAddress = null;
                    _UserEmail = null;
                    _XQuery = null;
                }
                else
                {
                    _Message += "<br/>Student Details are not available" + Semic;
                }

                // The main notice goes out after any student mail, whether or not the student
                // details were found.
                string _UserEmail2 = await CommonBusinessLogic.GetUserEmail();

                await SendMail(_EmailSmsAddress, _UserEmail2, "", "", _Message, "" + _CompanyName.ToUpper() + " - Reversal Request Processing Notification ", true);

                _Message = null;
                _UserEmail2 = null;
            }

            if (_SmsAddress != "")
            {
                // The SMS text is fixed and carries no record fields, only the client name.
                await SendSMS(_SmsAddress, "" + _CompanyName + ": This is to inform you that a record was updated in our zystems, you can login and view it, thank you.", "", "", "", "");
            }
        }


        /// <summary>
        /// Every branch is empty, so saving a processing action passes with no checks for any
        /// CrudAction.
        /// </summary>
        public async Task ReversalRequestProcessingAction(ReversalRequestProcessingAction _o, CrudAction _Action)
        {
            if (_Action == CrudAction.Create)
            {
            }

            if (_Action == CrudAction.Edit)
            {
            }

            if (_Action == CrudAction.Delete)
            {
            }



        }

        /// <summary>
        /// Follows the same email-then-SMS pattern as ReversalRequestProcessing_AOB, but runs no
        /// extra queries and sends only the one mail.
        /// </summary>
        public async Task ReversalRequestProcessingAction_AOB(ReversalRequestProcessingAction _o, CrudAction _Action, string _Comments, bool _CcSelf = false)
        {
            var _CompanyName = GetClientName();
            string _EmailSmsAddress = "";
            string _SmsAddress = "";
            (_EmailSmsAddress, _SmsAddress) = await GetEmailSmsAddress(_o._TableName, _o.EntryID, _EmailSmsAddress, _SmsAddress);

            if (_EmailSmsAddress != "")
            {
                string _Message;

                _Message = "Hello, Your record in Ethics Committee system was updated via Reversal Request Processing Action operation, check the values below, if these changes are not authorised, please inform system admin" + Semic + Semic;
                _Message += "entry id:" + _o.EntryID.ToString() + Semic;


                if (_Action == CrudAction.Create)
                    _Message += "created by:" + _o.CreatedBy.ToString() + Semic;

                if (_Action == CrudAction.Edit)
                    _Message += "updated by:" + _o.UpdatedBy.ToString() + Semic;

                if (_Action == CrudAction.Delete)
                    _Message += "deleted by:" + _o.UpdatedBy.ToString() + Semic;

                _Message += "ProcessingActionFK:" + _o.ProcessingActionFK.ToString() + Semic;

                if (_o.ParentFK != null)
                    _Message += "ParentFK:" + _o.ParentFK.Value.ToString("N0") + Semic;

                _Message += "ActionBy:" + _o.ActionBy.ToString() + Semic;

                if (_o.ActionRequired != null)
                    _Message += "ActionRequired:" + WebUtility.HtmlEncode(_o.ActionRequired) + Semic;

                _Message += "ExpectedDuration:" + _o.ExpectedDuration.ToString() + Semic;
                _Message += "DurationUnit:" + _o.DurationUnit.ToString() + Semic;

                // SortOrder and the other optional fields are skipped when null, so the message
                // lists only the values that are set.
                if (_o.SortOrder != null)
                    _Message += "SortOrder:" + _o.SortOrder + Semic;

                _Message += "IsRequired:" + _o.IsRequired.ToString() + Semic;

                if (_o.SysRef != null)
                    _Message += "SysRef:" + WebUtility.HtmlEncode(_o.SysRef) + Semic;


                string _UserEmail2 = await CommonBusinessLogic.GetUserEmail();

                // The subject names the processing action, which tells recipients it apart from
                // the processing notice above.
                await SendMail(_EmailSmsAddress, _UserEmail2, "", "", _Message, "" + _CompanyName.ToUpper() + " - Reversal Request Processing Action Notification ", true);

                _Message = null;
                _UserEmail2 = null;
            }

            if (_SmsAddress != "")
            {
                // Sent whenever an SMS address was found, independent of whether an email went
                // out.
                await SendSMS(_SmsAddress, "" + _CompanyName + ": This is to inform you that a record was updated in our zystems, you can login and view it, thank you.", "", "", "", "");
            }
        }

        public async Task AddressLocationUsage(AddressLocationUsage _o, CrudAction _Action)
        {
            if (_Action == CrudAction.Create)
            {
            }

            if (_Action == CrudAction.Edit)
            {
            }

            if (_Action == CrudAction.Delete)
            {
            }

            // All three action branches are empty, so whatever ValidateCustomer enforces on
            // CustomerUsageBy applies equally to create, edit and delete.
            await CommonBusinessLogic.ValidateCustomer(_o.CustomerUsageBy);
        }

    }
}
