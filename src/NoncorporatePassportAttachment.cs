using System.Linq;
using A;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
    [Table("tbNoncorporatePassportAttachment", Schema = "dbo")]
    #endif
    public partial class NoncorporatePassportAttachment
    {
        #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
        public NoncorporatePassportAttachment() { }
        private static string _SysDataSP = OTWB.B(925100);
        public string _ModelName { get { return OTWB.B(924599); } }
        public string _TableName { get { return OTWB.B(924660); } }
        public string _SelectSQL { get { return OTWB.B(924725); } }
        private NoncorporatePassport _NoncorporatePassportNoncorporatePassportFK;
        private NoncorporatePassportAttachmentType _NoncorporatePassportAttachmentTypeAttachmentType;
        #endif


        [InverseProperty("NoncorporatePassportAttachmentNoncorporatePassportFKs")]
        [ForeignKey("NoncorporatePassportFK")]
        public virtual NoncorporatePassport NoncorporatePassportNoncorporatePassportFK
        {
            get
            {
                if (NoncorporatePassportFK >= 1)//not zero or -1
                {
                    if (_NoncorporatePassportNoncorporatePassportFK == null)
                    {
                        _NoncorporatePassportNoncorporatePassportFK = DTO.NoncorporatePassport_X(OTWB.B(924938) + NoncorporatePassportFK.ToString()).FirstOrDefault();
                    }
                    return _NoncorporatePassportNoncorporatePassportFK;
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("NoncorporatePassportAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual NoncorporatePassportAttachmentType NoncorporatePassportAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType != null)
                {
                    if (_NoncorporatePassportAttachmentTypeAttachmentType == null)
                    {
                        _NoncorporatePassportAttachmentTypeAttachmentType = DTO.NoncorporatePassportAttachmentType_X(OTWB.B(925005) + AttachmentType.ToString()).FirstOrDefault();
                    }
                    return _NoncorporatePassportAttachmentTypeAttachmentType;
                }
                else
                {
                    return null;
                }
            }
        }

        #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(6461), "");
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(3788), OTWB.B(11900))
                .Replace(OTWB.B(15067), OTWB.B(3604))
                .Replace(OTWB.B(15074), OTWB.B(15079));
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
                + (NoncorporatePassportFK >= 1 ? (withParents == false ? OTWB.B(924828) + NoncorporatePassportFK.ToString() + OTWB.B(6461) :
                OTWB.B(924883) + NoncorporatePassportNoncorporatePassportFK.ToStringUrlParameters(withParents) + OTWB.B(3607))
                : "")
                + (string.IsNullOrEmpty(Filename) ? OTWB.B(23574) : OTWB.B(23547) + Filename + OTWB.B(6461))
                + (FileSize == null ? OTWB.B(23630) : OTWB.B(23603) + FileSize.ToString() + OTWB.B(6461))
                + (string.IsNullOrEmpty(MimeType) ? OTWB.B(23686) : OTWB.B(23659) + MimeType + OTWB.B(6461))
                + (string.IsNullOrEmpty(Notes) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461))
                + (AttachmentType == null ? "" : (withParents == false ? OTWB.B(23715) + AttachmentType.ToString() + OTWB.B(6461) :
                OTWB.B(23754) + NoncorporatePassportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + OTWB.B(3607)))
                + (CreatedBy == null ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))
                + (CreatedOn == null ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))
                + (UpdatedBy == null ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))
                + (UpdatedOn == null ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))
                + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461)
                + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
                + OTWB.B(16224);
        }
        #endif

        #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(OTWB.B(8419), "")
                .Replace(OTWB.B(16224), "")
                .Replace(OTWB.B(6461), "");
        }
        #endif

        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
            + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporatePassportAttachment_Search
    {
        #if REPEAT // built in NoncorporatePassportAttachment.Mapped.cs
        public NoncorporatePassportAttachment_Search() { }
        private string _SysDataSP = OTWB.B(925100);
        #endif
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
            + (EntryID_1 == null ? "" : OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (NoncorporatePassportFK_1 == null ? "" : OTWB.B(925173) + MyCode.Utils.valNull(NoncorporatePassportFK_1.ToString(), true))
            + (NoncorporatePassportFK_2 == null ? "" : OTWB.B(925234) + MyCode.Utils.valNull(NoncorporatePassportFK_2.ToString(), true))
            + (Filename_1 == null ? "" : OTWB.B(24225) + MyCode.Utils.valNull(Filename_1))
            + (FileSize_1 == null ? "" : OTWB.B(24258) + MyCode.Utils.valNull(FileSize_1.ToString(), true))
            + (FileSize_2 == null ? "" : OTWB.B(24291) + MyCode.Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : OTWB.B(24324) + MyCode.Utils.valNull(MimeType_1))
            + (Notes_1 == null ? "" : OTWB.B(17503) + MyCode.Utils.valNull(Notes_1))
            + (AttachmentType_1 == null ? "" : OTWB.B(24357) + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
            + (AttachmentType_2 == null ? "" : OTWB.B(24402) + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));

        }
    }
}
