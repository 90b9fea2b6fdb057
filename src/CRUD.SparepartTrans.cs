/*
 * Adds data-access methods to the partial CRUD class for spare part transactions and their rating
 * rows. Every read method builds query text, passes it to Utils.V and maps the returned reader
 * with DTO.SparepartTrans. SP_REQ first checks that each argument is either the OTWB.B(1525) text
 * or a value of the expected form. Create, Update and Delete for SparepartTransRating all start
 * with BusinessLogic.ValidateBeforePost. Update and Delete then call GetOldData, which throws when
 * the stored row is missing, when its SysRowVersion differs from the caller's, or when its
 * permission check fails, so nothing is written in those cases.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region future
        /// <summary>
        /// Reads the first page with no criteria, using the default page number and page size from
        /// Utils.
        /// </summary>
        public static async Task<List<SparepartTrans>> Read1()
        {
            var reader = await Utils.V(SparepartTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var res = DTO.SparepartTrans(reader);
            return res;
        }

        public static async Task<List<SparepartTrans>> Read2(int entryID)
        {
            // The id is formatted with the invariant culture, so its text does not depend on the
            // server's culture settings.
            var reader = await Utils.V(OTWB.B(2266625) + entryID.ToString(CultureInfo.InvariantCulture));
            var res = DTO.SparepartTrans(reader);
            return res;
        }

        /// <summary>
        /// Each argument arrives as a string and is either the OTWB.B(1525) text, matched in any
        /// casing because of ToLower, or must pass its own check. A null argument throws
        /// NullReferenceException at ToLower before any query is built.
        /// </summary>
        public static async Task<List<SparepartTrans>> SP_REQ(string pEntryID, string pRequestNo, string pStatus, string pLimit)
        {
            // Example: pEntryID "15" parses and passes, while "abc" fails TryParse and throws with
            // the OTWB.B(2264553) message.
            if ((pEntryID.ToLower() != OTWB.B(1525) && !int.TryParse(pEntryID, out _)))
            {
                throw new Exception(OTWB.B(2264553));
            }

            // pRequestNo does not have to be numeric. Apart from the sentinel text, it is rejected
            // only when it is longer than 50 characters.
            if ((pRequestNo.ToLower() != OTWB.B(1525) && pRequestNo.Length > 50))
            {
                throw new Exception(OTWB.B(2266740));
            }

            if ((pStatus.ToLower() != OTWB.B(1525) && !int.TryParse(pStatus, out _)))
            {
                throw new Exception(OTWB.B(2265760));
            }

            if ((pLimit.ToLower() != OTWB.B(1525) && !int.TryParse(pLimit, out _)))
            {
                throw new Exception(OTWB.B(2266865));
            }

            // The three numeric arguments go into the text exactly as the caller passed them,
            // since they were only validated and not converted. pRequestNo is passed through
            // Utils.SingleQuotesExceptNull before it is concatenated.
            var reader = await Utils.V(OTWB.B(2266950) + pEntryID + OTWB.B(2267073) + Utils.SingleQuotesExceptNull(pRequestNo) + OTWB.B(2266033) + pStatus + OTWB.B(2267152) + pLimit + OTWB.B(1508159));

            var res = DTO.SparepartTrans(reader);

            return res;
        }

        /// <summary>
        /// The caller's criteria, page and length go straight to SparepartTrans.ALL without checks.
        /// </summary>
        public static async Task<List<SparepartTrans>> Read3(string criteria, int page, int length)
        {
            var reader = await Utils.V(SparepartTrans.ALL(criteria, page, length));
            var res = DTO.SparepartTrans(reader);
            return res;
        }

        public static async Task<List<SparepartTrans>> Read4(string criteria, string paramPage, int paramLength, int page, int length)
        {
            // paramPage must pass IsFilterCondition before it is concatenated. Otherwise the
            // method throws and no query runs.
            if (!IsFilterCondition(paramPage)) throw new Exception("Invalid filter");
            var reader = await Utils.V(SparepartTrans.ALL(criteria, page, length) + OTWB.B(1493668) + paramPage + OTWB.B(1493675) + paramLength.ToString(CultureInfo.InvariantCulture));
            var res = DTO.SparepartTrans(reader);
            return res;
        }

        public static async Task<List<SparepartTrans>> Read5(string criteria, int page, int length, string order)
        {
            // order is appended directly after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            var reader = await Utils.V(SparepartTrans.ALL(criteria, page, length) + order);
            var res = DTO.SparepartTrans(reader);
            return res;
        }
        #endregion future

        #region future
        /// <summary>
        /// Builds four parallel strings. Each property adds one piece to values, fields and updates
        /// in the same order, so the nth value lines up with the nth field. Only SparepartTransFK,
        /// SparepartTransRatingItemFK and RatedBy also add a piece to condition.
        /// </summary>
        public static async Task<List<SparepartTransRating>> Create(SparepartTransRating sparepartTransRating)
        {
            await BusinessLogic.ValidateBeforePost(sparepartTransRating, Utils.CrudAction.Create);
            var fields = "";
            var condition = "";
            string localValue;
            var values = "";
            var updates = "";

            localValue = Utils.valNull(sparepartTransRating.SparepartTransFK.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(2267219) + localValue;
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(2267268);
            updates += OTWB.B(2267305) + localValue;

            localValue = Utils.valNull(sparepartTransRating.SparepartTransRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(2267348) + localValue;
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(2267417);
            updates += OTWB.B(2267474) + localValue;

            localValue = Utils.valNull(sparepartTransRating.Rating.ToString(CultureInfo.InvariantCulture), true);
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1525645);
            updates += OTWB.B(1525662) + localValue;

            localValue = Utils.valNull(sparepartTransRating.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1492285);
            updates += OTWB.B(1492308) + localValue;

            localValue = Utils.valNull(Utils.ToDateString(sparepartTransRating.CreatedOn));
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1492337);
            updates += OTWB.B(1492360) + localValue;

            // These three entries use fixed OTWB.B texts instead of properties of the object, so
            // the caller cannot set them through Create.
            localValue = OTWB.B(1525);
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1492389);
            updates += OTWB.B(1492412) + localValue;

            localValue = OTWB.B(1525);
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1492441);
            updates += OTWB.B(1492464) + localValue;

            localValue = OTWB.B(1534);
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1492493);
            updates += OTWB.B(1492516) + localValue;

            localValue = Utils.valNull(sparepartTransRating.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(2249592) + localValue;
            values += OTWB.B(2226) + localValue;
            fields += OTWB.B(1714524);
            updates += OTWB.B(1714543) + localValue;

            // Substring(2) and Substring(5) cut the lead that the first appended piece brings.
            // Every list received at least one piece above, so Substring does not throw. The
            // condition then has OTWB.B(1492606) replaced with OTWB.B(1492621).
            var reader = await Utils.I(OTWB.B(2267537), fields.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var res = DTO.SparepartTransRating(reader);
            return res;
        }
        #endregion future

        #region future
        /// <summary>
        /// Sends only the columns whose values differ from the stored row, and sends nothing when
        /// none differ.
        /// </summary>
        public static async Task<List<SparepartTransRating>> Update(SparepartTransRating sparepartTransRating)
        {
            await BusinessLogic.ValidateBeforePost(sparepartTransRating, Utils.CrudAction.Edit);
            var condition = "";
            var updates = "";
            string valNew;
            string valOld;

            var oldInstance = await GetOldData(sparepartTransRating);
            // newInstance holds the stored row returned by GetOldData. It is the side the incoming
            // object's values are compared against.
            SparepartTransRating newInstance = oldInstance;
            oldInstance = null;
            // EntryID only forms the condition. It is never compared, so it selects the row rather
            // than changing it.
            valNew = Utils.valNull(sparepartTransRating.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(1492638) + valNew;
            valNew = Utils.valNull(sparepartTransRating.SparepartTransFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(newInstance.SparepartTransFK.ToString(CultureInfo.InvariantCulture), true);
            if (valNew != valOld) updates += OTWB.B(2267305) + valNew;

            valNew = Utils.valNull(sparepartTransRating.SparepartTransRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(newInstance.SparepartTransRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (valNew != valOld) updates += OTWB.B(2267474) + valNew;

            valNew = Utils.valNull(sparepartTransRating.Rating.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(newInstance.Rating.ToString(CultureInfo.InvariantCulture), true);
            // Example: a stored Rating of 3 and an incoming Rating of 4 give different texts, so
            // the rating assignment is appended. If both are 4, nothing is added.
            if (valNew != valOld) updates += OTWB.B(1525662) + valNew;

            valNew = Utils.valNull(sparepartTransRating.UpdatedBy.ToString(), true);
            valOld = Utils.valNull(newInstance.UpdatedBy.ToString(), true);
            if (valNew != valOld) updates += OTWB.B(1492412) + valNew;

            valNew = Utils.valNull(Utils.ToDateString(sparepartTransRating.UpdatedOn));
            valOld = Utils.valNull(Utils.ToDateString(newInstance.UpdatedOn));
            if (valNew != valOld) updates += OTWB.B(1492464) + valNew;

            valNew = Utils.valNull(sparepartTransRating.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(newInstance.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valNew != valOld) updates += OTWB.B(1492516) + valNew;

            valNew = Utils.valNull(sparepartTransRating.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(newInstance.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            if (valNew != valOld) updates += OTWB.B(1714543) + valNew;


            // When no column changed, the method returns null rather than an empty list, so
            // callers must check for null.
            if (updates == "") return null;

            // updates is known to be non-empty here, and condition always holds the EntryID piece,
            // so both Substring calls are in range.
            var reader = await Utils.K(OTWB.B(2267537), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var res = DTO.SparepartTransRating(reader);
            return res;
        }
        #endregion future

        #region future
        /// <summary>
        /// Returns the integer from Utils.M unchanged.
        /// </summary>
        public static async Task<int> Delete(SparepartTransRating sparepartTransRating)
        {
            await BusinessLogic.ValidateBeforePost(sparepartTransRating, Utils.CrudAction.Delete);
            var condition = "";
            var uniqueID = "";

            // GetOldData is awaited for its checks. If it throws on a missing row, a version
            // mismatch or a failed permission check, the delete is never sent.
            var oldObj = await GetOldData(sparepartTransRating);
            SparepartTransRating sourceObj = oldObj;
            oldObj = null;

            var localValue = sparepartTransRating.EntryID.ToString(CultureInfo.InvariantCulture);
            uniqueID = localValue;
            if (string.IsNullOrEmpty(uniqueID))
            {
                uniqueID = OTWB.B(1525);
            }
            condition =  condition + OTWB.B(1492638) + uniqueID;

            // The condition gets the same cut and replacement as in Create and Update.
            var code = await Utils.M(OTWB.B(2267537), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return code;
        }
        #endregion future
    }
}
