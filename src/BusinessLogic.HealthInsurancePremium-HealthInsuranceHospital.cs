/*
 * Four pairs of save hooks extend the partial BusinessLogic class, one pair each for health
 * insurance premiums, benefits, plans and hospitals, and C# overload resolution on the entity
 * argument picks which pair runs. Each RowSave overload branches on the CRUD action. Each EmailSMS
 * overload asks Utils.GetEmailSmsAddress for an email address and a cell number tied to the
 * record's table name and EntryID. It then sends an HTML summary of the record by mail, copied to
 * the current user, and a fixed text message, each only when its lookup value is non-empty. No
 * state is shared between calls beyond what the Utils and CommonBusinessLogic helpers hold.
 */
namespace ErpWeb.Services.Models
{
    #region NAMESPACE IMPORTS

    using ErpWeb.Services.MyCode;
    using System;
    using System.Data.Common;
    using System.Threading.Tasks;
    using System.Web;
     

#pragma warning disable 169, 1591

    #endregion

    public partial class BusinessLogic
    {
       

        /// <summary>
        /// Branches on the action in the order Create, Edit, Delete; an action value outside these
        /// three matches no branch.
        /// </summary>
        async Task ModifyBusinessLogic_RowSave(Utils.CrudAction action, HealthInsurancePremium healthinsurancepremium)
        {
            if (action == Utils.CrudAction.Create)
            {  
          
            }
            else if (action == Utils.CrudAction.Edit)
            {
                
            }
            else if (action == Utils.CrudAction.Delete)
            { 
            }
        }

        /// <summary>
        /// Builds the notification for a premium record entirely from the passed object and the two
        /// lookups, so the record must already carry its EntryID before this is called, or the
        /// address lookup runs against the wrong key.
        /// </summary>
        async Task ModifyBusinessLogic_EmailSMS(Utils.CrudAction action, HealthInsurancePremium healthinsurancepremium)
        {
            // The client name feeds both the uppercased mail subject and the SMS text.
            string ClientName = Utils.GetClientName();
            // Both locals start as "" and are passed into the lookup, whose returned tuple then
            // overwrites both of them.
            string EmailAddress = "";
            string SMSCellNo = "";
            (EmailAddress, SMSCellNo) = await Utils.GetEmailSmsAddress(healthinsurancepremium._TableName, healthinsurancepremium.EntryID, EmailAddress, SMSCellNo);

            // The email and SMS branches are independent, so a lookup can produce an email only,
            // an SMS only, both, or neither.
            if (EmailAddress != "")
            {
                // The body is HTML and uses a "<br />" tag to end every line, so each appended
                // field shows on its own line in the mail.
                string Body = "Hi<br />Health Insurance Premium has been created with the following details:<br />";
                        Body += "EntryID: " + healthinsurancepremium.EntryID.ToString() + "<br />";

                // At most one of these three lines matches; Edit and Delete both report UpdatedBy,
                // and any other action value adds no actor line at all.
                if (action == Utils.CrudAction.Create) Body += "Entry Created By: " + healthinsurancepremium.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) Body += "Entry Updated By: " + healthinsurancepremium.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) Body += "Entry Deleted By: " + healthinsurancepremium.UpdatedBy.ToString() + "<br />";
                // Foreign keys are written as their raw ToString output, not as looked-up names.
                Body += "Health Insurance Plan: " + healthinsurancepremium.HealthInsuranceFK.ToString() + "<br />";
                Body += "Maximum Benefit: " + healthinsurancepremium.MaximumBenefitFK.ToString() + "<br />";
                Body += "Bill Item: " + healthinsurancepremium.BillItemFK.ToString() + "<br />";

                  
                        // The "#,##0.00" format groups thousands and forces two decimals, so
                        // 1234.5 prints as "1,234.50" under a culture that uses a comma for
                        // grouping and a dot for decimals.
                        Body += "Amount: " + healthinsurancepremium.PremiumAmount.ToString("#,##0.00") + "<br />";
                        // Optional values are added only when present, so the mail can have fewer
                        // lines than the record has fields.
                        if(healthinsurancepremium.PremiumAnnualFrequencyFK.HasValue)
                Body += "Annual Frequency: " + healthinsurancepremium.PremiumAnnualFrequencyFK.Value.ToString("#,##0.00") + "<br />";
                // Dates use the application-wide long format held in Utils, so changing that
                // format alters every date line in these mails.
                Body += "Effective Date: " + healthinsurancepremium.EffectiveDate.ToString(Utils.AppDateFormatLong) + "<br />";
                 if (healthinsurancepremium.EndDate.HasValue) Body += "End Date: " + healthinsurancepremium.EndDate.Value.ToString(Utils.AppDateFormatLong) + "<br />";
                // Only a null SysRef is skipped; an empty string still adds a "SysRef: " line.
                if (healthinsurancepremium.SysRef != null)
                        Body += "SysRef: " + healthinsurancepremium.SysRef + "<br />";
                    

                // The mail goes to the looked-up address with the signed-in user's email as CC,
                // and with an empty attachment array. For a client name "north" the subject reads
                // "ERP NORTH - Health Insurance Premium". The seventh argument is false here,
                // while the other three overloads pass true.
                string EmailToAddress = EmailAddress; string EmailCCAddress = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(EmailToAddress, EmailCCAddress, "", "", Body, "ERP " + ClientName.ToUpper() + " - Health Insurance Premium", false, "", new string[] { });
            }

            // Runs even when no email was sent, since it depends only on the cell number from the
            // same lookup.
            if (SMSCellNo != "")
            {
                // The text carries only the client name, with no record fields, so it reads the
                // same for every premium and every action.
                await Utils.SendSMS(SMSCellNo, "Hi, Health Insurance Premium has been created for " + ClientName + ".", "", "YOUR_SMS_SENDER_ID", "", "");
            }
        }

        /// <summary>
        /// Has the same action branching as the premium overload; it is selected when the argument
        /// is a HealthInsuranceBenefit.
        /// </summary>
        async Task ModifyBusinessLogic_RowSave(Utils.CrudAction action, HealthInsuranceBenefit healthinsurancebenefit)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {

            }
            else if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the premium flow but reads benefit fields: the plan key, BenefitAmount, and
        /// DateStarted with an optional DateStopped.
        /// </summary>
        async Task ModifyBusinessLogic_EmailSMS(Utils.CrudAction action, HealthInsuranceBenefit healthinsurancebenefit)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSCellNo = "";
            (EmailAddress, SMSCellNo) = await Utils.GetEmailSmsAddress(healthinsurancebenefit._TableName, healthinsurancebenefit.EntryID, EmailAddress, SMSCellNo);

            if (EmailAddress != "")
            {
                string Body = "Hi<br />Health Insurance Benefit has been created with the following details:<br />";
                Body += "EntryID: " + healthinsurancebenefit.EntryID.ToString() + "<br />";

                if (action == Utils.CrudAction.Create) Body += "Entry Created By: " + healthinsurancebenefit.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) Body += "Entry Updated By: " + healthinsurancebenefit.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) Body += "Entry Deleted By: " + healthinsurancebenefit.UpdatedBy.ToString() + "<br />";
                // This overload reads the plan key from HealthInsurancePlanFK, where the premium
                // overload uses HealthInsuranceFK.
                Body += "Health Insurance Plan: " + healthinsurancebenefit.HealthInsurancePlanFK.ToString() + "<br />";
                Body += "Bill Item: " + healthinsurancebenefit.BillItemFK.ToString() + "<br />";

                Body += "Amount: " + healthinsurancebenefit.BenefitAmount.ToString("#,##0.00") + "<br />";
                if(healthinsurancebenefit.BenefitAnnualFrequencyFK.HasValue)
                Body += "Annual Frequency: " + healthinsurancebenefit.BenefitAnnualFrequencyFK.Value.ToString("#,##0.00") + "<br />";
                Body += "Date Started: " + healthinsurancebenefit.DateStarted.ToString(Utils.AppDateFormatLong) + "<br />";
                if (healthinsurancebenefit.DateStopped.HasValue) Body += "Date Stopped: " + healthinsurancebenefit.DateStopped.Value.ToString(Utils.AppDateFormatLong) + "<br />";
                if (healthinsurancebenefit.SysRef != null)
                    Body += "SysRef: " + healthinsurancebenefit.SysRef + "<br />";
                // The unlimited flag is appended after SysRef and prints through bool.ToString,
                // giving "True" or "False".
                Body += "Unlimited: " + healthinsurancebenefit.IsUnlimited.ToString() + "<br />";


                // The subject ends in "Health Insurance Benefit" and the seventh argument is true;
                // other arguments match the premium overload.
                string EmailToAddress = EmailAddress; string EmailCCAddress = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(EmailToAddress, EmailCCAddress, "", "", Body, "ERP " + ClientName.ToUpper() + " - Health Insurance Benefit", true, "", new string[] { });
            }

            if (SMSCellNo != "")
            {
                // The fixed message names benefits and the client only.
                await Utils.SendSMS(SMSCellNo, "Hi, Health Insurance Benefit has been created for " + ClientName + ".", "", "YOUR_SMS_SENDER_ID", "", "");
            }
        }

        /// <summary>
        /// Has the same action branching as the other RowSave overloads and is selected for
        /// HealthInsurancePlan arguments.
        /// </summary>
        async Task ModifyBusinessLogic_RowSave(Utils.CrudAction action, HealthInsurancePlan healthinsuranceplan)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {

            }
            else if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// A plan mail is the shortest of the four, with no amount or date lines: only the company,
        /// the type key and an optional SysRef follow the actor line.
        /// </summary>
        async Task ModifyBusinessLogic_EmailSMS(Utils.CrudAction action, HealthInsurancePlan healthinsuranceplan)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSCellNo = "";
            (EmailAddress, SMSCellNo) = await Utils.GetEmailSmsAddress(healthinsuranceplan._TableName, healthinsuranceplan.EntryID, EmailAddress, SMSCellNo);

            if (EmailAddress != "")
            {
                string Body = "Hi<br />Health Insurance Plan has been created with the following details:<br />";
                Body += "EntryID: " + healthinsuranceplan.EntryID.ToString() + "<br />";

                if (action == Utils.CrudAction.Create) Body += "Entry Created By: " + healthinsuranceplan.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) Body += "Entry Updated By: " + healthinsuranceplan.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) Body += "Entry Deleted By: " + healthinsuranceplan.UpdatedBy.ToString() + "<br />";
                // InsuranceCompany is printed through its own ToString, so the mail shows whatever
                // that type returns.
                Body += "Insurance Company: " + healthinsuranceplan.InsuranceCompany.ToString() + "<br />";
                Body += "Health Insurance Type: " + healthinsuranceplan.HealthInsuranceTypeFK.ToString() + "<br />";
                if (healthinsuranceplan.SysRef != null)
                        Body += "SysRef: " + healthinsuranceplan.SysRef + "<br />";
                    

                // The subject ends in "Health Insurance Plan"; recipients and CC are resolved as
                // in the other overloads.
                string EmailToAddress = EmailAddress; string EmailCCAddress = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(EmailToAddress, EmailCCAddress, "", "", Body, "ERP " + ClientName.ToUpper() + " - Health Insurance Plan", true, "", new string[] { });
            }

            if (SMSCellNo != "")
            {
                await Utils.SendSMS(SMSCellNo, "Hi, Health Insurance Plan has been created for " + ClientName + ".", "", "YOUR_SMS_SENDER_ID", "", "");
            }
        }


        /// <summary>
        /// Has the same action branching again, selected when the argument is a
        /// HealthInsuranceHospital.
        /// </summary>
        async Task ModifyBusinessLogic_RowSave(Utils.CrudAction action, HealthInsuranceHospital healthinsurancehospital)
        {
            if (action == Utils.CrudAction.Create)
            {

            }
            else if (action == Utils.CrudAction.Edit)
            {

            }
            else if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// A hospital mail links a plan key to a participating hospital key, and adds a start date
        /// and an optional stop date.
        /// </summary>
        async Task ModifyBusinessLogic_EmailSMS(Utils.CrudAction action, HealthInsuranceHospital healthinsurancehospital)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSCellNo = "";
            (EmailAddress, SMSCellNo) = await Utils.GetEmailSmsAddress(healthinsurancehospital._TableName, healthinsurancehospital.EntryID, EmailAddress, SMSCellNo);

            if (EmailAddress != "")
            {
                string Body = "Hi<br />Health Insurance Hospital has been created with the following details:<br />";
                Body += "EntryID: " + healthinsurancehospital.EntryID.ToString() + "<br />";

                if (action == Utils.CrudAction.Create) Body += "Entry Created By: " + healthinsurancehospital.CreatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Edit) Body += "Entry Updated By: " + healthinsurancehospital.UpdatedBy.ToString() + "<br />";
                if (action == Utils.CrudAction.Delete) Body += "Entry Deleted By: " + healthinsurancehospital.UpdatedBy.ToString() + "<br />";
                Body += "Health Insurance Plan: " + healthinsurancehospital.HealthInsurancePlanFK.ToString() + "<br />";
                Body += "Participating Hospital: " + healthinsurancehospital.ParticipatingHospitalFK.ToString() + "<br />";
                // StartDate is always printed, while StopDate appears only when it has a value,
                // which lets a still-open link be read from the mail.
                Body += "Start Date: " + healthinsurancehospital.StartDate.ToString(Utils.AppDateFormatLong) + "<br />";
                 if (healthinsurancehospital.StopDate.HasValue) Body += "Stop Date: " + healthinsurancehospital.StopDate.Value.ToString(Utils.AppDateFormatLong) + "<br />";
                if (healthinsurancehospital.SysRef != null)
                        Body += "SysRef: " + healthinsurancehospital.SysRef + "<br />";
                    

                // The subject ends in "Health Insurance Hospital"; the CC is again the current
                // user's email from CommonBusinessLogic.
                string EmailToAddress = EmailAddress; string EmailCCAddress = await CommonBusinessLogic.GetUserEmail(); await Utils.SendMail(EmailToAddress, EmailCCAddress, "", "", Body, "ERP " + ClientName.ToUpper() + " - Health Insurance Hospital", true, "", new string[] { });
            }

            if (SMSCellNo != "")
            {
                // The SMS is sent whenever the lookup returned a non-empty cell number, whatever
                // the action.
                await Utils.SendSMS(SMSCellNo, "Hi, Health Insurance Hospital has been created for " + ClientName + ".", "", "YOUR_SMS_SENDER_ID", "", "");
            }
        }

    }
}
