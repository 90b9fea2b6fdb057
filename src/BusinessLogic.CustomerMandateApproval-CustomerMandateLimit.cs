/*
 * Builds notifications for customer mandate approvals and limits. CustomerMandateApprovalEmailSMS
 * reads the signatory's contact details and the mandate row only while the approval is unverified.
 * For the Briretor client with a linked ICE check mandate, it may request a payment notice over
 * HTTP and return early. Otherwise it assembles an HTML e-mail body and a short SMS text from the
 * approval's linked records, and sends each where an address or number was found.
 * CustomerMandateLimitEmailSMS composes body text from the crud action and the limit's ID. Apart
 * from SMS failures, which are swallowed, exceptions propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net.Http;
using System.Runtime.Remoting;
using System.IO;
using System.Threading.Tasks;
using System.Net.Mail;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        public async Task CustomerMandateApprovalEmailSMS(CustomerMandateApproval item, Utils.CrudAction crudAction, string EmailAddress = "", bool ReturnToCaller = false)
        {
            try
            {


                // The client name is used three ways: to select the Briretor branch, in the mail
                // subject and greeting, and at the end of the SMS text.
                var clientName = Utils.GetClientName();
                var toAddress = "";
                var toPhoneNumber = "";
                string countryCode = "";
                string message = "";
                string body = "";
                string subject = "";
                string MandateCode = "";
                string sql = "";

                // All contact and mandate lookups happen only when DateVerifiedOk is null. For a
                // verified approval, toAddress and toPhoneNumber stay empty, so no e-mail or SMS
                // goes out, though the Briretor HTTP notice can still be requested.
                if (item.DateVerifiedOk == null)
                {
                    Noncorporate noncorporate = item.CustomerMandateSignatoryCustomerMandateSignatoryFK.NoncorporateNoncorporateFK;

                    AddressCountry country = noncorporate.AddressCountryPhoneCountryCodeFK;

                    toAddress = noncorporate.EmailAddress;

                    // The phone number is taken only when the country has a phone code. A
                    // signatory whose country lacks one gets no SMS even if a number is stored.
                    if (country.PhoneCountryCode != null)
                    {
                        countryCode = country.PhoneCountryCode.Value.ToString();
                        toPhoneNumber = noncorporate.PhoneNumber.ToString();
                    }

                    // Reads the first live mandate (IsDeleted = 0) linked to this signatory.
                    // Column 0 is the mandate's EntryID and column 1 its SysRef. Later steps read
                    // them by position, so the column order must stay as written.
                    DataTable mandateDT = await Utils.GetDTAsync($@"SELECT TOP 1 [t].[EntryID] MandateID
,[t].[SysRef] SysRef 
                        FROM dbo.[CustomerMandate] [t]
                        WHERE 1 = 1 and 
                              [t].[IsDeleted] = 0 AND 
                              [t].[CustomerMandateSignatory] = " + item.CustomerMandateSignatoryCustomerMandateSignatoryFK.EntryID);

                    // A null table or no matching row throws the generic BL exception. Because of
                    // TOP 1, no more than one row can come back.
                    if (!(mandateDT != null && mandateDT.Rows.Count == 1))
                        throw new System.Exception(ResourceManager.BLExceptionTitle);

                    // MandateCode holds the mandate's EntryID as text, taken from column 0.
                    MandateCode = mandateDT.Rows[0][0].ToString();
                    if (String.IsNullOrWhiteSpace(MandateCode))
                    {
                        throw new System.Exception(ResourceManager.MissingMandateCode);
                    }

                    // With an ICE check mandate attached, the reference is prefixed by that
                    // mandate's EntryID. For example, ICE check mandate 42 and mandate 17 give
                    // "42/17".
                    if (item.IceCheckMandateFK != null)
                    {

                        MandateCode = $"{item.IceCheckMandateIceCheckMandateFK.EntryID}/{MandateCode}";
                    }


                    // sql carries the mandate's SysRef text rather than a query. It is read again
                    // only when the e-mail body is built.
                    sql = mandateDT.Rows[0][1].ToString();

                    noncorporate = null;
                    country = null;
                    mandateDT = null;
                }

                IceCheckMandate IceCheckMandate1 = item.IceCheckMandateIceCheckMandateFK;

                int paymentId = 0;
                int checkId = 0;

                // Only for the Briretor client with a linked ICE check mandate: when a payment id
                // is found and its payment record loads, a notice is posted and the method returns
                // before any e-mail or SMS is sent.
                if (IceCheckMandate1 != null && String.Compare(clientName, Constants.Clients.Briretor, true) == 0)
                {
                    // The account the ICE check was paid into decides how the payment id is found.
                    IceCheck iceCheck1 = IceCheckMandate1.IceCheckIceCheckFK;
                    CustomerBankAccount accountPaidInto = iceCheck1.CustomerBankAccountAccountPaidIntoFK;


                    // For the account named BriretorPMSIDesc the payment id comes straight from
                    // the mandate; any other account looks it up through the anonymous xpost
                    // query.
                    if (accountPaidInto.AccountName == Constants.Briretor.BriretorPMSIDesc)
                    {
                        paymentId = IceCheckMandate1.IcePaymentLastEid;
                        checkId = IceCheckMandate1.IceCheckFK;
                    }
                    else
                    {
                        // The IcePaymentLastEid constant is a format string filled with the
                        // mandate's last payment EntryID and its ICE check id.
                        // GetAnonymousXpostExecuteSQL then wraps it with the FavourValueLastEID
                        // parameter before it runs.
                        string sqlIcePayment = string.Format(Constants.Briretor.IcePaymentLastEid, IceCheckMandate1.IcePaymentLastEid, IceCheckMandate1.IceCheckFK);
                        string sqlIcePaymentPoint = Utils.GetAnonymousXpostExecuteSQL(Constants.CommandParam.FavourValueLastEID, sqlIcePayment, Utils.GetClientName());
                        DataTable dt2 = await Utils.GetDTAsync(sqlIcePaymentPoint);
                        // With no rows, paymentId stays 0, the notice is skipped and the method
                        // falls through to the e-mail and SMS steps.
                        if (dt2.Rows.Count > 0)
                        {
                            paymentId = Convert.ToInt32(dt2.Rows[0][Constants.CommandParam.EntryID]);
                        }
                    }

                    // Only a positive id loads the payment. On the BriretorPMSIDesc path, an
                    // IcePaymentLastEid of 0 likewise skips the notice.
                    if (paymentId > 0)
                    {

                        List<IcePayment> icePaymentList = await DTO.IcePayment(string.Format(Constants.Briretor.IcePayment, paymentId));
                        // An empty result gives null, which again falls through to the normal
                        // notifications.
                        IcePayment icePayment1 = icePaymentList.FirstOrDefault();

                        if (icePayment1 != null)
                        {
                            // subject here is the PayMessage format filled with the payment id and
                            // MandateCode, and it serves as the request URL. MandateCode is empty
                            // when the approval was already verified.
                            subject = string.Format(Constants.Briretor.PayMessage, paymentId, MandateCode);

                            var client = new HttpClient();

                            // The response status is not checked, so any completed request reaches
                            // the return and suppresses the e-mail and SMS. A network failure
                            // throws out to the caller instead.
                            HttpResponseMessage response = await client.GetAsync(subject);
                            return;
                        }
                    }

                }





                // body is HTML with <br/> separators, while message collects plain-text fragments
                // for the SMS. message is filled only inside this block, so with no e-mail address
                // the SMS carries just the trailing mandate approval and client text.
                if (toAddress != "")
                {

                    body = " Record <br/>";
                    body = body + $@" Mandate Approval ID: {item.EntryID} <br/>";

                    if (item.IceCheckMandateFK != null)
                    {

                        body = body + $@" ICE Check Approval ID: {item.IceCheckMandateIceCheckMandateFK.IceCheckFK} <br/>";
                    }

                   

                    // Create names CreatedBy, while Edit and Delete both name UpdatedBy. Any other
                    // action adds no author line.
                    if (crudAction == Utils.CrudAction.Create)
                        body = body + $@" Created by: {item.CreatedBy} <br/>";
                    if (crudAction == Utils.CrudAction.Edit)
                        body = body + $@" Updated by: {item.UpdatedBy} <br/>";
                    if (crudAction == Utils.CrudAction.Delete)
                        body = body + $@" Deleted by: {item.UpdatedBy} <br/>";


                    // Customer and account come through the signatory's mandate, while the Bank
                    // line shows the signatory's non-corporate full name.
                    body = body + $@" Customer: {CommonBusinessLogic.CustomerFullName(item.CustomerMandateSignatoryCustomerMandateSignatoryFK.CustomerMandateCustomerMandateFK.CustomerCustomerFK)} <br/>";
                    body = body + $@" Account Number: {item.CustomerMandateSignatoryCustomerMandateSignatoryFK.CustomerMandateCustomerMandateFK.CustomerBankAccountCustomerBankAccountFK.AccountNumber} to {item.CustomerMandateSignatoryCustomerMandateSignatoryFK.CustomerMandateCustomerMandateFK.CustomerBankAccountCustomerBankAccountFK.AccountName} <br/>";
                    body = body + $@" Bank: {CommonBusinessLogic.CustomerFullName(item.CustomerMandateSignatoryCustomerMandateSignatoryFK.NoncorporateNoncorporateFK)} <br/>";

                    body = body + $@" Mandate Reference: {MandateCode} <br/> ";
                    // The date shown as authorised is DateVerificationCodeSent, formatted with
                    // Utils.dateFormatString, and the same value goes into the SMS text.
                    body = body + $@" Date Authorised: { item.DateVerificationCodeSent.ToString(Utils.dateFormatString)} <br/> ";

                    message = message + $@" Mandate Reference: {MandateCode} ";
                    message = message + $@" Date Authorised: {item.DateVerificationCodeSent.ToString(Utils.dateFormatString)} ";


                    if (!String.IsNullOrWhiteSpace(sql))
                    {
                        body = body + $@" Error: {Convert.ToDecimal(sql).ToString(Utils.dateTransFormat)} <br/> ";
                    }

                    if (item.VerificationFailureCount != null)
                        body = body + $@" Verification count: {item.VerificationFailureCount.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsSynenexUploadPmtSchHdrFK != null)
                        body = body + $@" Webservice Synenex Upload Pmt Sch Hdr FK: {item.WsSynenexUploadPmtSchHdrFK.Value} <br/> ";
                    if (item.WsElvedorApiUploadFileFK != null)
                        body = body + $@" Webservice Api Upload File FK: {item.WsElvedorApiUploadFileFK.Value} <br/> ";
                    if (item.WsElvedorUploadFileXmlFK != null)
                        body = body + $@" Webservice Upload File XML FK: {item.WsElvedorUploadFileXmlFK.Value} <br/> ";
                    if (item.WsElvedorUploadFileJsonFK != null)
                        body = body + $@" Webservice Upload File Json FK: {item.WsElvedorUploadFileJsonFK.Value} <br/> ";

                    if (item.WsElvedorApiUploadFileFK != null)
                        body = body + $@" Webservice Api Upload File FK: {item.WsElvedorApiUploadFileFK.Value.ToString(Utils.dateStringFormat)} <br/> ";
                    if (item.WsElvedorUploadFileXmlFK != null)
                        body = body + $@" Webservice Upload File XML FK: {item.WsElvedorUploadFileXmlFK.Value.ToString(Utils.dateStringFormat)} <br/> ";
                    if (item.WsElvedorUploadFileJsonFK != null)
                        body = body + $@" Webservice Upload File Json FK: {item.WsElvedorUploadFileJsonFK.Value.ToString(Utils.dateStringFormat)} <br/> ";
                    if (item.WsElvedorUploadFileTokenFK != null)
                        body = body + $@" Webservice Upload File Token FK: {item.WsElvedorUploadFileTokenFK.Value.ToString(Utils.dateStringFormat)} <br/> ";


                    if (item.WsSynenexUploadDocumentHdrFK != null)
                        body = body + $@" Webservice Synenex Upload Document Hdr FK: {item.WsSynenexUploadDocumentHdrFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsSynenexFundTransferFK != null)
                        body = body + $@" WebserviceSynenexFundTransfer FK: {item.WsSynenexFundTransferFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsZbSendRequestUserFK != null)
                        body = body + $@" Webservice Zb Send Request User FK: {item.WsZbSendRequestUserFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsZbCibUploadServiceFK != null)
                        body = body + $@" Webservice ZbCib Upload Service FK: {item.WsZbCibUploadServiceFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsRmtFirsPmtHdrFK != null)
                        body = body + $@" Webservice Rmt First Pmt Hdr FK: {item.WsRmtFirsPmtHdrFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsRmtSinglePaymentReqHdrFK != null)
                        body = body + $@" Webservice Rmt Single Payment Req Hdr FK: {item.WsRmtSinglePaymentReqHdrFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsRmtBulkSendPaymentReqHdrFK != null)
                        body = body + $@" Webservice Rmt Bulk Send Payment Req Hdr FK: {item.WsRmtBulkSendPaymentReqHdrFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsBrarerexApiPaymentRequestFK != null)
                        body = body + $@" Webservice Brarerex Api Payment Request FK: {item.WsBrarerexApiPaymentRequestFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsCalrariaBulkTransferFK != null)
                        body = body + $@" Webservice Calraria Bulk Transfer FK: {item.WsCalrariaBulkTransferFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.WsWrittenPaymentFK != null)
                        body = body + $@" Webservice Written Payment FK: {item.WsWrittenPaymentFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.IceCheckMandateFK != null)
                        body = body + $@" Webaervice Ice Check Mandate FK: {item.IceCheckMandateFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    // SysRef is appended to both the HTML body and the SMS text.
                    if (item.SysRef != null)
                        body = body + $@" Sys Ref: {item.SysRef} <br/> ";

                    if (item.SysRef != null)
                        message = message + $@" Sys Ref: {item.SysRef} ";

                    if (item.WsBraberexPmtRequestFK != null)
                        body = body + $@" Webservice Braberex Pmt Request FK: {item.WsBraberexPmtRequestFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    if (item.CashFlowMandateFK != null)
                        body = body + $@" CashFlow Mandate: {item.CashFlowMandateFK.Value.ToString(Utils.dateStringFormat)} <br/> ";

                    // Amount comes from whichever mandate is linked: the ICE check mandate's
                    // RequestedAmount only when it has a value, and the cash-flow mandate's
                    // always. If both are linked, the body shows two Amount lines.
                    if (item.IceCheckMandateFK != null)
                    {
                        if (item.IceCheckMandateIceCheckMandateFK.RequestedAmount != null)
                            body = body + $@" Amount: {item.IceCheckMandateIceCheckMandateFK.RequestedAmount.Value.ToString(Utils.dateTransFormat)} <br/> ";
                    }

                    if (item.CashFlowMandateFK != null)
                    {
                        body = body + $@" Amount: {item.CashFlowMandateCashFlowMandateFK.RequestedAmount.ToString(Utils.dateTransFormat)} <br/> ";
                    }

                    // The part before '@' appears in the greeting. An address without '@' makes
                    // IndexOf return -1 and Substring throw ArgumentOutOfRangeException, which
                    // propagates and prevents the SMS as well.
                    string shortMail = toAddress.Substring(0, toAddress.IndexOf("@"));

                // The subject is the client name followed by "Payment Mandate Approval". The
                // greeting shows the client name upper-cased and the local part of the address.
                await Utils.SendMail(toAddress,
                                         $"{clientName} Payment Mandate Approval", 
                                         "", 
                                         "", 
                                         body, 
                                         $@"<i style=""font-size:14px;color:Blue"">Hello {clientName.ToUpper()}," +
                                            $@"The authorisation link below is only available for {shortMail}", 
                                         true);

                    body = null;
                    shortMail = null;
                }

                // The SMS uses the country code found earlier and tags the send with
                // "CustomerMandateSignatory" and the approval's EntryID.
                if (toPhoneNumber != "")
                {
                    // Any SMS failure is caught and dropped, so it never reaches the outer
                    // handler. The e-mail, if any, has already been sent by this point.
                    try
                    {
                        await Utils.SendSMS(toPhoneNumber, $"{message} Mandate Approval {clientName} ", countryCode, "", "CustomerMandateSignatory", item.EntryID.ToString());

                    }
                    catch(Exception)
                    {

                    }
                }



            }
            catch (Exception ex)
            {
                // A bare throw rethrows the exception with its original stack trace intact.
                throw;
            }
        }



        public async Task CustomerMandateLimitEmailSMS(CustomerMandateLimit item, Utils.CrudAction crudAction, string EmailAddress, bool ReturnToCaller = false)
        {
            try
            {
                var clientName = Utils.GetClientName();
                var toAddress = "";
                var subject = "";
                var body = "";

                

                if (toAddress != "")
                {
                    

                    // Create, Edit and Delete map to the opening word. Any other action leaves
                    // body empty, so the text starts with " Record".
                    if (crudAction == Utils.CrudAction.Create)
                        body = "Created";
                    else if (crudAction == Utils.CrudAction.Edit)
                        body = "Updated";
                    else if (crudAction == Utils.CrudAction.Delete)
                        body = "Deleted";

                    // For example, Edit on limit 9 gives "Updated Record <br/> Limit Approval ID:
                    // 9 <br/>", followed by an "Updated by:" line naming UpdatedBy.
                    body = body + $@" Record <br/> Limit Approval ID: {item.EntryID} <br/>";

                    if (crudAction == Utils.CrudAction.Create)
                        body = body + $@" Created by: {item.DateCreated} <br/>";
                    if (crudAction == Utils.CrudAction.Edit)
                        body = body + $@" Updated by: {item.UpdatedBy} <br/>";
                    if (crudAction == Utils.CrudAction.Delete)
                        body = body + $@" Deleted by: {item.UpdatedBy} <br/>";
                }
            }
            catch (Exception ex)
            {
                // As in the approval method, the exception is rethrown unchanged.
                throw;
            }
        }
    }
}
