/*
 * Represents one row of dbo.tbNotifyPush, linking a Notify sender to a UserDevice receiver with
 * send dates, audit fields and a row version. ToStringUrlParameters produces the base text, which
 * the other ToString variants rewrite into display, JSON-like and URL forms. With parents
 * included, it pulls in the sender and receiver through lazily loaded properties that query the
 * database on first read. Static methods build exec commands against one shared data procedure for
 * paging and for stepping between rows.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Security.Policy;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbNotifyPush", Schema = "dbo")]
    public class NotifyPush
    {
        public NotifyPush() { }
        private int _entryID;
        private int _senderFK;
        private int _receiverFK;
        private DateTime _dateSent;
        private DateTime? _nextSendDate;
        private int? _createdBy;
        private DateTime? _createdOn;
        private int? _updatedBy;
        private DateTime? _updatedOn;
        private bool _isDeleted;
        private long _sysRowVersion;
        private string _sysRef;
        /// <summary>
        /// Caches for the two parent properties below; each stays null until its property is first
        /// read with a positive key.
        /// </summary>
        private Notify _notifySenderFK;
        private UserDevice _userDeviceReceiverFK;
        /// <summary>
        /// Static, so one assignment through SysDataSP changes the procedure used by every later
        /// ALL and Row call.
        /// </summary>
        private static String _sysDataSP = "uspNotifyPush_Data";
        /// <summary>
        /// Identity key generated by the database. A value below 1 marks an unsaved row, and
        /// serialization then leaves the EntryID field out.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        /// <summary>
        /// ForeignKey here names the NotifySenderFK navigation property, while ReceiverFK is linked
        /// only from the UserDeviceReceiverFK side. A key below 1 makes the matching parent
        /// property return null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("NotifySenderFK")]
        [Required]
        [Display(Name = "Sender")]
        public int SenderFK { get { return _senderFK; } set { _senderFK = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Receiver")]
        public int ReceiverFK { get { return _receiverFK; } set { _receiverFK = value; } }
        [Required]
        [Display(Name = "Date Sent")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime DateSent { get { return _dateSent; } set { _dateSent = value; } }
        [Display(Name = "Next Send Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? NextSendDate { get { return _nextSendDate; } set { _nextSendDate = value; } }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        /// <summary>
        /// Rendered as a hidden input so the row version travels back with the form, and always
        /// written during serialization, even when zero.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public string _ModelName { get { return "NotifyPush"; } }
        public string _TableName { get { return "tbNotifyPush"; } }
        /// <summary>
        /// _SelectSQL returns the literal default procedure name, so it does not follow later
        /// changes to SysDataSP.
        /// </summary>
        public string _SelectSQL { get { return "uspNotifyPush_Data"; } }
        /// <summary>
        /// Replaces # with !, drops every % and turns any { into }. For example, the fragment
        /// ;EntryID#7% becomes ;EntryID!7.
        /// </summary>
        public override String ToString() { return ToStringUrlParameters().Replace("{", "}").Replace("#", "!").Replace("%", ""); }
        /// <summary>
        /// Includes parents by default, so reading it can run database queries for the sender and
        /// receiver. It also swaps ' for a double quote and ~ for a colon, so ;DateSent~'x'%
        /// becomes ;DateSent:"x"%, and removes any :date9999 text, while the % and ; markers
        /// remain.
        /// </summary>
        public string ToStringJson(Boolean withParents = true) { return ToStringUrlParameters(withParents).Replace("{", "}").Replace("#", "!").Replace("'", "\"").Replace("~", ":").Replace(":date9999", ""); }
        /// <summary>
        /// Writes numbers as ;Name#value% and dates, flags and text as ;Name~'value'%, after a
        /// leading %;. Keys below 1 and null optional fields are left out, but an unsaved EntryID
        /// still adds a lone ;, and DateSent, IsDeleted and SysRowVersion are always written. With
        /// withParents, each foreign key is replaced by its parent's own output, which loads the
        /// parent. For EntryID 7 and SenderFK 3, the text starts %;;EntryID#7%;SenderFK#3%.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false) { return "%;" + (EntryID < 1 ? ";" : ";EntryID#" + EntryID.ToString() + "%") + (SenderFK < 1 ? "" : withParents ? ";SenderFK#" + NotifySenderFK.ToStringUrlParameters(withParents) + ";" : ";SenderFK#" + SenderFK.ToString() + "%") + (ReceiverFK < 1 ? "" : withParents ? ";ReceiverFK#" + UserDeviceReceiverFK.ToStringUrlParameters(withParents) + ";" : ";ReceiverFK#" + ReceiverFK.ToString() + "%") + ";DateSent~'" + DateSent.ToString() + "'%" + (!NextSendDate.HasValue ? "" : ";NextSendDate~'" + NextSendDate.ToString() + "'%") + (!CreatedBy.HasValue ? "" : ";CreatedBy#" + CreatedBy.ToString() + "%") + (!CreatedOn.HasValue ? "" : ";CreatedOn~'" + CreatedOn.ToString() + "'%") + (!UpdatedBy.HasValue ? "" : ";UpdatedBy#" + UpdatedBy.ToString() + "%") + (!UpdatedOn.HasValue ? "" : ";UpdatedOn~'" + UpdatedOn.ToString() + "'%") + ";IsDeleted~'" + IsDeleted.ToString() + "'%" + ";SysRowVersion#" + SysRowVersion.ToString() + "%" + (string.IsNullOrEmpty(SysRef) ? "" : ";SysRef~'" + SysRef + "'%") + ";"; }
        /// <summary>
        /// Strips every % and ; so the fields run together with no separator, giving text like
        /// EntryID#7SenderFK#3DateSent~'...' with the # and ~ markers kept.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("%", "").Replace(";", "").Replace("%", ""); }
        /// <summary>
        /// Returns null for a SenderFK below 1. Otherwise it returns the first tbNotify row with
        /// that EntryID from DTO.Notify_X, cached in _notifySenderFK. When no row matches, null is
        /// stored and the next read queries again, and a cached parent is kept even if SenderFK
        /// later changes.
        /// </summary>
        [ForeignKey("SenderFK")]
        [InverseProperty("NotifyPushSenderFKs")]
        public virtual Notify NotifySenderFK { get { if (SenderFK < 1) { return null; } else { return _notifySenderFK == null ? _notifySenderFK = DTO.Notify_X("SELECT * FROM tbNotify WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault() : _notifySenderFK; } } }
        /// <summary>
        /// Same lazy load as the sender: null below 1, otherwise the first tbUserDevice row with
        /// that EntryID, cached after a match.
        /// </summary>
        [InverseProperty("NotifyPushReceiverFKs")]
        [ForeignKey("ReceiverFK")]
        public virtual UserDevice UserDeviceReceiverFK { get { if (ReceiverFK < 1) { return null; } else { return _userDeviceReceiverFK == null ? _userDeviceReceiverFK = DTO.UserDevice_X("SELECT * FROM tbUserDevice WHERE EntryID = " + ReceiverFK.ToString()).FirstOrDefault() : _userDeviceReceiverFK; } } }
        /// <summary>
        /// The name is readable only inside the class, and a rejected value throws without
        /// replacing the current one.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = CheckProcedureName(value); } }
        /// <summary>
        /// Requires at least one character, all of them word characters, dots or square brackets,
        /// and throws ArgumentException for null, empty or spaced names.
        /// </summary>
        private static string CheckProcedureName(string value)
        {
            if (value == null || !System.Text.RegularExpressions.Regex.IsMatch(value, @"^[\w.\[\]]+$"))
                throw new ArgumentException("Invalid stored procedure name.", "value");
            return value;
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + "  @UserCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + "  @UserCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = " + Utils.valNull(search) + ", @First = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + "  @UserCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = " + Utils.valNull(search) + ", @Last = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + "  @UserCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = " + Utils.valNull(search) + ", @Previous = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + "  @UserCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = " + Utils.valNull(search) + ", @Next = " + id.ToString(CultureInfo.InvariantCulture); }
    } 
}
