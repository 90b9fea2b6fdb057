/*
 * Holds CRUD members for employee promotions and employee queries. The promotion reads check or
 * convert their arguments, build SQL against v_EmployeePromotions or the EmployeePromotions ALL
 * builder, await Utils.V and map the result with DTO.EmployeePromotions. The EmployeeQueries
 * create, update and delete methods first await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Update and delete then call Edit, which reloads the stored record and enforces the
 * row-version and ownership rules before any write. Write statements are built as comma-led or
 * AND-led fragments, and the leading separator is cut off before they reach Utils.I, Utils.K or
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds its statement from v_EmployeePromotions ordered by ID descending, with the id
        /// text added to it, and maps the reader through DTO.EmployeePromotions.
        /// </summary>
        public static async Task<List<EmployeePromotions>> EmployeePromotionsR(int id)
        {
            SqlDataReader reader;
            return DTO.EmployeePromotions(reader = await MyCode.Utils.V("Select * from v_EmployeePromotions Order By ID Desc" + id.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmployeePromotions>> GetSearchResults(string employeeId, string employeeTypeId, string promotionTypeId, string updatedByEmpId)
        {
            SqlDataReader reader;
            int parsed;

            // Each id must be exactly "0" or parse as an int, or an exception naming the field is
            // thrown. For example, employeeId "abc" throws "EmployeeID", while "12" passes.
            if (employeeId.ToLower() != "0" && !int.TryParse(employeeId, out parsed)) { throw new Exception("EmployeeID"); }
            if (employeeTypeId.ToLower() != "0" && !int.TryParse(employeeTypeId, out parsed)) { throw new Exception("EmployeeTypeID"); }
            if (promotionTypeId.ToLower() != "0" && !int.TryParse(promotionTypeId, out parsed)) { throw new Exception("PromotionTypeID"); }
            if (updatedByEmpId.ToLower() != "0" && !int.TryParse(updatedByEmpId, out parsed)) { throw new Exception("UpdatedByEmpID"); }

            // All four ids are written as quoted strings, and "0" is sent like any other value. So
            // employeeId "0" produces EmployeeID= '0' instead of dropping that condition.
            return DTO.EmployeePromotions(reader = await MyCode.Utils.V("Select * from v_EmployeePromotions Where 1=1 And EmployeeID= '" + employeeId + "' And EmployeeTypeID= '" + employeeTypeId + "' And PromotionTypeID= '" + promotionTypeId + "' And UpdatedByEmpID= '" + updatedByEmpId + "' "));
        }

        public static async Task<List<EmployeePromotions>> PromotionsInEmpMaster(string filter, int page, int pageSize)
        {
            return DTO.EmployeePromotions(await MyCode.Utils.V(Models.EmployeePromotions.ALL(filter, page, pageSize)));
        }

        /// <summary>
        /// condition must pass IsFilterCondition. It is appended straight after ALL's text, so it
        /// must carry its own leading space and connective.
        /// </summary>
        public static async Task<List<EmployeePromotions>> PromotionsInEmpMaster(string filter, int page, int pageSize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.EmployeePromotions(await MyCode.Utils.V(Models.EmployeePromotions.ALL(filter, page, pageSize) + condition));
        }

        public static async Task<List<EmployeePromotions>> PromotionsInEmpMaster(string filter, string employeeId, int updatedOn, int page, int pageSize)
        {
            int parsedEmployeeId;
            // employeeId must parse as an int, and the parsed value, not the raw string, is
            // written into the SQL. updatedOn is written in quotes, so "7" and 20 give " AND
            // EmployeeID = 7 And UpdatedOn = '20'".
            if (!int.TryParse(employeeId, out parsedEmployeeId)) { throw new Exception("EmployeeID"); }

            return DTO.EmployeePromotions(await MyCode.Utils.V(Models.EmployeePromotions.ALL(filter, page, pageSize) + " AND EmployeeID = " + parsedEmployeeId.ToString(CultureInfo.InvariantCulture) + " And UpdatedOn = '" + updatedOn.ToString(CultureInfo.InvariantCulture) + "'"));
        }

        /// <summary>
        /// Despite its name, this method inserts a query. It validates with CrudAction.Create and
        /// builds four parallel lists: column names, values, "column = value" pairs and an
        /// AND-joined match on the first four fields. It passes these with the table name to
        /// Utils.I and maps the reader with DTO.EmployeeQueries.
        /// </summary>
        public static async Task<List<EmployeeQueries>> GetEmployeeQueriesAsync(EmployeeQueries eq)
        {
            await BusinessLogic.ValidateBeforePost(eq, MyCode.Utils.CrudAction.Create);

            string columns = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string updates = "";

            value = MyCode.Utils.valNull(eq.EmployeeQueriedFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [EmployeeQueriedFK] = " + value;
            values = values + ", " + value;
            columns += ", [EmployeeQueriedFK]";
            updates = updates + ", [EmployeeQueriedFK] = " + value;

            value = MyCode.Utils.valNull(eq.QueriedByFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [QueriedByFK] = " + value;
            values = values + ", " + value;
            columns += ", [QueriedByFK]";
            updates = updates + ", [QueriedByFK] = " + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(eq.QueriedOn));
            whereClause = whereClause + " AND [QueriedOn] = " + value;
            values = values + ", " + value;
            columns += ", [QueriedOn]";
            updates = updates + ", [QueriedOn] = " + value;

            value = MyCode.Utils.valNull(eq.QueySubject);
            whereClause = whereClause + " AND [QueySubject] = " + value;
            values = values + ", " + value;
            columns += ", [QueySubject]";
            updates = updates + ", [QueySubject] = " + value;

            // QueryNotes and the audit columns below go into the insert lists but not the where
            // clause, so only the four fields above take part in the match.
            value = MyCode.Utils.valNull(eq.QueryNotes);
            values = values + ", " + value;
            columns += ", [QueryNotes]";
            updates = updates + ", [QueryNotes] = " + value;

            value = MyCode.Utils.valNull(eq.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", [CreatedBy]";
            updates = updates + ", [CreatedBy] = " + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(eq.CreatedOn));
            values = values + ", " + value;
            columns += ", [CreatedOn]";
            updates = updates + ", [CreatedOn] = " + value;

            // UpdatedBy, UpdatedOn and IsDeleted are written as 0 no matter what the incoming
            // object holds.
            value = "0";
            values = values + ", " + value;
            columns += ", [UpdatedBy]";
            updates = updates + ", [UpdatedBy] = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", [UpdatedOn]";
            updates = updates + ", [UpdatedOn] = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", [IsDeleted]";
            updates = updates + ", [IsDeleted] = " + value;

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " AND " from the where clause. Every list received at least one entry above,
            // so these cuts always have text to remove.
            return DTO.EmployeeQueries(await MyCode.Utils.I("EmployeeQueries", columns.Substring(2), values.Substring(2), updates.Substring(2), whereClause.Substring(5).Replace(" ;", ";")));

        }

        /// <summary>
        /// Validates with CrudAction.Edit. Edit then loads the stored row and throws on a missing
        /// record, a SysRowVersion mismatch or a refused editor, so no statement is built for a
        /// stale or forbidden edit.
        /// </summary>
        public static async Task<List<EmployeeQueries>> PutEmployeeQueriesAsync(EmployeeQueries eq)
        {
            await BusinessLogic.ValidateBeforePost(eq, MyCode.Utils.CrudAction.Edit);

            string setClause = "";
            string whereClause = "";
            string value = "";
            string stored = "";

            EmployeeQueries fromDB = await Edit(eq);

            // EntryID goes only into the where clause and is never part of the SET list.
            value = MyCode.Utils.valNull(eq.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " AND [EntryID] = " + value;

            // Each field is formatted the same way on both sides and added to the SET list only
            // when the text differs. CreatedBy and CreatedOn are not compared, so this method
            // never changes them.
            value = MyCode.Utils.valNull(eq.EmployeeQueriedFK.ToString(CultureInfo.InvariantCulture), true);
            stored = MyCode.Utils.valNull(fromDB.EmployeeQueriedFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != stored) setClause = setClause + ", [EmployeeQueriedFK] = " + value;

            value = MyCode.Utils.valNull(eq.QueriedByFK.ToString(CultureInfo.InvariantCulture), true);
            stored = MyCode.Utils.valNull(fromDB.QueriedByFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != stored) setClause = setClause + ", [QueriedByFK] = " + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(eq.QueriedOn));
            stored = MyCode.Utils.valNull(MyCode.Utils.ToDateString(fromDB.QueriedOn));
            if (value != stored) setClause = setClause + ", [QueriedOn] = " + value;

            value = MyCode.Utils.valNull(eq.QueySubject);
            stored = MyCode.Utils.valNull(fromDB.QueySubject);
            if (value != stored) setClause = setClause + ", [QueySubject] = " + value;

            value = MyCode.Utils.valNull(eq.QueryNotes);
            stored = MyCode.Utils.valNull(fromDB.QueryNotes);
            if (value != stored) setClause = setClause + ", [QueryNotes] = " + value;

            value = MyCode.Utils.valNull(eq.UpdatedBy.ToString(), true);
            stored = MyCode.Utils.valNull(fromDB.UpdatedBy.ToString(), true);
            if (value != stored) setClause = setClause + ", [UpdatedBy] = " + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(eq.UpdatedOn));
            stored = MyCode.Utils.valNull(MyCode.Utils.ToDateString(fromDB.UpdatedOn));
            if (value != stored) setClause = setClause + ", [UpdatedOn] = " + value;

            value = MyCode.Utils.valNull(eq.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            stored = MyCode.Utils.valNull(fromDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != stored) setClause = setClause + ", [IsDeleted] = " + value;

            // When no field differs, the method returns null rather than an empty list, and
            // Utils.K is not called.
            if (setClause == "") return null;

            // For example, if only QueryNotes changed, setClause is ", [QueryNotes] = ..." and
            // Substring(2) leaves "[QueryNotes] = ...", with "[EntryID] = n" as the where clause.
            return DTO.EmployeeQueries(await MyCode.Utils.K("EmployeeQueries", setClause.Substring(2), whereClause.Substring(5).Replace(" ;", ";")));

        }

        public static async Task<int> DeleteEmployeeQueriesAsync(EmployeeQueries eq)
        {
            await BusinessLogic.ValidateBeforePost(eq, MyCode.Utils.CrudAction.Delete);

            string whereClause = "";
            string id = "";

            // Edit is awaited so that its exceptions for a missing record, a stale SysRowVersion
            // or a refused editor stop the delete before Utils.M is reached.
            EmployeeQueries fromDB = await Edit(eq);

            id = eq.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = "0";
            }

            // The where text " AND [EntryID] = 5" becomes "[EntryID] = 5" after Substring(5), and
            // the int from Utils.M is returned.
            whereClause = whereClause + " AND [EntryID] = " + id;
            return await MyCode.Utils.M("EmployeeQueries", whereClause.Substring(5).Replace(" ;", ";"));
        }
    }
}
