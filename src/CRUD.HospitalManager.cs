/*
 * Reads and writes hospital manager records by building query text, running it through the
 * MyCode.Utils helpers (V for reads, K for updates, M for deletes) and mapping each returned
 * reader to a list with DTO.HospitalManager. The read methods filter by key, by two id-or-sentinel
 * strings, or by page, optionally with an appended order column or clause that is checked first.
 * Update and delete both run BusinessLogic.ValidateBeforePost and then CheckBeforePost.
 * CheckBeforePost reloads the stored row by EntryID, rejects a stale SysRowVersion and, when the
 * editor is not the creator, runs config, user and permission lookups that can throw. Update sends
 * only the fields whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using System.Globalization;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Formats EntryID with the invariant culture, so the query text holds plain digits
        /// whatever the thread culture. CheckBeforePost depends on this lookup returning exactly
        /// one row.
        /// </summary>
        public static async Task<List<HospitalManager>> HospitalManager(Int32 EntryID)
        {
            // Filter by EntryID
            var dt = await MyCode.Utils.V(OTWB.B(2225745) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalManager(dt);
        }

        /// <summary>
        /// Each argument is either a sentinel text, compared case-insensitively with OTWB.B(1525),
        /// or an Int32 in text form. For example "17" passes, while "17a" throws before any query
        /// runs. A null argument fails at ToLower with a NullReferenceException.
        /// </summary>
        public static async Task<List<HospitalManager>> HospitalManagerByUser(String HospitalManager, String CreatedBy)
        {
            // Check sql injection.
            int intValue;
            if (HospitalManager.ToLower() != OTWB.B(1525) && !Int32.TryParse(HospitalManager, out intValue))
            {
                throw new Exception(OTWB.B(1685320));
            }
            if (CreatedBy.ToLower() != OTWB.B(1525) && !Int32.TryParse(CreatedBy, out intValue))
            {
                throw new Exception(OTWB.B(1617408));
            }
            // The two checked strings are spliced in as given between fixed fragments, not as
            // their parsed values.
            var dt = await MyCode.Utils.V(OTWB.B(2225862) + HospitalManager + OTWB.B(1538540) + CreatedBy);
            return DTO.HospitalManager(dt);
        }

        /// <summary>
        /// Get the first page of hospital managers
        /// </summary>
        /// <returns></returns>
        public static async Task<List<HospitalManager>> GetHospitalManagers()
        {
            // Uses an empty filter and the default page number and size from Utils.
            var dt = await MyCode.Utils.V(ErpWeb.Services.Models.HospitalManager.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HospitalManager(dt);
        }

        public static async Task<List<HospitalManager>> HospitalManagerPage(String FilterSorting, Int32 Page, Int32 PageSize)
        {
            var dt = await MyCode.Utils.V(ErpWeb.Services.Models.HospitalManager.ALL(FilterSorting, Page, PageSize));
            return DTO.HospitalManager(dt);
        }

        public static async Task<List<HospitalManager>> HospitalManagerPageSorted(String FilterSorting, String orderColumn, Int32 orderDirection, Int32 Page, Int32 PageSize)
        {
            // A null or empty column skips the check. Otherwise only word characters, dots and
            // square brackets are accepted, so "t.[Name]" passes and "Name desc" throws because of
            // the space.
            if (!string.IsNullOrEmpty(orderColumn) && !Regex.IsMatch(orderColumn, @"^[\w\.\[\]]+$"))
            {
                throw new Exception("Invalid order column.");
            }
            // The order column and the integer direction are appended after the text ALL returns,
            // each after its own fragment. Because the direction is an Int32, only digits and a
            // minus sign can reach the query from it.
            var dt = await MyCode.Utils.V(ErpWeb.Services.Models.HospitalManager.ALL(FilterSorting, Page, PageSize) + OTWB.B(1493668) + orderColumn + OTWB.B(1493675) + orderDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalManager(dt);
        }

        public static async Task<List<HospitalManager>> HospitalManagerPageOrdered(String FilterSorting, Int32 Page, Int32 PageSize, String OrderBy)
        {
            // OrderBy is appended raw after the ALL text, so only text that IsFilterCondition
            // accepts may reach the query.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var dt = await MyCode.Utils.V(ErpWeb.Services.Models.HospitalManager.ALL(FilterSorting, Page, PageSize) + OrderBy);
            return DTO.HospitalManager(dt);
        }

        /// <summary>
        /// Deletes by key and returns the integer from Utils.M. Awaiting CheckBeforePost first
        /// means a missing row, a stale version or a lock throws before anything is removed.
        /// </summary>
        public static async Task<Int32> DeleteHospitalManager(HospitalManager itm)
        {
            await BusinessLogic.ValidateBeforePost(itm, Utils.CrudAction.Delete);

            var FieldListNValue = "";
            var EntryID = "";
            var beforePost = await CheckBeforePost(itm);
            EntryID = itm.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = OTWB.B(1525);
            }
            // The condition is a fragment followed by the key. Substring(5) then drops the first
            // five characters, which come from that fragment, and Replace swaps one fragment for
            // another before the table text and condition go to M.
            FieldListNValue = FieldListNValue + OTWB.B(1492638) + EntryID;
            var dt = await MyCode.Utils.M(OTWB.B(2225702), FieldListNValue.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return dt;
        }
        
        /// <summary>
        /// Updates the fields of the item that differ from the stored record.
        /// </summary>
        /// <param name="itm">The item to be stored, containing the data to be saved.</param>
        /// <returns>A task whose result holds the records returned by the update, or null when no field changed.</returns>
        public static async Task<List<HospitalManager>> UpdateHospitalManager(HospitalManager itm)
        {
            // Validation runs first, and then CheckBeforePost returns the stored copy that each
            // field is compared against.
            await BusinessLogic.ValidateBeforePost(itm, Utils.CrudAction.Edit);
            var FieldListNValue = "";
            var fieldListNValueAndWhere = "";
            var beforePost = await CheckBeforePost(itm);
            // Builds the key condition separately from the changed-field list. It is trimmed with
            // Substring(5) and Replace in the same way as in DeleteHospitalManager.
            fieldListNValueAndWhere = fieldListNValueAndWhere + OTWB.B(1492638) + ErpWeb.Services.MyCode.Utils.valNull(itm.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // The stored and incoming values pass through valNull with the same flag, so they are
            // compared as text. For example, a stored FK of 4 and an incoming 4 add nothing, while
            // an incoming 9 appends the fragment plus valNull's form of 9.
            var beforePostMedicalHospitalFK = ErpWeb.Services.MyCode.Utils.valNull(beforePost.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            var afterPostMedicalHospitalFK = ErpWeb.Services.MyCode.Utils.valNull(itm.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            if (beforePostMedicalHospitalFK != afterPostMedicalHospitalFK) FieldListNValue = FieldListNValue + OTWB.B(1685027) + afterPostMedicalHospitalFK;

            var beforePostNoncorporateFK = ErpWeb.Services.MyCode.Utils.valNull(beforePost.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            var afterPostNoncorporateFK = ErpWeb.Services.MyCode.Utils.valNull(itm.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (beforePostNoncorporateFK != afterPostNoncorporateFK) FieldListNValue = FieldListNValue + OTWB.B(1538618) + afterPostNoncorporateFK;

            var beforePostUpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(beforePost.UpdatedBy.ToString(), true);
            var afterPostUpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(itm.UpdatedBy.ToString(), true);
            if (beforePostUpdatedBy != afterPostUpdatedBy) FieldListNValue = FieldListNValue + OTWB.B(1492412) + afterPostUpdatedBy;

            // UpdatedOn is compared as the text ToDateString gives, and valNull is called here
            // without the second argument used for the other fields.
            var beforePostUpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(beforePost.UpdatedOn));
            var afterPostUpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(itm.UpdatedOn));
            if (beforePostUpdatedOn != afterPostUpdatedOn) FieldListNValue = FieldListNValue + OTWB.B(1492464) + afterPostUpdatedOn;

            var beforePostIsDeleted = ErpWeb.Services.MyCode.Utils.valNull(beforePost.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var afterPostIsDeleted = ErpWeb.Services.MyCode.Utils.valNull(itm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (beforePostIsDeleted != afterPostIsDeleted) FieldListNValue = FieldListNValue + OTWB.B(1492516) + afterPostIsDeleted;

            // When no field differs, nothing is written and null is returned, so callers must
            // handle a null result.
            if (FieldListNValue == "") return null;
            // Substring(2) drops the first two characters of the change list, which belong to the
            // first appended fragment.
            var dt = await MyCode.Utils.K(OTWB.B(2225702), FieldListNValue.Substring(2), fieldListNValueAndWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.HospitalManager(dt);
        }

        /// <summary>
        /// Returns the stored row for the item's EntryID after concurrency and cross-user checks.
        /// Update and delete call it before writing and use its exceptions to stop the write.
        /// </summary>
        public static async Task<HospitalManager> CheckBeforePost(HospitalManager itm)
        {
            var CheckResult = await CRUD.HospitalManager(itm.EntryID);
            // Throws when no row matches or when more than one row matches.
            if (CheckResult == null || CheckResult.Count != 1) throw new Exception(OTWB.B(1492669));

            var beforePost = CheckResult[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row changed since it was read is rejected.
            if (beforePost.SysRowVersion != itm.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and CreatedBy both have values and differ.
            // An edit by the creator, or one with either value missing, returns the stored row at
            // once.
            if (itm.UpdatedBy.HasValue && beforePost.CreatedBy.HasValue && beforePost.CreatedBy.Value != itm.UpdatedBy.Value)
            {
                var user = await DTO.Config(OTWB.B(14533) + itm.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any config row returned for the updater ends the checks and allows the edit.
                if (user != null && user.Count > 0) return beforePost;

                // The user lookup uses the session user id and session id, each falling back to
                // OTWB.B(1525) when the session holds no value, together with the creator id and
                // two literal 1 values.
                var creator = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + beforePost.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the first returned user is active and not
                // deleted. Otherwise the stored row is returned without it.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    var udt = await Utils.GetDTAsync(OTWB.B(1492892) + itm.UpdatedBy.Value.ToString() + OTWB.B(2226) + beforePost.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null table or a table with no rows defaults to OTWB.B(1534). That is the
                    // same text that triggers the exception, so an empty result blocks the edit
                    // just as a matching first cell does.
                    var isPermitted = (udt != null && udt.Rows.Count > 0 ? udt.Rows[0][0].ToString() : OTWB.B(1534));
                    if (isPermitted == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return beforePost;
        }
    }
}
