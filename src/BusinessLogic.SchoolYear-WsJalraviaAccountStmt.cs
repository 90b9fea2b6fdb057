/*
 * Builds and sends notices about a saved record of one of four entity types, as overloads of
 * SendCreateLog on the shared BusinessLogic partial class. Each overload passes the record's table
 * name and EntryID to Utils.GetEmailSmsAddress and gets back a recipient list and an SMS address.
 * If recipients came back, it composes an HTML body of "Name : value<br/>" lines and hands it to
 * Utils.SendMail. Then, if an SMS address came back, it sends a short fixed text through
 * Utils.SendSMS. The two channels are checked separately, so either, both or neither may fire.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Dynamic;

using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notice for a SchoolYear record. param picks the audit line in the body: Create adds
        /// CreatedBy, Edit and Delete both add UpdatedBy, and any other action adds neither. The
        /// mail subject and SMS text say "Create Activity" for every action, so only this line
        /// tells the actions apart.
        /// </summary>
        public async Task SendCreateLog(SchoolYear lm, Utils.CrudAction param)
        {
            // The client name is read once and used twice: upper-cased in the mail subject and as
            // written in the SMS text.
            string ClientName  = Utils.GetClientName();
            string Recipients  = "";
            string SMSAddress  = "";

            (Recipients, SMSAddress) = await Utils.GetEmailSmsAddress(lm._TableName, lm.EntryID, Recipients, SMSAddress);
            // An empty string from the lookup means there are no mail recipients, so the body is
            // never built; the SMS check below runs either way.
            if (Recipients != "")
            {
                string Body = "";
                // The header line carries only the label. A record with EntryID 7 created by user
                // 3 starts "SchoolYearCode : <br/>EntryID : 7<br/>CreatedBy : 3<br/>".
                Body += "SchoolYearCode : <br/>";
                Body +=  "EntryID : " + lm.EntryID.ToString() + "<br/>";
                if (param == Utils.CrudAction.Create) Body += "CreatedBy : " + lm.CreatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Edit) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Delete) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                Body += "SchoolFK : " + lm.SchoolFK.ToString() + "<br/>";
                Body += "SchoolYearName : " + lm.SchoolYearName + "<br/>";
                // Nullable fields are added only when they hold a value, so a null ParentFK leaves
                // no line at all rather than an empty one. A set value is formatted with "F2", so
                // 15 prints as 15.00.
                if (lm.ParentFK != null) Body += "ParentFK : " + lm.ParentFK.Value.ToString("F2") + "<br/>";
                if (lm.ExpectedEntryAge != null) Body += "ExpectedEntryAge : " + lm.ExpectedEntryAge.Value.ToString("F2") + "<br/>";
                // Non-nullable fields like these two are always written, even when they are zero.
                Body += "ExpectedDurationMonths : " + lm.ExpectedDurationMonths.ToString() + "<br/>";
                Body += "StudentCapacity : " + lm.StudentCapacity.ToString() + "<br/>";
                if (lm.SemesterRegistrationFee != null) Body += "SemesterRegistrationFee : " + lm.SemesterRegistrationFee.Value.ToString("F2") + "<br/>";
                if (lm.AnnualRegistrationFee != null) Body += "AnnualRegistrationFee : " + lm.AnnualRegistrationFee.Value.ToString("F2") + "<br/>";
                if (lm.GraduationFee != null) Body += "GraduationFee : " + lm.GraduationFee.Value.ToString("F2") + "<br/>";
                if (lm.ApplicationFee != null) Body += "ApplicationFee : " + lm.ApplicationFee.Value.ToString("F2") + "<br/>";
                if (lm.SysRef != null) Body += "SysRef : " + lm.SysRef + "<br/>";
                        
                        
                string SenderEmail = Recipients;
                string SenderPassword = await CommonBusinessLogic.GetUserEmail();
                    // Mail goes out only after the whole body is built. The SMS step waits for
                    // this await, so if SendMail throws, the SMS below is not sent.
                    await Utils.SendMail(SenderEmail, SenderPassword, "", "", Body, ClientName.ToUpper() + " SchoolYear Create Activity", true, "");
                    SenderEmail    = null;
                    SenderPassword = null;
                    Body           = null;
            }

            // The SMS is not tied to the mail branch: it is sent whenever an address came back,
            // even if Recipients was empty. Its text holds only the client name and entity type,
            // with no field values.
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "JALRAVIA ERP | " + ClientName + " | SchoolYear Create Activity", "", "9421", "", "");

            ClientName  = null;
            Recipients  = null;
            SMSAddress  = null;
        }

        /// <summary>
        /// Same flow as the SchoolYear overload, for a ParkingLocationSplit record, with the same
        /// audit-line choice by param.
        /// </summary>
        public async Task SendCreateLog(ParkingLocationSplit lm, Utils.CrudAction param, string _SplitUsageCode = "", bool _SkipUpdateLog = false)
        {
            string ClientName  = Utils.GetClientName();

            
            string Recipients = "";
            string SMSAddress = "";

            (Recipients, SMSAddress) = await Utils.GetEmailSmsAddress(lm._TableName, lm.EntryID, Recipients, SMSAddress);
            if (Recipients != "")
            {
                string Body = "ParkingLocationSplitCode : <br/>";
                Body += "EntryID : " + lm.EntryID.ToString() + "<br/>";
                if (param == Utils.CrudAction.Create) Body += "CreatedBy : " + lm.CreatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Edit) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Delete) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                // Each of the four Percent fields is optional and printed to two decimals, so a
                // share of 12.5 reads 12.50.
                if (lm.ParkingLocationFK != null) Body += "ParkingLocationFK : " + lm.ParkingLocationFK.Value.ToString("F2") + "<br/>";
                if (lm.PercentAttendant != null) Body += "PercentAttendant : " + lm.PercentAttendant.Value.ToString("F2") + "<br/>";
                if (lm.PercentOwner != null) Body += "PercentOwner : " + lm.PercentOwner.Value.ToString("F2") + "<br/>";
                if (lm.PercentPlatform != null) Body += "PercentPlatform : " + lm.PercentPlatform.Value.ToString("F2") + "<br/>";
                if (lm.PercentOthers != null) Body += "PercentOthers : " + lm.PercentOthers.Value.ToString("F2") + "<br/>";
                // StartDate is always written using its default ToString, while EndDate appears
                // only when it is set.
                Body += "StartDate : " + lm.StartDate.ToString() + "<br/>";
                if (lm.EndDate != null) Body += "EndDate : " + lm.EndDate.Value.ToString() + "<br/>";
                if (lm.SysRef != null) Body += "SysRef : " + lm.SysRef + "<br/>";
                        
                        
                string SenderEmail = Recipients;
                string SenderPassword = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(SenderEmail, SenderPassword, "", "", Body, ClientName.ToUpper() + " ParkingLocationSplit Create Activity", true, "");
                    SenderEmail    = null;
                    SenderPassword = null;
                    Body           = null;
            }
            // As in the other overloads, this SMS check runs whether or not mail was sent above.
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "JALRAVIA ERP | " + ClientName + " | ParkingLocationSplit Create Activity", "", "9421", "", "");

            ClientName  = null;
            Recipients  = null;
            SMSAddress  = null;
        }

        /// <summary>
        /// Notice for a WsJalraviaAccountBalance lookup record. It follows the same order as the
        /// other overloads: addresses, then the body, the mail and the SMS.
        /// </summary>
        public async Task SendCreateLog(WsJalraviaAccountBalance lm, Utils.CrudAction param, string _SplitUsageCode = "", bool _SkipUpdateLog = false)
        {
            string ClientName  = Utils.GetClientName();

            string Recipients = "";
            string SMSAddress = "";

            (Recipients, SMSAddress) = await Utils.GetEmailSmsAddress(lm._TableName, lm.EntryID, Recipients, SMSAddress);
            if (Recipients != "")
            {
                string Body = "WsJalraviaAccountBalanceCode : <br/>";
                Body += "EntryID : " + lm.EntryID.ToString() + "<br/>";
                if (param == Utils.CrudAction.Create) Body += "CreatedBy : " + lm.CreatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Edit) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Delete) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                // These two FK values are non-nullable and written with plain ToString. The
                // optional CustomerMandateFK and IppFundingAccountFK further down are written with
                // "F2" instead, so a value of 4 shows as 4 here but as 4.00 there.
                Body += "WsJalraviaApiFK : " + lm.WsJalraviaApiFK.ToString() + "<br/>";
                Body += "CustomerBankAccountFK : " + lm.CustomerBankAccountFK.ToString() + "<br/>";
                Body += "AccountNumber : " + lm.AccountNumber + "<br/>";
                Body += "RequestDate : " + lm.RequestDate.ToString() + "<br/>";
                if (lm.ResponseCode != null) Body += "ResponseCode : " + lm.ResponseCode + "<br/>";
                // Each debit and credit figure appears only when present. A balance with only
                // CrBalance set shows a CrBalance line and no DrBalance line.
                if (lm.DrBalance != null) Body += "DrBalance : " + lm.DrBalance.Value.ToString("F2") + "<br/>";
                if (lm.CrBalance != null) Body += "CrBalance : " + lm.CrBalance.Value.ToString("F2") + "<br/>";
                if (lm.Currency != null) Body += "Currency : " + lm.Currency + "<br/>";
                if (lm.DrBookBalance != null) Body += "DrBookBalance : " + lm.DrBookBalance.Value.ToString("F2") + "<br/>";
                if (lm.CrBookBalance != null) Body += "CrBookBalance : " + lm.CrBookBalance.Value.ToString("F2") + "<br/>";
                if (lm.DrAvailableBalance != null) Body += "DrAvailableBalance : " + lm.DrAvailableBalance.Value.ToString("F2") + "<br/>";
                if (lm.CrAvailableBalance != null) Body += "CrAvailableBalance : " + lm.CrAvailableBalance.Value.ToString("F2") + "<br/>";
                Body += "ResponseDate : " + lm.ResponseDate.ToString() + "<br/>";
                if (lm.SysRef != null) Body += "SysRef : " + lm.SysRef + "<br/>";
                // DateConfirmed uses its default ToString and is left out entirely when null.
                if (lm.DateConfirmed != null) Body += "DateConfirmed : " + lm.DateConfirmed.Value.ToString() + "<br/>";
                if (lm.CustomerMandateFK != null) Body += "CustomerMandateFK : " + lm.CustomerMandateFK.Value.ToString("F2") + "<br/>";
                if (lm.IppFundingAccountFK != null) Body += "IppFundingAccountFK : " + lm.IppFundingAccountFK.Value.ToString("F2") + "<br/>";
                        
                        
                string SenderEmail = Recipients;
                string SenderPassword = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(SenderEmail, SenderPassword, "", "", Body, ClientName.ToUpper() + " WsJalraviaAccountBalance Create Activity", true, "");
                    SenderEmail    = null;
                    SenderPassword = null;
                    Body           = null;
            }
            // The SMS text names the entity type and client only; the balance figures go only in
            // the mail body.
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "JALRAVIA ERP | " + ClientName + " | WsJalraviaAccountBalance Create Activity", "", "9421", "", "");

            ClientName  = null;
            Recipients  = null;
            SMSAddress  = null;
        }

        /// <summary>
        /// Notice for a WsJalraviaAccountStmt line. Unlike the other overloads, its header line
        /// includes lm._TableName after the label.
        /// </summary>
        public async Task SendCreateLog(WsJalraviaAccountStmt lm, Utils.CrudAction param, string _SplitUsageCode = "", bool _SkipUpdateLog = false)
        {
            string ClientName  = Utils.GetClientName();

            
            string Recipients = "";
            string SMSAddress = "";

            (Recipients, SMSAddress) = await Utils.GetEmailSmsAddress(lm._TableName, lm.EntryID, Recipients, SMSAddress);
            if (Recipients != "")
            {
                string Body = "WsJalraviaAccountStmtCode : " + lm._TableName + "<br/>";
                Body += "EntryID : " + lm.EntryID.ToString() + "<br/>";
                if (param == Utils.CrudAction.Create) Body += "CreatedBy : " + lm.CreatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Edit) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                if (param == Utils.CrudAction.Delete) Body += "UpdatedBy : " + lm.UpdatedBy.ToString() + "<br/>";
                // Both FK values are non-nullable, so they are always written, even at zero.
                Body += "WsJalraviaAccountBalanceFK : " + lm.WsJalraviaAccountBalanceFK.ToString() + "<br/>";
                Body += "WsJalraviaApiFK : " + lm.WsJalraviaApiFK.ToString() + "<br/>";
                Body += "AccountNumber : " + lm.AccountNumber + "<br/>";
                Body += "RequestDate : " + lm.RequestDate.ToString() + "<br/>";
                if (lm.ResponseCode != null) Body += "ResponseCode : " + lm.ResponseCode + "<br/>";
                // Amounts and Balance are optional and shown to two decimals when set. A line with
                // only CrAmount 250 shows "CrAmount : 250.00" and no DrAmount line.
                if (lm.DrAmount != null) Body += "DrAmount : " + lm.DrAmount.Value.ToString("F2") + "<br/>";
                if (lm.CrAmount != null) Body += "CrAmount : " + lm.CrAmount.Value.ToString("F2") + "<br/>";
                if (lm.Balance != null) Body += "Balance : " + lm.Balance.Value.ToString("F2") + "<br/>";
                if (lm.Currency != null) Body += "Currency : " + lm.Currency + "<br/>";
                if (lm.TradeDate != null) Body += "TradeDate : " + lm.TradeDate.Value.ToString("F2") + "<br/>";
                if (lm.ValueDate != null) Body += "ValueDate : " + lm.ValueDate.Value.ToString("F2") + "<br/>";
                if (lm.TranDescription != null) Body += "TranDescription : " + lm.TranDescription + "<br/>";
                if (lm.TranRefNo != null) Body += "TranRefNo : " + lm.TranRefNo + "<br/>";
                // BatchNo is always written. BundleNo and SerialNo are appended as they are, and
                // only when non-null.
                Body += "BatchNo : " + lm.BatchNo.ToString() + "<br/>";
                if (lm.BundleNo != null) Body += "BundleNo : " + lm.BundleNo + "<br/>";
                if (lm.SerialNo != null) Body += "SerialNo : " + lm.SerialNo + "<br/>";
                Body += "ResponseDate : " + lm.ResponseDate.ToString() + "<br/>";
                if (lm.SysRef != null) Body += "SysRef : " + lm.SysRef + "<br/>";
                        
                        
                string SenderEmail = Recipients;
                string SenderPassword = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(SenderEmail, SenderPassword, "", "", Body, ClientName.ToUpper() + " WsJalraviaAccountStmt Create Activity", true, "");
                    SenderEmail    = null;
                    SenderPassword = null;
                    Body           = null;
            }
            // The SMS is sent whenever an address came back, whatever happened in the mail branch.
            if (SMSAddress != "")
                await Utils.SendSMS(SMSAddress, "JALRAVIA ERP | " + ClientName + " | WsJalraviaAccountStmt Create Activity", "", "9421", "", "");

            ClientName  = null;
            Recipients  = null;
            SMSAddress  = null;
        }
    }
}
