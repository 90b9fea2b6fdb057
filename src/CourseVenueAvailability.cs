/*
 * Maps one venue unavailability row to its table: a venue key, a from date, an optional to date,
 * plus audit and row-version fields. It also builds text forms of the row. The parent venue is
 * loaded through DTO.CourseVenue_X on first read and then kept in a private field. ToString,
 * ToStringJson and ToStringUrl all post-process the output of ToStringUrlParameters. The static
 * methods build EXEC strings that share a user and session prefix and differ in their paging or
 * row-navigation parameter.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Script.Serialization;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseVenueAvailability", Schema = "dbo")]
    public class CourseVenueAvailability
    {
        #region PublicVariables

        /// <summary>
        /// This identity key is assigned by the database, so an unsaved object keeps 0.
        /// ToStringUrlParameters leaves it out while it is below 1.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// This ForeignKey names the navigation property, which names this property in turn,
        /// pairing the two. The getter and the string builders treat a value below 1 as no venue.
        /// </summary>
        [ForeignKey("CourseVenueCourseVenueFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Course Venue")]
        public int CourseVenueFK { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Unavailable From")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime UnavailableFrom { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Unavailable To")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UnavailableTo { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "CourseVenueAvailability";
            }
        }

        public string _TableName
        {
            get
            {
                return "CourseVenueAvailability";
            }
        }

        /// <summary>
        /// The LEFT OUTER JOIN keeps availability rows that have no matching venue. The alias
        /// matches the navigation property name. SELECT * returns the columns of both tables, so
        /// EntryID appears twice.
        /// </summary>
        public string _SelectSQL 
        {
            get
            {
                return "SELECT * FROM dbo.CourseVenueAvailability LEFT OUTER JOIN dbo.CourseVenue AS CourseVenueCourseVenueFK ON dbo.CourseVenueAvailability.CourseVenueFK = CourseVenueCourseVenueFK.EntryID";
            }
        }
        #endregion

        #region Parents

        /// <summary>
        /// Once this cache is non-null, later changes to CourseVenueFK do not reload it.
        /// </summary>
        private CourseVenue _CourseVenueCourseVenueFK;
        [InverseProperty("CourseVenueAvailabilityCourseVenueFKs")]
        [ForeignKey("CourseVenueFK")]
        public virtual CourseVenue CourseVenueCourseVenueFK {
            // Returns null without a query when the key is below 1. Otherwise it reuses the cached
            // venue, or runs the lookup and stores the first match. If no match is found the field
            // stays null, so the next read queries again.
            get
            {
                return CourseVenueFK < 1 ? null : 
                (_CourseVenueCourseVenueFK ??
                (_CourseVenueCourseVenueFK = DTO.CourseVenue_X("SELECT * FROM tbCourseVenue WHERE EntryID = " + CourseVenueFK).FirstOrDefault()));
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Every ? is removed, so the fields run together: ?EntryID=7?IsDeleted=False? becomes
        /// EntryID=7IsDeleted=False. Any / or #, such as a slash in a culture-formatted date, is
        /// swapped for its Constants replacement.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("/", Constants.ForwardSlashReplacement).Replace("#", Constants.BlankSpaceReplacement).Replace("?", "");
        }

        /// <summary>
        /// The default includes the parent, so calling this can trigger the venue lookup. &amp;amp;
        /// is turned back into &amp; before quotes become &amp;#39; and &amp;quot;, so the
        /// ampersands those entities add are left alone.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("/", Constants.ForwardSlashReplacement).Replace("#", Constants.BlankSpaceReplacement).Replace("&amp;", "&").Replace("'", "&#39;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Starts with ? and ends every field with ?. UnavailableFrom, IsDeleted and SysRowVersion
        /// are always written; the other fields only when set. With withParents, the venue's own
        /// parameters are nested in braces in place of CourseVenueFK. For example, EntryID 7,
        /// CourseVenueFK 3 and SysRowVersion 12 give
        /// ?EntryID=7?CourseVenueFK=3?UnavailableFrom=&lt;date&gt;?IsDeleted=False?SysRowVersion=12?.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "?" : "") +
                (CourseVenueFK < 1 ? "" : withParents ? "CourseVenueCourseVenueFK?{" + CourseVenueCourseVenueFK.ToStringUrlParameters(withParents) + "}" : "CourseVenueFK=" + CourseVenueFK.ToString() + "?") +
                "UnavailableFrom=" + UnavailableFrom.ToString() + "?" +
                (!UnavailableTo.HasValue ? "" : "UnavailableTo=" + UnavailableTo.ToString() + "?") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "?") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "?") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "?") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "?") +
                "IsDeleted=" + IsDeleted.ToString() + "?" +
                "SysRowVersion=" + SysRowVersion.ToString() + "?" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "?") +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("?", "");
        }

        #endregion

        #region  SP Methods

        /// <summary>
        /// This field is static, so setting SysDataSP changes the procedure name for every later
        /// call in the process.
        /// </summary>
        static string sysDataSP = "SP_CourseVenueAvailability";

        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Page number and page size use the invariant culture. With the defaults, the call asks
        /// for page 1 with 25 rows per page.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @_SearchKey = " + Utils.valNull(search) + ", @_PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @_PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @_SearchKey = " + Utils.valNull(search) + ", @_FirstRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @_SearchKey = " + Utils.valNull(search) + ", @_LastRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @_SearchKey = " + Utils.valNull(search) + ", @_PreviousRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @_SearchKey = " + Utils.valNull(search) + ", @_NextRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        #endregion
    }
}
