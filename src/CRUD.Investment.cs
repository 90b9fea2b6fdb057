/*
 * Reads, updates and deletes Investment rows through overloads of one method name, told apart only
 * by their parameter lists. The SQL is built as text and handed to the Utils helpers, and DTO
 * turns each result into a list. Update and delete both validate the entry first. They then call
 * GetOldInvestment, which loads the stored row and enforces the row version and the editor's
 * rights. Update compares every field with that stored row and sends only the columns that differ.
 * Delete sends only the EntryID condition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Mime;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region get

        /// <summary>
        /// Get table
        /// </summary>
        public static async Task<List<Investment>> Investment()
        {
            // An empty first argument and the default page number and size give the first page.
            var queryResult = await Utils.V(ErpWeb.Services.Models.Investment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Investment(queryResult);
        }

        /// <summary>
        /// Get table by page
        /// </summary>
        /// <param name="timeScope">Entry | Updated</param>
        /// <param name="PageID">1,2,3...</param>
        public static async Task<List<Investment>> Investment(string timeScope, int PageID, int RecPerPage)
        {
            // All three values go to the model's ALL query unchanged, so that query decides how
            // timeScope and the paging values are used.
            var queryResult = await Utils.V(ErpWeb.Services.Models.Investment.ALL(timeScope, PageID, RecPerPage));
            return DTO.Investment(queryResult);
        }

        /// <summary>
        /// Get table by ID
        /// </summary>
        /// <param name="ID">bankentry ID</param>
        public static async Task<List<Investment>> Investment(int ID)
        {
            // The id is formatted with the invariant culture, so only its digits follow
            // "EntryID=".
            var queryResult = await Utils.V("select * from Investment where EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.Investment(queryResult);
        }

        /// <summary>
        /// Get table with filter
        /// </summary>
        /// <param name="EntryIDFrom">entryID from (inclusive)</param>
        /// <param name="EntryIDTo">entryID to (inclusive)</param>
        /// <param name="DateScopeFrom">date from (inclusive)</param>
        /// <param name="UpdatedByFrom">UpdatedBy from (inclusive)</param>
        /// <param name="UpdatedByTo">UpdatedBy to (inclusive)</param>
        public static async Task<List<Investment>> Investment(string EntryIDFrom, string EntryIDTo, string DateScopeFrom, string UpdatedByFrom, string UpdatedByTo)
        {
            // These variables only receive parse results. The checks below care whether parsing
            // succeeds, not about the parsed values.
            int retInt; DateTime retDate;

            // Each argument is the word "null" (in any letter case), passed through as SQL null,
            // or text that must parse. Anything else throws before the procedure call is built.
            if ((EntryIDFrom.ToLower() != "null") && (!int.TryParse(EntryIDFrom, out retInt)))
                throw new Exception("EntryIDFrom -> value is not number");

            if ((EntryIDTo.ToLower() != "null") && (!int.TryParse(EntryIDTo, out retInt)))
                throw new Exception("EntryIDTo -> value is not number");

            // DateTime.TryParse uses the current culture, so which date texts are accepted depends
            // on the server's culture settings.
            if ((DateScopeFrom.ToLower() != "null") && (!DateTime.TryParse(DateScopeFrom, out retDate)))
                throw new Exception("DateScopeFrom -> value is not datetime");

            if ((UpdatedByFrom.ToLower() != "null") && (!int.TryParse(UpdatedByFrom, out retInt)))
                throw new Exception("UpdatedByFrom -> value is not number");

            if ((UpdatedByTo.ToLower() != "null") && (!int.TryParse(UpdatedByTo, out retInt)))
                throw new Exception("UpdatedByTo -> value is not number");

            // The ids are placed unquoted after named parameters. Only the date goes through
            // SingleQuotesExceptNull.
            var queryResult = await Utils.V("exec getInvestmentsByScope " +
                 "@EntryIDFrom = " + EntryIDFrom + " ,@EntryIDTo = " + EntryIDTo +
                 " ,@DateScopeFrom = " + Utils.SingleQuotesExceptNull(DateScopeFrom) +
                 " ,@UpdatedByFrom = " + UpdatedByFrom + " ,@UpdatedByTo = " + UpdatedByTo);
            return DTO.Investment(queryResult);
        }

        #endregion get

        #region delete insert update

        /// <summary>
        /// Load the stored record and check version and edit rights
        /// </summary>
        private static async Task<Investment> GetOldInvestment(Investment Investment)
        {
            // Uses the by-id overload, so the stored row is looked up by EntryID alone.
            var oldRecords = await CRUD.Investment(Investment.EntryID);
            // A missing row or more than one matching row both throw, so update and delete stop
            // before building any SQL.
            if (oldRecords == null || oldRecords.Count != 1)
                throw new Exception("CRUD.Investment -> old rec count is not 1");
            var old = oldRecords[0];

            // A different SysRowVersion means the row changed after the client read it, and the
            // operation is refused.
            if (Investment.SysRowVersion != old.SysRowVersion)
                throw new Exception("CRUD.Investment -> OCC violation SysRow changed");

            // The rights check runs only when the updater and the creator are both set and are
            // different users.
            if (Investment.UpdatedBy != null && old.CreatedBy != null && (old.CreatedBy.Value != Investment.UpdatedBy.Value))
            {
                // The updater's id is joined into a column name, so for updater 7 the condition
                // reads "fk7 = 1". Any matching row allows the change at once.
                var auth = await DTO.Config("select * from v_editauthorize with (nolock) " +
                    " where TargetModel = 'Investment' and fk" + Investment.UpdatedBy.Value.ToString() + " = 1");
                if (auth != null && auth.Count > 0)
                {
                    //authorized
                    return old;
                }
                else
                {
                    // Missing session values fall back to the text "null". The creator's id and
                    // the fixed flag values complete the user query.
                    var tmp = await DTO.UserData("select * from t_user with (nolock) where entryid=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and EntryCode='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        "' and IsActive=1 and IsLoggedIn=1 and IsApproved=1 and EntryID=" + (old.CreatedBy.Value).ToString() + " and SupervisorIsActive=" + (1).ToString() + " and SupervisorIsDeleted=" + (0).ToString());
                    // If no active, undeleted user comes back, the access procedure is skipped and
                    // the change is allowed.
                    if (tmp != null && tmp.Count > 0 && tmp[0].IsActive && tmp[0].IsDeleted == false)
                    {
                        var out_val = await Utils.GetDTAsync("exec AccessControlPage @Page = 'Investment' , @HandledEntryID = " + Investment.UpdatedBy.Value.ToString() + ", @SupervisorEntryID = " + old.CreatedBy.Value.ToString() + "");
                        // The procedure must return a first cell of exactly "ok". No rows, a null
                        // table or any other value refuses the change.
                        if (out_val == null || out_val.Rows.Count == 0 || out_val.Rows[0][0].ToString() != "ok")
                        {
                            throw new Exception("access denied : tran in non Investment supervisor");
                        }
                        out_val = null;

                    }
                    tmp = null;
                }
                auth = null;
            }

            return old;
        }

        /// <summary>
        /// Update table
        /// </summary>
        public static async Task<List<Investment>> Investment(Investment Investment)
        {
            // Validation runs before the stored row is read, so invalid input fails before any
            // database lookup.
            await Services.Models.BusinessLogic.ValidateBeforePost(Investment, Utils.CrudAction.Edit);

            string sql = "", par = "", curVal = "", oldVal = "";

            // Must come before the comparisons below, because each new value is compared with this
            // stored row.
            var old = await GetOldInvestment(Investment);
            curVal = Utils.valNull(Investment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The condition is built with a leading " AND ", which Substring(5) removes later. For
            // EntryID 12 it ends up as "EntryID = 12".
            par = par + " AND EntryID = " + curVal;

            curVal = Utils.valNull(Investment.BankFK.ToString(), true);
            oldVal = Utils.valNull(old.BankFK.ToString(), true);
            // Each changed column adds a fragment starting with ",", and unchanged columns add
            // nothing, so the statement touches only differing fields.
            if (curVal != oldVal)
                sql = sql + ",BankFK = " + curVal;

            curVal = Utils.valNull(Investment.DebtorFK.ToString(), true);
            oldVal = Utils.valNull(old.DebtorFK.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",DebtorFK = " + curVal;

            curVal = Utils.valNull(Investment.DaysTenor.ToString(), true);
            oldVal = Utils.valNull(old.DaysTenor.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",DaysTenor = " + curVal;

            curVal = Utils.valNull(Investment.InvestmentAmount.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.InvestmentAmount.ToString(CultureInfo.InvariantCulture), true);
            if (curVal != oldVal)
                sql = sql + ",InvestmentAmount = " + curVal;

            curVal = Utils.valNull(Utils.ToDateString(Investment.StartDate));
            oldVal = Utils.valNull(Utils.ToDateString(old.StartDate));
            if (curVal != oldVal)
                sql = sql + ",StartDate = " + curVal;

            curVal = Utils.valNull(Utils.ToDateString(Investment.MaturityDate));
            oldVal = Utils.valNull(Utils.ToDateString(old.MaturityDate));
            if (curVal != oldVal)
                sql = sql + ",MaturityDate = " + curVal;

            curVal = Utils.valNull(Investment.InterestRate?.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.InterestRate?.ToString(CultureInfo.InvariantCulture), true);
            if (curVal != oldVal)
                sql = sql + ",InterestRate = " + curVal;

            curVal = Utils.valNull(Investment.IsUpfrontInterest.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.IsUpfrontInterest.ToString(CultureInfo.InvariantCulture), true);
            if (curVal != oldVal)
                sql = sql + ",IsUpfrontInterest = " + curVal;

            curVal = Utils.valNull(Investment.ReturnsFrequencyFK.ToString(), true);
            oldVal = Utils.valNull(old.ReturnsFrequencyFK.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",ReturnsFrequencyFK = " + curVal;

            curVal = Utils.valNull(Investment.InvestmentTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.InvestmentTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (curVal != oldVal)
                sql = sql + ",InvestmentTypeFK = " + curVal;

            curVal = Utils.valNull(Investment.InvestmentPrincipalPostingFK.ToString(), true);
            oldVal = Utils.valNull(old.InvestmentPrincipalPostingFK.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",InvestmentPrincipalPostingFK = " + curVal;

            curVal = Utils.valNull(Investment.InvestmentRepaymentPostingFK.ToString(), true);
            oldVal = Utils.valNull(old.InvestmentRepaymentPostingFK.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",InvestmentRepaymentPostingFK = " + curVal;

            curVal = Utils.valNull(Investment.InvestmentReturnsPostingFK.ToString(), true);
            oldVal = Utils.valNull(old.InvestmentReturnsPostingFK.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",InvestmentReturnsPostingFK = " + curVal;

            curVal = Utils.valNull(Investment.Notes);
            oldVal = Utils.valNull(old.Notes);
            if (curVal != oldVal)
                sql = sql + ",Notes = " + curVal;

            curVal = Utils.valNull(Investment.InvestorFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.InvestorFK.ToString(CultureInfo.InvariantCulture), true);
            if (curVal != oldVal)
                sql = sql + ",InvestorFK = " + curVal;

            curVal = Utils.valNull(Investment.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (curVal != oldVal)
                sql = sql + ",UpdatedBy = " + curVal;

            curVal = Utils.valNull(Utils.ToDateString(Investment.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (curVal != oldVal)
                sql = sql + ",UpdatedOn = " + curVal;

            curVal = Utils.valNull(Investment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (curVal != oldVal)
                sql = sql + ",IsDeleted = " + curVal;

            // With no differing field nothing is written and null is returned, so callers must
            // handle null.
            if (sql == "")
            {
                return null;
            }
            // Substring(1) drops the leading comma. If only Notes changed, ",Notes = value"
            // becomes "Notes = value". Any "@@comma@@" marker in the condition is replaced with
            // "','" before the call.
            var queryResult = await Utils.K("Investment", sql.Substring(1),
                par.Substring(5).Replace("@@comma@@", "','"));
            return DTO.Investment(queryResult);
        }

        /// <summary>
        /// Delete table
        /// </summary>
        public static async Task<int> Investment(Investment Investment, bool IsDummy)
        {
            // Validates with the Delete action before the stored row is checked.
            await Services.Models.BusinessLogic.ValidateBeforePost(Investment, Utils.CrudAction.Delete);

            string par = "", curVal = "";

            // Throws on a missing row, a changed row version or refused rights, so Utils.M is
            // reached only after these checks pass.
            var old = await GetOldInvestment(Investment);
            curVal = Investment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(curVal)) { curVal = "null"; }
            // For EntryID 12, par is ",EntryID=12", and Substring(1) passes "EntryID=12" to
            // Utils.M. The method returns the int that Utils.M produces.
            par = par + ",EntryID=" + curVal;

            var out_val = await Utils.M("Investment", par.Substring(1).Replace("@@comma@@", "','"));
            return out_val;
        }
        #endregion  delete insert update



    }
}
