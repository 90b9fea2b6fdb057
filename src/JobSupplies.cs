/*
 * Maps one row of dbo.tbJobSupplies to an object and exposes each foreign key both as a raw id and
 * as a parent object that is fetched lazily. Each parent is fetched on first read through the
 * matching DTO lookup, filtered by "EntryID_" plus the id, and then cached in a private field. The
 * three text forms all start from ToStringUrlParameters and differ only in the string replacements
 * applied afterwards. The static methods build T-SQL batch text that runs the shared procedure
 * name in SysDataSP, passing the session's user and session id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
namespace ErpWeb.Services.Models {
    /// <summary>
    /// The schema and table given here must stay in step with the _TableName and _SelectSQL strings
    /// below, which repeat the name as plain text.
    /// </summary>
    [Table("tbJobSupplies", Schema = "dbo")]
    public class JobSupplies {
        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int SuppliesTypeFK { get; set; }
        public int Quantity { get; set; }
        public int UnitsOfMeasureFK { get; set; }
        public int SupplierFK { get; set; }
        public int AddressLocationFK { get; set; }
        public decimal Amount { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? GoodsReceivedNotesFK { get; set; }
        public int? CostAllocation { get; set; }
        public int? ItemCount { get; set; }
        /// <summary>
        /// Caches for the lazily loaded parents; each one is filled only by its own getter below.
        /// </summary>
        private Job _JobJobFK;
        private SuppliesType _SuppliesTypeSuppliesTypeFK;
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
        private Customer _CustomerSupplierFK;
        private AddressLocation _AddressLocationAddressLocationFK;
        private Currency _CurrencyCurrencyFK;
        private GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;
        private Job _JobCostAllocation;
        public JobSupplies() { }
        public string _ModelName {
            get { return "JobSupplies"; }
        }
        public string _TableName {
            get { return "tbJobSupplies"; }
        }
        /// <summary>
        /// Lists all 22 mapped columns in property order, with no WHERE clause, so rows with
        /// IsDeleted set are included too.
        /// </summary>
        public string _SelectSQL {
            get { return "SELECT EntryID, JobFK, SuppliesTypeFK, Quantity, UnitsOfMeasureFK, SupplierFK, AddressLocationFK, Amount, CurrencyFK, TransDate, Reference, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, GoodsReceivedNotesFK, CostAllocation, ItemCount FROM tbJobSupplies"; }
        }
        /// <summary>
        /// For EntryID 5 with every other key empty, the base text
        /// "{EntryID:5,...,ItemCount:null}," first has its leading "{" turned into "[", then the
        /// trailing "}," into "{", and then every comma removed.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters(false).Replace("{", "[").Replace("},", "{").Replace(",", "");
        }
        /// <summary>
        /// With withParents set, parent objects are nested as "{...}," blocks, and "{" then becomes
        /// "[". Double quotes become single quotes, and each "null" becomes ''.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("},", "{").Replace("\"", "'").Replace("null", "''").Replace("''':{", "{");
        }
        /// <summary>
        /// Int keys below 1 and null nullable keys are left out entirely, while Quantity below 1,
        /// Amount of zero and empty strings are written as null. With withParents set, each present
        /// key is replaced by its parent's own text, which runs the lazy getters and can trigger
        /// lookups. ItemCount is the last field and gets no comma when it is null, so the text then
        /// ends "ItemCount:null},".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return "{" + (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + ",") + (JobFK < 1 ? "" : withParents ? "JobJobFK:" + JobJobFK.ToStringUrlParameters(withParents) + "," : "JobFK:" + JobFK.ToString() + ",") + (SuppliesTypeFK < 1 ? "" : withParents ? "SuppliesTypeSuppliesTypeFK:" + SuppliesTypeSuppliesTypeFK.ToStringUrlParameters(withParents) + "," : "SuppliesTypeFK:" + SuppliesTypeFK.ToString() + ",") + (Quantity < 1 ? "Quantity:null," : "Quantity:" + Quantity.ToString() + ",") + (UnitsOfMeasureFK < 1 ? "" : withParents ? "UnitsOfMeasureUnitsOfMeasureFK:" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "," : "UnitsOfMeasureFK:" + UnitsOfMeasureFK.ToString() + ",") + (SupplierFK < 1 ? "" : withParents ? "CustomerSupplierFK:" + CustomerSupplierFK.ToStringUrlParameters(withParents) + "," : "SupplierFK:" + SupplierFK.ToString() + ",") + (AddressLocationFK < 1 ? "" : withParents ? "AddressLocationAddressLocationFK:" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "," : "AddressLocationFK:" + AddressLocationFK.ToString() + ",") + (Amount == 0.0M ? "Amount:null," : "Amount:" + Amount.ToString() + ",") + (CurrencyFK == null ? "" : withParents ? "CurrencyCurrencyFK:" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "," : "CurrencyFK:" + CurrencyFK.ToString() + ",") + ("TransDate:" + TransDate.ToString() + ",") + (String.IsNullOrEmpty(Reference) ? "Reference:null," : "Reference:" + Reference + ",") + (String.IsNullOrEmpty(Notes) ? "Notes:null," : "Notes:" + Notes + ",") + (CreatedBy == null ? "CreatedBy:null," : "CreatedBy:" + CreatedBy.ToString() + ",") + (CreatedOn == null ? "CreatedOn:null," : "CreatedOn:" + CreatedOn.ToString() + ",") + (UpdatedBy == null ? "UpdatedBy:null," : "UpdatedBy:" + UpdatedBy.ToString() + ",") + (UpdatedOn == null ? "UpdatedOn:null," : "UpdatedOn:" + UpdatedOn.ToString() + ",") + ("IsDeleted:" + IsDeleted.ToString() + ",") + ("SysRowVersion:" + SysRowVersion.ToString() + ",") + (String.IsNullOrEmpty(SysRef) ? "SysRef:null," : "SysRef:" + SysRef + ",") + (GoodsReceivedNotesFK == null ? "" : withParents ? "GoodsReceivedNotesGoodsReceivedNotesFK:" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "," : "GoodsReceivedNotesFK:" + GoodsReceivedNotesFK.ToString() + ",") + (CostAllocation == null ? "" : withParents ? "JobCostAllocation:" + JobCostAllocation.ToStringUrlParameters(withParents) + "," : "CostAllocation:" + CostAllocation.ToString() + ",") + (ItemCount == null ? "ItemCount:null" : "ItemCount:" + ItemCount.ToString() + ",") + "}" + ","; }
        /// <summary>
        /// Trace: "{EntryID:5,Quantity:3,}," loses its "{" and then its "}," to give
        /// "EntryID:5,Quantity:3,", and removing the commas leaves "EntryID:5Quantity:3".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("{", "").Replace("},", "").Replace(",", ""); }
        /// <summary>
        /// InverseProperty ties this navigation to the JobSuppliesJobFKs collection on Job, so the
        /// two sides are treated as one relationship.
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("JobSuppliesJobFKs")]
        public virtual Job JobJobFK {
            get {
                // Only a non-null lookup result stays cached; if no Job is found, the field stays
                // null and the next read runs the lookup again. A Job that has been loaded is
                // returned even if JobFK changes afterwards.
                if (JobFK >= 1) { if (_JobJobFK == null) { _JobJobFK = DTO.Job_X("EntryID_" + JobFK.ToString()).FirstOrDefault(); }
                    return _JobJobFK;
                }
                else { return null; }
            }
        }
        [ForeignKey("SuppliesTypeFK")]
        [InverseProperty("JobSuppliesSuppliesTypeFKs")]
        public virtual SuppliesType SuppliesTypeSuppliesTypeFK {
            get {
                if (SuppliesTypeFK >= 1) { if (_SuppliesTypeSuppliesTypeFK == null) { _SuppliesTypeSuppliesTypeFK = DTO.SuppliesType_X("EntryID_" + SuppliesTypeFK.ToString()).FirstOrDefault(); }
                    return _SuppliesTypeSuppliesTypeFK;
                }
                else { return null; }
            }
        }
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("JobSuppliesUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK {
            get {
                if (UnitsOfMeasureFK >= 1) { if (_UnitsOfMeasureUnitsOfMeasureFK == null) { _UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("EntryID_" + UnitsOfMeasureFK.ToString()).FirstOrDefault(); }
                    return _UnitsOfMeasureUnitsOfMeasureFK;
                }
                else { return null; }
            }
        }
        /// <summary>
        /// SupplierFK resolves to a Customer record, not to a separate supplier type.
        /// </summary>
        [ForeignKey("SupplierFK")]
        [InverseProperty("JobSuppliesSupplierFKs")]
        public virtual Customer CustomerSupplierFK {
            get {
                if (SupplierFK >= 1) { if (_CustomerSupplierFK == null) { _CustomerSupplierFK = DTO.Customer_X("EntryID_" + SupplierFK.ToString()).FirstOrDefault(); }
                    return _CustomerSupplierFK;
                }
                else { return null; }
            }
        }
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("JobSuppliesAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK {
            get {
                if (AddressLocationFK >= 1) { if (_AddressLocationAddressLocationFK == null) { _AddressLocationAddressLocationFK = DTO.AddressLocation_X("EntryID_" + AddressLocationFK.ToString()).FirstOrDefault(); }
                    return _AddressLocationAddressLocationFK;
                }
                else { return null; }
            }
        }
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobSuppliesCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK {
            get {
                // Nullable keys are checked for null rather than for a value of at least 1, so a
                // CurrencyFK of 0 still runs a lookup for "EntryID_0".
                if (CurrencyFK != null) { if (_CurrencyCurrencyFK == null) { _CurrencyCurrencyFK = DTO.Currency_X("EntryID_" + CurrencyFK.ToString()).FirstOrDefault(); }
                    return _CurrencyCurrencyFK;
                }
                else { return null; }
            }
        }
        [ForeignKey("GoodsReceivedNotesFK")]
        [InverseProperty("JobSuppliesGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK {
            get {
                if (GoodsReceivedNotesFK != null) { if (_GoodsReceivedNotesGoodsReceivedNotesFK == null) { _GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("EntryID_" + GoodsReceivedNotesFK.ToString()).FirstOrDefault(); }
                    return _GoodsReceivedNotesGoodsReceivedNotesFK;
                }
                else { return null; }
            }
        }
        /// <summary>
        /// CostAllocation is a second reference to Job. It has its own cache, so it runs its own
        /// lookup even when it holds the same id as JobFK.
        /// </summary>
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobSuppliesCostAllocations")]
        public virtual Job JobCostAllocation {
            get {
                if (CostAllocation != null) { if (_JobCostAllocation == null) { _JobCostAllocation = DTO.Job_X("EntryID_" + CostAllocation.ToString()).FirstOrDefault(); }
                    return _JobCostAllocation;
                }
                else { return null; }
            }
        }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and every caller in the
        /// process; setting it changes the batches built by all later calls.
        /// </summary>
        private static string _SysDataSP = "SYS_DATA_SP";
        public static string SysDataSP {
            // The getter is private, so only the builders in this class read the name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "DECLARE @p_SysData_OUT NVARCHAR(MAX);EXEC " + SysDataSP + " @p_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p_Search = " + Utils.valNull(search) + ", @p_pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @p_pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "DECLARE @p_SysData_OUT NVARCHAR(MAX);EXEC " + SysDataSP + " @p_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p_Search = " + Utils.valNull(search) + ", @p_RowFirst = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "DECLARE @p_SysData_OUT NVARCHAR(MAX);EXEC " + SysDataSP + " @p_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p_Search = " + Utils.valNull(search) + ", @p_RowLast = " + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Like RowNext below, id is the current row's key, and the move is made relative to it
        /// within the same search filter.
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return "DECLARE @p_SysData_OUT NVARCHAR(MAX);EXEC " + SysDataSP + " @p_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p_Search = " + Utils.valNull(search) + ", @p_RowPrevious = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "DECLARE @p_SysData_OUT NVARCHAR(MAX);EXEC " + SysDataSP + " @p_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @p_Search = " + Utils.valNull(search) + ", @p_RowNext = " + id.ToString(CultureInfo.InvariantCulture); }
    }
}
