/*
 * Holds one row of dbo.tbDetentionRequestProcessingAction as an entity whose attributes drive
 * database mapping, form validation and display labels. Four foreign-key integers each back a
 * read-only navigation property that, on first read, fetches the related row through a DTO query
 * and keeps it in a private field. ToStringUrlParameters builds a query-string view of the row,
 * optionally nesting those related rows, and the other string methods re-encode that text. Static
 * helpers build exec statements for a stored procedure named by a shared static field, filling in
 * the current user and session from session state.
 */
#pragma warning disable

using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
       ///<summary>tbDetentionRequestProcessingAction Processing Actions line items</summary>
   	[Table("tbDetentionRequestProcessingAction", Schema = "dbo")]
    
    public class DetentionRequestProcessingAction
    {
        public DetentionRequestProcessingAction()
        {
        
        }
    
        /// <summary>
        /// The database assigns this value on insert; ToStringUrlParameters treats values below 1
        /// as an unsaved row and leaves the key out of its output.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
    
        /// <summary>
        /// Links to tbProcessingAction; the ForeignKey attribute names
        /// ProcessingActionProcessingActionFK as the navigation property that loads that row.
        /// </summary>
        [Required(AllowEmptyStrings=false)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Processing Action")]
        [ForeignKey("ProcessingActionProcessingActionFK")]
        public int ProcessingActionFK { get; set; }
    
        /// <summary>
        /// Nullable self-reference to another row of this same table; when it has no value, no
        /// parent is loaded and the parameter is left out.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }
    
        /// <summary>
        /// Holds a tbDepartment EntryID, which DepartmentActionBy loads.
        /// </summary>
        [Required(AllowEmptyStrings=false)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Action By")]
        public int ActionBy { get; set; }
    
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Action Required")]
        public string ActionRequired { get; set; }
    
        [Required(AllowEmptyStrings=false)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Expected Duration")]
        public int ExpectedDuration { get; set; }
    
        /// <summary>
        /// Holds a tbFrequency EntryID, which FrequencyDurationUnit loads.
        /// </summary>
        [Required(AllowEmptyStrings=false)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Duration Unit")]
        public int DurationUnit { get; set; }
    
        /// <summary>
        /// Text of at most 10 characters; null or empty text is written out as SortOrder=null.
        /// </summary>
        [MaxLength(10)]
        [Display(Name = "Sort Order")]
        public string SortOrder { get; set; }
    
        [Required(AllowEmptyStrings=false)]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
    
            /// <summary>
            /// Shown and edited in dd-MMM-yyyy form as a date-only input, though the property holds
            /// a full DateTime.
            /// </summary>
            [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
    
            [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
    
        [Required(AllowEmptyStrings=false)]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
    
        /// <summary>
        /// Rendered as a hidden form field so the value comes back with each posted edit;
        /// ToStringUrlParameters always writes it out.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
    
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed identifiers for the model and its table; _SelectSQL returns every row with no
        /// filter.
        /// </summary>
        public string _ModelName { get { return "DetentionRequestProcessingAction"; } }
        public string _TableName { get { return "tbDetentionRequestProcessingAction"; } }
        
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbDetentionRequestProcessingAction"; } } 
        
        
        
        
        /// <summary>
        /// Takes the parameter form without nested parents and swaps its separators: &amp; becomes
        /// §, ? becomes ¶, and every = is removed, including any = inside a field value. For
        /// EntryID 5 and ProcessingActionFK 3 the text starts ¶§EntryID5§ProcessingActionFK3.
        /// </summary>
        public override string ToString()
        {
			return this.ToStringUrlParameters().Replace("&", "§").Replace("?", "¶").Replace("=", "");
        }

        /// <summary>
        /// Encodes the same way as ToString, but nests related rows by default and also turns
        /// spaces into +. Each nested parent string brings its own leading ?, which also becomes ¶.
        /// Nesting reads every navigation property, so it can run one query per related row, going
        /// up the ParentFK chain level by level.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
			return this.ToStringUrlParameters(withParents).Replace("&", "§").Replace("?", "¶").Replace("=", "").Replace(" ", "+");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Foreign keys below 1, or a ParentFK with no value, are dropped entirely, while other
            // empty values are written as the literal null; an ExpectedDuration of 0 is also
            // written as null. With withParents, each key is replaced by a differently named entry
            // holding the related row's own parameter string. For example, ProcessingActionFK 3
            // gives &ProcessingAction=?&EntryID=3… instead of &ProcessingActionFK=3. Dates are
            // formatted with the current culture's DateTime.ToString.
            return $"?" +
				$"{(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")}" +
				$"{(this.ProcessingActionFK < 1 ? "" : withParents ? "&ProcessingAction=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "" : "&ProcessingActionFK=" + ProcessingActionFK.ToString() + "")}" +
				$"{(!this.ParentFK.HasValue ? "" : withParents ? "&Action=" + DetentionRequestProcessingActionParentFK.ToStringUrlParameters(withParents) + "" : "&ParentFK=" + ParentFK.ToString() + "")}" +
				$"{(ActionBy < 1 ? "" : withParents ? "&Department=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "" : "&ActionBy=" + ActionBy.ToString() + "")}" +
				$"{(string.IsNullOrEmpty(ActionRequired) ? "&ActionRequired=null" : "&ActionRequired=" + ActionRequired + "")}" +
				$"{(this.ExpectedDuration < 1 ? "&ExpectedDuration=null" : "&ExpectedDuration=" + this.ExpectedDuration.ToString() + "")}" +
				$"{(DurationUnit < 1 ? "" : withParents ? "&Frequency=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "" : "&DurationUnit=" + DurationUnit.ToString() + "")}" +
				$"{(string.IsNullOrEmpty(SortOrder) ? "&SortOrder=null" : "&SortOrder=" + SortOrder + "")}" +
				$"&IsRequired={ IsRequired.ToString() }" +
				$"{(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")}" +
				$"{(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")}" +
				$"{(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")}" +
				$"{(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")}" +
				$"&IsDeleted={ IsDeleted.ToString() }" +
				$"&SysRowVersion={ SysRowVersion.ToString() }" +
				$"{(string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")}" +
				$"";
		}
        
        /// <summary>
        /// Returns the parameter text with every ? removed, so it begins with &amp;.
        /// </summary>
        public string ToStringUrl()
        {
				return this.ToStringUrlParameters().Replace("?", "");
        }

        /// <summary>
        /// Caches for the navigation properties below; each stays null until its property is first
        /// read with a usable key.
        /// </summary>
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private DetentionRequestProcessingAction _DetentionRequestProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;

	    [InverseProperty("DetentionRequestProcessingActionProcessingActionFKs")]
		[ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // Returns null without querying when the key is below 1. Otherwise the first read
                // runs the query and stores the first row. If no row matches, FirstOrDefault
                // yields null, the cache stays empty, and the next read queries again.
                return (ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK.ToString()).FirstOrDefault() ));
            }
        }

	    [InverseProperty("DetentionRequestProcessingActionParentFKs")]
		[ForeignKey("ParentFK")]
        public virtual DetentionRequestProcessingAction DetentionRequestProcessingActionParentFK
        {
            get
            {
                // Uses the same lazy load as above, keyed on ParentFK and reading this same table,
                // so a chain of parents is fetched one level per access.
                return (!ParentFK.HasValue ? null : _DetentionRequestProcessingActionParentFK ?? (_DetentionRequestProcessingActionParentFK = DTO.DetentionRequestProcessingAction_X("SELECT * FROM tbDetentionRequestProcessingAction WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault() ));
            }
        }

	    [InverseProperty("DetentionRequestProcessingActionActionBys")]
		[ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                // Uses the same lazy-load pattern, keyed on ActionBy against tbDepartment.
                return (ActionBy < 1 ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy.ToString()).FirstOrDefault() ));
            }
        }

	    [InverseProperty("DetentionRequestProcessingActionDurationUnits")]
		[ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                // Uses the same lazy-load pattern, keyed on DurationUnit against tbFrequency.
                return (DurationUnit < 1 ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit.ToString()).FirstOrDefault() ));
            }
        }

		//childs
		public virtual async Task<ICollection<DetentionRequestProcessing>> DetentionRequestProcessingDetentionRequestProcessingActionFKs(string sqlFilter = "")
		{
			// sqlFilter is appended verbatim right after EntryID=0, so any extra condition must
			// bring its own leading space and connective. With the default empty filter, the query
			// asks only for the row whose EntryID is 0.
			return await DTO.DetentionRequestProcessing($"SELECT * FROM tbDetentionRequestProcessing WHERE EntryID=0{sqlFilter}");
		}
		//childs
		public virtual async Task<ICollection<DetentionRequestProcessingAction>> DetentionRequestProcessingActionParentFKs(string sqlFilter = "")
		{
			// Takes sqlFilter in the same way as the method above, here against
			// tbDetentionRequestProcessingAction.
			return await DTO.DetentionRequestProcessingAction($"SELECT * FROM tbDetentionRequestProcessingAction WHERE EntryID=0{sqlFilter}");
		}

		
		#region methods
		


		
		/// <summary>
		/// Static, so one procedure name is shared by every instance and by all the statement
		/// builders below. The getter is private, so outside code can replace the name but cannot
		/// read it.
		/// </summary>
		private static string _SysDataSP = "erp.wWA_SysData";

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

       
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the exec statement but does not run it. The user ID and session ID from
            // session state are quoted as the first two arguments, and search passes through
            // Utils.valNull. The paging numbers are formatted with the invariant culture, so their
            // digits don't depend on the current culture. Page 2 of size 25 ends with @pageNo = 2,
            // @pageSize = 25.
            return "exec "+ SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
            
        }
		public static string RowFirst(int id, string search = "")
		{
			// Asks the procedure for a single row (@rowsTop = 1) positioned from the given id.
			// RowLast uses @rowsBottom instead, while RowPrevious and RowNext add the @previous or
			// @next flag.
			return "exec "+ SysDataSP + "  '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @rowsTop = 1, @rowFrom = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "exec "+ SysDataSP + "  '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @rowsBottom = 1, @rowFrom = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "exec "+ SysDataSP + "  '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @rowsTop = 1, @previous = 1, @rowFrom = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec "+ SysDataSP + "  '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", @rowsTop = 1, @next = 1, @rowFrom = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		#endregion
        /// <summary>
        /// ToStringUrlParameters leaves out these four properties, so none of the string forms
        /// carry them.
        /// </summary>
        public string Comment { get; set; }
        public DateTime StartDate { get; set; }
        public string DetentionStatus { get; set; }
        public int? DaysApproved { get; set; }
	}
}
#pragma warning restore
