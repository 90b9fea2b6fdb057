/*
 * Maps a case invitation attachment type to a database table and turns its values into text.
 * Property attributes drive MVC model validation and display. The render methods build one
 * parameter string from fragments returned by OTWB.B, then rewrite fragments with chained Replace
 * calls. Static methods and the companion search class build command text from the shared
 * SysDataSP name, values read from the session, and paging, navigation or filter values. The
 * attachment query reads related rows keyed by EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbCaseInvitationAttachmentType", Schema = "dbo")]
    public class CaseInvitationAttachmentType
    {
        /// <summary>
        /// Static initializers run in textual order, so this must stay above SysDataSP's
        /// initializer. Otherwise SysDataSP would start as null.
        /// </summary>
        static string defaultSysDataSP = OTWB.B(843154);

        /// <summary>
        /// The database assigns the identity key. The digits-only pattern means a form value such
        /// as "-3" fails validation.
        /// </summary>
        [Display(Name = @"Id")]
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = @"Case Invitation Attachment Type Name")]
        [MaxLength(150)]
        [Required()]
        public string CaseInvitationAttachmentTypeName { get; set; }

        [Display(Name = @"Required?")]
        [Required()]
        public bool IsRequired { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// The display format shows day, abbreviated month and four-digit year, and it is also used
        /// in edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = @"Created On")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = @"Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = @"Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the value round-trips through a form post unchanged.
        /// </summary>
        [HiddenInput()]
        [Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Each getter calls OTWB.B on every access; the result is not cached.
        /// </summary>
        public string _ModelName { get { return OTWB.B(842785); } }

        public string _TableName { get { return OTWB.B(842842); } }

        public string _SelectSQL { get { return OTWB.B(842903); } }

        /// <summary>
        /// Uses ToStringUrlParameters with withParents false. The Replace calls run left to right,
        /// so each sees the previous output, and the last one removes its fragment entirely.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        /// <summary>
        /// Applies the same first two replacements as ToString, then three more. Reordering them
        /// can change the result when fragments overlap.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        /// <summary>
        /// EntryID is written with its value only when it is 1 or more; for example, 0 takes the
        /// alternative fragment and 7 becomes prefix + "7" + closer. The name takes the alternative
        /// fragment when null or empty, and each nullable field does so when it has no value. The
        /// bools and SysRowVersion are always written. Dates use DateTime.ToString() and so follow
        /// the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) + (string.IsNullOrEmpty(CaseInvitationAttachmentTypeName) ? OTWB.B(843077) : OTWB.B(843002) + CaseInvitationAttachmentTypeName + OTWB.B(6461)) + OTWB.B(24846) + IsRequired.ToString() + OTWB.B(6461) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(24877);
        }

        /// <summary>
        /// Removes three fragments from the parameter string, leaving a shorter form.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        public virtual async Task<System.Collections.Generic.ICollection<CaseInvitationAttachment>> CaseInvitationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.CaseInvitationAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCaseInvitationAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Shared by every instance and caller. Setting it changes the text produced by all later
        /// ALL and Row calls, and its getter is readable only inside the class.
        /// </summary>
        public static string SysDataSP { private get; set; } = defaultSysDataSP;

        /// <summary>
        /// Puts SysDataSP after a prefix, then the user entry ID and session ID from the session,
        /// each with the same fallback fragment. The search text goes through valNull, and the
        /// paging numbers use invariant culture so their digits do not depend on the current
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Matches ALL up to the search value, then appends a navigation fragment and the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the navigation fragment.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same shape, with its own navigation fragment before the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same shape again; only the fragment before the id changes.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request data. The _1 and _2
    /// properties pair up as start and end values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseInvitationAttachmentType_Search
    {
        [Display(Name = @"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = @"CaseInvitationAttachmentTypeName")]
        [MaxLength(150)]
        public string CaseInvitationAttachmentTypeName_1 { get; set; }

        [Display(Name = @"IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// GenericCompare is configured to compare this value with EntryID_1 using
        /// GreaterThanOrEqual.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = @"EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        [Display(Name = @"EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = @"CaseInvitationAttachmentTypeName")]
        public string CaseInvitationAttachmentTypeName_2 { get; set; }

        [Display(Name = @"IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// Each search instance carries its own name, which starts with the same value as the
        /// static default.
        /// </summary>
        public string SysDataSP { private get; set; } = OTWB.B(843154);

        /// <summary>
        /// Appends a fragment and a valNull-wrapped value for each of EntryID_1, EntryID_2,
        /// CaseInvitationAttachmentTypeName_1 and IsRequired_1 that is set. The name is checked
        /// against null only, so an empty string is still appended, and it is passed to valNull
        /// with false while the others pass true.
        /// </summary>
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((object)CaseInvitationAttachmentTypeName_1 == null ? "" : OTWB.B(843223) + ErpWeb.Services.MyCode.Utils.valNull(CaseInvitationAttachmentTypeName_1, false)) + (!IsRequired_1.HasValue ? "" : OTWB.B(25044) + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }
    }
}
