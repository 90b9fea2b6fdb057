/*
 * Sends change notifications for three vehicle ownership change records: the change itself, its
 * fee entries and its processing actions. Each async method follows one path: look up the email
 * and SMS recipients for the record's table and entry ID, then, if an email address comes back,
 * build an HTML body from the record's fields and mail it with the current user's email as CC.
 * User-entered text is HTML-encoded before it goes into the body. Separately, a non-empty SMS
 * address gets a fixed short message naming the client. Only the ownership change mail adds a
 * processing-action table and download links for attachment files found on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task opration_Vehicle_Ownership_Change_NewAsync(Models.VehicleOwnershipChange c, Utils.CrudAction crudAction)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(c._TableName, c.EntryID, EmailAddress, SmsAddress);

            // An empty string means no mail is sent. The SMS branch further down runs whether or
            // not this block ran.
            if (EmailAddress != "")
            {
                var Body = "Entry ID : " + c.EntryID + "<br/>";
                // Only the line for the matching CrudAction is added, so any other action value
                // gives a body with no actor line. Delete reports UpdatedBy, the same field that
                // Edit uses.
                if (crudAction == Utils.CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(c.CreatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(c.UpdatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(c.UpdatedBy) + "<br/>";
                Body += "VehicleFK : " + c.VehicleFK + "<br/>";
                Body += "TransferFrom : " + HttpUtility.HtmlEncode(c.TransferFrom) + "<br/>";
                // Nullable fields are written only when they are set, so an unset value drops the
                // whole line instead of printing an empty label.
                if (c.TransferTo != null) Body += "TransferTo : " + HttpUtility.HtmlEncode(c.TransferTo) + "<br/>";
                if (c.OdometerReading != null) Body += "OdometerReading : " + c.OdometerReading + "<br/>";
                if (c.TransferDate != null) Body += "TransferDate : " + c.TransferDate.Value.ToString("dd/MM/yyyy") + "<br/>";
                if (c.VehicleConditionFK != null) Body += "VehicleConditionFK : " + c.VehicleConditionFK + "<br/>";
                if (c.BillDetailsFK != null) Body += "BillDetailsFK : " + c.BillDetailsFK + "<br/>";
                if (c.SysRef != null) Body += "SysRef : " + HttpUtility.HtmlEncode(c.SysRef) + "<br/>";
                if (c.ConsiderationAmount != null) Body += "ConsiderationAmount : " + c.ConsiderationAmount + "<br/>";
                // Prints the key and the currency name joined by a slash. For example, key 3 with
                // name X gives "CurrencyFK : 3/X".
                if (c.CurrencyFK != null) Body += "CurrencyFK : " + c.CurrencyFK + "/" + HttpUtility.HtmlEncode(c.CurrencyCurrencyFK.CurrencyName) + "<br/>";
                Body += "<br/>";

                var wflows = await DTO.VehicleOwnershipChangeProcessingAction("");
                // Projects each row to four values and renames EntryID to Id, so only these
                // columns reach the table helper.
                var wflowshtmltable = wflows.Select(w => new { w.ProcessingActionName, w.ProcessNotes, w.ProcessedBy, Id = w.EntryID });
                Body += Utils.HtmlTableFromList(wflowshtmltable);
                Body += "<br/><br/>";

                var attachments = await c.VehicleOwnershipChangeAttachmentVehicleOwnershipChangeFKs("");
                // Links are built only when the record has attachment rows and its per-client,
                // per-entry folder exists on disk.
                if (attachments.Any())
                {
                    var vthumbpath = HttpContext.Current.Server.MapPath("~/Attachment/VehicleOwnershipChange/" + ClientName + "/" + c.EntryID);


                    if (Directory.Exists(vthumbpath))
                    {
                        Body += @"<h3>حمل الملحقات :</h3>";

                        var vroot = HttpContext.Current.Server.MapPath(@"~");
                        var host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var thumbUrl = vthumbpath.Replace(vroot, host).Replace(@"\", "/");


                        foreach (var item in await c.VehicleOwnershipChangeAttachmentVehicleOwnershipChangeFKs(""))
                        {
                            // A row is skipped silently if it is null or its file is absent from
                            // the entry folder, so the mail lists only files that exist.
                            if ((item != null) && System.IO.File.Exists(System.IO.Path.Combine(vthumbpath, item.Filename)))
                            {
                                // UrlEncode writes spaces as "+", and the Replace turns them into
                                // "%20" for a path segment. For example, "my file.pdf" becomes
                                // "my+file.pdf" and then "my%20file.pdf".
                                var fileUrl = thumbUrl + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                Body += @"<h4><a href=""" + fileUrl + @""">" + fileUrl + "</a></h4>";
                            }
                        }
                    }

                }
                var To = EmailAddress;
                // The current user's own address is copied on every mail, so whoever made the
                // change also gets the notice.
                var CC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, CC, "", "", Body, "New entry for client " + ClientName.ToUpper() + " - Vehicle Ownership Change");

            }


            // The SMS text is the same for every record and action. It carries only the client
            // name, not the entry ID.
            if (SmsAddress != "")
            {
                //send sms
                await Utils.SendSMS(SmsAddress, "رساله جديده من " + ClientName + " /n" + "في قاعدة بيانات شركة meldarel", "", "", "", "");
            }
        }
        /// <summary>
        /// Follows the same recipient lookup and send path as the ownership change method, but adds
        /// no workflow table or attachment links.
        /// </summary>
        public async static Task opration_Vehicle_Ownership_Change_Fees_NewAsync(Models.VehicleOwnershipChangeFee c, Utils.CrudAction crudAction, string note, bool notify)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(c._TableName, c.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                var Body = "Entry ID : " + c.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(c.CreatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(c.UpdatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(c.UpdatedBy) + "<br/>";
                // The class, fee, frequency and both dates are printed without a null check, while
                // the currency, posting chart and SysRef lines appear only when set.
                Body += "VehicleClassFK : " + c.VehicleClassFK + "<br/>";
                Body += "OwnershipChangeFee : " + c.OwnershipChangeFee + "<br/>";
                if (c.CurrencyFK != null) Body += "CurrencyFK : " + c.CurrencyFK + "/" + HttpUtility.HtmlEncode(c.CurrencyCurrencyFK.CurrencyName) + "<br/>";
                Body += "FeeFrequencyFK : " + c.FeeFrequencyFK + "<br/>";
                Body += "StartDate : " + c.StartDate.ToString("dd/MM/yyyy") + "<br/>";
                Body += "ExpiryDate : " + c.ExpiryDate.ToString("dd/MM/yyyy") + "<br/>";
                if (c.PostingChartFK != null) Body += "PostingChartFK : " + c.PostingChartFK.Value + "<br/>";
                if (c.SysRef != null) Body += "SysRef : " + HttpUtility.HtmlEncode(c.SysRef) + "<br/>";
                var To = EmailAddress;
                var CC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(To, CC, "", "", Body, "New entry for client " + ClientName.ToUpper() + " - Vehicle Ownership Change Fees");

            }


            if (SmsAddress != "")
            {
                //send sms
                await Utils.SendSMS(SmsAddress, "رساله جديده من " + ClientName + " /n" + "في قاعدة بيانات شركة meldarel", "", "", "", "");
            }
        }
        /// <summary>
        /// Besides the record's fields, this method adds the action's display name, which it reads
        /// from the operations database.
        /// </summary>
        public async static Task opration_Vehicle_Ownership_Change_ProcessingActions_NewAsync(Models.VehicleOwnershipChangeProcessing c, Utils.CrudAction crudAction, string note, bool notify)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var SmsAddress = "";

            (EmailAddress, SmsAddress) = await Utils.GetEmailSmsAddress(c._TableName, c.EntryID, EmailAddress, SmsAddress);

            if (EmailAddress != "")
            {
                var Body = "Entry ID : " + c.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) Body += "Created By : " + HttpUtility.HtmlEncode(c.CreatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) Body += "Updated By : " + HttpUtility.HtmlEncode(c.UpdatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By : " + HttpUtility.HtmlEncode(c.UpdatedBy) + "<br/>";
                Body += "VehicleOwnershipChangeFK : " + c.VehicleOwnershipChangeFK + "<br/>";
                Body += "ProcessingActionFK : " + c.ProcessingActionFK + "<br/>";
                if (c.ProcessNotes != null) Body += "ProcessNotes : " + HttpUtility.HtmlEncode(c.ProcessNotes) + "<br/>";
                if (c.ProcessedBy != null) Body += "ProcessedBy : " + HttpUtility.HtmlEncode(c.ProcessedBy) + "<br/>";
                // Calls the stored procedure with the action key as its only argument to get the
                // action's name.
                var processingactionfkDataTable = DoWork.Run("OperationsConnStr", System.Data.CommandType.StoredProcedure, "sp_Operation_Processing_Actions_Select", new string[] { c.ProcessingActionFK.ToString() });
                // The name line is added only when the call reports no error and returns exactly
                // one row. Zero or several rows leave it out.
                if (string.IsNullOrEmpty(processingactionfkDataTable.Error.Description) && processingactionfkDataTable.DataTable.Rows.Count == 1)
                {
                    var wflows = processingactionfkDataTable.DataTable.Rows[0];
                    // The label carries the record's _Culture value, so the name is shown as
                    // ProcessingActionName/<culture>.
                    Body += "ProcessingActionName/" + HttpUtility.HtmlEncode(c._Culture) + " : " + HttpUtility.HtmlEncode(wflows["ProcessingActionName"]) + "<br/>";
                }

                // The result is disposed once its one row has been read and before the mail is
                // sent.
                processingactionfkDataTable.Dispose();
                Body += "<br/>";

                var To = EmailAddress;
                var CC = await CommonBusinessLogic.GetUserEmail();
                // If the navigation property is null, the ?? fallback gives empty parentheses "()"
                // in the subject instead of throwing. The entry ID is put in the subject so that
                // mails about different actions can be told apart.
                await Utils.SendMail(To, CC, "", "", Body, "Vehicle Ownership Change (" + (c.VehicleOwnershipChangeProcessingActionVehicleOwnershipChangeProcessingActionFKs?.EntityName ?? "") + ") for client " + ClientName.ToUpper() + ", entry ID: " + c.EntryID);

            }


            if (SmsAddress != "")
            {
                //send sms
                await Utils.SendSMS(SmsAddress, "رساله جديده من " + ClientName + " /n" + "في قاعدة بيانات شركة meldarel", "", "", "", "");
            }
        }
    }
}
