/*
 * Builds and sends notification messages for vehicle test, vehicle test attachment type and
 * vehicle parking payment records after a create, edit or delete, and holds the matching
 * validation hooks. The test and attachment type notifiers first look up an email and SMS address
 * by the record's table name and entry ID, and send each message only when its address is
 * non-empty. Each notifier assembles a body of labelled lines, adding optional fields only when
 * set. The parking payment notifier skips the lookup and always mails fixed recipients. Only the
 * vehicle test validator performs a check.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
   public partial class BusinessLogic
   {
      /// <summary>
      /// Nothing is emailed unless the lookup returns an email address, and the SMS step is decided
      /// separately after the email step, so either channel can fire without the other.
      /// </summary>
      static async Task EmailVehicleTestNotification(VehicleTest r, CrudAction crudAction, string ListResultString, bool OverrideJobsecureEmail)
      {
         var clientName = Utils.GetClientName();

         string emailAddress = "";
         string smsAddress = "";
         (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(r._TableName, r.EntryID, emailAddress, smsAddress);
         if (emailAddress != "")
         {
            string body = "\r\n";
            body += "Entry ID: " + r.EntryID.ToString() + "\r\n";
            // At most one of the three "by" lines is written, chosen by crudAction, and Delete
            // reuses UpdatedBy.
            if (crudAction == CrudAction.Create)
               body += "Created by: " + r.CreatedBy.ToString() + "\r\n";
            if (crudAction == CrudAction.Edit)
               body += "Updated by: " + r.UpdatedBy.ToString() + "\r\n";
            if (crudAction == CrudAction.Delete)
               body += "Deleted by: " + r.UpdatedBy.ToString() + "\r\n";
            body += "Vehicle: " + r.VehicleFK.ToString() + "\r\n";
            // "dd-MMM-yyyy" gives a two-digit day, an abbreviated month name and a four-digit
            // year, joined by hyphens.
            body += "StartDate: " + r.StartDate.ToString("dd-MMM-yyyy") + "\r\n";
            body += "ExpiryDate: " + r.ExpiryDate.ToString("dd-MMM-yyyy") + "\r\n";
            if (r.TestNumber != null)
               body += "TestNumber: " + r.TestNumber + "\r\n";
            if (r.IssuedBy != null)
               body += "IssuedBy: " + r.IssuedBy.Value.ToString("F3") + "\r\n";
            if (r.BillDetailsFK != null)
               body += "BillDetailsFK: " + r.BillDetailsFK.Value.ToString("F3") + "\r\n";
            if (r.SysRef != null)
               body += "System ref: " + r.SysRef + "\r\n";
            var attachments = await r.VehicleTestAttachmentVehicleTestFKs("00000000-0000-0000-0000-000000000000");
            // Links are appended only when the record has attachment rows and its per-record
            // folder exists on disk, so a missing folder silently leaves the body without an
            // attachments section.
            if (attachments.Any())
            {
               attachments = null;

               // The folder is ~/IntranetDocuments/VehicleTest/{clientName}/{EntryID}, mapped to a
               // physical path through HttpContext.Current, so this branch needs a live HTTP
               // request.
               string filePath = System.Web.HttpContext.Current.Server.MapPath("~/IntranetDocuments/VehicleTest/" + clientName + @"/" + r.EntryID.ToString());
               if (Directory.Exists(filePath))
               {
                  body += @"<br/>Attachments: <br/>";
                  string rootPath = System.Web.HttpContext.Current.Server.MapPath("~/IntranetDocuments");
                  string urlPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/IntranetDocuments";
                  // Turns the physical folder into a URL. The IntranetDocuments root prefix is
                  // swapped for scheme, host and /IntranetDocuments, then backslashes become forward slashes. This
                  // relies on both MapPath results sharing the same prefix.
                  string resultPath = filePath.Replace(rootPath, urlPath).Replace(@"\", @"/");
                  attachments = await r.VehicleTestAttachmentVehicleTestFKs("00000000-0000-0000-0000-000000000000");
                  foreach (VehicleTestAttachment a in attachments)
                  {
                     // Null rows and rows whose file is not in the folder are skipped, so only
                     // files present on disk get a link.
                     if (a is null || !File.Exists(Path.Combine(filePath, a.Filename)))
                        continue;  // file 'Filename' does not exist

                     // UrlEncode turns spaces into '+', which is then replaced with %20, so "test
                     // report.pdf" ends as ".../test%20report.pdf".
                     string fullURL = resultPath + @"/" + System.Web.HttpUtility.UrlEncode(a.Filename).Replace(@"+", "%20");
                     body = body + @"<a href=""" + fullURL + @""">" + fullURL + @"</a><br/>";
                     fullURL = null;
                  }
                  attachments = null;
                  rootPath = null;
                  urlPath = null;
                  resultPath = null;
               }
               filePath = null;
            }

            string toAddress = emailAddress;
            string userEmail = await CommonBusinessLogic.GetUserEmail();
            // The subject uppercases the client name, so a client named "acme" gives "ERP
            // Notification - ACME Customer Portal - Vehicle Test".
            await Utils.SendMail(toAddress, userEmail, "", "", body, @"ERP Notification - " + clientName.ToUpper() + " Customer Portal - Vehicle Test", true, "", new string[] { });
            toAddress = null;
            userEmail = null;
            body = null;
         }

         if (smsAddress != "")
            await Utils.SendSMS(smsAddress, @"Your " + clientName + " Customer Portal password is as follows:", "", "Testing mode", "", "");
      }

      /// <summary>
      /// Follows the same lookup-then-send pattern as the vehicle test notifier, but the body holds
      /// only the name and the required flag, and no attachment links are added.
      /// </summary>
      static async Task EmailVehicleTestAttachmentTypeNotification(VehicleTestAttachmentType r, CrudAction crudAction, string ListResultString, bool OverrideJobsecureEmail)
      {
         var clientName = Utils.GetClientName();

         string emailAddress = "";
         string smsAddress = "";
         (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(r._TableName, r.EntryID, emailAddress, smsAddress);
         if (emailAddress != "")
         {
            string body = "\r\n";
            body += "Entry ID: " + r.EntryID.ToString() + "\r\n";
            if (crudAction == CrudAction.Create)
               body += "Created by: " + r.CreatedBy.ToString() + "\r\n";
            if (crudAction == CrudAction.Edit)
               body += "Updated by: " + r.UpdatedBy.ToString() + "\r\n";
            if (crudAction == CrudAction.Delete)
               body += "Deleted by: " + r.UpdatedBy.ToString() + "\r\n";
            body += "Name: " + r.VehicleTestAttachmentTypeName + "\r\n";
            body += "Is Required: " + r.IsRequired.ToString() + "\r\n";

            string toAddress = emailAddress;
            string userEmail = await CommonBusinessLogic.GetUserEmail();
            await Utils.SendMail(toAddress, userEmail, "", "", body, @"ERP Notification - " + clientName.ToUpper() + " Customer Portal - Vehicle Test Attachment Type", true, "", new string[] { });
            toAddress = null;
            userEmail = null;
            body = null;
         }

         if (smsAddress != "")
            await Utils.SendSMS(smsAddress, @"Your " + clientName + " Customer Portal password is as follows:", "", "Testing mode", "", "");
      }

      /// <summary>
      /// Has no recipient lookup and no empty-address guard: every call sends to the same fixed
      /// recipients, with the current user's email passed second.
      /// </summary>
      static async Task EmailParkingPaymentNotification(VehicleParkingPayments r, CrudAction crudAction, string ListResultString, bool OverrideJobsecureEmail)
      {
         string body = "\r\n";
         body += "Entry ID: " + r.EntryID.ToString() + "\r\n";
         if (crudAction == CrudAction.Create)
            body += "Created by: " + r.CreatedBy.ToString() + "\r\n";
         if (crudAction == CrudAction.Edit)
            body += "Updated by: " + r.UpdatedBy.ToString() + "\r\n";
         if (crudAction == CrudAction.Delete)
            body += "Deleted by: " + r.UpdatedBy.ToString() + "\r\n";
         body += "VehicleParkingFK: " + r.VehicleParkingFK.ToString() + "\r\n";
         body += "TransDate: " + r.TransDate.ToString("dd-MMM-yyyy") + "\r\n";
         // Nullable fields are appended only when set, so the set of lines varies between records.
         if (r.ValueDate != null)
            body += "ValueDate: " + r.ValueDate.Value.ToString("dd-MMM-yyyy") + "\r\n";
         body += "BankAccountFK: " + r.BankAccountFK.ToString() + "\r\n";
         body += "Amount: " + r.Amount.ToString("F3") + "\r\n";
         // PaymentRef is written unconditionally, and if it is null, string concatenation treats
         // it as empty, leaving just the label.
         body += "PaymentRef: " + r.PaymentRef + "\r\n";
         if (r.ReceiptRef != null)
            body += "ReceiptRef: " + r.ReceiptRef + "\r\n";
         if (r.CurrencyFK != null)
            body += "CurrencyFK: " + r.CurrencyFK.ToString() + "\r\n";
         if (r.PaidBy != null)
            body += "PaidBy: " + r.PaidBy.ToString() + "\r\n";
         if (r.SysRef != null)
            body += "System ref: " + r.SysRef + "\r\n";

         var clientName = Utils.GetClientName();

         string userEmail = await CommonBusinessLogic.GetUserEmail();
         await Utils.SendMail("parking.payments@company.example", userEmail, "accounts@company.example", "", body, @"ERP Notification - " + clientName.ToUpper() + " Customer Portal - Vehicle Parking Payment", true, "", new string[] { });
         userEmail = null;
      }

      /// <summary>
      /// The check runs only when IssuedBy has a value, and it then passes CorporateIssuedBy to
      /// CommonBusinessLogic.ValidateCustomer with both flags false.
      /// </summary>
      static async Task ValidateVehicleTest(VehicleTest r, CrudAction crudAction)
      {
         if (r.IssuedBy is object)
            await CommonBusinessLogic.ValidateCustomer(r.CorporateIssuedBy, false, false);
      }

      /// <summary>
      /// Has no checks, so any attachment record passes validation for every action.
      /// </summary>
      static async Task ValidateVehicleTestAttachment(VehicleTestAttachment r, CrudAction crudAction)
      {
      }

      /// <summary>
      /// Has no checks, so every attachment type passes validation.
      /// </summary>
      static async Task ValidateVehicleTestAttachmentType(VehicleTestAttachmentType r, CrudAction crudAction)
      {
      }

      /// <summary>
      /// Has no checks, so every parking payment passes validation.
      /// </summary>
      static async Task ValidateVehicleParkingPayment(VehicleParkingPayments r, CrudAction crudAction)
      {
      }
   }
}
