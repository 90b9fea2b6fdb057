/*
 * Builds and sends change notifications for WsUniversalRequestTrans, Mda, MdaCustomer and
 * MdaOfficer records after a create, edit or delete. Each static method follows the same path. It
 * reads the client name and asks Utils.GetEmailSmsAddress for an email target and an SMS target,
 * keyed by the record's _TableName and EntryID. An empty string means that channel is skipped.
 * With an email target, it concatenates an HTML body of labelled field lines and sends it through
 * Utils.SendMail; with an SMS target, it sends a fixed short text through Utils.SendSMS. The
 * methods share no state and can be called in any order.
 */
using System;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.IO;
using System.Web;
using System.Net.Mail;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Xml.Serialization;

namespace  ErpWeb.Services.Models
{
	public partial class BusinessLogic
    {
        /// <summary>
        /// Nullable fields are printed only when set. The other fields are always printed, and
        /// because string concatenation treats null as empty, a null one shows as its label with
        /// nothing after it.
        /// </summary>
        public async static Task AddWsUniversalRequestTransNotificationAsync(WsUniversalRequestTrans _WsUniversalRequestTrans, CrudAction MyCrudAction)
        {
            string ClName = Utils.GetClientName();

            // Both start empty and are passed in as well as received back. Whatever the lookup
            // returns replaces them, and only a non-empty result turns on the matching channel
            // below.
            string eAdd = "", sAdd = "";
            (eAdd, sAdd) = await Utils.GetEmailSmsAddress(_WsUniversalRequestTrans._TableName, _WsUniversalRequestTrans.EntryID, eAdd, sAdd);

            if (eAdd != "")
            {
                string MailBody = "";

                // Each line ends in a line break tag, so the body reads as one field per line. The
                // record's EntryID comes first, under the triple-colon label.
                MailBody = MailBody + "PIN::: " + _WsUniversalRequestTrans.EntryID + "<br />";
                // At most one of the three actor lines is added, chosen by MyCrudAction. A delete
                // reports UpdatedBy under the DeletedBy label, and any other action value adds no
                // actor line.
                if (MyCrudAction==CrudAction.Create)  MailBody = MailBody + "AddedBy: <b>" + _WsUniversalRequestTrans.CreatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Edit)  MailBody = MailBody + "UpdatedBy: <b>" + _WsUniversalRequestTrans.UpdatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Delete)  MailBody = MailBody + "DeletedBy: <b>" + _WsUniversalRequestTrans.UpdatedBy + "</b> <br />";
                
                MailBody = MailBody + "PIN:: " + _WsUniversalRequestTrans.WsUniversalRequestPinFK + "<br />";
                // The two customer checks run independently. A customer with both keys set gets
                // two Customer lines, corporate first, and one with neither key gets none.
                if(_WsUniversalRequestTrans.CustomerCustomerFK.CorporateFK != null) MailBody = MailBody + "Customer:: " + _WsUniversalRequestTrans.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br />";
                if(_WsUniversalRequestTrans.CustomerCustomerFK.NoncorporateFK != null) MailBody = MailBody + "Customer:: " + _WsUniversalRequestTrans.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br />";
           // VehicleFK is printed as its raw key value, not as a looked-up name.
           MailBody = MailBody + "Vehicle:: " + _WsUniversalRequestTrans.VehicleFK + "<br />";
                if(_WsUniversalRequestTrans.Status != null) MailBody = MailBody + "Status:: " + _WsUniversalRequestTrans.Status + "<br />";
                if(_WsUniversalRequestTrans.StatusCode != null) MailBody = MailBody + "StatusCode:: " + _WsUniversalRequestTrans.StatusCode + "<br />";
                if(_WsUniversalRequestTrans.Ref1 != null) MailBody = MailBody + "Ref1:: " + _WsUniversalRequestTrans.Ref1 + "<br />";
                if(_WsUniversalRequestTrans.Ref2 != null) MailBody = MailBody + "Ref2:: " + _WsUniversalRequestTrans.Ref2 + "<br />";
                if(_WsUniversalRequestTrans.Message != null) MailBody = MailBody + "Message:: " + _WsUniversalRequestTrans.Message + "<br />";
                MailBody = MailBody + "LastName:: " + _WsUniversalRequestTrans.LastName + "<br />";
                MailBody = MailBody + "FirstName:: " + _WsUniversalRequestTrans.FirstName + "<br />";
                if(_WsUniversalRequestTrans.OtherNames != null) MailBody = MailBody + "OtherNames:: " + _WsUniversalRequestTrans.OtherNames + "<br />";
                MailBody = MailBody + "VehicleEngineNumber:: " + _WsUniversalRequestTrans.VehicleEngineNumber + "<br />";
                MailBody = MailBody + "OwnerAddress:: " + _WsUniversalRequestTrans.OwnerAddress + "<br />";
                MailBody = MailBody + "RegistrationState:: " + _WsUniversalRequestTrans.RegistrationState + "<br />";
                MailBody = MailBody + "OwnerPhone:: " + _WsUniversalRequestTrans.OwnerPhone + "<br />";
                MailBody = MailBody + "VehicleMake:: " + _WsUniversalRequestTrans.VehicleMake + "<br />";
                MailBody = MailBody + "EngineCapacity:: " + _WsUniversalRequestTrans.EngineCapacity + "<br />";
                MailBody = MailBody + "EmailAddress:: " + _WsUniversalRequestTrans.EmailAddress + "<br />";
                if(_WsUniversalRequestTrans.OwnerOccupation != null) MailBody = MailBody + "OwnerOccupation:: " + _WsUniversalRequestTrans.OwnerOccupation + "<br />";
                MailBody = MailBody + "VehicleRegistrationNumber:: " + _WsUniversalRequestTrans.VehicleRegistrationNumber + "<br />";
                MailBody = MailBody + "VehicleColor:: " + _WsUniversalRequestTrans.VehicleColor + "<br />";
                // The "f" standard format is the current culture's full date with short time, so
                // the exact text depends on the server culture.
                MailBody = MailBody + "InsuranceStartDate:: " + _WsUniversalRequestTrans.InsuranceStartDate.ToString("f") + "<br />";
                MailBody = MailBody + "InsuranceEndDate:: " + _WsUniversalRequestTrans.InsuranceEndDate.ToString("f") + "<br />";

                // SysRef is appended last, and only when it is not null.
                if (_WsUniversalRequestTrans.SysRef != null) MailBody = MailBody + "SysRef:: " + _WsUniversalRequestTrans.SysRef + "<br />";

                // The address returned by the lookup fills SendMail's first argument. The address
                // from CommonBusinessLogic.GetUserEmail fills the second.
                string  fromAdd =eAdd;
                string toAdd =  await CommonBusinessLogic.GetUserEmail();

                // The subject puts the upper-cased client name before a fixed per-type suffix. For
                // example, a client named abc gives "ABC: WsUniversalRequestTrans Notification
                // Message".
                await Utils.SendMail(fromAdd, toAdd, "", "", MailBody, "" + ClName.ToUpper() + ": WsUniversalRequestTrans Notification Message", true, "");
                fromAdd = null;
                toAdd = null;
                MailBody = null;

            }
            // The SMS step runs whether or not an email was sent, but an exception from SendMail
            // ends the method before it is reached. The text carries the client name as returned,
            // not upper-cased, and no record data.
            if (sAdd != "")
            {
               await  Utils.SendSMS(sAdd, "Hello From " + ClName + ",\n We have a new ( WsUniversalRequestTrans Notification ) Message, Thank You.", "", "913", "", "");
            }
        }

        /// <summary>
        /// Same flow as the method above, with a short body: the actor line followed by MdaName.
        /// </summary>
        public async static Task AddMdaNotificationAsync(Mda _Mda, CrudAction MyCrudAction)
        {
            string ClName = Utils.GetClientName();

            string eAdd = "", sAdd = "";
            (eAdd, sAdd) = await Utils.GetEmailSmsAddress(_Mda._TableName, _Mda.EntryID, eAdd, sAdd);

            if (eAdd != "")
            {
                string MailBody = "";

                MailBody = MailBody + "PIN::: " + _Mda.EntryID + "<br />";
                if (MyCrudAction==CrudAction.Create)  MailBody = MailBody + "AddedBy: <b>" + _Mda.CreatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Edit)  MailBody = MailBody + "UpdatedBy: <b>" + _Mda.UpdatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Delete)  MailBody = MailBody + "DeletedBy: <b>" + _Mda.UpdatedBy + "</b> <br />";
                
                MailBody = MailBody + "MdaName:: " + _Mda.MdaName + "<br />";

                string  fromAdd =eAdd;
                string toAdd =  await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromAdd, toAdd, "", "", MailBody, "" + ClName.ToUpper() + ": Mda Notification Message", true, "");
                fromAdd = null;
                toAdd = null;
                MailBody = null;

            }
            if (sAdd != "")
            {
               await  Utils.SendSMS(sAdd, "Hello From " + ClName + ",\n We have a new ( Mda Notification ) Message, Thank You.", "", "913", "", "");
            }
        }

        /// <summary>
        /// Same flow, with a body that lists CustomerName and, when a link key is set, the linked
        /// customer's full name.
        /// </summary>
        public async static Task AddMdaCustomerNotificationAsync(MdaCustomer _MdaCustomer, CrudAction MyCrudAction)
        {
            string ClName = Utils.GetClientName();

            string eAdd = "", sAdd = "";
            (eAdd, sAdd) = await Utils.GetEmailSmsAddress(_MdaCustomer._TableName, _MdaCustomer.EntryID, eAdd, sAdd);

            if (eAdd != "")
            {
                string MailBody = "";

                MailBody = MailBody + "PIN::: " + _MdaCustomer.EntryID + "<br />";
                if (MyCrudAction==CrudAction.Create)  MailBody = MailBody + "AddedBy: <b>" + _MdaCustomer.CreatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Edit)  MailBody = MailBody + "UpdatedBy: <b>" + _MdaCustomer.UpdatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Delete)  MailBody = MailBody + "DeletedBy: <b>" + _MdaCustomer.UpdatedBy + "</b> <br />";
                
                MailBody = MailBody + "CustomerName:: " + _MdaCustomer.CustomerName + "<br />";
    // CustomerFK is checked before CustomerCustomerFK is dereferenced, so a record without a link
    // key still gets a mail, just without the Customer lines.
    if (_MdaCustomer.CustomerFK != null) {
                if(_MdaCustomer.CustomerCustomerFK.CorporateFK != null) MailBody = MailBody + "Customer:: " + _MdaCustomer.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br />";
                if(_MdaCustomer.CustomerCustomerFK.NoncorporateFK != null) MailBody = MailBody + "Customer:: " + _MdaCustomer.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br />";
    }
                if (_MdaCustomer.SysRef != null) MailBody = MailBody + "SysRef:: " + _MdaCustomer.SysRef + "<br />";

                string  fromAdd =eAdd;
                string toAdd =  await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromAdd, toAdd, "", "", MailBody, "" + ClName.ToUpper() + ": MdaCustomer Notification Message", true, "");
                fromAdd = null;
                toAdd = null;
                MailBody = null;

            }
            if (sAdd != "")
            {
               await  Utils.SendSMS(sAdd, "Hello From " + ClName + ",\n We have a new ( MdaCustomer Notification ) Message, Thank You.", "", "913", "", "");
            }
        }

        /// <summary>
        /// Same flow, with a body that lists OfficerName and, only when it is not null, Phone.
        /// </summary>
        public async static Task AddMdaOfficerNotificationAsync(MdaOfficer _MdaOfficer, CrudAction MyCrudAction)
        {
            string ClName = Utils.GetClientName();

            string eAdd = "", sAdd = "";
            (eAdd, sAdd) = await Utils.GetEmailSmsAddress(_MdaOfficer._TableName, _MdaOfficer.EntryID, eAdd, sAdd);

            if (eAdd != "")
            {
                string MailBody = "";

                MailBody = MailBody + "PIN::: " + _MdaOfficer.EntryID + "<br />";
                if (MyCrudAction==CrudAction.Create)  MailBody = MailBody + "AddedBy: <b>" + _MdaOfficer.CreatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Edit)  MailBody = MailBody + "UpdatedBy: <b>" + _MdaOfficer.UpdatedBy + "</b> <br />";
                if (MyCrudAction==CrudAction.Delete)  MailBody = MailBody + "DeletedBy: <b>" + _MdaOfficer.UpdatedBy + "</b> <br />";
                
                MailBody = MailBody + "OfficerName:: " + _MdaOfficer.OfficerName + "<br />";
                if(_MdaOfficer.Phone != null) MailBody = MailBody + "Phone:: " + _MdaOfficer.Phone + "<br />";

                string  fromAdd =eAdd;
                string toAdd =  await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromAdd, toAdd, "", "", MailBody, "" + ClName.ToUpper() + ": MdaOfficer Notification Message", true, "");
                fromAdd = null;
                toAdd = null;
                MailBody = null;

            }
            if (sAdd != "")
            {
               await  Utils.SendSMS(sAdd, "Hello From " + ClName + ",\n We have a new ( MdaOfficer Notification ) Message, Thank You.", "", "913", "", "");
            }
        }

	}
}
