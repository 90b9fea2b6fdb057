using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Registros Afectados
        /// <summary>
        /// Every text value placed in a notice body passes through here, so characters like &lt;
        /// and &amp; in record data show as text and do not become markup. A null value gives an
        /// empty string, so the label still appears with an empty bold part.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        #region Meeting
        /// <summary>
        /// Builds one HTML notice for a meeting vehicle pass. Each line has the form "Label:
        /// &lt;b&gt;value&lt;/b&gt;&lt;br&gt;". Fields that may be null are added only when they
        /// have a value.
        /// </summary>
        public async Task NotifyMeeting_WhenCrud(MeetingVehiclePass data, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();

            string email = "";
            string sms = "";
            // Both addresses start empty, and the e-mail and SMS blocks below run only when the
            // matching address is not empty.
            (email, sms) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, email, sms);

            if (email != "")
            {
                string msg = "<b>MeetingVehiclePass</b><br>";
                msg = msg + "Id: <b>" + HtmlText(data.EntryID) + "</b><br>";
                // Exactly one of these three actor lines is added, based on the action. A delete
                // reports UpdatedBy, because no separate deleting-user field is read.
                if (crudAction == Utils.CrudAction.Create) // create
                    msg = msg + "Created By: <b>" + HtmlText(data.CreatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Edit) // edit
                    msg = msg + "Updated By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Delete) // delete
                    msg = msg + "Deleted By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                // This line is always written, even when the foreign key has no value.
                msg = msg + "Anterior Saldo Informado em: <b>" + HtmlText(data.MeetingParticipantFK) + "</b><br>";
                msg = msg + "Vehicle PlateNumber: <b>" + HtmlText(data.VehiclePlateNumber) + "</b><br>";
                if (data.VehicleDriver != null)
                    msg = msg + "Vehicle Driver: <b>" + data.VehicleDriver?.ToString("#,##0.##") + "</b><br>";
                if (data.VehicleModel != null)
                    msg = msg + "Vehicle Model: <b>" + HtmlText(data.VehicleModel) + "</b><br>";
                if (data.VehicleColour != null)
                    msg = msg + "Vehicle Colour: <b>" + HtmlText(data.VehicleColour) + "</b><br>";
                if (data.SysRef != null)
                    msg = msg + "SysRef: <b>" + HtmlText(data.SysRef) + "</b><br>";
                if (data.ArrivalTime != null)
                    msg = msg + "Arrival Time: <b>" + data.ArrivalTime?.ToString("yyyy-MM-dd HH:mm:ss") + "</b><br>";
                if (data.ExitTime != null)
                    msg = msg + "Exit Time: <b>" + data.ExitTime?.ToString("yyyy-MM-dd HH:mm:ss") + "</b><br>";
                if (data.SecurityFK != null)
                    msg = msg + "Security : <b>" + data.SecurityFK?.ToString("#,##0.##") + "</b><br>";
                if (data.ParkingLocation != null)
                    msg = msg + "ParkingLocation : <b>" + HtmlText(data.ParkingLocation) + "</b><br>";

                string to = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                // ToUpper is called on the client name with no null check, so the name must be
                // non-null to build the subject.
                string subject = "[ ERP ] : " + clientName.ToUpper() + " - WMS - MEETING NOTICE";
                string template2 = "";
                bool IsBodyHtml = true;
                string attachmentFilePath = "";
                // An empty attachment list is passed rather than null, so SendMail always gets an
                // array.
                string[] list = Array.Empty<string>();

                await Utils.SendMail(to, cc, bcc, template2, msg, subject, IsBodyHtml, attachmentFilePath, list);
                // These locals are cleared only after the send has completed.
                to = null;
                cc = null;
                msg = null;
            }

            if (sms != "")
            {
                var txt = ", Criado no Banco :";

                // The SMS text is the client name between a fixed prefix and suffix. None of the
                // record's fields are included.
                await Utils.SendSMS(sms, "v " + clientName + txt, "", "9421", "", "");
            }
        }
        #endregion Meeting
        #region WsFidelityGetBalance
        /// <summary>
        /// Same layout as the meeting notice, for a balance-query record. Non-nullable fields such
        /// as AccountNumber, BalanceDate and CustomerBankAccountFK are always written.
        /// </summary>
        public async Task NotifyWsFidelityGetBalance_WhenCrud(WsFidelityGetBalance data, Utils.CrudAction crudAction, string template, bool sendEmail)
        {
            string clientName = Utils.GetClientName();

            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, email, sms);

            if (email != "")
            {
                string msg = "<b>WsFidelityGetBalance</b><br>";
                msg = msg + "Id: <b>" + HtmlText(data.EntryID) + "</b><br>";
                if (crudAction == Utils.CrudAction.Create) // create
                    msg = msg + "Created By: <b>" + HtmlText(data.CreatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Edit) // edit
                    msg = msg + "Updated By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Delete) // delete
                    msg = msg + "Deleted By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                msg = msg + "WsFidelityApiFK : <b>" + HtmlText(data.WsFidelityApiFK) + "</b><br>";
                if (data.ClientId != null)
                    msg = msg + "ClientId : <b>" + HtmlText(data.ClientId) + "</b><br>";
                if (data.ClientKey != null)
                    msg = msg + "ClientKey : <b>" + "********" + "</b><br>";
                msg = msg + "AccountNumber : <b>" + HtmlText(data.AccountNumber) + "</b><br>";
                // "dd-MMM-yyyy" takes the month abbreviation from the current culture, so the text
                // depends on the thread culture, for example "04-Mar-2020" under English.
                msg = msg + "BalanceDate : <b>" + data.BalanceDate.ToString("dd-MMM-yyyy") + "</b><br>";
                if (data.StatusCode != null)
                    msg = msg + "StatusCode : <b>" + HtmlText(data.StatusCode) + "</b><br>";
                if (data.StatusMessage != null)
                    msg = msg + "StatusMessage : <b>" + HtmlText(data.StatusMessage) + "</b><br>";
                if (data.DrAvailableBalance != null)
                    msg = msg + "DrAvailableBalance : <b>" + data.DrAvailableBalance?.ToString("#,##0.##") + "</b><br>";
                if (data.AccountName != null)
                    msg = msg + "AccountName : <b>" + HtmlText(data.AccountName) + "</b><br>";
                if (data.Nuban != null)
                    msg = msg + "Nuban : <b>" + HtmlText(data.Nuban) + "</b><br>";
                if (data.BankSortCode != null)
                    msg = msg + "BankSortCode : <b>" + HtmlText(data.BankSortCode) + "</b><br>";
                if (data.AccountCurrency != null)
                    msg = msg + "AccountCurrency : <b>" + HtmlText(data.AccountCurrency) + "</b><br>";
                if (data.DateOfBalance != null)
                    msg = msg + "DateOfBalance : <b>" + data.DateOfBalance?.ToString("dd-MMM-yyyy") + "</b><br>";
                msg = msg + "CustomerBankAccountFK : <b>" + HtmlText(data.CustomerBankAccountFK) + "</b><br>";
                if (data.SysRef != null)
                    msg = msg + "SysRef: <b>" + HtmlText(data.SysRef) + "</b><br>";
                if (data.CrAvailableBalance != null)
                    msg = msg + "CrAvailableBalance : <b>" + data.CrAvailableBalance?.ToString("#,##0.##") + "</b><br>";
                if (data.DrBookBalance != null)
                    msg = msg + "DrBookBalance : <b>" + data.DrBookBalance?.ToString("#,##0.##") + "</b><br>";
                if (data.CrBookBalance != null)
                    msg = msg + "CrBookBalance : <b>" + data.CrBookBalance?.ToString("#,##0.##") + "</b><br>";


                string to = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                // The subject names the table in upper case so that notices can be filtered by
                // table.
                string subject = "[ ERP ] : " + clientName.ToUpper() + " - WMS - TABLE WSFIDELITYGETBALANCE UPDATED";
                string template2 = "";
                bool IsBodyHtml = true;
                string attachmentFilePath = "";
                string[] list = Array.Empty<string>();

                await Utils.SendMail(to, cc, bcc, template2, msg, subject, IsBodyHtml, attachmentFilePath, list);
                to = null;
                cc = null;
                msg = null;
            }

            if (sms != "")
            {
                var txt = ", Criado no Banco :";

                await Utils.SendSMS(sms, "WsFidelityGetBalance v " + clientName + txt, "", "9421", "", "");
            }
        }
        #endregion WsFidelityGetBalance
        #region WsFidelityGetStatementTrans
        /// <summary>
        /// Same layout again, for one statement transaction line. TransactionDate is non-nullable
        /// and always printed, while ValueDate appears only when set.
        /// </summary>
        public async Task NotifyWsFidelityGetStatementTransaction_WhenCrud(WsFidelityGetStatementTrans data, Utils.CrudAction crudAction, string template, bool sendEmail)
        {
            string clientName = Utils.GetClientName();

            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, email, sms);

            if (email != "")
            {
                string msg = "<b>WsFidelityGetStatementTransaction</b><br>";
                msg = msg + "Id: <b>" + HtmlText(data.EntryID) + "</b><br>";
                if (crudAction == Utils.CrudAction.Create) // create
                    msg = msg + "Created By: <b>" + HtmlText(data.CreatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Edit) // edit
                    msg = msg + "Updated By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Delete) // delete
                    msg = msg + "Deleted By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                msg = msg + "WsFidelityGetStatementFK : <b>" + HtmlText(data.WsFidelityGetStatementFK) + "</b><br>";
                if (data.Debit != null)
                    msg = msg + "Debit : <b>" + data.Debit?.ToString("#,##0.##") + "</b><br>";
                if (data.Credit != null)
                    msg = msg + "Credit : <b>" + data.Credit?.ToString("#,##0.##") + "</b><br>";
                if (data.Narration != null)
                    msg = msg + "Narration : <b>" + HtmlText(data.Narration) + "</b><br>";
                if (data.RecordType != null)
                    msg = msg + "RecordType : <b>" + HtmlText(data.RecordType) + "</b><br>";
                msg = msg + "TransactionDate : <b>" + data.TransactionDate.ToString("dd-MMM-yyyy") + "</b><br>";
                if (data.ValueDate != null)
                    msg = msg + "ValueDate : <b>" + data.ValueDate?.ToString("dd-MMM-yyyy") + "</b><br>";
                if (data.TransPartyBankSortcode != null)
                    msg = msg + "TransPartyBankSortcode : <b>" + HtmlText(data.TransPartyBankSortcode) + "</b><br>";
                if (data.TransPartyBankAccountNumber != null)
                    msg = msg + "TransPartyBankAccountNumber : <b>" + HtmlText(data.TransPartyBankAccountNumber) + "</b><br>";
                // CSV fields are printed as one encoded string and are not split into separate
                // entries.
                if (data.TransPartyEmailCsv != null)
                    msg = msg + "TransPartyEmailCsv : <b>" + HtmlText(data.TransPartyEmailCsv) + "</b><br>";
                if (data.TransPartyPhoneCsv != null)
                    msg = msg + "TransPartyPhoneCsv : <b>" + HtmlText(data.TransPartyPhoneCsv) + "</b><br>";
                if (data.SysRef != null)
                    msg = msg + "SysRef: <b>" + HtmlText(data.SysRef) + "</b><br>";
                if (data.BankUniqueID != null)
                    msg = msg + "BankUniqueID : <b>" + HtmlText(data.BankUniqueID) + "</b><br>";
                if (data.TransPartyBankAccountFK != null)
                    msg = msg + "TransPartyBankAccountFK : <b>" + data.TransPartyBankAccountFK?.ToString("#,##0.##") + "</b><br>";
                if (data.DrBalance != null)
                    msg = msg + "DrBalance : <b>" + data.DrBalance?.ToString("#,##0.##") + "</b><br>";
                if (data.CrBalance != null)
                    msg = msg + "CrBalance : <b>" + data.CrBalance?.ToString("#,##0.##") + "</b><br>";


                string to = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                string subject = "[ ERP ] : " + clientName.ToUpper() + " - WMS - TABLE WSFIDELITYGETSTATEMENTTRANSACTION UPDATED";
                string template2 = "";
                bool IsBodyHtml = true;
                string attachmentFilePath = "";
                string[] list = Array.Empty<string>();

                await Utils.SendMail(to, cc, bcc, template2, msg, subject, IsBodyHtml, attachmentFilePath, list);
                to = null;
                cc = null;
                msg = null;
            }

            if (sms != "")
            {
                var txt = ", Criado no Banco :";

                await Utils.SendSMS(sms, "WsFidelityGetStatementTransaction v " + clientName + txt, "", "9421", "", "");
            }
        }
        #endregion WsFidelityGetStatementTrans
        #region JobAccountingTaxFees
        /// <summary>
        /// Unlike the other notices, this body has no bold title line, so it starts directly with
        /// the Id.
        /// </summary>
        public async Task NotifyJobAccountingTaxFees_WhenCrud(JobAccountingTaxFees data, Utils.CrudAction crudAction, string template, bool sendEmail)
        {
            string clientName = Utils.GetClientName();

            string email = "";
            string sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(data._TableName, data.EntryID, email, sms);

            if (email != "")
            {
                string msg = "Id: <b>" + HtmlText(data.EntryID) + "</b><br>";
                if (crudAction == Utils.CrudAction.Create) // create
                    msg = msg + "Created By: <b>" + HtmlText(data.CreatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Edit) // edit
                    msg = msg + "Updated By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                if (crudAction == Utils.CrudAction.Delete) // delete
                    msg = msg + "Deleted By: <b>" + HtmlText(data.UpdatedBy) + "</b><br>";
                // JobAccountingTaxFeesFK is always written. The fee fields are encoded as text,
                // not number-formatted, so they keep their default string form.
                msg = msg + "JobAccountingTaxFeesFK : <b>" + HtmlText(data.JobAccountingTaxFeesFK) + "</b><br>";
                if (data.FeesPayable != null)
                    msg = msg + "FeesPayable : <b>" + HtmlText(data.FeesPayable) + "</b><br>";
                if (data.FeesReceivable != null)
                    msg = msg + "FeesReceivable : <b>" + HtmlText(data.FeesReceivable) + "</b><br>";


                string to = email;
                string cc = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                // The client name appears twice in this subject, once as the client and once as
                // the updater.
                string subject = "[ ERP ] : " + clientName.ToUpper() + " - WMS - TABLE BILL UPDATED BY " + clientName.ToUpper();
                string template2 = "";
                bool IsBodyHtml = true;
                string attachmentFilePath = "";
                string[] list = Array.Empty<string>();

                await Utils.SendMail(to, cc, bcc, template2, msg, subject, IsBodyHtml, attachmentFilePath, list);
                to = null;
                cc = null;
                msg = null;
            }

            if (sms != "")
            {
                var txt = "";
                // The client name is upper-cased before the comparison, so any casing of the name
                // selects the creation wording. Every other client gets the update wording.
                if (clientName.ToUpper() == "SYREVIO")
                    txt = "JobAccountingTaxFees Criação no Banco  ";
                else
                    txt = "JobAccountingTaxFees Atualização no Banco  ";

                // No separator is added between the client name and txt, so the two run together
                // apart from txt's own spacing.
                await Utils.SendSMS(sms, "v " + clientName + txt, "", "9421", "", "");
            }
        }

        #endregion JobAccountingTaxFees
        #endregion Registros Afectados
    }
}
