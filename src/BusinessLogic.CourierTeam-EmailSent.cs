/*
 * Builds create, edit and delete alerts for courier teams, team members, email-sending templates
 * and sent-email records. It also holds two validation hooks. Every SendEmail method follows the
 * same path: look up the email and SMS recipients for the entity's table and EntryID, build a text
 * from the entity's fields, mail it to the looked-up address with the current user's address as
 * the second recipient, then send an SMS if an SMS number was found. For sent-email records, the
 * text also includes every field of each attachment fetched from the entity.
 */
namespace ErpWeb.Services.Models {
  using System;
  using System.Text;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using ErpWeb.Services.MyCode;
  using static ErpWeb.Services.MyCode.Utils;

  public partial class BusinessLogic {
    
    #region " Node Tree "

    /// <summary>
    /// Email and SMS are decided separately from the pair that GetEmailSmsAddress returns. An empty
    /// address skips that channel. The current user's address is looked up only when an email is
    /// actually going out.
    /// </summary>
    public static async Task SendEmailCourierTeam(CourierTeam entity, CrudAction crudAction) {
      string clientName = Utils.GetClientName();
      string emailAddress = "";
      string smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
      // Only an exactly empty string skips the email. Any other returned value, including
      // whitespace, is used as the recipient.
      if (emailAddress != "") {
        string subject = "New Node Team ";
        // Despite its name, `subject` collects the message body: it is passed below as sBody, and
        // sSubject is built separately from the client name.
        subject += " EntryID=" + entity.EntryID + global::A.OTWB.B(1490130);
        // At most one of these three lines fires. Create prints CreatedBy, and both Edit and
        // Delete print UpdatedBy. Any other CrudAction adds nothing here.
        if (crudAction == CrudAction.Create) subject += global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Edit) subject += global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Delete) subject += global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        subject += global::A.OTWB.B(3586947) + entity.TeamName + global::A.OTWB.B(1490130);
        // With the "#" format, a CorporateFK of 42 prints as "42", but a value of 0 prints as an
        // empty string after its label.
        if (entity.CorporateFK.HasValue) subject += global::A.OTWB.B(3031765) + entity.CorporateFK.Value.ToString("#") + global::A.OTWB.B(1490130);
        if (entity.SysRef != null) subject += global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
        string sendTo = emailAddress;
        // The current user's address fills the sToCc slot, so that user is copied on every alert
        // sent from here.
        string cc = await CommonBusinessLogic.GetUserEmail();
        // The sSubject text is the same for every CrudAction. Only the body reflects which action
        // happened.
        await Utils.SendMail(sTo: sendTo, sToCc: cc, sToBcc: "", sSender: "", sBody: subject, sSubject: "Sample Courier " + clientName.ToUpper() + " CourierTeam Create Notification", isHTML: true);
        sendTo = cc = subject = null;
      }
      if (smsAddress != "") {
        // The SMS text carries the client name and no field of the entity.
        await Utils.SendSMS(numbers: smsAddress, message: global::A.OTWB.B(3586995) + clientName + global::A.OTWB.B(2951288));
      }

    }

    #endregion

    #region " Node Team Members "

    public static async Task ValidateCourierTeamMembers(CourierTeamMembers entity, CrudAction crudAction) {
    }

    /// <summary>
    /// Same flow as SendEmailCourierTeam, but the body describes a team member. It includes the
    /// parent team key and the two notice settings.
    /// </summary>
    public static async Task SendEmailCourierTeamMembers(CourierTeamMembers entity, CrudAction crudAction, string note = "", bool silent = false) {
      string clientName = Utils.GetClientName();
      string emailAddress = "";
      string smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
      if (emailAddress != "") {
        string subject= "New Node Team Member ";
        subject += " EntryID=" + entity.EntryID + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Create) subject += global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Edit) subject += global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Delete) subject += global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        // CourierTeamFK is always printed, under the label "Note ID". CourierCustomerFK and
        // ChatUserFK are printed only when they have values, using "#", so a 0 shows as an empty
        // value.
        subject += "\nNote ID = " + entity.CourierTeamFK + global::A.OTWB.B(1490130);
        if (entity.CourierCustomerFK.HasValue) subject += "\nMember ID = " + entity.CourierCustomerFK.Value.ToString("#") + global::A.OTWB.B(1490130);
        if (entity.ChatUserFK.HasValue) subject += "\nMember User Chat ID= " + entity.ChatUserFK.Value.ToString("#") + global::A.OTWB.B(1490130);
        if (entity.SysRef != null) subject += global::A.OTWB.B(2951187) + entity.SysRef + global::A.OTWB.B(1490130);
        // Both notice settings are always appended through their default string form, whatever
        // their value.
        subject += "\nSend Early Notice =" + entity.SendEarlyNotice + global::A.OTWB.B(1490130);
        subject += "\nSend Late Notice =" + entity.SendLateNotice + global::A.OTWB.B(1490130);
        string sendTo = emailAddress;
        string cc = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(sTo: sendTo, sToCc: cc, sToBcc: "", sSender: "", sBody: subject, sSubject: "Sample Courier " + clientName.ToUpper() + " CourierTeamMembers Create Notification", isHTML: true);
        sendTo = cc = subject = null;
      }
      if (smsAddress != "") {
        await Utils.SendSMS(numbers: smsAddress, message: global::A.OTWB.B(3587341) + clientName + global::A.OTWB.B(2951288));
      }

    }

    #endregion

    #region " Email Template "

    public static async Task ValidateEmailSendingTemplate(EmailSendingTemplate entity, CrudAction crudAction) {
    }

    public static async Task SendEmailEmailSendingTemplate(EmailSendingTemplate entity, CrudAction crudAction, string note = "", bool silent = false) {
      string clientName = Utils.GetClientName();
      string emailAddress = "";
      string smsAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
      if (emailAddress != "") {
        // The body opens with a value from A.OTWB.B instead of a literal title, then follows the
        // shared EntryID and CrudAction lines.
        string subject = global::A.OTWB.B(3587434);
        subject += " EntryID=" + entity.EntryID + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Create) subject += global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Edit) subject += global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Delete) subject += global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        subject += "TemplateName=" + entity.TemplateName + global::A.OTWB.B(1490130);
        subject += "EmailFrom=" + entity.EmailFrom + global::A.OTWB.B(1490130);
        // EmailHtml is concatenated without encoding. Because the mail is sent with isHTML true,
        // its markup becomes part of this message's own HTML.
        subject += global::A.OTWB.B(3587623) + entity.EmailHtml + global::A.OTWB.B(1490130);

        string sendTo = emailAddress;
        string cc = await CommonBusinessLogic.GetUserEmail();
        // The sSubject here says "Delete Notification" for every CrudAction. Only the body lines
        // from the action checks differ.
        await Utils.SendMail(sTo: sendTo, sToCc: cc, sToBcc: "", sSender: "", sBody: subject, sSubject: "Sample Courier " + clientName.ToUpper() + " EmailSendingTemplate Delete Notification", isHTML: true);
        sendTo = cc = subject = null;
      }
      if (smsAddress != "") {
        await Utils.SendSMS(numbers: smsAddress, message: global::A.OTWB.B(3587691) + clientName + global::A.OTWB.B(2951288));
      }

    }

    #endregion

    #region " Email Sent "

    public static async Task ValidateEmailSent(EmailSent entity, CrudAction crudAction) {
      // Validation for sent-email records is handed entirely to ValidateCustomer, using the
      // NoncorporateNoncorporateFK key. The same check runs for every crudAction, and any
      // exception it raises propagates to the caller.
      await CommonBusinessLogic.ValidateCustomer(entity.NoncorporateNoncorporateFK, false, false);

    }

    public static async Task SendEmailEmailSent(EmailSent entity, CrudAction crudAction, string note = "", bool silent = false) {
      string clientName = Utils.GetClientName();
      string smsAddress = "";
      string emailAddress = "";
      (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
      if (emailAddress != "") {
        string subject = "Email Sent";
        subject += " EntryID=" + entity.EntryID + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Create) subject += global::A.OTWB.B(2951041) + entity.CreatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Edit) subject += global::A.OTWB.B(2951066) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        if (crudAction == CrudAction.Delete) subject += global::A.OTWB.B(2951089) + entity.UpdatedBy + global::A.OTWB.B(1490130);
        // CorporateFK and SendDate are printed only when non-null. ToEmail, RequestJsonString and
        // SendGridResult are always appended, with a null showing as nothing after its label.
        if (entity.CorporateFK != null) subject += "CorporateFK=" + entity.CorporateFK + global::A.OTWB.B(1490130);
        if (entity.SendDate != null) subject += "SendDate=" + entity.SendDate + global::A.OTWB.B(1490130);
        subject += "ToEmail=" + entity.ToEmail + global::A.OTWB.B(1490130);
        subject += global::A.OTWB.B(2951310) + entity.RequestJsonString + global::A.OTWB.B(1490130);
        subject += global::A.OTWB.B(3587733) + entity.SendGridResult + global::A.OTWB.B(1490130);

        // The attachments are fetched only when an email is going out. If the collection is empty,
        // the loop adds nothing and the body still gets its closing text below. If the call
        // returned null, the foreach would throw.
        ICollection<EmailSentAttachment> itemList = await entity.EmailSentAttachmentEmailSentFKs();
        // Each attachment adds one block of about two dozen fields, including FileContent and
        // Std_Xml in full. The body therefore grows with both the number and the size of
        // attachments.
        foreach (EmailSentAttachment item in itemList) {
          subject += global::A.OTWB.B(3587740);
          subject += global::A.OTWB.B(3587759) + item.EntryID + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587655) + item.FileName + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587760) + item.MimeType + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587805) + item.ExpName + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587856) + item.FileContent + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587849) + item.ExpSize + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587899) + item.Encoding + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587896) + item.Std_SqlText + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587901) + item.Std_Id + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587240) + item.Std_Int1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587239) + item.Std_Int2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587936) + item.Std_Bool1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587935) + item.Std_Bool2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587918) + item.Std_Date1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587917) + item.Std_Date2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587916) + item.Std_Money1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587915) + item.Std_Money2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587914) + item.Std_Char1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587913) + item.Std_Char2 + global::A.OTWB.B(3587756);
          // These three lines pass the same A.OTWB.B arguments as the FileContent, ExpSize and
          // Encoding lines above. When changing one of these labels, check its twin.
          subject += global::A.OTWB.B(3587856) + item.Std_Xml + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587849) + item.Std_Decimal1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587899) + item.Std_Decimal2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587889) + item.Std_Double1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587888) + item.Std_Double2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587887) + item.Std_Text1 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3587886) + item.Std_Text2 + global::A.OTWB.B(3587756);
          subject += global::A.OTWB.B(3588033);
        }
        // This is appended once, after all attachment blocks, whether or not any attachments
        // exist.
        subject += global::A.OTWB.B(3588090);
        string sendTo = emailAddress;
        string cc = await CommonBusinessLogic.GetUserEmail();
        // The current user is copied here as in the other methods, and the sSubject text is again
        // the same for all actions.
        await Utils.SendMail(sTo: sendTo, sToCc: cc, sToBcc: "", sSender: "", sBody: subject, sSubject: "Sample Courier " + clientName.ToUpper() + " EmailSent Delete Notification", isHTML: true);
        sendTo = cc = subject = null;
      }
      if (smsAddress != "") {
        // The SMS is independent of the attachment loop and of whether an email was sent.
        await Utils.SendSMS(numbers: smsAddress, message: global::A.OTWB.B(3588077) + clientName + global::A.OTWB.B(2951288));
      }

    }

    #endregion
  }
}
