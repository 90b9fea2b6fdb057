/*
 * Emails an HTML summary of a news item to the address looked up for its table and entry, and
 * sends a fixed SMS text when a number is found. Text fields are HTML-encoded, nullable fields are
 * left out when null, and counts use grouped number formatting. Links are listed only for
 * attachment records whose files exist in the item's upload folder, and the current user is copied
 * on the mail.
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
  public static async Task SendNotificationAsync(News rec, Utils.CrudAction pAction, string CompanyCcEmail = "", bool pFlag = false)
  {
    string lClientName = Utils.GetClientName();
    string lEmailAddress = "";
    string lSms = "";
    (lEmailAddress, lSms) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, lEmailAddress, lSms);
    if (lEmailAddress != "")
    {
      string lEntryHtml = @"<table>";
      lEntryHtml += @"<tr><td>EntryID:</td><td>" + rec.EntryID.ToString() + @"</td></tr>";
      // Only Create, Edit and Delete add an author row, and Edit and Delete both show UpdatedBy.
      if (pAction == Utils.CrudAction.Create)
        lEntryHtml += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + @"</td></tr>";
      if (pAction == Utils.CrudAction.Edit)
        lEntryHtml += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + @"</td></tr>";
      if (pAction == Utils.CrudAction.Delete)
        lEntryHtml += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + @"</td></tr>";
      if (rec.Summary != null)
        lEntryHtml += @"<tr><td>Summary:</td><td>" + HttpUtility.HtmlEncode(rec.Summary) + @"</td></tr>";
      lEntryHtml += @"<tr><td>Title:</td><td>" + HttpUtility.HtmlEncode(rec.Title) + @"</td></tr>";
      // Body is encoded as a whole, so any markup inside it appears as literal text in the mail.
      lEntryHtml += @"<tr><td>Body:</td><td>" + HttpUtility.HtmlEncode(rec.Body) + @"</td></tr>";
      if (rec.PublishStartDate != null)
        lEntryHtml += @"<tr><td>PublishStartDate:</td><td>" + rec.PublishStartDate.Value.ToString("MMM-dd-yyyy") + @"</td></tr>";
      if (rec.PublishStopDate != null)
        lEntryHtml += @"<tr><td>PublishStopDate:</td><td>" + rec.PublishStopDate.Value.ToString("MMM-dd-yyyy") + @"</td></tr>";
      // Non-nullable flags print through ToString, giving True or False.
      lEntryHtml += @"<tr><td>isBreakingNews:</td><td>" + rec.isBreakingNews.ToString() + @"</td></tr>";
      // "#,##0" groups thousands and drops decimals, so 1234567 shows as 1,234,567, with the
      // separator taken from the current culture.
      if (rec.ViewCount != null)
        lEntryHtml += @"<tr><td>ViewCount:</td><td>" + rec.ViewCount.Value.ToString("#,##0") + @"</td></tr>";
      if (rec.upVoteCount != null)
        lEntryHtml += @"<tr><td>upVoteCount:</td><td>" + rec.upVoteCount.Value.ToString("#,##0") + @"</td></tr>";
      if (rec.downVoteCount != null)
        lEntryHtml += @"<tr><td>downVoteCount:</td><td>" + rec.downVoteCount.Value.ToString("#,##0") + @"</td></tr>";
      lEntryHtml += @"<tr><td>IsCommentAllowed:</td><td>" + rec.IsCommentAllowed.ToString() + @"</td></tr>";
      lEntryHtml += @"<tr><td>IsBlog:</td><td>" + rec.IsBlog.ToString() + @"</td></tr>";
      if (rec.NewsMenuFK != null)
        lEntryHtml += @"<tr><td>NewsMenuFK:</td><td>" + rec.NewsMenuFK.Value.ToString("#,##0") + @"</td></tr>";
      if (rec.SysRef != null)
        lEntryHtml += @"<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(rec.SysRef) + @"</td></tr>";
      if (rec.NoncorporateFK != null)
        lEntryHtml += @"<tr><td>NoncorporateFK:</td><td>" + rec.NoncorporateFK.Value.ToString("#,##0") + @"</td></tr>";
      if (rec.SeoTitle != null)
        lEntryHtml += @"<tr><td>SeoTitle:</td><td>" + HttpUtility.HtmlEncode(rec.SeoTitle) + @"</td></tr>";
      if (rec.SeoDescription != null)
        lEntryHtml += @"<tr><td>SeoDescription:</td><td>" + HttpUtility.HtmlEncode(rec.SeoDescription) + @"</td></tr>";
      if (rec.SeoKeywords != null)
        lEntryHtml += @"<tr><td>SeoKeywords:</td><td>" + HttpUtility.HtmlEncode(rec.SeoKeywords) + @"</td></tr>";
      // Used only to check for any attachment records; it is cleared and the collection is fetched
      // again inside the folder branch.
      ICollection<NewsAttachment> AttachmentCol = await rec.NewsAttachmentNewsFKs();
      if (AttachmentCol.Any())
      {
        AttachmentCol = null;
        // Files are expected under ~/Uploads/{client}/{EntryID}; if that folder is absent, no
        // attachment row is written.
        string lAttachFolder = HttpContext.Current.Server.MapPath(@"~/Uploads/" + lClientName + @"/" + rec.EntryID.ToString());
        if (Directory.Exists(lAttachFolder))
        {
          lEntryHtml += @"<tr><td>Attachment(s):</td><td>";
          string lRootFolder = HttpContext.Current.Server.MapPath(@"~/");
          string lAppUrl = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
          string lAttchUrl = lAttachFolder.Replace(lRootFolder, lAppUrl).Replace(@"\", "/");

          ICollection<NewsAttachment> c_NewsAttachmentCol = await rec.NewsAttachmentNewsFKs();
          foreach (NewsAttachment lAttachment in c_NewsAttachmentCol)
          {
            if (lAttachment == null)
              continue;
            if (!File.Exists(Path.Combine(lAttachFolder, lAttachment.Filename)))
              continue;
            // Spaces come out of UrlEncode as "+", which are rewritten to %20 so the link matches
            // the real file name.
            string lAttachmentUrl = lAttchUrl + @"/" + HttpUtility.UrlEncode(lAttachment.Filename).Replace("+", @"%20");
            lEntryHtml += @"<a href=""" + lAttachmentUrl + @""">" + lAttachmentUrl + @"</a> ";
          }
        }
      }
      string lSendTo = lEmailAddress;
      string lCC = await CommonBusinessLogic.GetUserEmail(); 
      // The subject is the client name in upper case followed by " - News".
      await Utils.SendMail(lSendTo, lCC, "", "", lEntryHtml, lClientName.ToUpper() + " - News", true);
    }
    if (lSms != "")
      await Utils.SendSMS(lSms, @"Your News was successfully created to " + lClientName + @". Thank you!", "", "N/A", "", "");
  }
}
}
