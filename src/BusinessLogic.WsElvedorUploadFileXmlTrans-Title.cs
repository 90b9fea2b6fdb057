using System;
using System.Data;
using System.Net;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Encodes free text so characters such as &lt; or &amp; show as text in the HTML mail
        /// body. A null value comes back as null, and concatenation turns that into an empty cell.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(value?.ToString());
        }
        #endif

        public async static Task WsElvedorUploadFileXmlTransEmail(WsElvedorUploadFileXmlTrans ObjIn, ErpWeb.Services.MyCode.Utils.CrudAction Action)
        {
            string client;
            string emailaddress = "";
            string smsaddress = "";

            client = GetClientName();
            (emailaddress, smsaddress) = await GetEmailSmsAddress(ObjIn._TableName, ObjIn.EntryID, emailaddress, smsaddress);

            // The mail and SMS branches are independent. Either, both or neither may be sent,
            // depending on which addresses are non-empty.
            if (emailaddress != "")
            {
                string subject ;
                subject = ((Action == CrudAction.Create) ? "Create " : ((Action == CrudAction.Edit) ? "Update " : ((Action == CrudAction.Delete) ? "Delete " : "")));

                string body = "<table>";
                body += "<tr><td>" + "ID: " + ObjIn.EntryID.ToString() + "</td></tr>";
                // At most one of these three lines adds a row. Any other action adds no actor
                // line.
                if (Action == CrudAction.Create) body += "<tr><td>" + "Created by: " + ObjIn.CreatedBy.ToString() + "</td></tr>";
                if (Action == CrudAction.Edit) body += "<tr><td>" + "Updated by: " + ObjIn.UpdatedBy.ToString() + "</td></tr>";
                // A delete is reported with UpdatedBy, because the record has no separate
                // deleted-by field.
                if (Action == CrudAction.Delete) body += "<tr><td>" + "Deleted by: " + ObjIn.UpdatedBy.ToString() + "</td></tr>";
                body += "<tr><td>" + "WS/ELVEDOR Transaction ID: " + ObjIn.WsElvedorUploadFileXmlFK.ToString() + "</td></tr>";
                // "0.00" always gives two decimals, for example 1234.5 becomes "1234.50". The
                // decimal separator follows the current culture.
                body += "<tr><td>" + "Amount: " + ObjIn.Amount.ToString("0.00") + "</td></tr>";
                // Writes the full month name and a two-digit day, in the current culture.
                body += "<tr><td>" + "Payment Date: " + ObjIn.PaymentDate.ToString("MMMM dd, yyyy") + "</td></tr>";
                body += "<tr><td>" + "Reference: " + HtmlText(ObjIn.Reference) + "</td></tr>";
                body += "<tr><td>" + "Remarks: " + HtmlText(ObjIn.Remarks) + "</td></tr>";
                body += "<tr><td>" + "Vendor Code: " + HtmlText(ObjIn.VendorCode) + "</td></tr>";
                body += "<tr><td>" + "Vendor Name: " + HtmlText(ObjIn.VendorName) + "</td></tr>";
                body += "<tr><td>" + "Vendor Bank Account No.: " + HtmlText(ObjIn.VendorAcctNumber) + "</td></tr>";
                body += "<tr><td>" + "Vendor Bank Code: " + HtmlText(ObjIn.VendorBankCode) + "</td></tr>";
                // Optional text fields are listed only when they are non-null. An empty string
                // still produces a row with an empty value.
                if (ObjIn.Hash != null) body += "<tr><td>" + "Hash: " + HtmlText(ObjIn.Hash) + "</td></tr>";
                body += "<tr><td>" + "Vendor Id: " + ObjIn.VendorFK.ToString() + "</td></tr>";
                if (ObjIn.Responsecode != null) body += "<tr><td>" + "Response Code: " + HtmlText(ObjIn.Responsecode) + "</td></tr>";
                if (ObjIn.Responsedesc != null) body += "<tr><td>" + "Response Description: " + HtmlText(ObjIn.Responsedesc) + "</td></tr>";
                if (ObjIn.SysRef != null) body += "<tr><td>" + "Ref.No: " + HtmlText(ObjIn.SysRef) + "</td></tr>";

                string toAddress = emailaddress;
                // The acting user is copied on the summary so they get a record of their own
                // change.
                string ccAddress = await CommonBusinessLogic.GetUserEmail();

                await SendMail(toAddress, ccAddress, "", "", body, "ERP App - " + client.ToUpper() + " : Bank File Transaction", true);

                toAddress = null;
                ccAddress = null;
                body = null;
            }
            if (smsaddress != "")
            {
                await SendSMS(smsaddress, "ERP App - " + client + " : Bank File Transaction Updated", "", "9421", "", "");
            }
        }
        public static async Task DeploymentHoursEmail(DeploymentHours ObjIn, ErpWeb.Services.MyCode.Utils.CrudAction Action, string DeploymentAppnNo, bool ifEmailExists)
        {
            var client = GetClientName();

            string emailaddress = "";
            string smsaddress = "";

            (emailaddress, smsaddress) = await GetEmailSmsAddress(ObjIn._TableName, ObjIn.EntryID, emailaddress, smsaddress);

            if (emailaddress != "")
            {
                string subject ;
                subject = ((Action == CrudAction.Create) ? "Create " : ((Action == CrudAction.Edit) ? "Update " : ((Action == CrudAction.Delete) ? "Delete " : "")));

                string body = "<table>";

                body += "<tr><td>" + "ID: " + ObjIn.EntryID + "</td></tr>";
                if (Action == CrudAction.Create) body += "<tr><td>" + "Created by: " + ObjIn.CreatedBy.ToString() + "</td></tr>";
                if (Action == CrudAction.Edit) body += "<tr><td>" + "Updated by: " + ObjIn.UpdatedBy.ToString() + "</td></tr>";
                if (Action == CrudAction.Delete) body += "<tr><td>" + "Deleted by: " + ObjIn.UpdatedBy.ToString() + "</td></tr>";
                body += "<tr><td>" + "Deployment Appn Id: " + ObjIn.DeploymentFK + "</td></tr>";
                body += "<tr><td>" + "Year: " + ObjIn.pYear.ToString() + "</td></tr>";
                body += "<tr><td>" + "Month: " + ObjIn.pMonth.ToString() + "</td></tr>";
                body += "<tr><td>" + "Weekday Normal Hours Worked: " + ObjIn.WeekdayNormalHoursWorked.ToString() + "</td></tr>";
                // Overtime rows appear only when a value exists. Zero is still shown as "0.00".
                if (ObjIn.WeekdayOvertimeHoursWorked != null) body += "<tr><td>" + "Weekday Overtime Hours: " + ObjIn.WeekdayOvertimeHoursWorked.Value.ToString("0.00") + "</td></tr>";
                if (ObjIn.WeekendOvertimeHoursWorked != null) body += "<tr><td>" + "Weekend Overtime Hours: " + ObjIn.WeekendOvertimeHoursWorked.Value.ToString("0.00") + "</td></tr>";
                if (ObjIn.HolidayOvertimeHoursWorked != null) body += "<tr><td>" + "Holiday Overtime Hours: " + ObjIn.HolidayOvertimeHoursWorked.Value.ToString("0.00") + "</td></tr>";
                if (ObjIn.ApprovedBy != null) body += "<tr><td>" + "Approved By: " + ObjIn.ApprovedBy.Value.ToString("0.00") + "</td></tr>";
                if (ObjIn.Notes != null) body += "<tr><td>" + "Notes: " + HtmlText(ObjIn.Notes) + "</td></tr>";
                if (ObjIn.SysRef != null) body += "<tr><td>" + "Ref.No: " + HtmlText(ObjIn.SysRef) + "</td></tr>";



                string toAddress = emailaddress;
                string ccAddress = await CommonBusinessLogic.GetUserEmail();

                await SendMail(toAddress, ccAddress, "", "", body, "ERP App - " + client.ToUpper() + " : Deployment Hours", true);


                toAddress = null;
                ccAddress = null;
                body = null;
            }
            if (smsaddress != "")
            {
                await SendSMS(smsaddress, "ERP App - " + client + " : Deployment Hours Updated", "", "9421", "", "");
            }
        }

        public static async Task EmployeePromotionsProcessingEmail(EmployeePromotionsProcessing ObjIn, ErpWeb.Services.MyCode.Utils.CrudAction Action, string Title, bool ifEmailExists)
        {
            string client = GetClientName();
            string emailaddress = "";
            string smsaddress = "";

            (emailaddress, smsaddress) = await GetEmailSmsAddress(ObjIn._TableName, ObjIn.EntryID, emailaddress, smsaddress);

            if (emailaddress != "")
            {
                string subject ;
                subject = ((Action == CrudAction.Create) ? "Create " : ((Action == CrudAction.Edit) ? "Update " : ((Action == CrudAction.Delete) ? "Delete " : "")));

                string body = "<table>";

                body += "<tr><td>" + "ID: " + ObjIn.EntryID + "</td></tr>";
                if (Action == CrudAction.Create) body += "<tr><td>" + "Created by: " + ObjIn.CreatedBy.ToString() + "</td></tr>";
                if (Action == CrudAction.Edit) body += "<tr><td>" + "Updated by: " + ObjIn.UpdatedBy.ToString() + "</td></tr>";
                if (Action == CrudAction.Delete) body += "<tr><td>" + "Deleted by: " + ObjIn.UpdatedBy.ToString() + "</td></tr>";
                body += "<tr><td>" + "Title Transmittal Appn. ID: " + ObjIn.EmployeePromotionsFK + "</td></tr>";
                body += "<tr><td>" + "Workflow ID: " + ObjIn.EmployeePromotionsProcessingActionFK + "</td></tr>";
                body += "<tr><td>" + "Action By: " + ObjIn.ActionBy.ToString() + "</td></tr>";
                // This is a 24-hour timestamp with an abbreviated month name, so DateStarted and
                // DateCompleted read the same way.
                body += "<tr><td>" + "Date Started: " + ObjIn.DateStarted.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
                if (ObjIn.DateCompleted != null) body += "<tr><td>" + "Date Completed: " + ObjIn.DateCompleted.Value.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
                if (ObjIn.Notes != null) body += "<tr><td>" + "Notes: " + HtmlText(ObjIn.Notes) + "</td></tr>";
                if (ObjIn.SysRef != null) body += "<tr><td>" + "Ref.No: " + HtmlText(ObjIn.SysRef) + "</td></tr>";


                //
                //  details
                //

                string SQLEmployeePromotions;
                SQLEmployeePromotions = "";
                SQLEmployeePromotions += "select ";
                SQLEmployeePromotions += "* ";
                SQLEmployeePromotions += "from ";
                SQLEmployeePromotions += "EmployeePromotions ";
                SQLEmployeePromotions += "where ";
                SQLEmployeePromotions += "EntryID = " + ObjIn.EmployeePromotionsFK + " ";
                SQLEmployeePromotions += "order by ";
                SQLEmployeePromotions += "DateFrom";

                // The same query is reused below for the agent lookup, so both tables come from
                // the same EmployeePromotions rows in DateFrom order.
                var dt = await GetDTAsync(SQLEmployeePromotions, false);
                DataTable DtTitleDocTransAppn = dt;

                // A missing or empty result still adds a row showing a count of 0, so the reader
                // can tell there were no promotions rather than a lost section.
                if (DtTitleDocTransAppn == null || DtTitleDocTransAppn.Rows.Count == 0)
                {
                    body += "<tr><td>" + "EmployeePromotions: 0" + "</td></tr>";
                }
                else
                {
                    body += "<tr><td>" + "EmployeePromotions: " + "</td></tr>";
                    body += MyCode.Utils.HtmlTableFromDataTable(DtTitleDocTransAppn, "", "");
                }

                string SQL;
                // This query is built from the one above by replacing its leading "select ", so
                // that text must stay exactly "select " in lower case with one trailing space. If
                // it changes, Replace matches nothing and the same query runs twice without any
                // error.
                SQL = SQLEmployeePromotions.Replace("select ", "select distinct ");

                var dt1 = await GetDTAsync(SQL, false);
                DataTable DtAgent = dt1;

                // As above, an empty agent result shows "Agent(s): 0" and skips the agent mail
                // entirely.
                if (DtAgent == null || DtAgent.Rows.Count == 0)
                {
                    body += "<tr><td>" + "Agent(s): 0" + "</td></tr>";
                }
                else
                {
                    // The summary mail repeats the agent table, while the agent receives only the
                    // short three-row body built below.
                    body += "<tr><td>" + "Agent(s): " + "</td></tr>";
                    body += MyCode.Utils.HtmlTableFromDataTable(DtAgent, "", "");

                    string emailbody;
                    emailbody = "";
                    emailbody += "<table>";
                    emailbody += "<tr><td>" + "Title Transmittal Appn.Id: " + ObjIn.EmployeePromotionsFK.ToString() + "</td></tr>";
                    // Only the first row feeds the agent mail. The named columns must exist in the
                    // result, or the DataRow indexer throws and neither mail is sent. A DBNull
                    // value becomes an empty string here.
                    emailbody += "<tr><td>" + "Vendor: " + HtmlText(DtAgent.Rows[0]["LA Name"]?.ToString()) + "</td></tr>";
                    emailbody += "<tr><td>" + "Work Client: " + HtmlText(DtAgent.Rows[0]["LOAN CODE"]?.ToString()) + "</td></tr>";
                    emailbody += "</table>";

                    string emailaddressAgent;
                    // A blank agent address falls back to the fixed support mailbox, so the agent
                    // mail always has a recipient. A DBNull column also converts to "" and takes
                    // this fallback.
                    emailaddressAgent = (DtAgent.Rows[0]["EMAIL ADDRESS"].ToString() == "") ? "erpsupport@erptest.example" : DtAgent.Rows[0]["EMAIL ADDRESS"].ToString();

                    string ccAddress = await CommonBusinessLogic.GetUserEmail();

                    // The agent mail goes out before the summary mail. A failure here stops the
                    // summary and the SMS from being sent.
                    await MyCode.Utils.SendMail(emailaddressAgent, ccAddress, DtAgent.Rows[0]["CC EMAIL ADDRESS"].ToString(), "", emailbody, "ERP App - " + client.ToUpper() + " : Title Transmittal Appn." + DtAgent.Rows[0]["LOAN CODE"]?.ToString(), true, null, null);

                    emailaddressAgent = null;
                    ccAddress = null;
                    emailbody = null;
                }

                // The summary is sent after the agent mail and includes both tables added above.
                string toAddress = emailaddress;
                string ccAddress1 = await CommonBusinessLogic.GetUserEmail();

                await SendMail(toAddress, ccAddress1, "", "", body, "ERP App - " + client.ToUpper() + " : Title Transmittal Appn.", true);

                toAddress = null;
                ccAddress1 = null;
                body = null;
                SQLEmployeePromotions = null;
                DtAgent = null;
            }
            if (smsaddress != "")
            {
                // The SMS text stays short and carries no record detail. It goes only to the
                // configured phone numbers.
                await SendSMS(smsaddress, "ERP App - " + client + " : Title Transmittal Appn. Updated", "", "9421", "", "");
            }
        }

    }
}
