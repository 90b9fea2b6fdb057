/*
 * Sends change notifications for five record kinds (employee equipment, phase type, advert
 * category, project team and project phase) after a create, edit or delete. Each notifier asks
 * GetEmailSmsAddress for the email and SMS targets of the record's table and entry id. It then
 * builds an HTML body from the record's fields, with free text HTML-encoded, and mails it from the
 * current user's address. An SMS follows when a phone number came back, and the email and SMS
 * decisions are independent of each other. The methods whose names end in Old have empty bodies
 * and send nothing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {
    /// <summary>
    /// Notifier for employee equipment records; its body is the richest, since it also reads the
    /// loaded employee to print a name after the key.
    /// </summary>
    async Task BLCommonLogicForEmployeeEquipment(EmployeeEquipment oEmployeeEquipment, CrudAction FormAction)
    {
      string ClientName = GetClientName();
      // Both strings start empty and are replaced by the tuple that comes back from the lookup; an
      // empty result means that channel has no recipient.
      string EmailAddress = "";
      string PhoneNumber = "";
      (EmailAddress, PhoneNumber) = await GetEmailSmsAddress(oEmployeeEquipment._TableName, oEmployeeEquipment.EntryID, EmailAddress, PhoneNumber);
      // The whole email block, including the user-email lookup, is skipped when no address is
      // configured, so no mail work happens for that record.
      if (EmailAddress != "")
      {
        string MessageBody = "Employee equipment record notification.";
        MessageBody = MessageBody + "<br>Entry Id: " + oEmployeeEquipment.EntryID.ToString();
        // Only the line for the matching action is added, so any action other than these three
        // produces a body with no user line at all.
        if (FormAction == CrudAction.Create) MessageBody = MessageBody + "<br>Created By: " + oEmployeeEquipment.CreatedBy.ToString();
        if (FormAction == CrudAction.Edit) MessageBody = MessageBody + "<br>Updated By: " + oEmployeeEquipment.UpdatedBy.ToString();
        // A delete reports UpdatedBy as the deleting user, since the record has no separate
        // deleter field.
        if (FormAction == CrudAction.Delete) MessageBody = MessageBody + "<br>Deleted By: " + oEmployeeEquipment.UpdatedBy.ToString();
        MessageBody = MessageBody + "<br>Equipment FK: " + oEmployeeEquipment.EquipmentFK.ToString();
        // EmployeeEmployeeFK must be loaded, because a null reference here throws before any mail
        // is sent. A null middle name drops both the name and its trailing space, giving "Ann Lee"
        // rather than "Ann  Lee".
        MessageBody = MessageBody + "<br>Employee FK: " + oEmployeeEquipment.EmployeeFK.ToString() + " " + HttpUtility.HtmlEncode(oEmployeeEquipment.EmployeeEmployeeFK.FirstName) + " " + (oEmployeeEquipment.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(oEmployeeEquipment.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(oEmployeeEquipment.EmployeeEmployeeFK.LastName);

        // The format string fixes the order as two-digit day, then two-digit month, then
        // four-digit year; the "/" is the current culture's date separator.
        MessageBody = MessageBody + "<br>Start Date: " + oEmployeeEquipment.StartDate.ToString("dd/MM/yyyy");

        // A null EndDate omits the line entirely instead of printing an empty value.
        if (oEmployeeEquipment.EndDate.HasValue)
        {
          MessageBody = MessageBody + "<br>End Date: " + oEmployeeEquipment.EndDate.Value.ToString("dd/MM/yyyy");
        }

        // SysRef is free text, so it is encoded like the names to keep it from being read as
        // markup in the HTML body.
        if (oEmployeeEquipment.SysRef != null) MessageBody = MessageBody + "<br>SysRef: " + HttpUtility.HtmlEncode(oEmployeeEquipment.SysRef);

        string ToSendEmailAddresses = EmailAddress;
        // The current user's address is passed as the sender argument, so each notice comes from
        // whoever made the change.
        string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
        // The subject upper-cases the client name, so a client called "acme" gets "ACME - Employee
        // Equipment". ClientName must therefore be non-null.
        await Utils.SendMail(ToSendEmailAddresses, UserEmailAddress, "", "", MessageBody, ClientName.ToUpper() + " - Employee Equipment", true, "", new string[] { });

      }
      // The SMS is sent whether or not an email went out; it carries only the client name, without
      // upper-casing, and no record details.
      if (PhoneNumber != "")
      {
        await Utils.SendSMS(PhoneNumber, "Employee equipment changed at " + ClientName + ".", "", "", "", "");
      }
    }
    /// <summary>
    /// Empty variant: awaiting it completes at once and sends nothing.
    /// </summary>
    async Task BLCommonLogicForPhaseTypeOld(PhaseType oPhaseType, CrudAction FormAction)
    {
    }

    /// <summary>
    /// Same flow as the employee equipment notifier, with a body that holds only the audit line and
    /// the phase type name.
    /// </summary>
    async Task BLCommonLogicForPhaseType(PhaseType oPhaseType, CrudAction FormAction)
    {
      string ClientName = GetClientName();
      string EmailAddress = "";
      string PhoneNumber = "";
      (EmailAddress, PhoneNumber) = await GetEmailSmsAddress(oPhaseType._TableName, oPhaseType.EntryID, EmailAddress, PhoneNumber);
      if (EmailAddress != "")
      {
        string MessageBody = "Project phase type record notification.";
        MessageBody = MessageBody + "<br>Entry Id: " + oPhaseType.EntryID.ToString();
        if (FormAction == CrudAction.Create) MessageBody = MessageBody + "<br>Created By: " + oPhaseType.CreatedBy.ToString();
        if (FormAction == CrudAction.Edit) MessageBody = MessageBody + "<br>Updated By: " + oPhaseType.UpdatedBy.ToString();
        if (FormAction == CrudAction.Delete) MessageBody = MessageBody + "<br>Deleted By: " + oPhaseType.UpdatedBy.ToString();
        // The name is user text, so it is encoded before going into the HTML body.
        MessageBody = MessageBody + "<br>Phase Type: " + HttpUtility.HtmlEncode(oPhaseType.PhaseTypeName);

        string ToSendEmailAddresses = EmailAddress;
        string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(ToSendEmailAddresses, UserEmailAddress, "", "", MessageBody, ClientName.ToUpper() + " - Project Phase Type", true, "", new string[] { });

      }
      if (PhoneNumber != "")
      {
        await Utils.SendSMS(PhoneNumber, "Project phase type changed at " + ClientName + ".", "", "", "", "");
      }
    }

    /// <summary>
    /// Empty variant that sends nothing.
    /// </summary>
    async Task BLCommonLogicForAdvertCategoryOld(AdvertCategory oAdvertCategory, CrudAction FormAction)
    {
    }

    /// <summary>
    /// Same lookup, email and SMS sequence, applied to advert categories.
    /// </summary>
    async Task BLCommonLogicForAdvertCategory(AdvertCategory oAdvertCategory, CrudAction FormAction)
    {
      string ClientName = GetClientName();
      string EmailAddress = "";
      string PhoneNumber = "";
      (EmailAddress, PhoneNumber) = await GetEmailSmsAddress(oAdvertCategory._TableName, oAdvertCategory.EntryID, EmailAddress, PhoneNumber);
      if (EmailAddress != "")
      {
        string MessageBody = "Advert category record notification.";
        MessageBody = MessageBody + "<br>Entry Id: " + oAdvertCategory.EntryID.ToString();
        if (FormAction == CrudAction.Create) MessageBody = MessageBody + "<br>Created By: " + oAdvertCategory.CreatedBy.ToString();
        if (FormAction == CrudAction.Edit) MessageBody = MessageBody + "<br>Updated By: " + oAdvertCategory.UpdatedBy.ToString();
        if (FormAction == CrudAction.Delete) MessageBody = MessageBody + "<br>Deleted By: " + oAdvertCategory.UpdatedBy.ToString();
        // The category name is encoded, like every other text field in these bodies.
        MessageBody = MessageBody + "<br>Advert Category: " + HttpUtility.HtmlEncode(oAdvertCategory.AdvertCategoryName);

        string ToSendEmailAddresses = EmailAddress;
        string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(ToSendEmailAddresses, UserEmailAddress, "", "", MessageBody, ClientName.ToUpper() + " - Advert Category", true, "", new string[] { });

      }
      if (PhoneNumber != "")
      {
        await Utils.SendSMS(PhoneNumber, "Advert category changed at " + ClientName + ".", "", "", "", "");
      }
    }

    /// <summary>
    /// Empty variant that sends nothing.
    /// </summary>
    async Task BLCommonLogicForProjectTeamOld(ProjectTeam oProjectTeam, CrudAction FormAction)
    {
    }

    /// <summary>
    /// Project team notifier; it lists the two keys and the membership period.
    /// </summary>
    async Task BLCommonLogicForProjectTeam(ProjectTeam oProjectTeam, CrudAction FormAction)
    {
      string ClientName = GetClientName();
      string EmailAddress = "";
      string PhoneNumber = "";
      (EmailAddress, PhoneNumber) = await GetEmailSmsAddress(oProjectTeam._TableName, oProjectTeam.EntryID, EmailAddress, PhoneNumber);
      if (EmailAddress != "")
      {
        string MessageBody = "Project team record notification.";
        MessageBody = MessageBody + "<br>Entry Id: " + oProjectTeam.EntryID.ToString();
        if (FormAction == CrudAction.Create) MessageBody = MessageBody + "<br>Created By: " + oProjectTeam.CreatedBy.ToString();
        if (FormAction == CrudAction.Edit) MessageBody = MessageBody + "<br>Updated By: " + oProjectTeam.UpdatedBy.ToString();
        if (FormAction == CrudAction.Delete) MessageBody = MessageBody + "<br>Deleted By: " + oProjectTeam.UpdatedBy.ToString();
        // Keys are printed as raw values with no looked-up names, unlike the employee line in the
        // equipment notifier.
        MessageBody = MessageBody + "<br>Team FK: " + oProjectTeam.TeamFK.ToString();
        MessageBody = MessageBody + "<br>Team Member FK: " + oProjectTeam.TeamMemberFK.ToString();
        MessageBody = MessageBody + "<br>Date Started: " + oProjectTeam.DateStarted.ToString("dd/MM/yyyy");
        // An open membership with no stop date omits this line.
        if (oProjectTeam.DateStopped.HasValue)
        {
          MessageBody = MessageBody + "<br>Date Stopped: " + oProjectTeam.DateStopped.Value.ToString("dd/MM/yyyy");
        }
        if (oProjectTeam.SysRef != null) MessageBody = MessageBody + "<br>SysRef: " + HttpUtility.HtmlEncode(oProjectTeam.SysRef);

        string ToSendEmailAddresses = EmailAddress;
        string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(ToSendEmailAddresses, UserEmailAddress, "", "", MessageBody, ClientName.ToUpper() + " - Project Team", true, "", new string[] { });

      }
      if (PhoneNumber != "")
      {
        await Utils.SendSMS(PhoneNumber, "Project team changed at " + ClientName + ".", "", "", "", "");
      }
    }

    /// <summary>
    /// Empty variant that sends nothing.
    /// </summary>
    async Task BLCommonLogicForProjectPhaseOld(ProjectPhase oProjectPhase, CrudAction FormAction)
    {
    }

    /// <summary>
    /// Project phase notifier; Notes and SysRef are each optional and appear only when non-null.
    /// </summary>
    async Task BLCommonLogicForProjectPhase(ProjectPhase oProjectPhase, CrudAction FormAction)
    {
      string ClientName = GetClientName();
      string EmailAddress = "";
      string PhoneNumber = "";
      (EmailAddress, PhoneNumber) = await GetEmailSmsAddress(oProjectPhase._TableName, oProjectPhase.EntryID, EmailAddress, PhoneNumber);
      if (EmailAddress != "")
      {
        string MessageBody = "Project phase record notification.";
        MessageBody = MessageBody + "<br>Entry Id: " + oProjectPhase.EntryID.ToString();
        if (FormAction == CrudAction.Create) MessageBody = MessageBody + "<br>Created By: " + oProjectPhase.CreatedBy.ToString();
        if (FormAction == CrudAction.Edit) MessageBody = MessageBody + "<br>Updated By: " + oProjectPhase.UpdatedBy.ToString();
        if (FormAction == CrudAction.Delete) MessageBody = MessageBody + "<br>Deleted By: " + oProjectPhase.UpdatedBy.ToString();
        MessageBody = MessageBody + "<br>Project FK: " + oProjectPhase.ProjectFK.ToString();
        MessageBody = MessageBody + "<br>Phase Type FK: " + oProjectPhase.PhaseTypeFK.ToString();
        // Notes may hold arbitrary text, so it is encoded before it is appended.
        if (oProjectPhase.Notes != null) MessageBody = MessageBody + "<br>Notes: " + HttpUtility.HtmlEncode(oProjectPhase.Notes);
        if (oProjectPhase.SysRef != null) MessageBody = MessageBody + "<br>SysRef: " + HttpUtility.HtmlEncode(oProjectPhase.SysRef);

        string ToSendEmailAddresses = EmailAddress;
        string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(ToSendEmailAddresses, UserEmailAddress, "", "", MessageBody, ClientName.ToUpper() + " - Project Phase", true, "", new string[] { });

      }
      if (PhoneNumber != "")
      {
        // As in the other notifiers, the SMS text names only the record kind and the client.
        await Utils.SendSMS(PhoneNumber, "Project phase changed at " + ClientName + ".", "", "", "", "");
      }
    }
  }
}
