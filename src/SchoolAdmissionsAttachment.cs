using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  School Admissions Attachment Entity Model
    /// </summary>
    #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
    [Table("tbSchoolAdmissionsAttachment", Schema = "dbo")]
    #endif
    public partial class SchoolAdmissionsAttachment
    {
        private SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK_;
        private SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentTypeAttachmentType_;
        private static string _sysDataSP = A.OTWB.B(580896);

        #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
        public string _ModelName => A.OTWB.B(580399);
        public string _TableName => A.OTWB.B(580452);
        public string _SelectSQL => A.OTWB.B(580509);
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067),A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
 (SchoolAdmissionsFK < 1 ? "" : (withParents == false ? A.OTWB.B(580604) + SchoolAdmissionsFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(580651) + SchoolAdmissionsSchoolAdmissionsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) +
            (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461)) +
            (FileSize.HasValue == false ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461)) +
            (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461)) +
            (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) +
            (AttachmentType.HasValue == false ? "" : withParents == false ? A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461) : A.OTWB.B(23754) + SchoolAdmissionsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) +
            (CreatedBy.HasValue == false ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
            (CreatedOn.HasValue == false ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
            (UpdatedBy.HasValue == false ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
            (UpdatedOn.HasValue == false ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
            A.OTWB.B(16108) + IsDeleted.ToString() +
            A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
            (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
            A.OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
        [ForeignKey("SchoolAdmissionsFK")]
        [InverseProperty("SchoolAdmissionsAttachmentSchoolAdmissionsFKs")]
        public virtual SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK
        {
            get => SchoolAdmissionsFK < 1 ? null : (SchoolAdmissionsSchoolAdmissionsFK_ ?? (SchoolAdmissionsSchoolAdmissionsFK_ = DTO.SchoolAdmissions_X(A.OTWB.B(580698) + SchoolAdmissionsFK.ToString()).FirstOrDefault()));
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("SchoolAdmissionsAttachmentAttachmentTypes")]
        public virtual SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentTypeAttachmentType
        {
            get => AttachmentType.HasValue == false ? null : (SchoolAdmissionsAttachmentTypeAttachmentType_ ?? (SchoolAdmissionsAttachmentTypeAttachmentType_ = DTO.SchoolAdmissionsAttachmentType_X(A.OTWB.B(580809) + AttachmentType.ToString()).FirstOrDefault()));
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    public partial class SchoolAdmissionsAttachment_Search
    {
        private string _sysDataSP = A.OTWB.B(580896);

        #if REPEAT // built in SchoolAdmissionsAttachment_Search.cs
        public int? EntryID_1{get;set;}
        public int? EntryID_2{get;set;}
        public int? SchoolAdmissionsFK_1{get;set;}
        public int? SchoolAdmissionsFK_2{get;set;}
        public string Filename_1{get;set;}
        public int? FileSize_1{get;set;}
        public int? FileSize_2{get;set;}
        public string MimeType_1{get;set;}
        public string Notes_1{get;set;}
        public int? AttachmentType_1{get;set;}
        public int? AttachmentType_2{get;set;}
        #endif
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) +
            (EntryID_1.HasValue == false ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2.HasValue == false ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (SchoolAdmissionsFK_1.HasValue == false ? "" : A.OTWB.B(580961) + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsFK_1.ToString(), true)) +
            (SchoolAdmissionsFK_2.HasValue == false ? "" : A.OTWB.B(581014) + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : A.OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +
            (FileSize_1.HasValue == false ? "" : A.OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
            (FileSize_2.HasValue == false ? "" : A.OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : A.OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +
            (Notes_1 == null ? "" : A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
            (AttachmentType_1.HasValue == false ? "" : A.OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
            (AttachmentType_2.HasValue == false ? "" : A.OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
