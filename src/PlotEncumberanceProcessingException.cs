/*
 * Maps one row of a database table to a class that carries validation and display attributes.
 * Static builders turn the shared SysDataSP name, the session's user and session IDs, the search
 * text and paging or row values into command text. Get loads a single record through a
 * parameterised select. Every string form comes from the one delimited output of
 * ToStringUrlParameters, rewritten by replacements. The two parent properties load their record on
 * first access and cache it per instance.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;
	using System.Xml.Serialization;
	using Newtonsoft.Json;
	using System.Data.SqlClient;
	using System.Globalization;
	using ErpWeb.Services.MyCode;

	/// <summary>
	/// Binds the class to the table in the dbo schema.
	/// </summary>
	[Table("tbPlotEncumberanceProcessingException", Schema = "dbo")]
	public class PlotEncumberanceProcessingException
	{
		/// <summary>
		/// Constructor
		/// </summary>
        public PlotEncumberanceProcessingException()
        {
        }

        /// <summary>
        /// The database assigns this identity value, and the pattern is checked against its text,
        /// so a negative value fails it. ToStringUrlParameters omits the id for values below 1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property
        /// PlotEncumberancePlotEncumberanceFK. Required cannot reject a non-nullable int, and a
        /// value of 0 makes that navigation return null.
        /// </summary>
        [Required]
        [ForeignKey("PlotEncumberancePlotEncumberanceFK")]
        [Display(Name = "Plot Encumberance")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PlotEncumberanceFK { get; set; }

        /// <summary>
        /// Linked to its parent only through the ForeignKey attribute on
        /// ExceptionTypeExceptionTypeFK.
        /// </summary>
        [Display(Name = "Exception Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so edit fields show and accept the
        /// same pattern.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Date Raised")]
        [Required]
        public DateTime DateRaised { get; set; }

        /// <summary>
        /// Null here makes ToStringUrlParameters emit Delimeter59 instead of a value.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Resolved")]
        public DateTime? DateResolved { get; set; }

        /// <summary>
        /// Required notes, at most 800 characters.
        /// </summary>
        [Display(Name = "Exception Notes")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(800)]
        public string ExceptionNotes { get; set; }

        /// <summary>
        /// Optional notes. An empty or null value emits Delimeter63 instead of text.
        /// </summary>
        [Display(Name = "Resolution Notes")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get; set; }

        /// <summary>
        /// The audit fields below are nullable, and each null value has its own marker in
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Always serialized by ToStringUrlParameters, with no empty-value marker.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this as a hidden form field, so it is posted back with edits.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Optional reference of at most 150 characters.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

		/// <summary>
		/// Stored procedure used for data access
		/// </summary>
        public static string SysDataSP { private get; set; } = MyCode.Consts.SysDataSP;

        /// <summary>
		/// Command text for a page of rows
		/// </summary>

        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The segments come in a fixed order: prefix, procedure name, session user ID, session
            // ID, search text, page number, page size. Each is separated by its own delimiter.
            // Numbers are formatted with the invariant culture so the text does not depend on
            // server culture. With the defaults this asks for page 1 of 25 rows.
            return Constants.exec + SysDataSP + Constants.Delimeter2 + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.Delimeter3+Utils.GetSessionValue(Sessions.SessionID) + Constants.Delimeter4 + Utils.valNull(search) + Constants.Delimeter5 + pageNo.ToString(CultureInfo.InvariantCulture) + Constants.Delimeter7 + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Command text for the first row
        /// </summary>

        public static String RowFirst(int id, string search ="")
        {
            // Shares the prefix of ALL up to the search text. Only Delimeter10 before the id tells
            // this request apart from the other row moves.
            return Constants.exec + SysDataSP + Constants.Delimeter2 + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.Delimeter3 + Utils.GetSessionValue(Sessions.SessionID) + Constants.Delimeter4 + Utils.valNull(search) + Constants.Delimeter10 + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Command text for the last row
        /// </summary>

        public static String RowLast(int id, string search = "")
        {
            // Same as RowFirst except that Delimeter11 precedes the id.
            return Constants.exec + SysDataSP + Constants.Delimeter2 + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.Delimeter3 + Utils.GetSessionValue(Sessions.SessionID) + Constants.Delimeter4 + Utils.valNull(search) + Constants.Delimeter11 + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Command text for the previous row
        /// </summary>

        public static String RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except that Delimeter12 precedes the id.
            return Constants.exec + SysDataSP + Constants.Delimeter2 + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.Delimeter3 + Utils.GetSessionValue(Sessions.SessionID) + Constants.Delimeter4 + Utils.valNull(search) + Constants.Delimeter12 + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Command text for the next row
        /// </summary>

        public static String RowNext(int id, string search = "")
        {
            // Same as RowFirst except that Delimeter13 precedes the id.
            return Constants.exec + SysDataSP + Constants.Delimeter2 + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.Delimeter3 + Utils.GetSessionValue(Sessions.SessionID) + Constants.Delimeter4 + Utils.valNull(search) + Constants.Delimeter13 + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get model name
        /// </summary>

        public string _ModelName => Constants._PlotEncumberanceProcessingException;


        /// <summary>
        /// Get table name
        /// </summary>

        public string _TableName => Constants._tbPlotEncumberanceProcessingException;

        /// <summary>
        /// Get the model's SelectSQL
        /// </summary>

        public string _SelectSQL => Constants.SelPlotEncumberanceProcessingException;

        /// <summary>
        /// Get the record of this EntryID (null when there is none)
        /// </summary>

        public static async System.Threading.Tasks.Task<PlotEncumberanceProcessingException> Get(int EntryID)
        {
            // EntryID travels as the @EntryID SqlParameter, not as text. The rows returned by
            // Utils.V are converted into a list by DTO.
            var found = DTO.PlotEncumberanceProcessingException(await Utils.V(Constants.SelPlotEncumberanceProcessingException + " WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            // A null or empty list gives null, so an EntryID with no row returns null. When
            // several rows come back, only the first is returned.
            return found == null || found.Count == 0 ? null : found[0];
        }


        /// <summary>
		/// pretty print this object's properties; mvc controller, html action, model
		/// </summary>
        
        public override String ToString()
		{
			// Works on the output without parents and swaps three markers. Removing Delimeter15
			// drops every field terminator.
			return ToStringUrlParameters().Replace(Constants.Delimeter9, Constants.Equal).Replace(Constants.Delimeter5, Constants.Delimeter8).Replace(Constants.Delimeter15, Constants.Empty);
		}


		/// <summary>
		/// Convert model to Json
		/// </summary>

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each parent's serialized form is nested
			// inside. Reading those parents may load them from the database.
			return ToStringUrlParameters(withParents).Replace(Constants.Delimeter9, Constants.Equal).Replace(Constants.Delimeter5, Constants.Delimeter8).Replace(Constants.Delimeter16, Constants.jQuote).Replace(Constants.Delimeter17, Constants.Colon).Replace(Constants.Delimeter18, Constants.Empty);
		}

		/// <summary>
		/// pretty print this object's properties; querystring, ajax
		/// </summary>

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field contributes either a start marker, its value and Delimeter15, or a single
			// empty-value marker. The whole string is wrapped in Delimeter8 and Delimeter4.
			// Foreign keys below 1 contribute nothing at all. With withParents set, the parent's
			// own string sits between the key's marker and Delimeter37. Dates use the current
			// culture's DateTime.ToString. Example: with EntryID 0 the id segment is empty and the
			// string goes straight to the foreign keys.
			return Constants.Delimeter8 + (EntryID < 1 ? Constants.Empty : Constants.Delimeter20 + EntryID.ToString() + Constants.Delimeter15) + (PlotEncumberanceFK < 1 ? "" : withParents ? Constants.Delimeter29 + PlotEncumberancePlotEncumberanceFK.ToStringUrlParameters(withParents) +Constants.Delimeter37 : Constants.Delimeter42 + PlotEncumberanceFK.ToString() + Constants.Delimeter15) + (ExceptionTypeFK < 1 ? "" : withParents ? Constants.Delimeter45 + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) +Constants.Delimeter37 : Constants.Delimeter50 + ExceptionTypeFK.ToString() + Constants.Delimeter15) + Constants.Delimeter55 + DateRaised.ToString() + Constants.Delimeter15 + (!DateResolved.HasValue ? Constants.Delimeter59 : Constants.Delimeter58 + DateResolved.ToString() + Constants.Delimeter15) + (String.IsNullOrEmpty(ExceptionNotes) ? Constants.Delimeter61 : Constants.Delimeter60 + ExceptionNotes + Constants.Delimeter15) + (String.IsNullOrEmpty(ResolutionNotes) ? Constants.Delimeter63 : Constants.Delimeter62 + ResolutionNotes + Constants.Delimeter15) + (!CreatedBy.HasValue ? Constants.Delimeter64 : Constants.Delimeter65 + CreatedBy.ToString() + Constants.Delimeter15) + (!CreatedOn.HasValue ? Constants.Delimeter67 : Constants.Delimeter66 + CreatedOn.ToString() + Constants.Delimeter15) + (!UpdatedBy.HasValue ? Constants.Delimeter69 : Constants.Delimeter68 + UpdatedBy.ToString() + Constants.Delimeter15) + (!UpdatedOn.HasValue ? Constants.Delimeter71 : Constants.Delimeter70 + UpdatedOn.ToString() + Constants.Delimeter15) + Constants.Delimeter73 + IsDeleted.ToString() + Constants.Delimeter74 + SysRowVersion.ToString() + Constants.Delimeter15 + (string.IsNullOrEmpty(SysRef) ? Constants.Delimeter76 : Constants.Delimeter75 + SysRef + Constants.Delimeter15) + Constants.Delimeter4;
		}
		/// <summary>
		/// pretty print this object's properties; ajax
		/// </summary>
        
        public string ToStringUrl()
		{
			// Strips the Delimeter8 and Delimeter4 wrapper and every Delimeter15 terminator from
			// the form without parents.
			return ToStringUrlParameters(false).Replace( Constants.Delimeter8, Constants.Empty).Replace(Constants.Delimeter4,Constants.Empty).Replace(Constants.Delimeter15, Constants.Empty);
		}


        // These properties all reference different primary key tables

		[ForeignKey("PlotEncumberanceFK"), InverseProperty("PlotEncumberanceProcessingExceptionPlotEncumberanceFKs")]
		public virtual PlotEncumberance PlotEncumberancePlotEncumberanceFK => PlotEncumberanceFK < 1 ? null : PlotEncumberanceFK_backing_field ?? (PlotEncumberanceFK_backing_field = DTO.PlotEncumberance_X(Constants.WhereEntryId + PlotEncumberanceFK.ToString()).FirstOrDefault());
		/// <summary>
		/// Caches the parent loaded on first access with a query made of WhereEntryId and the key.
		/// A null result is not cached, so each later access queries again. The cache is not
		/// cleared when PlotEncumberanceFK changes, so set the key before first access.
		/// </summary>
		private PlotEncumberance PlotEncumberanceFK_backing_field = null;

		/// <summary>
		/// Loads and caches its parent the same way as PlotEncumberancePlotEncumberanceFK. A key
		/// below 1 gives null without a query.
		/// </summary>
		[ForeignKey("ExceptionTypeFK"), InverseProperty("PlotEncumberanceProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK => ExceptionTypeFK < 1 ? null : ExceptionTypeFK_backing_field ?? (ExceptionTypeFK_backing_field = DTO.ExceptionType_X(Constants.WhereEntryId + ExceptionTypeFK.ToString()).FirstOrDefault());
		/// <summary>
		/// Holds the loaded ExceptionType for this instance only. It stays null until the first
		/// successful lookup.
		/// </summary>
		private ExceptionType ExceptionTypeFK_backing_field = null;
	}
}

#pragma warning restore 1591
