/*
 * Reads and checks PlotEncumberanceProcessingException rows and creates
 * PlotOwnerShipProcessingException rows. Read overloads build either a
 * PlotEncumberanceProcessingException.ALL query or an EXEC of
 * dbo.S_GetPlotEncumberanceProcessingException with a quoted @WhereClause, await Utils.V and map
 * the reader through DTO.PlotEncumberanceProcessingException. Read reuses the EntryID overload to
 * reload a record, checks its version and, for edits by someone other than the creator, consults
 * Config, dbo.S_SetAccessDetails and S_GetAccessRights4AThaDaOnUDT. Create validates the record,
 * then builds four strings side by side and passes them to Utils.I with the table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not Record, after three gates: exactly one row for
        /// Record.EntryID, an equal SysRowVersion, and an access check. The access check runs only
        /// when UpdatedBy and the stored CreatedBy both have values and differ. Each failing gate
        /// throws a plain Exception.
        /// </summary>
        public static async Task<PlotEncumberanceProcessingException> Read(PlotEncumberanceProcessingException Record)
        {
            List<PlotEncumberanceProcessingException> tmp = await PlotEncumberanceProcessingException(Record.EntryID);
            if (tmp == null || tmp.Count != 1)
                throw new Exception("Record not found ...");
            PlotEncumberanceProcessingException current = tmp[0];
            if (current.SysRowVersion != Record.SysRowVersion)
                throw new Exception("You are attempting to update an outdated record ...");
            if (Record.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // A non-empty Config list for the condition built from UpdatedBy skips every
                // further check. Only a null or empty list leads on to the user lookup.
                List<Models.Config> config = await DTO.Config(" Config.ForeignKeyEntryName In (" + "Caption:" + Record.UpdatedBy.Value.ToString() + ") ");
                if (config == null || config.Count == 0)
                {
                    // The session UserEntryID goes in unquoted and SessionID through
                    // SingleQuotesExceptNull, together with the stored CreatedBy. A null or empty
                    // result, or an inactive or deleted first user, skips the rights check and
                    // returns the stored row.
                    List<UserData> users = await DTO.UserData("EXEC dbo.[S_SetAccessDetails] @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @EntryID = " + current.CreatedBy.Value.ToString() + ", @AccessRights4UDTID = " + 1.ToString() + ", @AllowAccess4AllUDT = " + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // UpdatedBy becomes @DataAccessUDTFK and CreatedBy becomes
                        // @DataAccessUDTRecordFK. A null or empty table, or a first cell whose
                        // text is "0", raises Access denied.
                        DataTable dtAccess = await ErpWeb.Services.MyCode.Utils.GetDTAsync("S_GetAccessRights4AThaDaOnUDT @DataAccessUDTFK = " + Record.UpdatedBy.Value.ToString() + ", @DataAccessUDTRecordFK = " + current.CreatedBy.Value.ToString() + ", @CheckUDTRoleAccess = 0, @IncludeUDTRecordAuthorAsEditor = 1");
                        if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == "0")
                            throw new Exception("Access denied ...");
                        dtAccess = null;
                    }
                    users = null;
                }
                config = null;
            }
            return current;
        }
        /// <summary>
        /// Loads the first page with an empty sort and the default page number and size.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingException.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PlotEncumberanceProcessingException(reader);
        }
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException(int EntryID)
        {
            // The EntryID is embedded inside the single-quoted @WhereClause literal. For EntryID
            // 42 the procedure receives the condition text
            // PlotEncumberanceProcessingException.EntryID = 42.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(" EXEC dbo.S_GetPlotEncumberanceProcessingException @WhereClause = ' PlotEncumberanceProcessingException.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) + "'");
            return DTO.PlotEncumberanceProcessingException(reader);
        }
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException(string Sort, int PageNo, int PageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingException.ALL(Sort, PageNo, PageSize));
            return DTO.PlotEncumberanceProcessingException(reader);
        }
        /// <summary>
        /// Each filter is either "null" in any letter case or must parse: the first two as int, the
        /// third as DateTime. A C# null argument throws from ToLower. All three conditions are
        /// always ANDed in, so "null" yields a comparison with null rather than dropping the
        /// condition. For example, "7", "null", "null" gives UDTLastViewByUserFK = 7 And EntryID =
        /// null And UDTLastViewedOn = null.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException(string Filter_UDTLastViewByUserFK, string Filter_PlotEncumberanceProcessingExceptionEntryID, string Filter_UDTLastViewedOn)
        {
            if (Filter_UDTLastViewByUserFK.ToLower() != "null" && !int.TryParse(Filter_UDTLastViewByUserFK, out int i))
                throw new Exception("Invalid filter applied on UDTLastViewByUserFK field ...");
            if (Filter_PlotEncumberanceProcessingExceptionEntryID.ToLower() != "null" && !int.TryParse(Filter_PlotEncumberanceProcessingExceptionEntryID, out i))
                throw new Exception("Invalid filter applied on EntryID field ...");
            if (Filter_UDTLastViewedOn.ToLower() != "null" && !DateTime.TryParse(Filter_UDTLastViewedOn, out DateTime tmp))
                throw new Exception("Invalid filter applied on UDTLastViewedOn field ...");
            // The date is wrapped in doubled single quotes because it sits inside the outer quoted
            // @WhereClause literal, so the procedure sees it as a quoted string.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(" EXEC dbo.S_GetPlotEncumberanceProcessingException @WhereClause = ' PlotEncumberanceProcessingException.UDTLastViewByUserFK = " + Filter_UDTLastViewByUserFK + " And PlotEncumberanceProcessingException.EntryID = " + Filter_PlotEncumberanceProcessingExceptionEntryID + " And PlotEncumberanceProcessingException.UDTLastViewedOn = " + (Filter_UDTLastViewedOn.ToLower() == "null" ? "null" : "''" + Filter_UDTLastViewedOn + "''") + "'");
            return DTO.PlotEncumberanceProcessingException(reader);
        }
        /// <summary>
        /// Unlike the overload above, a C# null UDTLastViewedOn is caught by the explicit null
        /// test. The text "null" becomes IS NULL, and any other accepted date string is appended
        /// after = exactly as given.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException(string Sort, string UDTLastViewedOn, int PlotEncumberanceProcessingExceptionEntryID, int PageNo, int PageSize)
        {
            if (UDTLastViewedOn == null || (UDTLastViewedOn.ToLower() != "null" && !DateTime.TryParse(UDTLastViewedOn, out DateTime tmp)))
                throw new Exception("Invalid filter applied on UDTLastViewedOn field ...");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingException.ALL(Sort, PageNo, PageSize) + " And PlotEncumberanceProcessingException.UDTLastViewedOn" + (UDTLastViewedOn.ToLower() == "null" ? " IS NULL" : " = " + UDTLastViewedOn) + " And PlotEncumberanceProcessingException.EntryID = " + PlotEncumberanceProcessingExceptionEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotEncumberanceProcessingException(reader);
        }
        /// <summary>
        /// WhereClause is appended directly after the ALL text and must first pass
        /// IsFilterCondition, or a plain Exception is thrown.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException(string Sort, int PageNo, int PageSize, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingException.ALL(Sort, PageNo, PageSize) + WhereClause);
            return DTO.PlotEncumberanceProcessingException(reader);
        }
        /// <summary>
        /// fieldNames collects the values and fieldValues the column names, each piece with a
        /// leading comma. UpdateFieldValues holds " And Column=value" conditions only for
        /// PlotOwnerShipFK, ExceptionTypeFK and DateRaised, while FilterFieldValues holds
        /// ",|Column=value" pairs for every column.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> Create(PlotOwnerShipProcessingException Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);
            string fieldNames = "", fieldValues = "", UpdateFieldValues = "", FilterFieldValues = "", tmp;
            tmp = Utils.valNull(Record.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture), true);
            fieldNames = fieldNames + "," + tmp;
            UpdateFieldValues = UpdateFieldValues + " And PlotOwnerShipProcessingException.PlotOwnerShipFK" + "=" + tmp;
            fieldValues += ",PlotOwnerShipFK";
            FilterFieldValues = FilterFieldValues + "," + "|PlotOwnerShipFK=" + tmp;
            tmp = Utils.valNull(Record.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            fieldNames = fieldNames + "," + tmp;
            UpdateFieldValues = UpdateFieldValues + " And PlotOwnerShipProcessingException.ExceptionTypeFK" + "=" + tmp;
            fieldValues += ",ExceptionTypeFK";
            FilterFieldValues = FilterFieldValues + "," + "|ExceptionTypeFK=" + tmp;
            tmp = Utils.valNull(Utils.ToDateString(Record.DateRaised));
            fieldNames = fieldNames + "," + tmp;
            UpdateFieldValues = UpdateFieldValues + " And PlotOwnerShipProcessingException.DateRaised" + "=" + tmp;
            fieldValues += ",DateRaised";
            FilterFieldValues = FilterFieldValues + "," + "|DateRaised=" + tmp;
            tmp = Utils.valNull(Utils.ToDateString(Record.DateResolved));
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",DateResolved";
            FilterFieldValues = FilterFieldValues + "," + "|DateResolved=" + tmp;
            tmp = Utils.valNull(Record.ExceptionNotes);
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",ExceptionNotes";
            FilterFieldValues = FilterFieldValues + "," + "|ExceptionNotes=" + tmp;
            tmp = Utils.valNull(Record.ResolutionNotes);
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",ResolutionNotes";
            FilterFieldValues = FilterFieldValues + "," + "|ResolutionNotes=" + tmp;
            tmp = Utils.valNull(Record.CreatedBy.ToString(), true);
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",CreatedBy";
            FilterFieldValues = FilterFieldValues + "," + "|CreatedBy=" + tmp;
            tmp = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",CreatedOn";
            FilterFieldValues = FilterFieldValues + "," + "|CreatedOn=" + tmp;
            // IsActive, IsDeleted and IsMigratedRecord are fixed at 1, 0 and 0 whatever Record
            // holds.
            tmp = "1";
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",IsActive";
            FilterFieldValues = FilterFieldValues + "," + "|IsActive=" + tmp;
            tmp = "0";
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",IsDeleted";
            FilterFieldValues = FilterFieldValues + "," + "|IsDeleted=" + tmp;
            tmp = "0";
            fieldNames = fieldNames + "," + tmp;
            fieldValues += ",IsMigratedRecord";
            FilterFieldValues = FilterFieldValues + "," + "|IsMigratedRecord=" + tmp;
            // Substring(1) drops the leading comma, Substring(2) the leading ",|" and Substring(5)
            // the leading " And ". Any "=null" text in the conditions is then rewritten to " Is
            // Null". For example, PlotOwnerShipFK 5 gives
            // "PlotOwnerShipProcessingException.PlotOwnerShipFK=5 And …".
            SqlDataReader reader = await Utils.I("PlotOwnerShipProcessingException", fieldValues.Substring(1), fieldNames.Substring(1), FilterFieldValues.Substring(2), UpdateFieldValues.Substring(5).Replace("=null", " Is Null"));
            return DTO.PlotOwnerShipProcessingException(reader);
        }
    }
}
