/*
 * Four record types each get a validate method and a notify method that the rest of the program
 * calls around a create, edit or delete. Of the validate methods, only the plot-ownership one does
 * work, checking the record's CustomerOwner through CommonBusinessLogic. Each notify method first
 * looks up an email address and a cell number for the record's table and EntryID. If an address
 * comes back, it builds a body from the record's fields and sends mail. If a number comes back, it
 * sends a short SMS. The two sends are independent, so a record may trigger both, one or neither.
 */
using System;
using System.Threading.Tasks;

using System.Security.Claims;

using System.Web;

using static ErpWeb.Services.MyCode.Utils;

using static ErpWeb.Services.Models.CommonBusinessLogic;
using System.Linq.Expressions;

using System.IO;

using A;

namespace ErpWeb.Services.Models {

public partial class BusinessLogic
{

/// <summary>
/// Awaits CommonBusinessLogic.ValidateCustomer on CustomerOwner; CrudAction is not consulted, so
/// the same check runs for create, edit and delete.
/// </summary>
public static async Task PlotOwnershipByRelatives_Validate(PlotOwnershipByRelatives plotOwnershipByRelatives, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)

{
    await CommonBusinessLogic.ValidateCustomer(plotOwnershipByRelatives.CustomerOwner);
}

/// <summary>
/// extraMessage and sendMessage are accepted but not read here; whether mail or SMS goes out
/// depends only on what the address lookup returns.
/// </summary>
public static async Task PlotOwnershipByRelatives_ScheduleTask(PlotOwnershipByRelatives plotOwnershipByRelatives, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string extraMessage, bool sendMessage = false)

{

   // hostName is read once and reused in both the mail subject, where it is upper-cased, and the
   // SMS text, where it is used as is.
   string hostName = ErpWeb.Services.MyCode.Utils.GetClientName();
   string emailAddress = "";
   // Both locals start as empty strings and are passed into GetEmailSmsAddress, whose returned
   // tuple then overwrites them; the empty-string checks below rely on an empty result meaning no
   // recipient.
   string cellNumber = "";
   (emailAddress, cellNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(plotOwnershipByRelatives._TableName, plotOwnershipByRelatives.EntryID, emailAddress, cellNumber);

   if (emailAddress != "")
   {
    // Body construction starts with a per-entity opening piece and then adds one segment per
    // field, each wrapped between OTWB.B pieces.
    string MessageBody = OTWB.B(3041902);
    MessageBody += $"{OTWB.B(2951020)}{plotOwnershipByRelatives.EntryID}{OTWB.B(1490130)}";
    // CrudAction equals at most one of these three values, so at most one actor line is added. For
    // example, Delete matches only the third test and reports UpdatedBy. Create reports CreatedBy
    // instead, and any other action adds no actor line.
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) MessageBody += $"{OTWB.B(2951041)}{plotOwnershipByRelatives.CreatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) MessageBody += $"{OTWB.B(2951066)}{plotOwnershipByRelatives.UpdatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) MessageBody += $"{OTWB.B(2951089)}{plotOwnershipByRelatives.UpdatedBy}{OTWB.B(1490130)}";

   // These three fields are appended unconditionally, so a null value still adds its segment with
   // an empty value in between.
   MessageBody += $"{OTWB.B(3041109)}{plotOwnershipByRelatives.PlotOwnershipChangeFK}{OTWB.B(1490130)}";
   MessageBody += $"{OTWB.B(3042070)}{plotOwnershipByRelatives.PlotFK}{OTWB.B(1490130)}";
   MessageBody += $"{OTWB.B(3015394)}{plotOwnershipByRelatives.Owner}{OTWB.B(1490130)}";
   // Notes and SysRef are optional: their segments appear only when the value is non-null.
   if (plotOwnershipByRelatives.Notes != null) MessageBody += $"{OTWB.B(2953118)}{plotOwnershipByRelatives.Notes}{OTWB.B(1490130)}";
   if (plotOwnershipByRelatives.SysRef != null) MessageBody += $"{OTWB.B(2951187)}{plotOwnershipByRelatives.SysRef}{OTWB.B(1490130)}";

   var EmailMessageBody = emailAddress;
    // The current user's email from CommonBusinessLogic.GetUserEmail is passed as the second
    // SendMail argument, after the looked-up recipient address.
    string GetEmailUserFromClientTB = await CommonBusinessLogic.GetUserEmail();
   // The subject is built from an OTWB.B piece, the upper-cased host name and an entity-specific
   // piece. The remaining arguments are empty strings, true, and an empty array.
   await SendMail(EmailMessageBody, GetEmailUserFromClientTB, "", "", MessageBody, OTWB.B(1490557) + hostName.ToUpper() + OTWB.B(3042083), true, "", Array.Empty<string>());
   }

   if (cellNumber != "")
   {
    // The SMS carries only the host name between two pieces, with no record fields, so its text is
    // the same for every CrudAction.
    string smsMessage = $"{OTWB.B(3042134)}{hostName}{OTWB.B(2951288)}";
    await SendSMS(cellNumber, smsMessage, "", OTWB.B(9421), "", "");
   }

}

/// <summary>
/// Has no body, so every MobileAppRating passes validation unchanged.
/// </summary>
public static async Task MobileAppRating_Validate(MobileAppRating mobileAppRating, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)

{
}

/// <summary>
/// Follows the same lookup-then-send sequence as the plot-ownership method, with rating-specific
/// body and subject pieces.
/// </summary>
public static async Task MobileAppRating_ScheduleTask(MobileAppRating mobileAppRating, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string extraMessage, bool sendMessage = false)

{

   string hostName = ErpWeb.Services.MyCode.Utils.GetClientName();
   string emailAddress = "";
   string cellNumber = "";
   (emailAddress, cellNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(mobileAppRating._TableName, mobileAppRating.EntryID, emailAddress, cellNumber);

   if (emailAddress != "")
   {
    string MessageBody = OTWB.B(3042241);
    MessageBody += $"{OTWB.B(2951020)}{mobileAppRating.EntryID}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) MessageBody += $"{OTWB.B(2951041)}{mobileAppRating.CreatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) MessageBody += $"{OTWB.B(2951066)}{mobileAppRating.UpdatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) MessageBody += $"{OTWB.B(2951089)}{mobileAppRating.UpdatedBy}{OTWB.B(1490130)}";

   // MobileAppFK, RatedBy and Rating are always written, while Comments and SysRef below are added
   // only when non-null.
   MessageBody += $"{OTWB.B(3042389)}{mobileAppRating.MobileAppFK}{OTWB.B(1490130)}";
   MessageBody += $"{OTWB.B(3003901)}{mobileAppRating.RatedBy}{OTWB.B(1490130)}";
   MessageBody += $"{OTWB.B(2975183)}{mobileAppRating.Rating}{OTWB.B(1490130)}";
   if (mobileAppRating.Comments != null) MessageBody += $"{OTWB.B(3042414)}{mobileAppRating.Comments}{OTWB.B(1490130)}";
   if (mobileAppRating.SysRef != null) MessageBody += $"{OTWB.B(2951187)}{mobileAppRating.SysRef}{OTWB.B(1490130)}";

   var EmailMessageBody = emailAddress;
    string GetEmailUserFromClientTB = await CommonBusinessLogic.GetUserEmail();
   await SendMail(EmailMessageBody, GetEmailUserFromClientTB, "", "", MessageBody, OTWB.B(1490557) + hostName.ToUpper() + OTWB.B(3042435), true, "", Array.Empty<string>());
   }

   if (cellNumber != "")
   {
    string smsMessage = $"{OTWB.B(3042468)}{hostName}{OTWB.B(2951288)}";
    await SendSMS(cellNumber, smsMessage, "", OTWB.B(9421), "", "");
   }

}

/// <summary>
/// Has no body, so any RequestProvider is accepted as it stands.
/// </summary>
public static async Task RequestProvider_Validate(RequestProvider requestProvider, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)

{
}

/// <summary>
/// Same flow again: look up recipients, mail a field summary if an address exists, then SMS if a
/// number exists.
/// </summary>
public static async Task RequestProvider_ScheduleTask(RequestProvider requestProvider, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string extraMessage, bool sendMessage = false)

{

   string hostName = ErpWeb.Services.MyCode.Utils.GetClientName();
   string emailAddress = "";
   string cellNumber = "";
   (emailAddress, cellNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(requestProvider._TableName, requestProvider.EntryID, emailAddress, cellNumber);

   if (emailAddress != "")
   {
    string MessageBody = OTWB.B(3042555);
    MessageBody += $"{OTWB.B(2951020)}{requestProvider.EntryID}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) MessageBody += $"{OTWB.B(2951041)}{requestProvider.CreatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) MessageBody += $"{OTWB.B(2951066)}{requestProvider.UpdatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) MessageBody += $"{OTWB.B(2951089)}{requestProvider.UpdatedBy}{OTWB.B(1490130)}";

   // Only the two foreign keys and an optional SysRef describe a RequestProvider in the mail body.
   MessageBody += $"{OTWB.B(3042701)}{requestProvider.RequestTemplateFK}{OTWB.B(1490130)}";
   MessageBody += $"{OTWB.B(3042738)}{requestProvider.ProviderFK}{OTWB.B(1490130)}";
   if (requestProvider.SysRef != null) MessageBody += $"{OTWB.B(2951187)}{requestProvider.SysRef}{OTWB.B(1490130)}";

   var EmailMessageBody = emailAddress;
    string GetEmailUserFromClientTB = await CommonBusinessLogic.GetUserEmail();
   await SendMail(EmailMessageBody, GetEmailUserFromClientTB, "", "", MessageBody, OTWB.B(1490557) + hostName.ToUpper() + OTWB.B(3042759), true, "", Array.Empty<string>());
   }

   if (cellNumber != "")
   {
    string smsMessage = $"{OTWB.B(3042792)}{hostName}{OTWB.B(2951288)}";
    await SendSMS(cellNumber, smsMessage, "", OTWB.B(9421), "", "");
   }

}

/// <summary>
/// Has no body, so RequestTemplate validation always succeeds.
/// </summary>
public static async Task RequestTemplate_Validate(RequestTemplate requestTemplate, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)

{
}

/// <summary>
/// Same recipient lookup and two-channel send, with request-template body, subject and SMS pieces.
/// </summary>
public static async Task RequestTemplate_ScheduleTask(RequestTemplate requestTemplate, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string extraMessage, bool sendMessage = false)

{

   string hostName = ErpWeb.Services.MyCode.Utils.GetClientName();
   string emailAddress = "";
   string cellNumber = "";
   (emailAddress, cellNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(requestTemplate._TableName, requestTemplate.EntryID, emailAddress, cellNumber);

   if (emailAddress != "")
   {
    string MessageBody = OTWB.B(3042877);
    MessageBody += $"{OTWB.B(2951020)}{requestTemplate.EntryID}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) MessageBody += $"{OTWB.B(2951041)}{requestTemplate.CreatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) MessageBody += $"{OTWB.B(2951066)}{requestTemplate.UpdatedBy}{OTWB.B(1490130)}";
    if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) MessageBody += $"{OTWB.B(2951089)}{requestTemplate.UpdatedBy}{OTWB.B(1490130)}";

   MessageBody += $"{OTWB.B(3043023)}{requestTemplate.Request}{OTWB.B(1490130)}";
   MessageBody += $"{OTWB.B(3043042)}{requestTemplate.LicensedActivityTypeFK}{OTWB.B(1490130)}";
   // ParentFK is nullable, so .Value is read only inside the null check and formatted with an
   // explicit format string. When it is null, the whole parent segment is omitted.
   if (requestTemplate.ParentFK != null) MessageBody += $"{OTWB.B(2959059)}{requestTemplate.ParentFK.Value.ToString(OTWB.B(1485974))}{OTWB.B(1490130)}";
   if (requestTemplate.SysRef != null) MessageBody += $"{OTWB.B(2951187)}{requestTemplate.SysRef}{OTWB.B(1490130)}";

   var EmailMessageBody = emailAddress;
    string GetEmailUserFromClientTB = await CommonBusinessLogic.GetUserEmail();
   // Differs from the other mail calls only in the body it built and the final subject piece.
   await SendMail(EmailMessageBody, GetEmailUserFromClientTB, "", "", MessageBody, OTWB.B(1490557) + hostName.ToUpper() + OTWB.B(3043091), true, "", Array.Empty<string>());
   }

   if (cellNumber != "")
   {
    // The SMS is sent after any mail has been awaited, so a failure in SendMail would stop it from
    // being reached.
    string smsMessage = $"{OTWB.B(3043124)}{hostName}{OTWB.B(2951288)}";
    await SendSMS(cellNumber, smsMessage, "", OTWB.B(9421), "", "");
   }

}
}
}
