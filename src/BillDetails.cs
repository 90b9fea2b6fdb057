/*
 * Holds one row of dbo.tbBillDetails as a mutable object whose private fields store the column
 * values behind public properties. ToStringUrlParameters turns the columns that are set into a
 * query-style string, and ToString, ToStringJson and ToStringUrl reshape that one string with text
 * replacements. Navigation properties load a referenced row on first read through a DTO loader and
 * cache it. The …BillDetailsFKs methods load rows of other tables whose foreign key equals this
 * EntryID. The static builders only return exec text for the stored procedure named in SysDataSP,
 * so SysDataSP must be assigned before they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections;
using Newtonsoft.Json;
using System.Web;
using System.Net.Mail;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBillDetails", Schema="dbo")]
    public partial class BillDetails
    {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable(Never), so debugger variable windows show
        /// only the public properties instead of listing each value twice. _EntryID is the row key:
        /// the dependent-table methods put it in their WHERE clause, and the string output includes
        /// it only when it is 1 or more.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// Non-nullable, so "no header" is a value below 1 rather than null. Both the string output
        /// and the BillHeaderBillHeaderFK getter test BillHeaderFK &lt; 1, so 0 and negative keys
        /// are skipped and never queried.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _BillHeaderFK;
        /// <summary>
        /// The URL-style output leaves the amount out when it is exactly 0. Otherwise it formats it
        /// with decimal.ToString(), which follows the current thread culture, so 12.5 can come out
        /// as "12,5" under a culture that uses a comma separator.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _Amount;
        /// <summary>
        /// Nullable key into tbCurrency. Null means no currency and makes CurrencyCurrencyFK return
        /// null without a query.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        /// <summary>
        /// When not null, it is written with the current culture's default date format, so the same
        /// date gives different text under different cultures.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DueDate;
        /// <summary>
        /// Like _BillHeaderFK, this key is a plain int, and any value below 1 counts as unset in
        /// both the output and the BillItem lookup.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _BillItemFK;
        /// <summary>
        /// The billed-item keys (property, vehicle, customer, stock and meter) are independent
        /// nullable columns. Nothing in this class requires exactly one of them to be set, and each
        /// one is emitted and resolved on its own.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BilledPropertyItemFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BilledVehicleItemFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BilledCustomerItemFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BilledStockItemFK;
        /// <summary>
        /// The unit count has no lookup of its own. It appears in the output only when it is not
        /// null, and a value of 0 is still written.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BilledItemUnits;
        /// <summary>
        /// SourceFK is resolved against tbGoodsReceivedNotes. When parents are included, it is
        /// written as a nested "&lt;GoodsReceivedNotes…&gt;" block rather than as "&amp;SourceFK=".
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SourceFK;
        /// <summary>
        /// Included as "&amp;WebGUID=" followed by the raw string, but only when the value is
        /// neither null nor empty.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _WebGUID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PostingChartFK;
        /// <summary>
        /// Free text appended as-is, without URL encoding. Any '=' inside it is removed by
        /// ToString, and any '&lt;', '&gt;' or '{' inside it is rewritten by ToStringJson in the
        /// same way as the structural markers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;
        /// <summary>
        /// CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are plain stored values here. Nothing in
        /// this class fills them in, and each one is emitted only when it is not null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        /// <summary>
        /// Non-nullable flag that is always written to the string output, even when false, as
        /// "True" or "False" from bool.ToString().
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        /// <summary>
        /// Always written to the output, including a value of 0, and always followed by an extra
        /// '&amp;' before the optional SysRef part.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        /// <summary>
        /// Emitted as "&amp;SysRef=" plus the value only when the value is non-empty. Because a
        /// '&amp;' is already added after SysRowVersion, a present SysRef produces
        /// "…&amp;SysRowVersion=12&amp;&amp;SysRef=…".
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Nullable key into tbBilledMeterItem. It is emitted and resolved exactly like the other
        /// billed-item keys.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BilledMeterItemFK;
        /// <summary>
        /// Nullable key into tbObjects, resolved by ObjectsObjectsFK and nested as
        /// "&lt;Objects…&gt;" when parents are included.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ObjectsFK;
        /// <summary>
        /// Nullable count with no lookup, written as "&amp;BillCount=" only when set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillCount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EID;

        /// <summary>
        /// Caches for the navigation properties. Each field stays null until its getter first finds
        /// a matching row. No setter clears a field, so after a foreign-key property changes, the
        /// getter keeps returning the object loaded for the earlier key.
        /// </summary>
        private BillHeader _BillHeaderBillHeaderFK;
        private Currency _CurrencyCurrencyFK;
        private BillItem _BillItemBillItemFK;
        private BilledPropertyItem _BilledPropertyItemBilledPropertyItemFK;
        private BilledVehicleItem _BilledVehicleItemBilledVehicleItemFK;
        private BilledCustomerItem _BilledCustomerItemBilledCustomerItemFK;
        private BilledStockItem _BilledStockItemBilledStockItemFK;
        /// <summary>
        /// Holds the tbGoodsReceivedNotes row that SourceFK points to, once it has been loaded.
        /// </summary>
        private GoodsReceivedNotes _GoodsReceivedNotesSourceFK;
        private PostingChart _PostingChartPostingChartFK;
        private BilledMeterItem _BilledMeterItemBilledMeterItemFK;
        private Objects _ObjectsObjectsFK;


        /// <summary>
        /// Fixed metadata strings. _TableName repeats the name given in the Table attribute, so the
        /// two must be changed together.
        /// </summary>
        public string _ModelName { get { return "BillDetails"; } }
		public string _TableName { get { return "tbBillDetails"; } }
		/// <summary>
		/// Selects every column of every row in the table, with no WHERE clause and no IsDeleted
		/// condition.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbBillDetails]"; } }

        /// <summary>
        /// Produces a compact key-path form from the parameters without parents: the "BillDetails?"
        /// prefix is dropped, "&amp;EntryID=" becomes "EntryID/", and every '=' is removed. Take
        /// EntryID 5, BillHeaderFK 3, BillItemFK 7, Amount 0, all nullable columns null, IsDeleted
        /// false and SysRowVersion 12. Then
        /// "BillDetails?&amp;EntryID=5&amp;BillHeaderFK=3&amp;BillItemFK=7&amp;IsDeleted=False&amp;SysRowVersion=12&amp;"
        /// becomes
        /// "EntryID/5&amp;BillHeaderFK3&amp;BillItemFK7&amp;IsDeletedFalse&amp;SysRowVersion12&amp;".
        /// No database call is made here, because parents are not included.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("&EntryID=", "EntryID/").Replace("BillDetails?", "").Replace("=", ""); }
        /// <summary>
        /// withParents defaults to true here, so every set foreign key is loaded through its
        /// navigation getter and nested, recursively through the parents' own parents. The
        /// replacements turn '&lt;' into ,\" and '&gt;' into \": so "&lt;BillHeaderX&gt;" becomes
        /// ,"BillHeaderX": and '{' gains a following quote. With parents included, each set key
        /// must have a matching row, because ToStringUrlParameters is called on the loaded object.
        /// The replacements apply to the whole text, values included.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&EntryID=", "EntryID/").Replace("BillDetails?", "").Replace("{", "{\"").Replace("<", ",\"").Replace(">", "\":"); }
        /// <summary>
        /// Builds the shared string that the other ToString methods reshape: "BillDetails?"
        /// followed by one "&amp;Name=value" pair per column that is set. Int keys count as set
        /// when 1 or more, nullable columns when not null, strings when not empty, and Amount when
        /// not zero. IsDeleted and SysRowVersion are always written. With withParents true, each
        /// set key becomes "&lt;TypeName" + that parent's ToStringUrlParameters(true) + "&gt;",
        /// which triggers the lazy loads. Values are not escaped, and dates and the amount follow
        /// the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return "BillDetails?" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "") + (BillHeaderFK < 1 ? "" : (withParents ? "<BillHeader" + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + ">" : "&BillHeaderFK=" + BillHeaderFK.ToString() + "")) + (Amount == 0 ? "" : "&Amount=" + Amount.ToString() + "") + (CurrencyFK == null ? "" : (withParents ? "<Currency" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ">" : "&CurrencyFK=" + CurrencyFK.ToString() + "")) + (DueDate == null ? "" : "&DueDate=" + DueDate.ToString() + "") + (BillItemFK < 1 ? "" : (withParents ? "<BillItem" + BillItemBillItemFK.ToStringUrlParameters(withParents) + ">" : "&BillItemFK=" + BillItemFK.ToString() + "")) + (BilledPropertyItemFK == null ? "" : (withParents ? "<BilledPropertyItem" + BilledPropertyItemBilledPropertyItemFK.ToStringUrlParameters(withParents) + ">" : "&BilledPropertyItemFK=" + BilledPropertyItemFK.ToString() + "")) + (BilledVehicleItemFK == null ? "" : (withParents ? "<BilledVehicleItem" + BilledVehicleItemBilledVehicleItemFK.ToStringUrlParameters(withParents) + ">" : "&BilledVehicleItemFK=" + BilledVehicleItemFK.ToString() + "")) + (BilledCustomerItemFK == null ? "" : (withParents ? "<BilledCustomerItem" + BilledCustomerItemBilledCustomerItemFK.ToStringUrlParameters(withParents) + ">" : "&BilledCustomerItemFK=" + BilledCustomerItemFK.ToString() + "")) + (BilledStockItemFK == null ? "" : (withParents ? "<BilledStockItem" + BilledStockItemBilledStockItemFK.ToStringUrlParameters(withParents) + ">" : "&BilledStockItemFK=" + BilledStockItemFK.ToString() + "")) + (BilledItemUnits == null ? "" : "&BilledItemUnits=" + BilledItemUnits.ToString() + "") + (SourceFK == null ? "" : (withParents ? "<GoodsReceivedNotes" + GoodsReceivedNotesSourceFK.ToStringUrlParameters(withParents) + ">" : "&SourceFK=" + SourceFK.ToString() + "")) + (string.IsNullOrEmpty(WebGUID) ? "" : "&WebGUID=" + WebGUID + "") + (PostingChartFK == null ? "" : (withParents ? "<PostingChart" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ">" : "&PostingChartFK=" + PostingChartFK.ToString() + "")) + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") + (BilledMeterItemFK == null ? "" : (withParents ? "<BilledMeterItem" + BilledMeterItemBilledMeterItemFK.ToStringUrlParameters(withParents) + ">" : "&BilledMeterItemFK=" + BilledMeterItemFK.ToString() + "")) + (ObjectsFK == null ? "" : (withParents ? "<Objects" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + ">" : "&ObjectsFK=" + ObjectsFK.ToString() + "")) + (BillCount == null ? "" : "&BillCount=" + BillCount.ToString() + "") + (Eid == null ? "" : "&Eid=" + Eid.ToString() + "") + "";
        }
        /// <summary>
        /// Returns the parameter list without the "BillDetails?" prefix and without loading
        /// parents. The result always begins with '&amp;', because every pair carries its own
        /// leading '&amp;' and IsDeleted is always present, e.g.
        /// "&amp;EntryID=5&amp;BillHeaderFK=3&amp;…".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("BillDetails?", ""); }

        /// <summary>
        /// Each …BillDetailsFKs method loads the rows of one dependent table whose BillDetailsFK
        /// column equals this EntryID. sqlFilter is first passed to CRUD.IsFilterCondition, and if
        /// that returns false, a plain Exception("Invalid filter") is thrown before any query is
        /// built. A non-empty filter F is joined with AND, so with EntryID 42 the loader receives
        /// "SELECT * FROM tbAddressBuildingLease WHERE BillDetailsFK=42 AND F". The body has no
        /// await, so the DTO call runs synchronously and the returned task is already complete.
        /// </summary>
        public virtual async Task<ICollection<AddressBuildingLease>> AddressBuildingLeaseBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.AddressBuildingLease_X("SELECT * FROM tbAddressBuildingLease WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// An empty sqlFilter adds nothing, so the statement ends at "WHERE BillDetailsFK=" plus
        /// the key. With EntryID still 0, it asks for rows whose BillDetailsFK is 0.
        /// </summary>
        public virtual async Task<ICollection<AddressLocationAmenity>> AddressLocationAmenityBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.AddressLocationAmenity_X("SELECT * FROM tbAddressLocationAmenity WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// The filter is appended after AND without parentheses. Because AND binds tighter than OR
        /// in SQL, a filter "A=1 OR B=2" is read as "(BillDetailsFK=42 AND A=1) OR B=2", so a
        /// caller who wants an OR limited to this row wraps it in parentheses.
        /// </summary>
        public virtual async Task<ICollection<AddressLocationLease>> AddressLocationLeaseBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.AddressLocationLease_X("SELECT * FROM tbAddressLocationLease WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<AddressLocationUsage>> AddressLocationUsageBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.AddressLocationUsage_X("SELECT * FROM tbAddressLocationUsage WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Affidavit>> AffidavitBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Affidavit_X("SELECT * FROM tbAffidavit WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// Virtual, like every relation method here, so a derived class can override the loading
        /// for one table without touching the others.
        /// </summary>
        public virtual async Task<ICollection<BankDeposit>> BankDepositBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.BankDeposit_X("SELECT * FROM tbBankDeposit WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<BankPayment>> BankPaymentBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.BankPayment_X("SELECT * FROM tbBankPayment WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// The returned collection comes straight from DTO.BankTransaction_X. How rows are
        /// materialised, and what is returned when nothing matches, is decided by that loader.
        /// </summary>
        public virtual async Task<ICollection<BankTransaction>> BankTransactionBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<BillBoardBooking>> BillBoardBookingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.BillBoardBooking_X("SELECT * FROM tbBillBoardBooking WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Births>> BirthsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Births_X("SELECT * FROM tbBirths WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacAffiliates>> CacAffiliatesBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacAffiliates_X("SELECT * FROM tbCacAffiliates WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacAffiliatesAdded_X("SELECT * FROM tbCacAffiliatesAdded WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacAffiliatesRemoved_X("SELECT * FROM tbCacAffiliatesRemoved WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacBodMeeting>> CacBodMeetingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacBodMeeting_X("SELECT * FROM tbCacBodMeeting WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// EntryID is formatted with int.ToString() and concatenated, so the key part of the WHERE
        /// clause is always an integer literal in the current culture's number format.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotmentBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacCapitalAllotment_X("SELECT * FROM tbCacCapitalAllotment WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacCapitalChange_X("SELECT * FROM tbCacCapitalChange WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacCompanyLien>> CacCompanyLienBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHoldersBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacCompanyLienHolders_X("SELECT * FROM tbCacCompanyLienHolders WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacNameReservationAppn>> CacNameReservationAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacNameReservationAppn_X("SELECT * FROM tbCacNameReservationAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacRegistrationAppn>> CacRegistrationAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacRegistrationAppn_X("SELECT * FROM tbCacRegistrationAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacReturns>> CacReturnsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacReturns_X("SELECT * FROM tbCacReturns WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacShareholder>> CacShareholderBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacShareholder_X("SELECT * FROM tbCacShareholder WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacShareholdersMeeting_X("SELECT * FROM tbCacShareholdersMeeting WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CacSharesTransfer>> CacSharesTransferBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CacSharesTransfer_X("SELECT * FROM tbCacSharesTransfer WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// Each call issues a fresh query. Unlike the navigation properties, these collection
        /// methods keep no cache, so calling one twice reads the table twice.
        /// </summary>
        public virtual async Task<ICollection<CaseFiling>> CaseFilingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CaseFiling_X("SELECT * FROM tbCaseFiling WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<ChangeOfName>> ChangeOfNameBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.ChangeOfName_X("SELECT * FROM tbChangeOfName WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<ChangeOfNameCorporate>> ChangeOfNameCorporateBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.ChangeOfNameCorporate_X("SELECT * FROM tbChangeOfNameCorporate WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<CourtFiling>> CourtFilingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.CourtFiling_X("SELECT * FROM tbCourtFiling WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<DealerPlateNumberBilling>> DealerPlateNumberBillingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.DealerPlateNumberBilling_X("SELECT * FROM tbDealerPlateNumberBilling WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Deaths>> DeathsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Deaths_X("SELECT * FROM tbDeaths WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Divorce>> DivorceBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Divorce_X("SELECT * FROM tbDivorce WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// Table and column names are fixed in the SQL text. Renaming tbDrivingLicense or its
        /// BillDetailsFK column in the database means changing this string as well.
        /// </summary>
        public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaintBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.EnvironmentalNuisanceComplaint_X("SELECT * FROM tbEnvironmentalNuisanceComplaint WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Formq>> FormqBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Formq_X("SELECT * FROM tbFormq WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<HealthInsurance>> HealthInsuranceBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.HealthInsurance_X("SELECT * FROM tbHealthInsurance WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Hospital>> HospitalBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Hospital_X("SELECT * FROM tbHospital WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<HospitalVisits>> HospitalVisitsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.HospitalVisits_X("SELECT * FROM tbHospitalVisits WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<IcePayment>> IcePaymentBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// The filter check runs before EntryID is read, so an invalid filter throws even when
        /// EntryID is 0.
        /// </summary>
        public virtual async Task<ICollection<TalviniaApplication>> TalviniaApplicationBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TalviniaApplication_X("SELECT * FROM tbTalviniaApplication WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Inspection>> InspectionBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Inspection_X("SELECT * FROM tbInspection WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<LandFeeHeader>> LandFeeHeaderBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.LandFeeHeader_X("SELECT * FROM tbLandFeeHeader WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<LicenseApplication>> LicenseApplicationBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<LucCharge>> LucChargeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.LucCharge_X("SELECT * FROM tbLucCharge WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<MembershipCorporateBilling>> MembershipCorporateBillingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.MembershipCorporateBilling_X("SELECT * FROM tbMembershipCorporateBilling WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<MembershipNoncorporateBilling>> MembershipNoncorporateBillingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.MembershipNoncorporateBilling_X("SELECT * FROM tbMembershipNoncorporateBilling WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<ParkingReservation>> ParkingReservationBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.ParkingReservation_X("SELECT * FROM tbParkingReservation WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PayrollFiling>> PayrollFilingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PayrollFiling_X("SELECT * FROM tbPayrollFiling WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PlotEncumberance>> PlotEncumberanceBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PlotEncumberance_X("SELECT * FROM tbPlotEncumberance WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PrepaidParking_X("SELECT * FROM tbPrepaidParking WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PrepaidParkingRecharge>> PrepaidParkingRechargeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PrepaidParkingRecharge_X("SELECT * FROM tbPrepaidParkingRecharge WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Probate>> ProbateBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Probate_X("SELECT * FROM tbProbate WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// As with the other loaders, the filter applies only to the dependent table's columns,
        /// because the statement selects from tbPropertyInsurance alone.
        /// </summary>
        public virtual async Task<ICollection<PropertyInsurance>> PropertyInsuranceBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PropertyInsurance_X("SELECT * FROM tbPropertyInsurance WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PropertyOwnershipChange>> PropertyOwnershipChangeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PropertyOwnershipChange_X("SELECT * FROM tbPropertyOwnershipChange WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<PublicEventPermit>> PublicEventPermitBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PublicEventPermit_X("SELECT * FROM tbPublicEventPermit WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<ShipmentItemsCharges>> ShipmentItemsChargesBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.ShipmentItemsCharges_X("SELECT * FROM tbShipmentItemsCharges WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<StampDuty>> StampDutyBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.StampDuty_X("SELECT * FROM tbStampDuty WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TaxAuditDetails>> TaxAuditDetailsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TaxAuditDetails_X("SELECT * FROM tbTaxAuditDetails WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessmentBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TaxAuditProcessingAssessment_X("SELECT * FROM tbTaxAuditProcessingAssessment WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TaxFilingDetails>> TaxFilingDetailsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TaxFilingDetails_X("SELECT * FROM tbTaxFilingDetails WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessmentBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TaxFilingProcessingAssessment_X("SELECT * FROM tbTaxFilingProcessingAssessment WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TaxFilingProcessingPayments>> TaxFilingProcessingPaymentsBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TaxFilingProcessingPayments_X("SELECT * FROM tbTaxFilingProcessingPayments WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TitleDocValidationAppn>> TitleDocValidationAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TitleDocValidationAppn_X("SELECT * FROM tbTitleDocValidationAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.TrafficViolation_X("SELECT * FROM tbTrafficViolation WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// tbVatFiling references this table through two columns. This method matches
        /// VatBillDetailsFK, and the next one matches SalesTaxBillDetailsFK, so a VatFiling row
        /// that points here through both columns appears in both results.
        /// </summary>
        public virtual async Task<ICollection<VatFiling>> VatFilingVatBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VatFiling_X("SELECT * FROM tbVatFiling WHERE VatBillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// Same loader and table as the method above; only the key column in the WHERE clause
        /// differs.
        /// </summary>
        public virtual async Task<ICollection<VatFiling>> VatFilingSalesTaxBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VatFiling_X("SELECT * FROM tbVatFiling WHERE SalesTaxBillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehicleInspection>> VehicleInspectionBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehicleInspection_X("SELECT * FROM tbVehicleInspection WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehicleInsurance>> VehicleInsuranceBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehicleInsurance_X("SELECT * FROM tbVehicleInsurance WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehicleLicense>> VehicleLicenseBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehicleLicense_X("SELECT * FROM tbVehicleLicense WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehicleOwnershipChange>> VehicleOwnershipChangeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehicleOwnershipChange_X("SELECT * FROM tbVehicleOwnershipChange WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// Given EntryID 7 and no filter, the loader receives "SELECT * FROM tbVehicleParking WHERE
        /// BillDetailsFK=7".
        /// </summary>
        public virtual async Task<ICollection<VehicleParking>> VehicleParkingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehicleParking_X("SELECT * FROM tbVehicleParking WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehiclePlateAssigned>> VehiclePlateAssignedBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehiclePlateAssigned_X("SELECT * FROM tbVehiclePlateAssigned WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehiclePlateNumberAppn>> VehiclePlateNumberAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehiclePlateNumberAppn_X("SELECT * FROM tbVehiclePlateNumberAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VehicleRoadWorthiness>> VehicleRoadWorthinessBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VehicleRoadWorthiness_X("SELECT * FROM tbVehicleRoadWorthiness WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VerificationLog>> VerificationLogBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VerificationLog_X("SELECT * FROM tbVerificationLog WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VesselInsurance>> VesselInsuranceBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VesselInsurance_X("SELECT * FROM tbVesselInsurance WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VesselNameAppn>> VesselNameAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VesselNameAppn_X("SELECT * FROM tbVesselNameAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VesselOwnershipAppn>> VesselOwnershipAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VesselOwnershipAppn_X("SELECT * FROM tbVesselOwnershipAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<VesselRegisterAppn>> VesselRegisterAppnBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.VesselRegisterAppn_X("SELECT * FROM tbVesselRegisterAppn WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<WasteCharge>> WasteChargeBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.WasteCharge_X("SELECT * FROM tbWasteCharge WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<Wedding>> WeddingBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.Wedding_X("SELECT * FROM tbWedding WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        public virtual async Task<ICollection<WhtOnContract>> WhtOnContractBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.WhtOnContract_X("BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// Adding a dependent table means adding one more method of this shape with its own DTO
        /// loader, table name and key column.
        /// </summary>
        public virtual async Task<ICollection<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiariesBillDetailsFKs(string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.WhtOnDividendBeneficiaries_X("SELECT * FROM tbWhtOnDividendBeneficiaries WHERE BillDetailsFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); }
        /// <summary>
        /// ForeignKey names BillHeaderFK as the key column of this reference, and InverseProperty
        /// pairs it with the BillDetailsBillHeaderFKs collection on BillHeader. The getter returns
        /// null when BillHeaderFK is below 1. Otherwise it returns the cached object, or runs
        /// "SELECT * FROM tbBillHeader WHERE EntryID=" plus the key through DTO.BillHeader_X and
        /// stores the first row. If no row matches, FirstOrDefault yields null, nothing is cached,
        /// and the next read queries again.
        /// </summary>
        [ForeignKey("BillHeaderFK")]
        [InverseProperty("BillDetailsBillHeaderFKs")]
        public virtual BillHeader BillHeaderBillHeaderFK { get { return BillHeaderFK < 1 ? null : _BillHeaderBillHeaderFK ?? (_BillHeaderBillHeaderFK = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID=" + BillHeaderFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Nullable keys use a null test instead of &lt; 1, so a CurrencyFK of 0 still runs a
        /// query, for EntryID=0.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("BillDetailsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Int key handled like BillHeaderFK: BillItemFK 7 issues "SELECT * FROM tbBillItem WHERE
        /// EntryID=7" on first read, and 0 returns null without a query.
        /// </summary>
        [ForeignKey("BillItemFK")]
        [InverseProperty("BillDetailsBillItemFKs")]
        public virtual BillItem BillItemBillItemFK { get { return BillItemFK < 1 ? null : _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID=" + BillItemFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Read-only with no setter, so this reference is changed only through
        /// BilledPropertyItemFK, and that change does not affect an object already cached.
        /// </summary>
        [ForeignKey("BilledPropertyItemFK")]
        [InverseProperty("BillDetailsBilledPropertyItemFKs")]
        public virtual BilledPropertyItem BilledPropertyItemBilledPropertyItemFK { get { return BilledPropertyItemFK == null ? null : _BilledPropertyItemBilledPropertyItemFK ?? (_BilledPropertyItemBilledPropertyItemFK = DTO.BilledPropertyItem_X("SELECT * FROM tbBilledPropertyItem WHERE EntryID=" + BilledPropertyItemFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// ToStringUrlParameters(true) reads this getter whenever BilledVehicleItemFK is set. A
        /// single ToStringJson call can therefore issue one query per set key on this row, plus
        /// queries for the parents of those parents.
        /// </summary>
        [ForeignKey("BilledVehicleItemFK")]
        [InverseProperty("BillDetailsBilledVehicleItemFKs")]
        public virtual BilledVehicleItem BilledVehicleItemBilledVehicleItemFK { get { return BilledVehicleItemFK == null ? null : _BilledVehicleItemBilledVehicleItemFK ?? (_BilledVehicleItemBilledVehicleItemFK = DTO.BilledVehicleItem_X("SELECT * FROM tbBilledVehicleItem WHERE EntryID=" + BilledVehicleItemFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads from tbBilledCustomerItem by its EntryID and caches the first row found.
        /// </summary>
        [ForeignKey("BilledCustomerItemFK")]
        [InverseProperty("BillDetailsBilledCustomerItemFKs")]
        public virtual BilledCustomerItem BilledCustomerItemBilledCustomerItemFK { get { return BilledCustomerItemFK == null ? null : _BilledCustomerItemBilledCustomerItemFK ?? (_BilledCustomerItemBilledCustomerItemFK = DTO.BilledCustomerItem_X("SELECT * FROM tbBilledCustomerItem WHERE EntryID=" + BilledCustomerItemFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads from tbBilledStockItem by its EntryID and caches the first row found.
        /// </summary>
        [ForeignKey("BilledStockItemFK")]
        [InverseProperty("BillDetailsBilledStockItemFKs")]
        public virtual BilledStockItem BilledStockItemBilledStockItemFK { get { return BilledStockItemFK == null ? null : _BilledStockItemBilledStockItemFK ?? (_BilledStockItemBilledStockItemFK = DTO.BilledStockItem_X("SELECT * FROM tbBilledStockItem WHERE EntryID=" + BilledStockItemFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// The key column is SourceFK, but the row is looked up in tbGoodsReceivedNotes, and the
        /// inverse collection on that type is BillDetailsSourceFKs.
        /// </summary>
        [ForeignKey("SourceFK")]
        [InverseProperty("BillDetailsSourceFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesSourceFK { get { return SourceFK == null ? null : _GoodsReceivedNotesSourceFK ?? (_GoodsReceivedNotesSourceFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID=" + SourceFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads the tbPostingChart row named by PostingChartFK on first read.
        /// </summary>
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BillDetailsPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { get { return PostingChartFK == null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads the tbBilledMeterItem row named by BilledMeterItemFK on first read.
        /// </summary>
        [ForeignKey("BilledMeterItemFK")]
        [InverseProperty("BillDetailsBilledMeterItemFKs")]
        public virtual BilledMeterItem BilledMeterItemBilledMeterItemFK { get { return BilledMeterItemFK == null ? null : _BilledMeterItemBilledMeterItemFK ?? (_BilledMeterItemBilledMeterItemFK = DTO.BilledMeterItem_X("SELECT * FROM tbBilledMeterItem WHERE EntryID=" + BilledMeterItemFK.ToString()).FirstOrDefault()); } }
        /// <summary>
        /// Loads the tbObjects row named by ObjectsFK on first read.
        /// </summary>
        [ForeignKey("ObjectsFK")]
        [InverseProperty("BillDetailsObjectsFKs")]
        public virtual Objects ObjectsObjectsFK { get { return ObjectsFK == null ? null : _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault()); } }




		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// If SysDataSP is still null, string concatenation treats it as empty and the text
			// starts "exec  'rptBillDetailsAll_tbBillDetails'". The numbers use the invariant
			// culture, so they do not depend on the server's regional settings.
			return "exec " + SysDataSP + " 'rptBillDetailsAll_tbBillDetails'" 
				+ ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
				+ "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") 
				+ "', @searchQuery = " + Utils.valNull(search) 
				+ ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
				+ ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}



		public static string RowFirst(int id, string search = "")
		{
			// Session values are read each time the method is called. With id 15, the text ends in
			// ", @RowFirstID = 15".
			return "exec " + SysDataSP + " 'rptBillDetailsAll_tbBillDetails'" 
				+ ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
				+ "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") 
				+ "', @searchQuery = " + Utils.valNull(search)
				+ ", @RowFirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		public static string RowLast(int id, string search = "")
		{
			// With id 40 and an empty search, the text ends with "@searchQuery = " plus
			// Utils.valNull's result for the empty string, followed by ", @RowLastID = 40".
			return "exec " + SysDataSP + " 'rptBillDetailsAll_tbBillDetails'" 
				+ ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
				+ "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") 
				+ "', @searchQuery = " + Utils.valNull(search) 
				+ ", @RowLastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		public static string RowPrevious(int id, string search = "")
		{
			// Formatting the id with the invariant culture gives "-3" for -3 whatever the thread
			// culture.
			return "exec " + SysDataSP + " 'rptBillDetailsAll_tbBillDetails'" 
				+ ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
				+ "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") 
				+ "', @searchQuery = " + Utils.valNull(search) 
				+ ", @RowPreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			// The statement is only returned; running it and reading its result happen in the
			// caller.
			return "exec " + SysDataSP + " 'rptBillDetailsAll_tbBillDetails'" 
				+ ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
				+ "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") 
				+ "', @searchQuery = " + Utils.valNull(search) 
				+ ", @RowNextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
        /// <summary>
        /// Plain wrapper with no validation, so negative amounts are stored as given and written to
        /// the output like any other non-zero value.
        /// </summary>
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        /// <summary>
        /// Written as "&amp;BillCount=" only when it is not null.
        /// </summary>
        public int? BillCount { get { return _BillCount; } set { _BillCount = value; } }
        /// <summary>
        /// A new object starts at 0. A value of 1 or more is needed before the header appears in
        /// the output or can be loaded.
        /// </summary>
        public int BillHeaderFK { get { return _BillHeaderFK; } set { _BillHeaderFK = value; } }
        /// <summary>
        /// Same rule as BillHeaderFK: values below 1 are treated as no item.
        /// </summary>
        public int BillItemFK { get { return _BillItemFK; } set { _BillItemFK = value; } }
        public int? BilledCustomerItemFK { get { return _BilledCustomerItemFK; } set { _BilledCustomerItemFK = value; } }
        /// <summary>
        /// Written as "&amp;BilledItemUnits=" when set, including the value 0.
        /// </summary>
        public int? BilledItemUnits { get { return _BilledItemUnits; } set { _BilledItemUnits = value; } }
        public int? BilledMeterItemFK { get { return _BilledMeterItemFK; } set { _BilledMeterItemFK = value; } }
        public int? BilledPropertyItemFK { get { return _BilledPropertyItemFK; } set { _BilledPropertyItemFK = value; } }
        public int? BilledStockItemFK { get { return _BilledStockItemFK; } set { _BilledStockItemFK = value; } }
        public int? BilledVehicleItemFK { get { return _BilledVehicleItemFK; } set { _BilledVehicleItemFK = value; } }
        /// <summary>
        /// Static, so one value is shared by every BillDetails instance in the process rather than
        /// stored per row.
        /// </summary>
        public static int ByEntryID { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public DateTime? DueDate { get { return _DueDate; } set { _DueDate = value; } }
        /// <summary>
        /// Auto-property written into the URL-style output as "&amp;Eid=" when it is set.
        /// </summary>
        public int? Eid { get; set; }
        /// <summary>
        /// Every dependent-table method reads EntryID at call time, so changing it redirects the
        /// next query to rows linked to the new key.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Always present in the string output, as "&amp;IsDeleted=True" or "&amp;IsDeleted=False".
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? ObjectsFK { get { return _ObjectsFK; } set { _ObjectsFK = value; } }
        public int? PostingChartFK { get { return _PostingChartFK; } set { _PostingChartFK = value; } }
        public int? SourceFK { get { return _SourceFK; } set { _SourceFK = value; } }
        /// <summary>
        /// Static and process-wide. Whatever text is stored here is placed directly after "exec" by
        /// all five statement builders.
        /// </summary>
        public static string SysDataSP { get; set; }
        /// <summary>
        /// Omitted from the output when null or empty. Otherwise it follows the '&amp;' that comes
        /// after SysRowVersion.
        /// </summary>
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written, even when 0, as "&amp;SysRowVersion=" followed by the number.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Written only when it is neither null nor empty, and without encoding.
        /// </summary>
        public string WebGUID { get { return _WebGUID; } set { _WebGUID = value; } }
    }
}
