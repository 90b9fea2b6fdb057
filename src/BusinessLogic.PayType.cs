/*
 * Notifies by e-mail and SMS that a pay type record was created, edited or deleted.
 * GetEmailSmsAddress returns both addresses, and an empty address skips its channel. The e-mail
 * body lists the action, the user, the encoded pay type text and the optional organization code.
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
        private async static Task InformPayType(PayType rec, CrudAction action)
        {

            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            #region EMAIL
            if (email != "") {

                // Create and Edit are checked first, and every other action value gets the deleted
                // subject.
                string mssg = "", eMssg, subject = action == CrudAction.Create ? "NEW PAY TYPE CREATED" :
                              action == CrudAction.Edit ? "PAY TYPE UPDATED" : "PAY TYPE DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                // Only one of these lines adds text. A delete reports UpdatedBy, as with edits.
                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";


                // PayType1 holds the pay type text. It is printed without a null check, so a null
                // value leaves the label empty.
                mssg += " Pay type  : " + HtmlEncodeField(rec.PayType1) + " <Br><br>";

                if (rec.SysRef != null)
                    mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";

                eMssg = mssg;

                string u = await GetUserEmail();

                // The subject carries the upper-cased client name, such as "NEW PAY TYPE AT NORTH"
                // for client "north".
                await SendMail(email, u, "", "", mssg,
                               "NEW PAY TYPE AT " + cName.ToUpper(), true, "");
            }
            #endregion

            #region  SMS
            if (cell != "") {

                // The SMS names only the client and runs separately from the e-mail branch.
                string txt = "New Pay Type created at ErpWeb by " + cName + ", ";
                txt += "";

                await SendSMS(cell, txt);
            }


            #endregion
        }
    }
}
