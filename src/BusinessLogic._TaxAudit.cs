/*
 * Sends email and SMS notifications after a tax-audit record is created, edited or deleted, with
 * one static method per record kind in the shared BusinessLogic partial class. Most methods first
 * look up an email address and an SMS number for the record's table and entry ID. They then build
 * an HTML body from the record's fields and mail it, and send a fixed text message when a phone
 * number comes back. The payments method skips the lookup and mails fixed recipients every time,
 * with no SMS. The beneficiaries method also posts a hand-built JSON audit entry before its email.
 * Free-text fields pass through HtmlEncode before entering a body, while keys, amounts and dates
 * are appended as formatted strings.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //Tax Audit Complaint Type

        async public static Task _TaxAuditComplaintType(TaxAuditComplaintType _TaxAuditComplaintType, Utils.CrudAction Action, string _SysRef, bool Notify = true)
        {
            //Get related records
            string _Sysref = Utils.GetClientName();
            // Both start as empty strings, are passed into GetEmailSmsAddress, and are replaced by
            // the tuple it returns; an empty value after the lookup means that channel is skipped
            // below.
            string EmailAddress = "";
            string SmsPhoneNo = "";
            (EmailAddress, SmsPhoneNo) = await Utils.GetEmailSmsAddress(_TaxAuditComplaintType._TableName, _TaxAuditComplaintType.EntryID, EmailAddress, SmsPhoneNo);

            // The email branch runs whenever the looked-up address differs from the empty string,
            // independently of the SMS branch, so a record can get an email, an SMS, both or
            // neither.
            if (EmailAddress != "") //send Email Notification
            {
                //Send Email Body
                string MsgBody = "This is to confirm that a ";
                // Each field is appended as a "Name: value" pair closed by <br />, which renders
                // one field per line when the body is shown as HTML.
                MsgBody = MsgBody + "ID: " + _TaxAuditComplaintType.EntryID.ToString() + "<br />";
                // IssuedBy comes from CreatedBy on Create and from UpdatedBy on Edit and Delete;
                // any other action value adds no IssuedBy line at all.
                if (Action == Utils.CrudAction.Create) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditComplaintType.CreatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Edit) MsgBody = MsgBody + "IssuedBy: "+ _TaxAuditComplaintType.UpdatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Delete) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditComplaintType.UpdatedBy.ToString() + "<br />";
                // The name is user text, so it is HTML-encoded; for example "A&B" becomes
                // "A&amp;B" and cannot inject markup into the body.
                MsgBody = MsgBody + "ComplaintTypeName: " + HttpUtility.HtmlEncode(_TaxAuditComplaintType.ComplaintTypeName) + "<br />";
                string Sender = EmailAddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address goes first and the current user's email second; the
                // subject is the upper-cased client name plus a fixed title, so a client name
                // "demo" gives "DEMO: Notification of Tax Audit Complaint Type".
                await Utils.SendMail(Sender, emailfrom,  "", "", MsgBody, _Sysref.ToUpper() + ": Notification of Tax Audit Complaint Type", true, "");
                Sender = null;

                MsgBody = null;
                emailfrom = null;
            }

            if (SmsPhoneNo != "") //send SMS Notification
            {
                // The SMS carries only the client name, none of the record's fields.
                await Utils.SendSMS(SmsPhoneNo, "This is to confirm that a new Tax Audit Complaint Type has been Added in " + _Sysref + ".", "", "0", "", "");
            }

            _Sysref = null;
            SmsPhoneNo = null;
            EmailAddress = null;

        }

//Tax Audit Complaints

        async public static Task _TaxAuditComplaints(TaxAuditComplaints _TaxAuditComplaints, Utils.CrudAction Action, string _SysRef, bool Notify = true)
        {
            //Get related records
            string _Sysref = Utils.GetClientName();
            string EmailAddress = "";
            string SmsPhoneNo = "";
            (EmailAddress, SmsPhoneNo) = await Utils.GetEmailSmsAddress(_TaxAuditComplaints._TableName, _TaxAuditComplaints.EntryID, EmailAddress, SmsPhoneNo);

            if (EmailAddress != "") //send Email Notification
            {
                //Send Email Body
                string MsgBody = "This is to confirm that a ";
                // The same field layout and IssuedBy choice as the complaint-type body, followed
                // by this record's keys, dates and texts.
                MsgBody = MsgBody + "ID: " + _TaxAuditComplaints.EntryID.ToString() + "<br />";
                if (Action == Utils.CrudAction.Create) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditComplaints.CreatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Edit) MsgBody = MsgBody + "IssuedBy: "+ _TaxAuditComplaints.UpdatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Delete) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditComplaints.UpdatedBy.ToString() + "<br />";
                MsgBody = MsgBody + "TaxAuditFK: " + _TaxAuditComplaints.TaxAuditFK.ToString() + "<br />";
                MsgBody = MsgBody + "TaxAuditComplaintTypeFK: " + _TaxAuditComplaints.TaxAuditComplaintTypeFK.ToString() + "<br />";
                // Dates use a fixed invariant pattern with a four-digit year and a 24-hour clock,
                // so they read the same whatever the server culture.
                MsgBody = MsgBody + "ComplaintDate: " + _TaxAuditComplaints.ComplaintDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                MsgBody = MsgBody + "ComplaintTitle: " + HttpUtility.HtmlEncode(_TaxAuditComplaints.ComplaintTitle) + "<br />";
                MsgBody = MsgBody + "ComplaintDetails: " + HttpUtility.HtmlEncode(_TaxAuditComplaints.ComplaintDetails) + "<br />";
                // ResolvedDate is nullable, so its line appears only when a value is set;
                // Convert.ToDateTime unwraps it for formatting.
                if (_TaxAuditComplaints.ResolvedDate != null) MsgBody = MsgBody + "ResolvedDate: " + Convert.ToDateTime(_TaxAuditComplaints.ResolvedDate).ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                if (_TaxAuditComplaints.AssignedToStaffFK != null) MsgBody = MsgBody + "AssignedToStaffFK: " + _TaxAuditComplaints.AssignedToStaffFK.Value.ToString("N2") + "<br />";
                // This is the record's own SysRef, distinct from the _SysRef parameter and from
                // the client-name local _Sysref; it is printed only when non-null.
                if (_TaxAuditComplaints.SysRef != null) MsgBody = MsgBody + "SysRef: " + HttpUtility.HtmlEncode(_TaxAuditComplaints.SysRef) + "<br />";
                string Sender = EmailAddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Sender, emailfrom,  "", "", MsgBody, _Sysref.ToUpper() + ": Notification of Tax Audit Complaints", true, "");
                Sender = null;

                MsgBody = null;
                emailfrom = null;
            }

            if (SmsPhoneNo != "") //send SMS Notification
            {
                await Utils.SendSMS(SmsPhoneNo, "This is to confirm that a new Tax Audit Complaints has been Added in " + _Sysref + ".", "", "0", "", "");
            }

            _Sysref = null;
            SmsPhoneNo = null;
            EmailAddress = null;

        }

//Tax Audit Details (Income Sources)

        async public static Task _TaxAuditDetails(TaxAuditDetails _TaxAuditDetails, Utils.CrudAction Action, string _SysRef, bool Notify = true)
        {
            //Get related records
            string _Sysref = Utils.GetClientName();
            string EmailAddress = "";
            string SmsPhoneNo = "";
            (EmailAddress, SmsPhoneNo) = await Utils.GetEmailSmsAddress(_TaxAuditDetails._TableName, _TaxAuditDetails.EntryID, EmailAddress, SmsPhoneNo);

            if (EmailAddress != "") //send Email Notification
            {
                //Send Email Body
                string MsgBody = "This is to confirm that a ";
                // Same lookup-then-notify pattern as the methods above, here listing the income
                // source, taxable item, amounts and due date.
                MsgBody = MsgBody + "ID: " + _TaxAuditDetails.EntryID.ToString() + "<br />";
                if (Action == Utils.CrudAction.Create) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditDetails.CreatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Edit) MsgBody = MsgBody + "IssuedBy: "+ _TaxAuditDetails.UpdatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Delete) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditDetails.UpdatedBy.ToString() + "<br />";
                MsgBody = MsgBody + "TaxAuditFK: " + _TaxAuditDetails.TaxAuditFK.ToString() + "<br />";
                MsgBody = MsgBody + "IncomeSourceFK: " + _TaxAuditDetails.IncomeSourceFK.ToString() + "<br />";
                MsgBody = MsgBody + "TaxableItemFK: " + _TaxAuditDetails.TaxableItemFK.ToString() + "<br />";
                // When CurrencyFK is set, this also reads the CurrencyName of the related
                // CurrencyCurrencyFK object, so that related object must be loaded whenever the
                // key has a value.
                if (_TaxAuditDetails.CurrencyFK != null) MsgBody = MsgBody + "CurrencyFK: " + _TaxAuditDetails.CurrencyFK + " " + HttpUtility.HtmlEncode(_TaxAuditDetails.CurrencyCurrencyFK.CurrencyName) + "<br />";
                // "N2" gives two decimals with group separators from the current culture; for
                // example, 1234.5 becomes "1,234.50" under an English culture.
                MsgBody = MsgBody + "TaxableAmount: " + _TaxAuditDetails.TaxableAmount.ToString("N2") + "<br />";
                MsgBody = MsgBody + "TaxPayableAmount: " + _TaxAuditDetails.TaxPayableAmount.ToString("N2") + "<br />";
                MsgBody = MsgBody + "PayableDueDate: " + _TaxAuditDetails.PayableDueDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                MsgBody = MsgBody + "Notes: " + HttpUtility.HtmlEncode(_TaxAuditDetails.Notes) + "<br />";
                if (_TaxAuditDetails.BillDetailsFK != null) MsgBody = MsgBody + "BillDetailsFK: " + _TaxAuditDetails.BillDetailsFK.Value.ToString("N2") + "<br />";
                if (_TaxAuditDetails.SysRef != null) MsgBody = MsgBody + "SysRef: " + HttpUtility.HtmlEncode(_TaxAuditDetails.SysRef) + "<br />";
                string Sender = EmailAddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                // The subject title carries the "(Income Sources)" suffix so these mails can be
                // told apart from other tax-audit notifications.
                await Utils.SendMail(Sender, emailfrom,  "", "", MsgBody, _Sysref.ToUpper() + ": Notification of Tax Audit Details (Income Sources)", true, "");
                Sender = null;

                MsgBody = null;
                emailfrom = null;
            }

            if (SmsPhoneNo != "") //send SMS Notification
            {
                await Utils.SendSMS(SmsPhoneNo, "This is to confirm that a new Tax Audit Details (Income Sources) has been Added in " + _Sysref + ".", "", "0", "", "");
            }

            _Sysref = null;
            SmsPhoneNo = null;
            EmailAddress = null;

        }

//Tax Audit Payments

        async public static Task _TaxAuditPayments(TaxAuditPayments _TaxAuditPayments, Utils.CrudAction Action, string _SysRef, bool Notify = true)
        {
            //Send Email Body
            string MsgBody = "This is to confirm that a ";
            // No address lookup happens here; the body is built and mailed on every call, and no
            // SMS is ever sent.
            MsgBody = MsgBody + "ID: " + _TaxAuditPayments.EntryID.ToString() + "<br />";
            if (Action == Utils.CrudAction.Create) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditPayments.CreatedBy.ToString() + "<br />";
            if (Action == Utils.CrudAction.Edit) MsgBody = MsgBody + "IssuedBy: "+ _TaxAuditPayments.UpdatedBy.ToString() + "<br />";
            if (Action == Utils.CrudAction.Delete) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditPayments.UpdatedBy.ToString() + "<br />";
            MsgBody = MsgBody + "TaxAuditFK: " + _TaxAuditPayments.TaxAuditFK.ToString() + "<br />";
            MsgBody = MsgBody + "AmountPaid: " + _TaxAuditPayments.AmountPaid.ToString("N2") + "<br />";
            // Unlike the details method, only the currency key is printed, with no currency name,
            // so no related object is read.
            if (_TaxAuditPayments.CurrencyFK != null) MsgBody = MsgBody + "CurrencyFK: " + _TaxAuditPayments.CurrencyFK.ToString() + "<br />";
            MsgBody = MsgBody + "TransDate: " + _TaxAuditPayments.TransDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
            if (_TaxAuditPayments.ValueDate != null) MsgBody = MsgBody + "ValueDate: " + Convert.ToDateTime(_TaxAuditPayments.ValueDate).ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
            MsgBody = MsgBody + "BankAccountFK: " + _TaxAuditPayments.BankAccountFK.ToString() + "<br />";
            MsgBody = MsgBody + "PaymentRef: " + HttpUtility.HtmlEncode(_TaxAuditPayments.PaymentRef) + "<br />";
            if (_TaxAuditPayments.ReceiptRef != null) MsgBody = MsgBody + "ReceiptRef: " + HttpUtility.HtmlEncode(_TaxAuditPayments.ReceiptRef) + "<br />";
            // PaidBy is converted to a string before encoding, so it is treated as text like the
            // other free-text fields.
            if (_TaxAuditPayments.PaidBy != null) MsgBody = MsgBody + "PaidBy: " + HttpUtility.HtmlEncode(_TaxAuditPayments.PaidBy.ToString()) + "<br />";
            if (_TaxAuditPayments.SysRef != null) MsgBody = MsgBody + "SysRef: " + HttpUtility.HtmlEncode(_TaxAuditPayments.SysRef) + "<br />";
            // The client name is read only after the body is built because it is needed solely for
            // the subject line.
            string _Sysref = Utils.GetClientName();
            string emailfrom = await CommonBusinessLogic.GetUserEmail();
            // Both the recipient and a third address are fixed values rather than looked up, and
            // the current user's email is passed in second position as in the other methods.
            await Utils.SendMail("notifications@company.example", emailfrom, "audit@company.example", "", MsgBody, _Sysref.ToUpper() + ": Notification of Tax Audit Payments", true, "");
            emailfrom = null;
        }

//Tax Audit Payments' Beneficiaries

        async public static Task _TaxAuditPaymentsBeneficiaries(TaxAuditPaymentsBeneficiaries _TaxAuditPaymentsBeneficiaries, Utils.CrudAction Action, string _SysRef, bool Notify = true)
        {
            //Get related records
            string _Sysref = Utils.GetClientName();
            string SmsPhoneNo = "";
            string EmailAddress = "";
            (EmailAddress, SmsPhoneNo) = await Utils.GetEmailSmsAddress(_TaxAuditPaymentsBeneficiaries._TableName, _TaxAuditPaymentsBeneficiaries.EntryID, EmailAddress, SmsPhoneNo);

            if (EmailAddress != "") //send Email Notification
            {
                // The action kind is resolved before any audit or mail work takes place.
                Action_Type _actiontype = CommonBusinessLogic.GetActionType(Action);

                //Call API to log Audit
                string strAudit = @"{""ModuleDetailTitle"" : """",";
                // The audit entry is hand-built JSON with quoted string values for ActionOn,
                // TableCrudAction and AuditRemarks, while TableFk and CreatedBy are inserted
                // unquoted, so their ToString output must form valid JSON literals.
                strAudit = strAudit + @"""ActionOn"" :"""+ _TaxAuditPaymentsBeneficiaries._TableName  + @""",";
                // For example, EntryID 42, a Create action and CreatedBy 7 yield "TableFk" :42,
                // then "TableCrudAction" :"Create", and the string ends with "CreatedBy" :7}.
                strAudit = strAudit + @"""TableFk"" :" + _TaxAuditPaymentsBeneficiaries.EntryID.ToString() + @",";
                strAudit = strAudit + @"""TableColumn"" :""Nothing"",";
                strAudit = strAudit + @"""TableValue"" :"""", ";
                strAudit = strAudit + @"""TableCrudAction"" :""" + Action.ToString() + @""",";
                // The remark is the shared success message constant, so every entry written here
                // records a successful action.
                strAudit = strAudit + @"""AuditRemarks"" :""" + Utils.CommonMessage._strSuccessful + @""",";
                strAudit = strAudit + @"""CreatedBy"" :" + _TaxAuditPaymentsBeneficiaries.CreatedBy.ToString() + "}";
                // The audit call sits inside the email branch and is awaited before the body is
                // built, so a record with no looked-up email address gets no audit entry, and a
                // failing audit call stops the email.
                await CommonBusinessLogic._Audit(strAudit);


                //Send Email Body
                string MsgBody = "This is to confirm that a ";
                MsgBody = MsgBody + "ID: " + _TaxAuditPaymentsBeneficiaries.EntryID.ToString() + "<br />";
                if (Action == Utils.CrudAction.Create) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditPaymentsBeneficiaries.CreatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Edit) MsgBody = MsgBody + "IssuedBy: "+ _TaxAuditPaymentsBeneficiaries.UpdatedBy.ToString() + "<br />";
                if (Action == Utils.CrudAction.Delete) MsgBody = MsgBody + "IssuedBy: " + _TaxAuditPaymentsBeneficiaries.UpdatedBy.ToString() + "<br />";
                MsgBody = MsgBody + "TaxAuditPaymentsFK: " + _TaxAuditPaymentsBeneficiaries.TaxAuditPaymentsFK.ToString() + "<br />";
                MsgBody = MsgBody + "SalesPersonFK: " + _TaxAuditPaymentsBeneficiaries.SalesPersonFK.ToString() + "<br />";
                MsgBody = MsgBody + "BeneficiaryAmount: " + _TaxAuditPaymentsBeneficiaries.BeneficiaryAmount.ToString("N2") + "<br />";
                if (_TaxAuditPaymentsBeneficiaries.SysRef != null) MsgBody = MsgBody + "SysRef: " + HttpUtility.HtmlEncode(_TaxAuditPaymentsBeneficiaries.SysRef) + "<br />";
                string Sender = EmailAddress;
                string emailfrom = await CommonBusinessLogic.GetUserEmail();
                // The subject calls GetClientName again directly instead of using the _Sysref
                // local, which is used only by the SMS below.
                await Utils.SendMail(Sender, emailfrom,  "", "", MsgBody, Utils.GetClientName().ToUpper() + ": Notification of Tax Audit  Payments' Beneficiaries", true, "");
                Sender = null;

                MsgBody = null;
                emailfrom = null;
                _actiontype = null;
            }

            if (SmsPhoneNo != "") //send SMS Notification
            {
                // As in the other methods, the SMS depends only on a non-empty phone number and
                // carries just the client name.
                await Utils.SendSMS(SmsPhoneNo, "This is to confirm that a new Tax Audit  Payments' Beneficiaries has been Added in " + _Sysref + ".", "", "0", "", "");
            }

            _Sysref = null;
            SmsPhoneNo = null;
            EmailAddress = null;

        }


    }
}
