/*
 * Holds one recorded position of a user device as a row of dbo.tbUserDeviceMotion, with validation
 * and display attributes for MVC forms. ToStringUrlParameters builds a key=value list from the
 * fields that are set, and ToString, ToStringJson and ToStringUrl all reshape that one string. The
 * parent device is loaded through a query keyed by UserDeviceFK on first read, then kept in a
 * private field. The static builders return EXEC command text for the stored procedure named by
 * SysDataSP, stamped with the current session's user and session IDs. They run nothing themselves.
 */
using System.Linq;
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using System.Globalization;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Motion activity of user's devices.
    /// </summary>
    [Table("tbUserDeviceMotion", Schema = "dbo")]
    public class UserDeviceMotion
    {
        /// <summary>
        /// Leaves every property at its default, so UserDeviceFK is 0 and reading
        /// UserDeviceUserDeviceFK returns null without a query until a key is set.
        /// </summary>
        public UserDeviceMotion()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        /// <summary>
        /// User Device
        /// </summary>
        [Required()]
        [Display(Name = "User Device")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("UserDeviceUserDeviceFK")]
        public int UserDeviceFK { get; set; }


        /// <summary>
        /// Device's postion into google street mode.
        /// </summary>
        [MaxLength(850)]
        [Display(Name = "Google Street Name")]
        [DataTypeAttribute(DataType.MultilineText)]
        public string GoogleStreetName { get; set; }


        /// <summary>
        /// Latitude
        /// </summary>
        [Required()]
        [Display(Name = "lat")]
        [DataTypeAttribute(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public decimal lat { get; set; }


        /// <summary>
        /// Longitude
        /// </summary>
        [Required()]
        [Display(Name = "lng")]
        [DataTypeAttribute(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public decimal lng { get; set; }


        /// <summary>
        /// Position date.
        /// </summary>
        [Required()]
        [Display(Name = "Pos Date")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime PosDate { get; set; }


        /// <summary>
        /// Created by.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }


        /// <summary>
        /// Created on.
        /// </summary>
        [Display(Name = "Created On")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> CreatedOn { get; set; }


        /// <summary>
        /// Updated by.
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }


        /// <summary>
        /// Update on.
        /// </summary>
        [Display(Name = "Updated On")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> UpdatedOn { get; set; }


        /// <summary>
        /// Delete object.
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// Att Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        /// <summary>
        /// Reference of object.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }




        /// <summary>
        /// The name strings are fixed literals and do not follow the Table attribute if it changes.
        /// </summary>
        public string _ModelName { get { return @"UserDeviceMotion"; } }
        public string _TableName { get { return @"tbUserDeviceMotion"; } }
        /// <summary>
        /// Selects every column of every row, including rows whose IsDeleted is true.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbUserDeviceMotion"; } }


        /// <summary>
        /// Strips the leading "?", turns each "&amp;" into ", " and drops every "=", including any
        /// inside values. For example, "?EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID5,
        /// IsDeletedFalse, ".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", "");
        }

        /// <summary>
        /// Defaults withParents to true, so the parent device is loaded, which may mean a database
        /// query. Its fields are nested after "UserDeviceUserDeviceFK=".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Braces become spaces and each double quote becomes backslash-quote. The result is
            // text meant to sit inside a quoted string, not a JSON object.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("{", " ").Replace("}", " ").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Always starts with "?" and ends each emitted pair with "&amp;". PosDate, IsDeleted and
        /// SysRowVersion are always written. Other fields are skipped when zero, null or empty, so
        /// a real latitude or longitude of 0 is left out. For example, EntryID 5, UserDeviceFK 3,
        /// SysRowVersion 7 and nothing else set give
        /// "?EntryID=5&amp;UserDeviceFK=3&amp;PosDate=&lt;date&gt;&amp;IsDeleted=False&amp;SysRowVersion=7&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, the parent's own parameter string (with its "?") replaces
            // UserDeviceFK and is closed with "+" instead of "&". Values are not escaped, and lat,
            // lng and the dates use the current culture's formatting.
            return "?"
 + ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&")
 + ((UserDeviceFK < 1) ? "" : ((!withParents) ? @"UserDeviceFK=" + UserDeviceFK.ToString() + @"&" : @"UserDeviceUserDeviceFK=" + UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + @"+"))
 + ((string.IsNullOrEmpty(GoogleStreetName)) ? "" : "GoogleStreetName=" + GoogleStreetName + "&")
 + ((lat == 0) ? "" : "lat=" + lat.ToString() + "&")
 + ((lng == 0) ? "" : "lng=" + lng.ToString() + "&")
 + "PosDate=" + PosDate.ToString() + "&"
 + ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
 + ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
 + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
 + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
 + "IsDeleted=" + IsDeleted.ToString() + "&"
 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
 + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&")
 + "";
        }

        /// <summary>
        /// Drops "?" and every "&amp;" without a replacement, so pairs run together, for example
        /// "EntryID=5UserDeviceFK=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }



        /// <summary>
        /// Links this navigation to the UserDeviceFK column and to the
        /// UserDeviceMotionUserDeviceFKs collection on UserDevice. Only a getter is declared, so
        /// the value comes from the lookup in the getter.
        /// </summary>
        [ForeignKey("UserDeviceFK")]
        [InverseProperty("UserDeviceMotionUserDeviceFKs")]
        public virtual UserDevice UserDeviceUserDeviceFK
        {
            get
            {
                // A key below 1 short-circuits to null with no query. Otherwise the cached field
                // is returned, or the first row from DTO.UserDevice_X is assigned to it. A lookup
                // that finds no row leaves the field null, so the next read queries again.
                return (this.UserDeviceFK < 1) ? null : _UserDeviceUserDeviceFK = _UserDeviceUserDeviceFK ?? DTO.UserDevice_X(@"SELECT * FROM tbUserDevice WHERE EntryID = " + UserDeviceFK.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Starts null and is filled only by the getter above.
        /// </summary>
        private UserDevice _UserDeviceUserDeviceFK = null;


        /// <summary>
        /// Static, so one value is shared by every builder call in the process. A change made
        /// anywhere alters the procedure named by all later ALL and Row* commands. The getter is
        /// private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "pSys_SP";

        /// <summary>
        /// ALL UserDeviceMotion Web method
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page number and size are written with the invariant culture and are not
            // range-checked. The N prefix is placed directly before whatever valNull returns for
            // search. For example, ALL("", 2, 25) ends in "@ActionSearchPageNo=2,
            // @ActionSearchPageSize=25".
            return @"EXEC [" + SysDataSP + @"] @Action=N'ALL', @sys_UserID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @sys_UserSessionID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @ActionModel=N'UserDeviceMotion', @ActionSearch=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @ActionSearchPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @ActionSearchPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + @"";
        }

        /// <summary>
        /// ROW FIRST UserDeviceMotion Web method
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same command shape as RowLast, RowPrevious and RowNext. Only the @Action value
            // differs. id is appended as a bare invariant-culture number with no check that it is
            // positive.
            return @"EXEC [" + SysDataSP + @"] @Action=N'ROW_FIRST', @sys_UserID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @sys_UserSessionID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @ActionModel=N'UserDeviceMotion', @ActionSearch=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @ActionID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ROW LAST UserDeviceMotion Web method
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Uses the ROW_LAST action with the same session, model, search and id parameters as
            // RowFirst.
            return @"EXEC [" + SysDataSP + @"] @Action=N'ROW_LAST', @sys_UserID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @sys_UserSessionID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @ActionModel=N'UserDeviceMotion', @ActionSearch=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @ActionID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ROW PREVIOUS UserDeviceMotion Web method
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Uses the ROW_PREVIOUS action. id gives the procedure the row to step from, formatted
            // as in RowFirst.
            return @"EXEC [" + SysDataSP + @"] @Action=N'ROW_PREVIOUS', @sys_UserID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @sys_UserSessionID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @ActionModel=N'UserDeviceMotion', @ActionSearch=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @ActionID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ROW NEXT UserDeviceMotion Web method
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Uses the ROW_NEXT action. Like the other builders, it reads both session values at
            // call time, so the text reflects whoever is signed in when it is built.
            return @"EXEC [" + SysDataSP + @"] @Action=N'ROW_NEXT', @sys_UserID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @sys_UserSessionID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @ActionModel=N'UserDeviceMotion', @ActionSearch=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @ActionID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
