/*
 * Represents one row of dbo.tbGarvaliaQuery: a query with its time, latitude, longitude, street
 * name and audit fields, whose QueriedBy and QueryFor keys point to a device and a vehicle. The
 * two parent properties load those rows through DTO on first use and keep them in private fields.
 * ToStringUrlParameters builds a quoted, ampersand-separated text of all fields, which ToString,
 * ToStringJson and ToStringUrl each rewrite differently. The static methods build Exec commands
 * for the procedure named in the static SysDataSP, which every caller shares.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbGarvaliaQuery", Schema = "dbo")]
    public class GarvaliaQuery
    {
      
        //Model
        public int EntryID { get; set; }
        public int QueriedBy { get; set; }
        public int QueryFor { get; set; }
        public DateTime QueryTime { get; set; }
        public decimal Lat { get; set; }
        public decimal Lng { get; set; }
        public string GoogleStreetName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        //Parent references
        private GarvaliaDevice _GarvaliaDeviceQueriedBy;

        /// <summary>
        /// Cache for the QueryFor parent; once filled, the getter returns it on every read without
        /// another query.
        /// </summary>
        private GarvaliaVehicle _GarvaliaVehicleQueryFor;

        	  //sys Attributes
	  public string _ModelName { get { return "GarvaliaQuery"; } }
	  public string _TableName { get { return "tbGarvaliaQuery"; } }

	  	  //Select
	  private static string _SysDataSP = "Search_tbGarvaliaQuery";
	  public string _SelectSQL { get { return "Select_tbGarvaliaQuery"; } }
	 	  		  /// <summary>
	 	  		  /// Static, so setting it changes the procedure used by ALL and every Row method
	 	  		  /// for the whole process, not just for one instance.
	 	  		  /// </summary>
	 	  		  public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
      

       
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("'", "´").Replace("/*-*/", "'").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default. The last replacement turns any &#59 amp left by the
            // step before it into &amp;, so a text holding ; amp ends up as &amp;.
            return ToStringUrlParameters(withParents).Replace("'", "´").Replace("/*-*/", "'").Replace("<", ":").Replace("; ", "&#59 ").Replace("&#59 amp", "&amp;");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key values below 1 count as missing: an EntryID of 0 is written as EntryID=NULL&,
            // while QueriedBy or QueryFor below 1 are left out entirely. A Lat or Lng of exactly 0
            // is also written as NULL. With withParents true, the parent's own text is nested and
            // closed by /~/, so the parent row must exist. Dates and decimals use the current
            // culture.
            return "'" +
                            (EntryID < 1 ? "EntryID=NULL&" : "EntryID=" + EntryID.ToString() + "&") +
                            (QueriedBy < 1 ? "" : withParents == false ? "QueriedBy=" + QueriedBy.ToString() + "&" : "GarvaliaDeviceQueriedBy=" + GarvaliaDeviceQueriedBy.ToStringUrlParameters(withParents) + "/~/&") +
                            (QueryFor < 1 ? "" : withParents == false ? "QueryFor=" + QueryFor.ToString() + "&" : "GarvaliaVehicleQueryFor=" + GarvaliaVehicleQueryFor.ToStringUrlParameters(withParents) + "/~/&") +
                            "QueryTime='" + QueryTime + "&" +
			  (Lat == 0 ? "Lat=NULL&" : "Lat=" + Lat.ToString() + "&") +
			  (Lng == 0 ? "Lng=NULL&" : "Lng=" + Lng.ToString() + "&") +
			  (string.IsNullOrEmpty(GoogleStreetName) ? "GoogleStreetName=NULL&" : "GoogleStreetName=" + GoogleStreetName + "&") +
			  (CreatedBy == null ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
			  (CreatedOn == null ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
			  (UpdatedBy == null ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
			  (UpdatedOn == null ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
			  "IsDeleted='" + IsDeleted.ToString() + "'&" +
			  "SysRowVersion='" + SysRowVersion.ToString() + "&" +
			  (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL&" : "SysRef='" + SysRef + "&") +
			  "'";
        }
        public string ToStringUrl()
        {
            // Removes quotes, markers and ampersands, so the fields run together, for example
            // EntryID=7QueriedBy=3 with no separator.
            return ToStringUrlParameters(false).Replace("'", "").Replace("/*-*/", "").Replace("&", "");
        }
      
        [ForeignKey("QueriedBy")]
        [InverseProperty("GarvaliaQueryQueriedBys")]
        public virtual GarvaliaDevice GarvaliaDeviceQueriedBy
        {
            get
            {
                // A key below 1 returns null without touching the database.
                if (QueriedBy < 1)
                {
                    return null;
                }
                // Only a found row is cached. When the SELECT returns nothing, FirstOrDefault
                // yields null, and each later read runs the query again.
                return _GarvaliaDeviceQueriedBy ?? (_GarvaliaDeviceQueriedBy =
                (DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID=" + QueriedBy.ToString())).FirstOrDefault());
            }
        }

        [ForeignKey("QueryFor")]
        [InverseProperty("GarvaliaQueryQueryFors")]
        public virtual GarvaliaVehicle GarvaliaVehicleQueryFor
        {
            get
            {
                if (QueryFor < 1)
                {
                    return null;
                }
                // Same rule as the device parent: the row is cached once found, and the query runs
                // again on each read while no row is found.
                return _GarvaliaVehicleQueryFor ?? (_GarvaliaVehicleQueryFor =
                (DTO.GarvaliaVehicle_X("SELECT * FROM tbGarvaliaVehicle WHERE EntryID=" + QueryFor.ToString())).FirstOrDefault());
            }
        }

        // End Parent references

        #region Controller Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Paging numbers use the invariant culture, so a pageNo of 2 and a pageSize of 25 add
            // 'PageNo', 2, 'PageSize', 25.
            return "Exec " + SysDataSP + " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "', 'Search', " + Utils.valNull(search) + ", 'PageNo', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", 'PageSize', " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The id is passed as FirstID alongside the search text; RowLast below sends it as
            // LastID instead.
            return "Exec " + SysDataSP + " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "', 'Search', " + Utils.valNull(search) + ", 'FirstID', " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "', 'Search', " + Utils.valNull(search) + ", 'LastID', " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "', 'Search', " + Utils.valNull(search) + ", 'CurrentID', " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "', 'Search', " + Utils.valNull(search) + ", 'CurrentID', " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endregion
      
    }
}
