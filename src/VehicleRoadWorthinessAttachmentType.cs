/*
 * Maps a database table of vehicle road-worthiness attachment types to an entity with validation
 * and display attributes, and turns its values into text. One string builder makes
 * ampersand-delimited key/value pairs, and three other formatters rewrite that string. One
 * instance method loads the related attachments by building a filter and running a stored
 * procedure through ErpDb. Static builders return EXEC text for paged listing and
 * first/last/previous/next navigation through the procedure named in SysDataSP, and the companion
 * search class builds a filtered command from its fields. Every command starts with the session
 * user ID and session ID, read when the method is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbVehicleRoadWorthinessAttachmentType", Schema = "dbo")]
    public class VehicleRoadWorthinessAttachmentType
    {
        #region Properties

        /// <summary>
        /// The database assigns this identity key, so a new entity keeps 0 until it is saved;
        /// ToStringUrlParameters prints no value for it below 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Display(Name = "Vehicle Road Worthiness Attachment Type Name")]
		[MaxLength(150)]
        [Required]
		public string VehicleRoadWorthinessAttachmentTypeName { get; set; }

		[Display(Name = "Required?")]
        [Required]
		public bool IsRequired { get; set; }

		[Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// The dd-MMM-yyyy format applies in edit fields as well as in display.
		/// </summary>
		[Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
        [Required]
		public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden input so the version comes back from a posted form along with the edited values.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
		public long SysRowVersion { get; set; }

        public string _ModelName
        {
            get
            {
                return "VehicleRoadWorthinessAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbVehicleRoadWorthinessAttachmentType";
            }
        }

        /// <summary>
        /// The trailing space lets callers append a WHERE or ORDER BY clause directly.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT tbVehicleRoadWorthinessAttachmentType.* FROM tbVehicleRoadWorthinessAttachmentType ";
            }
        }

        #endregion

        #region To string.

        /// <summary>
        /// Every ampersand is dropped, so fields run together, e.g.
        /// "&amp;EntryID=5&amp;&amp;IsRequired=True&amp;" becomes "EntryID=5IsRequired=True".
        /// </summary>
        public override string ToString()
        {
          return this.ToStringUrlParameters(withParents: false).Replace("{", "[").Replace("}", "]").Replace("&", "");
        }

        /// <summary>
        /// Ampersands become ", " and each "=" becomes ":" and then a single quote, because every
        /// ':' is replaced afterwards. Colons already in values, such as the time part of a date,
        /// also become quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
          return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("&", ", ").Replace("=", ":").Replace(':', '\'');
        }

        /// <summary>
        /// Each field is wrapped as "&amp;Key=value&amp;", so neighbours meet as "&amp;&amp;".
        /// Null, empty or below-1 values are left out, except EntryID, whose "&amp;EntryID=" key is
        /// always written. Example: EntryID 5, name "Tyre", IsRequired true, IsDeleted false,
        /// version 7 gives
        /// "&amp;EntryID=5&amp;&amp;VehicleRoadWorthinessAttachmentTypeName=Tyre&amp;&amp;IsRequired=True&amp;&amp;IsDeleted=False&amp;&amp;SysRowVersion=7&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
          return "&EntryID=" + (EntryID >= 1 ? "" + @EntryID + "&" : "") +
			(string.IsNullOrEmpty(VehicleRoadWorthinessAttachmentTypeName) ? "" : "&VehicleRoadWorthinessAttachmentTypeName=" + VehicleRoadWorthinessAttachmentTypeName + "&") +
			"&IsRequired=" + IsRequired.ToString() + "&" +
			(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
			(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
			(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
			(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
			"&IsDeleted=" + IsDeleted.ToString() + "&" +
			"&SysRowVersion=" + SysRowVersion.ToString() + "&" +
			"";
        }

        /// <summary>
        /// The EntryID and SysRowVersion keys are removed before the ampersands, so only their bare
        /// values stay. The example above becomes
        /// "5VehicleRoadWorthinessAttachmentTypeName=TyreIsRequired=TrueIsDeleted=False7".
        /// </summary>
        public string ToStringUrl()
        {
          return this.ToStringUrlParameters(withParents: false).Replace("&EntryID=", "").Replace("&SysRowVersion=", "").Replace("&", "");
        }

        /// <summary>
        /// The caller's filter is ANDed with a match on this entity's EntryID, so only this type's
        /// attachments come back.
        /// </summary>
        public virtual async Task<ICollection<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachmentAttachmentTypes(string sqlFilter = "")
        {
            using (var _db = new ErpDb())
            {
                sqlFilter = "VehicleRoadWorthinessAttachment.AttachmentTypeID == " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " && (" + sqlFilter + ")");
                // Spaced operators are replaced before unspaced ones so that each gets one space
                // on each side. Example: "...AttachmentTypeID == 5 && (Name == ?a?)" becomes
                // "...AttachmentTypeID = 5 AND (Name = 'a')", where '?' stands for a quote.
                sqlFilter = sqlFilter.Replace(" == ", " = ").Replace("==", " = ").Replace(" != ", " <> ").Replace("!=", " <> ").Replace(" && ", " AND ").Replace("&&", " AND ").Replace(" || ", " OR ").Replace("||", " OR ").Replace("?", "'");
                // Quotes are doubled after the '?' replacement so that the filter fits inside the
                // quoted @SQLFilter literal. The session values are read with "0" given as the
                // default.
                var query = "EXEC tbVehicleRoadWorthinessAttachment_SELECT " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",  @SQLFilter = '" + sqlFilter.Replace("'", "''") + "'";
                // ToListAsync loads all rows before the using block disposes the context.
                var objects = await _db.Database.SqlQuery<VehicleRoadWorthinessAttachment>(query).ToListAsync();
                return objects;
            };
        }

        /// <summary>
        /// Static and shared by every static builder below. Setting it changes the procedure name
        /// for every later call, and the private getter means outside code can set it but not read
        /// it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SYSData";
        /// <summary>
        /// Invariant culture keeps the page numbers as plain digits whatever the thread culture is.
        /// Defaults ask for page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " 'VehicleRoadWorthinessAttachmentType_SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @RowCountOnly = 0, @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleRoadWorthinessAttachmentType_SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @RowCountOnly = 0, @Search = " + Utils.valNull(search) + ", @GoTo = 'FIRST', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleRoadWorthinessAttachmentType_SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @RowCountOnly = 0, @Search = " + Utils.valNull(search) + ", @GoTo = 'LAST', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleRoadWorthinessAttachmentType_SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @RowCountOnly = 0, @Search = " + Utils.valNull(search) + ", @GoTo = 'PREVIOUS', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleRoadWorthinessAttachmentType_SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @RowCountOnly = 0, @Search = " + Utils.valNull(search) + ", @GoTo = 'NEXT', @EntryID = " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion
    }

    /// <summary>
    /// Excluding SysDataSP stops model binding from setting the procedure name from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleRoadWorthinessAttachmentType_Search
    {
        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

		[Display(Name = "VehicleRoadWorthinessAttachmentTypeName")]
		[MaxLength(150)]
		public string VehicleRoadWorthinessAttachmentTypeName_1 { get; set; }

		[Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set; }

		/// <summary>
		/// The compare attribute checks this upper bound against EntryID_1 with
		/// greater-than-or-equal, so a range of 9 to 3 fails validation.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

		[Display(Name = "VehicleRoadWorthinessAttachmentTypeName")]
		[MaxLength(150)]
        public string VehicleRoadWorthinessAttachmentTypeName_2 { get; set; }

		[Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set; }

		/// <summary>
		/// Per-instance here, unlike the static property on the entity, so changing it affects only
		/// this search object.
		/// </summary>
		public string SysDataSP { private get; set; } = "SYSData";
        /// <summary>
        /// A parameter is added only when its field has a value, so an empty form yields just the
        /// procedure name and session arguments. The name is tested only against null, so an empty
        /// string is still sent.
        /// </summary>
        public string Search() { return "exec " + SysDataSP + " 'VehicleRoadWorthinessAttachmentType_SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
			(EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
			(EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
			(VehicleRoadWorthinessAttachmentTypeName_1 == null ? "" : ", @VehicleRoadWorthinessAttachmentTypeName_1 = " + Utils.valNull(VehicleRoadWorthinessAttachmentTypeName_1.ToString()  , false)) +
			(!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true)) +
			"";
        }

        #endregion
    }
}
