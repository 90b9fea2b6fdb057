/*
 * Builds and sends record-change notices for several entity types as part of the partial
 * BusinessLogic class. Each Notify or Alert method asks Utils.GetEmailSmsAddress for the
 * recipients tied to the entity's table name and EntryID. It then assembles a plain-text body from
 * Constv._ table entries and the entity's fields, mails it with the current user's address as
 * sender, and sends a short SMS if a number came back. The bank-payment-beneficiary notice instead
 * mails fixed table-entry addresses, with no lookup and no SMS. The Check methods here have empty
 * bodies, so awaiting them completes at once.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public partial class BusinessLogic
    {

        /// <summary>
        /// The email and SMS branches are independent, so either, both or neither may go out
        /// depending on which lookup results are non-empty. They are awaited in sequence with the
        /// email first, so an exception from GetUserEmail or SendMail means the SMS is never sent.
        /// </summary>
        public static async Task FsVehicleCrudAlert(FsVehicle entity, Utils.CrudAction action, string details = "", bool isSilent = false)
        {
            string clientName = Utils.GetClientName();
            // Both start as empty strings so that a lookup that finds nothing leaves "" behind,
            // and the matching branch below is skipped.
            string emailAddress = "", smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            // An empty address means no mail is built at all, so GetUserEmail is not called
            // either.
            if (emailAddress != "") {
                string body = Constv._[2952519];
                // Every body line is closed by the same separator entry, 1490130, so any new field
                // added here should end with it too.
                body += Constv._[2951020] + entity.EntryID.ToString() + Constv._[1490130];

                // At most one of these three lines fires. Create reports CreatedBy, while Edit and
                // Delete both report UpdatedBy. For example, Edit with UpdatedBy 7 appends the
                // edit label followed by 7. Any other action value adds no user line.
                if (action == Utils.CrudAction.Create) body += Constv._[2951041] + entity.CreatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Edit) body += Constv._[2951066] + entity.UpdatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Delete) body += Constv._[2951089] + entity.UpdatedBy.ToString() + Constv._[1490130];


                body += Constv._[2952653] + entity.PlateNumber + Constv._[1490130];
                body += Constv._[2951114] + entity.FsOwnerFK.ToString() + Constv._[1490130];
                body += Constv._[2952682] + entity.TankCapacity.ToString() + Constv._[1490130];
                body += Constv._[2952713] + entity.PassengerCapacity.ToString() + Constv._[1490130];
                // VehicleModelFK is nullable, so it is checked before the cast to int. The cast
                // would throw on null, and the format entry 1485974 is applied only to a real
                // value.
                if (entity.VehicleModelFK != null) {
                    body += Constv._[2952754] + ((int)entity.VehicleModelFK).ToString(Constv._[1485974]) + Constv._[1490130];
                }
                // A null SysRef drops the whole line, but an empty SysRef still adds its label
                // with nothing after it.
                if (entity.SysRef != null) body += Constv._[2951187] + entity.SysRef + Constv._[1490130];



                string toAddress = emailAddress;
                // The sender is resolved only inside this branch, after the address check, so it
                // is looked up just when a mail will actually be sent.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is table entry 1490557, then the client name in upper case, then a
                // vehicle-specific suffix entry. The empty strings and true are passed through
                // unchanged.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, Constv._[1490557] + clientName.ToUpper() + Constv._[2952785], true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsNumber != "") {
                // The SMS text holds only the client name between two table entries, with none of
                // the entity's fields, so it carries less than the email.
                await Utils.SendSMS(smsNumber, Constv._[2952806] + clientName + Constv._[2951288], "", Constv._[9421]);

            }

        }

        /// <summary>
        /// Builds the same body, subject and SMS as FsVehicleCrudAlert above, step for step. A
        /// change to either one leaves the two notices different unless it is made in both.
        /// </summary>
        public static async Task FsVehicleCrudNotify(FsVehicle entity, Utils.CrudAction action, string details = "", bool isSilent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "") {
                string body = Constv._[2952519];
                body += Constv._[2951020] + entity.EntryID.ToString() + Constv._[1490130];

                if (action == Utils.CrudAction.Create) body += Constv._[2951041] + entity.CreatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Edit) body += Constv._[2951066] + entity.UpdatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Delete) body += Constv._[2951089] + entity.UpdatedBy.ToString() + Constv._[1490130];


                body += Constv._[2952653] + entity.PlateNumber + Constv._[1490130];
                body += Constv._[2951114] + entity.FsOwnerFK.ToString() + Constv._[1490130];
                body += Constv._[2952682] + entity.TankCapacity.ToString() + Constv._[1490130];
                body += Constv._[2952713] + entity.PassengerCapacity.ToString() + Constv._[1490130];
                if (entity.VehicleModelFK != null) {
                    body += Constv._[2952754] + ((int)entity.VehicleModelFK).ToString(Constv._[1485974]) + Constv._[1490130];
                }
                if (entity.SysRef != null) body += Constv._[2951187] + entity.SysRef + Constv._[1490130];



                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, Constv._[1490557] + clientName.ToUpper() + Constv._[2952785], true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsNumber != "") {
                await Utils.SendSMS(smsNumber, Constv._[2952806] + clientName + Constv._[2951288], "", Constv._[9421]);

            }

        }

        public static async Task BankPaymentBeneficiariesCrudCheck(BankPaymentBeneficiaries entity, Utils.CrudAction action, string details = "", bool isSilent = false) {
        }

        /// <summary>
        /// Unlike the other notices, this one does no recipient lookup and has no empty-address
        /// guard. It always builds and sends one mail and never an SMS.
        /// </summary>
        public static async Task BankPaymentBeneficiariesCrudNotify(BankPaymentBeneficiaries entity, Utils.CrudAction action, string details = "", bool isSilent = false)
        {
            string body = "";
            body = Constv._[2952879];
            body += Constv._[2951020] + entity.EntryID.ToString() + Constv._[1490130];

            if (action == Utils.CrudAction.Create) body += Constv._[2951041] + entity.CreatedBy.ToString() + Constv._[1490130];
            if (action == Utils.CrudAction.Edit) body += Constv._[2951066] + entity.UpdatedBy.ToString() + Constv._[1490130];
            if (action == Utils.CrudAction.Delete) body += Constv._[2951089] + entity.UpdatedBy.ToString() + Constv._[1490130];

            // BankPaymentFK and Beneficiary are appended with a plain ToString(), while Amount
            // below uses the shared number format entry 1485974.
            body += Constv._[2953045] + entity.BankPaymentFK.ToString() + Constv._[1490130];
            body += Constv._[2953074] + entity.Beneficiary.ToString() + Constv._[1490130];
            body += Constv._[2953101] + entity.Amount.ToString(Constv._[1485974]) + Constv._[1490130];
            // Notes and SysRef are each added only when they are non-null.
            if (entity.Notes != null) body += Constv._[2953118] + entity.Notes + Constv._[1490130];
            if (entity.SysRef != null) body += Constv._[2951187] + entity.SysRef + Constv._[1490130];



            string clientName = Utils.GetClientName();
            string fromAddress = await CommonBusinessLogic.GetUserEmail();
            // Both the recipient and the third argument are fixed table entries rather than lookup
            // results. Only the sender depends on the current user.
            await Utils.SendMail(Constv._[2953133], fromAddress, Constv._[2953162], "", body, Constv._[1490557] + clientName.ToUpper() + Constv._[2953199], true);

            fromAddress = null;
        }

        public static async Task FuelTypeCrudCheck(FuelType entity, Utils.CrudAction action, string details = "", bool isSilent = false) {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS pattern as the vehicle notices, but the body
        /// carries only the audit lines and FuelTypeName.
        /// </summary>
        public static async Task FuelTypeCrudNotify(FuelType entity, Utils.CrudAction action, string details = "", bool isSilent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "") {
                string body = Constv._[2953250];
                body += Constv._[2951020] + entity.EntryID.ToString() + Constv._[1490130];

                if (action == Utils.CrudAction.Create) body += Constv._[2951041] + entity.CreatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Edit) body += Constv._[2951066] + entity.UpdatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Delete) body += Constv._[2951089] + entity.UpdatedBy.ToString() + Constv._[1490130];

                body += Constv._[2953382] + entity.FuelTypeName + Constv._[1490130];


                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, Constv._[1490557] + clientName.ToUpper() + Constv._[2953415], true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsNumber != "") {
                await Utils.SendSMS(smsNumber, Constv._[2953434] + clientName + Constv._[2951288], "", Constv._[9421]);

            }

        }

        public static async Task BankAccountChargesCrudCheck(BankAccountCharges entity, Utils.CrudAction action, string details = "", bool isSilent = false) {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS pattern, but has the longest body. Several
        /// optional rate and charge fields each add a line only when set.
        /// </summary>
        public static async Task BankAccountChargesCrudNotify(BankAccountCharges entity, Utils.CrudAction action, string details = "", bool isSilent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "") {
                string body = Constv._[2953505];
                body += Constv._[2951020] + entity.EntryID.ToString() + Constv._[1490130];

                if (action == Utils.CrudAction.Create) body += Constv._[2951041] + entity.CreatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Edit) body += Constv._[2951066] + entity.UpdatedBy.ToString() + Constv._[1490130];
                if (action == Utils.CrudAction.Delete) body += Constv._[2951089] + entity.UpdatedBy.ToString() + Constv._[1490130];

                body += Constv._[2953659] + entity.CustomerBankAccountFK.ToString() + Constv._[1490130];
                // DateStarted is always written. Both dates use the same format entry, 2953735, so
                // started and stopped dates read alike.
                body += Constv._[2953706] + entity.DateStarted.ToString(Constv._[2953735]) + Constv._[1490130];
                if (entity.DateStopped != null) {
                    body += Constv._[2953738] + ((DateTime)entity.DateStopped).ToString(Constv._[2953735]) + Constv._[1490130];
                }
                // Each nullable decimal is checked before its cast, because casting a null would
                // throw. Every rate is rendered with the shared number format entry 1485974.
                if (entity.COTRate != null) {
                    body += Constv._[2953767] + ((decimal)entity.COTRate).ToString(Constv._[1485974]) + Constv._[1490130];
                }
                if (entity.DebitInterestRate != null) {
                    body += Constv._[2953788] + ((decimal)entity.DebitInterestRate).ToString(Constv._[1485974]) + Constv._[1490130];
                }
                if (entity.CreditInterestRate != null) {
                    body += Constv._[2953831] + ((decimal)entity.CreditInterestRate).ToString(Constv._[1485974]) + Constv._[1490130];
                }
                // FixedMonthlyCharge is appended through ToString() on the nullable value. It
                // therefore gets default formatting, not the 1485974 format used for
                // FixedAnnualCharge and the rates.
                if (entity.FixedMonthlyCharge != null) body += Constv._[2953876] + entity.FixedMonthlyCharge.ToString() + Constv._[1490130];
                if (entity.FixedAnnualCharge != null) {
                    body += Constv._[2953921] + ((decimal)entity.FixedAnnualCharge).ToString(Constv._[1485974]) + Constv._[1490130];
                }
                if (entity.SysRef != null) body += Constv._[2951187] + entity.SysRef + Constv._[1490130];



                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, Constv._[1490557] + clientName.ToUpper() + Constv._[2953964], true);

                toAddress = null;
                fromAddress = null;
                body = null;
            }

            if (smsNumber != "") {
                // As in the other notices, the SMS carries only the client name wrapped in table
                // entries, and is sent whether or not an email went out.
                await Utils.SendSMS(smsNumber, Constv._[2954003] + clientName + Constv._[2951288], "", Constv._[9421]);

            }

        }

        public static async Task TagCrudCheck(Tag entity, Utils.CrudAction action, string details = "", bool isSilent = false) {
        }

    }

}
