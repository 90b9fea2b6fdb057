/*
 * Sends email and SMS notices after four kinds of record are saved: plot ownership change
 * processing steps, loan reconciliations, probate asset debtors and probate expenses. Each handler
 * first asks GetEmailSmsAddress for an email address and a mobile number tied to the record's
 * table and EntryID. If an address comes back, it builds an HTML summary of the record's fields
 * and mails it from the current user's address. If a mobile number comes back, it then sends a
 * one-line SMS. The plot handler also queries the previous and new owners of the linked ownership
 * change, adds both lists to the summary and mails the first new-owner contact directly before the
 * main summary goes out.
 */
using System;
using System.Linq;
using System.IO;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Security;

using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region code PlotOwnerShipChangeProcessing

        /// <summary>
        /// Notifies about a processing step on a plot ownership change. _CrudAction decides which
        /// audit row appears: Created By, Updated By or Deleted By. Any other action value adds
        /// none of the three.
        /// </summary>
        public static async Task OnCreatePlotOwnerShipChangeProcessingCompleted(PlotOwnerShipChangeProcessing _PlotOwnerShipChangeProcessing, CrudAction _CrudAction)
        {
            // The client name is upper-cased into the email text and also used in the SMS wording.
            string _cn = Utils.GetClientName();

            #region send email and sms notification
            // Both start empty and are replaced by the tuple from GetEmailSmsAddress. An empty
            // string afterwards means that channel is skipped.
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_PlotOwnerShipChangeProcessing._TableName, _PlotOwnerShipChangeProcessing.EntryID, _email, _mobile);

            // Everything inside, including the owner queries and the direct email to the new
            // owner, runs only when an email address was found.
            if (_email != "")
            {
                string msg1 = "";

                msg1 += "<DIV style='width: 1800px;'>";

                // The verbatim interpolated string has no placeholders. The EntryID is appended by
                // plain concatenation, as every later value is.
                msg1 += @$"<table style='font-size: 12px; width: 100%'>
                    <tr>
                        <td valign=top>
                            <table class='table table-hover' style='width: 500px;' border=0>
                                <tr><td><b>PlotOwnerShipChangeProcessing ID</b></td><td>" + _PlotOwnerShipChangeProcessing.EntryID + @"</td></tr>";

                if (_CrudAction == CrudAction.Create) msg1 += "<tr><td><b>Created By</b></td><td>" + HttpUtility.HtmlEncode(_PlotOwnerShipChangeProcessing.CreatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Edit) msg1 += "<tr><td><b>Updated By</b></td><td>" + HttpUtility.HtmlEncode(_PlotOwnerShipChangeProcessing.UpdatedBy) + "</td></tr>";
                // A delete is attributed to UpdatedBy, so the row shows whoever last set that
                // field on the record.
                if (_CrudAction == CrudAction.Delete) msg1 += "<tr><td><b>Deleted By</b></td><td>" + HttpUtility.HtmlEncode(_PlotOwnerShipChangeProcessing.UpdatedBy) + "</td></tr>";

                msg1 += "<tr><td><b>PlotOwnerShipChange ID</b></td><td>" + _PlotOwnerShipChangeProcessing.PlotOwnerShipChangeFK + @"</td></tr>";
                msg1 += "<tr><td><b>PlotOwnerShipChangeProcessingAction ID</b></td><td>" + _PlotOwnerShipChangeProcessing.PlotOwnerShipChangeProcessingActionFK + @"</td></tr>";
                msg1 += "<tr><td><b>Action By</b></td><td>" + HttpUtility.HtmlEncode(_PlotOwnerShipChangeProcessing.ActionBy) + "</td></tr>";
                // The "dd-MM-yyyy" pattern gives a two-digit day, a two-digit month and a
                // four-digit year joined by hyphens. DateStarted is always shown, while
                // DateCompleted appears only when it has a value.
                msg1 += "<tr><td><b>Date Started</b></td><td>" + _PlotOwnerShipChangeProcessing.DateStarted.ToString("dd-MM-yyyy") + "</td></tr>";
                if (_PlotOwnerShipChangeProcessing.DateCompleted.HasValue) msg1 += "<tr><td><b>Date Completed</b></td><td>" + _PlotOwnerShipChangeProcessing.DateCompleted.Value.ToString("dd-MM-yyyy") + "</td></tr>";
                // A null Notes or SysRef drops the row, but an empty string still adds a row with
                // an empty cell.
                if (_PlotOwnerShipChangeProcessing.Notes != null) msg1 += "<tr><td><b>Notes</b></td><td>" + HttpUtility.HtmlEncode(_PlotOwnerShipChangeProcessing.Notes) + "</td></tr>";
                if (_PlotOwnerShipChangeProcessing.SysRef != null) msg1 += "<tr><td><b>SysRef</b></td><td>" + HttpUtility.HtmlEncode(_PlotOwnerShipChangeProcessing.SysRef) + "</td></tr>";

                //owners of the plot
                string sql = "";
                // The query lists each contact of the change's previous owner together with the
                // plot number. Rows soft-deleted in the change, plot or contact view are left out.
                sql += "SELECT ";
                sql += "c.FullName, c.ContactName, c.Email, ";
                sql += "p.PlotNumber ";
                sql += "FROM PlotOwnerShipChange o ";
                sql += "INNER JOIN Plot p ON p.EntryID = o.PlotFK ";
                // The change ID is put into the join condition rather than the WHERE clause, which
                // filters the same way for an inner join. "PreviousOwnerFK" appears only here in
                // the text, so the Replace below can swap it to reuse the whole query.
                sql = sql + "INNER JOIN VW_CustomerContact c ON c.CustomerFK = o.PreviousOwnerFK AND o.EntryID = " + _PlotOwnerShipChangeProcessing.PlotOwnerShipChangeFK + " ";
                sql += "WHERE ";
                sql += "o.Deleted = 0 ";
                sql += "AND p.Deleted = 0 ";
                sql += "AND c.Deleted = 0 ";
                sql += "ORDER BY ";
                sql += "c.FullName";

                // A null table and an empty table are treated alike, and both add the "not found"
                // paragraph.
                DataTable dt = await Utils.GetDTAsync(sql, false, "", "");
                if (dt == null || dt.Rows.Count == 0)
                {
                    msg1 += "<p>No previous owner found.</p>";
                }
                else
                {
                    msg1 += "<h4>Previous Owner</h4>";
                    // One table row per contact is rendered, ordered by FullName because of the
                    // query's ORDER BY.
                    msg1 += Utils.HtmlTableFromDataTable(dt, "Previous Owner", "table table-hover");
                }

                // The same query is run with the join switched to the new owner's column. dt is
                // reused, so the previous-owner table is no longer held.
                dt = await Utils.GetDTAsync(sql.Replace("PreviousOwnerFK", "NewOwnerFK"), false, "", "");
                if (dt == null || dt.Rows.Count == 0)
                {
                    msg1 += "<p>No new owner found.</p>";
                }
                else
                {
                    msg1 += "<h4>New Owner</h4>";
                    // Only Rows[0] is used below, the contact whose FullName sorts first. Other
                    // contacts of the new owner get no direct email.
                    msg1 += Utils.HtmlTableFromDataTable(dt, "New Owner", "table table-hover");

                    //notify the new owner
                    string msg2 = "";
                    // msg2 is a separate, shorter body for the new owner. It holds only the change
                    // ID, plot number and name, not the audit rows in msg1.
                    msg2 += "<table class='table table-hover' style='font-size: 12px; width: 500px;' border=0>";
                    msg2 += "<tr><td><b>PlotOwnerShipChange ID</b></td><td>" + _PlotOwnerShipChangeProcessing.PlotOwnerShipChangeFK + "</td></tr>";
                    msg2 += "<tr><td><b>Plot Number</b></td><td>" + HttpUtility.HtmlEncode(dt.Rows[0]["PlotNumber"]?.ToString()) + "</td></tr>";
                    msg2 += "<tr><td><b>Name</b></td><td>" + HttpUtility.HtmlEncode(dt.Rows[0]["FullName"]?.ToString()) + "</td></tr>";
                    msg2 += "</table>";

                    // A blank Email value falls back to a fixed no-reply address, so a mail is
                    // still sent. A database null also converts to an empty string here.
                    string _OwnerEmail = dt.Rows[0]["Email"].ToString() == "" ? "noreply@example.com" : dt.Rows[0]["Email"].ToString();
                    string _OwnerFromEmail = await CommonBusinessLogic.GetUserEmail();
                    // Unlike the summary mail, this call passes the contact's ContactName and ends
                    // with true, null, null. The text after the body carries the upper-cased
                    // client name followed by the owner's FullName.
                    await Utils.SendMail(_OwnerEmail, _OwnerFromEmail, dt.Rows[0]["ContactName"].ToString(), "", msg2, "\r\nMessage from: " + _cn.ToUpper() + " - " + dt.Rows[0]["FullName"]?.ToString(), true, null, null);
                }

                // The full summary goes to the looked-up address. It is sent after the optional
                // new-owner mail has been awaited.
                string _ToName_Email = _email;
                string _FromName_Email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToName_Email, _FromName_Email, "", "", msg1, "\r\nMessage from: " + _cn.ToUpper(), true, "", new string[] { });
            }

            // The SMS check is independent of the email branch, so a record with only a mobile
            // number still gets a text.
            if (_mobile != "")
            {
                // The SMS always says "created", whichever _CrudAction triggered the call.
                await Utils.SendSMS(_mobile, "PlotOwnerShipChangeProcessing entry transaction created on: " + _cn, "", Config.mobile, "", "");
            }
            #endregion //send email and sms
        }

        #endregion



        #region Loan Reconciliation

        /// <summary>
        /// Follows the same lookup, email-then-SMS order as the plot handler, but with no database
        /// queries of its own.
        /// </summary>
        public static async Task OnCreateLoanReconciliationCompleted(LoanReconciliation _LoanReconciliation, CrudAction _CrudAction, string _Command, bool _Executed)
        {
            string _cn = Utils.GetClientName();

            #region send email and sms notification
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_LoanReconciliation._TableName, _LoanReconciliation.EntryID, _email, _mobile);

            if (_email != "")
            {
                string msg1 = "";

                msg1 += "<DIV style='width: 1800px;'>";

                msg1 += @$"<table style='font-size: 12px; width: 100%'>
                <tr>
                    <td valign=top>
                        <table class='table table-hover' style='width: 500px;' border=0>
                            <tr><td><b>LoanReconciliation ID</b></td><td>" + _LoanReconciliation.EntryID + @"</td></tr>";

                if (_CrudAction == CrudAction.Create) msg1 += "<tr><td><b>Created By</b></td><td>" + HttpUtility.HtmlEncode(_LoanReconciliation.CreatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Edit) msg1 += "<tr><td><b>Updated By</b></td><td>" + HttpUtility.HtmlEncode(_LoanReconciliation.UpdatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Delete) msg1 += "<tr><td><b>Deleted By</b></td><td>" + HttpUtility.HtmlEncode(_LoanReconciliation.UpdatedBy) + "</td></tr>";

                // Nullable IDs are shown only when set, and the "#,##" pattern adds group
                // separators. For example, 12345 becomes "12,345" under a culture that uses
                // commas. A value of 0 becomes an empty string, because the pattern has no
                // required digit.
                if (_LoanReconciliation.IceCheckFK.HasValue) msg1 += "<tr><td><b>ICE Check ID</b></td><td>" + _LoanReconciliation.IceCheckFK.Value.ToString("#,##") + "</td></tr>";
                if (_LoanReconciliation.IcePaymentFK.HasValue) msg1 += "<tr><td><b>ICE Payment ID</b></td><td>" + _LoanReconciliation.IcePaymentFK.Value.ToString("#,##") + "</td></tr>";
                // Amount is always shown. A zero amount therefore yields an empty cell, for the
                // same reason as above.
                msg1 += "<tr><td><b>Amount</b></td><td>" + _LoanReconciliation.Amount.ToString("#,##") + @"</td></tr>";
                // CustomerBankAccountFK is concatenated without the "#,##" pattern, so it prints
                // with no separators.
                msg1 += "<tr><td><b>Cust Bank Account ID</b></td><td>" + _LoanReconciliation.CustomerBankAccountFK + @"</td></tr>";
                if (_LoanReconciliation.ObjectsFK.HasValue) msg1 += "<tr><td><b>Objects ID</b></td><td>" + _LoanReconciliation.ObjectsFK.Value.ToString("#,##") + "</td></tr>";
                if (_LoanReconciliation.Eid.HasValue) msg1 += "<tr><td><b>Employee ID</b></td><td>" + _LoanReconciliation.Eid.Value.ToString("#,##") + "</td></tr>";
                // ClientName is HTML-encoded like the other text fields, so markup characters in
                // it show as literal text.
                msg1 += "<tr><td><b>Client</b></td><td>" + HttpUtility.HtmlEncode(_LoanReconciliation.ClientName) + @"</td></tr>";
                if (_LoanReconciliation.SysRef != null) msg1 += "<tr><td><b>SysRef</b></td><td>" + HttpUtility.HtmlEncode(_LoanReconciliation.SysRef) + "</td></tr>";

                string _ToName_Email = _email;
                string _FromName_Email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToName_Email, _FromName_Email, "", "", msg1, "\r\nMessage from: " + _cn.ToUpper(), true, "", new string[] { });
            }

            // Sent after the email step, or on its own if no email address was found.
            if (_mobile != "")
            {
                await Utils.SendSMS(_mobile, "Loan Reconciliation entry transaction created on: " + _cn, "", Config.mobile, "", "");
            }
            #endregion //send email and sms
        }
        #endregion



        #region Probate Assets Debtors

        /// <summary>
        /// Summarises a debtor entry against a probate. The customer's name is read through loaded
        /// navigation properties rather than by a query.
        /// </summary>
        public static async Task OnCreateProbateAssetsDebtorsCompleted(ProbateAssetsDebtors _ProbateAssetsDebtors, CrudAction _CrudAction, string _Command, bool _Executed)
        {
            string _cn = Utils.GetClientName();

            #region send email and sms notification
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_ProbateAssetsDebtors._TableName, _ProbateAssetsDebtors.EntryID, _email, _mobile);

            if (_email != "")
            {
                string msg1 = "";
                msg1 += "<DIV style='width: 1800px;'>";

                msg1 += @$"<table style='font-size: 12px; width: 100%'>
                    <tr>
                        <td valign=top>
                            <table class='table table-hover' style='width: 500px;' border=0>
                                <tr><td><b>ProbateAssetsDebtors ID</b></td><td>" + _ProbateAssetsDebtors.EntryID + @"</td></tr>";

                if (_CrudAction == CrudAction.Create) msg1 += "<tr><td><b>Created By</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.CreatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Edit) msg1 += "<tr><td><b>Updated By</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.UpdatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Delete) msg1 += "<tr><td><b>Deleted By</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.UpdatedBy) + "</td></tr>";

                msg1 += "<tr><td><b>Probate ID</b></td><td>" + _ProbateAssetsDebtors.ProbateFK + @"</td></tr>";
                // CustomerCustomerFK must be non-null here, or the property access throws before
                // any mail is sent. The linked corporate or non-corporate object must also be
                // loaded whenever its FK has a value. If both FKs are set, two Customer Name rows
                // are added.
                if (_ProbateAssetsDebtors.CustomerCustomerFK.CorporateFK.HasValue) msg1 += "<tr><td><b>Customer Name</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + @"</td></tr>";
                if (_ProbateAssetsDebtors.CustomerCustomerFK.NoncorporateFK.HasValue) msg1 += "<tr><td><b>Customer Name</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + @"</td></tr>";
                // AmountReceivable uses the same "#,##" pattern, so a receivable of 0 shows as an
                // empty cell.
                msg1 += "<tr><td><b>Amount Receivable</b></td><td>" + _ProbateAssetsDebtors.AmountReceivable.ToString("#,##") + "</td></tr>";
                // DateDue is included only when it has a value, in day-month-year form.
                if (_ProbateAssetsDebtors.DateDue.HasValue) msg1 += "<tr><td><b>Date Due</b></td><td>" + _ProbateAssetsDebtors.DateDue.Value.ToString("dd-MM-yyyy") + "</td></tr>";
                if (_ProbateAssetsDebtors.Notes != null) msg1 += "<tr><td><b>Notes</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.Notes) + "</td></tr>";
                // The attachment ID also gets group separators, for example 1500 shown as "1,500".
                if (_ProbateAssetsDebtors.ProbateAttachmentFK.HasValue) msg1 += "<tr><td><b>ProbateAttachment ID</b></td><td>" + _ProbateAssetsDebtors.ProbateAttachmentFK.Value.ToString("#,##") + "</td></tr>";
                if (_ProbateAssetsDebtors.SysRef != null) msg1 += "<tr><td><b>SysRef</b></td><td>" + HttpUtility.HtmlEncode(_ProbateAssetsDebtors.SysRef) + "</td></tr>";

                string _ToName_Email = _email;
                string _FromName_Email = await CommonBusinessLogic.GetUserEmail();
                // Same argument pattern as the other summary mails: the looked-up address, the
                // current user as sender, and an empty attachment array.
                await Utils.SendMail(_ToName_Email, _FromName_Email, "", "", msg1, "\r\nMessage from: " + _cn.ToUpper(), true, "", new string[] { });
            }

            if (_mobile != "")
            {
                // The table-specific wording only changes the prefix; the client name is appended
                // the same way as in the other handlers.
                await Utils.SendSMS(_mobile, "ProbateAssetsDebtors entry transaction created on: " + _cn, "", Config.mobile, "", "");
            }
            #endregion //send email and sms
        }
        #endregion


        #region Probate Expenses

        /// <summary>
        /// Summarises an expense booked against a probate. It sends email and SMS with the same
        /// gating as the other handlers.
        /// </summary>
        public static async Task OnCreateProbateExpensesCompleted(ProbateExpenses _ProbateExpenses, CrudAction _CrudAction, string _Command, bool _Executed)
        {
            string _cn = Utils.GetClientName();

            #region send email and sms notification
            string _email = "";
            string _mobile = "";

            (_email, _mobile) = await Utils.GetEmailSmsAddress(_ProbateExpenses._TableName, _ProbateExpenses.EntryID, _email, _mobile);

            if (_email != "")
            {
                string msg1 = "";
                msg1 += "<DIV style='width: 1800px;'>";

                msg1 += @$"<table style='font-size: 12px; width: 100%'>
                    <tr>
                        <td valign=top>
                            <table class='table table-hover' style='width: 500px;' border=0>
                                <tr><td><b>ProbateExpenses ID</b></td><td>" + _ProbateExpenses.EntryID + @"</td></tr>";

                if (_CrudAction == CrudAction.Create) msg1 += "<tr><td><b>Created By</b></td><td>" + HttpUtility.HtmlEncode(_ProbateExpenses.CreatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Edit) msg1 += "<tr><td><b>Updated By</b></td><td>" + HttpUtility.HtmlEncode(_ProbateExpenses.UpdatedBy) + "</td></tr>";
                if (_CrudAction == CrudAction.Delete) msg1 += "<tr><td><b>Deleted By</b></td><td>" + HttpUtility.HtmlEncode(_ProbateExpenses.UpdatedBy) + "</td></tr>";

                // ProbateFK and GeneralPaymentsFK are always printed. They are concatenated as
                // they stand, with no number formatting.
                msg1 += "<tr><td><b>Probate ID</b></td><td>" + _ProbateExpenses.ProbateFK + @"</td></tr>";
                msg1 += "<tr><td><b>GeneralPayments ID</b></td><td>" + _ProbateExpenses.GeneralPaymentsFK + @"</td></tr>";
                // This row's label is the raw property name. Its value is printed without the
                // "#,##" pattern used for IDs in the other handlers.
                if (_ProbateExpenses.HandoverToDeceasedEstateBeneficiaryFK.HasValue) msg1 += "<tr><td><b>HandoverToDeceasedEstateBeneficiaryFK</b></td><td>" + _ProbateExpenses.HandoverToDeceasedEstateBeneficiaryFK.Value + "</td></tr>";
                if (_ProbateExpenses.Notes != null) msg1 += "<tr><td><b>Notes</b></td><td>" + HttpUtility.HtmlEncode(_ProbateExpenses.Notes) + "</td></tr>";
                if (_ProbateExpenses.SysRef != null) msg1 += "<tr><td><b>SysRef</b></td><td>" + HttpUtility.HtmlEncode(_ProbateExpenses.SysRef) + "</td></tr>";

                string _ToName_Email = _email;
                string _FromName_Email = await CommonBusinessLogic.GetUserEmail();
                // Sent only after msg1 holds every present field, because the string is passed
                // once, at this point.
                await Utils.SendMail(_ToName_Email, _FromName_Email, "", "", msg1, "\r\nMessage from: " + _cn.ToUpper(), true, "", new string[] { });
            }

            if (_mobile != "")
            {
                // The mobile number comes from the same lookup as the email address. The last
                // three arguments repeat the pattern used by every SMS call here.
                await Utils.SendSMS(_mobile, "ProbateExpenses entry transaction created on: " + _cn, "", Config.mobile, "", "");
            }
            #endregion //send email and sms
        }
        #endregion
    }
}
