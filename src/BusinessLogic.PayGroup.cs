/*
 * Notifies by e-mail and SMS that a pay group record was created, edited or deleted.
 * GetEmailSmsAddress returns the two addresses for the record, and each channel runs only when its
 * address is non-empty. The e-mail reports who acted, the pay grade text, and the optional notes
 * and organization code.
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
        private async static Task InformPayGroup(PayGroup rec, CrudAction action, string extra, bool flag) {

            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            #region EMAIL
            if (email != "") {

                // Create and Edit are matched in turn, and any other action gets the deleted
                // subject.
                string mssg = "", subject = action == CrudAction.Create ? "NEW PAY GROUP CREATED" :
                                       action == CrudAction.Edit ? "PAY GROUP UPDATED" : "PAY GROUP DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";

                // PayGrade is printed with no null check, so a null value shows the label with an
                // empty value after encoding.
                mssg += " Pay grade  : " + HtmlEncodeField(rec.PayGrade) + " <Br><br>";
                if (rec.Notes != null) mssg += " Notes : " + HtmlEncodeField(rec.Notes) + " <Br><br>";
                if (rec.SysRef != null) mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";

                string u = await GetUserEmail();

                // The mail subject upper-cases the client name. A client named "north" gives "NEW
                // PAY GRADE AT NORTH".
                await SendMail(email, u, "", "", mssg,
                               "NEW PAY GRADE AT "  + cName.ToUpper(), true, "");
            }

            #endregion

            #region SMS
            // The SMS branch runs on its own, even when no e-mail address was found.
            if (cell != "") {

                string txt = "New Pay Grade created at ErpWeb by " + cName + ", ";
                txt += "";

                await SendSMS(cell, txt);
            }

            #endregion
        }
    }
}
