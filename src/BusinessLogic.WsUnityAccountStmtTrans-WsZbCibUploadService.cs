/*
 * Sends change notifications by email and SMS for four record kinds: account statement
 * transactions, account statements, API definitions and upload service entries. Each method looks
 * up the client name, then asks Utils.GetEmailSmsAddress for recipients for the record's table and
 * EntryID. If an email address comes back, it builds an HTML body of "Label: value<br/>" lines and
 * mails it from the current user's address. If an SMS number comes back, it sends a short fixed
 * text, so a call can send both, one or neither. The methods share no state, and each call stands
 * alone.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The action decides the audit line after Entry ID: Create prints CreatedBy, Edit and
        /// Delete both print UpdatedBy, and any other action value adds no audit line.
        /// </summary>
        public async Task SendCrudEmailSmsWsUnityAccountStmtTrans(WsUnityAccountStmtTrans _WsUnityAccountStmtTrans, Utils.CrudAction CrudAction)
        {
            // The email subject upper-cases this name, while the SMS text uses it as returned.
            string _ClientName = Utils.GetClientName();

            string ToEmail = "";

            // Both strings start empty and are passed in as well as assigned from the result, so
            // an empty string after the lookup means no recipient of that kind and that branch is
            // skipped.
            string ToSms = "";

            (ToEmail, ToSms) = await Utils.GetEmailSmsAddress(_WsUnityAccountStmtTrans._TableName
                                                , _WsUnityAccountStmtTrans.EntryID
                                                , ToEmail
                                                , ToSms);

            //Email
            if (ToEmail != "")
            {
                // The body is built by plain concatenation, and each field ends in <br/> so it
                // shows on its own line when the mail is rendered as HTML.
                string Body = "";
                Body = Body + "Entry ID: " + _WsUnityAccountStmtTrans.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Body = Body + "Created By: " + _WsUnityAccountStmtTrans.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Body = Body + "Updated By: " + _WsUnityAccountStmtTrans.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Body = Body + "Deleted By: " + _WsUnityAccountStmtTrans.UpdatedBy.ToString() + "<br/>";

                // These fields are printed every time, and a null string value would just print as
                // an empty value after its label.
                Body = Body + "WsUnityAccountStmtFK: " + _WsUnityAccountStmtTrans.WsUnityAccountStmtFK.ToString() + "<br/>";
                Body = Body + "RefNumber: " + _WsUnityAccountStmtTrans.RefNumber + "<br/>";
                // In a .NET custom format, "/" is replaced by the current culture's date
                // separator, so this prints a two-digit day, a two-digit month and a four-digit
                // year, but not always with slashes.
                Body = Body + "TransactionDate: " + _WsUnityAccountStmtTrans.TransactionDate.ToString("dd/MM/yyyy") + "<br/>";
                // ValueDate is nullable, so its line appears only when a value is set, while
                // TransactionDate above is always printed.
                if (_WsUnityAccountStmtTrans.ValueDate.HasValue) Body = Body + "ValueDate: " + _WsUnityAccountStmtTrans.ValueDate.Value.ToString("dd/MM/yyyy") + "<br/>";
                Body = Body + "Narration: " + _WsUnityAccountStmtTrans.Narration + "<br/>";
                Body = Body + "TransactionType: " + _WsUnityAccountStmtTrans.TransactionType + "<br/>";
                // Optional text fields are left out only when null, so an empty string still gives
                // a label with nothing after it.
                if (_WsUnityAccountStmtTrans.SysRef != null) Body = Body + "SysRef: " + _WsUnityAccountStmtTrans.SysRef + "<br/>";
                if (_WsUnityAccountStmtTrans.TransPartyBankSortcode != null) Body = Body + "Trans Party Bank Sortcode: " + _WsUnityAccountStmtTrans.TransPartyBankSortcode + "<br/>";
                if (_WsUnityAccountStmtTrans.TransPartyBankAccountNumber != null) Body = Body + "Trans Party Bank Account Number: " + _WsUnityAccountStmtTrans.TransPartyBankAccountNumber + "<br/>";
                if (_WsUnityAccountStmtTrans.TransPartyEmailCsv != null) Body = Body + "Trans Party Email Csv: " + _WsUnityAccountStmtTrans.TransPartyEmailCsv + "<br/>";
                if (_WsUnityAccountStmtTrans.TransPartyPhoneCsv != null) Body = Body + "Trans Party Phone Csv: " + _WsUnityAccountStmtTrans.TransPartyPhoneCsv + "<br/>";
                if (_WsUnityAccountStmtTrans.BankUniqueID != null) Body = Body + "Bank Unique ID: " + _WsUnityAccountStmtTrans.BankUniqueID + "<br/>";
                // Numbers are formatted with the current culture, so 1234.5 prints as "1234.5"
                // under en-US and "1234,5" under fr-FR.
                if (_WsUnityAccountStmtTrans.TransPartyBankAccountFK != null) Body = Body + "Trans Party Bank Account FK: " + _WsUnityAccountStmtTrans.TransPartyBankAccountFK.Value.ToString(CultureInfo.CurrentCulture) + "<br/>";
                // The debit and credit amounts and balances are checked separately, so a
                // transaction can show either side, both or neither.
                if (_WsUnityAccountStmtTrans.DrAmount != null) Body = Body + "DrAmount: " + _WsUnityAccountStmtTrans.DrAmount.Value.ToString(CultureInfo.CurrentCulture) + "<br/>";
                if (_WsUnityAccountStmtTrans.CrAmount != null) Body = Body + "CrAmount: " + _WsUnityAccountStmtTrans.CrAmount.Value.ToString(CultureInfo.CurrentCulture) + "<br/>";
                if (_WsUnityAccountStmtTrans.DrBalanceAfterTransaction != null) Body = Body + "DrBalanceAfterTransaction: " + _WsUnityAccountStmtTrans.DrBalanceAfterTransaction.Value.ToString(CultureInfo.CurrentCulture) + "<br/>";
                if (_WsUnityAccountStmtTrans.CrBalanceAfterTransaction != null) Body = Body + "CrBalanceAfterTransaction: " + _WsUnityAccountStmtTrans.CrBalanceAfterTransaction.Value.ToString(CultureInfo.CurrentCulture) + "<br/>";

                // The sender address is fetched only inside the email branch, so an SMS-only
                // notification never looks it up.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject joins a fixed prefix, the upper-cased client name and the record
                // label, and the other arguments are passed as literals.
                await Utils.SendMail(ToEmail, UserEmail, "", "", Body, "TelneFen CRUD Email: " + _ClientName.ToUpper() + " Account Stmt Trans", true, "");
            }

            //Sms
            if(ToSms != "")
            {
                // The SMS carries no record fields, only the client name and the record label,
                // with the remaining arguments fixed as literals.
                await Utils.SendSMS(ToSms, "TelneFen CRUD Sms: " + _ClientName + " Account Stmt Trans", "", "6320", "", "");
            }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS flow as the transaction method, but prints
        /// statement header fields.
        /// </summary>
        public async Task SendCrudEmailSmsWsUnityAccountStmt(WsUnityAccountStmt _WsUnityAccountStmt, Utils.CrudAction CrudAction)
        {
            string _ClientName = Utils.GetClientName();

            string ToEmail = "";

            string ToSms = "";

            (ToEmail, ToSms) = await Utils.GetEmailSmsAddress(_WsUnityAccountStmt._TableName
                                                , _WsUnityAccountStmt.EntryID
                                                , ToEmail
                                                , ToSms);

            //Email
            if (ToEmail != "")
            {
                string Body = "";
                Body = Body + "Entry ID: " + _WsUnityAccountStmt.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Body = Body + "Created By: " + _WsUnityAccountStmt.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Body = Body + "Updated By: " + _WsUnityAccountStmt.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Body = Body + "Deleted By: " + _WsUnityAccountStmt.UpdatedBy.ToString() + "<br/>";

                // The foreign keys and the three dates are always printed, and the dates are
                // non-nullable since they are formatted directly.
                Body = Body + "WsUnityApiFK: " + _WsUnityAccountStmt.WsUnityApiFK.ToString() + "<br/>";
                Body = Body + "CustomerBankAccountFK: " + _WsUnityAccountStmt.CustomerBankAccountFK.ToString() + "<br/>";
                Body = Body + "AccountNumber: " + _WsUnityAccountStmt.AccountNumber + "<br/>";
                Body = Body + "StartDate: " + _WsUnityAccountStmt.StartDate.ToString("dd/MM/yyyy") + "<br/>";
                Body = Body + "EndDate: " + _WsUnityAccountStmt.EndDate.ToString("dd/MM/yyyy") + "<br/>";
                Body = Body + "RequestDate: " + _WsUnityAccountStmt.RequestDate.ToString("dd/MM/yyyy") + "<br/>";
                // ResponseCode and SysRef are optional and appear only when not null.
                if (_WsUnityAccountStmt.ResponseCode != null) Body = Body + "ResponseCode: " + _WsUnityAccountStmt.ResponseCode + "<br/>";
                if (_WsUnityAccountStmt.SysRef != null) Body = Body + "SysRef: " + _WsUnityAccountStmt.SysRef + "<br/>";

                // The sender is the current user's address, fetched only when an email is to be
                // sent.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmail, UserEmail, "", "", Body, "TelneFen CRUD Email: " + _ClientName.ToUpper() + " Account Statement", true, "");
            }

            //Sms
            if(ToSms != "")
            {
                // The SMS text names only the client and the statement label.
                await Utils.SendSMS(ToSms, "TelneFen CRUD Sms: " + _ClientName + " Account Statement", "", "6320", "", "");
            }
        }

        /// <summary>
        /// Sends the same notification shape for an API definition record.
        /// </summary>
        public async Task SendCrudEmailSmsWsUnityApi(WsUnityApi _WsUnityApi, Utils.CrudAction CrudAction)
        {
            string _ClientName = Utils.GetClientName();

            string ToEmail = "";

            string ToSms = "";

            (ToEmail, ToSms) = await Utils.GetEmailSmsAddress(_WsUnityApi._TableName
                                                , _WsUnityApi.EntryID
                                                , ToEmail
                                                , ToSms);

            //Email
            if (ToEmail != "")
            {
                string Body = "";
                Body = Body + "Entry ID: " + _WsUnityApi.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Body = Body + "Created By: " + _WsUnityApi.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Body = Body + "Updated By: " + _WsUnityApi.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Body = Body + "Deleted By: " + _WsUnityApi.UpdatedBy.ToString() + "<br/>";

                // The function name, endpoint and HTTP method are always printed.
                Body = Body + "FunctionName: " + _WsUnityApi.FunctionName + "<br/>";
                Body = Body + "HttpEndPoint: " + _WsUnityApi.HttpEndPoint + "<br/>";
                Body = Body + "HttpMethod: " + _WsUnityApi.HttpMethod + "<br/>";
                // Each of the four XML root settings appears only when set, so a definition may
                // list anywhere from none to all of them.
                if (_WsUnityApi.XmlRoot != null) Body = Body + "XmlRoot: " + _WsUnityApi.XmlRoot + "<br/>";
                if (_WsUnityApi.XmlRootHdr != null) Body = Body + "XmlRootHdr: " + _WsUnityApi.XmlRootHdr + "<br/>";
                if (_WsUnityApi.XmlRootIn != null) Body = Body + "XmlRootIn: " + _WsUnityApi.XmlRootIn + "<br/>";
                if (_WsUnityApi.XmlRootOut != null) Body = Body + "XmlRootOut: " + _WsUnityApi.XmlRootOut + "<br/>";
                if (_WsUnityApi.Notes != null) Body = Body + "Notes: " + _WsUnityApi.Notes + "<br/>";
                // HttpResponseEndPoint is optional, unlike HttpEndPoint above, and appears only
                // when not null.
                if (_WsUnityApi.HttpResponseEndPoint != null) Body = Body + "HttpResponseEndPoint: " + _WsUnityApi.HttpResponseEndPoint + "<br/>";

                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // Only the label in the subject differs from the other methods.
                await Utils.SendMail(ToEmail, UserEmail, "", "", Body, "TelneFen CRUD Email: " + _ClientName.ToUpper() + " Api", true, "");
            }

            //Sms
            if(ToSms != "")
            {
                await Utils.SendSMS(ToSms, "TelneFen CRUD Sms: " + _ClientName + " Api", "", "6320", "", "");

            }
        }

        /// <summary>
        /// The upload service body holds only the Entry ID and the audit line for the action, with
        /// no other fields.
        /// </summary>
        public async Task SendCrudEmailSmsWsZbCibUploadService(WsZbCibUploadService _WsZbCibUploadService, Utils.CrudAction CrudAction)
        {
            string _ClientName = Utils.GetClientName();

            string ToEmail = "";

            string ToSms = "";

            (ToEmail, ToSms) = await Utils.GetEmailSmsAddress(_WsZbCibUploadService._TableName
                                                , _WsZbCibUploadService.EntryID
                                                , ToEmail
                                                , ToSms);

            //Email
            if (ToEmail != "")
            {
                string Body = "";
                Body = Body + "Entry ID: " + _WsZbCibUploadService.EntryID.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Body = Body + "Created By: " + _WsZbCibUploadService.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Body = Body + "Updated By: " + _WsZbCibUploadService.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Body = Body + "Deleted By: " + _WsZbCibUploadService.UpdatedBy.ToString() + "<br/>";


                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // Apart from the shorter body, this is the same mail call as the other methods,
                // with its own subject label.
                await Utils.SendMail(ToEmail, UserEmail, "", "", Body, "TelneFen CRUD Email: " + _ClientName.ToUpper() + " ZbCib Upload", true, "");
            }

            //Sms
            if(ToSms != "")
            {
                // This SMS also carries only the client name and the upload label.
                await Utils.SendSMS(ToSms, "TelneFen CRUD Sms: " + _ClientName + " ZbCib Upload", "", "6320", "", "");

            }
        }

    }
}
