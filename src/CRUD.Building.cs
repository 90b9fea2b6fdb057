/*
 * Building data access in the same partial CRUD class, against evvivan_Unit.BUILDING. Create and
 * Update build SQL fragments as text, field by field, with leading separators that Substring
 * strips just before Utils.I or Utils.K is called. Update and Delete first pass through
 * Building(Building), which reloads the stored row and enforces SysRowVersion and the permission
 * checks. The read overloads build SELECT text or the paged Models.Building.ALL query and map the
 * reader through DTO.Building.
 */
using System;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region " ==== C.R.U.D === "
        /// <summary>
        /// Builds four parallel strings from one value per field: the column list, the value list,
        /// "Column = value" pairs, and match conditions on BuildingName and PlotFK only. The audit
        /// fields are fixed on create: UpdatedBy and UpdatedOn are NULL and IsDeleted is 0, while
        /// CreatedBy and CreatedOn come from the caller.
        /// </summary>
        public static async Task<List<Building>> Create(Building Building)
        {
            string l_Columns, l_Where, l_Value, l_Values, l_Params;

            // Validation runs before any text is built, so a rejected building throws with no SQL
            // sent.
            await BusinessLogic.ValidateBeforePost(Building, Utils.CrudAction.Create);

            // Every accumulator starts empty, so each one always begins with ", " or " AND ",
            // which the Substring calls at the end remove.
            l_Columns = "";
            l_Where = "";
            l_Value = "";
            l_Values = "";
            l_Params = "";

            // Each value is computed once and reused in all four strings, so they list the fields
            // in the same order.
            l_Value = Utils.valNull(Building.BuildingName); /*ERP.Class: BUILDING (BuildingName) */
            l_Where = l_Where + " AND BuildingName = " + l_Value;/*ERP.Class: BUILDING (BuildingName) */
            l_Values = l_Values + ", " + l_Value;/*ERP.Class: BUILDING (BuildingName) */
            l_Columns = l_Columns + ", BuildingName";/*ERP.Class: BUILDING (BuildingName) */
            l_Params = l_Params + ", BuildingName = " + l_Value;/*ERP.Class: BUILDING (BuildingName) */

            // The invariant culture keeps PlotFK as plain digits whatever the server culture.
            l_Value = Utils.valNull(Building.PlotFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); /*ERP.Class: BUILDING (PlotFK) */
            l_Where = l_Where + " AND PlotFK = " + l_Value;/*ERP.Class: BUILDING (PlotFK) */
            l_Values = l_Values + ", " + l_Value;/*ERP.Class: BUILDING (PlotFK) */
            l_Columns = l_Columns + ", PlotFK";/*ERP.Class: BUILDING (PlotFK) */
            l_Params = l_Params + ", PlotFK = " + l_Value;/*ERP.Class: BUILDING (PlotFK) */

            l_Value = Utils.valNull(Building.CreatedBy.ToString(), true);
            l_Values = l_Values + ", " + l_Value; l_Columns = l_Columns + ", CreatedBy"; l_Params = l_Params + ", CreatedBy = " + l_Value; /*ERP.Class: BUILDING (CreatedBy) */
            l_Value = Utils.valNull(Utils.ToDateString(Building.CreatedOn));
            l_Values = l_Values + ", " + l_Value; l_Columns = l_Columns + ", CreatedOn"; l_Params = l_Params + ", CreatedOn = " + l_Value; /*ERP.Class: BUILDING (CreatedOn) */
            // Fixed values are written directly as SQL literals, without passing through valNull.
            l_Value = "NULL";
            l_Values = l_Values + ", " + l_Value; l_Columns = l_Columns + ", UpdatedBy"; l_Params = l_Params + ", UpdatedBy = " + l_Value; /*ERP.Class: BUILDING (UpdatedBy) */
            l_Value = "NULL";
            l_Values = l_Values + ", " + l_Value; l_Columns = l_Columns + ", UpdatedOn"; l_Params = l_Params + ", UpdatedOn = " + l_Value; /*ERP.Class: BUILDING (UpdatedOn) */
            l_Value = "0";
            l_Values = l_Values + ", " + l_Value; l_Columns = l_Columns + ", IsDeleted"; l_Params = l_Params + ", IsDeleted = " + l_Value; /*ERP.Class: BUILDING (IsDeleted) */


            // Example with name A and plot 7: ", BuildingName, PlotFK, ..." loses its first two
            // characters, and " AND BuildingName = A AND PlotFK = 7" becomes "BuildingName = A AND
            // PlotFK = 7". A quoted 'NULL' in the conditions becomes the bare NULL keyword.
            SqlDataReader reader = await Utils.I("evvivan_Unit.BUILDING", l_Columns.Substring(2), l_Values.Substring(2), l_Params.Substring(2), l_Where.Substring(5).Replace("'NULL'", "NULL"));

            List<Building> l_Buildings = DTO.Building(reader);

            return l_Buildings;
        }
        /// <summary>
        /// Sends only the fields whose text differs from the stored row. BuildingName, PlotFK,
        /// UpdatedBy, UpdatedOn and IsDeleted are compared; CreatedBy and CreatedOn are never sent.
        /// </summary>
        public static async Task<List<Building>> Update(Building Building)
        {
            string l_Values, l_Where, l_Value, l_LastValue;
            Building l_LastBuilding;

            await BusinessLogic.ValidateBeforePost(Building, Utils.CrudAction.Edit);

            l_Values = "";
            l_Where = "";
            l_Value = "";
            l_LastValue = "";

            // Throws if the building is missing, was saved since the caller read it, or the editor
            // lacks permission. The returned row is the base for every comparison below.
            l_LastBuilding  = await CRUD.Building(Building);

            l_Value = Utils.valNull(Building.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The only condition is on EntryID; Substring(5) later strips its leading " AND ".
            l_Where = l_Where + " AND EntryID = " + l_Value;

            l_Value = Utils.valNull(Building.BuildingName); 
            l_LastValue = Utils.valNull(l_LastBuilding.BuildingName);
            // A field is added only when its valNull text differs from the stored one, and each
            // addition starts with ", ".
            if (l_Value != l_LastValue) l_Values = l_Values + ", BuildingName = " + l_Value;

            l_Value = Utils.valNull(Building.PlotFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            l_LastValue = Utils.valNull(l_LastBuilding.PlotFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (l_Value != l_LastValue) l_Values = l_Values + ", PlotFK = " + l_Value;

            l_Value = Utils.valNull(Building.UpdatedBy.ToString(), true);
            l_LastValue = Utils.valNull(l_LastBuilding.UpdatedBy.ToString(), true); ; if (l_Value != l_LastValue) l_Values = l_Values + ", UpdatedBy = " + l_Value;
            l_Value = Utils.valNull(Utils.ToDateString(Building.UpdatedOn));
            l_LastValue = Utils.valNull(Utils.ToDateString(l_LastBuilding.UpdatedOn)); ; if (l_Value != l_LastValue) l_Values = l_Values + ", UpdatedOn = " + l_Value;

            l_Value = Utils.valNull(Building.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            l_LastValue = Utils.valNull(l_LastBuilding.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (l_Value != l_LastValue)
                l_Values = l_Values + ", IsDeleted = " + l_Value;

            // No differences means no Utils.K call and a null result, so callers must handle null
            // as well as a list.
            if (l_Values == "")
            {
                return null;
            }
            else
            {
                SqlDataReader reader = await Utils.K("evvivan_Unit.BUILDING", l_Values.Substring(2), l_Where.Substring(5).Replace("'NULL'", "NULL")); 

                List<Building> l_Buildings = DTO.Building(reader);

                return l_Buildings;
            }
        }
        /// <summary>
        /// Runs validation and the Building(Building) checks before the delete condition is built.
        /// </summary>
        public static async Task<int> Delete(Building Building)
        {
            await BusinessLogic.ValidateBeforePost(Building, Utils.CrudAction.Delete);

            string l_Where = "";

            // l_LastBuilding is not read afterwards. The call stays because it throws on a missing
            // row, a changed SysRowVersion or a refused permission.
            Building l_LastBuilding = await CRUD.Building(Building);

            int l_EntryID = Building.EntryID;

            string l_ID = l_EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(l_ID))
            {
                l_ID = "NULL";
            }
            // The caller's EntryID is matched against the BuildingID column, which Building(int)
            // also queries with that id. For EntryID 15 the condition becomes "BuildingID = 15".
            l_Where = l_Where + " AND BuildingID = " + l_ID;

            int l_RowCount = await Utils.M("evvivan_Unit.BUILDING", l_Where.Substring(5).Replace("'NULL'", "NULL"));

            return l_RowCount;
        }


        /// <summary>
        /// Returns the stored row for the given EntryID only if exactly one row exists and its
        /// SysRowVersion matches. When UpdatedBy is set and differs from CreatedBy, permissions are
        /// checked as well.
        /// </summary>
        public static async Task<Building> Building(Building Building)
        {
            List<Building> Buildings = await CRUD.Building(Building.EntryID);

            if (Buildings == null || Buildings.Count != 1) throw new Exception("Building not found.");

            Building l_Building = Buildings[0];

            // A different SysRowVersion means the row was saved after the caller read it.
            if (l_Building.SysRowVersion != Building.SysRowVersion) throw new Exception("Building was changed by another user.");


            // Skipped when the editor created the row or when either id is missing.
            if (Building.UpdatedBy.HasValue && l_Building.CreatedBy.HasValue && l_Building.CreatedBy.Value != Building.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(@"WHERE ConfigKey = 'PublishRentTransferDateCheck' AND ConfigKEY IN (SELECT UserConfigKey FROM evvivan_User.USERGROUPACTION WHERE USERGROUPID IN (SELECT UserGroupFK FROM evvivan_User.USERxUSERGROUP WHERE UserFk = " + Building.UpdatedBy.Value.ToString() + @")) ");

                // A PublishRentTransferDateCheck key reachable through the editor's user groups
                // grants the change at once.
                if (configs != null && configs.Count > 0)
                {
                    return l_Building;
                }

                List<UserData> UserData = await DTO.UserData("lstParam(" +
                                                        Utils.GetSessionValue(Sessions.UserEntryID, "") + ",'" +
                                                        Utils.GetSessionValue(Sessions.SessionID, "") + "'," +
                                                        l_Building.CreatedBy.Value.ToString() + ",'" +
                                                        1.ToString() + "','" + // Success
                                                        1.ToString()); // Sucess Only

                // The officer check runs only when this lookup returns an active, undeleted user;
                // otherwise the block ends and the stored row is returned.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT IsOfficer FROM Pro.Employee WHERE UserFK = " + Building.UpdatedBy.Value.ToString() + " AND EmployeeSupervisorFK = " + l_Building.CreatedBy.Value.ToString() + " and pro.ValidUntil is null and ContractValidUntil is null", false, "", "");

                    // No row, or a first cell whose text is "0", throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this building.");
                    }

                    dt = null;
                }

                configs = null; UserData = null;
            }

            return l_Building;
        }

        
        /// <summary>
        /// Unfiltered default page from Building.ALL.
        /// </summary>
        public static async Task<List<Building>> Building()
        {
            SqlDataReader reader = await Utils.V(Models.Building.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Building(reader);
        }



        /// <summary>
        /// Looks up by BuildingID and may return zero or more rows; Building(Building) accepts only
        /// exactly one.
        /// </summary>
        public static async Task<List<Building>> Building(int ID)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM evvivan_Unit.Building WHERE  BuildingID = " + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.Building(reader);
        }

        /// <summary>
        /// A ColName of "null" in any letter case skips the length check; any other name over 250
        /// characters throws.
        /// </summary>
        public static async Task<List<Building>> Building(string ColName, string ColValue)
        {
            if (
                ColName.ToLower() != "null" && ColName.Length > 250
                )
            {
                throw new Exception("Value is too long.");
            }


            // ColValue must be "null" or parse as an int: "7" passes and "x7" throws. n is not
            // used afterwards.
            if (
                ColValue.ToLower() != "null" && !int.TryParse(ColValue, out int n)
                )
            {
                throw new Exception("Value is not a number.");

            }

            // A non-empty column name may contain only letters, digits, underscore, dot and square
            // brackets, so "PlotFK" passes and "PlotFK;" throws. An empty name skips this check.
            if (!string.IsNullOrEmpty(ColName) && !System.Text.RegularExpressions.Regex.IsMatch(ColName, @"^[A-Za-z0-9_\.\[\]]+$")) throw new Exception("Invalid column name");
            // Example: ColName "PlotFK" with ColValue "7" gives "SELECT * FROM
            // evvivan_Unit.Building WHERE PlotFK=7".
            SqlDataReader reader = await Utils.V("SELECT * FROM evvivan_Unit.Building WHERE " + ColName + "=" + ColValue);

            return DTO.Building(reader);
        }  
        
        /// <summary>
        /// Where goes to Building.ALL unchanged, together with the page number and size.
        /// </summary>
        public static async Task<List<Building>> Building(string Where, int PageNo, int PageSize)
        {
            SqlDataReader reader = await Utils.V(Models.Building.ALL(Where, PageNo, PageSize));

            return DTO.Building(reader);
        }
        #endregion
    }

}
