/*
 * Sends notifications after records change: each after-action handler looks up an email address
 * and a phone number for the record's table and entry id, builds an HTML table of the record's
 * fields, mails it, and sends a short SMS. The lookup must run first because its two results
 * decide which of the two channels runs. The channels are independent, so a record can get email,
 * SMS, both or neither. The before-action hooks have empty bodies and complete at once.
 */
using System;
using System.Net.Http;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic 
    {
		

 		
		/// <summary>
		/// Builds and sends the notifications for an AdmissionApplicationProcessingAction after a
		/// create, edit or delete, choosing the actor row from CrudAction.
		/// </summary>
		public static async System.Threading.Tasks.Task AfterActionAdmissionApplicationProcessing(AdmissionApplicationProcessingAction _AdmissionApplicationProcessingAction, CrudAction CrudAction)
		{ 
    // AppName is used upper-cased in the sender display name and unchanged in the SMS text.
    string AppName = GetClientName();

	// Both values start empty and are passed to the lookup, which returns the pair; an empty
	// result for either one skips that channel.
	string UserEmailAddress = "";
    string UserTelNo = "";
    (UserEmailAddress, UserTelNo) = await GetEmailSmsAddress(_AdmissionApplicationProcessingAction._TableName, _AdmissionApplicationProcessingAction.EntryID, UserEmailAddress, UserTelNo);

    // The body is built only inside this branch, so no HTML is assembled when there is no email
    // recipient.
    if (UserEmailAddress != "")
    {
            string EmailMessageBody;
			// Opens an outer bordered table with a navy header cell naming the entity, then a
			// nested table that the following lines extend one row at a time; the nested
			// interpolation only yields the literal.
			EmailMessageBody = $"{$"<div><hr></div><table style='font-family: Verdana;  font-size:13px;' align='left' border='1'><tbody><tr><td align='left'><div style='background-color:navy;color:White; padding: 0.01em 16px; margin-top:0; margin-bottom:10px; font-size:12px'>Admission Application Processing</div></td></tr> <tr><td><table>"}";

            // EntryID is written without encoding, as the primary-key row.
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>AdmissionApplicationProcessingPK :&nbsp;</td><td>{_AdmissionApplicationProcessingAction.EntryID}</td></tr>"}";
            // At most one of these three rows is added, chosen by CrudAction; an Edit adds only
            // the UpdatedBy row, and any other CrudAction value adds none. HtmlEncode makes
            // characters such as < or & show as text instead of breaking the markup.
            if (CrudAction == CrudAction.Create) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>CreatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.CreatedBy)}</td></tr>"}";                                        
            if (CrudAction == CrudAction.Edit) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>UpdatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.UpdatedBy)}</td></tr>"}";
            if (CrudAction == CrudAction.Delete) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DeletedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.UpdatedBy)}</td></tr>"}";

            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ProcessingActionFK :&nbsp;</td><td>{_AdmissionApplicationProcessingAction.ProcessingActionFK}</td></tr>"}";
            // Optional fields get a row only when not null. "N0" prints ParentFK with group
            // separators and no decimals in the current culture, so 12345 shows as 12,345 in an
            // English culture.
            if(_AdmissionApplicationProcessingAction.ParentFK != null)
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ParentFK :&nbsp;</td><td>{_AdmissionApplicationProcessingAction.ParentFK.Value.ToString("N0")}</td></tr>"}";
			// ActionBy always gets a row; HtmlEncode returns null for null input, which
			// interpolates as an empty cell.
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ActionBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.ActionBy)}</td></tr>"}";
			if(_AdmissionApplicationProcessingAction.ActionRequired != null)
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ActionRequired :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.ActionRequired)}</td></tr>"}";
			// Non-text fields such as ExpectedDuration and IsRequired are interpolated without
			// encoding, using their default ToString text.
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ExpectedDuration :&nbsp;</td><td>{_AdmissionApplicationProcessingAction.ExpectedDuration}</td></tr>"}";
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DurationUnit :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.DurationUnit)}</td></tr>"}";
			if(_AdmissionApplicationProcessingAction.SortOrder !=null)
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>SortOrder :&nbsp;</td><td>{_AdmissionApplicationProcessingAction.SortOrder}</td></tr>"}";
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>IsRequired :&nbsp;</td><td>{_AdmissionApplicationProcessingAction.IsRequired}</td></tr>"}";
			if(_AdmissionApplicationProcessingAction.SysRef !=null)
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>SysRef :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingAction.SysRef)}</td></tr>"}";


            // The recipient address comes from the lookup, and the display name comes from
            // CommonBusinessLogic.GetUserEmail, awaited only after the body is complete.
            string toEmail = UserEmailAddress;
            string toName = await CommonBusinessLogic.GetUserEmail();

            // The sender display name embeds AppName in upper case, so an app named erp gives "ERP
            // Notification Center"; the empty strings and true are passed to SendMail unchanged.
            await SendMail(toEmail, toName, "", "", EmailMessageBody, $"{AppName.ToUpper()} Notification Center <Erp@notify.example>", true);
    }

    // The SMS carries only the app name and the entity title, with no field values, so it does not
    // depend on the email branch having run.
    if (UserTelNo != "")
    {
            // The text has the form "<AppName> :: <entity title>"; the other arguments are fixed
            // literals shared by every handler here.
            await Utils.SendSMS(UserTelNo, $"{AppName} :: Admission Application Processing", "", "NotifyDesk", "", "");
    }

		}
		

 		
		/// <summary>
		/// Empty hook: it returns a completed task and neither checks nor changes the record.
		/// </summary>
		public static async System.Threading.Tasks.Task BeforeActionAdmissionApplicationProcessingException(AdmissionApplicationProcessingException _AdmissionApplicationProcessingException, CrudAction CrudAction)
		{ 
		}
		

 		
		/// <summary>
		/// Follows the same lookup, email, then SMS sequence, with rows drawn from the
		/// processing-exception fields.
		/// </summary>
		public static async System.Threading.Tasks.Task AfterActionAdmissionApplicationProcessingException(AdmissionApplicationProcessingException _AdmissionApplicationProcessingException, CrudAction CrudAction, string Remarks = "", bool IsBatch = false)
		{ 
    string AppName = GetClientName();

	string UserEmailAddress = "";
    string UserTelNo = "";
    (UserEmailAddress, UserTelNo) = await GetEmailSmsAddress(_AdmissionApplicationProcessingException._TableName, _AdmissionApplicationProcessingException.EntryID, UserEmailAddress, UserTelNo);

    if (UserEmailAddress != "")
    {
            string EmailMessageBody;
			EmailMessageBody = $"{$"<div><hr></div><table style='font-family: Verdana;  font-size:13px;' align='left' border='1'><tbody><tr><td align='left'><div style='background-color:navy;color:White; padding: 0.01em 16px; margin-top:0; margin-bottom:10px; font-size:12px'>Admission Application Processing Exception</div></td></tr> <tr><td><table>"}";

            // The PK label differs per entity, but the value is always the record's EntryID.
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>AdmissionApplicationProcessingExceptionPK :&nbsp;</td><td>{_AdmissionApplicationProcessingException.EntryID}</td></tr>"}";
            if (CrudAction == CrudAction.Create) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>CreatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingException.CreatedBy)}</td></tr>"}";                                        
            if (CrudAction == CrudAction.Edit) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>UpdatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingException.UpdatedBy)}</td></tr>"}";
            if (CrudAction == CrudAction.Delete) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DeletedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingException.UpdatedBy)}</td></tr>"}";

            // The two foreign keys and DateRaised are always present; only DateResolved,
            // ResolutionNotes and SysRef are conditional.
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>AdmissionApplicationFK :&nbsp;</td><td>{_AdmissionApplicationProcessingException.AdmissionApplicationFK}</td></tr>"}";
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ExceptionTypeFK :&nbsp;</td><td>{_AdmissionApplicationProcessingException.ExceptionTypeFK}</td></tr>"}";
			// "yyyy-MMM-dd" gives a four-digit year, the abbreviated month name in the current
			// culture and a two-digit day.
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DateRaised :&nbsp;</td><td>{_AdmissionApplicationProcessingException.DateRaised.ToString("yyyy-MMM-dd")}</td></tr>"}";
			// DateResolved is nullable, so it gets a row only once it has a value, formatted the
			// same way as DateRaised.
			if(_AdmissionApplicationProcessingException.DateResolved !=null)
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DateResolved :&nbsp;</td><td>{_AdmissionApplicationProcessingException.DateResolved.Value.ToString("yyyy-MMM-dd")}</td></tr>"}";
			// ExceptionNotes always gets a row, even when null, in which case the cell is empty.
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ExceptionNotes :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingException.ExceptionNotes)}</td></tr>"}";
			if(_AdmissionApplicationProcessingException.ResolutionNotes !=null)
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>ResolutionNotes :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingException.ResolutionNotes)}</td></tr>"}";
			if(_AdmissionApplicationProcessingException.SysRef !=null)
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>SysRef :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AdmissionApplicationProcessingException.SysRef)}</td></tr>"}";


            string toEmail = UserEmailAddress;
            string toName = await CommonBusinessLogic.GetUserEmail();

            await SendMail(toEmail, toName, "", "", EmailMessageBody, $"{AppName.ToUpper()} Notification Center <Erp@notify.example>", true);
    }

    if (UserTelNo != "")
    {
            await Utils.SendSMS(UserTelNo, $"{AppName} :: Admission Application Processing Exception", "", "NotifyDesk", "", "");
    }

		}
		

 		
		/// <summary>
		/// Empty hook for AppearanceRole; calling it has no effect.
		/// </summary>
		public static async System.Threading.Tasks.Task BeforeActionAppearanceRole(AppearanceRole _AppearanceRole, CrudAction CrudAction)
		{ 
		}
		

 		
		/// <summary>
		/// Same pattern with the shortest body: the PK row, the actor row and the role name.
		/// </summary>
		public static async System.Threading.Tasks.Task AfterActionAppearanceRole(AppearanceRole _AppearanceRole, CrudAction CrudAction, string Remarks = "", bool IsBatch = false)
		{ 
    string AppName = GetClientName();

	string UserEmailAddress = "";
    string UserTelNo = "";
    (UserEmailAddress, UserTelNo) = await GetEmailSmsAddress(_AppearanceRole._TableName, _AppearanceRole.EntryID, UserEmailAddress, UserTelNo);

    if (UserEmailAddress != "")
    {
            string EmailMessageBody;
			// Only the header title differs from the other handlers' opening markup.
			EmailMessageBody = $"{$"<div><hr></div><table style='font-family: Verdana;  font-size:13px;' align='left' border='1'><tbody><tr><td align='left'><div style='background-color:navy;color:White; padding: 0.01em 16px; margin-top:0; margin-bottom:10px; font-size:12px'>Appearance Role</div></td></tr> <tr><td><table>"}";

            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>AppearanceRolePK :&nbsp;</td><td>{_AppearanceRole.EntryID}</td></tr>"}";
            if (CrudAction == CrudAction.Create) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>CreatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AppearanceRole.CreatedBy)}</td></tr>"}";                                        
            if (CrudAction == CrudAction.Edit) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>UpdatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AppearanceRole.UpdatedBy)}</td></tr>"}";
            if (CrudAction == CrudAction.Delete) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DeletedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AppearanceRole.UpdatedBy)}</td></tr>"}";

            // The role name is the only data field and is always added, encoded like the other
            // text.
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>AppearanceRoleName :&nbsp;</td><td>{HttpUtility.HtmlEncode(_AppearanceRole.AppearanceRoleName)}</td></tr>"}";


            string toEmail = UserEmailAddress;
            string toName = await CommonBusinessLogic.GetUserEmail();

            await SendMail(toEmail, toName, "", "", EmailMessageBody, $"{AppName.ToUpper()} Notification Center <Erp@notify.example>", true);
    }

    if (UserTelNo != "")
    {
            await Utils.SendSMS(UserTelNo, $"{AppName} :: Appearance Role", "", "NotifyDesk", "", "");
    }

		}
		

 		
		/// <summary>
		/// Empty hook for BailConditions.
		/// </summary>
		public static async System.Threading.Tasks.Task BeforeActionBailConditions(BailConditions _BailConditions, CrudAction CrudAction)
		{ 
		}
		

 		
		/// <summary>
		/// Same pattern for bail conditions, linked to their bail request by BailRequestFK.
		/// </summary>
		public static async System.Threading.Tasks.Task AfterActionBailConditions(BailConditions _BailConditions, CrudAction CrudAction, string Remarks = "", bool IsBatch = false)
		{ 
    string AppName = GetClientName();

	string UserEmailAddress = "";
    string UserTelNo = "";
    (UserEmailAddress, UserTelNo) = await GetEmailSmsAddress(_BailConditions._TableName, _BailConditions.EntryID, UserEmailAddress, UserTelNo);

    if (UserEmailAddress != "")
    {
            string EmailMessageBody;
			EmailMessageBody = $"{$"<div><hr></div><table style='font-family: Verdana;  font-size:13px;' align='left' border='1'><tbody><tr><td align='left'><div style='background-color:navy;color:White; padding: 0.01em 16px; margin-top:0; margin-bottom:10px; font-size:12px'>Bail Conditions</div></td></tr> <tr><td><table>"}";

            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>BailConditionsPK :&nbsp;</td><td>{_BailConditions.EntryID}</td></tr>"}";
            if (CrudAction == CrudAction.Create) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>CreatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_BailConditions.CreatedBy)}</td></tr>"}";                                        
            if (CrudAction == CrudAction.Edit) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>UpdatedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_BailConditions.UpdatedBy)}</td></tr>"}";
            if (CrudAction == CrudAction.Delete) EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>DeletedBy :&nbsp;</td><td>{HttpUtility.HtmlEncode(_BailConditions.UpdatedBy)}</td></tr>"}";

            // BailRequestFK is interpolated unencoded; Notes always gets a row, while SysRef is
            // added only when not null.
            EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>BailRequestFK :&nbsp;</td><td>{_BailConditions.BailRequestFK}</td></tr>"}";
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>Notes :&nbsp;</td><td>{HttpUtility.HtmlEncode(_BailConditions.Notes)}</td></tr>"}";
			if(_BailConditions.SysRef !=null)
			EmailMessageBody = $"{EmailMessageBody}{$"<tr><td>SysRef :&nbsp;</td><td>{HttpUtility.HtmlEncode(_BailConditions.SysRef)}</td></tr>"}";


            string toEmail = UserEmailAddress;
            string toName = await CommonBusinessLogic.GetUserEmail();

            await SendMail(toEmail, toName, "", "", EmailMessageBody, $"{AppName.ToUpper()} Notification Center <Erp@notify.example>", true);
    }

    if (UserTelNo != "")
    {
            // The SMS title matches the email header text, "Bail Conditions".
            await Utils.SendSMS(UserTelNo, $"{AppName} :: Bail Conditions", "", "NotifyDesk", "", "");
    }

		}
		

 		
		/// <summary>
		/// Empty hook for BailRequest; it completes immediately without touching the record.
		/// </summary>
		public static async System.Threading.Tasks.Task BeforeActionBailRequest(BailRequest _BailRequest, CrudAction CrudAction)
		{ 
		}
		
    }//End of BusinessLogic

}
