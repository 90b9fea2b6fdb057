/*
 * Checks whether a biometric iris processing step may proceed, and sends email and SMS notices
 * about processing records, processing actions and processing errors or queries. Validation reads
 * the linked iris record, the acting employee, the current user's profile, earlier action steps
 * and open exceptions. It throws an Exception with a readable message at the first rule that
 * fails. Each notification method asks for email and SMS recipients by table name and entry id. It
 * builds an HTML body from the record's fields only when an email recipient comes back, sends it
 * from the current user's address, and then sends a short SMS if an SMS recipient exists.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs the checks in a fixed order: separation of duties, department match, completion of
        /// earlier steps, then open errors or queries. The first failure ends validation with an
        /// Exception whose message can be shown to the user.
        /// </summary>
        public async Task ValidateBiometricIrisProcessing(BiometricIrisProcessing data, MyCode.Utils.CrudAction ac)
        {
            try
            {
                // The linked iris record supplies the creator and updater ids for the first check,
                // and its exception list is read again in the final check.
                var _BiometricIrisFK = data.BiometricIrisBiometricIrisFK;
                // Both start empty, so a null CreatedBy or UpdatedBy leaves an empty string in the
                // comparison below instead of a user email.
                var _UserCreatedBy = "";
                var _UserUpdatedBy = "";
                // The acting employee is identified by the email on their noncorporate record,
                // which the check compares as an exact, case-sensitive string with the user
                // emails.
                var _EmployeeActionBy = data.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;

                // CreatedBy is a nullable id, and the null check lets GetValueOrDefault pass the
                // real id to the user lookup.
                if (_BiometricIrisFK.CreatedBy != null)
                { 
                    var u = await CommonBusinessLogic.GetUserFromId(_BiometricIrisFK.CreatedBy.GetValueOrDefault());
                    _UserCreatedBy = u.Email;
                }

                // Same lookup for the last updater, so the employee who last edited the iris
                // record is also excluded.
                if (_BiometricIrisFK.UpdatedBy != null)
                {
                    var u = await CommonBusinessLogic.GetUserFromId(_BiometricIrisFK.UpdatedBy.GetValueOrDefault());
                    _UserUpdatedBy = u.Email;
                }

                // Employee not involved in the biometric iris processing
                if (_EmployeeActionBy == _UserCreatedBy || _EmployeeActionBy == _UserUpdatedBy)
                    throw new Exception("Employee involved in biometric iris e-processing cannot be responsible for the current processing action");

                // Employee not part of the Doctors Department
                var _Profile = await CommonBusinessLogic.GetProfileForEmployee();
                // The department of the signed-in employee's profile must equal the department set
                // on this step's action definition, compared as exact name strings.
                var _EmployeeDepartment = _Profile.Department.DepartmentName;
                // The department comes from the action definition linked to this processing row,
                // not from the row itself.
                string _EmployeeActionDepartment = data.BiometricIrisProcessingActionBiometricIrisProcessingActionFK.DepartmentActionBy.DepartmentName;

                if (_EmployeeDepartment != _EmployeeActionDepartment)
                    throw new Exception("Employee should only process records for their respective departments");

                // check that sort order for the preceeding process action has been ticked off
                var _SortOrder = data.BiometricIrisProcessingActionBiometricIrisProcessingActionFK.SortOrder;

                // Selects every 'VIS' action whose sort order is lower than this step's. For
                // example, a step at sort order 3 makes the loop below require completed rows for
                // the actions at orders 1 and 2.
                var _BiometricIrisProcessingAction = await DTO.BiometricIrisProcessingAction($"SELECT * FROM tbBiometricIrisProcessingAction WHERE ActionCode = 'VIS' AND SortOrder < {_SortOrder}");

                // Each earlier action must already have a processing row for the same iris record
                // with a matching sort order and action key. The loop stops at the first action
                // that has no such row and names it in the error.
                foreach (var p in _BiometricIrisProcessingAction)
                {
                    // Check if record exists

                    var _BiometricIrisProcessing = await DTO.BiometricIrisProcessing($"Where BiometricIrisFK = {data.BiometricIrisFK} " +
                        $"AND SortOrder = {p.SortOrder} AND ProcessingActionFK = {p.ProcessingActionFK}");

                    // A count of zero means that earlier step was never recorded for this record.
                    if (_BiometricIrisProcessing.Count == 0)
                        throw new Exception("Processing action " + p.ProcessingActionProcessingActionFK.ProcessingActionName + " has not been completed yet");
                }

                // Have the Actions been signedoff

                var _BiometricIrisProcessingException = await data.BiometricIrisBiometricIrisFK.BiometricIrisProcessingExceptionBiometricIrisFKs("");

                // Any exception row linked to the iris record blocks the step, whatever its
                // status.
                if (_BiometricIrisProcessingException.Any())
                    throw new Exception("There are oustanding errors or queries for this case that must be resolved first.");

            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Builds the notice for a processing row. It also queries an appointment line and the
        /// latest diary notes, and when other-action rows exist it sends a separate instruction
        /// mail before the main notification.
        /// </summary>
        public async Task CreateBiometricIrisProcessingNotif(BiometricIrisProcessing data, MyCode.Utils.CrudAction ac, string remarks = "", bool isSilent = false)
        {
            try
            {
                var _ClientName = MyCode.Utils.GetClientName();

                // Both recipients start empty and are passed in, and the returned tuple replaces
                // them.
                string _NotificationTo = "", _SMSNotificationTo = "";

                (_NotificationTo, _SMSNotificationTo) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, _NotificationTo, _SMSNotificationTo);

                // With no email recipient, no body is built and no query runs. The SMS branch
                // below is still checked on its own.
                if (_NotificationTo != "")
                {
                    string _HTML = "";

                    // Email Body
                    _HTML += $"Entry ID: {data.EntryID}<br/>";

                    // The action decides which audit line appears. A delete shows UpdatedBy
                    // because the row has already been archived.
                    if (ac == MyCode.Utils.CrudAction.Create)
                        _HTML += $"Created by: {data.CreatedBy}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Edit)
                        _HTML += $"Updated by: {data.UpdatedBy}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Delete)
                        _HTML += $"Updated by: {data.UpdatedBy}<br/>";   // data is in archive

                    _HTML += $"Biometric Iris Fk: {data.BiometricIrisFK}<br/>";
                    _HTML += $"Processing Action Fk: {data.BiometricIrisProcessingActionFK}<br/>";
                    _HTML += $"Action By: {data.ActionBy}<br/>";
                    // DateStarted is always written in yyyy-MM-dd form, while DateCompleted is
                    // added only when it has a value.
                    _HTML += $"Date Started: {data.DateStarted.ToString("yyyy-MM-dd")}<br/>";

                    if (data.DateCompleted != null)
                        _HTML += $"Date Completed: {data.DateCompleted.GetValueOrDefault().ToString("yyyy-MM-dd")}<br/>";

                    // Notes is free text placed into HTML, so it is encoded. The numeric and
                    // reference fields are inserted as they are.
                    if (data.Notes != null)
                        _HTML += $"Notes : {HttpUtility.HtmlEncode(data.Notes)}<br/>";

                    if (data.SysRef != null)
                        _HTML += $"System Reference Number: {data.SysRef}<br/>";

                    // Additional Details                            

                    string _Select = "";

                    // The first branch gives one fixed appointment sentence per processing row of
                    // this iris record whose action key and parent key are both 1.
                    _Select += "Select P.BiometricIrisProcessingFk, 'Appointment Details: This case was assigned to the following doctor' AS _Value_ ";
                    _Select += "From BiometricIrisProcessing P ";
                    _Select += "Left JOIN BiometricIris A ON P.BiometricIrisFk = A.BiometricIrisFk ";
                    _Select += "Left JOIN EmployeeProfile C ON C.EmployeeProfileFk = A.Doctor ";
                    _Select += "Left JOIN NonCorporate D ON C.NonCorporateFK = D.NonCorporateFK ";
                    _Select += $"Where P.BiometricIrisFk = {data.BiometricIrisFK} AND P.BiometricIrisProcessingActionFK = 1 AND P.ParentFK = 1 ";

                    _Select += "UNION ALL ";

                    // The second branch gives the newest diary note for each ProcessingFk, picked
                    // as the highest CorporateDiaryFK in each group and cast to varchar(1000).
                    _Select += "Select Z.ProcessingFk AS BiometricIrisProcessingFk, CAST(Z.Notes As Varchar(1000)) AS _Value_ ";
                    _Select += "From CorporateDiary Z ";
                    _Select += "Where CorporateDiaryFk IN ";
                    _Select += "(Select MAX(CorporateDiaryFK) FROM CorporateDiary Y  ";
                    _Select += "GROUP BY Y.ProcessingFk) ";

                    var _DT = await MyCode.Utils.GetDTAsync(_Select, false);

                    // An empty or null result appends "No details" straight after the last field,
                    // with no line break.
                    if (_DT == null || _DT.Rows.Count == 0)
                        _HTML += "No details";
                    else
                    {
                        _HTML += "<br/>";
                        _HTML += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(_DT, "", "");
                    }

                    // Reruns the same query after replacing each occurrence of "= 1" with "<> 1",
                    // so the action and parent filters now match rows outside the first action.
                    var _DT2 = await MyCode.Utils.GetDTAsync(_Select.Replace("= 1", "<> 1"), false);

                    if (_DT2 == null || _DT2.Rows.Count == 0)
                        _HTML += "No details";
                    else
                    {
                        _HTML += "<br/>";
                        // The second table gets a rule and an ADDITIONAL DETAILS heading so it
                        // stands apart from the first.
                        _HTML += ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(_DT2, "<hr/><br/><br/><b>ADDITIONAL DETAILS</b><br/>", "");

                        // This instruction body uses only the first row of the second result for
                        // the action and role it shows.
                        string _Body = "";
                        _Body += "<hr/>Kindly remember to email the following details: <br/>";
                        _Body += $"http://erp.example/Processing/BiometricIrisProcessingDetails_?DataFk={data.BiometricIrisFK}<br/>";
                        _Body += $"Action Required: {HttpUtility.HtmlEncode(_DT2.Rows[0]["_Value_"]?.ToString())}<br/>";
                        _Body += $"Role: {HttpUtility.HtmlEncode(_DT2.Rows[0]["Role.RoleName"]?.ToString())}<br/>";
                        _Body += "<br/>";

                        // When the first row's email column is empty, a fixed administrator
                        // address is used instead.
                        var _To = _DT2.Rows[0]["NonCorporate.EmailAddress"].ToString() == "" ? "admin@mail.example" : _DT2.Rows[0]["NonCorporate.EmailAddress"].ToString();
                        var _SenderEmail = await CommonBusinessLogic.GetUserEmail();

                        // The instruction mail goes out before the main notification. Its subject
                        // joins the upper-cased client name with the role name.
                        await MyCode.Utils.SendMail(_To, _SenderEmail, _DT2.Rows[0]["EmployeeProfile.Doctor"].ToString(), "",
                            _Body, _ClientName.ToUpper() + " :: Instructions to admin - " + _DT2.Rows[0]["Role.RoleName"]?.ToString(), true, null, null);
                    }

                    // The main notification carries the field list and both tables, sent from the
                    // current user's email.
                    var _MyEmail = await CommonBusinessLogic.GetUserEmail();

                    await MyCode.Utils.SendMail(_NotificationTo, _MyEmail, "", "", _HTML, _ClientName.ToUpper() + $" :: Biometric Iris Processing Action added", true, "", new string[] { });
                }

                if (_SMSNotificationTo != "")
                {
                    // The SMS carries only a generic sentence with the client name and none of the
                    // record's fields.
                    await MyCode.Utils.SendSMS(_SMSNotificationTo, "New entry captured on the " + _ClientName + " system", "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public async Task DeleteProcessingAction(BiometricIrisProcessingAction data, MyCode.Utils.CrudAction ac)
        {
        }

        /// <summary>
        /// Uses the same recipient lookup and send order as the processing notice, but lists the
        /// fields of an action definition.
        /// </summary>
        public async Task CreateProcessingActionNotif(BiometricIrisProcessingAction data, MyCode.Utils.CrudAction ac, string remarks = "", bool isSilent = false)
        {
            try
            {
                var _ClientName = MyCode.Utils.GetClientName();

                string _NotificationTo = "", _SMSNotificationTo = "";

                (_NotificationTo, _SMSNotificationTo) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, _NotificationTo, _SMSNotificationTo);

                if (_NotificationTo != "")
                {
                    string _HTML = "";

                    // Email Body
                    _HTML += $"Entry ID: {data.EntryID}<br/>";

                    // As in the other notices, a delete reports UpdatedBy because the row is
                    // archived.
                    if (ac == MyCode.Utils.CrudAction.Create)
                        _HTML += $"Created by: {data.CreatedBy}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Edit)
                        _HTML += $"Updated by: {data.UpdatedBy}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Delete)
                        _HTML += $"Updated by: {data.UpdatedBy}<br/>";   // data is in archive

                    _HTML += $"Processing Action Fk: {data.ProcessingActionFK}<br/>";

                    if (data.ParentFK != null)
                        _HTML += $"Parent Fk: {data.ParentFK.GetValueOrDefault().ToString("###,###,##0")}<br/>";

                    _HTML += $"Action By: {data.ActionBy}<br/>";

                    if (data.ActionRequired != null)
                        _HTML += $"Action Required: {HttpUtility.HtmlEncode(data.ActionRequired)}<br/>";

                    // Duration and unit are always written, even when empty, while SortOrder and
                    // SysRef appear only when set.
                    _HTML += $"Expected Duration: {data.ExpectedDuration}<br/>";
                    _HTML += $"Duration Unit: {data.DurationUnit}<br/>";

                    if (data.SortOrder != null)
                        _HTML += $"Sort Order: {data.SortOrder}<br/>";

                    _HTML += $"Is Required: {data.IsRequired}<br/>";

                    if (data.SysRef != null)
                        _HTML += $"System Reference Number: {data.SysRef}<br/>";

                    var _MyEmail = await CommonBusinessLogic.GetUserEmail();

                    // Both sends are awaited, so a failure in either reaches the catch and is
                    // rethrown.
                    await MyCode.Utils.SendMail(_NotificationTo, _MyEmail, "", "", _HTML, _ClientName.ToUpper() + $" :: Processing Action added", true, "", new string[] { });
                }

                if (_SMSNotificationTo != "")
                {
                    await MyCode.Utils.SendSMS(_SMSNotificationTo, "New entry captured on the " + _ClientName + " system", "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public async Task DeleteProcessingException(BiometricIrisProcessingException data, MyCode.Utils.CrudAction ac)
        {
        }

        /// <summary>
        /// Sends the notice for a processing error or query. The email and SMS sends are started
        /// without being awaited.
        /// </summary>
        public async Task CreateProcessingExceptionNotif(BiometricIrisProcessingException data, MyCode.Utils.CrudAction ac, string remarks = "", bool isSilent = false)
        {
            try
            {
                var _ClientName = MyCode.Utils.GetClientName();

                string _NotificationTo = "", _SMSNotificationTo = "";

                (_NotificationTo, _SMSNotificationTo) = await MyCode.Utils.GetEmailSmsAddress(data._TableName, data.EntryID, _NotificationTo, _SMSNotificationTo);

                if (_NotificationTo != "")
                {
                    string _Subject = "", _HTML = "";

                    var _CreatedBy = CommonBusinessLogic.GetUserEmail();
                    var _UpdatedBy = CommonBusinessLogic.GetUserEmail();
                    var _DeletedBy = CommonBusinessLogic.GetUserEmail();

                    if (ac == MyCode.Utils.CrudAction.Create)
                        _Subject = $"New Processing Error or Query has been captured on the {_ClientName.ToUpper()} system ";

                    if (ac == MyCode.Utils.CrudAction.Create)
                        _Subject = $"Processing Error or Query has been modified on the {_ClientName.ToUpper()} system ";

                    if (ac == MyCode.Utils.CrudAction.Create)
                        _Subject = $"Processing Error or Query has been deleted on the {_ClientName.ToUpper()} system ";

                    // Email Body
                    _HTML = $"Entry ID: {data.EntryID}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Create)
                        _HTML += $"Created by: {data.CreatedBy}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Edit)
                        _HTML += $"Updated by: {data.UpdatedBy}<br/>";

                    if (ac == MyCode.Utils.CrudAction.Delete)
                        _HTML += $"Updated by: {data.UpdatedBy}<br/>";   // data is in archive

                    // "###,###" has no zero placeholder, so 1234 prints as 1,234 and a value of 0
                    // prints as an empty string.
                    if (data.ProformaFk != null)
                        _HTML += $"Proforma Fk: {data.ProformaFk.GetValueOrDefault().ToString("###,###")}<br/>";

                    if (data.IntakeFk != null)
                        _HTML += $"Intake Fk: {data.IntakeFk.GetValueOrDefault().ToString("###,###")}<br/>";

                    if (data.BiometricIrisFk != null)
                        _HTML += $"BiometricIris Fk: {data.BiometricIrisFk.GetValueOrDefault().ToString("###,###")}<br/>";

                    // CurrentStatus and IssueDescription are free text and are encoded before
                    // going into the HTML body.
                    if (data.CurrentStatus != null)
                        _HTML += $"Current Status: {HttpUtility.HtmlEncode(data.CurrentStatus)}<br/>";

                    _HTML += $"Processing Action Fk: {data.ProcessingActionFk}<br/>";

                    if (data.IssueDescription != null)
                        _HTML += $"Issue Description: {HttpUtility.HtmlEncode(data.IssueDescription)}<br/>";

                    if (data.SysRef != null)
                        _HTML += $"System Reference Number: {data.SysRef}<br/>";

                    var _MyEmail = await CommonBusinessLogic.GetUserEmail();

                    // The discard starts the send without waiting, so this method can return
                    // before the mail goes out, and a send failure does not reach the catch below.
                    _ = MyCode.Utils.SendMail(_NotificationTo, _MyEmail, "", "", _HTML, _ClientName.ToUpper() + $" :: Processing Error or Query added", true, "", new string[] { });
                }

                if (_SMSNotificationTo != "")
                {
                    // The SMS is also started without waiting, and its text names a new error or
                    // query rather than the record's fields.
                    _ = MyCode.Utils.SendSMS(_SMSNotificationTo, "New Processing Error or Query captured on the " + _ClientName + " system", "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }

    }
}
