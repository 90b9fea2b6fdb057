/*
 * Maps one row of dbo.tbVehicleParking and adds text, query and navigation helpers around it. The
 * text forms all start from ToStringUrlParameters; when it is asked for parents, it reads the
 * related rows through the lazy navigation properties. Each of those properties runs a DTO query
 * on first use and keeps the row in a private field. Attachments are fetched on demand with a
 * filtered SELECT. The static methods only build EXEC strings for the procedure named in
 * SysDataSP, so that property must be assigned before any of them is called.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using ErpWeb.Services.MyCode;
    
    [Table("tbVehicleParking", Schema = "dbo")]   
    public partial class VehicleParking
    {
        /// <summary>
        /// Values below 1 count as unset: ToStringUrlParameters leaves EntryID out for them.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 mean no vehicle, so VehicleVehicleFK returns null without querying, and
        /// the URL form leaves this field out.
        /// </summary>
        public int VehicleFK { get; set; }
        public int ParkingLocationFK { get; set; }
        public DateTime EntryTime { get; set; }
        /// <summary>
        /// A null ExitTime is left out of the URL form.
        /// </summary>
        public Nullable<DateTime> ExitTime { get; set; }
        public Nullable<int> ParkingAttendantFK { get; set; }
        public Nullable<int> ExpectedDurationFK { get; set; }
        public Nullable<int> BillDetailsFK { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        /// <summary>
        /// IsDeleted and SysRowVersion are always written by ToStringUrlParameters, even when false
        /// or 0.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public Nullable<int> PrepaidParkingVehicleFK { get; set; }
        
        /// <summary>
        /// These are fixed strings that do not depend on the instance's data.
        /// </summary>
        public string _ModelName { get { return "VehicleParking" ; } }
        public string _TableName { get { return "tbVehicleParking" ; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVehicleParking" ; } }
        #region Methods
        
        public override string ToString()
        {
            // Turns the pair list into readable text. For example, "EntryID=5&VehicleFK=3&"
            // becomes "EntryID: 5, VehicleFK: 3, ". Any "=" or "&" inside a value such as SysRef
            // is replaced as well.
            return this.ToStringUrlParameters().Replace("&", ", ").Replace("=", ": ").Replace("?", ""); ;
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents = true, so each set foreign key loads its related row from
            // the database before the text is built. A closing brace is always appended.
            return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", ": ").Replace("?", "{")+"}";
        }
        
        /// <summary>
        /// Writes every column in a fixed order as name=value pairs separated by "&amp;". A field
        /// that is left out still leaves its "&amp;", so EntryID=5, VehicleFK=0 gives
        /// "EntryID=5&amp;&amp;EntryTime=...". Dates use the current culture's ToString. With
        /// withParents, a set foreign key is replaced by the related row's own parameter string,
        /// which may load rows in turn.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                +""
                +(this.EntryID < 1 ? "" : "EntryID="+this.EntryID.ToString())+"&"
                +(this.VehicleFK < 1 ? "" : withParents 
                    ? "VehicleVehicleFK="+this.VehicleVehicleFK.ToStringUrlParameters(withParents)+"&"
                    : "VehicleFK="+this.VehicleFK.ToString())+"&"
                +(this.ParkingLocationFK < 1 ? "" : withParents 
                    ? "ParkingLocationParkingLocationFK="+this.ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents)+"&"
                    : "ParkingLocationFK="+this.ParkingLocationFK.ToString())+"&"
                +"EntryTime="+this.EntryTime.ToString()+"&"
                +(this.ExitTime == null ? "" : "ExitTime="+this.ExitTime.ToString())+"&"
                +(this.ParkingAttendantFK == null ? "" : withParents 
                    ? "ParkingAttendantParkingAttendantFK="+this.ParkingAttendantParkingAttendantFK.ToStringUrlParameters(withParents)+"&"
                    : "ParkingAttendantFK="+this.ParkingAttendantFK.ToString())+"&"
                +(this.ExpectedDurationFK == null ? "" : withParents 
                    ? "ExpectedDurationExpectedDurationFK="+this.ExpectedDurationExpectedDurationFK.ToStringUrlParameters(withParents)+"&"
                    : "ExpectedDurationFK="+this.ExpectedDurationFK.ToString())+"&"
                +(this.BillDetailsFK == null ? "" : withParents 
                    ? "BillDetailsBillDetailsFK="+this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)+"&"
                    : "BillDetailsFK="+this.BillDetailsFK.ToString())+"&"
                +(this.CreatedBy == null ? "" : "CreatedBy="+this.CreatedBy.ToString())+"&"
                +(this.CreatedOn == null ? "" : "CreatedOn="+this.CreatedOn.ToString())+"&"
                +(this.UpdatedBy == null ? "" : "UpdatedBy="+this.UpdatedBy.ToString())+"&"
                +(this.UpdatedOn == null ? "" : "UpdatedOn="+this.UpdatedOn.ToString())+"&"
                +"IsDeleted="+this.IsDeleted.ToString()+"&"
                +"SysRowVersion="+this.SysRowVersion.ToString()+"&"
                +(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef="+(this.SysRef)+"")+"&"
                +(this.PrepaidParkingVehicleFK == null ? "" : withParents 
                    ? "PrepaidParkingVehiclePrepaidParkingVehicleFK="+this.PrepaidParkingVehiclePrepaidParkingVehicleFK.ToStringUrlParameters(withParents)+"&"
                    : "PrepaidParkingVehicleFK="+this.PrepaidParkingVehicleFK.ToString())+"&"
                +""
                ;
        }
        
        /// <summary>
        /// Strips every "?" and "&amp;", so the pairs run together with no separator. For example,
        /// "EntryID=5&amp;VehicleFK=3&amp;" becomes "EntryID=5VehicleFK=3".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ""); ;
        }
        
        /// <summary>
        /// Loads the attachments whose VehicleParkingFK matches this EntryID. The filter must pass
        /// CRUD.IsFilterCondition, or a plain Exception is thrown before any SQL is built.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleParkingAttachment>> VehicleParkingAttachmentVehicleParkingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The filter is appended unchanged if it is empty or starts with " and " (lowercase,
            // leading space). Otherwise " and " is put in front, so "IsDeleted = 0" gives "...
            // WHERE VehicleParkingFK = '5' and IsDeleted = 0".
            string cmd = @"SELECT * FROM 0709.VehicleParkingAttachment WHERE VehicleParkingFK = '" + this.EntryID.ToString()+"'"+(string.IsNullOrEmpty(sqlFilter) || sqlFilter.StartsWith(" and ") ? sqlFilter : " and "+sqlFilter);
            return DTO.VehicleParkingAttachment_X(cmd);

        }
        #endregion
        
        [ForeignKey("VehicleFK")]
        [InverseProperty("VehicleParkingVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get                
            {
                // Queries only when VehicleFK is at least 1 and nothing is cached yet. If no row
                // is found, FirstOrDefault gives null, nothing is cached, and the next read
                // queries again. A row once cached stays in use even if VehicleFK is later
                // changed.
                return this.VehicleFK >= 1 
                    ? this._Vehicle == null 
                        ? this._Vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + this.VehicleFK.ToString()).FirstOrDefault()
                        : this._Vehicle
                    : null;
            }
        }private Vehicle _Vehicle;
        
        [ForeignKey("ParkingLocationFK")]
        [InverseProperty("VehicleParkingParkingLocationFKs")]
        public virtual ParkingLocation ParkingLocationParkingLocationFK
        {
            get                
            {
                // Same lazy load and cache as VehicleVehicleFK, keyed on ParkingLocationFK being
                // at least 1.
                return this.ParkingLocationFK >= 1 
                    ? this._ParkingLocation == null 
                        ? this._ParkingLocation = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID = " + this.ParkingLocationFK.ToString()).FirstOrDefault()
                        : this._ParkingLocation
                    : null;
            }
        }private ParkingLocation _ParkingLocation;
        
        [ForeignKey("ParkingAttendantFK")]
        [InverseProperty("VehicleParkingParkingAttendantFKs")]
        public virtual ParkingAttendant ParkingAttendantParkingAttendantFK
        {
            get                
            {
                // For this nullable key, only null skips the query, so a value of 0 still runs a
                // lookup. The result is cached on first success.
                return this.ParkingAttendantFK != null 
                    ? this._ParkingAttendant == null 
                        ? this._ParkingAttendant = DTO.ParkingAttendant_X("SELECT * FROM tbParkingAttendant WHERE EntryID = " + this.ParkingAttendantFK.ToString()).FirstOrDefault()
                        : this._ParkingAttendant
                    : null;
            }
        }private ParkingAttendant _ParkingAttendant;
        
        [ForeignKey("ExpectedDurationFK")]
        [InverseProperty("VehicleParkingExpectedDurationFKs")]
        public virtual ExpectedDuration ExpectedDurationExpectedDurationFK
        {
            get                
            {
                // Lazy load keyed on ExpectedDurationFK being non-null. It is cached only when a
                // row is found, and not reset when the key changes.
                return this.ExpectedDurationFK != null 
                    ? this._ExpectedDuration == null 
                        ? this._ExpectedDuration = DTO.ExpectedDuration_X("SELECT * FROM tbExpectedDuration WHERE EntryID = " + this.ExpectedDurationFK.ToString()).FirstOrDefault()
                        : this._ExpectedDuration
                    : null;
            }
        }private ExpectedDuration _ExpectedDuration;
        
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("VehicleParkingBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get                
            {
                // Lazy load keyed on BillDetailsFK being non-null. It is cached in _BillDetails
                // after the first row is found.
                return this.BillDetailsFK != null 
                    ? this._BillDetails == null 
                        ? this._BillDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault()
                        : this._BillDetails
                    : null;
            }
        }private BillDetails _BillDetails;
        
        [ForeignKey("PrepaidParkingVehicleFK")]
        [InverseProperty("VehicleParkingPrepaidParkingVehicleFKs")]
        public virtual PrepaidParkingVehicle PrepaidParkingVehiclePrepaidParkingVehicleFK
        {
            get                
            {
                // Lazy load keyed on PrepaidParkingVehicleFK being non-null, following the same
                // caching rule as the other navigation properties.
                return this.PrepaidParkingVehicleFK != null 
                    ? this._PrepaidParkingVehicle == null 
                        ? this._PrepaidParkingVehicle = DTO.PrepaidParkingVehicle_X("SELECT * FROM tbPrepaidParkingVehicle WHERE EntryID = " + this.PrepaidParkingVehicleFK.ToString()).FirstOrDefault()
                        : this._PrepaidParkingVehicle
                    : null;
            }
        }private PrepaidParkingVehicle _PrepaidParkingVehicle;
        
#region SP No parameters

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
                // If SysDataSP has not been set, the name is empty and the string begins "EXEC
                // @UserEntryID", which names no procedure.
                return "EXEC " + VehicleParking.SysDataSP + " " +
                    "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "" + "," +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + "," +
 
                    "@Search = " + "" + Utils.valNull(search) + "" + ", " +
                    "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + "," +
                    "@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + "";
        }

        public static string RowFirst(int id, string search = "")
        {
                return "EXEC " + VehicleParking.SysDataSP + " " +
                    "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "" + "," +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + "," +
 
                    "@Search = " + "" + Utils.valNull(search) + "" + ", " +
                // @ID
                    "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + "";
        }

        /// <summary>
        /// Produces exactly the same text as RowFirst for the same arguments. The procedure cannot
        /// tell which of the four Row methods built the call.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
                return "EXEC " + VehicleParking.SysDataSP + " " +
                    "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "" + "," +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + "," +
 
                    "@Search = " + "" + Utils.valNull(search) + "" + ", " +
                // @ID
                    "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + "";
        }

        /// <summary>
        /// Identical output to RowFirst and RowLast, with the id formatted in the invariant
        /// culture.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
                return "EXEC " + VehicleParking.SysDataSP + " " +
                    "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "" + "," +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + "," +
 
                    "@Search = " + "" + Utils.valNull(search) + "" + ", " +
                // @ID
                    "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + "";
        }
        
        /// <summary>
        /// Identical output to the other Row methods, so moving forward or back depends on how the
        /// caller uses the id it passes.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
                return "EXEC " + VehicleParking.SysDataSP + " " +
                    "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "" + "," +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + "," +
 
                    "@Search = " + "" + Utils.valNull(search) + "" + ", " +
                // @ID
                    "@ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + "";
        }
#endregion
        /// <summary>
        /// Static and shared by every VehicleParking. Nothing here gives it a value, so it must be
        /// assigned before any builder above is used.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
