/*
 * Maps the dbo.tbAcademicPeriod table to an entity carrying validation and display attributes,
 * renders its values as text, loads child rows from four tables that point at it through
 * AcademicPeriodFK, and builds EXEC strings for a paging and row-navigation stored procedure. All
 * the text forms start from ToStringUrlParameters and then rewrite its separators and prefixes.
 * The static SysDataSP names the procedure for every instance, and QuoteName brackets that name
 * before it enters SQL. ALL and the four Row methods read the current user and session id from
 * session state on every call, so they need a live session.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbAcademicPeriod", Schema = "dbo")]
    public class AcademicPeriod
    {
        public AcademicPeriod() { }

        /// <summary>
        /// Identity column, so the database assigns the value on insert and a new instance keeps 0
        /// until it is saved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }
        
        [DataType(DataType.MultilineText), MaxLength(250)]
        [Display(Name = "Registration Period Name"), Required()]
        public string RegistrationPeriodName { get; set; }
        
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?"), Required()]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Starts at 0 and is rendered as a hidden input, so it makes a form round trip without the
        /// user seeing it.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput()]
        public long SysRowVersion { get; set; } = 0;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Start Date")]
        public DateTime? StartDate { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "End Date")]
        public DateTime? EndDate { get; set; }

        public string _ModelName
        {
            get
            {
                return "AcademicPeriod";
            }
        }

        public string _TableName
        {
            get
            {
                return "dbo.tbAcademicPeriod";
            }
        }

        /// <summary>
        /// Returns every column of the table with no WHERE clause.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbAcademicPeriod";
            }
        }

        /// <summary>
        /// Doubles each brace so the text reads as literal braces if used later as a composite
        /// format string, then drops every "AcademicPeriod." prefix; for EntryID 5 the text begins
        /// "EntryID=5&amp;RegistrationPeriodName=".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{","{{").Replace("}","}}").Replace(this._ModelName + ".","");
        }

        /// <summary>
        /// Doubling braces and then collapsing "{{" back leaves the braces as they were, so the net
        /// change is that each "&amp;" becomes a comma; the model-name prefixes stay in.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{","{{").Replace("}","}}").Replace("{{","{").Replace("}}", "}").Replace("&", ",");
        }

        /// <summary>
        /// Null values add nothing after "=", and the DateTime values are formatted in the current
        /// culture; for EntryID 5 and a null CreatedBy the text holds
        /// "AcademicPeriod.EntryID=5&amp;...&amp;AcademicPeriod.CreatedBy=&amp;...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return this._ModelName + ".EntryID=" + this.EntryID + 
                "&" + this._ModelName + ".RegistrationPeriodName=" + this.RegistrationPeriodName + 
                "&" + this._ModelName + ".CreatedBy=" + this.CreatedBy + 
                "&" + this._ModelName + ".CreatedOn=" + this.CreatedOn + 
                "&" + this._ModelName + ".UpdatedBy=" + this.UpdatedBy + 
                "&" + this._ModelName + ".UpdatedOn=" + this.UpdatedOn + 
                "&" + this._ModelName + ".IsDeleted=" + this.IsDeleted + 
                "&" + this._ModelName + ".SysRowVersion=" + this.SysRowVersion + 
                "&" + this._ModelName + ".StartDate=" + this.StartDate + 
                "&" + this._ModelName + ".EndDate=" + this.EndDate;
        }

        /// <summary>
        /// Removes the prefixes and every "&amp;" outright, so pairs run together, as in
        /// "EntryID=5RegistrationPeriodName=Fall".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(this._ModelName + ".","").Replace("&","");
        }

        /// <summary>
        /// Loads the AdmissionApplication rows whose AcademicPeriodFK equals this EntryID; the
        /// three methods after it follow the same steps against their own tables.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplication>> AdmissionApplicationAcademicPeriodFKs(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition before it is appended to the SQL text;
            // when it fails, an exception is thrown and no query is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // EntryID goes in as the @EntryID parameter, while an empty filter adds no clause and
            // any other filter is appended after " AND "; DTO.AdmissionApplication converts the
            // awaited result into the collection.
            return DTO.AdmissionApplication(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAdmissionApplication] WHERE [AcademicPeriodFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        public virtual async Task<ICollection<ClassRegistration>> ClassRegistrationAcademicPeriodFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.ClassRegistration(await MyCode.Utils.V("SELECT * FROM [dbo].[tbClassRegistration] WHERE [AcademicPeriodFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        public virtual async Task<ICollection<DegreeAward>> DegreeAwardAcademicPeriodFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.DegreeAward(await MyCode.Utils.V("SELECT * FROM [dbo].[tbDegreeAward] WHERE [AcademicPeriodFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        public virtual async Task<ICollection<SchoolCourseRegistration>> SchoolCourseRegistrationAcademicPeriodFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.SchoolCourseRegistration(await MyCode.Utils.V("SELECT * FROM [dbo].[tbSchoolCourseRegistration] WHERE [AcademicPeriodFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure for every instance and
        /// every later call of ALL and the Row methods; the getter is private, so only this class
        /// reads it.
        /// </summary>
        private static string sysDataSP = "spAcademicPeriodSysData_JSON";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value;  } }

        /// <summary>
        /// Wraps the name in square brackets and doubles each "]", so "sp]x" becomes "[sp]]x]" and
        /// a null name becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC dbo." + QuoteName(AcademicPeriod.SysDataSP) + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @searchString = " + MyCode.Utils.valNull(search) +
                ", @pageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC dbo." + QuoteName(AcademicPeriod.SysDataSP) + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @searchString = " + MyCode.Utils.valNull(search) +
                ", @moveRecord = 1, @pkValue = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC dbo." + QuoteName(AcademicPeriod.SysDataSP) + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @searchString = " + MyCode.Utils.valNull(search) +
                ", @moveRecord = 4, @pkValue = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC dbo." + QuoteName(AcademicPeriod.SysDataSP) + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @searchString = " + MyCode.Utils.valNull(search) + 
                ", @moveRecord = 2, @pkValue = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC dbo." + QuoteName(AcademicPeriod.SysDataSP) + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @searchString = " + MyCode.Utils.valNull(search) +
                ", @moveRecord = 3, @pkValue = " + id.ToString(CultureInfo.InvariantCulture);
        }
                
    }
}
