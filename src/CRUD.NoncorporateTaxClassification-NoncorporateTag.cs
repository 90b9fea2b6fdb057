/*
 * Builds and runs the SQL text for NoncorporateTaxClassification records and NoncorporateTag
 * lists, then maps each reader to model lists through the DTO mappers. GetCurrentRecord loads the
 * stored row that matches the record's two foreign keys and compares it with the incoming record.
 * _Update and _Delete both call GetCurrentRecord before they build any SQL, so its exception stops
 * the write. _Add and _Update build comma- or "and"-prefixed fragments and strip the leading
 * separator at the end. The fragments then go to Utils.I (insert), Utils.K (update) or Utils.M
 * (delete) along with a stored procedure name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Looks up the stored row by NoncorporateFK and TaxClassificationFK, with the date taken
        /// from an empty string, and returns the first row. LINQ First throws
        /// InvalidOperationException when the list is empty, so a missing row surfaces as that
        /// exception rather than a null. differences starts as an empty string, so the outer check
        /// passes and CompareTo decides whether to throw.
        /// </summary>
        public static async Task<NoncorporateTaxClassification> GetCurrentRecord(
            NoncorporateTaxClassification record)
        {
            string differences, date;
            differences = "";
            date = "";
            var current = (await List(record.NoncorporateFK, record.TaxClassificationFK, date.ToDateTime(),0, 0)).First();
            if (differences != null)
                if (current != null)
                    if (record.CompareTo(current, out differences))
                    {
                        // The message is built from the difference text CompareTo wrote out. Outer
                        // whitespace and trailing semicolons are removed, and the remaining
                        // semicolons become HTML line breaks. For example "FieldA;FieldB;" becomes
                        // "FieldA<br/>FieldB".
                        throw new Exception(string.Format("No transaction Save. Please Reload Data, it may be edited by other user. {0}", differences.Trim().TrimEnd(';').Replace(";", "<br/>")));
                    }

            return current;
        }

        #region "List"

        /// <summary>
        /// Each argument must be either the literal "undefined" (any case) or parseable as an int
        /// or date, otherwise an exception names the bad argument. The parsed values are not used;
        /// the raw strings are placed into the EXEC text as given.
        /// </summary>
        public static async Task<List<NoncorporateTag>> List(string organization, string organizationUnit, string date)
        {
            var parsedId = 0;
            DateTime parsedDate = DateTime.Now;
            if (organization.ToLower() != "undefined" && !int.TryParse(organization, out parsedId))
            {
                throw new Exception("Asked organization is not exist");
            }

            if (organizationUnit.ToLower() != "undefined" && !int.TryParse(organizationUnit, out parsedId))
            {
                throw new Exception("Asked organization unit is not exist");
            }

            if (date.ToLower() != "undefined" && !DateTime.TryParse(date, out parsedDate))
            {
                throw new Exception("Asked date is incorrect. Please pass well format date");
            }

            // For organization "5" and unit "7" the command text starts "Exec
            // USP_NoncorporateTaxClassification_SelectByPK 5,7," followed by the date string
            // exactly as passed.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("Exec USP_NoncorporateTaxClassification_SelectByPK " + organization + "," +
                      organizationUnit + "," +
                      date + "");

            return DTO.NoncorporateTag(reader);
        }

        /// <summary>
        /// The filter and the two integers (default 0) go straight to Models.NoncorporateTag.ALL,
        /// which produces the whole SELECT text.
        /// </summary>
        public static async Task<List<NoncorporateTag>> NoncorporateTag(string filter, int first = 0, int second = 0)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateTag.ALL(filter, first, second));
            return DTO.NoncorporateTag(reader);
        }

        public static async Task<List<NoncorporateTag>> NoncorporateTag(string filter, string field, int value, int first,
            int second)
        {
            // field must pass IsFilterCondition. The query then gets " and <field> in <value>"
            // appended after the ALL text, with value formatted in the invariant culture.
            if (!IsFilterCondition(field)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateTag.ALL(filter, first, second) + " and " + field +
                                        " in " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateTag(reader);
        }

        public static async Task<List<NoncorporateTag>> NoncorporateTag(string filter,
            int first,
            int second,
            string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // condition is appended with no separator, so it must bring its own leading space and
            // keyword.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.NoncorporateTag.ALL(filter, first, second) + condition);
            return DTO.NoncorporateTag(reader);
        }

        #endregion

        #region "Add"

        /// <summary>
        /// Runs the Create validation first. It then builds four strings in parallel: a column
        /// list, a value list, a SET list for the procedure's update path, and a WHERE clause. Only
        /// the three foreign keys go into the WHERE clause, so the audit columns take no part in
        /// matching an existing row.
        /// </summary>
        public static async Task<List<NoncorporateTaxClassification>> _Add(
            NoncorporateTaxClassification record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);
            string columns, whereClause, value, values, setClause;
            columns = "";
            whereClause = "";
            value = "";
            values = "";
            setClause = "";

            // The same rendered value feeds all four strings, so column order in columns and
            // values stays aligned.
            value = record.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            whereClause = whereClause + " and NoncorporateFK=" + value;
            columns = columns + ", NoncorporateFK";
            values = values + "," + value;
            setClause = setClause + ", NoncorporateFK=" + value;
            value = record.TaxClassificationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            whereClause = whereClause + " and TaxClassificationFK=" + value;
            columns = columns + ", TaxClassificationFK";
            values = values + "," + value;
            setClause = setClause + ", TaxClassificationFK=" + value;
            value = record.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            whereClause = whereClause + " and TaxAuthorityFK=" + value;
            columns = columns + ", TaxAuthorityFK";
            values = values + "," + value;
            setClause = setClause + ", TaxAuthorityFK=" + value;

            // Audit fields are added to the column, value and SET lists but not to the WHERE
            // clause.
            value = record.CreatedBy.ToString().valNull(true);
            columns = columns + ", CreatedBy";
            values = values + "," + value;
            setClause = setClause + ", CreatedBy=" + value;

            value = record.CreatedOn.ToDateString().valNull();
            columns = columns + ", CreatedOn";
            values = values + "," + value;
            setClause = setClause + ", CreatedOn=" + value;

            // New rows always start with UpdatedBy and UpdatedOn NULL and IsDeleted '0', whatever
            // the record holds.
            value = "NULL";
            columns = columns + ", UpdatedBy";
            values = values + "," + value;
            setClause = setClause + ", UpdatedBy=" + value;

            value = "NULL";
            columns = columns + ", UpdatedOn";
            values = values + "," + value;
            setClause = setClause + ", UpdatedOn=" + value;

            value = "'0'";
            columns = columns + ", IsDeleted";
            values = values + "," + value;
            setClause = setClause + ", IsDeleted=" + value;

            // The leading separators are stripped by length: ", " (2) from columns and setClause,
            // "," (1) from values, and " and " (5) from whereClause. For example " and
            // NoncorporateFK=5 and TaxClassificationFK=3 and ..." becomes "NoncorporateFK=5 and
            // ...". Quoted 'null' in the WHERE text is then turned into a bare NULL.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I("dbo.USP_NoncorporateTaxClassification_INSERT",
                columns.Substring(2), values.Substring(1), setClause.Substring(2),
                whereClause.Substring(5).Replace("\'null\'", "NULL"));
            return DTO.NoncorporateTaxClassification(reader);
        }

        #endregion

        #region "Modify"

        /// <summary>
        /// Runs Edit validation and the GetCurrentRecord check, then compares each field's rendered
        /// string with the stored row's. Only fields whose strings differ go into the SET list.
        /// EntryID appears only in the WHERE clause, and CreatedBy/CreatedOn are never updated
        /// here.
        /// </summary>
        public static async Task<List<NoncorporateTaxClassification>> _Update(
            NoncorporateTaxClassification record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);
            var setClause = "";
            var whereClause = "";
            var newValue = "";
            var oldValue = "";

            var fetched = await CRUD.GetCurrentRecord(record);
            // The fetched row is moved into current; only current is read afterwards.
            var current = fetched;
            fetched = null;

            newValue = record.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            whereClause = whereClause + " and EntryID=" + newValue;
            newValue = record.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = current.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) setClause = setClause + ", NoncorporateFK=" + newValue;
            newValue = record.TaxClassificationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = current.TaxClassificationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) setClause = setClause + ", TaxClassificationFK=" + newValue;
            newValue = record.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = current.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) setClause = setClause + ", TaxAuthorityFK=" + newValue;
            newValue = record.UpdatedBy.ToString().valNull(true);
            oldValue = current.UpdatedBy.ToString().valNull(true);
            if (newValue != oldValue) setClause = setClause + ", UpdatedBy=" + newValue;

            newValue = record.UpdatedOn.ToDateString().valNull();
            oldValue = current.UpdatedOn.ToDateString().valNull();
            if (newValue != oldValue) setClause = setClause + ", UpdatedOn=" + newValue;
            newValue = record.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = current.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) setClause = setClause + ", IsDeleted=" + newValue;

            // When no field changed, null is returned without a database call, so callers must
            // handle a null list.
            if (setClause == "") return null;
            // If only TaxAuthorityFK changed to 9 on EntryID 12, the procedure receives
            // "TaxAuthorityFK=9" and "EntryID=12" after the prefix strip.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K("dbo.USP_NoncorporateTaxClassification_UPDATE",
                setClause.Substring(2), whereClause.Substring(5).Replace("\'null\'", "NULL"));
            return DTO.NoncorporateTaxClassification(reader);
        }

        #endregion

        #region "Delete"

        /// <summary>
        /// Runs Delete validation and the GetCurrentRecord check, whose result is not read but
        /// whose exception stops the delete. It then returns the integer Utils.M gives back for the
        /// delete procedure.
        /// </summary>
        public static async Task<int> _Delete(
            NoncorporateTaxClassification record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);
            var whereClause = "";
            var fetched = await CRUD.GetCurrentRecord(record);
            var current = fetched;
            fetched = null;
            string entryId;
            entryId = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "NULL";
            whereClause = whereClause + " and EntryID=" + entryId;
            // " and EntryID=12" becomes "EntryID=12" after removing the five-character prefix.
            var result = await ErpWeb.Services.MyCode.Utils.M("dbo.USP_NoncorporateTaxClassification_DELETE",
                whereClause.Substring(5).Replace("\'null\'", "NULL"));
            return result;
        }

        #endregion

    }
}
