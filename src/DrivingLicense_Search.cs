using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DrivingLicense_Search
    {
        private string _sysDataSP = A.OTWB.B(384016);

        public DrivingLicense_Search()
        {
        }

        #if REPEAT // built in DrivingLicense_Search.Criteria.cs
        public string Search()
        {
            return A.OTWB.B(5722)+ SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ((!this.EntryID_1.HasValue) ? "" : (A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true))) + ((!this.EntryID_2.HasValue) ? "" : (A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true))) + ((!this.NoncorporateFK_1.HasValue) ? "" : (A.OTWB.B(219484) + Utils.valNull(this.NoncorporateFK_1.ToString(), true))) + ((!this.NoncorporateFK_2.HasValue) ? "" : (A.OTWB.B(219529) + Utils.valNull(this.NoncorporateFK_2.ToString(), true))) + ((!this.IssueDate_1.HasValue) ? "" : (A.OTWB.B(384057) + Utils.valNull(Utils.ToDateString(this.IssueDate_1)))) + ((!this.IssueDate_2.HasValue) ? "" : (A.OTWB.B(384092) + Utils.valNull(Utils.ToDateString(this.IssueDate_2)))) + ((!this.ExpiryDate_1.HasValue) ? "" : (A.OTWB.B(343441) + Utils.valNull(Utils.ToDateString(this.ExpiryDate_1)))) + ((!this.ExpiryDate_2.HasValue) ? "" : (A.OTWB.B(343478) + Utils.valNull(Utils.ToDateString(this.ExpiryDate_2)))) + ((!this.StateOfIssue_1.HasValue) ? "" : (A.OTWB.B(343515) + Utils.valNull(this.StateOfIssue_1.ToString(), true))) + ((!this.StateOfIssue_2.HasValue) ? "" : (A.OTWB.B(343556) + Utils.valNull(this.StateOfIssue_2.ToString(), true))) + ((!this.BillDetailsFK_1.HasValue) ? "" : (A.OTWB.B(229645) + Utils.valNull(this.BillDetailsFK_1.ToString(), true))) + ((!this.BillDetailsFK_2.HasValue) ? "" : (A.OTWB.B(229688) + Utils.valNull(this.BillDetailsFK_2.ToString(), true))) + ((this.LicenseId_1 == null) ? "" : (A.OTWB.B(384127) + Utils.valNull(this.LicenseId_1, false))) + ((!this.DrivingLicenseClassFK_1.HasValue) ? "" : (A.OTWB.B(384162) + Utils.valNull(this.DrivingLicenseClassFK_1.ToString(), true))) + ((!this.DrivingLicenseClassFK_2.HasValue) ? "" : (A.OTWB.B(384221) + Utils.valNull(this.DrivingLicenseClassFK_2.ToString(), true))) + ((!this.DrivingSchoolFK_1.HasValue) ? "" : (A.OTWB.B(384280) + Utils.valNull(this.DrivingSchoolFK_1.ToString(), true))) + ((!this.DrivingSchoolFK_2.HasValue) ? "" : (A.OTWB.B(384327) + Utils.valNull(this.DrivingSchoolFK_2.ToString(), true))) + ((!this.DrivingLicenseAppnFK_1.HasValue) ? "" : (A.OTWB.B(384374) + Utils.valNull(this.DrivingLicenseAppnFK_1.ToString(), true))) + ((!this.DrivingLicenseAppnFK_2.HasValue) ? "" : (A.OTWB.B(384431) + Utils.valNull(this.DrivingLicenseAppnFK_2.ToString(), true))) + ((!this.ChatUserFK_1.HasValue) ? "" : (A.OTWB.B(191546) + Utils.valNull(this.ChatUserFK_1.ToString(), true))) + ((!this.ChatUserFK_2.HasValue) ? "" : (A.OTWB.B(191583) + Utils.valNull(this.ChatUserFK_2.ToString(), true)));
        }
        #endif
    }
}
