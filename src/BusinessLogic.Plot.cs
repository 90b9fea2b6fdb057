/*
 * Builds and sends change notices for three land-parcel record types: parcels, their encumbrances,
 * and encumbrance processing entries. Each method asks GetEmailSmsAddress for an email address and
 * an SMS number, keyed by the record's table name and EntryID. An empty string for either one
 * skips that channel. The parcel and encumbrance methods build an HTML body field by field,
 * HTML-encode free-text values, and append links to attachment files that exist on disk under the
 * client's upload folder. The processing method instead fills a stored email template, and only
 * for Create, PG_CreateMulti or Delete. Attachment links and the PG_CreateMulti branch read
 * HttpContext.Current, so those paths need an active web request.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {
    /// <summary>
    /// Sends at most one email and one SMS for a parcel change. The action only picks the audit
    /// line after PlotPK: Create prints CreatedBy, while Edit and Delete both print UpdatedBy. Any
    /// other action prints neither.
    /// </summary>
    private async Task SendPlotNotification(Plot plot, ErpWeb.Services.MyCode.Utils.CrudAction action)
    {
      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var emailAddress = "";
      var smsNumber = "";

      (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(plot._TableName, plot.EntryID, "", "");

      // Only the empty string skips the email, because the comparison does not test for null. The
      // SMS block below runs independently of this one.
      if(emailAddress != "")
      {
        var body = ("<p><strong>Land Parcel</strong></p>");

        body = body + ("<p>PlotPK: " + plot.EntryID.ToString() + "</p>");

        if(action == MyCode.Utils.CrudAction.Create)
        body = body + ("<p>CreatedBy: " + plot.CreatedBy.ToString() + "</p>");

        if(action == MyCode.Utils.CrudAction.Edit)
        body = body + ("<p>UpdatedBy: " + plot.UpdatedBy.ToString() + "</p>");

        if(action == MyCode.Utils.CrudAction.Delete)
        body = body + ("<p>UpdatedBy: " + plot.UpdatedBy.ToString() + "</p>");

        body = body + ("<p>LandLayoutFK: " + plot.LandLayoutFK.ToString() + "</p>");
        // PlotNo, FileRef, Notes and SysRef go through HtmlEncode because the body is HTML, so a
        // value such as a<b shows as text rather than as markup.
        body = body + ("<p>PlotNo: " + HttpUtility.HtmlEncode(plot.PlotNo) + "</p>");

        // Nullable numbers and dates are printed only when set. The "#,0.00##" pattern keeps two
        // to four decimals with group separators, so 1234.5 gives 1,234.50 and 1234.56789 gives
        // 1,234.5679, with separators taken from the current culture.
        if(plot.PlotAreaSqFt.HasValue)
        body = body + ("<p>PlotAreaSqFt: " + plot.PlotAreaSqFt.Value.ToString("#,0.00##") + "</p>");

        if(plot.PlotAreaSqM.HasValue)
        body = body + ("<p>PlotAreaSqM: " + plot.PlotAreaSqM.Value.ToString("#,0.00##") + "</p>");

        // The dd-MMM-yyyy pattern gives a two-digit day, the abbreviated month name and a
        // four-digit year, joined by hyphens.
        if(plot.DateOfGrant.HasValue)
        body = body + ("<p>DateOfGrant: " + plot.DateOfGrant.Value.ToString("dd-MMM-yyyy") + "</p>");

        // ToString on the nullable prints the inner number here, because HasValue was checked just
        // before.
        if(plot.PeriodOfGrantYears.HasValue)
        body = body + ("<p>PeriodOfGrantYears: " + plot.PeriodOfGrantYears.ToString() + "</p>");

        if(plot.PeriodOfGrantMonths.HasValue)
        body = body + ("<p>PeriodOfGrantMonths: " + plot.PeriodOfGrantMonths.ToString() + "</p>");

        // Text fields are skipped only when null. An empty string still produces a labelled line
        // with nothing after the colon.
        if(plot.FileRef != null)
        body = body + ("<p>FileRef: " + HttpUtility.HtmlEncode(plot.FileRef) + "</p>");

        if(plot.Notes != null)
        body = body + ("<p>Notes: " + HttpUtility.HtmlEncode(plot.Notes) + "</p>");

        if(plot.SysRef != null)
        body = body + ("<p>SysRef: " + HttpUtility.HtmlEncode(plot.SysRef) + "</p>");
        // Both booleans are always printed, as True or False.
        body = body + ("<p>IsLeasehold: " + plot.IsLeasehold.ToString() + "</p>");
        body = body + ("<p>IsFreehold: " + plot.IsFreehold.ToString() + "</p>");

        // Links are built only when the parcel has attachment records and a folder named after the
        // client and the EntryID exists.
        var attachments = await plot.PlotAttachmentPlotFKs("");

        if(attachments.Any())
        {
          var uploadFolder = HttpContext.Current.Server.MapPath("~/Uploads/Documents/" + clientName + '/' + plot.EntryID.ToString());

          if(Directory.Exists(uploadFolder))
          {
            body += ("<p>&nbsp;</p>");

            var rootPath = HttpContext.Current.Server.MapPath("~");
            var siteUrl = (HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + '/');
            
            var folderUrl = uploadFolder.Replace(rootPath, siteUrl).Replace('\\', '/');

            // The attachment list is fetched again here, and this second result is the one the
            // loop walks.
            var existingAttachments = await plot.PlotAttachmentPlotFKs("");

            foreach (var attachment in existingAttachments)
            {
              // Null entries are left out of the mail, and so are records whose Filename has no
              // matching file in the upload folder.
              if((attachment == null) || (!File.Exists(Path.Combine(uploadFolder, attachment.Filename))))
                continue;

              // UrlEncode writes a space as '+' and a literal plus as %2b, so replacing '+' only
              // rewrites spaces. For example, 'site plan.pdf' becomes 'site%20plan.pdf'.
              var fileUrl = folderUrl + '/' + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");

              // Each link uses its own URL as the anchor text, one link per paragraph.
              body = body + ("<p><a href=\"" + fileUrl + "\">" + fileUrl + "</a></p>");
            }
          }
        }

        var recipient = emailAddress;
        // The sender is the current user's address from GetUserEmail. The sixth SendMail argument
        // carries the notice line with the client name in upper case.
        var sender = await CommonBusinessLogic.GetUserEmail();

        await ErpWeb.Services.MyCode.Utils.SendMail(recipient, sender, "", "", body, ("Please take note of the following changes in " + clientName.ToUpper() + ' ' + "ERP."), true, "", new string[0]);
      }

      // The SMS carries only the client name, never record fields. It is sent whenever a number
      // came back, even when no email address did.
      if(smsNumber != "")
      {
        await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, ("Please take note of the following changes in " + clientName + "."), "", "601", "", "");
      }
    }
    /// <summary>
    /// Follows the parcel flow for an encumbrance. It adds the record's dates and a table of
    /// processing actions before the attachment links.
    /// </summary>
    private async Task SendPlotEncumberanceNotification(PlotEncumberance encumberance, ErpWeb.Services.MyCode.Utils.CrudAction action, string notifyOption, bool notify)
    {
      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var emailAddress = "";
      var smsNumber = "";

      (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(encumberance._TableName, encumberance.EntryID, "", "");

      if(emailAddress != "")
      {
        var body = ("<p><strong>Land Parcel - Land Parcel Encumberance</strong></p>");

        body = body + ("<p>PlotEncumberancePK: " + encumberance.EntryID.ToString() + "</p>");

        if(action == MyCode.Utils.CrudAction.Create)
        body = body + ("<p>CreatedBy: " + encumberance.CreatedBy.ToString() + "</p>");

        if(action == MyCode.Utils.CrudAction.Edit)
        body = body + ("<p>UpdatedBy: " + encumberance.UpdatedBy.ToString() + "</p>");

        if(action == MyCode.Utils.CrudAction.Delete)
        body = body + ("<p>UpdatedBy: " + encumberance.UpdatedBy.ToString() + "</p>");

        body = body + ("<p>PlotFK: " + encumberance.PlotFK.ToString() + "</p>");
        body = body + ("<p>ChargeTypeFK: " + encumberance.ChargeTypeFK.ToString() + "</p>");
        body = body + ("<p>ChargedDate: " + encumberance.ChargedDate.ToString("dd-MMM-yyyy") + "</p>");

        if(encumberance.ExpiryDate.HasValue)
        body = body + ("<p>ExpiryDate: " + encumberance.ExpiryDate.Value.ToString("dd-MMM-yyyy") + "</p>");

        body = body + ("<p>DateSubmitted: " + encumberance.DateSubmitted.ToString("dd-MMM-yyyy") + "</p>");

        if(encumberance.DateCompleted.HasValue)
        body = body + ("<p>DateCompleted: " + encumberance.DateCompleted.Value.ToString("dd-MMM-yyyy") + "</p>");

        if(encumberance.Notes != null)
        body = body + ("<p>Notes: " + HttpUtility.HtmlEncode(encumberance.Notes) + "</p>");

        if(encumberance.BillDetailsFK.HasValue)
        body = body + ("<p>BillDetailsFK: " + encumberance.BillDetailsFK.Value.ToString("#,0.00##") + "</p>");
        body = body + ("<p>Applicant: " + HttpUtility.HtmlEncode(encumberance.Applicant.ToString()) + "</p>");

        if(encumberance.SysRef != null)
        body = body + ("<p>SysRef: " + HttpUtility.HtmlEncode(encumberance.SysRef) + "</p>");
        body = body + ("<p>Processing:</p>");

        // Processing actions are loaded through DTO with an empty argument and projected to four
        // columns: action, remarks, reminder days and outcome. HtmlTableFromList then renders them
        // between the given opening table tags and the closing tags plus a spacer paragraph.
        var processingActions = await DTO.PlotEncumberanceProcessingAction("");

        var processingRows = processingActions.Select(item => new {item.ProcessingAction, item.Remarks, item.DaysForReminder, item.ProcessingOutcome});

        body += MyCode.Utils.HtmlTableFromList(processingRows, "<table style=\"border-collapse: collapse;\" border=\"2\" width=\"100%;\" cellspacing=\"0\" cellpadding=\"0\"><tbody>", "</tbody></table><p>&nbsp;</p>");
        body += ("<p>&nbsp;</p>");

        // Attachments use the same ~/Uploads/Documents/<client>/<EntryID> layout as parcels. A
        // parcel and an encumbrance with the same EntryID number therefore map to the same folder.
        var attachments = await encumberance.PlotEncumberanceAttachmentPlotEncumberanceFKs("");

        if(attachments.Any())
        {
          var uploadFolder = HttpContext.Current.Server.MapPath("~/Uploads/Documents/" + clientName + '/' + encumberance.EntryID.ToString());

          if(Directory.Exists(uploadFolder))
          {
            body += ("<p>&nbsp;</p>");

            var rootPath = HttpContext.Current.Server.MapPath("~");
            var siteUrl = (HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + '/');
            
            var folderUrl = uploadFolder.Replace(rootPath, siteUrl).Replace('\\', '/');

            var existingAttachments = await encumberance.PlotEncumberanceAttachmentPlotEncumberanceFKs("");

            foreach (var attachment in existingAttachments)
            {
              if((attachment == null) || (!File.Exists(Path.Combine(uploadFolder, attachment.Filename))))
                continue;

              var fileUrl = folderUrl + '/' + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");

              body = body + ("<p><a href=\"" + fileUrl + "\">" + fileUrl + "</a></p>");
            }
          }
        }

        var recipient = emailAddress;
        var sender = await CommonBusinessLogic.GetUserEmail();

        await ErpWeb.Services.MyCode.Utils.SendMail(recipient, sender, "", "", body, ("Please take note of the following changes in " + clientName.ToUpper() + ' ' + "ERP."), true, "", new string[0]);
      }

      if(smsNumber != "")
      {
        await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber, ("Please take note of the following changes in " + clientName + "."), "", "601", "", "");
      }
    }
    /// <summary>
    /// Sends a stored template rather than a field list, and only for Create, PG_CreateMulti or
    /// Delete. Edit and any other action send nothing, and this method sends no SMS.
    /// </summary>
    private async Task SendPlotEncumberanceProcessingNotification(PlotEncumberanceProcessing processing, ErpWeb.Services.MyCode.Utils.CrudAction action, string notifyOption, bool notify)
    {
      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var emailAddress = "";
      var smsNumber = "";

      (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(processing._TableName, processing.EntryID, "", "");

      if(emailAddress != "")
      {
        if(action == MyCode.Utils.CrudAction.Create)
          {
            // Create mail goes out only when notify is true and notifyOption is anything other
            // than exactly "No". A null option also passes this test.
            if(notify == true && notifyOption != "No")
            {
              DataTable template = null;

              // The template is the first row of the grid data returned for a fixed key. With zero
              // rows, nothing is sent.
              template = await CommonBusinessLogic.GetGridData("SDCM_202111-92251209", "", "", "");

              if(template.Rows.Count > 0)
              {
                var subject = (template.Rows[0]["GecEmailSubject"].ToString()).Trim();
                var templateBody = (template.Rows[0]["GecEmailBody"].ToString()).Trim();

                // ApplyEmailRecipient runs against the trimmed template body and this record's
                // table name and EntryID. It gets the template subject when building the subject,
                // and the recipient address when building the body.
                var mailSubject = MyCode.Utils.ApplyEmailRecipient(processing._TableName, processing.EntryID, subject, templateBody);
                var mailBody = MyCode.Utils.ApplyEmailRecipient(processing._TableName, processing.EntryID, emailAddress, templateBody);

                var recipient = emailAddress;
                var sender = await CommonBusinessLogic.GetUserEmail();

                // The fourth argument is empty here, while the bulk branch below passes the
                // session password in that slot.
                await MyCode.Utils.SendMail(recipient, sender, mailSubject, "", mailBody, "", false, "", new string[0]);
              }
            }
          }
        
        // PG_CreateMulti uses the same gate and template as Create. It sends from the session's
        // UserEmail, with UserEmailPassword as the fourth SendMail argument, instead of calling
        // GetUserEmail.
        if(action == MyCode.Utils.CrudAction.PG_CreateMulti)
          {
            if(notify == true && notifyOption != "No")
            {
              DataTable template = null;

              template = await CommonBusinessLogic.GetGridData("SDCM_202111-92251209", "", "", "");

              if(template.Rows.Count > 0)
              {
                var subject = (template.Rows[0]["GecEmailSubject"].ToString()).Trim();
                var templateBody = (template.Rows[0]["GecEmailBody"].ToString()).Trim();

                var mailSubject = MyCode.Utils.ApplyEmailRecipient(processing._TableName, processing.EntryID, subject, templateBody);
                var mailBody = MyCode.Utils.ApplyEmailRecipient(processing._TableName, processing.EntryID, emailAddress, templateBody);

                // If either session key is absent, the indexer returns null and ToString throws,
                // so no mail goes out for that record.
                var userEmail = HttpContext.Current.Session["UserEmail"].ToString();
                var userEmailPassword = HttpContext.Current.Session["UserEmailPassword"].ToString();

                await MyCode.Utils.SendMail(emailAddress, userEmail, mailSubject, userEmailPassword, mailBody, "", false, "", new string[0]);
              }
            }
          }

        // Delete is not gated by notify or notifyOption.
        if(action == MyCode.Utils.CrudAction.Delete)
        {
          DataTable template = null;
          DataTable encumberance = null;

          template = await CommonBusinessLogic.GetGridData("SDCM_202111-92251209", "", "", "");

          if(template.Rows.Count > 0)
          {
            var subject = (template.Rows[0]["GecEmailSubject"].ToString()).Trim();
            var templateBody = (template.Rows[0]["GecEmailBody"].ToString()).Trim();

            // Placeholders are filled before recipient substitution: [PROCESSING_ACTION] becomes
            // PROCESSING ENTRY DELETED. A null Remarks or ProcessingOutcome removes its
            // placeholder, because string.Replace treats a null replacement as empty.
            var body = (templateBody.Replace("[PROCESSING_ACTION]", "Processing entry deleted".ToUpper() ).Replace("[PROCESSING_REMARKS]", processing.Remarks ).Replace("[PROCESSING_OUTCOME]", processing.ProcessingOutcome ));

            // The parent encumbrance is loaded only to check that a row still exists. If none
            // comes back, no mail is sent.
            encumberance = await DTO.PlotEncumberance("SELECT * FROM tbPlotEncumberance WHERE EntryID='" + processing.PlotEncumberanceFK.ToString() + "'");

            if(encumberance.Rows.Count > 0)
            {
              // Substitution here uses the parent encumbrance's table name and key, not those of
              // the deleted processing record.
              var mailSubject = MyCode.Utils.ApplyEmailRecipient("PlotEncumberance", processing.PlotEncumberanceFK, subject, body);
              var mailBody = MyCode.Utils.ApplyEmailRecipient("PlotEncumberance", processing.PlotEncumberanceFK, emailAddress, body);

              var recipient = emailAddress;
              var sender = await CommonBusinessLogic.GetUserEmail();
              
              await MyCode.Utils.SendMail(recipient, sender, mailSubject, "", mailBody, "", false, "", new string[0]);
            }
          }
        }
      }
    }
  }
}
