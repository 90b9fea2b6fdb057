/*
 * Builds an HTML table of a license fee payment's fields after a create, edit or delete and emails
 * it. Each row pairs a label from cnt with the record's value. Rows are added only for the action
 * taken and for optional fields that are set. Unlike the other notifiers here, it does no address
 * lookup and sends no SMS.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(LicenseFeePayments obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string QueryStr, bool IsNextLevel)
        {
            // Passed empty to SendMail as its URL parameters argument.
            string _UrlParams = "";
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            // Get Email
            // ---------

            string Query = "<table border=0>";

            Query += "<tr><td>" + cnt.Entry_ID + "</td><td>" + obj.EntryID + "</td></tr>";

            // The three action checks test a single value, so at most one user row appears; an
            // action other than Create, Edit or Delete adds none.
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                Query += "<tr><td>" + cnt.Created_By + "</td><td>" + obj.CreatedBy.ToString() + "</td></tr>";

            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                Query += "<tr><td>" + cnt.Updated_By + "</td><td>" + obj.UpdatedBy.ToString() + "</td></tr>";

            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                Query += "<tr><td>" + cnt.Deleted_By + "</td><td>" + obj.UpdatedBy.ToString() + "</td></tr>";

            Query += "<tr><td>" + cnt.License_Fee + "</td><td>" + obj.LicenseFeeFK.ToString() + "</td></tr>";
            // Dates use the format from cDefaults.DateFormat; ValueDate is nullable and is shown
            // only when it has a value.
            Query += "<tr><td>" + cnt.Trans_Date + "</td><td>" + obj.TransDate.ToString(cDefaults.DateFormat()) + "</td></tr>";

            if (obj.ValueDate.HasValue)
                Query += "<tr><td>" + cnt.Value_Date + "</td><td>" + obj.ValueDate.Value.ToString(cDefaults.DateFormat()) + "</td></tr>";

            Query += "<tr><td>" + cnt.Bank_Account + "</td><td>" + obj.BankAccountFK.ToString() + "</td></tr>";
            // Grouped with two decimals, so 1234.5 is shown as 1,234.50.
            Query += "<tr><td>" + cnt.Amount + "</td><td>" + obj.Amount.ToString("#,0.00") + "</td></tr>";
            // Free-text values are HTML-encoded before they go into the markup, while ids, dates
            // and amounts are inserted as formatted text.
            Query += "<tr><td>" + cnt.Credit_Payment + "</td><td>" + HttpUtility.HtmlEncode(obj.PaymentRef) + "</td></tr>";

            if (obj.ReceiptRef != null)
                Query += "<tr><td>" + cnt.Payment_Reference + "</td><td>" + HttpUtility.HtmlEncode(obj.ReceiptRef) + "</td></tr>";

            if (obj.CurrencyFK.HasValue)
                Query += "<tr><td>" + cnt.Currency + "</td><td>" + obj.CurrencyFK.ToString() + "</td></tr>";

            if (obj.PaidBy.HasValue)
                Query += "<tr><td>" + cnt.Paid_By + "</td><td>" + obj.PaidBy.ToString() + "</td></tr>";

            if(obj.SysRef != null)
                Query += "<tr><td>" + cnt.Sys_Ref + "</td><td>" + HttpUtility.HtmlEncode(obj.SysRef) + "</td></tr>";

            // Send Email

                await ErpWeb.Services.MyCode.Utils.SendMail(cs.AppTitle, await CommonBusinessLogic.GetUserEmail(), "", "", Query, cs.LDB._114 + ClientName.ToUpper() + cs.LDB._116, true, _UrlParams);
        }

    }
}
