/*
 * Maps a bill header row of dbo.tbBillHeader to an object and turns it into flat text and SQL.
 * Scalar properties hold the row's columns. Each foreign-key column has a read-only navigation
 * property that fetches the referenced row through DTO the first time it is read, then keeps it in
 * a private cache field. The ToString family builds one "name=value&" string from the columns;
 * with withParents it calls those navigation properties and nests each parent's own string. Static
 * helpers build exec statements for paging procedures, and instance methods fetch child rows by
 * appending a key condition to a caller's filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute ties the class to tbBillHeader in schema dbo, the same table that
    /// _TableName, the select strings and BillHeaderParentFK's query use by name.
    /// </summary>
    [Table("tbBillHeader", Schema = "dbo")]
    public class BillHeader
    {
        /// <summary>
        /// Key of the row: the child-row methods filter on it, and ToStringUrlParameters leaves it
        /// out when it is below 1, as it is for an object that was never loaded.
        /// </summary>
        public int EntryID { get; set; }
        public string BillRef { get; set; }
        /// <summary>
        /// BillYear and BillMonth are non-nullable, so the text builder uses "below 1" as the test
        /// for absent; their default of 0 is skipped.
        /// </summary>
        public short BillYear { get; set; }
        public byte BillMonth { get; set; }
        public int? BillCount { get; set; }
        /// <summary>
        /// Unlike the other foreign keys this one is not nullable, so both the text builder and
        /// CustomerCustomerFK treat any value below 1 as "no customer".
        /// </summary>
        public int CustomerFK { get; set; }
        public int? BillGroupFK { get; set; }
        public int? BillMeterFK { get; set; }
        public int? AddressLocationFK { get; set; }
        public int? BilledCustomerClassFK { get; set; }
        public int? BilledPropertyClassFK { get; set; }
        public int? BilledVehicleClassFK { get; set; }
        /// <summary>
        /// MeterReadingStart and MeterReadingEnd are plain values with no navigation property; they
        /// are written only when set.
        /// </summary>
        public int? MeterReadingStart { get; set; }
        public int? MeterReadingEnd { get; set; }
        /// <summary>
        /// DateBillGenerated and DueDate are non-nullable and always written, through
        /// DateTime.ToString() in the current culture, so their text changes with the thread's
        /// culture.
        /// </summary>
        public DateTime DateBillGenerated { get; set; }
        public DateTime DueDate { get; set; }
        public string WebGUID { get; set; }
        public bool IsGenericWebGuid { get; set; }
        public int? BilledPropertyFK { get; set; }
        public int? BilledVehicleFK { get; set; }
        public int? BilledCustomerFK { get; set; }
        public decimal? RatePerSquareMeterLand { get; set; }
        public decimal? RatePerSquareMeterBuilding { get; set; }
        public decimal? SquareMeterOccupiedLand { get; set; }
        public decimal? SquareMeterOccupiedBuilding { get; set; }
        public int? AddressStreetValuationFK { get; set; }
        public int? PropertyUsageFK { get; set; }
        public int? BilledPropertyValuationFK { get; set; }
        public int? BillItemDiscountFK { get; set; }
        public DateTime? ValuationDate { get; set; }
        public int? BillingOfficerFK { get; set; }
        public bool IsAdhocBill { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written by the text builder, even when 0, like the other non-nullable bool and
        /// long columns.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Self-reference: a bill's parent is another BillHeader row, loaded by BillHeaderParentFK,
        /// and BillHeaderParentFKs runs the reverse lookup.
        /// </summary>
        public int? ParentFK { get; set; }
        public int? BillerFK { get; set; }
        public string PaymentRef { get; set; }
        public DateTime? BillPeriodStart { get; set; }
        public DateTime? BillPeriodEnd { get; set; }
        public int? BilledMeterClassFK { get; set; }
        public int? BilledMeterFK { get; set; }

        /// <summary>
        /// Backing caches for the lazy navigation properties, one per foreign key. A null cache
        /// means "not fetched yet or no row found", so a key whose row is missing queries again on
        /// every read. Nothing clears a cache when its key property changes, so after the first
        /// read the cached object stays even if the key is reassigned.
        /// </summary>
        private Customer CacheCustomerCustomerFK;
        private BillGroup CacheBillGroupBillGroupFK;
        private BillMeter CacheBillMeterBillMeterFK;
        private AddressLocation CacheAddressLocationAddressLocationFK;
        private BilledCustomerClass CacheBilledCustomerClassBilledCustomerClassFK;
        private BilledPropertyClass CacheBilledPropertyClassBilledPropertyClassFK;
        private BilledVehicleClass CacheBilledVehicleClassBilledVehicleClassFK;
        private BilledProperty CacheBilledPropertyBilledPropertyFK;
        private BilledVehicle CacheBilledVehicleBilledVehicleFK;
        private BilledCustomer CacheBilledCustomerBilledCustomerFK;
        private AddressStreetValuation CacheAddressStreetValuationAddressStreetValuationFK;
        private PropertyUsage CachePropertyUsagePropertyUsageFK;
        private BilledPropertyValuation CacheBilledPropertyValuationBilledPropertyValuationFK;
        private BillItemDiscount CacheBillItemDiscountBillItemDiscountFK;
        private Deployment CacheDeploymentBillingOfficerFK;
        private BillHeader CacheBillHeaderParentFK;
        private Customer CacheCustomerBillerFK;
        private BilledMeterClass CacheBilledMeterClassBilledMeterClassFK;
        private BilledMeter CacheBilledMeterBilledMeterFK;

        /// <summary>
        /// Schema prefix put before every stored procedure name in the exec strings built at the
        /// bottom of the class.
        /// </summary>
        private static string TorveNiaSP = "dbo";

        public string _ModelName { get { return "BillHeader"; } }
        public string _TableName { get { return "tbBillHeader"; } }
        /// <summary>
        /// Unaliased select of every column, unlike RefreshSelectSql below, which aliases the
        /// table.
        /// </summary>
        public string _SelectSQL { get { return "select * from dbo.tbBillHeader"; } }
        /// <summary>The select of the rows with the table named BillHeader, for conditions on BillHeader.column.</summary>
        public static string RefreshSelectSql { get { return "select BillHeader.* from dbo.tbBillHeader BillHeader"; } }

        /// <summary>
        /// Builds the text without parents, then strips every "?", including any inside values such
        /// as Notes. It turns "&amp;amp;" into "&amp;" and removes "&amp;quot;". The separators
        /// stay, and so does the trailing "&amp;" after the last field written.
        /// </summary>
        public override string ToString()
        {
            // Example: EntryID 7 and BillMonth 3 give
            // "?EntryID=7&BillMonth=3&DateBillGenerated=...", which becomes
            // "EntryID=7&BillMonth=3&DateBillGenerated=...".
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("&quot;", "");
        }
        /// <summary>
        /// Same text as ToString, but parents are nested by default, and "&amp;quot;", "&amp;lt;"
        /// and "&amp;gt;" are turned back into the characters they encode rather than dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&").Replace("&quot;", "\"").Replace("&lt;", "<").Replace("&gt;", ">");
        }
        /// <summary>
        /// Builds "?" followed by one "Name=value&amp;" pair per column in declaration order.
        /// Nullable columns are skipped when empty, strings when null or empty, and EntryID,
        /// BillYear, BillMonth and CustomerFK when below 1. Dates, flags and SysRowVersion are
        /// always written. String values are inserted as they are, with no escaping.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents each foreign-key pair becomes "NavProperty = {parent text}&". This
            // reads the navigation property, so it may run one query per parent, and recursively
            // one per grandparent, because the nested call passes withParents on. Without it the
            // raw key value is written.
            return "?"
   + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
   + (string.IsNullOrEmpty(BillRef) ? "" : "BillRef=" + BillRef + "&")
   + (BillYear < 1 ? "" : "BillYear=" + BillYear.ToString() + "&")
   + (BillMonth < 1 ? "" : "BillMonth=" + BillMonth.ToString() + "&")
   + (!BillCount.HasValue ? "" : "BillCount=" + BillCount.ToString() + "&")
   + (CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK = {" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "}&" : "CustomerFK=" + CustomerFK.ToString() + "&")
   + (!BillGroupFK.HasValue ? "" : withParents ? "BillGroupBillGroupFK = {" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "}&" : "BillGroupFK=" + BillGroupFK.ToString() + "&")
   + (!BillMeterFK.HasValue ? "" : withParents ? "BillMeterBillMeterFK = {" + BillMeterBillMeterFK.ToStringUrlParameters(withParents) + "}&" : "BillMeterFK=" + BillMeterFK.ToString() + "&")
   + (!AddressLocationFK.HasValue ? "" : withParents ? "AddressLocationAddressLocationFK = {" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&")
   + (!BilledCustomerClassFK.HasValue ? "" : withParents ? "BilledCustomerClassBilledCustomerClassFK = {" + BilledCustomerClassBilledCustomerClassFK.ToStringUrlParameters(withParents) + "}&" : "BilledCustomerClassFK=" + BilledCustomerClassFK.ToString() + "&")
   + (!BilledPropertyClassFK.HasValue ? "" : withParents ? "BilledPropertyClassBilledPropertyClassFK = {" + BilledPropertyClassBilledPropertyClassFK.ToStringUrlParameters(withParents) + "}&" : "BilledPropertyClassFK=" + BilledPropertyClassFK.ToString() + "&")
   + (!BilledVehicleClassFK.HasValue ? "" : withParents ? "BilledVehicleClassBilledVehicleClassFK = {" + BilledVehicleClassBilledVehicleClassFK.ToStringUrlParameters(withParents) + "}&" : "BilledVehicleClassFK=" + BilledVehicleClassFK.ToString() + "&")
   + (!MeterReadingStart.HasValue ? "" : "MeterReadingStart=" + MeterReadingStart.ToString() + "&")
   + (!MeterReadingEnd.HasValue ? "" : "MeterReadingEnd=" + MeterReadingEnd.ToString() + "&")
   + ("DateBillGenerated="
   + DateBillGenerated.ToString()
   + "&")
   + ("DueDate="
   + DueDate.ToString()
   + "&")
   + (string.IsNullOrEmpty(WebGUID) ? "" : "WebGUID=" + WebGUID + "&")
   + ("IsGenericWebGuid="
   + IsGenericWebGuid.ToString()
   + "&")
   + (!BilledPropertyFK.HasValue ? "" : withParents ? "BilledPropertyBilledPropertyFK = {" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "}&" : "BilledPropertyFK=" + BilledPropertyFK.ToString() + "&")
   + (!BilledVehicleFK.HasValue ? "" : withParents ? "BilledVehicleBilledVehicleFK = {" + BilledVehicleBilledVehicleFK.ToStringUrlParameters(withParents) + "}&" : "BilledVehicleFK=" + BilledVehicleFK.ToString() + "&")
   + (!BilledCustomerFK.HasValue ? "" : withParents ? "BilledCustomerBilledCustomerFK = {" + BilledCustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "}&" : "BilledCustomerFK=" + BilledCustomerFK.ToString() + "&")
   + (!RatePerSquareMeterLand.HasValue ? "" : "RatePerSquareMeterLand=" + RatePerSquareMeterLand.ToString() + "&")
   + (!RatePerSquareMeterBuilding.HasValue ? "" : "RatePerSquareMeterBuilding=" + RatePerSquareMeterBuilding.ToString() + "&")
   + (!SquareMeterOccupiedLand.HasValue ? "" : "SquareMeterOccupiedLand=" + SquareMeterOccupiedLand.ToString() + "&")
   + (!SquareMeterOccupiedBuilding.HasValue ? "" : "SquareMeterOccupiedBuilding=" + SquareMeterOccupiedBuilding.ToString() + "&")
   + (!AddressStreetValuationFK.HasValue ? "" : withParents ? "AddressStreetValuationAddressStreetValuationFK = {" + AddressStreetValuationAddressStreetValuationFK.ToStringUrlParameters(withParents) + "}&" : "AddressStreetValuationFK=" + AddressStreetValuationFK.ToString() + "&")
   + (!PropertyUsageFK.HasValue ? "" : withParents ? "PropertyUsagePropertyUsageFK = {" + PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + "}&" : "PropertyUsageFK=" + PropertyUsageFK.ToString() + "&")
   + (!BilledPropertyValuationFK.HasValue ? "" : withParents ? "BilledPropertyValuationBilledPropertyValuationFK = {" + BilledPropertyValuationBilledPropertyValuationFK.ToStringUrlParameters(withParents) + "}&" : "BilledPropertyValuationFK=" + BilledPropertyValuationFK.ToString() + "&")
   + (!BillItemDiscountFK.HasValue ? "" : withParents ? "BillItemDiscountBillItemDiscountFK = {" + BillItemDiscountBillItemDiscountFK.ToStringUrlParameters(withParents) + "}&" : "BillItemDiscountFK=" + BillItemDiscountFK.ToString() + "&")
   + (!ValuationDate.HasValue ? "" : "ValuationDate=" + ValuationDate.ToString() + "&")
   + (!BillingOfficerFK.HasValue ? "" : withParents ? "DeploymentBillingOfficerFK = {" + DeploymentBillingOfficerFK.ToStringUrlParameters(withParents) + "}&" : "BillingOfficerFK=" + BillingOfficerFK.ToString() + "&")
   + ("IsAdhocBill="
   + IsAdhocBill.ToString()
   + "&")
   + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
   + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
   + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
   + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
   + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
   + ("IsDeleted="
   + IsDeleted.ToString()
   + "&")
   + ("SysRowVersion="
   + SysRowVersion.ToString()
   + "&")
   + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
   + (!ParentFK.HasValue ? "" : withParents ? "BillHeaderParentFK = {" + BillHeaderParentFK.ToStringUrlParameters(withParents) + "}&" : "ParentFK=" + ParentFK.ToString() + "&")
   + (!BillerFK.HasValue ? "" : withParents ? "CustomerBillerFK = {" + CustomerBillerFK.ToStringUrlParameters(withParents) + "}&" : "BillerFK=" + BillerFK.ToString() + "&")
   + (string.IsNullOrEmpty(PaymentRef) ? "" : "PaymentRef=" + PaymentRef + "&")
   + (!BillPeriodStart.HasValue ? "" : "BillPeriodStart=" + BillPeriodStart.ToString() + "&")
   + (!BillPeriodEnd.HasValue ? "" : "BillPeriodEnd=" + BillPeriodEnd.ToString() + "&")
   + (!BilledMeterClassFK.HasValue ? "" : withParents ? "BilledMeterClassBilledMeterClassFK = {" + BilledMeterClassBilledMeterClassFK.ToStringUrlParameters(withParents) + "}&" : "BilledMeterClassFK=" + BilledMeterClassFK.ToString() + "&")
   + (!BilledMeterFK.HasValue ? "" : withParents ? "BilledMeterBilledMeterFK = {" + BilledMeterBilledMeterFK.ToStringUrlParameters(withParents) + "}" : "BilledMeterFK=" + BilledMeterFK.ToString() + "&")
   + ""
   + "";
        }
        /// <summary>
        /// Removes "?" and every "&amp;", so the pairs run together with no separator: EntryID 7
        /// and BillMonth 3 yield "EntryID=7BillMonth=3DateBillGenerated=...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Every child-collection method below has the same shape. It appends " and &lt;column&gt;
        /// = EntryID" to sqlFilter and hands the text to the matching DTO call. So sqlFilter must
        /// be a condition that can be followed by "and"; the default "" leaves the text starting
        /// with " and". None of them awaits, so the call runs to completion before the returned
        /// task is handed back.
        /// </summary>
        public virtual async Task<ICollection<BankDeposit>> BankDepositBillHeaderFKs(string sqlFilter = "")
        {
            // Example: sqlFilter "Amount > 0" on EntryID 7 yields "Amount > 0 and BillHeaderFK =
            // 7".
            ICollection<BankDeposit> BankDepositBillHeaderFKx = DTO.BankDeposit_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return BankDepositBillHeaderFKx;
        }

        /// <summary>
        /// Bank payments whose BillHeaderFK is this bill's EntryID.
        /// </summary>
        public virtual async Task<ICollection<BankPayment>> BankPaymentBillHeaderFKs(string sqlFilter = "")
        {
            ICollection<BankPayment> BankPaymentBillHeaderFKx = DTO.BankPayment_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return BankPaymentBillHeaderFKx;
        }

        /// <summary>
        /// Bank transactions whose BillHeaderFK is this bill's EntryID.
        /// </summary>
        public virtual async Task<ICollection<BankTransaction>> BankTransactionBillHeaderFKs(string sqlFilter = "")
        {
            ICollection<BankTransaction> BankTransactionBillHeaderFKx = DTO.BankTransaction_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return BankTransactionBillHeaderFKx;
        }

        /// <summary>
        /// Delivery records whose BillHeaderFK is this bill's EntryID.
        /// </summary>
        public virtual async Task<ICollection<BillDelivery>> BillDeliveryBillHeaderFKs(string sqlFilter = "")
        {
            ICollection<BillDelivery> BillDeliveryBillHeaderFKx = DTO.BillDelivery_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return BillDeliveryBillHeaderFKx;
        }

        /// <summary>
        /// Detail lines whose BillHeaderFK is this bill's EntryID.
        /// </summary>
        public virtual async Task<ICollection<BillDetails>> BillDetailsBillHeaderFKs(string sqlFilter = "")
        {
            ICollection<BillDetails> BillDetailsBillHeaderFKx = DTO.BillDetails_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return BillDetailsBillHeaderFKx;
        }

        /// <summary>
        /// Unlike its neighbours this method filters on ParentFK, so it returns the bills that name
        /// this one as their parent, the inverse of BillHeaderParentFK.
        /// </summary>
        public virtual async Task<ICollection<BillHeader>> BillHeaderParentFKs(string sqlFilter = "")
        {
            ICollection<BillHeader> BillHeaderParentFKx = DTO.BillHeader_X(sqlFilter + " and ParentFK = " + this.EntryID.ToString());
            return BillHeaderParentFKx;
        }

        /// <summary>
        /// Payment instructions whose BillHeaderFK is this bill's EntryID.
        /// </summary>
        public virtual async Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionBillHeaderFKs(string sqlFilter = "")
        {
            ICollection<BillPaymentInstruction> BillPaymentInstructionBillHeaderFKx = DTO.BillPaymentInstruction_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return BillPaymentInstructionBillHeaderFKx;
        }

        /// <summary>
        /// Project billing rows whose BillHeaderFK is this bill's EntryID.
        /// </summary>
        public virtual async Task<ICollection<ProjectBilling>> ProjectBillingBillHeaderFKs(string sqlFilter = "")
        {
            ICollection<ProjectBilling> ProjectBillingBillHeaderFKx = DTO.ProjectBilling_X(sqlFilter + " and BillHeaderFK = " + this.EntryID.ToString());
            return ProjectBillingBillHeaderFKx;
        }


        /// <summary>
        /// Every navigation property below follows one pattern. It returns null when the key is
        /// absent. Otherwise it returns the cache, or on the first read it runs "SELECT * FROM
        /// tb&lt;Type&gt; WHERE EntryID = &lt;key&gt;", takes the first row or null, and stores it.
        /// The ForeignKey and InverseProperty attributes name the key column and the collection on
        /// the other side.
        /// </summary>
        [InverseProperty("BillHeaderCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK < 1 ? null : (CacheCustomerCustomerFK ?? (CacheCustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Nullable key: HasValue is the only test, so a stored 0 still triggers a query for
        /// EntryID 0.
        /// </summary>
        [ForeignKey("BillGroupFK")]
        [InverseProperty("BillHeaderBillGroupFKs")]
        public virtual BillGroup BillGroupBillGroupFK { get { return !BillGroupFK.HasValue ? null : (CacheBillGroupBillGroupFK ?? (CacheBillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + BillGroupFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// The meter reached through BillMeterFK; BilledMeterBilledMeterFK below is a separate key
        /// and type.
        /// </summary>
        [ForeignKey("BillMeterFK")]
        [InverseProperty("BillHeaderBillMeterFKs")]
        public virtual BillMeter BillMeterBillMeterFK { get { return !BillMeterFK.HasValue ? null : (CacheBillMeterBillMeterFK ?? (CacheBillMeterBillMeterFK = DTO.BillMeter_X("SELECT * FROM tbBillMeter WHERE EntryID = " + BillMeterFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Same lazy fetch and cache as CustomerCustomerFK, keyed by AddressLocationFK.
        /// </summary>
        [InverseProperty("BillHeaderAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK { get { return !AddressLocationFK.HasValue ? null : (CacheAddressLocationAddressLocationFK ?? (CacheAddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Customer class as billed, read lazily from tbBilledCustomerClass.
        /// </summary>
        [ForeignKey("BilledCustomerClassFK")]
        [InverseProperty("BillHeaderBilledCustomerClassFKs")]
        public virtual BilledCustomerClass BilledCustomerClassBilledCustomerClassFK { get { return !BilledCustomerClassFK.HasValue ? null : (CacheBilledCustomerClassBilledCustomerClassFK ?? (CacheBilledCustomerClassBilledCustomerClassFK = DTO.BilledCustomerClass_X("SELECT * FROM tbBilledCustomerClass WHERE EntryID = " + BilledCustomerClassFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Property class as billed, read lazily from tbBilledPropertyClass.
        /// </summary>
        [ForeignKey("BilledPropertyClassFK")]
        [InverseProperty("BillHeaderBilledPropertyClassFKs")]
        public virtual BilledPropertyClass BilledPropertyClassBilledPropertyClassFK { get { return !BilledPropertyClassFK.HasValue ? null : (CacheBilledPropertyClassBilledPropertyClassFK ?? (CacheBilledPropertyClassBilledPropertyClassFK = DTO.BilledPropertyClass_X("SELECT * FROM tbBilledPropertyClass WHERE EntryID = " + BilledPropertyClassFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Vehicle class as billed, read lazily from tbBilledVehicleClass.
        /// </summary>
        [InverseProperty("BillHeaderBilledVehicleClassFKs")]
        [ForeignKey("BilledVehicleClassFK")]
        public virtual BilledVehicleClass BilledVehicleClassBilledVehicleClassFK { get { return !BilledVehicleClassFK.HasValue ? null : (CacheBilledVehicleClassBilledVehicleClassFK ?? (CacheBilledVehicleClassBilledVehicleClassFK = DTO.BilledVehicleClass_X("SELECT * FROM tbBilledVehicleClass WHERE EntryID = " + BilledVehicleClassFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Billed property row, read lazily from tbBilledProperty.
        /// </summary>
        [ForeignKey("BilledPropertyFK")]
        [InverseProperty("BillHeaderBilledPropertyFKs")]
        public virtual BilledProperty BilledPropertyBilledPropertyFK { get { return !BilledPropertyFK.HasValue ? null : (CacheBilledPropertyBilledPropertyFK ?? (CacheBilledPropertyBilledPropertyFK = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE EntryID = " + BilledPropertyFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Billed vehicle row, read lazily from tbBilledVehicle.
        /// </summary>
        [ForeignKey("BilledVehicleFK")]
        [InverseProperty("BillHeaderBilledVehicleFKs")]
        public virtual BilledVehicle BilledVehicleBilledVehicleFK { get { return !BilledVehicleFK.HasValue ? null : (CacheBilledVehicleBilledVehicleFK ?? (CacheBilledVehicleBilledVehicleFK = DTO.BilledVehicle_X("SELECT * FROM tbBilledVehicle WHERE EntryID = " + BilledVehicleFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Billed customer row, distinct from CustomerCustomerFK and CustomerBillerFK, read lazily
        /// from tbBilledCustomer.
        /// </summary>
        [InverseProperty("BillHeaderBilledCustomerFKs")]
        [ForeignKey("BilledCustomerFK")]
        public virtual BilledCustomer BilledCustomerBilledCustomerFK { get { return !BilledCustomerFK.HasValue ? null : (CacheBilledCustomerBilledCustomerFK ?? (CacheBilledCustomerBilledCustomerFK = DTO.BilledCustomer_X("SELECT * FROM tbBilledCustomer WHERE EntryID = " + BilledCustomerFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Street valuation row, read lazily from tbAddressStreetValuation.
        /// </summary>
        [InverseProperty("BillHeaderAddressStreetValuationFKs")]
        [ForeignKey("AddressStreetValuationFK")]
        public virtual AddressStreetValuation AddressStreetValuationAddressStreetValuationFK { get { return !AddressStreetValuationFK.HasValue ? null : (CacheAddressStreetValuationAddressStreetValuationFK ?? (CacheAddressStreetValuationAddressStreetValuationFK = DTO.AddressStreetValuation_X("SELECT * FROM tbAddressStreetValuation WHERE EntryID = " + AddressStreetValuationFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Property usage row, read lazily from tbPropertyUsage.
        /// </summary>
        [InverseProperty("BillHeaderPropertyUsageFKs")]
        [ForeignKey("PropertyUsageFK")]
        public virtual PropertyUsage PropertyUsagePropertyUsageFK { get { return !PropertyUsageFK.HasValue ? null : (CachePropertyUsagePropertyUsageFK ?? (CachePropertyUsagePropertyUsageFK = DTO.PropertyUsage_X("SELECT * FROM tbPropertyUsage WHERE EntryID = " + PropertyUsageFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Property valuation row, read lazily from tbBilledPropertyValuation.
        /// </summary>
        [InverseProperty("BillHeaderBilledPropertyValuationFKs")]
        [ForeignKey("BilledPropertyValuationFK")]
        public virtual BilledPropertyValuation BilledPropertyValuationBilledPropertyValuationFK { get { return !BilledPropertyValuationFK.HasValue ? null : (CacheBilledPropertyValuationBilledPropertyValuationFK ?? (CacheBilledPropertyValuationBilledPropertyValuationFK = DTO.BilledPropertyValuation_X("SELECT * FROM tbBilledPropertyValuation WHERE EntryID = " + BilledPropertyValuationFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Discount row, read lazily from tbBillItemDiscount.
        /// </summary>
        [InverseProperty("BillHeaderBillItemDiscountFKs")]
        [ForeignKey("BillItemDiscountFK")]
        public virtual BillItemDiscount BillItemDiscountBillItemDiscountFK { get { return !BillItemDiscountFK.HasValue ? null : (CacheBillItemDiscountBillItemDiscountFK ?? (CacheBillItemDiscountBillItemDiscountFK = DTO.BillItemDiscount_X("SELECT * FROM tbBillItemDiscount WHERE EntryID = " + BillItemDiscountFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// The property name does not follow the column name: BillingOfficerFK is looked up in
        /// tbDeployment, and the text builder labels the nested parent DeploymentBillingOfficerFK.
        /// </summary>
        [ForeignKey("BillingOfficerFK")]
        [InverseProperty("BillHeaderBillingOfficerFKs")]
        public virtual Deployment DeploymentBillingOfficerFK { get { return !BillingOfficerFK.HasValue ? null : (CacheDeploymentBillingOfficerFK ?? (CacheDeploymentBillingOfficerFK = DTO.Deployment_X("SELECT * FROM tbDeployment WHERE EntryID = " + BillingOfficerFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Reads from this class's own table, so a chain of parents is loaded one query per step.
        /// The withParents text walks the whole chain.
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("BillHeaderParentFKs")]
        public virtual BillHeader BillHeaderParentFK { get { return !ParentFK.HasValue ? null : (CacheBillHeaderParentFK ?? (CacheBillHeaderParentFK = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// A second Customer reference, with its own cache, so biller and customer are fetched
        /// separately even when both keys are equal.
        /// </summary>
        [ForeignKey("BillerFK")]
        [InverseProperty("BillHeaderBillerFKs")]
        public virtual Customer CustomerBillerFK { get { return !BillerFK.HasValue ? null : (CacheCustomerBillerFK ?? (CacheCustomerBillerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BillerFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Meter class as billed, read lazily from tbBilledMeterClass.
        /// </summary>
        [ForeignKey("BilledMeterClassFK")]
        [InverseProperty("BillHeaderBilledMeterClassFKs")]
        public virtual BilledMeterClass BilledMeterClassBilledMeterClassFK { get { return !BilledMeterClassFK.HasValue ? null : (CacheBilledMeterClassBilledMeterClassFK ?? (CacheBilledMeterClassBilledMeterClassFK = DTO.BilledMeterClass_X("SELECT * FROM tbBilledMeterClass WHERE EntryID = " + BilledMeterClassFK.ToString()).FirstOrDefault())); } }

        /// <summary>
        /// Last pair in the text builder; in its withParents branch the nested text is closed with
        /// "}" and no trailing "&amp;".
        /// </summary>
        [InverseProperty("BillHeaderBilledMeterFKs")]
        [ForeignKey("BilledMeterFK")]
        public virtual BilledMeter BilledMeterBilledMeterFK { get { return !BilledMeterFK.HasValue ? null : (CacheBilledMeterBilledMeterFK ?? (CacheBilledMeterBilledMeterFK = DTO.BilledMeter_X("SELECT * FROM tbBilledMeter WHERE EntryID = " + BilledMeterFK.ToString()).FirstOrDefault())); } }
        /// <summary>
        /// Prepares text for use between single quotes in the exec strings: null becomes an empty
        /// string and each quote is doubled, so "it's" becomes "it''s".
        /// </summary>
        private static string SqlLiteralText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Builds the paging call's text; nothing is executed here. The user id and session id come
        /// from the session store and are placed in quotes as they are, and only search goes
        /// through SqlLiteralText. Invariant culture keeps the page numbers free of group
        /// separators. Example: ALL("a'b", 2, 25) gives "exec dbo.udspGetRowAll '&lt;user&gt;',
        /// '&lt;session&gt;', 'a''b', 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + TorveNiaSP + ".udspGetRowAll '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlLiteralText(search) + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Same argument layout as ALL, with id in place of the page pair, for the procedure
        /// returning the first row.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + TorveNiaSP + ".udspGetRowFirst '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlLiteralText(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// As RowFirst, naming the procedure for the last row.
        /// </summary>
        public static string RowLast(int id, string search = "") { return "exec " + TorveNiaSP + ".udspGetRowLast '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlLiteralText(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// As RowFirst, naming the procedure for the row before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return "exec " + TorveNiaSP + ".udspGetRowPrevious '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlLiteralText(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// As RowFirst, naming the procedure for the row after id.
        /// </summary>
        public static string RowNext(int id, string search = "") { return "exec " + TorveNiaSP + ".udspGetRowNext '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlLiteralText(search) + "', " + id.ToString(CultureInfo.InvariantCulture); }
    }
}
