/*
 * Runs after create, edit or delete on four record types from the vehicle ownership change area,
 * and for the processing type also decides whether the change may stand. The attachment type and
 * fee hooks build an HTML summary of the record. They ask Utils.GetEmailSmsAddress for recipients
 * by table name and entry ID, then send an email and an SMS when an address comes back. The
 * payment hook sends its summary to a fixed notification address instead. The processing hook
 * sends nothing; it runs a chain of checks and throws on the first one that fails, which rejects
 * the change.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {
    /// <summary>
    /// The record's table name and EntryID select the recipients. The heading always reads
    /// "created", and only the "… By" line reflects crudAction. Any action other than Create, Edit
    /// or Delete adds no user line.
    /// </summary>
    public static async Task AfterChangeVehicleOwnershipChangeAttachmentType(VehicleOwnershipChangeAttachmentType inst, CrudAction crudAction)
    {
      var data = inst;
      var url = Utils.GetClientName();
      var toEmail = "";
      var mobileNo = "";
      (toEmail, mobileNo) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toEmail, mobileNo);
      if (toEmail != "")
      {
        string messageBody;
        messageBody = "<b>The following Vehicle Ownership Change Attachment Type has been created.</b>";
        messageBody = messageBody + "<br />Entry ID: " + inst.EntryID + "<br />";
        // Delete reports UpdatedBy, the same field that Edit reports.
        if (crudAction == CrudAction.Create) messageBody = messageBody + "<br />Created By: " + inst.CreatedBy + "<br />";
        if (crudAction == CrudAction.Edit) messageBody = messageBody + "<br />Updated By: " + inst.UpdatedBy + "<br />";
        if (crudAction == CrudAction.Delete) messageBody = messageBody + "<br />Deleted By: " + inst.UpdatedBy + "<br />";
        messageBody = messageBody + "<br />Vehicle Ownership Change Attachment Type Name <b>" + inst.VehicleOwnershipChangeAttachmentTypeName + "</b><br />";
        messageBody = messageBody + "<br />Is Required : " + inst.IsRequired + "<br />";
        string mymsg = messageBody;
        // The current user's email is passed after the recipient. The subject starts with the
        // client name in upper case, so a client name of "acme" gives "ACME: Vehicle Ownership
        // Change Attachment Type Changes …".
        await SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", messageBody, url.ToUpper() + ": Vehicle Ownership Change Attachment Type Changes Created/Updated/Deleted ", true, "");
        mymsg = null;
      }
      if (mobileNo != "")
      {
        // The SMS carries no record details, only a fixed text followed by the client name.
        await Utils.SendSMS(mobileNo, "Vehicle Ownership Change Attachment Type Создано / обновлено / Удалено в " + url, "", "m/d", "", "");
      }
    }
    /// <summary>
    /// Does nothing and returns a completed task, so it can never block a fee change.
    /// </summary>
    public static Task BeforeChangeVehicleOwnershipChangeFee(VehicleOwnershipChangeFee inst, CrudAction crudAction)
    {
      return Task.CompletedTask;
    }
    /// <summary>
    /// The remarks and notify parameters are not read. Recipients are looked up the same way as for
    /// attachment types.
    /// </summary>
    public static async Task AfterChangeVehicleOwnershipChangeFee(VehicleOwnershipChangeFee inst, CrudAction crudAction, string remarks, bool notify)
    {
      var data = inst;
      var url = Utils.GetClientName();
      var toEmail = "";
      var mobileNo = "";
      (toEmail, mobileNo) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toEmail, mobileNo);
      if (toEmail != "")
      {
        string messageBody;
        messageBody = "<b>The following Vehicle Ownership Change Fee has been created.</b>";
        messageBody = messageBody + "<br />Entry ID: " + inst.EntryID + "<br />";
        if (crudAction == CrudAction.Create) messageBody = messageBody + "<br />Created By: " + inst.CreatedBy + "<br />";
        if (crudAction == CrudAction.Edit) messageBody = messageBody + "<br />Updated By: " + inst.UpdatedBy + "<br />";
        if (crudAction == CrudAction.Delete) messageBody = messageBody + "<br />Deleted By: " + inst.UpdatedBy + "<br />";
        messageBody = messageBody + "<br />Vehicle Class : <b>" + inst.VehicleClassFK + "</b><br />";
        messageBody = messageBody + "<br />Ownership Change Fee : " + inst.OwnershipChangeFee + "<br />";
        // The CurrencyCurrencyFK navigation is read only when CurrencyFK has a value, and the line
        // shows the key followed by the currency name.
        if (inst.CurrencyFK.HasValue) messageBody = messageBody + "<br />Currency : " + inst.CurrencyFK + " - " + inst.CurrencyCurrencyFK.CurrencyName + "<br />";
        messageBody = messageBody + "<br />Fee Frequency : " + inst.FeeFrequencyFK + "<br />";
        // The "d/M/yyyy" format drops leading zeros, so day 5 of month 3 prints as 5/3/ followed
        // by the four-digit year.
        messageBody = messageBody + "<br />Start Date : " + inst.StartDate.ToString("d/M/yyyy") + "<br />";
        messageBody = messageBody + "<br />Expiry Date : " + inst.ExpiryDate.ToString("d/M/yyyy") + "<br />";
        // The nullable key is formatted with F2, so a key of 12 prints as 12.00.
        if (inst.PostingChartFK.HasValue) messageBody = messageBody + "<br />Posting Chart : " + inst.PostingChartFK.Value.ToString("F2") + "<br />";
        // The cast to object turns this into a plain reference check against null.
        if ((object)inst.SysRef != null) messageBody = messageBody + "<br />sysRef : " + inst.SysRef + "<br />";
        string mymsg = messageBody;
        await SendMail(toEmail, await CommonBusinessLogic.GetUserEmail(), "", "", messageBody, url.ToUpper() + ": Vehicle Ownership Change Fee Changes Created/Updated/Deleted ", true, "");
        mymsg = null;
      }
      if (mobileNo != "")
      {
        await Utils.SendSMS(mobileNo, "Vehicle Ownership Change Fee Создано / обновлено / Удалено в " + url, "", "m/d", "", "");
      }
    }
    public static Task BeforeChangeVehicleOwnershipChangeFeePayments(VehicleOwnershipChangeFeePayments inst, CrudAction crudAction)
    {
      return Task.CompletedTask;
    }
    /// <summary>
    /// Unlike the two hooks above, this one looks up no recipients and sends no SMS. It always
    /// mails the fixed notification address, with the current user's email as the second argument.
    /// </summary>
    public static async Task AfterChangeVehicleOwnershipChangeFeePayments(VehicleOwnershipChangeFeePayments inst, CrudAction crudAction, string remarks, bool notify)
    {
      string emailaddress;
      string messageBody;
      messageBody = "<b>The following Vehicle Ownership Change Fee Payment has been created.</b>";
      messageBody = messageBody + "<br />Entry ID: " + inst.EntryID + "<br />";
      if (crudAction == CrudAction.Create) messageBody = messageBody + "<br />Created By: " + inst.CreatedBy + "<br />";
      if (crudAction == CrudAction.Edit) messageBody = messageBody + "<br />Updated By: " + inst.UpdatedBy + "<br />";
      if (crudAction == CrudAction.Delete) messageBody = messageBody + "<br />Deleted By: " + inst.UpdatedBy + "<br />";
      messageBody = messageBody + "<br />Vehicle Ownership Change Fee FK : <b>" + inst.VehicleOwnershipChangeFeeFK + "</b><br />";
      messageBody = messageBody + "<br />Trans Date : " + inst.TransDate.ToString("d/M/yyyy") + "<br />";
      if (inst.ValueDate.HasValue)
        messageBody = messageBody + "<br />Value Date : " + inst.ValueDate.Value.ToString("d/M/yyyy") + "<br />";
      messageBody = messageBody + "<br />Bank Account FK : " + inst.BankAccountFK + "<br />";
      // F2 gives two decimals in the current culture, so an amount of 1500 prints as 1500.00.
      messageBody = messageBody + "<br />Amount : " + inst.Amount.ToString("F2") + "<br />";
      messageBody = messageBody + "<br />Payment Ref : " + inst.PaymentRef + "<br />";
      if ((object)inst.ReceiptRef != null) messageBody = messageBody + "<br />Receipt Ref : " + inst.ReceiptRef + "<br />";
      if (inst.CurrencyFK.HasValue) messageBody = messageBody + "<br />Currency : " + inst.CurrencyFK + "<br />";
      if (inst.PaidBy.HasValue) messageBody = messageBody + "<br />Paid By : " + inst.PaidBy + "<br />";
      if ((object)inst.SysRef != null) messageBody = messageBody + "<br />sysRef : " + inst.SysRef + "<br />";
      var url = Utils.GetClientName();
      emailaddress = await CommonBusinessLogic.GetUserEmail();
      await SendMail("notifications@company.example", emailaddress, "", "", messageBody, url.ToUpper() + ": Vehicle Ownership Change Fee Payment Changes Created/Updated/Deleted ", true, "");
      emailaddress = null;
    }
    /// <summary>
    /// Acts as a gate for one processing step of an ownership change. It returns normally only when
    /// every check passes, in this order: the acting employee is neither creator nor updater of the
    /// parent, the logged-in employee belongs to the action's department, every earlier action has
    /// a record, and no exception is pending.
    /// </summary>
    public static async Task AfterChangeVehicleOwnershipChangeProcessing(VehicleOwnershipChangeProcessing inst, CrudAction crudAction)
    {
      VehicleOwnershipChange parentData = inst.VehicleOwnershipChangeVehicleOwnershipChangeFK;
      string emailOfCreator = "";
      string emailOfUpdator = "";
      // This is the email of the employee who performed the action, read through that employee's
      // noncorporate record.
      string emailOfEmployee = inst.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;
      // Creator and updater emails stay empty when the parent has no such user ID.
      if (parentData.CreatedBy.HasValue)
      {
        UserData creator = await CommonBusinessLogic.GetUserFromId(parentData.CreatedBy.Value);
        emailOfCreator = creator.Email;
        creator = null;
      }
      if (parentData.UpdatedBy.HasValue)
      {
        UserData updator = await CommonBusinessLogic.GetUserFromId(parentData.UpdatedBy.Value);
        emailOfUpdator = updator.Email;
        updator = null;
      }
      // An empty employee email also matches an unset creator or updater email, so that case
      // throws here as well.
      if (emailOfEmployee == emailOfCreator || emailOfEmployee == emailOfUpdator) throw new Exception("User Not Allowed To Create/Update His/Her Process");
      // The profile of the logged-in employee is compared by department name with the department
      // that owns this processing action.
      EmployeeProfile employeeProfile = await CommonBusinessLogic.GetProfileForEmployee();
      var authorisedEmployee = employeeProfile;
      employeeProfile = null;
      var departmentOfAction = inst.VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK.DepartmentActionBy.DepartmentName;
      if (authorisedEmployee.Department.DepartmentName != departmentOfAction) throw new Exception("Current Logged In User Is not Authorised To Change this Processing sectors");
      // SortOrder sets the sequence of actions. With a current sort order of 3, every action with
      // order 1 or 2 must already have a processing record for this ownership change. The query
      // filters on SortOrder only.
      var currentSortOrder = inst.VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFK.SortOrder;
      var expectedActions = await DTO.VehicleOwnershipChangeProcessingAction("SELECT * FROM tbVehicleOwnershipChangeProcessingAction WHERE SortOrder < " + currentSortOrder);
      var actions = expectedActions;
      expectedActions = null;
      foreach (var action in actions)
      {
        // Each earlier action needs a processing record for it on this same ownership change.
        // The first one missing throws, and its name goes into the message.
        var processingActions = await DTO.VehicleOwnershipChangeProcessing("SELECT * FROM tbVehicleOwnershipChangeProcessing WHERE VehicleOwnershipChangeFK = " + inst.VehicleOwnershipChangeFK + " and VehicleOwnershipChangeProcessingActionFK = " + action.EntryID);
        if (processingActions.Count == 0)
        {
          processingActions = null;
          throw new Exception("Preceding Action In Processing Sector is Not Completed yet, Please Complete it First (" + action.ProcessingActionProcessingActionFK.ProcessingActionName);
        }
      }
      // A processing exception with no DateResolved counts as pending, and any one of them blocks
      // the step.
      var exceptions = await inst.VehicleOwnershipChangeVehicleOwnershipChangeFK.VehicleOwnershipChangeProcessingExceptionVehicleOwnershipChangeFKs(" AND DateResolved IS NULL");
      if (exceptions.Any())
      {
        exceptions = null;
        throw new Exception("This Process Has Some Pending Exceptions, You Cannot Complete this Action Until All Pending Exceptions Are Resolved");
      }
    }
  }
}
