/*
 * Sends an e-mail and an SMS announcing a create, edit or delete of a pay run record. Addresses
 * come from GetEmailSmsAddress, keyed by table name and entry ID, and each channel is skipped when
 * its address is empty. The HTML body gives the assessment date, the pay period key, the optional
 * period worked, the two flags and the organization code. It is then sent with the current user's
 * e-mail as the second argument.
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
        private async static Task InformPayRun(PayRun rec, CrudAction action) {

            #region EMAIL/SMS
            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            if (email != "") {

                // Any action that is neither Create nor Edit gets the deleted subject line.
                string mssg = "", eMssg, subject = action == CrudAction.Create ? "NEW PAY RUN CREATED" :
                              action == CrudAction.Edit ? "PAY RUN UPDATED" : "PAY RUN DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";

                // "dd-MMM-yyyy" writes a two-digit day, the culture's abbreviated month name and a
                // four-digit year.
                mssg += " Assesment Date : " + rec.AssesmentDate.ToString("dd-MMM-yyyy") + " <Br><br>";
                mssg += " Processed : " + rec.AssesmentDate.ToString("dd-MMM-yyyy") + " <Br><br>";
                mssg += " Pay Period  : " + rec.PayPeriodFK.ToString() + " <Br><br>";
                // PeriodWorked is optional and its line is left out when it is null.
                if (rec.PeriodWorked != null) mssg += " Period Worked   : " + HtmlEncodeField(rec.PeriodWorked) + " <Br><br>";
                // A bool's ToString gives "True" or "False", so both flags print in those words.
                mssg += " Include Net To Zero : " + rec.IncludeNetToZero.ToString() + " <Br><br>";
                mssg += " Closed : " + rec.IsClosed.ToString() + " <Br><br>";

                if (rec.SysRef != null)
                    mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";

                eMssg = mssg;

                string u = await GetUserEmail();

                // The subject upper-cases the client name. Client "north" gives "NEW PAY RUN AT
                // NORTH".
                await SendMail(email, u, "", "", mssg,
                               "NEW PAY RUN AT " + cName.ToUpper(), true, "");
            }
            #endregion

            #region  SMS
            // The SMS is sent whenever a cell address exists, whether or not an e-mail went out.
            if (cell != "") {

                string txt = "New Pay Run created at ErpWeb by " + cName + ", ";
                txt += "";

                await SendSMS(cell, txt);
            }

            #endregion

        }
    }
}
