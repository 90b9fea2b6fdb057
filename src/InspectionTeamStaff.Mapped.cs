/*
 * Maps one row of dbo.tbInspectionTeamStaff onto a model class with validation and display
 * attributes, and turns that row into text in several forms. ToStringUrlParameters builds an
 * ampersand-joined key=value string, and ToString, ToStringJson and ToStringUrl rewrite that same
 * string with Replace chains. The two parent properties load the linked Inspection and Employee
 * rows lazily through DTO queries and keep them in private fields; ToStringUrlParameters reads
 * them when withParents is true. The static methods build EXEC command text for the procedure held
 * in the static SysDataSP, which every instance shares.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;

namespace ErpWeb.Services.Models
{
    #region *** InspectionTeamStaff ***
    [Table("tbInspectionTeamStaff" , Schema = "dbo")]
    public partial class InspectionTeamStaff
    {        
        #region *** Properties ***
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        /// <summary>
        /// Default procedure name. It is static, so a value assigned through SysDataSP replaces it
        /// for every later call of ALL and the Row methods in the process, not just for one object.
        /// </summary>
        private static string sysdataSP = "sp_Model_InspectionTeamStaff";
        /// <summary>
        /// The database generates this identity key, so it stays at 0 until the row is saved;
        /// ToStringUrlParameters leaves it out whenever it is below 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return this.entryID; } set { this.entryID = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int inspectionFK;
        /// <summary>
        /// The ForeignKey attribute here names the navigation property InspectionInspectionFK. A
        /// value below 1 counts as no parent, both in that getter and in ToStringUrlParameters.
        /// </summary>
        [ForeignKey("InspectionInspectionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required, Display(Name = "Inspection")]
        public int InspectionFK { get { return inspectionFK; } set { this.inspectionFK = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int employeeFK;
        [Display(Name = "Employee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int EmployeeFK { get { return employeeFK; } set { this.employeeFK = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateStarted;
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStarted { get { return this.dateStarted; } set { this.dateStarted = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateEnded;
        [Display(Name = "Date Ended")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateEnded { get { return this.dateEnded; } set { this.dateEnded = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isTeamLeader;
        [Display(Name = "Team Leader?")]
        [Required]
        public bool IsTeamLeader { get { return isTeamLeader; } set { this.isTeamLeader = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> createdBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get { return this.createdBy; } set { this.createdBy = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get { return this.createdOn; } set { this.createdOn = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> updatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get { return this.updatedBy; } set { this.updatedBy = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get { return this.updatedOn; } set { this.updatedOn = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get { return this.isDeleted; } set { this.isDeleted = value; } }
        /// <summary>
        /// Written into every serialized string whatever its value, and rendered as a hidden input
        /// so forms carry it along.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 sysRowVersion;
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get { return this.sysRowVersion; } set { this.sysRowVersion = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef;
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return this.sysRef; } set { this.sysRef = value; } }
        public string _ModelName { get { return "InspectionTeamStaff"; } }
        public string _TableName { get { return "tbInspectionTeamStaff"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbInspectionTeamStaff"; } }
        #endregion
        #region *** Serialization ***
        /// <summary>
        /// Caches for the lazily loaded parent rows; each stays null until its getter finds a row.
        /// </summary>
        private Inspection _InspectionInspectionFK;
        private Employee _EmployeeEmployeeFK;
        /// <summary>
        /// Uses the parameter string without parents, turns "&amp;amp;" back into "&amp;" and
        /// "&amp;#64" into "@", and drops "&amp;#35". The leading "&amp;" of the first pair stays.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&#64", "@").Replace("&#35", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&#64", "@").Replace("%2f", @"\/").Replace("%26", @"\u0026").Replace("%23", @"\u0023");
        }
        /// <summary>
        /// Builds the string field by field in a fixed order, each pair starting with "&amp;". Keys
        /// below 1 are omitted, null nullable values write the literal text null, booleans write
        /// True or False, and an empty SysRef writes "&amp;SysRef=" with no value. Example: EntryID
        /// 5, InspectionFK 0, EmployeeFK 7, no dates and IsTeamLeader false gives
        /// "&amp;EntryID=5&amp;EmployeeFK=7&amp;DateStarted=null&amp;DateEnded=null&amp;IsTeamLeader=False&amp;CreatedBy=null"
        /// and so on through "&amp;SysRef=". Dates use DateTime.ToString, so their text follows the
        /// current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string str = "";
            str += ((EntryID < 1) ? "" : "&EntryID=" + EntryID.ToString() + "");
            // With parents, this writes "&InspectionInspectionFK=" plus the parent's own parameter
            // string and a trailing "&". Reading the parent triggers the lazy database load if it
            // is not cached yet.
            str += ((InspectionFK < 1) ? "" : withParents ? "&InspectionInspectionFK=" + InspectionInspectionFK.ToStringUrlParameters(withParents) + "&" : "&InspectionFK=" + InspectionFK.ToString() + "");
            str += ((EmployeeFK < 1) ? "" : withParents ? "&EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "&EmployeeFK=" + EmployeeFK.ToString() + "");
            str += ((!DateStarted.HasValue) ? "&DateStarted=null": "&DateStarted=" + DateStarted.ToString() + "");
            str += ((!DateEnded.HasValue) ? "&DateEnded=null": "&DateEnded=" + DateEnded.ToString() + "");
            // IsTeamLeader, IsDeleted and SysRowVersion have no empty state and are always
            // written, so the result is never an empty string.
            str += "&IsTeamLeader=" + IsTeamLeader.ToString() + "";
            str += ((!CreatedBy.HasValue) ? "&CreatedBy=null": "&CreatedBy=" + CreatedBy.ToString() + "");
            str += ((!CreatedOn.HasValue) ? "&CreatedOn=null": "&CreatedOn=" + CreatedOn.ToString() + "");
            str += ((!UpdatedBy.HasValue) ? "&UpdatedBy=null": "&UpdatedBy=" + UpdatedBy.ToString() + "");
            str += ((!UpdatedOn.HasValue) ? "&UpdatedOn=null": "&UpdatedOn=" + UpdatedOn.ToString() + "");
            str += "&IsDeleted=" + IsDeleted.ToString() + "";
            str += "&SysRowVersion=" + this.SysRowVersion.ToString() + "";
            str += ((String.IsNullOrEmpty(SysRef)) ? "&SysRef=" : "&SysRef=" + SysRef + "");
            return str;
        }
        /// <summary>
        /// Removes every "&amp;" and "?" so the pairs run together, for example
        /// "EntryID=5EmployeeFK=7DateStarted=null", and then drops "amp;#35".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("amp;#35", "");
        }
        #endregion
        #region *** Relationships ***
        #region *** InspectionInspectionFK ***
        [ForeignKey("InspectionFK")]
        [InverseProperty("InspectionTeamStaffInspectionFKs")]
        public virtual Inspection InspectionInspectionFK
        {
            // Returns null without a query when InspectionFK is below 1. Otherwise the first read
            // runs a SELECT on tbInspection by EntryID through DTO.Inspection_X and keeps the
            // first result. A read that finds no row yields null, which the ?? operator does not
            // treat as cached, so the next read queries again. Nothing clears the cache, so it
            // reflects the key as it was at the first successful load.
            get
            {
                if (this.InspectionFK < 1)
                    return null;
                return this._InspectionInspectionFK ?? (this._InspectionInspectionFK = DTO.Inspection_X("SELECT * FROM tbInspection WHERE EntryID=" + InspectionFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region *** EmployeeEmployeeFK ***
        [ForeignKey("EmployeeFK")]
        [InverseProperty("InspectionTeamStaffEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            // Follows the same lazy pattern as InspectionInspectionFK, using tbEmployee and
            // EmployeeFK.
            get
            {
                if (this.EmployeeFK < 1)
                    return null;
                return this._EmployeeEmployeeFK ?? (this._EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault());
            }
        }
        #endregion
        #endregion
        #region *** Search SP ***
        /// <summary>
        /// The getter is private, so outside code can change the procedure name but not read it.
        /// Because the property is static, a change affects all instances.
        /// </summary>
        public static string SysDataSP { private get { return sysdataSP; } set { sysdataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return  "EXEC "+SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search) 
                    + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                    + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;            
        }
        public static string RowFirst(int id, string search = "") {
            return  "EXEC "+SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search) 
                    + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        public static string RowLast(int id, string search = "") {
            return  "EXEC "+SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search) 
                    + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return  "EXEC "+SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search) 
                    + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return  "EXEC "+SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search) 
                    + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Plain auto-properties with no validation attributes. ToStringUrlParameters writes none
        /// of them, so they never appear in the serialized forms.
        /// </summary>
        public string CategoryName { get; set; }
        public string ColumnName { get; set; }
        public string EducationLevelName { get; set; }
        public string Gender { get; set; }
        public string GenderName { get; set; }
        public int Id { get; set; }
        public int InspectionInformationId { get; set; }
        public string ProcessCode { get; set; }
        public string ProfessionalTitle { get; set; }
        public string Remarks { get; set; }
        public string SpecializedSkillTypesName { get; set; }
        public string TeamMemberName { get; set; }
        public string TimeToJobSiteName { get; set; }
        public int? RelevantExperienceYears { get; set; }
    }
    #endregion
}
