/*
 * Holds the pre-post validation and post-post notification hooks of the BusinessLogic partial
 * class for many record types, one ValidateBeforePost overload per type and, for most, a
 * NotifyAfterPost overload, picked by the record's static type. Validation collects a stage name
 * and detail message and, when a rule fails, throws a bare Exception carrying them in Source and a
 * Detail data entry. Notification fills a NotificationMan with subject, body, target employee ids
 * and a form page number and passes it to Common.Notify. Only the CAC application processing types
 * carry real rules; the remaining overloads accept every action and send nothing.
 */
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Web.UI;
using System.Web;
using System.IO.Pipes;
using System.Net.Mail;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CacRegistrationAppnProcessing

        /// <summary>
        /// Checks a CAC application processing record before it is posted. For COMPLETE it checks
        /// three conditions in order and, once all hold, does the completion work itself: it fills
        /// in the assigned department, saves the record and mails staff of that department. Every
        /// other action passes unchecked. Because the save happens inside validation, a COMPLETE
        /// that passes has already stored MdaAssigned by the time this method returns.
        /// </summary>
        public static async Task ValidateBeforePost(CacRegistrationAppnProcessing cc, CrudAction action)
        {
            // Both strings stay empty unless a check fails; they are copied into the thrown
            // exception below, so the branch that fails decides both.
            string stageName = "", detailMsg = "";
            // Starts false so that any path through COMPLETE that does not reach the final else
            // ends in the throw.
            bool valid = false;

            switch (action)
            {
                // The three checks form an if/else-if chain, so only the first failing one is
                // reported: a record with Status "DRAFT" and AssignedTo 0 gets only the status
                // message. The comparisons are exact and case-sensitive, so "initiated" fails the
                // first check.
                case CrudAction.COMPLETE:

                    if (cc.Status != "INITIATED")
                    {
                        stageName = "AssignParameterException";
                        // detailMsg starts empty and only one branch appends to it, so += leaves
                        // exactly this text.
                        detailMsg += "Application is not in \'INITIATED\' status";
                    }
                    else if (cc.AssignedTo == 0)
                    {
                        stageName = "AssignParameterException";
                        detailMsg += "Nothing Has been Assigned to this Application";
                    }
                    else if (cc.AssignedStatusFlag != "ASSIGNED")
                    {
                        stageName = "AssignParameterException";
                        detailMsg += "Assignments has not been completed";
                    }
                    else
                    {
                        // The assignee's department comes from the employee record; the cast is
                        // needed because GetOneEmployees takes a decimal id. This runs only after
                        // AssignedTo was checked to be non-zero.
                        Employees emp = await ErpSvr.GetOneEmployees((decimal)cc.AssignedTo);
                        cc.MdaAssigned = emp.DepartmentId;
                        // MdaAssigned must be set before the employee query below, which filters
                        // on it; the save writes the department onto the stored record.
                        await ErpSvr.UpdateCacRegistrationAppnProcessing(cc);

                        // send notification to unit head

                        List<Employees> empList = await ErpSvr.GetDynamicEmployeess(c => (c.UnitCode.ToUpper() == "RVCHO" || c.UnitCode.ToUpper() == "RREGT" || c.UnitCode.ToUpper() == "RVAO") && c.DepartmentId == cc.MdaAssigned && c.Status == "1");
                        // Each active employee (Status "1") in the assigned department whose unit
                        // code, upper-cased, matches one of the three codes gets one notification
                        // at their Email. An empty result sends nothing and the completion still
                        // counts as valid. These mails go out directly, apart from the
                        // NotificationMan message that NotifyAfterPost builds for the assignee.
                        foreach(Employees e in empList)
                        {
                            Common.SendNotification(e.Email, "ECAC Application");
                        }
                        // Set last, so an exception thrown by the employee lookup, the save or the
                        // query propagates out of this method as it is instead of becoming the
                        // validation exception.
                        valid = true;
                    }
                    break;

                // Actions other than COMPLETE need no checks here.
                default:
                    valid = true;
                    break;
            }
            if (!valid)
            {
                // The reason travels in Source (the stage name) and in a Detail entry in Data, not
                // in the message text, so a handler must read those two to show why the post was
                // refused.
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Builds the message sent after a processing record is posted. The request type picks the
        /// form page number, and only COMPLETE produces a message, addressed to the single employee
        /// in AssignedTo.
        /// </summary>
        public static async Task NotifyAfterPost(CacRegistrationAppnProcessing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "";
            // Resolved from the new URL before the action is examined, so this lookup runs on
            // every call, including those that send nothing; its result becomes ActionAuth.
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            // unit stays false, so IsUnitRequest is false on every message this method sends.
            bool notify = true, unit = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;
            string requestType = string.Empty;
            // Exact, case-sensitive match on RequestType: "REG" gives form page 1, "APPN" 2,
            // "PROMO" 7, and any other value, null included, falls to 3. A completed promotion
            // request therefore goes out with FormPage 7.
            if(cc.RequestType == "REG")
            {
                requestType = "Registration";
                formpage = 1;
            }
            else if(cc.RequestType == "APPN")
            {
                requestType = "Appointment";
                formpage = 2;
            }
            else if (cc.RequestType == "PROMO")
            {
                requestType = "Promotion";
                formpage = 7;
            }
            else
            {
                formpage = 3;
            }
            switch (action)
            {
                // The body uses the raw RequestType code: RequestType "REG" with TrackNo 1045
                // gives "REG Request with Tracking No. 1045 has been forwarded to you for ACTION".
                case CrudAction.COMPLETE:
                    mailSubject = "ECAC Application";
                    mailBody = cc.RequestType + " Request with Tracking No. " + cc.TrackNo + " has been forwarded to you for ACTION";
                    // The single assignee id becomes the target list as text, so AssignedTo 57
                    // gives "57".
                    targetEmployees = cc.AssignedTo.ToString();
                    break;

                // Every other action sends nothing.
                default:
                    notify = false;
                    break;
            }

            // Only the subject, body, target list, form page and menu caption differ from call to
            // call; TargetMda and the pay-period, month and year fields are 0, the external mail
            // server is off and AllowNoEmail is true.
            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                // Awaited, so a failure inside Common.Notify surfaces to the caller of
                // NotifyAfterPost.
                await Common.Notify(notify1);
            }
        }
        #endregion CacRegistrationAppnProcessing

        #region CacRegistrationAppnProcessingAction

        /// <summary>
        /// Prepares a reviewer's action on a processing record. Only APPROVED and REJECTED are
        /// accepted; any other action reaches the throw with an empty stage name and detail.
        /// APPROVED with the remark "Query" fills in fields that NotifyAfterPost reads afterwards.
        /// </summary>
        public static async Task ValidateBeforePost(CacRegistrationAppnProcessingAction cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;
            // The cache refresh runs first on every call, before the action is checked, so it also
            // runs for actions that are then refused.
            RefreshAllCaches(false);
            switch (action)
            {
                case CrudAction.APPROVED:
                    // Both lookups run for every APPROVED action, queried or not: the parent
                    // processing record by AppnProcessingId, then the application by that record's
                    // AppId.
                    CacRegistrationAppnProcessing appnProcessing = await ErpSvr.GetOneCacRegistrationAppnProcessing(cc.AppnProcessingId);
                    CacApp capp = await ErpSvr.GetOneCacApp((decimal)appnProcessing.AppId);
                    // Exact match on the remark text, so "query" or "Query " skip this block.
                    // RemarkType is set to the action itself, APPROVED, which is the marker
                    // NotifyAfterPost checks before building its message.
                    if (cc.Remark == "Query")
                    {
                        cc.RemarkType = action;
                        // For promotion actions the target employee comes from the application's
                        // EmployeeId, taken through the employee lookup; other request flags leave
                        // TargetEmployeeId as it was.
                        if (cc.RqtypeFlag == "PROMO")
                        {
                            Employees employee = await ErpSvr.GetOneEmployees((decimal)capp.EmployeeId);
                            cc.TargetEmployeeId = employee.EmployeeId;
                        }
                        
                        // TargetMdaId takes AssignedBy from the processing record for every
                        // queried approval, whatever the request flag.
                        cc.TargetMdaId = (decimal)appnProcessing.AssignedBy;
                       
                    }
                    valid = true;
                    break;

                // Rejection needs no lookups; TargetEmployeeId keeps whatever the record already
                // carries, and NotifyAfterPost mails that id.
                case CrudAction.REJECTED:
                    valid = true;
                    break;
            }
            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Sends the follow-up for a reviewer action. APPROVED with RemarkType APPROVED forwards
        /// the request to AssignBackToId; REJECTED tells TargetEmployeeId the request was not
        /// satisfied; other actions send nothing.
        /// </summary>
        public static async Task NotifyAfterPost(CacRegistrationAppnProcessingAction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;
            switch (action)
            {
                case CrudAction.APPROVED:
                    // ValidateBeforePost sets RemarkType to APPROVED only for the remark "Query".
                    // When RemarkType differs, notify stays true and Common.Notify is still
                    // called, with empty subject, body and targets and FormPage 0.
                    if (cc.RemarkType == CrudAction.APPROVED)
                    {
                        // The parent record is reloaded for its RequestType and TrackNo. Unlike
                        // the processing-record overload, an unknown request type leaves formpage
                        // at 0 rather than 3.
                        var p = await ErpSvr.GetOneCacRegistrationAppnProcessing(cc.AppnProcessingId);
                        if(p.RequestType == "REG")
                        {
                            formpage = 1;
                        }else if(p.RequestType == "APPN")
                        {
                            formpage = 2;
                        }
                        else if (p.RequestType == "PROMO")
                        {
                            formpage = 7;
                        }
                        mailSubject = "Cac Request for Action";
                        mailBody = p.RequestType + " Request with Tracking No. " + p.TrackNo + " has been forwarded to you for ACTION";
                        // The request goes back to AssignBackToId as text, so 12 becomes "12".
                        targetEmployees = cc.AssignBackToId.ToString();
                    }
                    
                    break;

                // Rejection uses a fixed subject and body with FormPage 0, addressed to
                // TargetEmployeeId as text.
                case CrudAction.REJECTED:
                    mailSubject = "Cac Request Rejected";
                    mailBody = "Your request has not been satisfied";
                    targetEmployees = cc.TargetEmployeeId.ToString();
                    break;

                default:
                    notify = false;
                    break;
            }

            // Same fixed settings as the processing-record notification; only the case-specific
            // fields differ.
            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion CacRegistrationAppnProcessingAction

        #region CacRegistrationAppnProcessingException

        /// <summary>
        /// Refreshes caches and then accepts every action, because the switch has only a default
        /// case.
        /// </summary>
        public static async Task ValidateBeforePost(CacRegistrationAppnProcessingException cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;
            // Called with false on each call, as the reviewer-action overload does; the record
            // types after this one do no refresh.
            RefreshAllCaches(false);
            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Every action takes the default case, so notify is false and nothing is sent; the menu
        /// caption lookup still runs first.
        /// </summary>
        public static async Task NotifyAfterPost(CacRegistrationAppnProcessingException cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion CacRegistrationAppnProcessingException

        #region InvoiceItemDeduction

        /// <summary>
        /// Invoice item deductions get no pre-post rule: the switch holds only a default case that
        /// sets valid, so every action passes and no cache refresh happens first.
        /// </summary>
        public static async Task ValidateBeforePost(InvoiceItemDeduction cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Builds no message for any action; the NotificationMan is created and the menu caption
        /// resolved, but the default case clears notify before any property is filled.
        /// </summary>
        public static async Task NotifyAfterPost(InvoiceItemDeduction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion InvoiceItemDeduction

        #region InvoiceItemDeductionBeneficiary

        /// <summary>
        /// Accepts every action for a deduction beneficiary; stageName and detailMsg keep their
        /// empty values because no case assigns them.
        /// </summary>
        public static async Task ValidateBeforePost(InvoiceItemDeductionBeneficiary cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// A deduction beneficiary post does not reach Common.Notify. Sending for some action takes
        /// a case that fills subject, body, targets and form page and leaves notify true, as the
        /// processing-record overload does for COMPLETE.
        /// </summary>
        public static async Task NotifyAfterPost(InvoiceItemDeductionBeneficiary cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion InvoiceItemDeductionBeneficiary

        #region InvoicePaymentInstruction

        /// <summary>
        /// Payment instructions pass validation for every action. A rule would go in a case that
        /// leaves valid false and fills stageName and detailMsg, which then travel in the
        /// exception's Source and Detail entry.
        /// </summary>
        public static async Task ValidateBeforePost(InvoicePaymentInstruction cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// The switch has no cases, so notify is false for whatever action arrives and the method
        /// only resolves the menu caption.
        /// </summary>
        public static async Task NotifyAfterPost(InvoicePaymentInstruction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion InvoicePaymentInstruction

        #region PayItemApproval

        /// <summary>
        /// Pay item approvals are accepted for every action, APPROVED and REJECTED included; unlike
        /// the reviewer-action overload, no lookups are made here.
        /// </summary>
        public static async Task ValidateBeforePost(PayItemApproval cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Sends nothing for pay item approvals, not even for APPROVED or REJECTED.
        /// </summary>
        public static async Task NotifyAfterPost(PayItemApproval cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion PayItemApproval

        #region PayItemDeductionBeneficiary

        /// <summary>
        /// The default case marks every action valid, so a pay item deduction beneficiary is never
        /// refused here.
        /// </summary>
        public static async Task ValidateBeforePost(PayItemDeductionBeneficiary cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Ends with notify false for every action, so the target list stays empty and nothing is
        /// sent.
        /// </summary>
        public static async Task NotifyAfterPost(PayItemDeductionBeneficiary cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion PayItemDeductionBeneficiary

        #region WsStanbicAccountBalance

        /// <summary>
        /// The record's fields play no part in the outcome: every action is valid for these balance
        /// records.
        /// </summary>
        public static async Task ValidateBeforePost(WsStanbicAccountBalance cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Balance records produce no notification; the only work done is the menu caption lookup
        /// for newUrlPath.
        /// </summary>
        public static async Task NotifyAfterPost(WsStanbicAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsStanbicAccountBalance

        #region WsStanbicAccountBalanceDetail

        /// <summary>
        /// Balance detail rows pass for every action with no lookups and no cache refresh.
        /// </summary>
        public static async Task ValidateBeforePost(WsStanbicAccountBalanceDetail cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// No action yields a notification for balance detail rows, because the default case is the
        /// only case and it clears notify.
        /// </summary>
        public static async Task NotifyAfterPost(WsStanbicAccountBalanceDetail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsStanbicAccountBalanceDetail

        #region WsStanbicAccountStmt

        /// <summary>
        /// Every action is valid for statement records. Nothing is awaited, so the returned task is
        /// already complete when the method returns.
        /// </summary>
        public static async Task ValidateBeforePost(WsStanbicAccountStmt cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// notify ends false for every action, so the fixed NotificationMan settings below are not
        /// applied for statement records.
        /// </summary>
        public static async Task NotifyAfterPost(WsStanbicAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsStanbicAccountStmt

        #region WsStanbicAccountStmtDetail

        /// <summary>
        /// Statement detail rows are accepted for every action, with no rule tied to the record's
        /// contents.
        /// </summary>
        public static async Task ValidateBeforePost(WsStanbicAccountStmtDetail cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Nothing is sent for statement detail rows; formpage stays 0 because no case chooses a
        /// page.
        /// </summary>
        public static async Task NotifyAfterPost(WsStanbicAccountStmtDetail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsStanbicAccountStmtDetail

        #region WsStanbicApi

        /// <summary>
        /// Records of this API type pass every action with no checks.
        /// </summary>
        public static async Task ValidateBeforePost(WsStanbicApi cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// No message is built for any action on this API record type; only the menu caption is
        /// resolved.
        /// </summary>
        public static async Task NotifyAfterPost(WsStanbicApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsStanbicApi

        #region WsUnityAccountBalance

        /// <summary>
        /// Every action passes for this balance type; the throw below needs valid false, which no
        /// case produces.
        /// </summary>
        public static async Task ValidateBeforePost(WsUnityAccountBalance cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// The default case is the only branch and it sets notify false, so this balance type is
        /// never announced.
        /// </summary>
        public static async Task NotifyAfterPost(WsUnityAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsUnityAccountBalance

        #region WsUnityAccountStmt

        /// <summary>
        /// Statement records of this type are accepted for every action without any lookup.
        /// </summary>
        public static async Task ValidateBeforePost(WsUnityAccountStmt cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// No notification for these statement records; subject, body and targets stay empty
        /// strings.
        /// </summary>
        public static async Task NotifyAfterPost(WsUnityAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsUnityAccountStmt

        #region WsUnityAccountStmtTrans

        /// <summary>
        /// Statement transaction rows pass for every action; no case sets a stage name or detail.
        /// </summary>
        public static async Task ValidateBeforePost(WsUnityAccountStmtTrans cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Statement transaction rows send nothing; the NotificationMan is created but stays
        /// unfilled.
        /// </summary>
        public static async Task NotifyAfterPost(WsUnityAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsUnityAccountStmtTrans

        #region WsUnityApi

        /// <summary>
        /// This API record type is valid for every action, with nothing read from the record.
        /// </summary>
        public static async Task ValidateBeforePost(WsUnityApi cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Every action falls to the default case, so the API record type is never announced.
        /// </summary>
        public static async Task NotifyAfterPost(WsUnityApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsUnityApi

        #region WsZbCibUploadService

        /// <summary>
        /// Upload service records are accepted for every action, with no cache refresh beforehand.
        /// </summary>
        public static async Task ValidateBeforePost(WsZbCibUploadService cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Upload service records send nothing; only the URL-to-caption lookup runs.
        /// </summary>
        public static async Task NotifyAfterPost(WsZbCibUploadService cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsZbCibUploadService

        #region WsZbCibUploadServiceTrans

        /// <summary>
        /// Upload transaction rows pass validation whatever the action.
        /// </summary>
        public static async Task ValidateBeforePost(WsZbCibUploadServiceTrans cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// notify is cleared for every action, so Common.Notify is not reached for upload
        /// transaction rows.
        /// </summary>
        public static async Task NotifyAfterPost(WsZbCibUploadServiceTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion WsZbCibUploadServiceTrans

        #region PayrollPaymentInstruction

        /// <summary>
        /// Payroll payment instructions pass every action, unlike the processing record, whose
        /// COMPLETE is checked and saved during validation.
        /// </summary>
        public static async Task ValidateBeforePost(PayrollPaymentInstruction cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// No message for payroll payment instructions: the switch has no case that leaves notify
        /// true.
        /// </summary>
        public static async Task NotifyAfterPost(PayrollPaymentInstruction cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion PayrollPaymentInstruction

        #region CacAffiliates

        /// <summary>
        /// Affiliate records are accepted for every action; no status or assignment is checked.
        /// </summary>
        public static async Task ValidateBeforePost(CacAffiliates cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Affiliate records produce no notification for any action.
        /// </summary>
        public static async Task NotifyAfterPost(CacAffiliates cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion CacAffiliates

        #region CacAffiliatesAdded

        /// <summary>
        /// Added-affiliate rows pass every action with empty stageName and detailMsg.
        /// </summary>
        public static async Task ValidateBeforePost(CacAffiliatesAdded cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        /// <summary>
        /// Added-affiliate rows never reach Common.Notify, since the default case sets notify
        /// false.
        /// </summary>
        public static async Task NotifyAfterPost(CacAffiliatesAdded cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            string detailMsg = "", mailSubject = "", mailBody = "", targetEmployees = "", debugMsg = "";
            string actionMended = FormUtil.MenuCaptionPerUrl(newUrlPath);
            bool notify = true, unit = false, rtn = false;
            NotificationMan notify1 = new NotificationMan();
            int formpage = 0;

            switch (action)
            {
                default:
                    notify = false;
                    break;
            }

            if (notify)
            {
                notify1.DetailMsg = detailMsg;
                notify1.ActionAuth = actionMended;
                notify1.MailSubject = mailSubject;
                notify1.MailBody = mailBody;
                notify1.TargetEmployees = targetEmployees;
                notify1.TargetMda = 0;
                notify1.IsUnitRequest = unit;
                notify1.FormPage = formpage;
                notify1.TargetPayPeriod = 0;
                notify1.TargetMonth = 0;
                notify1.TargetYear = 0;
                notify1.UseExternalMailServer = false;
                notify1.AllowNoEmail = true;

                rtn = await Common.Notify(notify1);
            }
        }
        #endregion CacAffiliatesAdded

        #region CacAffiliatesRemoved

        /// <summary>
        /// Removed-affiliate rows are accepted for every action; the default case sets valid, so
        /// this method returns without throwing.
        /// </summary>
        public static async Task ValidateBeforePost(CacAffiliatesRemoved cc, CrudAction action)
        {
            string stageName = "", detailMsg = "";
            bool valid = false;

            switch (action)
            {
                default:
                    valid = true;
                    break;
            }

            if (!valid)
            {
                var ex = new Exception();
                ex.Source = stageName;
                ex.Data.Add("Detail", detailMsg);
                throw ex;
            }
        }
        #endregion CacAffiliatesRemoved
    }
}
