/*
 * Lists plot-ownership processing exceptions, and reads, creates, edits and deletes
 * reversal-request processing exceptions. It does this by joining fixed OTWB.B fragments with
 * formatted field values and passing the strings to the Utils helpers V, I, K and M. Every write
 * first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. U and D then call
 * validate, which reloads the stored row by EntryID through the parameterized lookup at the end
 * and enforces the row version and an owner rule. U sends only columns whose formatted value
 * differs from the stored row, and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region "PlotOwnerShipProcessingException"

        /// <summary>
        /// Returns one page of plot-ownership processing exceptions with condition appended after
        /// the ALL query for the search text, page and page size. The condition is joined as given,
        /// so the IsFilterCondition check has to stay ahead of the concatenation.
        /// </summary>
        public async static Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException(string search, int page, int pagesize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader rd = await V(Models.PlotOwnerShipProcessingException.ALL(search, page, pagesize) + condition);

            return DTO.PlotOwnerShipProcessingException(rd);
        }
        #endregion

        #region "ReversalRequestProcessingException"
        /// <summary>
        /// Returns the first page of reversal-request processing exceptions with no search text,
        /// using the default page number and size from Utils.
        /// </summary>
        public async static Task<List<ReversalRequestProcessingException>> ReversalRequestProcessingException()
        {
            SqlDataReader rd = await V(Models.ReversalRequestProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ReversalRequestProcessingException(rd);
        }


        public async static Task<List<ReversalRequestProcessingException>> S(ReversalRequestProcessingException rd)
        {
            await BusinessLogic.ValidateBeforePost(rd, Utils.CrudAction.Create);
            string fn = "", fv = "", sqlc = "", sqlp = "", v;

            // Numeric keys are formatted with the invariant culture, so the text does not change
            // with the server locale; valNull(true) is the form used here for every non-text
            // value.
            v = rd.ReversalRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            fn += global::A.OTWB.B(1586993) + v;
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1587044);
            sqlc += global::A.OTWB.B(1587083) + v;
            v = rd.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            fn += global::A.OTWB.B(1590279) + v;
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1590326);
            sqlc += global::A.OTWB.B(1590361) + v;
            v = rd.DateRaised.ToDateString().valNull();
            fn += global::A.OTWB.B(1590402) + v;
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1590439);
            sqlc += global::A.OTWB.B(1590464) + v;
            v = rd.DateResolved.ToDateString().valNull();
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1590495);
            sqlc += global::A.OTWB.B(1590524) + v;
            v = rd.ExceptionNotes.valNull();
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1590559);
            sqlc += global::A.OTWB.B(1590592) + v;
            v = rd.ResolutionNotes.valNull();
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1590631);
            sqlc += global::A.OTWB.B(1590666) + v;
            v = rd.CreatedBy.ToString().valNull(true);
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1492285);
            sqlc += global::A.OTWB.B(1492308) + v;
            v = rd.CreatedOn.ToDateString().valNull();
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1492337);
            sqlc += global::A.OTWB.B(1492360) + v;
            // The last three columns take fixed values instead of fields of rd. They use the same
            // assignment fragments that U uses for UpdatedBy, UpdatedOn and IsDeleted, so a new
            // row always starts with these constants.
            v = global::A.OTWB.B(1525);
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1492389);
            sqlc += global::A.OTWB.B(1492412) + v;
            v = global::A.OTWB.B(1525);
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1492441);
            sqlc += global::A.OTWB.B(1492464) + v;
            v = global::A.OTWB.B(1534);
            sqlp += global::A.OTWB.B(2226) + v;
            fv += global::A.OTWB.B(1492493);
            sqlc += global::A.OTWB.B(1492516) + v;
            // Substring(2) and Substring(5) cut a fixed number of leading characters from the
            // first fragment of each list, so every fragment prefix must keep its length.
            SqlDataReader re = await I(global::A.OTWB.B(1600994), fv.Substring(2), sqlp.Substring(2), sqlc.Substring(2), fn.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.ReversalRequestProcessingException(re);
        }


        public async static Task<List<ReversalRequestProcessingException>> U(ReversalRequestProcessingException rd)
        {
            await BusinessLogic.ValidateBeforePost(rd, Utils.CrudAction.Edit);
            string sqlp = "", v = "", v2 = "", sqlc = "";
            // validate throws unless exactly one stored row matches rd.EntryID with the same
            // SysRowVersion and the owner rule passes; the row it returns, old, is the baseline
            // for every comparison below.
            ReversalRequestProcessingException old = await CRUD.validate(rd);
            v = rd.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlp += global::A.OTWB.B(1492638) + v;
            // Here v2 holds the new value and v the stored one, the reverse of the later pairs;
            // the new value is still the one written.
            v2 = rd.ReversalRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            v = old.ReversalRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v2 != v) sqlc += global::A.OTWB.B(1587083) + v2;
            v = rd.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            v2 = old.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v != v2) sqlc += global::A.OTWB.B(1590361) + v;
            v = rd.DateRaised.ToDateString().valNull();
            v2 = old.DateRaised.ToDateString().valNull();
            if (v != v2) sqlc += global::A.OTWB.B(1590464) + v;
            v = rd.DateResolved.ToDateString().valNull();
            v2 = old.DateResolved.ToDateString().valNull();
            if (v != v2) sqlc += global::A.OTWB.B(1590524) + v;
            v = rd.ExceptionNotes.valNull();
            v2 = old.ExceptionNotes.valNull();
            if (v != v2) sqlc += global::A.OTWB.B(1590592) + v;
            v = rd.ResolutionNotes.valNull();
            v2 = old.ResolutionNotes.valNull();
            if (v != v2) sqlc += global::A.OTWB.B(1590666) + v;
            // UpdatedBy and UpdatedOn are written only when rd carries values that differ from the
            // stored ones; CreatedBy and CreatedOn are never part of an update.
            v = rd.UpdatedBy.ToString().valNull(true);
            v2 = old.UpdatedBy.ToString().valNull(true);
            if (v != v2) sqlc += global::A.OTWB.B(1492412) + v;
            v = rd.UpdatedOn.ToDateString().valNull();
            v2 = old.UpdatedOn.ToDateString().valNull();
            if (v != v2) sqlc += global::A.OTWB.B(1492464) + v;
            v = rd.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            v2 = old.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (v != v2) sqlc += global::A.OTWB.B(1492516) + v;
            // With no difference, K is not called and the result is null rather than an empty
            // list. If only ResolutionNotes changed, sqlc holds that single fragment.
            if (sqlc == "") return null;
            SqlDataReader re = await K(global::A.OTWB.B(1600994), sqlc.Substring(2), sqlp.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.ReversalRequestProcessingException(re);
        }



        /// <summary>
        /// Handles the Delete action for rd. ValidateBeforePost and validate must both pass, and
        /// only the EntryID clause goes to M, whose integer is returned.
        /// </summary>
        public async static Task<int> D(ReversalRequestProcessingException rd)
        {
            await BusinessLogic.ValidateBeforePost(rd, Utils.CrudAction.Delete);
            string sqlp = "", v = "";
            ReversalRequestProcessingException old = await CRUD.validate(rd);
            v = rd.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v))
                v = global::A.OTWB.B(1525);
            sqlp += global::A.OTWB.B(1492638) + v;
            int result = await M(global::A.OTWB.B(1600994), sqlp.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return result;
        }

        /// <summary>
        /// Loads the stored row for rd.EntryID and returns it when rd may change it. It throws for
        /// anything but exactly one row, or for a different SysRowVersion. When UpdatedBy and the
        /// stored CreatedBy are both set and differ, any Config row for the updater accepts the
        /// change at once. Otherwise, an active, undeleted creator row from UserData means
        /// GetDTAsync must return a first cell other than the OTWB.B(1534) value. Example:
        /// UpdatedBy 7 with CreatedBy 7 skips all lookups, while UpdatedBy 7 with CreatedBy 3 runs
        /// them.
        /// </summary>
        public async static Task<ReversalRequestProcessingException> validate(ReversalRequestProcessingException rd)
        {
            List<ReversalRequestProcessingException> list =
            await CRUD.ReversalRequestProcessingException(rd.EntryID);
            if (list == null || !(list.Count == 1))
                throw new Exception(global::A.OTWB.B(1492669));

            ReversalRequestProcessingException old = list[0];

            if (!(old.SysRowVersion == rd.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));
            if (rd.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != rd.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + rd.UpdatedBy.Value + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return old;
                // The UserData query carries the session user id and session id along with the
                // creator id; when no row, an inactive row or a deleted row comes back, no
                // permission check runs and old is returned.
                List<Models.UserData> users = await DTO.UserData(global::A.OTWB.B(393123)
                    + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + old.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + rd.UpdatedBy.Value + global::A.OTWB.B(2226) + old.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dt = null;
                }
            }
            return old;
        }

        #endregion


        /// <summary>
        /// Reads all columns for this EntryID through a SqlParameter, so the id is bound rather
        /// than spliced into the text; validate expects exactly one row back.
        /// </summary>
        public static async Task<List<ReversalRequestProcessingException>> ReversalRequestProcessingException(int EntryID)
        {
            return DTO.ReversalRequestProcessingException(await Utils.V("SELECT * FROM [dbo].[tbReversalRequestProcessingException] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
