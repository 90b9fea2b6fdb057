/*
 * Data access for plot encumbrance records within the partial CRUD class, plus creation of their
 * attachments. Reads build SQL text, run it through a Utils reader method and hand the
 * SqlDataReader to a DTO mapper that returns a list. Delete first calls
 * BusinessLogic.ValidateBeforePost, then VerifyBeforeChange, which reloads the row through the
 * get-by-id overload, and only then builds the filter for Utils.M. The attachment Create also
 * validates first, then collects column names, values and assignments in parallel strings, each
 * piece prefixed with a separator that is cut off before the call to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /* Delete */
        public static async Task<int> Delete(PlotEncumberance oItem)
        {
            // Awaited first, so the business rules for a delete see the item before the stored row
            // is read or anything is removed.
            await BusinessLogic.ValidateBeforePost(oItem, Utils.CrudAction.Delete);

            string strWhere = "";
            string strValue = "";

            // The returned row is discarded. The call matters only for the exceptions it throws
            // when the row is missing, its SysRowVersion differs, or the editing user lacks
            // rights.
            await CRUD.VerifyBeforeChange(oItem);

            strValue = oItem.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue))
            {
                strValue = "null";
            }
            // Each condition is prefixed with " AND ", and the Substring(5) below removes the
            // first one. For EntryID 42, the filter passed on is "EntryID=42".
            strWhere += " AND EntryID=" + strValue;

            // The Replace turns any "=null" into " IS NULL", because an SQL equality with NULL
            // never matches. The integer from Utils.M goes straight back to the caller.
            var affectedRows = await Utils.M("PlotEncumberance", strWhere.Substring(5).Replace("=null", " IS NULL"));
            return affectedRows;
        }

        /* Concurrency and rights check before a change */
        private static async Task<PlotEncumberance> VerifyBeforeChange(PlotEncumberance oItem)
        {
            // Reloads the stored row through the get-by-id overload. A null list, an empty list or
            // more than one row all count as not found.
            List<PlotEncumberance> lstItems = await CRUD.PlotEncumberance(oItem.EntryID);
            if (lstItems == null || lstItems.Count != 1)
                throw new Exception("The record was not found.");

            PlotEncumberance oOldItem = lstItems[0];
            // Optimistic concurrency: the caller must send back the SysRowVersion it read, and a
            // mismatch means the row changed since then.
            if (oOldItem.SysRowVersion != oItem.SysRowVersion)
                throw new Exception("The record was changed by another user.");

            // Rights are checked only when both the editor and the stored creator are set and
            // differ. Someone editing their own record, or a record with no creator, passes
            // straight through.
            if (oItem.UpdatedBy.HasValue && oOldItem.CreatedBy.HasValue && oOldItem.CreatedBy.Value != oItem.UpdatedBy.Value)
            {
                // Any Config row for the editor with IsAdministrator=1 lets the change proceed
                // without consulting the rights function.
                List<Config> lstConfig = await DTO.Config(" WHERE UserFK=" + oItem.UpdatedBy.Value.ToString() + " AND IsAdministrator=1");
                if (lstConfig != null && lstConfig.Count > 0)
                    return oOldItem;

                // Looks up the record's creator, passing the session's user and session IDs (or
                // the text "null" when absent) and asking for page 1 with a page size of 1.
                List<UserData> lstUsers = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + oOldItem.CreatedBy.Value.ToString() + "&PageNo=" + 1.ToString() + "&PageSize=" + 1.ToString());
                // The rights function is consulted only when the creator is still active and not
                // deleted. An inactive, deleted or unknown creator lets the change through.
                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    // dbo.fnCanModify takes the editor first and the creator second. A null table,
                    // no rows, or a first cell of "0" blocks the change.
                    DataTable dtRights = await Utils.GetDTAsync("SELECT dbo.fnCanModify(" + oItem.UpdatedBy.Value.ToString() + ", " + oOldItem.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dtRights == null || dtRights.Rows.Count == 0 || dtRights.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return oOldItem;
        }

        /*
         * List
         */
        public static async Task<List<PlotEncumberance>> PlotEncumberance()
        {
            // Unfiltered list: the model's ALL query with the default page number and size from
            // Utils.
            SqlDataReader oReader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotEncumberance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotEncumberance(oReader);
        }

        /* Get By Id */
        public static async Task<List<PlotEncumberance>> PlotEncumberance(int EntryID)
        {
            // Formats the key with the invariant culture so the SQL literal carries no
            // culture-specific characters. VerifyBeforeChange relies on this returning a single
            // row.
            SqlDataReader oReader = await Utils.GetDataReaderAsync("SELECT * FROM PlotEncumberance WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotEncumberance(oReader);
        }

        /*
         * Searching
         */
        public static async Task<List<PlotEncumberance>> PlotEncumberance(string strPlotFK, string strTypeFK, string strDateFrom, string strDateTo, string strUserID)
        {
            int intValue;
            DateTime dtValue;

            // Each argument must be the text "null" in any case, or parse as its type. The
            // integers are appended to the EXEC text as given, so "null" becomes an SQL NULL
            // parameter. A null argument throws from ToLower before any check.
            if (strPlotFK.ToLower() != "null" && !int.TryParse(strPlotFK, out intValue))
                throw new Exception("Invalid plot.");
            if (strTypeFK.ToLower() != "null" && !int.TryParse(strTypeFK, out intValue))
                throw new Exception("Invalid encumbrance type.");
            if (strDateFrom.ToLower() != "null" && !DateTime.TryParse(strDateFrom, out dtValue))
                throw new Exception("Invalid start date.");
            if (strDateTo.ToLower() != "null" && !DateTime.TryParse(strDateTo, out dtValue))
                throw new Exception("Invalid end date.");
            if (strUserID.ToLower() != "null" && !int.TryParse(strUserID, out intValue))
                throw new Exception("Invalid user.");

            // Only the two dates go through Utils.SingleQuotesExceptNull. The plot, type and user
            // values are appended bare after parsing.
            SqlDataReader oReader = await Utils.GetDataReaderAsync("EXEC PlotEncumberance_Search @PlotFK=" + strPlotFK + ", @TypeFK=" + strTypeFK + ", @DateFrom=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(strDateFrom) + ", @DateTo=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(strDateTo) + ", @UserID=" + strUserID);
            return DTO.PlotEncumberance(oReader);
        }

        /* Get Page */
        public static async Task<List<PlotEncumberance>> PlotEncumberance(string strFields, int intTop, int intSkip)
        {
            SqlDataReader oReader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotEncumberance.ALL(strFields, intTop, intSkip));
            return DTO.PlotEncumberance(oReader);
        }

        /* Get By Foreign Key */
        public static async Task<List<PlotEncumberance>> PlotEncumberance(string strFields, string strColumn, int intValue, int intTop, int intSkip)
        {
            // The column name is placed directly in the SQL, so it may contain only word
            // characters, dots and square brackets, such as "[PlotFK]" or "dbo.PlotFK". A null or
            // empty name skips the check.
            if (!string.IsNullOrEmpty(strColumn) && !Regex.IsMatch(strColumn, @"^[\w\.\[\]]+$"))
                throw new ArgumentException("Invalid column name.", "strColumn");

            // " WHERE column=value" is appended to ALL's output, so the text ALL builds must
            // accept a trailing WHERE clause.
            SqlDataReader oReader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotEncumberance.ALL(strFields, intTop, intSkip) + " WHERE " + strColumn + "=" + intValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotEncumberance(oReader);
        }

        /* Get With Condition */
        public static async Task<List<PlotEncumberance>> PlotEncumberance(string strFields, int intTop, int intSkip, string strWhere)
        {
            // strWhere is appended verbatim with no space or keyword added, so it must pass
            // IsFilterCondition and bring its own leading keyword.
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            SqlDataReader oReader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotEncumberance.ALL(strFields, intTop, intSkip) + strWhere);
            return DTO.PlotEncumberance(oReader);
        }

        /* Create Attachment */
        public static async Task<List<PlotEncumberanceAttachment>> Create(PlotEncumberanceAttachment oItem)
        {
            await BusinessLogic.ValidateBeforePost(oItem, Utils.CrudAction.Create);

            string strColumns = "";
            string strWhere = "";
            string strValue = "";
            string strValues = "";
            string strSQL = "";

            //Integer
            strValue = Utils.valNull(oItem.PlotEncumberanceFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PlotEncumberanceFK and Filename enter strWhere. That condition goes to Utils.I
            // as its last argument, next to the column, value and assignment lists.
            strWhere += " AND PlotEncumberanceFK=" + strValue;
            strValues += ", " + strValue;
            strColumns += ", [PlotEncumberanceFK]";
            // Four strings grow in step. strColumns gets the bracketed name, strValues the value,
            // and strSQL a quoted "name"=value pair, so the column and value lists line up by
            // position.
            strSQL += ", \"PlotEncumberanceFK\"=" + strValue;

            //String
            strValue = Utils.valNull(oItem.Filename);
            strWhere += " AND Filename=" + strValue;
            strValues += ", " + strValue;
            strColumns += ", [Filename]";
            strSQL += ", \"Filename\"=" + strValue;

            //Integer
            strValue = Utils.valNull(oItem.FileSize.ToString(), true);
            strValues += ", " + strValue;
            strColumns += ", [FileSize]";
            strSQL += ", \"FileSize\"=" + strValue;

            //String
            strValue = Utils.valNull(oItem.MimeType);
            strValues += ", " + strValue;
            strColumns += ", [MimeType]";
            strSQL += ", \"MimeType\"=" + strValue;

            //String
            strValue = Utils.valNull(oItem.Notes);
            strValues += ", " + strValue;
            strColumns += ", [Notes]";
            strSQL += ", \"Notes\"=" + strValue;

            //Integer
            strValue = Utils.valNull(oItem.AttachmentType.ToString(), true);
            strValues += ", " + strValue;
            strColumns += ", [AttachmentType]";
            strSQL += ", \"AttachmentType\"=" + strValue;

            //Integer
            strValue = Utils.valNull(oItem.CreatedBy.ToString(), true);
            strValues += ", " + strValue;
            strColumns += ", [CreatedBy]";
            strSQL += ", \"CreatedBy\"=" + strValue;

            //DateTime
            strValue = Utils.valNull(Utils.ToDateString(oItem.CreatedOn));
            strValues += ", " + strValue;
            strColumns += ", [CreatedOn]";
            strSQL += ", \"CreatedOn\"=" + strValue;

            //Integer
            strValue = "null";
            strValues += ", " + strValue;
            strColumns += ", [UpdatedBy]";
            strSQL += ", \"UpdatedBy\"=" + strValue;

            //DateTime
            strValue = "null";
            strValues += ", " + strValue;
            strColumns += ", [UpdatedOn]";
            strSQL += ", \"UpdatedOn\"=" + strValue;

            //Boolean
            strValue = "0";
            strValues += ", " + strValue;
            strColumns += ", [IsDeleted]";
            strSQL += ", \"IsDeleted\"=" + strValue;

            // Substring(2) strips the leading ", " from each list and Substring(5) the leading "
            // AND ". So " AND PlotEncumberanceFK=7 AND Filename=x" becomes "PlotEncumberanceFK=7
            // AND Filename=x". A Filename that valNull renders as null becomes " IS NULL".
            SqlDataReader oReader = await Utils.I("PlotEncumberanceAttachment", strColumns.Substring(2), strValues.Substring(2), strSQL.Substring(2), strWhere.Substring(5).Replace("=null", " IS NULL"));
            return DTO.PlotEncumberanceAttachment(oReader);
        }
    }
}
