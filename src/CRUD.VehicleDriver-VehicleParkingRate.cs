/*
 * Covers reading VehicleDriver rows, checking whether a driver may be updated, and creating
 * VehicleParkingRate rows. The driver readers select rows through Utils.V in several ways: by a
 * parameterised EntryID, by ThirdPartyFK, by string values that are first checked as numbers or
 * dates, or by extending VehicleDriver.ALL with a row range and filters. Each reader maps its
 * result with DTO.VehicleDriver. UpdateVehicleDriver uses the int EntryID reader to load the
 * stored row and compares SysRowVersion. When the updater differs from the creator, it consults
 * DTO.Config, DTO.UserData and the dbo.fUserCanCreateOn database function before returning the
 * stored row. CreateVehicleParkingRate validates through BusinessLogic, builds column, value,
 * assignment and match lists field by field, and passes them to Utils.I.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row B, not C, and writes nothing itself. It either throws or lets the
        /// caller go on with the loaded copy.
        /// </summary>
        public static async Task<VehicleDriver> UpdateVehicleDriver(VehicleDriver C)
        {
            List<VehicleDriver> L;
            VehicleDriver B;

            
            // Loads through the int overload, which binds EntryID as a SqlParameter; anything
            // other than exactly one row throws.
            L = await CRUD.VehicleDriver(C.EntryID);
            if (L == null || L.Count != 1)
                throw new Exception("Vehicle driver not found."); 
            B = L[0];
            // The caller's SysRowVersion must equal the stored one, so a copy read before another
            // save is rejected.
            if (B.SysRowVersion != C.SysRowVersion)
                throw new Exception("Vehicle driver is not the current version");
            // The permission checks run only when both UpdatedBy and CreatedBy have values and
            // differ; in every other case B is returned at once.
            if (C.UpdatedBy.HasValue && B.CreatedBy.HasValue && B.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // When this Config lookup returns any rows, the method skips the user checks and
                // returns B; only a null or empty result goes on to them.
                List<Config> C2 = await DTO.Config("https://203.0.113.10/ErpMob/Api/Utils/GetCanUserCreateOn?OperationTypeFK=" + C.UpdatedBy.Value.ToString() + "&TableName=VehicleDriver");
                if (C2 == null || C2.Count == 0)
                {
                    // Looks for a UserData row for the session's user entry ID and session ID,
                    // falling back to "0" when either is absent. The row must also have the
                    // creator as UserFK and be active and not deleted.
                    List<UserData> U2 = await DTO.UserData("SELECT * FROM UserData WHERE UserData.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND UserData.SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " AND UserData.UserFK=" + B.CreatedBy.Value.ToString() + " AND UserData.IsActive=" + 1.ToString() + " AND UserData.IsDeleted=" + 0.ToString());
                    // When no active, undeleted UserData row comes back, the function check is
                    // skipped and B is returned.
                    if (U2 != null && U2.Count > 0 && U2[0].IsActive && !U2[0].IsDeleted)
                    {
                        // Asks the database function about the updater, the table name
                        // VehicleDriver and the creator, and reads the first cell of the first
                        // row.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fUserCanCreateOn ("
                            + C.UpdatedBy.Value.ToString()
                            + ",'VehicleDriver',-1,"
                            + B.CreatedBy.Value.ToString() + ",-1", false, "", "");
                        // A null table, no rows, or a first cell of "0" denies the update; any
                        // other value lets it go through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You don't have rights to create a vehicle driver on this sales agent.");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                }
                else
                {
                    return B; 
                }
                
            }
            return B;
        }
        /// <summary>
        /// EntryID is bound as a SqlParameter rather than written into the SQL text.
        /// </summary>
        public static async Task<List<VehicleDriver>> VehicleDriver(int entryID)
        {
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM VehicleDriver WHERE VehicleDriver.EntryID = @EntryID", new SqlParameter("@EntryID", entryID)));
        }

        /// <summary>
        /// Returns the rows of VehicleDriver.ALL with empty settings and the range 1 to 25.
        /// </summary>
        public static async Task<List<VehicleDriver>> VehicleDriver(string entryID)
        {
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleDriver.ALL("",1,25)));
        }
        public static async Task<List<VehicleDriver>> VehicleDriverForSalesAgent(int entryID)
        {
            // Matches ThirdPartyFK to the given number, formatted with the invariant culture.
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM VehicleDriver WHERE VehicleDriver.ThirdPartyFK=" + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VehicleDriver>> VehicleDriver(string entryID, string driverStatusFK, string effectiveDate)
        {
            int Number;
            DateTime Date;

            // Each argument must either be "0" or parse as an int or a date, or an Exception is
            // thrown. For example, "12", "0", "0" passes and yields "EntryID=12 AND
            // ...DriverStatusFK=0 AND ...EffectiveDate=0".
            if (entryID.ToLower() != "0" && !int.TryParse(entryID, out Number))
                throw new Exception("Invalid entry ID.");
            if (driverStatusFK.ToLower() != "0" && !int.TryParse(driverStatusFK, out Number))
                throw new Exception("Invalid driver status.");
            if (effectiveDate.ToLower() != "0" && !DateTime.TryParse(effectiveDate, out Date))
                throw new Exception("Invalid date.");
            // The checked strings are put into the WHERE text as given, so all three conditions
            // must hold for a row to return.
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM VehicleDriver WHERE VehicleDriver.EntryID=" + entryID + " AND VehicleDriver.DriverStatusFK=" + driverStatusFK + " AND VehicleDriver.EffectiveDate=" + effectiveDate));
        }
        public static async Task<List<VehicleDriver>> DetailsDllVehicleDriver(string E, int rowfrom, int rowto)
        {
            // Passes E and the row range straight to VehicleDriver.ALL, with no further condition.
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V(Models.VehicleDriver.ALL(E, rowfrom, rowto )));
        }      
        public static async Task<List<VehicleDriver>> VLU(string E, string EntryID1, int EntryID2, int rowfrom, int rowto)
        {
            // Excludes the row whose EntryID equals EntryID1 and limits ThirdPartyFK to EntryID2.
            // EntryID1 is inserted as given, so the caller must supply numeric text.
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V(Models.VehicleDriver.ALL(E, rowfrom, rowto) + " AND VehicleDriver.EntryID<>" + EntryID1 + " AND VehicleDriver.ThirdPartyFK=" + EntryID2.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VehicleDriver>> VehicleDriverCP_FilterIn(string E, int rowfrom, int rowto, string filter)
        {
            // The filter is appended directly after the ALL text, so IsFilterCondition must accept
            // it or an Exception is thrown.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.VehicleDriver(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleDriver.ALL(E,rowfrom,rowto) + filter));
        }

        public static async Task<List<VehicleParkingRate>> CreateVehicleParkingRate(VehicleParkingRate C)
        {
            // FieldName1 collects column names, Field values, FieldValue "col=val" assignments and
            // Condition " AND col=val" match terms. Each entry starts with a separator that the
            // Substring calls at the end remove.
            string FieldName1="";
            string Condition="";
            string Value="";
            string Field="";
            string FieldValue="";

            // Validation runs before any SQL text is built, so an invalid rate throws without
            // touching the database.
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            FieldName1 = "";
            Condition = "";
            Value = "";
            Field = "";
            FieldValue = "";

            // The seven columns from VehicleClassFK through EndHour are the only ones added to
            // Condition. A rate is therefore matched on vehicle class, location, effective date,
            // day of week, specific date and hour range; later columns are only inserted or
            // assigned.
            Value = ErpWeb.Services.MyCode.Utils.valNull(C.VehicleClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Condition = Condition + " AND VehicleClassFK=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", VehicleClassFK";
            FieldValue = FieldValue + ", VehicleClassFK=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Condition = Condition + " AND ParkingLocationFK=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingLocationFK";
            FieldValue = FieldValue + ", ParkingLocationFK=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.EffectiveDate));
            Condition = Condition + " AND EffectiveDate=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", EffectiveDate";
            FieldValue = FieldValue + ", EffectiveDate=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.DaysOfWeekFK.ToString(), true);
            Condition = Condition + " AND DaysOfWeekFK=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", DaysOfWeekFK";
            FieldValue = FieldValue + ", DaysOfWeekFK=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.SpecificDate));
            Condition = Condition + " AND SpecificDate=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", SpecificDate";
            FieldValue = FieldValue + ", SpecificDate=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.StartHour.ToString(), true);
            Condition = Condition + " AND StartHour=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", StartHour";
            FieldValue = FieldValue + ", StartHour=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.EndHour.ToString(), true);
            Condition = Condition + " AND EndHour=" + Value;
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", EndHour";
            FieldValue = FieldValue + ", EndHour=" + Value;

            // From CurrencyFK on, columns go into the insert and assignment lists only, never into
            // Condition.
            Value = ErpWeb.Services.MyCode.Utils.valNull(C.CurrencyFK.ToString(), true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", CurrencyFK";
            FieldValue = FieldValue + ", CurrencyFK=" + Value;

            // A null rate becomes "" through ?? before valNull. Amounts are formatted with the
            // invariant culture, so the decimal separator is "." on any server culture.
            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRateHalfHour?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRateHalfHour";
            FieldValue = FieldValue + ", ParkingRateHalfHour=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate1Hour.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate1Hour";
            FieldValue = FieldValue + ", ParkingRate1Hour=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate3Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate3Hours";
            FieldValue = FieldValue + ", ParkingRate3Hours=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate6Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate6Hours";
            FieldValue = FieldValue + ", ParkingRate6Hours=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate12Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate12Hours";
            FieldValue = FieldValue + ", ParkingRate12Hours=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate24Hours?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate24Hours";
            FieldValue = FieldValue + ", ParkingRate24Hours=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate1Week?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate1Week";
            FieldValue = FieldValue + ", ParkingRate1Week=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate2Weeks?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate2Weeks";
            FieldValue = FieldValue + ", ParkingRate2Weeks=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate1Month?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate1Month";
            FieldValue = FieldValue + ", ParkingRate1Month=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.ParkingRate3Months?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", ParkingRate3Months";
            FieldValue = FieldValue + ", ParkingRate3Months=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.PostingChartFK.ToString(), true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", PostingChartFK";
            FieldValue = FieldValue + ", PostingChartFK=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", CreatedBy";
            FieldValue = FieldValue + ", CreatedBy=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", CreatedOn";
            FieldValue = FieldValue + ", CreatedOn=" + Value;

            // On create, UpdatedOn and SysScreenName are always written as SQL null and
            // SysRowVersion as 0, whatever the model holds.
            Value = "null";
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", UpdatedOn";
            FieldValue = FieldValue + ", UpdatedOn=" + Value;

            Value = "null";
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", SysScreenName";
            FieldValue = FieldValue + ", SysScreenName=" + Value;

            Value = "0";
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", SysRowVersion";
            FieldValue = FieldValue + ", SysRowVersion=" + Value;

            // IsFreeParking is formatted with the invariant culture; FreeParkingMinutes uses the
            // default ToString.
            Value = ErpWeb.Services.MyCode.Utils.valNull(C.IsFreeParking.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", IsFreeParking";
            FieldValue = FieldValue + ", IsFreeParking=" + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.FreeParkingMinutes.ToString(), true);
            Field = Field + ", " + Value;
            FieldName1 = FieldName1 + ", FreeParkingMinutes";
            FieldValue = FieldValue + ", FreeParkingMinutes=" + Value;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND VehicleClassFK=3 AND ParkingLocationFK=8 ..." becomes
            // "VehicleClassFK=3 AND ParkingLocationFK=8 ...".
            SqlDataReader datareader = await ErpWeb.Services.MyCode.Utils.I("VehicleParkingRate", FieldName1.Substring(2), Field.Substring(2), FieldValue.Substring(2), Condition.Substring(5).Replace("CreatedOn,", ""));
            return DTO.VehicleParkingRate(datareader);
        }
    }
}
