/*
 * Sends change notifications for four record kinds: spare parts, spare part transactions, SQL
 * delete audit records and SQL change/delete detail rows. Each method asks
 * Utils.GetEmailSmsAddress for an email address and a phone number tied to the record's table and
 * entry ID. It then sends an HTML email if the address is non-empty and a short SMS if the number
 * is non-empty, so either, both or neither may go out. The email body is built by appending
 * labelled lines, adding optional fields only when they are not null. The spare part email also
 * links attachments whose files exist in the record's upload folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region SQL Audit

        /// <summary>
        /// Only the CrudAction decides which audit line appears. Create shows CreatedBy, while Edit
        /// and Delete both show UpdatedBy. Any other action adds no "by" line.
        /// </summary>
        public static async Task NotifySparepartChange(Sparepart ArchiveT, Utils.CrudAction PointAction)
        {
            string Customer = Utils.GetClientName();
            // These empty strings are passed in and then replaced by the tuple result. The later
            // checks against "" decide which channel runs.
            string TargetEmail = "";
            string phonenum = "";
            (TargetEmail, phonenum) = await Utils.GetEmailSmsAddress(ArchiveT._TableName, ArchiveT.EntryID, TargetEmail, phonenum);

            #region Email

            // With no email address the whole email block is skipped. The SMS check below still
            // runs on its own.
            if (TargetEmail != "")
            {
                string body = "Hello, <br><br>A Sparepart record was changed<br>";

                body += $"EntryID : {ArchiveT.EntryID}<br>";
                if (PointAction == Utils.CrudAction.Create) body += $"Created By : {HttpUtility.HtmlEncode(ArchiveT.CreatedBy)}<br>";
                if (PointAction == Utils.CrudAction.Edit) body += $"Updated By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}<br>";
                if (PointAction == Utils.CrudAction.Delete) body += $"Deleted By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}<br>";

                body += $"Part Name : {HttpUtility.HtmlEncode(ArchiveT.SparepartName)}<br>";
                // The "#,##0" format adds group separators and drops decimals, so under a
                // comma-grouping culture an ID of 12345 prints as 12,345.
                if (ArchiveT.ColorFK != null) body += $"Color : {ArchiveT.ColorFK:#,##0}<br>";
                if (ArchiveT.ItemSizeFK != null) body += $"Item Size : {ArchiveT.ItemSizeFK:#,##0}<br>";
                if (ArchiveT.Weight != null) body += $"Weight : {ArchiveT.Weight:#,##0}<br>";
                if (ArchiveT.YearOfManufacture != null) body += $"Year of Manufacture : {HttpUtility.HtmlEncode(ArchiveT.YearOfManufacture)}<br>";
                if (ArchiveT.Reference != null) body += $"Reference : {HttpUtility.HtmlEncode(ArchiveT.Reference)}<br>";
                if (ArchiveT.Notes != null) body += $"Notes : {HttpUtility.HtmlEncode(ArchiveT.Notes)}<br>";
                if (ArchiveT.ParentFK != null) body += $"Parent : {ArchiveT.ParentFK:#,##0}<br>";
                if (ArchiveT.SysRef != null) body += $"SysRef : {HttpUtility.HtmlEncode(ArchiveT.SysRef)}<br>";
                if (ArchiveT.VehicleModelFK != null) body += $"VehicleModelFK : {ArchiveT.VehicleModelFK:#,##0}<br>";
                // The attachments section is added only when at least one attachment row exists
                // and the entry's upload folder also exists.
                if ((await ArchiveT.SparepartAttachmentSparepartFKs("")).Any())
                {
                    // The folder is ~/Uploads/Sparepart/{client}/{EntryID}. MapPath goes through
                    // HttpContext.Current, so this branch needs a live request.
                    string dir = HttpContext.Current.Server.MapPath($"~/Uploads/Sparepart/{Customer}/{ArchiveT.EntryID}");
                    if (Directory.Exists(dir))
                    {
                        body += "<br>Attachments:<br>";
                        string localhost = HttpContext.Current.Server.MapPath("~/Uploads/");
                        string hosting = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Uploads/";
                        // The physical Uploads root is replaced with the site's scheme,
                        // authority and /Uploads/, and backslashes become slashes. A folder such as
                        // ...\Uploads\Sparepart\X\42 becomes {site}/Uploads/Sparepart/X/42.
                        string hostingdir = dir.Replace(localhost, hosting).Replace("\\", "/");
                        foreach (var item in await ArchiveT.SparepartAttachmentSparepartFKs(""))
                        {
                            // Null rows are skipped. Rows whose file is missing from the folder
                            // are also left out without any notice.
                            if (item == null) continue;
                            if (File.Exists(Path.Combine(dir, item.Filename)))
                            {
                                // UrlEncode turns spaces into '+', which is then swapped for %20
                                // so the name works as a path segment. For example, "front
                                // view.jpg" becomes "front%20view.jpg". The whole URL is then
                                // HTML-encoded, because it goes into both the href attribute and
                                // the link text.
                                string file = hostingdir + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                string encodedFile = HttpUtility.HtmlEncode(file);
                                body += $"- <a href='{encodedFile}'>{encodedFile}</a><br>";
                            }
                        }
                    }
                }
                // The current user's email address is used as the sender.
                string sender = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the upper-cased client name so recipients can tell clients
                // apart.
                await Utils.SendMail(TargetEmail, sender, "", "", body, "[Auto Sent] ERP SYSTEM [" + Customer.ToUpper() + "]: Sparepart", isHTML: true);
            }
            #endregion

            #region SMS
            // The SMS carries no record details, only the client name and a prompt to read the
            // email.
            if (phonenum != "")
            {
                string body = $"Sparepart notice from {Customer}. Please inform the concerned person to read the email.";

                await Utils.SendSMS(phonenum, body, "", ExtSMSService.MobilePhone);
            }
            #endregion
        }

        /// <summary>
        /// Follows the same address lookup and email-then-SMS order as the spare part notice, but
        /// has no attachment section.
        /// </summary>
        public static async Task NotifySparepartTransChange(SparepartTrans ArchiveT, Utils.CrudAction PointAction, string transtype, bool showPrice)
        {
            string Customer = Utils.GetClientName();
            string TargetEmail = "";
            string phonenum = "";
            (TargetEmail, phonenum) = await Utils.GetEmailSmsAddress(ArchiveT._TableName, ArchiveT.EntryID, TargetEmail, phonenum);

            #region Email
            if (TargetEmail != "")
            {
                string body = "Hello, <br><br>A Sparepart Transaction record was changed<br>";

                body += $"EntryID : {ArchiveT.EntryID}<br>";
                if (PointAction == Utils.CrudAction.Create) body += $"Created By : {HttpUtility.HtmlEncode(ArchiveT.CreatedBy)}<br>";
                if (PointAction == Utils.CrudAction.Edit) body += $"Updated By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}<br>";
                if (PointAction == Utils.CrudAction.Delete) body += $"Deleted By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}<br>";

                // SparepartFK and Quantity are always written and use default formatting, not the
                // grouped number format.
                body += $"SparepartFK : {ArchiveT.SparepartFK}<br>";
                if (ArchiveT.SparepartPriceFK != null) body += $"SparepartPriceFK : {ArchiveT.SparepartPriceFK:#,##0}<br>";
                body += $"Quantity : {ArchiveT.Quantity}<br>";
                // The date is written as day-month-year with 24-hour time, all numeric.
                body += $"TransDate : {ArchiveT.TransDate:dd-MM-yyyy HH:mm:ss}<br>";

                if (ArchiveT.StartingAddressFK != null) body += $"StartingAddress : {ArchiveT.StartingAddressFK:#,##0}<br>";
                if (ArchiveT.DeliveryAddressFK != null) body += $"DeliveryAddress : {ArchiveT.DeliveryAddressFK:#,##0}<br>";

                if (ArchiveT.SysRef != null) body += $"SysRef : {HttpUtility.HtmlEncode(ArchiveT.SysRef)}<br>";
                if (ArchiveT.BatchOrderId != null) body += $"BatchOrderId : {HttpUtility.HtmlEncode(ArchiveT.BatchOrderId)}<br>";
                if (ArchiveT.IcePaymentFK != null) body += $"IcePaymentFK : {ArchiveT.IcePaymentFK:#,##0}<br>";
                if (ArchiveT.PromoCode != null) body += $"PromoCode : {HttpUtility.HtmlEncode(ArchiveT.PromoCode)}<br>";
                // Seller is always written and HTML-encoded, even when it is empty.
                body += $"Seller : {HttpUtility.HtmlEncode(ArchiveT.SellerFK)}<br>";
                if (ArchiveT.BuyerFK != null) body += $"BuyerFK : {ArchiveT.BuyerFK:#,##0}<br>";
                // The price is written with no decimals, so 1234.56 shows as 1,235 under a
                // comma-grouping culture.
                if (ArchiveT.TransactionPrice != null) body += $"Transaction Price : {ArchiveT.TransactionPrice.Value:#,##0}<br>";

                string sender = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(TargetEmail, sender, "", "", body, "[Auto Sent] ERP SYSTEM [" + Customer.ToUpper() + "]: Sparepart Transaction", isHTML: true);
            }
            #endregion

            #region SMS
            if (phonenum != "")
            {
                string body = $"Sparepart Transaction notice from {Customer}. Please inform the concerned person to read the email.";

                await Utils.SendSMS(phonenum, body, "", ExtSMSService.MobilePhone);
            }
            #endregion


        }

        /// <summary>
        /// Builds the SQL delete audit notice from the record's own _TableName and EntryID, using
        /// the same two-channel pattern.
        /// </summary>
        public static async Task NotifySqlDeleteAuditChange(SqlDeleteAudit ArchiveT, Utils.CrudAction PointAction, string DBName, bool IsSQLCmd = false)
        {
            string Customer = Utils.GetClientName();
            string TargetEmail = "";
            string phonenum = "";
            (TargetEmail, phonenum) = await Utils.GetEmailSmsAddress(ArchiveT._TableName, ArchiveT.EntryID, TargetEmail, phonenum);

            #region Email

            if (TargetEmail != "")
            {
                string body = "Hello, <br><br>A SqlChangeDeleteRequests record was changed<br>";

                body += $"EntryID : {ArchiveT.EntryID}<br>";
                if (PointAction == Utils.CrudAction.Create) body += $"Created By : {HttpUtility.HtmlEncode(ArchiveT.CreatedBy)}<br>";
                if (PointAction == Utils.CrudAction.Edit) body += $"Updated By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}<br>";
                if (PointAction == Utils.CrudAction.Delete) body += $"Deleted By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}<br>";

                body += $"Table : {HttpUtility.HtmlEncode(ArchiveT.ObjectName)}<br>";
                body += $"R By : {HttpUtility.HtmlEncode(ArchiveT.RequestedBy)}<br>";
                // "MMM" prints the abbreviated month name, so this date format differs from the
                // all-numeric one in the transaction notice.
                body += $"R On : {ArchiveT.DateRequested:dd-MMM-yyyy HH:mm:ss}<br>";
                body += $"R Notes : {HttpUtility.HtmlEncode(ArchiveT.RequestNotes)}<br>";
                if (ArchiveT.ReviewedBy != null) body += $"Reviewed By : {ArchiveT.ReviewedBy:#,##0}<br>";
                if (ArchiveT.ApprovedBy != null) body += $"Approved By : {ArchiveT.ApprovedBy:#,##0}<br>";
                if (ArchiveT.SupportFK != null) body += $"SupportFK : {ArchiveT.SupportFK:#,##0}<br>";
                // The query text is always included. It is HTML-encoded so the SQL shows literally
                // instead of being read as markup.
                body += $"Query : {HttpUtility.HtmlEncode(ArchiveT.DeleteSqlCmd)}<br>";
                if (ArchiveT.DateCompleted != null) body += $"Date Completed : {ArchiveT.DateCompleted:dd-MMM-yyyy HH:mm:ss}<br>";
                if (ArchiveT.ExecutionResult != null) body += $"Execution Result : {HttpUtility.HtmlEncode(ArchiveT.ExecutionResult)}<br>";
                if (ArchiveT.SysRef != null) body += $"SysRef : {HttpUtility.HtmlEncode(ArchiveT.SysRef)}<br>";

                string sender = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(TargetEmail, sender, "", "", body, "[Auto Sent] ERP SYSTEM [" + Customer.ToUpper() + "]: Sql Delete Request", isHTML: true);
            }
            #endregion


            #region SMS
            if (phonenum != "")
            {
                string body = $"SqlChangeDeleteRequests notice from {Customer}. Please inform the concerned person to read the email.";

                await Utils.SendSMS(phonenum, body, "", ExtSMSService.MobilePhone);
            }
            #endregion
        }

        /// <summary>
        /// This method differs from the three above in three ways. It looks up recipients under the
        /// literal name "SqlChangeDeleteDetails" rather than a _TableName property. Its opening
        /// line names DBName and the action. Each field line starts with &lt;br&gt; instead of
        /// ending with one.
        /// </summary>
        public static async Task NotifySqlChangeDeleteDetailsChange(SqlChangeDeleteDetails ArchiveT, Utils.CrudAction PointAction, string DBName, bool IsSQLCmd = false)
        {
            string Customer = Utils.GetClientName();
            string TargetEmail = "";
            string phonenum = "";
            (TargetEmail, phonenum) = await Utils.GetEmailSmsAddress("SqlChangeDeleteDetails", ArchiveT.EntryID, TargetEmail, phonenum);

            #region Email

            if (TargetEmail != "")
            {
                // In this nested conditional, any action other than Create or Edit is worded as
                // "Deleted". For example, DBName "Sales" with Edit gives "A Sales
                // SqlChangeDeleteRequests was Updated". The text is encoded because DBName is
                // inserted as-is.
                string activity = (PointAction == Utils.CrudAction.Create) ? $"A new {DBName} SqlChangeDeleteRequests was Created" : (PointAction == Utils.CrudAction.Edit) ? $"A {DBName} SqlChangeDeleteRequests was Updated" : $"A {DBName} SqlChangeDeleteRequests was Deleted";
                string body = $"Hello, <br><br>{HttpUtility.HtmlEncode(activity)}";

                body += $"<br>EntryID : {ArchiveT.EntryID}";
                if (PointAction == Utils.CrudAction.Create) body += $"<br>Created By : {HttpUtility.HtmlEncode(ArchiveT.CreatedBy)}";
                if (PointAction == Utils.CrudAction.Edit) body += $"<br>Updated By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}";
                if (PointAction == Utils.CrudAction.Delete) body += $"<br>Deleted By : {HttpUtility.HtmlEncode(ArchiveT.UpdatedBy)}";

                body += $"<br>Table : {HttpUtility.HtmlEncode(ArchiveT.ObjectName)}";
                // Here RequestedBy uses the grouped number format, whereas the audit notice
                // HTML-encodes it as text.
                body += $"<br>R By : {ArchiveT.RequestedBy:#,##0}";
                body += $"<br>R On : {ArchiveT.DateTimeRequested:dd-MMM-yyyy HH:mm:ss}";
                body += $"<br>R Notes : {HttpUtility.HtmlEncode(ArchiveT.RequestNotes)}";
                if (ArchiveT.ReviewedBy != null) body += $"<br>Reviewed By : {ArchiveT.ReviewedBy:#,##0}";
                if (ArchiveT.ApprovedBy != null) body += $"<br>Approved By : {ArchiveT.ApprovedBy:#,##0}";
                if (ArchiveT.SqlCmdFK != null) body += $"<br>SqlCmdFK : {ArchiveT.SqlCmdFK:#,##0}";
                // PrimaryKeyValue, FieldName, OldValue and NewValue are always written, so a
                // change shows its before and after values even when they are null or empty.
                body += $"<br>PrimaryKeyValue : {HttpUtility.HtmlEncode(ArchiveT.PrimaryKeyValue)}";
                body += $"<br>FieldName : {HttpUtility.HtmlEncode(ArchiveT.FieldName)}";
                body += $"<br>OldValue : {HttpUtility.HtmlEncode(ArchiveT.OldValue)}";
                body += $"<br>NewValue : {HttpUtility.HtmlEncode(ArchiveT.NewValue)}";
                if (ArchiveT.DateCompleted != null) body += $"<br>Date Completed : {ArchiveT.DateCompleted:dd-MMM-yyyy HH:mm:ss}";
                if (ArchiveT.ExecutionResult != null) body += $"<br>Execution Result : {HttpUtility.HtmlEncode(ArchiveT.ExecutionResult)}";
                if (ArchiveT.SysRef != null) body += $"<br>SysRef : {HttpUtility.HtmlEncode(ArchiveT.SysRef)}";

                string sender = await CommonBusinessLogic.GetUserEmail();
                // This reuses the same subject as the delete audit notice, so the two kinds of
                // email are not told apart by subject.
                await Utils.SendMail(TargetEmail, sender, "", "", body, "[Auto Sent] ERP SYSTEM [" + Customer.ToUpper() + "]: Sql Delete Request", isHTML: true);
            }
            #endregion


            #region SMS
            if (phonenum != "")
            {
                // The same activity sentence is built again for the SMS. It is not HTML-encoded
                // here because the SMS is plain text.
                string activity = (PointAction == Utils.CrudAction.Create) ? $"A new {DBName} SqlChangeDeleteRequests was Created" : (PointAction == Utils.CrudAction.Edit) ? $"A {DBName} SqlChangeDeleteRequests was Updated" : $"A {DBName} SqlChangeDeleteRequests was Deleted";
                // The client name is fetched again here rather than reusing Customer, and it leads
                // the message.
                string body = $"{Utils.GetClientName()}: {activity}. Please inform the concerned person to read the email.";

                await Utils.SendSMS(phonenum, body, "", ExtSMSService.MobilePhone);
            }
            #endregion
        }

        #endregion
    }
}
