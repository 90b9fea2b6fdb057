using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CommonBusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends an HTML summary of the record by e-mail and a short text by SMS. Each channel runs
        /// only when its address string is non-empty.
        /// </summary>
        private async static Task InformPayGradeEmployee(PayGradeEmployee rec, CrudAction action) {

            string cName = GetClientName(), email = "", cell = "";
            (email, cell) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, email, cell);

            #region EMAIL
            if (email != "") {

                // Any action other than Create or Edit is labelled as a deletion.
                string mssg = "", subject = action == CrudAction.Create ? "NEW PAY GRADE EMPLOYEE CREATED" :
                              action == CrudAction.Edit ? "PAY GRADE EMPLOYEE UPDATED" : "PAY GRADE EMPLOYEE DELETED";


                mssg = "<b> " + subject + "<br><br>" + rec.GetType().Name + " record :  "
                       + "  " + rec.EntryID + " </b> <br><br>";

                if (action == CrudAction.Create) mssg += " Created By : " + HtmlEncodeField(rec.CreatedBy) + " <Br><br>";
                if (action == CrudAction.Edit) mssg += " Updated By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";
                if (action == CrudAction.Delete) mssg += " Deleted By : " + HtmlEncodeField(rec.UpdatedBy) + " <Br><br>";


                // EmployeeEmployeeFK must be non-null or this line throws. The middle name and its
                // space are added only when present, which avoids a double space.
                mssg += " Employee : " + rec.EmployeeFK.ToString() + " --- " + HtmlEncodeField(rec.EmployeeEmployeeFK.FirstName) + " "
                     + (rec.EmployeeEmployeeFK.MiddleName != null ? HtmlEncodeField(rec.EmployeeEmployeeFK.MiddleName) + " " : "")
                     + HtmlEncodeField(rec.EmployeeEmployeeFK.LastName) + " <Br><br>";

                mssg += " Pay Grade : " + rec.PayGradeFK.ToString() + " <Br><br>";
                if (rec.GradeLevel != null) mssg += " Grade Level  : " + HtmlEncodeField(rec.GradeLevel) + " <Br><br>";

                mssg += " Start Date : " + rec.StartDate.ToString("dd-MMM-yyyy") + " <Br><br>";
                if (rec.EndDate.HasValue) mssg += " End Date : " + rec.EndDate.Value.ToString("dd-MMM-yyyy") + " <Br><br>";

                if (rec.SysRef != null)
                    mssg += " Organization Code : " + HtmlEncodeField(rec.SysRef) + " <Br><br>";

                // "#,0" groups thousands and drops decimals: 1234567 prints as "1,234,567" under a
                // culture that uses commas.
                if (rec.PayItemFK.HasValue)
                    mssg += " Pay Item   : " + rec.PayItemFK.Value.ToString("#,0") + " <Br><br>";

                if (rec.EmployeePromotionsFK.HasValue)
                    mssg += " Employee Promotion   : " + rec.EmployeePromotionsFK.Value.ToString("#,0") + " <Br><br>";


                string u = await GetUserEmail();

                await SendMail(email, u, "", "", mssg,
                               "NOTIFICATION FROM " + cName.ToUpper() + " : NEW PAY GRADE EMPLOYEE", true, "");
            }
            #endregion

            #region  SMS
            if (cell != "") {

                string txt = "New Pay Grade Employee created at ErpWeb by " + cName + ", ";

                await SendSMS(cell, txt);
            }

            #endregion
        }

        /// <summary>
        /// Convert.ToString gives an empty string for null, so missing fields print blank. Encoding
        /// stops record text from being read as markup in the HTML body.
        /// </summary>
        #if REPEAT // built in BusinessLogic.BillGroup-BillItem.cs
        private static string HtmlEncodeField(object value) {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif
    }
}
