/*
 * After a create, edit or delete, sends email and SMS notices for several kinds of record. Each
 * method asks Utils.GetEmailSmsAddress for the targets, keyed by the record's table name and
 * EntryID. If an email address comes back, the method builds a details link from the action and
 * selected record fields. It then looks up the current user's email for the second address
 * argument and sends mail. If an SMS number comes back, it also sends a short fixed message, after
 * the email step. CrudTopUp builds absolute http links on the client-name host and sends deletions
 * to a separate deleted page.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.IO;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region TopupGlo

        /// <summary>
        /// Principal notice: the link carries the PrincipalId as ID, then the principal, account,
        /// customer-name and SysRef fields that are present.
        /// </summary>
        public static async Task CrudTopupGlo(TopupGloPrincipal item, Utils.CrudAction action)
        {
            // The client name is used twice: uppercased as the start of the mail subject, and as
            // it is inside the SMS text.
            var ServiceName = Utils.GetClientName();
            // Email and Sms start empty and are passed to GetEmailSmsAddress, whose returned tuple
            // replaces them; a value still empty afterwards skips that channel.
            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Sms);

            // Only an exact empty string skips the mail here; a whitespace-only address would
            // still be used.
            if (Email != "")
            {
                string myurl = "/TopupGloPrincipal";
                // Example: EntryID 5 with a Create by CreatedBy 7 and PrincipalId "A" gives
                // "/TopupGloPrincipal/Details/5?Active=USER&ShowBackButton=True&USR=7&ID=A" when
                // no optional fields are set.
                myurl = myurl + "/Details/" + item.EntryID.ToString() + "";

                // Each of the three action checks begins the query string with "?". Create names
                // the creator, while Edit and Delete name the last updater. Delete sends a message
                // parameter in place of the back-button flag.
                if (action == Utils.CrudAction.Create)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.CreatedBy.ToString() + "";

                if (action == Utils.CrudAction.Edit)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.UpdatedBy.ToString() + "";

                if (action == Utils.CrudAction.Delete)
                    myurl = myurl + "?Active=USER&Msg=Data Sudah Dihapus&USR=" + item.UpdatedBy.ToString() + "";


                // The later parameters are appended with "&" after the action-specific query
                // start, in the order written.
                myurl = myurl + "&ID=" + item.PrincipalId + "";
                if (item.PrincipalType != null) myurl = myurl + "&PrincipalType=" + item.PrincipalType + "";
                if (item.PrinciplaUserId != null) myurl = myurl + "&PrinciplaUserId=" + item.PrinciplaUserId + "";
                if (item.AccountType != null) myurl = myurl + "&AccountType=" + item.AccountType + "";
                if (item.TopupAccountId != null) myurl = myurl + "&TopupAccountId=" + item.TopupAccountId + "";
                // The customer name is read through the customer link's corporate or non-corporate
                // reference. If both FK values are set, two CustomerName parameters are appended,
                // corporate first.
                if (item.CustomerCustomerFK.CorporateFK.HasValue) myurl = myurl + "&CustomerName=" + item.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "";
                if (item.CustomerCustomerFK.NoncorporateFK.HasValue) myurl = myurl + "&CustomerName=" + item.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "";
                if (item.SysRef != null) myurl = myurl + "&SysRef=" + item.SysRef + "";


                var MyToEmail = Email;
                // The current user's email is fetched on every send and passed as the second
                // address argument, after the looked-up recipient.
                var MyCCEmailxxx = await CommonBusinessLogic.GetUserEmail();
                // The built link is passed as the mail content argument. The subject is the
                // uppercased client name followed by a fixed label for this record type.
                await Utils.SendMail(MyToEmail, MyCCEmailxxx, "", "", myurl, ServiceName.ToUpper() + ": Informasi TopupGloPrincipal", true, "", new string[] { });
                MyToEmail = null;
                MyCCEmailxxx = null;
                myurl = null;

            }

            // The SMS step runs whether or not an email was sent. It uses a fixed text with the
            // client name and carries no record details.
            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Informasi topup principal " + ServiceName + " telah di proses", "", "0000", "", "");
            }

        }
        /// <summary>
        /// Request notice: same flow as the principal overload, but its only extra link parameter
        /// is TopUpId, which is filled from RequestType.
        /// </summary>
        public static async Task CrudTopupGlo(TopupGloRequest item, Utils.CrudAction action)
        {
            var ServiceName = Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Sms);

            if (Email != "")
            {
                string myurl = "/TopupGloRequest";
                myurl = myurl + "/Details/" + item.EntryID.ToString() + "";

                if (action == Utils.CrudAction.Create)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.CreatedBy.ToString() + "";

                if (action == Utils.CrudAction.Edit)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.UpdatedBy.ToString() + "";

                if (action == Utils.CrudAction.Delete)
                    myurl = myurl + "?Active=USER&Msg=Data Sudah Dihapus&USR=" + item.UpdatedBy.ToString() + "";


                // RequestType is concatenated as it is, so its string form becomes the TopUpId
                // value.
                myurl = myurl + "&TopUpId=" + item.RequestType + "";


                var MyToEmail = Email;
                var MyCCEmailxxx = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MyToEmail, MyCCEmailxxx, "", "", myurl, ServiceName.ToUpper() + ": Informasi TopupGloRequest", true, "", new string[] { });
                MyToEmail = null;
                MyCCEmailxxx = null;
                myurl = null;

            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Informasi topup Request " + ServiceName + " telah di proses", "", "0000", "", "");
            }

        }
        /// <summary>
        /// Settings notice: the link always carries SettingsKey, and adds SettingsValue only when
        /// that value is non-null.
        /// </summary>
        public static async Task CrudTopupGlo(TopupGloSettings item, Utils.CrudAction action)
        {
            var ServiceName = Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Sms);

            if (Email != "")
            {
                string myurl = "/TopupGloSettings";
                myurl = myurl + "/Details/" + item.EntryID.ToString() + "";

                if (action == Utils.CrudAction.Create)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.CreatedBy.ToString() + "";

                if (action == Utils.CrudAction.Edit)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.UpdatedBy.ToString() + "";

                if (action == Utils.CrudAction.Delete)
                    myurl = myurl + "?Active=USER&Msg=Data Sudah Dihapus&USR=" + item.UpdatedBy.ToString() + "";


                // SettingsKey is appended even when null, which yields an empty "SettingsKey="
                // parameter.
                myurl = myurl + "&SettingsKey=" + item.SettingsKey + "";
                if (item.SettingsValue != null) myurl = myurl + "&SettingsValue=" + item.SettingsValue + "";


                var MyToEmail = Email;
                var MyCCEmailxxx = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MyToEmail, MyCCEmailxxx, "", "", myurl, ServiceName.ToUpper() + ": Informasi TopupGloSettings", true, "", new string[] { });
                MyToEmail = null;
                MyCCEmailxxx = null;
                myurl = null;

            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Informasi topup users settings " + ServiceName + " telah di proses", "", "0000", "", "");
            }

        }


        #endregion


        #region Erp
        /// <summary>
        /// Newsletter unsubscribe notice: both foreign keys go into the link through ToString on
        /// every send; SysRef is added only when present.
        /// </summary>
        public static async Task CrudErp(NewsLetterUnsubscribe item, Utils.CrudAction action)
        {
            var ServiceName = Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Sms);

            if (Email != "")
            {
                string myurl = "/NewsLetterUnsubscribe";
                myurl = myurl + "/Details/" + item.EntryID.ToString() + "";

                if (action == Utils.CrudAction.Create)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.CreatedBy.ToString() + "";

                if (action == Utils.CrudAction.Edit)
                    myurl = myurl + "?Active=USER&ShowBackButton=True&USR=" + item.UpdatedBy.ToString() + "";

                if (action == Utils.CrudAction.Delete)
                    myurl = myurl + "?Active=USER&Msg=Data Sudah Dihapus&USR=" + item.UpdatedBy.ToString() + "";


                // CustomerEmailFK and NewsLetterFK are written as their string forms, so their
                // values appear unformatted in the query.
                myurl = myurl + "&CustomerEmailFK=" + item.CustomerEmailFK.ToString() + "";
                myurl = myurl + "&NewsLetterFK=" + item.NewsLetterFK.ToString() + "";
                if (item.SysRef != null) myurl = myurl + "&SysRef=" + item.SysRef + "";


                var MyToEmail = Email;
                var MyCCEmailxxx = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(MyToEmail, MyCCEmailxxx, "", "", myurl, ServiceName.ToUpper() + ": Informasi NewsLetterUnsubscribe", true, "", new string[] { });
                MyToEmail = null;
                MyCCEmailxxx = null;
                myurl = null;

            }

            if (Sms != "")
            {
                await Utils.SendSMS(Sms, "Informasi NewsLetter Unsubscribe " + ServiceName + " telah di proses", "", "0000", "", "");
            }

        }


        #endregion

        #region TopUp Transaksi
        /// <summary>
        /// Transaction notice: Create and Edit link to the principal details page using this
        /// transaction's EntryID. Delete links to a shared deleted page that names the
        /// TopupGloPrincipal module.
        /// </summary>
        public static async Task CrudTopUp(TopUpGloTransDetails item, Utils.CrudAction action)
        {
            var ServiceName = Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Sms);

            // This overload also skips the mail for null or whitespace-only addresses, not just
            // the empty string.
            if (!string.IsNullOrWhiteSpace(Email))
            {
                // Starts empty, so an action other than the three below leaves only the SysRef
                // suffix appended later.
                string myurl = "";

                if (action == Utils.CrudAction.Create)
                    myurl = "http://" + ServiceName + "/TopupGloPrincipal/Details/" + item.EntryID.ToString() + "?Active=USER&ShowBackButton=True&USR=" + item.CreatedBy.ToString();

                if (action == Utils.CrudAction.Edit)
                    myurl = "http://" + ServiceName + "/TopupGloPrincipal/Details/" + item.EntryID.ToString() + "?Active=USER&ShowBackButton=True&USR=" + item.UpdatedBy.ToString();

                // The deleted page gets the module name and the updater in its query, but not the
                // EntryID.
                if (action == Utils.CrudAction.Delete)
                    myurl = "http://" + ServiceName + "/Props/Deleted/?Modul=TopupGloPrincipal&Msg=Data Sudah Dihapus&USR=" + item.UpdatedBy.ToString();


                myurl = myurl + "&SysRef=";


                var MyToEmail = Email;
                var MyCCEmailxxx = await CommonBusinessLogic.GetUserEmail();
                // The subject adds the table name and the action name, for example "ERP: Informasi
                // <table> Delete".
                await Utils.SendMail(MyToEmail, MyCCEmailxxx, "", "", myurl, ServiceName.ToUpper() + ": Informasi " + item._TableName + " " + action.ToString(), true, "", new string[] { });
                MyToEmail = null;
                MyCCEmailxxx = null;
                myurl = null;

            }

            if (Sms != "")
            {
                // The SMS text names the action through its enum name, so a renamed enum member
                // changes the message.
                await Utils.SendSMS(Sms, ServiceName + " : Informasi topup principal telah di " + action.ToString() + "", "", "0000", "", "");
            }

        }
        #endregion
    }
}
