/*
 * Handles BailSurety rows in tCase.BailSurety: an edit routine sends on only the columns that
 * differ from the stored row, a delete routine is keyed by EntryID, and several read methods build
 * SELECT text. Post and Delete both call BusinessLogic.ValidateBeforePost and then Get. Get throws
 * on a missing row, a changed SysRowVersion or a refused ownership check, so neither method
 * reaches Utils.K or Utils.M in those cases. Every read passes the reader from Utils.V to
 * DTO.BailSurety and returns that list.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Globalization;
using System.Web.Mvc.Async;
using System.Linq;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds a comma-prefixed list of "Column=value" pairs, one for each compared column whose
        /// incoming value differs from the stored one. EntryID goes into a separate string. Both
        /// are passed to Utils.K with the leading comma removed. Returns null, not an empty list,
        /// when nothing differs, so callers must handle null.
        /// </summary>
        public static async Task<List<BailSurety>> Post(BailSurety BailSurety)
        {
            // Validation with the Edit action comes before the stored row is read or any string is
            // built.
            await BusinessLogic.ValidateBeforePost(BailSurety, Utils.CrudAction.Edit);

            string ColumToUpDate = "";
            string ParameterToUpdate = "";

            // Get throws unless exactly one row exists with the caller's SysRowVersion, so the
            // comparison below always runs against the current stored state.
            var OldBailSurety = await Get(BailSurety);
            // EntryID is not compared. It goes only into the parameter string, which selects the
            // row, so it is never part of the changed-column list.
            ParameterToUpdate = ParameterToUpdate + ",EntryID=" + Utils.valNull(BailSurety.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Going by the code, oldData holds the incoming value and newData the stored one. The
            // incoming value is the one appended, so the caller's value is what gets written.
            string oldData = Utils.valNull(BailSurety.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            string newData = Utils.valNull(OldBailSurety.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldData != newData) ColumToUpDate += ",BailRequestFK=" + oldData;
            oldData = Utils.valNull(BailSurety.Surety.ToString(CultureInfo.InvariantCulture), true);
            newData = Utils.valNull(OldBailSurety.Surety.ToString(CultureInfo.InvariantCulture), true);
            if (oldData != newData) ColumToUpDate += ",Surety=" + oldData;


            oldData = Utils.valNull(BailSurety.UpdatedBy.ToString(), true);
            newData = Utils.valNull(OldBailSurety.UpdatedBy.ToString(), true);
            if (oldData != newData) ColumToUpDate += ",UpdatedBy=" + oldData;

            // UpdatedOn is compared as the text from Utils.ToDateString. Two times that render to
            // the same string count as unchanged and are not sent.
            oldData = Utils.valNull(Utils.ToDateString(BailSurety.UpdatedOn));
            newData = Utils.valNull(Utils.ToDateString(OldBailSurety.UpdatedOn));
            if (oldData != newData) ColumToUpDate += ",UpdatedOn=" + oldData;
            oldData = Utils.valNull(BailSurety.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newData = Utils.valNull(OldBailSurety.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldData != newData) ColumToUpDate += ",IsDeleted=" + oldData;

            // With no differing column, no write call is made at all.
            if (ColumToUpDate == "")
            {
                return null;
            }
            // Substring(1) drops the leading comma, so ",Surety=5,IsDeleted=1" becomes
            // "Surety=5,IsDeleted=1". Only the parameter string has each "@@@" turned into a
            // single quote.
            var readerER = await Utils.K(PortalSessions.ErpConn, ColumToUpDate.Substring(1), ParameterToUpdate.Substring(1).Replace("@@@", "'"));
            return DTO.BailSurety(readerER);
        }
        /// <summary>
        /// Validates with the Delete action and runs the stored-row checks. It then passes
        /// "EntryID=&lt;id&gt;" to Utils.M and returns the integer that call yields.
        /// </summary>
        public static async Task<int> Delete(BailSurety BailSurety)
        {
            await BusinessLogic.ValidateBeforePost(BailSurety, Utils.CrudAction.Delete);

            string ColumToUpDate = "";
            string PKey = "";

            // Get is awaited for its checks. It throws on a missing row, a version mismatch or a
            // refused ownership check before the delete is sent.
            var OldBailSurety = await Get(BailSurety);
            PKey = BailSurety.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PKey))
                PKey = "-1";
            ColumToUpDate = ColumToUpDate + ",EntryID=" + PKey;
            return await Utils.M(PortalSessions.ErpConn, ColumToUpDate.Substring(1).Replace("@@@", "'"));
        }

        /// <summary>
        /// Loads the stored row for the caller's EntryID and returns it after the concurrency and
        /// ownership checks. Both Post and Delete depend on it throwing rather than returning when
        /// a check fails.
        /// </summary>
        public static async Task<BailSurety> Get(BailSurety BailSurety)
        {
            var lst = await CRUD.BailSurety(BailSurety.EntryID);
            // Zero rows and more than one row both count as not found.
            if (lst == null || lst.Count != 1) throw new Exception("Single Record Not Found");
            var OldBailSurety = lst[0];
            // A SysRowVersion differing from the caller's copy means the row changed since it was
            // read, so the stale edit is refused.
            if (OldBailSurety.SysRowVersion != BailSurety.SysRowVersion) throw new Exception("Data is being used by another");
            // Ownership checks run only when UpdatedBy and CreatedBy are both set and differ. An
            // edit by the creator, or a record missing either id, returns the stored row straight
            // away.
            if (BailSurety.UpdatedBy.HasValue && OldBailSurety.CreatedBy.HasValue && OldBailSurety.CreatedBy.Value != BailSurety.UpdatedBy.Value)
            {
                // Any Config row returned for the updater's id ends the check and allows the edit.
                var Config = await DTO.Config("SELECT a.OptionValue FROM sett.Config a WHERE a.IsDeleted=0 AND a.ConfigID=" + BailSurety.UpdatedBy.Value.ToString() + "");
                if (Config != null && Config.Count > 0) return OldBailSurety;
                var UserData = await DTO.UserData("SELECT u.ReportsTO FROM sec.Users u WHERE u.IsDeleted=0 AND u.IsActive=1 AND u.UserPK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + " AND u.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "" +
                    " UNION ALL SELECT u.ReportsTO FROM sec.Users u WHERE u.IsDeleted=0 AND u.IsActive=1 AND u.UserPK=" + OldBailSurety.CreatedBy.Value.ToString() + "" +
                    " AND " + 1.ToString() +
                    " " + 1.ToString() + "");
                // Only an active, non-deleted first user row leads to the final lookup. Otherwise
                // the stored row is returned without that lookup.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT u.ReportsTO FROM sec.Users u WHERE u.IsDeleted=0 AND u.IsActive=1 AND u.UserPK=" + BailSurety.UpdatedBy.Value.ToString() + ""
                    + " UNION ALL SELECT u.ReportsTO FROM sec.Users u WHERE u.IsDeleted=0 AND u.IsActive=1 AND u.UserPK=" + OldBailSurety.CreatedBy.Value.ToString() + "");
                    // No table, no rows, or a first cell reading "1" throws. Any other first value
                    // lets the edit proceed.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception("The Record was created by another User.. You cannot Edit");
                    dt = null;
                }
                Config = null;
                UserData = null;
            }
            return OldBailSurety;
        }
        /// <summary>
        /// The id is formatted with InvariantCulture, so the SQL text carries a plain digit string
        /// whatever the server culture is.
        /// </summary>
        public static async Task<List<BailSurety>> BailSurety(int EntryID)
        {
            var readerER = await Utils.V("select * from tCase.BailSurety where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BailSurety(readerER);
        }


        /// <summary>
        /// Each argument is accepted only if it equals "all" ignoring case or parses as an int.
        /// ColumnName is then placed bare and SearchString inside single quotes in the WHERE text.
        /// </summary>
        public static async Task<List<BailSurety>> BailSureties(string ColumnName, string SearchString)
        {
            // A null argument throws from ToLower before either validation message is reached.
            if (ColumnName.ToLower() != "all" && !int.TryParse(ColumnName, out int a))
            {
                throw new Exception("Invalid Coulmn name");
            }
            if (SearchString.ToLower() != "all" && !int.TryParse(SearchString, out a))
            {
                throw new Exception("Invalid Search Value");
            }
            var readerER = await Utils.V("select * from tCase.BailSurety where " + ColumnName + "='" + SearchString + "'");
            return DTO.BailSurety(readerER);
        }
        /// <summary>
        /// Unfiltered list: BailSurety.ALL is called with an empty filter and the fixed values 1
        /// and 25.
        /// </summary>
        public static async Task<List<BailSurety>> BailSurety()
        {
            var readerER = await Utils.V(ErpWeb.Services.Models.BailSurety.ALL("",1,25));
            return DTO.BailSurety(readerER);
        }
        public static async Task<List<BailSurety>> BailSurety(string pStrFilter, int start, int end)
        {
            var readerER = await Utils.V(ErpWeb.Services.Models.BailSurety.ALL(pStrFilter, start, end));
            return DTO.BailSurety(readerER);
        }
        /// <summary>
        /// The sort text must pass IsFilterCondition. pValue follows it after a space, formatted
        /// invariantly, behind an " ORDER BY " that this method adds itself.
        /// </summary>
        public static async Task<List<BailSurety>> BailSurety(string pStrFilter, string pORderBy, int pValue, int start, int end)
        {
            if (!IsFilterCondition(pORderBy)) throw new Exception("Invalid filter");
            var readerER = await Utils.V(ErpWeb.Services.Models.BailSurety.ALL(pStrFilter, start, end) + " ORDER BY " + pORderBy + " " + pValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BailSurety(readerER);
        }
        /// <summary>
        /// pORderBy is appended with no separator after the ALL text, so it must carry its own
        /// leading space and keyword.
        /// </summary>
        public static async Task<List<BailSurety>> BailSurety(string pStrFilter, int start, int end, string pORderBy)
        {
            if (!IsFilterCondition(pORderBy)) throw new Exception("Invalid filter");
            var readerER = await Utils.V(ErpWeb.Services.Models.BailSurety.ALL(pStrFilter, start, end) + pORderBy);
            return DTO.BailSurety(readerER);
        }
    }
}
