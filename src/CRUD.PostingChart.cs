/*
 * Reads, inserts, updates and deletes posting chart rows. Each method builds statement text from
 * OTWB.B fragments and formatted field values, and the reader from the Utils call is handed to
 * DTO.PostingChart to become a list. Every write first runs BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. Put and Delete then call CheckRowVersion, which reloads the row through
 * PostingChart(int) and throws if the row cannot be changed. Put sends only the columns whose
 * formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {    
        /// <summary>
        /// The entry ID is formatted with the invariant culture, so the number is written the same
        /// way under any thread culture. CheckRowVersion relies on this overload to reload the
        /// stored row.
        /// </summary>
        public static async Task<List<PostingChart>> PostingChart(int EntryID)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1792081) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.PostingChart(dr);
        }

        public static async Task<List<PostingChart>> Post(PostingChart paramPostingChart)
        {
            await BusinessLogic.ValidateBeforePost(paramPostingChart, Utils.CrudAction.Create);

            // Every column adds the same formatted value to Fl and to Sl. Only the debit and
            // credit keys also feed W, so those two values alone form the condition passed with
            // the insert.
            string D = "", W = "", A = "", Fl = "", Sl = "";    //Fields, Where, AUX, Values, Field = Value pairs

            A = Utils.valNull(paramPostingChart.DebitAccountFK.ToString(CultureInfo.InvariantCulture), true);
            W += global::A.OTWB.B(1791804) + A;
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1791849);
            Sl += global::A.OTWB.B(1791882) + A;
            A = Utils.valNull(paramPostingChart.CreditAccountFK.ToString(CultureInfo.InvariantCulture), true);
            W += global::A.OTWB.B(1791921) + A;
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1791968);
            Sl += global::A.OTWB.B(1792003) + A;
            A = Utils.valNull(paramPostingChart.Notes);
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1493949);
            Sl += global::A.OTWB.B(1493964) + A;
            A = Utils.valNull(paramPostingChart.CreatedBy.ToString(), true);
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1492285);
            Sl += global::A.OTWB.B(1492308) + A;
            // CreatedOn goes through Utils.ToDateString before valNull, so the date reaches the
            // text in that helper's format.
            A = Utils.valNull(Utils.ToDateString(paramPostingChart.CreatedOn));
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1492337);
            Sl += global::A.OTWB.B(1492360) + A;
            // UpdatedBy, UpdatedOn and IsDeleted are not taken from the parameter. Each gets a
            // fixed fragment, so every new row starts with the same values in those columns
            // whatever the caller sent.
            A = global::A.OTWB.B(1525);
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1492389);
            Sl += global::A.OTWB.B(1492412) + A;
            A = global::A.OTWB.B(1525);
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1492441);
            Sl += global::A.OTWB.B(1492464) + A;
            A = global::A.OTWB.B(1534);
            Fl += global::A.OTWB.B(2226) + A;
            D += global::A.OTWB.B(1492493);
            Sl += global::A.OTWB.B(1492516) + A;

            // Substring(2) on D, Fl and Sl and Substring(5) on W drop the opening characters of
            // the first fragment appended to each string. The fixed sequence above ensures every
            // string has at least one entry. The Replace is applied to the condition only.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(1792044), D.Substring(2), Fl.Substring(2), Sl.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.PostingChart(dr);
        }

        public static async Task<List<PostingChart>> Put(PostingChart paramPostingChart)
        {
            // Validation runs before CheckRowVersion, so an object rejected by BusinessLogic never
            // causes the stored row to be read.
            await BusinessLogic.ValidateBeforePost(paramPostingChart, Utils.CrudAction.Edit);

            string S = "", W = "", A = "", O = "";    //Changed fields, Where, AUX, Stored value

            // storedPostingChart is the baseline for every comparison below. If the row is
            // missing, duplicated or has a different SysRowVersion, CheckRowVersion throws and
            // nothing is written.
            PostingChart storedPostingChart = await CheckRowVersion(paramPostingChart);

            // The condition uses EntryID alone. It is not compared with the stored value because
            // the stored row was loaded by that same ID.
            A = Utils.valNull(paramPostingChart.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W += global::A.OTWB.B(1492638) + A;

            // Both sides are formatted the same way, so the comparison is on final text. For
            // example, a DebitAccountFK of 12 against a stored 12 adds nothing, while 15 against
            // 12 appends the debit assignment with 15. CreatedBy and CreatedOn are never compared,
            // so an edit cannot change them.
            A = Utils.valNull(paramPostingChart.DebitAccountFK.ToString(CultureInfo.InvariantCulture), true);
            O = Utils.valNull(storedPostingChart.DebitAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (A != O) S += global::A.OTWB.B(1791882) + A;
            A = Utils.valNull(paramPostingChart.CreditAccountFK.ToString(CultureInfo.InvariantCulture), true);
            O = Utils.valNull(storedPostingChart.CreditAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (A != O) S += global::A.OTWB.B(1792003) + A;
            A = Utils.valNull(paramPostingChart.Notes);
            O = Utils.valNull(storedPostingChart.Notes);
            if (A != O) S += global::A.OTWB.B(1493964) + A;
            A = Utils.valNull(paramPostingChart.UpdatedBy.ToString(), true);
            O = Utils.valNull(storedPostingChart.UpdatedBy.ToString(), true);
            if (A != O) S += global::A.OTWB.B(1492412) + A;
            A = Utils.valNull(Utils.ToDateString(paramPostingChart.UpdatedOn));
            O = Utils.valNull(Utils.ToDateString(storedPostingChart.UpdatedOn));
            if (A != O) S += global::A.OTWB.B(1492464) + A;
            A = Utils.valNull(paramPostingChart.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            O = Utils.valNull(storedPostingChart.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (A != O) S += global::A.OTWB.B(1492516) + A;

            // When no column differs, the method returns null without calling Utils.K. Callers
            // must treat a null list as nothing changed.
            if (S == "") return null;

            SqlDataReader dr = await Utils.K(global::A.OTWB.B(1792044), S.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.PostingChart(dr);
        }

        public static async Task<int> Delete(PostingChart paramPostingChart)
        {
            await BusinessLogic.ValidateBeforePost(paramPostingChart, Utils.CrudAction.Delete);

            string W = "", A = "";    //Where, AUX

            // Awaiting the check makes a missing row, a changed SysRowVersion or a failed
            // permission check throw before Utils.M is reached.
            await CheckRowVersion(paramPostingChart);

            A = paramPostingChart.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(A)) A = global::A.OTWB.B(1525);
            W += global::A.OTWB.B(1492638) + A;

            return await Utils.M(global::A.OTWB.B(1792044), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Optimistic concurrency guard shared by Put and Delete: exactly one row must come back
        /// for the caller's EntryID, and its SysRowVersion must equal the caller's. Otherwise an
        /// exception is thrown.
        /// </summary>
        private static async Task<PostingChart> CheckRowVersion(PostingChart paramPostingChart)
        {
            List<PostingChart> found = await PostingChart(paramPostingChart.EntryID);

            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            PostingChart stored = found[0];

            if (!(stored.SysRowVersion == paramPostingChart.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The permission checks run only when both UpdatedBy and the stored CreatedBy are set
            // and differ. A creator editing their own row, or a row with no recorded creator, goes
            // straight to returning the stored copy.
            if (paramPostingChart.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != paramPostingChart.UpdatedBy.Value)
            {
                // If the Config lookup for the updating user returns any row, the stored copy is
                // returned at once and the creator checks are skipped.
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + paramPostingChart.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                if (config != null && config.Count > 0) return stored;

                // The creator's user record is fetched with the current session's user entry ID
                // and session ID included in the query text, along with the stored CreatedBy.
                List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // Only an active, non-deleted creator triggers the comparison. If the creator is
                // inactive, deleted or not found, the change proceeds without it.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + paramPostingChart.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // The change is refused when the comparison of updater and creator yields no
                    // table, no rows, or a first cell equal to the B(1534) fragment.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return stored;
        }

        /// <summary>
        /// Returns the first page at the default page size, with an empty first argument to ALL.
        /// </summary>
        public static async Task<List<PostingChart>> PostingChart()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PostingChart.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PostingChart(dr);
        }

        /// <summary>
        /// Each key must either equal the B(1525) fragment after lower-casing or parse as an int.
        /// The parsed number is discarded and the original text goes into the query. For example,
        /// "42" passes, while "4x" throws; the debit argument is checked first. A null argument
        /// throws at ToLower.
        /// </summary>
        public static async Task<List<PostingChart>> PostingChart(string DebitAccountFK, string CreditAccountFK)
        {
            int intValue;

            if (DebitAccountFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(DebitAccountFK, out intValue))
            {
                throw new Exception(global::A.OTWB.B(1792192));
            }

            if (CreditAccountFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CreditAccountFK, out intValue))
            {
                throw new Exception(global::A.OTWB.B(1792281));
            }

            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1792372) + DebitAccountFK + global::A.OTWB.B(1791921) + CreditAccountFK);

            return DTO.PostingChart(dr);
        }
    }
}
