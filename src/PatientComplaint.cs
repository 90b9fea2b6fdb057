/*
 * Maps one patient complaint row for Entity Framework and MVC forms, adds text forms of the row,
 * and builds SQL command strings for paging and moving between rows. ToString, ToStringJson and
 * ToStringUrl all start from ToStringUrlParameters and only differ in which characters they swap
 * or strip afterwards. The two linked-record properties load their parent row on first read
 * through DTO queries and keep it in a private field. The static methods only return command text;
 * running it is left to the caller, and every command reads the current user and session ids
 * through Utils.GetSessionValue.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The table name is repeated as text in _TableName and _SelectSQL, so renaming the table means
	/// changing all three places.
	/// </summary>
	[Table("tbPatientComplaint", Schema = "dbo")]
    public class PatientComplaint
    {
        public PatientComplaint() {}

        #region Columns of the Model

        /// <summary>
        /// The database assigns this value; until then it is 0, and ToStringUrlParameters writes
        /// any value below 1 as two single quotes.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } 

        /// <summary>
        /// A value below 1 counts as no patient: PatientCarePatientFK then returns null without
        /// querying.
        /// </summary>
        [Required]
		[Display(Name = "Patient")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("PatientCarePatientFK")]
        public int PatientFK { get; set; } 

        [Required]
		[Display(Name = "Complaint Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ComplaintTypeFK { get; set; } 

        [Required]
        [MaxLength(800)]
        [Display(Name = "Complaint Details")]
        [DataType(DataType.MultilineText)]
        public string ComplaintDetails { get; set; } 

		/// <summary>
		/// Not nullable, so ToStringUrlParameters always writes it, using the current culture's
		/// default DateTime format rather than the dd-MMM-yyyy display format.
		/// </summary>
		[Required, DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Started")]
		[DataType(DataType.Date)]
        public DateTime DateStarted { get; set; } 

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } 

		[Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } 

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } 

		[Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } 

        [Required]
		[Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } 

        /// <summary>
        /// Rendered as a hidden form field so the value survives a post back, and it is included in
        /// every string output below.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; } 

        /// <summary>
        /// Unlike SysRowVersion, this carries no attributes and is left out of
        /// ToStringUrlParameters and the strings built from it.
        /// </summary>
        public long RowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } 
        #endregion

        #region Some common props / functions

        public string _ModelName
        {
            get
            {
                return "PatientComplaint";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbPatientComplaint";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbPatientComplaint WHERE ";
            }
        }
        /// <summary>
        /// Uses the output without parents and turns it into comma-separated name:value pairs, e.g.
        /// "?&amp;EntryID=5&amp;PatientFK=7" becomes ",EntryID:5,PatientFK:7", with the leading
        /// comma coming from the first "&amp;".
        /// </summary>
        public override string ToString()
        {
            var s = this.ToStringUrlParameters();
            s = s.Replace("=", ":");
            s = s.Replace("&", ","); 
            s = s.Replace("?", ""); 
            return s;
        }

        /// <summary>
        /// Defaults to including parents, so reading it can trigger the parent lookups. From
        /// "?&amp;EntryID=5&amp;SysRef=''" it produces "?,EntryID:5,SysRef:\"\"", because single
        /// quotes become double quotes. The {Comma} and {QuesMark} placeholders are swapped for
        /// real characters only after the separators have been replaced.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            var s = this.ToStringUrlParameters(withParents);
            s = s.Replace("=", ":");
            s = s.Replace("&", ",");
            s = s.Replace("'", @"""");
            s = s.Replace("{Comma}", ",");
            s = s.Replace("{QuesMark}", "?");
            return s;
        }
        
        /// <summary>
        /// Builds "?&amp;Name=value" for every column in a fixed order. Unset ids (below 1), null
        /// nullables and empty strings become two single quotes. With withParents true, each set
        /// key is replaced by "{Patient:...}" or "{ComplaintType:...}", which holds the parent's
        /// own parameter string and so can nest further.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                "&EntryID=" + ((EntryID < 1) ? "''" : EntryID.ToString() + "") + 
                "&PatientFK=" + ((PatientFK < 1) ? "''" : (withParents ? "{Patient:" + PatientCarePatientFK.ToStringUrlParameters(withParents) + "}" : PatientFK.ToString() + "")) + 
                "&ComplaintTypeFK=" + ((ComplaintTypeFK < 1) ? "''" : (withParents ? "{ComplaintType:" + ComplaintTypeComplaintTypeFK.ToStringUrlParameters(withParents) + "}" : ComplaintTypeFK.ToString() + "")) + 
                "&ComplaintDetails=" + ((string.IsNullOrEmpty(ComplaintDetails)) ? "''" : ComplaintDetails + "") +
                "&DateStarted=" + DateStarted.ToString() + "" + 
                "&CreatedBy=" + ((!CreatedBy.HasValue) ? "''" : CreatedBy.ToString() + "") + 
                "&CreatedOn=" + ((!CreatedOn.HasValue) ? "''" : CreatedOn.ToString() + "") + 
                "&UpdatedBy=" + ((!UpdatedBy.HasValue) ? "''" : UpdatedBy.ToString() + "") + 
                "&UpdatedOn=" + ((!UpdatedOn.HasValue) ? "''" : UpdatedOn.ToString() + "") + 
                "&IsDeleted=" + IsDeleted.ToString() + "" + 
                "&SysRowVersion=" + SysRowVersion.ToString() + "" + 
                "&SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "''" : SysRef + "") + 
                "";
        }

        /// <summary>
        /// Strips "?" first, then the "''" markers for empty values, then any single quotes that
        /// remain. For example, a null CreatedBy ends up as "&amp;CreatedBy=" with nothing after
        /// it.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("''", "").Replace("'", "");
        }
        #endregion

        #region Foreign Keys References / Linked Records

        /// <summary>
        /// Returns null for keys below 1. Otherwise it runs the query once and stores the first row
        /// in _PatientCarePatientFK, which later reads return with no new query. If no row matches,
        /// FirstOrDefault gives null, nothing is stored, and the next read queries again.
        /// </summary>
        [ForeignKey("PatientFK")]
        [InverseProperty("PatientComplaintPatientFKs")]
        public virtual PatientCare PatientCarePatientFK {
            get {
                return (this.PatientFK < 1) ? null : _PatientCarePatientFK ?? (_PatientCarePatientFK = DTO.PatientCare_X("SELECT * FROM tbPatientCare WHERE EntryID = " + PatientFK.ToString()).FirstOrDefault());
            }}
        /// <summary>
        /// Works the same way as PatientCarePatientFK, but reads dbo.ComplaintType and keeps the
        /// row in _ComplaintTypeComplaintTypeFK.
        /// </summary>
        [ForeignKey("ComplaintTypeFK")]
        [InverseProperty("PatientComplaintComplaintTypeFKs")]
        public virtual ComplaintType ComplaintTypeComplaintTypeFK {
            get {
                return (this.ComplaintTypeFK < 1) ? null : _ComplaintTypeComplaintTypeFK ?? (_ComplaintTypeComplaintTypeFK = DTO.ComplaintType_X("SELECT * FROM dbo.ComplaintType WHERE EntryID = " + ComplaintTypeFK.ToString()).FirstOrDefault());
            }}
        /// <summary>
        /// These caches are written only by the two getters above; nothing else in this class
        /// clears them.
        /// </summary>
        PatientCare _PatientCarePatientFK;
        ComplaintType _ComplaintTypeComplaintTypeFK;
        #endregion

        #region Data Access Using The StoreProcedure
        /// <summary>
        /// Static, so one value applies to all instances. The private getter lets other code set it
        /// but only this class read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSysData";

        /// <summary>
        /// Command arguments in order: the 'PatientComplaint_ASP' literal, the user id (default
        /// "-1"), the session id passed through SingleQuotesExceptNull (default "-1"), search
        /// through valNull, then pageNo and pageSize. Numbers use the invariant culture so the text
        /// does not depend on the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'PatientComplaint_ASP', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same prefix as ALL, but puts id where ALL puts pageNo and adds no further
        /// argument.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'PatientComplaint_ASP', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst, but places a literal 0 between the search argument and id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'PatientComplaint_ASP', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix as the other row commands, with a literal 2 before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'PatientComplaint_ASP', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix again, with a literal 3 before id; the literal is the only difference
        /// between the last three methods.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'PatientComplaint_ASP', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
