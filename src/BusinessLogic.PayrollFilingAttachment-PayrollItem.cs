/*
 * Runs the after-save steps for payroll filing records: attachments, attachment types, details,
 * payments and items. Each handler except the payment one first looks up an e-mail address and an
 * SMS address for the saved row, by its table name and entry ID. An empty result turns that
 * channel off. The type, detail, payment and item handlers build a plain text body line by line
 * from the record's fields and mail it with the current user's e-mail as CC. The attachment
 * handler builds no body and forwards to a NotifyAfterPost overload. The detail validator
 * delegates to the shared customer check, and the other validators do nothing.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PAYROLL_FILING_ATTACHMENTS
        public async static Task AfterSavePayrollFilingAttachment(PayrollFilingAttachment newO, CrudAction a, string strSms_Subject, bool bNotify)
        {
            // strEmailAddress and strSmsAddress start empty, are passed to the lookup and replaced
            // by its tuple result. An empty string afterwards means that channel is skipped.
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await Utils.GetEmailSmsAddress(newO._TableName, newO.EntryID, strEmailAddress, strSmsAddress);

            if (strEmailAddress != "")
            {
                // The e-mail goes out only through the forwarded call, and only when the
                // attachment has a filing key above zero. A key of 0 or less skips it even when an
                // address exists, while the SMS below does not depend on this key.
                if (newO.PayrollFilingFK > 0)
                    await NotifyAfterPost(newO.PayrollFilingPayrollFilingFK, a, strSms_Subject, bNotify);
            }
            if (strSmsAddress != "")
            {
                // The SMS is sent whenever an SMS address exists, independent of the e-mail
                // branch. Its text is a fixed prefix, the client name and a fixed suffix, and the
                // remaining arguments are fixed or empty.
                await Utils.SendSMS(strSmsAddress, global::A.OTWB.B(3712074) + strClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region PAYROLL_FILING_ATTACHMENT_TYPES
        /// <summary>
        /// Has no checks, so every attachment type passes for any CrudAction.
        /// </summary>
        public async static Task ValidatePayrollFilingAttachmentType(PayrollFilingAttachmentType newO, CrudAction a)
        {
        }

        /// <summary>
        /// Reports a change to an attachment type. When an e-mail address exists, the mail goes to
        /// that address.
        /// </summary>
        public async static Task NotifyAfterPost(PayrollFilingAttachmentType newO, CrudAction a, string strSms_Subject, bool bNotify)
        {
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await Utils.GetEmailSmsAddress(newO._TableName, newO.EntryID, strEmailAddress, strSmsAddress);

            if (strEmailAddress != "")
            {
                string smsMsg = global::A.OTWB.B(3712177);
                smsMsg += global::A.OTWB.B(2951020) + newO.EntryID.ToString() + global::A.OTWB.B(1490130);
                // At most one of these three lines applies. Create names CreatedBy, Edit and
                // Delete both name UpdatedBy, and any other CrudAction adds no actor line.
                if (a == CrudAction.Create) smsMsg += global::A.OTWB.B(2951041) + newO.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Edit) smsMsg += global::A.OTWB.B(2951066) + newO.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Delete) smsMsg += global::A.OTWB.B(2951089) + newO.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                smsMsg += global::A.OTWB.B(3712351) + newO.PayrollFilingAttachmentTypeName + global::A.OTWB.B(1490130);
                smsMsg += global::A.OTWB.B(2955534) + newO.IsRequired.ToString() + global::A.OTWB.B(1490130);
                
                string emailAdd = strEmailAddress;
                // The current user's e-mail is the CC, so whoever made the change gets a copy of
                // the notice.
                string emailAddCC = await CommonBusinessLogic.GetUserEmail();
                
                // The subject is a fixed prefix, the client name in upper case and a suffix for
                // this record type. The body is the field list built above.
                await Utils.SendMail(emailAdd, emailAddCC, "", "", smsMsg, global::A.OTWB.B(1490557) + strClientName.ToUpper() +
                    global::A.OTWB.B(3712426), true, "", []);
            }
            if (strSmsAddress != "")
            {
                await Utils.SendSMS(strSmsAddress, global::A.OTWB.B(3712483) + strClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region PAYROLL_FILING_DETAILS
        /// <summary>
        /// Delegates to the shared customer check on NoncorporateStaff with both flags false. Any
        /// exception it throws reaches the caller of the save.
        /// </summary>
        public async static Task ValidatePayrollFilingDetail(PayrollFilingDetail newO, CrudAction a)
        {
            await CommonBusinessLogic.ValidateCustomer(newO.NoncorporateStaff, false, false);
        }

        /// <summary>
        /// Reports a change to a filing detail, using the same lookup, body and send steps as the
        /// attachment-type handler but with detail fields.
        /// </summary>
        public async static Task NotifyAfterPost(PayrollFilingDetail newO, CrudAction a, string strSms_Subject, bool bNotify)
        {
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await Utils.GetEmailSmsAddress(newO._TableName, newO.EntryID, strEmailAddress, strSmsAddress);

            
            if (strEmailAddress != "")
            {
                string smsMsg = global::A.OTWB.B(3712596);
                smsMsg += global::A.OTWB.B(2951020) + newO.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Create) smsMsg += global::A.OTWB.B(2951041) + newO.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Edit) smsMsg += global::A.OTWB.B(2951066) + newO.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Delete) smsMsg += global::A.OTWB.B(2951089) + newO.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                smsMsg += global::A.OTWB.B(3712752) + newO.PayrollFilingFK.ToString() + global::A.OTWB.B(1490130);
                smsMsg += global::A.OTWB.B(3061073) + newO.Staff.ToString() + global::A.OTWB.B(1490130);
                // PayrollItemFK is nullable and written only when set, with the same format string
                // as PayAmount. SysRef also appears only when not null, so a detail without them
                // yields a shorter body.
                if (newO.PayrollItemFK != null)
                    smsMsg += global::A.OTWB.B(3712785) + newO.PayrollItemFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                smsMsg += global::A.OTWB.B(3712814) + newO.PayAmount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (newO.SysRef != null)
                    smsMsg += global::A.OTWB.B(2951187) + newO.SysRef + global::A.OTWB.B(1490130);
                // As with attachment types, the To address is the one looked up for this row.
                string emailAdd = strEmailAddress;
                string emailAddCC = await CommonBusinessLogic.GetUserEmail();
                
                await Utils.SendMail(emailAdd, emailAddCC, "", "", smsMsg, global::A.OTWB.B(1490557) + strClientName.ToUpper() +
                        global::A.OTWB.B(3712839), true, "", []);
            }
            if (strSmsAddress != "")
            {
                await Utils.SendSMS(strSmsAddress, global::A.OTWB.B(3712880) + strClientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region PAYROLL_FILING_PAYMENTS
        public async static Task ValidatePayrollFilingPayment(PayrollFilingPayment dP, CrudAction a)
        {
        }

        /// <summary>
        /// Payments skip the address lookup. The mail always goes to a fixed To address and a fixed
        /// address in the third argument, and no SMS is sent, so every call sends a notice.
        /// </summary>
        public async static Task NotifyAfterPost(PayrollFilingPayment dP, CrudAction a, string strSms_Subject, bool bNotify)
        {
            string smsMsg = global::A.OTWB.B(3712975);
            smsMsg += global::A.OTWB.B(2951020) + dP.EntryID.ToString() + global::A.OTWB.B(1490130);
            if (a == CrudAction.Create) smsMsg += global::A.OTWB.B(2951041) + dP.CreatedBy.ToString() + global::A.OTWB.B(1490130);
            if (a == CrudAction.Edit) smsMsg += global::A.OTWB.B(2951066) + dP.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
            if (a == CrudAction.Delete) smsMsg += global::A.OTWB.B(2951089) + dP.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

            smsMsg += global::A.OTWB.B(3712752) + dP.PayrollFilingFK.ToString() + global::A.OTWB.B(1490130);
            smsMsg += global::A.OTWB.B(3016316) + dP.AmountPaid.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
            smsMsg += global::A.OTWB.B(3028046) + dP.PaymentDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
            // PaymentRef is always appended, and a null value concatenates as empty text.
            // ReceiptRef and SysRef are added only when non-null, and PaymentDate uses its own
            // format string, separate from the amount's.
            smsMsg += global::A.OTWB.B(2983254) + dP.PaymentRef + global::A.OTWB.B(1490130);
            if (dP.ReceiptRef != null)
                smsMsg += global::A.OTWB.B(3525342) + dP.ReceiptRef + global::A.OTWB.B(1490130);
            if (dP.SysRef != null)
                smsMsg += global::A.OTWB.B(2951187) + dP.SysRef + global::A.OTWB.B(1490130);

            string strClientName = Utils.GetClientName();
            // The current user's e-mail is the CC here too, looked up after the body is complete.
            string emailAddCC = await CommonBusinessLogic.GetUserEmail();

            await Utils.SendMail(global::A.OTWB.B(2953133), emailAddCC, global::A.OTWB.B(2953162), "", smsMsg, global::A.OTWB.B(1490557) + strClientName.ToUpper() +
                    global::A.OTWB.B(3713133), true, "", []);
        }
        #endregion

        #region PAYROLL_ITEMS
        /// <summary>
        /// Has no checks, so every payroll item passes.
        /// </summary>
        public async static Task ValidatePayrollItem(PayrollItem dP, CrudAction a)
        {
            
        }
        /// <summary>
        /// Builds the same body as the payment handler from the item's fields. The lookup only
        /// decides whether anything is sent.
        /// </summary>
        public async static Task NotifyPayrollItem(PayrollItem dP, CrudAction a, string strSms_Subject, bool bNotify)
        {
            string strClientName = Utils.GetClientName();
            string strEmailAddress = "";
            string strSmsAddress = "";
            (strEmailAddress, strSmsAddress) = await Utils.GetEmailSmsAddress(dP._TableName, dP.EntryID, strEmailAddress, strSmsAddress);

            
            if (strEmailAddress != "")
            {
                string smsMsg = global::A.OTWB.B(3712975);
                smsMsg += global::A.OTWB.B(2951020) + dP.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Create) smsMsg += global::A.OTWB.B(2951041) + dP.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Edit) smsMsg += global::A.OTWB.B(2951066) + dP.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (a == CrudAction.Delete) smsMsg += global::A.OTWB.B(2951089) + dP.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                smsMsg += global::A.OTWB.B(3712752) + dP.PayrollFilingFK.ToString() + global::A.OTWB.B(1490130);
                smsMsg += global::A.OTWB.B(3016316) + dP.AmountPaid.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                smsMsg += global::A.OTWB.B(3028046) + dP.PaymentDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                smsMsg += global::A.OTWB.B(2983254) + dP.PaymentRef + global::A.OTWB.B(1490130);
                if (dP.ReceiptRef != null)
                    smsMsg += global::A.OTWB.B(3525342) + dP.ReceiptRef + global::A.OTWB.B(1490130);
                if (dP.SysRef != null)
                    smsMsg += global::A.OTWB.B(2951187) + dP.SysRef + global::A.OTWB.B(1490130);
                // Even when a looked-up e-mail address exists, the mail goes to this fixed address
                // rather than strEmailAddress.
                string emailAdd = global::A.OTWB.B(2953133);
                string emailAddCC = await CommonBusinessLogic.GetUserEmail();
                
                // The interpolated string gives the same value as calling B directly, so the third
                // argument matches the payment handler's.
                await Utils.SendMail(emailAdd, emailAddCC, $"{A.OTWB.B(2953162)}", "", smsMsg, global::A.OTWB.B(1490557) + strClientName.ToUpper() +
                        global::A.OTWB.B(3713133), true, "", []);
            }
            if (strSmsAddress != "")
            {
                // Unlike the other SMS texts, this one comes from MessagesTxt.InfoSmsPayroll,
                // followed by a space and the client name.
                await Utils.SendSMS(strSmsAddress, $"{MessagesTxt.InfoSmsPayroll} {strClientName}", "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion
    }
}
