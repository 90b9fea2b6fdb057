/*
 * Reads, updates and deletes rows of dbo.NoncorporateGroupMembersManagement inside the shared CRUD
 * class. Each read builds SQL text, passes it to V and returns the list that
 * DTO.NoncorporateGroupMembersManagement makes of the reader. U and D first run
 * BusinessLogic.ValidateBeforePost and then GetExisting. GetExisting reloads the row through the
 * single-id read, rejects a stale SysRowVersion and checks who may change another user's row. Only
 * after both pass is K or M called, and U sends only the columns whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region "READ"


        /// <summary>
        /// Default page: empty search text with the MyCode.Utils page number and size defaults, SQL
        /// taken from Models.NoncorporateGroupMembersManagement.ALL.
        /// </summary>
        public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement()
        {
            SqlDataReader dr = await MyCode.Utils.V(Models.NoncorporateGroupMembersManagement.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.NoncorporateGroupMembersManagement(dr);
        }


        /// <summary>
        /// Primary-key lookup with the id formatted in the invariant culture; GetExisting calls
        /// this and throws unless it yields exactly one row.
        /// </summary>
        public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement(int intEntryID)
        {
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.NoncorporateGroupMembersManagement WHERE EntryID=" + intEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NoncorporateGroupMembersManagement(dr);
        }


        /// <summary>
        /// Up to three exact filters, each switched off by the text -1: strSearch matches
        /// NoncorporateGroupMembersFK, strSortBy matches DepartmentFK and strSortOrder matches
        /// DateStarted. Any other value must parse as int, int and date respectively, or an
        /// exception is thrown before any SQL runs. Empty strings, the defaults included, are
        /// neither -1 nor parseable, so they throw; null throws on ToLower.
        /// </summary>
        public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement(string strSearch = "", string strSortBy = "", string strSortOrder = "")
        {
            int i = 0;
            DateTime dt;
            if (strSearch.ToLower() != "-1")
            {
                if (!int.TryParse(strSearch, out i)) throw new Exception("Search parameter must be numeric or -1");
            }
            if (strSortBy.ToLower() != "-1")
            {
                if (!int.TryParse(strSortBy, out i)) throw new Exception("SortBy parameter must be numeric or -1");

            }
            if (strSortOrder.ToLower() != "-1")
            {
                if (!DateTime.TryParse(strSortOrder, out dt)) throw new Exception("SortOrder must be a valid date or -1");
            }
            // WHERE 1 = 1 lets every active filter start with AND. Example: strSearch 7 with the
            // other two -1 gives WHERE 1 = 1 AND NoncorporateGroupMembersFK=7; a date filter is
            // re-parsed and formatted through ToDateString and valNull.
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.NoncorporateGroupMembersManagement WHERE 1 = 1" + (strSearch.ToLower() != "-1" ? " AND NoncorporateGroupMembersFK=" + strSearch : "") + (strSortBy.ToLower() != "-1" ? " AND DepartmentFK=" + strSortBy : "") + (strSortOrder.ToLower() != "-1" ? " AND DateStarted=" + valNull(ToDateString(DateTime.Parse(strSortOrder))) : ""));
            return DTO.NoncorporateGroupMembersManagement(dr);
        }


        /// <summary>
        /// Delegates the whole query to Models.NoncorporateGroupMembersManagement.ALL with the
        /// search text and the two foreign keys.
        /// </summary>
        public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement(string strSearch
        , int intNoncorporateGroupMembersFK
        , int intDepartmentFK)
        {
            SqlDataReader dr = await MyCode.Utils.V(Models.NoncorporateGroupMembersManagement.ALL(strSearch, intNoncorporateGroupMembersFK, intDepartmentFK));
            return DTO.NoncorporateGroupMembersManagement(dr);
        }


        public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement(string strSearch
            , string strDateStarted
            , int intCreatedBy
            , int intNoncorporateGroupMembersFK
            , int intDepartmentFK)
        {
            // Adds exact matches on DateStarted and CreatedBy after ALL's text. Single quotes in
            // the date are doubled so it stays one literal, and a null date produces
            // DateStarted=''.
            SqlDataReader dr = await MyCode.Utils.V(Models.NoncorporateGroupMembersManagement.ALL(strSearch, intNoncorporateGroupMembersFK, intDepartmentFK) + " AND DateStarted='" + (strDateStarted ?? "").Replace("'", "''") + "' AND CreatedBy=" + intCreatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NoncorporateGroupMembersManagement(dr);
        }


        public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement(string strSearch
            , int intNoncorporateGroupMembersFK
            , int intDepartmentFK
            , string strDateStopped)
        {
            // Same pattern for DateStopped, with the statement closed by a semicolon.
            SqlDataReader dr = await MyCode.Utils.V(Models.NoncorporateGroupMembersManagement.ALL(strSearch, intNoncorporateGroupMembersFK, intDepartmentFK) + " AND DateStopped='" + (strDateStopped ?? "").Replace("'", "''") + "';");
            return DTO.NoncorporateGroupMembersManagement(dr);
        }


        #endregion"READ"


        #region "UPDATE"


        /// <summary>
        /// Loads the stored row for w and decides whether w may replace it. It throws when EntryID
        /// matches anything other than one row, or when SysRowVersion differs from w's. The
        /// ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
        /// differ; otherwise the stored row is returned at once.
        /// </summary>
        private static async Task<NoncorporateGroupMembersManagement> GetExisting(NoncorporateGroupMembersManagement w)
        {
            List<NoncorporateGroupMembersManagement> LIST = await CRUD.NoncorporateGroupMembersManagement(w.EntryID);
            if (LIST == null || LIST.Count != 1) throw new Exception("Record not found");
            NoncorporateGroupMembersManagement OLD = LIST[0];
            if (!(OLD.SysRowVersion == w.SysRowVersion)) throw new Exception("Record was changed by another user");

            if (w.UpdatedBy.HasValue && OLD.CreatedBy.HasValue && OLD.CreatedBy.Value != w.UpdatedBy.Value)
            {
                // A non-deleted Config row with the editor as AdminUserFK skips all further
                // checks.
                List<Config> CONFIG = await DTO.Config("SELECT * FROM dbo.Config WHERE AdminUserFK=" + w.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (CONFIG != null && CONFIG.Count > 0) return OLD;

                // Fetches the creator's record from dbo.UserData_Get, using the session's user id
                // and session id (-1 when missing) and Skip and Take of 1.
                List<UserData> USERS = await DTO.UserData("EXEC dbo.UserData_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
                    + "', @EntryID=" + OLD.CreatedBy.Value.ToString()
                    + ", @Skip=" + 1.ToString()
                    + ", @Take=" + 1.ToString());
                // A creator who is missing, inactive or deleted imposes no restriction, so the
                // edit proceeds.
                if (USERS != null && USERS.Count > 0 && USERS[0].IsActive && !USERS[0].IsDeleted)
                {
                    // The editor must be a non-deleted supervisor of the creator in
                    // dbo.UserSupervisors. A null table, no rows or a count of 0 all end in the
                    // exception below.
                    DataTable DT = await MyCode.Utils.GetDTAsync("SELECT COUNT(*) FROM dbo.UserSupervisors WHERE SupervisorFK=" + w.UpdatedBy.Value.ToString() + " AND UserFK=" + OLD.CreatedBy.Value.ToString() + " AND IsDeleted=0", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit this record");
                    }
                }
            }
            return OLD;
        }


        /// <summary>
        /// Updates one row and returns DTO's list built from K's result. Validation runs before
        /// GetExisting, so the business rules, the version check and the permission check must all
        /// pass before any SQL is sent.
        /// </summary>
        public static async Task<List<NoncorporateGroupMembersManagement>> U(NoncorporateGroupMembersManagement w)
        {
            //Validate before edit
            //throws exception
            await BusinessLogic.ValidateBeforePost(w, MyCode.Utils.CrudAction.Edit);

            string SQL = "";
            string COLVALUES = "";
            string VAL1;
            string VAL2;

            NoncorporateGroupMembersManagement OLD = await CRUD.GetExisting(w);

            VAL1 = valNull(w.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // SQL collects ', Column=value' pieces only for columns whose formatted new value
            // differs from the formatted stored one.
            COLVALUES += " WHERE EntryID=" + VAL1;
            VAL1 = valNull(w.NoncorporateGroupMembersFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VAL2 = valNull(OLD.NoncorporateGroupMembersFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (VAL1 != VAL2) SQL += ", NoncorporateGroupMembersFK=" + VAL1;

            VAL1 = valNull(w.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VAL2 = valNull(OLD.DepartmentFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (VAL1 != VAL2) SQL += ", DepartmentFK=" + VAL1;

            VAL1 = MyCode.Utils.valNull(w.DateStarted.ToDateString());
            VAL2 = MyCode.Utils.valNull(OLD.DateStarted.ToDateString());
            if (VAL1 != VAL2) SQL += ", DateStarted=" + VAL1;
            
            VAL1 = MyCode.Utils.valNull(w.DateStopped.ToDateString());
            VAL2 = MyCode.Utils.valNull(OLD.DateStopped.ToDateString());
            if (VAL1 != VAL2) SQL += ", DateStopped=" + VAL1; 

            // CreatedBy and CreatedOn are never compared, so U never changes them.
            VAL1 = valNull(w.UpdatedBy.ToString(), true);
            VAL2 = valNull(OLD.UpdatedBy.ToString(), true);
            if (VAL1 != VAL2) SQL += ", UpdatedBy=" + VAL1;

            VAL1 = MyCode.Utils.valNull(w.UpdatedOn.ToDateString());
            VAL2 = MyCode.Utils.valNull(OLD.UpdatedOn.ToDateString());
            if (VAL1 != VAL2) SQL += ", UpdatedOn=" + VAL1;

            VAL1 = valNull(w.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VAL2 = valNull(OLD.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (VAL1 != VAL2) SQL += ", IsDeleted=" + VAL1;


            // When nothing changed, null is returned rather than an empty list, and K is not
            // called.
            if (SQL == "") return null;
            // Substring(2) drops the first ', '. Substring(7) drops ' WHERE ' and the Replace
            // drops 'EntryID=', so K gets only the id: ' WHERE EntryID=42' becomes '42'.
            var dr = await MyCode.Utils.K("NoncorporateGroupMembersManagement",
              SQL.Substring(2),
              COLVALUES.Substring(7).Replace("EntryID=", "")
              );
            return DTO.NoncorporateGroupMembersManagement(dr);

        }//end function


        #endregion"UPDATE"


        #region "DELETE"


        /// <summary>
        /// Deletes one row once ValidateBeforePost and GetExisting pass, so a stale SysRowVersion
        /// or a missing permission stops the delete. Returns M's int.
        /// </summary>
        public static async Task<int> D(NoncorporateGroupMembersManagement w)
        {
            //Validate before delete
            //throws exception
            await BusinessLogic.ValidateBeforePost(w, MyCode.Utils.CrudAction.Delete);

            string SQL = "";
            string ID_ = "";

            NoncorporateGroupMembersManagement OLD = await CRUD.GetExisting(w);
                ID_ = w.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(ID_)) ID_ = "-1";
                // The key is cut back by Substring(7) and Replace in the same way as in U, so M
                // receives the bare id.
                SQL += " WHERE EntryID=" + ID_;
                return await MyCode.Utils.M("NoncorporateGroupMembersManagement",
                    SQL.Substring(7).Replace("EntryID=", "")
                    );
        }


        #endregion"DELETE"

    }
}
