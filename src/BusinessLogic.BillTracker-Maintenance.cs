/*
 * Sends email and SMS notifications after bill tracker, bill tracker attachment type, bill tracker
 * attachment and maintenance records are created, edited or deleted. Each NotifyAfterPost looks up
 * the recipient addresses for the record's table and entry, then handles email and SMS separately,
 * and skips a channel whose address is empty. The email body is a run of labelled fields separated
 * by <br>, and the bill tracker and maintenance bodies also get links to attachment files that
 * exist on disk under ~/Images. The links are built from HttpContext.Current, so these methods
 * expect to run inside a web request. An attachment's email is delegated to its parent bill
 * tracker's notifier.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    public partial class BusinessLogic {

        private static async Task BeforePost(BillTracker billTracker, MyCode.Utils.CrudAction crudAction) {
        }

        private static async Task BeforePost(BillTrackerAttachment billTrackerAttachment, MyCode.Utils.CrudAction crudAction) {
        }

        public static async Task NotifyAfterPost(BillTracker billTracker, MyCode.Utils.CrudAction crudAction, string strTitle, bool blEmailRAL) {
            var strDatabaseName = MyCode.Utils.GetClientName();

            string strEmailAddress = "";
            // Both strings start empty and are replaced by the lookup result for this table and
            // EntryID. An empty email or SMS address later turns that channel off.
            string strSMSAddress = "";
            (strEmailAddress, strSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(billTracker._TableName, billTracker.EntryID, strEmailAddress, strSMSAddress);

            // The email block and the SMS block below are independent, so a record can get only an
            // SMS, only an email, both or neither.
            if (strEmailAddress != "") {
                string strMsgBody = "";
                strMsgBody += "Ref: " + billTracker.EntryID.ToString() + "<br>";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy. Any other
                // CrudAction adds no user line.
                if (crudAction == MyCode.Utils.CrudAction.Create) strMsgBody += "Created by: " + billTracker.CreatedBy.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) strMsgBody += "Updated by: " + billTracker.UpdatedBy.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) strMsgBody += "Deleted by: " + billTracker.UpdatedBy.ToString() + "<br>";

                strMsgBody += "BillAccount: " + billTracker.BillAccountFK.ToString() + "<br>";
                strMsgBody += "BillPeriod: " + billTracker.BillPeriodFK.ToString() + "<br>";
                // "#0.00" always shows at least one integer digit and two decimals, so 5 gives
                // "5.00" and 1234.5 gives "1234.50". "d" is the current culture's short date.
                strMsgBody += "AmountDue: " + billTracker.AmountDue.ToString("#0.00") + "<br>";
                strMsgBody += "DateDue: " + billTracker.DateDue.ToString("d") + "<br>";
                // Balance is nullable and its line is left out when it has no value. SysRef is
                // likewise added only when it is non-null.
                if (billTracker.Balance != null) strMsgBody += "Balance: " + billTracker.Balance.Value.ToString("#0.00") + "<br>";
                if (billTracker.SysRef != null) strMsgBody += "SysRef: " + billTracker.SysRef + "<br>";

                var billTrackerAttachment = await billTracker.BillTrackerAttachmentBillTrackerFKs();
                // The attachment folder is searched only when at least one attachment record
                // exists for this bill tracker.
                if (billTrackerAttachment.Any()) {
                    billTrackerAttachment = null;

                    // Files are expected under ~/Images/<client name>/<EntryID>. If that folder is
                    // missing, no links are added, even though attachment records exist.
                    var PhyPath = HttpContext.Current.Server.MapPath("~/Images/" + strDatabaseName + "/" + billTracker.EntryID.ToString());
                    if (System.IO.Directory.Exists(PhyPath)) {
                        strMsgBody += "<br>";

                        var PhyNet = HttpContext.Current.Server.MapPath("~/Images");
                        var NetPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Images";
                        // The physical ~/Images root is replaced by the current request's scheme,
                        // authority and /Images, and backslashes become forward slashes, so links use
                        // whatever host served this request.
                        var Attachments = PhyPath.Replace(PhyNet, NetPath).Replace("\\", "/");

                        billTrackerAttachment = await billTracker.BillTrackerAttachmentBillTrackerFKs();
                        foreach (var item in billTrackerAttachment) {
                            if (item == null) continue;
                            // Records whose file is not in the folder are skipped, so the email
                            // links only to files that are actually present.
                            if (System.IO.File.Exists(System.IO.Path.Combine(PhyPath, item.Filename)) == false) continue;

                            // UrlEncode writes spaces as '+', which is turned into %20 for use in
                            // a path. For example, "bill scan.pdf" becomes "bill%20scan.pdf".
                            var strURL = Attachments + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            // The full URL is used both as the href and as the visible link text.
                            strMsgBody += "<a href=\"" + strURL + "\">" + strURL + "</a><br>";
                        }
                    }
                }

                // The current user's email goes in the second argument, not in the recipient list.
                // With title "Bill", client "demo" and Edit, the subject is "Bill: DEMO - Edit".
                await MyCode.Utils.SendMail(strEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "",
                    strMsgBody,
                    strTitle + ": " + strDatabaseName.ToUpper() + " - " + crudAction.ToString(),
                    true);
            }

            if (strSMSAddress != "") {
                // The SMS carries only the title and client name, with no record fields.
                await MyCode.Utils.SendSMS(strSMSAddress, strTitle + ": " + strDatabaseName, "", "0421Ned");
            }
        }

        private static async Task BeforePost(BillTrackerAttachmentType billTrackerAttachmentType, MyCode.Utils.CrudAction crudAction) {
        }

        /// <summary>
        /// Follows the bill tracker notifier but has no attachment section. The body lists only the
        /// reference, user, type name and IsRequired flag.
        /// </summary>
        public static async Task NotifyAfterPost(BillTrackerAttachmentType billTrackerAttachmentType, MyCode.Utils.CrudAction crudAction, string strTitle, bool blEmailRAL) {
            var strDatabaseName = MyCode.Utils.GetClientName();

            string strEmailAddress = "";
            string strSMSAddress = "";
            (strEmailAddress, strSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(billTrackerAttachmentType._TableName, billTrackerAttachmentType.EntryID, strEmailAddress, strSMSAddress);

            if (strEmailAddress != "") {
                string strMsgBody = "";
                strMsgBody += "Ref: " + billTrackerAttachmentType.EntryID.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Create) strMsgBody += "Created by: " + billTrackerAttachmentType.CreatedBy.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) strMsgBody += "Updated by: " + billTrackerAttachmentType.UpdatedBy.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) strMsgBody += "Deleted by: " + billTrackerAttachmentType.UpdatedBy.ToString() + "<br>";

                strMsgBody += "BillTrackerAttachmentTypeName: " + billTrackerAttachmentType.BillTrackerAttachmentTypeName + "<br>";
                strMsgBody += "IsRequired: " + billTrackerAttachmentType.IsRequired.ToString() + "<br>";

                await MyCode.Utils.SendMail(strEmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "",
                    strMsgBody,
                    strTitle + ": " + strDatabaseName.ToUpper() + " - " + crudAction.ToString(),
                    true);
            }

            if (strSMSAddress != "") {
                await MyCode.Utils.SendSMS(strSMSAddress, strTitle + ": " + strDatabaseName, "", "0421Ned");
            }
        }

        /// <summary>
        /// The attachment's own table and entry decide whether an email goes out at all. The email
        /// itself is produced by the parent bill tracker's notifier, which repeats the address
        /// lookup for the bill tracker table. The parent's recipients and body are therefore used,
        /// and the body includes the parent's full attachment list.
        /// </summary>
        private static async Task NotifyAfterPost(BillTrackerAttachment billTrackerAttachment, MyCode.Utils.CrudAction crudAction, string strTitle, bool blEmailRAL) {
            var strDatabaseName = MyCode.Utils.GetClientName();

            string strEmailAddress = "";
            string strSMSAddress = "";
            (strEmailAddress, strSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(billTrackerAttachment._TableName, billTrackerAttachment.EntryID, strEmailAddress, strSMSAddress);

            if (strEmailAddress != "") {
                // A BillTrackerFK of zero or less means there is no parent to notify, so no email
                // is sent even when addresses exist.
                if (billTrackerAttachment.BillTrackerFK > 0) {
                    await BusinessLogic.NotifyAfterPost(billTrackerAttachment.BillTrackerBillTrackerFK, crudAction, strTitle, blEmailRAL);
                }
            }

            // The SMS still goes to the attachment's own SMS addresses, independently of the
            // parent call above.
            if (strSMSAddress != "") {
                await MyCode.Utils.SendSMS(strSMSAddress, strTitle + ": " + strDatabaseName, "", "0421Ned");
            }
        }

        private static async Task BeforePost(Maintenance maintenance, MyCode.Utils.CrudAction crudAction) {
        }

        public static async Task NotifyAfterPost(Maintenance maintenance, MyCode.Utils.CrudAction crudAction, string strTitle, bool blEmailRAL) {
            var strDatabaseName = MyCode.Utils.GetClientName();

            string strEmailAddress = "";
            string strSMSAddress = "";
            (strEmailAddress, strSMSAddress) = await MyCode.Utils.GetEmailSmsAddress(maintenance._TableName, maintenance.EntryID, strEmailAddress, strSMSAddress);

            if (strEmailAddress != "") {
                string strMsgBody = "";
                // Here the Ref line is written only for Create, so edit and delete emails start
                // with the user line.
                if (crudAction == MyCode.Utils.CrudAction.Create) strMsgBody += "Ref: " + maintenance.EntryID.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Create) strMsgBody += "Created by: " + maintenance.CreatedBy.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) strMsgBody += "Updated by: " + maintenance.UpdatedBy.ToString() + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) strMsgBody += "Deleted by: " + maintenance.UpdatedBy.ToString() + "<br>";

                strMsgBody += "Storage: " + maintenance.StorageFK.ToString() + "<br>";
                strMsgBody += "MaintenanceType: " + maintenance.MaintenanceTypeFK.ToString() + "<br>";

                var maintenanceAttachment = await maintenance.MaintenanceAttachmentMaintenanceFKs();
                if (maintenanceAttachment.Any()) {
                    maintenanceAttachment = null;

                    // Unlike the bill tracker path, the maintenance folder has a table-name
                    // segment: ~/Images/<client>/<table>/<EntryID>.
                    var PhyPath = HttpContext.Current.Server.MapPath("~/Images/" + strDatabaseName + "/" + maintenance._TableName + "/" + maintenance.EntryID.ToString());
                    if (System.IO.Directory.Exists(PhyPath)) {
                        strMsgBody += "<br>";

                        var PhyNet = HttpContext.Current.Server.MapPath("~/Images");
                        var NetPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Images";
                        // As in the bill tracker notifier, the physical ~/Images root is replaced
                        // with the request's scheme, authority and /Images, and backslashes become
                        // forward slashes.
                        var Attachments = PhyPath.Replace(PhyNet, NetPath).Replace("\\", "/");

                        maintenanceAttachment = await maintenance.MaintenanceAttachmentMaintenanceFKs();
                        foreach (var item in maintenanceAttachment) {
                            if (item == null) continue;
                            if (System.IO.File.Exists(System.IO.Path.Combine(PhyPath, item.Filename)) == false) continue;

                            var strURL = Attachments + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            strMsgBody += "<a href=\"" + strURL + "\">" + strURL + "</a><br>";
                        }
                    }
                }

                // The current user's email is appended to the recipient list with a ';' separator,
                // so the user gets the mail as a direct recipient. For this reason the second
                // SendMail argument is left empty.
                strEmailAddress += ";" + await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(strEmailAddress, "" ,"", "",
                    strMsgBody,
                    strTitle + ": " + strDatabaseName.ToUpper() + " - " + crudAction.ToString(),
                    true);
            }

            if (strSMSAddress != "") {
                // This SMS upper-cases the client name, which the other SMS messages in this file
                // do not.
                await MyCode.Utils.SendSMS(strSMSAddress, strTitle + ": " + strDatabaseName.ToUpper(), "", "0421Ned");
            }
        }
    }
}
