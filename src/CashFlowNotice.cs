/*
 * Maps one notice record to a database table, with nullable dates for each email, SMS and app
 * notice sent to payer, receiver and beneficiary, plus audit fields. Each scalar property reads
 * and writes a private backing field. The parent cash flow is fetched on first access to the
 * navigation property and cached in S. ToStringUrlParameters builds a key=value query string that
 * ToString, ToStringJson and ToStringUrl reshape by text replacement. The static ALL and Row*
 * methods build an exec command text for the procedure named by SysDataSP, passing session values,
 * search text and paging or navigation flags.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table ("tbCashFlowNotice", Schema = "dbo")]
    public class CashFlowNotice
    {
        /// <summary>
        /// The backing fields are hidden from the debugger's variable view, so inspect the public
        /// properties instead.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int A;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int B;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? C;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? D;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? E;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? F;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? G;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? H;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int? I;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? J;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int? K;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? L;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private bool M;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private long N;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private string O;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? P;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? Q;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private DateTime? R;
        /// <summary>
        /// Holds the parent cash flow once CashFlowCashFlowFK has loaded it, so later reads skip
        /// the lookup.
        /// </summary>
        private CashFlow S;
        public CashFlowNotice ()
        {
        }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all the static command
        /// builders below.
        /// </summary>
        private static string T = "_NoSession_MotherCashFlowNotice_URL_List";
        /// <summary>
        /// The database assigns this identity value on insert; a new unsaved record reads 0, which
        /// ToStringUrlParameters writes as an empty value.
        /// </summary>
        [Key]
        [DatabaseGenerated (DatabaseGeneratedOption.Identity)]
        [Display (Name = "Id")]
        [RegularExpression ("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get => A;
            set => A = value;
        }
        /// <summary>
        /// The ForeignKey attribute names the navigation property CashFlowCashFlowFK, which this
        /// key loads.
        /// </summary>
        [ForeignKey ("CashFlowCashFlowFK")]
        [Display (Name = "Cash Flow")]
        [Required]
        [RegularExpression ("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CashFlowFK
        {
            get => B;
            set => B = value;
        }
        /// <summary>
        /// The date format applies in edit fields as well as in display, so inputs show day,
        /// abbreviated month and year.
        /// </summary>
        [Display (Name = "Notify Email To Payer Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifyEmailToPayerDate
        {
            get => C;
            set => C = value;
        }
        [Display (Name = "Notify Email To Receiver Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifyEmailToReceiverDate
        {
            get => D;
            set => D = value;
        }
        [Display (Name = "Notify Sms To Payer Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifySmsToPayerDate
        {
            get => E;
            set => E = value;
        }
        [Display (Name = "Notify Sms To Receiver Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifySmsToReceiverDate
        {
            get => F;
            set => F = value;
        }
        [Display (Name = "Notify App To Payer Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifyAppToPayerDate
        {
            get => G;
            set => G = value;
        }
        [Display (Name = "Notify App To Receiver Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifyAppToReceiverDate
        {
            get => H;
            set => H = value;
        }
        [Display (Name = "Created By")]
        [RegularExpression ("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get => I;
            set => I = value;
        }
        [Display (Name = "Created On")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get => J;
            set => J = value;
        }
        [Display (Name = "Updated By")]
        [RegularExpression ("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get => K;
            set => K = value;
        }
        [Display (Name = "Updated On")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get => L;
            set => L = value;
        }
        [Display (Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get => M;
            set => M = value;
        }
        /// <summary>
        /// Always written out by ToStringUrlParameters, even when it is 0, unlike the nullable
        /// fields.
        /// </summary>
        [HiddenInput]
        [Display (Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get => N;
            set => N = value;
        }
        [MaxLength (150)]
        [Display (Name = "Sys Ref")]
        public string SysRef
        {
            get => O;
            set => O = value;
        }
        [Display (Name = "Notify Email To Benef Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifyEmailToBenefDate
        {
            get => P;
            set => P = value;
        }
        [Display (Name = "Notify Sms To Benef Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifySmsToBenefDate
        {
            get => Q;
            set => Q = value;
        }
        [Display (Name = "Notify App To Benef Date")]
        [DataType (DataType.Date)]
        [DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NotifyAppToBenefDate
        {
            get => R;
            set => R = value;
        }
        public string _ModelName => nameof (CashFlowNotice);
        public string _TableName => "tbCashFlowNotices";
        public string _SelectSQL
            => "select tbCashFlowNotices.* from tbCashFlowNotices";
        /// <summary>
        /// Removes every slash, question mark and ampersand, so any slashes inside
        /// culture-formatted dates are dropped too.
        /// </summary>
        public override string ToString () => ToStringUrlParameters ().Replace ("/", "").Replace ("?", "").Replace ("&", "");
        /// <summary>
        /// By default the parent's own string is embedded; every "=" becomes CS.ColonSep2 and every
        /// "&amp;" a comma, and each "EntryID", including the parent's, is renamed "Id".
        /// </summary>
        public string ToStringJson (bool withParents = true) => ToStringUrlParameters (withParents).Replace ("/", "").Replace ("?", "").Replace ("=", CS.ColonSep2).Replace ("&", ",").Replace ("EntryID", "Id");
        /// <summary>
        /// Each value is formatted with the current culture's DateTime and number ToString. If
        /// EntryID is below 1 its value is left empty, while a CashFlowFK below 1 drops that key
        /// entirely. Null fields still emit "Name=&amp;". With EntryID 0 and CashFlowFK 7 and
        /// withParents false, the string starts
        /// "/?EntryID=&amp;CashFlowFK=7&amp;NotifyEmailToPayerDate=&amp;".
        /// </summary>
        public string ToStringUrlParameters (bool withParents = false)
           => "/?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString ()) + "&"
             + (CashFlowFK < 1 ? "" : (withParents ? "CashFlowCashFlowFK=" + CashFlowCashFlowFK.ToStringUrlParameters (withParents) + "&" : "CashFlowFK=" + CashFlowFK.ToString () + "&"))
             + (!NotifyEmailToPayerDate.HasValue ? "NotifyEmailToPayerDate=&" : "NotifyEmailToPayerDate=" + NotifyEmailToPayerDate.ToString () + "&")
             + (!NotifyEmailToReceiverDate.HasValue ? "NotifyEmailToReceiverDate=&" : "NotifyEmailToReceiverDate=" + NotifyEmailToReceiverDate.ToString () + "&")
             + (!NotifySmsToPayerDate.HasValue ? "NotifySmsToPayerDate=&" : "NotifySmsToPayerDate=" + NotifySmsToPayerDate.ToString () + "&")
             + (!NotifySmsToReceiverDate.HasValue ? "NotifySmsToReceiverDate=&" : "NotifySmsToReceiverDate=" + NotifySmsToReceiverDate.ToString () + "&")
             + (!NotifyAppToPayerDate.HasValue ? "NotifyAppToPayerDate=&" : "NotifyAppToPayerDate=" + NotifyAppToPayerDate.ToString () + "&")
             + (!NotifyAppToReceiverDate.HasValue ? "NotifyAppToReceiverDate=&" : "NotifyAppToReceiverDate=" + NotifyAppToReceiverDate.ToString () + "&")
             + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString () + "&")
             + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString () + "&")
             + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString () + "&")
             + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString () + "&")
             + "IsDeleted=" + IsDeleted.ToString () + "&"
             + "SysRowVersion=" + SysRowVersion.ToString () + "&"
             + (string.IsNullOrEmpty (SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
             + (!NotifyEmailToBenefDate.HasValue ? "NotifyEmailToBenefDate=&" : "NotifyEmailToBenefDate=" + NotifyEmailToBenefDate.ToString () + "&")
             + (!NotifySmsToBenefDate.HasValue ? "NotifySmsToBenefDate=&" : "NotifySmsToBenefDate=" + NotifySmsToBenefDate.ToString () + "&")
             + (!NotifyAppToBenefDate.HasValue ? "NotifyAppToBenefDate=&" : "NotifyAppToBenefDate=" + NotifyAppToBenefDate.ToString () + "&")
             + "";
        /// <summary>
        /// Only the leading "/?" and the ampersands are stripped, so pairs run together, for
        /// example "EntryID=5CashFlowFK=7...".
        /// </summary>
        public string ToStringUrl () => ToStringUrlParameters ().Replace ("/?", "").Replace ("&", "").Replace ("?", "");
        /// <summary>
        /// The inverse property ties this reference to the parent's CashFlowNoticeCashFlowFKs
        /// collection.
        /// </summary>
        [InverseProperty ("CashFlowNoticeCashFlowFKs")]
        [ForeignKey ("CashFlowFK")]
        public virtual CashFlow CashFlowCashFlowFK
            => CashFlowFK < 1 ? null : (S ?? (S = DTO.CashFlow_X ("/?EntryID=" + CashFlowFK.ToString ()).FirstOrDefault()));
        /// <summary>
        /// The getter is private, so outside code can only replace the procedure name; a new value
        /// affects every later command built in the process.
        /// </summary>
        public static string SysDataSP
        {
            private get => T;
            set => T = value;
        }
        // ALL
        public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
            => "exec " + SysDataSP + " '/?EntryID=" + MyCode.Utils.GetSessionValue (Sessions.UserEntryID) + "/SessionID=" + MyCode.Utils.GetSessionValue (Sessions.SessionID) + "/Search=" + MyCode.Utils.valNull (QuoteLiteral (search)) + "/PageNo=" + pageNo.ToString (System.Globalization.CultureInfo.InvariantCulture) + "/PageSize=" + pageSize.ToString (System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Doubles each single quote, so "it's" becomes "it''s"; a null input returns null.
        /// </summary>
        private static string QuoteLiteral (string value)
            => value?.Replace ("'", "''");
        /// <summary>
        /// The navigation builders share the ALL prefix and add one flag plus CurrentEntryID, so
        /// the procedure can move relative to the record with id.
        /// </summary>
        public static string RowFirst (int id, string search = "")
            => "exec " + SysDataSP + " '/?EntryID=" + MyCode.Utils.GetSessionValue (Sessions.UserEntryID) + "/SessionID=" + MyCode.Utils.GetSessionValue (Sessions.SessionID) + "/Search=" + MyCode.Utils.valNull (QuoteLiteral (search)) + "/NavigateFirst=true/CurrentEntryID=" + id.ToString (System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast (int id, string search = "")
            => "exec " + SysDataSP + " '/?EntryID=" + MyCode.Utils.GetSessionValue (Sessions.UserEntryID) + "/SessionID=" + MyCode.Utils.GetSessionValue (Sessions.SessionID) + "/Search=" + MyCode.Utils.valNull (QuoteLiteral (search)) + "/NavigateLast=true/CurrentEntryID=" + id.ToString (System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious (int id, string search = "")
            => "exec " + SysDataSP + " '/?EntryID=" + MyCode.Utils.GetSessionValue (Sessions.UserEntryID) + "/SessionID=" + MyCode.Utils.GetSessionValue (Sessions.SessionID) + "/Search=" + MyCode.Utils.valNull (QuoteLiteral (search)) + "/NavigatePrevious=true/CurrentEntryID=" + id.ToString (System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext (int id, string search = "")
            => "exec " + SysDataSP + " '/?EntryID=" + MyCode.Utils.GetSessionValue (Sessions.UserEntryID) + "/SessionID=" + MyCode.Utils.GetSessionValue (Sessions.SessionID) + "/Search=" + MyCode.Utils.valNull (QuoteLiteral (search)) + "/NavigateNext=true/CurrentEntryID=" + id.ToString (System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// These auto-properties have no backing fields and carry no attributes, and
        /// ToStringUrlParameters does not include them.
        /// </summary>
        public int? CustomerMandateFK { get; set; }
        public int? CustomerNoticeFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public decimal RequestedAmount { get; set; }
    }

}
