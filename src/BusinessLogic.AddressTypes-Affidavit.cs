/*
 * Builds and sends change notifications for address-type, town, street and street-valuation
 * records, and holds dispatch hooks for those records and for affidavits. Each ...EmailSendOut
 * method asks Utils.GetEmailSmsAddress for the email and SMS recipients of the record's table and
 * entry. It then sends an email whose subject lists the record's fields, or an SMS naming the
 * client, or both, or neither. The Get...EmailSendOut hooks decide per action whether to notify:
 * streets only on Create, affidavits only on Create through NotifyAfterPost, and the rest never.
 * No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about an address-type change. The subject carries the entry id, the acting user
        /// and the AddressType value; the SMS carries only the client name.
        /// </summary>
        public async Task AddressTypeEmailSendOut(AddressTypes model, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            // Both start empty and are replaced by the tuple returned below. An empty string
            // afterwards means that channel has no recipient, so the matching send is skipped.
            string toEAddress = "";
            string toSmsAddress = "";
            (toEAddress, toSmsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toEAddress, toSmsAddress);
            // Email and SMS are checked independently, so a record may produce one, both or no
            // messages.
            if (toEAddress != "")
            {

                // The subject is built by appending pieces. Each field is wrapped between its own
                // OTWB.B prefix and the shared OTWB.B(1490130) piece, e.g. EntryID 42 contributes
                // "42" between them.
                string subject = OTWB.B(3507671);
                subject = subject + OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                // Only one of these three branches can match. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy; any other action value adds no user part.
                if (crudAction == Utils.CrudAction.Create) subject = subject + OTWB.B(2951041) + model.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) subject = subject + OTWB.B(2951066) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) subject = subject + OTWB.B(2951089) + model.UpdatedBy.ToString() + OTWB.B(1490130);

                subject = subject + OTWB.B(2974762) + model.AddressType + OTWB.B(1490130);

                string toAddress = toEAddress;
                // The sender address is looked up only inside this branch, so no lookup happens
                // when there is no email recipient.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                // The body uses the client name in upper case, while the SMS below uses it
                // unchanged.
                await Utils.SendMail(toAddress, fromAddress, "", "", subject, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3507811), true);
            }
            if (toSmsAddress != "")
            {
                await Utils.SendSMS(toSmsAddress, OTWB.B(3507838) + clientName + OTWB.B(2951288));

            }
        }
        /// <summary>
        /// Same flow as the address-type notice, with town fields in the subject.
        /// </summary>
        public async Task AddressTownEmailSendOut(AddressTown model, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            string toEAddress = "";
            string toSmsAddress = "";
            (toEAddress, toSmsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toEAddress, toSmsAddress);
            if (toEAddress != "")
            {

                string subject = OTWB.B(3507397);
                subject = subject + OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) subject = subject + OTWB.B(2951041) + model.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) subject = subject + OTWB.B(2951066) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) subject = subject + OTWB.B(2951089) + model.UpdatedBy.ToString() + OTWB.B(1490130);

                // AddressStateFK and TownName are always appended. LGA and SysRef are appended
                // only when they are not null, so absent values leave no empty label in the
                // subject.
                subject = subject + OTWB.B(3038231) + model.AddressStateFK + OTWB.B(1490130);
                if (model.LGA != null) subject = subject + OTWB.B(3507535) + model.LGA + OTWB.B(1490130);
                subject = subject + OTWB.B(3507546) + model.TownName + OTWB.B(1490130);
                if (model.SysRef != null) subject = subject + OTWB.B(2951187) + model.SysRef + OTWB.B(1490130);

                string toAddress = toEAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toAddress, fromAddress, "", "", subject, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3507569), true);
            }
            if (toSmsAddress != "")
            {
                await Utils.SendSMS(toSmsAddress, OTWB.B(3507594) + clientName + OTWB.B(2951288));

            }
        }
        /// <summary>
        /// Same flow, with street fields. AddressTownFK and StreetAreaName are always included, and
        /// every later field only when it has a value.
        /// </summary>
        public async Task AddressStreetEmailSendOut(AddressStreet model, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            string toEAddress = "";
            string toSmsAddress = "";
            (toEAddress, toSmsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toEAddress, toSmsAddress);
            if (toEAddress != "")
            {

                string subject = OTWB.B(3506372);
                subject = subject + OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) subject = subject + OTWB.B(2951041) + model.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) subject = subject + OTWB.B(2951066) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) subject = subject + OTWB.B(2951089) + model.UpdatedBy.ToString() + OTWB.B(1490130);

                subject = subject + OTWB.B(2976617) + model.AddressTownFK + OTWB.B(1490130);
                subject = subject + OTWB.B(2976646) + model.StreetAreaName + OTWB.B(1490130);
                if (model.GoogleStreetName != null) subject = subject + OTWB.B(2977690) + model.GoogleStreetName + OTWB.B(1490130);
                if (model.ZipCode != null) subject = subject + OTWB.B(2976683) + model.ZipCode + OTWB.B(1490130);
                if (model.SysRef != null) subject = subject + OTWB.B(2951187) + model.SysRef + OTWB.B(1490130);
                // The null check guards .Value, which would throw on an empty nullable. Each
                // numeric field here is formatted with the same OTWB.B(1485974) format string.
                if (model.AdjoiningStreet1 != null) subject = subject + OTWB.B(3499679) + model.AdjoiningStreet1.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.AdjoiningStreet2 != null) subject = subject + OTWB.B(3499718) + model.AdjoiningStreet2.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.PreviousStreetNameFK != null) subject = subject + OTWB.B(3506514) + model.PreviousStreetNameFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.AdjoiningCount != null) subject = subject + OTWB.B(3506559) + model.AdjoiningCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (model.AddressStreetAdjoinFK != null) subject = subject + OTWB.B(3506594) + model.AddressStreetAdjoinFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                string toAddress = toEAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toAddress, fromAddress, "", "", subject, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3506641), true);
            }
            if (toSmsAddress != "")
            {
                await Utils.SendSMS(toSmsAddress, OTWB.B(3506670) + clientName + OTWB.B(2951288));

            }
        }
        /// <summary>
        /// Same flow, for a street valuation. AddressStreetFK and ValuationYear are always listed,
        /// and each average price or rent only when present.
        /// </summary>
        public async Task AddressStreetValuationEmailSendOut(AddressStreetValuation model, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            string toEAddress = "";
            string toSmsAddress = "";
            (toEAddress, toSmsAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, toEAddress, toSmsAddress);
            if (toEAddress != "")
            {

                string subject = OTWB.B(3506751);
                subject = subject + OTWB.B(2951020) + model.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) subject = subject + OTWB.B(2951041) + model.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) subject = subject + OTWB.B(2951066) + model.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) subject = subject + OTWB.B(2951089) + model.UpdatedBy.ToString() + OTWB.B(1490130);

                subject = subject + OTWB.B(3376872) + model.AddressStreetFK + OTWB.B(1490130);
                subject = subject + OTWB.B(3502782) + model.ValuationYear + OTWB.B(1490130);
                // The four per-square-meter averages are optional and are appended with their
                // default string form, not the explicit format used for street numbers.
                if (model.AverageLandRentPerSquareMeter != null) subject = subject + OTWB.B(3506913) + model.AverageLandRentPerSquareMeter + OTWB.B(1490130);
                if (model.AverageLandSalesPricePerSquareMeter != null) subject = subject + OTWB.B(3506986) + model.AverageLandSalesPricePerSquareMeter + OTWB.B(1490130);
                if (model.AveragePropertyRentPerSquareMeter != null) subject = subject + OTWB.B(3507073) + model.AveragePropertyRentPerSquareMeter + OTWB.B(1490130);
                if (model.AveragePropertySalesPricePerSquareMeter != null) subject = subject + OTWB.B(3507154) + model.AveragePropertySalesPricePerSquareMeter + OTWB.B(1490130);
                if (model.SysRef != null) subject = subject + OTWB.B(2951187) + model.SysRef + OTWB.B(1490130);

                string toAddress = toEAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toAddress, fromAddress, "", "", subject, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3507249), true);
            }
            if (toSmsAddress != "")
            {
                await Utils.SendSMS(toSmsAddress, OTWB.B(3507296) + clientName + OTWB.B(2951288));

            }
        }
        /// <summary>
        /// Completes without sending anything for any action. AddressTypeEmailSendOut is not
        /// reached from here.
        /// </summary>
        public async Task GetAddressTypeEmailSendOut(AddressTypes model, Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Only a Create triggers NotifyAfterPost, passing an empty string and false. Edit and
        /// Delete send nothing.
        /// </summary>
        public async Task GetAffidavitEmailSendOut(Affidavit model, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create)
                await NotifyAfterPost(model, crudAction, "", false);
        }
        /// <summary>
        /// Completes without notifying for any action.
        /// </summary>
        public async Task GetAddressTownEmailSendOut(AddressTown model, Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Forwards only Create to AddressStreetEmailSendOut. The Edit and Delete subject branches
        /// there are therefore not reached through this path.
        /// </summary>
        public async Task GetAddressStreetEmailSendOut(AddressStreet model, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create)
                await AddressStreetEmailSendOut(model, crudAction);
        }
        /// <summary>
        /// Completes without notifying for any action. AddressStreetValuationEmailSendOut is not
        /// called from here.
        /// </summary>
        public async Task GetAddressStreetValuationEmailSendOut(AddressStreetValuation model, Utils.CrudAction crudAction)
        {
        }
    }
}
