/*
 * Builds SQL text for inspection types and inspection team staff, runs it through Utils helpers
 * and maps the returned rows to model lists with DTO. Reads go through Utils.V, the insert through
 * Utils.I and the delete through Utils.M. Create_InspectionType collects a column list, a value
 * list, an assignment list and a match condition in one pass, then trims each list's leading
 * separator. Every write calls BusinessLogic.ValidateBeforePost first. The delete then reloads the
 * stored row through Verify_InspectionTeamStaff, which checks the row version and who may change
 * it.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading.Tasks;




namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<InspectionType>> Create_InspectionType( InspectionType obj )
        {
            // Validation runs before any SQL is built, so a validation failure throws before the
            // database is touched.
            await BusinessLogic.ValidateBeforePost( obj, Utils.CrudAction.Create );

            // Each accumulator gets its pieces with a leading ", " or " AND ", which the final
            // call trims off.
            string fieldNames = "";
            string selectSql = "";
            string value = "";
            string values = "";
            string fieldSettings = "";

            // One formatted literal feeds all the lists, so the column list, value list and
            // assignment list stay in step.
            value = Utils.valNull( obj.InspectionTypeName );
            // Only the name goes into the match condition, so selectSql ends up as " AND
            // InspectionTypeName = " plus that literal.
            selectSql = selectSql + " AND InspectionTypeName = " + value;
            values = values + ", " + value;
            fieldNames += ", InspectionTypeName";
            fieldSettings = fieldSettings + ", InspectionTypeName = " + value;

            value = Utils.valNull( obj.CreatedBy.ToString(), true );
            values = values + ", " + value;
            fieldNames += ", CreatedBy";
            fieldSettings = fieldSettings + ", CreatedBy = " + value;

            value = Utils.valNull( Utils.ToDateString( obj.CreatedOn ) );
            values = values + ", " + value;
            fieldNames += ", CreatedOn";
            fieldSettings = fieldSettings + ", CreatedOn = " + value;

            // A new row always gets null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // object holds.
            value = "null";
            values = values + ", " + value;
            fieldNames += ", UpdatedBy";
            fieldSettings = fieldSettings + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            fieldNames += ", UpdatedOn";
            fieldSettings = fieldSettings + ", UpdatedOn = " + value;

            value = "0";
            values = values + ", " + value;
            fieldNames += ", IsDeleted";
            fieldSettings = fieldSettings + ", IsDeleted = " + value;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". The
            // Replace turns "= null" into "is null" because "= null" never matches in SQL. For
            // example, a null name gives "InspectionTypeName is null".
            return DTO.InspectionType( await Utils.I( "dbo.InspectionType", fieldNames.Substring( 2 ), values.Substring( 2 ), fieldSettings.Substring( 2 ), selectSql.Substring( 5 ).Replace( " = null", " is null" ) ) );
        }

        public static async Task<List<InspectionTeamStaff>> InspectionTeamStaff()
        {
            // Uses an empty filter, page 1 and 25 records.
            return DTO.InspectionTeamStaff( await Utils.V( ErpWeb.Services.Models.InspectionTeamStaff.ALL( "", 1, 25 ) ) );
        }

        public static async Task<List<InspectionTeamStaff>> InspectionTeamStaff( int entryID )
        {
            return DTO.InspectionTeamStaff( await Utils.V( "SELECT * FROM dbo.InspectionTeamStaff WHERE EntryID = " + entryID.ToString( CultureInfo.InvariantCulture ) ) );
        }

        public static async Task<List<InspectionTeamStaff>> InspectionTeamStaff( string filter, int page, int record )
        {
            return DTO.InspectionTeamStaff( await Utils.V( ErpWeb.Services.Models.InspectionTeamStaff.ALL( filter, page, record ) ) );
        }

        /// <summary>
        /// Any of the three arguments may be the text "null", in any case, to stand for no value.
        /// </summary>
        public static async Task<List<InspectionTeamStaff>> InspectionTeamStaffQuery( string parentID, string staffID, string onDate )
        {
            int number;
            DateTime date;

            // parentID and staffID must parse as int and onDate as a DateTime unless they are
            // "null", otherwise the method throws before any query runs.
            if ( parentID.ToLower() != "null" && !int.TryParse( parentID, out number ) )
            {
                throw new Exception( "Invalid ParentID." );
            }

            if ( staffID.ToLower() != "null" && !int.TryParse( staffID, out number ) )
            {
                throw new Exception( "Invalid StaffID." );
            }

            if ( onDate.ToLower() != "null" && !DateTime.TryParse( onDate, out date ) )
            {
                throw new Exception( "Invalid date." );
            }

            // A "null" parentID or staffID becomes "IS NULL" and any other value becomes "=
            // value". Rows must also have CreatedOn on or after onDate, and they come back in
            // EntryID order.
            return DTO.InspectionTeamStaff( await Utils.V( "SELECT * FROM dbo.InspectionTeamStaff WHERE ParentID" + (parentID.ToLower() == "null" ? " IS NULL" : " = " + parentID) + " AND StaffID" + (staffID.ToLower() == "null" ? " IS NULL" : " = " + staffID) + " AND CreatedOn >= '" + onDate + "' ORDER BY EntryID" ) );
        }

        public static async Task<List<InspectionTeamStaff>> InspectionTeamStaffByField( string filter, string field, int value, int page, int record )
        {
            // A non-empty field must start with a letter or underscore, followed only by letters,
            // digits or underscores. A null or empty field skips this check.
            if ( !string.IsNullOrEmpty( field ) && !Regex.IsMatch( field, "^[A-Za-z_][A-Za-z0-9_]*$" ) )
            {
                throw new ArgumentException( "Invalid field name." );
            }

            // Appends " AND field = value" after the paged query from ALL.
            return DTO.InspectionTeamStaff( await Utils.V( ErpWeb.Services.Models.InspectionTeamStaff.ALL( filter, page, record ) + " AND " + field + " = " + value.ToString( CultureInfo.InvariantCulture ) ) );
        }

        public static async Task<List<InspectionTeamStaff>> InspectionTeamStaffWithSqlFilter( string filter, int page, int record, string sqlFilter )
        {
            // The extra condition must pass IsFilterCondition before it is appended unchanged to
            // the query from ALL.
            if (!IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.InspectionTeamStaff( await Utils.V( ErpWeb.Services.Models.InspectionTeamStaff.ALL( filter, page, record ) + sqlFilter ) );
        }

        /// <summary>
        /// Reloads the stored row and enforces concurrency and ownership before a write. It returns
        /// the stored copy or throws.
        /// </summary>
        private static async Task<InspectionTeamStaff> Verify_InspectionTeamStaff( InspectionTeamStaff obj )
        {
            List<InspectionTeamStaff> records = await InspectionTeamStaff( obj.EntryID );
            // Exactly one row must match the EntryID, so a missing row or duplicate rows both
            // throw.
            if ( records == null || records.Count != 1 )
            {
                throw new Exception( "Record not found." );
            }

            InspectionTeamStaff current = records[0];
            // The caller's SysRowVersion must equal the stored one. A row changed since it was
            // loaded is rejected.
            if ( current.SysRowVersion != obj.SysRowVersion )
            {
                throw new Exception( "This record has been modified by another user. Please reload and try again." );
            }

            // The ownership check runs only when both UpdatedBy and CreatedBy are set and differ.
            // An edit by the creator, or a missing value, skips it.
            if ( obj.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != obj.UpdatedBy.Value )
            {
                // If a SuperUser config entry holds the editor's id, the edit is allowed at once.
                List<Config> configs = await DTO.Config( "ConfigName = 'SuperUser' AND ConfigValue = '" + obj.UpdatedBy.Value.ToString() + "'" );
                if ( configs != null && configs.Count > 0 )
                {
                    return current;
                }

                // Looks up the creator with the session's user and session ids, asking for page 1
                // with 1 row.
                List<UserData> users = await DTO.UserData( "userEntryID=" + Utils.GetSessionValue( Sessions.UserEntryID, "null" ) + "&sessionID=" + Utils.GetSessionValue( Sessions.SessionID, "null" ) + "&entryID=" + current.CreatedBy.Value.ToString() + "&pageNumber=" + 1 + "&pageSize=" + 1 );
                // The supervisor check applies only to an active, non-deleted creator. Otherwise
                // the edit is allowed.
                if ( users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted )
                {
                    DataTable dt = await Utils.GetDTAsync( "SELECT dbo.fn_IsSupervisor(" + obj.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "" );
                    // A missing result or a "0" from fn_IsSupervisor means the editor does not
                    // supervise the creator, so the method throws.
                    if ( dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0" )
                    {
                        throw new Exception( "You have no permission to modify this record." );
                    }
                }
            }

            return current;
        }

        public static async Task<int> Delete_InspectionTeamStaff( InspectionTeamStaff obj )
        {
            await BusinessLogic.ValidateBeforePost( obj, Utils.CrudAction.Delete );

            string sqlDelete = "";
            string sqlString = "";

            // The returned row is not used. The call is made for the exceptions it throws.
            await Verify_InspectionTeamStaff( obj );

            sqlString = obj.EntryID.ToString( CultureInfo.InvariantCulture );
            if ( string.IsNullOrEmpty( sqlString ) )
            {
                sqlString = "null";
            }

            sqlDelete = sqlDelete + " AND EntryID = " + sqlString;
            // For EntryID 5 the condition becomes " AND EntryID = 5", which Substring(5) cuts to
            // "EntryID = 5". The int from Utils.M is returned as is.
            int i = await Utils.M( "dbo.InspectionTeamStaff", sqlDelete.Substring( 5 ).Replace( " = null", " is null" ) );

            return i;
        }

    }
}
