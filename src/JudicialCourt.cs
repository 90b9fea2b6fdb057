/*
 * Maps one court row of dbo.tbJudicialCourt to an object and builds the SQL text the rest of the
 * program runs against it. Parent address and department rows load lazily on first access through
 * DTO queries keyed by the two foreign key columns. Child judicial cases load on request. The
 * static methods and the search class produce EXEC strings for one stored procedure. Its @Filters
 * argument starts with two session values, followed by either a search term or range conditions on
 * columns aliased t1.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The class maps to dbo.tbJudicialCourt, and the foreign key attributes on the two navigation
    /// properties tie AddressLocationFK and DepartmentFK to their parent rows.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbJudicialCourt", Schema="dbo")]
    public class JudicialCourt
    {
        public JudicialCourt()
        { 
        }
        
        /// <summary>
        /// Stored procedure name shared by every instance and by ALL and the Row methods. The
        /// getter is private, so outside code can replace it but not read it, and a change affects
        /// all later calls in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spRptJudicialCourt";

        /// <summary>
        /// Identity key assigned by the database; a value below 1 makes ToStringUrlParameters write
        /// IS NULL for the key instead of a number.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Required]
        
        [Display(Name = "Court Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string CourtName { get; set; }
        
        
        /// <summary>
        /// ForeignKey here names the navigation property below; a value below 1 makes that property
        /// return null without querying.
        /// </summary>
        [Required]
        [ForeignKey("AddressLocationAddressLocationFK"), Display(Name = "Address Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AddressLocationFK { get; set; }
        
        [Required]
        
        [Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int DepartmentFK { get; set; }
        
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// Shown as day, three-letter month and four-digit year, in display and edit forms alike
        /// because ApplyFormatInEditMode is set.
        /// </summary>
        [DataType(DataType.Date)]
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// HiddenInput keeps the value in forms as a hidden field so it comes back with an edit
        /// post.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "JudicialCourt";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbJudicialCourt";
            }
        }

        /// <summary>
        /// The t1 alias here matches the t1. prefixes used in the filter strings built further
        /// down.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbJudicialCourt t1 ";
            }
        }

        /// <summary>
        /// Strips the leading "?t1.", every remaining "t1." prefix and all "&amp;" separators from
        /// the parent-free parameter string, so fields run together with no delimiter; CourtName
        /// "A" followed by CreatedBy 3 yields "CourtName=ACreatedBy=3".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?t1.","").Replace("t1.","").Replace("&","");
        }

       /// <summary>
       /// Each "&amp;" becomes a single quote and each "=" a colon, so "CourtName=A&amp;" becomes
       /// "CourtName:A'". With withParents true, the parent objects are loaded and their text is
       /// nested in.
       /// </summary>
       public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?t1.", "").Replace("t1.", "").Replace("&", "'").Replace("=", ":").Replace(@"""", @"""");
        }

        /// <summary>
        /// Writes each field in declaration order: a set value as Name=value followed by "&amp;",
        /// an unset one as Name IS NULL with no separator. Foreign keys below 1 are left out
        /// entirely. Otherwise withParents chooses between the raw key, such as
        /// "DepartmentFK=12&amp;", and a prefix like "AddressLocationFK." followed by the parent's
        /// own parameter string, which triggers the lazy parent load. IsDeleted and SysRowVersion
        /// are written in every case.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""+
                "" + "?t1." + ((EntryID < 1) ? " IS NULL" : "=" + EntryID.ToString() + "&") + "" + //Id
                "" + "CourtName" + ((CourtName != null && CourtName != "") ? "=" + CourtName + "&" : " IS NULL") + "" +
                "" + ((AddressLocationFK < 1) ? "" : (withParents) ? "AddressLocationFK."+ AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&") + "" +
                "" + ((DepartmentFK < 1) ? "" : (withParents) ? "DepartmentFK."+ DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" : "DepartmentFK=" + DepartmentFK.ToString() + "&") + "" +
                "" + "CreatedBy" + ((CreatedBy == null) ?  " IS NULL" : "=" + CreatedBy.ToString() + "&") + "" +
                "" + "CreatedOn" + ((CreatedOn == null) ?  " IS NULL" : "=" + CreatedOn.ToString() + "&") + "" +
                "" + "UpdatedBy" + ((UpdatedBy == null) ?  " IS NULL" : "=" + UpdatedBy.ToString() + "&") + "" +
                "" + "UpdatedOn" + ((UpdatedOn == null) ?  " IS NULL" : "=" + UpdatedOn.ToString() + "&") + "" +
                "" + "t1.IsDeleted=" + IsDeleted.ToString() + "&" + //Deleted?
                "" + "t1.SysRowVersion=" + SysRowVersion.ToString() + "&" + //Sys Row Version
                "" + "t1.SysRef" + ((string.IsNullOrEmpty(SysRef)) ?  " IS NULL" : "=" + SysRef + "&") + "" + //Sys Ref
                "";
        }

        /// <summary>
        /// Removes "?" and "&amp;" but, unlike ToString, keeps the t1. prefixes.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?","").Replace("&","");
        }

        
        
        
        [ForeignKey("AddressLocationFK"), InverseProperty("JudicialCourtAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // Returns null for keys below 1 without a query; otherwise the first row from the
                // DTO lookup is cached in the private field. If the lookup finds nothing, the
                // cache stays null, so each later access runs the query again.
                return (AddressLocationFK < 1) ? null : this._AddressLocationAddressLocationFK ?? (this._AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocationAddressLocationFK { get; set; }
        
        
        [ForeignKey("DepartmentFK"), InverseProperty("JudicialCourtDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                // Same lazy pattern as the address parent: no query for keys below 1, and the
                // cache fills only once a row is found.
                return (DepartmentFK < 1) ? null : this._DepartmentDepartmentFK ?? (this._DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault());
            }
        }
        private Department _DepartmentDepartmentFK { get; set; }
        
        /// <summary>
        /// Declared async but awaits nothing, so the query runs synchronously before the task is
        /// returned. sqlFilter is appended straight after the key, so it must start with its own
        /// separator; with EntryID 7 and " AND IsDeleted=0" the text ends "WHERE JudicialCourtFK =
        /// 7 AND IsDeleted=0". DebuggerStepThrough makes the debugger step over this method.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<JudicialCase>> JudicialCaseJudicialCourtFKs(string sqlFilter = "")
        {
            return DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE JudicialCourtFK = "+this.EntryID + sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "+SysDataSP+" @Filters='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "," + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "', @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC "+SysDataSP+" @Filters='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "," + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "', @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC "+SysDataSP+" @Filters='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "," + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "', @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC "+SysDataSP+" @Filters='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "," + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "', @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC "+SysDataSP+" @Filters='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "," + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(search)) + "', @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    } // end class JudicialCourt
	
    /// <summary>
    /// Bind Exclude keeps MVC model binding from filling SysDataSP from request data, so the
    /// procedure name comes only from code. Each _1/_2 pair holds the lower and upper bound of one
    /// range filter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class JudicialCourt_Search
    {
        public JudicialCourt_Search()
        { }
        
        /// <summary>
        /// Instance property, unlike the static one on JudicialCourt, so changing it affects only
        /// this search object.
        /// </summary>
        public string SysDataSP { private get; set; } = "spRptJudicialCourt";
        
        
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "CourtName")]
        [MaxLength(250)]
        public string CourtName_1 { get; set; }
        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }
        
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }
        
        
        /// <summary>
        /// GenericCompareAttribute is set to require this upper bound to be greater than or equal
        /// to EntryID_1; the other _2 bounds follow the same pattern with their own _1 partners.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", 
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "CourtName")]
        [MaxLength(250)]
        public string CourtName_2 { get; set; }
        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "AddressLocationFK_1", 
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get; set; }
        
        
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "DepartmentFK_1", 
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DepartmentFK_2 { get; set; }
        

        public string Search()
        {
            return "EXEC "+SysDataSP+" @Filters='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "" +
            "" +
                ((EntryID_1 == null) ? "" : ",t1.EntryID>="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
            ((EntryID_2 == null) ? "" : ",t1.EntryID<="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) +
                ((CourtName_1 == null) ? "" : ",t1.CourtName LIKE "+ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.valNull(CourtName_1,false))) +
                ((AddressLocationFK_1 == null) ? "" : ",t1.AddressLocationFK>="+ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(),true)) +
            ((AddressLocationFK_2 == null) ? "" : ",t1.AddressLocationFK<="+ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(),true)) +
                ((DepartmentFK_1 == null) ? "" : ",t1.DepartmentFK>="+ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(),true)) +
            ((DepartmentFK_2 == null) ? "" : ",t1.DepartmentFK<="+ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(),true)) +
                "'";
        }
        
    } // end class JudicialCourt_Search
	
} // end Namespace
