/*
 * Sends an e-mail and an SMS when an entitlement-utilised record is created, edited or deleted.
 * Addresses come from GetEmailSmsAddress, using the record's table name and entry ID, and an empty
 * address turns that channel off. The e-mail lists the parent entitlement, the employee's name,
 * the amount and date used, and the optional posting chart, notes and organization code. Free text
 * is encoded before it goes into the HTML.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CommonBusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        private async static Task InformPayGradeEntitlementUtilised(PayGradeEntitlementUtilised rec,
                                                                         CrudAction action, string extra, bool flag) {

            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            #region EMAIL
            if (email != "") {

                string mssg = "", subject = action == CrudAction.Create ? "NEW PAY GRADE ENTITLEMENT UTILISED CREATED" :
                              action == CrudAction.Edit ? "PAY GRADE ENTITLEMENT UTILISED UPDATED" : "PAY GRADE ENTITLEMENT UTILISED DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                // Only one of these lines can match. A delete shows UpdatedBy as the person who
                // removed the record.
                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";


                mssg += " Pay Grade Entitlement: " + rec.PayGradeEntitlementFK.ToString() + " <Br><br>";

                // EmployeeEmployeeFK must be loaded, or this throws. A null MiddleName adds
                // neither the name nor its space, so "Ann" and "Lee" print as "Ann Lee" with one
                // space.
                mssg += " Employee : " + rec.EmployeeFK.ToString() + " --- " +
                        HtmlEncodeField(rec.EmployeeEmployeeFK.FirstName) + " "
                     + (rec.EmployeeEmployeeFK.MiddleName != null ? HtmlEncodeField(rec.EmployeeEmployeeFK.MiddleName) + " " : "")
                     + HtmlEncodeField(rec.EmployeeEmployeeFK.LastName) + " <Br><br>";

                // "#,0" drops any fraction by rounding and groups thousands. A decimal 2500.75
                // prints as "2,501" under a culture that uses commas.
                mssg += " Amount Utilised : "  + rec.AmountUtilised.ToString("#,0") + " <Br><br>";
                // The month is written as the current culture's abbreviated name, such as "Mar" in
                // English.
                mssg += " Date Utilised : "    + rec.DateUtilised.ToString("dd-MMM-yyyy") + " <Br><br>";
                // The posting chart line appears only when PostingChartFK has a value, and it uses
                // the same grouping format as the amount.
                if (rec.PostingChartFK.HasValue)
                    mssg += " Posting Chart : " + rec.PostingChartFK.Value.ToString("#,0") + " <Br><br>";

                // Here a null note is left out altogether, where the entitlement notice prints an
                // empty Notes label.
                if (rec.Notes != null)   mssg += " Notes : "     + HtmlEncodeField(rec.Notes)     + " <Br><br>";
                if (rec.SysRef != null)  mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";

                string u = await GetUserEmail();

                await SendMail(email, u, "", "", mssg,
                               "NOTIFICATION FROM " + cName.ToUpper() + " : NEW PAY GRADE ENTITLEMENT UTILISED", true, "");
            }
            #endregion

            #region  SMS
            // The SMS is independent of the e-mail and carries only the client name.
            if (cell != "") {

                string txt = "New Pay Grade Entitlement Utilised created at ErpWeb by " + cName + ", ";

                await SendSMS(cell, txt);
            }

            #endregion
        }
    }
}
