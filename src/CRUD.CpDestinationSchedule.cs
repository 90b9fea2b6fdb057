/*
 * Reads, updates and deletes CpDestinationSchedule records with SQL text built in this class.
 * Every reader is opened in a using block and released once DTO.CpDestinationSchedule has built
 * the list from it. UPDATE and DELETE both call CpDestinationScheduleWitness first, which reloads
 * the stored row by EntryID and applies a version check and permission checks. UPDATE then sends
 * only the columns whose formatted value differs from that stored row. Sort text from callers must
 * pass CpDestinationScheduleSqlFragment before it is appended.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// An empty filter with the default page values returns whatever ALL selects by default.
        /// </summary>
        public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule()
        { using (SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.CpDestinationSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))) { return DTO.CpDestinationSchedule(dt); } }

		public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule(int EntryID)
        {
            // The invariant format keeps the id a plain integer in the text; the witness check
            // relies on this lookup.
            using (SqlDataReader dt = await Utils.V("SELECT O.* FROM CpDestinationSchedule O WHERE O.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            { return DTO.CpDestinationSchedule(dt); }
        }

        /// <summary>
        /// Accepts either an integer string or the word null in any casing. For example "null"
        /// gives "EntryID IS NULL", "12" gives "EntryID = 12", and "abc" throws.
        /// </summary>
        public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule(string LCODE)
        {
            if (LCODE.ToLower() != "null" && !Int32.TryParse(LCODE, out int LRECID))
            { throw new Exception("EntryIDd is not valid"); }
            // The original LCODE text is appended, not the parsed LRECID, so the exact string that
            // passed TryParse is what goes into the query.
            using (SqlDataReader dt = await Utils.V("SELECT * FROM CpDestinationSchedule WHERE CpDestinationSchedule.EntryID" + (LCODE.ToLower() == "null" ? " IS NULL" : " = " + LCODE)))
            { return DTO.CpDestinationSchedule(dt); }
        }

		public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule(string filtertxt, int startRowIndex, int maximumRows)
        { using (SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.CpDestinationSchedule.ALL(filtertxt, startRowIndex, maximumRows))) { return DTO.CpDestinationSchedule(dt); } }

        /// <summary>
        /// orderby goes through CpDestinationScheduleSqlFragment before it is appended, so an
        /// expression that is neither a column name nor an order-by clause throws
        /// ArgumentException.
        /// </summary>
        public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule(string filtertxt, string orderby, int sortOrder, int startRowIndex, int maximumRows)
        { using (SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.CpDestinationSchedule.ALL(filtertxt, startRowIndex, maximumRows) + "<unreadable>" + CpDestinationScheduleSqlFragment(orderby) + "<unreadable>" + sortOrder.ToString(System.Globalization.CultureInfo.InvariantCulture))) { return DTO.CpDestinationSchedule(dt); } }

		/// <summary>
		/// Here the checked fragment is appended directly after the text ALL returns, with no
		/// separator text in between.
		/// </summary>
		public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule(string filtertxt, int startRowIndex, int maximumRows, string orderby)
        { using (SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.CpDestinationSchedule.ALL(filtertxt, startRowIndex, maximumRows) + CpDestinationScheduleSqlFragment(orderby))) { return DTO.CpDestinationSchedule(dt); } }

        public static async Task<int> DELETE(CpDestinationSchedule CpDestinationScheduleToCRUD)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(CpDestinationScheduleToCRUD, Utils.CrudAction.Delete);
            string SQLU = "", PK = "";

            // Called for its checks: it throws on a missing row, a version mismatch or a refused
            // permission, so Utils.M is reached only when all of them pass.
            CpDestinationSchedule CpDestinationScheduleWITNESS = await CpDestinationScheduleWitness(CpDestinationScheduleToCRUD);

            PK = CpDestinationScheduleToCRUD.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // For EntryID 5, SQLU becomes " AND EntryID=5", and Substring(5) turns it into
            // "EntryID=5".
            if (String.IsNullOrEmpty(PK)) { PK = "null"; } SQLU += " AND EntryID=" + PK;


            // The Replace changes the text only when it contains "WHERE AND"; the return value is
            // Utils.M's int, passed on unchanged.
            return await Utils.M("CpDestinationSchedule", SQLU.Substring(5).Replace("WHERE AND", "WHERE"));
        }

		public static async Task<List<CpDestinationSchedule>> UPDATE(CpDestinationSchedule CpDestinationScheduleToCRUD)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(CpDestinationScheduleToCRUD, Utils.CrudAction.Edit);
            string SETV = "", SQLU = "", ORIGINALV = "", WITNESSV = "";

            // The stored row is the baseline: every column below is compared with it, not with
            // anything the client sent about the old values.
            CpDestinationSchedule CpDestinationScheduleWITNESS = await CpDestinationScheduleWitness(CpDestinationScheduleToCRUD);


            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID goes only into the condition; it is never part of the SET list.
            SQLU += " AND EntryID=" + ORIGINALV;

            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.DestinationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WITNESSV = Utils.valNull(CpDestinationScheduleWITNESS.DestinationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Example: stored DestinationFK 3 and posted 4 add ", DestinationFK=4", which
            // Substring(2) later turns into "DestinationFK=4".
            if (ORIGINALV != WITNESSV) { SETV += ", DestinationFK=" + ORIGINALV; }

            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.ResumptionTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WITNESSV = Utils.valNull(CpDestinationScheduleWITNESS.ResumptionTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ORIGINALV != WITNESSV) { SETV += ", ResumptionTime=" + ORIGINALV; }

            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.ClosingTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WITNESSV = Utils.valNull(CpDestinationScheduleWITNESS.ClosingTime.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ORIGINALV != WITNESSV) { SETV += ", ClosingTime=" + ORIGINALV; }

            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.DaysOfWeekFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WITNESSV = Utils.valNull(CpDestinationScheduleWITNESS.DaysOfWeekFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ORIGINALV != WITNESSV) { SETV += ", DaysOfWeekFK=" + ORIGINALV; }

            // UpdatedBy is formatted with the parameterless ToString, so a null value yields an
            // empty string, which Utils.valNull then receives.
            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.UpdatedBy.ToString(), true);
            WITNESSV = Utils.valNull(CpDestinationScheduleWITNESS.UpdatedBy.ToString(), true);
            if (ORIGINALV != WITNESSV) { SETV += ", UpdatedBy=" + ORIGINALV; }

            // Dates go through Utils.ToDateString on both sides so that the text compared is the
            // same text that would be written.
            ORIGINALV = Utils.valNull(Utils.ToDateString(CpDestinationScheduleToCRUD.UpdatedOn));
            WITNESSV = Utils.valNull(Utils.ToDateString(CpDestinationScheduleWITNESS.UpdatedOn));
            if (ORIGINALV != WITNESSV) { SETV += ", UpdatedOn=" + ORIGINALV; }

            ORIGINALV = Utils.valNull(CpDestinationScheduleToCRUD.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WITNESSV = Utils.valNull(CpDestinationScheduleWITNESS.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ORIGINALV != WITNESSV) { SETV += ", IsDeleted=" + ORIGINALV; }

            // Returns null when no column changed, so callers must handle null as well as a list.
            if (SETV == "") { return null; }
            else { return DTO.CpDestinationSchedule(await Utils.K("CpDestinationSchedule", SETV.Substring(2), SQLU.Substring(5).Replace("WHERE AND", "WHERE"))); }
        }

        /// <summary>
        /// Loads the stored record and checks that it may be changed by the current user.
        /// </summary>
        private static async Task<CpDestinationSchedule> CpDestinationScheduleWitness(CpDestinationSchedule CpDestinationScheduleToCRUD)
        {
            List<CpDestinationSchedule> WITNESSLIST = await CRUD.CpDestinationSchedule(CpDestinationScheduleToCRUD.EntryID);
            // Zero or several stored rows both throw, so a duplicate EntryID can never be edited.
            if (WITNESSLIST == null || WITNESSLIST.Count != 1) { throw new Exception("<unreadable>"); }
            CpDestinationSchedule CpDestinationScheduleWITNESS = WITNESSLIST[0];
            // A SysRowVersion different from the stored row means the client's copy is stale, and
            // the request is rejected.
            if (CpDestinationScheduleWITNESS.SysRowVersion != CpDestinationScheduleToCRUD.SysRowVersion) { throw new Exception("<unreadable>"); }

            // Permission checks apply only when both ids have values and differ; an update by the
            // creator, or with either id missing, skips them.
            if (CpDestinationScheduleToCRUD.UpdatedBy.HasValue && CpDestinationScheduleWITNESS.CreatedBy.HasValue && CpDestinationScheduleWITNESS.CreatedBy.Value != CpDestinationScheduleToCRUD.UpdatedBy.Value)
            {
                List<Config> CONFIG = await DTO.Config("<unreadable>" + CpDestinationScheduleToCRUD.UpdatedBy.Value.ToString() + "<unreadable>");
                // A non-empty Config result grants access at once and skips the user and role
                // lookups.
                if (CONFIG != null && CONFIG.Count > 0) { return CpDestinationScheduleWITNESS; }

                List<UserData> OWNER = await DTO.UserData("<unreadable>" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "<unreadable>" + Utils.GetSessionValue(Sessions.SessionID, "null") + "<unreadable>" + CpDestinationScheduleWITNESS.CreatedBy.Value.ToString() + "<unreadable>" + 1.ToString() + "<unreadable>" + 1.ToString());
                // The role query runs only when the creator's user row is found and is active and
                // not deleted; otherwise the stored row is returned without further checks.
                if (OWNER != null && OWNER.Count > 0 && OWNER[0].IsActive && !OWNER[0].IsDeleted)
                {
                    DataTable RIGHTS = await Utils.GetDTAsync("<unreadable>" + CpDestinationScheduleToCRUD.UpdatedBy.Value.ToString() + "<unreadable>" + CpDestinationScheduleWITNESS.CreatedBy.Value.ToString() + "<unreadable>", false, "", "");
                    // No table, no rows, or a first cell equal to the fixed string all end in an
                    // exception.
                    if (RIGHTS == null || RIGHTS.Rows.Count == 0 || RIGHTS.Rows[0][0].ToString() == "<unreadable>")
                    { throw new Exception("<unreadable>"); }
                }
            }
            return CpDestinationScheduleWITNESS;
        }

        /// <summary>
        /// Returns the input unchanged when IsColumnName or IsOrderByClause accepts it, and
        /// otherwise throws ArgumentException("Invalid sort expression.").
        /// </summary>
        private static string CpDestinationScheduleSqlFragment(string fragment)
        {
            if (!IsColumnName(fragment) && !IsOrderByClause(fragment))
            { throw new ArgumentException("Invalid sort expression."); }
            return fragment;
        }

    }
}
