using System;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends an HTML mail when mail recipients are configured for this record, then a text
        /// message when phone numbers are configured. Each channel is checked on its own, so either
        /// can be sent without the other.
        /// </summary>
        public static async Task UserData_NotifyAfterPost(UserDataDesktop Table, ErpWeb.Services.MyCode.Utils.CrudAction Action, string SendEmailAddresses, bool RedirectToReceipt)
        {
            // This holds the client name, not a table name. It is upper-cased in the mail subject
            // and used as is in the text message.
            string Tablename = ErpWeb.Services.MyCode.Utils.GetClientName();

            string To = "";
            string TelNumbers = "";
            // The record's table name and entry ID choose which recipients and phone numbers
            // apply. Both values start empty, and an empty value skips that channel.
            (To, TelNumbers) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Table._TableName, Table.EntryID, To, TelNumbers);


            if (To != "")
            {
                string Msg = "";
                Msg = "<h3><span style='color: #ff0000;'>";
                Msg = Msg + "Record ID : " + Table.EntryID.ToString() + "</span><br>";

                // At most one actor line is added. Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy. Any other action adds no actor line.
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    Msg = Msg + "Created By: " + HtmlText(Table.CreatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    Msg = Msg + "Updated By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    Msg = Msg + "Deleted By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                Msg = Msg + "User Data: " + HtmlText(Table.UserDataFK) + "<br>";
                Msg = Msg + "System ID: " + HtmlText(Table.SystemID) + "<br>";

                // Notes and reference lines are left out only when the value is null. An empty
                // string still prints the label.
                if (Table.Notes != null)
                    Msg = Msg + "Notes: " + HtmlText(Table.Notes) + "<br>";
                if (Table.SysRef != null)
                    Msg = Msg + "Reference Number: " + HtmlText(Table.SysRef) + "<br>";

               
                // The configured recipients go in the first mail argument. The acting user's
                // address is copied in.
                string _From = To;
                string _Cc = await CommonBusinessLogic.GetUserEmail(); ;

                // The mail is awaited before any text is sent, so a failure while mailing stops
                // the text message too.
                await ErpWeb.Services.MyCode.Utils.SendMail(_From, _Cc, "", "", Msg, "" + Tablename.ToUpper() + " | UserData Notification", true, "", new string[] { });

                _From = null;
                _Cc = null;
                Msg = null;
            }


            // The text is the same for every action and names only the client and the record type,
            // not the record.
            if (TelNumbers != "")
            {
                var Msg = "Erp An entry has been created:";
                await ErpWeb.Services.MyCode.Utils.SendSMS(TelNumbers, Msg + Tablename + "| UserData", "", "9421", "", "");

            }
        }

        /// <summary>
        /// Same flow as the user-data notice. The only field in the summary is the color name.
        /// </summary>
        public static async Task VehicleColor_NotifyAfterPost(VehicleColor Table, ErpWeb.Services.MyCode.Utils.CrudAction Action, string SendEmailAddresses, bool RedirectToReceipt)
        {
            string Tablename = ErpWeb.Services.MyCode.Utils.GetClientName();

            string To = "";
            string TelNumbers = "";
            (To, TelNumbers) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Table._TableName, Table.EntryID, To, TelNumbers);


            if (To != "")
            {
                string Msg = "";
                Msg = "<h3><span style='color: #ff0000;'>";
                Msg = Msg + "Record ID : " + Table.EntryID.ToString() + "</span><br>";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    Msg = Msg + "Created By: " + HtmlText(Table.CreatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    Msg = Msg + "Updated By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    Msg = Msg + "Deleted By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                Msg = Msg + "Vehicle Color Name: " + HtmlText(Table.VehicleColorName) + "<br>";

               
                string _From = To;
                string _Cc = await CommonBusinessLogic.GetUserEmail(); ;

                await ErpWeb.Services.MyCode.Utils.SendMail(_From, _Cc, "", "", Msg, "" + Tablename.ToUpper() + " | VehicleColor Notification", true, "", new string[] { });

                _From = null;
                _Cc = null;
                Msg = null;
            }


            if (TelNumbers != "")
            {
                var Msg = "Erp An entry has been created:";
                await ErpWeb.Services.MyCode.Utils.SendSMS(TelNumbers, Msg + Tablename + "| VehicleColor", "", "9421", "", "");

            }
        }
        /// <summary>
        /// Same flow as the user-data notice. The only field in the summary is the condition name.
        /// </summary>
        public static async Task VehicleCondition_NotifyAfterPost(VehicleCondition Table, ErpWeb.Services.MyCode.Utils.CrudAction Action, string SendEmailAddresses, bool RedirectToReceipt)
        {
            string Tablename = ErpWeb.Services.MyCode.Utils.GetClientName();

            string To = "";
            string TelNumbers = "";
            (To, TelNumbers) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Table._TableName, Table.EntryID, To, TelNumbers);


            if (To != "")
            {
                string Msg = "";
                Msg = "<h3><span style='color: #ff0000;'>";
                Msg = Msg + "Record ID : " + Table.EntryID.ToString() + "</span><br>";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    Msg = Msg + "Created By: " + HtmlText(Table.CreatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    Msg = Msg + "Updated By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    Msg = Msg + "Deleted By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                Msg = Msg + "Vehicle Condition Name: " + HtmlText(Table.VehicleConditionName) + "<br>";

               
                string _From = To;
                string _Cc = await CommonBusinessLogic.GetUserEmail(); ;

                await ErpWeb.Services.MyCode.Utils.SendMail(_From, _Cc, "", "", Msg, "" + Tablename.ToUpper() + " | VehicleCondition Notification", true, "", new string[] { });

                _From = null;
                _Cc = null;
                Msg = null;
            }


            if (TelNumbers != "")
            {
                var Msg = "Erp An entry has been created:";
                await ErpWeb.Services.MyCode.Utils.SendSMS(TelNumbers, Msg + Tablename + "| VehicleCondition", "", "9421", "", "");

            }
        }

        /// <summary>
        /// Attachments send no mail summary of their own. When mail recipients are configured, the
        /// parent license's notice is raised with the same action and options instead.
        /// </summary>
        public static async Task VehicleLicenseAttachment_NotifyAfterPost(VehicleLicenseAttachment Table, ErpWeb.Services.MyCode.Utils.CrudAction Action, string SendEmailAddresses, bool RedirectToReceipt)
        {
            string Tablename = ErpWeb.Services.MyCode.Utils.GetClientName();

            string To = "";
            string TelNumbers = "";
            (To, TelNumbers) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Table._TableName, Table.EntryID, To, TelNumbers);


            if (To != "")
            {
                // A license key of zero or less means there is no parent license, so no mail goes
                // out for this attachment.
                if (Table.VehicleLicenseFK > 0)
                    await NotifyAfterPost(Table.VehicleLicenseVehicleLicenseFK, Action, SendEmailAddresses, RedirectToReceipt);
            }


            if (TelNumbers != "")
            {
                var Msg = "Erp An entry has been created:";
                await ErpWeb.Services.MyCode.Utils.SendSMS(TelNumbers, Msg + Tablename + "| VehicleLicenseAttachment", "", "9421", "", "");

            }
        }

        /// <summary>
        /// Same flow as the user-data notice. The only field in the summary is the attachment type
        /// name.
        /// </summary>
        public static async Task VehicleLicenseAttachmentType_NotifyAfterPost(VehicleLicenseAttachmentType Table, ErpWeb.Services.MyCode.Utils.CrudAction Action, string SendEmailAddresses, bool RedirectToReceipt)
        {
            string Tablename = ErpWeb.Services.MyCode.Utils.GetClientName();

            string To = "";
            string TelNumbers = "";
            (To, TelNumbers) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Table._TableName, Table.EntryID, To, TelNumbers);


            if (To != "")
            {
                string Msg = "";
                Msg = "<h3><span style='color: #ff0000;'>";
                Msg = Msg + "Record ID : " + Table.EntryID.ToString() + "</span><br>";

                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    Msg = Msg + "Created By: " + HtmlText(Table.CreatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    Msg = Msg + "Updated By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    Msg = Msg + "Deleted By: " + HtmlText(Table.UpdatedBy.ToString()) + "</span><br>";
                Msg = Msg + "Vehicle License Attachment Type Name: " + HtmlText(Table.VehicleLicenseAttachmentTypeName) + "<br>";

               
                string _From = To;
                string _Cc = await CommonBusinessLogic.GetUserEmail(); ;

                await ErpWeb.Services.MyCode.Utils.SendMail(_From, _Cc, "", "", Msg, "" + Tablename.ToUpper() + " | VehicleLicenseAttachmentType Notification", true, "", new string[] { });

                _From = null;
                _Cc = null;
                Msg = null;
            }


            if (TelNumbers != "")
            {
                var Msg = "Erp An entry has been created:";
                await ErpWeb.Services.MyCode.Utils.SendSMS(TelNumbers, Msg + Tablename + "| VehicleLicenseAttachmentType", "", "9421", "", "");

            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, so a missing field prints as an empty
        /// value instead of throwing. HtmlEncode escapes characters such as &lt; and &amp;, so
        /// field text cannot add markup to the mail body.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif



    }
}
