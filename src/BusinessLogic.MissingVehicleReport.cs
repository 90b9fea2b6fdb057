/*
 * Builds an HTML table describing a missing vehicle report after a create, edit or delete, emails
 * it to the address looked up for the record's table and entry, and texts a fixed confirmation to
 * any SMS number that lookup returns. Text values are HTML-encoded, optional dates appear only
 * when set, and attachment links are added only for files that exist under the report's upload
 * folder. The folder and URL come from HttpContext.Current, so the method needs an active web
 * request.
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
using System.Reflection;

namespace ErpWeb.Services.Models
{
public partial class BusinessLogic
{
  public static async Task SendNotificationAsync(MissingVehicleReport rec, Utils.CrudAction pAction)
  {
    string lClientName = Utils.GetClientName();
    string lEmailAddress = "";
    string lSms = "";
    (lEmailAddress, lSms) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, lEmailAddress, lSms);
    if (lEmailAddress != "")
    {
      string lEntryHtml = @"<table>";
      lEntryHtml += @"<tr><td>EntryID:</td><td>" + rec.EntryID.ToString() + @"</td></tr>";
      if (pAction == Utils.CrudAction.Create)
        lEntryHtml += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + @"</td></tr>";
      // Edit and Delete both report UpdatedBy; any other action adds no user row.
      if (pAction == Utils.CrudAction.Edit)
        lEntryHtml += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + @"</td></tr>";
      if (pAction == Utils.CrudAction.Delete)
        lEntryHtml += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + @"</td></tr>";
      lEntryHtml += @"<tr><td>VehicleFK:</td><td>" + HttpUtility.HtmlEncode(rec.VehicleFK.ToString()) + @"</td></tr>";
      lEntryHtml += @"<tr><td>ReportedBy:</td><td>" + HttpUtility.HtmlEncode(rec.ReportedBy.ToString()) + @"</td></tr>";
      lEntryHtml += @"<tr><td>MissingDate:</td><td>" + rec.MissingDate.ToString("MMM-dd-yyyy") + @"</td></tr>";
      lEntryHtml += @"<tr><td>MissingLocation:</td><td>" + HttpUtility.HtmlEncode(rec.MissingLocation.ToString()) + @"</td></tr>";
      if (rec.PoliceReportDate != null)
        lEntryHtml += @"<tr><td>PoliceReportDate:</td><td>" + rec.PoliceReportDate.Value.ToString("MMM-dd-yyyy") + @"</td></tr>";
      if (rec.RecoveryDate != null)
        lEntryHtml += @"<tr><td>RecoveryDate:</td><td>" + rec.RecoveryDate.Value.ToString("MMM-dd-yyyy") + @"</td></tr>";
      if (rec.SysRef != null)
        lEntryHtml += @"<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(rec.SysRef) + @"</td></tr>";
      // This first fetch only tests whether any attachment records exist; the list is dropped and
      // fetched again for the loop below.
      ICollection<MissingVehicleReportAttachment> AttachmentCol = await rec.MissingVehicleReportAttachmentMissingVehicleReportFKs();
      if (AttachmentCol.Any())
      {
        AttachmentCol = null;
        string lAttachFolder = HttpContext.Current.Server.MapPath(@"~/Uploads/" + lClientName + @"/" + rec.EntryID.ToString());
        if (Directory.Exists(lAttachFolder))
        {
          lEntryHtml += @"<tr><td>Attachment(s):</td><td>";
          string lRootFolder = HttpContext.Current.Server.MapPath(@"~/");
          string lAppUrl = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
          string lAttchUrl = lAttachFolder.Replace(lRootFolder, lAppUrl).Replace(@"\", "/");

          ICollection<MissingVehicleReportAttachment> c_MissingVehicleReportAttachmentCol = await rec.MissingVehicleReportAttachmentMissingVehicleReportFKs();
          foreach (MissingVehicleReportAttachment lAttachment in c_MissingVehicleReportAttachmentCol)
          {
            if (lAttachment == null)
              continue;
            // Records whose file is not on disk produce no link.
            if (!File.Exists(Path.Combine(lAttachFolder, lAttachment.Filename)))
              continue;
            // UrlEncode writes spaces as "+", so they are turned into %20; "van photo.jpg" becomes
            // "van%20photo.jpg".
            string lAttachmentUrl = lAttchUrl + @"/" + HttpUtility.UrlEncode(lAttachment.Filename).Replace("+", @"%20");
            lEntryHtml += @"<a href=""" + lAttachmentUrl + @""">" + lAttachmentUrl + @"</a> ";
          }
        }
      }
      string lSendTo = lEmailAddress;
      // The current user's address is copied on the mail.
      string lCC = await CommonBusinessLogic.GetUserEmail(); 
      await Utils.SendMail(lSendTo, lCC, "", "", lEntryHtml, lClientName.ToUpper() + " - Missing Vehicle Report(s)", true);
    }
    if (lSms != "")
      await Utils.SendSMS(lSms, @"Your Missing Vehicle Report was successfully created to " + lClientName + @". Thank you!", "", "N/A", "", "");
  }
}
}
