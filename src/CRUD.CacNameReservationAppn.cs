/*
 * Reads name reservation applications, validates them before a write, and inserts processing
 * records. The read methods send query text to Utils.V and map the reader through
 * DTO.CacNameReservationAppn; the by-id read passes EntryID as a SqlParameter. Validation reloads
 * the row by EntryID and requires exactly one match with the same SysRowVersion. When a different
 * user is updating, it also works through a config, user and access-log check. POST for
 * CacNameReservationAppnProcessing builds column, value, conflict-assignment and criteria lists
 * from the row, hands them to Utils.I, and returns rows through
 * DTO.CacNameReservationAppnProcessing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CacNameReservationAppn>> GET_ALL()
        {
            // Returns the first page with the shared default page number and size and no search
            // text.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacNameReservationAppn(dataReader);
        }
        public async static Task<List<CacNameReservationAppn>> GET_AC(int SecurityUserFK)
        {
            // Returns processing rows for one security user; the id is an int formatted with the
            // invariant culture.
            SqlDataReader dataReader = await Utils.V("select * from CacNameReservationAppnProcessing where SecurityUserFK=" + SecurityUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppn(dataReader);
        }
        public async static Task<List<CacNameReservationAppn>> GET_R(string filter, string value)
        {
            int result = 0;
            // filter must be "none" in any case or an integer, and value must be "none" or a text
            // DateTime.TryParse accepts. The parsed results are not used: the original texts are
            // concatenated as where <filter>=<value>.
            if (filter.ToLower() != "none" && !int.TryParse(filter, out result)) throw new Exception("Invalid Filter Specified. Please Check.");
            DateTime dt = new DateTime();
            if (value.ToLower() != "none" && !DateTime.TryParse(value, out dt)) throw new Exception("Invalid Search Value. Please Check.");
            SqlDataReader dataReader = await Utils.V("select * from CacNameReservationAppnProcessing where " + filter + "=" + value);
            return DTO.CacNameReservationAppn(dataReader);
        }
        public async static Task<List<CacNameReservationAppn>> SEARCH_PAGE(string value, int pgIndx, int pgSize)
        {
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppn.ALL(value, pgIndx, pgSize));
            return DTO.CacNameReservationAppn(dataReader);
        }
        public async static Task<List<CacNameReservationAppn>> SEARCH_PAGE(string value, int pgIndx, int pgSize, string filter)
        {
            // filter is appended raw after the ALL text, so IsFilterCondition must accept it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppn.ALL(value, pgIndx, pgSize) + filter);
            return DTO.CacNameReservationAppn(dataReader);
        }
        public async static Task<List<CacNameReservationAppn>> SEARCH_PAGE(string value, string fromDate, int toDate, int pgIndx, int pgSize)
        {
            // Only fromDate goes through IsFilterCondition. toDate is an int formatted with the
            // invariant culture, so for toDate 7 the text ends with "DateChanged<=7".
            if (!IsFilterCondition(fromDate)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.CacNameReservationAppn.ALL(value, pgIndx, pgSize) + " where " + fromDate + "<=DateChanged and DateChanged<=" + toDate.ToString(CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppn(dataReader);
        }
        /// <summary>
        /// Returns the stored row so callers have a baseline; every failure is raised as an
        /// exception rather than returned as null.
        /// </summary>
        public async static Task<CacNameReservationAppn> Validation(CacNameReservationAppn Row)
        {
            List<CacNameReservationAppn> Table = await CacNameReservationAppn(Row.EntryID);
            if (Table == null || Table.Count != 1)
            {
                throw new Exception("Unable to verify the existence of Record");
            }
            else
            {
                // A SysRowVersion mismatch means the row changed after the caller loaded it, so
                // the caller must refresh before writing.
                if (Table[0].SysRowVersion != Row.SysRowVersion)
                {
                    throw new Exception("Currently Record in the Database seem outdated. Please refresh again your Data.");
                }
                else
                {
                    // The checks below apply only when UpdatedBy and the stored CreatedBy are both
                    // set and differ.
                    if (Row.UpdatedBy.HasValue && Table[0].CreatedBy.HasValue && Table[0].CreatedBy.Value != Row.UpdatedBy.Value)
                    {
                        List<Config> list = await DTO.Config("select * from Config where EntryID=" + Row.UpdatedBy.Value.ToString() + "");
                        // Any Config row whose EntryID equals the updater's id ends validation
                        // early with the stored row.
                        if (list != null && list.Count > 0)
                        {
                            return Table[0];
                        }
                        List<UserData> UserList = await DTO.UserData("select us.EntryID,us.Username,su.Password,rs.EntryID as RoleFK,rs.Description as RoleDesc,us.SecurityBranchFK,	br.Name as BranchN,0 as SecurityDepartmentFK,	'' as DeptName,0 as SecurityDivisionFK,	'' as DivName,us.IsActive,us.IsDeleted,su.ExpirationDate,su.LatestChange,ca.EntryID as EntityID,ca.Code as EntityCode,ca.Name as EntityName from SecurityUser as us left join SecurityRole as rs on us.SecurityRoleFK=rs.EntryID left join SecurityBranch as br on us.SecurityBranchFK=br.EntryID left join CacSupplier as ca on us.CacSupplierFK=ca.EntryID where sessionid='" + Utils.GetSessionValue(Sessions.UserEntryID, "none") + "' and us.Entryid='" + Utils.GetSessionValue(Sessions.SessionID, "none") + "' and system.recid=" + Table[0].CreatedBy.Value.ToString() + " and len(datalength)>0 order by us.Entryid desc offset " + 0.ToString() + " rows fetch next " + 1.ToString() + " rows only");
                        // Only an active, non-deleted creator leads on to the access-log query;
                        // otherwise validation passes.
                        if (UserList != null && UserList.Count > 0 && UserList[0].IsActive == true && UserList[0].IsDeleted == false)
                        {
                            DataTable dt = await Utils.GetDTAsync("select OldBranchPass from UserAccessLog where (SecurityUserWhoAccessed=" + Row.UpdatedBy.Value.ToString() + "  and EntryID <= (select max(EntryID) from UserAccessLog where SecurityUserWhoAccessed=" + Table[0].CreatedBy.Value.ToString() + ")) and NewBranchPass='SAMEBRANCH'", false, "", "");
                            // The write is refused when the log query returns no table, no rows,
                            // or a first cell equal to "SAMEBRANCH".
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "SAMEBRANCH")
                            {
                                throw new Exception("This Record entry was made in a different branch, but you currently do not have access to that branch.");
                            }
                        }
                    }
                }
            }
            return Table[0];
        }
        public async static Task<List<CacNameReservationAppnProcessing>> POST(CacNameReservationAppnProcessing Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Create);
            /*******Construct SQL************/
            string SQL1 = "";
            string SQL2 = "";
            string value = "";
            string OnConflict = "";
            string Criteria = "";
            value = Utils.valNull(Row.CacNameReservationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            SQL1 += ",CacNameReservationAppnFK";
            OnConflict += ",CacNameReservationAppnFK=" + value + "";
            SQL2 += "," + value;
            Criteria += " and CacNameReservationAppnFK=" + value;
            value = Utils.valNull(Row.CacNameReservationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            SQL1 += ",CacNameReservationAppnProcessingActionFK";
            OnConflict += ",CacNameReservationAppnProcessingActionFK=" + value + "";
            SQL2 += "," + value;
            Criteria += " and CacNameReservationAppnProcessingActionFK=" + value;
            value = Utils.valNull(Row.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            SQL1 += ",ActionBy";
            OnConflict += ",ActionBy=" + value + "";
            SQL2 += "," + value;
            Criteria += " and ActionBy=" + value;
            // Criteria covers only the first four fields; DateCompleted, Notes and the audit
            // columns are inserted but not matched on.
            value = Utils.valNull(Utils.ToDateString(Row.DateStarted));
            SQL1 += ",DateStarted";
            OnConflict += ",DateStarted=" + value;
            SQL2 += "," + value;
            Criteria += " and DateStarted=" + value;
            value = Utils.valNull(Utils.ToDateString(Row.DateCompleted));
            SQL1 += ",DateCompleted";
            OnConflict += ",DateCompleted=" + value;
            SQL2 += "," + value;
            value = Utils.valNull(Row.Notes);
            SQL1 += ",Notes";
            OnConflict += ",Notes=" + value;
            SQL2 += "," + value;
            value = Utils.valNull(Row.CreatedBy.ToString(), true);
            SQL1 += ",CreatedBy";
            OnConflict += ",CreatedBy=" + value;
            SQL2 += "," + value;
            value = Utils.valNull(Utils.ToDateString(Row.CreatedOn));
            SQL1 += ",CreatedOn";
            OnConflict += ",CreatedOn=" + value;
            SQL2 += "," + value;
            // UpdatedBy and IsDeleted are forced to 0 and IsActive to 1, regardless of the
            // incoming row.
            value = "0";
            SQL1 += ",UpdatedBy";
            OnConflict += ",UpdatedBy=" + value;
            SQL2 += "," + value;
            value = "0";
            SQL1 += ",IsDeleted";
            OnConflict += ",IsDeleted=" + value;
            SQL2 += "," + value;
            value = "1";
            SQL1 += ",IsActive";
            OnConflict += ",IsActive=" + value;
            SQL2 += "," + value;
            // Substring(1) drops the leading comma and Substring(5) the leading " and ", so " and
            // CacNameReservationAppnFK=7 and ..." becomes "CacNameReservationAppnFK=7 and ...".
            // Replace then turns any empty literal '' in the criteria into null.
            SqlDataReader dataReader = await Utils.I("CacNameReservationAppnProcessing", SQL1.Substring(1), SQL2.Substring(1), OnConflict.Substring(1), Criteria.Substring(5).Replace("''", "null"));
            return DTO.CacNameReservationAppnProcessing(dataReader);
        }

        public static async Task<List<CacNameReservationAppn>> CacNameReservationAppn(int EntryID)
        {
            // EntryID is bound as @EntryID instead of being concatenated into the text; a result
            // that is null or not exactly one row is what Validation rejects.
            return DTO.CacNameReservationAppn(await Utils.V("SELECT * FROM [dbo].[tbCacNameReservationAppn] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
