/*
 * Maps one row of a hotel rating, tying a hotel to the corporate record that rated it, and adds
 * validation and display attributes for MVC forms. The parent Hotel and Corporate objects are
 * fetched only when first read, through DTO lookups keyed by the foreign-key ids, and are then
 * kept in private fields. The ToString family builds a brace-delimited key:'value' text from the
 * properties, and each public variant reshapes that text with string replacements. Static methods
 * build exec statements for one stored procedure whose name all instances share, passing session
 * values, the action name and paging or row arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbHotelRating", Schema = "dbo")]
    public class HotelRating
    {
        // Columns read by DTO.DegreeAward-HotelRating.cs that no file declared.
        public int RatingScore { get; set; }
        public string Notes { get; set; }
        public DateTime RatingDate { get; set; }
        //private variables
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _HotelFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AssignedRating;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _RatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _DateRatingStarted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateRatingStopped;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _RatingUrl;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _SysRef;

        /// <summary>
        /// Holds the parent hotel once it is loaded. It stays null until HotelHotelFK is read while
        /// HotelFK is 1 or more.
        /// </summary>
        private Hotel _HotelHotelFK;
        /// <summary>
        /// Holds the rating corporate in the same way, filled by the first read of CorporateRatedBy
        /// while RatedBy is 1 or more.
        /// </summary>
        private Corporate _CorporateRatedBy;
        //Default Constructor
        public HotelRating()
        {
        }

        //public properties
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = ("Id"))]
        [RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
        [Key]
        public System.Int32 EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// The ForeignKey here names the navigation property HotelHotelFK, and that property names
        /// HotelFK back, so both attributes describe the same link.
        /// </summary>
        [ForeignKey("HotelHotelFK")]
        [Display(Name = ("Hotel"))]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
        public System.Int32 HotelFK
        {
            get { return _HotelFK; }
            set { _HotelFK = value; }
        }

        [Display(Name = ("Assigned Rating"))]
        [MaxLength(50)]
        [Required]
        public System.String AssignedRating
        {
            get { return _AssignedRating; }
            set { _AssignedRating = value; }
        }

        /// <summary>
        /// Holds the EntryID of the Corporate record that CorporateRatedBy loads.
        /// </summary>
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
        [Display(Name = ("Rated By"))]
        public System.Int32 RatedBy
        {
            get { return _RatedBy; }
            set { _RatedBy = value; }
        }

        /// <summary>
        /// The display format shows and edits the date as a two-digit day, a three-letter month and
        /// a four-digit year, with dashes between them.
        /// </summary>
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        [Display(Name = ("Date Rating Started"))]
        [Required]
        [DataType(DataType.Date)]
        public System.DateTime DateRatingStarted
        {
            get { return _DateRatingStarted; }
            set { _DateRatingStarted = value; }
        }

        [Display(Name = ("Date Rating Stopped"))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public System.DateTime? DateRatingStopped
        {
            get { return _DateRatingStopped; }
            set { _DateRatingStopped = value; }
        }

        [DataType(DataType.Url)]
        [Display(Name = ("Rating Url"))]
        [MaxLength(250)]
        public System.String RatingUrl
        {
            get { return _RatingUrl; }
            set { _RatingUrl = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
        [Display(Name = ("Created By"))]
        public System.Int32? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        [Display(Name = ("Created On"))]
        [DataType(DataType.Date)]
        public System.DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [Display(Name = ("Updated By"))]
        [RegularExpression("^\\d+$", ErrorMessage = ("Please enter only numbers"))]
        public System.Int32? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [DataType(DataType.Date)]
        [Display(Name = ("Updated On"))]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Required]
        [Display(Name = ("Deleted?"))]
        public System.Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// HiddenInput renders this value as a hidden form field, so it goes back and forth with
        /// the form without being shown for editing.
        /// </summary>
        [HiddenInput]
        [Display(Name = ("Sys Row Version"))]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        [MaxLength(150)]
        [Display(Name = ("Sys Ref"))]
        public System.String SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        #region Code Gen Methods

        public string _ModelName { get { return ("Hotel Rating"); } }
        public string _TableName { get { return ("tbHotelRating"); } }
        /// <summary>
        /// The statement ends with "EntryID= ", so a caller must append the id to get a complete
        /// query.
        /// </summary>
        public string _SelectSQL { get { return ("SELECT * from [Travel].[tbHotelRating] where EntryID= "); } }
        /// <returns>string containing all parameters</returns>
        public override string ToString()
        {
            // Passes false, so parents appear as bare ids. It also removes the ",null:''" end
            // marker, which turns a tail such as "SysRowVersion:'0',null:'');" into
            // "SysRowVersion:'0');".
            return (ToStringUrlParameters(false).Replace((",EntryID:null"), "").Replace(("{EntryID:null"), "{").Replace((",null:''"), ""));
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns every single quote into a space, removes ÿ and runs one pass that changes
            // double spaces to single ones. For example, "AssignedRating:'Gold'," becomes
            // "AssignedRating: Gold ,". Parents are nested by default.
            return (ToStringUrlParameters(withParents).Replace((",EntryID:null"), "").Replace(("{EntryID:null"), "{").Replace(("'"), " ").Replace(("ÿ"), "").Replace(("  "), " "));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string P = "{";
            // An EntryID below 1, such as 0 on a new object, is left out entirely rather than
            // written as a value.
            P += (EntryID >= 1 ? ("EntryID:" + EntryID.ToString() + ",") : (""));
            // With withParents set, the id is replaced by the hotel's own nested text. Reading
            // HotelHotelFK here can start a DTO lookup.
            P += (HotelFK >= 1 ? (withParents ? "Hotel:" + HotelHotelFK.ToStringUrlParameters(withParents) + ",": "HotelFK:" + HotelFK.ToString() + ",") : (""));
            // Strings that are null or empty are left out, while nullable values below are always
            // written, as empty quotes when null.
            P += (string.IsNullOrEmpty(AssignedRating) ? ("") : ("AssignedRating:'" + AssignedRating + "',"));
            P += (RatedBy >= 1 ? (withParents ? "CorporateRatedBy:" + CorporateRatedBy.ToStringUrlParameters(withParents) + ",": "RatedBy:" + RatedBy.ToString() + ",") : (""));
            // DateRatingStarted is not nullable, so it is always written, in the current culture's
            // default date format.
            P += ("DateRatingStarted:'");
            P += (DateRatingStarted.ToString());
            P += ("',");
            // A null stop date still writes its key with empty quotes, so the key is present
            // whether or not the rating has stopped.
            P += (DateRatingStopped == null ? ("DateRatingStopped:'',") : ("DateRatingStopped:'" + DateRatingStopped.ToString() + "',"));
            P += (string.IsNullOrEmpty(RatingUrl) ? ("") : ("RatingUrl:'" + RatingUrl + "',"));
            P += (CreatedBy == null ? ("CreatedBy:'',") : ("CreatedBy:'" + CreatedBy.ToString() + "',"));
            P += (CreatedOn == null ? ("CreatedOn:'',") : ("CreatedOn:'" + CreatedOn.ToString() + "',"));
            P += (UpdatedBy == null ? ("UpdatedBy:'',") : ("UpdatedBy:'" + UpdatedBy.ToString() + "',"));
            P += (UpdatedOn == null ? ("UpdatedOn:'',") : ("UpdatedOn:'" + UpdatedOn.ToString() + "',"));
            P += ("IsDeleted:'");
            P += (IsDeleted.ToString());
            P += ("',");
            P += ("SysRowVersion:'");
            P += (SysRowVersion.ToString());
            P += ("',");
            P += (string.IsNullOrEmpty(SysRef) ? ("") : ("SysRef:'" + SysRef + "',"));
            // Every result ends with this marker. ToString and ToStringJson rely on its leading
            // comma to find and strip it.
            P += ("null:'');");

            return (P);
        }

        /// <returns>all fields formated as querystring params</returns>
        public string ToStringUrl()
        {
            // Removes braces, question marks and every "'," pair. For example,
            // "HotelFK:3,AssignedRating:'Gold'," becomes "HotelFK:3,AssignedRating:'Gold".
            return (ToStringUrlParameters(false).Replace(("{"), "").Replace(("?"), "").Replace(("',"), ""));
        }

        #endregion

        #region Parent Methods

        [ForeignKey("HotelFK")]
        [InverseProperty(("HotelRatingHotelFKs"))]
        public virtual Hotel HotelHotelFK
        {
            // Loads the hotel whose EntryID equals HotelFK and keeps the first match, or null when
            // there is none. The lookup runs again only while the stored field is still null, so a
            // later change to HotelFK keeps the hotel already loaded.
            get { if (HotelFK >= 1) { return _HotelHotelFK ?? (_HotelHotelFK = DTO.Hotel_X(("EntryID:" + HotelFK.ToString())).FirstOrDefault()); } else { return null; } }
        }

        [ForeignKey("RatedBy")]
        [InverseProperty(("HotelRatingRatedBys"))]
        public virtual Corporate CorporateRatedBy
        {
            // Works like HotelHotelFK but uses RatedBy and the Corporate lookup. A RatedBy below 1
            // returns null without any query.
            get { if (RatedBy >= 1) { return _CorporateRatedBy ?? (_CorporateRatedBy = DTO.Corporate_X(("EntryID:" + RatedBy.ToString())).FirstOrDefault()); } else { return null; } }
        }

        #endregion

        #region SP names and methods

        /// <summary>
        /// Static, so setting SysDataSP changes the procedure name for every statement that any
        /// caller builds afterwards.
        /// </summary>
        static private string _SysDataSP = ("dbo.spSysData_HotelRating");
        public static string SysDataSP
        {
            // The getter is private, so outside code can only replace the name and never read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in the order action, user id, quoted session id, search, page number
            // and page size, with "-1" passed as the fallback for both session reads. Invariant
            // culture keeps the numbers as plain digits. For example, pageNo 2 and pageSize 25 end
            // the statement with ", 2, 25".
            return ("exec " + SysDataSP + " 'All" + "', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// The four row-navigation builders differ only in their action name (Row_First, Row_Last,
        /// Row_Prev or Row_Next). Each puts the current id last, where ALL puts its paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return ("exec " + SysDataSP + " 'Row_First', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowLast(int id, string search = "")
        {
            return ("exec " + SysDataSP + " 'Row_Last', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ("exec " + SysDataSP + " 'Row_Prev', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowNext(int id, string search = "")
        {
            return ("exec " + SysDataSP + " 'Row_Next', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
