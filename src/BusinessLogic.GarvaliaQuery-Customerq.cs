/*
 * Sends change notifications for several record types. Each working method first looks up an email
 * address and a mobile number for the record's table and entry. It then builds a `<br/>`-separated
 * summary of the record's fields and mails it, and separately sends a short SMS. Email and SMS are
 * independent: either, both or neither goes out, depending on which lookup result is non-empty.
 * The overloads that take only the record and the action have empty bodies and send nothing.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a change to a GarvaliaQuery record. The action only decides which audit
        /// line follows EntryID: CreatedBy for Create, UpdatedBy for Edit or Delete, and none for
        /// any other action value.
        /// </summary>
        private async Task NotifyEnKBDataChanges(GarvaliaQuery _data, MyCode.Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();
            // Both start empty and are passed into the lookup, whose returned pair replaces them;
            // a channel whose returned value is an empty string is skipped below.
            string toCommonEmail = "";
            string toMobileNo = "";
            (toCommonEmail, toMobileNo) = await Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, toCommonEmail, toMobileNo);

            // The whole body, from building the summary to sending the mail, happens only inside
            // this branch, so no summary is built when there is no email address.
            if (toCommonEmail != "")
            {
                // works if module mail address setup
                string DataLog = "PLEASE SEE DETAILS AS FOLLOWS :<br/>";
                // Each line is appended as "Name => value<br/>", so the summary reads as one field
                // per line when the body is shown as HTML.
                DataLog = DataLog + "EntryID" + " => " + _data.EntryID + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    DataLog = DataLog + "CreatedBy" + " => " + _data.CreatedBy + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    DataLog = DataLog + "UpdatedBy" + " => " + _data.UpdatedBy + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    DataLog = DataLog + "UpdatedBy" + " => " + _data.UpdatedBy + "<br/>";

                // QueriedBy, QueryFor, QueryTime, Lat and Lng are always listed, whatever the
                // action.
                DataLog = DataLog + "QueriedBy" + " => " + _data.QueriedBy + "<br/>";
                DataLog = DataLog + "QueryFor" + " => " + _data.QueryFor + "<br/>";
                // The format mixes 24-hour HH with the tt designator, so a time of 14:05:09
                // renders as "14:05:09" followed by the culture's afternoon marker, for example
                // "PM".
                DataLog = DataLog + "QueryTime" + " => " + _data.QueryTime.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br/>";
                DataLog = DataLog + "Lat" + " => " + _data.Lat + "<br/>";
                DataLog = DataLog + "Lng" + " => " + _data.Lng + "<br/>";
                // Optional text fields are appended only when non-null, so the email omits them
                // rather than showing an empty value.
                if (_data.GoogleStreetName != null)
                    DataLog = DataLog + "GoogleStreetName" + " => " + _data.GoogleStreetName + "<br/>";

                if (_data.SysRef != null)
                DataLog = DataLog + "SysRef" + " => " + _data.SysRef + "<br/>";


                var mailingAdr = toCommonEmail;

                // The current user's email is awaited inside the call and passed as the second
                // argument. The subject is the client name in upper case, in brackets, followed by
                // the record type. An empty array is passed as the last argument.
                await MyCode.Utils.SendMail(mailingAdr, await CommonBusinessLogic.GetUserEmail(), "", "", DataLog, "[" + clientName.ToUpper() + "] GarvaliaQuery Changes Notification", true, "", new string[] { });
            }

            // The SMS does not depend on the email branch. It carries only a fixed message with
            // the client name and none of the record's fields.
            if (toMobileNo != "")
                    await Utils.SendSMS(toMobileNo, "Customer Query Update from " + clientName + ".", "", "02-9421", "", "");
             

        }

        /// <summary>
        /// This two-argument overload does nothing; only the four-argument overload below sends
        /// notifications for tracking records.
        /// </summary>
        private async Task NotifyITDataChanges(GarvaliaTracking _data, MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Follows the same lookup, summary and send flow as the query notifier, for
        /// GarvaliaTracking. The remarks and sendNow arguments do not change what is sent.
        /// </summary>
        private async Task NotifyITDataChanges(GarvaliaTracking _data, MyCode.Utils.CrudAction crudAction, string remarks, bool sendNow)
        {
            var clientName = Utils.GetClientName();
            string toCommonEmail = "";
            string toMobileNo = "";
            (toCommonEmail, toMobileNo) = await Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, toCommonEmail, toMobileNo);
        
            if (toCommonEmail != "")
            {
                // works if module mail address setup
                string DataLog = "PLEASE SEE DETAILS AS FOLLOWS :<br/>";
                DataLog = DataLog + "EntryID" + " => " + _data.EntryID + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    DataLog = DataLog + "CreatedBy" + " => " + _data.CreatedBy + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    DataLog = DataLog + "UpdatedBy" + " => " + _data.UpdatedBy + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    DataLog = DataLog + "UpdatedBy" + " => " + _data.UpdatedBy + "<br/>";

                // TrackTime, Lat and Lng are always listed; the fields after them are appended
                // only when present.
                DataLog = DataLog + "TrackTime" + " => " + _data.TrackTime.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br/>";
                DataLog = DataLog + "Lat" + " => " + _data.Lat + "<br/>";
                DataLog = DataLog + "Lng" + " => " + _data.Lng + "<br/>";
                if (_data.IpAddress != null)
                    DataLog = DataLog + "IpAddress" + " => " + _data.IpAddress + "<br/>";
                if (_data.GsnFK != null)
                    DataLog = DataLog + "GsnFK" + " => " + _data.GsnFK.Value.ToString("#0") + "<br/>";

                // CourierCustomerFK is listed unconditionally, unlike the nullable keys around it.
                DataLog = DataLog + "CourierCustomerFK" + " => " + _data.CourierCustomerFK + "<br/>";

                if (_data.SysRef != null)
                    DataLog = DataLog + "SysRef" + " => " + _data.SysRef + "<br/>";
                if (_data.PickupRequestScheduleFK != null)
                    DataLog = DataLog + "PickupRequestScheduleFK" + " => " + _data.PickupRequestScheduleFK.Value.ToString("#0") + "<br/>";



                var mailingAdr = toCommonEmail;
                // The subject names GarvaliaTracking; the recipient and sender are resolved the
                // same way as in the query notifier.
                await MyCode.Utils.SendMail(mailingAdr, await CommonBusinessLogic.GetUserEmail(), "", "", DataLog, "[" + clientName.ToUpper() + "] GarvaliaTracking Changes Notification", true, "", new string[] { });
            }

            // The SMS text differs per record type, but every SMS call passes the same fixed
            // arguments after the message.
            if (toMobileNo != "")
                    await Utils.SendSMS(toMobileNo, "Tracking Update from " + clientName + ".", "", "02-9421", "", "");
                
        }


        /// <summary>
        /// This two-argument overload is empty, so vehicle changes produce no notification through
        /// it.
        /// </summary>
        private async Task NotifyITDataChanges(GarvaliaVehicle _data, MyCode.Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Vehicle variant of the same flow. The remarks and sendNow arguments again have no effect
        /// on the output.
        /// </summary>
        private async Task NotifyITDataChanges(GarvaliaVehicle _data, MyCode.Utils.CrudAction crudAction, string remarks, bool sendNow)
        {
            var clientName = Utils.GetClientName();
            string toCommonEmail = "";
            string toMobileNo = "";
            (toCommonEmail, toMobileNo) = await Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, toCommonEmail, toMobileNo);
            
            if (toCommonEmail != "")
            {
                // works if module mail address setup
                string DataLog = "PLEASE SEE DETAILS AS FOLLOWS :<br/>";
                DataLog = DataLog + "EntryID" + " => " + _data.EntryID + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    DataLog = DataLog + "CreatedBy" + " => " + _data.CreatedBy + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    DataLog = DataLog + "UpdatedBy" + " => " + _data.UpdatedBy + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    DataLog = DataLog + "UpdatedBy" + " => " + _data.UpdatedBy + "<br/>";

                // The line is labelled PlateNumber but shows PlateNumberFull.
                DataLog = DataLog + "PlateNumber" + " => " + _data.PlateNumberFull + "<br/>";
                if (_data.IssuedBy != null)
                    DataLog = DataLog + "IssuedBy" + " => " + _data.IssuedBy.Value.ToString("#0") + "<br/>";


                // GarvaliaDeviceFK is always listed, even when it has no value.
                DataLog = DataLog + "GarvaliaDeviceFK" + " => " + _data.GarvaliaDeviceFK + "<br/>";
                // DateStopped appears only when set, using the same time format as the other
                // notifiers.
                if (_data.DateStopped != null)
                    DataLog = DataLog + "DateStopped" + " => " + _data.DateStopped.Value.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br/>";
                if (_data.SysRef != null)
                    DataLog = DataLog + "SysRef" + " => " + _data.SysRef + "<br/>";



                var mailingAdr = toCommonEmail;
                await MyCode.Utils.SendMail(mailingAdr, await CommonBusinessLogic.GetUserEmail(), "", "", DataLog, "[" + clientName.ToUpper() + "] GarvaliaVehicle Changes Notification", true, "", new string[] { });
            }

            // The SMS is sent whenever a mobile number was found, even when no email was sent.
            if (toMobileNo != "")
                    await Utils.SendSMS(toMobileNo, "GarvaliaVehicle Update from " + clientName + ".", "", "02-9421", "", "");
                
        }

        /// <summary>
        /// This overload for Customerq records is empty and sends nothing.
        /// </summary>
        private async Task NotifyITDataChanges(Customerq _data, MyCode.Utils.CrudAction crudAction)
        {
        }

    }
}
