using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Encodes a value for the HTML mail body so user-entered text is shown literally instead
        /// of being read as markup. Convert.ToString turns null into an empty string, so a null
        /// field prints as an empty value rather than throwing.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        // ── Bank_Group Logic ────────────────────────────────────────────────────────

        public static async Task BankGroupMembersSendMailSMS(BankGroupMembers data, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            // Builds an HTML notice of a bank group membership change, mails it, then texts a
            // phone if one applies. Each step runs only when its own address is non-empty. An
            // exception thrown by SendMail ends the method before any SMS is sent.
            String _company = Utils.GetClientName();
            string toMail = "";
            string SmsPhone = "";

            (toMail, SmsPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toMail, SmsPhone);

            if (toMail != "")
            {
                var Title = "<h1>Hi Admin<h1>";
                Title += "A record Has Been Added : EntryID:" + data.EntryID + "<br />";
                // Exactly one actor line is added per action. A delete reports UpdatedBy as the
                // deleter, so UpdatedBy should hold the deleting user.
                if (action == Utils.CrudAction.Create) Title += " CreatedBy:" + HtmlText(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) Title += " UpdatedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) Title += " DeletedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                Title += " BankFK:" + data.BankFK + "<br />";
                Title += " BankGroupFK:" + data.BankGroupFK + "<br />";
                // SysRef is listed only when set. The other fields are always listed.
                if (data.SysRef != null) Title += " SysRef:" + HtmlText(data.SysRef) + "<br />";

                var toEmail = toMail;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // The company name is upper-cased for the subject only, and ToUpper throws if
                // GetClientName yields null. The SMS below uses the name unchanged.
                await Utils.SendMail(toEmail, userEmail, "", "", Title, Utils.EmailHeader + _company.ToUpper() + Utils.BankGroupMembersEmailSubject, true, "");

                toEmail = null;
                userEmail = null;
                Title = null;
            }

            if (SmsPhone != "")
            {
                // The SMS text carries no record fields, only the subject text, company name and
                // footer.
                await Utils.SendSMS(SmsPhone, Utils.BankGroupMembersSmsSubject + _company + Utils.SmsFooter, "", Utils.DefaulSmsSender, "", "");
            }
        }

        // ── EmployeeSkills Logic ────────────────────────────────────────────────────

        public static async Task EmployeeSkillsBusinessRules(EmployeeSkills data, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }


        /// <summary>
        /// Same flow as for bank group members, with the employee's name written out beside
        /// EmployeeFK.
        /// </summary>
        public static async Task EmployeeSkillsSendMailSMS(EmployeeSkills data, Utils.CrudAction action = Utils.CrudAction.Create, string ErrorMessage = null, bool IsBatch = false)
        {
            String _company = Utils.GetClientName();
            string toMail = "";
            string SmsPhone = "";

            (toMail, SmsPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toMail, SmsPhone);

            if (toMail != "")
            {
                var Title = "<h1>Hi Admin<h1>";
                Title += "A record Has Been Added : EntryID:" + data.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) Title += " CreatedBy:" + HtmlText(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) Title += " UpdatedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) Title += " DeletedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                // EmployeeEmployeeFK must be loaded, or this line throws. A null MiddleName is
                // dropped together with its trailing space, so "Ann", null, "Lee" becomes "Ann
                // Lee" without a double space.
                Title += " EmployeeFK:" + data.EmployeeFK + " " + HtmlText(data.EmployeeEmployeeFK.FirstName) + " " + (data.EmployeeEmployeeFK.MiddleName != null ? HtmlText(data.EmployeeEmployeeFK.MiddleName) + " " : "") + HtmlText(data.EmployeeEmployeeFK.LastName) + "<br />";
                Title += " SkillsFK:" + data.SkillsFK + "<br />";
                if (data.SysRef != null) Title += " SysRef:" + HtmlText(data.SysRef) + "<br />";

                var toEmail = toMail;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toEmail, userEmail, "", "", Title, Utils.EmailHeader + _company.ToUpper() + Utils.EmployeeSkillsEmailSubject, true, "");

                toEmail = null;
                userEmail = null;
                Title = null;
            }

            if (SmsPhone != "")
            {
                await Utils.SendSMS(SmsPhone, Utils.EmployeeSkillsSmsSubject + _company + Utils.SmsFooter, "", Utils.DefaulSmsSender, "", "");
            }
        }


        // ── SkillsRank Logic ────────────────────────────────────────────────────────

        public static async Task SkillsRankBusinessRules(SkillsRank data, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }


        /// <summary>
        /// Same flow as for bank group members, listing the skill, the rank and the pay grade start
        /// and end keys.
        /// </summary>
        public static async Task SkillsRankSendMailSMS(SkillsRank data, Utils.CrudAction action = Utils.CrudAction.Create, string ErrorMessage = null, bool IsBatch = false)
        {
            String _company = Utils.GetClientName();
            string toMail = "";
            string SmsPhone = "";

            (toMail, SmsPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toMail, SmsPhone);

            if (toMail != "")
            {
                var Title = "<h1>Hi Admin<h1>";
                Title += "A record Has Been Added : EntryID:" + data.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) Title += " CreatedBy:" + HtmlText(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) Title += " UpdatedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) Title += " DeletedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                Title += " SkillsFK:" + data.SkillsFK + "<br />";
                Title += " RankFK:" + data.RankFK + "<br />";
                Title += " PayGradeStartFK:" + data.PayGradeStartFK + "<br />";
                Title += " PayGradeEndFK:" + data.PayGradeEndFK + "<br />";
                if (data.SysRef != null) Title += " SysRef:" + HtmlText(data.SysRef) + "<br />";

                var toEmail = toMail;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toEmail, userEmail, "", "", Title, Utils.EmailHeader + _company.ToUpper() + Utils.SkillsRankEmailSubject, true, "");

                toEmail = null;
                userEmail = null;
                Title = null;
            }

            if (SmsPhone != "")
            {
                await Utils.SendSMS(SmsPhone, Utils.SkillsRankSmsSubject + _company + Utils.SmsFooter, "", Utils.DefaulSmsSender, "", "");
            }
        }


        public static async Task SkillsBusinessRules(Skills data, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }


        /// <summary>
        /// Same flow as for bank group members, listing the skill's name and description.
        /// </summary>
        public static async Task SkillsSendMailSMS(Skills data, Utils.CrudAction action = Utils.CrudAction.Create, string ErrorMessage = null, bool IsBatch = false)
        {
            String _company = Utils.GetClientName();
            string toMail = "";
            string SmsPhone = "";

            (toMail, SmsPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toMail, SmsPhone);

            if (toMail != "")
            {
                var Title = "<h1>Hi Admin<h1>";
                Title += "A record Has Been Added : EntryID:" + data.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) Title += " CreatedBy:" + HtmlText(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) Title += " UpdatedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) Title += " DeletedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                // Name and Description are always listed. A null one prints as an empty value
                // instead of being left out like SysRef.
                Title += " Name:" + HtmlText(data.SkillsName) + "<br />";
                Title += " Description:" + HtmlText(data.Description) + "<br />";
                if (data.SysRef != null) Title += " SysRef:" + HtmlText(data.SysRef) + "<br />";

                var toEmail = toMail;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toEmail, userEmail, "", "", Title, Utils.EmailHeader + _company.ToUpper() + Utils.SkillsEmailSubject, true, "");

                toEmail = null;
                userEmail = null;
                Title = null;
            }

            if (SmsPhone != "")
            {
                await Utils.SendSMS(SmsPhone, Utils.SkillsSmsSubject + _company + Utils.SmsFooter, "", Utils.DefaulSmsSender, "", "");
            }
        }


        // ── Deployment Logic ────────────────────────────────────────────────────────

        public static async Task DeploymentPayrollApprovalBusinessRules(DeploymentPayrollApproval data, Utils.CrudAction action = Utils.CrudAction.Create)
        {
        }


        /// <summary>
        /// Same flow as for bank group members, listing the deployment, the payroll process and the
        /// approval flag.
        /// </summary>
        public static async Task DeploymentPayrollApprovalSendMailSMS(DeploymentPayrollApproval data, Utils.CrudAction action = Utils.CrudAction.Create, string ErrorMessage = null, bool IsBatch = false)
        {
            String _company = Utils.GetClientName();
            string toMail = "";
            string SmsPhone = "";

            (toMail, SmsPhone) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, toMail, SmsPhone);

            if (toMail != "")
            {
                var Title = "<h1>Hi Admin<h1>";
                Title += "A record Has Been Added : EntryID:" + data.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) Title += " CreatedBy:" + HtmlText(data.CreatedBy) + "<br />";
                if (action == Utils.CrudAction.Edit) Title += " UpdatedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                if (action == Utils.CrudAction.Delete) Title += " DeletedBy:" + HtmlText(data.UpdatedBy) + "<br />";
                Title += " DeploymentFK:" + data.DeploymentFK + "<br />";
                Title += " PayRollProcessFK:" + data.PayRollProcessFK + "<br />";
                Title += " IsApproved:" + data.IsApproved + "<br />";
                if (data.SysRef != null) Title += " SysRef:" + HtmlText(data.SysRef) + "<br />";

                var toEmail = toMail;
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toEmail, userEmail, "", "", Title, Utils.EmailHeader + _company.ToUpper() + Utils.DeploymentPayrollApprovalEmailSubject, true, "");

                toEmail = null;
                userEmail = null;
                Title = null;
            }

            if (SmsPhone != "")
            {
                await Utils.SendSMS(SmsPhone, Utils.DeploymentPayrollApprovalSmsSubject + _company + Utils.SmsFooter, "", Utils.DefaulSmsSender, "", "");
            }
        }
    }
}
