/*
 * Maps rows of dbo.tbMru, each linking a user-data record and an object-menu record with a
 * last-accessed date and audit fields. The text methods build a brace-delimited "Name: value,"
 * string. With withParents they replace each foreign key with the referenced record's own string.
 * Those records load on the first read of the navigation property and are then cached in private
 * fields. Static methods build exec strings for the stored procedure named in the shared static
 * SysDataSP, for paged listing and first, last, previous and next navigation. Mru_Search holds
 * optional start and end bounds per column and builds a Search exec string from only the bounds
 * that are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbMru", Schema = "dbo")]
    public class Mru
    {
        //Properties 
        #region Record Properties
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        [Display(Name = "User Data")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("UserDataUserDataFK")]
        public int UserDataFK { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Object Menu")]
        [Required]
        public int ObjectMenuFK { get; set; }
        [Display(Name = "Last Accessed")]
        [Required]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime LastAccessed { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion

        //To String
        #region ToStrings 
        public string _ModelName
        {
            // This and the next two properties return fixed metadata strings for this model and
            // its table.
            get { return "Mru"; }
        }
        public string _TableName
        {
            get { return "tbMru"; }
        }
        public string _SelectSQL
        {
            get { return "select * from tbMru"; }
        }
        public override string ToString()
        {
            // Uses withParents false and strips braces and double quotes. With EntryID 7,
            // UserDataFK 3 and ObjectMenuFK 2 the output starts "EntryID: 7,UserDataFK:
            // 3,ObjectMenuFK: 2," and keeps the trailing comma.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so both navigation properties are read, which may
            // query the database. Braces, brackets and commas are then removed, including those of
            // the nested records' strings, while double quotes remain.
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("[", "").Replace("]", "").Replace(",", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every included field appends "Name: value," with its own comma, so the result ends
            // ",}". Ints below 1, null values and an empty SysRef are skipped. With withParents
            // the nested call is made on the navigation property's value, so it relies on the
            // referenced row existing. LastAccessed and the dates use the current culture's
            // DateTime.ToString format.
            return
            "{" + (EntryID < 1 ? "" : "EntryID: " + EntryID.ToString() + ",") +
            (UserDataFK < 1 ? "" : withParents ? "UserDataUserDataFK: " + UserDataUserDataFK.ToStringUrlParameters(withParents) + ",": "UserDataFK: " + UserDataFK.ToString()+ ",") +
            (ObjectMenuFK < 1 ? "" : withParents ? "ObjectMenuObjectMenuFK: " + ObjectMenuObjectMenuFK.ToStringUrlParameters(withParents) + ",": "ObjectMenuFK: " + ObjectMenuFK.ToString()+ ",") +
            "LastAccessed: " + LastAccessed.ToString() + "," +
            (CreatedBy == null ? "" : "CreatedBy: " + CreatedBy.ToString()+ ",") +
            (CreatedOn == null ? "" : "CreatedOn: " + CreatedOn.ToString()+ ",") +
            (UpdatedBy == null ? "" : "UpdatedBy: " + UpdatedBy.ToString()+ ",") +
            (UpdatedOn == null ? "" : "UpdatedOn: " + UpdatedOn.ToString()+ ",") + 
            "IsDeleted: " + IsDeleted.ToString() + "," +
            "SysRowVersion: " + SysRowVersion.ToString() + "," +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef: \"" + SysRef + "\",") + 
            "}";
        }
        public string ToStringUrl()
        {
            // Gives the same result as ToString: withParents false, with braces and double quotes
            // removed.
            return
            ToStringUrlParameters()
            .Replace("{", "")
            .Replace("}", "")
            .Replace("\"", "");
        }
        #endregion

        #region Foreign Key Reference Properties
        /// <summary>
        /// Backing fields for the lazily loaded parent records; once a non-null record is loaded,
        /// later reads of the property reuse it.
        /// </summary>
        private UserData _UserDataUserDataFK;
        private ObjectMenu _ObjectMenuObjectMenuFK;

        [InverseProperty("MruUserDataFKs")]
        [ForeignKey("UserDataFK")]
        public virtual UserData UserDataUserDataFK
        {
            get { 
                // Returns null for keys below 1. Otherwise it returns the cached record or runs
                // the lookup for that EntryID and caches the first row. A lookup with no rows
                // yields null from FirstOrDefault, which is not cached, so every later read
                // queries again.
                return UserDataFK < 1 ? null : _UserDataUserDataFK ?? 
                    (_UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK.ToString()).FirstOrDefault()); 
            }

        }
        [InverseProperty("MruObjectMenuFKs")]
        [ForeignKey("ObjectMenuFK")]
        public virtual ObjectMenu ObjectMenuObjectMenuFK
        {
            get { 
                // Same lazy load-and-cache pattern as UserDataUserDataFK, against tbObjectMenu
                // using ObjectMenuFK.
                return ObjectMenuFK < 1 ? null : _ObjectMenuObjectMenuFK ?? 
                    (_ObjectMenuObjectMenuFK = DTO.ObjectMenu_X("SELECT * FROM tbObjectMenu WHERE EntryID=" + ObjectMenuFK.ToString()).FirstOrDefault()); 
            }

        }
        #endregion

        #region ALL, Row[First,Last,Next,Previous]
        /// <summary>
        /// Static, so one procedure name is shared by every Mru command built in the process;
        /// setting it changes all later ALL and Row calls.
        /// </summary>
        private static string _SysDataSP = "spRowData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Action 'List' with paging; defaults are page 1 of 25 rows. Page values use
            // invariant-culture formatting, and search goes through valNull before being appended.
            return @"exec " + SysDataSP + @" @Action='List', @Table = 'tbMru', @UserEntryID="
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search = " + MyCode.Utils.valNull(search) + @", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // The Row methods share this layout and differ only in @Action; id passes the current
            // row so the procedure can locate its neighbour or the ends of the list.
            return @"exec " + SysDataSP + @" @Action='First', @Table = 'tbMru', @UserEntryID="
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search = " + MyCode.Utils.valNull(search) + @", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Action 'Last', same parameters as RowFirst.
            return @"exec " + SysDataSP + @" @Action='Last', @Table = 'tbMru', @UserEntryID="
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search = " + MyCode.Utils.valNull(search) + @", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Action 'Previous', relative to the given id.
            return @"exec " + SysDataSP + @" @Action='Previous', @Table = 'tbMru', @UserEntryID="
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search = " + MyCode.Utils.valNull(search) + @", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Action 'Next', relative to the given id.
            return @"exec " + SysDataSP + @" @Action='Next', @Table = 'tbMru', @UserEntryID="
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search = " + MyCode.Utils.valNull(search) + @", @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
    /// <summary>
    /// Excluding SysDataSP from model binding stops request data from setting the procedure name on
    /// a bound search object.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Mru_Search
    {
        /// <summary>
        /// Fields ending in _1 are the lower bound of a range and those ending in _2 are the upper
        /// bound.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "UserDataFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_1 { get; set; }
        [Display(Name = "ObjectMenuFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectMenuFK_1 { get; set; }
        [Display(Name = "LastAccessed"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastAccessed_1 { get; set; }
        /// <summary>
        /// GenericCompare rejects an end value below EntryID_1, for example EntryID_1 10 with
        /// EntryID_2 4 fails validation with the message shown.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "UserDataFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserDataFK_2 { get; set; }
        [Display(Name = "ObjectMenuFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ObjectMenuFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectMenuFK_2 { get; set; }
        [Display(Name = "LastAccessed"), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "LastAccessed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastAccessed_2 { get; set; }
    
        /// <summary>
        /// Unlike Mru's static field, this is per instance, so changing it affects only this search
        /// object.
        /// </summary>
        private string _SysDataSP = "spRowData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Each bound adds its parameter only when non-null, so a search with no bounds sends
            // just Action, Table, UserEntryID and SessionID. For example, EntryID_1 5 with
            // EntryID_2 null adds only ", @EntryID=" followed by valNull("5", true). Int bounds
            // pass true as valNull's second argument, while date bounds go through ToDateString
            // first and use valNull's default.
            return @"exec " + SysDataSP + @" @Action='Search', @Table = 'tbMru', @UserEntryID=" 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
                + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null? @"" : @", @EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null? "" : @", @EntryID_to=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (UserDataFK_1 == null? "" : @", @UserDataFK=" + MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
                + (UserDataFK_2 == null? "" : @", @UserDataFK_to=" + MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
                + (ObjectMenuFK_1 == null? "" : @", @ObjectMenuFK=" + MyCode.Utils.valNull(ObjectMenuFK_1.ToString(), true))
                + (ObjectMenuFK_2 == null? "" : @", @ObjectMenuFK_to=" + MyCode.Utils.valNull(ObjectMenuFK_2.ToString(), true))
                + (LastAccessed_1 == null? "" : @", @LastAccessed=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastAccessed_1)))
                + (LastAccessed_2 == null? "" : @", @LastAccessed_to=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastAccessed_2)))
                ;
        }
    }
}
