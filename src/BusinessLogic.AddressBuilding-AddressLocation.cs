/*
 * Builds notification emails and SMS messages for address building and address country records,
 * and validates address country and address location records before they are saved. The two Send
 * methods follow the same path. Each looks up a client email and mobile for the record's table and
 * EntryID. If an email is found, it builds an HTML body of "Label :- value<br />" lines, adding
 * optional fields only when they are non-null, and mails it with the current user's email as the
 * sender. If a mobile is found, it then sends an SMS. The Validate methods signal a failed rule by
 * throwing a plain Exception.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// The body always starts with ENTRY_ID. CreatedBy is added only for Create, and UpdatedBy
        /// for Edit or Delete, so any other action value adds neither. For example, EntryID 7 with
        /// Create begins "ENTRY_ID:- 7&lt;br /&gt;CreatedBy :- ...".
        /// </summary>
        private async Task SendAddressBuildingNotifications(AddressBuilding AddressBuildingObject, Utils.CrudAction crudAction, string UserFieldId, bool updateRows)
        {
            string clientName;
            string clientEmail, clientMobile;
            clientName = Utils.GetClientName();
            clientEmail = "";
            clientMobile = "";

            // The lookup is keyed by the record's table name and EntryID. It is awaited before
            // either contact value is tested below.
            var email_sms_address = Utils.GetEmailSmsAddress(AddressBuildingObject._TableName, AddressBuildingObject.EntryID, clientEmail, clientMobile);
            await email_sms_address;
            // The email branch runs only for a non-empty clientEmail. The SMS branch further down
            // is checked on its own, so email, SMS, both or neither may be sent.
            if (clientEmail != "")
            {
                string body = "";
                body += "ENTRY_ID:- " + AddressBuildingObject.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create) body += "CreatedBy :- " + AddressBuildingObject.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit) body += "UpdatedBy :- " + AddressBuildingObject.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete) body += "UpdatedBy :- " + AddressBuildingObject.UpdatedBy + "<br />";
                // The street line is always added and reads AddressStreetAddressStreetFK without a
                // null check. Each adjoining street is added only when its key is non-null.
                body = body + "AddressStreetName:- " + CommonBusinessLogic.GetAddressStreet(AddressBuildingObject.AddressStreetAddressStreetFK) + "<br />";
                if (AddressBuildingObject.AddressStreetAddressStreetFK.AdjoiningStreet1 != null) body += "AdjoiningStreet1:- " + CommonBusinessLogic.GetAddressStreet(AddressBuildingObject.AddressStreetAddressStreetFK.AddressStreetAdjoiningStreet1) + "<br />";
                if (AddressBuildingObject.AddressStreetAddressStreetFK.AdjoiningStreet2 != null) body += "AdjoiningStreet2:- " + CommonBusinessLogic.GetAddressStreet(AddressBuildingObject.AddressStreetAddressStreetFK.AddressStreetAdjoiningStreet2) + "<br />";
                // The tab characters inside these labels are copied into the body as they stand.
                body = body + "StreetNumber	:- " + AddressBuildingObject.StreetNumber + "<br />";
                if (AddressBuildingObject.LocationName != null) body = body + "LocationName	:- " + AddressBuildingObject.LocationName + "<br />";
                if (AddressBuildingObject.GoogleStreetName != null) body = body + "GoogleStreetName	:- " + AddressBuildingObject.GoogleStreetName + "<br />";
                // Nullable numbers are formatted with the "G" general format string after their
                // null check.
                if (AddressBuildingObject.Lat != null) body = body + "Lat			:- " + AddressBuildingObject.Lat.Value.ToString("G") + "<br />";
                if (AddressBuildingObject.Lng != null) body = body + "Lng			:- " + AddressBuildingObject.Lng.Value.ToString("G") + "<br />";
                body = body + "BuildingNameOrNumber  	:- " + AddressBuildingObject.BuildingNameOrNumber + "<br />";
                if (AddressBuildingObject.BuildingFootPrintSquareMeter != null) body = body + "BuildingFootPrintSquareMeter :- " + AddressBuildingObject.BuildingFootPrintSquareMeter.ToString() + "<br />";
                if (AddressBuildingObject.FloorCount != null) body = body + "FloorCount :- " + AddressBuildingObject.FloorCount.Value.ToString("G") + "<br />";
                if (AddressBuildingObject.PlotFK != null) body = body + "PlotFK :- " + AddressBuildingObject.PlotFK.Value.ToString("G") + "<br />";
                if (AddressBuildingObject.SysRef != null) body = body + "SysRef :- " + AddressBuildingObject.SysRef + "<br />";
                string SMTP_MailAddress = clientEmail;
                string SMTP_email = await CommonBusinessLogic.GetUserEmail();
                // The recipient is clientEmail and the second argument is the current user's
                // email. The subject carries the client name in upper case.
                await Utils.SendMail(SMTP_MailAddress, SMTP_email, "", "", body, "User: " + clientName.ToUpper() + " - You have Completed an action", true);
                SMTP_email = null;
                SMTP_MailAddress = null;
                body = null;
            }

            if (clientMobile != "")
            {
                // The SMS text only tells the recipient to check their email; the record's fields
                // go out by mail alone.
                await Utils.SendSMS(clientMobile, "User: " + clientName + " has Completed an action, Check your Email.", "", "0", "", "");
            }
        }

        private async Task ValidateAddressCountry(AddressCountry AddressCountryObject, Utils.CrudAction crudAction, string UserFieldId, bool updateRows)
        {
            // This is the only rule for a country: a missing PhoneCountryCode rejects the record
            // with this message.
            if(!AddressCountryObject.PhoneCountryCode.HasValue)throw new Exception("PhoneCountryCode should have value");
        }

        private async Task SendAddressCountryNotifications(AddressCountry AddressCountryObject, Utils.CrudAction crudAction, string UserFieldId, bool updateRows)
        {
            string clientName;
            string clientEmail, clientMobile;
            clientName = Utils.GetClientName();
            clientEmail = "";
            clientMobile = "";

            var email_sms_address = Utils.GetEmailSmsAddress(AddressCountryObject._TableName, AddressCountryObject.EntryID, clientEmail, clientMobile);
            await email_sms_address;
            if (clientEmail != "")
            {
                string body = "";
                body = body + "ENTRY_ID:- " + AddressCountryObject.EntryID + "<br />";
                if (crudAction== Utils.CrudAction.Create) body = body + "CreatedBy :- " + AddressCountryObject.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit) body = body + "UpdatedBy :- " + AddressCountryObject.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete) body = body + "UpdatedBy :- " + AddressCountryObject.UpdatedBy + "<br />";
                body = body + "CountryName :- " + AddressCountryObject.CountryName + "<br />";
                if (AddressCountryObject.OfficialLanguage != null) body = body + "OfficialLanguage :- " + AddressCountryObject.OfficialLanguage + "<br />";
                // The null check covers only the CurrencyFK key, but the line also reads
                // CurrencyName from the related CurrencyCurrencyFK object.
                if (AddressCountryObject.CurrencyFK != null) body = body + "CurrencyFK :- " + AddressCountryObject.CurrencyFK.ToString() + "|" + AddressCountryObject.CurrencyCurrencyFK.CurrencyName + "<br />";
                if (AddressCountryObject.TimezoneFromGMT != null) body = body + "TimezoneFromGMT :- " + AddressCountryObject.TimezoneFromGMT.Value.ToString("G") + "<br />";
                if (AddressCountryObject.PhoneCountryCode != null) body = body + "PhoneCountryCode :- " + AddressCountryObject.PhoneCountryCode.ToString() + "<br />";
                if (AddressCountryObject.SysRef != null) body = body + "SysRef :- " + AddressCountryObject.SysRef + "<br />";
                string SMTP_MailAddress = clientEmail;
                string SMTP_email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(SMTP_MailAddress, SMTP_email, "", "", body, "User: " + clientName.ToUpper() + " - You have Completed an action", true);
                SMTP_email = null;
                SMTP_MailAddress = null;
                body = null;
            }

            if (clientMobile != "")
            {
                await Utils.SendSMS(clientMobile, "User: " + clientName + " has Completed an action, Check your Email.", "", "0", "", "");
            }
        }

        /// <summary>
        /// The checks run in order: a missing building key throws first, then the building's
        /// coordinates are checked. Next the street match is tested, and last the adjoining streets
        /// of the location's street and the building's street are validated.
        /// </summary>
        private async Task ValidateAddressLocation(AddressLocation AddressLocationObject, Utils.CrudAction crudAction, string UserFieldId, bool updateRows)
        {
            if(!AddressLocationObject.AddressBuildingFK.HasValue) throw new Exception("AddressBuilding should have value");
            CommonBusinessLogic.ValidateLatLng(AddressLocationObject.AddressBuildingAddressBuildingFK);
            // The location's street must be the same as its building's street. For example, a
            // building on street key 5 with a location on street key 6 throws a message naming
            // both StreetAreaName values; equal keys pass.
            if (AddressLocationObject.AddressBuildingFK.HasValue && AddressLocationObject.AddressBuildingAddressBuildingFK.AddressStreetFK != AddressLocationObject.AddressStreetFK) throw new Exception("AddressLocation is in " + AddressLocationObject.AddressBuildingAddressBuildingFK.AddressStreetAddressStreetFK.StreetAreaName + " , but not in " + AddressLocationObject.AddressStreetAddressStreetFK.StreetAreaName + ", entry cannot be saved");
            CommonBusinessLogic.ValidateAdjoiningStreet(AddressLocationObject.AddressStreetAddressStreetFK);
            // The adjoining-street check is applied to the building's street object as well as to
            // the location's own street object.
            if (AddressLocationObject.AddressBuildingFK.HasValue) CommonBusinessLogic.ValidateAdjoiningStreet(AddressLocationObject.AddressBuildingAddressBuildingFK.AddressStreetAddressStreetFK);
        }
    }
}
