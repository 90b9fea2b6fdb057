/*
 * Maps one row of tbStudentRegistration, with validation and display attributes on each column.
 * Parent records are loaded lazily by building a SELECT from the stored key, passing it to DTO
 * helpers, and caching the result in private fields. Child collections are fetched by matching
 * StudentFK to this row's EntryID. The object can be flattened into quoted name=value strings for
 * JSON or URL use. Static helpers build EXEC strings for a paging stored procedure, using the
 * current session's user and session id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbStudentRegistration", Schema = "dbo")]
    public class StudentRegistration
    {
        /// <summary>
        /// Caches for the four navigation getters, filled on first read. Changing the matching key
        /// later does not reset them, so a getter keeps returning the object it loaded first.
        /// </summary>
        private SchoolYear _SchoolYearSchoolYearFK;
        private Noncorporate _NoncorporateStudentFK;
        private StudentExitMode _StudentExitModeStudentExitModeFK;
        private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

        public StudentRegistration() { }

        //Properties of this model

        
        [Display(Name = "Id")]
        [Key]
	    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int EntryID { get; set; }
        
        
        /// <summary>
        /// The integer regex checks the posted text form of the value, so only digits bind.
        /// ForeignKey ties this key to the SchoolYearSchoolYearFK navigation.
        /// </summary>
        [Display(Name = "School Year")]
	    [ForeignKey("SchoolYearSchoolYearFK")]
        [Required]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int SchoolYearFK { get; set; }
        
        
        /// <summary>
        /// The link to Noncorporate is declared on the NoncorporateStudentFK navigation, not on
        /// this property.
        /// </summary>
        [Display(Name = "Student")]
        [Required]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int StudentFK { get; set; }
        
        
        /// <summary>
        /// Edit forms use the dd-MMM-yyyy pattern too, because ApplyFormatInEditMode is set.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Date Enrolled")]
	
        [Required]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime DateEnrolled { get; set; }
        
        
        /// <summary>
        /// Null leaves the pair out of ToStringUrlParameters entirely.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Date Exited")]
	
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? DateExited { get; set; }
        
        
        [Display(Name = "Student Exit Mode")]
        
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int? StudentExitModeFK { get; set; }
        
        
        /// <summary>
        /// Values over 250 characters fail validation.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
	
        
        [DataType(DataType.MultilineText)]
	    public string Notes { get; set; }
        
        
        [Display(Name = "Billing Service Item")]
        
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int? BillingServiceItemFK { get; set; }
        
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int? CreatedBy { get; set; }
        
        
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? CreatedOn { get; set; }
        
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
	    public int? UpdatedBy { get; set; }
        
        
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? UpdatedOn { get; set; }
        
        
        [Display(Name = "Deleted?")]
        [Required]
	    public bool IsDeleted { get; set; }
        
        
        /// <summary>
        /// Rendered as a hidden field; it is always written by ToStringUrlParameters, even when
        /// zero.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
	    public Int64 SysRowVersion { get; set; }
        
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
	    public string SysRef { get; set; }

        //Properties that are not model fields we need this info a lot.
        
	    public string _ModelName { get { return "StudentRegistration"; } }
        
	    /// <summary>
	    /// Fixed literals that mirror the class and table names, for callers that need them as
	    /// strings.
	    /// </summary>
	    public string _TableName { get { return "tbStudentRegistration"; } }
        
	    /// <summary>
	    /// Holds the same procedure as the default _SysDataSP, but it is not affected when
	    /// SysDataSP is reassigned.
	    /// </summary>
	    public string _SelectSQL { get { return "exec sp_CUD_tbStudentRegistration_SEL"; } }

        //Connections to other tables, these are table fields that connect this table to others
        
        [ForeignKey("SchoolYearFK")]
        [InverseProperty("StudentRegistrationSchoolYearFKs")]
        public virtual SchoolYear SchoolYearSchoolYearFK {
            get
            {
                // A key below 1 (0 on a new instance) yields null without a query. Otherwise the
                // cached object is returned, or a query is run and its first row kept. For
                // example, SchoolYearFK=7 runs "SELECT * FROM tbSchoolYear WHERE EntryID=7", and
                // null is returned if no row matches.
                return (SchoolYearFK >=1) ? _SchoolYearSchoolYearFK ?? (_SchoolYearSchoolYearFK = DTO.SchoolYear_X("SELECT * FROM tbSchoolYear WHERE EntryID=" + SchoolYearFK).FirstOrDefault()) : null;
            }
        }
        
        
        
  	    
	    
        
        [InverseProperty("StudentRegistrationStudentFKs")]
        [ForeignKey("StudentFK")]
        public virtual Noncorporate NoncorporateStudentFK {
            get
            {
                // Same pattern as SchoolYearSchoolYearFK, reading tbNoncorporate by StudentFK.
                return (StudentFK >=1) ? _NoncorporateStudentFK ?? (_NoncorporateStudentFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + StudentFK).FirstOrDefault()) : null;
            }
        }
        
        
  	    
	    
        
        [InverseProperty("StudentRegistrationStudentExitModeFKs")]
        [ForeignKey("StudentExitModeFK")]
        public virtual StudentExitMode StudentExitModeStudentExitModeFK {
            get
            {
                // The guard is HasValue rather than >=1, so a stored 0 still triggers a lookup.
                return (StudentExitModeFK.HasValue) ? _StudentExitModeStudentExitModeFK ?? (_StudentExitModeStudentExitModeFK = DTO.StudentExitMode_X("SELECT * FROM tbStudentExitMode WHERE EntryID=" + StudentExitModeFK).FirstOrDefault()) : null;
            }
        }
        
        
  	    
	    
        
        [ForeignKey("BillingServiceItemFK")]
        [InverseProperty("StudentRegistrationBillingServiceItemFKs")]
        public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK {
            get
            {
                // Nullable key, so it uses the same HasValue guard as the exit mode getter.
                return (BillingServiceItemFK.HasValue) ? _BillingServiceItemBillingServiceItemFK ?? (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID=" + BillingServiceItemFK).FirstOrDefault()) : null;
            }
        }
        
        
  	    
        //Non db model functions and properties of this model
        public override string ToString()
        { //this returns json formated string of object.
            // Uses the default withParents=false, so keys stay plain ids. Single quotes become
            // double quotes and EntryID becomes id. EntryID=5, SchoolYearFK=2 gives
            // {id="5"&SchoolYearFK="2"&...}.
            return ToStringUrlParameters().Replace("'","\"").Replace("EntryID","id").Replace("undefined","");
        }

        public string ToStringJson(bool withParents=true)
        { //make this json object parsable this returns json formated string of object.
            // With withParents true, each parent's own string is nested inside. Replacing "}&{"
            // with ", " merges adjacent braced blocks.
            return ToStringUrlParameters(withParents).Replace("'", "\"").Replace("EntryID", "id").Replace("'id'", "id").Replace("}&{", ", ").Replace("undefined", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each pair is written as Name='value'&. EntryID is dropped when below 1, keys when
            // below 1 or null, and strings when null or empty. DateEnrolled, IsDeleted and
            // SysRowVersion are always written. With parents, a key such as SchoolYearFK2_1
            // carries the parent's recursive output. If a parent lookup found no row, calling its
            // method throws NullReferenceException. Dates use current-culture formatting.
            return "{" + (EntryID<1?"":"EntryID='"+ EntryID+ "'&") + (SchoolYearFK<1?"":(withParents?"SchoolYearFK2_1="+SchoolYearSchoolYearFK.ToStringUrlParameters(withParents)+"&":"SchoolYearFK='"+ SchoolYearFK+ "'&")) + (StudentFK<1?"":(withParents?"NoncorporateStudentFK="+NoncorporateStudentFK.ToStringUrlParameters(withParents)+"&":"StudentFK='"+ StudentFK+ "'&")) + ("DateEnrolled='"+ DateEnrolled+ "'&") + (!DateExited.HasValue?"":"DateExited='"+ DateExited+ "'&") + (!StudentExitModeFK.HasValue?"":(withParents?"StudentExitModeFK2="+StudentExitModeStudentExitModeFK.ToStringUrlParameters(withParents)+"&":"StudentExitModeFK='"+ StudentExitModeFK+ "'&")) + (string.IsNullOrEmpty(Notes)?"":"Notes='"+ Notes+ "'&") + (!BillingServiceItemFK.HasValue?"":(withParents?"BillingServiceItemFK2_1="+BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents)+"&":"BillingServiceItemFK='"+ BillingServiceItemFK+ "'&")) + (!CreatedBy.HasValue?"":"CreatedBy='"+ CreatedBy+ "'&") + (!CreatedOn.HasValue?"":"CreatedOn='"+ CreatedOn+ "'&") + (!UpdatedBy.HasValue?"":"UpdatedBy='"+ UpdatedBy+ "'&") + (!UpdatedOn.HasValue?"":"UpdatedOn='"+ UpdatedOn+ "'&") + ("IsDeleted='"+ IsDeleted+ "'&") + ("SysRowVersion='" + SysRowVersion + "'&") + (string.IsNullOrEmpty(SysRef)?"":"SysRef='"+ SysRef+ "'&") + "}";
        }

        public string ToStringUrl()
        {
            // Strips quotes and ampersands, so pairs run together, for example
            // {EntryID=5SchoolYearFK=2...}.
            return ToStringUrlParameters().Replace("'","").Replace("&","").Replace("undefined","");
        }

        //To get virtual elements of this entity you may have to create more that one function, the ones the view needs to show the page.
        
        
	    
        
        public virtual async Task<ICollection<ClassRegistration>> ClassRegistrationStudentFKs(string sqlFilter = "")
        {
            // CRUD.IsFilterCondition must accept the filter or an exception is thrown. A non-empty
            // filter is joined with AND. For example, EntryID=12 with filter "IsDeleted=0" gives
            // "...WHERE StudentFK=12 AND IsDeleted=0". No await is used, so the query runs
            // synchronously before the task is returned.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	        return DTO.ClassRegistration_X("SELECT * FROM tbClassRegistration WHERE StudentFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        
        
	    
        
        public virtual async Task<ICollection<DegreeAward>> DegreeAwardStudentFKs(string sqlFilter = "")
        {
            // Same filter check and query shape as ClassRegistrationStudentFKs, against
            // tbDegreeAward.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	        return DTO.DegreeAward_X("SELECT * FROM tbDegreeAward WHERE StudentFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        
        
	    
        
        public virtual async Task<ICollection<SchoolCourseRegistration>> SchoolCourseRegistrationStudentFKs(string sqlFilter = "")
        {
            // Same pattern, against tbSchoolCourseRegistration.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	        return DTO.SchoolCourseRegistration_X("SELECT * FROM tbSchoolCourseRegistration WHERE StudentFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        
        
	    
        
        public virtual async Task<ICollection<SchoolFeesScheduled>> SchoolFeesScheduledStudentFKs(string sqlFilter = "")
        {
            // Same pattern, against tbSchoolFeesScheduled.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
	        return DTO.SchoolFeesScheduled_X("SELECT * FROM tbSchoolFeesScheduled WHERE StudentFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        
        
	    



        //datatables.net variables and other functions needed for standard calls to server-side.

        static string _SysDataSP = "sp_CUD_tbStudentRegistration_SEL";

        /// <summary>
        /// The setter is public but the getter is private. Assigning a new value changes the
        /// procedure for every later call from any instance, because the field is static.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session id is wrapped in quotes and the search text is passed through
            // Utils.valNull. Page values use invariant culture, so pageNo=2, pageSize=25 gives
            // ",@PageNo=2,@PageSize=25".
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search  = "")
        {
            // Same prefix as ALL, with the id passed as @EntryID.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix, with the id passed as @EntryIDFrom.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@EntryIDFrom=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix, with the id passed as @EntryIDBefore.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@EntryIDBefore=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix, with the id passed as @EntryIDAfter.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@EntryIDAfter=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
