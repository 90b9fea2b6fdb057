/*
 * Maps one row of the dbo.tbPensionerAttachment table to an entity with validation and display
 * attributes, and turns its fields into strings. ToStringUrlParameters assembles the main string,
 * and ToString, ToStringJson and ToStringUrl each rewrite that output with chained Replace calls.
 * Two getter-only navigation properties load the linked Pensioner and PensionerAttachmentType
 * through DTO lookups on first read and keep them in private fields. The static ALL and Row*
 * methods, and PensionerAttachment_Search.Search, build a string from SysDataSP, the session's
 * user and session ids and the caller's filters; they only return it and run nothing.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security;
using System.Security.Permissions;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPensionerAttachment", Schema = "dbo")]
    public partial class PensionerAttachment
    {
        /// <summary>
        /// Cache for PensionerPensionerFK; stays null until that property is read with PensionerFK
        /// of 1 or more and the lookup returns a row.
        /// </summary>
        private Pensioner _PensionerPensionerFK;
        /// <summary>
        /// Cache for PensionerAttachmentTypeAttachmentType, filled the same way once AttachmentType
        /// has a value.
        /// </summary>
        private PensionerAttachmentType _PensionerAttachmentAttachmentType;

        /// <summary>
        /// Static, so one value is shared by every instance, by ALL and the Row* methods and by
        /// every request in the process; assigning it changes what all later calls build. The
        /// getter is private, so outside code can set it but never read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = global::A.OTWB.B(539103);

        /// <summary>
        /// Identity key assigned by the database on insert, so a new, unsaved object holds 0 and
        /// ToStringUrlParameters takes its missing-value branch for any value below 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// As a non-nullable int it always passes Required, even at 0; values below 1 are treated
        /// as no pensioner by PensionerPensionerFK and ToStringUrlParameters. The regex checks the
        /// value's text, so -3 fails it.
        /// </summary>
        [Required]
        [Display(Name = "Pensioner")]
        [ForeignKey("PensionerPensionerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PensionerFK { get; set; }

        /// <summary>
        /// Required and at most 250 characters; MultilineText makes MVC editor templates render a
        /// text area for it.
        /// </summary>
        [DataTypeAttribute(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        public string Filename { get; set; }

        /// <summary>
        /// Null means no size was recorded; the digits-only regex rejects a negative size such as
        /// -1.
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        /// <summary>
        /// Raw key behind PensionerAttachmentTypeAttachmentType; while null, that property returns
        /// null without a lookup and ToStringUrlParameters leaves this field out entirely.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Displayed and edited as two-digit day, abbreviated month name and four-digit year; the
        /// time part is not shown.
        /// </summary>
        [Display(Name = "Created On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Has no missing case in ToStringUrlParameters, so it is always written, as True or False.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC render it as a hidden field, so the value travels back with a form
        /// post.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Leaves every member at its default: keys 0, strings null, IsDeleted false.
        /// </summary>
        public PensionerAttachment()
        {
        }

        /// <summary>
        /// Not used by any of the string builders in this class.
        /// </summary>
        public string Base64Data { get; set; }

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL each return a fixed string and read no instance
        /// field.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return global::A.OTWB.B(538867);
            }
        }
        public string _TableName
        {
            get
            {
                return global::A.OTWB.B(538906);
            }
        }
        public string _SelectSQL
        {
            get
            {
                return global::A.OTWB.B(538949);
            }
        }

        /// <summary>
        /// Uses ToStringUrlParameters with withParents false, so no parent lookup runs; after two
        /// swaps it drops every B(6461), the piece that follows each present value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Defaults withParents to true, so calling it can trigger both DTO lookups. The Replace
        /// calls run left to right, each on the previous result, so a later one also acts on text
        /// an earlier one inserted; unlike ToString, it keeps the B(6461) pieces.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        /// <summary>
        /// Concatenates one fragment per field in declaration order between a leading B(8419) and a
        /// closing B(16224). A present value sits between a field-specific prefix and B(6461); a
        /// missing one (below 1, null or empty) usually gets a fixed alternative, but PensionerFK
        /// below 1 and a null AttachmentType add nothing. With withParents true, the parent's own
        /// output is nested in place of the key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 7 gives B(15084) + "7" + B(6461), while EntryID 0 gives B(15109)
            // alone. Nullable numbers and dates use ToString without a culture, so their text
            // follows the current thread culture.
            return global::A.OTWB.B(8419)
                + (this.EntryID < 1 ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))
                + (this.PensionerFK < 1 ? "" : withParents ? global::A.OTWB.B(538033) + this.PensionerPensionerFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(538000) + this.PensionerFK.ToString() + global::A.OTWB.B(6461))
                + (string.IsNullOrEmpty(Filename) ? global::A.OTWB.B(23574) : global::A.OTWB.B(23547) + Filename + global::A.OTWB.B(6461))
                + (FileSize == null ? global::A.OTWB.B(23630) : global::A.OTWB.B(23603) + FileSize.ToString() + global::A.OTWB.B(6461))
                + (string.IsNullOrEmpty(MimeType) ? global::A.OTWB.B(23686) : global::A.OTWB.B(23659) + MimeType + global::A.OTWB.B(6461))
                + (string.IsNullOrEmpty(Notes) ? global::A.OTWB.B(15845) : global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461))
                + (this.AttachmentType == null ? "" : withParents ? global::A.OTWB.B(23754) + this.PensionerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(23715) + AttachmentType.ToString() + global::A.OTWB.B(6461))
                + (this.CreatedBy == null ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))
                + (this.CreatedOn == null ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))
                + (this.UpdatedBy == null ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))
                + (this.UpdatedOn == null ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))

                + global::A.OTWB.B(16108) + IsDeleted.ToString()

                + global::A.OTWB.B(16137) + SysRowVersion.ToString()

                + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))

                + global::A.OTWB.B(16224);
        }

        /// <summary>
        /// Uses the withParents false output and strips the leading B(8419), the closing B(16224)
        /// and every B(6461).
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// InverseProperty pairs this with Pensioner's PensionerAttachmentPensionerFKs collection,
        /// and ForeignKey ties it to PensionerFK. There is no setter, so the link changes only
        /// through PensionerFK.
        /// </summary>
        [InverseProperty("PensionerAttachmentPensionerFKs")]
        [ForeignKeyAttribute("PensionerFK")]
        public virtual Pensioner PensionerPensionerFK
        {
            get
            {
                // Keys below 1 mean no pensioner, which also skips the lookup for unsaved objects.
                if (this.PensionerFK < 1)
                {
                    return null;
                }
                else
                {
                    // Passes B(538122) followed by the key to DTO.Pensioner_X and stores the first
                    // result. A null result is not stored, so each read repeats the lookup until a
                    // row comes back; once stored, the object stays even if PensionerFK changes
                    // later.
                    return _PensionerPensionerFK ?? (_PensionerPensionerFK = DTO.Pensioner_X(global::A.OTWB.B(538122) + this.PensionerFK.ToString()).FirstOrDefault());
                }
            }
        }
        /// <summary>
        /// Linked to AttachmentType and paired with PensionerAttachmentType's
        /// PensionerAttachmentAttachmentTypes collection; getter only.
        /// </summary>
        [ForeignKeyAttribute("AttachmentType")]
        [InverseProperty("PensionerAttachmentAttachmentTypes")]
        public virtual PensionerAttachmentType PensionerAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType == null)
                {
                    return null;
                }
                else
                {
                    // Same caching as PensionerPensionerFK, keyed by AttachmentType with B(539030)
                    // in front; a null result is not stored.
                    return _PensionerAttachmentAttachmentType ?? (_PensionerAttachmentAttachmentType = DTO.PensionerAttachmentType_X(global::A.OTWB.B(539030) + this.AttachmentType.ToString()).FirstOrDefault());
                }
            }
        }

        /// <summary>
        /// Appends SysDataSP, the session's UserEntryID and SessionID (each read with B(1525) as
        /// the second argument), search through Utils.valNull, then pageNo and pageSize in
        /// InvariantCulture so their text ignores the current culture. With the defaults the string
        /// ends in B(16452) + "1" + B(16477) + "25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same opening as ALL without paging; the piece placed before id is all that sets
        /// RowFirst, RowLast, RowPrevious and RowNext apart.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // First row
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in B(16535) before id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Last row
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in B(16562) before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Previous row
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in B(16597) before id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Next row
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    //	Partial model of search fields
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PensionerAttachment_Search
	{
        /// <summary>
        /// Instance property starting from the same value as the static one on PensionerAttachment;
        /// Bind(Exclude) keeps MVC model binding from filling it from request data, so only code
        /// can change it.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(539103);

        /// <summary>
        /// Starts with SysDataSP and the session's user and session ids, then appends a fragment
        /// for each criterion that is not null; a null criterion adds nothing. Numbers go through
        /// Utils.valNull with true, text with false.
        /// </summary>
        public string Search()
		{
			// Example: with only PensionerFK_1 = 12 set, the tail after the session part is
			// B(538260) + Utils.valNull("12", true). An empty Filename_1 is not null and is still
			// appended, though MVC binding normally turns empty form fields into null.
			return
					global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))

					+ (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))

					+ (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))

					+ (PensionerFK_1 == null ? "" : global::A.OTWB.B(538260) + Utils.valNull(PensionerFK_1.ToString(), true))

					+ (PensionerFK_2 == null ? "" : global::A.OTWB.B(538299) + Utils.valNull(PensionerFK_2.ToString(), true))

					+ (Filename_1 == null ? "" : global::A.OTWB.B(24225) + Utils.valNull(Filename_1, false))

					+ (FileSize_1 == null ? "" : global::A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), true))

					+ (FileSize_2 == null ? "" : global::A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), true))

					+ (MimeType_1 == null ? "" : global::A.OTWB.B(24324) + Utils.valNull(MimeType_1, false))

					+ (Notes_1 == null ? "" : global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false))

					+ (AttachmentType_1 == null ? "" : global::A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), true))

					+ (AttachmentType_2 == null ? "" : global::A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), true))
				;
		}

		/// <summary>
		/// Each _1/_2 pair is a from/to range; if only one side is set, Search sends just that
		/// side.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// GenericCompare checks this against EntryID_1 with GreaterThanOrEqual: 10 then 5 is
		/// configured to fail, 10 then 10 to pass.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "PensionerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PensionerFK_1 { get; set; }

		/// <summary>
		/// Upper bound of the pensioner key range, compared against PensionerFK_1 like the EntryID
		/// pair.
		/// </summary>
		[Display(Name = "PensionerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PensionerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PensionerFK_2 { get; set; }

		/// <summary>
		/// Text filter of up to 250 characters; Search passes it to Utils.valNull with false.
		/// </summary>
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		/// <summary>
		/// Upper bound for the file size range, checked against FileSize_1.
		/// </summary>
		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		/// <summary>
		/// Upper bound for the attachment type key, checked against AttachmentType_1.
		/// </summary>
		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }
	}
}
