/*
 * Maps table tbFacilityType in schema dbo to a model with MVC display and validation rules, and
 * builds strings from its values. ToStringUrlParameters produces the base text, which ToString,
 * ToStringJson and ToStringUrl each reshape with chained Replace calls. The static methods ALL and
 * the Row methods build a string from the shared static SysDataSP, the current session's user and
 * session values, and paging or row arguments. FacilityType_Search builds the same kind of string
 * from optional filter values. The fixed pieces of text come from calls to A.OTWB.B with constant
 * arguments.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using static Common;
    using MyCode;
    using System.Web.Mvc;

    /// <summary>
    /// Entity Framework maps this class to table tbFacilityType in schema dbo.
    /// </summary>
    [Table("tbFacilityType", Schema = "dbo")]
    public class FacilityType
    {
        /// <summary>
        /// EntryID is the primary key, and the Identity option means the database assigns its value
        /// on insert, so a value set before saving a new row is not written.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        /// <summary>
        /// Model validation checks Required and MaxLength(150), and Entity Framework also takes 150
        /// as the expected column length.
        /// </summary>
        [Display(Name = "Facility Type Name")]
        [MaxLength(150)]
        [Required()]
        public string FacilityTypeName { get; set; }
        /// <summary>
        /// Nullable, so a row with no creating user is allowed, and ToStringUrlParameters emits its
        /// alternative piece when this has no value.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Shown and edited as a two-digit day, abbreviated month name and four-digit year;
        /// ApplyFormatInEditMode applies that pattern to edit fields as well as to display.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// IsDeleted is always written into ToStringUrlParameters, unlike the nullable fields,
        /// which can be replaced by an alternative piece.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field, so the value goes
        /// out with the form and comes back on post without being shown.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// These are expression-bodied, so each read calls B again and nothing is cached.
        /// </summary>
        public string _ModelName => global::A.OTWB.B(875117);
        public string _TableName => global::A.OTWB.B(875142);
        public string _SelectSQL => global::A.OTWB.B(875171);

        /// <summary>
        /// Starts from ToStringUrlParameters with withParents false and applies three replacements
        /// left to right; the last one removes every occurrence of the piece that follows each
        /// present value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), string.Empty);
        }
        /// <summary>
        /// Runs five replacements in sequence, and each Replace works on the previous result, so
        /// text produced by an earlier step can be matched by a later one; reordering them changes
        /// the output.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Emits sections in a fixed order: EntryID, FacilityTypeName, CreatedBy, CreatedOn,
        /// UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion. EntryID is written only when greater
        /// than 0, so an unsaved 0 gets the fallback piece. A null or empty name gets its own
        /// alternative. Dates are concatenated with DateTime's default ToString under the current
        /// culture, not with the DisplayFormat pattern.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{(global::A.OTWB.B(8419))}{(EntryID > 0 ? global::A.OTWB.B(15084) + EntryID + global::A.OTWB.B(6461) : global::A.OTWB.B(15109))}{(string.IsNullOrEmpty(FacilityTypeName) ? global::A.OTWB.B(875281) : global::A.OTWB.B(875238) + FacilityTypeName + global::A.OTWB.B(6461))}{(CreatedBy.HasValue ? global::A.OTWB.B(15868) + CreatedBy + global::A.OTWB.B(6461) : global::A.OTWB.B(15897))}{(CreatedOn.HasValue ? global::A.OTWB.B(15928) + CreatedOn + global::A.OTWB.B(6461) : global::A.OTWB.B(15957))}{(UpdatedBy.HasValue ? global::A.OTWB.B(15988) + UpdatedBy + global::A.OTWB.B(6461) : global::A.OTWB.B(16017))}{(UpdatedOn.HasValue ? global::A.OTWB.B(16048) + UpdatedOn + global::A.OTWB.B(6461) : global::A.OTWB.B(16077))}{(global::A.OTWB.B(16108))}{IsDeleted}{(global::A.OTWB.B(16137))}{SysRowVersion}{(global::A.OTWB.B(24877))}";
        }
        /// <summary>
        /// Removes three pieces by replacing them with the empty string, including the piece that
        /// opens ToStringUrlParameters and the one that follows each value.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), string.Empty).Replace(global::A.OTWB.B(16224), string.Empty).Replace(global::A.OTWB.B(6461), string.Empty);
        }
        /// <summary>
        /// Being static, one value is shared by every FacilityType call on every thread; the
        /// private getter lets outside code set it while only this class reads it, and setting it
        /// changes the output of ALL and of each Row method.
        /// </summary>
        public static string SysDataSP { private get; set; } = global::A.OTWB.B(875326);
        /// <summary>
        /// Session values are read at call time, and search passes through Utils.valNull. The
        /// paging numbers use invariant culture so their digits don't depend on the thread culture;
        /// for example, pageNo 2 and pageSize 25 are inserted as "2" and "25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16427))}{Utils.valNull(search)}{(global::A.OTWB.B(16452))}{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}{(global::A.OTWB.B(16477))}{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The Row methods share ALL's prefix up to the search value, have no paging, and differ
        /// from each other only in the fixed piece placed before id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16427))}{Utils.valNull(search)}{(global::A.OTWB.B(16506))}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16427))}{Utils.valNull(search)}{(global::A.OTWB.B(16535))}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16427))}{Utils.valNull(search)}{(global::A.OTWB.B(16562))}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16427))}{Utils.valNull(search)}{(global::A.OTWB.B(16597))}{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }

    /// <summary>
    /// Bind Exclude keeps MVC model binding from setting SysDataSP from request values, so posted
    /// input cannot change the value Search starts from.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class FacilityType_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        #pragma warning disable IDE1006
        public int? EntryID_1 { get; set; }
        [Display(Name = "FacilityTypeName")]
        [MaxLength(150)]
        #pragma warning disable IDE1006
        public string FacilityTypeName_1 { get; set; }
        /// <summary>
        /// GenericCompare requires EntryID_2 to be at least EntryID_1: 3 then 5 passes, while 5
        /// then 3 fails with this message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "FacilityTypeName")]
        [MaxLength(150)]
        public string FacilityTypeName_2 { get; set; }
        /// <summary>
        /// An instance property here, unlike the static one on FacilityType, so each search object
        /// carries its own copy, starting from the same initial value.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(875326);
        /// <summary>
        /// Uses the same prefix as ALL but with no search text, then appends a piece only for
        /// EntryID_1 and EntryID_2 when they have values and for FacilityTypeName_1 when it is not
        /// null, so an empty name still adds its piece. Numbers go through valNull with true and
        /// the name with false.
        /// </summary>
        public string Search()
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(EntryID_1.HasValue ? global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "")}{(FacilityTypeName_1 != null ? global::A.OTWB.B(875363) + Utils.valNull(FacilityTypeName_1, false) : "")}";
        }
    }
}
