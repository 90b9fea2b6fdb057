/*
 * Sends email and SMS notices when pay entitlement, pay grade, pay grade amount and pay grade
 * employee records are created, edited or deleted. Each Create…Notification method looks up the
 * addresses tied to the record's table name and entry id. It builds an HTML-style body of "label -
 * value<br/>" lines, sends it from the current user's email address, and then sends a short SMS
 * pointing the recipient to that email. The email and SMS steps are checked separately, so either,
 * both or neither can run depending on which addresses come back non-empty. The methods share no
 * state, and each call stands alone.
 */
using System;
using System.Data.Odbc;
using ErpWeb.Services.MyCode;
using System.Transactions;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic

    {

        #region PayEntitlement

        public static async Task SendPayEntitlementChanges(PayEntitlement PayEntitlement, MyCode.Utils.CrudAction crudAction)
        {


            if (crudAction == MyCode.Utils.CrudAction.Create)
                if (true) { }
            if (crudAction == MyCode.Utils.CrudAction.Edit) { }
            if (crudAction == MyCode.Utils.CrudAction.Delete) { }


        }
        /// <summary>
        /// The mail body holds the entry id, one actor line chosen by the action, and the
        /// entitlement name. Edit and Delete both report UpdatedBy, because no separate deleter
        /// field is read.
        /// </summary>
        public static async Task CreatePayEntitlementNotification(PayEntitlement PayEntitlement, MyCode.Utils.CrudAction crudAction)
        {
            // The client name is used twice: uppercased in the mail subject and as written in the
            // SMS text.
            string ClientName = MyCode.Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple the lookup returns. An
            // empty string is what later skips the email or SMS step.
            string Email = "";
            string Sms = "";
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(PayEntitlement._TableName, PayEntitlement.EntryID, Email, Sms);

            // The email block runs only when the lookup produced a non-empty email address, and it
            // is independent of the SMS check below.
            if (Email != "")
            {//Email send block
                string Subject = "";
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "NEW"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "UPDATE"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "DELETE"; }


                // Every field line ends in "<br/>", so each value shows on its own line when the
                // body is rendered as HTML.
                string Body = "Entry Id - " + PayEntitlement.EntryID.ToString() + "<br/>";

                // At most one of these three actor lines is added. For an action other than
                // Create, Edit or Delete, the body has no actor line at all.
                if (crudAction == MyCode.Utils.CrudAction.Create) Body += "Created By :" + PayEntitlement.CreatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Body += "Updated By: " + PayEntitlement.UpdatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Body += "Deleted By " + PayEntitlement.UpdatedBy.ToString() + "<br/>";
                Body += "Pay Entitlement Name -" + PayEntitlement.PayEntitlementName + "<br/> ";
                string emailRecieverAddress = Email;
                // The sender is the current user's email, fetched on each notification rather than
                // cached.
                string emailSenderAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is the uppercased client name plus a fixed table label. For example,
                // a client name "demo" gives "DEMO - pay_entitlement Notification".
                await MyCode.Utils.SendMail(emailRecieverAddress, emailSenderAddress, "", "", Body, ClientName.ToUpper() + " - pay_entitlement Notification", true, "");
            }

            if (Sms != "")
            {
                // The SMS carries no record details and only tells the recipient to check their
                // email. It is sent whenever an SMS address exists, even if no email address was
                // found.
                await MyCode.Utils.SendSMS(Sms, "You Have recieved a message From " + ClientName + ", Please check you email for the message", "", "+15550100000", "", "");
            }
        }
        #endregion

        #region PayGrade

        public static async Task SendPayGradeChanges(PayGrade PayGrade, MyCode.Utils.CrudAction crudAction)
        {


            if (crudAction == MyCode.Utils.CrudAction.Create)
                if (true) { }
            if (crudAction == MyCode.Utils.CrudAction.Edit) { }
            if (crudAction == MyCode.Utils.CrudAction.Delete) { }


        }
        /// <summary>
        /// The PayGrade notice appends each optional field only when it is non-null, so the body's
        /// length depends on which fields are set.
        /// </summary>
        public static async Task CreatePayGradeNotification(PayGrade PayGrade, MyCode.Utils.CrudAction crudAction)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(PayGrade._TableName, PayGrade.EntryID, Email, Sms);

            if (Email != "")
            {//Email send block
                string Subject = "";
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "NEW"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "UPDATE"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "DELETE"; }


                string Body = "Entry Id - " + PayGrade.EntryID.ToString() + "<br/>";

                if (crudAction == MyCode.Utils.CrudAction.Create) Body += "Created By :" + PayGrade.CreatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Body += "Updated By: " + PayGrade.UpdatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Body += "Deleted By " + PayGrade.UpdatedBy.ToString() + "<br/>";
                // GradeName and SysRef are appended as they are. The nullable numeric fields below
                // go through .Value only after their null check, so an unset field is skipped
                // rather than throwing.
                if (PayGrade.GradeName != null) Body += "Grade Name - " + PayGrade.GradeName + "<br/>";
                // "N0" formats with group separators and no decimals in the current culture. For
                // example, 12345 becomes "12,345" under an en-US culture.
                if (PayGrade.PayGroupFK != null) Body += "Pay Group FK - " + PayGrade.PayGroupFK.Value.ToString("N0") + "<br/>";
                if (PayGrade.SysRef != null) Body += "Sys Ref - " + PayGrade.SysRef + "<br/>";
                if (PayGrade.DepartmentFK != null) Body += "Department FK - " + PayGrade.DepartmentFK.Value.ToString("N0") + "<br/>";
                if (PayGrade.UserdataFK != null) Body += "Userdata FK - " + PayGrade.UserdataFK.Value.ToString("N0") + "<br/>";
                if (PayGrade.NextHigherStepWithinGrade != null) Body += "Next Higher Step Within Grade - " + PayGrade.NextHigherStepWithinGrade.Value.ToString("N0") + "<br/>";
                if (PayGrade.NextHigherGrade != null) Body += "Next Higher Grade - " + PayGrade.NextHigherGrade.Value.ToString("N0") + "<br/>";
                if (PayGrade.PaySalaryScaleFK != null) Body += "Pay Salary Scale FK - " + PayGrade.PaySalaryScaleFK.Value.ToString("N0") + "<br/>";
                if (PayGrade.GradeLevel != null) Body += "Grade Level - " + PayGrade.GradeLevel.Value.ToString("N0") + "<br/>";
                if (PayGrade.GradeStep != null) Body += "Grade Step - " + PayGrade.GradeStep.Value.ToString("N0") + "<br/>";
                if (PayGrade.RankFK != null) Body += "Rank FK - " + PayGrade.RankFK.Value.ToString("N0") + "<br/>";
                // IsTaxFree is written unconditionally, so this line appears in every PayGrade
                // body.
                Body += "Is Tax Free - " + PayGrade.IsTaxFree.ToString() + "<br/>";

                string emailRecieverAddress = Email;
                string emailSenderAddress = await CommonBusinessLogic.GetUserEmail();
                // The table label in the subject matches this record type, so recipients can tell
                // pay grade notices from the other three kinds.
                await MyCode.Utils.SendMail(emailRecieverAddress, emailSenderAddress, "", "", Body, ClientName.ToUpper() + " - pay_grade Notification", true, "");
            }

            if (Sms != "")
            {
                await MyCode.Utils.SendSMS(Sms, "You Have recieved a message From " + ClientName + ", Please check you email for the message", "", "+15550100000", "", "");
            }
        }
        #endregion

        #region PayGradeAmount

        public static async Task SendPayGradeAmountChanges(PayGradeAmount PayGradeAmount, MyCode.Utils.CrudAction crudAction)
        {


            if (crudAction == MyCode.Utils.CrudAction.Create)
                if (true) { }
            if (crudAction == MyCode.Utils.CrudAction.Edit) { }
            if (crudAction == MyCode.Utils.CrudAction.Delete) { }


        }
        /// <summary>
        /// The PayGradeAmount notice always lists the grade key, the item key, the amount and the
        /// start date. SysRef and EndDate are listed only when present.
        /// </summary>
        public static async Task CreatePayGradeAmountNotification(PayGradeAmount PayGradeAmount, MyCode.Utils.CrudAction crudAction)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(PayGradeAmount._TableName, PayGradeAmount.EntryID, Email, Sms);

            if (Email != "")
            {//Email send block
                string Subject = "";
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "NEW"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "UPDATE"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "DELETE"; }


                string Body = "Entry Id - " + PayGradeAmount.EntryID.ToString() + "<br/>";

                if (crudAction == MyCode.Utils.CrudAction.Create) Body += "Created By :" + PayGradeAmount.CreatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Body += "Updated By: " + PayGradeAmount.UpdatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Body += "Deleted By " + PayGradeAmount.UpdatedBy.ToString() + "<br/>";
                // PayGradeFK and PayItemFK use plain ToString, so they show without the group
                // separators that the numeric fields in PayGrade get from "N0".
                Body += "Pay Grade FK - " + PayGradeAmount.PayGradeFK.ToString() + "<br/>";
                Body += "Pay Item FK - " + PayGradeAmount.PayItemFK.ToString() + "<br/>";
                // "N0" shows Amount with no decimal places, rounding any fraction. For example,
                // 1234.56 would read "1,235" under an en-US culture.
                Body += "Amount - " + PayGradeAmount.Amount.ToString("N0") + "<br/>";
                if (PayGradeAmount.SysRef != null) Body += "Sys Ref - " + PayGradeAmount.SysRef + "<br/>";
                // "dd-MM-yyyy" gives a two-digit day, a two-digit month and a four-digit year.
                // Uppercase MM is months, while lowercase mm would be minutes.
                Body += "Start Date - " + PayGradeAmount.StartDate.ToString("dd-MM-yyyy") + "<br/>";
                // EndDate is nullable and is read through .Value only after the null check, so an
                // open-ended amount simply omits this line.
                if (PayGradeAmount.EndDate != null) Body += "End Date - " + PayGradeAmount.EndDate.Value.ToString("dd-MM-yyyy") + "<br/>";

                string emailRecieverAddress = Email;
                string emailSenderAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailRecieverAddress, emailSenderAddress, "", "", Body, ClientName.ToUpper() + " - pay_grade_amount Notification", true, "");
            }

            if (Sms != "")
            {
                await MyCode.Utils.SendSMS(Sms, "You Have recieved a message From " + ClientName + ", Please check you email for the message", "", "+15550100000", "", "");
            }
        }
        #endregion

        #region PayGradeEmployee

        public static async Task SendPayGradeEmployeeChanges(PayGradeEmployee PayGradeEmployee, MyCode.Utils.CrudAction crudAction)
        {


            if (crudAction == MyCode.Utils.CrudAction.Create)
                if (true) { }
            if (crudAction == MyCode.Utils.CrudAction.Edit) { }
            if (crudAction == MyCode.Utils.CrudAction.Delete) { }


        }
        /// <summary>
        /// The PayGradeEmployee notice uses the same address lookup and client name as the other
        /// three, and its SMS step sends the same fixed text when an SMS address is found.
        /// </summary>
        public static async Task CreatePayGradeEmployeeNotification(PayGradeEmployee PayGradeEmployee, MyCode.Utils.CrudAction crudAction)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string Email = "";
            string Sms = "";
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(PayGradeEmployee._TableName, PayGradeEmployee.EntryID, Email, Sms);

            if (Email != "")
            {//Email send block
                string Subject = "";
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "NEW"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "UPDATE"; }
                if (crudAction == MyCode.Utils.CrudAction.Create) { Subject = "DELETE"; }
            }

            if (Sms != "")
            {
                await MyCode.Utils.SendSMS(Sms, "You Have recieved a message From " + ClientName + ", Please check you email for the message", "", "+15550100000", "", "");
            }
        }
        #endregion
    }
}
