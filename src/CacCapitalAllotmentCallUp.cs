/*
 * Maps rows of the capital allotment call-up table to objects and builds the SQL text that reads
 * them. The static builders, and the search class's Search method, all produce an exec call to one
 * stored procedure, whose name is held in SysDataSP, for listing, paging, row stepping and
 * filtering. Every call carries the current user and session taken from Utils.GetSessionValue.
 * ToStringUrlParameters produces an ampersand-delimited text of the fields, and ToString,
 * ToStringJson and ToStringUrl reshape that text by string replacement. The parent allotment is
 * loaded on first access and cached, while child forfeitures are queried again on every call.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Common;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCacCapitalAllotmentCallUp", Schema = "dbo")]
    public partial class CacCapitalAllotmentCallUp
    {
        /// <summary>
        /// Static, so setting it changes the procedure name used by ALL and all four Row builders
        /// for every caller in the process; the search class keeps its own per-instance copy.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalAllotmentCallUp',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same call and differ only in which
        /// @...SelectedRowEntryID parameter carries id, so the procedure can tell which step to
        /// take from the current row.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalAllotmentCallUp',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@FirstSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalAllotmentCallUp',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@LastSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalAllotmentCallUp',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@PreviousSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalAllotmentCallUp',@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@NextSelectedRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// The backing fields are hidden from the debugger, so the debugger shows only the public
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CacCapitalAllotmentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateCalledUp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _QuantityCalledUp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        public CacCapitalAllotmentCallUp()
        {
        }
        public string _ModelName { get { return "CacCapitalAllotmentCallUp"; } }
        public string _TableName { get { return "tbCacCapitalAllotmentCallUp"; } }
        /// <summary>
        /// The trailing space lets a caller append a clause directly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbCacCapitalAllotmentCallUp "; } }
        public override string ToString()
        {
            // For EntryID 5 and Quantity 3, with no audit values and SysRef empty, the result is
            // "/entryID=5dateCalledUp=...quantityCalledUp=3isDeleted=FalsesysRowVersion=1_=-",
            // because every ampersand is removed.
            return ToStringUrlParameters().Replace("null", "-").Replace("&entryID=-", "/").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including the parent, which can trigger the parent's database lookup.
            // After the ampersands are removed, a quote is inserted after every colon and before
            // every comma, and a quote followed by a slash loses the slash. These replacements
            // also apply to colons and commas inside values such as dates.
            return ToStringUrlParameters(withParents).Replace("null", "-").Replace("&entryID=-", "/").Replace("&", "").Replace(":", ":\"").Replace(",", "\",").Replace("\"/", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each emitted field is wrapped as "&name=value&", so neighbours meet as "&&".
            // EntryID, the FK and QuantityCalledUp are left out when below 1, nullable fields are
            // left out when empty, and SysRef is left out when null or empty. DateCalledUp,
            // IsDeleted and SysRowVersion are always written. Dates use the current culture's
            // default format. With withParents set and a positive FK, the parent's own parameter
            // text is nested in place of the key.
            return "/" + (EntryID >= 1 ? "&entryID=" + EntryID.ToString() + "&" : "")
            + (CacCapitalAllotmentFK < 1 ? "" : (withParents ? "&CacCapitalAllotmentCacCapitalAllotmentFK=" + CacCapitalAllotmentCacCapitalAllotmentFK.ToStringUrlParameters(withParents) + "&" : "&cacCapitalAllotmentFK=" + CacCapitalAllotmentFK.ToString() + "&"))
            + "&dateCalledUp=" + DateCalledUp.ToString() + "&"
            + (QuantityCalledUp < 1 ? "" : "&quantityCalledUp=" + QuantityCalledUp.ToString() + "&")
            + (!CreatedBy.HasValue ? "" : "&createdBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "&createdOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "&updatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "&updatedOn=" + UpdatedOn.ToString() + "&")
            + "&isDeleted=" + IsDeleted.ToString() + "&"
            + "&sysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "&sysRef=" + SysRef + "&")
            + "&_=-";
        }
        public string ToStringUrl()
        {
            // Removes every slash, including any inside date text, along with the "&_=-" end
            // marker and all ampersands.
            return ToStringUrlParameters().Replace("/", "").Replace("&_=-", "").Replace("&", "");
        }
        public virtual async Task<ICollection<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeitureCacCapitalAllotmentCallUpFKs(string sqlFilter = "")
        {
            // EntryID is bound as a SqlParameter. The optional sqlFilter is appended in
            // parentheses, so a filter "X = 1" gives "... WHERE CacCapitalAllotmentCallUpFK =
            // @EntryID AND (X = 1)". Nothing is cached, so each call runs a new query.
            return DTO.CacCapitalAllotmentForfeiture(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCacCapitalAllotmentForfeiture] WHERE CacCapitalAllotmentCallUpFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        /// <summary>
        /// Cache for the parent allotment, filled on first access by the getter below.
        /// </summary>
        private CacCapitalAllotment _CacCapitalAllotmentCacCapitalAllotmentFK;
        /// <summary>
        /// The attributes describe the relation for Entity Framework mapping: the FK column and the
        /// matching collection on CacCapitalAllotment.
        /// </summary>
        [InverseProperty("CacCapitalAllotmentCallUpCacCapitalAllotmentFKs")]
        [ForeignKey("CacCapitalAllotmentFK")]
        public virtual CacCapitalAllotment CacCapitalAllotmentCacCapitalAllotmentFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without a query.
                if (CacCapitalAllotmentFK < 1) return null;
                // Once a row is cached, it is not reloaded, even if CacCapitalAllotmentFK is later
                // changed. If the query found no row, null stays in the field and the next access
                // queries again.
                if (_CacCapitalAllotmentCacCapitalAllotmentFK == null)
                {
                    // The key is a positive int at this point, so the concatenated text is plain
                    // digits.
                    _CacCapitalAllotmentCacCapitalAllotmentFK = DTO.CacCapitalAllotment_X("SELECT * FROM tbCacCapitalAllotment WHERE EntryID=" + CacCapitalAllotmentFK.ToString()).FirstOrDefault();
                }
                return _CacCapitalAllotmentCacCapitalAllotmentFK;
            }
        }
        public int CacCapitalAllotmentFK { get { return _CacCapitalAllotmentFK; } set { _CacCapitalAllotmentFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Not nullable, so a new object holds DateTime.MinValue here, and that value is still
        /// written by ToStringUrlParameters.
        /// </summary>
        public DateTime DateCalledUp { get { return _DateCalledUp; } set { _DateCalledUp = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int QuantityCalledUp { get { return _QuantityCalledUp; } set { _QuantityCalledUp = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written into the parameter text, including when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCapitalAllotmentCallUp_Search
    {
        /// <summary>
        /// The class-level Bind Exclude keeps MVC model binding from setting this from request
        /// data, so the procedure name cannot come from a posted form.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSysData";
        /// <summary>
        /// Each searchable column has two optional values, sent as its _1 and _2 procedure
        /// parameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CacCapitalAllotmentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CacCapitalAllotmentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateCalledUp_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateCalledUp_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _QuantityCalledUp_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _QuantityCalledUp_2;
        public CacCapitalAllotmentCallUp_Search()
        {
        }
        public string Search()
        {
            // Only values that are set are appended, so a search with just EntryID_1 = 10 yields
            // the user and session part followed by ",@EntryID_1=" and the valNull result for
            // "10". Dates go through Utils.ToDateString before valNull. The numbers use the
            // current-culture ToString, unlike the invariant formatting in ALL.
            return "exec " + SysDataSP + " @SysEntityForEditPk='CacCapitalAllotmentCallUp'"
            + ",@EntryID_User=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1.HasValue ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
            + (EntryID_2.HasValue ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
            + (CacCapitalAllotmentFK_1.HasValue ? (",@CacCapitalAllotmentFK_1=" + Utils.valNull(CacCapitalAllotmentFK_1.ToString(), true)) : "")
            + (CacCapitalAllotmentFK_2.HasValue ? (",@CacCapitalAllotmentFK_2=" + Utils.valNull(CacCapitalAllotmentFK_2.ToString(), true)) : "")
            + (DateCalledUp_1.HasValue ? (",@DateCalledUp_1=" + Utils.valNull(Utils.ToDateString(DateCalledUp_1))) : "")
            + (DateCalledUp_2.HasValue ? (",@DateCalledUp_2=" + Utils.valNull(Utils.ToDateString(DateCalledUp_2))) : "")
            + (QuantityCalledUp_1.HasValue ? (",@QuantityCalledUp_1=" + Utils.valNull(QuantityCalledUp_1.ToString(), true)) : "")
            + (QuantityCalledUp_2.HasValue ? (",@QuantityCalledUp_2=" + Utils.valNull(QuantityCalledUp_2.ToString(), true)) : "");
        }
        /// <summary>
        /// Plain pass-through properties. The search state lives only in these fields until Search
        /// reads them.
        /// </summary>
        public int? CacCapitalAllotmentFK_1 { get { return _CacCapitalAllotmentFK_1; } set { _CacCapitalAllotmentFK_1 = value; } }
        public int? CacCapitalAllotmentFK_2 { get { return _CacCapitalAllotmentFK_2; } set { _CacCapitalAllotmentFK_2 = value; } }
        public DateTime? DateCalledUp_1 { get { return _DateCalledUp_1; } set { _DateCalledUp_1 = value; } }
        public DateTime? DateCalledUp_2 { get { return _DateCalledUp_2; } set { _DateCalledUp_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? QuantityCalledUp_1 { get { return _QuantityCalledUp_1; } set { _QuantityCalledUp_1 = value; } }
        public int? QuantityCalledUp_2 { get { return _QuantityCalledUp_2; } set { _QuantityCalledUp_2 = value; } }
    }
}
