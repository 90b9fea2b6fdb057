/*
 * Maps one row of dbo.tbBiometricIrisProcessingException for Entity Framework and MVC forms, and
 * builds the strings the rest of the program uses to query and show it. Static command helpers
 * start from the shared SysDataSP procedure prefix, add an action suffix, and append the session
 * user, session id, search text and either paging values or a row anchor. The BiometricIris and
 * ExceptionType parents load through DTO queries on first access and are cached in private fields.
 * ToStringUrlParameters is the base string form, and ToString, ToStringJson and ToStringUrl each
 * rewrite its output.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
 
namespace ErpWeb.Services.Models
{
    [Table("tbBiometricIrisProcessingException", Schema ="dbo")]
    public partial class BiometricIrisProcessingException
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? biometric_iris_processing_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string biometric_iris_processing_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? decision_date { get; set; }

        /// <summary>
        /// Entity Framework materialization and MVC model binding both need a public parameterless
        /// constructor.
        /// </summary>
        public BiometricIrisProcessingException() { }
	 

        /// <summary>
        /// Static, so it is shared by every instance, and each command helper reads it at call
        /// time.
        /// </summary>
        static string _SysDataSP = "EXEC pBiometricIrisProcessingException_";

        /// <summary>
        /// The database assigns the identity, so a value of 0 marks a row that is not yet saved,
        /// and ToStringUrlParameters then leaves EntryID out.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Key]
        [Display(Name="Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// ForeignKey here names the navigation property BiometricIrisBiometricIrisFK, and that
        /// property's own attribute points back to this column.
        /// </summary>
        [Required]
        [Display(Name="Biometric Iris")]
        [ForeignKey("BiometricIrisBiometricIrisFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int BiometricIrisFK { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name="Exception Type")]
        public int ExceptionTypeFK { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year,
        /// for example 07-Jan-yyyy.
        /// </summary>
        [Required]
        [Display(Name="Date Raised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateRaised { get; set; }

        [Display(Name="Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved { get; set; }

        /// <summary>
        /// Both notes fields hold at most 800 characters, but only ExceptionNotes is required.
        /// </summary>
        [MaxLength(800)]
        [Required]
        [Display(Name="Exception Notes")]
        [DataType(DataType.MultilineText)]
        public string ExceptionNotes { get; set; }

        [Display(Name="Resolution Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        public string ResolutionNotes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the value in a hidden form field, so it is posted back unchanged from
        /// edit views.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

 
	 

		#region ModelMisc

        public string _ModelName { get { return "BiometricIrisProcessingException"; } }
        public string _TableName { get { return "[dbo].[tbBiometricIrisProcessingException]"; } }
        /// <summary>
        /// ISNULL turns null foreign keys into 0, which matches the FK &lt; 1 checks that treat 0
        /// as having no parent.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID, ISNULL(BiometricIrisFK,0) BiometricIrisFK, ISNULL(ExceptionTypeFK,0) ExceptionTypeFK, DateRaised, DateResolved, ExceptionNotes, ResolutionNotes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbBiometricIrisProcessingException"; } }

		public override string ToString()
        {
            // Double quotes become single quotes. The trailing "&&" formed by the last field's "&"
            // and the closing "&" is removed, so with an empty SysRef the text ends at
            // "SysRowVersion=0".
            return ToStringUrlParameters().Replace("\"", "'").Replace("?&", "?").Replace("&&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so each parent is nested through its own
        /// ToStringUrlParameters, and reading the parent properties may query the database.
        /// </summary>
        public string ToStringJson(bool withParents= true)
        {   
            // " = " becomes " : " and braces become bracketed braces. The trailing "&&" stays,
            // unlike in ToString.
            return ToStringUrlParameters(withParents).Replace("\"","'").Replace("?&","?")
                .Replace(" = ", " : ").Replace("{","[{").Replace("}","}]");
        }

        public string ToStringUrlParameters(bool withParents= false)
        {            
            // Every field that is present ends with "&". Foreign keys below 1, null values and
            // empty strings are skipped, while DateRaised, IsDeleted and SysRowVersion are always
            // written.
            return "?"
			    + (EntryID<1?"":"EntryID=" + EntryID.ToString() + "&" )
			    + (BiometricIrisFK<1?"":withParents? "BiometricIrisBiometricIrisFK=" + BiometricIrisBiometricIrisFK.ToStringUrlParameters(withParents) + "&" : "BiometricIrisFK=" + BiometricIrisFK.ToString() + "&" )
			    + (ExceptionTypeFK<1?"":withParents? "ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&" )
			    + "DateRaised=" + DateRaised.ToString() + "&"
			    + (!DateResolved.HasValue?"":"DateResolved=" + DateResolved.ToString() + "&" )
			    + (string.IsNullOrEmpty(ExceptionNotes)?"":"ExceptionNotes=" + ExceptionNotes + "&" )
			    + (string.IsNullOrEmpty(ResolutionNotes)?"":"ResolutionNotes=" + ResolutionNotes + "&" )
			    + (!CreatedBy.HasValue?"":"CreatedBy=" + CreatedBy.ToString() + "&" )
			    + (!CreatedOn.HasValue?"":"CreatedOn=" + CreatedOn.ToString() + "&" )
			    + (!UpdatedBy.HasValue?"":"UpdatedBy=" + UpdatedBy.ToString() + "&" )
			    + (!UpdatedOn.HasValue?"":"UpdatedOn=" + UpdatedOn.ToString() + "&" )
			    + "IsDeleted=" + IsDeleted.ToString() + "&"
			    + "SysRowVersion=" + SysRowVersion.ToString() + "&"
			    + (string.IsNullOrEmpty(SysRef)?"":"SysRef=" + SysRef + "&" )
			    + "&"
				;
        }

        public string ToStringUrl()
        {
            // Every "?" and "&" is removed, including any inside the notes, so the pairs run
            // together, for example "EntryID=5BiometricIrisFK=2DateRaised=...".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

		#endregion ModelMisc

		#region RelationshipFields

	    /// <summary>
	    /// Returns null without a query when the key is below 1. Otherwise the first access runs
	    /// the query and caches the row. If no row is found, FirstOrDefault gives null, so the
	    /// query runs again on the next access.
	    /// </summary>
	    [ForeignKey("BiometricIrisFK")]
        [InverseProperty("BiometricIrisProcessingExceptionBiometricIrisFKs")]
        public virtual BiometricIris BiometricIrisBiometricIrisFK { get { return BiometricIrisFK < 1 ? null : _biometricirisbiometricirisfk ?? (_biometricirisbiometricirisfk = DTO.BiometricIris_X("SELECT * FROM tbBiometricIris WHERE tbBiometricIris.EntryID=" + BiometricIrisFK.ToString()).FirstOrDefault()); } } 
					
        /// <summary>
        /// Uses the same lazy load-and-cache pattern as the BiometricIris property, backed by
        /// _exceptiontypeexceptiontypefk.
        /// </summary>
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("BiometricIrisProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK { get { return ExceptionTypeFK < 1 ? null : _exceptiontypeexceptiontypefk ?? (_exceptiontypeexceptiontypefk = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE tbExceptionType.EntryID=" + ExceptionTypeFK.ToString()).FirstOrDefault()); } } 
		#endregion RelationshipFields

		#region DataCommands

        /// <summary>
        /// Setting this changes the prefix for every later command built by this class, not only
        /// for one instance.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // For example, ALL("", 2, 25) ends in "@PageNo=2, @PageSize=25" after the "Select"
            // suffix and the session values. "0" is passed as the session fallback, and
            // InvariantCulture keeps the digits free of culture formatting.
            return "" + SysDataSP + "Select @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The same prefix and session values as ALL, but the paging values are replaced by
            // @RowFirst carrying id.
            return "" + SysDataSP + "Select @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in naming the anchor parameter @RowLast.
            return "" + SysDataSP + "Select @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Passes id as @RowPrevious, so the procedure works from the current row rather than
            // from a page number.
            return "" + SysDataSP + "Select @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Passes id as @RowNext and is otherwise identical to RowPrevious.
            return "" + SysDataSP + "Select @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

		#endregion DataCommands

#region PrivateVariables
		/// <summary>
		/// These caches are filled by the navigation getters. Changing BiometricIrisFK or
		/// ExceptionTypeFK afterwards does not clear them.
		/// </summary>
		private BiometricIris _biometricirisbiometricirisfk;		
		private ExceptionType _exceptiontypeexceptiontypefk;		
#endregion PrivateVariables
        /// <summary>
        /// Unlike the lookup fields at the top, these two carry no NotMapped attribute and are not
        /// part of _SelectSQL or the string forms.
        /// </summary>
        public string IssueDescription { get; set; }
        public string CurrentStatus { get; set; }
    }
		
}
