/*
 * Runs before and after insert, update and delete for four address tables: AddressState,
 * AddressStreetAdjoin, AddressStreetList and AddressStreet. For the first three tables, each
 * Before hook calls the matching SendEmailAndSMS overload. That overload looks up mail and SMS
 * recipients for the record, then sends a mail listing the record's fields and a short SMS, each
 * only when its address is non-empty. AddressStreet adds CheckBusinessRules, which on insert and
 * update checks the street's two adjoining-street links against a level looked up for its town and
 * the logged-in user's rights, and throws an Exception to stop the change. Every After hook only
 * awaits a 7 millisecond delay.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Recipients come from GetEmailSmsAddress, keyed by the row's table name and EntryID. A
        /// mail goes out when the mail address is non-empty and an SMS when the SMS address is
        /// non-empty, so either, both or neither may be sent.
        /// </summary>
        private static async Task SendEmailAndSMS(AddressState obj, Utils.CrudAction CA, string Note = "", bool Flag = false)
        {
            // The client name is fetched before the lookup because both the mail's last argument
            // and the SMS text use it.
            var strClientName = GetClientName();

            // Both addresses start empty and are passed into the lookup, which hands back the pair
            // as a tuple; a value that stays empty suppresses that channel.
            var mailTo = "";
            var SMS_To = "";
            (mailTo, SMS_To) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, mailTo, SMS_To);
            
            if (mailTo != "")
            {
                // Subject is only the first part of the mail body; the text passed as SendMail's
                // last argument is built separately at the send call.
                var Subject = global::A.OTWB.B(3503275);

                // Each field is appended as a B call, then the value, then B(1490130), so every
                // entry ends with the same closing piece.
                var Msg = Subject + global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                // At most one of these three lines applies: Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy.
                if (CA == CrudAction.Create) Msg += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Edit) Msg += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Delete) Msg += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // CountryName is read through the AddressCountryAddressCountryFK object, so that
                // object must be populated when the hook runs.
                Msg += global::A.OTWB.B(3037236) + obj.AddressCountryAddressCountryFK.CountryName + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(3503415) + obj.StateName + global::A.OTWB.B(1490130);
                // SysRef is optional and is appended only when not null.
                if (obj.SysRef != null) Msg += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);

                var senderEmail = mailTo;
                var senderName = await CommonBusinessLogic.GetUserEmail();
                // mailTo goes in as the first argument and the current user's email from
                // GetUserEmail as the second; the last argument joins the upper-cased client name
                // with table-specific pieces.
                await SendMail(senderEmail, senderName, "", "", Msg, global::A.OTWB.B(1490557) + strClientName.ToUpper() + global::A.OTWB.B(3503440));
                senderEmail = null;
                senderName = null;
                Msg = null;
            }


            if (SMS_To != "") // Leave empty to disable SMS feature
            {
                // The SMS carries only the client name between two B pieces, none of the record's
                // fields.
                var strMessage = global::A.OTWB.B(3503467) + strClientName + global::A.OTWB.B(2951288);

                await SendSMS(SMS_To, strMessage, "", global::A.OTWB.B(9421));
            }
        }


        /// <summary>
        /// The AddressState Before hooks only send the notice, tagged Create, Edit or Delete; no
        /// business rules are checked for this table.
        /// </summary>
        public static async Task AddressState_BeforeInsert(AddressState obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Create);
        }


        /// <summary>
        /// Does nothing beyond awaiting a 7 millisecond delay, as every After hook in this file
        /// does.
        /// </summary>
        public static async Task AddressState_AfterInsert(AddressState obj)
        {
            await Task.Delay(7);
        }


        public static async Task AddressState_BeforeUpdate(AddressState obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Edit);
        }


        public static async Task AddressState_AfterUpdate(AddressState obj)
        {
            await Task.Delay(7);
        }


        public static async Task AddressState_BeforeDelete(AddressState obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Delete);
        }


        public static async Task AddressState_AfterDelete(AddressState obj)
        {
            await Task.Delay(7);
        }


        private static async Task CheckBusinessRules(AddressStreetAdjoin obj, Utils.CrudAction CA)
        {
        }


        /// <summary>
        /// Same flow as the AddressState overload; the body lists the three Adjoin values and, when
        /// present, SysRef and AdjoinCount.
        /// </summary>
        private static async Task SendEmailAndSMS(AddressStreetAdjoin obj, Utils.CrudAction CA, string Note = "", bool Flag = false)
        {
            var strClientName = GetClientName();

            var mailTo = "";
            var SMS_To = "";
            (mailTo, SMS_To) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, mailTo, SMS_To);

            if (mailTo != "")
            {
                var Subject = global::A.OTWB.B(3503546);

                var Msg = Subject + global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Create) Msg += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Edit) Msg += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Delete) Msg += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(3503702) + obj.Adjoin0.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(3503721) + obj.Adjoin1.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(3503740) + obj.Adjoin2.ToString() + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) Msg += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                // AdjoinCount is nullable: when set, its Value is formatted with the format from
                // B(1485974), and when null the line is skipped.
                if (obj.AdjoinCount != null) Msg += global::A.OTWB.B(3503759) + obj.AdjoinCount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                var senderEmail = mailTo;
                var senderName = await CommonBusinessLogic.GetUserEmail();
                // Only the closing piece of the last argument and the Subject piece differ from
                // the other overloads' mail calls.
                await SendMail(senderEmail, senderName, "", "", Msg, global::A.OTWB.B(1490557) + strClientName.ToUpper() + global::A.OTWB.B(3503788));
                senderEmail = null;
                senderName = null;
                Msg = null;
            }


            if (SMS_To != "") // Leave empty to disable SMS feature
            {
                var strMessage = global::A.OTWB.B(3503829) + strClientName + global::A.OTWB.B(2951288);

                await SendSMS(SMS_To, strMessage, "", global::A.OTWB.B(9421));
            }
        }


        /// <summary>
        /// The AddressStreetAdjoin Before hooks send the notice for insert, update and delete; its
        /// CheckBusinessRules overload is not called from them.
        /// </summary>
        public static async Task AddressStreetAdjoin_BeforeInsert(AddressStreetAdjoin obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Create);
        }


        public static async Task AddressStreetAdjoin_AfterInsert(AddressStreetAdjoin obj)
        {
            await Task.Delay(7);
        }

        /// <summary>
        /// Edit makes the notice report UpdatedBy rather than CreatedBy.
        /// </summary>
        public static async Task AddressStreetAdjoin_BeforeUpdate(AddressStreetAdjoin obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Edit);
        }


        public static async Task AddressStreetAdjoin_AfterUpdate(AddressStreetAdjoin obj)
        { 
            await Task.Delay(7);
        }

        public static async Task AddressStreetAdjoin_BeforeDelete(AddressStreetAdjoin obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Delete);
        }


        public static async Task AddressStreetAdjoin_AfterDelete(AddressStreetAdjoin obj)
        {
            await Task.Delay(7);
        }


        private static async Task CheckBusinessRules(AddressStreetList obj, Utils.CrudAction CA)
        {
        }


        /// <summary>
        /// Same flow again; this overload starts its body with the same Subject piece as the
        /// AddressStreet overload.
        /// </summary>
        private static async Task SendEmailAndSMS(AddressStreetList obj, Utils.CrudAction CA, string Note = "", bool Flag = false)
        {
            var strClientName = GetClientName();

            var mailTo = "";
            var SMS_To = "";
            (mailTo, SMS_To) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, mailTo, SMS_To);

            if (mailTo != "")
            {
                var Subject = global::A.OTWB.B(3503924);

                var Msg = Subject + global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Create) Msg += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Edit) Msg += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Delete) Msg += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // AddressTownFK, StreetAreaName, Lat and Lng are always listed. GoogleStreetName
                // and AddressStreetFK are listed only when not null, and AddressStreetFK is
                // formatted with B(1485974).
                Msg += global::A.OTWB.B(2976617) + obj.AddressTownFK.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(2976646) + obj.StreetAreaName + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(2951787) + obj.Lat.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(2951798) + obj.Lng.ToString() + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) Msg += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                if (obj.GoogleStreetName != null) Msg += global::A.OTWB.B(2977690) + obj.GoogleStreetName + global::A.OTWB.B(1490130);
                if (obj.AddressStreetFK != null) Msg += global::A.OTWB.B(3376872) + obj.AddressStreetFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                var senderEmail = mailTo;
                var senderName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(senderEmail, senderName, "", "", Msg, global::A.OTWB.B(1490557) + strClientName.ToUpper() + global::A.OTWB.B(3504076));
                senderEmail = null;
                senderName = null;
                Msg = null;
            }


            if (SMS_To != "") // Leave empty to disable SMS feature
            {
                var strMessage = global::A.OTWB.B(3504113) + strClientName + global::A.OTWB.B(2951288);

                await SendSMS(SMS_To, strMessage, "", global::A.OTWB.B(9421));
            }
        }


        /// <summary>
        /// The AddressStreetList hooks mirror the AddressStreetAdjoin ones: a notice on every
        /// Before hook, a delay on every After hook.
        /// </summary>
        public static async Task AddressStreetList_BeforeInsert(AddressStreetList obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Create);
        }


        public static async Task AddressStreetList_AfterInsert(AddressStreetList obj)
        {
            await Task.Delay(7);
        }


        public static async Task AddressStreetList_BeforeUpdate(AddressStreetList obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Edit);
        }


        public static async Task AddressStreetList_AfterUpdate(AddressStreetList obj)
        {
            await Task.Delay(7);
        }


        public static async Task AddressStreetList_BeforeDelete(AddressStreetList obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Delete);
        }


        public static async Task AddressStreetList_AfterDelete(AddressStreetList obj)
        {
            await Task.Delay(7);
        }


        /// <summary>
        /// Checks an AddressStreet's two adjoining-street links and throws an Exception on the
        /// first broken rule; returning normally lets the change go ahead. Delete skips every
        /// check.
        /// </summary>
        private static async Task CheckBusinessRules(AddressStreet obj, Utils.CrudAction CA)
        {
            if (CA == CrudAction.Delete)
                return;
            // The self-reference and back-reference checks run only when EntryID is above 0; with
            // 0 or less they are skipped, but the level checks below still run.
            if (obj.EntryID > 0)
            {
                // A street may not list itself in either adjoining slot.
                if (obj.AdjoiningStreet1 != null && obj.AdjoiningStreet1 == obj.EntryID)
                    throw new Exception(global::A.OTWB.B(3504204));
                if (obj.AdjoiningStreet2 != null && obj.AdjoiningStreet2 == obj.EntryID)
                    throw new Exception(global::A.OTWB.B(3504275));
                // Inside this block both adjoining streets must be set and distinct. If either is
                // null, the else branch throws, so an existing record with only one neighbour
                // fails here whatever its level.
                if (obj.AdjoiningStreet1 != null && obj.AdjoiningStreet2 != null)
                {
                    if (obj.AdjoiningStreet2 == obj.AdjoiningStreet1)
                        throw new Exception(global::A.OTWB.B(3504346));
                }
                else
                    throw new Exception(global::A.OTWB.B(3504441));
                // Neither neighbour may point back to this street in either of its own slots. For
                // example, if street 5 lists 8 as AdjoiningStreet1 and street 8 lists 5 as
                // AdjoiningStreet2, the second check throws.
                if (obj.AddressStreetAdjoiningStreet1.AdjoiningStreet1 != null && obj.AddressStreetAdjoiningStreet1.AdjoiningStreet1 == obj.EntryID)
                {
                    throw new Exception(global::A.OTWB.B(3504526));
                }
                if (obj.AddressStreetAdjoiningStreet1.AdjoiningStreet2 != null && obj.AddressStreetAdjoiningStreet1.AdjoiningStreet2 == obj.EntryID)
                {
                    throw new Exception(global::A.OTWB.B(3504619));
                }
                if (obj.AddressStreetAdjoiningStreet2.AdjoiningStreet1 != null && obj.AddressStreetAdjoiningStreet2.AdjoiningStreet1 == obj.EntryID)
                {
                    throw new Exception(global::A.OTWB.B(3504712));
                }
                if (obj.AddressStreetAdjoiningStreet2.AdjoiningStreet2 != null && obj.AddressStreetAdjoiningStreet2.AdjoiningStreet2 == obj.EntryID)
                {
                    throw new Exception(global::A.OTWB.B(3504805));
                }
            }
            // The login user is fetched first because both tier checks below may read IsAdmin and
            // Email.
            var userData = await CommonBusinessLogic.GetLoginUser();
            // The level comes from an integer query built by appending the town key to B(3504898);
            // a null result counts as 0, the lowest tier.
            var DutyPosLvl = await Utils.GetDT_IntNVAsync(global::A.OTWB.B(3504898) + obj.AddressTownFK);
            var HierarchicalLvl = DutyPosLvl == null ? 0 : (int)DutyPosLvl;
            // Below 10, no adjoining checks run and only an admin or the matched email may
            // proceed. From 10, a valid AdjoiningStreet1 is required, and from 20 a valid
            // AdjoiningStreet2 as well. A non-admin without the matched email is rejected at every
            // level under 20.
            if (HierarchicalLvl < 10)
            {
                // The login email is lower-cased before the comparison, so its case does not
                // affect the match.
                if (userData.IsAdmin || userData.Email.ToLower() == global::A.OTWB.B(3505074))
                    return;
                throw new Exception(global::A.OTWB.B(3505123) + obj.ToString());
            }
            else if (obj.AdjoiningStreet1 is null)
            {
                throw new Exception(global::A.OTWB.B(3505244));
            }
            else if (obj.AdjoiningStreet1 != null)
            {
                // AdjoiningStreet1 must have a different StreetAreaName and the same AddressTownFK
                // as this street; the town error names both towns through
                // GetAddressTownFromStreet.
                if (obj.StreetAreaName == obj.AddressStreetAdjoiningStreet1.StreetAreaName)
                {
                    throw new Exception(global::A.OTWB.B(3505410) + obj.StreetAreaName);
                }
                if (obj.AddressTownFK != obj.AddressStreetAdjoiningStreet1.AddressTownFK)
                {
                    throw new Exception(global::A.OTWB.B(3505527) + CommonBusinessLogic.GetAddressTownFromStreet(obj.AddressStreetAdjoiningStreet1) + global::A.OTWB.B(3505580) + CommonBusinessLogic.GetAddressTownFromStreet(obj));
                }
            }
            // Reached only when the level is at least 10 and AdjoiningStreet1 passed. At level 15,
            // an admin returns here and anyone else gets an exception; at level 25, the
            // AdjoiningStreet2 rules follow.
            if (HierarchicalLvl < 20)
            {
                if (userData.IsAdmin || userData.Email.ToLower() == global::A.OTWB.B(3505074))
                    return;
                throw new Exception(global::A.OTWB.B(3505639) + obj.ToString());
            }
            else if (obj.AdjoiningStreet2 is null)
            {
                throw new Exception(global::A.OTWB.B(3505760));
            }
            else if (obj.AdjoiningStreet1 != null && obj.AdjoiningStreet2 != null && obj.AdjoiningStreet2 == obj.AdjoiningStreet1)
            {
                throw new Exception(global::A.OTWB.B(3506012));
            }
            else if (obj.AdjoiningStreet2 != null)
            {
                // AdjoiningStreet2 gets the same name and town rules as AdjoiningStreet1.
                if (obj.StreetAreaName == obj.AddressStreetAdjoiningStreet2.StreetAreaName)
                {
                    throw new Exception(global::A.OTWB.B(3506123) + obj.StreetAreaName);
                }
                if (obj.AddressTownFK != obj.AddressStreetAdjoiningStreet2.AddressTownFK)
                {
                    throw new Exception(global::A.OTWB.B(3506240) + CommonBusinessLogic.GetAddressTownFromStreet(obj.AddressStreetAdjoiningStreet2) + global::A.OTWB.B(3505580) + CommonBusinessLogic.GetAddressTownFromStreet(obj) + global::A.OTWB.B(3506293));
                }
            }
        }


        /// <summary>
        /// The mail body matches the AddressStreetList overload field for field; only the closing
        /// piece of the mail's last argument and the SMS text differ.
        /// </summary>
        private static async Task SendEmailAndSMS(AddressStreet obj, Utils.CrudAction CA, string Note = "", bool Flag = false)
        {
            var strClientName = GetClientName();

            var mailTo = "";
            var SMS_To = "";
            (mailTo, SMS_To) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, mailTo, SMS_To);
            
            if (mailTo != "")
            {
                var Subject = global::A.OTWB.B(3503924);

                var Msg = Subject + global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Create) Msg += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Edit) Msg += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == CrudAction.Delete) Msg += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                Msg += global::A.OTWB.B(2976617) + obj.AddressTownFK.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(2976646) + obj.StreetAreaName + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(2951787) + obj.Lat.ToString() + global::A.OTWB.B(1490130);
                Msg += global::A.OTWB.B(2951798) + obj.Lng.ToString() + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) Msg += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                if (obj.GoogleStreetName != null) Msg += global::A.OTWB.B(2977690) + obj.GoogleStreetName + global::A.OTWB.B(1490130);
                if (obj.AddressStreetFK != null) Msg += global::A.OTWB.B(3376872) + obj.AddressStreetFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                var senderEmail = mailTo;
                var senderName = await CommonBusinessLogic.GetUserEmail();
                await SendMail(senderEmail, senderName, "", "", Msg, global::A.OTWB.B(1490557) + strClientName.ToUpper() + global::A.OTWB.B(3555931));
                senderEmail = null;
                senderName = null;
                Msg = null;
            }


            if (SMS_To != "") // Leave empty to disable SMS feature
            {
                var strMessage = global::A.OTWB.B(3555952) + strClientName + global::A.OTWB.B(2951288);

                await SendSMS(SMS_To, strMessage, "", global::A.OTWB.B(9421));
            }
        }


        public static async Task AddressStreet_BeforeInsert(AddressStreet obj)
        {
            // Insert runs only the adjoining-street rules and sends no notice. Update runs the
            // rules and sends a notice; delete sends a notice but does not run the rules.
            await CheckBusinessRules(obj, Utils.CrudAction.Create);
        }


        public static async Task AddressStreet_AfterInsert(AddressStreet obj)
        {
            await Task.Delay(7);
        }


        /// <summary>
        /// The rules run first, so a rejected update throws before any mail or SMS is sent.
        /// </summary>
        public static async Task AddressStreet_BeforeUpdate(AddressStreet obj)
        {
            await CheckBusinessRules(obj, Utils.CrudAction.Edit);
            await SendEmailAndSMS(obj, Utils.CrudAction.Edit);
        }


        public static async Task AddressStreet_AfterUpdate(AddressStreet obj)
        { 
            await Task.Delay(7);
        }


        /// <summary>
        /// Delete sends the notice without calling CheckBusinessRules, whose Delete branch would
        /// return at once anyway.
        /// </summary>
        public static async Task AddressStreet_BeforeDelete(AddressStreet obj)
        {
            await SendEmailAndSMS(obj, Utils.CrudAction.Delete);
        }


        /// <summary>
        /// Like the other After hooks, this only awaits a 7 millisecond delay.
        /// </summary>
        public static async Task AddressStreet_AfterDelete(AddressStreet obj)
        {
            await Task.Delay(7);
        }
    }
}
