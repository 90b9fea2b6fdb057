/*
 * Maps one row of dbo.tbPrepaidParkingZone to an object, renders it as text, and builds SQL text
 * for reading zone rows. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and reshape its output with chained string replacements. The three child
 * loaders build a SELECT filtered by this record's EntryID and the session's TenantID, then await
 * DTO to run it. The static ALL and Row* methods only return exec statements for the stored
 * procedure named by the shared SysDataSP value, stamped with the session's user and session IDs;
 * they run nothing themselves.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema; 
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    /// <summary>
    /// Ties the class to the tbPrepaidParkingZone table in the dbo schema; by entity-mapping
    /// convention each property maps to the column of the same name.
    /// </summary>
    [Table("tbPrepaidParkingZone", Schema = "dbo")]
    public class PrepaidParkingZone
    {
        public PrepaidParkingZone()
        {
        } 
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process; the
        /// ALL and Row* builders read it, and setting it through SysDataSP redirects all of them at
        /// once.
        /// </summary>
        static string _SysDataSP = "spSysTables";

        /// <summary>
        /// The database assigns this identity value on insert, so an unsaved object holds 0, which
        /// ToStringUrlParameters renders as an empty EntryID.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Id")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } 
        
        /// <summary>
        /// Validation requires a zone name of at most 50 characters; ColourCode and Notes below are
        /// optional, limited to 50 and 150 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = @"Zone Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ZoneName { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Colour Code")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ColourCode { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } 
        
        /// <summary>
        /// Shown and edited as a date only, formatted as a two-digit day, abbreviated month name
        /// and four-digit year in both display and edit mode.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = @"Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get; set; } 
        
        /// <summary>
        /// Rendered as a hidden form field, so the value travels back with posted edits without
        /// being shown.
        /// </summary>
        [System.Web.Mvc.HiddenInput()]
        [System.ComponentModel.DataAnnotations.Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Fixed names for the model and table, plus a select-all statement with no WHERE clause,
        /// readable from any instance.
        /// </summary>
        public string _ModelName { get { return @"PrepaidParkingZone"; } }

        public string _TableName { get { return @"tbPrepaidParkingZone"; } }

        public string _SelectSQL { get { return @"SELECT * FROM tbPrepaidParkingZone"; } }

        /// <summary>
        /// This method returns a property in compelete URL string form
        /// </summary>
        /// <returns>Complete of the PrepaidParkingZone object</returns>
        public override string ToString()
        {
            // Strips the leading "PrepaidParkingZone?" and every apostrophe, so EntryID 5 and
            // ZoneName North give "EntryID=5&ZoneName=North&ColourCode=&..."; apostrophes inside
            // values are removed too. The middle replacement only acts if some value contains
            // "PrepaidParkingZone/".
            return ToStringUrlParameters(false).Replace(@"PrepaidParkingZone?", @"").Replace(@"PrepaidParkingZone/", @"PrepaidParkingZone?").Replace(@"'", "");
        }
        
        /// <summary>
        /// This method converts the PrepaidParkingZone object to a JSON string 
        /// </summary>
        /// <param name="withParents">Either returns associated records from Parent tables that are associated to the current record</param>
        /// <returns>Returns a PrepaidParkingZone object in a JSON string format</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Turns the query string into key:value pairs by swapping & for commas, = for colons
            // and apostrophes for double quotes, giving EntryID:"5",ZoneName:"North",... Any &, =
            // or apostrophe inside a value is swapped as well.
            return ToStringUrlParameters(withParents).Replace(@"PrepaidParkingZone?", "").Replace(@"PrepaidParkingZone/", @"PrepaidParkingZone?").Replace(@"&" , ",").Replace(@"=", ":").Replace(@"'", "\"");
        }

        /// <summary>
        /// This method returns a query string (URL parameters) of the current PrepaidParkingZone object that can be appended to a destination URL.
        /// </summary>
        /// <param name="withParents">Either return URL string with parent records associated</param>
        /// <returns>Returns a URL string parameter format of all the properties of this PrepaidParkingZone object</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every property is always emitted in a fixed order, each value wrapped in
            // apostrophes; null or empty values, and an EntryID below 1, become ''. Dates use the
            // current culture's DateTime.ToString and IsDeleted renders as True or False. Values
            // are inserted without URL encoding.
            return @"PrepaidParkingZone?"
            + (EntryID < 1 ? @"EntryID=''" : @"EntryID='" + EntryID.ToString() + @"'")
            + (string.IsNullOrEmpty(ZoneName) ? @"&ZoneName=''" : @"&ZoneName='" + ZoneName + @"'")
            + (string.IsNullOrEmpty(ColourCode) ? @"&ColourCode=''" : @"&ColourCode='" + ColourCode + @"'")
            + (string.IsNullOrEmpty(Notes) ? @"&Notes=''" : @"&Notes='" + Notes + @"'")
            + (CreatedBy == null ? @"&CreatedBy=''" : @"&CreatedBy='" + CreatedBy.ToString() + @"'")
            + (CreatedOn == null ? @"&CreatedOn=''" : @"&CreatedOn='" + CreatedOn.ToString() + @"'")
            + (UpdatedBy == null ? @"&UpdatedBy=''" : @"&UpdatedBy='" + UpdatedBy.ToString() + @"'")
            + (UpdatedOn == null ? @"&UpdatedOn=''" : @"&UpdatedOn='" + UpdatedOn.ToString() + @"'")
            + @"&IsDeleted='" + IsDeleted.ToString() + @"'"
            + @"&SysRowVersion='" + SysRowVersion.ToString() + @"'"
            + @""; 
        }

        /// <summary>
        /// This method returns a query string (URL parameters) of the current PrepaidParkingZone object that can be appended to a destination URL.
        /// The return format is similar to ToString() override but without the URL prefixes.
        /// </summary>
        /// <returns>Returns a URL string parameter format of all the properties of this PrepaidParkingZone object</returns>
        public string ToStringUrl()
        {
            // Same as ToString but also drops any "PrepaidParkingZone/" text instead of turning it
            // into a "?" prefix.
            return ToStringUrlParameters(false).Replace(@"PrepaidParkingZone?", "").Replace(@"PrepaidParkingZone/", "").Replace(@"'", "");
        }

        /// <summary>
        /// This method returns one or more child records associated to the current PrepaidParkingZone object
        /// </summary>
        /// <param name="sqlFilter">Optional custom SQL clauses</param>
        /// <returns>Returns a collection one more child ParkingZoneCoverage objects</returns>
        public virtual async Task<ICollection<ParkingZoneCoverage>> ParkingZoneCoveragePrepaidParkingZoneFKs(string sqlFilter = "")
        {
            // Loads coverages whose ZoneID equals this EntryID within the session tenant.
            // sqlFilter is spliced after the tenant condition and before ORDER BY CoverageName, so
            // it must begin with a connector such as AND and cannot carry its own ORDER BY.
            return await DTO.ParkingZoneCoverage(@"SELECT * FROM tbParkingZoneCoverage WHERE ZoneID = '" + EntryID + @"' AND TenantID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.TenantID) + @"' " + sqlFilter + @" ORDER BY CoverageName"); 
        }

        /// <summary>
        /// This method returns one or more child records associated to the current PrepaidParkingZone object
        /// </summary>
        /// <param name="sqlFilter">Optional custom SQL clauses</param>
        /// <returns>Returns a collection one more child ParkingZoneRate objects</returns>
        public virtual async Task<ICollection<ParkingZoneRate>> ParkingZoneRatePrepaidParkingZoneFKs(string sqlFilter = "")
        {
            // Same tenant and ZoneID filter as the coverage loader but with no ORDER BY, so
            // sqlFilter may add one and row order is otherwise up to the database.
            return await DTO.ParkingZoneRate(@"SELECT * FROM tbParkingZoneRate WHERE ZoneID = '" + EntryID + @"' AND TenantID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.TenantID) + @"' " + sqlFilter + @" "); 
        }

        /// <summary>
        /// This method returns one or more child records associated to the current PrepaidParkingZone object
        /// </summary>
        /// <param name="sqlFilter">Optional custom SQL clauses</param>
        /// <returns>Returns a collection one more child PrepaidParking objects</returns>
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingPrepaidParkingZoneFKs(string sqlFilter = "")
        {
            // Child prepaid parkings link through ZoneEntryID, not ZoneID; sqlFilter is appended
            // last, as in the rate loader.
            return await DTO.PrepaidParking(@"SELECT * FROM tbPrepaidParking WHERE ZoneEntryID = '" + EntryID + @"' AND TenantID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.TenantID) + @"' " + sqlFilter + @" "); 
        }

        /// <summary>
        /// The getter is private, so only this class reads the procedure name, while any caller may
        /// replace the shared value.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        /// <summary>
        /// This returns a SQL query to retrieve up to 25 records of the PrepaidParkingZone table.
        /// </summary>
        /// <param name="search">Search or filter string on one or multiple fields</param>
        /// <param name="pageNo">The page number (i.e. 1 = first page, 2 = second page)</param>
        /// <param name="pageSize">The number of rows/records to return for each page (i.e. 25 records)</param>
        /// <returns>Returns a SQL query.</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds an exec call passing the session's user and session IDs quoted, the valNull
            // result for search as @ModuleID inserted without added quotes, and paging numbers in
            // invariant culture; pageNo 2 with pageSize 25 adds "@PageNumber = 2, @PageSize = 25".
            return @"exec " + SysDataSP + @" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"', @ModuleID = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get the first record in the table
        /// </summary>
        /// <param name="id">The Current record EntryID</param>
        /// <param name="search">Search or filter string</param>
        /// <returns>Returns a SQL query.</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Identical prefix to ALL but without paging; the @GoTo token and the current id are
            // passed, and the stored procedure decides which row to return.
            return @"exec " + SysDataSP + @" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"', @ModuleID = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",  @GoTo = '|<', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the @GoTo token.
            return @"exec " + SysDataSP + @" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"', @ModuleID = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",  @GoTo = '>|', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in the @GoTo token; id is the record the step starts
            // from.
            return @"exec " + SysDataSP + @" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"', @ModuleID = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",  @GoTo = '<', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in the @GoTo token; id is the record the step starts
            // from.
            return @"exec " + SysDataSP + @" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"', @ModuleID = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @",  @GoTo = '>', @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
