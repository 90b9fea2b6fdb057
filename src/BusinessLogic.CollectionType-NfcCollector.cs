/*
 * Builds and sends change notifications for four record kinds: collection types, expected
 * fundings, NFC collections and NFC collectors. Each Notify method asks Utils for email and SMS
 * recipients keyed by the record's table name and entry ID. If an email address comes back, it
 * builds a body by appending labelled lines of record fields and mails it from the current user's
 * address. Separately, if an SMS number comes back, it sends a short text naming the client. All
 * message text comes from OTWB.B fragments looked up by number, and fragment 1490130 closes each
 * body line.
 */
using System;
using System.IO;
using System.Web;
using System.Data.SqlClient;
using A;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
                /// <summary>
                /// Email and SMS are independent: either, both or neither may be sent, depending on
                /// which addresses the lookup returns. Because the mail send is awaited first, an
                /// exception from it ends the method before the SMS step is reached.
                /// </summary>
                public static async Task NotifyCollectionTypeChange(CollectionType CollectionType, Utils.CrudAction action)
        {
            // The client name appears in both the mail subject, upper-cased, and the SMS text, as
            // returned.
            string ClientName = Utils.GetClientName();
            // These start values are passed into the lookup, and its returned tuple overwrites
            // both. An empty string afterwards means that channel is skipped.
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(CollectionType._TableName, CollectionType.EntryID, toEmail, toSMS);

            // Only the email branch builds a body; the SMS below uses fixed fragments around the
            // client name.
            if (toEmail != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        {

                        } break;
                    case Utils.CrudAction.Edit:
                        {

                        } break;
                    case Utils.CrudAction.Delete:
                        {

                        } break;
                }

                // The body is built by string concatenation. Each field follows the same pattern
                // of label fragment, value, then terminator fragment 1490130.
                string Body = OTWB.B(3247673);
                Body = Body + OTWB.B(2951020) + CollectionType.EntryID + OTWB.B(1490130);
                // The audit line depends on the action: Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy under different labels. An action other than these
                // three adds no audit line.
                if (action == Utils.CrudAction.Create)
                    Body = Body + OTWB.B(2951041) + CollectionType.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    Body = Body + OTWB.B(2951066) + CollectionType.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    Body = Body + OTWB.B(2951089) + CollectionType.UpdatedBy + OTWB.B(1490130);
                Body = Body + OTWB.B(3247817) + CollectionType.CollectionTypeName + OTWB.B(1490130);
                // Optional fields are added only when set. With a currency key, both the key and
                // the related currency's name are shown, so the related currency object must be
                // present whenever CurrencyFK is non-null.
                if (CollectionType.CurrencyFK != null)
                    Body = Body + OTWB.B(2961605) + CollectionType.CurrencyFK + OTWB.B(9524) + CollectionType.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
                // The cast to decimal is valid only because the null check just passed. The amount
                // is formatted with the format text from fragment 1485974.
                if (CollectionType.MaxAmount != null)
                    Body = Body + OTWB.B(3082150) + ((decimal)CollectionType.MaxAmount).ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (CollectionType.SysRef != null)
                    Body = Body + OTWB.B(2951187) + CollectionType.SysRef + OTWB.B(1490130);

                string Email = toEmail;
                // The sender is the current user's email, so each mail comes from whoever made the
                // change.
                string FromEmail = await CommonBusinessLogic.GetUserEmail();

                // The third and fourth arguments are empty strings. The subject wraps the
                // upper-cased client name in fragments, so a client name of acme appears as ACME.
                await Utils.SendMail(Email, FromEmail, "", "", Body, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3247862), true);
            }

            if (toSMS != "")
            {
                // The SMS uses the client name unchanged, unlike the upper-cased mail subject.
                await Utils.SendSMS(toSMS, OTWB.B(3247893) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }

        public static async Task HandleExpectedFundingChange(ExpectedFunding ExpectedFunding, Utils.CrudAction action)
        {
            switch (action)
            {
                case Utils.CrudAction.Create:
                    {

                    }
                    break;
                case Utils.CrudAction.Edit:
                    {

                    }
                    break;
                case Utils.CrudAction.Delete:
                    {

                    }
                    break;
            }
        }

        /// <summary>
        /// Follows the same lookup, email-body and SMS steps as the collection-type notice, with
        /// its own header, subject and SMS fragments and the funding record's fields.
        /// </summary>
        public static async Task NotifyExpectedFundingChange(ExpectedFunding ExpectedFunding, Utils.CrudAction action, string extraInfo, bool option)
        {
            string ClientName = Utils.GetClientName();
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(ExpectedFunding._TableName, ExpectedFunding.EntryID, toEmail, toSMS);

            if (toEmail != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        {

                        } break;
                    case Utils.CrudAction.Edit:
                        {

                        } break;
                    case Utils.CrudAction.Delete:
                        {

                        } break;
                }

                string Body = OTWB.B(3247976);
                Body = Body + OTWB.B(2951020) + ExpectedFunding.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    Body = Body + OTWB.B(2951041) + ExpectedFunding.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    Body = Body + OTWB.B(2951066) + ExpectedFunding.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    Body = Body + OTWB.B(2951089) + ExpectedFunding.UpdatedBy + OTWB.B(1490130);
                // NfcCardFK, ExpectedAmount and BankFK are appended without null checks, so these
                // lines appear in every funding email.
                Body = Body + OTWB.B(3248122) + ExpectedFunding.NfcCardFK + OTWB.B(1490130);
                Body = Body + OTWB.B(3049331) + ExpectedFunding.ExpectedAmount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // ExpectedDate is nullable, and when it is null the ?. yields null. Concatenation
                // treats that null as empty, so the label and terminator still appear with no date
                // between them.
                Body = Body + OTWB.B(3049366) + ExpectedFunding.ExpectedDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                Body = Body + OTWB.B(2962470) + ExpectedFunding.BankFK + OTWB.B(1490130);
                // Each nullable key is cast to int only after its null check, then formatted with
                // fragment 1485974, the same one used for ExpectedAmount.
                if (ExpectedFunding.CustomerBankAccountFK != null)
                    Body = Body + OTWB.B(2953659) + ((int)ExpectedFunding.CustomerBankAccountFK).ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (ExpectedFunding.CustomerRef != null)
                    Body = Body + OTWB.B(3248143) + ExpectedFunding.CustomerRef + OTWB.B(1490130);
                // DateReceived is formatted with fragment 2954571, not fragment 2953735 as used
                // for ExpectedDate above.
                if (ExpectedFunding.DateReceived != null)
                    Body = Body + OTWB.B(3088901) + ((DateTime)ExpectedFunding.DateReceived).ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                if (ExpectedFunding.SysRef != null)
                    Body = Body + OTWB.B(2951187) + ExpectedFunding.SysRef + OTWB.B(1490130);
                // Both bank-transaction keys are optional and are checked separately, so either
                // one may appear without the other.
                if (ExpectedFunding.BankTransactionFK != null)
                    Body = Body + OTWB.B(3089672) + ((int)ExpectedFunding.BankTransactionFK).ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (ExpectedFunding.BankTransactionObjectFK != null)
                    Body = Body + OTWB.B(3248172) + ((int)ExpectedFunding.BankTransactionObjectFK).ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                string Email = toEmail;
                string FromEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject differs from the other notices only in its closing fragment, which
                // varies by record kind.
                await Utils.SendMail(Email, FromEmail, "", "", Body, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3248223), true);

            }

            if (toSMS != "")
            {
                // The SMS opening fragment is specific to funding records, while the closing
                // fragment 2951288 is shared by every notice here.
                await Utils.SendSMS(toSMS, OTWB.B(3248256) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public static async Task HandleNfcCollectionChange(NfcCollection NfcCollection, Utils.CrudAction action)
        {
            switch (action)
            {
                case Utils.CrudAction.Create:
                    {

                    }
                    break;
                case Utils.CrudAction.Edit:
                    {

                    }
                    break;
                case Utils.CrudAction.Delete:
                    {

                    }
                    break;
            }
        }

        /// <summary>
        /// Uses the same recipient lookup and send steps as the other Notify methods, with its own
        /// header, subject and SMS fragments and the collection's fields.
        /// </summary>
        public static async Task NotifyNfcCollectionChange(NfcCollection NfcCollection, Utils.CrudAction action, string extraInfo, bool option)
        {
            string ClientName = Utils.GetClientName();
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(NfcCollection._TableName, NfcCollection.EntryID, toEmail, toSMS);

            if (toEmail != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        {

                        } break;
                    case Utils.CrudAction.Edit:
                        {

                        } break;
                    case Utils.CrudAction.Delete:
                        {

                        } break;
                }

                string Body = OTWB.B(3248341);
                Body = Body + OTWB.B(2951020) + NfcCollection.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    Body = Body + OTWB.B(2951041) + NfcCollection.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    Body = Body + OTWB.B(2951066) + NfcCollection.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    Body = Body + OTWB.B(2951089) + NfcCollection.UpdatedBy + OTWB.B(1490130);
                // NfcCollectorFK, FixedAmount and CollectionStartDate are always appended. The
                // latter two call a formatted ToString directly, which a nullable value would not
                // offer.
                Body = Body + OTWB.B(3248483) + NfcCollection.NfcCollectorFK + OTWB.B(1490130);
                Body = Body + OTWB.B(2959030) + NfcCollection.FixedAmount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                Body = Body + OTWB.B(3248514) + NfcCollection.CollectionStartDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                // CollectionEndDate uses the same format fragment as the start date, so both dates
                // read alike when an end date is set.
                if (NfcCollection.CollectionEndDate != null)
                    Body = Body + OTWB.B(3248561) + ((DateTime)NfcCollection.CollectionEndDate).ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                // UserDeviceFK is cast to int only after its null check and formatted like the
                // other numeric keys.
                if (NfcCollection.UserDeviceFK != null)
                    Body = Body + OTWB.B(3126913) + ((int)NfcCollection.UserDeviceFK).ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // Notes and SysRef are appended verbatim, with no formatting.
                if (NfcCollection.Notes != null)
                    Body = Body + OTWB.B(2953118) + NfcCollection.Notes + OTWB.B(1490130);
                if (NfcCollection.SysRef != null)
                    Body = Body + OTWB.B(2951187) + NfcCollection.SysRef + OTWB.B(1490130);

                string Email = toEmail;
                string FromEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(Email, FromEmail, "", "", Body, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3248604), true);
            }

            if (toSMS != "")
            {
                await Utils.SendSMS(toSMS, OTWB.B(3248633) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        public static async Task HandleNfcCollectorChange(NfcCollector NfcCollector, Utils.CrudAction action)
        {
            switch (action)
            {
                case Utils.CrudAction.Create:
                    {

                    }
                    break;
                case Utils.CrudAction.Edit:
                    {

                    }
                    break;
                case Utils.CrudAction.Delete:
                    {

                    }
                    break;
            }
        }

        /// <summary>
        /// Uses the same recipient lookup and send steps as the other Notify methods. Every
        /// descriptive collector field is optional, so a collector with none set yields only the
        /// header, entry ID and audit lines.
        /// </summary>
        public static async Task NotifyNfcCollectorChange(NfcCollector NfcCollector, Utils.CrudAction action, string extraInfo, bool option)
        {
            string ClientName = Utils.GetClientName();
            string toEmail = "";
            string toSMS = "";
            (toEmail, toSMS) = await Utils.GetEmailSmsAddress(NfcCollector._TableName, NfcCollector.EntryID, toEmail, toSMS);

            if (toEmail != "")
            {
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        {

                        } break;
                    case Utils.CrudAction.Edit:
                        {

                        } break;
                    case Utils.CrudAction.Delete:
                        {

                        } break;
                }

                string Body = OTWB.B(3247437);
                Body = Body + OTWB.B(2951020) + NfcCollector.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    Body = Body + OTWB.B(2951041) + NfcCollector.CreatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    Body = Body + OTWB.B(2951066) + NfcCollector.UpdatedBy + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    Body = Body + OTWB.B(2951089) + NfcCollector.UpdatedBy + OTWB.B(1490130);
                // CollectorName is checked for null, but an empty name still adds its label with
                // nothing after it.
                if (NfcCollector.CollectorName != null)
                    Body = Body + OTWB.B(3248675) + NfcCollector.CollectorName + OTWB.B(1490130);
                // UserSignInFK is cast to int only after its null check, then formatted with the
                // shared numeric format fragment.
                if (NfcCollector.UserSignInFK != null)
                    Body = Body + OTWB.B(3126979) + ((int)NfcCollector.UserSignInFK).ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (NfcCollector.SysRef != null)
                    Body = Body + OTWB.B(2951187) + NfcCollector.SysRef + OTWB.B(1490130);
                if (NfcCollector.Notes != null)
                    Body = Body + OTWB.B(2953118) + NfcCollector.Notes + OTWB.B(1490130);

                string Email = toEmail;
                string FromEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject closes with fragment 3248721, which is specific to collectors.
                await Utils.SendMail(Email, FromEmail, "", "", Body, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3248721), true);
            }

            if (toSMS != "")
            {
                // An SMS goes out even when no email address was found, because this check is
                // independent of the email branch.
                await Utils.SendSMS(toSMS, OTWB.B(3248705) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }
    }

}
