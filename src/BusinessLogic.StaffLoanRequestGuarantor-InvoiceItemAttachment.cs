/*
 * Sends post-save notifications for five record types through overloads of NotifyAfterPost that
 * share one flow: take the client name, look up an email and an SMS address for the record's table
 * name and EntryID, then act on each address that comes back non-empty. Guarantor, attachment-type
 * and device-motion records are emailed as an HTML list of their fields. Both attachment records
 * send no email of their own; when their foreign key is positive they call NotifyAfterPost again
 * with a related property, so that call does its own lookup and sending. Every overload sends the
 * same short SMS whenever an SMS address exists.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region StaffLoanRequest
        /// <summary>
        /// Guarantor overload; unlike the others it takes only the record and the action, with no
        /// base URL or admin flag.
        /// </summary>
        public static async Task NotifyAfterPost(StaffLoanRequestGuarantor pStaffLoanRequestGuarantor, CrudAction pAction)
{ string pClientName = GetClientName();

   // Both addresses start as empty strings and are replaced by the lookup, so an empty result
   // means that channel is skipped.
   string pClientEmailAddress = "";

  string pClientSmsAddress = "";

   (pClientEmailAddress, pClientSmsAddress) = await GetEmailSmsAddress(pStaffLoanRequestGuarantor._TableName,pStaffLoanRequestGuarantor.EntryID,pClientEmailAddress, pClientSmsAddress);

    // The email is built and sent only when the lookup gave a non-empty address.
    if (pClientEmailAddress != "")
{ if (pAction == CrudAction.Create ) { }
        if (pAction == CrudAction.Create) { }
        if (pAction == CrudAction.Create) { }
        string pTitle = "";
        // The body opens with the bracketed EntryID and the action suffix closes that paragraph,
        // e.g. EntryID 15 created by 7 gives "<p>[15]  | Created by: 7</p>".
        pTitle = pTitle + $@"<p>[{pStaffLoanRequestGuarantor.EntryID.ToString()}] ";
        if (pAction == CrudAction.Create) pTitle = pTitle + $@" | Created by: {pStaffLoanRequestGuarantor.CreatedBy.ToString()}</p> {Environment.NewLine}";
        if (pAction == CrudAction.Edit) pTitle = pTitle + $@" | Updated by: {pStaffLoanRequestGuarantor.UpdatedBy.ToString()}</p> {Environment.NewLine}";
        // A delete reports UpdatedBy as the person who deleted the record, since no separate field
        // is read for it.
        if (pAction == CrudAction.Delete) pTitle = pTitle + $@" | Deleted by: {pStaffLoanRequestGuarantor.UpdatedBy.ToString()}</p> {Environment.NewLine}";
        pTitle = pTitle + $@"<p>Staff Loan Request FK: {pStaffLoanRequestGuarantor.StaffLoanRequestFK.ToString()}</p> {Environment.NewLine}";
pTitle = pTitle + $@"<p>Guarantor FK: {pStaffLoanRequestGuarantor.GuarantorFK.ToString()}</p> {Environment.NewLine}";
pTitle = pTitle + $@"<p>Was Repaid Promptly: {pStaffLoanRequestGuarantor.WasRepaidPromptly.ToString()}</p> {Environment.NewLine}";
// Sys Ref is the only optional line here and is left out when null; every other field is always
// written.
if ((pStaffLoanRequestGuarantor.SysRef != null)) pTitle = pTitle + $@"<p>Sys Ref: {pStaffLoanRequestGuarantor.SysRef}</p> {Environment.NewLine}";
pTitle = pTitle + $@"<p>Has Agreed To Guarantor Terms And Conditions: {pStaffLoanRequestGuarantor.HasAgreedToGuarantorTermsAndConditions.ToString()}</p> {Environment.NewLine}";
string pTo = pClientEmailAddress;

// The value from GetUserEmail is passed as SendMail's second argument; the subject is the
// upper-cased client name plus " NOTIFICATION", e.g. client "abc" gives "ABC NOTIFICATION".
string pPass = await CommonBusinessLogic.GetUserEmail();
await SendMail(pTo, pPass, "", "", pTitle, "" + pClientName.ToUpper() + " NOTIFICATION", true);
pPass = null;
            pTo = null;
            pTitle = null;
        }

        // The SMS is sent independently of the email branch and carries no record details, only
        // the client name joined to "Notification" with no space (e.g. "abcNotification"), with a
        // fixed "254" argument.
        if (pClientSmsAddress != "")
{ await SendSMS(pClientSmsAddress, "" + pClientName + "Notification", "", "254", "", "");
        }

 pClientName = null;
 pClientEmailAddress = null;
            pClientSmsAddress = null;  }
/// <summary>
/// Attachment overload; it builds no email body of its own and passes pBaseUrl and pNotifyAllAdmin
/// on unchanged.
/// </summary>
public static async Task NotifyAfterPost(StaffLoanRequestAttachment pStaffLoanRequestAttachment, CrudAction pAction, string pBaseUrl, bool pNotifyAllAdmin)
{ string pClientName = GetClientName();

   string pClientEmailAddress = "";

  string pClientSmsAddress = "";

   (pClientEmailAddress, pClientSmsAddress) = await GetEmailSmsAddress(pStaffLoanRequestAttachment._TableName,pStaffLoanRequestAttachment.EntryID,pClientEmailAddress, pClientSmsAddress);

    if (pClientEmailAddress != "")
{ if (pAction == CrudAction.Create ) { }
        if (pAction == CrudAction.Create) { }
        if (pAction == CrudAction.Create) { }
        // The nested call runs only inside the email branch and only when StaffLoanRequestFK is
        // positive, so a zero key, or an empty email address for this attachment, means no email
        // results from this method.
        if (pStaffLoanRequestAttachment.StaffLoanRequestFK > 0)
{ await NotifyAfterPost(pStaffLoanRequestAttachment.StaffLoanRequestStaffLoanRequestFK, pAction, pBaseUrl, pNotifyAllAdmin);
}

 }

        // The SMS still goes out even when the nested call also sent one for its own record.
        if (pClientSmsAddress != "")
{ await SendSMS(pClientSmsAddress, "" + pClientName + "Notification", "", "254", "", "");
        }

 pClientName = null;
 pClientEmailAddress = null;
            pClientSmsAddress = null;  }
 #endregion StaffLoanRequestAttachment

#region StaffLoanRequestAttachmentType
/// <summary>
/// Attachment-type overload; the body lists the type name and whether it is required.
/// </summary>
public static async Task NotifyAfterPost(StaffLoanRequestAttachmentType pStaffLoanRequestAttachmentType, CrudAction pAction, string pBaseUrl, bool pNotifyAllAdmin)
{ string pClientName = GetClientName();

   string pClientEmailAddress = "";

  string pClientSmsAddress = "";

   (pClientEmailAddress, pClientSmsAddress) = await GetEmailSmsAddress(pStaffLoanRequestAttachmentType._TableName,pStaffLoanRequestAttachmentType.EntryID,pClientEmailAddress, pClientSmsAddress);

    if (pClientEmailAddress != "")
{ if (pAction == CrudAction.Create ) { }
        if (pAction == CrudAction.Create) { }
        if (pAction == CrudAction.Create) { }
        string pTitle = "";
        pTitle = pTitle + $@"<p>[{pStaffLoanRequestAttachmentType.EntryID.ToString()}] ";
        if (pAction == CrudAction.Create) pTitle = pTitle + $@" | Created by: {pStaffLoanRequestAttachmentType.CreatedBy.ToString()}</p> {Environment.NewLine}";
        if (pAction == CrudAction.Edit) pTitle = pTitle + $@" | Updated by: {pStaffLoanRequestAttachmentType.UpdatedBy.ToString()}</p> {Environment.NewLine}";
        if (pAction == CrudAction.Delete) pTitle = pTitle + $@" | Deleted by: {pStaffLoanRequestAttachmentType.UpdatedBy.ToString()}</p> {Environment.NewLine}";
        // The name is not null-checked; a null name is written as an empty value by string
        // interpolation.
        pTitle = pTitle + $@"<p>Staff Loan Request Attachment Type Name: {pStaffLoanRequestAttachmentType.StaffLoanRequestAttachmentTypeName}</p> {Environment.NewLine}";
pTitle = pTitle + $@"<p>Is Required: {pStaffLoanRequestAttachmentType.IsRequired.ToString()}</p> {Environment.NewLine}";
string pTo = pClientEmailAddress;

string pPass = await CommonBusinessLogic.GetUserEmail();
await SendMail(pTo, pPass, "", "", pTitle, "" + pClientName.ToUpper() + " NOTIFICATION", true);
pPass = null;
            pTo = null;
            pTitle = null;
        }

        if (pClientSmsAddress != "")
{ await SendSMS(pClientSmsAddress, "" + pClientName + "Notification", "", "254", "", "");
        }

 pClientName = null;
 pClientEmailAddress = null;
            pClientSmsAddress = null;  }
 #endregion StaffLoanRequestAttachmentType
#region UserDeviceMotion
/// <summary>
/// Device-motion overload; the body lists the device key, optional street name, coordinates and
/// position date.
/// </summary>
public static async Task NotifyAfterPost(UserDeviceMotion pUserDeviceMotion, CrudAction pAction, string pBaseUrl, bool pNotifyAllAdmin)
{ string pClientName = GetClientName();

   string pClientEmailAddress = "";

  string pClientSmsAddress = "";

   (pClientEmailAddress, pClientSmsAddress) = await GetEmailSmsAddress(pUserDeviceMotion._TableName,pUserDeviceMotion.EntryID,pClientEmailAddress, pClientSmsAddress);

    if (pClientEmailAddress != "")
{ if (pAction == CrudAction.Create ) { }
        if (pAction == CrudAction.Create) { }
        if (pAction == CrudAction.Create) { }
        string pTitle = "";
        pTitle = pTitle + $@"<p>[{pUserDeviceMotion.EntryID.ToString()}] ";
        if (pAction == CrudAction.Create) pTitle = pTitle + $@" | Created by: {pUserDeviceMotion.CreatedBy.ToString()}</p> {Environment.NewLine}";
        if (pAction == CrudAction.Edit) pTitle = pTitle + $@" | Updated by: {pUserDeviceMotion.UpdatedBy.ToString()}</p> {Environment.NewLine}";
        if (pAction == CrudAction.Delete) pTitle = pTitle + $@" | Deleted by: {pUserDeviceMotion.UpdatedBy.ToString()}</p> {Environment.NewLine}";
        pTitle = pTitle + $@"<p>User Device FK: {pUserDeviceMotion.UserDeviceFK.ToString()}</p> {Environment.NewLine}";
// Street name, like Sys Ref below, is written only when not null.
if ((pUserDeviceMotion.GoogleStreetName != null)) pTitle = pTitle + $@"<p>Google Street Name: {pUserDeviceMotion.GoogleStreetName}</p> {Environment.NewLine}";
pTitle = pTitle + $@"<p>Lat : {pUserDeviceMotion.lat.ToString()}</p> {Environment.NewLine}";
pTitle = pTitle + $@"<p>Lng: {pUserDeviceMotion.lng.ToString()}</p> {Environment.NewLine}";
// PosDate is shown as two-digit day, abbreviated month name and four-digit year, with the month
// name taken from the current culture.
pTitle = pTitle + $@"<p>Pos Date: {pUserDeviceMotion.PosDate.ToString("dd-MMM-yyyy")}</p> {Environment.NewLine}";
if ((pUserDeviceMotion.SysRef != null)) pTitle = pTitle + $@"<p>Sys Ref: {pUserDeviceMotion.SysRef}</p> {Environment.NewLine}";
string pTo = pClientEmailAddress;

string pPass = await CommonBusinessLogic.GetUserEmail();
await SendMail(pTo, pPass, "", "", pTitle, "" + pClientName.ToUpper() + " NOTIFICATION", true);
pPass = null;
            pTo = null;
            pTitle = null;
        }

        if (pClientSmsAddress != "")
{ await SendSMS(pClientSmsAddress, "" + pClientName + "Notification", "", "254", "", "");
        }

 pClientName = null;
 pClientEmailAddress = null;
            pClientSmsAddress = null;  }
 #endregion UserDeviceMotion
#region InvoiceItemAttachment
/// <summary>
/// Invoice-item attachment overload, built the same way as the staff loan attachment overload.
/// </summary>
public static async Task NotifyAfterPost(InvoiceItemAttachment pInvoiceItemAttachment, CrudAction pAction, string pBaseUrl, bool pNotifyAllAdmin)
{ string pClientName = GetClientName();

   string pClientEmailAddress = "";

  string pClientSmsAddress = "";

   (pClientEmailAddress, pClientSmsAddress) = await GetEmailSmsAddress(pInvoiceItemAttachment._TableName,pInvoiceItemAttachment.EntryID,pClientEmailAddress, pClientSmsAddress);

    if (pClientEmailAddress != "")
{ if (pAction == CrudAction.Create ) { }
        if (pAction == CrudAction.Create) { }
        if (pAction == CrudAction.Create) { }
        // Only a positive InvoiceItemFK triggers the nested NotifyAfterPost call with
        // InvoiceItemInvoiceItemFK and the same action, base URL and flag.
        if (pInvoiceItemAttachment.InvoiceItemFK > 0)
{ await NotifyAfterPost(pInvoiceItemAttachment.InvoiceItemInvoiceItemFK, pAction, pBaseUrl, pNotifyAllAdmin);
}

 }

        // The SMS is sent whether or not the foreign key was set.
        if (pClientSmsAddress != "")
{ await SendSMS(pClientSmsAddress, "" + pClientName + "Notification", "", "254", "", "");
        }

 pClientName = null;
 pClientEmailAddress = null;
            pClientSmsAddress = null;  }
 #endregion InvoiceItemAttachment


#region Properties
#endregion Properties

}
}
