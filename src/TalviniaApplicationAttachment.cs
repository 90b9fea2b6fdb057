/*
 * Maps rows of dbo.tbTalviniaApplicationAttachment to a model with validation and display
 * metadata, and builds EXECUTE statements for one stored procedure that pages through rows and
 * steps between them. Every built statement starts with the current user's entry id and session
 * id, read from session values with "0" passed as the fallback. The parent application and the
 * attachment type are loaded on first access through DTO query helpers and kept in private fields.
 * ToStringUrlParameters is the base serializer, and ToString, ToStringJson and ToStringUrl only
 * rewrite its output. A companion search class builds a filtered call to the same procedure.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name here is repeated in _TableName and in FromTable, so renaming the table means
    /// changing all three.
    /// </summary>
    [Table("tbTalviniaApplicationAttachment", Schema = "dbo")]
    public class TalviniaApplicationAttachment
    {
        #region Constructor

        public TalviniaApplicationAttachment()
        {
        }

        #endregion

        #region Local Properties

        /// <summary>
        /// This procedure name is shared by every static statement builder below. Because it is
        /// static, assigning SysDataSP changes the target for all instances and all requests in the
        /// process.
        /// </summary>
        private static string _SysDataSP = "dbo.[spALL_TalviniaApplicationAttachment]";

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Cache for the parent application, filled on the first read of
        /// TalviniaApplicationTalviniaApplicationFK. Nothing clears it when TalviniaApplicationFK
        /// is later changed.
        /// </summary>
        private TalviniaApplication _TalviniaApplicationTalviniaApplicationFK;

        /// <summary>
        /// Cache for the attachment type, filled on the first read of
        /// TalviniaApplicationAttachmentTypeAttachmentType while AttachmentType has a value.
        /// </summary>
        private TalviniaApplicationAttachmentType _TalviniaApplicationAttachmentTypeAttachmentType;
        #endregion

        #region Model Properties

        /// <summary>
        /// The database generates the key. The digits-only pattern checks the value's text form, so
        /// a negative id such as -1 fails validation.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        /// <summary>
        /// Required link to the parent application through the named navigation property. A value
        /// below 1 is treated as no parent, both by the navigation getter and by
        /// ToStringUrlParameters.
        /// </summary>
        [Required, ForeignKey("TalviniaApplicationTalviniaApplicationFK"), Display(Name = "Talvinia Application"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TalviniaApplicationFK { get; set; }


        /// <summary>
        /// Required, at most 250 characters. ToStringUrlParameters leaves it out when it is null or
        /// empty.
        /// </summary>
        [DataType(DataType.MultilineText), MaxLength(250), Required, Display(Name = "Filename")]
        public string Filename { get; set; }


        /// <summary>
        /// Nullable. It is serialized only when it has a value.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "File Size")]
        public int? FileSize { get; set; }


        [MaxLength(150), Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150), Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Nullable link to the attachment type. While it is null, the type navigation property
        /// returns null and no query is run.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Created By")]
        public int? CreatedBy { get; set; }


        /// <summary>
        /// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year.
        /// ToStringUrlParameters instead writes it with DateTime's default ToString.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }


        /// <summary>
        /// Unlike the nullable fields, this is always written by ToStringUrlParameters, as
        /// "IsDeleted=True" or "IsDeleted=False".
        /// </summary>
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// Rendered as a hidden input so it goes back with a posted form. It is always serialized,
        /// even when 0.
        /// </summary>
        [HiddenInput, Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }


        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Carries no attributes and appears in none of SelectColumns, _SelectSQL or the serialized
        /// strings.
        /// </summary>
        public string Base64Data { get; set; }

        #endregion

        #region Models derived properties

        public string _ModelName
        {
            get { return "TalviniaApplicationAttachment"; }
        }
        public string _TableName
        {
            get { return "tbTalviniaApplicationAttachment"; }
        }
        /// <summary>The columns and the table (under the alias the filters use) of the one-row selects of CRUD.TalviniaApplicationAttachment.cs.</summary>
        public const string SelectColumns = "[EntryID], [TalviniaApplicationFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef]";
        public const string FromTable = "[dbo].[tbTalviniaApplicationAttachment] talviniaApplicationAttachment";
        /// <summary>
        /// Uses the same column list as SelectColumns, but builds the table from _TableName and
        /// uses no alias. It has no WHERE clause, so callers append their own filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID], [TalviniaApplicationFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[" + this._TableName + "]";
            }
        }
        #endregion

        #region Methods

        public override string ToString()
        {
            // Removes "?", turns each "&" into a newline and deletes every "=". Example: EntryID
            // 5, Filename "a.pdf", IsDeleted false and SysRowVersion 0 give "EntryID5",
            // "Filenamea.pdf", "IsDeletedFalse" and "SysRowVersion0", each followed by a newline.
            // An "=" or "&" inside a value is rewritten as well.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "\n").Replace("=", "");
        }


        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so the parents' serialized text is nested in the
            // output. The "?" that starts a parent's text is stripped by the same Replace. Each
            // "=" becomes ":", each "+" becomes a space, and "<br />" becomes "'+'<br />".
            // Example: "EntryID=5&" becomes "EntryID:5" followed by a newline.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\n").Replace("=", ":").Replace("+", " ").Replace("<br />", "'+'<br />");
        }

        /// <summary>
        /// Builds "?" followed by "name=value&amp;" pairs in a fixed order, so the result always
        /// ends with "&amp;". EntryID is written only when it is at least 1, and empty strings and
        /// null numbers are skipped. With withParents true, the application and type ids are
        /// replaced by keys whose values are the parents' own serialization. Those parents come
        /// from the navigation getters and may run a query on first use.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
            (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "") +
            (this.TalviniaApplicationFK < 1 ? "" : (withParents ? "idecapplication_idecapplicationfk" + "=" + this.TalviniaApplicationTalviniaApplicationFK.ToStringUrlParameters(withParents) + "&" : "TalviniaApplicationFK=" + this.TalviniaApplicationFK.ToString() + "&")) +
            (string.IsNullOrEmpty(this.Filename) ? string.Empty : "Filename=" + this.Filename + "&") +
            (!this.FileSize.HasValue ? string.Empty : "FileSize=" + this.FileSize.ToString() + "&") +
            (string.IsNullOrEmpty(this.MimeType) ? string.Empty : "MimeType=" + this.MimeType + "&") +
            (string.IsNullOrEmpty(this.Notes) ? string.Empty : "Notes=" + this.Notes + "&") +
            (!this.AttachmentType.HasValue ? "" : (withParents ? "idecapplicationattachmenttype_attachmenttype" + "=" + this.TalviniaApplicationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + this.AttachmentType.ToString() + "&")) +
            (!this.CreatedBy.HasValue ? string.Empty : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
            (!this.CreatedOn.HasValue ? string.Empty : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
            (!this.UpdatedBy.HasValue ? string.Empty : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
            (!this.UpdatedOn.HasValue ? string.Empty : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
            "IsDeleted=" +
            this.IsDeleted.ToString() + "&" +
            "SysRowVersion=" +
            this.SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(this.SysRef) ? string.Empty : "SysRef=" + this.SysRef + "&") +
            "";
        }

        public string ToStringUrl()
        {
            // Removes "?" and "&" but keeps "=". For example, "?EntryID=5&IsDeleted=False&"
            // becomes "EntryID=5IsDeleted=False".
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a paging call for the procedure. The search text goes through valNull, and
            // the page numbers are formatted with the invariant culture. Example: pageNo 2 and
            // pageSize 25 end the statement with ", @PageNo = 2, @PageSize = 25".
            return "EXECUTE " + SysDataSP + " @EntryPersonFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                   ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                   ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @EntryPersonFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                   ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @EntryPersonFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                   ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @EntryPersonFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                   ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @EntryPersonFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                   ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Relational properties
        // Parent table: idecapplication - Child (self) table: idecapplicationattachment


        [ForeignKey("TalviniaApplicationFK"), InverseProperty("TalviniaApplicationAttachmentTalviniaApplicationFKs")]
        public virtual TalviniaApplication TalviniaApplicationTalviniaApplicationFK
        {
            // TalviniaApplication is required
            get { return this.TalviniaApplicationFK < 1 ? null : this._TalviniaApplicationTalviniaApplicationFK ?? (this._TalviniaApplicationTalviniaApplicationFK = DTO.TalviniaApplication_X("SELECT * FROM tbTalviniaApplication WHERE EntryID=" + this.TalviniaApplicationFK.ToString()).FirstOrDefault()); }
        }


        // Parent table: idecapplicationattachmenttype - Child (self) table: idecapplicationattachment


        [ForeignKey("AttachmentType"), InverseProperty("TalviniaApplicationAttachmentAttachmentTypes")]
        public virtual TalviniaApplicationAttachmentType TalviniaApplicationAttachmentTypeAttachmentType
        {
            // TalviniaApplicationAttachmentType is optional or nullable
            get { return !this.AttachmentType.HasValue ? null : this._TalviniaApplicationAttachmentTypeAttachmentType ?? (this._TalviniaApplicationAttachmentTypeAttachmentType = DTO.TalviniaApplicationAttachmentType_X("SELECT * FROM tbTalviniaApplicationAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault()); }
        }
        #endregion
    }

		#region Search class
    /// <summary>
    /// Excluding SysDataSP from MVC model binding stops posted form or query values from setting
    /// the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TalviniaApplicationAttachment_Search
    {

        #region Local Properties
        /// <summary>
        /// A per-instance procedure name, defaulting to the same procedure as the model's static
        /// one. As in the model, only the setter is public.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.[spALL_TalviniaApplicationAttachment]";
        #endregion

        // Default Parameters [Start]
        #region Properties

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// Properties ending in _1 hold the start of a filter range and those ending in _2 hold the
		/// end.
		/// </summary>
		[Display(Name = "TalviniaApplicationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TalviniaApplicationFK_1 { get; set; }

		[Display(Name = "Filename"), MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[Display(Name = "MimeType"), MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "Notes"), MaxLength(150)]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		/// <summary>
		/// The end value must be greater than or equal to EntryID_1. For example, a start of 10 and
		/// an end of 5 fail validation with the given message.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		/// <summary>
		/// Same end-versus-start check as EntryID_2, against TalviniaApplicationFK_1.
		/// </summary>
		[Display(Name = "TalviniaApplicationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "TalviniaApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TalviniaApplicationFK_2 { get; set; }

		[Display(Name = "Filename"), MaxLength(250)]
		public string Filename_2 { get; set; }

		/// <summary>
		/// Same end-versus-start check, against FileSize_1.
		/// </summary>
		[Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }

		[Display(Name = "MimeType"), MaxLength(150)]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes"), MaxLength(150)]
		public string Notes_2 { get; set; }

		/// <summary>
		/// Same end-versus-start check, against AttachmentType_1.
		/// </summary>
		[Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }

        #endregion
        // Default Parameters [ End ]

        #region Methods

        public string Search()
        {
            // Appends a parameter only for filters that are set. Numbers are added when they have
            // a value and go through valNull with true. Strings are added when not null and go
            // through valNull with false, so an empty string is still sent. Example: EntryID_1 10
            // and EntryID_2 20 add @EntryID_1 and then @EntryID_2, before any application filters.
            return "EXECUTE " + this.SysDataSP + " @EntryPersonFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                     // Parameters [Start]
                    (!EntryID_1.HasValue ? "" : ", @EntryID_1 = "+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))+
                    (!EntryID_2.HasValue ? "" : ", @EntryID_2 = "+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))+
                    (!TalviniaApplicationFK_1.HasValue ? "" : ", @TalviniaApplicationFK_1 = "+ ErpWeb.Services.MyCode.Utils.valNull(TalviniaApplicationFK_1.ToString(), true))+
                    (!TalviniaApplicationFK_2.HasValue ? "" : ", @TalviniaApplicationFK_2 = "+ ErpWeb.Services.MyCode.Utils.valNull(TalviniaApplicationFK_2.ToString(), true))+
                    (!(Filename_1 == null) ? ", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "")+
                    (!FileSize_1.HasValue ? "" : ", @FileSize_1 = "+ ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))+
                    (!FileSize_2.HasValue ? "" : ", @FileSize_2 = "+ ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))+
                    (!(MimeType_1 == null) ? ", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "")+
                    (!(Notes_1 == null) ? ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")+
                    (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = "+ ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))+
                    (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = "+ ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))+
                     "";
        }
        #endregion
    }
		#endregion
}
