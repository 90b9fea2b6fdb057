/*
 * Maps one row of the plot survey attachment type table and builds text from it.
 * ToStringUrlParameters renders the row as query-string pairs, and ToString, ToStringJson and
 * ToStringUrl each reshape that one string by text replacement, so any change to its format
 * reaches all three. PlotSurveyAttachmentAttachmentTypes loads the attachments whose
 * AttachmentType equals this row's EntryID. The static ALL and Row* methods only return EXEC text
 * for the procedure named in the shared static SysDataSP, filled with the current session's user
 * and session IDs; running that text is up to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Globalization;
using Newtonsoft.Json;

using System.Threading.Tasks;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table(name: "tbPlotSurveyAttachmentType", Schema = "dbo")]
	public partial class PlotSurveyAttachmentType
	{
#pragma warning disable 1591

        /// <summary>
        /// Default procedure name for every ALL and Row* builder. It is static, so a value set
        /// through SysDataSP applies to all instances until it is set again.
        /// </summary>
        private static string sysDataSP = "dbo.udspPlotSurveyAttachmentType_SYSData";
        //EntryID is a System.Int32
        private int _EntryID;
        //PlotSurveyAttachmentTypeName is a string
        private string _PlotSurveyAttachmentTypeName;
        //IsRequired is a bool
        private bool _IsRequired;
        //CreatedBy is a System.Nullable<System.Int32>
        private int? _CreatedBy;
        //CreatedOn is a System.Nullable<System.DateTime>
        private DateTime? _CreatedOn;
        //UpdatedBy is a System.Nullable<System.Int32>
        private int? _UpdatedBy;
        //UpdatedOn is a System.Nullable<System.DateTime>
        private DateTime? _UpdatedOn;
        //IsDeleted is a bool
        private bool _IsDeleted;
        //SysRowVersion is a long
        private long _SysRowVersion;



        /// <summary>
        /// ToStringUrlParameters treats any value below 1, such as 0 on an unsaved row, as unset
        /// and leaves the EntryID pair out.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        [Display(Name = "Plot Survey Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string PlotSurveyAttachmentTypeName { get { return _PlotSurveyAttachmentTypeName; } set { _PlotSurveyAttachmentTypeName = value; } }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
       public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }



        public string _ModelName
        {
           get { return "PlotSurveyAttachmentType"; }
        }

        public string _TableName
        {
           get { return "tbPlotSurveyAttachmentType"; }
        }

        /// <summary>
        /// Reads go through a view, not the table named in _TableName, so the two names are not
        /// interchangeable when building queries.
        /// </summary>
        public string _SelectSQL
        {
           get { return "SELECT * FROM dbo.viiPlotSurveyAttachmentTypes"; }
        }

#pragma warning restore 1591
		public override string ToString()
		{

			// Example: EntryID 3, name Deed, IsRequired true, IsDeleted false, SysRowVersion 7 and
			// no audit values give "?EntryID: 3; PlotSurveyAttachmentTypeName: Deed; IsRequired:
			// True; IsDeleted: False; SysRowVersion: 7". The leading question mark stays, and any
			// comma inside a value, such as in a culture-formatted date, is dropped.
			return ToStringUrlParameters(false).Replace(@"&", "; ").Replace(@"=", ": ").Replace(@",", "");

		}

		public string ToStringJson(bool withParents = true)
		{

			// Same pairs as ToString, but commas turn into line breaks instead of vanishing, plus
			// signs into spaces, and single quotes into an HTML entity, so the output is meant for
			// HTML rather than JSON parsing.
			return ToStringUrlParameters(withParents).Replace(@"&", "; ").Replace(@"=", ": ").Replace(@"+", " ").Replace(@",", "<br/>").Replace(@"'", @"&#039;");

		}

		/// <summary>
		/// Returns an HTTP string that contains name/value pairs (use it with the 'post' method)
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{

			// Text values and nullable values appear only when set, while IsRequired, IsDeleted
			// and SysRowVersion always appear. SysRowVersion comes last with no trailing
			// ampersand, which keeps the replacement-based formats above from ending in a stray
			// separator.
			return @"?" + (_EntryID < 1 ? "" : @"EntryID=" + _EntryID.ToString() + @"&")
				+ (!string.IsNullOrEmpty(this.PlotSurveyAttachmentTypeName) ? @"PlotSurveyAttachmentTypeName=" + this.PlotSurveyAttachmentTypeName + @"&" : "")
				+ @"IsRequired=" + this.IsRequired
				+ @"&" + (!this.CreatedBy.HasValue ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&")
				+ (!this.CreatedOn.HasValue ? "" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&")
				+ (!this.UpdatedBy.HasValue ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&")
				+ (!this.UpdatedOn.HasValue ? "" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&")
				+ @"IsDeleted=" + this.IsDeleted
				+ @"&SysRowVersion=" + this.SysRowVersion;

		}

		public string ToStringUrl()
		{
			// Strips the question mark, plus signs and ampersands but keeps the equals signs, so
			// the pairs run together, for example
			// "EntryID=3PlotSurveyAttachmentTypeName=DeedIsRequired=True...".
			return this.ToStringUrlParameters(false).Replace(@"?", "").Replace(@"+", "").Replace(@"&", "");
		}

		/// <summary>
		/// Loads rows from dbo.[PlotSurveyAttachment] based on the primary key relationship
		/// </summary>
		/// <param name="sqlFilter">Optional: Sql filter that will be used in a Where() clause.  Don't include the word 'where'.</param>
		public virtual async Task<ICollection<PlotSurveyAttachment>> PlotSurveyAttachmentAttachmentTypes(string sqlFilter = "")
		{
			//*** This method uses ASYNC by default! ***
			var rows = DTO.PlotSurveyAttachment(await Utils.V("SELECT * FROM [dbo].[tbPlotSurveyAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
			// The EntryID is passed as a SQL parameter, while a non-empty sqlFilter is appended as
			// raw text inside "AND (...)", so it must be a complete condition without the word
			// WHERE.
			return rows;
		}

		/// <summary>
		/// The getter is private, so outside code can replace the procedure name but only the
		/// builders in this class read it.
		/// </summary>
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		/// <summary>
		/// Returns all rows (primarily for use with combobox controls on an HTML page)
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Numbers are formatted with the invariant culture so the SQL text does not depend on
			// the server's regional settings; the session ID goes through SingleQuotesExceptNull
			// and the search text through valNull before being spliced in.
			return @"EXEC " + SysDataSP
			  + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			  + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  + ", @Search = " + Utils.valNull(search)
			  + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
			  + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the first row
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// The four Row* builders share the same prefix and differ only in the name of the
			// trailing parameter: @ID here, then @ID_Last, @ID_Previous and @ID_Next.
			return @"EXEC " + SysDataSP
			  + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			  + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  + ", @Search = " + Utils.valNull(search)
			  + ", @ID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the last row
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP
			  + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			  + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  + ", @Search = " + Utils.valNull(search)
			  + ", @ID_Last = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the previous row
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP
			  + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			  + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  + ", @Search = " + Utils.valNull(search)
			  + ", @ID_Previous = " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Get the next row
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP
			  + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			  + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  + ", @Search = " + Utils.valNull(search)
			  + ", @ID_Next = " + id.ToString(CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? Created { get; set; }
		public DateTime? Modified { get; set; }
		public string Creator { get; set; }
		public int Flag { get; set; }
		/// <summary>
		/// ID is a separate property from EntryID; nothing in this class copies one into the other.
		/// </summary>
		public int ID { get; set; }
		public string Modifier { get; set; }
		public string Note { get; set; }
		public string ttname { get; set; }
		public string ttorder { get; set; }
	}
}
