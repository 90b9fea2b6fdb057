/*
 * Reads ShipmentTracking rows by id, by page, by appended condition, by column match or by id
 * range, and deletes or updates one row. All reads run query text through MyCode.Utils.V and map
 * the reader with DTO.ShipmentTracking. Delete and update both call
 * BusinessLogic.ValidateBeforePost and then GetStoredShipmentTracking. That method loads the
 * stored row, rejects it when SysRowVersion no longer matches, and checks the caller's rights when
 * the updater is not the creator. Update then compares each field with the stored copy and sends
 * only the changed ones, while ColumnNamePattern guards the column name that
 * FilterShipmentTracking splices into its query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Accepts one or more dot-separated parts, each either bracketed text without a closing
        /// bracket or an identifier that starts with a letter or underscore;
        /// "[ShipmentTracking].[EntryID]" and "dbo.ShipmentTracking.EntryID" match, "EntryID = 1"
        /// fails on its spaces, and "1Col" fails on the leading digit.
        /// </summary>
        private static readonly Regex ColumnNamePattern = new Regex(
            @"^(\[[^\]]+\]|[A-Za-z_][A-Za-z0-9_@$#]*)(\.(\[[^\]]+\]|[A-Za-z_][A-Za-z0-9_@$#]*))*$",
            RegexOptions.CultureInvariant);

        private static string ValidateColumnName(string ColumnName)
        {
            // Null becomes "" and "" cannot match because the pattern needs at least one part, so
            // a null or blank name throws; the trimmed name is returned, so surrounding spaces
            // never reach the query.
            string Name = ColumnName == null ? "" : ColumnName.Trim();
            if (!ColumnNamePattern.IsMatch(Name))
            {
                throw new Exception("Invalid SearchColumn");
            }
            return Name;
        }

        public static async Task<List<ShipmentTracking>> FilterShipmentTracking(string Columns, string SearchColumn, int SearchValue, int StartIndex, int PageSize)
        {
            SearchColumn = ValidateColumnName(SearchColumn);

            // Only the column name is validated; the int value is formatted with invariant
            // culture, e.g. column "[ShipmentFK]" and 42 append " AND [ShipmentFK] = 42" to ALL's
            // text.
            SqlDataReader rdr = await MyCode.Utils.V(
                ErpWeb.Services.Models.ShipmentTracking.ALL(Columns, StartIndex, PageSize)
               + " AND " + SearchColumn
               + " = " + SearchValue.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.ShipmentTracking(rdr);
        }

        public static async Task<List<ShipmentTracking>> ShipmentTracking(int EntryID)
        {
            // Returns a list even for one id; GetStoredShipmentTracking treats any count other
            // than one as an error.
            SqlDataReader rdr = await MyCode.Utils.V("SELECT *\n FROM [ShipmentTracking]\n WHERE [ShipmentTracking].[EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.ShipmentTracking(rdr);
        }

        public static async Task<List<ShipmentTracking>> ShipmentTracking(string Columns, int StartIndex, int PageSize)
        {
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.ShipmentTracking.ALL(Columns, StartIndex, PageSize));

            return DTO.ShipmentTracking(rdr);
        }

        public static async Task<List<ShipmentTracking>> ShipmentTracking(string Columns, int StartIndex, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // Once IsFilterCondition accepts it, Condition is appended straight after ALL's text,
            // so it must bring its own leading space and keyword.
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.ShipmentTracking.ALL(Columns, StartIndex, PageSize) + Condition);

            return DTO.ShipmentTracking(rdr);
        }

        public static async Task<List<ShipmentTracking>> ShipmentTracking()
        {
            SqlDataReader rdr = await MyCode.Utils.V(ErpWeb.Services.Models.ShipmentTracking.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.ShipmentTracking(rdr);
        }

        public static async Task<List<ShipmentTracking>> AdvanceSearchShipmentTracking(string SearchFrom, string SearchTo)
        {
            // Each bound must parse as an int unless it is "null" in any casing, and a null
            // argument throws on ToLower; the parsed ints are discarded and the raw strings go
            // into the query, e.g. "10" and "20" give "between 10 and 20", while a bound of "null"
            // puts NULL into BETWEEN, which in SQL matches no rows.
            if (SearchFrom.ToLower() != "null" && !int.TryParse(SearchFrom, out int SearchFromInt))
            {
                throw new Exception("Invalid SearchFrom for Range");
            }

            if (SearchTo.ToLower() != "null" && !int.TryParse(SearchTo, out int SearchToInt))
            {
                throw new Exception("Invalid SearchTo for Range");
            }

            SqlDataReader rdr = await MyCode.Utils.V(
                "SELECT *"
                + "\n FROM [ShipmentTracking]"
                + "\n WHERE [ShipmentTracking].[EntryID] between " + SearchFrom + " and " + SearchTo
            );

            return DTO.ShipmentTracking(rdr);
        }

        public static async Task<int> DeleteShipmentTracking(ShipmentTracking ShipmentTracking)
        {
            // The delete is validated as CrudAction.Delete before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(ShipmentTracking, MyCode.Utils.CrudAction.Delete);

            string PostData = "";
            string Cols = "";

            // Loaded for its checks: a stale SysRowVersion or a failed permission check throws
            // here and stops the delete.
            ShipmentTracking stored = await GetStoredShipmentTracking(ShipmentTracking);

            Cols = ShipmentTracking.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Cols))
            {
                Cols = "NULL"; //For Identirt Only || Should never happen 
            }
            PostData += "\n&EntryID=" + Cols;

            // Returns the int from GetExecAsync unchanged.
            return await MyCode.Utils.GetExecAsync("ShipmentTracking", PostData.Substring(5).Replace("\n&", "&"));
        }

        /// <summary>
        /// Shared by delete and update; returns the stored copy and throws instead of returning
        /// null on any failed check.
        /// </summary>
        private static async Task<ShipmentTracking> GetStoredShipmentTracking(ShipmentTracking ShipmentTracking)
        {
            List<ShipmentTracking> llShipmentTracking = await CRUD.ShipmentTracking(ShipmentTracking.EntryID);

            if (llShipmentTracking == null || llShipmentTracking.Count != 1)
                throw new Exception("Error Updating ShipmentTracking");

            ShipmentTracking StoredShipmentTracking = llShipmentTracking[0];

            if (StoredShipmentTracking.SysRowVersion != ShipmentTracking.SysRowVersion)
                throw new Exception("Selected EntryID is stale/not current anymore");

            // When UpdatedBy and CreatedBy are both set and differ, a Configuration row for the
            // updater ends the check; otherwise the session user is looked up, and RoleRelations
            // is checked for the updater only if that user is found active and not deleted.
            if (ShipmentTracking.UpdatedBy != null && StoredShipmentTracking.CreatedBy != null && StoredShipmentTracking.CreatedBy.Value != ShipmentTracking.UpdatedBy.Value)
            {
                List<Config> LicCfg = await DTO.Config("SELECT [Configuration] FROM [UserData] WHERE [UserData].[EntryID] = " + ShipmentTracking.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
                if (LicCfg == null || LicCfg.Count == 0)
                {
                    // Keeps the session user only if its SessionToken matches and it appears in
                    // RoleRelations with RoleEntryFK equal to the stored CreatedBy; if no such
                    // user is found, the check passes.
                    List<UserData> UsrRL = await DTO.UserData("SELECT * FROM [UserData] WHERE [UserData].[EntryID] = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND [UserData].[SessionToken] = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND [UserData].[EntryID] IN (SELECT [UserEntryFK] FROM [RoleRelations] WHERE [RoleEntryFK] = " + StoredShipmentTracking.CreatedBy.Value.ToString() + " ) AND [IsDeleted] = " + 0.ToString() + "AND [IsActive] = " + 1.ToString());

                    if (UsrRL != null && UsrRL.Count > 0 && UsrRL[0].IsActive && !UsrRL[0].IsDeleted)
                    {
                        DataTable DT = await MyCode.Utils.GetDTAsync("SELECT [RoleEntryFK] FROM [RoleRelations] WHERE [UserEntryFK] = " + ShipmentTracking.UpdatedBy.Value.ToString() + " AND [RoleEntryFK] = " + StoredShipmentTracking.CreatedBy.Value.ToString() + " AND [IsDeleted] = 0", false, "", "");

                        // No table, no row, or a first cell of "0" rejects the edit; any other
                        // value lets it through.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You do not have access to modify this record - DBCreatedBy");
                        }

                        DT = null;
                    }

                    UsrRL = null;
                }

                LicCfg = null;
            }

            return StoredShipmentTracking;
        }

        public static async Task<List<ShipmentTracking>> UpdateShipmentTracking(ShipmentTracking ShipmentTracking)
        {
            // Validated as CrudAction.Edit before the stored row is loaded, so validation sees
            // only the incoming values.
            await BusinessLogic.ValidateBeforePost(ShipmentTracking, MyCode.Utils.CrudAction.Edit);

            string ColVals = "";
            string PostData = "";
            string Cols = "";
            string StoredCols = "";

            ShipmentTracking StoredShipmentTracking = await GetStoredShipmentTracking(ShipmentTracking);

            // EntryID always goes into PostData as the row key and never into ColVals, so it
            // cannot change.
            Cols = MyCode.Utils.valNull(ShipmentTracking.EntryID.ToString(CultureInfo.InvariantCulture), true);
            PostData += "\n&EntryID=" + Cols;

            // Both sides go through the same formatting before the compare, so only fields whose
            // formatted text differs are added to ColVals.
            Cols = MyCode.Utils.valNull(ShipmentTracking.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            StoredCols = MyCode.Utils.valNull(StoredShipmentTracking.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            if (Cols != StoredCols)
                ColVals += "\n&ShipmentFK=" + Cols;

            Cols = MyCode.Utils.valNull(ShipmentTracking.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            StoredCols = MyCode.Utils.valNull(StoredShipmentTracking.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Cols != StoredCols)
                ColVals += "\n&AddressLocationFK=" + Cols;

            Cols = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ShipmentTracking.DateArrived));
            StoredCols = MyCode.Utils.valNull(MyCode.Utils.ToDateString(StoredShipmentTracking.DateArrived));
            if (Cols != StoredCols)
                ColVals += "\n&DateArrived=" + Cols;

            Cols = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ShipmentTracking.DateLeft));
            StoredCols = MyCode.Utils.valNull(MyCode.Utils.ToDateString(StoredShipmentTracking.DateLeft));
            if (Cols != StoredCols)
                ColVals += "\n&DateLeft=" + Cols;

            // CreatedBy and CreatedOn are not compared here, so an update never changes them.
            Cols = MyCode.Utils.valNull(ShipmentTracking.UpdatedBy.ToString(), true);
            StoredCols = MyCode.Utils.valNull(StoredShipmentTracking.UpdatedBy.ToString(), true);
            if (Cols != StoredCols)
                ColVals += "\n&UpdatedBy=" + Cols;

            Cols = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ShipmentTracking.UpdatedOn));
            StoredCols = MyCode.Utils.valNull(MyCode.Utils.ToDateString(StoredShipmentTracking.UpdatedOn));
            if (Cols != StoredCols)
                ColVals += "\n&UpdatedOn=" + Cols;

            Cols = MyCode.Utils.valNull(ShipmentTracking.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            StoredCols = MyCode.Utils.valNull(StoredShipmentTracking.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Cols != StoredCols)
                ColVals += "\n&IsDeleted=" + Cols;

            // Returning null rather than an empty list tells the caller that nothing changed and
            // no write was made.
            if (ColVals == "")
            {
                return null;
            }

            // Substring(2) removes the leading "\n&", e.g. "\n&EntryID=5" becomes "EntryID=5";
            // ColVals keeps its inner "\n&" separators, while PostData's are turned into "&".
            SqlDataReader rdr = await MyCode.Utils.K("ShipmentTracking", ColVals.Substring(2), PostData.Substring(2).Replace("\n&", "&"));

            return DTO.ShipmentTracking(rdr);
        }
    }
}
