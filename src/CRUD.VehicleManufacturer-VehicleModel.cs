/*
 * Reads VehicleManufacturer rows from dbo.UDVehicleManufacturer and creates VehicleModel rows in
 * UDVehicleModel. The read overloads pick rows in different ways: the default page, an integer id,
 * a string key, a filter and page, or a filter with an order clause.
 * VehicleManufacturer(VehicleManufacturer) is the pre-write check used by EditVehicleManufacturer
 * and DeleteVehicleManufacturer. It returns the stored row only when exactly one exists with the
 * posted SysRowVersion and, for a different editor, the permission lookups pass. VehicleModel
 * builds five parallel strings column by column and hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System.Data;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        internal static async Task<List<VehicleManufacturer>> VehicleManufacturer()
        {
            // Default page with an empty condition.
            SqlDataReader rdr = await Utils.V(Models.VehicleManufacturer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleManufacturer(rdr);
        }
        internal static async Task<List<VehicleManufacturer>> VehicleManufacturer(int IntID)
        {
            // The id is formatted with the invariant culture and matched against EntryID.
            SqlDataReader rdr = await Utils.V("SELECT * FROM [dbo].[UDVehicleManufacturer] WHERE EntryID=" + IntID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehicleManufacturer(rdr);
        }
        internal static async Task<List<VehicleManufacturer>> VehicleManufacturer(string Key, System.Globalization.CultureInfo culture)
        {
            // A key spelled null in any letter case queries EntryID IS NULL; any other key longer
            // than 150 characters throws. For example, "NULL" gives "WHERE EntryID IS NULL". A
            // null Key throws NullReferenceException at ToLower.
            if (!(Key.ToLower() == "null")
            && Key.Length > 150) { throw new Exception("Invalid Primary Key"); }
            SqlDataReader rdr = await Utils.V("SELECT * FROM [dbo].[UDVehicleManufacturer] WHERE EntryID" + (Key.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Key)));
            return DTO.VehicleManufacturer(rdr);
        }
        internal static async Task<List<VehicleManufacturer>> VehicleManufacturer(string condition, int strtRec, int psize, int idx = 0)
        {
            SqlDataReader rdr = await Utils.V(Models.VehicleManufacturer.ALL(condition, strtRec, psize));
            return DTO.VehicleManufacturer(rdr);
        }
        internal static async Task<List<VehicleManufacturer>> VehicleManufacturer(string condition, string csortexp, int idx, int strtRec, int psize)
        {
            if (!IsFilterCondition(csortexp)) throw new Exception("Invalid filter");
            // csortexp is checked by IsFilterCondition, and idx is written as a bare integer after
            // it, which SQL Server reads as a column position. For example, "ManufacturerName"
            // with idx 2 gives " ORDER BY ManufacturerName, 2", so ties are sorted by the second
            // column.
            SqlDataReader rdr = await Utils.V(Models.VehicleManufacturer.ALL(condition, strtRec, psize) + " ORDER BY " + csortexp + ", " + idx.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VehicleManufacturer(rdr);
        }
        /// <summary>
        /// Returns the stored row for an edit or delete after the existence, version and ownership
        /// checks; any failure throws with a message meant for the user.
        /// </summary>
        internal static async Task<VehicleManufacturer> VehicleManufacturer(VehicleManufacturer myVehicleManufacturer)
        {
            List<VehicleManufacturer> DT = await Models.CRUD.VehicleManufacturer(myVehicleManufacturer.EntryID);
            // No row or several rows for the id both throw.
            if (DT == null || DT.Count != 1) { throw new Exception("Invalid ID while Editing"); }
            VehicleManufacturer DBVehicleManufacturer = DT[0];
            if (DBVehicleManufacturer.SysRowVersion != myVehicleManufacturer.SysRowVersion) { throw new Exception("Data changed since you last opened it. <br> Try re-opening the Form."); }
            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (myVehicleManufacturer.UpdatedBy != null && DBVehicleManufacturer.CreatedBy != null && DBVehicleManufacturer.CreatedBy.Value != myVehicleManufacturer.UpdatedBy.Value)
            {
                // User is different now lets check permissions and other checks
                List<Config> ConfigList = await DTO.Config("SELECT * FROM [dbo].[UDConfig] WHERE MainKey=" + myVehicleManufacturer.UpdatedBy.Value.ToString() + "");
                // Any Config row with the editor's id as MainKey ends the checks, and the row is
                // returned.
                if (!(ConfigList != null && ConfigList.Count > 0))
                {
                    List<UserData> UserList = await DTO.UserData("SELECT * FROM [dbo].[UDUsers] WHERE Username=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                            + " AND SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                            + " AND EntryID=" + DBVehicleManufacturer.CreatedBy.Value.ToString() + " AND EntryActive=" + 1.ToString() + " and Deleted<>" + 1.ToString());
                    // Only an active, non-deleted matching user leads to the role query; otherwise
                    // the row is returned.
                    if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
                    {
                        DataTable ResultDT = await Utils.GetDTAsync("Select UDUsers.Username from UDUsers JOIN UDUserRolePermission ON UDUsers.EntryID=UDUserRolePermission.UserKey"
                                                        + " and UDUsers.EntryID IN (" + myVehicleManufacturer.UpdatedBy.Value.ToString() + ", " + DBVehicleManufacturer.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The change is refused when the role query returns no table, no rows, or
                        // a first cell of "0".
                        if (ResultDT == null || ResultDT.Rows.Count == 0 || ResultDT.Rows[0][0].ToString() == "0") { throw new Exception("You are not the Original Owner of the Record. No immediate Manager Found or You don't have Admin Rights."); }
                    }
                }
            }
            return DT[0];
        }
        internal static async Task<List<VehicleManufacturer>> VehicleManufacturer(string condition, int strtRec, int psize, string cclause)
        {
            if (!IsFilterCondition(cclause)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.VehicleManufacturer.ALL(condition, strtRec, psize) + cclause);
            return DTO.VehicleManufacturer(rdr);
        }
        /// <summary>
        /// Creates a VehicleModel. Each column's text is added to the insert column list, the value
        /// list and the table-qualified update list, and some columns also go into the uniqueness
        /// condition; the strings go to Utils.I with their leading separators cut.
        /// </summary>
        internal static async Task<List<VehicleModel>> VehicleModel(VehicleModel myVehicleModel)
        {
            await BusinessLogic.ValidateBeforePost(myVehicleModel, Utils.CrudAction.Create);
            string cstrInsertFields = "";
            string cstrUniqueCondition = "";
            string PS = "";
            string cstrExecuteSqlString = "";
            string cstrUpdateValues = "";
            // The uniqueness condition covers five columns: VehicleManufacturerFK, ModelName,
            // VehicleMakeFK, FuelTypeFK and EngineCapacity. The other ten inserted columns are not
            // part of it.
            PS = Utils.valNull(myVehicleModel.VehicleManufacturerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cstrUniqueCondition += " AND VehicleManufacturerFK=" + PS;
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", VehicleManufacturerFK";
            cstrUpdateValues += ", UDVehicleModel.VehicleManufacturerFK=" + PS;

            PS = Utils.valNull(myVehicleModel.ModelName);
            cstrUniqueCondition += " AND ModelName=" + PS;
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", ModelName";
            cstrUpdateValues += ", UDVehicleModel.ModelName=" + PS;

            PS = Utils.valNull(myVehicleModel.VehicleMakeFK.ToString(), true);
            cstrUniqueCondition += " AND VehicleMakeFK=" + PS;
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", VehicleMakeFK";
            cstrUpdateValues += ", UDVehicleModel.VehicleMakeFK=" + PS;

            PS = Utils.valNull(myVehicleModel.FuelTypeFK.ToString(), true);
            cstrUniqueCondition += " AND FuelTypeFK=" + PS;
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", FuelTypeFK";
            cstrUpdateValues += ", UDVehicleModel.FuelTypeFK=" + PS;

            // When FuelCapacity is null, ?. and ?? "" pass an empty string to valNull; otherwise
            // the value is formatted with the invariant culture. EngineCapacity and BrandnewPrice
            // are handled the same way.
            PS = Utils.valNull(myVehicleModel.FuelCapacity?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", FuelCapacity";
            cstrUpdateValues += ", UDVehicleModel.FuelCapacity=" + PS;

            PS = Utils.valNull(myVehicleModel.EngineCapacity?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cstrUniqueCondition += " AND EngineCapacity=" + PS;
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", EngineCapacity";
            cstrUpdateValues += ", UDVehicleModel.EngineCapacity=" + PS;

            PS = Utils.valNull(myVehicleModel.KgWeight.ToString(), true);
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", KgWeight";
            cstrUpdateValues += ", UDVehicleModel.KgWeight=" + PS;

            PS = Utils.valNull(myVehicleModel.WheelCount.ToString(), true);
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", WheelCount";
            cstrUpdateValues += ", UDVehicleModel.WheelCount=" + PS;

            PS = Utils.valNull(myVehicleModel.BrandnewPrice?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", BrandnewPrice";
            cstrUpdateValues += ", UDVehicleModel.BrandnewPrice=" + PS;

            PS = Utils.valNull(myVehicleModel.CurrencyFK.ToString(), true);
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", CurrencyFK";
            cstrUpdateValues += ", UDVehicleModel.CurrencyFK=" + PS;

            PS = Utils.valNull(myVehicleModel.CreatedBy.ToString(), true);
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", CreatedBy";
            cstrUpdateValues += ", UDVehicleModel.CreatedBy=" + PS;

            PS = Utils.valNull(Utils.ToDateString(myVehicleModel.CreatedOn));
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", CreatedOn";
            cstrUpdateValues += ", UDVehicleModel.CreatedOn=" + PS;

            // CreatedTerminal and UpdatedTerminal are always written as the literal null and
            // Deleted as 0, whatever the model holds.
            PS = "null";
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", CreatedTerminal";
            cstrUpdateValues += ", UDVehicleModel.CreatedTerminal=" + PS;

            PS = "null";
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", UpdatedTerminal";
            cstrUpdateValues += ", UDVehicleModel.UpdatedTerminal=" + PS;

            PS = "0";
            cstrExecuteSqlString += ", " + PS;
            cstrInsertFields += ", Deleted";
            cstrUpdateValues += ", UDVehicleModel.Deleted=" + PS;

            // Substring(2) drops the leading ", " from the three lists, and Substring(5) drops "
            // AND " from the condition. Replace then writes every lowercase null in the condition
            // as NULL.
            SqlDataReader rdr = await Utils.I("UDVehicleModel", cstrInsertFields.Substring(2), cstrExecuteSqlString.Substring(2), cstrUpdateValues.Substring(2), cstrUniqueCondition.Substring(5).Replace("null", "NULL"));
            return DTO.VehicleModel(rdr);
        }
    }
}
