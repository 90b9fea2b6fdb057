/*
 * Sends an HTML email describing an NFC card record to the address looked up for its table and
 * entry, copying the current user. The card number, active flag, optional NoncorporateFK and
 * SysRef are listed, followed by links to attachment files found on disk in the card's upload
 * folder. No SMS is sent, even when the lookup returns a number.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
public partial class BusinessLogic
{
  public static async Task SendNotificationAsync(NfcCard rec, Utils.CrudAction pAction, string CompanyCcEmail = "", bool pFlag = false)
  {
    string lClientName = Utils.GetClientName();
    string lEmailAddress = "";
    string lSms = "";
    (lEmailAddress, lSms) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, lEmailAddress, lSms);
    // Without an email address the method sends nothing.
    if (lEmailAddress != "")
    {
      string lEntryHtml = @"<table>";
      lEntryHtml += @"<tr><td>EntryID:</td><td>" + rec.EntryID.ToString() + @"</td></tr>";
      if (pAction == Utils.CrudAction.Create)
        lEntryHtml += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + @"</td></tr>";
      if (pAction == Utils.CrudAction.Edit)
        lEntryHtml += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + @"</td></tr>";
      if (pAction == Utils.CrudAction.Delete)
        lEntryHtml += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + @"</td></tr>";
      lEntryHtml += @"<tr><td>NfcCardNumber:</td><td>" + HttpUtility.HtmlEncode(rec.NfcCardNumber.ToString()) + @"</td></tr>";
      lEntryHtml += @"<tr><td>IsActive:</td><td>" + rec.IsActive.ToString() + @"</td></tr>";
      // This nullable key is shown only when set and is formatted with thousands separators, e.g.
      // 12345 as 12,345.
      if (rec.NoncorporateFK != null)
        lEntryHtml += @"<tr><td>NoncorporateFK:</td><td>" + rec.NoncorporateFK.Value.ToString("#,##0") + @"</td></tr>";
      if (rec.SysRef != null)
        lEntryHtml += @"<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(rec.SysRef) + @"</td></tr>";
      // Existence check only; the list is cleared before the collection is fetched again for the
      // loop.
      ICollection<NfcCardAttachment> AttachmentCol = await rec.NfcCardAttachmentNfcCardFKs();
      if (AttachmentCol.Any())
      {
        AttachmentCol = null;
        // The card's files are expected under ~/Uploads/{client}/{EntryID}; a missing folder means
        // no attachment row.
        string lAttachFolder = HttpContext.Current.Server.MapPath(@"~/Uploads/" + lClientName + @"/" + rec.EntryID.ToString());
        if (Directory.Exists(lAttachFolder))
        {
          lEntryHtml += @"<tr><td>Attachment(s):</td><td>";
          string lRootFolder = HttpContext.Current.Server.MapPath(@"~/");
          string lAppUrl = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
          // Substituting scheme and host for the physical root and flipping backslashes gives the
          // folder's public URL.
          string lAttchUrl = lAttachFolder.Replace(lRootFolder, lAppUrl).Replace(@"\", "/");

          ICollection<NfcCardAttachment> c_NfcCardAttachmentCol = await rec.NfcCardAttachmentNfcCardFKs();
          foreach (NfcCardAttachment lAttachment in c_NfcCardAttachmentCol)
          {
            if (lAttachment == null)
              continue;
            // Null records and records whose file is absent from the folder are skipped without a
            // link.
            if (!File.Exists(Path.Combine(lAttachFolder, lAttachment.Filename)))
              continue;
            string lAttachmentUrl = lAttchUrl + @"/" + HttpUtility.UrlEncode(lAttachment.Filename).Replace("+", @"%20");
            lEntryHtml += @"<a href=""" + lAttachmentUrl + @""">" + lAttachmentUrl + @"</a> ";
          }
        }
      }
      string lSendTo = lEmailAddress;
      string lCC = await CommonBusinessLogic.GetUserEmail(); 
      // The subject is the upper-cased client name followed by " - NFC Card(s)".
      await Utils.SendMail(lSendTo, lCC, "", "", lEntryHtml, lClientName.ToUpper() + " - NFC Card(s)", true);
    }
  }
}
}
