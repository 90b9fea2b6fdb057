using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Getting Records

        #region BuildingUnits

        // Get all records as List(of BuildingUnits)
        public static async Task<List<BuildingUnits>> BuildingUnits()
        {
            // Passes an empty start-with value and the Utils default page values, so no caller
            // input reaches the SQL.
            SqlDataReader dr = await V(ErpWeb.Services.Models.BuildingUnits.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BuildingUnits(dr);
        }

        // Get one record by EntryID as List(of BuildingUnits)
        public static async Task<List<BuildingUnits>> BuildingUnits(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign reach the statement; e.g. 42 gives "WHERE EntryID= 42". The
            // result stays a list, and VerifyBuildingUnits requires it to hold exactly one row.
            SqlDataReader dr = await V("SELECT * FROM [BuildingUnits] WHERE EntryID= " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.BuildingUnits(dr);
        }

        // Get list of records by ID
        public static async Task<List<BuildingUnits>> BuildingUnits(string ID, string StartWith)
        {
            int Num;

            // The text "null", in any letter case, stands for SQL NULL; any other ID must parse as
            // an int or the call throws before a query is built.
            if (ID.ToLower() != "null" && !int.TryParse(ID, out Num))
            {
                throw new Exception("Invalid ID.");
            }
            if (StartWith.ToLower() != "null" && StartWith.Length > 50)
            {
                throw new Exception("The name is too long.");
            }

            // Name is matched by equality, not as a prefix. Example: ID "12" and StartWith "null"
            // give "... WHERE M.ID = 12 AND M.Name IS NULL".
            SqlDataReader dr = await V("SELECT * FROM [BuildingUnits] M WHERE M.ID" + (ID.ToLower() == "null" ? " IS NULL" : " = " + ID) + " AND M.Name" + (StartWith.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(StartWith)));

            return DTO.BuildingUnits(dr);
        }

        // Get Page of records
        public static async Task<List<BuildingUnits>> BuildingUnits(string StartWith, int Order, int PageNum)
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.BuildingUnits.ALL(StartWith, Order, PageNum));

            return DTO.BuildingUnits(dr);
        }

        // Get Page of records
        public static async Task<List<BuildingUnits>> BuildingUnits(string StartWith, string BranchEntryIDFilter, int D1Filter,
            int Order, int PageNum)
        {
            int BranchEntryID;

            // Both conditions are appended directly after the text ALL returns. A
            // BranchEntryIDFilter that does not parse as an int is written as NULL. Example: "7"
            // and D1Filter 3 append " AND M.BranchEntryID = 7 AND M.DeviceID = 3".
            SqlDataReader dr = await V(ErpWeb.Services.Models.BuildingUnits.ALL(StartWith, Order, PageNum)
            + " AND M.BranchEntryID = " + (int.TryParse(BranchEntryIDFilter, out BranchEntryID) ? BranchEntryID.ToString(CultureInfo.InvariantCulture) : "NULL")
            + " AND M.DeviceID = " + D1Filter.ToString(CultureInfo.InvariantCulture));

            return DTO.BuildingUnits(dr);
        }

        // Get Page of records with an extra filter
        public static async Task<List<BuildingUnits>> BuildingUnits(string StartWith, int Order, int PageNum, string Filter)
        {
            // Filter is appended verbatim, so it must first pass IsFilterCondition; a rejected
            // filter throws "Invalid filter" and no query runs.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.BuildingUnits.ALL(StartWith, Order, PageNum) + Filter);

            return DTO.BuildingUnits(dr);
        }
        #endregion

        #endregion Getting Records

        #region Create
        #region CarriageMode

        public static async Task<List<CarriageMode>> CarriageMode(CarriageMode C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string F = "";
            string Values = "";
            string CN = "";
            string DT = "";
            string EV = "";
            // Values collects " AND [col]=value" conditions, CN the column list, EV the values in
            // the same order and DT the "[col] = value" assignments. Every piece starts with a
            // separator that Substring removes at the end.
            F = valNull(C.CarriageModeName);
            // Only CarriageModeName goes into Values, so it is the sole column in the condition
            // handed to I.
            Values = Values + " AND [CarriageModeName]=" + F;
            CN += ", [CarriageModeName]";
            DT += ", [CarriageModeName] = " + F;
            EV += ", " + F;

            F = valNull(C.CreatedBy.ToString(), true);
            CN += ", [CreatedBy]";
            DT += ", [CreatedBy] = " + F;
            EV += ", " + F;

            F = valNull(Utils.ToDateString(C.CreatedOn));
            CN += ", [CreatedOn]";
            DT += ", [CreatedOn] = " + F;
            EV += ", " + F;

            // DecimalSeparator and DigitGroupingSymbol are written as the literal null and
            // AmDesignator as 'IN', whatever C holds.
            F = "null";
            CN += ", [DecimalSeparator]";
            DT += ", [DecimalSeparator] = " + F;
            EV += ", " + F;

            F = "null";
            CN += ", [DigitGroupingSymbol]";
            DT += ", [DigitGroupingSymbol] = " + F;
            EV += ", " + F;

            F = "'IN'";
            CN += ", [AmDesignator]";
            DT += ", [AmDesignator] = " + F;
            EV += ", " + F;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". Each
            // column lines up with its value only because every block appends to CN and EV in the
            // same order.
            SqlDataReader dr = await I("[CarriageMode]", CN.Substring(2), EV.Substring(2), DT.Substring(2),
                Values.Substring(5).Replace(", DateFormat", ", TimeFormat"));

            return DTO.CarriageMode(dr);
        }

        #endregion
        #endregion Create

        #region Update
        #region BuildingUnits

        // Check that the record still exists, is unchanged and may be changed by the user
        public static async Task<BuildingUnits> VerifyBuildingUnits(BuildingUnits C)
        {
            List<BuildingUnits> ML = await BuildingUnits(C.EntryID);
            // Zero rows or more than one row for the EntryID throws "Record not found.".
            if (ML == null || ML.Count != 1)
            {
                throw new Exception("Record not found.");
            }
            BuildingUnits M = ML[0];

            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it.
            if (M.SysRowVersion != C.SysRowVersion)
            {
                throw new Exception("The record was modified by another user.");
            }

            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned.
            if (C.UpdatedBy.HasValue && M.CreatedBy.HasValue && M.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> ConfigData = await DTO.Config("EntryID = " + C.UpdatedBy.Value.ToString() + " AND SysActive = 1");
                // Any Config row for the updater with SysActive = 1 ends the check and returns the
                // stored row without the later queries.
                if (ConfigData != null && ConfigData.Count > 0)
                {
                    return M;
                }

                // Looks for the session's user and session (each "null" when missing from the
                // session) linked to the record's creator through SysProductsEntryID, with
                // AssignmentType 1 and PermissionLevel above 1.
                List<UserData> UserData = await DTO.UserData("EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND SysActive = 1 AND SysProductsEntryID = " + M.CreatedBy.Value.ToString() + " AND  AssignmentType = " + 1.ToString() + " AND PermissionLevel > " + 1.ToString());
                // Without an active, not deleted match, the method returns the stored row without
                // throwing.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    // A CarriageMode row yields 'IN' when its CreatedBy equals the updater and
                    // differs from the stored creator, and 'AC' otherwise, including NULL
                    // CreatedBy. Only the first row is read. Example: updater 5, stored creator 9
                    // and a first row with CreatedBy 5 give 'IN'.
                    DataTable DT = await Utils.GetDTAsync(@"
                    SELECT CASE WHEN CreatedBy IS NULL THEN 'AC' ELSE (CASE WHEN CreatedBy = " + C.UpdatedBy.Value.ToString() + " AND " + M.CreatedBy.Value.ToString() + "<> CreatedBy THEN 'IN' ELSE 'AC' END) END FROM CarriageMode");

                    // A null table, no rows or an 'IN' first value throws, so an empty
                    // CarriageMode table also blocks the change.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "IN")
                    {
                        throw new Exception("The record was created by another user and cannot be changed.");
                    }
                    DT = null;
                }
                ConfigData = null;
                UserData = null;
            }

            return M;
        }

        #endregion

        #region CarriageMode

        public static async Task<List<CarriageMode>> UpdateCarriageMode(CarriageMode C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Update);
            // CheckRowVersion is awaited before the SET list is built, so its exception stops the
            // update.
            CarriageMode M = await CheckRowVersion(C);

            string V = "";
            string Values = "";
            string CN = "";
            string F;
            F = valNull(C.CarriageModeName);
            V = V + ", [CarriageModeName]=" + F;

            F = valNull(C.UpdatedBy.ToString(), true);
            V = V + ", [UpdatedBy]=" + F;

            F = valNull(Utils.ToDateString(C.UpdatedOn));
            V = V + ", [UpdatedOn]=" + F;

            // From DecimalSeparator through IsActive, the right-hand sides are the names
            // @DecimalSeparator, @DigitGroupingSymbol, @AmDesignator, @PmDesignator and @IsActive,
            // not values from C.
            F = "@DecimalSeparator";
            V = V + ", [DecimalSeparator]=" + F;

            F = "@DigitGroupingSymbol";
            V = V + ", [DigitGroupingSymbol]=" + F;

            F = "@AmDesignator";
            V = V + ", [AmDesignator]=" + F;

            F = "@PmDesignator";
            V = V + ", [PmDesignator]=" + F;

            F = "@IsActive";
            V = V + ", [IsActive]=" + F;

            // The WHERE clause turns the datetime SysRowVersion into a number: yyyymmdd from style
            // 112 times 100000000, plus hh*1000000, mi*10000, ss*100 and milliseconds/10. For
            // example, 13:45:07.250 adds 13450725. The result must equal
            // VisitNum(C.SysRowVersion), so a row changed after it was read matches nothing.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SET QUOTED_IDENTIFIER ON UPDATE [CarriageMode] SET " + V.Substring(2) + "WHERE EntryID =" + C.EntryID.ToString() + " AND " + "(Convert(varchar(8),[SysRowVersion],112) * 100000000 + DATEPART(hh, [SysRowVersion]) * 1000000 + DATEPART(mi, [SysRowVersion]) * 10000 + DATEPART(ss, [SysRowVersion]) * 100 + (DATEPART(MS, [SysRowVersion]) / 10)) = " + VisitNum(C.SysRowVersion));

            return DTO.CarriageMode(dr);
        }

        // The row version as the number the update compares with (yyyymmddhhmissxx).
        private static string VisitNum(long sysRowVersion)
        {
            // Nothing is encoded here; C.SysRowVersion must already hold the number the SQL
            // computes.
            return sysRowVersion.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        #endregion Update

        #region Delete
        #region BuildingUnits

        // Delete record from datastore by EntryID
        public static async Task<int> BuildingUnits(BuildingUnits C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string V = "";
            string M = "";
            BuildingUnits BuildingUnits;

            // VerifyBuildingUnits throws on a missing, changed or protected record, which stops
            // the delete before the condition is built.
            BuildingUnits = await VerifyBuildingUnits(C);

            M = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(M)) { M = "null"; }
            V = V + "[EntryID]=" + M;

            // The condition has the form "[EntryID]=42". The table name and this condition go to
            // Utils.M, and its int result is returned.
            return await Utils.M("[BuildingUnits]", V.Substring(0).Replace(", DateFormat", ", TimeFormat"));
        }

        #endregion

        #endregion Delete
    }
}
