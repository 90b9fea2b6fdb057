/*
 * Updates and creates CacNameReservationAppnProcessingException rows and lists
 * CacNameReservationAppnProcessingAction rows, always by assembling SQL text and mapping the
 * returned reader through DTO. Update and Create first pass BusinessLogic.ValidateBeforePost.
 * Update then loads the stored row through CacNameReservationAppnProcessingExceptionVerify, which
 * checks existence, SysRowVersion and editor access, and writes only the fields that differ from
 * that row. Create writes every column, forcing UpdatedBy and UpdatedOn to null and IsDeleted to
 * 0, and adds a match condition built from three of the fields. The list overloads differ only in
 * how they narrow the query: no filter, a parent ID, stored procedure arguments, one column, or a
 * checked filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //CrudAction.Edit
        public static async Task<List<CacNameReservationAppnProcessingException>> Update(CacNameReservationAppnProcessingException item)
        {
            // Validation comes first so a rejected edit never loads the stored row. Any exception
            // from it or from the verify call ends the method with no write.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string SQL_UPDATE = "";
            string SQL_WHERE = "";
            string BOX_PLMB_VALUE = "";
            string BOX_PLMB_VALUE2 = "";

            // BOX_PLMB is the stored row that each field is diffed against. Loading it also
            // applies the not-found, "Record has been modified." and access checks in
            // CacNameReservationAppnProcessingExceptionVerify.
            CacNameReservationAppnProcessingException BOX_PLMB = await CacNameReservationAppnProcessingExceptionVerify(item);

            BOX_PLMB_VALUE = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Every where term starts with " AND ", so the Substring(5) further down strips
            // exactly the first one. With only EntryID the result is "[EntryID] = value".
            SQL_WHERE = SQL_WHERE + " AND [EntryID] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(item.CacNameReservationAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            BOX_PLMB_VALUE2 = Utils.valNull(BOX_PLMB.CacNameReservationAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // Only changed fields are appended, each prefixed with ", ". For example,
            // ExceptionTypeFK 3 stored and 5 incoming adds ", [ExceptionTypeFK] = 5", while equal
            // values add nothing.
            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [CacNameReservationAppnFK] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(item.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            BOX_PLMB_VALUE2 = Utils.valNull(BOX_PLMB.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [ExceptionTypeFK] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(Utils.ToDateString(item.DateRaised));
            // Dates are diffed on their Utils.ToDateString text, so values that format alike are
            // not rewritten.
            BOX_PLMB_VALUE2 = Utils.valNull(Utils.ToDateString(BOX_PLMB.DateRaised));

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [DateRaised] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(Utils.ToDateString(item.DateResolved));
            BOX_PLMB_VALUE2 = Utils.valNull(Utils.ToDateString(BOX_PLMB.DateResolved));

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [DateResolved] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(item.ExceptionNotes);
            BOX_PLMB_VALUE2 = Utils.valNull(BOX_PLMB.ExceptionNotes);

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [ExceptionNotes] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(item.ResolutionNotes);
            BOX_PLMB_VALUE2 = Utils.valNull(BOX_PLMB.ResolutionNotes);

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [ResolutionNotes] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(item.UpdatedBy.ToString(), true);
            // UpdatedBy is a nullable formatted with plain ToString. A missing value becomes an
            // empty string before valNull, so null against a set value still counts as a change.
            BOX_PLMB_VALUE2 = Utils.valNull(BOX_PLMB.UpdatedBy.ToString(), true);

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [UpdatedBy] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            BOX_PLMB_VALUE2 = Utils.valNull(Utils.ToDateString(BOX_PLMB.UpdatedOn));

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [UpdatedOn] = " + BOX_PLMB_VALUE;

            BOX_PLMB_VALUE = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            BOX_PLMB_VALUE2 = Utils.valNull(BOX_PLMB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            if (BOX_PLMB_VALUE != BOX_PLMB_VALUE2) SQL_UPDATE = SQL_UPDATE + ", [IsDeleted] = " + BOX_PLMB_VALUE;

            // Null, not an empty list, signals that the stored row already matches. The where text
            // is never used in that case.
            if (SQL_UPDATE == "") return null; //THERE'S NOTHING TO UPDATE

            // Substring(2) drops the leading ", " of the set text. The replace turns any "=  NULL
            // " comparison in the where text into IS NULL, because an SQL equality test against
            // NULL never matches a row.
            SqlDataReader reader = await Utils.K("[CacNameReservationAppnProcessingException]", SQL_UPDATE.Substring(2), SQL_WHERE.Substring(5).Replace(" =  NULL ", " IS NULL "));
            return DTO.CacNameReservationAppnProcessingException(reader);
        }

        //CrudAction.Create
        public static async Task<List<CacNameReservationAppnProcessingException>> Create(CacNameReservationAppnProcessingException item)
        {
            // Create takes no stored row and runs no concurrency or access check; only
            // ValidateBeforePost guards it.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // SQL_CONTENT collects column names, SQL_VALUES the matching values in the same order,
            // and SQL_FIELDS "column = value" pairs. All three must get each field in step or the
            // columns and values fall out of line.
            string SQL_CONTENT = "";
            string SQL_WHERE = "";
            string BOX_PLMB = "";
            string SQL_VALUES = "";
            string SQL_FIELDS = "";

            BOX_PLMB = Utils.valNull(item.CacNameReservationAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only CacNameReservationAppnFK, ExceptionTypeFK and DateRaised go into SQL_WHERE.
            // These three together form the match condition passed along with the insert lists.
            SQL_WHERE = SQL_WHERE + " AND [CacNameReservationAppnFK] = " + BOX_PLMB;
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [CacNameReservationAppnFK]";
            SQL_FIELDS = SQL_FIELDS + ", [CacNameReservationAppnFK] = " + BOX_PLMB;

            BOX_PLMB = Utils.valNull(item.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQL_WHERE = SQL_WHERE + " AND [ExceptionTypeFK] = " + BOX_PLMB;
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [ExceptionTypeFK]";
            SQL_FIELDS = SQL_FIELDS + ", [ExceptionTypeFK] = " + BOX_PLMB;

            BOX_PLMB = Utils.valNull(Utils.ToDateString(item.DateRaised));
            SQL_WHERE = SQL_WHERE + " AND [DateRaised] = " + BOX_PLMB;
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [DateRaised]";
            SQL_FIELDS = SQL_FIELDS + ", [DateRaised] = " + BOX_PLMB;

            BOX_PLMB = Utils.valNull(Utils.ToDateString(item.DateResolved));
            // From DateResolved on, fields are written but left out of the match condition.
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [DateResolved]";
            SQL_FIELDS = SQL_FIELDS + ", [DateResolved] = " + BOX_PLMB;

            BOX_PLMB = Utils.valNull(item.ExceptionNotes);
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [ExceptionNotes]";
            SQL_FIELDS = SQL_FIELDS + ", [ExceptionNotes] = " + BOX_PLMB;

            BOX_PLMB = Utils.valNull(item.ResolutionNotes);
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [ResolutionNotes]";
            SQL_FIELDS = SQL_FIELDS + ", [ResolutionNotes] = " + BOX_PLMB;

            // CreatedBy and CreatedOn come from the caller here, whereas Update never touches
            // them.
            BOX_PLMB = Utils.valNull(item.CreatedBy.ToString(), true);
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [CreatedBy]";
            SQL_FIELDS = SQL_FIELDS + ", [CreatedBy] = " + BOX_PLMB;

            BOX_PLMB = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [CreatedOn]";
            SQL_FIELDS = SQL_FIELDS + ", [CreatedOn] = " + BOX_PLMB;

            // A new row always starts with no updater, no update time and IsDeleted 0, whatever
            // the incoming object holds.
            BOX_PLMB = "null"; //Always the same on a create
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [UpdatedBy]";
            SQL_FIELDS = SQL_FIELDS + ", [UpdatedBy] = " + BOX_PLMB;

            BOX_PLMB = "null"; //Always the same on a create
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [UpdatedOn]";
            SQL_FIELDS = SQL_FIELDS + ", [UpdatedOn] = " + BOX_PLMB;

            BOX_PLMB = "0"; //Always the same on a create
            SQL_VALUES = SQL_VALUES + ", " + BOX_PLMB;
            SQL_CONTENT = SQL_CONTENT + ", [IsDeleted]";
            SQL_FIELDS = SQL_FIELDS + ", [IsDeleted] = " + BOX_PLMB;

            // Each list loses its leading ", " and the where text its leading " AND ". The same
            // NULL-to-IS NULL rewrite as Update applies, so a null key field still matches.
            SqlDataReader reader = await Utils.I("[CacNameReservationAppnProcessingException]", SQL_CONTENT.Substring(2), SQL_VALUES.Substring(2), SQL_FIELDS.Substring(2), SQL_WHERE.Substring(5).Replace(" =  NULL ", " IS NULL "));
            return DTO.CacNameReservationAppnProcessingException(reader);
        }

        //CRUD SUPPORT METHODS//

        public static async Task<List<CacNameReservationAppnProcessingAction>> ListCacNameReservationAppnProcessingAction()
        {
            // Lists actions from CacNameReservationAppnProcessingAction.ALL with an empty search
            // and the default page number and size.
            SqlDataReader reader = await Utils.V(CacNameReservationAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacNameReservationAppnProcessingAction(reader);
        }

        public static async Task<List<CacNameReservationAppnProcessingAction>> ListCacNameReservationAppnProcessingAction(int ParentID)
        {
            // Unlike the other overloads, this one queries the table directly by ParentID with no
            // paging.
            SqlDataReader reader = await Utils.V("SELECT * FROM [CacNameReservationAppnProcessingAction] WHERE [CacNameReservationAppnProcessingAction].[ParentID] = " + ParentID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppnProcessingAction(reader);
        }

        public static async Task<List<CacNameReservationAppnProcessingAction>> ListCacNameReservationAppnProcessingAction(string Value1, string Value2, string Value3)
        {
            int number;

            // Each value must be the text "null" (in any case) or an int. Because they are put
            // into the EXEC text unquoted, this check is what limits them to a literal number or
            // NULL.
            if (Value1.ToLower() != "null" && !int.TryParse(Value1, out number)) throw new Exception("Value1 must be null or a number.");
            if (Value2.ToLower() != "null" && !int.TryParse(Value2, out number)) throw new Exception("Value2 must be null or a number.");
            if (Value3.ToLower() != "null" && !int.TryParse(Value3, out number)) throw new Exception("Value3 must be null or a number.");

            SqlDataReader reader = await Utils.V("EXEC [dbo].[CacNameReservationAppnProcessingAction_List] @Value1 = " + Value1 + ", @Value2 = " + Value2 + ", @Value3 = " + Value3);
            return DTO.CacNameReservationAppnProcessingAction(reader);
        }

        public static async Task<List<CacNameReservationAppnProcessingAction>> ListCacNameReservationAppnProcessingAction(string toBeAdded, int SelectedPage, int PageSize)
        {
            // Paged listing with the caller's search text, page number and page size.
            SqlDataReader reader = await Utils.V(CacNameReservationAppnProcessingAction.ALL(toBeAdded, SelectedPage, PageSize));
            return DTO.CacNameReservationAppnProcessingAction(reader);
        }

        public static async Task<List<CacNameReservationAppnProcessingAction>> ListCacNameReservationAppnProcessingAction(string toBeAdded, string FieldName, int FieldValue, int SelectedPage, int PageSize)
        {
            // Doubling any ] in FieldName follows the T-SQL escape rule for bracketed names, so
            // the whole name stays one identifier. A null FieldName throws here.
            SqlDataReader reader = await Utils.V(CacNameReservationAppnProcessingAction.ALL(toBeAdded, SelectedPage, PageSize) + " AND [CacNameReservationAppnProcessingAction].[" + FieldName.Replace("]", "]]") + "] = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppnProcessingAction(reader);
        }

        public static async Task<List<CacNameReservationAppnProcessingAction>> ListCacNameReservationAppnProcessingAction(string toBeAdded, int SelectedPage, int PageSize, string CustomSQLWhere)
        {
            // The custom where text is appended as-is after ALL, so it must pass IsFilterCondition
            // first; otherwise the method throws "Invalid filter".
            if (!IsFilterCondition(CustomSQLWhere)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(CacNameReservationAppnProcessingAction.ALL(toBeAdded, SelectedPage, PageSize) + CustomSQLWhere);
            return DTO.CacNameReservationAppnProcessingAction(reader);
        }
    }
}
