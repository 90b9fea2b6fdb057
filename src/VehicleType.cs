/*
 * Maps rows of dbo.tbVehicleType and builds string and SQL forms from their values.
 * ToStringUrlParameters builds a query-string form, and ToString, ToStringJson and ToStringUrl
 * reshape it by plain text replacement. The child-row methods add EntryID and an optional filter
 * to each child class's select text and pass it to a DTO reader on a thread-pool task. ALL, the
 * Row methods and VehicleType_Search.Search build calls to a function named by SysDataSP, passing
 * the current session's user entry and session ID; if SysDataSP is not set, the function name is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleType", Schema = "dbo")]
    public partial class VehicleType
    {
        // Inverse navigations named by [InverseProperty] on the child classes.
        public virtual ICollection<VehicleInsurance> VehicleInsuranceVehicleTypeFKs { get; set; }
        /// <summary>
        /// Key value; values below 1 are left out of the parameter string.
        /// </summary>
        public int EntryID { get; set; }
        public string VehicleTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        private static string _d = "dbo";
        /// <summary>
        /// ToString and ToStringJson put this text before every field name and then strip every
        /// "VehicleType" again.
        /// </summary>
        public string _ModelName { get { return "VehicleType"; } }
        public string _TableName { get { return "tbVehicleType"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehicleType"; } }

        public override string ToString()
        {
            // For EntryID 3, name "Car" and nulls elsewhere, this traces to
            // "&EntryID=3&Name=Car&IsDeleted=False&SysRowVersion=0": "VehicleTypeName" loses its
            // model-name part, and so does any value that contains it.
            return ToStringUrlParameters(false).Replace("&", "&" + _ModelName)
                    .Replace("?", "" + _ModelName).Replace("VehicleType", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Takes the same steps as ToString, then turns "=" into ":" and ";" into ",", giving
            // for the same row "&EntryID:3&Name:Car&IsDeleted:False&SysRowVersion:0".
            return ToStringUrlParameters(withParents).Replace("&", "&" + _ModelName)
                    .Replace("?", "" + _ModelName).Replace("=", ":").Replace("VehicleType", "")
                    .Replace(";", ",");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "?", adds "&Field=value" only for set fields, always adds IsDeleted and
            // SysRowVersion, and ends with a "VehicleType" marker that the formatting methods
            // remove; dates use the current culture's default format.
            return "?"
                    + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "")
                    + (string.IsNullOrEmpty(VehicleTypeName) ? "" : "&VehicleTypeName=" + VehicleTypeName + "")
                    + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                    + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                    + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                    + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                    + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + ""
                    + "VehicleType";
        }

        public string ToStringUrl()
        {
            // Removes "?", "VehicleType" and every "&", so the fields run together with no
            // separator, e.g. "EntryID=3Name=CarIsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters(false).Replace("?", "").Replace("VehicleType", "")
                        .Replace("&", "");
        }

        /// <summary>
        ///   Enumerates <see cref = "ParkingZoneRate" />
        ///   by foreign key (property <see cref = "ParkingZoneRate.VehicleType" />)
        /// </summary>
        /// <returns>Enumeration of <see cref = "ParkingZoneRate" />.</returns>
        public virtual async Task<ICollection<ParkingZoneRate>> ParkingZoneRateVehicleTypeFKs(string sqlFilter = "")
        {
            // The text becomes "<child select> WHERE dbo.tbParkingZoneRate.VehicleType = 3" plus
            // sqlFilter exactly as given, so a filter must start with its own space and connector
            // such as " AND ...". ConfigureAwait(false) lets the code after the await run off the
            // caller's context.
            return await System.Threading.Tasks.Task.Run(() => DTO.ParkingZoneRate_X(new ParkingZoneRate()._SelectSQL + " WHERE dbo.tbParkingZoneRate.VehicleType = " + EntryID + sqlFilter)).ConfigureAwait(false);
        }

        /// <summary>
        ///   Enumerates <see cref = "Vehicle" />
        ///   by foreign key (property <see cref = "Vehicle.VehicleType" />)
        /// </summary>
        /// <returns>Enumeration of <see cref = "Vehicle" />.</returns>
        public virtual async Task<ICollection<Vehicle>> VehicleVehicleTypeFKs(string sqlFilter = "")
        {
            // Vehicles are matched on their VehicleTypeFK column, not on a VehicleType column as
            // parking zone rates are.
            return await System.Threading.Tasks.Task.Run(() => DTO.Vehicle_X(new Vehicle()._SelectSQL + " WHERE dbo.tbVehicle.VehicleTypeFK = " + EntryID + sqlFilter)).ConfigureAwait(false);
        }

        /// <summary>
        ///   Enumerates <see cref = "VehicleClass" />
        ///   by foreign key (property <see cref = "VehicleClass.VehicleType" />)
        /// </summary>
        /// <returns>Enumeration of <see cref = "VehicleClass" />.</returns>
        public virtual async Task<ICollection<VehicleClass>> VehicleClassVehicleTypeFKs(string sqlFilter = "")
        {
            // Follows the same pattern as the vehicle lookup, on tbVehicleClass.VehicleTypeFK.
            return await System.Threading.Tasks.Task.Run(() => DTO.VehicleClass_X(new VehicleClass()._SelectSQL + " WHERE dbo.tbVehicleClass.VehicleTypeFK = " + EntryID + sqlFilter)).ConfigureAwait(false);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// After the search, these row methods all pass 0 and then id; they differ in the argument
        /// between them, which is left blank here.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " +" " + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The direction argument is "0" here.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " + "0" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// The direction argument is "-1" here.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " + "-1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /// <summary>
        /// The direction argument is "1" here.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                + ", " + MyCode.Utils.valNull(search) + ", " +
                                "0" + ", " + "1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleType_Search
    {
        /// <summary>
        /// Each criterion is sent only when it is not null, so the number of function arguments
        /// changes with how many are set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string VehicleTypeName_1 { get; set; }

        private string _d = "dbo";
        public VehicleType_Search() { }

        public string Search()
        {
            // With only VehicleTypeName_1 set, the call ends "..., <session>, <name>)"; the id
            // criteria go through valNull with true and the name with false.
            return "SELECT * FROM " +
                                SysDataSP + "('dbo', @@PROCID, " +
                                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                                    + (EntryID_1 != null ? ", " + (MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
                                                            + (EntryID_2 != null ? ", " + (MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
                                                    + (VehicleTypeName_1 != null ? ", " + (MyCode.Utils.valNull(VehicleTypeName_1, false)) : "") + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
