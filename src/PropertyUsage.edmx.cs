/*
 * Maps one row of tbPropertyUsage to an object and turns it into text: flat key=value strings, a
 * loose JSON-like form, and SQL statements. All the string converters start from
 * ToStringUrlParameters and differ only in which separators they rewrite afterwards. The
 * child-collection methods and the PropertyUsageParentFK property build SELECT text from EntryID
 * or ParentFK and pass it to DTO readers, so they rely on those keys being set first. The static
 * ALL and Row* builders produce EXEC calls to the procedure named in SysDataSP, with the current
 * user and session read through Utils, so SysDataSP must be assigned before any of them run.
 */
namespace ErpWeb.Services.Models
{
    #region Namespaces

    using System.Linq;
    using MyCode;
    using ErpWeb.Services.MyCode;

    using System;
    using System.Web;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    #endregion

    [Table("tbPropertyUsage", Schema = "dbo")]
    public partial class PropertyUsage
    {
        #region Variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = default(int);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PropertyUsageName = default(string);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _MillRate = default(decimal?);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy = default(int?);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn = default(DateTime?);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy = default(int?);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn = default(DateTime?);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = default(bool);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = default(long);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK = default(int?);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef = default(string);

        /// <summary>
        /// Cache for the parent row loaded by PropertyUsageParentFK; it stays null until that
        /// getter first finds a parent.
        /// </summary>
        private PropertyUsage _PropertyUsageParentFK;

        #endregion

        #region Properties
        /// <summary>
        /// Prefix the string converters strip; it matches the "PropertyUsage." keys written by
        /// ToStringUrlParameters.
        /// </summary>
        private static string _sysModelName = "PropertyUsage";
        public string _ModelName { get { return "PropertyUsage"; } }
        public string _TableName { get { return "tbPropertyUsage"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbPropertyUsage"; } }
        #endregion

        #region Methods

        /// <summary>
        /// Drops the key prefix and every '&amp;' with nothing put in their place, so fields run
        /// together: for EntryID 5 and name Retail the text begins
        /// "EntryID=5PropertyUsageName=Retail". It uses withParents false, so a parent shows only
        /// as ParentFK=id.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(_sysModelName + ".", "").Replace(_TableName + ".", "").Replace("&", "");
        }

        /// <summary>
        /// Unlike the other converters, this one embeds the parent by default. '=' becomes ':' and
        /// '&amp;' becomes ',', so "&amp;EntryID=5&amp;" turns into ",EntryID:5,"; only the
        /// SysRowVersion key is quoted, by the last Replace, giving ,"SysRowVersion":7. Any '=' or
        /// '&amp;' inside a name or SysRef value is rewritten too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(_sysModelName + ".", "").Replace(_TableName + ".", "").Replace("=", ":").Replace("&", ",").Replace(",SysRowVersion:", @",""SysRowVersion"":");
        }

        /// <summary>
        /// Every field is written as &amp;Model.Field=value with a trailing '&amp;', and absent
        /// values as the literal null; an EntryID below 1 counts as absent. Dates and decimals use
        /// the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // ParentFK is the exception. When it is null it is left out entirely. Otherwise it is
            // either its id, preceded by an extra '&', or, with withParents, the parent's own
            // parameters wrapped in braces. That second form loads the parent through
            // PropertyUsageParentFK and recurses up the chain.
            return "&" + (EntryID >= 1 ? "PropertyUsage.EntryID=" + EntryID.ToString() + "&" : "PropertyUsage.EntryID=null&")
                + (string.IsNullOrEmpty(PropertyUsageName) ? "PropertyUsage.PropertyUsageName=null&" : "PropertyUsage.PropertyUsageName=" + PropertyUsageName + "&")
                + (!MillRate.HasValue ? "PropertyUsage.MillRate=null&" : "PropertyUsage.MillRate=" + MillRate.ToString() + "&")
                + (!CreatedBy.HasValue ? "PropertyUsage.CreatedBy=null&" : "PropertyUsage.CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "PropertyUsage.CreatedOn=null&" : "PropertyUsage.CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "PropertyUsage.UpdatedBy=null&" : "PropertyUsage.UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "PropertyUsage.UpdatedOn=null&" : "PropertyUsage.UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "PropertyUsage.IsDeleted=" + IsDeleted.ToString() + "&"
                + "PropertyUsage.SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (!ParentFK.HasValue ? "" :
                     withParents ? "&ParentFK={" + PropertyUsageParentFK.ToStringUrlParameters(withParents) + "}&" : "&PropertyUsage.ParentFK=" + ParentFK.ToString() + "&"
                  )
                + (string.IsNullOrEmpty(SysRef) ? "PropertyUsage.SysRef=null&" : "PropertyUsage.SysRef=" + SysRef + "&")
                + "";
        }

        /// <summary>
        /// Produces the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(_sysModelName + ".", "").Replace(_TableName + ".", "").Replace("&", "");
        }
        /// <summary>
        /// Each child query appends sqlFilter directly after the EntryID comparison with no
        /// separator, so a filter must begin with its own connector, such as " AND IsDeleted=0". An
        /// empty filter returns all children. An unsaved row with EntryID 0 matches child rows
        /// whose column is 0.
        /// </summary>
        public virtual async Task<ICollection<AddressLocation>> AddressLocationMainUsages(string sqlFilter = "")
        {
            return DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE MainUsage=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<AddressLocationOccupant>> AddressLocationOccupantPropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.AddressLocationOccupant_X("SELECT * FROM tbAddressLocationOccupant WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<AddressLocationUsage>> AddressLocationUsagePropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.AddressLocationUsage_X("SELECT * FROM tbAddressLocationUsage WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BilledPropertyValuation>> BilledPropertyValuationPropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.BilledPropertyValuation_X("SELECT * FROM tbBilledPropertyValuation WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<BillHeader>> BillHeaderPropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<LucRate>> LucRatePropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.LucRate_X("SELECT * FROM tbLucRate WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        /// <summary>
        /// Same pattern over this table itself: returns the rows whose ParentFK points at this row,
        /// the inverse of PropertyUsageParentFK.
        /// </summary>
        public virtual async Task<ICollection<PropertyUsage>> PropertyUsageParentFKs(string sqlFilter = "")
        {
            return DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE ParentFK=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<WasteBillingRate>> WasteBillingRatePropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.WasteBillingRate_X("SELECT * FROM tbWasteBillingRate WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<WasteCharge>> WasteChargePropertyUsageFKs(string sqlFilter = "")
        {
            return DTO.WasteCharge_X("SELECT * FROM tbWasteCharge WHERE PropertyUsageFK=" + EntryID + sqlFilter);
        }
        #endregion

        #region ModelProperties
        /// <summary>
        /// Lazy parent link. With no ParentFK it returns null without touching the cache. Otherwise
        /// the first read queries by EntryID and keeps the row, and later reads reuse it even if
        /// ParentFK has changed since. A lookup that finds nothing yields null and is retried on
        /// the next read.
        /// </summary>
        [InverseProperty("PropertyUsageParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual PropertyUsage PropertyUsageParentFK
        {
            get
            {
                return ParentFK.HasValue ? (_PropertyUsageParentFK = _PropertyUsageParentFK ?? DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault()) : null;
            }
        }


        #endregion

        /// <summary>
        /// Builds the procedure call text rather than running it. With defaults the arguments are
        /// 'ALL', the session user id, the session id, a fixed null, the search value, then 1 and
        /// 25. The page numbers use invariant culture so they never pick up group separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", null, "
                + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }
        /// <summary>
        /// The Row* builders share the ALL prefix but pass the current row id as the last argument
        /// instead of paging values, and they differ only in the action name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROW_FIRST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", null, "
                + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROW_LAST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", null, "
                + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROW_PREVIOUS', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", null, "
                + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ROW_NEXT', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", null, "
                + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? MillRate { get { return _MillRate; } set { _MillRate = value; } }
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public string PropertyUsageName { get { return _PropertyUsageName; } set { _PropertyUsageName = value; } }
        /// <summary>
        /// Static, so one procedure name serves every instance. While it is unset it concatenates
        /// as an empty string, and the EXEC text then carries no procedure name.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
