/*
 * Builds and sends notification emails, and sometimes SMS messages, after license application
 * processing rows, processing actions, license fees and fee payments are created, edited or
 * deleted. Each after-save method builds an HTML table from the record's fields, adding one
 * "Created/Updated/Deleted By" row chosen by the CRUD action, and passes it to Utils.SendMail with
 * a footer string that closes the table. The processing and action notifications first look up a
 * staff email and mobile number and send only to whichever was found. Fee and payment notices go
 * to fixed recipients. The before-save check for actions rejects a sort order that is already in
 * use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Looks up the staff contacts for this processing row. If an email address is found, it
        /// queries the application's recorded actions and customer details and builds a staff
        /// summary from them. When the customer query returns a row, it also mails a short status
        /// notice to that customer's address. An SMS goes to the staff mobile number independently
        /// of the email branch.
        /// </summary>
        public static async Task LicenseApplicationProcessingSendEmail(LicenseApplicationProcessing oRec, Utils.CrudAction oCrudAction)
        {

            string ClientName = Utils.GetClientName();
            string StaffApplicantEmailAddress = "";
            string StaffApplicantMobileNo = "";

            (StaffApplicantEmailAddress, StaffApplicantMobileNo) = await Utils.GetEmailSmsAddress(oRec._TableName, oRec.EntryID, StaffApplicantEmailAddress, StaffApplicantMobileNo);

            // An empty address skips all email work, including the two queries and the customer
            // notice. The SMS check below still runs.
            if (StaffApplicantEmailAddress != "")
            {
                // The table is left open here. The footer passed to SendMail begins with
                // "</table>" and closes it.
                string xHTMLBody = "<html><head></head><body><table class=\"table\" style=\"font-size:12px;\">";
                xHTMLBody = xHTMLBody + "<tr><td>Entry ID:</td><td>" + oRec.EntryID.ToString() + "</td></tr>";
                // These three checks are exclusive, so at most one "By" row is added. Delete shows
                // UpdatedBy, because the record has no separate deleter field.
                if (oCrudAction == Utils.CrudAction.Create)
                    xHTMLBody = xHTMLBody + "<tr><td>Created By:</td><td>" + oRec.CreatedBy.ToString() + "</td></tr>";
                if (oCrudAction == Utils.CrudAction.Edit)
                    xHTMLBody = xHTMLBody + "<tr><td>Updated By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";
                if (oCrudAction == Utils.CrudAction.Delete)
                    xHTMLBody = xHTMLBody + "<tr><td>Deleted By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";

                xHTMLBody = xHTMLBody + "<tr><td>License-Application:</td><td>" + oRec.LicenseApplicationFK.ToString() + "</td></tr>";
                xHTMLBody = xHTMLBody + "<tr><td>Processing Action:</td><td>" + oRec.LicenseApplicationProcessingActionFK.ToString() + "</td></tr>";
                xHTMLBody = xHTMLBody + "<tr><td>Action By:</td><td>" + oRec.ActionBy.ToString() + "</td></tr>";
                // The "dd-MMM-yyyy HH:mm" format gives a two-digit day, an abbreviated month name,
                // a four-digit year and 24-hour time. The month name follows the current culture.
                xHTMLBody = xHTMLBody + "<tr><td>Date Started:</td><td>" + oRec.DateStarted.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
                // DateCompleted is nullable, so the row appears only once the step has a
                // completion time.
                if (oRec.DateCompleted != null)
                    xHTMLBody = xHTMLBody + "<tr><td>Date Completed:</td><td>" + oRec.DateCompleted.Value.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
                // Free-text fields are HTML-encoded before they are inserted, while numeric keys
                // and names are added as they are.
                if (oRec.Notes != null)
                    xHTMLBody = xHTMLBody + "<tr><td>Notes:</td><td>" + HttpUtility.HtmlEncode(oRec.Notes) + "</td></tr>";
                if (oRec.SysRef != null)
                    xHTMLBody = xHTMLBody + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(oRec.SysRef) + "</td></tr>";

                string xSQLString = "";
                xSQLString += "Select lat.ActionTitle, l.BISTRClientID, ";
                xSQLString += "lac.CustomerName, lac.NameOfPerson, lac.EmailAddress ";
                xSQLString += "from LicenseApplicationProcessingAction lapa, ";
                xSQLString += "LicenseApplicationProcessingActionTitle lat, ";
                xSQLString += "LicenseApplicationCustomers lac, License l ";
                // The customer row is picked by its EntryID, which equals this record's
                // LicenseApplicationFK. The License table is then matched on both the application
                // and the user key.
                xSQLString = xSQLString + "where lac.EntryID = " + oRec.LicenseApplicationFK.ToString() + " ";
                xSQLString += "and lac.LicenseApplicationFK = l.LicenseApplicationFK ";
                xSQLString += "and lac.BISTRUserFK = l.BISTRUserFK ";
                xSQLString += "and lapa.LicenseApplicationProcessingActionTitleFK = lat.EntryID ";
                // The subquery limits the listed actions to those referenced by at least one
                // processing row of this application. The result is then ordered by the action's
                // SortOrder.
                xSQLString += "and lapa.EntryID in (Select LicenseApplicationProcessingActionFK from LicenseApplicationProcessing ";
                xSQLString += "where LicenseApplicationFK = lac.EntryID) ";
                xSQLString += "order by lapa.SortOrder";

                // A null result and an empty table are handled the same way below.
                DataTable oData = await Utils.GetDTAsync(xSQLString, false);

                if (oData == null || oData.Rows.Count == 0)
                {
                    xHTMLBody = xHTMLBody + "<tr><td colspan=2>Sorry, No Action found</td></tr>";
                }
                else
                {
                    xHTMLBody = xHTMLBody + "<tr><td colspan=2>ACTION INFORMATION</td></tr>";
                    // The query rows are rendered as a nested table inside the staff body.
                    xHTMLBody = xHTMLBody + Utils.HtmlTableFromDataTable(oData, "Actions", "actions");
                }

                // The second query is the first query's text with every "BISTRUserFK" replaced by
                // "LicenseeFK", so the License table is joined on LicenseeFK instead. Its first
                // row supplies the customer details used below.
                DataTable oData2 = await Utils.GetDTAsync(xSQLString.Replace("BISTRUserFK", "LicenseeFK"), false);

                if (oData2 == null || oData2.Rows.Count == 0)
                {
                    xHTMLBody = xHTMLBody + "<tr><td colspan=2>Sorry, No Application Found</td></tr>";
                }
                else
                {
                    xHTMLBody = xHTMLBody + "<tr><td colspan=2>APPLICATION</td></tr>";
                    xHTMLBody = xHTMLBody + Utils.HtmlTableFromDataTable(oData2, "Application", "application");

                    string xMsg = "";
                    // The customer message is a separate, shorter body. It leaves out the
                    // staff-only fields and the action list.
                    xMsg += "<html><head></head><body><table class=\"table\" style=\"font-size:12px;\"><tr><td colspan=2>APPLICATION UPDATE</td></tr>";
                    xMsg = xMsg + "<tr><td>APPLICATION FROM:</td><td>" + oRec.LicenseApplicationFK.ToString() + "</td></tr>";
                    // A database null comes back as DBNull, whose ToString is empty, so these
                    // cells render blank rather than failing.
                    xMsg = xMsg + "<tr><td>Details:</td><td>" + HttpUtility.HtmlEncode(oData2.Rows[0]["BISTRClientID"]?.ToString()) + "</td></tr>";
                    xMsg = xMsg + "<tr><td>DIRECTION-OWNER:</td><td>" + HttpUtility.HtmlEncode(oData2.Rows[0]["CustomerName"]?.ToString()) + "</td></tr>";
                    xMsg += "<tr><td colspan=2>The status of your application has changed.</td></tr>";

                    // The sender name falls back to "Licensing" when NameOfPerson is empty, which
                    // also covers a database null.
                    string xSenderName = oData2.Rows[0]["NameOfPerson"].ToString() == "" ? "Licensing" : oData2.Rows[0]["NameOfPerson"].ToString();

                    var oLocation = await CommonBusinessLogic.GetUserEmail();

                    // The recipient is the EmailAddress of the first result row. The footer adds
                    // the encoded customer name after the closing table.
                    await Utils.SendMail(xSenderName, oLocation, oData2.Rows[0]["EmailAddress"].ToString(), "", xMsg, "</table> (Please do not reply to this email. Email is unattended)<p>Thank you<p>The " + ClientName.ToUpper() + " Team" + "<p>Note: " + HttpUtility.HtmlEncode(oData2.Rows[0]["CustomerName"]?.ToString()), true, null, null);
                }

                // For the staff notice, the looked-up staff email address itself is passed as the
                // sender name.
                string xStaffSenderName = StaffApplicantEmailAddress;

                var oStaffLocation = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(xStaffSenderName, oStaffLocation, "", "", xHTMLBody, "</table> (Please do not reply to this email. Email is unattended)<p>Thank you<p>The " + ClientName.ToUpper() + " Team" + "</body></html>", true);
            }

            //And send a message...
            if (StaffApplicantMobileNo != "")
                await Utils.SendSMS(StaffApplicantMobileNo, "Application Action has changed. FROM " + ClientName + ".", "");
        }

        /// <summary>
        /// Runs before an action is saved. It requires a sort order and throws if any existing
        /// action already has the same one, whatever the CRUD action is.
        /// </summary>
        public static async Task LicenseApplicationProcessingActionBeforCrudMethod(LicenseApplicationProcessingAction oRec, Utils.CrudAction oCrudAction)
        {
            if (String.IsNullOrEmpty(oRec.SortOrder)) throw new Exception("Sort Order is nothing. Please look at LicenseApplicationProcessingActionTitle");

            // Single quotes are doubled so the value stays inside the SQL string literal. For
            // example, A'1 becomes 'A''1'.
            List<LicenseApplicationProcessingAction> iLogMsgs = await CRUD.LicenseApplicationProcessingAction("where SortOrder='" + oRec.SortOrder.Replace("'", "''") + "'", 1, 10);

            // A null or empty result passes. Any match throws and stops the save.
            if (iLogMsgs != null && iLogMsgs.Count > 0) throw new Exception("This Action has already been performed...[Sort Order Clash].");
        }

        /// <summary>
        /// Follows the same contact lookup and email/SMS split as the processing notice, but lists
        /// only the action's own fields. It runs no queries and sends no customer mail.
        /// </summary>
        public static async Task LicenseApplicationProcessingActionAfterCrudMethod(LicenseApplicationProcessingAction oRec, Utils.CrudAction oCrudAction, string xUserID, bool xIsBulk)
        {
            string ClientName = Utils.GetClientName();
            string StaffApplicantEmailAddress = "";
            string StaffApplicantMobileNo = "";

            (StaffApplicantEmailAddress, StaffApplicantMobileNo) = await Utils.GetEmailSmsAddress(oRec._TableName, oRec.EntryID, StaffApplicantEmailAddress, StaffApplicantMobileNo);

            if (StaffApplicantEmailAddress != "")
            {
                string xHTMLBody = "<html><head></head><body><table class=\"table\" style=\"font-size:12px;\">";
                xHTMLBody = xHTMLBody + "<tr><td>Entry ID:</td><td>" + oRec.EntryID.ToString() + "</td></tr>";
                if (oCrudAction == Utils.CrudAction.Create)
                    xHTMLBody = xHTMLBody + "<tr><td>Created By:</td><td>" + oRec.CreatedBy.ToString() + "</td></tr>";
                if (oCrudAction == Utils.CrudAction.Edit)
                    xHTMLBody = xHTMLBody + "<tr><td>Updated By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";
                if (oCrudAction == Utils.CrudAction.Delete)
                    xHTMLBody = xHTMLBody + "<tr><td>Deleted By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";

                xHTMLBody = xHTMLBody + "<tr><td>Processing Action:</td><td>" + oRec.ProcessingActionFK.ToString() + "</td></tr>";
                if (oRec.ParentFK != null)
                    xHTMLBody = xHTMLBody + "<tr><td>Prior To:</td><td>" + oRec.ParentFK.Value.ToString("N") + "</td></tr>";
                xHTMLBody = xHTMLBody + "<tr><td>Action By:</td><td>" + oRec.ActionBy.ToString() + "</td></tr>";
                if (oRec.ActionRequired != null)
                    xHTMLBody = xHTMLBody + "<tr><td>Details:</td><td>" + HttpUtility.HtmlEncode(oRec.ActionRequired) + "</td></tr>";
                // Duration and its unit are always shown, with no null checks, unlike the optional
                // text fields.
                xHTMLBody = xHTMLBody + "<tr><td>Duration:</td><td>" + oRec.ExpectedDuration.ToString() + "</td></tr>";
                xHTMLBody = xHTMLBody + "<tr><td>Duration Unit:</td><td>" + oRec.DurationUnit.ToString() + "</td></tr>";
                if (oRec.SortOrder != null)
                    xHTMLBody = xHTMLBody + "<tr><td>SortOrder:</td><td>" + HttpUtility.HtmlEncode(oRec.SortOrder) + "</td></tr>";
                xHTMLBody = xHTMLBody + "<tr><td>Required:</td><td>" + oRec.IsRequired.ToString() + "</td></tr>";
                if (oRec.SysRef != null)
                    xHTMLBody = xHTMLBody + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(oRec.SysRef) + "</td></tr>";

                string xSenderNames = StaffApplicantEmailAddress;

                var oLocation = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(xSenderNames, oLocation, "", "", xHTMLBody, "</table> (Please do not reply to this email. Email is unattended)<p>Thank you<p>The " + ClientName.ToUpper() + " Team" + "</body></html>", true);
            }

            if (StaffApplicantMobileNo != "")
                await Utils.SendSMS(StaffApplicantMobileNo, "Processing Action has changed. FROM " + ClientName + ".", "");
        }

        public static async Task LicenseFeeBefCrudMethod(LicenseFee oRec, Utils.CrudAction oCrudAction)
        {
        }

        /// <summary>
        /// Sends a fee summary on every save, with no contact lookup and no SMS. The recipient is
        /// the fixed licensing mailbox given below.
        /// </summary>
        public static async Task LicenseFeeAftCrudMethod(LicenseFee oRec, Utils.CrudAction oCrudAction, string xUserID, bool xIsBulk)
        {
            string xHTMLBody = "<html><head></head><body><table class=\"table\" style=\"font-size:12px;\">";
            xHTMLBody = xHTMLBody + "<tr><td>Entry ID:</td><td>" + oRec.EntryID.ToString() + "</td></tr>";
            if (oCrudAction == Utils.CrudAction.Create)
                xHTMLBody = xHTMLBody + "<tr><td>Created By:</td><td>" + oRec.CreatedBy.ToString() + "</td></tr>";
            if (oCrudAction == Utils.CrudAction.Edit)
                xHTMLBody = xHTMLBody + "<tr><td>Updated By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";
            if (oCrudAction == Utils.CrudAction.Delete)
                xHTMLBody = xHTMLBody + "<tr><td>Deleted By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";


            xHTMLBody = xHTMLBody + "<tr><td>Licensed Customer:</td><td>" + oRec.LicensedCustomerFK.ToString() + "</td></tr>";
            // For a numeric amount, the "N" format adds group separators and two decimals, so
            // 1234.5 becomes 1,234.50 under an English culture.
            xHTMLBody = xHTMLBody + "<tr><td>Fee Amount Due:</td><td>" + oRec.AmountDue.ToString("N") + "</td></tr>";
            xHTMLBody = xHTMLBody + "<tr><td>Due Date:</td><td>" + oRec.DueDate.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
            // WebGUID is optional and HTML-encoded when present.
            if (oRec.WebGUID != null)
                xHTMLBody = xHTMLBody + "<tr><td>Web GUID:</td><td>" + HttpUtility.HtmlEncode(oRec.WebGUID) + "</td></tr>";

            xHTMLBody = xHTMLBody + "<tr><td>Paid:</td><td>" + oRec.IsFullyPaid.ToString() + "</td></tr>";
            if (oRec.SysRef != null)
                xHTMLBody = xHTMLBody + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(oRec.SysRef) + "</td></tr>";

            string ClientName = Utils.GetClientName();

            var oLocation = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail("Licensing", oLocation, "licensing@mail.example", "", xHTMLBody, "</table> (Please do not reply to this email. Email is unattended)<p>Thank you<p>The " + ClientName.ToUpper() + " Team" + "</body></html>", true);
        }

        public static async Task LicenseFeePaymentsBefCrudMethod(LicenseFeePayments oRec, Utils.CrudAction oCrudAction)
        {
        }

        /// <summary>
        /// Sends a payment summary on every save to the address held in Utils._EmailAddressPublic,
        /// with an empty sender name and no SMS.
        /// </summary>
        public static async Task LicenseFeePaymentsAftCrudMethod(LicenseFeePayments oRec, Utils.CrudAction oCrudAction, string xUserID, bool xIsBulk)
        {
            string ClientName = Utils.GetClientName();
            string xHTMLBody = "<html><head></head><body><table class=\"table\" style=\"font-size:12px;\">";
            xHTMLBody = xHTMLBody + "<tr><td>Entry ID:</td><td>" + oRec.EntryID.ToString() + "</td></tr>";
            if (oCrudAction == Utils.CrudAction.Create)
                xHTMLBody = xHTMLBody + "<tr><td>Created By:</td><td>" + oRec.CreatedBy.ToString() + "</td></tr>";
            if (oCrudAction == Utils.CrudAction.Edit)
                xHTMLBody = xHTMLBody + "<tr><td>Updated By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";
            if (oCrudAction == Utils.CrudAction.Delete)
                xHTMLBody = xHTMLBody + "<tr><td>Deleted By:</td><td>" + oRec.UpdatedBy.ToString() + "</td></tr>";

            // The payment method key is always shown. The merchant transaction ID is shown only
            // when it is not null.
            xHTMLBody = xHTMLBody + "<tr><td>Payment Method:</td><td>" + oRec.WTPaymentMethodFK.ToString() + "</td></tr>";
            if (oRec.WTMerchantTransactionID != null)
                xHTMLBody = xHTMLBody + "<tr><td>Merchant Transaction ID:</td><td>" + HttpUtility.HtmlEncode(oRec.WTMerchantTransactionID) + "</td></tr>";
            xHTMLBody = xHTMLBody + "<tr><td>Amount Paid:</td><td>" + oRec.AmountPaid.ToString("N") + "</td></tr>";

            if (oRec.SysRef != null)
                xHTMLBody = xHTMLBody + "<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(oRec.SysRef) + "</td></tr>";

            var oLocation = await CommonBusinessLogic.GetUserEmail();

            // The footer closes the table and the HTML document, matching the opening markup built
            // at the top of this method.
            await Utils.SendMail("", oLocation, Utils._EmailAddressPublic, "", xHTMLBody, "</table> (Please do not reply to this email. Email is unattended)<p>Thank you<p>The " + ClientName.ToUpper() + " Team" + "</body></html>", true);
        }
    }
}
