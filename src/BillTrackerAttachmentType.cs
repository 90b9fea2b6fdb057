/*
 * Maps rows of dbo.tbBillTrackerAttachmentType to an object and builds SQL and query-style text
 * from it. The main class holds the column values in auto-properties and can produce a SELECT
 * whose aliases match those properties. It can turn its values into a parameter string and read
 * the related attachments by its EntryID. Its static helpers build exec strings that send
 * p_BillTrackerAttachmentType_Search, the session user and the session ID to the dispatcher
 * procedure named by SysDataSP. The companion search class builds the same kind of exec string
 * from optional filter values.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.NetworkInformation;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;

    /// <summary>
    /// Table: Attachment Types
    /// </summary>
    [Table("tbBillTrackerAttachmentType", Schema = "dbo")]
    public partial class BillTrackerAttachmentType
    {
        /// <summary>
        /// #
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pvEntryID;

        /// <summary>
        /// DataType: string
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvBillTrackerAttachmentTypeName;

        /// <summary>
        /// DataType: bool
        /// Default: ((0))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pvIsRequired;

        /// <summary>
        /// DataType: int
        /// Default: (([dbo].[p_Access]((28),'Add')))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvCreatedBy;

        /// <summary>
        /// DataType: DateTime
        /// Default: getdate()
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> pvCreatedOn;

        /// <summary>
        /// DataType: int
        /// Default: (([dbo].[p_Access]((28),'Edit')))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvUpdatedBy;

        /// <summary>
        /// DataType: DateTime
        /// Default: getdate()
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> pvUpdatedOn;

        /// <summary>
        /// DataType: bool
        /// Default: ((0))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pvIsDeleted;

        /// <summary>
        /// DataType: long
        /// Default: 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pvSysRowVersion;

        /// <summary>
        /// Constructor
        /// </summary>
        public BillTrackerAttachmentType()
        {
        }
        #region Public Functions
        public string _ModelName { get { return "BillTrackerAttachmentType"; } }
        public string _TableName { get { return "tbBillTrackerAttachmentType"; } }
        public string _SelectSQL
        {
            get
            {
                // Each pv column is aliased to the property name without the pv prefix, such as
                // pvEntryID as EntryID. There is no WHERE clause, so the text selects every row of
                // the table.
                return @"SELECT tbBillTrackerAttachmentType.pvEntryID EntryID, tbBillTrackerAttachmentType.pvBillTrackerAttachmentTypeName BillTrackerAttachmentTypeName, tbBillTrackerAttachmentType.pvIsRequired IsRequired, tbBillTrackerAttachmentType.pvCreatedBy CreatedBy,
 tbBillTrackerAttachmentType.pvCreatedOn CreatedOn, tbBillTrackerAttachmentType.pvUpdatedBy UpdatedBy, tbBillTrackerAttachmentType.pvUpdatedOn UpdatedOn, tbBillTrackerAttachmentType.pvIsDeleted IsDeleted, tbBillTrackerAttachmentType.pvSysRowVersion SysRowVersion 
 FROM dbo.tbBillTrackerAttachmentType";
            }
        }
        public override string ToString()
        {
            // Turns the placeholder tokens back into characters: &Sortquestn; becomes ?, &Sortamp;
            // becomes & and &Sortsemi; is dropped. The tokens only appear if a property value,
            // such as the name, contains them; for example, "A&Sortamp;B" becomes "A&B".
            return ToStringUrlParameters(withParents: false).Replace("&Sortquestn;", "?").Replace("&Sortamp;", "&").Replace("&Sortsemi;", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Works on the same parameter text as ToString, but also turns double quotes into ¨,
            // &Sortapos; into an apostrophe and &Sortlt; into Ñ. Unlike ToString, it does not
            // remove &Sortsemi;.
            return ToStringUrlParameters(withParents: withParents).Replace("&Sortquestn;", "?").Replace("&Sortamp;", "&").Replace("\"", "¨").Replace("&Sortapos;", "'").Replace("&Sortlt;", "Ñ");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes "Name=value&" for each property in a fixed order after a leading "?", and
            // ends with an extra "&". EntryID below 1, an empty or null name and null nullable
            // fields give an empty value, while the bools and SysRowVersion are always written.
            // For example, EntryID 0 with name "Invoice" and IsRequired true gives
            // "?EntryID=&BillTrackerAttachmentTypeName=Invoice&IsRequired=True&CreatedBy=&...&SysRowVersion=0&&".
            // Values are inserted as they are, and dates use the current culture's format.
            return
                '?'
                + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
                + (String.IsNullOrEmpty(BillTrackerAttachmentTypeName) ? "BillTrackerAttachmentTypeName=&" : "BillTrackerAttachmentTypeName=" + BillTrackerAttachmentTypeName + "&")
                + "IsRequired="+IsRequired.ToString()+"&"
                + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted="+IsDeleted.ToString()+"&"
                + "SysRowVersion="+SysRowVersion.ToString()+"&"
                + "&";
        }
        public string ToStringUrl()
        {
            // Removes every ? and &, so the pairs run together; for example,
            // "?EntryID=5&BillTrackerAttachmentTypeName=X&..." becomes
            // "EntryID=5BillTrackerAttachmentTypeName=X...".
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "").Replace("&", "");
        }
        #endregion
        #region Navigational Properties

        /// <summary>
        /// Relationship: link_BillTrackerAttachment_2
        /// PrimaryKey: tbBillTrackerAttachmentType.pvEntryID
        /// ForeignKey: tbBillTrackerAttachment.pvAttachmentType
        /// </summary>
        public virtual async Task<ICollection<BillTrackerAttachment>> BillTrackerAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Selects the attachments whose pvAttachmentType equals this EntryID and passes the
            // SQL text to DTO.BillTrackerAttachment_X. sqlFilter is appended right after the
            // number, so a filter must start with a space and a connector such as " AND ...".
            return DTO.BillTrackerAttachment_X("SELECT * FROM dbo.tbBillTrackerAttachment WHERE pvAttachmentType=" + EntryID.ToString() + sqlFilter);
        }
        #endregion
        #region Public SP helpers
        /// <summary>
        /// Static, so a new value changes every helper below for all later calls in the process.
        /// The getter is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "p_SysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session values come from Utils.GetSessionValue, and only the session ID is wrapped
            // by Utils.SingleQuotesExceptNull. Numbers use the invariant culture, so ALL("abc", 2,
            // 1000) ends ",@pageNo=2,@pageSize=1000" with no group separator. This helper puts
            // "dbo." before both the dispatcher and the search procedure, which the Row helpers do
            // not.
            return "exec dbo." + SysDataSP + " @SP=dbo.p_BillTrackerAttachmentType_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // The four Row helpers build the same text and differ only in the last parameter:
            // @first, @last, @previousID or @nextID, each followed by id.
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachmentType_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst, but the id is sent as @last.
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachmentType_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst, but the id is sent as @previousID.
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachmentType_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@previousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst, but the id is sent as @nextID.
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachmentType_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@nextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// EntryID defaults to 0, which ToStringUrlParameters writes as an empty value.
        /// </summary>
        public string BillTrackerAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillTrackerAttachmentType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvEntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvEntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvBillTrackerAttachmentTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvBillTrackerAttachmentTypeName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> pvIsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> pvIsRequired_2;

        public BillTrackerAttachmentType_Search()
        {
        }
        /// <summary>
        /// An instance setting, unlike the static one on the main class, so each search object can
        /// target its own dispatcher. The Bind Exclude attribute on the class stops MVC model
        /// binding from filling it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "p_SysData";
        public string Search()
        {
            // Adds a criterion only when its property is non-null, in the order EntryID_1,
            // EntryID_2, name, IsRequired_1, so unset criteria are left out of the call. Nullable
            // values go through ToString before Utils.valNull. For example, EntryID_1 = 5 and
            // IsRequired_1 = true add ",@EntryID_1=" + valNull("5") and ",@IsRequired_1=" +
            // valNull("True").
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachmentType_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) + (BillTrackerAttachmentTypeName_1 == null ? "" : ",@BillTrackerAttachmentTypeName_1=" + Utils.valNull(BillTrackerAttachmentTypeName_1,false)) + (IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString()));
        }
        public string BillTrackerAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// Only these four properties are read by Search.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
