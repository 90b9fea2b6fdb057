using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporatePassportAttachment", Schema = "dbo")]
    public partial class NoncorporatePassportAttachment
    {
        public string _SelectSQL { get { return A.OTWB.B(924725); } }
        public string _TableName { get { return A.OTWB.B(924660); } }
        public static string TableName { get { return A.OTWB.B(924660); } }
        public string _ModelName { get { return A.OTWB.B(924599); } }
        static string _SysDataSP = A.OTWB.B(925100);
        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public NoncorporatePassportAttachment()
        {

        }


        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Noncorporate Passport")]
        [ForeignKey("NoncorporatePassportNoncorporatePassportFK"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int NoncorporatePassportFK { get; set; }

        [Display(Name = "Filename"), Required]
        [MaxLength(250), DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        public override string ToString()
        {
            string s = this.ToStringUrlParameters();
            return s.Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            string s = this.ToStringUrlParameters(withParents);
            return s.Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) +
                    (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                    (NoncorporatePassportFK < 1 ? "" : withParents ? A.OTWB.B(924883) + NoncorporatePassportNoncorporatePassportFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(924828) + NoncorporatePassportFK.ToString() + A.OTWB.B(6461)) +
                    (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461)) +
                    (!FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461)) +
                    (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461)) +
                    (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) +
                    (!AttachmentType.HasValue ? "" : withParents ? A.OTWB.B(23754) + NoncorporatePassportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461)) +
                    (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
                    (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
                    (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
                    (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
                    A.OTWB.B(16108) +
                    IsDeleted.ToString() +
                    A.OTWB.B(16137) +
                    SysRowVersion.ToString() + A.OTWB.B(6461) +
                    (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                    A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            string s = this.ToStringUrlParameters();
            return s.Replace(A.OTWB.B(8419), "")
                    .Replace(A.OTWB.B(16224), "")
                    .Replace(A.OTWB.B(6461), "");
        }

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        [InverseProperty("NoncorporatePassportAttachmentNoncorporatePassportFKs")]
        [ForeignKey("NoncorporatePassportFK")]
        public virtual NoncorporatePassport NoncorporatePassportNoncorporatePassportFK
        {
            get
            {
                if (NoncorporatePassportFK >= 1)
                    return _NoncorporatePassportNoncorporatePassportFK ??
                           (_NoncorporatePassportNoncorporatePassportFK =
                           DTO.NoncorporatePassport_X(A.OTWB.B(924938) + NoncorporatePassportFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif

        NoncorporatePassport _NoncorporatePassportNoncorporatePassportFK;

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        [InverseProperty("NoncorporatePassportAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual NoncorporatePassportAttachmentType NoncorporatePassportAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                    return _NoncorporatePassportAttachmentTypeAttachmentType ??
                           (_NoncorporatePassportAttachmentTypeAttachmentType =
                           DTO.NoncorporatePassportAttachmentType_X(A.OTWB.B(925005) + AttachmentType.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif

        NoncorporatePassportAttachmentType _NoncorporatePassportAttachmentTypeAttachmentType;

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    public partial class NoncorporatePassportAttachment_Search
    {
        public NoncorporatePassportAttachment_Search()
        {

        }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "NoncorporatePassportFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporatePassportFK_1 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "NoncorporatePassportFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporatePassportFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporatePassportFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        string _SysDataSP = A.OTWB.B(925100);
        #if REPEAT // built in NoncorporatePassportAttachment.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (EntryID_1 == null ? "" : (A.OTWB.B(16669)) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (NoncorporatePassportFK_1 == null ? "" : A.OTWB.B(925173) + MyCode.Utils.valNull(NoncorporatePassportFK_1.ToString(), true)) +
                (NoncorporatePassportFK_2 == null ? "" : A.OTWB.B(925234) + MyCode.Utils.valNull(NoncorporatePassportFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : A.OTWB.B(24225) + MyCode.Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : A.OTWB.B(24258) + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : A.OTWB.B(24291) + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : A.OTWB.B(24324) + MyCode.Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : A.OTWB.B(24357) + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : A.OTWB.B(24402) + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
