/*
 * Reads, creates, changes and deletes Paypoint rows and reads EmployeePaypoint rows through Utils
 * helpers, mapping every result set through DTO. C, U and D first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. U and D then call PaypointCheck,
 * which reloads the stored row by EntryID and throws on a missing row, a SysRowVersion mismatch or
 * a failed tier check before anything is written. U compares each editable field with that stored
 * row and sends only the changed ones, as "column = value" pairs with an EntryID condition.
 * PaypointSqlText doubles quotes in session values placed inside quoted literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{    
    public partial class CRUD
    {
        #region "Paypoint"
        public static async Task<List<Paypoint>> Paypoint(int entryID)
        {
            // For id 42 this builds "WHERE EntryID = 42" and asks ALL for page 1 with a page size
            // of 1.
            var filter = "WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture);
            var data = await Utils.V(ErpWeb.Services.Models.Paypoint.ALL(filter, 1, 1));
            return DTO.Paypoint(data);
        }

        public static async Task<List<Paypoint>> Paypoint()
        {
            // Uses an empty filter with the default page number and size from Utils.
            var data = await Utils.V(ErpWeb.Services.Models.Paypoint.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Paypoint(data);
        }

        public static async Task<List<Paypoint>> C(Paypoint row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);

            // cols collects column names, colVals only the PaypointName value, debugVals every
            // value and valDataType "Column = value" pairs. Each value entry starts with ", ",
            // which is stripped before the call.
            string cols = "";
            string colVals = "";
            string val = "";
            string debugVals = "";
            string valDataType = "";

            //[PaypointName]
            val = Utils.valNull(row.PaypointName);
            // PaypointName is the only value also added to colVals.
            colVals = colVals + ", " + val;
            debugVals = debugVals + ", " + val;
            cols = cols + "PaypointName,";
            valDataType = valDataType + ", PaypointName = " + val;

            //[Location]
            val = Utils.valNull(row.Location);
            debugVals = debugVals + ", " + val;
            cols = cols + "Location,";
            valDataType = valDataType + ", Location = " + val;

            //[Notes]
            val = Utils.valNull(row.Notes);
            debugVals = debugVals + ", " + val;
            cols = cols + "Notes,";
            valDataType = valDataType + ", Notes = " + val;

            //[CreatedBy]
            val = Utils.valNull(row.CreatedBy.ToString(), true);
            debugVals = debugVals + ", " + val;
            cols = cols + "CreatedBy,";
            valDataType = valDataType + ", CreatedBy = " + val;

            //[CreatedOn]
            val = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            debugVals = debugVals + ", " + val;
            cols = cols + "CreatedOn,";
            valDataType = valDataType + ", CreatedOn = " + val;

            //[UpdatedBy]
            val = "null";
            // On create, UpdatedBy and UpdatedOn are fixed to null and IsDeleted to 0, whatever
            // the row carries.
            debugVals = debugVals + ", " + val;
            cols = cols + "UpdatedBy,";
            valDataType = valDataType + ", UpdatedBy = " + val;

            //[UpdatedOn]
            val = "null";
            debugVals = debugVals + ", " + val;
            cols = cols + "UpdatedOn,";
            valDataType = valDataType + ", UpdatedOn = " + val;

            //[IsDeleted]
            val = "0";
            debugVals = debugVals + ", " + val;
            // The last column name has no trailing comma, and TrimEnd at the call removes any
            // trailing commas or spaces either way.
            cols = cols + "IsDeleted";
            valDataType = valDataType + ", IsDeleted = " + val;

            // TrimEnd cleans the column list, Substring(2) drops the leading ", " from the value
            // lists, and colVals also has any ", -, " sequence collapsed to ", ". With only
            // PaypointName in it, colVals reduces to that one value.
            var data = await Utils.I("[Paypoint]", cols.TrimEnd(',', ' '), debugVals.Substring(2), valDataType.Substring(2), colVals.Substring(2).Replace(", -, ", ", "));
            return DTO.Paypoint(data);
        }

        public static async Task<List<Paypoint>> U(Paypoint row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Edit);

            string cols = "";
            string strSQLWhere = "";
            string val = "";
            string val1 = "";
            // PaypointCheck throws on a missing, stale or unauthorized row, so the comparisons
            // below use the current stored copy held in bck.
            var rowDB = await PaypointCheck(row);
            Paypoint bck = rowDB;
            rowDB = null;

            //WHERE CLAUSE

            //row.EntryID
            int vnum = row.EntryID;
            val = Utils.valNull(vnum.ToString(CultureInfo.InvariantCulture), true);
            // Conditions start with " AND "; Substring(5) at the call removes it, so the clause
            // passed begins with "EntryID = ".
            strSQLWhere = strSQLWhere + " AND EntryID = " + val;

            //[PaypointName] - string
            val = Utils.valNull(row.PaypointName);
            // Both sides go through valNull, so a field is sent only when the normalized texts
            // differ.
            val1 = Utils.valNull(bck.PaypointName);
            if (!val.Equals(val1)) cols = cols + ", PaypointName = " + val;

            //[Location] - string
            val = Utils.valNull(row.Location);
            val1 = Utils.valNull(bck.Location);
            if (!val.Equals(val1)) cols = cols + ", Location = " + val;

            //[Notes] - string
            val = Utils.valNull(row.Notes);
            val1 = Utils.valNull(bck.Notes);
            if (!val.Equals(val1)) cols = cols + ", Notes = " + val;

            //[UpdatedBy] - int
            val = Utils.valNull(row.UpdatedBy.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so an update never changes them.
            val1 = Utils.valNull(bck.UpdatedBy.ToString(), true);
            if (!val.Equals(val1)) cols = cols + ", UpdatedBy = " + val;

            //[UpdatedOn] - DateTime
            val = Utils.valNull(Utils.ToDateString(row.UpdatedOn));
            val1 = Utils.valNull(Utils.ToDateString(bck.UpdatedOn));
            if (!val.Equals(val1)) cols = cols + ", UpdatedOn = " + val;

            //[IsDeleted] - bool
            val = Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = Utils.valNull(bck.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (!val.Equals(val1)) cols = cols + ", IsDeleted = " + val;


            // When no field changed, null is returned and no update is issued; callers must handle
            // null.
            if (cols == "") return null;
            // Substring(2) drops the leading ", " of the first assignment and Substring(5) the
            // leading " AND " of the condition. Any doubled single quote in the condition is then
            // collapsed to one.
            var data = await Utils.K("[Paypoint]", cols.Substring(2), strSQLWhere.Substring(5).Replace("''", "'"));
            return DTO.Paypoint(data);
        }

        public static async Task<int> D(Paypoint row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);

            string strSQLWhere = "";
            Paypoint rowDB = null;
            // The stored row is not used further; PaypointCheck is called so that its exceptions
            // block the delete.
            rowDB = await PaypointCheck(row);

            //WHERE

            //row.EntryID
            string val = Convert.ToString(row.EntryID, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            strSQLWhere = strSQLWhere + " AND EntryID = " + val;
        
            // Returns the int from M unchanged.
            var data = await Utils.M("[Paypoint]", strSQLWhere.Substring(5).Replace("''", "'"));
            return data;
        }

        public static async Task<Paypoint> PaypointCheck(Paypoint row)
        {
            var data = await Paypoint(row.EntryID);
            // No row, or more than one, is treated as missing.
            if (data == null || data.Count != 1) throw new Exception("Unable to locate POST Data.");

            var rowDB = data[0];

            //CONCURRENCY check- if other update happened during this time
            if (rowDB.SysRowVersion != row.SysRowVersion) throw new Exception("Sorry! Another user has edited this data. Please reload this screen data before updating data again.");

            // The tier checks run only when the editor and creator ids are both present and
            // differ.
            if (row.UpdatedBy.HasValue && rowDB.CreatedBy.HasValue && rowDB.CreatedBy.Value != row.UpdatedBy.Value)
            {
                //TIER-3
                var user = await DTO.Config("Select Value from Config where Label='TIER-3' AND ConfigID='" + row.UpdatedBy.Value.ToString() + "' AND IsDeleted='false'");
                // A TIER-3 Config entry for the editor returns the row at once and skips the
                // TIER-1 check.
                if (user != null && user.Count > 0) return rowDB;

                //TIER-1
                var users = await DTO.UserData("Select * from UserData where IsDeleted='false' AND Username='" + PaypointSqlText(Utils.GetSessionValue(Sessions.UserEntryID, "")) + "' AND TempPass='" + PaypointSqlText(Utils.GetSessionValue(Sessions.SessionID, "")) + "' AND IsManager='" + rowDB.CreatedBy.Value.ToString() + "' AND TIER='" + 1.ToString() + "' AND TIER=" + 1.ToString());
                // The code lookup runs only for an active, undeleted first user row; otherwise the
                // method falls through and returns the stored row.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    //get date of last todays code
                    var tdt = await Utils.GetDTAsync("NSL-35-Edit: SELECT TOP 1 TimeGenerated FROM Config " +
                                "WHERE ConfigID = " + row.UpdatedBy.Value.ToString() + " AND IsActive = 1" +
                                " AND CreatedBy = '" + rowDB.CreatedBy.Value.ToString() + "' ORDER BY TimeGenerated DESC", false, "", "");

                    // The edit is refused when the latest query gives no row or when its first
                    // cell reads "1".
                    if (tdt == null || tdt.Rows.Count == 0 || tdt.Rows[0][0].ToString() == "1")                    
                        throw new Exception("Sorry! Unable to verify <B>TIER-1 Manager Exception Code</B> created today.");
                    tdt = null;
                }
                
            }
            return rowDB;

        }

        private static string PaypointSqlText(object value)
        {
            // Null becomes an empty string and each single quote is doubled, so a'b becomes a''b
            // and the value stays inside one quoted SQL literal.
            return (Convert.ToString(value, CultureInfo.InvariantCulture) ?? "").Replace("'", "''");
        }

        #endregion

        #region "EmployeePaypoint"
        public static async Task<List<EmployeePaypoint>> EmployeePaypoint(string iD1QueryString, string strAddWhere, int intAddWhere, int strStart, int strLimit)
        {
            // Adds a LIKE prefix condition on PaypointName after the base query. A null
            // strAddWhere is treated as empty, its quotes are doubled, and the digits of
            // intAddWhere follow the closing quote.
            var data = await Utils.V(ErpWeb.Services.Models.EmployeePaypoint.ALL(iD1QueryString, strStart, strLimit) + " AND I.PaypointName LIKE '" + (strAddWhere ?? "").Replace("'", "''") + "% '" + intAddWhere.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePaypoint(data);
        }

        public static async Task<List<EmployeePaypoint>> EmployeePaypointER(string iD1QueryString, int intLimit, int intWhere, string strAddWhere)
        {
            // The suffix is appended verbatim, so IsFilterCondition must accept it or an exception
            // is thrown before any query runs.
            if (!IsFilterCondition(strAddWhere)) throw new Exception("Invalid filter");
            // intLimit and intWhere are passed to ALL in that order, the same positions the
            // overload below uses.
            var data = await Utils.V(ErpWeb.Services.Models.EmployeePaypoint.ALL(iD1QueryString, intLimit, intWhere) + strAddWhere);
            return DTO.EmployeePaypoint(data);
        }

        public static async Task<List<EmployeePaypoint>> EmployeePaypoint(string iD1QueryString, int intLimit, int intWhere)
        {
            var data = await Utils.V(ErpWeb.Services.Models.EmployeePaypoint.ALL(iD1QueryString, intLimit, intWhere));
            return DTO.EmployeePaypoint(data);
        }
        #endregion

    }
}
