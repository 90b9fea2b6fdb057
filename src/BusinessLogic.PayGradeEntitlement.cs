/*
 * Builds and sends a notice that a pay grade entitlement record was created, edited or deleted.
 * GetEmailSmsAddress looks up the e-mail and SMS addresses by the record's table name and entry
 * ID, and each channel is skipped when its address is empty. The HTML body is built one field at a
 * time, with free text passed through HtmlEncodeField. It is then sent through SendMail, with the
 * current user's e-mail as the second argument.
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
        private async static Task InformPayGradeEntitlement(PayGradeEntitlement rec, CrudAction action,
                                                            string extra, bool flag) {

            #region EMAIL SMS
            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            if (email != "") {

                // Create and Edit are tested first, so every other action value takes the deleted
                // wording.
                string mssg = "", subject = action == CrudAction.Create ? "NEW PAY GRADE ENTITLEMENT CREATED" :
                              action == CrudAction.Edit ? "PAY GRADE ENTITLEMENT UPDATED" : "PAY GRADE ENTITLEMENT DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                // These three checks are exclusive, so only one "by" line is added. A delete
                // reports UpdatedBy, because no separate deleter field is read.
                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";

                mssg += " Pay Grade  : " + rec.PayGradeFK.ToString() + " <Br><br>";

                mssg += " Pay Entitlement  : " + rec.PayEntitlementFK.ToString() + " <Br><br>";

                // FrequencyFrequencyFK is dereferenced with no null check, so the related
                // frequency row must be loaded before this runs or the line throws.
                mssg += " Frequency  : " + rec.FrequencyFK.ToString() +
                      " --- "          + HtmlEncodeField(rec.FrequencyFrequencyFK.FrequencyName) + " <Br><br>";

                mssg += " Limit  : "  + rec.Limit.ToString() + " <Br><br>";
                if (rec.LimitBasis != null) mssg += " Limit Basis : " + HtmlEncodeField(rec.LimitBasis) + " <Br><br>";

                // Notes is added without a null check, so a missing note shows the label with an
                // empty value.
                mssg += " Notes : "     + HtmlEncodeField(rec.Notes)     + " <Br><br>";
                if (rec.SysRef != null)
                    mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";


                string u = await GetUserEmail();

                await SendMail(email, u, "", "", mssg,
                               "NOTIFICATION FROM " + cName.ToUpper() + " : NEW PAY GRADE ENTITLEMENT", true, "");
            }

            // The SMS needs only the client name, so it goes out whether or not the e-mail branch
            // ran.
            if (cell != "") {

                string txt = "New Pay Grade Entitlement created at ErpWeb by " + cName + ", ";

                await SendSMS(cell, txt);
            }
            #endregion

        }
    }
}
