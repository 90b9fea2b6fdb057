/*
 * Loads, filters, pages and sorts PlotOwnershipChangeTo rows, and inserts ProbateParty rows, by
 * building SQL text from model values and checked identifiers. Every read overload passes a query
 * string to Utils.V and maps the returned reader through DTO.PlotOwnershipChangeTo. The overloads
 * differ only in how the WHERE, paging and ORDER BY text is put together.
 * PlotOwnershipChangeToCheck is the concurrency and ownership gate: it reloads the record by
 * EntryID and compares SysRowVersion. When the editor is not the creator, it also runs
 * configuration, user and option lookups before it returns the stored copy. Create runs
 * BusinessLogic.ValidateBeforePost first, then fills four parallel text fragments that are trimmed
 * and passed to Utils.I together.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than the caller's copy, so callers compare against what is
        /// in the database now. A missing, duplicated or out-of-date row throws with the model's
        /// message constants instead of returning.
        /// </summary>
        public static async Task<PlotOwnershipChangeTo> PlotOwnershipChangeToCheck(PlotOwnershipChangeTo x)
        {
            var xList = await CRUD.PlotOwnershipChangeTo(x.EntryID);

            // A null list or any count other than exactly one is treated as deleted, so two rows
            // matching one EntryID throw the same message as no rows.
            if (xList == null || xList.Count != 1) throw new Exception(ErpWeb.Services.Models.PlotOwnershipChangeTo.RecordDeletedByAnotherUser);
            var y = xList[0];

            // The caller must send back the SysRowVersion it read. If the row has been saved since
            // then, the versions differ and the edit is refused as stale.
            if (y.SysRowVersion != x.SysRowVersion) throw new Exception(ErpWeb.Services.Models.PlotOwnershipChangeTo.RecordIsOld);

            //Email will be send to original creator
            if (x.UpdatedBy.HasValue && y.CreatedBy.HasValue && y.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // Any config row for the updating user ends the check here and lets a non-creator
                // proceed without the user and option lookups below.
                var lookupLogics = await DTO.Config("select * from __Config.V1156a where UserID=" + x.UpdatedBy.Value.ToString() + "");
                if (lookupLogics != null && lookupLogics.Count > 0)
                    return y;

                // When users comes back null, empty, inactive or deleted, the option check below
                // is skipped and y is returned without error.
                var users = await DTO.UserData(@"select * from __User.V2154 where UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @" and SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + @" and UserID=" + y.CreatedBy.Value.ToString() + @" and UserGroupID=" + 1.ToString() + @" and IsDeleted=" + 0.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dtEmails = await Utils.GetDTAsync(@"select StaticField_Value from __Generic.GetUserConfigOptions(" + x.UpdatedBy.Value.ToString() + "," + y.CreatedBy.Value.ToString() + ",2)", false, "", "");

                    // Only the first column of the first row decides. A null table, no rows, or
                    // the text "0" all block the save by throwing. Any other value lets it
                    // through.
                    if (dtEmails == null || dtEmails.Rows.Count == 0 || dtEmails.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Wait until the Email Invoices is done!");
                    }
                }
            }

            return y;
        }

        /// <summary>
        /// Fetches the unfiltered page given by Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo()
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnershipChangeTo.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var a = DTO.PlotOwnershipChangeTo(dr);
            return a;
        }
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(int EntryID)
        {
            // EntryID is formatted with the invariant culture so it becomes plain digits in the
            // SQL. The result may hold zero or more rows, and PlotOwnershipChangeToCheck accepts
            // only exactly one.
            var dr = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM " + ErpWeb.Services.Models.PlotOwnershipChangeTo.V + @" WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            var a = DTO.PlotOwnershipChangeTo(dr);
            return a;
        }
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(string fieldName, string value)
        {
            // fieldName must pass IsColumnName before it is spliced in. value must be "1" or parse
            // as an int: "42" passes, while "abc" throws with the message "value".
            if (!IsColumnName(fieldName)) throw new Exception(ErpWeb.Services.Models.PlotOwnershipChangeTo.ColumnDeniedException);
            if (value.ToLower() != "1" && !int.TryParse(value, out _)) throw new Exception(nameof(value));
            var dr = await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM " + ErpWeb.Services.Models.PlotOwnershipChangeTo.V + @" WHERE " + fieldName + @" = " + value);
            var a = DTO.PlotOwnershipChangeTo(dr);
            return a;
        }
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(string search, int rows, int start)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnershipChangeTo.ALL(search, rows, start));
            var a = DTO.PlotOwnershipChangeTo(dr);
            return a;
        }
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(string search, string orderBy, int direction, int skip, int take)
        {
            // A null orderBy skips this check. Otherwise every character must be a letter, digit,
            // underscore, dot or square bracket: "Plot.[Name]" passes, but "Name desc" fails
            // because of the space. direction is appended after the column as invariant digits.
            if (orderBy != null && !orderBy.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']')) throw new Exception(ErpWeb.Services.Models.PlotOwnershipChangeTo.ColumnDeniedException);
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnershipChangeTo.ALL(search, skip, take) + @" ORDER BY " + orderBy + @" " + direction.ToString(CultureInfo.InvariantCulture));
            var a = DTO.PlotOwnershipChangeTo(dr);
            return a;
        }
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(string search, int rows, int start, string orderBy)
        {
            // Unlike the previous overload, this one takes a whole clause that includes the ORDER
            // BY keywords and appends it straight after ALL's text. A null or blank clause passes
            // the check.
            if (!IsOrderByClause(orderBy)) throw new Exception(ErpWeb.Services.Models.PlotOwnershipChangeTo.ColumnDeniedException);
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotOwnershipChangeTo.ALL(search, rows, start) + orderBy);
            var a = DTO.PlotOwnershipChangeTo(dr);
            return a;
        }

        /// <summary>
        /// Accepts null or blank text, or ORDER BY followed by comma-separated terms, each one
        /// identifier plus an optional ASC or DESC. For example, "order by Name desc, [Id]" splits
        /// into order, by, Name, desc, and [Id]. The tokens after the first two are rejoined as
        /// "Name desc, [Id]" and split on commas into "Name desc" and " [Id]", and both terms pass.
        /// </summary>
        private static bool IsOrderByClause(string clause)
        {
            if (string.IsNullOrWhiteSpace(clause)) return true;
            var whitespace = new[] { ' ', '\t', '\r', '\n' };
            var tokens = clause.Split(whitespace, StringSplitOptions.RemoveEmptyEntries);
            // Fewer than three tokens means there is no term at all, so "ORDER BY" on its own is
            // rejected, as is a clause that starts with anything other than ORDER BY.
            if (tokens.Length < 3 || !tokens[0].Equals("ORDER", StringComparison.OrdinalIgnoreCase) || !tokens[1].Equals("BY", StringComparison.OrdinalIgnoreCase)) return false;
            foreach (var term in string.Join(" ", tokens.Skip(2)).Split(','))
            {
                var parts = term.Split(whitespace, StringSplitOptions.RemoveEmptyEntries);
                // An empty term, such as the one left by the trailing comma in "ORDER BY Name,",
                // has zero parts and fails here. So does a term with three words.
                if (parts.Length < 1 || parts.Length > 2) return false;
                if (!parts[0].All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']')) return false;
                if (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>
        /// Each column is appended to up to four accumulators in the same order: names, values,
        /// strVals, and, for ProbateFK, PartyFK and ProbateRoleFK only, conditions. Every entry
        /// starts with its separator, and the Substring calls at the end remove the first one.
        /// </summary>
        public static async Task<List<ProbateParty>> Create(ProbateParty x)
        {
            // Validation runs before any SQL text is built, so a rejected model never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);

            string names = "";
            string conditions = "";
            string str = "";
            string values = "";
            string strVals = "";

            str = x.ProbateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            conditions += " and ProbateFK = " + str;
            values += "," + str;
            names += ", ProbateFK";
            strVals += ", ProbateFK = " + str; // To Cater for Stored Procedure

            str = x.PartyFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            conditions += " and PartyFK = " + str;
            values += "," + str;
            names += ", PartyFK";
            strVals += ", PartyFK = " + str; // To Cater for Stored Procedure

            str = x.ProbateRoleFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            conditions += " and ProbateRoleFK = " + str;
            values += "," + str;
            names += ", ProbateRoleFK";
            strVals += ", ProbateRoleFK = " + str; // To Cater for Stored Procedure

            str = x.RelationshipToDeceased.ToString(CultureInfo.InvariantCulture).valNull(true);
            values += "," + str;
            names += ", RelationshipToDeceased";
            strVals += ", RelationshipToDeceased = " + str; // To Cater for Stored Procedure

            str = x.BondAmount.ToString().valNull(true);
            values += "," + str;
            names += ", BondAmount";
            strVals += ", BondAmount = " + str; // To Cater for Stored Procedure

            str = x.BillDetailsFK.ToString().valNull(true);
            values += "," + str;
            names += ", BillDetailsFK";
            strVals += ", BillDetailsFK = " + str; // To Cater for Stored Procedure

            str = x.CreatedBy.ToString().valNull(true);
            values += "," + str;
            names += ", CreatedBy";
            strVals += ", CreatedBy = " + str; // To Cater for Stored Procedure

            str = x.CreatedOn.ToDateString().valNull();
            values += "," + str;
            names += ", CreatedOn";
            strVals += ", CreatedOn = " + str; // To Cater for Stored Procedure

            // IsActive, IsDeleted and VersionNumber are fixed at 1, 0 and 0 for every new row,
            // whatever the model holds.
            str = "1";
            values += "," + str;
            names += ", IsActive";
            strVals += ", IsActive = " + str; // To Cater for Stored Procedure

            str = "0";
            values += "," + str;
            names += ", IsDeleted";
            strVals += ", IsDeleted = " + str; // To Cater for Stored Procedure

            str = "0";
            values += "," + str;
            names += ", VersionNumber";
            strVals += ", VersionNumber = " + str; // To Cater for Stored Procedure

            // The Substring offsets strip the leading separators: 2 for ", ", 1 for "," and 5 for
            // " and ". If a key column renders as NULL, rewriting "= NULL" to "IS NULL" makes that
            // condition able to match. For example, "ProbateFK = 7 and PartyFK = NULL" becomes
            // "ProbateFK = 7 and PartyFK IS NULL".
            var dr = await Utils.I("ProbateParty", names.Substring(2), values.Substring(1), strVals.Substring(2), conditions.Substring(5).Replace("= NULL", "IS NULL"));
            var a = DTO.ProbateParty(dr);
            return a;
        }
    }
}
