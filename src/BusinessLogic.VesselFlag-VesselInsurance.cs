/*
 * Sends email and SMS notices after vessel flag, flag attachment and attachment type records are
 * posted, and checks an insurance record's company after posting. Each NotifyAfterPost looks up
 * recipients by the record's table name and EntryID. It builds and mails an HTML summary only when
 * an email address comes back, and sends a short SMS pointer only when an SMS number comes back.
 * Attachment notices build no body of their own; they trigger the parent flag's notice, which
 * links the files found in that flag's client folder.
 */
#pragma warning disable IDE0060 // Remove unused parameter

using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
   public partial class BusinessLogic
   {
      /// <summary>
      /// The crudAction picks which of the added, updated or deleted lines appears, so Other shows
      /// none; snapShot and notify are not read here.
      /// </summary>
      public static async Task NotifyAfterPost(VesselFlag vesselFlag, Utils.CrudAction crudAction = Utils.CrudAction.Other, string snapShot = "", bool notify = false)
      {
         var client = Utils.GetClientName();
         var to = "";
         var toSMS = "";
         (to, toSMS) = await Utils.GetEmailSmsAddress(vesselFlag._TableName, vesselFlag.EntryID, to, toSMS);

         // An empty address means no email recipients, so no body is built; whether to send an SMS
         // is decided separately below.
         if (to != "")
         {
            string ss = "- VesselFlag -";
            ss += "\nEntryID:" + vesselFlag.EntryID + "<br>";
            // Text fields are HTML-encoded because the mail is sent with the HTML flag set;
            // numbers and dates are appended as they are. A delete reports UpdatedBy as the acting
            // user.
            if (crudAction == Utils.CrudAction.Create) ss += "\nAdded By:" + HttpUtility.HtmlEncode(vesselFlag.CreatedBy) + "<br>";
            if (crudAction == Utils.CrudAction.Edit) ss += "\nUpdated By:" + HttpUtility.HtmlEncode(vesselFlag.UpdatedBy) + "<br>";
            if (crudAction == Utils.CrudAction.Delete) ss += "\nDeleted By:" + HttpUtility.HtmlEncode(vesselFlag.UpdatedBy) + "<br>";
            ss += "\nVesselFK:" + vesselFlag.VesselFK + "<br>";
            ss += "\nFlagFK:" + vesselFlag.FlagFK + "<br>";
            ss += "\nDateStarted:" + vesselFlag.DateStarted.ToString("MMM dd, yyyy") + "<br>";
            // DateStopped and SysRef lines are left out when null, so an open-ended flag shows
            // only DateStarted.
            if (vesselFlag.DateStopped != null) ss += "\nDateStopped:" + vesselFlag.DateStopped.Value.ToString("MMM dd, yyyy") + "<br>";
            if (vesselFlag.SysRef != null) ss += "\nSysRef:" + HttpUtility.HtmlEncode(vesselFlag.SysRef) + "<br>";

            var uploadedDocument = await vesselFlag.VesselFlagAttachmentVesselFlagFKs("");
            if (uploadedDocument.Any())
            {
               // Files are expected in the client folder named by the flag's EntryID; if that
               // folder is missing, no link section is added even when attachment rows exist.
               var estaryPath = HttpContext.Current.Server.MapPath("~/CLIENTS/" + client + "/" + vesselFlag.EntryID);
               if (Directory.Exists(estaryPath))
               {
                  ss += "\nThis contains file(s)...: ";
                  String path = HttpContext.Current.Server.MapPath("~/");
                  String url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                  String cId = estaryPath.Replace(path, url).Replace(@"\", "/");

                  foreach (var file in await vesselFlag.VesselFlagAttachmentVesselFlagFKs(""))
                  {
                     // Rows whose file is not on disk are skipped without a link.
                     if (file == null || !File.Exists(Path.Combine(estaryPath, file.Filename)))
                        continue;
                     // UrlEncode writes spaces as '+', which is swapped for %20 so the path
                     // resolves; e.g. "my file.pdf" becomes "my%20file.pdf".
                     var embedUrl = $"{cId}/{HttpUtility.UrlEncode(file.Filename).Replace("+", "%20")}";
                     var encodedUrl = HttpUtility.HtmlEncode(embedUrl);
                     ss += $"\n<a href=\"{encodedUrl}\">{encodedUrl}</a><br><br>";

                  }
               }
            }
            var userId = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(to, userId, "", "", ss, @"notify-portal.example " + client.ToUpper() + "Email Notification | VesselFlag", true);
         }

         if (toSMS != "")
            await Utils.SendSMS(toSMS, "NOTIFY-PORTAL.EXAMPLE Vessel Flag Form " + client + " Notification, Check email please.", "");

      }

      public static async Task AfterPost(VesselFlagAttachment vesselFlagAttachment, Utils.CrudAction crudAction = Utils.CrudAction.Other)
      {
      }

      public static async Task NotifyAfterPost(VesselFlagAttachment vesselFlagAttachment, Utils.CrudAction crudAction = Utils.CrudAction.Other, string SnapShot = "", bool notify = false)
      {
         var client = Utils.GetClientName();
         var to = "";
         var toSMS = "";
         (to, toSMS) = await Utils.GetEmailSmsAddress(vesselFlagAttachment._TableName, vesselFlagAttachment.EntryID, to, toSMS);

         if (to != "")
         {
            // Only an attachment linked to a parent flag (FK above zero) triggers the parent's
            // notice. That call looks up recipients again for the flag's own table and entry, so
            // it may email and text a different list.
            if (vesselFlagAttachment.VesselFlagFK > 0)
               await NotifyAfterPost(vesselFlagAttachment.VesselFlagVesselFlagFK, crudAction, SnapShot, notify);
         }

         if (toSMS != "")
            await Utils.SendSMS(toSMS, "NOTIFY-PORTAL.EXAMPLE Vessel Flag Attachment Form " + client + " Notification, Check email please.", "");

      }

      public static async Task AfterPost(VesselFlagAttachmentType vesselFlagAttachmentType, Utils.CrudAction crudAction = Utils.CrudAction.Other)
      {
      }

      public static async Task NotifyAfterPost(VesselFlagAttachmentType vesselFlagAttachmentType, Utils.CrudAction crudAction = Utils.CrudAction.Other, string snapShot = "", bool notify = false)
      {
         var client = Utils.GetClientName();
         var to = "";
         var toSMS = "";
         (to, toSMS) = await Utils.GetEmailSmsAddress(vesselFlagAttachmentType._TableName, vesselFlagAttachmentType.EntryID, to, toSMS);

         if (to != "")
         {
            string ss = "- VesselFlagAttachmentType -";
            ss += "\nEntryID:" + vesselFlagAttachmentType.EntryID + "<br>";
            if (crudAction == Utils.CrudAction.Create) ss += "\nAdded By:" + HttpUtility.HtmlEncode(vesselFlagAttachmentType.CreatedBy) + "<br>";
            if (crudAction == Utils.CrudAction.Edit) ss += "\nUpdated By:" + HttpUtility.HtmlEncode(vesselFlagAttachmentType.UpdatedBy) + "<br>";
            if (crudAction == Utils.CrudAction.Delete) ss += "\nDeleted By:" + HttpUtility.HtmlEncode(vesselFlagAttachmentType.UpdatedBy) + "<br>";
            ss += "\nVesselFlagAttachmentTypeName:" + HttpUtility.HtmlEncode(vesselFlagAttachmentType.VesselFlagAttachmentTypeName) + "<br>";
            // The boolean is written as its text form, True or False.
            ss += "\nIsRequired:" + vesselFlagAttachmentType.IsRequired + "<br>";

            var userId = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(to, userId, "", "", ss, @"notify-portal.example " + client.ToUpper() + "Email Notification | VesselFlagAttachmentType", true);
         }

         if (toSMS != "")
            await Utils.SendSMS(toSMS, "NOTIFY-PORTAL.EXAMPLE Vessel Flag Attachment Type Form " + client + " Notification, Check email please.", "");

      }

      public static async Task AfterPost(VesselInsurance vesselInsurance, Utils.CrudAction crudAction = Utils.CrudAction.Other)
      {
         // Posting an insurance record only runs the shared customer check on its corporate
         // insurance company.
         await CommonBusinessLogic.ValidateCustomer(vesselInsurance.CorporateInsuranceCompany);
      }
   }
}
