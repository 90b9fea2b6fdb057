using Newtonsoft.Json;
using A;
using System;
using System.Diagnostics;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbSysMail", Schema = "dbo")]
    public partial class SysMail
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sourceTable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int tableEntryId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailFrom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailTo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailCc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailBcc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string subject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string body;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isBodyHtml;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? smtpSentDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        private static string sqlSource = OTWB.B(614914);

        #if REPEAT // built in SysMail.Mapped.cs
        public string _ModelName { get { return OTWB.B(614580); } }
        public string _TableName { get { return OTWB.B(614595); } }
        public string _SelectSQL { get { return OTWB.B(614614); } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419)
                + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461))
                + (string.IsNullOrEmpty(SourceTable) ? OTWB.B(614704) : OTWB.B(614671) + this.SourceTable + OTWB.B(6461))
                + (TableEntryID < 1 ? OTWB.B(614774) : OTWB.B(614739) + this.TableEntryID.ToString() + OTWB.B(6461))
                + (string.IsNullOrEmpty(EmailFrom) ? OTWB.B(386164) : OTWB.B(386135) + this.EmailFrom + OTWB.B(6461))
                + (string.IsNullOrEmpty(EmailTo) ? OTWB.B(386108) : OTWB.B(386083) + this.EmailTo + OTWB.B(6461))
                + (string.IsNullOrEmpty(EmailCc) ? OTWB.B(386220) : OTWB.B(386195) + this.EmailCc + OTWB.B(6461))
                + (string.IsNullOrEmpty(EmailBcc) ? OTWB.B(386274) : OTWB.B(386247) + this.EmailBcc + OTWB.B(6461))
                + (string.IsNullOrEmpty(Subject) ? OTWB.B(251016) : OTWB.B(250991) + this.Subject + OTWB.B(6461))
                + (string.IsNullOrEmpty(Body) ? OTWB.B(332583) : OTWB.B(332564) + this.Body + OTWB.B(6461))
                + OTWB.B(614811) + this.IsBodyHtml + OTWB.B(6461)
                + (!SmtpSentDate.HasValue ? OTWB.B(614877) : OTWB.B(614842) + this.SmtpSentDate.ToString() + OTWB.B(6461))
                + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461))
                + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461))
                + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461))
                + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461))
                + OTWB.B(16108) + this.IsDeleted
                + OTWB.B(16137) + this.SysRowVersion + OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + OTWB.B(16427) + valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
