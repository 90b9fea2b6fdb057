using A;
using System;
using System.Diagnostics;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class SysMail_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sourceTable_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? tableEntryId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailFrom_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailTo_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailCc_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailBcc_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string subject_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string body_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? isBodyHtml_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? smtpSentDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sourceTable_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? tableEntryId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailFrom_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailTo_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailCc_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string emailBcc_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string subject_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string body_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? isBodyHtml_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? smtpSentDate_2;
        private string sqlSource = OTWB.B(614914);
        public SysMail_Search()
        {

        }
        #if REPEAT // built in SysMail_Search.Criteria.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + (EntryID_1.HasValue ? OTWB.B(16669) + valNull(EntryID_1.ToString(), true) : "")
                + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + valNull(EntryID_2.ToString(), true))
                + (SourceTable_1 == null ? "" : OTWB.B(614941) + valNull(SourceTable_1, false))
                + (!TableEntryID_1.HasValue ? "" : OTWB.B(614980) + valNull(TableEntryID_1.ToString(), true))
                + (!TableEntryID_2.HasValue ? "" : OTWB.B(615021) + valNull(TableEntryID_2.ToString(), true))
                + (EmailFrom_1 == null ? "" : OTWB.B(386604) + valNull(EmailFrom_1, false))
                + (EmailTo_1 == null ? "" : OTWB.B(386573) + valNull(EmailTo_1, false))
                + (EmailCc_1 == null ? "" : OTWB.B(386639) + valNull(EmailCc_1, false))
                + (EmailBcc_1 == null ? "" : OTWB.B(386670) + valNull(EmailBcc_1, false))
                + (Subject_1 == null ? "" : OTWB.B(251569) + valNull(Subject_1, false))
                + (!IsBodyHtml_1.HasValue ? "" : OTWB.B(615062) + valNull(IsBodyHtml_1.ToString(), true))
                + (!SmtpSentDate_1.HasValue ? "" : OTWB.B(615099) + valNull(ToDateString(SmtpSentDate_1)))
                + (!SmtpSentDate_2.HasValue ? "" : OTWB.B(615140) + valNull(ToDateString(SmtpSentDate_2)));
        }
        #endif
    }
}
