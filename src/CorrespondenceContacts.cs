/*
 * Maps rows of dbo.tbCorrespondenceContacts, which pair a correspondence key with a customer key,
 * and builds text forms and stored-procedure calls for them. Column values pass through plain
 * properties into ToStringUrlParameters. The other text methods start from its output and strip or
 * escape parts of it. With parents enabled, it pulls in the linked Correspondence and Customer
 * through lazily loaded properties. The static ALL and Row methods and the companion search class
 * only return EXEC strings for the procedure named in SysDataSP, so that name must be assigned
 * before any of them is called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCorrespondenceContacts", Schema = "dbo")]
    public partial class CorrespondenceContacts
    {
        /// <summary>
        /// Backing fields start at type defaults; an EntryID, CorrespondenceFK or CustomerFK below
        /// 1 is treated as unset by the text builders and the parent properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CorrespondenceFK = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerFK = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = default(bool);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = default(long);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef = null;
        /// <summary>
        /// Cache for the parent row loaded by CorrespondenceCorrespondenceFK; stays null until the
        /// property is read with a positive key and a row is found.
        /// </summary>
        private Correspondence _CorrespondenceCorrespondenceFK;
        private Customer _CustomerCustomerFK;
        private static string _WebApiBaseAddress = "https://webapi.example/";

        /// <summary>
        /// Fixed metadata strings; _SelectSQL reads every row and column of the table with no
        /// filter.
        /// </summary>
        public string _ModelName { get => "CorrespondenceContacts"; }
        public string _TableName { get => "tbCorrespondenceContacts"; }
        public string _SelectSQL { get => "SELECT * FROM dbo.[tbCorrespondenceContacts]"; }

        /// <summary>
        /// Takes the output without parents, drops the prefix and every '&amp;', and turns double
        /// quotes into single quotes. Example: EntryID 5, CorrespondenceFK 7, CustomerFK 0,
        /// SysRowVersion 3 and the rest default gives
        /// EntryID=5CorrespondenceFK=7IsDeleted=FalseSysRowVersion=3#.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\"", "'").Replace("CorrespondenceContacts?", "").Replace("&", "");
        } // ToString

        /// <summary>
        /// Defaults to including parents, so calling it can run a database query for each parent
        /// not yet cached. '%' is escaped before '#' and '+' so the '%' inside the new %23 and %2B
        /// sequences is not escaped a second time; '&amp;' separators are kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("CorrespondenceContacts?", "").Replace("%", "%25").Replace("#", "%23").Replace("+", "%2B");
        } // ToStringJson

        /// <summary>
        /// Concatenates name=value&amp; pairs in fixed order and always ends with '#'. Keys below
        /// 1, null audit values and an empty SysRef are left out, while IsDeleted and SysRowVersion
        /// are always written. With withParents, each positive foreign key is replaced by the
        /// parent's own ToStringUrlParameters output, which triggers the lazy parent load. Values
        /// are not escaped here, and dates use the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "CorrespondenceContacts?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (CorrespondenceFK < 1 ? "" : (withParents ? "CorrespondenceCorrespondenceFK=" + CorrespondenceCorrespondenceFK.ToStringUrlParameters(withParents) + "&" : "CorrespondenceFK=" + CorrespondenceFK.ToString() + "&")) +
                (CustomerFK < 1 ? "" : (withParents ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&")) +
                (CreatedBy == default ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == default ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == default ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == default ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "#";
        } // ToStringUrlParameters

        /// <summary>
        /// Same trimming as ToString without the quote swap, and it also removes the trailing '#',
        /// so fields run together, e.g. EntryID=5IsDeleted=FalseSysRowVersion=0.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("CorrespondenceContacts?", "").Replace("#", "").Replace("&", "");
        } // ToStringUrl

        //#region Many to one
        [ForeignKey("CorrespondenceFK")]
        [InverseProperty("CorrespondenceContactsCorrespondenceFKs")]
        public virtual Correspondence CorrespondenceCorrespondenceFK => CorrespondenceFK < 1 ? null : _CorrespondenceCorrespondenceFK = _CorrespondenceCorrespondenceFK ?? (DTO.Correspondence_X(DataAccess.Correspondence.SqlKeyField + " = " + CorrespondenceFK.ToString()).FirstOrDefault());
        /// <summary>
        /// Both parent properties work the same way. A key below 1 returns null with no query.
        /// Otherwise the cached object is returned, or the first row whose key field equals the
        /// foreign key is fetched through DTO and stored. A lookup that finds nothing stores null,
        /// so the next read queries again.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("CorrespondenceContactsCustomerFKs")]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : _CustomerCustomerFK = _CustomerCustomerFK ?? (DTO.Customer_X(DataAccess.Customer.SqlKeyField + " = " + CustomerFK.ToString()).FirstOrDefault());
        //#endregion Many to one

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns the call text without running it. The session's user entry value and the
            // session id value go in as the first two positional arguments, followed by search
            // text and paging. Example: page 2, size 25 ends in @PageNo=2, @Pagesize=25; invariant
            // culture keeps the digits free of culture formatting.
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@Pagesize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        } // ALL

        public static string RowFirst(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@StartId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowFirst

        public static string RowLast(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@EndId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowLast

        public static string RowPrevious(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@EndId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowPrevious

        public static string RowNext(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@StartId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowNext

        public int CorrespondenceFK { get { return _CorrespondenceFK; } set { _CorrespondenceFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and every request in the
        /// process; each builder reads it at call time.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    } // CorrespondenceContacts

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorrespondenceContacts_Search
    {
        /// <summary>
        /// Each filter is a nullable pair named _1 and _2; a null bound leaves that parameter out
        /// of the EXEC text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CorrespondenceFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CorrespondenceFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerFK_2 = null;
        private string _WebApiBaseAddress = "https://webapi.example/";
        public CorrespondenceContacts_Search()
        {
        } // CorrespondenceContacts_Search

        public string Search()
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (CorrespondenceFK_1 == null ? "" : ", @CorrespondenceFK_1=" + MyCode.Utils.valNull(CorrespondenceFK_1.ToString(), true)) +
                (CorrespondenceFK_2 == null ? "" : ", @CorrespondenceFK_2=" + MyCode.Utils.valNull(CorrespondenceFK_2.ToString(), true)) +
                (CustomerFK_1 == null ? "" : ", @CustomerFK_1=" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) +
                (CustomerFK_2 == null ? "" : ", @CustomerFK_2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) +
                "";
        } // Search

        public int? CorrespondenceFK_1 { get { return _CorrespondenceFK_1; } set { _CorrespondenceFK_1 = value; } }
        public int? CorrespondenceFK_2 { get { return _CorrespondenceFK_2; } set { _CorrespondenceFK_2 = value; } }
        public int? CustomerFK_1 { get { return _CustomerFK_1; } set { _CustomerFK_1 = value; } }
        public int? CustomerFK_2 { get { return _CustomerFK_2; } set { _CustomerFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Instance property, unlike the static one on CorrespondenceContacts, so each search
        /// object names its own procedure.
        /// </summary>
        public string SysDataSP { get; set; }
    } // CorrespondenceContacts_Search

} // ErpWeb.Services.Models
