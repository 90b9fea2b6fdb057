/*
 * Reads BiometricFaceProcessingAction rows and creates, updates and deletes
 * BiometricFaceProcessingException rows. Reads build a query string, send it through Utils.V, and
 * map the result with DTO.BiometricFaceProcessingAction. Each write first calls
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and Delete then call Put
 * to get the copy that is compared with or removed. Values are formatted with the valNull
 * extension and invariant culture, and SQL fragments are built from strings under the Strings
 * alias.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Strings = global::A.OTWB;

    public partial class CRUD
    {
        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction()
        {
            // The parameterless read always asks for page 1 with 25 rows and an empty search.
            return DTO.BiometricFaceProcessingAction(await Utils.V(
                Models.BiometricFaceProcessingAction.ALL(
                    "",
                    1,
                    25
                    )));
        }

        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(int D)
        {
            return DTO.BiometricFaceProcessingAction(await Utils.V(
                Strings.B(1619666) +
                D.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(string C, string D, string E)
        {
            // Each of the three arguments must equal the constant when lower-cased or parse as an
            // int, and each has its own error. For example, C="7" and D="x" fails on D with the
            // second message, before E is checked.
            if (C.ToLower() != Strings.B(1525) && !int.TryParse(C, out var Success))
            {
                throw new Exception(Strings.B(1589804));
            }
            if (D.ToLower() != Strings.B(1525) && !int.TryParse(D, out Success))
            {
                throw new Exception(Strings.B(1516294));
            }
            if (E.ToLower() != Strings.B(1525) && !int.TryParse(E, out Success))
            {
                throw new Exception(Strings.B(1588935));
            }
            // The three validated strings are appended unchanged between fixed separators, so an
            // argument that passed as the constant goes into the query as that text.
            return DTO.BiometricFaceProcessingAction(await Utils.V(
                Strings.B(1619812) + C
                + Strings.B(1516751) + D
                + Strings.B(1590073) + E
                ));
        }

        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(
            string EntryID
            , int intGridSortColumn
            , int intGridPageSize
            )
        {
            return DTO.BiometricFaceProcessingAction(await Utils.V(
                Models.BiometricFaceProcessingAction.ALL(
                    EntryID,
                    intGridSortColumn,
                    intGridPageSize
                    )));
        }


        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(
            string EntryID
            , string strFilterColumn
            , int intFilterValue
            , int intGridSortColumn
            , int intGridPageSize
            )
        {
            // The filter column name goes in unchanged; only the integer value is formatted with
            // the invariant culture.
            return DTO.BiometricFaceProcessingAction(await Utils.V(
                Models.BiometricFaceProcessingAction.ALL(
                    EntryID,
                    intGridSortColumn,
                    intGridPageSize
                    ) + Strings.B(1493668) + strFilterColumn
                    + Strings.B(1493675) + intFilterValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(
             string EntryID
            , int intGridSortColumn
            , int intGridPageSize
            , string GridsortdatafieldNew)
        {
            // The sort text must be empty or whitespace, or a comma-separated list of names made
            // of word characters, dots and square brackets, with an optional "order by" in front
            // and an optional asc or desc after each name, ignoring case. "order by [Name] desc,
            // EntryID" passes and "Name)" throws. A null value skips the check, and concatenating
            // null appends nothing.
            if (GridsortdatafieldNew != null && !Regex.IsMatch(GridsortdatafieldNew, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid sort field.", nameof(GridsortdatafieldNew));
            }
            return DTO.BiometricFaceProcessingAction(await Utils.V(
                Models.BiometricFaceProcessingAction.ALL(
                    EntryID,
                    intGridSortColumn,
                    intGridPageSize
                    ) + GridsortdatafieldNew));
        }

        public static async Task<List<BiometricFaceProcessingException>> Create(
            BiometricFaceProcessingException Object
            )
        {
            await BusinessLogic.ValidateBeforePost(
                Object,
                Utils.CrudAction.Create);


            string Columns = ""
            , Where = ""
            , Value = ""
            , Values = ""
            , Sets = "";

            // BiometricFaceFK, ExceptionTypeFK and DateRaised are the only values added to Where,
            // so these three fields make up the condition given to Utils.I.
            Value = (Object.BiometricFaceFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            Where += Strings.B(1617624) + Value;
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1617671);
            Sets += Strings.B(1617706) + Value;

            Value = (Object.ExceptionTypeFK).ToString(CultureInfo.InvariantCulture).valNull(true);
            Where += Strings.B(1590279) + Value;
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1590326);
            Sets += Strings.B(1590361) + Value;

            Value = Utils.ToDateString(Object.DateRaised).valNull();
            Where += Strings.B(1590402) + Value;
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1590439);
            Sets += Strings.B(1590464) + Value;

            // From DateResolved on, values go only into the column, value and set lists, not into
            // the condition.
            Value = Utils.ToDateString(Object.DateResolved).valNull();
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1590495);
            Sets += Strings.B(1590524) + Value;

            Value = (Object.ExceptionNotes).valNull();
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1590559);
            Sets += Strings.B(1590592) + Value;

            Value = (Object.ResolutionNotes).valNull();
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1590631);
            Sets += Strings.B(1590666) + Value;

            Value = (Object.CreatedBy.ToString()).valNull(true);
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1492285);
            Sets += Strings.B(1492308) + Value;

            Value = Utils.ToDateString(Object.CreatedOn).valNull();
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1492337);
            Sets += Strings.B(1492360) + Value;

            // The last three columns get fixed constants. Their set prefixes match those Update
            // uses for UpdatedBy, UpdatedOn and IsDeleted.
            Value = Strings.B(1525);
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1492389);
            Sets += Strings.B(1492412) + Value;

            Value = Strings.B(1525);
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1492441);
            Sets += Strings.B(1492464) + Value;

            Value = Strings.B(1534);
            Values += Strings.B(2226) + Value;
            Columns += Strings.B(1492493);
            Sets += Strings.B(1492516) + Value;

            // Substring(2) drops the first separator from the column, value and set lists. Where
            // has Substring(5) applied and one fixed token replaced before it is passed as the
            // condition.
            var ds = await Utils.I(
                Strings.B(1619980),
                Columns.Substring(2),
                Values.Substring(2),
                Sets.Substring(2),
                Where.Substring(5).Replace(Strings.B(1492606), Strings.B(1492621)));

            return DTO.BiometricFaceProcessingException(ds);
        }

        public static async Task<List<BiometricFaceProcessingException>> Update(
            BiometricFaceProcessingException Object
            )
        {
            await BusinessLogic.ValidateBeforePost(
                Object,
                Utils.CrudAction.Edit);

            string Sql = "",
            EntryID = "",
            existing = "",
            updated = "";


            BiometricFaceProcessingException Existing;
            // Whatever Put returns is the baseline each field is compared against; a failure there
            // stops the update before anything is written.
            Existing = await Put(Object);

            existing = (Object.EntryID).ToString(CultureInfo.InvariantCulture).valNull(true);
            EntryID += Strings.B(1492638) + existing;

            // Despite the names, "existing" holds the incoming object's value and "updated" holds
            // the value from Put's result. A change is written with the incoming value.
            existing = (Object.BiometricFaceFK).ToString(CultureInfo.InvariantCulture).valNull(true);

            updated = (Existing.BiometricFaceFK).ToString(CultureInfo.InvariantCulture).valNull(true);

            if (existing != updated) Sql += Strings.B(1617706) + existing;

            existing = (Object.ExceptionTypeFK).ToString(CultureInfo.InvariantCulture).valNull(true);

            updated = (Existing.ExceptionTypeFK).ToString(CultureInfo.InvariantCulture).valNull(true);

            if (existing != updated) Sql += Strings.B(1590361) + existing;

            existing = Utils.ToDateString(Object.DateRaised).valNull();

            updated = Utils.ToDateString(Existing.DateRaised).valNull();

            if (existing != updated) Sql += Strings.B(1590464) + existing;

            existing = Utils.ToDateString(Object.DateResolved).valNull();

            updated = Utils.ToDateString(Existing.DateResolved).valNull();

            if (existing != updated) Sql += Strings.B(1590524) + existing;

            existing = (Object.ExceptionNotes).valNull();

            updated = (Existing.ExceptionNotes).valNull();

            if (existing != updated) Sql += Strings.B(1590592) + existing;

            existing = (Object.ResolutionNotes).valNull();

            updated = (Existing.ResolutionNotes).valNull();

            if (existing != updated) Sql += Strings.B(1590666) + existing;

            existing = (Object.UpdatedBy.ToString()).valNull(true);

            updated = (Existing.UpdatedBy.ToString()).valNull(true);

            if (existing != updated) Sql += Strings.B(1492412) + existing;

            existing = Utils.ToDateString(Object.UpdatedOn).valNull();

            updated = Utils.ToDateString(Existing.UpdatedOn).valNull();

            if (existing != updated) Sql += Strings.B(1492464) + existing;

            existing = (Object.IsDeleted).ToString(CultureInfo.InvariantCulture).valNull(true);

            updated = (Existing.IsDeleted).ToString(CultureInfo.InvariantCulture).valNull(true);

            if (existing != updated) Sql += Strings.B(1492516) + existing;


            // When no field differs, nothing is sent and null is returned.
            if (Sql == "") return null;


            // The write is limited to the row whose EntryID is in the condition.
            var ds = await Utils.K(
                Strings.B(1619980),
                Sql.Substring(2),
                EntryID.Substring(5).Replace(Strings.B(1492606), Strings.B(1492621)));
            return DTO.BiometricFaceProcessingException(ds);
        }

        public static async Task<int> Delete(
            BiometricFaceProcessingException Object
            )
        {
            await BusinessLogic.ValidateBeforePost(
                Object,
                Utils.CrudAction.Delete);

            string Sql = "",
            EntryID = "";
            // Put's result is not used afterwards, so the call matters only for any checks or
            // exceptions it raises.
            BiometricFaceProcessingException Existing = await Put(Object);

            EntryID = (Object.EntryID).ToString(CultureInfo.InvariantCulture).valNull(true);
            Sql += Strings.B(1492638) + EntryID;
            // Substring(2) removes the first two characters of the prefixed EntryID fragment
            // before it is passed to Utils.M.
            await Utils.M(Strings.B(1619980), Sql.Substring(2));
            // Returns 1 whenever Utils.M completes, whatever it reports. Failures surface only as
            // exceptions.
            return 1;
        }
    }
}
