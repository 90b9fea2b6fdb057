/*
 * Builds and sends change notifications for payroll recurring, recurring member, payroll tax and
 * bill payment instruction records, and validates some of those records. Each Save method asks
 * Utils.GetEmailSmsAddress for the email and SMS targets tied to the record's table name and
 * EntryID. When an email target comes back, it sends an HTML email listing the record's fields;
 * when a mobile number comes back, it sends a short SMS pointing to that email. The Validate
 * methods check referenced customers through CommonBusinessLogic.ValidateCustomer and throw when a
 * rule is broken. None of these methods calls another, so each runs only when its caller invokes
 * it.
 */
using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Dynamic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /* Payroll Service Recurring */

        public async Task SavePayrollServiceRecurring(PayrollServiceRecurring iv_PayrollServiceRecurring, CrudAction iv_CrudAction)
        {

            /* Send notification */
            string lv_ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both targets start empty and are overwritten by the tuple returned below, so an
            // empty string afterwards means no recipient is configured for that channel.
            string lv_To = "";
            string lv_ToMobile = "";

            (lv_To, lv_ToMobile) = await Utils.GetEmailSmsAddress(iv_PayrollServiceRecurring._TableName, iv_PayrollServiceRecurring.EntryID, lv_To, lv_ToMobile);

            // With no email target the whole body is skipped and nothing is mailed, but the SMS
            // check further down still runs on its own.
            if (lv_To != "")
            {
                // The body is HTML built by plain concatenation with <br> separators, so free text
                // is passed through HtmlEncode before it is appended, while numbers, flags and
                // dates are appended as formatted text.
                string lv_Body = "***************************";

                /* Add metadata */
                lv_Body = lv_Body + "<br>EntryID = " + iv_PayrollServiceRecurring.EntryID.ToString() + "<br>";
                // At most one of these three lines fires, and any other CrudAction value adds no
                // actor line; Delete reads UpdatedBy just as Edit does.
                if (iv_CrudAction == CrudAction.Create) lv_Body = lv_Body + "Created By = " + iv_PayrollServiceRecurring.CreatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Edit) lv_Body = lv_Body + "Updated By = " + iv_PayrollServiceRecurring.UpdatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Delete) lv_Body = lv_Body + "Deleted By = " + iv_PayrollServiceRecurring.UpdatedBy.ToString() + "<br>";

                /* Main Table */
                lv_Body = lv_Body + "Customer Employee = " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(iv_PayrollServiceRecurring.CustomerEmployerFK)) + "<br>";
                // PayrollName is encoded without a null check, so a null name still appends the
                // label with an empty value.
                lv_Body = lv_Body + "PayrollName = " + HttpUtility.HtmlEncode(iv_PayrollServiceRecurring.PayrollName) + "<br>";
                // Only null skips the line; an empty SysRef still writes the "SysRef = " label
                // with nothing after it.
                if (iv_PayrollServiceRecurring.SysRef != null) lv_Body = lv_Body + "SysRef = " + HttpUtility.HtmlEncode(iv_PayrollServiceRecurring.SysRef) + "<br>";

                /* End of Body */
                string lv_From = lv_To;
                // The resolved notification address is passed to SendMail first and the current
                // user's email second.
                string lv_UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject calls ToUpper on the client name, so GetClientName must not return
                // null here or this line throws before the mail is sent.
                await Utils.SendMail(lv_From, lv_UserEmail, "", "",
                    lv_Body,
                     "NOTIFICATION FROM " + lv_ClientName.ToUpper() + " COMPANY", true);
            }



            // The SMS is only a pointer to the email and is sent whenever a mobile number exists,
            // even when no email target was found. Because the email is awaited first, an
            // exception from SendMail stops the SMS from going out.
            if (lv_ToMobile != "")
            {
                await Utils.SendSMS(lv_ToMobile,
                    "Log from company " + lv_ClientName + ". Please check email for details",
                    "", CrudMessage.Unsubscribe, "", "");
            }
        }



        /// <summary>
        /// Checks a recurring member row before it is stored and throws to reject it.
        /// </summary>
        public async Task ValidatePayrollServiceRecurringMembers(PayrollServiceRecurringMembers iv_PayrollServiceRecurringMembers, CrudAction iv_CrudAction)
        {
            // A delete skips every check, so a row that fails the rules below can still be
            // removed.
            if (iv_CrudAction == CrudAction.Delete)
                return;

            // The employee customer is checked first, so an invalid employee is reported before
            // the deduction rule is looked at.
            await CommonBusinessLogic.ValidateCustomer(iv_PayrollServiceRecurringMembers.CustomerEmployeeFK);

            /* Extra */
            if (iv_PayrollServiceRecurringMembers.IsDeduction && iv_PayrollServiceRecurringMembers.DeductionBeneficiaryFK == null)
                throw new Exception("Deduction requires a beneficiary");

            // The beneficiary check runs whenever DeductionBeneficiaryFK is set, even when
            // IsDeduction is false, and it validates CustomerDeductionBeneficiaryFK.
            if (iv_PayrollServiceRecurringMembers.DeductionBeneficiaryFK != null)
            {
                await CommonBusinessLogic.ValidateCustomer(iv_PayrollServiceRecurringMembers.CustomerDeductionBeneficiaryFK);
            }
        }


        /// <summary>
        /// Sends the same email-then-SMS notification as the other Save methods, with a longer
        /// field list for a recurring member row.
        /// </summary>
        public async Task SavePayrollServiceRecurringMembers(PayrollServiceRecurringMembers iv_PayrollServiceRecurringMembers, CrudAction iv_CrudAction)
        {

            /* Send notification */
            string lv_ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string lv_To = "";
            string lv_ToMobile = "";

            (lv_To, lv_ToMobile) = await Utils.GetEmailSmsAddress(iv_PayrollServiceRecurringMembers._TableName, iv_PayrollServiceRecurringMembers.EntryID, lv_To, lv_ToMobile);

            // Without an email target no body is built; SMS handling below does not depend on this
            // branch.
            if (lv_To != "")
            {
                string lv_Body = "***************************";

                /* Add metadata */
                lv_Body = lv_Body + "<br>EntryID = " + iv_PayrollServiceRecurringMembers.EntryID.ToString() + "<br>";
                // Only one actor line is written per action, and Delete shows UpdatedBy.
                if (iv_CrudAction == CrudAction.Create) lv_Body = lv_Body + "Created By = " + iv_PayrollServiceRecurringMembers.CreatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Edit) lv_Body = lv_Body + "Updated By = " + iv_PayrollServiceRecurringMembers.UpdatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Delete) lv_Body = lv_Body + "Deleted By = " + iv_PayrollServiceRecurringMembers.UpdatedBy.ToString() + "<br>";

                /* Main Table */
                lv_Body = lv_Body + "Payroll Service Recurring = " + HttpUtility.HtmlEncode(iv_PayrollServiceRecurringMembers.PayrollServiceRecurringFK) + "<br>";
                // The employee is shown by full name from CommonBusinessLogic.CustomerFullName
                // rather than by key.
                lv_Body = lv_Body + "Customer Employee = " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(iv_PayrollServiceRecurringMembers.CustomerEmployeeFK)) + "<br>";
                // N2 formats the reference as a number with two decimals and culture group
                // separators: a value of 1234 becomes "1,234.00" under an English culture.
                if (iv_PayrollServiceRecurringMembers.PayItemFK != null) lv_Body = lv_Body + "PayItem Ref = " + iv_PayrollServiceRecurringMembers.PayItemFK.Value.ToString("N2") + "<br>";
                lv_Body = lv_Body + "Is Deduction = " + iv_PayrollServiceRecurringMembers.IsDeduction.ToString() + "<br>";
                // Amount and rate are each optional and are written only when present; both use
                // N2, so 12.5 is shown as "12.50".
                if (iv_PayrollServiceRecurringMembers.ItemAmount != null) lv_Body = lv_Body + "ItemAmount = " + iv_PayrollServiceRecurringMembers.ItemAmount.Value.ToString("N2") + "<br>";
                if (iv_PayrollServiceRecurringMembers.ItemRate != null) lv_Body = lv_Body + "ItemRate = " + iv_PayrollServiceRecurringMembers.ItemRate.Value.ToString("N2") + "<br>";
                // The start date is always written, using the yyyy-MM-dd pattern, while the end
                // date below appears only when it is set.
                lv_Body = lv_Body + "PayrollStartDate = " + iv_PayrollServiceRecurringMembers.PayrollStartDate.ToString("yyyy-MM-dd") + "<br>";
                if (iv_PayrollServiceRecurringMembers.PayrollEndDate != null) lv_Body = lv_Body + "PayrollEndDate = " + iv_PayrollServiceRecurringMembers.PayrollEndDate.Value.ToString("yyyy-MM-dd") + "<br>";
                // All five frequency flags are written as True or False without any check that
                // only one is set.
                lv_Body = lv_Body + "IsDaily = " + iv_PayrollServiceRecurringMembers.IsDaily.ToString() + "<br>";
                lv_Body = lv_Body + "IsWeekly = " + iv_PayrollServiceRecurringMembers.IsWeekly.ToString() + "<br>";
                lv_Body = lv_Body + "IsMonthly = " + iv_PayrollServiceRecurringMembers.IsMonthly.ToString() + "<br>";
                lv_Body = lv_Body + "IsQuarterly = " + iv_PayrollServiceRecurringMembers.IsQuarterly.ToString() + "<br>";
                lv_Body = lv_Body + "IsAnnual = " + iv_PayrollServiceRecurringMembers.IsAnnual.ToString() + "<br>";
                if (iv_PayrollServiceRecurringMembers.LastPaidDate != null) lv_Body = lv_Body + "LastPaidDate = " + iv_PayrollServiceRecurringMembers.LastPaidDate.Value.ToString("yyyy-MM-dd") + "<br>";
                // The beneficiary reference uses the same N2 number format as the pay item
                // reference above.
                if (iv_PayrollServiceRecurringMembers.DeductionBeneficiaryFK != null) lv_Body = lv_Body + "Beneficiary Ref = " + iv_PayrollServiceRecurringMembers.DeductionBeneficiaryFK.Value.ToString("N2") + "<br>";
                if (iv_PayrollServiceRecurringMembers.Notes != null) lv_Body = lv_Body + "Notes = " + HttpUtility.HtmlEncode(iv_PayrollServiceRecurringMembers.Notes) + "<br>";
                if (iv_PayrollServiceRecurringMembers.SysRef != null) lv_Body = lv_Body + "SysRef = " + HttpUtility.HtmlEncode(iv_PayrollServiceRecurringMembers.SysRef) + "<br>";
                // The beneficiary account key is written last, after SysRef, and also uses the N2
                // number format.
                if (iv_PayrollServiceRecurringMembers.DeductionBeneficiaryAccountFK != null) lv_Body = lv_Body + "DeductionBeneficiaryAccountFK = " + iv_PayrollServiceRecurringMembers.DeductionBeneficiaryAccountFK.Value.ToString("N2") + "<br>";

                /* End of Body */
                string lv_From = lv_To;
                // The current user's email is looked up only after the body is complete, and only
                // on the email path.
                string lv_UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(lv_From, lv_UserEmail, "", "",
                    lv_Body,
                     "NOTIFICATION FROM " + lv_ClientName.ToUpper() + " COMPANY", true);
            }



            // Sent independently of the email branch, with the same fixed message text as the
            // other notifications.
            if (lv_ToMobile != "")
            {
                await Utils.SendSMS(lv_ToMobile,
                    "Log from company " + lv_ClientName + ". Please check email for details",
                    "", CrudMessage.Unsubscribe, "", "");
            }
        }



        public async Task ValidatePayrollServiceTax(PayrollServiceTax iv_PayrollServiceTax, CrudAction iv_CrudAction)
        {
        }


        /// <summary>
        /// Notifies about a payroll tax row; it has no free-text fields apart from SysRef.
        /// </summary>
        public async Task SavePayrollServiceTax(PayrollServiceTax iv_PayrollServiceTax, CrudAction iv_CrudAction)
        {

            /* Send notification */
            string lv_ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string lv_To = "";
            string lv_ToMobile = "";

            (lv_To, lv_ToMobile) = await Utils.GetEmailSmsAddress(iv_PayrollServiceTax._TableName, iv_PayrollServiceTax.EntryID, lv_To, lv_ToMobile);

            // No email target means no body and no SendMail call for this tax row.
            if (lv_To != "")
            {
                string lv_Body = "***************************";

                /* Add metadata */
                lv_Body = lv_Body + "<br>EntryID = " + iv_PayrollServiceTax.EntryID.ToString() + "<br>";
                // Exactly one actor line at most, chosen by the action; Delete reports UpdatedBy.
                if (iv_CrudAction == CrudAction.Create) lv_Body = lv_Body + "Created By = " + iv_PayrollServiceTax.CreatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Edit) lv_Body = lv_Body + "Updated By = " + iv_PayrollServiceTax.UpdatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Delete) lv_Body = lv_Body + "Deleted By = " + iv_PayrollServiceTax.UpdatedBy.ToString() + "<br>";

                /* Main Table */
                lv_Body = lv_Body + "PayrollServiceFK = " + iv_PayrollServiceTax.PayrollServiceFK.ToString() + "<br>";
                lv_Body = lv_Body + "TaxTypeFK = " + iv_PayrollServiceTax.TaxTypeFK.ToString() + "<br>";
                // TaxAmount always appears and is rounded for display to two decimals: 1234.567 is
                // shown as "1,234.57" under an English culture.
                lv_Body = lv_Body + "TaxAmount = " + iv_PayrollServiceTax.TaxAmount.ToString("N2") + "<br>";
                if (iv_PayrollServiceTax.SysRef != null) lv_Body = lv_Body + "SysRef = " + HttpUtility.HtmlEncode(iv_PayrollServiceTax.SysRef) + "<br>";

                /* End of Body */
                string lv_From = lv_To;
                // The user email comes from CommonBusinessLogic.GetUserEmail on each call and is
                // not cached.
                string lv_UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(lv_From, lv_UserEmail, "", "",
                    lv_Body,
                     "NOTIFICATION FROM " + lv_ClientName.ToUpper() + " COMPANY", true);
            }



            // The SMS is sent even if the email step found no target.
            if (lv_ToMobile != "")
            {
                await Utils.SendSMS(lv_ToMobile,
                    "Log from company " + lv_ClientName + ". Please check email for details",
                    "", CrudMessage.Unsubscribe, "", "");
            }
        }



        /* Bill Payment Instruction */

        public async Task ValidateBillPaymentInstruction(BillPaymentInstruction iv_BillPaymentInstruction, CrudAction iv_CrudAction)
        {
            // Unlike the member validation, this check also runs for Delete, so removing an
            // instruction whose biller fails ValidateCustomer throws.
            await CommonBusinessLogic.ValidateCustomer(iv_BillPaymentInstruction.CustomerBillerFK);
        }

        /// <summary>
        /// Notifies about a bill payment instruction using the same lookup, email body and SMS
        /// sequence as the payroll Save methods.
        /// </summary>
        public async Task SaveBillPaymentInstruction(BillPaymentInstruction iv_BillPaymentInstruction, CrudAction iv_CrudAction)
        {

            /* Send notification */
            string lv_ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string lv_To = "";
            string lv_ToMobile = "";

            (lv_To, lv_ToMobile) = await Utils.GetEmailSmsAddress(iv_BillPaymentInstruction._TableName, iv_BillPaymentInstruction.EntryID, lv_To, lv_ToMobile);

            // The body is built only when an email target exists.
            if (lv_To != "")
            {
                string lv_Body = "***************************";

                /* Add metadata */
                lv_Body = lv_Body + "<br>EntryID = " + iv_BillPaymentInstruction.EntryID.ToString() + "<br>";
                // Only one actor line is written per action, and Delete reads UpdatedBy.
                if (iv_CrudAction == CrudAction.Create) lv_Body = lv_Body + "Created By = " + iv_BillPaymentInstruction.CreatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Edit) lv_Body = lv_Body + "Updated By = " + iv_BillPaymentInstruction.UpdatedBy.ToString() + "<br>";
                if (iv_CrudAction == CrudAction.Delete) lv_Body = lv_Body + "Deleted By = " + iv_BillPaymentInstruction.UpdatedBy.ToString() + "<br>";

                /* Main Table */
                lv_Body = lv_Body + "Customer Biller = " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(iv_BillPaymentInstruction.CustomerBillerFK)) + "<br>";
                // Each of the three system references is written only when not null and is
                // HTML-encoded as free text.
                if (iv_BillPaymentInstruction.SysRefBiller != null) lv_Body = lv_Body + "SysRefBiller = " + HttpUtility.HtmlEncode(iv_BillPaymentInstruction.SysRefBiller) + "<br>";
                if (iv_BillPaymentInstruction.SysRefPayer != null) lv_Body = lv_Body + "SysRefPayer = " + HttpUtility.HtmlEncode(iv_BillPaymentInstruction.SysRefPayer) + "<br>";
                if (iv_BillPaymentInstruction.SysRefWallet != null) lv_Body = lv_Body + "SysRefWallet = " + HttpUtility.HtmlEncode(iv_BillPaymentInstruction.SysRefWallet) + "<br>";
                // IsActive, DebitDay, IsAutoDebit and LastCharged are always written; DebitDay is
                // written as a plain integer.
                lv_Body = lv_Body + "IsActive = " + iv_BillPaymentInstruction.IsActive.ToString() + "<br>";
                if (iv_BillPaymentInstruction.UniqueIdentifier != null) lv_Body = lv_Body + "UniqueIdentifier = " + HttpUtility.HtmlEncode(iv_BillPaymentInstruction.UniqueIdentifier) + "<br>";
                lv_Body = lv_Body + "DebitDay = " + iv_BillPaymentInstruction.DebitDay.ToString() + "<br>";
                lv_Body = lv_Body + "IsAutoDebit = " + iv_BillPaymentInstruction.IsAutoDebit.ToString() + "<br>";
                // LastCharged is formatted directly, without a null check, and uses the same
                // yyyy-MM-dd pattern as the optional start and end dates.
                lv_Body = lv_Body + "LastCharged = " + iv_BillPaymentInstruction.LastCharged.ToString("yyyy-MM-dd") + "<br>";
                if (iv_BillPaymentInstruction.StartDate != null) lv_Body = lv_Body + "StartDate = " + iv_BillPaymentInstruction.StartDate.Value.ToString("yyyy-MM-dd") + "<br>";
                if (iv_BillPaymentInstruction.EndDate != null) lv_Body = lv_Body + "EndDate = " + iv_BillPaymentInstruction.EndDate.Value.ToString("yyyy-MM-dd") + "<br>";
                if (iv_BillPaymentInstruction.Notes != null) lv_Body = lv_Body + "Notes = " + HttpUtility.HtmlEncode(iv_BillPaymentInstruction.Notes) + "<br>";
                if (iv_BillPaymentInstruction.SysRef != null) lv_Body = lv_Body + "SysRef = " + HttpUtility.HtmlEncode(iv_BillPaymentInstruction.SysRef) + "<br>";

                /* End of Body */
                string lv_From = lv_To;
                // The current user's email is read only on the email path, after the body is
                // built.
                string lv_UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(lv_From, lv_UserEmail, "", "",
                    lv_Body,
                     "NOTIFICATION FROM " + lv_ClientName.ToUpper() + " COMPANY", true);
            }



            // Sent whenever a mobile number was found, regardless of whether the email above was
            // sent.
            if (lv_ToMobile != "")
            {
                await Utils.SendSMS(lv_ToMobile,
                    "Log from company " + lv_ClientName + ". Please check email for details",
                    "", CrudMessage.Unsubscribe, "", "");
            }
        }


    }
}
