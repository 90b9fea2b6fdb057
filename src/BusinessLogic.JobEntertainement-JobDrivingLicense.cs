/*
 * Builds and sends notifications about job expense records of four kinds: entertainment, legal
 * fees, customs clearance and driving licence entries. Each method follows the same path. It reads
 * the client name and asks MyCode.Utils.GetEmailSmsAddress for an email address and an SMS
 * address, keyed by the record's table name and EntryID. It then sends a message to each address
 * that is not empty. The email body is an HTML string built field by field: text is HTML-encoded,
 * numbers and dates are formatted explicitly, and the Create, Edit or Delete action picks which
 * actor line appears. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.IO;
using System.Web.Configuration;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // Methods

        public static async Task ISendEntertainemtEmails(JobEntertainement _UpsertModel, MyCode.Utils.CrudAction actionflag, string _ModuleID = "", bool _IsNoExpenseDet = false)
        {
            // The client name is read once and used twice: upper-cased in the mail call's sixth
            // argument and as-is in the SMS text.
            string ClName = MyCode.Utils.GetClientName();
            string ToEmailAdr = "";
            string TOSmsAdr = "";
            // Both addresses start as empty strings and take what the lookup gives; only the values
            // held in these locals decide whether an email or SMS is sent below.
            (ToEmailAdr, TOSmsAdr) = await MyCode.Utils.GetEmailSmsAddress(_UpsertModel._TableName, _UpsertModel.EntryID, ToEmailAdr, TOSmsAdr);
            // Only an exactly empty address skips the email. The SMS check below is separate, so a
            // record can get an email, an SMS, both or neither.
            if (ToEmailAdr != "")
            {
                string Subject = "";
                string MessageBody = "";
                // The body starts with the heading and then appends one block per field. Text
                // values go through HttpUtility.HtmlEncode, so user data shows as text; for
                // example, a Reference of A&B becomes A&amp;B.
                MessageBody = "<h3>Entertainment Job Expense</h3>";
                MessageBody += "<h4 class=\"card-title\"> Entry ID : " + HttpUtility.HtmlEncode(_UpsertModel.EntryID) + "</p><br>";
                // At most one actor line is added, because actionflag can match only one of the
                // three checks, and any other action adds none. Create shows CreatedBy, while Edit
                // and Delete both show UpdatedBy.
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody += "<p class=\"card-text\"> Initiated By : " + HttpUtility.HtmlEncode(_UpsertModel.CreatedBy) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody += "<p class=\"card-text\">  Edited By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody += "<p class=\"card-text\">  Deleted By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p><br>";


                MessageBody += "<p class=\"card-text\">  Job : " + HttpUtility.HtmlEncode(_UpsertModel.JobFK) + "</p><br>";
                MessageBody += "<p class=\"card-text\">  Noncorporate : " + HttpUtility.HtmlEncode(_UpsertModel.NoncorporateFK) + "</p><br>";

                // Amount always prints with two decimals, so 1234.5 becomes 1234.50, using the
                // current culture's decimal separator.
                MessageBody += "<p class=\"card-text\">  Amount : " + _UpsertModel.Amount.ToString("0.00") + "</p><br>";
                // This line checks only CurrencyFK. When it is set, the CurrencyCurrencyFK object
                // must already be loaded, or reading CurrencyName throws and nothing is sent.
                if (_UpsertModel.CurrencyFK != null) MessageBody += "<p class=\"card-text\">  Currency : " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyFK) + " - " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyCurrencyFK.CurrencyName) + "</p><br>";

                // The date prints as a two-digit day, an abbreviated month name and a four-digit
                // year, with the month name taken from the current culture.
                MessageBody += "<p class=\"card-text\">  Trans Date : " + _UpsertModel.TransDate.ToString("dd MMM yyyy") + "</p><br>";

                // Reference is always printed. A null Reference encodes to null, which
                // concatenates as empty, so only the label appears.
                MessageBody += "<p class=\"card-text\">  Reference : " + HttpUtility.HtmlEncode(_UpsertModel.Reference) + "</p><br>";
                // Optional text fields are left out entirely when null, not printed with an empty
                // value.
                if (_UpsertModel.Notes != null) MessageBody += "<p class=\"card-text\">  Notes : " + HttpUtility.HtmlEncode(_UpsertModel.Notes) + "</p><br>";

                if (_UpsertModel.SysRef != null) MessageBody += "<p class=\"card-text\">  SysRef : " + HttpUtility.HtmlEncode(_UpsertModel.SysRef) + "</p><br>";
                // Nullable numbers read .Value only after the null check. ItemCount also gets two
                // decimals, so 3 prints as 3.00.
                if (_UpsertModel.CostAllocation != null) MessageBody += "<p class=\"card-text\">  CostAllocation : " + _UpsertModel.CostAllocation.Value.ToString("0.00") + "</p><br>";
                if (_UpsertModel.ItemCount != null) MessageBody += "<p class=\"card-text\">  ItemCount : " + _UpsertModel.ItemCount.Value.ToString("0.00") + "</p><br>";

                // The looked-up address reaches SendMail through the Subject local as its first
                // argument. The current user's email from GetUserEmail is the second.
                Subject = ToEmailAdr;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // SendMail is awaited, so the SMS below is tried only after the mail call
                // finishes. An exception from SendMail ends the method before any SMS is sent.
                await MyCode.Utils.SendMail(Subject, UserEmail, "", "", MessageBody, global::A.OTWB.B(1490557) + ClName.ToUpper() + global::A.OTWB.B(3120791), true, "");
                Subject = null;
                UserEmail = null;
                MessageBody = null;
            }
            if (TOSmsAdr != "")
            {
                // The SMS text keeps the client name in its original case, unlike the upper-cased
                // name in the mail call.
                await MyCode.Utils.SendSMS(TOSmsAdr, global::A.OTWB.B(3120828) + ClName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Unlike the other three methods, this one changes the caller's model and starts the mail
        /// and SMS sends without awaiting them.
        /// </summary>
        public static async Task IExpenseJobLegalFeesSendEmails(JobLegalFees _UpsertModel, MyCode.Utils.CrudAction actionflag, string _ModuleID = "", bool _IsNoExpenseDet = false)
        {
            string ClName = MyCode.Utils.GetClientName();
            string ToEmailAdr = "";
            string TOSmsAdr = "";
            (ToEmailAdr, TOSmsAdr) = await MyCode.Utils.GetEmailSmsAddress(_UpsertModel._TableName, _UpsertModel.EntryID, ToEmailAdr, TOSmsAdr);
            // As above, an empty email address skips the whole body-building block; the SMS check
            // runs either way.
            if (ToEmailAdr != "")
            {
                string Subject = "";
                string MessageBody = "";
                // EntryID is replaced with PKID only after the address lookup. The lookup
                // therefore uses the incoming EntryID, while the mail shows PKID. Both this change
                // and the RecordIndex reset stay on the caller's object after the method returns.
                _UpsertModel.EntryID = _UpsertModel.PKID;
                _UpsertModel.RecordIndex = 0;
                MessageBody = "<h3>Legal Fees Expense</h3>";
                if (actionflag == MyCode.Utils.CrudAction.Create) Subject = "Legal Fees Expense";
                // For Create, Edit and Delete, this assignment replaces the whole body, so the
                // heading set just above survives only when actionflag is none of the three. In
                // that case no entry, actor or date lines are added either.
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody = "Task List " + "Legal Fees" + " has been initiated and Below are the details;";
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody += "<h4 class=\"card-title\"> Entry ID : " + HttpUtility.HtmlEncode(_UpsertModel.EntryID) + "</h4>";
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody += "<p class=\"card-text\"> Initiated By : " + HttpUtility.HtmlEncode(_UpsertModel.CreatedBy) + "</p>";
                // DateTime.UtcNow is joined with its default ToString, so the timestamp is UTC in
                // the server's current culture format, unlike the fixed TransDate format below.
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody += "<p class=\"card-text\"> Created Date : " + DateTime.UtcNow + "</p><br>";

                // Edit and Delete each replace the body with their own intro line and then add the
                // entry, actor and date lines, the same shape as the Create block.
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody = "Task List " + global::A.OTWB.B(3120791) + " has been Edited and Below are the updates;";
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody += "<h4 class=\"card-title\">  Entry ID : " + HttpUtility.HtmlEncode(_UpsertModel.EntryID) + "</h4>";
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody += "<p class=\"card-text\">  Edited By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p>";
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody += "<p class=\"card-text\">  Edited Date : " + DateTime.UtcNow + "</p><br>";

                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody = "Task List " + global::A.OTWB.B(3120791) + " has been Deleted and Below are the details;";
                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody += "<h4 class=\"card-title\">  Entry ID : " + HttpUtility.HtmlEncode(_UpsertModel.EntryID) + "</h4>";
                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody += "<p class=\"card-text\">  Deleted By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p>";
                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody += "<p class=\"card-text\">  Deleted Date : " + DateTime.UtcNow + "</p><br>";


                // After the action block, the same field lines follow whatever the action is.
                MessageBody += "<p class=\"card-text\">  Job : " + HttpUtility.HtmlEncode(_UpsertModel.JobFK) + "</p><br>";
                MessageBody += "<p class=\"card-text\">  FeeType : " + HttpUtility.HtmlEncode(_UpsertModel.FeeTypeFK) + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Amount : " + _UpsertModel.Amount.ToString("0.00") + "</p><br>";
                if (_UpsertModel.CurrencyFK != null) MessageBody += "<p class=\"card-text\">  Currency : " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyFK) + " - " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyCurrencyFK.CurrencyName) + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Trans Date : " + _UpsertModel.TransDate.ToString("dd MMM yyyy") + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Reference : " + HttpUtility.HtmlEncode(_UpsertModel.Reference) + "</p><br>";
                if (_UpsertModel.Notes != null) MessageBody += "<p class=\"card-text\">  Notes : " + HttpUtility.HtmlEncode(_UpsertModel.Notes) + "</p><br>";

                if (_UpsertModel.SysRef != null) MessageBody += "<p class=\"card-text\">  SysRef : " + HttpUtility.HtmlEncode(_UpsertModel.SysRef) + "</p><br>";
                if (_UpsertModel.CostAllocation != null) MessageBody += "<p class=\"card-text\">  CostAllocation : " + _UpsertModel.CostAllocation.Value.ToString("0.00") + "</p><br>";
                if (_UpsertModel.ItemCount != null) MessageBody += "<p class=\"card-text\">  ItemCount : " + _UpsertModel.ItemCount.Value.ToString("0.00") + "</p><br>";

                Subject = ToEmailAdr;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The returned task is discarded, not awaited. The method can finish before the
                // mail goes out, a failure in SendMail is not seen here, and the SMS below does
                // not wait for the mail.
                _ = MyCode.Utils.SendMail(Subject, UserEmail, "", "", MessageBody, global::A.OTWB.B(1490557) + ClName.ToUpper() + global::A.OTWB.B(3120791), true, "");
                Subject = null;
                UserEmail = null;
                MessageBody = null;
            }
            if (TOSmsAdr != "")
            {
                // This call passes three arguments where the other methods pass six. Its text adds
                // a comma and a fixed label after the client name.
                _ = MyCode.Utils.SendSMS(TOSmsAdr, global::A.OTWB.B(3120828) + ClName + ", " + "Legal Fees Expense", "");
            }
        }

        /// <summary>
        /// This method takes no _ModuleID or flag parameters. Otherwise it follows the
        /// entertainment method's sequence, with extra customs fields.
        /// </summary>
        public static async Task IExpenseJobCustomsClearanceeSendEmails(JobCustomsClearance _UpsertModel, MyCode.Utils.CrudAction actionflag)
        {
            string ClName = MyCode.Utils.GetClientName();
            string ToEmailAdr = "";
            string TOSmsAdr = "";
            (ToEmailAdr, TOSmsAdr) = await MyCode.Utils.GetEmailSmsAddress(_UpsertModel._TableName, _UpsertModel.EntryID, ToEmailAdr, TOSmsAdr);
            // An empty email address skips the body; the SMS branch below still runs on its own
            // check.
            if (ToEmailAdr != "")
            {
                string Subject = "";
                string MessageBody = "";
                MessageBody = "<h3>Customs Clearance</h3>";
                MessageBody += "<h4 class=\"card-title\"> Entry ID : " + HttpUtility.HtmlEncode(_UpsertModel.EntryID) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody += "<p class=\"card-text\"> Initiated By : " + HttpUtility.HtmlEncode(_UpsertModel.CreatedBy) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody += "<p class=\"card-text\">  Edited By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody += "<p class=\"card-text\">  Deleted By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p><br>";


                MessageBody += "<p class=\"card-text\">  Job : " + HttpUtility.HtmlEncode(_UpsertModel.JobFK) + "</p><br>";
                // ClearancePortFK, ClearingAgent and ShippedFrom are always printed, with only the
                // label shown when the value is null.
                MessageBody += "<p class=\"card-text\">  ClearancePort : " + HttpUtility.HtmlEncode(_UpsertModel.ClearancePortFK) + "</p><br>";
                MessageBody += "<p class=\"card-text\">  ClearingAgent : " + HttpUtility.HtmlEncode(_UpsertModel.ClearingAgent) + "</p><br>";
                // Weight, goods value and goods currency print only when present, each with two
                // decimals. GoodsCurrencyFK is formatted as a number, not turned into a currency
                // name.
                if (_UpsertModel.GoodsWeightKg != null) MessageBody += "<p class=\"card-text\">  GoodsWeightKg : " + _UpsertModel.GoodsWeightKg.Value.ToString("0.00") + "</p><br>";
                if (_UpsertModel.GoodsValue != null) MessageBody += "<p class=\"card-text\">  GoodsValue : " + _UpsertModel.GoodsValue.Value.ToString("0.00") + "</p><br>";
                if (_UpsertModel.GoodsCurrencyFK != null) MessageBody += "<p class=\"card-text\">  GoodsCurrency : " + _UpsertModel.GoodsCurrencyFK.Value.ToString("0.00") + "</p><br>";
                MessageBody += "<p class=\"card-text\">  ShippedFrom : " + HttpUtility.HtmlEncode(_UpsertModel.ShippedFrom) + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Amount : " + _UpsertModel.Amount.ToString("0.00") + "</p><br>";
                // As in the other methods, CurrencyCurrencyFK must be loaded whenever CurrencyFK
                // is set, or this line throws.
                if (_UpsertModel.CurrencyFK != null) MessageBody += "<p class=\"card-text\">  Currency : " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyFK) + " - " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyCurrencyFK.CurrencyName) + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Trans Date : " + _UpsertModel.TransDate.ToString("dd MMM yyyy") + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Reference : " + HttpUtility.HtmlEncode(_UpsertModel.Reference) + "</p><br>";
                if (_UpsertModel.Notes != null) MessageBody += "<p class=\"card-text\">  Notes : " + HttpUtility.HtmlEncode(_UpsertModel.Notes) + "</p><br>";

                // GoodsReceivedNotesFK also prints as a two-decimal number, so 42 becomes 42.00.
                if (_UpsertModel.GoodsReceivedNotesFK != null) MessageBody += "<p class=\"card-text\">  GoodsReceivedNotes : " + _UpsertModel.GoodsReceivedNotesFK.Value.ToString("0.00") + "</p><br>";
                if (_UpsertModel.SysRef != null) MessageBody += "<p class=\"card-text\">  SysRef : " + HttpUtility.HtmlEncode(_UpsertModel.SysRef) + "</p><br>";
                if (_UpsertModel.CostAllocation != null) MessageBody += "<p class=\"card-text\">  CostAllocation : " + _UpsertModel.CostAllocation.Value.ToString("0.00") + "</p><br>";
                if (_UpsertModel.ItemCount != null) MessageBody += "<p class=\"card-text\">  ItemCount : " + _UpsertModel.ItemCount.Value.ToString("0.00") + "</p><br>";

                Subject = ToEmailAdr;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The mail is awaited, as in the entertainment method, so a failure here stops the
                // SMS. The value after the client name in the sixth argument differs from the
                // other methods.
                await MyCode.Utils.SendMail(Subject, UserEmail, "", "", MessageBody, global::A.OTWB.B(1490557) + ClName.ToUpper() + global::A.OTWB.B(3120190), true, "");
                Subject = null;
                UserEmail = null;
                MessageBody = null;
            }
            if (TOSmsAdr != "")
            {
                // The SMS is sent only after the awaited mail call above has finished, or right
                // away when there was no email address.
                await MyCode.Utils.SendSMS(TOSmsAdr, global::A.OTWB.B(3120231) + ClName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Same sequence as the entertainment method, with the driving licence key in place of the
        /// Noncorporate field.
        /// </summary>
        public static async Task IExpenseDriversLicenseSendEmails(JobDrivingLicense _UpsertModel, MyCode.Utils.CrudAction actionflag, string _ModuleID = "", bool _IsNoExpenseDet = false)
        {
            string ClName = MyCode.Utils.GetClientName();
            string ToEmailAdr = "";
            string TOSmsAdr = "";
            (ToEmailAdr, TOSmsAdr) = await MyCode.Utils.GetEmailSmsAddress(_UpsertModel._TableName, _UpsertModel.EntryID, ToEmailAdr, TOSmsAdr);
            if (ToEmailAdr != "")
            {
                string Subject = "";
                string MessageBody = "";
                MessageBody = "<h3>Drivers License</h3>";
                // Entry ID and the action's actor line come first, as in the other methods, with
                // UpdatedBy shared by Edit and Delete.
                MessageBody += "<h4 class=\"card-title\"> Entry ID : " + HttpUtility.HtmlEncode(_UpsertModel.EntryID) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Create) MessageBody += "<p class=\"card-text\"> Initiated By : " + HttpUtility.HtmlEncode(_UpsertModel.CreatedBy) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Edit) MessageBody += "<p class=\"card-text\">  Edited By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p><br>";
                if (actionflag == MyCode.Utils.CrudAction.Delete) MessageBody += "<p class=\"card-text\">  Deleted By : " + HttpUtility.HtmlEncode(_UpsertModel.UpdatedBy) + "</p><br>";


                MessageBody += "<p class=\"card-text\">  Job : " + HttpUtility.HtmlEncode(_UpsertModel.JobFK) + "</p><br>";
                // DrivingLicenseFK is encoded and printed as its raw key value, not a looked-up
                // name.
                MessageBody += "<p class=\"card-text\">  Driving License : " + HttpUtility.HtmlEncode(_UpsertModel.DrivingLicenseFK) + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Amount : " + _UpsertModel.Amount.ToString("0.00") + "</p><br>";
                // CurrencyName is read only when CurrencyFK is set, and that read needs the
                // CurrencyCurrencyFK object to be loaded.
                if (_UpsertModel.CurrencyFK != null) MessageBody += "<p class=\"card-text\">  Currency : " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyFK) + " - " + HttpUtility.HtmlEncode(_UpsertModel.CurrencyCurrencyFK.CurrencyName) + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Trans Date : " + _UpsertModel.TransDate.ToString("dd MMM yyyy") + "</p><br>";

                MessageBody += "<p class=\"card-text\">  Reference : " + HttpUtility.HtmlEncode(_UpsertModel.Reference) + "</p><br>";
                if (_UpsertModel.Notes != null) MessageBody += "<p class=\"card-text\">  Notes : " + HttpUtility.HtmlEncode(_UpsertModel.Notes) + "</p><br>";

                if (_UpsertModel.SysRef != null) MessageBody += "<p class=\"card-text\">  SysRef : " + HttpUtility.HtmlEncode(_UpsertModel.SysRef) + "</p><br>";
                if (_UpsertModel.CostAllocation != null) MessageBody += "<p class=\"card-text\">  CostAllocation : " + _UpsertModel.CostAllocation.Value.ToString("0.00") + "</p><br>";
                // ItemCount and CostAllocation print with two decimals only when present;
                // otherwise they are left out.
                if (_UpsertModel.ItemCount != null) MessageBody += "<p class=\"card-text\">  ItemCount : " + _UpsertModel.ItemCount.Value.ToString("0.00") + "</p><br>";

                Subject = ToEmailAdr;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The mail is awaited before the SMS check runs. This call's sixth argument ends
                // with its own value after the upper-cased client name.
                await MyCode.Utils.SendMail(Subject, UserEmail, "", "", MessageBody, global::A.OTWB.B(1490557) + ClName.ToUpper() + global::A.OTWB.B(3120513), true, "");
                Subject = null;
                UserEmail = null;
                MessageBody = null;
            }
            if (TOSmsAdr != "")
            {
                // The SMS is sent only when the lookup returned a non-empty SMS address. Its text
                // is built from the client name in its original case.
                await MyCode.Utils.SendSMS(TOSmsAdr, global::A.OTWB.B(3120550) + ClName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
    }
}
