/*
 * Maps one row of dbo.tbTaxClearanceProcessingException, an exception raised against a tax
 * clearance, to an Entity Framework entity with MVC validation and display attributes. Two
 * read-only navigation properties load the parent tax clearance and exception type on first access
 * and cache them in private fields. Hand-built serialisers turn the scalar columns into quoted
 * name/value text, optionally nesting the parents' own text. Static helpers return ready-to-run
 * "exec" strings for listing, paging and row-to-row navigation through a stored procedure whose
 * name is held in a static shared by all instances.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Entity Framework maps the class to this table in the dbo schema instead of deriving a name
    /// from the class.
    /// </summary>
    [Table("tbTaxClearanceProcessingException", Schema = "dbo")]
    public class TaxClearanceProcessingException
    {
        #region columns mapped to class properties
		/// <summary>
		/// The database assigns this identity on insert, so it stays 0 on new objects; the
		/// serialisers below leave it out while it is below 1.
		/// </summary>
		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// The foreign key attribute names the navigation property TaxClearanceTaxClearanceFK,
        /// which in turn names this column, linking the pair in both directions.
        /// </summary>
        [ForeignKey("TaxClearanceTaxClearanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Tax Clearance")]
		[Required]
        public int TaxClearanceFK { get; set; }
		[Display(Name="Exception Type")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }
		/// <summary>
		/// Required and non-nullable, so DateRaised is the one date that ToStringUrlParameters
		/// always writes, even when it holds DateTime.MinValue.
		/// </summary>
		[Required]
		[DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Date Raised")]
        public System.DateTime DateRaised { get; set; }
		/// <summary>
		/// Null while the exception is open; serialisers omit the field until a value is set.
		/// </summary>
		[Display(Name="Date Resolved")]
		[DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateResolved { get; set; }
		/// <summary>
		/// MaxLength(800) is checked by model validation and also shapes the database column;
		/// Required rejects an empty note.
		/// </summary>
		[MaxLength(800)]
		[Display(Name="Exception Notes")]
		[Required]
		[DataTypeAttribute(DataType.MultilineText)]
        public string ExceptionNotes { get; set; }
		[MaxLength(800)]
		[Display(Name="Resolution Notes")]
		[DataTypeAttribute(DataType.MultilineText)]
        public string ResolutionNotes { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
        public Nullable<int> CreatedBy { get; set; }
		[DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
		[Display(Name="Updated On")]
		[DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
		/// <summary>
		/// Required on a non-nullable bool always passes, since false is a value; a soft-delete
		/// flag rather than a physical delete.
		/// </summary>
		[Display(Name="Deleted?")]
		[Required]
        public bool IsDeleted { get; set; }
		/// <summary>
		/// HiddenInput renders a hidden field so the value is posted back with edits.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }
		[MaxLength(150)]
		[Display(Name="Sys Ref")]
        public string SysRef { get; set; }
        #endregion

        /// <summary>
        /// Per-instance caches for the two navigation getters; each is filled at most once, by the
        /// first access that finds a positive key.
        /// </summary>
        private TaxClearance TaxClearanceTaxClearanceFK1;
        private ExceptionType ExceptionTypeExceptionTypeFK1;

        #region constructors
        public TaxClearanceProcessingException()
        {
        }
        #endregion

        #region properties (ignored by entity framework)

        // info fields to support ViewModel binding
        public string _ModelName { get { return typeof(TaxClearanceProcessingException).Name; } }
		/// <summary>
		/// Same text as the TableName constant, exposed as an instance property for view-model
		/// binding.
		/// </summary>
		public string _TableName { get { return "tbTaxClearanceProcessingException"; } }
		/// <summary>The table the CRUD methods save to (CRUD.TaxClearanceProcessingAction-TaxClearanceProcessingException.cs).</summary>
		public const string TableName = "tbTaxClearanceProcessingException";
		/// <summary>
		/// Lists all fourteen columns explicitly; the SQL Server NOLOCK hint reads without taking
		/// shared locks.
		/// </summary>
		public string _SelectSQL { get { return @"SELECT [EntryID],[TaxClearanceFK],[ExceptionTypeFK],[DateRaised],[DateResolved],[ExceptionNotes],[ResolutionNotes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbTaxClearanceProcessingException] WITH (NOLOCK)"; } }
		/// <summary>
		/// Starts from the plain parameter string, escapes every double quote with a backslash,
		/// then strips the remaining quote characters, so backslashes are left where the quotes
		/// stood.
		/// </summary>
		public override string ToString()
        {
			return ToStringUrlParameters(false).Replace(@"""", @"\""").Replace(@",""_ModelName""", "{").Replace(@"""", "");
        }

		/// <summary>
		/// Builds on ToStringUrlParameters, which with the default withParents true nests each
		/// parent's text and so may run the parent lookups below.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace(@"""", @"\""").Replace(@",""_ModelName""", "{").Replace(@",""_PreviousForeignKey""", "").Replace(@"=", @""":""").Replace(@"&", @""",""");
		}

        /// <summary>
        /// Produces a brace-wrapped run of "name":"value" pairs, each prefixed by a comma, so
        /// output begins "{," when any field is present. Keys below 1, null nullables and empty
        /// strings are skipped; with EntryID 5 and TaxClearanceFK 0 the text starts {,"EntryID":"5"
        /// and has no tax-clearance pair.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
			// With withParents true, a positive foreign key is written as the parent object's own
			// parameter string, obtained through the navigation getter; otherwise only the numeric
			// key is written.
			return string.Concat(
                "{"
                , EntryID < 1 ? "" : @",""EntryID"":""" + EntryID.ToString() + @""""
				, TaxClearanceFK < 1 ? "" : withParents ? @",""TaxClearanceTaxClearanceFK"":""" + TaxClearanceTaxClearanceFK.ToStringUrlParameters(withParents) + @"""" : @",""TaxClearanceFK"":""" + TaxClearanceFK.ToString() + @""""
				, ExceptionTypeFK < 1 ? "" : withParents ? @",""ExceptionTypeExceptionTypeFK"":""" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + @"""" : @",""ExceptionTypeFK"":""" + ExceptionTypeFK.ToString() + @""""
				, @",""DateRaised"":""" + DateRaised.ToString() + @""""
				, !DateResolved.HasValue ? @"" : @",""DateResolved"":""" + DateResolved.ToString() + @""""
				, string.IsNullOrEmpty(ExceptionNotes) ? @"" : @",""ExceptionNotes"":""" + System.Web.HttpUtility.JavaScriptStringEncode(ExceptionNotes) + @""""
				, string.IsNullOrEmpty(ResolutionNotes) ? @"" : @",""ResolutionNotes"":""" + System.Web.HttpUtility.JavaScriptStringEncode(ResolutionNotes) + @""""
				, !CreatedBy.HasValue ? @"" : @",""CreatedBy"":""" + CreatedBy.ToString() + @""""
				, !CreatedOn.HasValue ? @"" : @",""CreatedOn"":""" + CreatedOn.ToString() + @""""
				, !UpdatedBy.HasValue ? @"" : @",""UpdatedBy"":""" + UpdatedBy.ToString() + @""""
				, !UpdatedOn.HasValue ? @"" : @",""UpdatedOn"":""" + UpdatedOn.ToString() + @""""
				, @",""IsDeleted"":""" + IsDeleted.ToString() + @""""
				, @",""SysRowVersion"":""" + SysRowVersion.ToString() + @""""
				, string.IsNullOrEmpty(SysRef) ? @"" : @",""SysRef"":""" + SysRef + @""""
                ,"}"
                );
        }
		/// <summary>
		/// Drops braces and quotes from the plain parameter string, so {,"EntryID":"5"} becomes
		/// ,EntryID:5.
		/// </summary>
		public string ToStringUrl()
        {
			return ToStringUrlParameters(false).Replace(@"{","").Replace(@"}","").Replace(@"""","");
        }

        #endregion

        #region mapped relationships with other models

        /// <summary>
        /// A key of zero or less returns null without a query; otherwise the first row returned by
        /// DTO.TaxClearance_X for that EntryID is cached, and later reads return the cache even if
        /// TaxClearanceFK changes.
        /// </summary>
        [ForeignKey("TaxClearanceFK")]
        [InverseProperty("TaxClearanceProcessingExceptionTaxClearanceFKs")]
        public virtual TaxClearance TaxClearanceTaxClearanceFK 
                { get { return ((TaxClearanceFK <= 0) ? null :  TaxClearanceTaxClearanceFK1 ?? (TaxClearanceTaxClearanceFK1 = DTO.TaxClearance_X("SELECT * FROM tbTaxClearance WHERE EntryID = "+  TaxClearanceFK.ToString()).FirstOrDefault())); } }
        
        /// <summary>
        /// Same lazy, cached lookup as above, against tbExceptionType by ExceptionTypeFK.
        /// </summary>
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("TaxClearanceProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK 
                { get { return ((ExceptionTypeFK <= 0) ? null :  ExceptionTypeExceptionTypeFK1 ?? (ExceptionTypeExceptionTypeFK1 = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = "+  ExceptionTypeFK.ToString()).FirstOrDefault())); } }

        #endregion

        /// <summary>
        /// Static, so one assignment changes the procedure name used by every helper below for the
        /// whole application; callers can set it but only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "[bfc01]";
        /// <summary>
        /// Converts the value to text and doubles each single quote so it fits inside a quoted
        /// T-SQL literal, turning it's into it''s.
        /// </summary>
        private static string SqlText(object value) { return Convert.ToString(value).Replace("'", "''"); }
        /// <summary>
        /// Returns the command text only; the caller must execute it. Page number and size use
        /// invariant culture, so they are formatted the same under every culture, and PageSize is
        /// passed unquoted.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @key='TaxClearanceProcessingException_ALL'" + ",@refUserID='" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "-")) + "'" + ",@refSessionID='" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "-")) + "'" + ",@search='" + SqlText(search) + "'" + ",@PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @key='TaxClearanceProcessingException_RowFirst'" + ",@refUserID='" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "-")) + "'" + ",@refSessionID='" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "-")) + "'" + ",@search='" + SqlText(search) + "'" + ",@ididid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @key='TaxClearanceProcessingException_RowLast'" + ",@refUserID='" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "-")) + "'" + ",@refSessionID='" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "-")) + "'" + ",@search='" + SqlText(search) + "'" + ",@ididid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @key='TaxClearanceProcessingException_RowPrevious'" + ",@refUserID='" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "-")) + "'" + ",@refSessionID='" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "-")) + "'" + ",@search='" + SqlText(search) + "'" + ",@ididid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @key='TaxClearanceProcessingException_RowNext'" + ",@refUserID='" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID, "-")) + "'" + ",@refSessionID='" + SqlText(Utils.GetSessionValue(Sessions.SessionID, "-")) + "'" + ",@search='" + SqlText(search) + "'" + ",@ididid=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
}
