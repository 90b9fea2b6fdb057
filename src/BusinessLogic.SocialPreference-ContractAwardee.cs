/*
 * Notification and validation hooks for four record kinds: social preferences, their types,
 * contract awards and contract awardees. Each kind has a ValidateBusinessRules overload and a
 * SendProcesMailAndSMS overload, chosen by the static type of the first argument. Every
 * notification overload follows the same path. It resolves the client name and looks up an email
 * address and a cell number for the record's table and entry ID. If an address came back, it
 * builds an HTML body whose "by" line depends on the CRUD action and mails it. A fixed SMS goes
 * out whenever a cell number came back.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web.Hosting;
using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;
using System.Data.OleDb;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Has no body, so for every action the returned task completes at once and raises nothing.
        /// </summary>
        public async static Task ValidateBusinessRules(SocialPreference _SocialPreference_, Utils.CrudAction _CrudAction_)
        {

        }

        /// <summary>
        /// The email body is built only after the address lookup finds a recipient; the SMS step
        /// runs on its own afterwards.
        /// </summary>
        public async static Task SendProcesMailAndSMS(SocialPreference _SocialPreference_, Utils.CrudAction _CrudAction_, string _SmsText_ = "", bool _SendMail_ = false)
        {

            // Used twice: upper-cased in the mail subject, and as is in the SMS text.
            string _ClientName = Utils.GetClientName();

            // Both start empty and are overwritten by the tuple the lookup returns; an empty
            // string afterwards means that channel is skipped.
            string _RecipientMail = "";
            string _CellNo = "";

            (_RecipientMail, _CellNo) = await Utils.GetEmailSmsAddress(_SocialPreference_._TableName, _SocialPreference_.EntryID, _RecipientMail, _CellNo);

            // Mail is skipped only when the lookup left the address exactly equal to the empty
            // string.
            if (_RecipientMail != "")
            {

                //Construct the body of notification email
                string _MailBody = "";

                //Put the Entry details here

                _MailBody += $@"<b>Entry ID:</b> " + _SocialPreference_.EntryID.ToString() + @"<br/>";

                // At most one of the three "by" lines is added; an action other than Create, Edit
                // or Delete adds none.
                if (_CrudAction_ == Utils.CrudAction.Create)
                    _MailBody += $@"<b>Created by :</b> " + _SocialPreference_.CreatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Edit)
                    _MailBody += $@"<b>Updated by :</b> " + _SocialPreference_.UpdatedBy.ToString() + @"<br/>";

                // A deletion reports UpdatedBy as the person who deleted, since no separate field
                // is read.
                if (_CrudAction_ == Utils.CrudAction.Delete)
                    _MailBody += $@"<b>Deleted by :</b> " + _SocialPreference_.UpdatedBy.ToString() + @"<br/>";

                // Prints the raw foreign key value, not a resolved type name.
                _MailBody += $@"<b>Social Preference Type : </b>" + _SocialPreference_.SocialPreferenceTypeFK.ToString() + @"<br/>";
                // Notes are inserted into the HTML as is; a null value concatenates as an empty
                // string.
                _MailBody += $@"<b>Notes:</b> " + _SocialPreference_.Notes + @"<br/>";

                // The line is omitted only for null; an empty SysRef still prints its label.
                if (_SocialPreference_.SysRef != null)
                    _MailBody += $@"<b>SysRef:</b> " + _SocialPreference_.SysRef + @"<br/>";

                string _SendTo = _RecipientMail;

                string _UserEmail = await Models.CommonBusinessLogic.GetUserEmail();
                // The current user's email is passed as the second SendMail argument, after the
                // recipient.
                string _DevEmailString = _UserEmail;

                // With a client name of "Demo", the subject reads "ERPWEB - NOTIFICATION OF DEMO
                // SOCIAL PREFERANCE CHANGE(S)".
                await Utils.SendMail(_SendTo, _DevEmailString, "", "", _MailBody, "ERPWEB - NOTIFICATION OF " + _ClientName.ToUpper() + " SOCIAL PREFERANCE CHANGE(S)", true);

            }


            // Independent of the mail branch, so a record with a cell number but no email still
            // gets this SMS.
            if (_CellNo != "")
            {

                // The same fixed message is sent by all four overloads, whatever the record kind.
                await Utils.SendSMS(_CellNo, "ERPWEB: New information change to System Codes of " + _ClientName + ". Find details sent to your email.");

            }

        }

        /// <summary>
        /// Has no body; every action passes with no checks.
        /// </summary>
        public async static Task ValidateBusinessRules(SocialPreferenceType _SocialPreferenceType_, Utils.CrudAction _CrudAction_)
        {

        }

        /// <summary>
        /// Follows the same lookup, mail and SMS path as the social preference overload; only the
        /// body fields and subject suffix differ.
        /// </summary>
        public async static Task SendProcesMailAndSMS(SocialPreferenceType _SocialPreferenceType_, Utils.CrudAction _CrudAction_, string _SmsText_ = "", bool _SendMail_ = false)
        {

            string _ClientName = Utils.GetClientName();

            string _RecipientMail = "";
            string _CellNo = "";

            (_RecipientMail, _CellNo) = await Utils.GetEmailSmsAddress(_SocialPreferenceType_._TableName, _SocialPreferenceType_.EntryID, _RecipientMail, _CellNo);

            if (_RecipientMail != "")
            {

                //Construct the body of notification email
                string _MailBody = "";

                //Put the Entry details here

                _MailBody += $@"<b>Entry ID:</b> " + _SocialPreferenceType_.EntryID.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Create)
                    _MailBody += $@"<b>Created by :</b> " + _SocialPreferenceType_.CreatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Edit)
                    _MailBody += $@"<b>Updated by :</b> " + _SocialPreferenceType_.UpdatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Delete)
                    _MailBody += $@"<b>Deleted by :</b> " + _SocialPreferenceType_.UpdatedBy.ToString() + @"<br/>";

                // The type name is printed as text, unlike the social preference overload, which
                // prints a key.
                _MailBody += $@"<b>Social Preference Type Name:</b> " + _SocialPreferenceType_.SocialPreferenceTypeName + @"<br/>";

                string _SendTo = _RecipientMail;

                string _UserEmail = await Models.CommonBusinessLogic.GetUserEmail();
                string _DevEmailString = _UserEmail;

                // The subject ends in "SOCIAL PREFERANCE TYPE CHANGE(S)" so it can be told apart
                // from the preference mail.
                await Utils.SendMail(_SendTo, _DevEmailString, "", "", _MailBody, "ERPWEB - NOTIFICATION OF " + _ClientName.ToUpper() + " SOCIAL PREFERANCE TYPE CHANGE(S)", true);

            }


            if (_CellNo != "")
            {

                await Utils.SendSMS(_CellNo, "ERPWEB: New information change to System Codes of " + _ClientName + ". Find details sent to your email.");

            }

        }

        /// <summary>
        /// Delegates to the customer check on CustomerAwardedBy; because the call is awaited, any
        /// exception it throws reaches the caller.
        /// </summary>
        public async static Task ValidateBusinessRules(ContractAward _ContractAward_, Utils.CrudAction _CrudAction_)
        {

            await CommonBusinessLogic.ValidateCustomer(_ContractAward_.CustomerAwardedBy);

        }

        /// <summary>
        /// Builds the largest body of the four overloads, mixing always-present fields with
        /// optional ones that print only when set.
        /// </summary>
        public async static Task SendProcesMailAndSMS(ContractAward _ContractAward_, Utils.CrudAction _CrudAction_, string _SmsText_ = "", bool _SendMail_ = false)
        {

            string _ClientName = Utils.GetClientName();

            string _RecipientMail = "";
            string _CellNo = "";

            (_RecipientMail, _CellNo) = await Utils.GetEmailSmsAddress(_ContractAward_._TableName, _ContractAward_.EntryID, _RecipientMail, _CellNo);

            if (_RecipientMail != "")
            {

                //Construct the body of notification email
                string _MailBody = "";

                //Put the Entry details here

                _MailBody += $@"<b>Entry ID:</b> " + _ContractAward_.EntryID.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Create)
                    _MailBody += $@"<b>Created by :</b> " + _ContractAward_.CreatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Edit)
                    _MailBody += $@"<b>Updated by :</b> " + _ContractAward_.UpdatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Delete)
                    _MailBody += $@"<b>Deleted by :</b> " + _ContractAward_.UpdatedBy.ToString() + @"<br/>";

                // The "#,##" format inserts group separators, e.g. 1234567 shows as "1,234,567"
                // where the separator is a comma; a value of 0 prints as an empty string.
                if (_ContractAward_.ParentFK.HasValue)
                    _MailBody += $@"<b>Parent Level FK:</b> " + _ContractAward_.ParentFK.Value.ToString("#,##") + @"<br/>";

                _MailBody += $@"<b>Award Name:</b> " + _ContractAward_.ContractName + @"<br/>";
                // Dates use the "dd-MM-yyyy" pattern: two-digit day, two-digit month and
                // four-digit year, joined by hyphens.
                _MailBody += $@"<b>Award Date:</b> " + _ContractAward_.AwardDate.ToString("dd-MM-yyyy") + @"<br/>";
                _MailBody += $@"<b>Award Type:</b> " + _ContractAward_.ContractAwardTypeFK.ToString() + @"<br/>";
                // Uses default ToString, so unlike the tax lines below this amount has no group
                // separators.
                _MailBody += $@"<b>Contract Amount:</b> " + _ContractAward_.TotalContractSum.ToString() + @"<br/>";

                // Each tax line appears only when its nullable amount has a value.
                if (_ContractAward_.VatAmount.HasValue)
                    _MailBody += $@"<b>VAT:</b> " + _ContractAward_.VatAmount.Value.ToString("#,##") + @"<br/>";

                if (_ContractAward_.WhtAmount.HasValue)
                    _MailBody += $@"<b>WHT:</b> " + _ContractAward_.WhtAmount.Value.ToString("#,##") + @"<br/>";

                if (_ContractAward_.OtherTaxAmount.HasValue)
                    _MailBody += $@"<b>Other Taxes:</b> " + _ContractAward_.OtherTaxAmount.Value.ToString("#,##") + @"<br/>";

                // Expected dates are always printed, while the actual dates below appear only once
                // set.
                _MailBody += $@"<b>Expected Start Date:</b> " + _ContractAward_.ExpectedStartDate.ToString("dd-MM-yyyy") + @"<br/>";
                _MailBody += $@"<b>Expected End Date:</b> " + _ContractAward_.ExpectedEndDate.ToString("dd-MM-yyyy") + @"<br/>";

                if (_ContractAward_.ActualStartDate.HasValue)
                    _MailBody += $@"<b>Actual Start Date:</b> " + _ContractAward_.ActualStartDate.Value.ToString("dd-MM-yyyy") + @"<br/>";

                if (_ContractAward_.ActualEndDate.HasValue)
                    _MailBody += $@"<b>Actual End Date:</b> " + _ContractAward_.ActualEndDate.Value.ToString("dd-MM-yyyy") + @"<br/>";

                if (_ContractAward_.SysRef != null)
                    _MailBody += $@"<b>SysRef:</b> " + _ContractAward_.SysRef + @"<br/>";

                // AwardedBy is printed with default ToString at the end of the body.
                _MailBody += $@"<b>Awarded By:</b> " + _ContractAward_.AwardedBy.ToString() + @"<br/>";

                string _SendTo = _RecipientMail;

                string _UserEmail = await Models.CommonBusinessLogic.GetUserEmail();
                string _DevEmailString = _UserEmail;

                // The subject suffix "CONTRACT AWARD(S) CHANGE" sets this mail apart from the
                // other three kinds.
                await Utils.SendMail(_SendTo, _DevEmailString, "", "", _MailBody, "ERPWEB - NOTIFICATION OF " + _ClientName.ToUpper() + " CONTRACT AWARD(S) CHANGE", true);

            }


            if (_CellNo != "")
            {

                await Utils.SendSMS(_CellNo, "ERPWEB: New information change to System Codes of " + _ClientName + ". Find details sent to your email.");

            }

        }

        /// <summary>
        /// Checks the customer referenced by CustomerAwardeeFK; this is the same customer check
        /// that contract awards use.
        /// </summary>
        public async static Task ValidateBusinessRules(ContractAwardee _ContractAwardee_, Utils.CrudAction _CrudAction_)
        {

            await CommonBusinessLogic.ValidateCustomer(_ContractAwardee_.CustomerAwardeeFK);

        }

        /// <summary>
        /// Builds a short body from the entry ID, the action's "by" line, the awardee key, the
        /// notes and SysRef.
        /// </summary>
        public async static Task SendProcesMailAndSMS(ContractAwardee _ContractAwardee_, Utils.CrudAction _CrudAction_, string _SmsText_ = "", bool _SendMail_ = false)
        {

            string _ClientName = Utils.GetClientName();

            string _RecipientMail = "";
            string _CellNo = "";

            (_RecipientMail, _CellNo) = await Utils.GetEmailSmsAddress(_ContractAwardee_._TableName, _ContractAwardee_.EntryID, _RecipientMail, _CellNo);

            if (_RecipientMail != "")
            {

                //Construct the body of notification email
                string _MailBody = "";

                //Put the Entry details here

                _MailBody += $@"<b>Entry ID:</b> " + _ContractAwardee_.EntryID.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Create)
                    _MailBody += $@"<b>Created by :</b> " + _ContractAwardee_.CreatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Edit)
                    _MailBody += $@"<b>Updated by :</b> " + _ContractAwardee_.UpdatedBy.ToString() + @"<br/>";

                if (_CrudAction_ == Utils.CrudAction.Delete)
                    _MailBody += $@"<b>Deleted by :</b> " + _ContractAwardee_.UpdatedBy.ToString() + @"<br/>";

                // Prints the raw customer key, not a resolved customer name.
                _MailBody += $@"<b>Customer Awardee FK:</b> " + _ContractAwardee_.CustomerAwardeeFK.ToString() + @"<br/>";
                // These two lines end with "<br>" rather than "<br/>"; both render as a line break
                // in HTML.
                _MailBody += $@"<b>Notes:</b> " + _ContractAwardee_.Notes + "<br>";

                if (_ContractAwardee_.SysRef != null)
                    _MailBody += $@"<b>SysRef:</b> " + _ContractAwardee_.SysRef + "<br>";

                string _SendTo = _RecipientMail;

                string _UserEmail = await Models.CommonBusinessLogic.GetUserEmail();
                string _DevEmailString = _UserEmail;

                // The subject suffix here is "CONTRACT AWARDEE(S) CHANGE".
                await Utils.SendMail(_SendTo, _DevEmailString, "", "", _MailBody, "ERPWEB - NOTIFICATION OF " + _ClientName.ToUpper() + " CONTRACT AWARDEE(S) CHANGE", true);

            }


            // As in the other overloads, the SMS does not depend on whether an email was sent.
            if (_CellNo != "")
            {

                await Utils.SendSMS(_CellNo, "ERPWEB: New information change to System Codes of " + _ClientName + ". Find details sent to your email.");

            }

        }
    }

}
