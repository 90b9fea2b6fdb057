/*
 * Builds SQL text for EmployeeAgent paging and search reads and for EmploymentType reads, inserts,
 * updates and deletes, passes it to Utils helpers, and maps each returned reader into DTO lists.
 * Inserts and updates follow one pattern: each column value becomes a SQL literal through
 * Utils.valNull and is appended with a leading comma, and the first comma (or the first " And ")
 * is cut off with Substring just before the call. Update and delete first call
 * EmploymentTypeVersionCheck. That method reloads the row by EntryID through EmploymentType(int)
 * and compares SysRowVersion. When the editor is not the creator, it also runs permission lookups
 * before returning the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models {
    public partial class CRUD {

        #region EmployeeAgent

        /// <summary>
        /// Passes the filter, sort and page number straight to EmployeeAgent.ALL and maps the
        /// reader, with no check on the filter text.
        /// </summary>
        public static async Task<List<EmployeeAgent>> EmployeeAgentPage ( string Filter, int Sort, int RequestedPage ) {
            SqlDataReader dr = await Utils.V( Models.EmployeeAgent.ALL(Filter, Sort, RequestedPage));

            return DTO.EmployeeAgent( dr );
        }

        public static async Task<List<EmployeeAgent>> EmployeeAgentPageWhere ( string Filter, string sWhere, int iValue, int Sort, int RequestedPage ) { 
            // sWhere must pass IsFilterCondition before it is spliced into the SQL; a rejected
            // value throws before any query runs.
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            // The text sent is the ALL output, then " WHERE ", the caller's condition, " AND " and
            // the integer in invariant-culture form.
            SqlDataReader dr = await Utils.V( Models.EmployeeAgent.ALL(Filter, Sort, RequestedPage) + " WHERE " + sWhere + " AND " + iValue.ToString(CultureInfo.InvariantCulture));

            return DTO.EmployeeAgent( dr );
        }

        public static async Task<List<EmployeeAgent>> EmployeeAgentSearch ( string Filter, int Sort, int RequestedPage, string sSearchText ) {
            if (!IsFilterCondition(sSearchText)) throw new Exception("Invalid filter");
            // The checked search text is appended directly after the ALL output, with no separator
            // added.
            SqlDataReader dr = await Utils.V( Models.EmployeeAgent.ALL(Filter, Sort, RequestedPage) + sSearchText );

            return DTO.EmployeeAgent( dr );
        }

        #endregion

        #region EmploymentType

        public static async Task<List<EmploymentType>> EmploymentTypeList ( ) {
            // Uses an empty filter and the default page number and page size from Utils.
            SqlDataReader dr = await Utils.V( Models.EmploymentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) );
            return DTO.EmploymentType( dr );
        }

        public static async Task<List<EmploymentType>> EmploymentTypeByStatus ( int Status ) {
            // The status is passed to EmploymentType.ALL as its only argument, as
            // invariant-culture text.
            SqlDataReader dr = await Utils.V( Models.EmploymentType.ALL(Status.ToString(System.Globalization.CultureInfo.InvariantCulture)) );
            return DTO.EmploymentType( dr );
        }

        public static async Task<List<EmploymentType>> EmploymentTypeCreate ( EmploymentType oEmploymentType ) {
            // Validation runs first with the Create action; if it throws, no SQL is built.
            await BusinessLogic.ValidateBeforePost( oEmploymentType, Utils.CrudAction.Create);

            // The accumulators grow in step. vColName holds column names and vColValue the
            // matching literals in the same order. tempData holds "Column = value" pairs, and vSql
            // holds only the name assignment. Each entry starts with a comma.
            string vSql = "";
            string vColName = ""; 
            string vColValue = ""; 
            string ColValue = "";
            string tempData = "";

            ColValue = Utils.valNull( oEmploymentType.EmploymentTypeName );
            // EmploymentTypeName is the only column added to vSql, so it is the only pair in the
            // last argument to Utils.I.
            vSql = vSql + ",EmploymentTypeName = " + ColValue;
            vColValue = vColValue + "," + ColValue;
            vColName  = vColName + ",EmploymentTypeName";
            tempData = tempData + ",EmploymentTypeName = " + ColValue;

            // Numeric values such as CreatedBy call valNull with the second argument true; text
            // and date values use the one-argument form.
            ColValue = Utils.valNull( oEmploymentType.CreatedBy.ToString(), true );
            vColValue = vColValue + "," + ColValue;
            vColName  = vColName + ",CreatedBy";
            tempData = tempData + ",CreatedBy = " + ColValue;

            ColValue = Utils.valNull( Utils.ToDateString(oEmploymentType.CreatedOn) );
            vColValue = vColValue + ","+ ColValue;
            vColName  = vColName + ",CreatedOn";
            tempData = tempData + ",CreatedOn = " + ColValue;

            // A new row always gets the literal NULL for UpdatedBy and UpdatedOn and 0 for
            // IsDeleted, whatever the incoming object holds.
            ColValue = "NULL";
            vColValue = vColValue + "," + ColValue;
            vColName  = vColName + ",UpdatedBy";
            tempData = tempData + ",UpdatedBy = " + ColValue;

            ColValue = "NULL";
            vColValue = vColValue + "," + ColValue;
            vColName  = vColName + ",UpdatedOn";
            tempData = tempData + ",UpdatedOn = " + ColValue;

            ColValue = "0";
            vColValue = vColValue + "," + ColValue;
            vColName  = vColName + ",IsDeleted";
            tempData = tempData + ",IsDeleted = " + ColValue;

            // Substring(1) drops each list's leading comma, so ",EmploymentTypeName,CreatedBy"
            // becomes "EmploymentTypeName,CreatedBy". Every list has at least one entry here, so
            // the call cannot fail on an empty string. The quoted 'NULL' is turned into the bare
            // keyword only in the last argument.
            SqlDataReader dr = await Utils.I("EmploymentType", vColName.Substring(1), vColValue.Substring(1), tempData.Substring(1), vSql.Substring(1).Replace("'NULL'","NULL"));

            return DTO.EmploymentType( dr );
        }

        public static async Task<List<EmploymentType>> EmploymentTypeUpdate ( EmploymentType oEmploymentType ) {
            await BusinessLogic.ValidateBeforePost( oEmploymentType, Utils.CrudAction.Edit);

            string vSql = "";
            string wSql = "";
            string ColValue = "";
            string vChangeLog = "";
            EmploymentType dOEmploymentType = null;
            EmploymentType fOEmploymentType = null;
            // Throws if the row is missing, its version differs or the permission checks fail.
            // Otherwise the stored row becomes fOEmploymentType, the baseline for every comparison
            // below.
            dOEmploymentType = await CRUD.EmploymentTypeVersionCheck( oEmploymentType );

            fOEmploymentType = dOEmploymentType;
            dOEmploymentType = null;

            ColValue = Utils.valNull( oEmploymentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true );
            // EntryID forms the WHERE text; its five-character " And " prefix is removed with
            // Substring(5) before the call.
            wSql = wSql + " And EntryID = " + ColValue;

            ColValue = Utils.valNull( oEmploymentType.EmploymentTypeName );
            vChangeLog = Utils.valNull( fOEmploymentType.EmploymentTypeName );
            // A column goes into the SET list only when its literal differs from the stored row's
            // literal, so unchanged columns never appear in the statement.
            if (ColValue != vChangeLog) {
                vSql = vSql + ",EmploymentTypeName = " + ColValue;
            }

            ColValue = Utils.valNull( oEmploymentType.UpdatedBy.ToString(), true );
            vChangeLog = Utils.valNull( fOEmploymentType.UpdatedBy.ToString(), true );
            if (ColValue != vChangeLog) {
                vSql = vSql + ",UpdatedBy = " + ColValue;
            }

            ColValue = Utils.valNull( Utils.ToDateString(oEmploymentType.UpdatedOn) );
            vChangeLog = Utils.valNull( Utils.ToDateString(fOEmploymentType.UpdatedOn) );
            if (ColValue != vChangeLog) {
                vSql = vSql + ",UpdatedOn = "+ ColValue;
            }

            ColValue = Utils.valNull( oEmploymentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true );
            vChangeLog = Utils.valNull( fOEmploymentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true );
            if (ColValue != vChangeLog) {
                vSql = vSql + ",IsDeleted = " + ColValue;
            }

            // When nothing differs, no SQL runs and the method returns null rather than an empty
            // list.
            if (vSql == "") {
                return null;
            }

            // Substring(1) removes the first comma of the SET list; the NULL replacement is
            // applied to the WHERE text only.
            SqlDataReader dr = await Utils.K("EmploymentType", vSql.Substring(1), wSql.Substring(5).Replace("'NULL'","NULL"));

            return DTO.EmploymentType( dr );
        }

        public static async Task<int> EmploymentTypeDelete ( EmploymentType oEmploymentType ) {
            await BusinessLogic.ValidateBeforePost( oEmploymentType, Utils.CrudAction.Delete);

            string wSql = "";

            string ColValue = "";

            EmploymentType dOEmploymentType = null;
            EmploymentType fOEmploymentType = null;
            // The check throws before the delete if the row is gone, has changed, or the user
            // lacks permission.
            dOEmploymentType = await CRUD.EmploymentTypeVersionCheck( oEmploymentType );
            fOEmploymentType = dOEmploymentType;
            dOEmploymentType = null;

            ColValue = oEmploymentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(ColValue)) {
                ColValue = "NULL";
            }
            wSql = wSql + " And EntryID = " + ColValue;

            // For EntryID 7 the condition passed to Utils.M is "EntryID = 7". The integer Utils.M
            // returns is passed back unchanged.
            return await Utils.M("EmploymentType", wSql.Substring(5).Replace("'NULL'","NULL"));
        }

        public static async Task<EmploymentType> EmploymentTypeVersionCheck ( EmploymentType oEmploymentType ) {
            // Loads by id through the parameterised EmploymentType(int) lookup.
            List<EmploymentType> oEmploymentTypeVersion = await CRUD.EmploymentType( oEmploymentType.EntryID );

            // Exactly one row must come back; zero rows and several rows both throw.
            if ( oEmploymentTypeVersion == null || oEmploymentTypeVersion.Count != 1 ) throw new Exception( "Record does not exist." );
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // write is refused.
            if ( !( oEmploymentTypeVersion[ 0 ].SysRowVersion == oEmploymentType.SysRowVersion) ) throw new Exception( "This row has been recently updated. Please reload the row and apply the new updates again." );
            // Permission checks run only when UpdatedBy and the stored CreatedBy both have values
            // and those values differ. An edit by the creator, or with either value null, goes
            // straight to the return.
            if ( oEmploymentType.UpdatedBy != null && oEmploymentTypeVersion[ 0 ].CreatedBy != null && oEmploymentTypeVersion[ 0 ].CreatedBy.Value != oEmploymentType.UpdatedBy.Value ) {
                List<Config> config = await DTO.Config( "EntryId in (" + oEmploymentType.UpdatedBy.Value.ToString() + ",114273)" );
                // Any Config row returned for this filter lets the change through without further
                // checks.
                if ( config != null && config.Count > 0 ) return oEmploymentTypeVersion[ 0 ];
                // Builds a UserData filter from the session's user id, the session id and the
                // creator's id. Only an active, non-deleted first row leads to the query below.
                List<UserData> subordinateInfo = await DTO.UserData( "(FirstReportingTo = " + Utils.GetSessionValue( Sessions.UserEntryID, "" ) +
                                      " OR SecondReportingTo = " + Utils.GetSessionValue( Sessions.SessionID, "" ) +
                                      ") AND UserID = " + oEmploymentTypeVersion[0].CreatedBy.Value.ToString() + "  " + 1.ToString() + ", " + 1.ToString() );
                if ( subordinateInfo != null && subordinateInfo.Count > 0 && subordinateInfo[0].IsActive && !subordinateInfo[0].IsDeleted ) {
                    // The view query yields 1 or 0 per row, and only the first row's value is
                    // read. No rows, or a first value of "0", refuses the change.
                    DataTable dt = await Utils.GetDTAsync( "Select Case When EntryId in (" + oEmploymentType.UpdatedBy.Value.ToString() + ", " + oEmploymentTypeVersion[ 0 ].CreatedBy.Value.ToString() + ") Then 1 Else 0 End From dbo.cf_VW_ResourceInfo", false, "", "" );
                    if ( dt == null || dt.Rows.Count == 0 || dt.Rows[ 0 ][ 0 ].ToString() == "0" ) {
                        throw new Exception( "You are not authorized to modify the data created by a person supervising your functions." );
                    }

                    dt = null;
                }
            }

            return oEmploymentTypeVersion[ 0 ];
        }

        #endregion

        public static async Task<List<EmploymentType>> EmploymentType(int EntryID)
        {
            // Parameterised single-row lookup by EntryID; EmploymentTypeVersionCheck expects
            // exactly one row from it.
            return DTO.EmploymentType(await Utils.V("SELECT * FROM [dbo].[tbEmploymentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
   }
}
