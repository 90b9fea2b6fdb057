/*
 * Maps one row of dbo.tbNotifySms, which holds sender and receiver keys, send dates, audit fields,
 * a deleted flag, a row version and a reference text. Attributes on the members drive validation,
 * display and mapping. ToStringUrlParameters writes the fields as a "~"-separated token string
 * with "!!" between name and value. ToString, ToStringJson and ToStringUrl rewrite that string
 * into query-string, JSON-like and plain forms. Two navigation properties load the linked Notify
 * and CustomerPhone rows on first read and cache them. The static methods build EXEC command text
 * for paging and record navigation against the procedure named by the shared static SysDataSP.
 */
using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbNotifySms", Schema = "dbo")]
    public class NotifySms
    {
        /// <summary>
        /// Identity key assigned by the database. It stays 0 until then, and ToStringUrlParameters
        /// writes "null" for any value below 1.
        /// </summary>
        private int _EntryID = 0;
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        /// <summary>
        /// Paired with the NotifySenderFK navigation property. Any value below 1 counts as no
        /// sender: NotifySenderFK then returns null and the field is left out of the token string.
        /// </summary>
        private int _SenderFK = 0;
        [System.ComponentModel.DataAnnotations.Display(Name = "Sender")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NotifySenderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        public int SenderFK
        {
            get { return _SenderFK; }
            set { _SenderFK = value; }
        }
        /// <summary>
        /// Paired with CustomerPhoneReceiverFK. As with SenderFK, a value below 1 gives a null
        /// navigation property and leaves the field out of the token string.
        /// </summary>
        private int _ReceiverFK = 0;
        [System.ComponentModel.DataAnnotations.Display(Name = "Receiver")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ReceiverFK
        {
            get { return _ReceiverFK; }
            set { _ReceiverFK = value; }
        }
        /// <summary>
        /// DateSent is not nullable, so when it is never set it holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _DateSent;
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Sent")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime DateSent
        {
            get { return _DateSent; }
            set { _DateSent = value; }
        }
        private DateTime? _NextSendDate = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "Next Send Date")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? NextSendDate
        {
            get { return _NextSendDate; }
            set { _NextSendDate = value; }
        }
        private int? _CreatedBy = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        private DateTime? _CreatedOn = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }
        private int? _UpdatedBy = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }
        private DateTime? _UpdatedOn = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }
        private bool _IsDeleted = false;
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        /// <summary>
        /// HiddenInput makes the value travel through forms as a hidden field, so it comes back on
        /// post without being shown.
        /// </summary>
        private long _SysRowVersion = 0;
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }
        /// <summary>
        /// Limited to 150 characters. In the token string, both null and an empty string are
        /// written as "null".
        /// </summary>
        private string _SysRef = null;
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        public string _ModelName { get { return "NotifySms"; } }
        public string _TableName { get { return "[NotifySms]"; } }
        /// <summary>
        /// The SELECT adds a computed column, _SilverName_, whose value is the row's EntryID.
        /// </summary>
        public string _SelectSQL { get { return "SELECT *, (([NotifySms].[EntryID]))  AS [_SilverName_] FROM [NotifySms] "; } }

        /// <summary>
        /// Turns the token string into query-string form. For example,
        /// "{~EntryID!!7~~SenderFK!!3~}" becomes "{&amp;EntryID=7&amp;&amp;SenderFK=3&amp;}".
        /// </summary>
        public override string ToString()
        {
            string txt = "";
            txt = ToStringUrlParameters().Replace("~", "&").Replace("!!", "=");
            txt = txt.Replace("~", "");
            return txt;
        }
        /// <summary>
        /// Trace with withParents false and the tokens "{~EntryID!!7~~SenderFK!!3~}": first "~~"
        /// and "~}" collapse, then "~" becomes "&amp;" and "!!" becomes "=". The "&amp;" and "="
        /// separators then become quoted JSON separators, and the braces are fixed up, giving
        /// {"EntryID":"7","SenderFK":"3"}. With withParents true, a nested "{...}" from a parent is
        /// left unquoted by the last two Replace calls.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string txt = "";
            txt = ToStringUrlParameters(withParents).Replace("~~", "~").Replace("~}", "}").Replace("~", "&").Replace("!!", "=");
            txt = txt.Replace("&", "\",\"");
            txt = txt.Replace("=", "\":\"");
            txt = txt.Replace("{\",", "{").Replace("}", "\"}").Replace(":\"{", ":{").Replace("}\"", "}");
            return txt;
        }
        /// <summary>
        /// Writes each field as "~Name!!value~", so neighbouring fields meet as "~~". Dates and
        /// booleans use default string conversion, so their text follows the current culture. With
        /// withParents, a foreign key's value is replaced by the parent's own token string.
        /// Building that string reads the navigation property and may run a query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string txt = "{";
            txt += "~EntryID!!" + (EntryID < 1 ? "null" : EntryID.ToString()) + "~";
            txt += (SenderFK < 1 ? "" : (withParents ? "~SenderFK!!" + NotifySenderFK.ToStringUrlParameters(withParents) + "~" : "~SenderFK!!" + SenderFK.ToString() + "~"));
            txt += (ReceiverFK < 1 ? "" : (withParents ? "~ReceiverFK!!" + CustomerPhoneReceiverFK.ToStringUrlParameters(withParents) + "~" : "~ReceiverFK!!" + ReceiverFK.ToString() + "~"));
            txt += "~DateSent!!" + DateSent + "~";
            txt += "~NextSendDate!!" + (NextSendDate == null ? "null" : NextSendDate + "~");
            txt += "~CreatedBy!!" + (CreatedBy == null ? "null~" : CreatedBy + "~");
            txt += "~CreatedOn!!" + (CreatedOn == null ? "null~" : CreatedOn + "~");
            txt += "~UpdatedBy!!" + (UpdatedBy == null ? "null~" : UpdatedBy + "~");
            txt += "~UpdatedOn!!" + (UpdatedOn == null ? "null~" : UpdatedOn + "~");
            txt += "~IsDeleted!!" + IsDeleted + "~";
            txt += "~SysRowVersion!!" + SysRowVersion + "~";
            txt += "~SysRef!!" + (SysRef == "" || SysRef == null ? "null" : SysRef + "~");
            txt += "}";
            return txt;
        }
        /// <summary>
        /// Removes the braces and tildes, so fields run together. For example,
        /// "{~EntryID!!7~~SenderFK!!3~}" becomes "EntryID!!7SenderFK!!3".
        /// </summary>
        public string ToStringUrl()
        {
            string txt = ToStringUrlParameters();
            txt = txt.Replace("{", "").Replace("}", "").Replace("~", "");
            return txt;
        }

        private Notify m_NotifySenderFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SenderFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NotifySmsSenderFKs")]
        public virtual Notify NotifySenderFK
        {
            // Returns null when SenderFK is below 1. Otherwise it returns the cached object, or
            // runs a lookup by EntryID and caches the first result. When no row matches, null is
            // stored, so the next read queries again. A loaded object stays cached even if
            // SenderFK changes later.
            get { return SenderFK < 1 ? null : m_NotifySenderFK != null ? m_NotifySenderFK : m_NotifySenderFK = DTO.Notify_X("SELECT * FROM tbNotify WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault(); }
        }
        private CustomerPhone m_CustomerPhoneReceiverFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ReceiverFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NotifySmsReceiverFKs")]
        public virtual CustomerPhone CustomerPhoneReceiverFK
        {
            // Follows the same rules as NotifySenderFK, but uses ReceiverFK and tbCustomerPhone. A
            // missing row is looked up again on every read, and a cached row is kept if ReceiverFK
            // changes.
            get { return ReceiverFK < 1 ? null : m_CustomerPhoneReceiverFK != null ? m_CustomerPhoneReceiverFK : m_CustomerPhoneReceiverFK = DTO.CustomerPhone_X("SELECT * FROM tbCustomerPhone WHERE EntryID = " + ReceiverFK.ToString()).FirstOrDefault(); }
        }

        /// <summary>
        /// Static, so one value is shared by every ALL and Row* call in the process. Setting it
        /// changes the procedure for all later calls.
        /// </summary>
        private static string _SysDataSP = "WDICRUD_Select_SP";
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ @", @_WDICRUDSearch=" + MyCode.Utils.valNull(search) + @", @_WDICRUDPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @_WDICRUDPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ @", @_WDICRUDSearch=" + MyCode.Utils.valNull(search) + @", @_WDICRUDRowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ @", @_WDICRUDSearch=" + MyCode.Utils.valNull(search) + @", @_WDICRUDRowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ @", @_WDICRUDSearch=" + MyCode.Utils.valNull(search) + @", @_WDICRUDRowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @_SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ @", @_WDICRUDSearch=" + MyCode.Utils.valNull(search) + @", @_WDICRUDRowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
