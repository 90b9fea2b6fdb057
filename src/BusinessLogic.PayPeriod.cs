/*
 * Sends an e-mail and an SMS about a pay period record after a create, edit or delete.
 * GetEmailSmsAddress supplies the addresses, and an empty string skips that channel. The HTML body
 * holds the action, who performed it, the encoded period text and the optional organization code.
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
        private async static Task InformPayPeriod(PayPeriod rec, CrudAction action) {

            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            #region EMAIL
            if (email != "") {

                // Every action other than Create or Edit falls through to the deleted subject.
                string mssg = "", eMssg, subject = action == CrudAction.Create ? "NEW PAY PERIOD CREATED" :
                              action == CrudAction.Edit ? "PAY PERIOD UPDATED" : "PAY PERIOD DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                // Exactly one of these lines adds text for the three known actions. A delete
                // credits UpdatedBy.
                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";

                // Period is always printed. When it is null, the label is followed by an empty
                // value.
                mssg += " Period  : " + HtmlEncodeField(rec.Period) + " <Br><br>";

                if (rec.SysRef != null)
                    mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";

                eMssg = mssg;

                string u = await GetUserEmail();

                // The subject upper-cases the client name, so client "north" gives "NEW PAY PERIOD
                // AT NORTH".
                await SendMail(email, u, "", "", mssg,
                               "NEW PAY PERIOD AT " + cName.ToUpper(), true, "");
            }
            #endregion

            #region SMS
            if (cell != "") {

                // Unlike the other notices, this SMS text ends right after the client name, with
                // no trailing comma.
                string txt = "New Pay Period created at ErpWeb by " + cName + "";

                await SendSMS(cell, txt);
            }


            #endregion
        }
    }
}
