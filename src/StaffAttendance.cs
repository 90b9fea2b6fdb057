namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
	using System.Threading.Tasks;
	using System.Data.Common;
    using System.Globalization;
	
	[System.ComponentModel.DataAnnotations.Schema.Table("tbStaffAttendance", Schema = "dbo")] 
    public partial class StaffAttendance
    {
        public StaffAttendance()
        {
		 }

		public string _ModelName { get { return "StaffAttendance"; } }    //  Do not translate 
		public string _TableName { get { return "tbStaffAttendance"; } }       //  Do not translate 
		/// <summary>
		/// Lists the same columns, in the same order, as the static SelectSQL further down, so a
		/// change to one needs the same change to the other.
		/// </summary>
		public string _SelectSQL { get { return "select EntryID, TagId, DeviceID, NfcCardFK, UserDeviceFK, GoogleStreetName, Lat, Lng, EntryTime, ExitTime, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbStaffAttendance"; } }     //  Do not translate 

        public override string ToString()
        {
            // Each "&" becomes a line break, so every emitted field sits on its own line; for
            // example "?EntryID=5&TagId=A&" turns into "?EntryID=5", "TagId=A" and a trailing
            // empty line.
            return ToStringUrlParameters().Replace("&", "\r\n").Replace("?", "?").Replace("&", "");
        }
		
		public string ToStringJson(bool withParents = true)
        {
            // Because withParents defaults to true here, any set foreign key causes the linked
            // card or device to be loaded, which may run a query, and its own fields are nested in
            // the text.
            return ToStringUrlParameters(withParents).Replace("&", "\r\n").Replace("?", "?").Replace("=", "   =   ").Replace("{", "{ ").Replace("}", " }");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 and empty strings are left out, null nullable fields and an empty
            // SysRef write a bare "undefined&" with no name, and EntryTime, IsDeleted and
            // SysRowVersion are always written. Dates and decimals use the current culture's
            // formatting. With withParents, a set key is written as "NfcCardFK@NfcCardNfcCardFK="
            // followed by the parent's own parameter string and ends with ";" instead of "&".
            return "?" +
				(this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") +
				(string.IsNullOrEmpty(this.TagId) ? "" : "TagId=" + this.TagId + "&") +
				(string.IsNullOrEmpty(this.DeviceID) ? "" : "DeviceID=" + this.DeviceID + "&") +
				(this.NfcCardFK == null ? "": (withParents ? "NfcCardFK@NfcCardNfcCardFK=" + this.NfcCardNfcCardFK.ToStringUrlParameters(withParents) + ";": "NfcCardFK=" + this.NfcCardFK + "&")) +
				(this.UserDeviceFK == null ? "": (withParents ? "UserDeviceFK@UserDeviceUserDeviceFK=" + this.UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + ";": "UserDeviceFK=" + this.UserDeviceFK + "&")) +
				(string.IsNullOrEmpty(this.GoogleStreetName) ? "" : "GoogleStreetName=" + this.GoogleStreetName + "&") +
				(this.Lat == null ? "undefined&" : "Lat=" + this.Lat + "&") +
				(this.Lng == null ? "undefined&" : "Lng=" + this.Lng + "&") +
				 "EntryTime=" + this.EntryTime + "&" +
				(this.ExitTime == null ? "undefined&" : "ExitTime=" + this.ExitTime + "&") +
				(this.CreatedBy == null ? "undefined&" : "CreatedBy=" + this.CreatedBy + "&") +
				(this.CreatedOn == null ? "undefined&" : "CreatedOn=" + this.CreatedOn + "&") +
				(this.UpdatedBy == null ? "undefined&" : "UpdatedBy=" + this.UpdatedBy + "&") +
				(this.UpdatedOn == null ? "undefined&" : "UpdatedOn=" + this.UpdatedOn + "&") +
				 "IsDeleted=" + this.IsDeleted + "&" +
				 "SysRowVersion=" + this.SysRowVersion + "&" +
				(string.IsNullOrEmpty(this.SysRef) ? "undefined&" : "SysRef=" + this.SysRef + "&") +
				""
				;
		}

		static string SelectSQL = "select EntryID, TagId, DeviceID, NfcCardFK, UserDeviceFK, GoogleStreetName, Lat, Lng, EntryTime, ExitTime, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbStaffAttendance";

		public string ToStringUrl()
        {
            // Dropping "?" and every "&" runs the pairs together with no separator; for example
            // "?EntryID=5&TagId=A&" becomes "EntryID=5TagId=A".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

	   #region Behaviors

          public virtual async Task<System.Collections.Generic.ICollection<Models.StaffAttendanceAttachment>> StaffAttendanceAttachmentStaffAttendanceFKs(string sqlFilter = "")
          {
               string sqlFilterOK = "";
				if (!string.IsNullOrEmpty(sqlFilter)) 
				{
					 // A non-empty caller filter is inserted verbatim and joined with " and ", so
					 // "IsDeleted=0" with EntryID 12 yields "where IsDeleted=0 and
					 // StaffAttendanceFK=12".
					 sqlFilterOK = sqlFilter
					 + " and ";
				}
				return DTO.StaffAttendanceAttachment_X("select * from tbStaffAttendanceAttachment where " + sqlFilterOK + "StaffAttendanceFK=" + this.EntryID);
          }

	      #region Refs
          /// <summary>
          /// Holds the loaded card; it stays null until the getter first finds a row.
          /// </summary>
          private NfcCard NfcCardNfcCardFK_field;
          [System.ComponentModel.DataAnnotations.Schema.InverseProperty("StaffAttendanceNfcCardFKs")]
          [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NfcCardFK")]
          public virtual NfcCard NfcCardNfcCardFK
          {
          get
          {
               // With no key set, null is returned without a query and without reading or clearing
               // the cache.
               if (NfcCardFK == null) {
                    return null;
               }
                 if (this.NfcCardNfcCardFK_field == null)
                 {
                     // Only the first matching row is kept. If none is found the field stays null,
                     // so every later read queries again. Once a card is cached, changing
                     // NfcCardFK does not reload it.
                     this.NfcCardNfcCardFK_field = DTO.NfcCard_X("select * from tbNfcCard where EntryID=" + NfcCardFK).FirstOrDefault();
                 }
                 return this.NfcCardNfcCardFK_field;
          }
          }
		  
          /// <summary>
          /// Holds the loaded device; it is filled and reused just like the card cache above.
          /// </summary>
          private UserDevice UserDeviceUserDeviceFK_field;
          [System.ComponentModel.DataAnnotations.Schema.InverseProperty("StaffAttendanceUserDeviceFKs")]
          [System.ComponentModel.DataAnnotations.Schema.ForeignKey("UserDeviceFK")]
          public virtual UserDevice UserDeviceUserDeviceFK
          {
          get
          {
               if (UserDeviceFK == null) {
                    return null;
               }
                 if (this.UserDeviceUserDeviceFK_field == null)
                 {
                     // Follows the same rules as the card lookup: one query, the first row kept,
                     // and a retry on each read while no row has been found.
                     this.UserDeviceUserDeviceFK_field = DTO.UserDevice_X("select * from tbUserDevice where EntryID=" + UserDeviceFK).FirstOrDefault();
                 }
                 return this.UserDeviceUserDeviceFK_field;
          }
          }
          #endregion Refs
         #endregion Behaviors

        #region Custom Methods
        /// <summary>
		///  Get All rows Stored Procedure SQL synatx
		/// 
        ///   All rows Stored Procedure SQL synatx
		/// 
        /// </summary> 
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Arguments go in this order: user id, the quoted session id, the search text after
			// valNull, then the page number and page size. The numbers use invariant culture, so
			// for example page 2 of 25 always ends in "2, 25".
			return "exec " + SysDataSP + ".Sp_StaffAttendance_Grid " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")+ ", " +
                MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                MyCode.Utils.valNull(search) + ", " +
                pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(CultureInfo.InvariantCulture);
		}

        /// <summary>
		///  Get first Row Stored Procedure SQL synatx
		/// 
        ///   First Row Stored Procedure SQL synatx
		/// 
        /// </summary> 
		public static string RowFirst(int id, string search = "")
		{
			// Instead of paging values, the row id is the fourth argument, joined by "," with no
			// following space.
			return "exec " + SysDataSP + ".Sp_StaffAttendance_Grid " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                MyCode.Utils.valNull(search) + "," +
				id.ToString(CultureInfo.InvariantCulture);
		}

        /// <summary>
		///  Get Last Row Stored Procedure SQL synatx
		/// 
        ///   Last Row Stored Procedure SQL synatx
		/// 
        /// </summary> 
		public static string RowLast(int id, string search = "")
		{
			// Builds text identical to RowFirst for the same id and search, so the caller decides
			// which row is meant through the id it passes.
			return "exec " + SysDataSP + ".Sp_StaffAttendance_Grid " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                MyCode.Utils.valNull(search) + "," +
				id.ToString(CultureInfo.InvariantCulture);
		}

        /// <summary>
		///  Get Previous Row Stored Procedure SQL synatx
		/// 
        ///   Previous Row Stored Procedure SQL synatx
		/// 
        /// </summary> 
		public static string RowPrevious(int id, string search = "")
		{
			// Builds the same command as RowFirst and RowLast; only the id the caller supplies
			// sets the position.
			return "exec " + SysDataSP + ".Sp_StaffAttendance_Grid " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                MyCode.Utils.valNull(search) + "," +
				id.ToString(CultureInfo.InvariantCulture);
		}

        /// <summary>
		///  Get Next Row Stored Procedure SQL synatx
		/// 
        ///   Next Row Stored Procedure SQL synatx
		/// 
        /// </summary> 
        public static string RowNext(int id, string search = "")
		{
			// Builds the same command as the other row builders, using the id and search passed
			// in.
			return "exec " + SysDataSP + ".Sp_StaffAttendance_Grid " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
                MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " +
                MyCode.Utils.valNull(search) + "," +
				id.ToString(CultureInfo.InvariantCulture);
		}
 
	    #endregion Custom Methods
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public string DeviceID { get; set; }
	    /// <summary>
	    /// Values below 1 are treated as unset when formatting, and this is the key matched by
	    /// StaffAttendanceFK in the attachment query.
	    /// </summary>
	    public int EntryID { get; set; }
	    public DateTime EntryTime { get; set; }
	    public DateTime? ExitTime { get; set; }
	    public string GoogleStreetName { get; set; }
	    public bool IsDeleted { get; set; }
	    public decimal? Lat { get; set; }
	    public decimal? Lng { get; set; }
	    /// <summary>
	    /// While this is null the card getter returns null, and formatting leaves the key out
	    /// entirely.
	    /// </summary>
	    public int? NfcCardFK { get; set; }
	    public string SysRef { get; set; }
	    public long SysRowVersion { get; set; }
	    public string TagId { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	    /// <summary>
	    /// While this is null the device getter returns null, and formatting leaves the key out
	    /// entirely.
	    /// </summary>
	    public int? UserDeviceFK { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
