/*
 * Maps rows of dbo.tbExpertiseLevel to an entity with validation and display metadata, and renders
 * an instance as a key=value parameter string from which the other ToString variants are made by
 * character substitution. The static methods and the search class build "exec" command text for
 * the procedure named in SysDataSP, each starting with the user and session ids read from session
 * state. Reverse-foreign-key helpers load child rows through DTO by putting this row's EntryID and
 * an optional caller filter into a select statement. ExpertiseLevel_Search holds range bounds and
 * turns the ones that are set into extra procedure parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbExpertiseLevel", Schema = "dbo")]
    public class ExpertiseLevel
    {
        public string _ModelName => "ExpertiseLevel";
        public string _TableName => "tbExpertiseLevel";
        /// <summary>
        /// The trailing space lets a where or order by clause be appended directly. The column list
        /// leaves out SysRowVersion, SysRef, YearFrom and YearTo.
        /// </summary>
        public string _SelectSQL => "select EntryID, ExpertiseLevelName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted from tbExpertiseLevel ";

        /// <summary>
        /// The database generates this identity, so it is 0 on an unsaved instance;
        /// ToStringUrlParameters writes any value below 1 as empty.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Required]
        [MaxLength(150)]
        [Display(Name = "Expertise Level Name")]
        public string ExpertiseLevelName { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year; the date type also
        /// selects a date editor.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Travels through forms as a hidden field, so the value posted back is the one that was
        /// rendered.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Static, so one procedure name serves every command built below. The private getter lets
        /// callers set it but never read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "tbErp$SysData";

        public override string ToString()
        {
            // Example: EntryID 5, name "Senior", the rest null, IsDeleted false and SysRowVersion
            // 0 give
            // ",EntryID5,ExpertiseLevelNameSenior,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeletedFalse,SysRowVersion0,".
            // Any '?', '&' or '=' inside the name is also replaced or removed.
            return ToStringUrlParameters().Replace("?", ",").Replace("&", ",").Replace("=", "");
        }

        /// <summary>
        /// Unlike ToString, '=' signs are kept. Double quotes are backslash-escaped, carriage
        /// returns become spaces and line feeds become the two characters \n, so the text can sit
        /// inside a JSON string literal.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", ",")
                .Replace("&", ",")
                .Replace("\"", "\\\"")
                .Replace("\r", " ")
                .Replace("\n", "\\n");
        }

        /// <summary>
        /// Every field is written as name=value followed by '&amp;', the last one too, so the
        /// result always starts with '?' and ends with '&amp;'. Null values and empty names are
        /// written as empty, and dates use the current culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                   "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
                   "ExpertiseLevelName=" + (string.IsNullOrEmpty(ExpertiseLevelName) ? "" : ExpertiseLevelName) + "&" +
                   "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
                   "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
                   "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
                   "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
                   "IsDeleted=" + IsDeleted + "&" +
                   "SysRowVersion=" + SysRowVersion + "&" +
                   "";
        }

        /// <summary>
        /// Only '?' and '&amp;' are removed, so pairs run together, e.g.
        /// "EntryID=5ExpertiseLevelName=Senior...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ", @Search=" + Utils.valNull(search) +
                   ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                   ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL and differ only
        /// in the parameter name that carries id; no paging parameters are sent.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ", @Search=" + Utils.valNull(search) +
                   ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ", @Search=" + Utils.valNull(search) +
                   ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ", @Search=" + Utils.valNull(search) +
                   ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ", @Search=" + Utils.valNull(search) +
                   ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #region reverse foreign key


        // helper to get (reverse) FKs
        public async virtual Task<ICollection<Expertise>> ExpertiseExpertiseLevelFKs(string sqlFilter = "")
        {
            // An empty filter, or one starting with "order by", is appended unchanged. Any other
            // filter gets a leading " and ", and a leading "where" in any case is removed by
            // cutting the first five characters of the trimmed text, so "where IsDeleted = 0"
            // becomes " and  IsDeleted = 0".
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            
            // Child rows point back through the ExpertiseLevelFK column; the two helpers below
            // match on a column named ExpertiseLevel in other tables.
            List<Expertise> items = await DTO.Expertise("select * from tbExpertise where (ExpertiseLevelFK = " + EntryID + ")" + sqlFilter + "");
            return items;
        }

        // helper to get (reverse) FKs
        public async virtual Task<ICollection<ExpertiseAssessment>> ExpertiseAssessmentExpertiseLevelFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            
            // Uses the same filter handling as ExpertiseExpertiseLevelFKs, against
            // ams$ExpertiseAssessment.
            List<ExpertiseAssessment> items = await DTO.ExpertiseAssessment("select * from ams$ExpertiseAssessment where (ExpertiseLevel = " + EntryID + ")" + sqlFilter + "");
            return items;
        }

        // helper to get (reverse) FKs
        public async virtual Task<ICollection<VacancyExpertise>> VacancyExpertiseExpertiseLevelFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            
            // Same pattern against hr$VacancyExpertise; an unsaved instance with EntryID 0 queries
            // for ExpertiseLevel = 0.
            List<VacancyExpertise> items = await DTO.VacancyExpertise("select * from hr$VacancyExpertise where (ExpertiseLevel = " + EntryID + ")" + sqlFilter + "");
            return items;
        }
        #endregion
        /// <summary>
        /// SysRef, YearFrom and YearTo appear in neither _SelectSQL nor the parameter strings, so
        /// they hold only what other code assigns.
        /// </summary>
        public string SysRef { get; set; }
        // Columns read by BusinessLogic.JobApplicantAttachment-ExpertiseLevel.cs that no file declared.
        public int YearFrom { get; set; }
        public int YearTo { get; set; }
    }

    /// <summary>
    /// Exclude keeps model binding from filling SysDataSP with request data; here it is per
    /// instance, unlike the static one on ExpertiseLevel.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class ExpertiseLevel_Search
    {
        public string SysDataSP { private get; set; } = "tbErp$SysData";

        /// <summary>
        /// Properties ending in _1 are lower bounds and those ending in _2 are upper bounds.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } // from
        [MaxLength(150)]
        [Display(Name = "ExpertiseLevelName")]
        public string ExpertiseLevelName_1 { get; set; } // from
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } // to
        [MaxLength(150)]
        [Display(Name = "ExpertiseLevelName")]
        public string ExpertiseLevelName_2 { get; set; } // to
    
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 == null ? "" : " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                   (ExpertiseLevelName_1 == null ? "" : " , @ExpertiseLevelName_1=" + Utils.valNull(ExpertiseLevelName_1, false));
        }
    }
}
