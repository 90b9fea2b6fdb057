/*
 * Creates, updates and deletes MembershipCategory records and reads MedicalProfile records,
 * assembling SQL text and field fragments from OTWB.B lookups. Each write first runs
 * BusinessLogic.ValidateBeforePost for its action. Create fills parallel column, value and
 * assignment strings plus a two-field condition and passes them to Utils.I. Update loads the
 * stored record with CRUD.GetCurrent, sends only the assignments whose formatted value changed to
 * Utils.K, and returns null when none did. Delete sends an EntryID condition to Utils.M, and each
 * MedicalProfile read passes one query string to Utils.V and maps the result through
 * DTO.MedicalProfile.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using A;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // create MembershipCategory
        public static async Task<List<MembershipCategory>> CreateMembershipCategory(MembershipCategory category)
        {
            // model validation before saving
            await BusinessLogic.ValidateBeforePost(category, Utils.CrudAction.Create);

            // Each column adds one fragment to columns, values and assignments, in the same order;
            // condition collects only MembershipCategoryTypeFK and StartDate.
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(category.MembershipCategoryTypeFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(2747208) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2747273);
            assignments += OTWB.B(2747326) + value;
            // A null MembershipFee becomes an empty string before valNull formats it.
            value = Utils.valNull(category.MembershipFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2747385);
            assignments += OTWB.B(2747416) + value;
            value = Utils.valNull(category.CurrencyFK.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1506533);
            assignments += OTWB.B(1506558) + value;
            value = Utils.valNull(category.MembershipFeeFrequencyFK.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2747453);
            assignments += OTWB.B(2747506) + value;
            value = Utils.valNull(Utils.ToDateString(category.StartDate));
            condition = condition + OTWB.B(1512789) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1512824);
            assignments += OTWB.B(1512847) + value;
            value = Utils.valNull(Utils.ToDateString(category.EndDate));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1512907);
            assignments += OTWB.B(1512926) + value;
            value = Utils.valNull(category.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments += OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(category.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments += OTWB.B(1492360) + value;
            // The last three columns take fixed values from OTWB.B instead of from category, so
            // create ignores what the object holds for them.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments += OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments += OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments += OTWB.B(1492516) + value;
            // The lists lose their first two characters and condition its first five. One OTWB.B
            // fragment in condition is also replaced by another before Utils.I receives the
            // strings.
            var reader = await Utils.I(OTWB.B(2747565), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var result = DTO.MembershipCategory(reader);
            return result;
        }
        // update MembershipCategory
        public static async Task<List<MembershipCategory>> UpdateMembershipCategory(MembershipCategory category)
        {
            // model validation before saving
            await BusinessLogic.ValidateBeforePost(category, Utils.CrudAction.Edit);

            string assignments = "";
            string condition = "";
            string value = "";
            string g = "";

            // Ascat is the stored record, and every field below is compared against it.
            var Ascat = await CRUD.GetCurrent(category);

            //EntryID
            value = Utils.valNull(category.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the condition that picks the row.
            condition += OTWB.B(1492638) + value;
            //MembershipCategoryTypeFK
            string mcat = Utils.valNull(category.MembershipCategoryTypeFK.ToString(CultureInfo.InvariantCulture), true);
            string mcatold = Utils.valNull(Ascat.MembershipCategoryTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is formatted on both sides with valNull and added to assignments only
            // when the two texts differ.
            if (mcat != mcatold) assignments = assignments + OTWB.B(2747326) + mcat;
            //MembershipFee
            string memberFee = Utils.valNull(category.MembershipFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            string memberFeeOld = Utils.valNull(Ascat.MembershipFee.ToString(), true);
            if (memberFee != memberFeeOld) assignments = assignments + OTWB.B(2747416) + memberFee;
            //CurrencyFK
            string curr = Utils.valNull(category.CurrencyFK.ToString(), true);
            string currold = Utils.valNull(Ascat.CurrencyFK.ToString(), true);
            if (curr != currold) assignments = assignments + OTWB.B(1506558) + curr;
            //MembershipFeeFrequencyFK
            string feeFrequencyFK = Utils.valNull(category.MembershipFeeFrequencyFK.ToString(), true);
            string feeFrequencyFKOld = Utils.valNull(Ascat.MembershipFeeFrequencyFK.ToString(), true);
            if (feeFrequencyFK != feeFrequencyFKOld) assignments = assignments + OTWB.B(2747506) + feeFrequencyFK;
            //StartDate
            g = Utils.valNull(Utils.ToDateString(category.StartDate));
            string startDate = g;
            startDate = Utils.valNull(Utils.ToDateString(Ascat.StartDate));
            if (g != startDate) assignments = assignments + OTWB.B(1512847) + g;
            //EndDate
            g = Utils.valNull(Utils.ToDateString(category.EndDate));
            string endDate = g;
            endDate = Utils.valNull(Utils.ToDateString(Ascat.EndDate));
            if (g != endDate) assignments = assignments + OTWB.B(1512926) + g;
            //UpdatedBy
            g = Utils.valNull(category.UpdatedBy.ToString(), true);
            string updatedBy = g;
            updatedBy = Utils.valNull(Ascat.UpdatedBy.ToString(), true);
            if (g != updatedBy) assignments = assignments + OTWB.B(1492412) + g;
            //updatedOn
            g = Utils.valNull(Utils.ToDateString(category.UpdatedOn));
            string UpdatedOn = g;
            UpdatedOn = Utils.valNull(Utils.ToDateString(Ascat.UpdatedOn));
            if (g != UpdatedOn) assignments = assignments + OTWB.B(1492464) + g;
            //IsDeleted
            string isdeleted = g;
            g = Utils.valNull(category.IsDeleted.ToString(), true);
            isdeleted = Utils.valNull(Ascat.IsDeleted.ToString(), true);
            if (g != isdeleted) assignments = assignments + OTWB.B(1492516) + g;
            // When nothing changed, the method returns null and sends nothing, so callers must
            // handle null as well as a list.
            if (assignments == "")
            {
                return null;
            }

            // Only the changed assignments and the EntryID condition are sent, trimmed the same
            // way as in create.
            var reader = await Utils.K(OTWB.B(2747565), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var result = DTO.MembershipCategory(reader);
            return result;
        }
        // delete MembershipCategory
        public static async Task<int> DeleteMembershipCategory(MembershipCategory category)
        {
            // model validation before saving
            await BusinessLogic.ValidateBeforePost(category, Utils.CrudAction.Delete);

            string condition = "";
            string id = "";

            var Ascat = await CRUD.GetCurrent(category);

            id = category.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Empty id text falls back to the OTWB.B(1525) fragment.
            if (string.IsNullOrEmpty(id))
            {
                id = OTWB.B(1525);
            }
            condition += OTWB.B(1492638) + id;
            // Returns the int from Utils.M unchanged.
            int result = await Utils.M(OTWB.B(2747565), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }
        public static async Task<List<MedicalProfile>> GetMedicalProfiles()
        {
            // Uses an empty filter with the default page number and size.
            var reader = await Utils.V(Models.MedicalProfile.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var profiles = DTO.MedicalProfile(reader);
            return profiles;
        }
        public static async Task<List<MedicalProfile>> GetMedicalProfiles(int id)
        {
            // The id is appended to a fixed prefix as invariant digits.
            var reader = await Utils.V(OTWB.B(2746793) + id.ToString(CultureInfo.InvariantCulture));
            var profiles = DTO.MedicalProfile(reader);
            return profiles;
        }

        public static async Task<List<MedicalProfile>> GetMedicalProfiles(string first, string second, string date)
        {
            // first and second must each be integer text or, after lowercasing, equal the
            // OTWB.B(1525) text. Each failure throws its own message, and a null argument throws
            // from ToLower.
            if (first.ToLower() != OTWB.B(1525) && !int.TryParse(first, out var number))
            {
                throw new Exception(OTWB.B(1617408));
            }
            if (second.ToLower() != OTWB.B(1525) && !int.TryParse(second, out number))
            {
                throw new Exception(OTWB.B(2746908));
            }
            // date must equal that same text or parse as a DateTime under the current culture; it
            // is then sent as given, not reformatted.
            if (date.ToLower() != OTWB.B(1525) && !DateTime.TryParse(date, out var parsedDate))
            {
                throw new Exception(OTWB.B(2746995));
            }
            // The checked values are joined between fixed fragments with no further quoting.
            var reader = await Utils.V(OTWB.B(2747078) + first + OTWB.B(2746554) + second + OTWB.B(2746665) + date);
            var profiles = DTO.MedicalProfile(reader);
            return profiles;
        }
        /// <summary>
        /// paginate records in blocks
        /// </summary>
        public static async Task<List<MedicalProfile>> GetMedicalProfilesPaged(string code, int page, int size)
        {
            // code, page and size go straight to MedicalProfile.ALL.
            var reader = await Utils.V(Models.MedicalProfile.ALL(code, page, size));
            var profiles = DTO.MedicalProfile(reader);
            return profiles;
        }
        public static async Task<List<MedicalProfile>> SearchMedicalProfiles(string code, string text, int number, int page, int size)
        {
            // text must pass IsFilterCondition, then sits between two fixed fragments, followed by
            // number as invariant digits.
            if (!IsFilterCondition(text)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.MedicalProfile.ALL(code, page, size) + OTWB.B(1493668) + text + OTWB.B(1493675)
                + number.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var profiles = DTO.MedicalProfile(reader);
            return profiles;
        }
        public static async Task<List<MedicalProfile>> FilterMedicalProfiles(string code, int page, int size, string condition)
        {
            // condition is appended raw after the ALL text once IsFilterCondition accepts it;
            // otherwise Invalid filter is thrown before anything is sent.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.MedicalProfile.ALL(code, page, size) + condition);
            var profiles = DTO.MedicalProfile(reader);
            return profiles;
        }

    }
}
