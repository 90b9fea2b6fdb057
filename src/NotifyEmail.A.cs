/*
 * Maps one row of the tbNotifyEmail table, which links a sender notification to a receiving
 * customer email and stores send dates, audit fields and a row version. ToStringUrlParameters
 * serializes the row into a query-string form, and ToString, ToStringJson and ToStringUrl each
 * reshape that text. The related Notify and CustomerEmail are loaded on first access through by-id
 * stored procedures and cached in private fields. The static methods build text calls to one
 * shared system procedure, either to fetch a page of rows or to jump to the first, last, previous
 * or next row, always naming the session user and session id first.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNotifyEmail", Schema = "dbo")]
    public class NotifyEmail
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _SenderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _ReceiverFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateSent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _NextSendDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Cache for the sender. It stays null until NotifySenderFK is read while SenderFK is 1 or
        /// more.
        /// </summary>
        private Notify _NotifySenderFK;
        /// <summary>
        /// Cache for the receiver. It is filled the same way by CustomerEmailReceiverFK when
        /// ReceiverFK is 1 or more.
        /// </summary>
        private CustomerEmail _CustomerEmailReceiverFK;

        public NotifyEmail() { }

        /// <summary> Property of enitity NotifyEmail </summary>
        /// <Proptype>Key</Proptype>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID
        {
            get { return _EntryID; }
            set { this._EntryID = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        /// <Proptype>ForeignKey(NotifySender)</Proptype>
        [Display(Name = "Sender")]
        [ForeignKey("NotifySenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public Int32 SenderFK
        {
            get { return _SenderFK; }
            set { this._SenderFK = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Receiver")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public Int32 ReceiverFK
        {
            get { return _ReceiverFK; }
            set { this._ReceiverFK = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Date Sent")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Required]
        public DateTime DateSent
        {
            get { return _DateSent; }
            set { this._DateSent = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Next Send Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? NextSendDate
        {
            get { return _NextSendDate; }
            set { this._NextSendDate = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { this._CreatedBy = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { this._CreatedOn = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { this._UpdatedBy = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { this._UpdatedOn = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { this._IsDeleted = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion
        {
            get { return _SysRowVersion; }
            set { this._SysRowVersion = value; }
        }

        /// <summary> Property of enitity NotifyEmail </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return _SysRef; }
            set { this._SysRef = value; }
        }






        /// <summary>
        /// Three fixed names: the bare table name, the schema-qualified table name, and a separate
        /// object returned by _SelectSQL for reading.
        /// </summary>
        public string _ModelName { 
            get { return "tbNotifyEmail"; } }
        public string _TableName { 
            get { return "[dbo].[tbNotifyEmail]"; } }
        public string _SelectSQL { 
            get { return "[dbo].[vw_Gas_tbNotifyEmail]"; } }


        /// <summary>
        /// Uses the default withParents = false. It turns "?" into "{" and "&amp;" into ",", then
        /// drops "=". For example, "?&amp;EntryID=7&amp;DateSent=..." becomes
        /// "{,EntryID7,DateSent...", so each key runs straight into its value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", "");
        }
        /// <summary>
        /// Defaults withParents to true, so parent objects are nested into the output. Reading them
        /// can run the by-id procedures. "=" becomes ":", and %20 and %0A become a space and a
        /// newline. For example, "&amp;NotifySenderFK?&amp;EntryID=3" becomes
        /// ",NotifySenderFK{,EntryID:3".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "{")
                .Replace("&", ",")
                .Replace("=", ":")
                .Replace("%20", " ")
                .Replace("%0A", "\n");
        }
        /// <summary>
        /// Every pair starts with "&amp;", so a non-empty result begins with "?&amp;". Ids below 1,
        /// null nullable values and an empty SysRef are left out. DateSent, IsDeleted and
        /// SysRowVersion are always written, and dates use the current culture's ToString. When
        /// withParents is true, a set foreign key is replaced by the parent's own parameter string,
        /// appended directly after its name. For example, EntryID 7, SenderFK 3 and ReceiverFK 0
        /// without parents give
        /// "?&amp;EntryID=7&amp;SenderFK=3&amp;DateSent=...&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString()) +
                (this.SenderFK < 1 ? "" : withParents ? "&NotifySenderFK" + this.NotifySenderFK.ToStringUrlParameters(withParents) : "&SenderFK=" + this.SenderFK.ToString()) +
                (this.ReceiverFK < 1 ? "" : withParents ? "&CustomerEmailReceiverFK" + this.CustomerEmailReceiverFK.ToStringUrlParameters(withParents) : "&ReceiverFK=" + this.ReceiverFK.ToString()) +
                "&DateSent=" + this.DateSent.ToString() +
                (!this.NextSendDate.HasValue ? "" : "&NextSendDate=" + this.NextSendDate.ToString()) +
                (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString()) +
                (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString()) +
                (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString()) +
                (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString()) +
                "&IsDeleted=" + this.IsDeleted.ToString() +
                "&SysRowVersion=" + this.SysRowVersion.ToString() +
                (String.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef) +
                "";
        }
        /// <summary>
        /// Removes every "?" and "&amp;", including any inside values such as SysRef, so the pairs
        /// run together as "EntryID=7SenderFK=3...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        /// <summary>
        /// Paired by the attributes with SenderFK and with a NotifyEmailSenderFKs property on
        /// Notify. It has only a getter.
        /// </summary>
        [ForeignKey("SenderFK")]
        [InverseProperty("NotifyEmailSenderFKs")]
        public virtual Notify NotifySenderFK {
            // A SenderFK below 1 returns null without a query. Otherwise the first row from
            // Erp_Gas_Notify_ById is stored, and "??" serves later reads from that cache. When the
            // query returns no row, the cache stays null, so the next read queries again.
            get { return this.SenderFK < 1 ? null : this._NotifySenderFK ?? (this._NotifySenderFK = DTO.Notify_X("[GasEntryDB_CalraRen].[ERP].[Erp_Gas_Notify_ById] @EntryID=" + SenderFK.ToString()).FirstOrDefault()); }
        }
        [InverseProperty("NotifyEmailReceiverFKs")]
        [ForeignKey("ReceiverFK")]
        public virtual CustomerEmail CustomerEmailReceiverFK {
            // Same pattern as the sender: a ReceiverFK below 1 gives null, and otherwise the first
            // row from ERP_Gas_CustomerEmail_ById is cached in _CustomerEmailReceiverFK.
            get { return this.ReceiverFK < 1 ? null : this._CustomerEmailReceiverFK ?? (this._CustomerEmailReceiverFK = DTO.CustomerEmail_X("[GasEntryDB_CalraRen].[ERP].[ERP_Gas_CustomerEmail_ById] @EntryID=" + ReceiverFK.ToString()).FirstOrDefault()); }
        }

        /// <summary>
        /// Static, so assigning a name through the setter changes the procedure for every
        /// NotifyEmail call that follows in the process. Only code inside this class can read it.
        /// </summary>
        private static string _SysDataSP = "[GasEntryDB_CalraRen].[ERP].[Erp_Gas_tbNotifyEmail_Sys]";
        public static string SysDataSP { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP +
                $@" @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + $@", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + $@", @SearchString=" + Utils.valNull(search)
                + $@", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $@", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $@"";
        }
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP +
                $@" @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + $@", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + $@", @SearchString=" + Utils.valNull(search)
                + $@", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $@"";
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP +
                $@" @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + $@", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + $@", @SearchString=" + Utils.valNull(search)
                + $@", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $@"";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP +
                $@" @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + $@", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + $@", @SearchString=" + Utils.valNull(search)
                + $@", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $@"";
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP +
                $@" @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + $@", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + $@", @SearchString=" + Utils.valNull(search)
                + $@", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $@"";
        }
    }
}
