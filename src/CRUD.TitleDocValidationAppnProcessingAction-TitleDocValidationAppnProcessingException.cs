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
        /// Loads the first page with an empty sort expression and the default page number and size.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnProcessingAction>> SelectTitleDocValidationAppnProcessingActionFirstPage()
        {
            SqlDataReader myReader = await Utils.V(
                TitleDocValidationAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TitleDocValidationAppnProcessingAction(myReader);
        }
        public static async Task<List<TitleDocValidationAppnProcessingAction>> SelectTitleDocValidationAppnProcessingActionById(int id)
        {
            // The id is formatted with the invariant culture and appended to the fragment for id
            // 2050880.
            SqlDataReader myReader = await Utils.V(
                global::A.OTWB.B(2050880)
                + id.ToString(CultureInfo.InvariantCulture));

            return DTO.TitleDocValidationAppnProcessingAction(myReader);
        }
        public static async Task<List<TitleDocValidationAppnProcessingAction>> SelectTitleDocValidationAppnProcessingActionByValues(
            string columnToSortByAsc,
            string columnToSortByDesc,
            string keyWords)
        {
            int n;

            // Each of the three arguments must either equal the text from B(1525) after
            // lowercasing or parse as an int, or it throws with its own message. They are then
            // placed between three fixed fragments in the order given.
            if (columnToSortByAsc.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(columnToSortByAsc, out n))
                {
                throw new Exception(global::A.OTWB.B(1589804));
                }
            if (columnToSortByDesc.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(columnToSortByDesc, out n))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }   
            if (keyWords.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(keyWords, out n))
            {
                throw new Exception(global::A.OTWB.B(1588935));
            }

            SqlDataReader myReader = await Utils.V(
                global::A.OTWB.B(2051044)
                + columnToSortByAsc + global::A.OTWB.B(1516751)
                + columnToSortByDesc + global::A.OTWB.B(1590073)
                + keyWords);

            return DTO.TitleDocValidationAppnProcessingAction(myReader);
        }
        public static async Task<List<TitleDocValidationAppnProcessingAction>> SelectTitleDocValidationAppnProcessingActionPage(
            string sortExpression,
            int start,
            int end)
        {
            // sortExpression, start and end go to ALL unchanged, with no checks here.
            SqlDataReader myReader = await Utils.V(
                TitleDocValidationAppnProcessingAction.ALL(sortExpression, start, end));

            return DTO.TitleDocValidationAppnProcessingAction(myReader);
        }
        public static async Task<List<TitleDocValidationAppnProcessingAction>> SelectTitleDocValidationAppnProcessingActionPageWhere(
            string sortExpression,
            string firstLetter,
            int value,
            int start,
            int end)
        {
            // firstLetter is placed as a column between two fixed fragments, so it must pass
            // IsColumnName first. The value is formatted with the invariant culture.
            if (!IsColumnName(firstLetter)) throw new ArgumentException("Invalid field name.", nameof(firstLetter));
            SqlDataReader myReader = await Utils.V(
                TitleDocValidationAppnProcessingAction.ALL(sortExpression, start, end)
                + global::A.OTWB.B(1493668)
                + firstLetter
                + global::A.OTWB.B(1493675)
                + value.ToString(CultureInfo.InvariantCulture));

            return DTO.TitleDocValidationAppnProcessingAction(myReader);
        }
        public static async Task<List<TitleDocValidationAppnProcessingAction>> SelectTitleDocValidationAppnProcessingActionPageFiltered(
            string sortExpression,
            int start,
            int end,
            string filter)
        {
            // The filter is appended verbatim after the ALL text, so it must continue that SQL on
            // its own.
            SqlDataReader myReader = await Utils.V(
                TitleDocValidationAppnProcessingAction.ALL(sortExpression, start, end)
                + filter);

            return DTO.TitleDocValidationAppnProcessingAction(myReader);
        }
        /// <summary>
        /// Every field adds B(2226) plus its value to sPlaceholders, its column fragment to sFields
        /// and a named-value fragment to sValues. Only the first three fields also go into sComma.
        /// At the call, Substring(2) cuts the first two characters of sFields, sPlaceholders and
        /// sValues. sComma loses its first five characters before the B(1492606) to B(1492621)
        /// replacement.
        /// </summary>
        public static async Task<List<TitleDocValidationAppnProcessingException>> InsertTitleDocValidationAppnProcessingException(TitleDocValidationAppnProcessingException
         v)
        {
            await BusinessLogic.ValidateBeforePost(
                v, Utils.CrudAction.Create);

            var sFields = "";
            var sComma = "";
            var sValues = "";
            var sPlaceholders = "";
            string val;

            // Numbers are formatted with the invariant culture and dates with Utils.ToDateString
            // before valNull, the same formatting the update uses for its comparisons.
            val = Utils.valNull(
                v.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            sComma += global::A.OTWB.B(2048387) + val;
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(2048452);
            sValues += global::A.OTWB.B(2048505) + val;

            val = Utils.valNull(
                v.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sComma += global::A.OTWB.B(1590279) + val;
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1590326);
            sValues += global::A.OTWB.B(1590361) + val;

            val = Utils.valNull(
                Utils.ToDateString(v.DateRaised));
            sComma += global::A.OTWB.B(1590402) + val;
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1590439);
            sValues += global::A.OTWB.B(1590464) + val;

            val = Utils.valNull(
                Utils.ToDateString(v.DateResolved));
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1590495);
            sValues += global::A.OTWB.B(1590524) + val;

            val = Utils.valNull(v.ExceptionNotes);
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1590559);
            sValues += global::A.OTWB.B(1590592) + val;

            val = Utils.valNull(v.ResolutionNotes);
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1590631);
            sValues += global::A.OTWB.B(1590666) + val;

            val = Utils.valNull(v.CreatedBy.ToString(), true);
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1492285);
            sValues += global::A.OTWB.B(1492308) + val;

            val = Utils.valNull(Utils.ToDateString(v.CreatedOn));
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1492337);
            sValues += global::A.OTWB.B(1492360) + val;

            // The last three columns get the fixed texts B(1525), B(1525) and B(1534), not values
            // from v.
            val = global::A.OTWB.B(1525);
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1492389);
            sValues += global::A.OTWB.B(1492412) + val;

            val = global::A.OTWB.B(1525);
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1492441);
            sValues += global::A.OTWB.B(1492464) + val;

            val = global::A.OTWB.B(1534);
            sPlaceholders += global::A.OTWB.B(2226) + val;
            sFields += global::A.OTWB.B(1492493);
            sValues += global::A.OTWB.B(1492516) + val;

            SqlDataReader myReader = await Utils.I(
                global::A.OTWB.B(2051230),
                sFields.Substring(2),
                sPlaceholders.Substring(2),
                sValues.Substring(2),
                sComma.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.TitleDocValidationAppnProcessingException(myReader);
        }
        public static async Task<List<TitleDocValidationAppnProcessingException>> UpdateTitleDocValidationAppnProcessingException(TitleDocValidationAppnProcessingException
         v)
        {
            // Edit validation runs before GetCurrent loads the stored record into tTable. In the
            // loop below, tField holds each new formatted value and tForm the stored one.
            await BusinessLogic.ValidateBeforePost(
                v, Utils.CrudAction.Edit);

            var sFields = "";
            var sPlaceholders = "";
            string tField;
            string tForm;
            TitleDocValidationAppnProcessingException tTable;
            tTable = await GetCurrent(v);
            tField = "";
            tForm = "";

            // EntryID goes only into the key text in sPlaceholders and is never compared.
            tField = Utils.valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sPlaceholders += global::A.OTWB.B(1492638) + tField;
            tField = Utils.valNull(v.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            tForm = Utils.valNull(tTable.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Each changed field reuses the fragment the insert puts into sValues, so the SET list
            // matches the insert's name-value pairs.
            if (tField != tForm) sFields += global::A.OTWB.B(2048505) + tField;
            tField = Utils.valNull(v.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            tForm = Utils.valNull(tTable.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (tField != tForm) sFields += global::A.OTWB.B(1590361) + tField;
            tField = Utils.valNull(Utils.ToDateString(v.DateRaised));
            tForm = Utils.valNull(Utils.ToDateString(tTable.DateRaised));
            if (tField != tForm) sFields += global::A.OTWB.B(1590464) + tField;
            tField = Utils.valNull(Utils.ToDateString(v.DateResolved));
            tForm = Utils.valNull(Utils.ToDateString(tTable.DateResolved));
            if (tField != tForm) sFields += global::A.OTWB.B(1590524) + tField;
            tField = Utils.valNull(v.ExceptionNotes);
            tForm = Utils.valNull(tTable.ExceptionNotes);
            if (tField != tForm) sFields += global::A.OTWB.B(1590592) + tField;
            tField = Utils.valNull(v.ResolutionNotes);
            tForm = Utils.valNull(tTable.ResolutionNotes);
            if (tField != tForm) sFields += global::A.OTWB.B(1590666) + tField;
            tField = Utils.valNull(v.UpdatedBy.ToString(), true);
            tForm = Utils.valNull(tTable.UpdatedBy.ToString(), true);
            if (tField != tForm) sFields += global::A.OTWB.B(1492412) + tField;
            tField = Utils.valNull(Utils.ToDateString(v.UpdatedOn));
            tForm = Utils.valNull(Utils.ToDateString(tTable.UpdatedOn));
            if (tField != tForm) sFields += global::A.OTWB.B(1492464) + tField;
            tField = Utils.valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tForm = Utils.valNull(tTable.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tField != tForm) sFields += global::A.OTWB.B(1492516) + tField;

            // Returns null without calling Utils.K when no field differs.
            if (sFields == "")
            {
                return(null);
            }

            // Uses the same table fragment B(2051230) as the insert. The key text loses its first
            // five characters before the same replacement the insert applies to its match text.
            SqlDataReader myReader = await Utils.K(
                global::A.OTWB.B(2051230),
                sFields.Substring(2),
                sPlaceholders.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.TitleDocValidationAppnProcessingException(myReader);
        }
    }
}
