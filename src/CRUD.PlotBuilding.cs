/*
 * Deletes and lists PlotBuilding rows and inserts PlotBuildingFinancing rows. PlotBuildingDelete
 * validates, then calls CheckBeforeDelete, which re-reads the row through PlotBuilding(int) and
 * checks version and permission, and finally passes "EntryID = <id>" to Utils.M. The list
 * overloads read VW_PlotBuilding directly or extend the text from PlotBuilding.ALL with a range,
 * an ORDER BY or a filter. The static import of MyCode.Utils lets valNull, ToDateString,
 * GetSessionValue and GetDTAsync be called without qualification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PlotBuilding
        public static async Task<int> PlotBuildingDelete(PlotBuilding Q)
        {
            await BusinessLogic.ValidateBeforePost(Q, CrudAction.Delete);

            var where = "";
            var val = "";

            // CheckBeforeDelete throws on any failure. The row it returns is not used here.
            await CheckBeforeDelete(Q);

            // Substring(5) below removes the leading " AND ". Any "= NULL" then becomes "IS NULL",
            // because "= NULL" never matches a row in SQL.
            val = Q.EntryID.ToString(CultureInfo.InvariantCulture);
            where += " AND EntryID = " + val;

            return await Utils.M("PlotBuilding", where.Substring(5).Replace("= NULL", "IS NULL"));
        }

        /// <summary>
        /// Runs the same checks as the other pre-write methods: exactly one stored row and a
        /// matching SysRowVersion. When the updater is not the creator it adds an admin lookup, a
        /// session-user lookup and a supervisor test, and it returns the stored row on success.
        /// </summary>
        private static async Task<PlotBuilding> CheckBeforeDelete(PlotBuilding Q)
        {
            List<PlotBuilding> found = await PlotBuilding(Q.EntryID);

            if (found == null || found.Count != 1)
            {
                throw new Exception("Record not found");
            }

            PlotBuilding current = found[0];

            if (current.SysRowVersion != Q.SysRowVersion)
            {
                throw new Exception("Record was changed by another user");
            }

            if (Q.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != Q.UpdatedBy.Value)
            {
                // A VW_Config row with IsAdmin = 1 for the updater returns immediately and skips
                // the checks below.
                List<Config> configs = await DTO.Config("SELECT * FROM VW_Config WHERE UserEntryID = " + Q.UpdatedBy.Value.ToString() + " AND IsAdmin = 1");

                if (configs != null && configs.Count > 0)
                {
                    return current;
                }

                // Calls SP_UserData with the session user id and session id, a missing value
                // becoming NULL. @Q receives the creator id, and @N and @S each receive 1.
                List<UserData> users = await DTO.UserData("EXEC SP_UserData @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "NULL")
                    + "', @Q = " + current.CreatedBy.Value.ToString()
                    + ", @N = " + 1.ToString()
                    + ", @S = " + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Calls FN_IsSupervisor with the updater id first and the creator id second.
                    // An empty result or "0" blocks the delete; any other value allows it.
                    DataTable dt = await GetDTAsync("SELECT dbo.FN_IsSupervisor(" + Q.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to delete this record");
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Reads one row from VW_PlotBuilding by EntryID, formatted with the invariant culture.
        /// </summary>
        public static async Task<List<PlotBuilding>> PlotBuilding(int Q)
        {
            var Rdr = await Utils.V($@"SELECT * FROM VW_PlotBuilding WHERE EntryID = {Q.ToString(CultureInfo.InvariantCulture)}");

            return DTO.PlotBuilding(Rdr);
        }

        public static async Task<List<PlotBuilding>> PlotBuilding()
        {
            var Rdr = await Utils.V(ErpWeb.Services.Models.PlotBuilding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PlotBuilding(Rdr);
        }

        /// <summary>
        /// Both bounds are inclusive. Each must parse as an int or be the letter a in either case,
        /// and it is inserted into the query exactly as given. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<PlotBuilding>> PlotBuilding(string L, string F)
        {
            if (L.ToLower() != "a" && !int.TryParse(L, out int value))
            {
                throw new Exception("Expected Parameter from/to");
            }
            if (F.ToLower() != "a" && !int.TryParse(F, out value))
            {
                throw new Exception("Expected Parameter from/to");
            }

            var Rdr = await Utils.V($@"SELECT * FROM VW_PlotBuilding WHERE EntryID >= {L} AND EntryID <= {F}");

            return DTO.PlotBuilding(Rdr);
        }

        public static async Task<List<PlotBuilding>> PlotBuilding(string q, int N, int S)
        {
            var Rdr = await Utils.V(ErpWeb.Services.Models.PlotBuilding.ALL(q, N, S));

            return DTO.PlotBuilding(Rdr);
        }

        /// <summary>
        /// sort must pass IsFilterCondition. The query then ends with " ORDER BY ", followed by
        /// sort, a space and flt.
        /// </summary>
        private static async Task<List<PlotBuilding>> PlotBuilding(string q, string sort, int flt, int N, int S)
        {
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            var Rdr = await Utils.V(ErpWeb.Services.Models.PlotBuilding.ALL(q, N, S) + " ORDER BY " + sort + " " + flt.ToString(CultureInfo.InvariantCulture));

            return DTO.PlotBuilding(Rdr);
        }

        /// <summary>
        /// sort is checked by IsFilterCondition, then appended with no separator.
        /// </summary>
        public static async Task<List<PlotBuilding>> PlotBuilding(string q, int N, int S, string sort)
        {
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            var Rdr = await Utils.V(ErpWeb.Services.Models.PlotBuilding.ALL(q, N, S) + sort);

            return DTO.PlotBuilding(Rdr);
        }
        #endregion

        #region PlotBuildingFinancing
        /// <summary>
        /// Fills the column, value and SET lists in step. Only PlotBuildingFK and FinancingSourceFK
        /// are added to the where text used as the key filter. A new row always gets NULL for
        /// UpdatedBy and UpdatedOn and 0 for IsDeleted.
        /// </summary>
        public static async Task<List<PlotBuildingFinancing>> PlotBuildingFinancingCreate(PlotBuildingFinancing Q)
        {
            await BusinessLogic.ValidateBeforePost(Q, CrudAction.Create);

            var columns = "";
            var where = "";
            var val = "";
            var values = "";
            var sets = "";

            val = valNull(Q.PlotBuildingFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND PlotBuildingFK = " + val;
            values += ", " + val;
            columns += ", PlotBuildingFK";
            sets += ", PlotBuildingFK = " + val;

            val = valNull(Q.FinancingSourceFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND FinancingSourceFK = " + val;
            values += ", " + val;
            columns += ", FinancingSourceFK";
            sets += ", FinancingSourceFK = " + val;

            val = valNull(Q.Amount.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + val;
            columns += ", Amount";
            sets += ", Amount = " + val;

            val = valNull(ToDateString(Q.AvailabilityDate));
            values += ", " + val;
            columns += ", AvailabilityDate";
            sets += ", AvailabilityDate = " + val;

            val = valNull(Q.IsFinancingConfirmed.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + val;
            columns += ", IsFinancingConfirmed";
            sets += ", IsFinancingConfirmed = " + val;

            val = valNull(Q.CreatedBy.ToString(), true);
            values += ", " + val;
            columns += ", CreatedBy";
            sets += ", CreatedBy = " + val;

            val = valNull(ToDateString(Q.CreatedOn));
            values += ", " + val;
            columns += ", CreatedOn";
            sets += ", CreatedOn = " + val;

            val = "NULL";
            values += ", " + val;
            columns += ", UpdatedBy";
            sets += ", UpdatedBy = " + val;

            val = "NULL";
            values += ", " + val;
            columns += ", UpdatedOn";
            sets += ", UpdatedOn = " + val;

            val = "0";
            values += ", " + val;
            columns += ", IsDeleted";
            sets += ", IsDeleted = " + val;

            // Substring(2) drops the first ", " of each list and Substring(5) drops the first "
            // AND ". Any "= NULL" in the key filter becomes "IS NULL".
            var Rdr = await Utils.I("PlotBuildingFinancing", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace("= NULL", "IS NULL"));

            return DTO.PlotBuildingFinancing(Rdr);
        }
        #endregion
    }
}
