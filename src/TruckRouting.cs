/*
 * Maps one row of tbTruckRouting, linking a waste truck, a street address and an optional driver
 * to an arrival time and an optional departure time. One string builder produces the
 * URL-parameter, compact and JSON-like serializations. When parents are requested, the builder
 * reads lazily loaded parent objects, which are fetched through DTO queries and cached in private
 * fields. The static methods only compose EXEC text for the shared stored procedure, stamped with
 * the current session's user and session id.
 */
using System.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Truck routing through the depos
    /// </summary>
    [Table(name: "tbTruckRouting", Schema = "dbo")]
    public class TruckRouting
    {
        /// <summary>
        /// Shared by every query builder below as the name of the procedure that is called.
        /// Changing it redirects ALL and all row navigation at once.
        /// </summary>
        private static string SysDataSP = "spTruckRouting";

        //Model
        public string _ModelName
        {
            get { return "TruckRouting"; }
        }
        public string _TableName
        {
            get { return "tbTruckRouting"; }
        }
        public string _SelectSQL
        {
            get
            {
                // Lists every mapped column with no filter. A new column must be added here and in
                // ToStringUrlParameters to stay in step with the properties.
                return "SELECT tbTruckRouting.EntryID, tbTruckRouting.WasteTruckFK, tbTruckRouting.AddressStreetFK, tbTruckRouting.ArrivalDateTime, tbTruckRouting.DepartureDateTime, tbTruckRouting.DriverFK, tbTruckRouting.CreatedBy, tbTruckRouting.CreatedOn, tbTruckRouting.UpdatedBy, tbTruckRouting.UpdatedOn, tbTruckRouting.IsDeleted, tbTruckRouting.SysRef, tbTruckRouting.SysRowVersion FROM tbTruckRouting";
            }
        }

        //Properties
        [Required()]
        public int EntryID { get; set; }
        /// <summary>
        /// Hidden from Newtonsoft serialization, so only the hand-built strings below expose the
        /// raw key.
        /// </summary>
        [JsonIgnore()]
        [Required()]
        public int WasteTruckFK { get; set; }
        [JsonIgnore()]
        [Required()]
        public int AddressStreetFK { get; set; }
        [Required()]
        public DateTime ArrivalDateTime { get; set; }
        [Nullable()]
        public DateTime? DepartureDateTime { get; set; }
        /// <summary>
        /// DefaultValue is metadata only; a new instance still holds null, meaning no driver. A
        /// stored 0 still counts as a value, because only HasValue is tested.
        /// </summary>
        [JsonIgnore()]
        [DefaultValue(0),Nullable()]
        public int? DriverFK { get; set; }
        [Nullable()]
        public int? CreatedBy { get; set; }
        [Nullable()]
        public DateTime? CreatedOn { get; set; }
        [Nullable()]
        public int? UpdatedBy { get; set; }
        [Nullable()]
        public DateTime? UpdatedOn { get; set; }
        [Required()]
        public bool IsDeleted { get; set; }
        [Required()]
        public long SysRowVersion { get; set; }
        [Nullable()]
        public string SysRef { get; set; }

        #region Serializer
        /// <summary>
        /// Strips every double quote from the parameter string. The leading ampersand stays, so
        /// EntryID 0 gives "&amp;EntryID=null&amp;...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"&""", @"&").Replace(@"""""",@"")
                .Replace(@"""", ""); // Formatted as URL parameters(compact)
        }

        /// <summary>
        /// Defaults to withParents true, so each set foreign key is replaced by its parent's own
        /// parameter string, and this can load parents from the database. The quote, colon and
        /// brace replacements act only on such characters already inside values, since the builder
        /// emits none itself.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"&""", @"&").Replace(@"""""", @"")
                .Replace(@":""", @""":").Replace(@"""{", @"{").Replace(@"}""", @"}"); // Formatted as Json
        }

        /// <summary>
        /// The rules differ per field. EntryID below 1 is written as EntryID=null. WasteTruckFK and
        /// AddressStreetFK below 1, and a null DriverFK, are left out entirely. Other null fields
        /// are written as =null. Values use default ToString, so dates and booleans follow the
        /// current culture. Example: EntryID 7, WasteTruckFK 0 and AddressStreetFK 4 without
        /// parents give "&amp;EntryID=7&amp;AddressStreetFK=4&amp;ArrivalDateTime=...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "" + "&" + ((this.EntryID < 1)? @"EntryID=null" : @"EntryID="+this.EntryID + "" + "") +
        (this.WasteTruckFK < 1 ? "" : withParents ? @"" + "&WasteTruckWasteTruckFK=" + this.WasteTruckWasteTruckFK.ToStringUrlParameters(withParents)  + "" + "" : @"" + "&WasteTruckFK="+this.WasteTruckFK + "" + "" ) +
        (this.AddressStreetFK < 1 ? "" : withParents ? @"" + "&AddressStreetAddressStreetFK=" + this.AddressStreetAddressStreetFK.ToStringUrlParameters(withParents)  + "" + "" : @"" + "&AddressStreetFK="+this.AddressStreetFK + "" + "" ) +
        "" + "&" + "ArrivalDateTime="+this.ArrivalDateTime + "" +
        (!this.DepartureDateTime.HasValue ? "&DepartureDateTime=null" : "" + "&" + "DepartureDateTime="+this.DepartureDateTime + "" +"") +
        (!this.DriverFK.HasValue 
        ? "" 
        : withParents 
            ? @"" + "&DrivingLicenseDriverFK=" + this.DrivingLicenseDriverFK.ToStringUrlParameters(withParents) + "" + "" 
            : @"" + "&DriverFK=" + this.DriverFK + "" + ""
        ) +
        (!this.CreatedBy.HasValue ? "&CreatedBy=null" : "" + "&" + "CreatedBy="+this.CreatedBy + "" +"") +
        (!this.CreatedOn.HasValue ? "&CreatedOn=null" : "" + "&" + "CreatedOn="+this.CreatedOn + "" +"") +
        (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : "" + "&" + "UpdatedBy="+this.UpdatedBy + "" +"") +
        (!this.UpdatedOn.HasValue ? "&UpdatedOn=null" : "" + "&" + "UpdatedOn="+this.UpdatedOn + "" +"") +
        "" + "&" + "IsDeleted="+this.IsDeleted + "" +
        "" + "&" + "SysRowVersion="+this.SysRowVersion + "" +
        (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=null" : "" + "&" + "SysRef="+this.SysRef + "" +"") +
        ""
        ;
        }

        /// <summary>
        /// Removing every ampersand runs the pairs together, as in "EntryID=7AddressStreetFK=4...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(@"&","").Replace(@"""",@"").Replace(@"""",@""); //For Urls
        }
        #endregion

        #region Serialize all children subobjects
        /// <summary>
        /// Holds the loaded truck after the first successful read. It is never reset, so changing
        /// WasteTruckFK afterwards still returns the earlier truck.
        /// </summary>
        private WasteTruck WasteTruckWasteTruckFK_i = null;

        /// <summary>
        /// Getter-only navigation paired with the TruckRoutingWasteTruckFKs collection on the truck
        /// side.
        /// </summary>
        [ForeignKey("WasteTruckFK"), InverseProperty("TruckRoutingWasteTruckFKs")]
        public virtual WasteTruck WasteTruckWasteTruckFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first matching row is
                // used. When no row matches, null is stored, and ?? then queries again on every
                // later read.
                return (WasteTruckFK < 1)
                    ? null
                    : WasteTruckWasteTruckFK_i
                      ?? (WasteTruckWasteTruckFK_i = DTO.WasteTruck_X("SELECT * FROM tbWasteTruck WHERE EntryID=" + WasteTruckFK).FirstOrDefault());
            }
        }
        #endregion

        #region Serialize all children subobjects
        /// <summary>
        /// Cache for the street, with the same lifetime as the truck cache.
        /// </summary>
        private AddressStreet AddressStreetAddressStreetFK_i = null;

        [ForeignKey("AddressStreetFK"), InverseProperty("TruckRoutingAddressStreetFKs")]
        public virtual AddressStreet AddressStreetAddressStreetFK
        {
            get
            {
                // Same pattern as the truck: no query for keys below 1, and a miss is retried on
                // each read.
                return (AddressStreetFK < 1)
                    ? null
                    : AddressStreetAddressStreetFK_i
                      ?? (AddressStreetAddressStreetFK_i = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + AddressStreetFK).FirstOrDefault());
            }
        }
        #endregion

        #region Serialize all children subobjects
        /// <summary>
        /// Cache for the driver's licence row, filled on first access while DriverFK has a value.
        /// </summary>
        private DrivingLicense DrivingLicenseDriverFK_i = null;

        [ForeignKey("DriverFK"), InverseProperty("TruckRoutingDriverFKs")]
        public virtual DrivingLicense DrivingLicenseDriverFK
        {
            get
            {
                // Keyed on HasValue alone, so a DriverFK of 0 still runs the lookup with
                // EntryID=0.
                return (!DriverFK.HasValue)
                    ? null
                    : DrivingLicenseDriverFK_i
                      ?? (DrivingLicenseDriverFK_i = DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID=" + DriverFK).FirstOrDefault());
            }
        }
        #endregion

        #region Queries
        //ALL (SEARCH)
        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
            // Page number and size are formatted with the invariant culture so the digits never
            // pick up local formatting. The defaults ask for page 1 of 25 rows, and valNull
            // renders the search text.
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ALL'"
                + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW FIRST
        public static string RowFirst(int id, string search = "")
        {
            // The four row navigation builders differ only in @action. Each passes the given id
            // and search text, and the procedure decides which row to return.
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_FIRST'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW LAST
        public static string RowLast(int id, string search = "")
        {
            // Same shape as RowFirst, with the action ROW_LAST.
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_LAST'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW PREVIOUS
        public static string RowPrevious(int id, string search = "")
        {
            // Same shape as RowFirst, with the action ROW_PREVIOUS.
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_PREVIOUS'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW NEXT
        public static string RowNext(int id, string search = "")
        {
            // Same shape as RowFirst, with the action ROW_NEXT.
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_NEXT'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endregion //End queries
    } //EoF class
} //EoF namespace
