/*
 * Builds and runs SQL text for exception records tied to property ownership changes, and reads
 * processing-action rows through several query overloads. Create, Edit and Remove first turn each
 * field into a SQL literal with Utils.valNull. Create passes the column list, value list,
 * assignment list and a match condition to Utils.I. Edit and Remove compare each field with the
 * record from GetCheckedOriginal and send only the differing assignments to Utils.K. Every read
 * method hands its SqlDataReader to a DTO converter, which turns it into a typed list.
 */
#pragma warning disable CS1998
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Inserts one exception record after BusinessLogic.ValidateBeforePost succeeds, and
        /// returns the rows read back from Utils.I as a list. UpdatedBy, UpdatedOn and IsDeleted
        /// are always written as null, null and 0, whatever the caller set.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingException>> Create(PropertyOwnershipChangeProcessingException matrix)
        {
            await BusinessLogic.ValidateBeforePost(matrix, Utils.CrudAction.Create);

            //INSERT
            string keys = "";
            // Four accumulators grow in step. keys holds column names, lines4prev holds values in
            // the same order, and vals4prev holds "column = value" pairs. vals holds AND-joined
            // equality conditions.
            string vals = "";
            string val = "";
            string vals4prev = "";
            string lines4prev = "";

            //
            val = Utils.valNull(matrix.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PropertyOwnershipChangeFK, ExceptionTypeFK and DateRaised are added to vals, so
            // only these three columns form the match condition given to Utils.I.
            vals = vals + " AND PropertyOwnershipChangeFK = " + val;
            lines4prev = lines4prev + "," + val;
            keys += ",PropertyOwnershipChangeFK";
            vals4prev = vals4prev + ", PropertyOwnershipChangeFK = " + val;
            //
            val = Utils.valNull(matrix.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + " AND ExceptionTypeFK = " + val;
            lines4prev = lines4prev + "," + val;
            keys += ",ExceptionTypeFK";
            vals4prev = vals4prev + ", ExceptionTypeFK = " + val;
            //
            val = Utils.valNull(Utils.ToDateString(matrix.DateRaised));
            vals = vals + " AND DateRaised = " + val;
            lines4prev = lines4prev + "," + val;
            keys += ",DateRaised";
            vals4prev = vals4prev + ", DateRaised = " + val;
            //
            val = Utils.valNull(Utils.ToDateString(matrix.DateResolved));
            // From DateResolved onward, fields go into the column, value and assignment lists but
            // not into the condition.
            lines4prev = lines4prev + "," + val;
            keys += ",DateResolved";
            vals4prev = vals4prev + ", DateResolved = " + val;
            //
            val = Utils.valNull(matrix.ExceptionNotes);
            lines4prev = lines4prev + "," + val;
            keys += ",ExceptionNotes";
            vals4prev = vals4prev + ", ExceptionNotes = " + val;
            //
            val = Utils.valNull(matrix.ResolutionNotes);
            lines4prev = lines4prev + "," + val;
            keys += ",ResolutionNotes";
            vals4prev = vals4prev + ", ResolutionNotes = " + val;
            //
            val = Utils.valNull(matrix.CreatedBy.ToString(), true);
            lines4prev = lines4prev + "," + val;
            keys += ",CreatedBy";
            vals4prev = vals4prev + ", CreatedBy = " + val;
            //
            val = Utils.valNull(Utils.ToDateString(matrix.CreatedOn));
            lines4prev = lines4prev + "," + val;
            keys += ",CreatedOn";
            vals4prev = vals4prev + ", CreatedOn = " + val;
            //
            val = "null";
            lines4prev = lines4prev + "," + val;
            keys += ",UpdatedBy";
            vals4prev = vals4prev + ", UpdatedBy = " + val;
            //
            val = "null";
            lines4prev = lines4prev + "," + val;
            keys += ",UpdatedOn";
            vals4prev = vals4prev + ", UpdatedOn = " + val;
            //
            val = "0";
            lines4prev = lines4prev + "," + val;
            keys += ",IsDeleted";
            vals4prev = vals4prev + ", IsDeleted = " + val;
            //
            var x = Utils.I("PropertyOwnershipChangeProcessingException", keys.Substring(1), lines4prev.Substring(1), vals4prev.Substring(2), vals.Substring(5).Replace("<null>", "null"));
            //
            var reader = await x;
            return DTO.PropertyOwnershipChangeProcessingException(reader);
        }


        /// <summary>
        /// Validates the object, then writes only the columns whose SQL literal differs from the
        /// record returned by GetCheckedOriginal. It returns null when no compared field differs.
        /// CreatedBy and CreatedOn are never compared, so changes to them are not written.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingException>> Edit(PropertyOwnershipChangeProcessingException matrix)
        {
            await BusinessLogic.ValidateBeforePost(matrix, Utils.CrudAction.Edit);
            string plus = "";
            string changes = "";
            string val, pval;
            //
            var YetOnAnotherMatrix = await GetCheckedOriginal(matrix);
            // changes holds only the EntryID equality and is passed to Utils.K as its third
            // argument, next to the assignment list.
            val = Utils.valNull(matrix.EntryID.ToString(CultureInfo.InvariantCulture), true);
            changes = changes + ",EntryID=" + val;
            //

            val = Utils.valNull(matrix.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            pval = Utils.valNull(YetOnAnotherMatrix.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull conversion, so the comparison is between the
            // two SQL literals, not the raw values. The same applies to every field below.
            if (val != pval) plus = plus + ", PropertyOwnershipChangeFK = " + val;
            //
            val = Utils.valNull(matrix.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            pval = Utils.valNull(YetOnAnotherMatrix.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != pval) plus = plus + ", ExceptionTypeFK = " + val;

            var str = Utils.ToDateString(matrix.DateRaised);
            val = Utils.valNull(str);
            str = Utils.ToDateString(YetOnAnotherMatrix.DateRaised);
            pval = Utils.valNull(str);
            if (val != pval) plus = plus + ", DateRaised = " + val;
            //
            str = Utils.ToDateString(matrix.DateResolved);
            val = Utils.valNull(str);
            str = Utils.ToDateString(YetOnAnotherMatrix.DateResolved);
            pval = Utils.valNull(str);
            if (val != pval) plus = plus + ", DateResolved = " + val;
            //
            val = Utils.valNull(matrix.ExceptionNotes);
            pval = Utils.valNull(YetOnAnotherMatrix.ExceptionNotes);
            if (val != pval) plus = plus + ", ExceptionNotes = " + val;
            //
            val = Utils.valNull(matrix.ResolutionNotes);
            pval = Utils.valNull(YetOnAnotherMatrix.ResolutionNotes);
            if (val != pval) plus = plus + ", ResolutionNotes = " + val;
            //
            val = Utils.valNull(matrix.UpdatedBy.ToString(), true);
            pval = Utils.valNull(YetOnAnotherMatrix.UpdatedBy.ToString(), true);
            if (val != pval) plus = plus + ", UpdatedBy = " + val;
            //
            str = Utils.ToDateString(matrix.UpdatedOn);
            val = Utils.valNull(str);
            str = Utils.ToDateString(YetOnAnotherMatrix.UpdatedOn);
            pval = Utils.valNull(str);
            if (val != pval) plus = plus + ", UpdatedOn = " + val;

            //
            val = Utils.valNull(matrix.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            pval = Utils.valNull(YetOnAnotherMatrix.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != pval) plus = plus + ", IsDeleted = " + val;

            //UPDATE

            if (plus == "") return null;  //Nothing has changed ibn the object

            // plus starts with ", ", so Substring(2) drops it. For example, ", ExceptionNotes =
            // 'x'" becomes "ExceptionNotes = 'x'".
            var x = Utils.K("PropertyOwnershipChangeProcessingException", plus.Substring(2), changes.Substring(1).Replace("<null>", "null"));
            var reader = await x;
            return DTO.PropertyOwnershipChangeProcessingException(reader);
        }


        /// <summary>
        /// Marks the record as deleted through the same compare-and-update path as Edit, and
        /// returns 1 in every case that completes. Unlike Edit, it calls valNull without the second
        /// true argument. It also does not run BusinessLogic.ValidateBeforePost.
        /// </summary>
        private static async Task<int> Remove(PropertyOwnershipChangeProcessingException matrix)
        {
            string plus = "";
            string changes = "";
            string val, pval;
            //
            var YetOnAnotherMatrix = await GetCheckedOriginal(matrix);
            val = Utils.valNull(matrix.EntryID.ToString(CultureInfo.InvariantCulture));
            changes = changes + ",EntryID=" + val;
            //

            val = Utils.valNull(matrix.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture));
            pval = Utils.valNull(YetOnAnotherMatrix.PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture));
            if (val != pval) plus = plus + ", PropertyOwnershipChangeFK = " + val;
            //
            val = Utils.valNull(matrix.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture));
            pval = Utils.valNull(YetOnAnotherMatrix.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture));
            if (val != pval) plus = plus + ", ExceptionTypeFK = " + val;

            var str = Utils.ToDateString(matrix.DateRaised);
            val = Utils.valNull(str);
            str = Utils.ToDateString(YetOnAnotherMatrix.DateRaised);
            pval = Utils.valNull(str);
            if (val != pval) plus = plus + ", DateRaised = " + val;
            //
            str = Utils.ToDateString(matrix.DateResolved);
            val = Utils.valNull(str);
            str = Utils.ToDateString(YetOnAnotherMatrix.DateResolved);
            pval = Utils.valNull(str);
            if (val != pval) plus = plus + ", DateResolved = " + val;
            //
            val = Utils.valNull(matrix.ExceptionNotes);
            pval = Utils.valNull(YetOnAnotherMatrix.ExceptionNotes);
            if (val != pval) plus = plus + ", ExceptionNotes = " + val;
            //
            val = Utils.valNull(matrix.ResolutionNotes);
            pval = Utils.valNull(YetOnAnotherMatrix.ResolutionNotes);
            if (val != pval) plus = plus + ", ResolutionNotes = " + val;
            //
            val = Utils.valNull(matrix.UpdatedBy.ToString());
            pval = Utils.valNull(YetOnAnotherMatrix.UpdatedBy.ToString());
            if (val != pval) plus = plus + ", UpdatedBy = " + val;
            //
            str = Utils.ToDateString(matrix.UpdatedOn);
            val = Utils.valNull(str);
            str = Utils.ToDateString(YetOnAnotherMatrix.UpdatedOn);
            pval = Utils.valNull(str);
            if (val != pval) plus = plus + ", UpdatedOn = " + val;

            //
            val = Utils.valNull("1");
            // The new IsDeleted literal is built from the constant "1", so an update is sent
            // whenever the stored flag differs from it. If no compared field differs, the method
            // returns 1 without calling Utils.K.
            pval = Utils.valNull(YetOnAnotherMatrix.IsDeleted.ToString(CultureInfo.InvariantCulture));
            if (val != pval) plus = plus + ", IsDeleted = " + val;

            //UPDATE
            if (plus == "") return 1;  //Nothing has changed ibn the object

            var x = Utils.K("PropertyOwnershipChangeProcessingException", plus.Substring(2), changes.Substring(1).Replace("<null>", "null"));
            var reader = await x;
            // The reader returned by Utils.K is awaited but not read, and the result is the
            // constant 1.
            return 1;
        }


        /// <summary>
        /// Reads with an empty expression and the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingAction()
        {
            var reader = await Utils.V(Models.PropertyOwnershipChangeProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyOwnershipChangeProcessingAction(reader);
        }

        /// <summary>
        /// Passes the caller's expression, page number and page size to
        /// PropertyOwnershipChangeProcessingAction.ALL and runs the resulting SQL.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingAction(string expression, int pageNo, int pageSize)
        {
            var reader = await Utils.V(Models.PropertyOwnershipChangeProcessingAction.ALL(expression, pageNo, pageSize));
            return DTO.PropertyOwnershipChangeProcessingAction(reader);
        }

        /// <summary>
        /// ssql is appended to the generated query text only after IsFilterCondition accepts it;
        /// otherwise the method throws before any query runs.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingAction(string expression, int pageNo, int pageSize, string ssql)
        {
            if (!IsFilterCondition(ssql)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.PropertyOwnershipChangeProcessingAction.ALL(expression, pageNo, pageSize) + ssql);
            return DTO.PropertyOwnershipChangeProcessingAction(reader);
        }

        /// <summary>
        /// fieldName must pass IsColumnName. The value is an int formatted with the invariant
        /// culture, so the appended condition reads like " and Col = 42".
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingAction>> AllWhere(string expression, string fieldName, int fieldValue, int pageNo, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await Utils.V(Models.PropertyOwnershipChangeProcessingAction.ALL(expression, pageNo, pageSize) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyOwnershipChangeProcessingAction(reader);
        }

        public static async Task<List<PropertyOwnershipChangeProcessingAction>> PropertyOwnershipChangeProcessingAction(string ssql, string passed_pageNo, string passed_pageSize)
        {
            // Each of the three arguments must be the word null in any letter case, or text that
            // int.TryParse accepts. For example, "NULL" and "12" pass, while "1;x" throws before
            // the stored procedure is called.
            if (ssql.ToLower() != "null" && !int.TryParse(ssql, out _))
                throw new Exception("WebAPI expects either 'null' or an integer value for an argument: ssql");


            if (passed_pageNo.ToLower() != "null" && !int.TryParse(passed_pageNo, out _))
                throw new Exception("WebAPI expects either 'null' or an integer value for an argument: passed_pageNo");

            if (passed_pageSize.ToLower() != "null" && !int.TryParse(passed_pageSize, out _))
                throw new Exception("WebAPI expects either 'null' or an integer value for an argument: passed_pageSize");

            // The checked strings are put into the EXEC text as they are, so "null" reaches the
            // procedure as a SQL null.
            var reader = await Utils.V("exec PropertyOwnershipChangeProcessingAction_All @id = " + ssql + ", @pageNo = " + passed_pageNo + ", @pageSize = " + passed_pageSize);
            return DTO.PropertyOwnershipChangeProcessingAction(reader);
        }

        /// <summary>
        /// Selects exceptions, with their type and ownership change, where the exception is not
        /// deleted and ExceptionResolutionFK is -1. Both joined rows must also be not deleted.
        /// reason is matched against PropertyOwnershipChangeReason.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingAction>> GetListOfUnProcessedExceptions(int reason)
        {
            var reader = await Utils.V(
                "select pc.*, excep.*, excepType.* from PropertyOwnershipChangeProcessingException excep " +
                "join ExceptionType  as excepType on excepType.EntryId = excep.ExceptionTypeFK and excepType.IsDeleted = 0 " +
                "join PropertyOwnershipChange  as pc on pc.EntryId = excep.PropertyOwnershipChangeFK and pc.IsDeleted = 0 " +
                "where excep.IsDeleted = 0 and excep.ExceptionResolutionFK = -1 " +
                "and excep.IsDeleted = 0 " +
                "and pc.PropertyOwnershipChangeReason = " + reason.ToString(CultureInfo.InvariantCulture));
            // The joined columns from all three tables are converted with the processing-action
            // DTO mapper.
            return DTO.PropertyOwnershipChangeProcessingAction(reader);
        }
    }
}
