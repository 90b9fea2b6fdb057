/*
 * Sends email and SMS notifications after a record of one of five probate-related types is saved.
 * Each working method asks Utils.GetEmailSmsAddress for an email address and a phone number tied
 * to the record's table name and EntryID. A non-empty address gets an HTML mail, which is built
 * from the record's fields in most methods and sent with the current user's email as sender, and a
 * non-empty phone number gets a fixed SMS. Email and SMS are decided separately, so both, either
 * or neither may go out. The two-argument overloads do nothing, except the one for
 * ProbateApplicant, which is the only overload that type has.
 */
using System;
using System.Linq;
using System.Security.Policy;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;

using System.IO;
using Newtonsoft.Json;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
  #region "For Project ProbateApplicant"
    /// <summary>
    /// Mails the applicant's key fields. CreatedBy is listed on Create, UpdatedBy on both Edit and
    /// Delete, and any other CrudAction value lists neither.
    /// </summary>
    public static async Task NotifyAfterPost(ProbateApplicant probateapplicant, Utils.CrudAction crudAction)
      {
            var ClientName = Utils.GetClientName();
            // Both start empty and are replaced by the returned tuple, and an empty string means
            // there is no recipient of that kind.
            var Email = "";
            var PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(probateapplicant._TableName, probateapplicant.EntryID, Email, PhoneNo);
            if (Email != "")
            {
                  string body = $"<b>ProbateApplicant Notification</b><br><br>";
                  body = body + "EntryID :" + probateapplicant.EntryID.ToString() + "<br>";
                  // For example, on Create with a CreatedBy value of 7 this adds "CreatedBy
                  // :7<br>".
                  if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy :" + probateapplicant.CreatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy :" + probateapplicant.UpdatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Delete) body = body + "UpdatedBy :" + probateapplicant.UpdatedBy.ToString() + "<br>";
                  body = body + "ProbateFK :" + probateapplicant.ProbateFK.ToString() + "<br>";
                  body = body + "Applicant :" + probateapplicant.Applicant.ToString() + "<br>";
                  body = body + "RelationshipToDeceased :" + probateapplicant.RelationshipToDeceased.ToString() + "<br>";
                  // SysRef is the only field here checked for null, so its line is left out when
                  // it has no value, while the other lines are always written.
                  if (probateapplicant.SysRef != null) body = body + "SysRef :" + probateapplicant.SysRef + "<br>";


                  var sendto = Email;
                  var sender = await CommonBusinessLogic.GetUserEmail();
                  // The subject ends with the client name in upper case, so a client name of
                  // "acme" gives "Notification From ACME ERP : ProbateApplicant".
                  await Utils.SendMail(sendto, sender, "", "", body, "Notification From " + ClientName.ToUpper() + " ERP : ProbateApplicant", true, "");
                  sendto = null; sender = null; body = null; //Clean up
            }

            // Runs whether or not a mail was sent, and the SMS text says "Submitted" for every
            // CrudAction.
            if (PhoneNo != "")
            {
                  await Utils.SendSMS(PhoneNo, $"New Notification from " + ClientName + " ERP : ProbateApplicant Submitted.", "");
            }
      }
  #endregion For Project ProbateApplicant
  #region "For Project ProbateAttachment"
    /// <summary>
    /// Empty body: calling this overload sends nothing and completes at once.
    /// </summary>
    public static async Task NotifyAfterPost(ProbateAttachment probateattachment, Utils.CrudAction crudAction)
      {
      }

    /// <summary>
    /// Builds no mail of its own. When there is an email address, it forwards crudAction,
    /// EmailAction and IsWorkFlowMail to the four-argument overload that matches the type of
    /// ProbateProbateFK, so the parent record's notification is sent in its place.
    /// </summary>
    public static async Task NotifyAfterPost(ProbateAttachment probateattachment, Utils.CrudAction crudAction, string EmailAction, bool IsWorkFlowMail)
      {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(probateattachment._TableName, probateattachment.EntryID, Email, PhoneNo);
            if (Email != "")
      {
                  // When ProbateFK is zero or negative, no mail goes out even if an address was
                  // found, though the SMS below can still be sent.
                  if (probateattachment.ProbateFK > 0)
                        await NotifyAfterPost(probateattachment.ProbateProbateFK, crudAction, EmailAction, IsWorkFlowMail);
            }

            if (PhoneNo != "")
            {
                  await Utils.SendSMS(PhoneNo, $"New Notification from " + ClientName + " ERP : ProbateAttachment Submitted.", "");
            }
      }
  #endregion For Project ProbateAttachment
  #region "For Project ProbateAttachmentType"
    /// <summary>
    /// Empty body: only the four-argument overload below sends anything for this type.
    /// </summary>
    public static async Task NotifyAfterPost(ProbateAttachmentType probateattachmenttype, Utils.CrudAction crudAction)
      {
      }

    /// <summary>
    /// Same flow as the applicant method, with the mail listing the type name and its IsRequired
    /// flag. EmailAction and IsWorkFlowMail are not read.
    /// </summary>
    public static async Task NotifyAfterPost(ProbateAttachmentType probateattachmenttype, Utils.CrudAction crudAction, string EmailAction, bool IsWorkFlowMail)
      {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(probateattachmenttype._TableName, probateattachmenttype.EntryID, Email, PhoneNo);
            if (Email != "")
            {
                  string body = $"<b>ProbateAttachmentType Notification</b><br><br>";
                  body = body + "EntryID :" + probateattachmenttype.EntryID.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy :" + probateattachmenttype.CreatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy :" + probateattachmenttype.UpdatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Delete) body = body + "UpdatedBy :" + probateattachmenttype.UpdatedBy.ToString() + "<br>";
                  body = body + "ProbateAttachmentTypeName :" + probateattachmenttype.ProbateAttachmentTypeName + "<br>";
                  body = body + "IsRequired :" + probateattachmenttype.IsRequired.ToString() + "<br>";


                  var sendto = Email;
                  var sender = await CommonBusinessLogic.GetUserEmail();
                  await Utils.SendMail(sendto, sender, "", "", body, "Notification From " + ClientName.ToUpper() + " ERP : ProbateAttachmentType", true, "");
                  sendto = null; sender = null; body = null; //Clean up
            }

            if (PhoneNo != "")
            {
                  await Utils.SendSMS(PhoneNo, $"New Notification from " + ClientName + " ERP : ProbateAttachmentType Submitted.", "");
            }
      }
  #endregion For Project ProbateAttachmentType
  #region "For Project ProceedingType"
    /// <summary>
    /// Empty body: only the four-argument overload below sends anything for this type.
    /// </summary>
    public static async Task NotifyAfterPost(ProceedingType proceedingtype, Utils.CrudAction crudAction)
      {
      }

    /// <summary>
    /// Same flow as the attachment type method, with the type name as the only record-specific
    /// field. EmailAction and IsWorkFlowMail are not read.
    /// </summary>
    public static async Task NotifyAfterPost(ProceedingType proceedingtype, Utils.CrudAction crudAction, string EmailAction, bool IsWorkFlowMail)
      {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(proceedingtype._TableName, proceedingtype.EntryID, Email, PhoneNo);
            if (Email != "")
      {
                  string body = $"<b>ProceedingType Notification</b><br><br>";
                  body = body + "EntryID :" + proceedingtype.EntryID.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy :" + proceedingtype.CreatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy :" + proceedingtype.UpdatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Delete) body = body + "UpdatedBy :" + proceedingtype.UpdatedBy.ToString() + "<br>";
                  body = body + "ProceedingTypeName :" + proceedingtype.ProceedingTypeName + "<br>";


                  var sendto = Email;
                  var sender = await CommonBusinessLogic.GetUserEmail();
                  await Utils.SendMail(sendto, sender, "", "", body, "Notification From " + ClientName.ToUpper() + " ERP : ProceedingType", true, "");
                  sendto = null; sender = null; body = null; //Clean up
            }

            if (PhoneNo != "")
            {
                  await Utils.SendSMS(PhoneNo, $"New Notification from " + ClientName + " ERP : ProceedingType Submitted.", "");
            }
      }
  #endregion For Project ProceedingType
  #region "For Project ProcessingAction"
    /// <summary>
    /// Empty body: only the four-argument overload below sends anything for this type.
    /// </summary>
    public static async Task NotifyAfterPost(ProcessingAction processingaction, Utils.CrudAction crudAction)
      {
      }

    /// <summary>
    /// The only method here whose mail subject varies with crudAction. The body lists the action's
    /// dates, time and linked foreign keys.
    /// </summary>
    public static async Task NotifyAfterPost(ProcessingAction processingaction, Utils.CrudAction crudAction, string EmailAction, bool IsWorkFlowMail)
      {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var PhoneNo = "";
            (Email, PhoneNo) = await Utils.GetEmailSmsAddress(processingaction._TableName, processingaction.EntryID, Email, PhoneNo);
            if (Email != "")
            {
                  // Stays empty for a CrudAction other than Create, Edit or Delete, and the
                  // subject then starts with " From".
                  var subject = "";
                  if (crudAction == Utils.CrudAction.Create)
                        subject = $"{ClientName} - New Notification:  ProcessingAction Created";
                  if (crudAction == Utils.CrudAction.Edit)
                        subject = $"{ClientName} - Notification:  ProcessingAction Updated";
                  if (crudAction == Utils.CrudAction.Delete)
                        subject = $"{ClientName} - Notification:  ProcessingAction Deleted";
                  string body = $"<b>ProcessingAction Notification</b><br><br>";
                  body = body + "EntryID :" + processingaction.EntryID.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Create) body = body + "CreatedBy :" + processingaction.CreatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy :" + processingaction.UpdatedBy.ToString() + "<br>";
                  if (crudAction == Utils.CrudAction.Delete) body = body + "UpdatedBy :" + processingaction.UpdatedBy.ToString() + "<br>";
                  body = body + "ProcessingActionName :" + processingaction.ProcessingActionName + "<br>";
                  // A field in this block that holds no value is shown blank in the mail body.
                  body = body + "DateOfCall :" + string.Format("{0:d}", processingaction.DateOfCall) + "<br>";
                  // Uses ToString rather than the short-date format, so the time's own default
                  // text form is shown.
                  body = body + "TimeOfCall :" + processingaction.TimeOfCall.ToString() + "<br>";
                  body = body + "ProcessingActionTypeFK :" + processingaction.ProcessingActionTypeFK.ToString() + "<br>";
                  body = body + "ProbateFK :" + processingaction.ProbateFK.ToString() + "<br>";
                  body = body + "ApplicantFK :" + processingaction.ApplicantFK.ToString() + "<br>";
                  body = body + "ProbateProcessingStatusFK :" + processingaction.ProbateProcessingStatusFK.ToString() + "<br>";
                  // "{0:d}" is the short date pattern of the current culture, so the same date can
                  // read differently depending on where the code runs.
                  body = body + "NextDueDate :" + string.Format("{0:d}", processingaction.NextDueDate) + "<br>";
                  body = body + "ProbateAttachmentFK :" + processingaction.ProbateAttachmentFK.ToString() + "<br>";
                  body = body + "ProbateProceedingFK :" + processingaction.ProbateProceedingFK.ToString() + "<br>";
                  body = body + "DateRequired :" + string.Format("{0:d}", processingaction.DateRequired) + "<br>";


                  var sendto = Email;
                  var sender = await CommonBusinessLogic.GetUserEmail();
                  // Traced for client "acme" on Edit, the subject reads "acme - Notification:
                  // ProcessingAction Updated From ACME ERP". Interpolating sender turns a null
                  // sender into an empty string, which the other methods pass as is.
                  await Utils.SendMail(sendto, $"{sender}", "", "", body, $"{subject} From " + ClientName.ToUpper() + " ERP", true, "");
                  sendto = null; sender = null; subject = null; body = null; //Clean up
            }

            if (PhoneNo != "")
            {
                  // As in the other methods, the SMS does not depend on crudAction or on whether a
                  // mail was sent.
                  await Utils.SendSMS(PhoneNo, $"New Notification from " + ClientName + " ERP : ProcessingAction Submitted.", "");
            }
      }
  #endregion For Project ProcessingAction
    }
}
