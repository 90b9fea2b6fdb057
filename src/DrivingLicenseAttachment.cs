using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
    [Table("tbDrivingLicenseAttachment", Schema = "dbo")]
    #endif
    public partial class DrivingLicenseAttachment
    {
        private static string _sysDataSP = A.OTWB.B(384957);
        private DrivingLicense _drivingLicense;
        private DrivingLicenseAttachmentType _attachmentType;

        public string _ModelName
        {
            get
            {
                return A.OTWB.B(384488);
            }
        }

        public string _TableName
        {
            get
            {
                return A.OTWB.B(384537);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return A.OTWB.B(384590);
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + ((this.EntryID < 1) ? A.OTWB.B(15109) : (A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461))) + ((this.DrivingLicenseFK < 1) ? "" : (withParents ? (A.OTWB.B(384724) + this.DrivingLicenseDrivingLicenseFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(384681) + this.DrivingLicenseFK.ToString() + A.OTWB.B(6461)))) + ((string.IsNullOrEmpty(this.Filename) ? A.OTWB.B(23574) : (A.OTWB.B(23547) + this.Filename + A.OTWB.B(6461)))) + ((this.FileSize == null) ? A.OTWB.B(23630) : (A.OTWB.B(23603) + this.FileSize.ToString() + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(this.MimeType) ? A.OTWB.B(23686) : (A.OTWB.B(23659) + this.MimeType + A.OTWB.B(6461)))) + ((string.IsNullOrEmpty(this.Notes) ? A.OTWB.B(15845) : (A.OTWB.B(15824) + this.Notes + A.OTWB.B(6461)))) + ((!this.AttachmentType.HasValue) ? "" : (withParents ? (A.OTWB.B(23754) + this.DrivingLicenseAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(23715) + this.AttachmentType.ToString() + A.OTWB.B(6461)))) + ((this.CreatedBy == null) ? A.OTWB.B(15897) : (A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461))) + ((this.CreatedOn == null) ? A.OTWB.B(15957) : (A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461))) + ((this.UpdatedBy == null) ? A.OTWB.B(16017) : (A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461))) + ((this.UpdatedOn == null) ? A.OTWB.B(16077) : (A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(16137) + this.SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : (A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461))) + A.OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        [ForeignKey("DrivingLicenseFK")]
        [InverseProperty("DrivingLicenseAttachmentDrivingLicenseFKs")]
        public virtual DrivingLicense DrivingLicenseDrivingLicenseFK
        {
            get
            {
                return (!(this.DrivingLicenseFK >= 1)) ? null : (this._drivingLicense ?? (this._drivingLicense = DTO.DrivingLicense_X(A.OTWB.B(384767) + this.DrivingLicenseFK.ToString()).FirstOrDefault()));
            }
        }

        [InverseProperty("DrivingLicenseAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual DrivingLicenseAttachmentType DrivingLicenseAttachmentTypeAttachmentType
        {
            get
            {
                return (!this.AttachmentType.HasValue) ? null : (this._attachmentType ?? (this._attachmentType = DTO.DrivingLicenseAttachmentType_X(A.OTWB.B(384874) + this.AttachmentType.ToString()).FirstOrDefault()));
            }
        }

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in DrivingLicenseAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
