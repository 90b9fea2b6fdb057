/*
 * Builds and sends email and SMS notifications after a create, edit or delete of a
 * WsRegencyRequest, WsRegencyRequestTrans, WsRechargeTrans or ProcessingFeeBill record. Each
 * method first asks Utils.GetEmailSmsAddress for the recipients tied to the record's table and
 * EntryID. If an email address comes back, it concatenates a body from the record's fields and
 * sends it from the current user's address through Utils.SendMail. If an SMS number comes back, it
 * sends a short text through Utils.SendSMS. The two channels are independent, run one after the
 * other with email first, and share no state beyond the static helpers they call.
 */
using ErpWeb.Services.MyCode;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Email/SMS Notificationa

        /// <summary>
        /// Notifies about a WsRegencyRequest record. The action decides whose user ID is reported:
        /// CreatedBy for Create, UpdatedBy for Edit or Delete, and any other CrudAction value adds
        /// no such segment. Nothing here catches exceptions, so a failure in the lookup or in
        /// SendMail reaches the caller, and the SMS step is then never reached.
        /// </summary>
        public async static Task NotifyWsRegencyRequest(WsRegencyRequest request, Utils.CrudAction action)
        {
            // Fetched once and reused: the email subject gets it upper-cased, while the SMS text
            // gets it as returned.
            string clientName = Utils.GetClientName();
            // Both start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // replaces them. The empty-string tests below then decide which channel runs, so an
            // email-only recipient gets no SMS and the reverse.
            string emailAddress = string.Empty;
            string smsNumber = string.Empty;
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(request._TableName, request.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                // The body opens with a fixed piece and then gains one segment per field. Each
                // segment is a leading A.OTWB.B piece, the value, and the same closing
                // A.OTWB.B(1490130) piece.
                string body = A.OTWB.B(3037660);
                body += A.OTWB.B(2951020) + request.EntryID.ToString() + A.OTWB.B(1490130);
                // At most one of these three lines matches, because action holds a single value.
                if (action == Utils.CrudAction.Create) body += A.OTWB.B(2951041) + request.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += A.OTWB.B(2951066) + request.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += A.OTWB.B(2951089) + request.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // WsRegencyAPIFK, UserName and the next field are appended without a null check,
                // so they appear in every email. A null string concatenates as empty, leaving the
                // leading piece with no value after it.
                body += A.OTWB.B(3037810) + request.WsRegencyAPIFK.ToString() + A.OTWB.B(1490130);
                body += A.OTWB.B(3033030) + request.UserName + A.OTWB.B(1490130);
                body += A.OTWB.B(2963492) + request.EncryptedPassword + A.OTWB.B(1490130);
                // Optional fields are added only when non-null, so an unset field leaves no
                // segment at all rather than an empty one.
                if (request.GrantType != null) body += A.OTWB.B(3033053) + request.GrantType + A.OTWB.B(1490130);
                // Only the presence of an access token is reported; its value is replaced by eight
                // asterisks.
                if (request.AccessToken != null) body += A.OTWB.B(3033078) + "********" + A.OTWB.B(1490130);
                if (request.TokenType != null) body += A.OTWB.B(3033107) + request.TokenType + A.OTWB.B(1490130);
                if (request.ExpiresIn != null) body += A.OTWB.B(3033132) + request.ExpiresIn + A.OTWB.B(1490130);
                // .Value is read only after the null check. Issued and Expires share the format
                // piece 2954571, so if Issued is null and Expires is set, only the expiry segment
                // appears.
                if (request.Issued != null) body += A.OTWB.B(3033157) + request.Issued.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (request.Expires != null) body += A.OTWB.B(3033174) + request.Expires.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (request.Error != null) body += A.OTWB.B(3033193) + request.Error + A.OTWB.B(1490130);
                if (request.ErrorDescription != null) body += A.OTWB.B(3033208) + request.ErrorDescription + A.OTWB.B(1490130);
                if (request.SysRef != null) body += A.OTWB.B(2951187) + request.SysRef + A.OTWB.B(1490130);
                string toAddress = emailAddress;
                // The recipient comes from the lookup above, and the sender is whatever
                // CommonBusinessLogic.GetUserEmail returns for the current user.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject wraps the upper-cased client name between two pieces, so a client
                // name of "abc" shows as "ABC". The trailing piece 3037843 is what tells this
                // notification type apart from the others in this class.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3037843), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            // This test is independent of the email branch, so the SMS is sent whether or not an
            // email went out.
            if (smsNumber != "")
            {
                // The SMS carries only the client name between two pieces, with no record fields,
                // so it stays short regardless of how many fields are set.
                await Utils.SendSMS(smsNumber, A.OTWB.B(3037878) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a WsRegencyRequestTrans record. It follows the same lookup, then email,
        /// then SMS order as NotifyWsRegencyRequest, with its own opening, subject and SMS pieces.
        /// The body reports the transaction's customer, personal, vehicle and policy fields.
        /// </summary>
        public async static Task NotifyWsRegencyRequestTrans(WsRegencyRequestTrans trans, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsNumber = string.Empty;
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(trans._TableName, trans.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                // This opening piece, 3037967, is what distinguishes this body from the request
                // notification; the EntryID and user segments that follow match it.
                string body = A.OTWB.B(3037967);
                body += A.OTWB.B(2951020) + trans.EntryID.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += A.OTWB.B(2951041) + trans.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += A.OTWB.B(2951066) + trans.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += A.OTWB.B(2951089) + trans.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // Links the transaction to its parent request; this key is always appended.
                body += A.OTWB.B(3038129) + trans.WsRegencyRequestFK.ToString() + A.OTWB.B(1490130);
                // The customer name is read through the CustomerCustomerFK navigation and then its
                // Corporate or Noncorporate navigation. The two checks are independent, so a
                // customer with both keys set gets two name segments under the same leading piece.
                if (trans.CustomerCustomerFK.CorporateFK != null) body += A.OTWB.B(2951530) + trans.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + A.OTWB.B(1490130);
                if (trans.CustomerCustomerFK.NoncorporateFK != null) body += A.OTWB.B(2951530) + trans.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + A.OTWB.B(1490130);
                // VehicleFK is always appended, even when the VehicleRegNo and other vehicle
                // details below are null.
                body += A.OTWB.B(2977671) + trans.VehicleFK.ToString() + A.OTWB.B(1490130);
                if (trans.Status != null) body += A.OTWB.B(3013257) + trans.Status + A.OTWB.B(1490130);
                if (trans.StatusCode != null) body += A.OTWB.B(3034018) + trans.StatusCode + A.OTWB.B(1490130);
                if (trans.Message != null) body += A.OTWB.B(2954791) + trans.Message + A.OTWB.B(1490130);
                // FirstName and LastName have no null check, so these two segments are always
                // present, possibly with an empty value.
                body += A.OTWB.B(3034094) + trans.FirstName + A.OTWB.B(1490130);
                body += A.OTWB.B(3034071) + trans.LastName + A.OTWB.B(1490130);
                if (trans.Mobile != null) body += A.OTWB.B(3038170) + trans.Mobile + A.OTWB.B(1490130);
                if (trans.StreetAddress != null) body += A.OTWB.B(3038187) + trans.StreetAddress + A.OTWB.B(1490130);
                if (trans.Lga != null) body += A.OTWB.B(3038220) + trans.Lga + A.OTWB.B(1490130);
                if (trans.AddressState != null) body += A.OTWB.B(3038231) + trans.AddressState + A.OTWB.B(1490130);
                if (trans.Occupation != null) body += A.OTWB.B(3038262) + trans.Occupation + A.OTWB.B(1490130);
                if (trans.VehicleRegNo != null) body += A.OTWB.B(3038287) + trans.VehicleRegNo + A.OTWB.B(1490130);
                if (trans.ChassisNo != null) body += A.OTWB.B(3038320) + trans.ChassisNo + A.OTWB.B(1490130);
                if (trans.EngineNo != null) body += A.OTWB.B(3038345) + trans.EngineNo + A.OTWB.B(1490130);
                if (trans.MeansOfId != null) body += A.OTWB.B(3038368) + trans.MeansOfId + A.OTWB.B(1490130);
                if (trans.MeansOfIdNo != null) body += A.OTWB.B(3038395) + trans.MeansOfIdNo + A.OTWB.B(1490130);
                if (trans.Utility != null) body += A.OTWB.B(3038428) + trans.Utility + A.OTWB.B(1490130);
                if (trans.VehicleManufacturer != null) body += A.OTWB.B(3038447) + trans.VehicleManufacturer + A.OTWB.B(1490130);
                if (trans.VehicleModel != null) body += A.OTWB.B(2952754) + trans.VehicleModel + A.OTWB.B(1490130);
                if (trans.VehicleBodyType != null) body += A.OTWB.B(3038492) + trans.VehicleBodyType + A.OTWB.B(1490130);
                if (trans.Email != null) body += A.OTWB.B(3038531) + trans.Email + A.OTWB.B(1490130);
                // Dates of birth and policy start use the format piece 2953735, which differs from
                // the 2954571 piece used for timestamps elsewhere in this class.
                if (trans.DOB != null) body += A.OTWB.B(3038546) + trans.DOB.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (trans.Gender != null) body += A.OTWB.B(2974123) + trans.Gender + A.OTWB.B(1490130);
                // EngineCapacity is formatted with piece 1485974, the same format the recharge
                // notification applies to Amount.
                if (trans.EngineCapacity != null) body += A.OTWB.B(3034321) + trans.EngineCapacity.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                // VehicleYear is nullable, so ToString is called on the nullable value after the
                // null check.
                if (trans.VehicleYear != null) body += A.OTWB.B(3038557) + trans.VehicleYear.ToString() + A.OTWB.B(1490130);
                if (trans.VehicleUsage != null) body += A.OTWB.B(3038586) + trans.VehicleUsage + A.OTWB.B(1490130);
                if (trans.VehicleColour != null) body += A.OTWB.B(3038617) + trans.VehicleColour + A.OTWB.B(1490130);
                if (trans.InsuredName != null) body += A.OTWB.B(3038650) + trans.InsuredName + A.OTWB.B(1490130);
                if (trans.AccountType != null) body += A.OTWB.B(2959734) + trans.AccountType + A.OTWB.B(1490130);
                if (trans.CompanyName != null) body += A.OTWB.B(2962090) + trans.CompanyName + A.OTWB.B(1490130);
                if (trans.PolicyType != null) body += A.OTWB.B(3038679) + trans.PolicyType + A.OTWB.B(1490130);
                if (trans.PolicyStartDate != null) body += A.OTWB.B(3038706) + trans.PolicyStartDate.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (trans.PolicyCover != null) body += A.OTWB.B(3038745) + trans.PolicyCover + A.OTWB.B(1490130);
                if (trans.SysRef != null) body += A.OTWB.B(2951187) + trans.SysRef + A.OTWB.B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Same send call as the request notification; only the subject's trailing piece,
                // 3038774, differs.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3038774), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsNumber != "")
            {
                // Independent of the email result, as in the request notification, with its own
                // leading SMS piece.
                await Utils.SendSMS(smsNumber, A.OTWB.B(3038819) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
        #endregion



        #region Email/SMS Notificationa

        /// <summary>
        /// Notifies about a WsRechargeTrans record, with the same lookup, email and SMS sequence
        /// and the same CreatedBy/UpdatedBy choice by action as the methods above.
        /// </summary>
        public async static Task NotifyWsRechargeTrans(WsRechargeTrans trans, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsNumber = string.Empty;
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(trans._TableName, trans.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = A.OTWB.B(3039516);
                body += A.OTWB.B(2951020) + trans.EntryID.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += A.OTWB.B(2951041) + trans.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += A.OTWB.B(2951066) + trans.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += A.OTWB.B(2951089) + trans.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // The request key, mobile number, data plan, amount, reference, date and payment
                // key are appended with no null check, so every recharge email carries these seven
                // segments.
                body += A.OTWB.B(3039664) + trans.WsRechargeRequestFK.ToString() + A.OTWB.B(1490130);
                if (trans.CustomerCustomerFK.CorporateFK != null) body += A.OTWB.B(2951530) + trans.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + A.OTWB.B(1490130);
                if (trans.CustomerCustomerFK.NoncorporateFK != null) body += A.OTWB.B(2951530) + trans.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + A.OTWB.B(1490130);
                body += A.OTWB.B(3039707) + trans.MobileNumber.ToString() + A.OTWB.B(1490130);
                body += A.OTWB.B(3039738) + trans.DataPlanFK.ToString() + A.OTWB.B(1490130);
                // Amount and TransactionDate call ToString with a format directly, not through
                // .Value, so they are non-nullable here; Amount uses the same format piece as
                // EngineCapacity.
                body += A.OTWB.B(2953101) + trans.Amount.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                body += A.OTWB.B(3039761) + trans.TransRef + A.OTWB.B(1490130);
                body += A.OTWB.B(2968456) + trans.TransactionDate.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                body += A.OTWB.B(2969975) + trans.IcePaymentFK.ToString() + A.OTWB.B(1490130);
                // Order and status details are optional and appear only when set.
                if (trans.OrderId != null) body += A.OTWB.B(2983204) + trans.OrderId + A.OTWB.B(1490130);
                if (trans.Status != null) body += A.OTWB.B(3013257) + trans.Status + A.OTWB.B(1490130);
                if (trans.StatusCode != null) body += A.OTWB.B(3034018) + trans.StatusCode + A.OTWB.B(1490130);
                if (trans.Remarks != null) body += A.OTWB.B(3024996) + trans.Remarks + A.OTWB.B(1490130);
                if (trans.OrderType != null) body += A.OTWB.B(3039784) + trans.OrderType + A.OTWB.B(1490130);
                // Order timestamps use the same format piece as TransactionDate, so all three
                // dates in this email read alike.
                if (trans.OrderReceived != null) body += A.OTWB.B(3039809) + trans.OrderReceived.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (trans.OrderCompleted != null) body += A.OTWB.B(3039842) + trans.OrderCompleted.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                if (trans.SysRef != null) body += A.OTWB.B(2951187) + trans.SysRef + A.OTWB.B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Subject trailing piece 3039877 marks this as the recharge notification.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3039877), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsNumber != "")
            {
                // Same SMS pattern as the other notifications, with the recharge-specific leading
                // piece.
                await Utils.SendSMS(smsNumber, A.OTWB.B(3039910) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a ProcessingFeeBill. Unlike the other methods, it resolves the customer,
        /// payment description and state by key through CommonBusinessLogic lookups instead of
        /// navigation properties. Any of those three segments is left out when its key is null or
        /// its lookup returns null.
        /// </summary>
        public async static Task NotifyProcessingFeeBill(ProcessingFeeBill bill, Utils.CrudAction action, string note, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsNumber = string.Empty;
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(bill._TableName, bill.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = A.OTWB.B(3274539);
                body += A.OTWB.B(2951020) + bill.EntryID.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += A.OTWB.B(2951041) + bill.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += A.OTWB.B(2951066) + bill.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += A.OTWB.B(2951089) + bill.UpdatedBy.ToString() + A.OTWB.B(1490130);
                // ProcessingFeeBillID is always appended, alongside EntryID.
                body += A.OTWB.B(3274554) + bill.ProcessingFeeBillID.ToString() + A.OTWB.B(1490130);
                // CustomerFK is nullable; GetCustomer is called only when it holds a value.
                if (bill.CustomerFK != null)
                {
                    using (CorptBillPaymentEntities db = new CorptBillPaymentEntities())
                    {
                        Customer Customer = CommonBusinessLogic.GetCustomer(bill.CustomerFK.Value);
                        if (Customer != null)
                        {
                            // The corporate and non-corporate name checks run separately on the
                            // fetched Customer, so both names can appear.
                            if (Customer.CorporateFK != null) body += A.OTWB.B(2951530) + Customer.Corporate.CorporateFullName + A.OTWB.B(1490130);
                            if (Customer.NoncorporateFK != null) body += A.OTWB.B(2951530) + Customer.Noncorporate.NoncorporateFullName + A.OTWB.B(1490130);
                        }
                    }
                }
                // PaymentDescription holds a key; the text appended is the PaymentItemDescription1
                // of the record that GetPaymentItemDescription returns.
                if (bill.PaymentDescription != null)
                {
                    using (CorptBillPaymentEntities db = new CorptBillPaymentEntities())
                    {
                        PaymentItemDescription PaymentItemDescription = CommonBusinessLogic.GetPaymentItemDescription(bill.PaymentDescription.Value);
                        if (PaymentItemDescription != null)
                        {
                            body += A.OTWB.B(3274638) + PaymentItemDescription.PaymentItemDescription1 + A.OTWB.B(1490130);
                        }
                    }
                }
                // StateFK is resolved through GetState, and the State text of the returned record
                // is appended.
                if (bill.StateFK != null)
                {
                    using (CorptBillPaymentEntities db = new CorptBillPaymentEntities())
                    {
                        Nigerian_State Nigerian_State = CommonBusinessLogic.GetState(bill.StateFK.Value);
                        if (Nigerian_State != null)
                        {
                            body += A.OTWB.B(3274655) + Nigerian_State.State + A.OTWB.B(1490130);
                        }
                    }
                }
                // The remaining payer, biller and amount fields are optional and each produce a
                // segment only when non-null.
                if (bill.Payer != null) body += A.OTWB.B(3274668) + bill.Payer + A.OTWB.B(1490130);
                if (bill.PayerMobileNo != null) body += A.OTWB.B(3274689) + bill.PayerMobileNo + A.OTWB.B(1490130);
                if (bill.PayerEmail != null) body += A.OTWB.B(3274717) + bill.PayerEmail + A.OTWB.B(1490130);
                if (bill.BillerAddress != null) body += A.OTWB.B(3274734) + bill.BillerAddress + A.OTWB.B(1490130);
                if (bill.BillerRegNumber != null) body += A.OTWB.B(3274759) + bill.BillerRegNumber + A.OTWB.B(1490130);
                if (bill.RefNumber != null) body += A.OTWB.B(3274788) + bill.RefNumber + A.OTWB.B(1490130);
                // AmountDue is concatenated without a format piece, unlike Amount in
                // NotifyWsRechargeTrans, so it uses default formatting.
                if (bill.AmountDue != null) body += A.OTWB.B(3274806) + bill.AmountDue + A.OTWB.B(1490130);
                if (bill.ItemDescription != null) body += A.OTWB.B(3274824) + bill.ItemDescription + A.OTWB.B(1490130);
                // TransactionDate is nullable here and uses the 2953735 format piece, not the
                // timestamp format used in the recharge notification.
                if (bill.TransactionDate != null) body += A.OTWB.B(3274845) + bill.TransactionDate.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);
                if (bill.SysRef != null) body += A.OTWB.B(2951187) + bill.SysRef + A.OTWB.B(1490130);
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Subject trailing piece 3274872 marks this as the processing-fee notification.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, A.OTWB.B(1490557) + clientName.ToUpper() + A.OTWB.B(3274872), true, "");
                toAddress = null;
                fromAddress = null;
                body = null;
            }
            if (smsNumber != "")
            {
                // This SMS uses its own leading piece but the same closing piece and extra
                // arguments as every other SMS in this class.
                await Utils.SendSMS(smsNumber, A.OTWB.B(1157088) + clientName + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }
        #endregion
    }

}
