/*
 * Reads BiometricIrisProcessingAction rows and creates, edits and soft-deletes
 * BiometricIrisProcessingException rows. It builds SQL text that Utils.V, Utils.I, Utils.K or
 * Utils.GetExecAsync run. Read overloads start from the paged text that ALL returns and add an id,
 * sort or filter; the caller strings used there are first checked as ints, against a regex or by
 * IsFilterCondition. Every write first passes BusinessLogic.ValidateBeforePost. Edit and delete
 * then call ValidateForUpdate, and edit uses the record it returns so that only changed columns
 * are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BiometricIrisProcessingAction

        #region Select Actions

        #region Select All

        /// <summary>
        /// Uses an empty search with the default page number and size.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction()
        {
            SqlDataReader sR;


            sR = await Utils.V(Models.BiometricIrisProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BiometricIrisProcessingAction(sR);
        }
        /// <summary>
        /// search, skip and take go straight to ALL, which supplies the paged query text.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction(string search, int skip, int take)
        {
            SqlDataReader sR;


            sR = await Utils.V(Models.BiometricIrisProcessingAction.ALL(search, skip, take));

            return DTO.BiometricIrisProcessingAction(sR);
        }
        #endregion Select All

        #region Select with Filter

        public static async Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction(int BiometricIrisProcessingActionID)
        {
            SqlDataReader sR;


            // Selects every column for one id; the int parameter keeps the concatenated value
            // numeric.
            sR = await Utils.V("SELECT * FROM BiometricIrisProcessingAction Where BiometricIrisProcessingActionID = " + BiometricIrisProcessingActionID.ToString(CultureInfo.InvariantCulture));

            return DTO.BiometricIrisProcessingAction(sR);
        }
        /// <summary>
        /// Each argument is either the text null, in any case, which matches a missing value with
        /// IS NULL, or an integer string; anything else throws before the query is built. Example:
        /// ("12", "null", "3") yields BiometricIrisProcessingActionID = 12 AND
        /// BiometircIrisProcessingExceptionFK IS NULL AND CreatedBy = 3.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingAction>> Select(string BiometricIrisProcessingActionID, string BiometircIrisProcessingExceptionFK, string CreatedBy)
        {
            SqlDataReader sR;

            int a;


            //Validate the filters to avoid SQL Injection
            if (BiometricIrisProcessingActionID.ToLower() != "null" && !int.TryParse(BiometricIrisProcessingActionID, out a))
                throw new Exception("Invalid BiometricIrisProcessingActionID");

            if (BiometircIrisProcessingExceptionFK.ToLower() != "null" && !int.TryParse(BiometircIrisProcessingExceptionFK, out a))
                throw new Exception("Invalid BiometircIrisProcessingExceptionFK");

            if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out a))
                throw new Exception("Invalid CreatedBy");

            // The original strings, not the parsed numbers, go into the SQL, so "007" stays "007".
            sR = await Utils.V("SELECT * FROM BiometricIrisProcessingAction Where BiometricIrisProcessingActionID" + (BiometricIrisProcessingActionID.ToLower() == "null" ? " IS NULL" : " = " + BiometricIrisProcessingActionID) + " AND BiometircIrisProcessingExceptionFK" + (BiometircIrisProcessingExceptionFK.ToLower() == "null" ? " IS NULL" : " = " + BiometircIrisProcessingExceptionFK) + " AND CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : " = " + CreatedBy));

            return DTO.BiometricIrisProcessingAction(sR);
        }
        #endregion Select with Filter

        #region Advanced Search

        /// <summary>
        /// Appends ORDER BY, sortColumn and the integer sortDirection after the ALL text.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction(string search, string sortColumn, int sortDirection, int skip, int take)
        {
            SqlDataReader sR;


            //Validate sortColumn to avoid SQL Injection
            if (!string.IsNullOrEmpty(sortColumn) && !Regex.IsMatch(sortColumn, @"^[\w\[\]\.]+$"))
                throw new Exception("Invalid Sort Column");

            // The regex admits only letters, digits, underscores, brackets and dots, so
            // "[dbo].[Name]" passes and "Name desc" throws.
            sR = await Utils.V(Models.BiometricIrisProcessingAction.ALL(search, skip, take) + " ORDER BY " + sortColumn + " " + sortDirection.ToString(CultureInfo.InvariantCulture));

            return DTO.BiometricIrisProcessingAction(sR);
        }
        /// <summary>
        /// condition is appended to the ALL text unchanged once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction(string search, int skip, int take, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader sR;


            sR = await Utils.V(Models.BiometricIrisProcessingAction.ALL(search, skip, take) + condition);

            return DTO.BiometricIrisProcessingAction(sR);
        }
        #endregion Advanced Search

        #endregion Select Actions

        #endregion BiometricIrisProcessingAction

        #region BiometricIrisProcessingException

        #region Create

        /// <summary>
        /// Grows columns, values and editQuery in step for every field, while the match condition
        /// takes only BiometricIrisFK, ExceptionTypeFK and DateRaised; Utils.I receives the table
        /// name and all four.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingException>> Create(BiometricIrisProcessingException BiometricIrisProcessingExceptionIn)
        {
            await BusinessLogic.ValidateBeforePost(BiometricIrisProcessingExceptionIn, Utils.CrudAction.Create);

            SqlDataReader sR;

            string columns = "";
            string condition = "";
            string values = "";
            string val = "";
            string editQuery = "";




            val = Utils.valNull(BiometricIrisProcessingExceptionIn.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND [BiometricIrisFK]=" + val;
            columns = columns + ", [BiometricIrisFK]";
            values = values + ", " + val;
            editQuery = editQuery + ", [BiometricIrisFK]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND [ExceptionTypeFK]=" + val;
            columns = columns + ", [ExceptionTypeFK]";
            values = values + ", " + val;
            editQuery = editQuery + ", [ExceptionTypeFK]=" + val;

            val = Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.DateRaised));
            condition = condition + " AND [DateRaised]=" + val;
            columns = columns + ", [DateRaised]";
            values = values + ", " + val;
            editQuery = editQuery + ", [DateRaised]=" + val;

            // From here on, fields are written but take no part in the match condition.
            val = Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.DateResolved));
            columns = columns + ", [DateResolved]";
            values = values + ", " + val;
            editQuery = editQuery + ", [DateResolved]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.ExceptionNotes);
            columns = columns + ", [ExceptionNotes]";
            values = values + ", " + val;
            editQuery = editQuery + ", [ExceptionNotes]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.ResolutionNotes);
            columns = columns + ", [ResolutionNotes]";
            values = values + ", " + val;
            editQuery = editQuery + ", [ResolutionNotes]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.CreatedBy.ToString(), true);
            columns = columns + ", [CreatedBy]";
            values = values + ", " + val;
            editQuery = editQuery + ", [CreatedBy]=" + val;

            val = Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.CreatedOn));
            columns = columns + ", [CreatedOn]";
            values = values + ", " + val;
            editQuery = editQuery + ", [CreatedOn]=" + val;

			// Create fixes UpdatedBy and UpdatedOn at null and IsDeleted at 0, regardless of the
			// incoming object.
			val = "null"; 
			columns = columns + ", [UpdatedBy]"; 
			values = values + ", " + val;
			editQuery = editQuery + ", [UpdatedBy]=" + val;

			val = "null"; 
			columns = columns + ", [UpdatedOn]"; 
			values = values + ", " + val;
			editQuery = editQuery + ", [UpdatedOn]=" + val;

			val = "0"; 
			columns = columns + ", [IsDeleted]"; 
			values = values + ", " + val;
			editQuery = editQuery + ", [IsDeleted]=" + val;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". Replace
            // then turns the quoted text 'null' into bare null, so a missing value appears as NULL
            // in the condition.
            sR = await Utils.I("BiometricIrisProcessingException", columns.Substring(2), values.Substring(2), editQuery.Substring(2), condition.Substring(5).Replace("'null'", "null"));

            return DTO.BiometricIrisProcessingException(sR);
        }

        #endregion Create

        #region Edit

        /// <summary>
        /// Sends only the columns whose formatted value differs from the record ValidateForUpdate
        /// returns, keyed by EntryID, and returns null when nothing differs.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingException>> Edit(BiometricIrisProcessingException BiometricIrisProcessingExceptionIn)
        {



            await BusinessLogic.ValidateBeforePost(BiometricIrisProcessingExceptionIn, Utils.CrudAction.Edit);

            SqlDataReader sR;

            string editQuery = "";
            string condition = "";
            string val = "";


            // ValidateForUpdate runs after the business validation and before any comparison; the
            // record it returns is the baseline for each change test below.
            BiometricIrisProcessingException oldData = await CRUD.ValidateForUpdate(BiometricIrisProcessingExceptionIn);
            val = Utils.valNull(BiometricIrisProcessingExceptionIn.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND EntryID=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true);
            // Comparing valNull output on both sides means two values that format the same are not
            // treated as a change.
            if (val != Utils.valNull(oldData.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true))
				editQuery = editQuery + ", [BiometricIrisFK]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != Utils.valNull(oldData.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true))
				editQuery = editQuery + ", [ExceptionTypeFK]=" + val;

            val = Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.DateRaised));
            if (val != Utils.valNull(Utils.ToDateString(oldData.DateRaised)))
				editQuery = editQuery + ", [DateRaised]=" + val;

            val = Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.DateResolved));
            if (val != Utils.valNull(Utils.ToDateString(oldData.DateResolved)))
				editQuery = editQuery + ", [DateResolved]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.ExceptionNotes);
            if (val != Utils.valNull(oldData.ExceptionNotes))
				editQuery = editQuery + ", [ExceptionNotes]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.ResolutionNotes);
            if (val != Utils.valNull(oldData.ResolutionNotes))
				editQuery = editQuery + ", [ResolutionNotes]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.UpdatedBy.ToString(), true);
            if (val != Utils.valNull(oldData.UpdatedBy.ToString(), true))
				editQuery = editQuery + ", [UpdatedBy]=" + val;

            val = Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.UpdatedOn));
            if (val != Utils.valNull(Utils.ToDateString(oldData.UpdatedOn)))
				editQuery = editQuery + ", [UpdatedOn]=" + val;

            val = Utils.valNull(BiometricIrisProcessingExceptionIn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
				editQuery = editQuery + ", [IsDeleted]=" + val;


            // No change means no call to Utils.K and a null result, which callers must handle.
            if (editQuery == "")
                return null;



            // Example: with only ResolutionNotes changed, editQuery is ", [ResolutionNotes]=..."
            // and Substring(2) leaves just that assignment; the condition becomes EntryID=n.
            sR = await Utils.K("BiometricIrisProcessingException", editQuery.Substring(2), condition.Substring(5).Replace("'null'", "null"));

            return DTO.BiometricIrisProcessingException(sR);
        }
        #endregion Edit

        #region Delete

        /// <summary>
        /// Soft delete: the row stays in the table and is marked IsDeleted=1 with the caller's
        /// UpdatedBy and UpdatedOn. This happens only after both validations have returned, and the
        /// method returns what Utils.GetExecAsync gives.
        /// </summary>
        public static async Task<int> Delete(BiometricIrisProcessingException BiometricIrisProcessingExceptionIn)
        {
            await BusinessLogic.ValidateBeforePost(BiometricIrisProcessingExceptionIn, Utils.CrudAction.Delete);

            BiometricIrisProcessingException BiometricIrisProcessingExceptionOld = await CRUD.ValidateForUpdate(BiometricIrisProcessingExceptionIn);

            string qry = "";

            qry = qry + "Update BiometricIrisProcessingException set ";
            qry = qry + " IsDeleted=1,";
            qry = qry + " UpdatedBy=" + Utils.valNull(BiometricIrisProcessingExceptionIn.UpdatedBy.ToString(), true) + ",";
            qry = qry + " UpdatedOn=" + Utils.valNull(Utils.ToDateString(BiometricIrisProcessingExceptionIn.UpdatedOn));
            qry = qry + " WHERE EntryID = " + BiometricIrisProcessingExceptionIn.EntryID;

            return await Utils.GetExecAsync(qry);
        }
        #endregion Delete

        #endregion BiometricIrisProcessingException
    }
}
