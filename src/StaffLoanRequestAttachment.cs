/*
 * Maps one row of tbStaffLoanRequestAttachment, an attachment record that belongs to a staff loan
 * request, and holds the helpers that show it as text and build the calls that fetch such rows.
 * The annotations drive both the table mapping and form validation. All of the string builders
 * start from ToStringUrlParameters and rewrite its output into other shapes. The two navigation
 * properties load the parent loan request and the attachment type through DTO helpers on first
 * read and keep the result in private fields. The static methods only build stored-procedure call
 * text from session values and paging or navigation arguments, and leave running that text to the
 * caller.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    
    /// <summary>
    ///		Record definition for StaffLoanRequestAttachment.
    /// </summary>
    [Table("tbStaffLoanRequestAttachment", Schema = "dbo")]
    public class StaffLoanRequestAttachment
    {
        /// <summary>
        /// The constructor sets nothing, so every field starts at its default: EntryID and
        /// StaffLoanRequestFK are 0, which the string builders and navigation properties treat as
        /// unset, nullable fields are null and IsDeleted is false.
        /// </summary>
        public StaffLoanRequestAttachment()
        {
        }

        #region Table Fields 

		/// <summary>
		///		Gets or sets the EntryID.
		/// </summary>
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		///		Gets or sets the StaffLoanRequestStaffLoanRequestFK.
		/// </summary>
		[Required]
		[Display(Name = "Staff Loan Request")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[ForeignKey("StaffLoanRequestStaffLoanRequestFK")]
		public int StaffLoanRequestFK { get; set; }

		/// <summary>
		///		Gets or sets the Filename.
		/// </summary>
		[Required]
		[Display(Name = "Filename")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[MaxLength(250)]
		public string Filename { get; set; }

		/// <summary>
		///		Gets or sets the FileSize.
		/// </summary>
		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? FileSize { get; set; }

		/// <summary>
		///		Gets or sets the MimeType.
		/// </summary>
		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }

		/// <summary>
		///		Gets or sets the Notes.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes { get; set; }

		/// <summary>
		///		Gets or sets the AttachmentType.
		/// </summary>
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? AttachmentType { get; set; }

		/// <summary>
		///		Gets or sets the CreatedBy.
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }

		/// <summary>
		///		Gets or sets the CreatedOn.
		/// </summary>
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		/// <summary>
		///		Gets or sets the UpdatedBy.
		/// </summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		/// <summary>
		///		Gets or sets the UpdatedOn.
		/// </summary>
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		///		Gets or sets the IsDeleted.
		/// </summary>
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		///		Gets or sets the SysRowVersion.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

		/// <summary>
		///		Gets or sets the SysRef.
		/// </summary>
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		/// <summary>
		/// Base64Data has no mapping or validation attributes, and none of the string builders
		/// below writes it.
		/// </summary>
		public string Base64Data { get; set; }
		#endregion
        /// <summary>
        /// These are fixed strings, not read from the Table attribute, so they must be changed
        /// together with that attribute if the table is renamed.
        /// </summary>
        public string _ModelName { get { return "StaffLoanRequestAttachment"; } }
        public string _TableName { get { return "tbStaffLoanRequestAttachment"; } }
        /// <summary>
        /// Each read takes the select text from DTO.StaffLoanRequestAttachment_SelectSQL; nothing
        /// is cached here.
        /// </summary>
        public string _SelectSQL { get { return DTO.StaffLoanRequestAttachment_SelectSQL; } }

        public override string ToString()
        {
            // The ampersands are removed rather than replaced, and the leading ? stays. Example:
            // ?EntryID=5&Filename=a.pdf&IsDeleted=False&SysRowVersion=3& becomes
            // ?EntryID=5Filename=a.pdfIsDeleted=FalseSysRowVersion=3.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default, so each set foreign key is written as the parent's
            // own parameter string. The replacements then turn & into commas and = into colons,
            // and drop every ?, including the one that starts each nested parent string. Example:
            // ?EntryID=5&IsDeleted=False& becomes EntryID:5,IsDeleted:False, with the trailing
            // comma kept.
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("&", ",").Replace("=", ":").Replace("?", "");
        }

        /// <summary>
        /// This is the core serializer that every other ToString variant rewrites; withParents
        /// defaults to false here but to true in ToStringJson.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds name=value& only when set: EntryID and StaffLoanRequestFK when at
            // least 1, nullable values when they have a value, and strings when non-empty.
            // IsDeleted and SysRowVersion are always written. With withParents true, the two
            // foreign keys are replaced by the parent objects' own output, which is read through
            // the lazy properties below and so can run one query per parent.
            string QS =
                "?" +
                ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&") +
                ((StaffLoanRequestFK < 1) ? "" : (withParents ? "StaffLoanRequestStaffLoanRequestFK=" + StaffLoanRequestStaffLoanRequestFK.ToStringUrlParameters(withParents) + "&" : "StaffLoanRequestFK=" + StaffLoanRequestFK.ToString() + "&")) +
                (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") +
                (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!AttachmentType.HasValue ? "" : (withParents ? "StaffLoanRequestAttachmentTypeAttachmentType=" + StaffLoanRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")) +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
            return QS;
        }

        public string ToStringUrl()
        {
            // This drops the leading ? and every ampersand, so ?EntryID=5&IsDeleted=False& becomes
            // EntryID=5IsDeleted=False.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
		
		/// <summary>
		/// This is the navigation to the owning loan request, paired with the inverse collection
		/// named in InverseProperty.
		/// </summary>
		[ForeignKey("StaffLoanRequestFK")]
		[InverseProperty("StaffLoanRequestAttachmentStaffLoanRequestFKs")]
		public virtual StaffLoanRequest StaffLoanRequestStaffLoanRequestFK
		{ get {
		// While StaffLoanRequestFK is below 1 this returns null without querying. Otherwise the
		// first tbStaffLoanRequest row whose EntryID matches is loaded once and kept in the
		// backing field, and later reads reuse it. If no row matches, the field stays null and the
		// next read queries again.
		return StaffLoanRequestFK < 1 ? null : _StaffLoanRequestStaffLoanRequestFK ?? (_StaffLoanRequestStaffLoanRequestFK = DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE EntryID=" + this.StaffLoanRequestFK.ToString()).FirstOrDefault());
		} }
		
		/// <summary>
		/// This is the backing cache for the loan request property above; only that getter writes
		/// it.
		/// </summary>
		private StaffLoanRequest _StaffLoanRequestStaffLoanRequestFK;

		[InverseProperty("StaffLoanRequestAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual StaffLoanRequestAttachmentType StaffLoanRequestAttachmentTypeAttachmentType
		{ get {
		// The same lazy pattern is keyed on AttachmentType. It returns null while AttachmentType
		// has no value; otherwise the matching tbStaffLoanRequestAttachmentType row is fetched on
		// first read and held in the field below.
		return AttachmentType == null ? null : _StaffLoanRequestAttachmentTypeAttachmentType ?? (_StaffLoanRequestAttachmentTypeAttachmentType = DTO.StaffLoanRequestAttachmentType_X("SELECT * FROM tbStaffLoanRequestAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault());
		} }
		
		private StaffLoanRequestAttachmentType _StaffLoanRequestAttachmentTypeAttachmentType;
        
        /// <summary>
        /// ALL and the Row methods use this procedure name. Because it is static, a new value
        /// applies to every caller in the process, and the private getter lets other code set it
        /// but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "qryStaffLoanRequestAttachment";

        /// <summary>
        /// Get and ALL list of StaffLoanRequestAttachment
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // This produces text such as [qryStaffLoanRequestAttachment] @UserEntryID = <session
            // user>, @SessionID = <session id>, @Search = <search>, @PageNo = 1, @PageSize = 25.
            // The page numbers use the invariant culture, so they never carry group separators.
            return "[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@GetFirst = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@GetLast = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@GetPrevious = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@GetNext = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

    }
}
