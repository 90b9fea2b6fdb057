/*
 * Reads, filters and writes loan-related rows. It builds SQL text from fixed global::A.OTWB.B
 * fragments and caller values, passes that text to Utils.V, Utils.I or Utils.K, and maps the
 * returned SqlDataReader through the matching DTO method. The read overloads differ only in how
 * the query text is put together: by key, by two ids and a date, or from Loan.ALL with paging and
 * optional extra text. GetForUpdate loads the stored Loan row and applies row-version and creator
 * checks before an edit. CreateLoan and UpdateLoan take a LoanPurpose; UpdateLoan first calls
 * UpdateBeforeInit for those checks and then sends only the columns whose values differ from the
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        internal static async Task<Loan> GetForUpdate(Loan model)
        {
            List<Loan> list = await CRUD.Loan(model.EntryID);
            // Exactly one row must come back for the key; null, an empty list and a list of
            // several rows all throw the same exception.
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            Loan current = list[0];
            // If the stored SysRowVersion no longer equals the one the model carries, the edit is
            // refused before any other check runs.
            if (current.SysRowVersion != model.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and CreatedBy are both set and differ. A
            // user editing a row they created, or a row with no recorded creator, goes straight to
            // the return.
            if (model.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // If DTO.Config returns any row for the updater's id, the checks end early and the
                // stored row is returned. A null or empty list moves on to the creator lookup.
                List<Config> configs = await ErpWeb.Services.Models.DTO.Config(global::A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0)
                    return current;

                // Looks up the creator as UserData, passing the session's user id and session id.
                // Each falls back to the OTWB.B(1525) value when the session holds none.
                List<UserData> users = await ErpWeb.Services.Models.DTO.UserData(global::A.OTWB.B(393123)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString()
                    + global::A.OTWB.B(16477) + 1.ToString());

                // Only an active, non-deleted creator leads to the final query. If the lookup
                // finds nothing, or the creator is inactive or deleted, the stored row is returned
                // and the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Queries with the updater and creator ids. The edit is refused when there is
                    // no table, no row, or a first cell whose text equals the OTWB.B(1534) value;
                    // any other first cell lets it go ahead.
                    DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString()
                        + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }

        internal static async Task<List<Loan>> Loan()
        {
            // Passes an empty first argument and Utils' default page number and size to Loan.ALL.
            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Loan.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return ErpWeb.Services.Models.DTO.Loan(sqlRead);
        }

        internal static async Task<List<Loan>> Loan(int entryID)
        {
            // The key is formatted with the invariant culture, so the number text does not depend
            // on the server's regional settings.
            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2739425) + entryID.ToString(CultureInfo.InvariantCulture));
            return ErpWeb.Services.Models.DTO.Loan(sqlRead);
        }

        internal static async Task<List<Loan>> LoanFilter(string firstID, string secondID, string date)
        {
            int number;
            DateTime day;
            // Each input must either parse (int for the two ids, DateTime for the date) or equal
            // the OTWB.B(1525) value once lowercased. For example, firstID "12" passes and "1x"
            // throws. The parsed values are discarded, so the caller's original strings go into
            // the query, and a null argument throws at ToLower.
            if (firstID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstID, out number))
                throw new Exception(global::A.OTWB.B(2539006));
            if (secondID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondID, out number))
                throw new Exception(global::A.OTWB.B(2739520));
            if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out day))
                throw new Exception(global::A.OTWB.B(1806374));

            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2739609) + firstID + global::A.OTWB.B(2738611) + secondID + global::A.OTWB.B(1805981) + date);
            return ErpWeb.Services.Models.DTO.Loan(sqlRead);
        }

        internal static async Task<List<Loan>> LoanNearID(string search, int NearID, int perPage)
        {
            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Loan.ALL(search, NearID, perPage));
            return ErpWeb.Services.Models.DTO.Loan(sqlRead);
        }


        internal static async Task<List<Loan>> LoanNearID(string search, string sqlExpression, int top, int NearID, int perPage)
        {
            // sqlExpression must be accepted by IsFilterCondition before any query text is built.
            // It is placed between two fixed fragments after the Loan.ALL text, followed by top.
            if (!IsFilterCondition(sqlExpression)) throw new Exception("Invalid filter");
            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Loan.ALL(search, NearID, perPage) + global::A.OTWB.B(1493668) + sqlExpression + global::A.OTWB.B(1493675) + top.ToString(CultureInfo.InvariantCulture));
            return ErpWeb.Services.Models.DTO.Loan(sqlRead);
        }

        internal static async Task<List<Loan>> LoanNearID(string search, int NearID, int perPage, string sqlExpression)
        {
            // Uses the same check as the overload above, but the accepted expression is appended
            // directly after the Loan.ALL text with nothing in between.
            if (!IsFilterCondition(sqlExpression)) throw new Exception("Invalid filter");
            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Loan.ALL(search, NearID, perPage) + sqlExpression);
            return ErpWeb.Services.Models.DTO.Loan(sqlRead);
        }

        internal static async Task<List<LoanPurpose>> CreateLoan(LoanPurpose model)
        {
            // Builds four parallel strings in one pass over the fields: columns, values,
            // column=value pairs (sqlValueFormula), and reportCallerName, which only the name
            // field feeds. Every piece is appended with text in front, and Substring later cuts
            // that leading text from the first piece.
            await BusinessLogic.ValidateBeforePost(model, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string reportCallerName = "";
            string columns = "";
            string sqlValue = "";
            string sqlValueFormula = "";

            String sVal;
            #region CRUD

            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.LoanPurposeName);
            reportCallerName += global::A.OTWB.B(2739710) + sVal;
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(2739757);
            sqlValueFormula += global::A.OTWB.B(2739792) + sVal;

            // Numeric and key fields pass through valNull with true as the second argument; text
            // and date fields are passed without it.
            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.CreatedBy.ToString(), true);
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(1492285);
            sqlValueFormula += global::A.OTWB.B(1492308) + sVal;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(model.CreatedOn));
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(1492337);
            sqlValueFormula += global::A.OTWB.B(1492360) + sVal;

            // The next three columns get fixed OTWB.B values instead of model fields. UpdateLoan
            // pairs the same formula keys (1492412, 1492464, 1492516) with UpdatedBy, UpdatedOn
            // and IsDeleted.
            sVal = global::A.OTWB.B(1525);
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(1492389);
            sqlValueFormula += global::A.OTWB.B(1492412) + sVal;

            sVal = global::A.OTWB.B(1525);
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(1492441);
            sqlValueFormula += global::A.OTWB.B(1492464) + sVal;

            sVal = global::A.OTWB.B(1534);
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(1492493);
            sqlValueFormula += global::A.OTWB.B(1492516) + sVal;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.PayItemFK.ToString(), true);
            sqlValue += global::A.OTWB.B(2226) + sVal;
            columns += global::A.OTWB.B(1547333);
            sqlValueFormula += global::A.OTWB.B(1547356) + sVal;
            #endregion

            // Substring(2) drops the first two characters of each list and Substring(5) the first
            // five of reportCallerName, all taken from the piece appended first. Replace then
            // swaps one OTWB.B value for another in the caller name.
            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2739833)
                    , columns.Substring(2), sqlValue.Substring(2), sqlValueFormula.Substring(2)
                    , reportCallerName.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return ErpWeb.Services.Models.DTO.LoanPurpose(sqlRead);
        }

        internal static async Task<List<LoanPurpose>> UpdateLoan(LoanPurpose model)
        {
            await BusinessLogic.ValidateBeforePost(model, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string columns = "";
            string sqlExpression = "";
            string sVal = "";
            string strVal = "";
            // Loads the stored row and runs the row-version and creator checks, so a failure
            // throws before anything is written.
            LoanPurpose modelVal = await UpdateBeforeInit(model);

            // The EntryID piece forms only the condition passed to Utils.K. It is never compared
            // and never appears in the changed-column list.
            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlExpression += global::A.OTWB.B(1492638) + sVal;
            #region Edit
            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.LoanPurposeName);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(modelVal.LoanPurposeName);
            // A field is added only when its valNull text differs from the stored row's. For
            // example, if only PayItemFK changed, columns holds a single pair.
            if (sVal != strVal)
                columns += global::A.OTWB.B(2739792) + sVal;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.UpdatedBy.ToString(), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(modelVal.UpdatedBy.ToString(), true);
            if (sVal != strVal)
                columns += global::A.OTWB.B(1492412) + sVal;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(model.UpdatedOn));
            strVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(modelVal.UpdatedOn));
            if (sVal != strVal)
                columns += global::A.OTWB.B(1492464) + sVal;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(modelVal.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sVal != strVal)
                columns += global::A.OTWB.B(1492516) + sVal;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(model.PayItemFK.ToString(), true);
            strVal = ErpWeb.Services.MyCode.Utils.valNull(modelVal.PayItemFK.ToString(), true);
            if (sVal != strVal)
                columns += global::A.OTWB.B(1547356) + sVal;
            #endregion
            // When no field differs, no call is made and the method returns null rather than an
            // empty list, so callers must handle null.
            if (columns == "")
                return null;

            SqlDataReader sqlRead = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2739833)
                , columns.Substring(2), sqlExpression.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return ErpWeb.Services.Models.DTO.LoanPurpose(sqlRead);
        }
    }
}
