/*
 * Edits, deletes and reads CacNameReservationAppnProcessing rows for the CRUD class. An edit or
 * delete first passes BusinessLogic.ValidateBeforePost. Then
 * GetCacNameReservationAppnProcessingOriginal loads the stored row by EntryID and rejects it
 * unless exactly one row comes back with a matching SysRowVersion. When someone other than the
 * row's creator edits it, that method may also run an access check. The update compares each field
 * of the incoming object with the stored row and sends on only the fields that changed, keyed by
 * EntryID. The read overloads build query text and turn each resulting reader into a list through
 * DTO.CacNameReservationAppnProcessing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Cac Name Reservation Appn Processing
        /// <summary>
        /// Returns null when no field differs from the stored row. Otherwise it returns the list
        /// that DTO.CacNameReservationAppnProcessing builds from the reader Utils.K gives back. Any
        /// exception from validation or from the original-row checks stops the method before it
        /// builds any text.
        /// </summary>
        public static async Task<List<CacNameReservationAppnProcessing>> UpdateCacNameReservationAppnProcessing(CacNameReservationAppnProcessing cacNameReservationAppnProcessing)
        {
            // Validation runs before the stored row is read, so a rejected edit never costs a
            // database round trip.
            await BusinessLogic.ValidateBeforePost(cacNameReservationAppnProcessing, Utils.CrudAction.Edit);
            string strValues = "";
            string strWhere = "";
            string temp = "";
            string temp1 = "";
            // The stored row is the baseline for every comparison below. Fetching it also applies
            // the SysRowVersion and access checks, so a stale or unauthorised edit throws here and
            // never reaches the write.
            CacNameReservationAppnProcessing cacNameReservationAppnProcessingOriginal = await CRUD.GetCacNameReservationAppnProcessingOriginal(cacNameReservationAppnProcessing);

            // EntryID only builds the where text and is never compared or added to the
            // changed-field text, so an edit cannot move the row to another key.
            temp = Utils.valNull(cacNameReservationAppnProcessing.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + global::A.OTWB.B(1492638) + temp;

            temp = Utils.valNull(cacNameReservationAppnProcessing.CacNameReservationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            temp1 = Utils.valNull(cacNameReservationAppnProcessingOriginal.CacNameReservationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field follows the same pattern: format the incoming and stored values the same
            // way and append the field only if the text differs. For example, incoming 8 against
            // stored 7 appends 8, while 7 against 7 appends nothing.
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(2090759) + temp;

            temp = Utils.valNull(cacNameReservationAppnProcessing.CacNameReservationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            temp1 = Utils.valNull(cacNameReservationAppnProcessingOriginal.CacNameReservationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(2092023) + temp;

            temp = Utils.valNull(cacNameReservationAppnProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            temp1 = Utils.valNull(cacNameReservationAppnProcessingOriginal.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1529930) + temp;

            // Dates are compared after Utils.ToDateString, so two values that format to the same
            // text count as unchanged even if they differ below that precision.
            temp = Utils.valNull(Utils.ToDateString(cacNameReservationAppnProcessing.DateStarted));
            temp1 = Utils.valNull(Utils.ToDateString(cacNameReservationAppnProcessingOriginal.DateStarted));
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1494610) + temp;

            temp = Utils.valNull(Utils.ToDateString(cacNameReservationAppnProcessing.DateCompleted));
            temp1 = Utils.valNull(Utils.ToDateString(cacNameReservationAppnProcessingOriginal.DateCompleted));
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1508997) + temp;

            temp = Utils.valNull(cacNameReservationAppnProcessing.Notes);
            temp1 = Utils.valNull(cacNameReservationAppnProcessingOriginal.Notes);
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1493964) + temp;

            // UpdatedBy is formatted with plain ToString rather than the invariant culture. A
            // nullable with no value gives an empty string here, so a null on only one side still
            // counts as a change.
            temp = Utils.valNull(cacNameReservationAppnProcessing.UpdatedBy.ToString(), true);
            temp1 = Utils.valNull(cacNameReservationAppnProcessingOriginal.UpdatedBy.ToString(), true);
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1492412) + temp;

            temp = Utils.valNull(Utils.ToDateString(cacNameReservationAppnProcessing.UpdatedOn));
            temp1 = Utils.valNull(Utils.ToDateString(cacNameReservationAppnProcessingOriginal.UpdatedOn));
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1492464) + temp;

            temp = Utils.valNull(cacNameReservationAppnProcessing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            temp1 = Utils.valNull(cacNameReservationAppnProcessingOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (temp != temp1) strValues = strValues + global::A.OTWB.B(1492516) + temp;

            // Callers get null rather than an empty list when nothing changed, so they must check
            // for null before using the result.
            if (strValues == "")
            {
                return null;
            }
            else
            {
                // The first two characters of the changed-field text and the first five of the
                // where text are dropped. A replacement is then applied to the where text before
                // both go to Utils.K.
                SqlDataReader dr = await Utils.K(global::A.OTWB.B(2092114), strValues.Substring(2), strWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.CacNameReservationAppnProcessing(dr);
            }
        }

        /// <summary>
        /// The returned int is whatever Utils.M reports for the key built from EntryID.
        /// </summary>
        public static async Task<int> DeleteCacNameReservationAppnProcessing(CacNameReservationAppnProcessing cacNameReservationAppnProcessing)
        {
            await BusinessLogic.ValidateBeforePost(cacNameReservationAppnProcessing, Utils.CrudAction.Delete);
            // The loaded row is not used again. The call is made for its row-count, SysRowVersion
            // and access checks, any of which throws and stops the delete.
            CacNameReservationAppnProcessing anyName = await CRUD.GetCacNameReservationAppnProcessingOriginal(cacNameReservationAppnProcessing);
            string entryId = cacNameReservationAppnProcessing.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            // The key text is built the same way as the update's where text, so the same
            // five-character trim and replacement apply.
            string strValues = global::A.OTWB.B(1492638) + entryId;

            return await Utils.M(global::A.OTWB.B(2092114), strValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored row only if exactly one row has the given EntryID and its
        /// SysRowVersion equals the incoming one. Otherwise it throws, so a concurrent edit makes
        /// later saves fail instead of overwriting it.
        /// </summary>
        private static async Task<CacNameReservationAppnProcessing> GetCacNameReservationAppnProcessingOriginal(CacNameReservationAppnProcessing cacNameReservationAppnProcessing)
        {
            List<CacNameReservationAppnProcessing> originals = await CRUD.CacNameReservationAppnProcessing(cacNameReservationAppnProcessing.EntryID);
            if (originals == null || originals.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            CacNameReservationAppnProcessing original = originals[0];
            if (!(original.SysRowVersion == cacNameReservationAppnProcessing.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The access check applies only when both UpdatedBy and the stored CreatedBy have
            // values and they differ. Someone editing their own row, or a row with no recorded
            // creator or editor, skips it.
            if (cacNameReservationAppnProcessing.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != cacNameReservationAppnProcessing.UpdatedBy.Value)
            {
                // If the Config query built with the editor's ID returns any row, the method
                // returns the original at once and skips the user and access queries.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + cacNameReservationAppnProcessing.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0)
                {
                    return original;
                }

                // The user query combines the session's user ID and session ID (each with a
                // fallback from A.OTWB.B when absent), the creator's ID, and two flags set to 1.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The access query runs only when the first user row is active and not deleted. If
                // no such row comes back, nothing throws and the original is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + cacNameReservationAppnProcessing.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The check fails on a null table, an empty table, or a first cell whose text
                    // equals the compared string. Each failure throws and blocks the edit or
                    // delete.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return original;
        }

        /// <summary>
        /// Fetches the unfiltered listing from CacNameReservationAppnProcessing.ALL with an empty
        /// search and the default page number and size in Utils.
        /// </summary>
        public static async Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacNameReservationAppnProcessing(dr);
        }

        /// <summary>
        /// Looks up one row by EntryID; the update and delete paths rely on this when loading the
        /// stored row.
        /// </summary>
        public static async Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(int intEntryId)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2092191) + intEntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppnProcessing(dr);
        }

        /// <summary>
        /// Each argument is passed as text. It must either equal, after lowercasing, the string
        /// that stands for no value, or parse as an int (the three keys) or a DateTime
        /// (dateStarted). Anything else throws before a query is built.
        /// </summary>
        public static async Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(string cacNameReservationAppnFK, string cacNameReservationAppnProcessingActionFK, string actionBy, string dateStarted)
        {
            int intValue;
            DateTime dateValue;
            if (cacNameReservationAppnFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(cacNameReservationAppnFK, out intValue))
            {
                throw new Exception(global::A.OTWB.B(2091077));
            }
            if (cacNameReservationAppnProcessingActionFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(cacNameReservationAppnProcessingActionFK, out intValue))
            {
                throw new Exception(global::A.OTWB.B(2092343));
            }
            if (actionBy.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(actionBy, out intValue))
            {
                throw new Exception(global::A.OTWB.B(1588935));
            }
            if (dateStarted.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(dateStarted, out dateValue))
            {
                throw new Exception(global::A.OTWB.B(1495405));
            }
            // The validated arguments are placed into the query text unchanged. dateStarted goes
            // in with no quoting of its own around it.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2092485) + cacNameReservationAppnFK + global::A.OTWB.B(2091841) + cacNameReservationAppnProcessingActionFK + global::A.OTWB.B(1588574) + actionBy + global::A.OTWB.B(1494544) + dateStarted);
            return DTO.CacNameReservationAppnProcessing(dr);
        }

        /// when pagination
        public static async Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(string searchText, int pageNo, int pageSize)
        {
            // Same listing as the parameterless overload, but with the caller's search text, page
            // number and page size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppnProcessing.ALL(searchText, pageNo, pageSize));
            return DTO.CacNameReservationAppnProcessing(dr);
        }

        public static async Task<List<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(string intEntryIds, string columnName, int value, int pageNo, int pageSize)
        {
            // The column name is checked with IsColumnName and rejected with ArgumentException
            // before it is placed into the query text.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            // The int value is formatted with the invariant culture, so the condition text is the
            // same whatever the server's culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppnProcessing.ALL(intEntryIds, pageNo, pageSize) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppnProcessing(dr);
        }

        #endregion


    }
}
