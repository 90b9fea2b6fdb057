/*
 * Holds the validation and notification hooks for leave types, leave utilizations and legal
 * proceedings, as static async members of the partial BusinessLogic class. Each Validate method
 * throws an Exception with a user-facing message when a rule fails and otherwise returns quietly,
 * sometimes after filling derived keys on the model. Each Notify method follows one path: read the
 * client name, look up an email address and SMS number for the record's table and EntryID, build a
 * plain-text body describing the record and the CRUD action, mail it if an address came back, then
 * text if a number came back. Any exception in these steps is rethrown to the caller.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Data.Entity;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    #region Leave
    public  partial class BusinessLogic
    {
        async static Task ValidateLeaveType(MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Builds a short leave type summary and sends it by email and/or SMS, depending on which
        /// recipients the lookup returns.
        /// </summary>
        async static Task NotifyLeaveType(LeaveType model, MyCode.Utils.CrudAction action, string message, bool notify)
        {
            string clientName = null;
            string emailAddress = null;
            string smsNumber = null;
            try
            {
              
                clientName = MyCode.Utils.GetClientName();
                // Both start as empty strings before the lookup; the tests below treat an empty
                // string as "no recipient", so either channel, both or neither may be used.
                emailAddress = "";
                smsNumber = "";
                (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsNumber);
                if (emailAddress != "")
                {
                    // At most one of the three action lines is appended, since action matches at
                    // most one value; for Create on entry 5 the body reads "Leave Type
                    // Details\r\nId: 5]\r\nCreatedBy: <user>]" followed by the name line.
                    String body = "Leave Type Details\r\n";
                    body += ("Id: " + model.EntryID + "]");
                    if (action == MyCode.Utils.CrudAction.Create) body += ("\r\nCreatedBy: " + model.CreatedBy + "]");
                    if (action == MyCode.Utils.CrudAction.Edit) body += ("\r\nUpdatedBy: " + model.UpdatedBy + "]");
                    // A delete reports the deleting user from UpdatedBy, as there is no separate
                    // deleted-by field on the model.
                    if (action == MyCode.Utils.CrudAction.Delete) body += ("\r\nDeletedBy: " + model.UpdatedBy + "]");
                    body += ("\r\nLeaveTypeName: " + model.LeaveTypeName + "]");

                    string toAddress = emailAddress;
                    // The sender is the logged-in user's email address, so the message's sender
                    // depends on who performed the action.
                    string fromAddress = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, "Endorsement From " + clientName.ToUpper() + ".", true);
                    toAddress = body = null;
                    fromAddress = null;
                }
                if (smsNumber != "")
                {
                    // The SMS branch is independent of the email branch and sends only a fixed
                    // endorsement text with the client name, not the record details.
                    await MyCode.Utils.SendSMS(smsNumber, ("Endorsement from" + clientName + "."), "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                // Locals are cleared and the exception is rethrown, so a failed lookup or send
                // surfaces as a failure of the whole notify call.
                clientName = emailAddress = smsNumber = null;
                throw ex;
            }
        }
        #endregion

        #region LeaveUtilization

        /// <summary>
        /// Requires a leave schedule and copies the employee and leave type from it, overwriting
        /// any submitted values. If a confirmer is set, it must be the logged-in employee, must not
        /// be the leave's own employee, and must supervise that employee's deployment on the leave
        /// start date. An actual relief staff is then required and must differ from the employee.
        /// </summary>
        async static Task ValidateLeaveUtilization(LeaveUtilization model, MyCode.Utils.CrudAction action)
        {
            try
            {
                // This check must come first because the next lines read the schedule navigation
                // property for that key.
                if (!model.LeaveScheduleFK.HasValue)
                    throw new Exception("Reference to Leave Schedule can not be blank.");

                model.EmployeeFK = model.LeaveScheduleLeaveScheduleFK.EmployeeFK;
                model.LeaveTypeFK = model.LeaveScheduleLeaveScheduleFK.LeaveTypeFK;
                if (model.IsConfirmedByFK.HasValue)
                { 
                    // EmployeeFK here is the value just copied from the schedule, so
                    // self-confirmation is judged against the schedule's employee.
                    if (model.IsConfirmedByFK.Value == model.EmployeeFK)
                        throw new Exception("You cannot confirm you own leave utilization.");
                    
                    int loginEmployeeId = await CommonBusinessLogic.GetEmployeeIdForLoginUser();
                    if (loginEmployeeId != model.IsConfirmedByFK.Value)
                        throw new Exception("You are not authorized to Approve the leave.  Logged in Employee Id is" + loginEmployeeId + " but Leave Confirmed by Id is" + model.IsConfirmedByFK.Value);
                    // Finds deployments whose StartDate to EndDate range contains the leave start
                    // date, treating an open EndDate as the current date, joined to Org.Object for
                    // its SupervisorFK and sorted newest start first. The date is inserted as
                    // yyyy-MM-dd text.
                    SqlDataReader reader = await MyCode.Utils.V("Select vD.*, OSuperVisor.SupervisorFK from [Org].[Deployment] vD" +
                        " Inner Join [Org].[Object] OSuperVisor on OSuperVisor.Id = vD.ObjectFK where '" + model.DateStarted.ToString("yyyy-MM-dd") +
                        "' between vD.StartDate and IsNull(vD.EndDate, GetDate()) and vD.EmployeeFK = " + model.EmployeeFK +
                        " Order By vD.StartDate Desc");
                    List<Deployment> deployments = DTO.Deployment(reader);
                    reader = null;
                    if (deployments == null || deployments.Count == 0)
                        throw new Exception("No deployment found for the employee on the leave start date.");
                    // Only the first row, the most recent matching deployment, is checked; another
                    // overlapping deployment with a different supervisor does not count.
                    if (deployments.FirstOrDefault().SupervisorFK != loginEmployeeId) throw new Exception("You are not a supervisor of the matching leave.");
                    deployments = null;
                }

                // The relief staff rules run whether or not the leave is being confirmed.
                if (!model.ActualReliefStaff.HasValue)
                    throw new Exception("Actual Relief Staff can not be blank.");

                if (model.ActualReliefStaff.Value==model.EmployeeFK)
                {
                    throw new Exception("You cannot be your own Actual Relief.");
                }
                

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same mail and SMS flow as for leave types, with a body listing the utilization's fields.
        /// </summary>
        async static Task NotifyLeaveUtilization(LeaveUtilization model, MyCode.Utils.CrudAction action, string message, bool notify)
        {
            string clientName = null;
            string emailAddress = null;
            string smsNumber = null;
            try
            {
                clientName = MyCode.Utils.GetClientName();
                emailAddress = "";
                smsNumber = "";
                (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsNumber);




                if (emailAddress != "")
                {
                    String body = "Leave Utilization Details\r\n";
                    body += ("Id: " + model.EntryID + "]");
                    if (action == MyCode.Utils.CrudAction.Create) body += ("\r\nCreatedBy: " + model.CreatedBy + "]");
                    if (action == MyCode.Utils.CrudAction.Edit) body += ("\r\nUpdatedBy: " + model.UpdatedBy + "]");
                    if (action == MyCode.Utils.CrudAction.Delete) body += ("\r\nDeletedBy: " + model.UpdatedBy + "]");

                    // Joins the employee's name from the loaded employee navigation, adding the
                    // middle name and a space only when it is not null: first A, middle null, last
                    // C gives "[A C]"; with middle B it gives "[A B C]".
                    body += "\r\nEmployeeFK: " + model.EmployeeFK + "\t["+model.EmployeeEmployeeFK.FirstName+" "+ (model.EmployeeEmployeeFK.MiddleName != null ? model.EmployeeEmployeeFK.MiddleName + " " : "")+model.EmployeeEmployeeFK.LastName + "]";
                    body += "\r\nLeaveTypeFK: " + model.LeaveTypeFK + "]";
                    if (model.LeaveScheduleFK.HasValue)
                        body += "\r\nLeaveScheduleFK: " + model.LeaveScheduleFK.Value.ToString("#") + "]";
                    // Dates in this body use month/day/year, unlike the yyyy-MM-dd text used in
                    // the validation query.
                    body += "\r\nDateStarted: " + model.DateStarted.ToString("MM/dd/yyyy") + "]";
                    if (model.ActualReliefStaff.HasValue)
                        body += "\r\nActualReliefStaff: " + model.ActualReliefStaff.Value.ToString("#") + "]";
                    body += "\r\nDateResumed: " + model.DateResumed.ToString("MM/dd/yyyy") + "]";
                    body += "\r\nIsConfirmed: " + model.IsConfirmed + "]";
                    if (model.IsConfirmedByFK.HasValue)
                        body += "\r\nIsConfirmedByFK: " + model.IsConfirmedByFK.Value.ToString("#") + "]";
                    // Optional parts (schedule, relief staff, confirmer, SysRef) are appended only
                    // when present, so the body's line count varies by record.
                    if (model.SysRef != null) body += "\r\nSysRef: " + model.SysRef + "]";


                    string toAddress = emailAddress;
                    string fromAddress = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, "Endorsement From " + clientName.ToUpper() + ".", true);
                    toAddress = body = null;
                    fromAddress = null;
                }
                if (smsNumber != "")
                {
                    await MyCode.Utils.SendSMS(smsNumber, ("Endorsement from" + clientName + "."), "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                clientName = emailAddress = smsNumber = null;
                throw ex;
            }
        }
        #endregion

        #region LegalProceeding
        /// <summary>
        /// Validates the initiating customer with ValidateCustomer's default options, and the judge
        /// only when JudgeFK is set, passing the judge navigation with both flags false.
        /// </summary>
        async static Task ValidateLegalProceeding(LegalProceeding model, MyCode.Utils.CrudAction action)
        {
            try
            {
                await CommonBusinessLogic.ValidateCustomer(model.CustomerInitiatedBy);

                if (model.JudgeFK.HasValue)
                    await CommonBusinessLogic.ValidateCustomer(model.NoncorporateJudgeFK, false, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sends a legal proceeding summary that, unlike the leave bodies, has no heading line and
        /// no closing brackets, and lists its related customers, lawyers, agreements and
        /// attachments.
        /// </summary>
        async static Task NotifyLegalProceeding(LegalProceeding model, MyCode.Utils.CrudAction action, string message, bool notify)
        {
            string clientName = null;
            string emailAddress = null;
            string smsNumber = null;
            try
            {
                clientName = MyCode.Utils.GetClientName();
                emailAddress = "";
                smsNumber = "";
                string body = "", separator;
                ICollection<LegalProceedingAttachment> attachments;

                (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smsNumber);

                if (emailAddress != "")
                {
                    body = ("Id: " + model.EntryID);
                    if (action == MyCode.Utils.CrudAction.Create) body += ("\r\nCreatedBy: " + model.CreatedBy);
                    if (action == MyCode.Utils.CrudAction.Edit) body += ("\r\nUpdatedBy: " + model.UpdatedBy);
                    if (action == MyCode.Utils.CrudAction.Delete) body += ("\r\nDeletedBy: " + model.UpdatedBy);
                    body += ("\r\nCaseNumber: " + model.CaseNumber);
                    body += ("\r\nFilingDate: " + model.FilingDate.ToString("dd MMM ,yyyy"));

                    body += ("\r\nCourtFK: " + model.CourtFK);
                    body += ("\r\nCustomerInitiatedBy: " + model.CustomerInitiatedBy);
                    body += ("\r\nCustomerAgainsts: ");
                    separator = "";
                    // The separator is empty for the first item and "," afterwards, placed inside
                    // the brackets: customers 7 and 9 give "[CustomerId:7] [,CustomerId:9] ". The
                    // customer, lawyer and agreement collections are iterated without a null
                    // check, so each must be non-null.
                    foreach (LegalProceedingCustomer customer in model.LegalProceedingCustomerDetails)
                    {
                        body += "[" + separator + "CustomerId:" + customer.CustomerFK + "] ";
                        separator = ",";
                    }
                    separator = null;
                    body += ("\r\nLegalCaseLawyers: ");
                    separator = "";
                    foreach (LegalProceedingCaseLawyer lawyer in model.LegalProceedingCaseLawyerDetails)
                    {
                        body += "[" + separator + "CaseLawyer Id:" + lawyer.EmployeeFK + "] ";
                        separator = ",";

                    }
                    separator = null;


                    // Both the case address and the victim address keys are read from
                    // LegalProceedingAddressDetails, which must therefore be set.
                    body += ("\r\nCourtCaseAddress" + model.LegalProceedingAddressDetails.LegalProceedingAddressCaseFK);
                    body += ("\r\nCourtCaseTimeStatus: (Last Case Status Id)" + model.LegalCaseLastCaseTimeStatus);

                    body += ("\r\nCaseRelatedTo: " + model.CaseRelatedTo);

                    body += ("\r\nVictimAddress: " + model.LegalProceedingAddressDetails.LegalProceedingAddressVictimFK);

                    body += ("\r\nRelatedContractAgreements: ");
                    separator = "";
                    foreach (LegalProceedingRelatedContractAgreement agreement in model.LegalProceedingRelatedContractAgreementDetails)
                    {
                        body += "[" + separator + " ContractAgreement Id:" + agreement.ContractFK + "] ";
                        separator = ",";

                    }
                    separator = "";
                    // Attachments are the only collection that is checked for null; when it is
                    // null the whole attachment section is left out.
                    if (model.LegalProceedingAttachmentDetails != null)
                    {
                        body += ("\r\nAttachmentDetails: ");
                        // Only attachments whose EntryStatus is 'E' or 'I' are listed; entries
                        // with other statuses are left out, but the heading is still written if
                        // none match.
                        attachments = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(model.LegalProceedingAttachmentDetails, x => x.EntryStatus == 'E' || x.EntryStatus == 'I'));
                        foreach (LegalProceedingAttachment attachment in attachments)
                        {
                            body += "[" + separator + "File: " + attachment.FileName + "] ";
                            separator = ",";

                        }
                        attachments = null;
                        separator = null;
                    }

                    body += ("\r\nCaseValue: " + model.CaseValue);

                    // Casting the stored number to ModeOfJudgementEnum prints the member's name,
                    // or the bare number when no member has that value.
                    body += ("\r\nModeOfJudgement: " + ((LegalProceedingConfig.ModeOfJudgementEnum)model.ModeOfJudgement));
                    // These fields use default ToString formatting, so dates follow the current
                    // culture rather than the "dd MMM ,yyyy" pattern used for FilingDate.
                    body += ("\r\nJudgmentDate: " + model.JudgmentDate);

                    body += ("\r\nJudgementSummary: " + model.JudgmentSummary);

                    body += ("\r\nEscalateForAppeal: " + model.EscalateForAppeal);
                    body += ("\r\nAppealCaseNumber: " + model.AppealCaseNumber);
                    body += ("\r\nAppealDate: " + model.AppealDate);
                    body += ("\r\nAppealAttachmentDate: " + model.AppealAttachment);


                    string toAddress = emailAddress;
                    string fromAddress = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, "Endorsement From " + clientName.ToUpper() + ".", true);
                    toAddress = fromAddress = body = null;
                }
                if (smsNumber != "")
                {
                    await MyCode.Utils.SendSMS(smsNumber, ("Endorsement from" + clientName + "."), "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                clientName = emailAddress = smsNumber = null;
                throw ex;
            }
        }
        #endregion
    }
}
