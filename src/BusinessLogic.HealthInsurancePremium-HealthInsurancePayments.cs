/*
 * For four health insurance record types (premium, subscription, insurance and payments), this
 * part of BusinessLogic pairs a ValidateAdd hook with a SendMailSMSundefined overload, and the
 * compiler picks the overload from the record's type. Only the HealthInsurance validator does
 * work: it passes the insurance company, paying customer and beneficiary references to
 * CommonBusinessLogic.ValidateCustomer, the last with two false flags. The other three validators
 * have empty bodies. Each notifier asks Utils.GetEmailSmsAddress for recipients keyed by the
 * record's table name and EntryID, then builds an HTML summary for mail and a short text for SMS
 * and sends them through Utils. The methods share no state and work only from their arguments.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// healthinsurancepremium
    /// healthinsurancesubscription
    /// heathinsurance
    /// healthinsurancepayments
    /// </summary>
    public partial class BusinessLogic
    {

        //HealthInsurancePremium
        public async Task ValidateAdd_HealthInsurancePremium(HealthInsurancePremium _HealthInsurancePremium, Utils.CrudAction action)
        {

        }

        /// <summary>
        /// Overload resolution on the record type picks this version for premium records. The mail
        /// and the SMS are each sent only when their own looked-up address came back non-empty, so
        /// either, both or neither may go out.
        /// </summary>
        public async Task SendMailSMSundefined(HealthInsurancePremium _HealthInsurancePremium, Utils.CrudAction action)
        {
            var CompanyName = Utils.GetClientName();

            // Both start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // replaces them.
            string MailTo = "";
            string SmsTo = "";
            (MailTo, SmsTo) = await Utils.GetEmailSmsAddress(_HealthInsurancePremium._TableName, _HealthInsurancePremium.EntryID, MailTo, SmsTo);
            // The mail body is built only inside this block, so nothing is assembled when no mail
            // address was returned.
            if (MailTo != "")
            {
                // The heading always says updated here, whatever action holds; only the by-line
                // below depends on action.
                string Msg = "<DIV align=left class=style13><BR><STRONG>Health Insurance Premium</STRONG> has just been <STRONG>updated</STRONG> ";
                Msg = Msg + " <STRONG>Transaction ID: </STRONG>" + _HealthInsurancePremium.EntryID + " <BR>";
                // At most one of these three by-lines is added, since action holds a single value;
                // any other CrudAction value adds none.
                if (action == Utils.CrudAction.Create) Msg = Msg + "<STRONG>Created By: </STRONG>" + _HealthInsurancePremium.CreatedBy + " <BR>";
                if (action == Utils.CrudAction.Edit) Msg = Msg + "<STRONG>Edited By: </STRONG>" + _HealthInsurancePremium.UpdatedBy + " <BR>";
                if (action == Utils.CrudAction.Delete) Msg = Msg + "<STRONG>Deleted By: </STRONG>" + _HealthInsurancePremium.UpdatedBy + " <BR>";
                // Foreign-key values are written as stored, not resolved to names.
                Msg = Msg + "<STRONG>Health Insurance: </STRONG>" + _HealthInsurancePremium.HealthInsurancePlanFK + " <BR>";
                // The format gives thousands grouping and two decimals with a leading minus for
                // negatives, e.g. 1234.5 becomes 1,234.50 and -1234.5 becomes -1,234.50 under a
                // culture that groups with commas.
                Msg = Msg + "<STRONG>Premium Amount: </STRONG>" + _HealthInsurancePremium.PremiumAmount.ToString("#,##0.00;-#,##0.00") + " <BR>";
                // Optional fields are appended only when set, so no empty label appears for them;
                // this frequency key is printed with the same two-decimal money format.
                if (_HealthInsurancePremium.PremiumAnnualFrequencyFK != null) { Msg = Msg + "<STRONG>Premium Frequency: </STRONG>" + _HealthInsurancePremium.PremiumAnnualFrequencyFK.Value.ToString("#,##0.00;-#,##0.00") + " <BR>"; }
                // Dates print as a two-digit day, an abbreviated month name and a four-digit year.
                Msg = Msg + "<STRONG>Date Started: </STRONG>" + _HealthInsurancePremium.DateStarted.ToString("dd/MMM/yyyy") + " <BR>";
                if (_HealthInsurancePremium.DateStopped != null) { Msg = Msg + "<STRONG>Date Stopped: </STRONG>" + _HealthInsurancePremium.DateStopped.Value.ToString("dd/MMM/yyyy") + " <BR>"; }
                // SysRef is only tested for null, so an empty but non-null value still adds the
                // Entry Ref label.
                if (_HealthInsurancePremium.SysRef != null) Msg = Msg + "<STRONG>Entry Ref: </STRONG>" + _HealthInsurancePremium.SysRef + " <BR>";


                // The looked-up address goes in the first SendMail argument and the current user's
                // address from GetUserEmail in the second; the subject is the upper-cased client
                // name followed by the record type in brackets.
                string CCRecipient = MailTo;
                string BCCRecipient = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(CCRecipient, BCCRecipient, "", "", Msg, "" + CompanyName.ToUpper() + ".(HealthInsurancePremium)", true);
                CCRecipient = null; BCCRecipient = null;
                Msg = null;

            }

            // Runs whether or not mail was sent, since it depends only on the SMS address.
            if (SmsTo != "")
            {
                // The SMS text is fixed apart from the client name and carries no record fields.
                await Utils.SendSMS(SmsTo, "HealthInsurancePremium: Hi," + CompanyName + " a record has just been updated. Log in to your account to check for more details.", "", "Heloo.Goat", "", "");
            }

        }


        //HealthInsuranceSubscription
        public async Task ValidateAdd_HealthInsuranceSubscription(HealthInsuranceSubscription _HealthInsurance, Utils.CrudAction action)
        {

        }
        /// <summary>
        /// Same flow as the premium overload, with the subscription's beneficiary, paying customer
        /// and coverage dates in the body.
        /// </summary>
        public async Task SendMailSMSundefined(HealthInsuranceSubscription _HealthInsurance, Utils.CrudAction action)
        {
            var CompanyName = Utils.GetClientName();

            string MailTo = "";
            string SmsTo = "";
            (MailTo, SmsTo) = await Utils.GetEmailSmsAddress(_HealthInsurance._TableName, _HealthInsurance.EntryID, MailTo, SmsTo);
            if (MailTo != "")
            {
                string Msg = "<DIV align=left class=style13><BR><STRONG>Health Insurance Subscription</STRONG> has just been <STRONG>updated</STRONG> ";
                Msg = Msg + " <STRONG>Transaction ID: </STRONG>" + _HealthInsurance.EntryID + " <BR>";
                if (action == Utils.CrudAction.Create) Msg = Msg + "<STRONG>Created By: </STRONG>" + _HealthInsurance.CreatedBy + " <BR>";
                if (action == Utils.CrudAction.Edit) Msg = Msg + "<STRONG>Edited By: </STRONG>" + _HealthInsurance.UpdatedBy + " <BR>";
                if (action == Utils.CrudAction.Delete) Msg = Msg + "<STRONG>Deleted By: </STRONG>" + _HealthInsurance.UpdatedBy + " <BR>";
                Msg = Msg + "<STRONG>Health Insurance: </STRONG>" + _HealthInsurance.HealthInsurancePlanFK + " <BR>";
                Msg = Msg + "<STRONG>Beneficiary: </STRONG>" + _HealthInsurance.BeneficiaryFK + " <BR>";
                Msg = Msg + "<STRONG>Paying Customer: </STRONG>" + _HealthInsurance.PayingCustomerFK + " <BR>";
                // Coverage dates are printed unconditionally, unlike the optional fields below,
                // which are skipped when null.
                Msg = Msg + "<STRONG>Coverage Start Date: </STRONG>" + _HealthInsurance.CoverageStartDate.ToString("dd/MMM/yyyy") + " <BR>";
                Msg = Msg + "<STRONG>Coverage Expiry Date: </STRONG>" + _HealthInsurance.CoverageExpiryDate.ToString("dd/MMM/yyyy") + " <BR>";
                if (_HealthInsurance.InsuranceRef != null) Msg = Msg + "<STRONG>Insurance Ref: </STRONG>" + _HealthInsurance.InsuranceRef + " <BR>";
                // BillDetailsFK is printed with the two-decimal money format used for amounts.
                if (_HealthInsurance.BillDetailsFK != null) { Msg = Msg + "<STRONG>Bill Details: </STRONG>" + _HealthInsurance.BillDetailsFK.Value.ToString("#,##0.00;-#,##0.00") + " <BR>"; }
                if (_HealthInsurance.SysRef != null) Msg = Msg + "<STRONG>Entry Ref: </STRONG>" + _HealthInsurance.SysRef + " <BR>";


                string CCRecipient = MailTo;
                string BCCRecipient = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(CCRecipient, BCCRecipient, "", "", Msg, "" + CompanyName.ToUpper() + ".(HealthInsuranceSubscription)", true);
                CCRecipient = null; BCCRecipient = null;
                Msg = null;

            }

            if (SmsTo != "")
            {
                await Utils.SendSMS(SmsTo, "HealthInsuranceSubscription: Hi," + CompanyName + " a record has just been updated. Log in to your account to check for more details.", "", "Heloo.Goat", "", "");
            }

        }

        //HealthInsurance
        public async Task ValidateAdd_Heathinsurance(HealthInsurance _healthinsurance, Utils.CrudAction action)
        {

            //CHECK IF CUSTOMER IS VALID - CUSTOMER COMPANY
            await CommonBusinessLogic.ValidateCustomer(_healthinsurance.CustomerInsuranceCompany);
            //CHECK IF CUSTOMER IS VALID - CUSTOMER PAYING COMPANY
            await CommonBusinessLogic.ValidateCustomer(_healthinsurance.CustomerPayingCustomerFK);
            //CHECK IF CUSTOMER IS VALID - BENEFICIARY
            await CommonBusinessLogic.ValidateCustomer(_healthinsurance.NoncorporateBeneficiaryFK, false, false);

        }

        /// <summary>
        /// Same flow as the other overloads; this record also lists the insurance company and
        /// insurance type besides beneficiary and paying customer.
        /// </summary>
        public async Task SendMailSMSundefined(HealthInsurance _healthinsurance, Utils.CrudAction action)
        {
            var CompanyName = Utils.GetClientName();

            string MailTo = "";
            string SmsTo = "";
            (MailTo, SmsTo) = await Utils.GetEmailSmsAddress(_healthinsurance._TableName, _healthinsurance.EntryID, MailTo, SmsTo);
            if (MailTo != "")
            {
                string Msg = "<DIV align=left class=style13><BR><STRONG>Health Insurance</STRONG> has just been <STRONG>updated</STRONG> ";
                Msg = Msg + " <STRONG>Transaction ID: </STRONG>" + _healthinsurance.EntryID + " <BR>";
                if (action == Utils.CrudAction.Create) Msg = Msg + "<STRONG>Created By: </STRONG>" + _healthinsurance.CreatedBy + " <BR>";
                if (action == Utils.CrudAction.Edit) Msg = Msg + "<STRONG>Edited By: </STRONG>" + _healthinsurance.UpdatedBy + " <BR>";
                if (action == Utils.CrudAction.Delete) Msg = Msg + "<STRONG>Deleted By: </STRONG>" + _healthinsurance.UpdatedBy + " <BR>";
                Msg = Msg + "<STRONG>Beneficiary: </STRONG>" + _healthinsurance.BeneficiaryFK + " <BR>";
                Msg = Msg + "<STRONG>Paying Customer: </STRONG>" + _healthinsurance.PayingCustomerFK + " <BR>";
                Msg = Msg + "<STRONG>Insurance Company: </STRONG>" + _healthinsurance.InsuranceCompany + " <BR>";
                Msg = Msg + "<STRONG>Health Insurance Type: </STRONG>" + _healthinsurance.HealthInsuranceTypeFK + " <BR>";
                Msg = Msg + "<STRONG>Coverage Start Date: </STRONG>" + _healthinsurance.CoverageStartDate.ToString("dd/MMM/yyyy") + " <BR>";
                Msg = Msg + "<STRONG>Coverage Expiry Date: </STRONG>" + _healthinsurance.CoverageExpiryDate.ToString("dd/MMM/yyyy") + " <BR>";
                if (_healthinsurance.InsuranceRef != null) Msg = Msg + "<STRONG>Insurance Ref: </STRONG>" + _healthinsurance.InsuranceRef + " <BR>";
                if (_healthinsurance.BillDetailsFK != null) { Msg = Msg + "<STRONG>Bill Details: </STRONG>" + _healthinsurance.BillDetailsFK.Value.ToString("#,##0.00;-#,##0.00") + " <BR>"; }
                if (_healthinsurance.SysRef != null) Msg = Msg + "<STRONG>Entry Ref: </STRONG>" + _healthinsurance.SysRef + " <BR>";


                string CCRecipient = MailTo;
                string BCCRecipient = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(CCRecipient, BCCRecipient, "", "", Msg, "" + CompanyName.ToUpper() + ".(HealthInsurance)", true);
                CCRecipient = null; BCCRecipient = null;
                Msg = null;

            }

            if (SmsTo != "")
            {
                await Utils.SendSMS(SmsTo, "HealthInsurance: Hi," + CompanyName + " a record has just been updated. Log in to your account to check for more details.", "", "Heloo.Goat", "", "");
            }

        }
        //HealthInsurancePayments
        public async Task ValidateAdd_HealthInsurancePayments(HealthInsurancePayments _HealthInsurancePayments, Utils.CrudAction action)
        {

        }

        /// <summary>
        /// Unlike the other three overloads, this one names the action in the heading, the subject
        /// and the SMS, using the enum member name that string concatenation produces, e.g.
        /// CrudAction.Edit gives Edit and a subject ending .(HealthInsurancePayments:Edit).
        /// </summary>
        public async Task SendMailSMSundefined(HealthInsurancePayments _HealthInsurancePayments, Utils.CrudAction action)
        {
            var CompanyName = Utils.GetClientName();

            string MailTo = "";
            string SmsTo = "";
            (MailTo, SmsTo) = await Utils.GetEmailSmsAddress(_HealthInsurancePayments._TableName, _HealthInsurancePayments.EntryID, MailTo, SmsTo);
            if (MailTo != "")
            {
                string Msg = "<DIV align=left class=style13><BR><STRONG>Health Insurance Payments</STRONG> has just been <STRONG>" + action + "</STRONG> ";
                Msg = Msg + " <STRONG>Transaction ID: </STRONG>" + _HealthInsurancePayments.EntryID + " <BR>";
                if (action == Utils.CrudAction.Create) Msg = Msg + "<STRONG>Created By: </STRONG>" + _HealthInsurancePayments.CreatedBy + " <BR>";
                if (action == Utils.CrudAction.Edit) Msg = Msg + "<STRONG>Edited By: </STRONG>" + _HealthInsurancePayments.UpdatedBy + " <BR>";
                if (action == Utils.CrudAction.Delete) Msg = Msg + "<STRONG>Deleted By: </STRONG>" + _HealthInsurancePayments.UpdatedBy + " <BR>";
                Msg = Msg + "<STRONG>Health Insurance: </STRONG>" + _HealthInsurancePayments.HealthInsurancePlanFK + " <BR>";
                // With ?. a null amount yields null, which concatenates as an empty string, so the
                // Transaction Amount label is still written with no value.
                Msg = Msg + "<STRONG>Transaction Amount: </STRONG>" + _HealthInsurancePayments.AmountPaidCurrencyFK?.ToString("#,##0.00;-#,##0.00") + " <BR>";
                Msg = Msg + "<STRONG>Transaction Date: </STRONG>" + _HealthInsurancePayments.PaymentDate.ToString("dd/MMM/yyyy") + " <BR>";
                if (_HealthInsurancePayments.CurrencyRateFK != null) { Msg = Msg + "<STRONG>Currency Rate: </STRONG>" + _HealthInsurancePayments.CurrencyRateFK.Value.ToString("#,##0.00;-#,##0.00") + " <BR>"; }
                if (_HealthInsurancePayments.Remarks != null) Msg = Msg + "<STRONG>Remarks: </STRONG>" + _HealthInsurancePayments.Remarks + " <BR>";
                if (_HealthInsurancePayments.BillDetailsFK != null) { Msg = Msg + "<STRONG>Bill Details: </STRONG>" + _HealthInsurancePayments.BillDetailsFK.Value.ToString("#,##0.00;-#,##0.00") + " <BR>"; }
                if (_HealthInsurancePayments.SysRef != null) Msg = Msg + "<STRONG>Entry Ref: </STRONG>" + _HealthInsurancePayments.SysRef + " <BR>";


                string CCRecipient = MailTo;
                string BCCRecipient = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(CCRecipient, BCCRecipient, "", "", Msg, "" + CompanyName.ToUpper() + ".(HealthInsurancePayments:" + action + ")", true);
                CCRecipient = null; BCCRecipient = null;
                Msg = null;

            }

            if (SmsTo != "")
            {
                // This Msg is a new variable scoped to this block; the mail body above lived only
                // inside the mail block.
                string Msg = "Hi," + CompanyName + " HealthInsurancePayments record has just been " + action + ". Log in to your account to check for more details.";
                await Utils.SendSMS(SmsTo, Msg, "", "Heloo.Goat", "", "");
            }

        }

    }
}
