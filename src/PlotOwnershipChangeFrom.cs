/*
 * Models one row of dbo.tbPlotOwnershipChangeFrom. The row holds keys to a PlotOwnershipChange, a
 * Customer (OwnerFK) and an optional Noncorporate (WitnessFK), plus a decimal
 * OwnershipInterestPercent. Three navigation properties load the linked rows on first read through
 * DTO queries and cache them in private fields. ToStringUrlParameters serializes the columns and
 * can nest each parent's own serialization, and ToString, ToStringJson and ToStringUrl
 * post-process that text. The static ALL and Row* methods build EXEC strings for
 * spPlotOwnershipChangeFroms using the class-wide SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnershipChangeFrom", Schema = "dbo")]
    public partial class PlotOwnershipChangeFrom
    {

        public PlotOwnershipChangeFrom()
        {
        }

        /// <summary>
        /// Static and shared by every instance of this class, but separate from the SysDataSP of
        /// other model classes.
        /// </summary>
        private static string _SysDataSP = "spSysData";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PlotOwnershipChangeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _OwnerFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _OwnershipInterestPercent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WitnessFK;

        /// <summary>
        /// Caches for the navigation properties. Null means nothing has been loaded yet or no row
        /// matched, and in both cases the next read queries again.
        /// </summary>
        private PlotOwnershipChange _PlotOwnershipChangePlotOwnershipChangeFK;

        private Customer _CustomerOwnerFK;

        private Noncorporate _NoncorporateWitnessFK;

        public string _ModelName { get => "PlotOwnershipChangeFrom"; }
        public string _TableName { get => "tbPlotOwnershipChangeFrom"; }
        public string _SelectSQL { get => "spPlotOwnershipChangeFromGet"; }

        public override string ToString()
        {
            // Passes withParents false, so it never reads the navigation properties or queries
            // parents.
            return ToStringUrlParameters(false).Replace("spPlotOwnershipChangeFroms", "spPlotOwnershipChangeFrom").Replace("spPlotOwnershipChangeFromUpdate", "spPlotOwnershipChangeFromInsert").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("spPlotOwnershipChangeFroms", "spPlotOwnershipChangeFrom").Replace("spPlotOwnershipChangeFromUpdate", "spPlotOwnershipChangeFromInsert").Replace("&amp;", @"\u0026amp;").Replace("&&", @"\u0026\u0026").Replace("&", @"\u0026");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys come in fixed order, but some are left out entirely: PlotOwnershipChangeFK or
            // OwnerFK below 1, OwnershipInterestPercent below 1 (so 0.5 is dropped while 1 is
            // kept), and a null WitnessFK. With withParents true, each present key carries the
            // parent's own ToStringUrlParameters text, leading '?' included, instead of the
            // number. Example with withParents false: EntryID 7, change 12, owner 40, percent 50,
            // row version 1 and nothing else set give
            // "?EntryID=7&PlotOwnershipChangeFK=12&OwnerFK=40&OwnershipInterestPercent=50&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=1&SysRef=&".
            return "?" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "&") + (PlotOwnershipChangeFK < 1 ? "" : withParents ? "PlotOwnershipChangeFK=" + PlotOwnershipChangePlotOwnershipChangeFK.ToStringUrlParameters(withParents) + "&" : "PlotOwnershipChangeFK=" + PlotOwnershipChangeFK.ToString() + "&") + (OwnerFK < 1 ? "" : withParents ? "OwnerFK=" + CustomerOwnerFK.ToStringUrlParameters(withParents) + "&" : "OwnerFK=" + OwnerFK.ToString() + "&") + (OwnershipInterestPercent >= Decimal.One ? "OwnershipInterestPercent=" + OwnershipInterestPercent.ToString() + "&" : "") + (!CreatedBy.HasValue ? "CreatedBy=" + "&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=" + "&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=" + "&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=" + "&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=" + "&" : "SysRef=" + SysRef + "&") + (!WitnessFK.HasValue ? "" : withParents ? "WitnessFK=" + NoncorporateWitnessFK.ToStringUrlParameters(withParents) + "&" : "WitnessFK=" + WitnessFK.ToString() + "&") + "";
        }

        public string ToStringUrl()
        {
            // Only the row version key is removed, so the example above ends
            // "IsDeleted=False1SysRef=" after the '&' are stripped.
            return ToStringUrlParameters(false).Replace("?", "").Replace("SysRowVersion=", "").Replace("&", "");
        }

        [ForeignKey("PlotOwnershipChangeFK")]
        [InverseProperty("PlotOwnershipChangeFromPlotOwnershipChangeFKs")]
        public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnershipChangeFK
        {
            get
            {
                // Returns null without a query when the key is below 1. Otherwise the first read
                // runs "SELECT * FROM tbPlotOwnershipChange WHERE EntryID = 12" for key 12 and
                // keeps the first row. Later reads reuse that object even if PlotOwnershipChangeFK
                // has since changed.
                return PlotOwnershipChangeFK < 1 ? (PlotOwnershipChange)null : this._PlotOwnershipChangePlotOwnershipChangeFK ?? (this._PlotOwnershipChangePlotOwnershipChangeFK = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID = " + PlotOwnershipChangeFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("OwnerFK")]
        [InverseProperty("PlotOwnershipChangeFromOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                // Same pattern against tbCustomer, keyed by OwnerFK, with the same below-1
                // shortcut and caching.
                return OwnerFK < 1 ? (Customer)null : this._CustomerOwnerFK ?? (this._CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + OwnerFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("WitnessFK")]
        [InverseProperty("PlotOwnershipChangeFromWitnessFKs")]
        public virtual Noncorporate NoncorporateWitnessFK
        {
            get
            {
                // WitnessFK is nullable, so the shortcut tests HasValue rather than a range. A
                // witness key of 0 still queries tbNoncorporate for EntryID 0, and
                // ToStringUrlParameters writes it as "WitnessFK=0&".
                return !WitnessFK.HasValue ? (Noncorporate)null : this._NoncorporateWitnessFK ?? (this._NoncorporateWitnessFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + WitnessFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Callers can replace the shared value but cannot read it; only this class reads it, when
        /// building EXEC strings.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return PlotOwnershipChangeFrom._SysDataSP;
            }
            set
            {
                PlotOwnershipChangeFrom._SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Same shape as the other models: the procedure name, SysDataSP, the session IDs with
            // "1" as the fallback, the search text through Utils.valNull, and invariant-culture
            // paging.
            return "EXEC [spPlotOwnershipChangeFroms] " + PlotOwnershipChangeFrom.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The Row* methods replace paging with one id parameter named after the method, so
            // RowNext(42) ends "@RowNextId = 42".
            return "EXEC [spPlotOwnershipChangeFroms] " + PlotOwnershipChangeFrom.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowFirstId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC [spPlotOwnershipChangeFroms] " + PlotOwnershipChangeFrom.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowLastId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [spPlotOwnershipChangeFroms] " + PlotOwnershipChangeFrom.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowPreviousId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC [spPlotOwnershipChangeFroms] " + PlotOwnershipChangeFrom.SysDataSP + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowNextId = " + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int OwnerFK { get { return _OwnerFK; } set { _OwnerFK = value; } }
        /// <summary>
        /// Serialized only when at least 1, using the current culture's decimal format.
        /// </summary>
        public decimal OwnershipInterestPercent { get { return _OwnershipInterestPercent; } set { _OwnershipInterestPercent = value; } }
        /// <summary>
        /// Values below 1 make ToStringUrlParameters omit this key and make
        /// PlotOwnershipChangePlotOwnershipChangeFK return null.
        /// </summary>
        public int PlotOwnershipChangeFK { get { return _PlotOwnershipChangeFK; } set { _PlotOwnershipChangeFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int? WitnessFK { get { return _WitnessFK; } set { _WitnessFK = value; } }
        // Columns that CRUDPlotOwnershipChangeFrom.cs writes and reads (numbers where it writes them as numbers).
        public int LandAcquisitionID { get; set; }
        /// <summary>
        /// LandAcquisitionID and the auto-properties from here down are not read by
        /// ToStringUrlParameters. ToString, ToStringJson and ToStringUrl therefore never include
        /// them.
        /// </summary>
        public int BlockID { get; set; }
        public string PlotNo { get; set; }
        public decimal TotalSizeSQF { get; set; }
        public string CurrentPlotOwnerPhone1 { get; set; }
        public string CurrentPlotOwnerPhone2 { get; set; }
        public string CurrentPlotOwnerEmail { get; set; }
        public string CurrentPlotOwnerName { get; set; }
        public string CurrentPlotOwnerCNIC { get; set; }
        public bool IsActive { get; set; }
        public string Remarks { get; set; }
        public string OldTransferBarCode { get; set; }
        public bool Undone { get; set; }
    }
}
