/*
 * Sends change alerts for key performance indicator, land fee detail, land fee header and land
 * layout records, and holds the validation hooks for those record kinds. Each FileUpdated method
 * asks GetEmailSmsAddress for the email and SMS recipients registered for the record's table name
 * and entry id. When email recipients come back, it builds an HTML table describing the record and
 * who changed it, then mails it with the current user's address as copy. When SMS recipients come
 * back, it sends a short alert text on its own. Only the LandFeeHeader validation hook does any
 * work.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.IO;
using System.Data.Entity.Validation;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the notice from EntryID, the acting user and IndicatorName only; the email and
        /// the SMS are decided independently, so either, both or neither may go out.
        /// </summary>
        public async Task KeyPerformanceIndicatorFileUpdated(KeyPerformanceIndicator table, CrudAction CrudAction)
        {
            string ClientName = GetClientName();
            // Both start empty and are passed in, and the returned tuple then replaces them, so an
            // empty string after the call means no recipients of that kind.
            string emailAdds = "";
            string smsAdds = "";

            (emailAdds, smsAdds) = await GetEmailSmsAddress(table._TableName, table.EntryID, emailAdds, smsAdds);

            // An empty address list skips building the email entirely, including the lookup of the
            // current user's email.
            if (emailAdds != "")
            {
                string Message = "<b>KeyPerformanceIndicator Details...</b><br/>" +
                 "<table>";
                Message += "<tr><td><b>KeyPerformanceIndicator number :</b></td><td>" + table.EntryID.ToString() + "</td></tr>";
                // At most one of these three rows is added: Create shows CreatedBy, while Edit and
                // Delete show UpdatedBy. Any other CrudAction value leaves the actor row out. User
                // values are HTML-encoded because they are placed inside the HTML body.
                if (CrudAction == CrudAction.Create) Message += "<tr><td><b>Added by :</b></td><td>" + HttpUtility.HtmlEncode(table.CreatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Edit) Message += "<tr><td><b>Amended by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Delete) Message += "<tr><td><b>Removed by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";

                Message += "<tr><td><b>Indicator Name :</b></td><td>" + HttpUtility.HtmlEncode(table.IndicatorName) + "</td></tr>";

                string to = emailAdds;

                // The current user's email goes in as the copy address, so whoever made the change
                // also receives the notice.
                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to, ccAddress, "", "", Message, ClientName.ToUpper() + " Alert...KeyPerformanceIndicator Details ", true);
                to = null;
                Message = null;
            }

            if (smsAdds != "")
            {
                // The SMS carries only the client name and a fixed title, with no record fields.
                await SendSMS(smsAdds, ClientName + " Alert...KeyPerformanceIndicator Details ", "", "80008", "", "");
            }
        }

        /// <summary>
        /// Has no body, so a LandFeeDetails record passes this hook with no checks.
        /// </summary>
        public async Task ValidateCustomer(LandFeeDetails table, CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Follows the same recipient lookup and email-then-SMS order as the indicator method,
        /// adding the fee line, amount and optional account and file rows.
        /// </summary>
        public async Task LandFeeDetailsFileUpdated(LandFeeDetails table, CrudAction CrudAction, string entry, bool userNames)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAdds = "";
            string smsAdds = "";

            (emailAdds, smsAdds) = await GetEmailSmsAddress(table._TableName, table.EntryID, emailAdds, smsAdds);

            if (emailAdds != "")
            {
                string Message = "<b>LandFeeDetails Record...</b><br/>" +
                 "<table>";
                Message += "<tr><td><b>LandFeeDetails number :</b></td><td>" + table.EntryID.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Create) Message += "<tr><td><b>Added by :</b></td><td>" + HttpUtility.HtmlEncode(table.CreatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Edit) Message += "<tr><td><b>Amended by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Delete) Message += "<tr><td><b>Removed by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";

                Message += "<tr><td><b>LandFeeHeader :</b></td><td>" + HttpUtility.HtmlEncode(table.LandFeeHeaderFK) + "</td></tr>";
                Message += "<tr><td><b>ItemDescription :</b></td><td>" + HttpUtility.HtmlEncode(table.ItemDescription) + "</td></tr>";
                // The "n" format adds group separators and two decimals; in an en-US culture an
                // amount of 1234.5 prints as "1,234.50".
                Message += "<tr><td><b>Amount :</b></td><td>" + table.Amount.ToString("n") + "</td></tr>";

                // The account row appears only when PostingChartFK has a value. It also uses "n",
                // so an id of 42 prints as "42.00".
                if (table.PostingChartFK.HasValue) Message += "<tr><td><b>Account :</b></td><td>" + table.PostingChartFK.Value.ToString("n") + "</td></tr>";

                // Only a null SysRef drops this row; an empty string still adds a row with a blank
                // value.
                if (table.SysRef != null) Message += "<tr><td><b>File Number :</b></td><td>" + HttpUtility.HtmlEncode(table.SysRef) + "</td></tr>";

                string to = emailAdds;

                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to, ccAddress, "", "", Message, ClientName.ToUpper() + " Alert...LandFeeDetails Record ", true);
                to = null;
                Message = null;
            }

            if (smsAdds != "")
            {
                await SendSMS(smsAdds, ClientName + " Alert...LandFeeDetails Record ", "", "80008", "", "");
            }
        }

        /// <summary>
        /// Validation for a fee header consists of handing its customer to the shared
        /// ValidateCustomer check.
        /// </summary>
        public async Task ValidateCustomer(LandFeeHeader table, CrudAction CrudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(table.CustomerCustomerFK);

        }

        /// <summary>
        /// Besides the common rows, it lists the header reference, bill date, plot, and the
        /// customer's corporate or non-corporate name, plus optional bill details and file rows.
        /// </summary>
        public async Task LandFeeHeaderFileUpdated(LandFeeHeader table, CrudAction CrudAction, string entry, bool userNames)
        {
            string ClientName = GetClientName();
            string emailAdds = "";
            string smsAdds = "";

            (emailAdds, smsAdds) = await GetEmailSmsAddress(table._TableName, table.EntryID, emailAdds, smsAdds);

            if (emailAdds != "")
            {
                string Message = "<b>LandFeeHeader Details...</b><br/>" +
                 "<table>";
                Message += "<tr><td><b>LandFeeHeader number :</b></td><td>" + table.EntryID.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Create) Message += "<tr><td><b>Added by :</b></td><td>" + HttpUtility.HtmlEncode(table.CreatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Edit) Message += "<tr><td><b>Amended by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Delete) Message += "<tr><td><b>Removed by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";

                Message += "<tr><td><b>LandFeeHeader :</b></td><td>" + HttpUtility.HtmlEncode(table.LandFeeRef) + "</td></tr>";
                // Prints day, month and four-digit year separated by dashes, with two-digit day
                // and month.
                Message += "<tr><td><b>BillDate :</b></td><td>" + table.BillDate.ToString("dd-MM-yyyy") + "</td></tr>";
                Message += "<tr><td><b>PlotFK :</b></td><td>" + HttpUtility.HtmlEncode(table.PlotFK) + "</td></tr>";
                // Reads through CustomerCustomerFK and its corporate or non-corporate object, so
                // these must be loaded on the header before the call. Each row is added only when
                // its own FK has a value, so both rows can appear together.
                if (table.CustomerCustomerFK.CorporateFK.HasValue) Message += "<tr><td><b>Corporate :</b></td><td>" + HttpUtility.HtmlEncode(table.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</td></tr>";
                if (table.CustomerCustomerFK.NoncorporateFK.HasValue) Message += "<tr><td><b>Non-corporate :</b></td><td>" + HttpUtility.HtmlEncode(table.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</td></tr>";

                // BillDetailsFK is also formatted with "n", so the id shows with separators and
                // two decimals.
                if (table.BillDetailsFK.HasValue) Message += "<tr><td><b>BillDetails :</b></td><td>" + table.BillDetailsFK.Value.ToString("n") + "</td></tr>";

                if (table.SysRef != null) Message += "<tr><td><b>File Number :</b></td><td>" + HttpUtility.HtmlEncode(table.SysRef) + "</td></tr>";

                string to = emailAdds;

                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to, ccAddress, "", "", Message, ClientName.ToUpper() + " Alert...LandFeeHeader Details ", true);
                to = null;
                Message = null;
            }

            if (smsAdds != "")
            {
                await SendSMS(smsAdds, ClientName + " Alert...LandFeeHeader Details ", "", "80008", "", "");
            }
        }

        /// <summary>
        /// Has no body, so a LandLayout record passes this hook with no checks.
        /// </summary>
        public async Task ValidateBillAmount(LandLayout table, CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Reports the layout name, plus each area measure, the file reference and the notes only
        /// when they are set.
        /// </summary>
        public async Task LandLayoutFileUpdated(LandLayout table, CrudAction CrudAction, string entry, bool userNames)
        {
            string ClientName = GetClientName();
            string emailAdds = "";
            string smsAdds = "";

            (emailAdds, smsAdds) = await GetEmailSmsAddress(table._TableName, table.EntryID, emailAdds, smsAdds);

            if (emailAdds != "")
            {
                string Message = "<b>LandLayout Details...</b><br/>" +
                 "<table>";
                Message += "<tr><td><b>LandLayout number :</b></td><td>" + table.EntryID.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Create) Message += "<tr><td><b>Added by :</b></td><td>" + HttpUtility.HtmlEncode(table.CreatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Edit) Message += "<tr><td><b>Amended by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";
                if (CrudAction == CrudAction.Delete) Message += "<tr><td><b>Removed by :</b></td><td>" + HttpUtility.HtmlEncode(table.UpdatedBy.ToString()) + "</td></tr>";

                Message += "<tr><td><b>LayoutName :</b></td><td>" + HttpUtility.HtmlEncode(table.LayoutName) + "</td></tr>";

                // Square feet and square metres are tested separately, so the email may show one,
                // both or neither area.
                if (table.PlotAreaSqFt.HasValue) Message += "<tr><td><b>PlotAreaSqFt :</b></td><td>" + table.PlotAreaSqFt.Value.ToString("n") + "</td></tr>";

                if (table.PlotAreaSqM.HasValue) Message += "<tr><td><b>PlotAreaSqM :</b></td><td>" + table.PlotAreaSqM.Value.ToString("n") + "</td></tr>";

                if (table.FileRef != null) Message += "<tr><td><b>FileRef :</b></td><td>" + HttpUtility.HtmlEncode(table.FileRef) + "</td></tr>";
                // Notes are free text and are HTML-encoded like the other text fields before they
                // go into the table.
                if (table.Notes != null) Message += "<tr><td><b>Notes :</b></td><td>" + HttpUtility.HtmlEncode(table.Notes) + "</td></tr>";

                string to = emailAdds;

                string ccAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(to, ccAddress, "", "", Message, ClientName.ToUpper() + " Alert...LandLayout Details ", true);
                to = null;
                Message = null;
            }

            if (smsAdds != "")
            {
                await SendSMS(smsAdds, ClientName + " Alert...LandLayout Details ", "", "80008", "", "");
            }
        }

        /// <summary>
        /// Has no body, so a LandSizeUnit record passes this hook with no checks.
        /// </summary>
        public async Task ValidateRelationalRecords(LandSizeUnit table, CrudAction CrudAction)
        {
        }
    }
}
