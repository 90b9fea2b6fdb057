/*
 * Edits, deletes and reads Vehicle rows by building SQL text from the model. Edit and Delete
 * validate through BusinessLogic.ValidateBeforePost, then call GetBefore. GetBefore reloads the
 * stored vehicle, rejects a stale SysRowVersion and runs ownership checks when the updater differs
 * from the creator. Edit compares every editable field with the stored copy and sends only the
 * changed ones. The read overloads compose paged or filtered queries and map them through
 * DTO.Vehicle.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Despite the names, strAfter collects the WHERE condition and strBefore collects the SET
        /// list. strAfter2 and strBefore2 hold the incoming and the stored formatted value of the
        /// field being compared.
        /// </summary>
        public async static Task<List<Vehicle>> Edit(Vehicle Vehicle)
        {
            await BusinessLogic.ValidateBeforePost(Vehicle, Utils.CrudAction.Edit);

            String strAfter = "";
            String strBefore = "";

            String strAfter2 = "";
            String strBefore2 = "";

            // GetBefore throws before any SQL is built when the record is missing, stale or not
            // the caller's to change.
            Vehicle Vehicle_Before = await CRUD.GetBefore(Vehicle);

            strAfter2 = Utils.valNull(Vehicle.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strAfter += " AND EntryID=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.ChassisNumber);
            strBefore2 = Utils.valNull(Vehicle_Before.ChassisNumber);
            // A field is written only when its formatted incoming value differs from the stored
            // one. An unchanged ChassisNumber adds nothing, while a changed TagID adds ",
            // TagID=<new value>".
            if (strAfter2 != strBefore2) strBefore += ", ChassisNumber=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.TagID);
            strBefore2 = Utils.valNull(Vehicle_Before.TagID);
            if (strAfter2 != strBefore2) strBefore += ", TagID=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.VehicleTypeFK.ToString(CultureInfo.InvariantCulture), true);
            strBefore2 = Utils.valNull(Vehicle_Before.VehicleTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (strAfter2 != strBefore2) strBefore += ", VehicleTypeFK=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.VehicleModelFK.ToString(CultureInfo.InvariantCulture), true);
            strBefore2 = Utils.valNull(Vehicle_Before.VehicleModelFK.ToString(CultureInfo.InvariantCulture), true);
            if (strAfter2 != strBefore2) strBefore += ", VehicleModelFK=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.VehicleColorFK.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.VehicleColorFK.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", VehicleColorFK=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.IsPrivateUse.ToString(CultureInfo.InvariantCulture), true);
            strBefore2 = Utils.valNull(Vehicle_Before.IsPrivateUse.ToString(CultureInfo.InvariantCulture), true);
            if (strAfter2 != strBefore2) strBefore += ", IsPrivateUse=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.RegistrationNumber);
            strBefore2 = Utils.valNull(Vehicle_Before.RegistrationNumber);
            if (strAfter2 != strBefore2) strBefore += ", RegistrationNumber=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.EngineNumber);
            strBefore2 = Utils.valNull(Vehicle_Before.EngineNumber);
            if (strAfter2 != strBefore2) strBefore += ", EngineNumber=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.SeatingCapacity.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.SeatingCapacity.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", SeatingCapacity=" + strAfter2;

            strAfter2 = Utils.valNull(Utils.ToDateString(Vehicle.DateImported));
            strBefore2 = Utils.valNull(Utils.ToDateString(Vehicle_Before.DateImported));
            if (strAfter2 != strBefore2) strBefore += ", DateImported=" + strAfter2;

            // A null CifValue on either side becomes an empty string before formatting, so two
            // nulls compare equal and produce no change.
            strAfter2 = Utils.valNull(Vehicle.CifValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strBefore2 = Utils.valNull(Vehicle_Before.CifValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strAfter2 != strBefore2) strBefore += ", CifValue=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.CurrencyFK.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.CurrencyFK.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", CurrencyFK=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.CustomsDutyFK.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.CustomsDutyFK.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", CustomsDutyFK=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.IsRightHandDrive.ToString(CultureInfo.InvariantCulture), true);
            strBefore2 = Utils.valNull(Vehicle_Before.IsRightHandDrive.ToString(CultureInfo.InvariantCulture), true);
            if (strAfter2 != strBefore2) strBefore += ", IsRightHandDrive=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.Notes);
            strBefore2 = Utils.valNull(Vehicle_Before.Notes);
            if (strAfter2 != strBefore2) strBefore += ", Notes=" + strAfter2;

            // UpdatedBy and UpdatedOn are diffed like the data fields rather than always set.
            strAfter2 = Utils.valNull(Vehicle.UpdatedBy.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.UpdatedBy.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", UpdatedBy=" + strAfter2;

            strAfter2 = Utils.valNull(Utils.ToDateString(Vehicle.UpdatedOn));
            strBefore2 = Utils.valNull(Utils.ToDateString(Vehicle_Before.UpdatedOn));
            if (strAfter2 != strBefore2) strBefore += ", UpdatedOn=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strBefore2 = Utils.valNull(Vehicle_Before.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strAfter2 != strBefore2) strBefore += ", IsDeleted=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.YearOfManufacture.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.YearOfManufacture.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", YearOfManufacture=" + strAfter2;

            strAfter2 = Utils.valNull(Vehicle.ParentFK.ToString(), true);
            strBefore2 = Utils.valNull(Vehicle_Before.ParentFK.ToString(), true);
            if (strAfter2 != strBefore2) strBefore += ", ParentFK=" + strAfter2;

            // Returning null signals that nothing changed and that no database call was made.
            if (strBefore == "") return null;

            // Substring(2) strips the first ", " from the SET list, Substring(5) strips the
            // leading " AND " from the condition, and any semicolons are removed from the
            // condition.
            return DTO.Vehicle(await Utils.K("Vehicle", strBefore.Substring(2), strAfter.Substring(5).Replace(";", "")));
        }
        /// <summary>
        /// GetBefore runs only for its checks. A failure throws before Utils.M is called with the
        /// EntryID condition.
        /// </summary>
        public async static Task<int> Delete(Vehicle Vehicle)
        {
            await BusinessLogic.ValidateBeforePost(Vehicle, Utils.CrudAction.Delete);

            string strBefore = "";
            String strBefore2 = "";

            Vehicle Vehicle_Before = await CRUD.GetBefore(Vehicle);

            strBefore2 = Vehicle.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strBefore2))
            {
                strBefore2 = "null";
            }

            strBefore += " AND EntryID=" + strBefore2;

            return await Utils.M("Vehicle", strBefore.Substring(5).Replace(";", ""));
        }
        /// <summary>
        /// Follows the same guard order as the other check methods: exactly one stored row, equal
        /// SysRowVersion, then ownership checks when UpdatedBy and CreatedBy are both set and
        /// differ. A Config match returns early, and an active user match leads to one more lookup
        /// whose missing or empty result throws.
        /// </summary>
        private async static Task<Vehicle> GetBefore(Vehicle Vehicle)
        {
            List<Vehicle> Vehicles = await CRUD.Vehicle(Vehicle.EntryID);

            if (Vehicles == null || Vehicles.Count != 1)
            {
                throw new Exception("");
            }

            Vehicle Vehicle_Before = Vehicles[0];

            if (Vehicle_Before.SysRowVersion != Vehicle.SysRowVersion) throw new Exception("");

            if (Vehicle.UpdatedBy.HasValue && Vehicle_Before.CreatedBy.HasValue && Vehicle_Before.CreatedBy.Value != Vehicle.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("" + Vehicle.UpdatedBy.Value.ToString() + "");

                if (Configs != null && Configs.Count > 0)
                {
                    return Vehicle_Before;
                }

                List<UserData> Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + Vehicle_Before.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());

                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync("" + Vehicle.UpdatedBy.Value.ToString() + "" + Vehicle_Before.CreatedBy.Value.ToString() + "", false, "", "");

                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }

            return Vehicle_Before;
        }
        /// <summary>
        /// Passes an empty search together with the default page number and page size from Utils.
        /// </summary>
        public async static Task<List<Vehicle>> Vehicle()
        {
            return DTO.Vehicle(await Utils.V(ErpWeb.Services.Models.Vehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<Vehicle>> Vehicle(int ID)
        {
            return DTO.Vehicle(await Utils.V(Utils.B + " AND a.EntryID=" + ID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Criteria and Page are each either the literal null (in any case) or must pass a check:
        /// Criteria may have at most 150 characters and Page must be an integer. Null arguments
        /// throw from ToLower.
        /// </summary>
        public async static Task<List<Vehicle>> Vehicle(string Criteria, string Page)
        {
            if (Criteria.ToLower() != "null" && Criteria.Length > 150)
            {
                throw new Exception("Filter length is not valid. Please try again with a smaller length.");
            }

            int intPage;
            if (Page.ToLower() != "null" && !Int32.TryParse(Page, out intPage))
            {
                throw new Exception("Page size is not valid.");
            }

            // Numbers the filtered rows by Description and keeps at most 100 of those numbered
            // above (Page-1)*100, so Page 3 draws from rows above 200. Criteria goes into a LIKE
            // against the upper-cased code and person name, so any wildcards and the upper case
            // must come from the caller.
            return DTO.Vehicle(await Utils.V("select TOP 100 * from (select *,Row_NUMBER() OVER(Order BY Description) as " + "Row_Number" + " from (" + Utils.B + " and upper(a.T_Code+' - '+a.Person_Name) like " + Utils.SingleQuotesExceptNull(Criteria) + ") x)x " + "where " + "Row_Number" + " > ((" + Page + "-1) * 100)"));
        }
        /// <summary>
        /// Paging and filtering are left entirely to Vehicle.ALL.
        /// </summary>
        public async static Task<List<Vehicle>> Vehicle(string Criteria, int PageNumber, int PageItems)
        {
            return DTO.Vehicle(await Utils.V(ErpWeb.Services.Models.Vehicle.ALL(Criteria, PageNumber, PageItems)));
        }
    }
}
