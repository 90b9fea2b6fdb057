/*
 * Builds a text command that calls the stored procedure named in SysDataSP. It passes the entity
 * name 'EmailReceivedAttachmentType', the session's user ID (default "1") and its session ID
 * (default "0"), then appends an AND condition for each search criterion that has a value. MVC
 * model binding fills the criteria from the request but skips SysDataSP, so server code must set
 * it before calling Search.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailReceivedAttachmentType_Search 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailReceivedAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailReceivedAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;
        private string _ModelName = Constants.Numbers.SysRefDefaultValue;

        public EmailReceivedAttachmentType_Search () { }


        public string Search()
        {
            // A null criterion adds nothing, so with no criteria only the procedure call remains.
            // For example, EntryID_1 = 5 and EntryID_2 = 9 append ">=" and "<=" conditions on
            // [EntryID], giving an inclusive range. The name becomes a LIKE match with % on both
            // sides.
            return " "+SysDataSP+@" 'EmailReceivedAttachmentType', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + @", " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ( EntryID_1.HasValue ? (" AND  [EntryID] >= " + MyCode.Utils.valNull(EntryID_1.ToString(),true) + "") : "" ) + (!EntryID_2.HasValue ? "" : (" AND  [EntryID] <= " + MyCode.Utils.valNull(EntryID_2.ToString(),true) + "")) + ((EmailReceivedAttachmentTypeName_1 == null) ? "" : (" AND  [Text] LIKE N'%' + " + MyCode.Utils.valNull(EmailReceivedAttachmentTypeName_1,false) + " + '%'")) + (!IsRequired_1.HasValue ? "" : (" AND  [IsRequired] = " + MyCode.Utils.valNull(IsRequired_1.ToString(),true) + ""));
        }
        public string EmailReceivedAttachmentTypeName_1 { get { return _EmailReceivedAttachmentTypeName_1; } set { _EmailReceivedAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// The class's Bind attribute keeps request data from setting this.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
