using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DrivingLicenseAttachment_Search
    {
        private string _sysDataSP = A.OTWB.B(384957);

        public DrivingLicenseAttachment_Search()
        {
        }

        #if REPEAT // built in DrivingLicenseAttachment_Search.Criteria.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ((!this.EntryID_1.HasValue) ? "" : (A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true))) + ((!this.EntryID_2.HasValue) ? "" : (A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true))) + ((!this.DrivingLicenseFK_1.HasValue) ? "" : (A.OTWB.B(385018) + Utils.valNull(this.DrivingLicenseFK_1.ToString(), true))) + ((!this.DrivingLicenseFK_2.HasValue) ? "" : (A.OTWB.B(385067) + Utils.valNull(this.DrivingLicenseFK_2.ToString(), true))) + ((this.Filename_1 == null) ? "" : (A.OTWB.B(24225) + Utils.valNull(this.Filename_1, false))) + ((!this.FileSize_1.HasValue) ? "" : (A.OTWB.B(24258) + Utils.valNull(this.FileSize_1.ToString(), true))) + ((!this.FileSize_2.HasValue) ? "" : (A.OTWB.B(24291) + Utils.valNull(this.FileSize_2.ToString(), true))) + ((this.MimeType_1 == null) ? "" : (A.OTWB.B(24324) + Utils.valNull(this.MimeType_1, false))) + ((this.Notes_1 == null) ? "" : (A.OTWB.B(17503) + Utils.valNull(this.Notes_1, false))) + ((!this.AttachmentType_1.HasValue) ? "" : (A.OTWB.B(24357) + Utils.valNull(this.AttachmentType_1.ToString(), true))) + ((!this.AttachmentType_2.HasValue) ? "" : (A.OTWB.B(24402) + Utils.valNull(this.AttachmentType_2.ToString(), true)));
        }
        #endif
    }
}
