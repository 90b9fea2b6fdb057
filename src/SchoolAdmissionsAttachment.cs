using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  School Admissions Attachment Entity Model
    /// </summary>
    #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
    [Table("tbSchoolAdmissionsAttachment", Schema = "dbo")]
    #endif
    public partial class SchoolAdmissionsAttachment
    {
        private SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK_;
        private SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentTypeAttachmentType_;
        private static string _sysDataSP = ___(580896);

        #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
        public string _ModelName => ___(580399);
        public string _TableName => ___(580452);
        public string _SelectSQL => ___(580509);
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(___(10112), ___(4394)).Replace(___(15062), ___(8419)).Replace(___(6461), "");
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(___(10112), ___(4394)).Replace(___(15062), ___(8419))
                .Replace(___(3788), ___(11900)).Replace(___(15067),___(3604)).Replace(___(15074), ___(15079));
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ___(8419) + (EntryID < 1 ? ___(15109) : ___(15084) + EntryID.ToString() + ___(6461)) +
 (SchoolAdmissionsFK < 1 ? "" : (withParents == false ? ___(580604) + SchoolAdmissionsFK.ToString() + ___(6461) : ___(580651) + SchoolAdmissionsSchoolAdmissionsFK.ToStringUrlParameters(withParents) + ___(3607))) +
            (string.IsNullOrEmpty(Filename) ? ___(23574) : ___(23547) + Filename + ___(6461)) +
            (FileSize.HasValue == false ? ___(23630) : ___(23603) + FileSize.ToString() + ___(6461)) +
            (string.IsNullOrEmpty(MimeType) ? ___(23686) : ___(23659) + MimeType + ___(6461)) +
            (string.IsNullOrEmpty(Notes) ? ___(15845) : ___(15824) + Notes + ___(6461)) +
            (AttachmentType.HasValue == false ? "" : withParents == false ? ___(23715) + AttachmentType.ToString() + ___(6461) : ___(23754) + SchoolAdmissionsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ___(3607)) +
            (CreatedBy.HasValue == false ? ___(15897) : ___(15868) + CreatedBy.ToString() + ___(6461)) +
            (CreatedOn.HasValue == false ? ___(15957) : ___(15928) + CreatedOn.ToString() + ___(6461)) +
            (UpdatedBy.HasValue == false ? ___(16017) : ___(15988) + UpdatedBy.ToString() + ___(6461)) +
            (UpdatedOn.HasValue == false ? ___(16077) : ___(16048) + UpdatedOn.ToString() + ___(6461)) +
            ___(16108) + IsDeleted.ToString() +
            ___(16137) + SysRowVersion.ToString() + ___(6461) +
            (string.IsNullOrEmpty(SysRef) ? ___(16199) : ___(16176) + SysRef + ___(6461)) +
            ___(16224);
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(___(8419), "").Replace(___(16224), "").Replace(___(6461), "");
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
        [ForeignKey("SchoolAdmissionsFK")]
        [InverseProperty("SchoolAdmissionsAttachmentSchoolAdmissionsFKs")]
        public virtual SchoolAdmissions SchoolAdmissionsSchoolAdmissionsFK
        {
            get => SchoolAdmissionsFK < 1 ? null : (SchoolAdmissionsSchoolAdmissionsFK_ ?? (SchoolAdmissionsSchoolAdmissionsFK_ = DTO.SchoolAdmissions_X(___(580698) + SchoolAdmissionsFK.ToString())[0]));
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("SchoolAdmissionsAttachmentAttachmentTypes")]
        public virtual SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentTypeAttachmentType
        {
            get => AttachmentType.HasValue == false ? null : (SchoolAdmissionsAttachmentTypeAttachmentType_ ?? (SchoolAdmissionsAttachmentTypeAttachmentType_ = DTO.SchoolAdmissionsAttachmentType_X(___(580809) + AttachmentType.ToString())[0]));
        }
        #endif

        #if REPEAT // built in SchoolAdmissionsAttachment.2.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ___(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) + ___(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + ___(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    public partial class SchoolAdmissionsAttachment_Search
    {
        private string _sysDataSP = ___(580896);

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
            return ___(5722) + SysDataSP + ___(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,___(1525)) + ___(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,___(1525)) +
            (EntryID_1.HasValue == false ? "" : ___(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2.HasValue == false ? "" : ___(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (SchoolAdmissionsFK_1.HasValue == false ? "" : ___(580961) + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsFK_1.ToString(), true)) +
            (SchoolAdmissionsFK_2.HasValue == false ? "" : ___(581014) + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : ___(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +
            (FileSize_1.HasValue == false ? "" : ___(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
            (FileSize_2.HasValue == false ? "" : ___(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : ___(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +
            (Notes_1 == null ? "" : ___(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
            (AttachmentType_1.HasValue == false ? "" : ___(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
            (AttachmentType_2.HasValue == false ? "" : ___(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
