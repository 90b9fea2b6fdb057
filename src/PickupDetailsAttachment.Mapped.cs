/*
 * Maps one row of dbo.tbPickupDetailsAttachment and offers several text forms of it. The two
 * navigation properties load their parent rows on first access through DTO query helpers and keep
 * them in private fields. ToStringUrlParameters can put those parents' own parameter strings in
 * place of the foreign-key values. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and then rewrite or strip its separators. The static methods build exec
 * calls to the shared SysDataSP procedure for paging and for moving to the first, last, previous
 * or next row.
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
    [Table("tbPickupDetailsAttachment", Schema = "dbo")]
    public partial class PickupDetailsAttachment
    {
        public PickupDetailsAttachment()
        {

        }

        /// <summary>
        /// This is an identity key set by the database. Values below 1 are treated as unsaved and
        /// left out of ToStringUrlParameters.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// ForeignKey here names the navigation property PickupDetailsPickupDetailsFK. A value
        /// below 1 makes that property return null and drops the key from the parameter string.
        /// </summary>
        [Required, ForeignKey("PickupDetailsPickupDetailsFK")]
        [Display(Name = "Pickup Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int PickupDetailsFK { get; set; }

        [Required, MaxLength(250), Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [MaxLength(150), Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150), Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// ToStringUrlParameters emits IsDeleted and SysRowVersion on every call, even at their
        /// default values of false and 0.
        /// </summary>
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Base64Data has no mapping attributes and appears neither in _SelectSQL nor in any of the
        /// parameter strings.
        /// </summary>
        public string Base64Data { get; set; }


        /// <summary>
        /// This is static, so one assignment changes the procedure for every static builder below.
        /// The getter is private, so only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo._Sys_Data";


        public string _ModelName
        {
            get
            {
                return "PickupDetailsAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbPickupDetailsAttachment";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID, PickupDetailsFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbPickupDetailsAttachment";
            }
        }

        /// <summary>
        /// With EntryID 7, PickupDetailsFK 3, Filename a.pdf, IsDeleted false and SysRowVersion 1,
        /// the parameter string is
        /// &amp;EntryID=7&amp;PickupDetailsFK=3&amp;Filename=a.pdf&amp;IsDeleted=False&amp;SysRowVersion=1.
        /// After every &amp; is removed, the result is
        /// EntryID=7PickupDetailsFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=1.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("pickupdetailsfk=", "fk=").Replace("attachmenttype=", "ty=").Replace("&", "");
        }

        /// <summary>
        /// This defaults to withParents = true, so reading it may query the database for both
        /// parent rows. Unlike ToString, it keeps the &amp; separators.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("pickupdetailsfk=", "fk=").Replace("attachmenttype=", "ty=").Replace("&withparents=", "&wp=").Replace("sysrowversion=", "v=").Replace("sysref=", "r=");

        }

        /// <summary>
        /// Builds &amp;Name=value pairs in column order and skips unset fields: keys below 1,
        /// nullable values without a value, and null or empty strings. For the two foreign keys,
        /// withParents = true replaces the pair with the parent's own parameter string, because the
        /// "" + "&amp;..." concatenation belongs to the false branch of the conditional. Dates use
        /// DateTime.ToString() in the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            (EntryID < 1 ? "" : "&EntryID="+ EntryID.ToString()+"" ) +
            (PickupDetailsFK < 1 ? "" : withParents ?  PickupDetailsPickupDetailsFK.ToStringUrlParameters(withParents)    : "" + "&PickupDetailsFK="+ PickupDetailsFK.ToString()+"" ) +
            (string.IsNullOrEmpty(Filename) ? "" : "&Filename="+ Filename+"" ) +
            (!FileSize.HasValue ? "" : "&FileSize="+ FileSize.ToString()+"" ) +
            (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType="+ MimeType+"" ) +
            (string.IsNullOrEmpty(Notes) ? "" : "&Notes="+ Notes+"" ) +
            (!AttachmentType.HasValue ? "" : withParents ?  PickupDetailsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)    : "" + "&AttachmentType="+ AttachmentType.ToString()+"" ) +
            (!CreatedBy.HasValue ? "" : "&CreatedBy="+ CreatedBy.ToString()+"" ) +
            (!CreatedOn.HasValue ? "" : "&CreatedOn="+ CreatedOn.ToString()+"" ) +
            (!UpdatedBy.HasValue ? "" : "&UpdatedBy="+ UpdatedBy.ToString()+"" ) +
            (!UpdatedOn.HasValue ? "" : "&UpdatedOn="+ UpdatedOn.ToString()+"" ) +
            "&IsDeleted="+ IsDeleted.ToString() +
            "&SysRowVersion="+ SysRowVersion.ToString() +
            (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef="+ SysRef+"" ) +
            ""
            ;
        }

        /// <summary>
        /// Gives the same parameter string as ToStringUrlParameters(false), with every &amp;
        /// removed and no key renaming.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "");
        }

        [ForeignKey("PickupDetailsFK")][InverseProperty("PickupDetailsAttachmentPickupDetailsFKs")]
        public virtual PickupDetails PickupDetailsPickupDetailsFK
        {
            get
            {
                // Returns null for keys below 1. Otherwise it runs a SELECT by entryid on first
                // access and caches the row. If no row matches, FirstOrDefault yields null,
                // nothing is cached and the next read queries again. Once cached, the parent is
                // kept even if PickupDetailsFK later changes.
                return PickupDetailsFK<1? null : _PickupDetailsPickupDetailsFK == null ? (_PickupDetailsPickupDetailsFK = DTO.PickupDetails_X("SELECT * FROM tbPickupDetails WHERE entryid=" + PickupDetailsFK.ToString()).FirstOrDefault()) : _PickupDetailsPickupDetailsFK;
            }
        }


        /// <summary>
        /// Cache for the lazily loaded parent; null means not loaded yet or not found.
        /// </summary>
        private PickupDetails _PickupDetailsPickupDetailsFK;

        [ForeignKey("AttachmentType")][InverseProperty("PickupDetailsAttachmentAttachmentTypes")]
        public virtual PickupDetailsAttachmentType PickupDetailsAttachmentTypeAttachmentType
        {
            get
            {
                // Uses the same lazy pattern, keyed on AttachmentType. It returns null when
                // AttachmentType has no value, otherwise runs one query on first access and then
                // returns the cached row.
                return !AttachmentType.HasValue ? null : _PickupDetailsAttachmentTypeAttachmentType == null ? (_PickupDetailsAttachmentTypeAttachmentType = DTO.PickupDetailsAttachmentType_X("SELECT * FROM tbPickupDetailsAttachmentType WHERE entryid=" + AttachmentType.ToString()).FirstOrDefault()) : _PickupDetailsAttachmentTypeAttachmentType;
            }
        }


        private PickupDetailsAttachmentType _PickupDetailsAttachmentTypeAttachmentType;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                    " @un=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(
                                            ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                    ",@ss=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                    ",@se=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@pn=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ",@ps=" + pageSize.ToString(CultureInfo.InvariantCulture) +
                    ""
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @un=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                   ",@ss=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ",@se=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                        ",@fi=" + id.ToString(CultureInfo.InvariantCulture) +
                        ""
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @un=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                   ",@ss=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ",@se=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                        ",@la=" + id.ToString(CultureInfo.InvariantCulture) +
                        ""
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @un=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                   ",@ss=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ",@se=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                        ",@pr=" + id.ToString(CultureInfo.InvariantCulture) +
                        ""
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                   " @un=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                   ",@ss=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                   ",@se=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                        ",@ne=" + id.ToString(CultureInfo.InvariantCulture) +
                        ""
                ;
        }

    }
}
