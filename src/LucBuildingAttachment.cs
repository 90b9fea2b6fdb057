using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbLucBuildingAttachment", Schema = "dbo")]
    public partial class LucBuildingAttachment
    {
        private LucBuilding LucBuildingLucBuildingFK_Object;
        private LucBuildingAttachmentType LucBuildingAttachmentTypeAttachmentType_Object;

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("LucBuildingLucBuildingFK")]
        [Display(Name = "Luc Building")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int LucBuildingFK { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        public string Filename { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        // The file's bytes, which CRUD.LucBuildingAttachment.cs stores as Base64 in its insert.
        public byte[] File { get; set; }

        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public string _ModelName { get { return A.OTWB.B(487541); } }
        public string _TableName { get { return A.OTWB.B(487584); } }
        public string _SelectSQL { get { return A.OTWB.B(487631); } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
            + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))
            + (LucBuildingFK < 1 ? "" : withParents ? A.OTWB.B(487753) + LucBuildingLucBuildingFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(487716) + LucBuildingFK.ToString() + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461))
            + (FileSize == null ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461))
            + (AttachmentType == null ? "" : withParents ? A.OTWB.B(23754) + LucBuildingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461))
            + (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))
            + (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))
            + (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))
            + (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))
            + A.OTWB.B(16108)
            + IsDeleted.ToString()
            + A.OTWB.B(16137)
            + SysRowVersion.ToString()
            + A.OTWB.B(6461)
            + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
            + A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        [ForeignKey("LucBuildingFK")]
        [InverseProperty("LucBuildingAttachmentLucBuildingFKs")]
        public virtual LucBuilding LucBuildingLucBuildingFK
        {
            get
            {
                return LucBuildingFK >= 1 ? LucBuildingLucBuildingFK_Object = LucBuildingLucBuildingFK_Object ?? DTO.LucBuilding_X(A.OTWB.B(487790) + LucBuildingFK.ToString()).FirstOrDefault() : null;
            }
        }

        [InverseProperty("LucBuildingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual LucBuildingAttachmentType LucBuildingAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? LucBuildingAttachmentTypeAttachmentType_Object = LucBuildingAttachmentTypeAttachmentType_Object ?? DTO.LucBuildingAttachmentType_X(A.OTWB.B(487891) + AttachmentType.ToString()).FirstOrDefault() : null;
            }
        }

        public static string SysDataSP { private get; set; } = A.OTWB.B(487968);
        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LucBuildingAttachment.generated.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
