/*
 * Maps one row of the dbo table tbClassRegistration, which links a student registration to a
 * school class and an academic period and may also link a billing service item. The row also
 * carries audit fields, a soft-delete flag, a row version and SysRef. ToStringUrlParameters builds
 * the one key=value string, and ToString, ToStringUrl and ToStringJson each rewrite that string.
 * Parent rows load lazily through DTO queries and are cached in private fields. Child collections
 * are fetched by EntryID. Static methods build EXEC text for the stored procedure named by
 * SysDataSP, using the current session's user and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    // Class Declaration
    [Table("tbClassRegistration", Schema = "dbo")]
    public class ClassRegistration
    {
        //Constructor
        public ClassRegistration()
        {
        }
        //private properties
        // Unique primary key
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
			public int EntryID { get { return intEntryID; } set { intEntryID = value; } }
		
		/// <summary>
		/// Hides the backing field from debugger windows so only the public property shows; the
		/// same attribute repeats on every backing field below.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intEntryID;
		
        // Parent Details

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("StudentRegistrationStudentFK")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Student")]
        [System.ComponentModel.DataAnnotations.Required]
			public int StudentFK { get { return intStudentFK; } set { intStudentFK = value; } }
		
		/// <summary>
		/// Any StudentFK value below 1 counts as unset: ToStringUrlParameters leaves it out and
		/// StudentRegistrationStudentFK returns null without querying.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intStudentFK;
		
        /// <summary>
        /// Required and digit-checked on binding; like StudentFK, values below 1 are left out of
        /// the URL parameters and stop the parent lookup.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "School Class")]
			public int SchoolClassFK { get { return intSchoolClassFK; } set { intSchoolClassFK = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intSchoolClassFK;
		
        /// <summary>
        /// Same below-1 rule as the other required keys; it gates AcademicPeriodAcademicPeriodFK.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Academic Period")]
			public int AcademicPeriodFK { get { return intAcademicPeriodFK; } set { intAcademicPeriodFK = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intAcademicPeriodFK;
		
        /// <summary>
        /// Optional key where null means no billing item; the URL string and the parent getter test
        /// only for null, so a value of 0 is still written and still queried.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Billing Service Item")]
			public int? BillingServiceItemFK { get { return intBillingServiceItemFK; } set { intBillingServiceItemFK = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? intBillingServiceItemFK;
		
        /// <summary>
        /// Audit user id; left out of the URL parameters when null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
			public int? CreatedBy { get { return intCreatedBy; } set { intCreatedBy = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? intCreatedBy;
		
        /// <summary>
        /// The dd-MMM-yyyy format applies to display and edit views only; ToStringUrlParameters
        /// writes the value with the default DateTime.ToString of the current culture.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
			public DateTime? CreatedOn { get { return dtCreatedOn; } set { dtCreatedOn = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? dtCreatedOn;
		
        /// <summary>
        /// Audit user id for the last change; left out of the URL parameters when null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
			public int? UpdatedBy { get { return intUpdatedBy; } set { intUpdatedBy = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? intUpdatedBy;
		
        /// <summary>
        /// Same formatting rules as CreatedOn.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
			public DateTime? UpdatedOn { get { return dtUpdatedOn; } set { dtUpdatedOn = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? dtUpdatedOn;
		
        /// <summary>
        /// Soft-delete flag; _SelectSQL filters on IsDeleted=0, and the URL parameters always
        /// include it, written as True or False.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
			public bool IsDeleted { get { return blnIsDeleted; } set { blnIsDeleted = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool blnIsDeleted;
		
        /// <summary>
        /// Rendered as a hidden form input so it round-trips through edits; it is always written to
        /// the URL parameters, even when 0.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
			public long SysRowVersion { get { return lngSysRowVersion; } set { lngSysRowVersion = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long lngSysRowVersion;
		
        /// <summary>
        /// At most 150 characters; left out of the URL parameters when null or empty.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
			public string SysRef { get { return strSysRef; } set { strSysRef = value; } }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string strSysRef;
		
		// cached parent rows
		private StudentRegistration objStudentRegistrationStudentFK;
		/// <summary>
		/// Parent caches, filled on first access by the matching getter below; changing an FK value
		/// afterwards does not clear them, so the old parent keeps being returned.
		/// </summary>
		private SchoolClass objSchoolClassSchoolClassFK;
		private AcademicPeriod objAcademicPeriodAcademicPeriodFK;
		private BillingServiceItem objBillingServiceItemBillingServiceItemFK;
		
		// methods - entity name & parameters for JS ajax calls
		
		public string _ModelName { get { return "ClassRegistration";} }
		
		/// <summary>
		/// Table name matching the Table attribute on the class.
		/// </summary>
		public string _TableName { get { return "tbClassRegistration";} }
		
		/// <summary>
		/// Selects non-deleted rows under alias CR; the trailing space keeps any text a caller
		/// appends separate from the last condition.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM tbClassRegistration AS CR WHERE CR.IsDeleted=0 ";} }
		
		// get this row encoded as URL parameters
		// e.g. to use in a url 
		//      GET /Controller/Index/search-userID->(1)~pageNo->(1)~pageSize->(20)
		public override string ToString()
		{
			// Example: EntryID 5, StudentFK 3, SchoolClassFK 2, AcademicPeriodFK 1, no optional
			// values, SysRowVersion 0 gives
			// "EntryID->5~StudentFK->3~SchoolClassFK->2~AcademicPeriodFK->1~IsDeleted->False~SysRowVersion->0~",
			// which keeps the trailing ~.
			return ToStringUrlParameters(false).Replace("&", "~").Replace("=","->").Replace("?","");
		}

		// get this row JSON encoded as 
		// a Javascript object ready for JS grid use
		public string ToStringJson(bool withParents=true)
		{
			// Defaults to withParents true, so every set key triggers a load of its parent row and
			// embeds that parent's own parameter string.
			var vReturn = ToStringUrlParameters(withParents).Replace("&", "~").Replace("=", "->");
			// Each Replace acts on every occurrence of its literal pattern across the whole
			// string, including text inside SysRef and the embedded parent strings.
			vReturn = vReturn.Replace("\"EntryID\":",	"\"id\":");    // jsGrid needs this to initiate 
			// Doubles the quote that follows a quoted key and colon.
			vReturn = vReturn.Replace("\":\"",			"\":\"\"");      // JSON syntax
			// Rewrites each quote-comma-quote sequence so that an empty quoted value sits before
			// the comma.
			vReturn = vReturn.Replace("\",\"",			"\":\"\",\"");
			return vReturn;
		}

		// get this row as URL parameters
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Each part is "name=value&" and is skipped when unset, so the result starts with "?"
			// and ends with "&". With withParents, a key's value is the parent's full parameter
			// string, including its leading "?", nested inside this one.
			return 
				"?" + 
				 ((EntryID < 1) ? "" : "EntryID=" + this.EntryID + "&") + 
				 ((StudentFK < 1) ? "" : (withParents ? "StudentFK=" + this.StudentRegistrationStudentFK.ToStringUrlParameters(withParents) + "&" : "StudentFK=" + this.StudentFK + "&")) + 
				 ((SchoolClassFK < 1) ? "" : (withParents ? "SchoolClassFK=" + this.SchoolClassSchoolClassFK.ToStringUrlParameters(withParents) + "&" : "SchoolClassFK=" + this.SchoolClassFK + "&")) + 
				 ((AcademicPeriodFK < 1) ? "" : (withParents ? "AcademicPeriodFK=" + this.AcademicPeriodAcademicPeriodFK.ToStringUrlParameters(withParents) + "&" : "AcademicPeriodFK=" + this.AcademicPeriodFK + "&")) + 
				 ((BillingServiceItemFK == null) ? "" : (withParents ? "BillingServiceItemFK=" + this.BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + this.BillingServiceItemFK + "&")) + 
				 ((CreatedBy == null) ? "" : "CreatedBy=" + this.CreatedBy + "&") + 
				 ((CreatedOn == null) ? "" : "CreatedOn=" + this.CreatedOn + "&") + 
				 ((UpdatedBy == null) ? "" : "UpdatedBy=" + this.UpdatedBy + "&") + 
				 ((UpdatedOn == null) ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
				 "IsDeleted=" + this.IsDeleted + "&" + 
				 "SysRowVersion=" + this.SysRowVersion + "&" + 
				 ((String.IsNullOrEmpty(this.SysRef)) ? "" : "SysRef=" + this.SysRef + "&") + 
				 ""; 
		}
		
		// get this row as URL parameters
		// e.g. to use in a url 
		//      GET /Controller/Index/search-userID->(1)~pageNo->(1)~pageSize->(20)
		public string ToStringUrl()
		{
			// Drops every separator, so the example row becomes
			// "EntryID=5StudentFK=3SchoolClassFK=2AcademicPeriodFK=1IsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); 
		}
		
		// ============
		// Child Tables
        public virtual async Task<ICollection<Absenteeism>> AbsenteeismClassRegistrationFKs(string sqlFilter="")
        {
            // Filters on this row's EntryID, e.g. "WHERE X.ClassRegistrationFK = 7"; the DTO
            // result is returned as is.
            var child = DTO.Absenteeism_X( "WHERE X.ClassRegistrationFK = " + this.EntryID);
            return child;
        }
        public virtual async Task<ICollection<ClassAssignmentDetails>> ClassAssignmentDetailsStudentFKs(string sqlFilter="")
        {
            // Same filter pattern as the absenteeism children, on ClassRegistrationFK.
            var child = DTO.ClassAssignmentDetails_X( "WHERE X.ClassRegistrationFK = " + this.EntryID);
            return child;
        }
        public virtual async Task<ICollection<ClassAssignmentResult>> ClassAssignmentResultStudentFKs(string sqlFilter="")
        {
            // Same filter pattern, on ClassRegistrationFK.
            var child = DTO.ClassAssignmentResult_X( "WHERE X.ClassRegistrationFK = " + this.EntryID);
            return child;
        }   
        public virtual async Task<ICollection<ClassAssignmentSubmitted>> ClassAssignmentSubmittedStudentFKs(string sqlFilter="")
        {
            // Same filter pattern, on ClassRegistrationFK.
            var child = DTO.ClassAssignmentSubmitted_X( "WHERE X.ClassRegistrationFK = " + this.EntryID);
            return child;
        }
        public virtual async Task<ICollection<StudentAssessment>> StudentAssessmentStudentFKs(string sqlFilter="")
        {
            // Same filter pattern, on ClassRegistrationFK.
            var child = DTO.StudentAssessment_X( "WHERE X.ClassRegistrationFK = " + this.EntryID);
            return child;
        }
		
		// ============
		// Parent Tables

		// StudentRegistration Class
        [ForeignKey("StudentFK")]
        [InverseProperty("ClassRegistrationStudentFKs")]
		public virtual StudentRegistration StudentRegistrationStudentFK { 
			get {
				// Returns null for keys below 1. Otherwise the first non-null result is cached; if
				// no row matches, the field stays null and every later read queries again.
				return (StudentFK >= 1 ? (objStudentRegistrationStudentFK ?? (objStudentRegistrationStudentFK = DTO.StudentRegistration_X("SELECT * FROM tbStudentRegistration WHERE EntryID = " + this.StudentFK).FirstOrDefault())) : null);
			}
		}
		// SchoolClass Class
        [ForeignKey("SchoolClassFK")]
        [InverseProperty("ClassRegistrationSchoolClassFKs")]
		public virtual SchoolClass SchoolClassSchoolClassFK { 
			get {
				// Same lazy-load and cache rule as StudentRegistrationStudentFK, keyed by
				// SchoolClassFK.
				return (SchoolClassFK >= 1 ? (objSchoolClassSchoolClassFK ?? (objSchoolClassSchoolClassFK = DTO.SchoolClass_X("SELECT * FROM tbSchoolClass WHERE EntryID = " + this.SchoolClassFK).FirstOrDefault())) : null);
			}
		}
		// AcademicPeriod Class
        [ForeignKey("AcademicPeriodFK")]
        [InverseProperty("ClassRegistrationAcademicPeriodFKs")]
		public virtual AcademicPeriod AcademicPeriodAcademicPeriodFK { 
			get {
				// Same lazy-load and cache rule, keyed by AcademicPeriodFK.
				return (AcademicPeriodFK >= 1 ? (objAcademicPeriodAcademicPeriodFK ?? (objAcademicPeriodAcademicPeriodFK = DTO.AcademicPeriod_X("SELECT * FROM tbAcademicPeriod WHERE EntryID = " + this.AcademicPeriodFK).FirstOrDefault())) : null);
			}
		}
		// BillingServiceItem Class
        [ForeignKey("BillingServiceItemFK")]
        [InverseProperty("ClassRegistrationBillingServiceItemFKs")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK { 
			get {
				// Checks only HasValue, so any non-null key, including 0, runs the lookup.
				return (BillingServiceItemFK.HasValue ? (objBillingServiceItemBillingServiceItemFK ?? (objBillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID = " + this.BillingServiceItemFK).FirstOrDefault())) : null);
			}
		}
		
        // stored procedure name prefix
        private static string strSysDataSP = "e_ClassRegistration_";
		/// <summary>
		/// Static, so a value set here changes the procedure prefix for every instance and caller
		/// in the process; it can be read only inside this class.
		/// </summary>
		public static string SysDataSP {
			set {
				ClassRegistration.strSysDataSP = value;
			}
			private get {
				return ClassRegistration.strSysDataSP;
			}
		}

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id comes from session state, so the text differs per signed-in user.
            var sSQL = "EXEC " + SysDataSP +"All "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID);

                sSQL += ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));

                sSQL += ",@Search=" + Utils.valNull(search);
                // Invariant culture keeps the numbers as plain digits whatever the current culture
                // is.
                sSQL += ",@StartPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture);
                sSQL += ",@BatchSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sSQL;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +"All "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same string as RowFirst for the same inputs.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +"All "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same string as RowFirst for the same inputs.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +"All "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same string as RowFirst for the same inputs.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "All "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
