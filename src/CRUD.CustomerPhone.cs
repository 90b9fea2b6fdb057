/*
 * Updates, deletes and reads CustomerPhone rows. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then GetCurrent. GetCurrent reloads the row by EntryID,
 * requires exactly one match and an equal SysRowVersion, and, when the editor is not the creator,
 * checks Config, the creator's user data and a rights query. Update then compares every editable
 * field of the incoming phone with the stored copy and sends only the differing ones, with the
 * EntryID key, in one Utils.K call. The read overloads append their arguments to text obtained
 * from global::A.OTWB.B and map the reader with DTO.CustomerPhone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Data;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each field is rendered through valNull on both sides and appended only when the two
        /// strings differ. For example, if only IsFaxLine flips, changes ends up with a single
        /// entry holding its new value.
        /// </summary>
        public static async Task<List<CustomerPhone>> Update(CustomerPhone phone)
        {
            await BusinessLogic.ValidateBeforePost(phone, Utils.CrudAction.Edit);
            string changes = "";
            string where = "";
            string newValue = "";
            string oldValue = "";
            CustomerPhone current;
            int intValue;
            // GetCurrent throws before any comparison when the row is missing, stale or refused by
            // the rights check. current is the stored copy that every field is compared against.
            current = await CRUD.GetCurrent(phone);
            intValue = phone.EntryID;
            // The key is built from phone.EntryID with the invariant culture and kept apart from
            // the changes text.
            newValue = Utils.valNull(intValue.ToString(CultureInfo.InvariantCulture), true);
            where += global::A.OTWB.B(1492638) + newValue;
            newValue = Utils.valNull(phone.CustomerFK.ToString(), true);
            oldValue = Utils.valNull(current.CustomerFK.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1498208) + newValue;
            intValue = phone.PhoneCountryCodeFK;
            newValue = Utils.valNull(intValue.ToString(CultureInfo.InvariantCulture), true);
            intValue = current.PhoneCountryCodeFK;
            oldValue = Utils.valNull(intValue.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1629881) + newValue;
            // The decimal is formatted with the invariant culture, so the comparison and the SQL
            // text always use a dot as the separator. Decimal keeps its scale, so 100 and 100.0
            // render as "100" and "100.0" and count as different.
            decimal number = phone.PhoneNumber;
            newValue = Utils.valNull(number.ToString(CultureInfo.InvariantCulture), true);
            number = current.PhoneNumber;
            oldValue = Utils.valNull(number.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1498150) + newValue;
            newValue = Utils.valNull(phone.Extension.ToString(), true);
            oldValue = Utils.valNull(current.Extension.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630025) + newValue;
            // Dates are compared after Utils.ToDateString, so both sides share one text form
            // before the inequality test.
            newValue = Utils.valNull(Utils.ToDateString(phone.DateUsageStarted));
            oldValue = Utils.valNull(Utils.ToDateString(current.DateUsageStarted));
            if (newValue != oldValue) changes += global::A.OTWB.B(1628722) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(phone.DateUsageStopped));
            oldValue = Utils.valNull(Utils.ToDateString(current.DateUsageStopped));
            if (newValue != oldValue) changes += global::A.OTWB.B(1628802) + newValue;
            // bool.ToString ignores the format provider and yields True or False, so these
            // comparisons catch exactly a flip of the flag.
            bool flag = phone.IsSuspended;
            newValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = current.IsSuspended;
            oldValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1628872) + newValue;
            flag = phone.IsMobileLine;
            newValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = current.IsMobileLine;
            oldValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630083) + newValue;
            flag = phone.IsFaxLine;
            newValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = current.IsFaxLine;
            oldValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630141) + newValue;
            flag = phone.IsLandLine;
            newValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = current.IsLandLine;
            oldValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630195) + newValue;
            newValue = Utils.valNull(phone.VerificationCode);
            oldValue = Utils.valNull(current.VerificationCode);
            if (newValue != oldValue) changes += global::A.OTWB.B(1629086) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(phone.DateVerificationCodeSent));
            oldValue = Utils.valNull(Utils.ToDateString(current.DateVerificationCodeSent));
            if (newValue != oldValue) changes += global::A.OTWB.B(1629182) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(phone.DateCodeVerified));
            oldValue = Utils.valNull(Utils.ToDateString(current.DateCodeVerified));
            if (newValue != oldValue) changes += global::A.OTWB.B(1629278) + newValue;
            newValue = Utils.valNull(phone.CodeVerifiedBy.ToString(), true);
            oldValue = Utils.valNull(current.CodeVerifiedBy.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1629354) + newValue;
            newValue = Utils.valNull(phone.Notes);
            oldValue = Utils.valNull(current.Notes);
            if (newValue != oldValue) changes += global::A.OTWB.B(1493964) + newValue;
            newValue = Utils.valNull(phone.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn are compared like any other field, so they are written only
            // when the incoming values differ from the stored ones.
            if (newValue != oldValue) changes += global::A.OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(phone.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) changes += global::A.OTWB.B(1492464) + newValue;
            flag = phone.IsDeleted;
            newValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = current.IsDeleted;
            oldValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1492516) + newValue;
            flag = phone.IsWhatsApp;
            newValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            flag = current.IsWhatsApp;
            oldValue = Utils.valNull(flag.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630251) + newValue;
            newValue = Utils.valNull(phone.LoginEmail);
            oldValue = Utils.valNull(current.LoginEmail);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630307) + newValue;
            newValue = Utils.valNull(phone.VerificationCount.ToString(), true);
            oldValue = Utils.valNull(current.VerificationCount.ToString(), true);
            if (newValue != oldValue) changes += global::A.OTWB.B(1630377) + newValue;
            // With no differing field nothing is written and null is returned, so callers must
            // allow for a null list.
            if (changes == "")
                return null;
            // changes.Substring(2) and where.Substring(5) cut leading characters from the first
            // appended piece before the call, and the result reader is mapped by
            // DTO.CustomerPhone.
            return DTO.CustomerPhone(await Utils.K(global::A.OTWB.B(1630422), changes.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(CustomerPhone phone)
        {
            await BusinessLogic.ValidateBeforePost(phone, Utils.CrudAction.Delete);
            string where = "";
            string id = "";

            // GetCurrent is awaited only for its checks; the row it returns is not used.
            await CRUD.GetCurrent(phone);
            id = phone.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + id;
            return await Utils.M(global::A.OTWB.B(1630422), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Update and Delete both call this method. It returns the stored row, not the incoming
        /// one, and throws instead of returning when any check fails.
        /// </summary>
        public static async Task<CustomerPhone> GetCurrent(CustomerPhone phone)
        {
            List<CustomerPhone> found = await CRUD.CustomerPhone(phone.EntryID);
            // Zero rows and several rows for the EntryID both throw.
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            CustomerPhone current = found[0];
            // A SysRowVersion that differs from the incoming one throws, so an edit based on an
            // older copy of the row is refused.
            if (current.SysRowVersion != phone.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The rights checks apply only when both ids are present and differ. An editor who has
            // any Config row gets the stored row back at once.
            if (phone.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != phone.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + phone.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return current;
                // The creator's user data is requested for page 1 with page size 1, using the
                // current session's user and session ids.
                List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted creator leads to the rights query; otherwise the
                // stored row is returned.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable rights = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + phone.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No returned row, or a first cell equal to the text from B(1534), throws; any
                    // other value lets the edit through.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }

        public static async Task<List<CustomerPhone>> CustomerPhone()
        {
            // Loads the default page with an empty filter, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.CustomerPhone(await Utils.V(ErpWeb.Services.Models.CustomerPhone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<CustomerPhone>> CustomerPhone(int entryId)
        {
            // The id is formatted with the invariant culture and appended directly after the fixed
            // query text.
            return DTO.CustomerPhone(await Utils.V(global::A.OTWB.B(1630461) + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CustomerPhone>> CustomerPhone(string filter, int page, int pageSize)
        {
            return DTO.CustomerPhone(await Utils.V(ErpWeb.Services.Models.CustomerPhone.ALL(filter, page, pageSize)));
        }

        /// <summary>
        /// first and third must parse as ints, and fourth as a date, unless the lowercased text
        /// equals the text from B(1525). second is not checked, and all four strings, not the
        /// parsed values, are spliced into the query.
        /// </summary>
        public static async Task<List<CustomerPhone>> CustomerPhone(string first, string second, string third, string fourth)
        {
            if (first.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(first, out int firstNumber)) throw new Exception(global::A.OTWB.B(1630528));
            if (third.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(third, out int thirdNumber)) throw new Exception(global::A.OTWB.B(1630625));
            if (fourth.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(fourth, out DateTime fourthDate)) throw new Exception(global::A.OTWB.B(1629567));
            return DTO.CustomerPhone(await Utils.V(global::A.OTWB.B(1630724) + first + global::A.OTWB.B(1629928) + second + global::A.OTWB.B(1630860) + third + global::A.OTWB.B(1630931) + fourth));
        }
    }
}
