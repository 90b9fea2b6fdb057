using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Wraps free-text fields before they enter the HTML body so markup in user data is shown
        /// as text. Convert.ToString turns null into an empty string, so a null field prints an
        /// empty value after its label.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif
        /// <summary>
        /// Builds an HTML summary of a changed courier street and sends it to the e-mail and SMS
        /// addresses stored for this table and entry.
        /// </summary>
        private async Task NotifyChangeByMailStreet(CourierStreet model, CrudAction crudAction, string tag = "", bool flag = false)
        {
            string AppName = GetClientName();
            string Email = String.Empty;
            string Sms = String.Empty;
            // An empty string means no address for that channel, and that channel is skipped.
            (Email, Sms) = await GetEmailSmsAddress(model._TableName, model.EntryID, Email, Sms);
            if (Email != "")
            {
                var EmailMessage = "";
                EmailMessage = EmailMessage + "<b>CourierStreetId</b>:" + model.EntryID.ToString() + "<br/>";

                // Only the Create, Edit and Delete actions add an author line; any other action
                // sends the summary without one.
                if (crudAction == CrudAction.Create) EmailMessage = EmailMessage + "<b>CreatedBy</b>:" + model.CreatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Edit) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Delete) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";

                // Numeric keys go in unencoded because they cannot carry markup.
                EmailMessage = EmailMessage + "<b>AddressTownFK</b>:" + model.AddressTownFK.ToString() + "<br/>";
                EmailMessage = EmailMessage + "<b>StreetAreaName</b>:" + HtmlText(model.StreetAreaName) + "<br/>";
                // Optional fields are listed only when set, so their labels never appear empty.
                if (model.ZipCode != null) { EmailMessage = EmailMessage + "<b>ZipCode</b>:" + HtmlText(model.ZipCode) + "<br/>"; }
                if (model.SysRef != null) { EmailMessage = EmailMessage + "<b>SysRef</b>:" + HtmlText(model.SysRef) + "<br/>"; }

                string address = Email;
                string password = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(address, password, "", "", EmailMessage, "Bildiriminiz<br/>" + AppName.ToUpper() + "<br/>CourierStreet", true);
            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Bildiriminiz<br/>" + AppName + "<br/>CourierStreet-", "", "9421", "");
            }
        }
        /// <summary>
        /// Same pattern as the street notice, for a customer's full name.
        /// </summary>
        private async Task NotifyChangeByMailCustomerFullName(CustomerFullName model, CrudAction crudAction, string tag = "", bool flag = false)
        {
            string AppName = GetClientName();
            string Email = String.Empty;
            string Sms = String.Empty;
            (Email, Sms) = await GetEmailSmsAddress(model._TableName, model.EntryID, Email, Sms);
            if (Email != "")
            {
                var EmailMessage = "";
                EmailMessage = EmailMessage + "<b>CustomerFullNameId</b>:" + model.EntryID.ToString() + "<br/>";

                if (crudAction == CrudAction.Create) EmailMessage = EmailMessage + "<b>CreatedBy</b>:" + model.CreatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Edit) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Delete) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";

                EmailMessage = EmailMessage + "<b>FullName</b>:" + HtmlText(model.FullName) + "<br/>";
                if (model.Gender != null) { EmailMessage = EmailMessage + "<b>Gender</b>:" + HtmlText(model.Gender) + "<br/>"; }
                // The custom pattern uses a literal dash, so the 5th of March prints as 05-03
                // followed by the four-digit year.
                if (model.Birthdate != null) { EmailMessage = EmailMessage + "<b>Birthdate</b>:" + model.Birthdate.Value.ToString("dd-MM-yyyy") + "<br/>"; }

                string address = Email;
                string password = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(address, password, "", "", EmailMessage, "Bildiriminiz<br/>" + AppName.ToUpper() + "<br/>CustomerFullName", true);
            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Bildiriminiz<br/>" + AppName + "<br/>CustomerFullName-", "", "9421", "");
            }
        }
        /// <summary>
        /// Same pattern as the street notice, for a delivery action.
        /// </summary>
        private async Task NotifyChangeByMailDeliveryAction(DeliveryAction model, CrudAction crudAction, string tag = "", bool flag = false)
        {
            string AppName = GetClientName();
            string Email = String.Empty;
            string Sms = String.Empty;
            (Email, Sms) = await GetEmailSmsAddress(model._TableName, model.EntryID, Email, Sms);
            if (Email != "")
            {
                var EmailMessage = "";
                EmailMessage = EmailMessage + "<b>DeliveryActionId</b>:" + model.EntryID.ToString() + "<br/>";

                if (crudAction == CrudAction.Create) EmailMessage = EmailMessage + "<b>CreatedBy</b>:" + model.CreatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Edit) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Delete) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";

                EmailMessage = EmailMessage + "<b>DeliveryActionName</b>:" + HtmlText(model.DeliveryActionName) + "<br/>";
                EmailMessage = EmailMessage + "<b>IsRequired</b>:" + model.IsRequired.ToString() + "<br/>";

                string address = Email;
                string password = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(address, password, "", "", EmailMessage, "Bildiriminiz<br/>" + AppName.ToUpper() + "<br/>DeliveryAction", true);
            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Bildiriminiz<br/>" + AppName + "<br/>DeliveryAction-", "", "9421", "");
            }
        }
        /// <summary>
        /// Sends the attachments of a delivery progress record first, then the summary mail, then
        /// the SMS.
        /// </summary>
        private async Task NotifyChangeByAndroidDeliveryProgress(DeliveryProgress model, CrudAction crudAction, string tag = "", bool flag = false)
        {
            string AppName = GetClientName();
            string Email = String.Empty;
            string Sms = String.Empty;
            (Email, Sms) = await GetEmailSmsAddress(model._TableName, model.EntryID, Email, Sms);
            if (Email != "")
            {
                // Any action other than Create, Edit or Delete leaves the subject suffix empty.
                var SubjectEnd = crudAction == CrudAction.Create ? ".Yeni Teslimat Android sayfasındaki bir hareket aşağıdaki gibidir." :
                               crudAction == CrudAction.Edit ? ".Kayıt Düzenleme hareketi aşağıdaki gibidir." :
                               crudAction == CrudAction.Delete ? ".Kayıt silme hareketi aşağıdaki gibidir." : "";

                var EmailMessage = "";
                EmailMessage = EmailMessage + "<b>DeliveryProgressId</b>:" + model.EntryID.ToString() + "<br/>";

                if (crudAction == CrudAction.Create) EmailMessage = EmailMessage + "<b>CreatedBy</b>:" + model.CreatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Edit) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";
                if (crudAction == CrudAction.Delete) EmailMessage = EmailMessage + "<b>UpdatedBy</b>:" + model.UpdatedBy.ToString() + "<br/>";
                EmailMessage = EmailMessage + "<b>CourierTransDetailFk</b>:" + model.CourierTransDetailFk.ToString() + "<br/>";
                EmailMessage = EmailMessage + "<b>DeliveryActionFk</b>:" + model.DeliveryActionFk.ToString() + "<br/>";

                EmailMessage = EmailMessage + "<b>Notes</b>:" + HtmlText(model.Notes) + "<br/>";
                // HH is the 24-hour clock, so 2 PM shows as 14:00.
                EmailMessage = EmailMessage + "<b>RegDateTime</b>:" + model.RegDateTime?.ToString("dd-MM-yyyy HH:mm") + "<br/>";
                if (model.DeliveryActionPlace != null) { EmailMessage = EmailMessage + "<b>DeliveryActionPlace</b>:" + HtmlText(model.DeliveryActionPlace) + "<br/>"; }
                if (model.IsCancel != null) { EmailMessage = EmailMessage + "<b>IsCancel</b>:" + model.IsCancel.ToString() + "<br/>"; }
                EmailMessage = EmailMessage + "<b>CurrentLocationBarcode</b>:" + HtmlText(model.CurrentLocationBarcode) + "<br/>";

                var attFiles = await CommonBusinessLogic.GetDeliveryProgressAttachmentsByProgressIdAsync((Int32)model.EntryID);
                var ttFileBytes = Common.GetFileBytesFromFileCategoryIdAsyncV2(2).Result;

                // Attachments are processed only when the list and the template bytes are both
                // present and the list has entries. Otherwise only the summary goes out.
                if (attFiles != null && ttFileBytes != null && attFiles.Count > 0)
                {
                    // More than this many attachments are sent in batches. Up to this many are
                    // sent one mail each.
                    int MailAttachedFilesCount = 10;
                    // Counts items in the current batch. It starts at 1 and is checked before the
                    // increment, so a batch closes on its 10th item.
                    int prcSayisi = 1;
                    if (attFiles.Count > MailAttachedFilesCount)
                    {
                        using (IEnumerator<DeliveryProgressAttachment> enumerator = attFiles.GetEnumerator())
                        {

                            List<DeliveryProgressAttachment> listempty = new List<DeliveryProgressAttachment>();

                            while (enumerator.MoveNext())
                            {
                                DeliveryProgressAttachment att = enumerator.Current;
                                listempty.Add(att);

                                // With 23 attachments, a batch mail goes after items 10 and 20,
                                // and items 21 to 23 fall through to the remainder block.
                                if (prcSayisi >= MailAttachedFilesCount)
                                {
                                    // The rendered file name is the client name, the table
                                    // constant and the progress id, so files from different
                                    // clients and records stay apart.
                                    string tableName = AppName + "_" + CommonConstants.TABLE_DELIVERYPROGRESS;

                                    byte[] binaryFile = null;
                                    // An empty Extension marks the stored data as plain base64.
                                    // Any other value means the bytes are encrypted and are
                                    // decrypted with the stored salt and password constants.
                                    if (att.Extension == "")
                                    {
                                        binaryFile = Convert.FromBase64String(att.BinaryData);
                                    }
                                    else
                                    {
                                        byte[] ExtensionBytes = System.Text.Encoding.UTF8.GetBytes(CommonConstants.REG_KEY_SALT_VALUE);
                                        byte[] PasswordBytes = System.Text.Encoding.UTF8.GetBytes(CommonConstants.REG_KEY_PASSWORD_VALUE);
                                        binaryFile = Convert.FromBase64String(att.BinaryData).DecryptByteArray(ExtensionBytes, PasswordBytes);
                                    }

                                    // Reduces a data-URI or MIME string to a bare extension. For
                                    // example, "data:image/png;file" becomes "png" and
                                    // "image/jpeg" becomes "jpeg". "data:image/" has to be removed
                                    // before "image/", or "data:" would be left over.
                                    string f = MediaContainer.WriteFileFromBinaryData2(binaryFile, att.Extension.ToLower().Replace("data:image/", "").Replace(";file", "").Replace("image/", ""));

                                    // The file written here comes from the item that closes the
                                    // batch. A view is rendered for every item in the batch, and
                                    // the count in the subject covers the whole batch.
                                    List<string> FilePaths = new List<string>();
                                    foreach (DeliveryProgressAttachment item in listempty)
                                    {
                                        FilePaths.Add(ViewContainer.ConvertViewAsStringToResultFile(ttFileBytes, "step1", tableName + "_" + item.DeliveryProgressId.ToString()));
                                    }

                                    string filesubject = listempty.Count().ToString() + " adet dosya email'e belirtilen dosyalar";

                                    await Utils.SendMail(Email, "", "", "", filesubject, AppName.ToUpper() + "<br/>Bildiriminiz<br/>" + listempty.Count().ToString() + " adet dosya email'e belirtilen dosyalar."
                                        + "<br/>Dosyanın sunucudaki dizindeki yeri.<br/>" + f, false, "", FilePaths.ToArray());
                                    prcSayisi = 0;
                                    listempty = new List<DeliveryProgressAttachment>();
                                }

                                prcSayisi = prcSayisi + 1;
                            }

                            // Sends what is left after the last full batch, between 1 and 9 items,
                            // in a single mail.
                            if (listempty.Count > 0)
                            {
                                System.Diagnostics.Debug.WriteLine("listempty 2:" + listempty.Count.ToString());

                                string tableName = AppName + "_" + CommonConstants.TABLE_DELIVERYPROGRESS;

                                // Only the first leftover item is written to disk, and its path is
                                // the one quoted in the body. Every leftover item still gets its
                                // own rendered view below.
                                byte[] binaryFile = null;
                                if (listempty[0].Extension == "")
                                {
                                    binaryFile = Convert.FromBase64String(listempty[0].BinaryData);
                                }
                                else
                                {
                                    byte[] ExtensionBytes = System.Text.Encoding.UTF8.GetBytes(CommonConstants.REG_KEY_SALT_VALUE);
                                    byte[] PasswordBytes = System.Text.Encoding.UTF8.GetBytes(CommonConstants.REG_KEY_PASSWORD_VALUE);
                                    binaryFile = Convert.FromBase64String(listempty[0].BinaryData).DecryptByteArray(ExtensionBytes, PasswordBytes);
                                }

                                string f = MediaContainer.WriteFileFromBinaryData2(binaryFile, listempty[0].Extension.ToLower().Replace("data:image/", "").Replace(";file", "").Replace("image/", ""));
                                // Converts the rows to dynamic so each row can take an extra key,
                                // numbered per row: lineCheckBox_0, lineCheckBox_1, and so on.
                                dynamic model3 = ViewContainer.ConvertDataToDynamic(listempty.ToList());

                                var filecount = 0;
                                List<string> FilePaths = new List<string>();
                                foreach (var file in model3)
                                {
                                    var lineCheckBox = "lineCheckBox_" + filecount;
                                    file.Add(lineCheckBox, false);

                                    string fileContentsFilePath = ViewContainer.ConvertViewAsStringToResultFile(ttFileBytes, "step1", tableName + "_" + file.DeliveryProgressId.ToString());

                                    FilePaths.Add(fileContentsFilePath);

                                    filecount = filecount + 1;
                                }

                                string filesubject = listempty.Count().ToString() + " adet dosya email'e belirtilen dosyalar";

                                // The rendered views go as an attachment array in one mail rather
                                // than one mail per file.
                                await Utils.SendMail(Email, "", "", "", filesubject, AppName.ToUpper() + "<br/>Bildiriminiz<br/>" + listempty.Count().ToString() + " adet dosya email'e belirtilen dosyalar. 2"
                                    + "<br/>Dosyanın sunucudaki dizindeki yeri.<br/>" + f, true, "", FilePaths.ToArray());
                            }
                        }
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("porgres: 2:" + attFiles.Count.ToString());
                        // Ten or fewer attachments: one mail per attachment. Each subject states
                        // the total count, not the item's position.
                        foreach (DeliveryProgressAttachment att in attFiles)
                        {
                            string tableName = AppName + "_" + CommonConstants.TABLE_DELIVERYPROGRESS;

                            byte[] binaryFile = null;
                            if (att.Extension == "")
                            {
                                binaryFile = Convert.FromBase64String(att.BinaryData);
                            }
                            else
                            {
                                byte[] ExtensionBytes = System.Text.Encoding.UTF8.GetBytes(CommonConstants.REG_KEY_SALT_VALUE);
                                byte[] PasswordBytes = System.Text.Encoding.UTF8.GetBytes(CommonConstants.REG_KEY_PASSWORD_VALUE);
                                binaryFile = Convert.FromBase64String(att.BinaryData).DecryptByteArray(ExtensionBytes, PasswordBytes);
                            }

                            string f = MediaContainer.WriteFileFromBinaryData2(binaryFile, att.Extension.ToLower().Replace("data:image/", "").Replace(";file", "").Replace("image/", ""));
                            System.Diagnostics.Debug.WriteLine("porgres: 3:" + prcSayisi.ToString());
                            string fileContentsFilePath = ViewContainer.ConvertViewAsStringToResultFile(ttFileBytes, "step1", tableName + "_" + att.DeliveryProgressId.ToString());
                            System.Diagnostics.Debug.WriteLine("porgres: 4:" + prcSayisi.ToString());
                            string filesubject = attFiles.Count.ToString() + " adet dosya email'e belirtilen dosyalar";

                            await Utils.SendMail(Email, "", "", fileContentsFilePath, filesubject, AppName.ToUpper() + "<br/>Bildiriminiz<br/>" + attFiles.Count.ToString() + " adet dosya email'e belirtilen dosyalar."
                                + "<br/>Dosyanın sunucudaki dizindeki yeri.<br/>" + f, false);

                            System.Diagnostics.Debug.WriteLine("porgres: 5:" + prcSayisi.ToString());
                            prcSayisi = prcSayisi + 1;
                        }
                    }
                }

                // The summary mail is always sent after any attachment mails, whether or not
                // attachments existed.
                string address = Email;
                string password = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(address, password, "", "", EmailMessage, "Bildiriminiz<br/>" + AppName.ToUpper() + "<br/>DeliveryProgress" + SubjectEnd, true);
            }

            // The SMS is sent independently of the e-mail outcome, based only on its own address.
            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Bildiriminiz<br/>" + AppName + "<br/>DeliveryProgress-", "", "9421", "");
            }
        }
    }
}
