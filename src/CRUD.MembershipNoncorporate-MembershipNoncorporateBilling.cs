/*
 * Lists, inserts, updates and deletes non-corporate membership billing rows; most text fragments
 * and the exception messages come from B in OTWB. Every write first runs BusinessLogic validation,
 * and update and remove then call MembershipNoncorporateBillingByID, which reloads the row and
 * applies the SysRowVersion and cross-user checks before any change text is sent. The insert
 * builds four lists in parallel, while the update sends only the columns whose incoming value
 * differs from the stored one. Reads map the reader from Utils.V through
 * DTO.MembershipNoncorporateBilling, and the by-id read also supplies the row for the concurrency
 * check.
 */
using static A.OTWB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        // GET LIST 
        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(string Filter, int Page, int Rows, string OrderBy)
        {
            // OrderBy is appended verbatim after the ALL text, so it is gated by
            // IsFilterCondition; a rejected value throws before any query.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return Models.DTO.MembershipNoncorporate(await MyCode.Utils.V(ErpWeb.Services.Models.MembershipNoncorporate.ALL(Filter, Page, Rows) + OrderBy));
        }


        // CREATE
        public static async Task<List<MembershipNoncorporateBilling>> MembershipNoncorporateBilling(MembershipNoncorporateBilling MembershipNoncorporateBilling)
        {
            // After validation, Fields, Values and Assignments gather the insert columns, values
            // and column assignments, while Params gathers the match condition from
            // MembershipNoncorporateFK, DueDate and CurrencyFK only; AmountDue and BillDetailsFK
            // enter the other lists but not Params.
            await BusinessLogic.ValidateBeforePost(MembershipNoncorporateBilling, MyCode.Utils.CrudAction.Create);

            string Fields = string.Empty;

            string Params = string.Empty;

            string Values = string.Empty;

            string Assignments = string.Empty;

            string Value;



            Value = MyCode.Utils.valNull(MembershipNoncorporateBilling.MembershipNoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Params += B(2751632) + Value;
            Values += B(2226) + Value;
            Fields += B(2751697); 
			Assignments += B(2751750) + Value;
            Value = MyCode.Utils.valNull(MembershipNoncorporateBilling.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values += B(2226) + Value;
            Fields += B(1795124); 
			Assignments += B(1795147) + Value;
            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(MembershipNoncorporateBilling.DueDate));
            Params += B(2549533) + Value;
            Values += B(2226) + Value;
            Fields += B(1508818); 
			Assignments += B(1508837) + Value;
            Value = MyCode.Utils.valNull(MembershipNoncorporateBilling.CurrencyFK.ToString(), true);
            Params += B(1852210) + Value;
            Values += B(2226) + Value;
            Fields += B(1506533); 
			Assignments += B(1506558) + Value;
            Value = MyCode.Utils.valNull(MembershipNoncorporateBilling.BillDetailsFK.ToString(), true);
            Values += B(2226) + Value;
            Fields += B(1547161); 
			Assignments += B(1547192) + Value;
            Value = MyCode.Utils.valNull(MembershipNoncorporateBilling.CreatedBy.ToString(), true);
            Values += B(2226) + Value;
            Fields += B(1492285); 
			Assignments += B(1492308) + Value;
            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(MembershipNoncorporateBilling.CreatedOn));
            Values += B(2226) + Value;
            Fields += B(1492337); 
			Assignments += B(1492360) + Value;
            // The last three columns get fixed fragments from B rather than values from the input
            // object.
            Value = B(1525);
            Values += B(2226) + Value;
            Fields += B(1492389); 
			Assignments += B(1492412) + Value;
            Value = B(1525);
            Values += B(2226) + Value;
            Fields += B(1492441); 
			Assignments += B(1492464) + Value;
            Value = B(1534);
            Values += B(2226) + Value;
            Fields += B(1492493); 
			Assignments += B(1492516) + Value;

            // The lists lose their first two characters and Params its first five, and Params then
            // has each B(1492606) fragment replaced with B(1492621) before everything goes to
            // Utils.I.
            SqlDataReader drNew = await MyCode.Utils.I(B(2751809), Fields.Substring(2), Values.Substring(2), Assignments.Substring(2), Params.Substring(5).Replace(B(1492606), B(1492621)));


            return Models.DTO.MembershipNoncorporateBilling(drNew);
        }

        // UPDATE
        public static async Task<List<MembershipNoncorporateBilling>> UpdateMembershipNoncorporateBilling(MembershipNoncorporateBilling MembershipNoncorporateBilling)
        {
            // Validation runs before the stored row is loaded, and the load throws on a missing
            // row, a SysRowVersion mismatch or a failed cross-user check, so no update text is
            // built in those cases.
            await BusinessLogic.ValidateBeforePost(MembershipNoncorporateBilling, MyCode.Utils.CrudAction.Edit);

            string Fields = string.Empty;
            string Params = string.Empty;
            string oldValue = string.Empty;
            string newValue = string.Empty;
            MembershipNoncorporateBilling oMembershipNoncorporateBilling;

            oMembershipNoncorporateBilling = await MembershipNoncorporateBillingByID(MembershipNoncorporateBilling);

            // Params holds only the EntryID condition. In the comparisons below, oldValue holds
            // the incoming value and newValue the stored value, and the incoming one is written
            // when they differ.
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Params += B(1492638) + oldValue;
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.MembershipNoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newValue = MyCode.Utils.valNull(oMembershipNoncorporateBilling.MembershipNoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) Fields += B(2751750) + oldValue;
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newValue = MyCode.Utils.valNull(oMembershipNoncorporateBilling.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // If AmountDue is stored as 100 and the request carries 120, only the AmountDue
            // fragment with 120 is added; unchanged columns are left out of Fields.
            if (oldValue != newValue) Fields += B(1795147) + oldValue;
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(MembershipNoncorporateBilling.DueDate));
            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oMembershipNoncorporateBilling.DueDate));
            if (oldValue != newValue) Fields += B(1508837) + oldValue;
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.CurrencyFK.ToString(), true);
            newValue = MyCode.Utils.valNull(oMembershipNoncorporateBilling.CurrencyFK.ToString(), true);
            if (oldValue != newValue) Fields += B(1506558) + oldValue;
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.BillDetailsFK.ToString(), true);
            newValue = MyCode.Utils.valNull(oMembershipNoncorporateBilling.BillDetailsFK.ToString(), true);
            if (oldValue != newValue) Fields += B(1547192) + oldValue;
            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data columns, so an audit
            // value equal to the stored one is not rewritten.
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.UpdatedBy.ToString(), true);
            newValue = MyCode.Utils.valNull(oMembershipNoncorporateBilling.UpdatedBy.ToString(), true);
            if (oldValue != newValue) Fields += B(1492412) + oldValue;
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(MembershipNoncorporateBilling.UpdatedOn));
            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oMembershipNoncorporateBilling.UpdatedOn));
            if (oldValue != newValue) Fields += B(1492464) + oldValue;
            oldValue = MyCode.Utils.valNull(MembershipNoncorporateBilling.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            newValue = MyCode.Utils.valNull(oMembershipNoncorporateBilling.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) Fields += B(1492516) + oldValue;

            // When no column differs the method returns null without calling Utils.K, so callers
            // receive null rather than a list.
            if (Fields == "")
                return null;

            SqlDataReader drNew = await MyCode.Utils.K(B(2751809), Fields.Substring(2), Params.Substring(5).Replace(B(1492606), B(1492621)));
            return Models.DTO.MembershipNoncorporateBilling(drNew);
        }


        // REMOVE 
        public static async Task<int> RemoveMembershipNoncorporateBilling(MembershipNoncorporateBilling MembershipNoncorporateBilling)
        {
            // Validation runs before the by-id load; the loaded row is not used afterwards, but
            // the load's exceptions stop the delete for a missing, stale or disallowed record.
            await BusinessLogic.ValidateBeforePost(MembershipNoncorporateBilling, MyCode.Utils.CrudAction.Delete);

            string Params = string.Empty;
            string oldValue = string.Empty;
            MembershipNoncorporateBilling oMembershipNoncorporateBilling;

            oMembershipNoncorporateBilling = await MembershipNoncorporateBillingByID(MembershipNoncorporateBilling);
            oldValue = MembershipNoncorporateBilling.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldValue)) oldValue = B(1525);
            Params += B(1492638) + oldValue;

            return await MyCode.Utils.M(B(2751809), Params.Substring(5).Replace(B(1492606), B(1492621)));
        }


        // GET BY ID
        private static async Task<MembershipNoncorporateBilling> MembershipNoncorporateBillingByID(MembershipNoncorporateBilling MembershipNoncorporateBilling)
        {
            // Throws unless exactly one row comes back for the EntryID, then throws on a
            // SysRowVersion mismatch. The remaining checks apply only when UpdatedBy and the
            // stored CreatedBy are both set and differ; otherwise the stored row is returned at
            // once.
            List<MembershipNoncorporateBilling> list;
            list = await CRUD.MembershipNoncorporateBilling(MembershipNoncorporateBilling.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception(B(1492669));
            }

            MembershipNoncorporateBilling oMembershipNoncorporateBilling = list[0];

            if (oMembershipNoncorporateBilling.SysRowVersion != MembershipNoncorporateBilling.SysRowVersion) throw new Exception(B(1492740));
            if (!MembershipNoncorporateBilling.UpdatedBy.HasValue || !oMembershipNoncorporateBilling.CreatedBy.HasValue || oMembershipNoncorporateBilling.CreatedBy.Value == MembershipNoncorporateBilling.UpdatedBy.Value) return oMembershipNoncorporateBilling;

            // Any Config row found for the updater returns the stored row without further checks.
            List<Config> config = await Models.DTO.Config(B(14533) + MembershipNoncorporateBilling.UpdatedBy.Value.ToString() + B(14705));
            if (config != null && config.Count > 0) return oMembershipNoncorporateBilling;

            // If the session user lookup against the creator finds nothing, or its first user is
            // inactive or deleted, the stored row is returned without the final check.
            List<UserData> userData = await Models.DTO.UserData(B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + oMembershipNoncorporateBilling.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
            if (userData == null || userData.Count == 0 || !userData[0].IsActive || userData[0].IsDeleted) return oMembershipNoncorporateBilling;

            // The final query places the updater and creator ids between fixed fragments; a null
            // table, zero rows or a first cell equal to the B(1534) text throws.
            DataTable dtUser = await MyCode.Utils.GetDTAsync(B(1492892) + MembershipNoncorporateBilling.UpdatedBy.Value.ToString() + B(2226) + oMembershipNoncorporateBilling.CreatedBy.Value.ToString() + B(1492969), false, "", "");
            if (dtUser == null || dtUser.Rows.Count == 0 || dtUser.Rows[0][0].ToString() == B(1534)) throw new Exception(B(1492988));
            return oMembershipNoncorporateBilling;
        }


        // GET LIST 
        public static async Task<List<MembershipNoncorporateBilling>> MembershipNoncorporateBilling()
        {
            // Returns the first page at the default page number and size with no filter.
            return Models.DTO.MembershipNoncorporateBilling(await MyCode.Utils.V(ErpWeb.Services.Models.MembershipNoncorporateBilling.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }


        // GET BY ID
        public static async Task<List<MembershipNoncorporateBilling>> MembershipNoncorporateBilling(int EntryID)
        {
            // The id is formatted with the invariant culture and appended to a fixed query text
            // from B.
            return Models.DTO.MembershipNoncorporateBilling(await MyCode.Utils.V(B(2751880) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
