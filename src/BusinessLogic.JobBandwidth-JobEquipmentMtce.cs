/*
 * Builds an HTML audit summary of a job cost record after a create, edit or delete, mails it, and
 * may also send an SMS notice. It handles four record types: bandwidth, building maintenance,
 * electricity and equipment maintenance. Each method looks up an email and SMS address for the
 * record's table and entry ID. It then appends one "Label: value<br/>" line per field to a fixed
 * HTML header and sends the mail only when the email address is non-empty. The SMS step is checked
 * separately, so it can go out even when no mail is sent.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Web;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Web.Management;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CommonBusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Create and send Email to client
        /// <summary>
        /// The action only chooses which of the created-by, updated-by or deleted-by lines appears;
        /// any other action value adds none of the three.
        /// </summary>
        public async Task FuncContentBandwidth(JobBandwidth msg, CrudAction action)
        {
            // Fetched up front because it feeds both the mail subject and the SMS text.
            string _client_name = GetClientName();

            // Both start empty and are passed into the lookup, which returns the pair that decides
            // whether mail and SMS are sent.
            string _email_address = "";
            string _sms_address = "";

            (_email_address, _sms_address) = await GetEmailSmsAddress(msg._TableName, msg.EntryID, _email_address, _sms_address);

            // An empty address skips building the body and sending mail entirely; the SMS check
            // below still runs.
            if (_email_address != "")
            {
                // Fixed header, identical in all four methods; every field line is appended after
                // it.
                string _body = "<style type=\"text/css\">body{padding:0px;margin:0px;}body a{margin-right:10px;}</style><table width=\"500\" border=\"0\" align=\"left\" cellspacing=\"\" cellpadding=\"15px\" style=\"margin: 0 auto; line-height: 18px; color: #444040; font-family: tahoma,arial,seri;  0, 25), 0 10px 20px rgba(0, 0, 0, 0.19); padding: 15px;\"> <tbody> <tr><td style=\" border: 1px solid; border-radius: 10px;\">Transaction Log</b>"
                    + "<tr><td style=\"text-align: center\" colspan=\"2\">";

                _body = _body + "EntryID: " + msg.EntryID.ToString() + "<br/>";

                // At most one of these three lines fires; the Delete line reads UpdatedBy under
                // the DeletedBy label.
                if (action == CrudAction.Create) _body = _body + "CreatedBy: " + msg.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) _body = _body + "UpdatedBy: " + msg.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) _body = _body + "DeletedBy: " + msg.UpdatedBy.ToString() + "<br/>";

                _body = _body + "JobFK: " + msg.JobFK.ToString() + "<br/>";

                // Nullable fields are written only when they hold a value; the "0.##" format keeps
                // up to two decimals and drops trailing zeros, so 12.345 becomes 12.35 and 5.00
                // becomes 5.
                if (msg.NoncorporateFK != null) _body = _body + "Noncorporate Site: " + msg.NoncorporateFK.Value.ToString("0.##") + "<br/>";
                if (msg.EquipmentFK != null) _body = _body + "Equipment: " + msg.EquipmentFK.Value.ToString("0.##") + "<br/>";

                // The site line combines the raw key with the text GetAddressLocation returns for
                // the related location object.
                _body = _body + "Site: " + msg.AddressLocationFK.ToString() + " - " + CommonBusinessLogic.GetAddressLocation(msg.AddressLocationAddressLocationFK) + "<br/>";

                _body = _body + "ServiceProviderFK: " + msg.ServiceProviderFK + "<br/>";
                _body = _body + "Amount: " + msg.Amount.ToString("0.##") + "<br/>";
                // CurrencyCurrencyFK is dereferenced only when CurrencyFK is set, so the related
                // currency must be loaded whenever the key has a value, or this line throws.
                if (msg.CurrencyFK != null) _body = _body + "CurrencyFK: " + msg.CurrencyFK + "-" + msg.CurrencyCurrencyFK.CurrencyName + "<br/>";
                // Renders the day without padding, the abbreviated month and a four-digit year, so
                // the fifth of March shows as 5 Mar followed by the year.
                _body = _body + "TransDate: " + msg.TransDate.ToString("d MMM yyyy") + "<br/>";

                // Reference is not null-checked; a null string concatenates as empty, leaving just
                // the label.
                _body = _body + "Reference: " + msg.Reference + "<br/>";
                if (msg.Notes != null) _body = _body + "Notes: " + msg.Notes + "<br/>";
                if (msg.SysRef != null) _body = _body + "SysRef: " + msg.SysRef + "<br/>";


                // Only the bandwidth record writes these capacity and data limit fields.
                if (msg.BandWidthCapacityMB != null) _body = _body + "Bandwidth Capacity MB: " + msg.BandWidthCapacityMB.Value.ToString("0.##") + "<br/>";
                if (msg.DataLimitGB != null) _body = _body + "Data Limit GB: " + msg.DataLimitGB.Value.ToString("0.##") + "<br/>";
                if (msg.CostAllocation != null) _body = _body + "Cost Allocation: " + msg.CostAllocation.Value.ToString("0.##") + "<br/>";
                if (msg.ItemCount != null) _body = _body + "ItemCount: " + msg.ItemCount.Value.ToString("0.##") + "<br/>";

                // The looked-up address goes in as the first SendMail argument; the two address
                // arguments after the password stay empty.
                string _from = _email_address;
                // Whatever GetUserEmail returns is passed unchanged as the password argument here.
                string _from_password = await GetUserEmail();
                // The subject upper-cases the client name, so a client name of north gives "NORTH
                // Job Audit Export Log"; the true flag is passed alongside the HTML body.
                await SendMail(_from, _from_password, "", "", _body, _client_name.ToUpper() + " Job Audit Export Log", true, "");
            }

            // Runs after any mail and independently of it whenever the lookup returned an SMS
            // address; the text uses the client name as returned, not upper-cased.
            if (_sms_address != "") await SendSMS(_sms_address, "Emailing " + _client_name + " Job Audit Export Log", "", "0000000000", "", "");
        }

        /// <summary>
        /// Follows the same flow as the bandwidth method, with a field set that adds
        /// MaintenanceTypeFK and drops the equipment, noncorporate site, capacity and data limit
        /// lines.
        /// </summary>
        public async Task FuncContentBuildingMtce(JobBuildingMtce msg, CrudAction action, string _email_address = "", bool blnProdMode = false)
        {
            string _client_name = GetClientName();

            // The lookup result is held in this local rather than in the _email_address parameter,
            // and only this local decides whether mail is sent.
            string _user_email_address = "";
            string _sms_address = "";

            (_user_email_address, _sms_address) = await GetEmailSmsAddress(msg._TableName, msg.EntryID, _user_email_address, _sms_address);

            if (_user_email_address != "")
            {
                string _body = "<style type=\"text/css\">body{padding:0px;margin:0px;}body a{margin-right:10px;}</style><table width=\"500\" border=\"0\" align=\"left\" cellspacing=\"\" cellpadding=\"15px\" style=\"margin: 0 auto; line-height: 18px; color: #444040; font-family: tahoma,arial,seri;  0, 25), 0 10px 20px rgba(0, 0, 0, 0.19); padding: 15px;\"> <tbody> <tr><td style=\" border: 1px solid; border-radius: 10px;\">Transaction Log</b>"
                    + "<tr><td style=\"text-align: center\" colspan=\"2\">";

                _body = _body + "EntryID: " + msg.EntryID.ToString() + "<br/>";

                if (action == CrudAction.Create) _body = _body + "CreatedBy: " + msg.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) _body = _body + "UpdatedBy: " + msg.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) _body = _body + "DeletedBy: " + msg.UpdatedBy.ToString() + "<br/>";

                _body = _body + "JobFK: " + msg.JobFK.ToString() + "<br/>";
                _body = _body + "Site: " + msg.AddressLocationFK.ToString() + " - " + CommonBusinessLogic.GetAddressLocation(msg.AddressLocationAddressLocationFK) + "<br/>";

                // MaintenanceTypeFK and ServiceProviderFK are appended without a null check or
                // format string.
                _body = _body + "MaintenanceTypeFK: " + msg.MaintenanceTypeFK + "<br/>";
                _body = _body + "ServiceProviderFK: " + msg.ServiceProviderFK + "<br/>";
                _body = _body + "Amount: " + msg.Amount.ToString("0.##") + "<br/>";
                if (msg.CurrencyFK != null) _body = _body + "CurrencyFK: " + msg.CurrencyFK + "-" + msg.CurrencyCurrencyFK.CurrencyName + "<br/>";
                _body = _body + "TransDate: " + msg.TransDate.ToString("d MMM yyyy") + "<br/>";
                _body = _body + "Reference: " + msg.Reference + "<br/>";
                if (msg.Notes != null) _body = _body + "Notes: " + msg.Notes + "<br/>";
                if (msg.SysRef != null) _body = _body + "SysRef: " + msg.SysRef + "<br/>";

                if (msg.CostAllocation != null) _body = _body + "Cost Allocation: " + msg.CostAllocation.Value.ToString("0.##") + "<br/>";
                if (msg.ItemCount != null) _body = _body + "ItemCount: " + msg.ItemCount.Value.ToString("0.##") + "<br/>";

                string _from = _user_email_address;
                string _from_password = await GetUserEmail();
                await SendMail(_from, _from_password, "", "", _body, _client_name.ToUpper() + " Job Audit Export Log", true, "");
            }

            if (_sms_address != "") await SendSMS(_sms_address, "Emailing " + _client_name + " Job Audit Export Log", "", "0000000000", "", "");
        }

        /// <summary>
        /// Follows the same flow again; beyond the shared fields it adds only the meter reading
        /// when one is present.
        /// </summary>
        public async Task FuncContentElectricity(JobElectricty msg, CrudAction action, string _email_address = "r", bool blnProdMode = false)
        {
            string _client_name = GetClientName();

            string _user_email_address = "";
            string _sms_address = "";

            (_user_email_address, _sms_address) = await GetEmailSmsAddress(msg._TableName, msg.EntryID, _user_email_address, _sms_address);

            if (_user_email_address != "")
            {
                string _body = "<style type=\"text/css\">body{padding:0px;margin:0px;}body a{margin-right:10px;}</style><table width=\"500\" border=\"0\" align=\"left\" cellspacing=\"\" cellpadding=\"15px\" style=\"margin: 0 auto; line-height: 18px; color: #444040; font-family: tahoma,arial,seri;  0, 25), 0 10px 20px rgba(0, 0, 0, 0.19); padding: 15px;\"> <tbody> <tr><td style=\" border: 1px solid; border-radius: 10px;\">Transaction Log</b>"
                    + "<tr><td style=\"text-align: center\" colspan=\"2\">";

                _body = _body + "EntryID: " + msg.EntryID.ToString() + "<br/>";

                if (action == CrudAction.Create) _body = _body + "CreatedBy: " + msg.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) _body = _body + "UpdatedBy: " + msg.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) _body = _body + "DeletedBy: " + msg.UpdatedBy.ToString() + "<br/>";

                _body = _body + "JobFK: " + msg.JobFK.ToString() + "<br/>";
                _body = _body + "Site: " + msg.AddressLocationFK.ToString() + " - " + CommonBusinessLogic.GetAddressLocation(msg.AddressLocationAddressLocationFK) + "<br/>";

                // Formatted like the other nullable decimals, so a reading of 1500.50 prints as
                // 1500.5.
                if (msg.MetreReading != null) _body = _body + "MetreReading: " + msg.MetreReading.Value.ToString("0.##") + "<br/>";

                _body = _body + "ServiceProviderFK: " + msg.ServiceProviderFK + "<br/>";
                _body = _body + "Amount: " + msg.Amount.ToString("0.##") + "<br/>";
                if (msg.CurrencyFK != null) _body = _body + "CurrencyFK: " + msg.CurrencyFK + "-" + msg.CurrencyCurrencyFK.CurrencyName + "<br/>";
                _body = _body + "TransDate: " + msg.TransDate.ToString("d MMM yyyy") + "<br/>";
                _body = _body + "Reference: " + msg.Reference + "<br/>";
                if (msg.Notes != null) _body = _body + "Notes: " + msg.Notes + "<br/>";
                if (msg.SysRef != null) _body = _body + "SysRef: " + msg.SysRef + "<br/>";

                if (msg.CostAllocation != null) _body = _body + "Cost Allocation: " + msg.CostAllocation.Value.ToString("0.##") + "<br/>";
                if (msg.ItemCount != null) _body = _body + "ItemCount: " + msg.ItemCount.Value.ToString("0.##") + "<br/>";

                string _from = _user_email_address;
                string _from_password = await GetUserEmail();
                await SendMail(_from, _from_password, "", "", _body, _client_name.ToUpper() + " Job Audit Export Log", true, "");
            }

            if (_sms_address != "") await SendSMS(_sms_address, "Emailing " + _client_name + " Job Audit Export Log", "", "0000000000", "", "");
        }

        /// <summary>
        /// Follows the same flow as the building maintenance method except for the EquipmentFK line
        /// and the handling of the password and the SMS call.
        /// </summary>
        public async Task FuncContentEquipMtce(JobEquipmentMtce msg, CrudAction action, string _email_address = "", bool blnProdMode = false)
        {
            string _client_name = GetClientName();

            string _user_email_address = "";
            string _sms_address = "";

            (_user_email_address, _sms_address) = await GetEmailSmsAddress(msg._TableName, msg.EntryID, _user_email_address, _sms_address);

            if (_user_email_address != "")
            {
                string _body = "<style type=\"text/css\">body{padding:0px;margin:0px;}body a{margin-right:10px;}</style><table width=\"500\" border=\"0\" align=\"left\" cellspacing=\"\" cellpadding=\"15px\" style=\"margin: 0 auto; line-height: 18px; color: #444040; font-family: tahoma,arial,seri;  0, 25), 0 10px 20px rgba(0, 0, 0, 0.19); padding: 15px;\"> <tbody> <tr><td style=\" border: 1px solid; border-radius: 10px;\">Transaction Log</b>"
                    + "<tr><td style=\"text-align: center\" colspan=\"2\">";

                _body = _body + "EntryID: " + msg.EntryID.ToString() + "<br/>";

                if (action == CrudAction.Create) _body = _body + "CreatedBy: " + msg.CreatedBy.ToString() + "<br/>";
                if (action == CrudAction.Edit) _body = _body + "UpdatedBy: " + msg.UpdatedBy.ToString() + "<br/>";
                if (action == CrudAction.Delete) _body = _body + "DeletedBy: " + msg.UpdatedBy.ToString() + "<br/>";

                _body = _body + "JobFK: " + msg.JobFK.ToString() + "<br/>";
                _body = _body + "Site: " + msg.AddressLocationFK.ToString() + " - " + CommonBusinessLogic.GetAddressLocation(msg.AddressLocationAddressLocationFK) + "<br/>";
                // Unlike the bandwidth method, EquipmentFK is written unconditionally and without
                // a number format.
                _body = _body + "EquipmentFK: " + msg.EquipmentFK + "<br/>";
                _body = _body + "ServiceProviderFK: " + msg.ServiceProviderFK + "<br/>";
                _body = _body + "Amount: " + msg.Amount.ToString("0.##") + "<br/>";
                if (msg.CurrencyFK != null) _body = _body + "CurrencyFK: " + msg.CurrencyFK + "-" + msg.CurrencyCurrencyFK.CurrencyName + "<br/>";
                _body = _body + "TransDate: " + msg.TransDate.ToString("d MMM yyyy") + "<br/>";
                _body = _body + "Reference: " + msg.Reference + "<br/>";
                if (msg.Notes != null) _body = _body + "Notes: " + msg.Notes + "<br/>";
                if (msg.SysRef != null) _body = _body + "SysRef: " + msg.SysRef + "<br/>";

                if (msg.CostAllocation != null) _body = _body + "Cost Allocation: " + msg.CostAllocation.Value.ToString("0.##") + "<br/>";
                if (msg.ItemCount != null) _body = _body + "ItemCount: " + msg.ItemCount.Value.ToString("0.##") + "<br/>";

                string _from = _user_email_address;
                string _from_password = await GetUserEmail();
                // The value is split on commas and only the first piece is sent, so a value of a,b
                // passes a, while a value with no comma passes whole.
                var account_pasword = _from_password.Split(',');
                await SendMail(_from, account_pasword[0], "", "", _body, _client_name.ToUpper() + " Job Audit Export Log", true, "");
            }

            // Passes four arguments where the other methods pass six, leaving the last two to
            // defaults or another overload.
            if (_sms_address != "") await SendSMS(_sms_address, "Emailing " + _client_name + " Job Audit Export Log", "", "0000000000");
        }

        #endregion
    }
}
