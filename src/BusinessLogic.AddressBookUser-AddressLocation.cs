/*
 * Sends change notifications for three address-related record types. Each overload asks
 * Utils.GetEmailSmsAddress for the email and SMS recipients registered for the record's table and
 * entry. If any email recipients come back, it builds a plain-text body listing the record's
 * fields and mails it, with the current user's email as CC. If any mobile numbers come back, it
 * sends a short fixed SMS. The overloads share no state; they differ only in which fields they
 * print, how they join lines and how they word the subject.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region AddressBookUser
        /// <summary>
        /// Notification for an AddressBookUser record; action defaults to Create, so callers that
        /// omit it get a CreatedBy line.
        /// </summary>
        public static async Task CommunicationDetailsOnBlabla(AddressBookUser obj, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            ////  add email address and mobile number to the email and sms addresses lists
            string clientName = Utils.GetClientName();
            // Both strings start empty and go in as inputs; the filled pair comes back, and an
            // empty string means no recipients are registered for that channel.
            string emailAddresses = "";
            string mobileNumbers = "";
            (emailAddresses, mobileNumbers) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddresses, mobileNumbers);
            // With no email recipients, no body is built and GetUserEmail is never called.
            if (emailAddresses != "")
            {
                // Every line here ends with its own newline, so the finished body ends with a
                // trailing line break.
                string message = "New data was submitted in the erp system with the following details." + Environment.NewLine + Environment.NewLine;
                message += "EntryID: " + obj.EntryID.ToString() + Environment.NewLine;
                // At most one of these three lines matches; Edit and Delete both report UpdatedBy,
                // and only Create reports CreatedBy.
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + obj.CreatedBy.ToString() + Environment.NewLine;
                if (action == Utils.CrudAction.Edit) message += "EditedBy: " + obj.UpdatedBy.ToString() + Environment.NewLine;
                if (action == Utils.CrudAction.Delete) message += "DeletedBy: " + obj.UpdatedBy.ToString() + Environment.NewLine;
                message += "UserDataFK: " + obj.UserDataFK.ToString() + Environment.NewLine;
                // Optional keys are printed only when they have a value; the "0" format prints the
                // number without decimals or group separators, so 1234 appears as "1234".
                if (obj.AddressCountryFK != null) message += "AddressCountryFK: " + obj.AddressCountryFK.Value.ToString("0") + Environment.NewLine;
                if (obj.AddressStateFK != null) message += "AddressStateFK: " + obj.AddressStateFK.Value.ToString("0") + Environment.NewLine;
                if (obj.AddressTownFK != null) message += "AddressTownFK: " + obj.AddressTownFK.Value.ToString("0") + Environment.NewLine;
                if (obj.AddressStreetFK != null) message += "AddressStreetFK: " + obj.AddressStreetFK.Value.ToString("0") + Environment.NewLine;
                // AddressBuildingFK is always printed with plain ToString, with no null check or
                // "0" format.
                message += "AddressBuildingFK: " + obj.AddressBuildingFK.ToString() + Environment.NewLine;
                message += "AddressLine1: " + obj.AddressLine1 + Environment.NewLine;
                // Only a null string is skipped; an empty AddressLine2 still produces a label with
                // nothing after it.
                if (obj.AddressLine2 != null) message += "AddressLine2: " + obj.AddressLine2 + Environment.NewLine;
                if (obj.AddressTypesFK != null) message += "AddressTypesFK: " + obj.AddressTypesFK.Value.ToString("0") + Environment.NewLine;
                message += "IsActive: " + obj.IsActive.ToString() + Environment.NewLine;
                message += "IsPrimary: " + obj.IsPrimary.ToString() + Environment.NewLine;
                message += "IsBilling: " + obj.IsBilling.ToString() + Environment.NewLine;
                message += "IsShipping: " + obj.IsShipping.ToString() + Environment.NewLine;
                if (obj.Notes != null) message += "Notes: " + obj.Notes + Environment.NewLine;
                if (obj.SysRef != null) message += "SysRef: " + obj.SysRef + Environment.NewLine;

                var toEmailAddress = emailAddresses;
                // The current user's address goes in CC and is fetched only when an email is
                // actually sent.
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so "acme" gives "ACME - erp ERP System
                // Update Notification".
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", message, clientName.ToUpper() + " - erp ERP System Update Notification");
            }
            // The SMS is independent of the email branch and goes out even when no email
            // recipients exist; its text carries no record details.
            if (mobileNumbers != "")
            {
                await Utils.SendSMS(mobileNumbers, "New ERP Data Entered in " + clientName + " System.");
            }
        }
        #endregion  

        #region AddressBuilding
        /// <summary>
        /// Notification for an AddressBuilding record; it uses the same recipient lookup and send
        /// steps as the AddressBookUser overload.
        /// </summary>
        public static async Task CommunicationDetailsOnBlabla(AddressBuilding obj, Utils.CrudAction action = Utils.CrudAction.Create, string context = "", bool IsRequestFromWebPortal = false)
        {
            ////  add email address and mobile number to the email and sms addresses lists
            string clientName = Utils.GetClientName();
            string emailAddresses = "";
            string mobileNumbers = "";
            (emailAddresses, mobileNumbers) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddresses, mobileNumbers);
            if (emailAddresses != "")
            {
                string message = "New data was submitted in the erp system with the following details." + Environment.NewLine + Environment.NewLine;
                message += "EntryID: " + obj.EntryID.ToString() + Environment.NewLine;
                if (action == Utils.CrudAction.Create) message += "CreatedBy: " + obj.CreatedBy.ToString() + Environment.NewLine;
                if (action == Utils.CrudAction.Edit) message += "EditedBy: " + obj.UpdatedBy.ToString() + Environment.NewLine;
                if (action == Utils.CrudAction.Delete) message += "DeletedBy: " + obj.UpdatedBy.ToString() + Environment.NewLine;
                // The street is printed through GetAddressStreet on the loaded navigation object
                // rather than as a raw key. The next two lines read its adjoining-street fields
                // without a check, so this related street must be present.
                message += "AddressStreetFK: " + CommonBusinessLogic.GetAddressStreet(obj.AddressStreetAddressStreetFK) + Environment.NewLine;
                // An adjoining street is printed only when its key is set, and its text comes from
                // the matching navigation property.
                if (obj.AddressStreetAddressStreetFK.AdjoiningStreet1 != null) message += "AdjoiningStreet1: " + CommonBusinessLogic.GetAddressStreet(obj.AddressStreetAddressStreetFK.AddressStreetAdjoiningStreet1) + Environment.NewLine;
                if (obj.AddressStreetAddressStreetFK.AdjoiningStreet2 != null) message += "AdjoiningStreet2: " + CommonBusinessLogic.GetAddressStreet(obj.AddressStreetAddressStreetFK.AddressStreetAdjoiningStreet2) + Environment.NewLine;
                message += "StreetNumber: " + obj.StreetNumber.ToString() + Environment.NewLine;
                if (obj.LocationName != null) message += "LocationName: " + obj.LocationName + Environment.NewLine;
                if (obj.GoogleStreetName != null) message += "GoogleStreeName: " + obj.GoogleStreetName + Environment.NewLine;
                // Coordinates use default ToString, so the decimal separator follows the current
                // culture.
                if (obj.Lat != null) message += "AddressLineLat: " + obj.Lat.Value.ToString() + Environment.NewLine;
                if (obj.Lng != null) message += "AddressLineLng: " + obj.Lng.Value.ToString() + Environment.NewLine;
                message += "BuildingNameOrNumber: " + obj.BuildingNameOrNumber + Environment.NewLine;
                // ToString is called on the nullable itself, not on Value, so the number keeps its
                // default formatting.
                if (obj.BuildingFootPrintSquareMeter != null) message += "BuildingFootPrintSquareMeter: " + obj.BuildingFootPrintSquareMeter.ToString() + Environment.NewLine;
                if (obj.FloorCount != null) message += "FloorCount: " + obj.FloorCount.Value.ToString("0") + Environment.NewLine;
                if (obj.PlotFK != null) message += "PlotFK: " + obj.PlotFK.Value.ToString("0") + Environment.NewLine;
                if (obj.SysRef != null) message += "SysRef: " + obj.SysRef + Environment.NewLine;

                var toEmailAddress = emailAddresses;
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Same subject and CC handling as the AddressBookUser overload.
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", message, clientName.ToUpper() + " - erp ERP System Update Notification");
            }
            if (mobileNumbers != "")
            {
                await Utils.SendSMS(mobileNumbers, "New ERP Data Entered in " + clientName + " System.");
            }
        }
        #endregion

        #region AddressLocation
        /// <summary>
        /// Notification for an AddressLocation record; it prints the same fields as the
        /// AddressBuilding overload but also adds a table and operation header.
        /// </summary>
        public static async Task CommunicationDetailsOnBlabla(AddressLocation obj, Utils.CrudAction action = Utils.CrudAction.Create, string context = "", bool IsRequestFromWebPortal = false)
        {
            ////  add email address and mobile number to the email and sms addresses lists
            string clientName = Utils.GetClientName();
            string emailAddresses = "";
            string mobileNumbers = "";
            (emailAddresses, mobileNumbers) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailAddresses, mobileNumbers);
            if (emailAddresses != "")
            {
                // Here each later field is prefixed with a newline instead of ending with one, so
                // the body has no trailing line break. The header names the table and the action,
                // so Edit gives "Operation: Edit".
                string message = "New data was submitted in the erp system with the following details." + Environment.NewLine + Environment.NewLine + "Table Name: " + obj._TableName + Environment.NewLine + "Operation: " + action.ToString() + Environment.NewLine + "EntryID: " + obj.EntryID.ToString();
                if (action == Utils.CrudAction.Create) message += Environment.NewLine + "CreatedBy: " + obj.CreatedBy.ToString();
                if (action == Utils.CrudAction.Edit) message += Environment.NewLine + "EditedBy: " + obj.UpdatedBy.ToString();
                if (action == Utils.CrudAction.Delete) message += Environment.NewLine + "DeletedBy: " + obj.UpdatedBy.ToString();
                // As in the building overload, AddressStreetAddressStreetFK must be loaded,
                // because the adjoining-street checks below read from it directly.
                message += Environment.NewLine + "AddressStreetFK: " + CommonBusinessLogic.GetAddressStreet(obj.AddressStreetAddressStreetFK);
                if (obj.AddressStreetAddressStreetFK.AdjoiningStreet1 != null) message += Environment.NewLine + "AdjoiningStreet1: " + CommonBusinessLogic.GetAddressStreet(obj.AddressStreetAddressStreetFK.AddressStreetAdjoiningStreet1);
                if (obj.AddressStreetAddressStreetFK.AdjoiningStreet2 != null) message += Environment.NewLine + "AdjoiningStreet2: " + CommonBusinessLogic.GetAddressStreet(obj.AddressStreetAddressStreetFK.AddressStreetAdjoiningStreet2);
                message += Environment.NewLine + "StreetNumber: " + obj.StreetNumber.ToString();
                if (obj.LocationName != null) message += Environment.NewLine + "LocationName: " + obj.LocationName;
                if (obj.GoogleStreetName != null) message += Environment.NewLine + "GoogleStreeName: " + obj.GoogleStreetName;
                if (obj.Lat != null) message += Environment.NewLine + "AddressLineLat: " + obj.Lat.Value.ToString();
                if (obj.Lng != null) message += Environment.NewLine + "AddressLineLng: " + obj.Lng.Value.ToString();
                message += Environment.NewLine + "BuildingNameOrNumber: " + obj.BuildingNameOrNumber;
                if (obj.BuildingFootPrintSquareMeter != null) message += Environment.NewLine + "BuildingFootPrintSquareMeter: " + obj.BuildingFootPrintSquareMeter.ToString();
                if (obj.FloorCount != null) message += Environment.NewLine + "FloorCount: " + obj.FloorCount.Value.ToString("0");
                if (obj.PlotFK != null) message += Environment.NewLine + "PlotFK: " + obj.PlotFK.Value.ToString("0");
                if (obj.SysRef != null) message += Environment.NewLine + "SysRef: " + obj.SysRef;

                var toEmailAddress = emailAddresses;
                var ccEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Unlike the other two overloads, the subject uses the client name exactly as
                // returned, without upper-casing.
                await Utils.SendMail(toEmailAddress, ccEmailAddress, "", "", message, clientName + " - erp ERP System Update Notification");
            }
            // The same fixed SMS text is sent to every returned number, whether or not an email
            // went out.
            if (mobileNumbers != "")
            {
                await Utils.SendSMS(mobileNumbers, "New ERP Data Entered in " + clientName + " System.");
            }
        }
        #endregion  
    }
}
