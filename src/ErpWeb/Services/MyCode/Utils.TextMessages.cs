/*
 * When an IceCheck is linked to a payment, the first method collects the beneficiary's phone
 * numbers that have country code key 1 into one comma-joined string. If any numbers were found and
 * the check has a funding account, it builds a message from check, payment, bank and customer
 * details and passes it to Utils.SendSMS. The second method replaces ClientName with a session
 * value, but only during a web request.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dapper;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {

        public static async Task SendSMS_AfterSendingIceCheck(Models.IceCheck newIceCheck)
        {
            // Checks with no payment are ignored, because the beneficiary and phones are reached
            // through the payment.
            if (newIceCheck.IcePaymentFK != null)
            {
                var IcePayment = newIceCheck.IcePaymentIcePaymentFK;
                var CustomerPaymentBeneficiary = IcePayment.CustomerPaymentBeneficiary;
                // Each number is appended with a leading comma, so two phones 5551234 and 5559876
                // give ",5551234,5559876", and the leading comma is passed on as is.
                var PhoneNumberPara = "";

                var CustomerPhone = await CustomerPaymentBeneficiary.CustomerPhoneCustomerFKs("");

                foreach (var Phone in CustomerPhone)
                {
                    // Only phones with PhoneCountryCodeFK 1 are kept; the "#" format writes the
                    // number with no separators or decimals.
                    if (Phone.PhoneCountryCodeFK == 1) PhoneNumberPara = PhoneNumberPara + "," + Phone.PhoneNumber.ToString("#");
                }

                var Noncorporate = CustomerPaymentBeneficiary.NoncorporateNoncorporateFK;

                // PhoneNumber is nullable here, so it is tested before .Value is read.
                if (Noncorporate.PhoneCountryCodeFK == 1 && Noncorporate.PhoneNumber != null)
                    PhoneNumberPara = PhoneNumberPara + "," + Noncorporate.PhoneNumber.Value.ToString("#");

                // Stripping the commas tests whether any number was collected at all.
                if (PhoneNumberPara.Replace(",", "").Trim() != "" && newIceCheck.IppFundingAccountFK != null)
                {
                    var IceCheckDisbursmentMethod = global::A.OTWB.B(1485855);

                    IceCheckDisbursmentMethod = IceCheckDisbursmentMethod
                                                + global::A.OTWB.B(1485902)
                                                + newIceCheck.EntryID + global::A.OTWB.B(9524)
                                                + IcePayment.EntryID;
                    IceCheckDisbursmentMethod = IceCheckDisbursmentMethod + global::A.OTWB.B(1485923) + IcePayment.PaymentDate.ToString(global::A.OTWB.B(1485938));
                    // The "n2" format uses the current culture, so 1234.5 becomes "1,234.50" under
                    // en-US.
                    IceCheckDisbursmentMethod = IceCheckDisbursmentMethod + global::A.OTWB.B(1485961) + IcePayment.AmountPaid.ToString("n2");

                    var CustomerBankAccount = newIceCheck.IppFundingAccountIppFundingAccountFK.CustomerBankAccountCustomerBankAccountFK;

                    var BankAccountName = CustomerBankAccount.AccountName;
                    // Names longer than 15 characters keep only their first 15, which caps this
                    // part of the message.
                    if (BankAccountName.Length > 15) BankAccountName = BankAccountName.Substring(0, 15);

                    var BankName = CustomerBankAccount.BankBankFK.BankName;
                    if (BankName.Length > 15) BankName = BankName.Substring(0, 15);

                    IceCheckDisbursmentMethod = IceCheckDisbursmentMethod + global::A.OTWB.B(1485977)
                         + BankAccountName + global::A.OTWB.B(1485998) + BankName
                         + global::A.OTWB.B(4836) + CustomerBankAccount.AccountNumber + global::A.OTWB.B(1427713);

                    IceCheckDisbursmentMethod = IceCheckDisbursmentMethod + global::A.OTWB.B(1486005) + CommonBusinessLogic.CustomerFullName(CustomerPaymentBeneficiary);
                    IceCheckDisbursmentMethod = IceCheckDisbursmentMethod + global::A.OTWB.B(1486022) + newIceCheck.PaymentReference;

                    // The assessment line is added only when the payment has an assessment type.
                    if (IcePayment.AssessmentTypeFK != null) IceCheckDisbursmentMethod = IceCheckDisbursmentMethod + global::A.OTWB.B(1486035) + IcePayment.BillItemAssessmentTypeFK.BillItemName;

                    // The outer await waits until the send finishes, so the caller resumes only
                    // after SendSMS completes.
                    await Task.Run(async () =>
                    {
                        await Utils.SendSMS(PhoneNumberPara, IceCheckDisbursmentMethod, global::A.OTWB.B(4404312), "", global::A.OTWB.B(1151940), newIceCheck.EntryID.ToString());
                    });
                }
            }
        }

        #region Send Text Notification
        public static async Task SendTextNotification(string Subject, string MessageBody, string EmailTo, string EmailCC, string BCC, string FromEmail, string FromName, string ClientName, string Template, int? CustomerFK, int UserFK)
        {
            // HttpContext.Current is null outside a request, so the session is read only inside
            // one; ClientName is a by-value parameter, so the new value stays in this method.
            if (HttpContext.Current != null) ClientName = SingleQuotesNone(GetSessionValue(Sessions.ClientName, ""));
        }
        #endregion

    }
}
