/*
 * Sends notifications after a create, edit or delete of four record kinds: meeting vehicle passes,
 * resource types, Ws Fidelity API entries and Ws Fidelity balance entries. Each Send method asks
 * Utils.GetEmailSmsAddress for an email and an SMS target, keyed by the record's table name and
 * entry ID. When an email target comes back, the method builds an HTML body from the record's
 * fields joined with <BR/> tags and looks up the current user's email. It then mails the body with
 * the looked-up address as sender and the user as recipient. Separately, when an SMS target comes
 * back, it sends a short text holding only the notification title.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region "MeetingVehiclePass"
        /// <summary>
        /// Builds the meeting vehicle pass notice. The action picks a single audit line: Create
        /// prints CreatedBy, while Edit and Delete both print UpdatedBy under different labels. An
        /// action that is none of the three adds no audit line.
        /// </summary>
        private async Task SendAsyncMeetingVehiclePass(MeetingVehiclePass _MeetingVehiclePass, MyCode.Utils.CrudAction _Action)
        {
            string _ClientName;
            _ClientName = Utils.GetClientName();
            string _Sms;
            string _BodyText;
            string _Email;
            // Both targets start empty and are then replaced by the tuple returned from the
            // lookup. Each send branch below is skipped while its value stays "".
            _Email = "";
            _Sms = "";

            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_MeetingVehiclePass._TableName, _MeetingVehiclePass.EntryID, _Email, _Sms);

            // No email target means no body is built and no user email is looked up. The SMS
            // branch below still runs on its own.
            if (_Email != "")
            {
                _BodyText = "New Meeting Vehicle Pass Added :-," + " <BR/>";
                _BodyText = _BodyText + "ID: " + _MeetingVehiclePass.EntryID + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Create) _BodyText = _BodyText + "Created By: " + _MeetingVehiclePass.CreatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Edit) _BodyText = _BodyText + "Updated By: " + _MeetingVehiclePass.UpdatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Delete) _BodyText = _BodyText + "Deleted By: " + _MeetingVehiclePass.UpdatedBy.ToString() + "<BR/><BR/>";
                // These two fields are appended without a null check. Concatenating a null string
                // in C# adds nothing, so the label still appears with an empty value.
                _BodyText = _BodyText + "MeetingParticipantFK: " + _MeetingVehiclePass.MeetingParticipantFK + "<BR/><BR/>";
                _BodyText = _BodyText + "Vehicle Plate Number: " + _MeetingVehiclePass.VehiclePlateNumber + "<BR/><BR/>";
                // VehicleDriver is a nullable number shown with three decimals, so 5 prints as
                // "5.000". The line is left out when it has no value.
                if (_MeetingVehiclePass.VehicleDriver != null) _BodyText = _BodyText + "Driver: " + _MeetingVehiclePass.VehicleDriver.Value.ToString("0.000") + "<BR/><BR/>";
                if (_MeetingVehiclePass.VehicleModel != null) _BodyText = _BodyText + "Model: " + _MeetingVehiclePass.VehicleModel + "<BR/><BR/>";
                if (_MeetingVehiclePass.VehicleColour != null) _BodyText = _BodyText + "Vehicle Colour: " + _MeetingVehiclePass.VehicleColour + "<BR/><BR/>";
                if (_MeetingVehiclePass.SysRef != null) _BodyText = _BodyText + "Sys Ref: " + _MeetingVehiclePass.SysRef + "<BR/><BR/>";
                // The pattern gives a 12-hour clock with an AM/PM marker, so hour 14, minute 5
                // prints as "02:05 PM" after the date. ExitTime below uses the same pattern.
                if (_MeetingVehiclePass.ArrivalTime != null) _BodyText = _BodyText + "Arrival Time: " + _MeetingVehiclePass.ArrivalTime.Value.ToString("MM/dd/yyyy hh:mm tt") + "<BR/><BR/>";
                if (_MeetingVehiclePass.ExitTime != null) _BodyText = _BodyText + "Exit Time: " + _MeetingVehiclePass.ExitTime.Value.ToString("MM/dd/yyyy hh:mm tt") + "<BR/><BR/>";
                // SecurityFK uses the same three-decimal format as VehicleDriver.
                if (_MeetingVehiclePass.SecurityFK != null) _BodyText = _BodyText + "Security: " + _MeetingVehiclePass.SecurityFK.Value.ToString("0.000") + "<BR/><BR/>";
                if (_MeetingVehiclePass.ParkingLocation != null) _BodyText = _BodyText + "ParkingLocation: " + _MeetingVehiclePass.ParkingLocation + "<BR/><BR/>";


                string _FromEmail;
                string _UserEmail;

                // The address from the lookup becomes the sender; the signed-in user's address
                // from GetUserEmail becomes the recipient.
                _FromEmail = _Email;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject upper-cases the client name, so "north" becomes "NORTH". The two
                // empty strings fill the third and fourth arguments, and the body carries <BR/>
                // markup.
                await Utils.SendMail(_FromEmail, _UserEmail, "", "", _BodyText, "Notification From " + _ClientName.ToUpper() + " " + "RALNEZO Web APP ", true);
                _FromEmail = null;
                _UserEmail = null;
                _BodyText = null;
            }

            // SMS is sent whether or not an email went out. It carries only the title text, with
            // the client name left in its original case, not the body.
            if (_Sms != "")
            {
                // The fixed numeric string and the empty strings are passed unchanged on every
                // call.
                await Utils.SendSMS(_Sms, "Notification From " + _ClientName + " " + "RALNEZO Web APP ", "", "9421", "", "");
            }
        }
        #endregion

        #region "ResourceType"
        private async Task ValidateAsyncResourceType(ResourceType _ResourceType, MyCode.Utils.CrudAction _Action)
        {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS flow as the meeting vehicle pass method. The body
        /// holds only the ID, the audit line and the type name.
        /// </summary>
        private async Task SendAsyncResourceType(ResourceType _ResourceType, MyCode.Utils.CrudAction _Action, string _Remarks = "", bool _IsApproved = false)
        {
            string _ClientName;
            _ClientName = Utils.GetClientName();
            string _Sms;
            string _BodyText;
            string _Email;
            _Email = "";
            _Sms = "";

            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_ResourceType._TableName, _ResourceType.EntryID, _Email, _Sms);

            // The email target alone decides whether the body and user lookup happen.
            if (_Email != "")
            {
                _BodyText = "New Resource Type Added :-," + " <BR/>";
                _BodyText = _BodyText + "ID: " + _ResourceType.EntryID + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Create) _BodyText = _BodyText + "Created By: " + _ResourceType.CreatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Edit) _BodyText = _BodyText + "Updated By: " + _ResourceType.UpdatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Delete) _BodyText = _BodyText + "Deleted By: " + _ResourceType.UpdatedBy.ToString() + "<BR/><BR/>";
                // ResourceTypeName is always appended, with an empty value if it is null.
                _BodyText = _BodyText + "ResourceTypeName: " + _ResourceType.ResourceTypeName + "<BR/><BR/>";


                string _FromEmail;
                string _UserEmail;

                _FromEmail = _Email;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is built exactly as in the other methods, so all four record kinds
                // share one title format.
                await Utils.SendMail(_FromEmail, _UserEmail, "", "", _BodyText, "Notification From " + _ClientName.ToUpper() + " " + "RALNEZO Web APP ", true);
                _FromEmail = null;
                _UserEmail = null;
                _BodyText = null;
            }

            if (_Sms != "")
            {
                // The SMS call uses the same fixed arguments as the other record kinds.
                await Utils.SendSMS(_Sms, "Notification From " + _ClientName + " " + "RALNEZO Web APP ", "", "9421", "", "");
            }
        }
        #endregion

        #region "WsFidelityApi"
        private async Task ValidateAsyncWsFidelityApi(WsFidelityApi _WsFidelityApi, MyCode.Utils.CrudAction _Action)
        {
        }

        /// <summary>
        /// Same flow as above. Here three fields are always printed and six optional ones only when
        /// set.
        /// </summary>
        private async Task SendAsyncWsFidelityApi(WsFidelityApi _WsFidelityApi, MyCode.Utils.CrudAction _Action, string _Remarks = "", bool _IsApproved = false)
        {
            string _ClientName;
            _ClientName = Utils.GetClientName();
            string _Sms;
            string _BodyText;
            string _Email;
            _Email = "";
            _Sms = "";

            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_WsFidelityApi._TableName, _WsFidelityApi.EntryID, _Email, _Sms);

            if (_Email != "")
            {
                _BodyText = "New Ws Fidelity Api Added :-," + " <BR/>";
                _BodyText = _BodyText + "ID: " + _WsFidelityApi.EntryID + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Create) _BodyText = _BodyText + "Created By: " + _WsFidelityApi.CreatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Edit) _BodyText = _BodyText + "Updated By: " + _WsFidelityApi.UpdatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Delete) _BodyText = _BodyText + "Deleted By: " + _WsFidelityApi.UpdatedBy.ToString() + "<BR/><BR/>";
                // FunctionName, HttpEndPoint and HttpMethod have no null check, so their labels
                // always appear even when empty.
                _BodyText = _BodyText + "FunctionName: " + _WsFidelityApi.FunctionName + "<BR/><BR/>";
                _BodyText = _BodyText + "HttpEndPoint: " + _WsFidelityApi.HttpEndPoint + "<BR/><BR/>";
                _BodyText = _BodyText + "HttpMethod: " + _WsFidelityApi.HttpMethod + "<BR/><BR/>";
                // From here on, a null field drops its whole line rather than printing an empty
                // label. A reader cannot tell a missing XmlRoot from one that was never part of
                // the record.
                if (_WsFidelityApi.XmlRoot != null) _BodyText = _BodyText + "XmlRoot: " + _WsFidelityApi.XmlRoot + "<BR/><BR/>";
                if (_WsFidelityApi.XmlRootHdr != null) _BodyText = _BodyText + "XmlRootHdr: " + _WsFidelityApi.XmlRootHdr + "<BR/><BR/>";
                if (_WsFidelityApi.XmlRootIn != null) _BodyText = _BodyText + "XmlRootIn: " + _WsFidelityApi.XmlRootIn + "<BR/><BR/>";
                if (_WsFidelityApi.XmlRootOut != null) _BodyText = _BodyText + "XmlRootOut: " + _WsFidelityApi.XmlRootOut + "<BR/><BR/>";
                if (_WsFidelityApi.Notes != null) _BodyText = _BodyText + "Notes: " + _WsFidelityApi.Notes + "<BR/><BR/>";
                if (_WsFidelityApi.HttpResponseEndPoint != null) _BodyText = _BodyText + "HttpResponseEndPoint: " + _WsFidelityApi.HttpResponseEndPoint + "<BR/><BR/>";


                string _FromEmail;
                string _UserEmail;

                _FromEmail = _Email;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The body can hold endpoint and XML root text as written, joined with <BR/> tags.
                await Utils.SendMail(_FromEmail, _UserEmail, "", "", _BodyText, "Notification From " + _ClientName.ToUpper() + " " + "RALNEZO Web APP ", true);
                _FromEmail = null;
                _UserEmail = null;
                _BodyText = null;
            }

            if (_Sms != "")
            {
                // The SMS is independent of whether the email branch ran.
                await Utils.SendSMS(_Sms, "Notification From " + _ClientName + " " + "RALNEZO Web APP ", "", "9421", "", "");
            }
        }
        #endregion

        #region "WsFidelityGetBalance"
        private async Task ValidateAsyncWsFidelityGetBalance(WsFidelityGetBalance _WsFidelityGetBalance, MyCode.Utils.CrudAction _Action)
        {
        }

        /// <summary>
        /// The body for this record kind holds only the ID and the audit line. No other fields of
        /// the entry are included.
        /// </summary>
        private async Task SendAsyncWsFidelityGetBalance(WsFidelityGetBalance _WsFidelityGetBalance, MyCode.Utils.CrudAction _Action, string _Remarks = "", bool _IsApproved = false)
        {
            string _ClientName;
            _ClientName = Utils.GetClientName();
            string _Sms;
            string _BodyText;
            string _Email;
            _Email = "";
            _Sms = "";

            (_Email, _Sms) = await Utils.GetEmailSmsAddress(_WsFidelityGetBalance._TableName, _WsFidelityGetBalance.EntryID, _Email, _Sms);

            if (_Email != "")
            {
                _BodyText = "New Ws Fidelity Get Balance Added :-," + " <BR/>";
                _BodyText = _BodyText + "ID: " + _WsFidelityGetBalance.EntryID + "<BR/><BR/>";
                // With no field lines after it, the audit line is the last line of the body. An
                // action outside the three leaves just the header and ID.
                if (_Action == Utils.CrudAction.Create) _BodyText = _BodyText + "Created By: " + _WsFidelityGetBalance.CreatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Edit) _BodyText = _BodyText + "Updated By: " + _WsFidelityGetBalance.UpdatedBy.ToString() + "<BR/><BR/>";
                if (_Action == Utils.CrudAction.Delete) _BodyText = _BodyText + "Deleted By: " + _WsFidelityGetBalance.UpdatedBy.ToString() + "<BR/><BR/>";


                string _FromEmail;
                string _UserEmail;

                _FromEmail = _Email;
                _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The mail is sent with the same sender and recipient rule as the other methods:
                // looked-up address as sender, current user as recipient.
                await Utils.SendMail(_FromEmail, _UserEmail, "", "", _BodyText, "Notification From " + _ClientName.ToUpper() + " " + "RALNEZO Web APP ", true);
                _FromEmail = null;
                _UserEmail = null;
                _BodyText = null;
            }

            if (_Sms != "")
            {
                // The text is sent when the lookup returned a non-empty SMS target, whatever
                // happened in the email branch.
                await Utils.SendSMS(_Sms, "Notification From " + _ClientName + " " + "RALNEZO Web APP ", "", "9421", "", "");
            }
        }
        #endregion
    }
}
