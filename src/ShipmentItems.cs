/*
 * Maps one row of tbShipmentItems to an object and loads the rows around it on demand. Methods
 * fetch child rows whose ShipmentItemsFK equals this EntryID. Properties read a parent row through
 * a DTO helper on first access and keep it in a private field. _SelectSQL gives the
 * table-qualified column list. ToStringUrlParameters renders the row as a quoted key/value string,
 * which ToString, ToStringUrl and ToStringJson flatten by removing braces and quotes. With
 * withParents set, each filled foreign key is replaced by the parent's own rendering, so rendering
 * triggers the lazy parent loads.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbShipmentItems", Schema="dbo")]
    public partial class ShipmentItems
    {
        /// <summary>
        /// Holds the parent that GoodsClassificationGoodsClassificationFK loads. The getter fills
        /// it once, and after that it does not read GoodsClassificationFK again, so a key changed
        /// after the first read still returns the earlier parent.
        /// </summary>
        private GoodsClassification _GoodsClassificationFK;

        /// <summary>
        /// Holds the parent loaded by AddressCountrySourceCountry. It follows the same fill-once
        /// rule as the other parent fields.
        /// </summary>
        private AddressCountry _SourceCountry;

        private Customer _CustomerSeller;

        private Currency _InitialCurrencyFK;

        private Currency _PurchaseCurrencyFK;

        public string _ModelName => "ShipmentItems";

        public string _TableName => "tbShipmentItems";

        /// <summary>
        /// TalviniaItems
        /// </summary>
        public virtual async Task<ICollection<TalviniaItems>> TalviniaItemsShipmentItemsFKs(string sqlFilter = "")
        {
            // sqlFilter is appended straight after the key with no separator, so it must carry its
            // own leading space and clause. For example, EntryID 7 with " AND IsDeleted = 0" gives
            // "... WHERE ShipmentItemsFK = 7 AND IsDeleted = 0". An empty filter returns every
            // child row.
            return await DTO.TalviniaItems("SELECT * FROM tbTalviniaItems WHERE ShipmentItemsFK = " + EntryID + sqlFilter);
        }

        /// <summary>
        /// ItemShipment
        /// </summary>
        public virtual async Task<ICollection<ItemShipment>> ItemShipmentShipmentItemsFKs(string sqlFilter = "")
        {
            // Uses the same key-plus-appended-filter query as the other child lookups.
            return await DTO.ItemShipment("SELECT * FROM tbItemShipment WHERE ShipmentItemsFK = " + EntryID + sqlFilter);
        }

        /// <summary>
        /// ShipmentItemsAttachment
        /// </summary>
        public virtual async Task<ICollection<ShipmentItemsAttachment>> ShipmentItemsAttachmentShipmentItemsFKs(string sqlFilter = "")
        {
            // Returns attachment rows linked by ShipmentItemsFK, and sqlFilter follows the same
            // appending rule.
            return await DTO.ShipmentItemsAttachment("SELECT * FROM tbShipmentItemsAttachment WHERE ShipmentItemsFK = " + EntryID + sqlFilter);
        }

        /// <summary>
        /// ShipmentItemsCharges
        /// </summary>
        public virtual async Task<ICollection<ShipmentItemsCharges>> ShipmentItemsChargesShipmentItemsFKs(string sqlFilter = "")
        {
            // Returns charge rows linked by ShipmentItemsFK, and sqlFilter follows the same
            // appending rule.
            return await DTO.ShipmentItemsCharges("SELECT * FROM tbShipmentItemsCharges WHERE ShipmentItemsFK = " + EntryID + sqlFilter);
        }

        /// <summary>
        /// GoodsClassification (GoodsClassificationFK), Parent
        /// </summary>
        [ForeignKey("GoodsClassificationFK"), InverseProperty("ShipmentItemsGoodsClassificationFKs")]
        public virtual GoodsClassification GoodsClassificationGoodsClassificationFK
        {
            get
            {
                // GoodsClassificationFK is a plain int, so "no parent" means a value below 1, not
                // null. A value of 0 returns null without a query. With key 5, the first read
                // queries EntryID 5 and stores the first row. If no row matches, null is stored,
                // and the ?? makes every later read query again.
                return GoodsClassificationFK >= 1 ? (this._GoodsClassificationFK ?? (this._GoodsClassificationFK = DTO.GoodsClassification_X("SELECT * FROM tbGoodsClassification WHERE EntryID = " + this.GoodsClassificationFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// AddressCountry (SourceCountry), Parent
        /// </summary>
        [ForeignKey("SourceCountry"), InverseProperty("ShipmentItemsSourceCountrys")]
        public virtual AddressCountry AddressCountrySourceCountry
        {
            get
            {
                // This key is nullable, so only HasValue decides whether a query runs. A stored
                // value of 0 still queries the database.
                return SourceCountry.HasValue ? (this._SourceCountry ?? (this._SourceCountry = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + this.SourceCountry).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Customer (Seller), Parent
        /// </summary>
        [ForeignKey("Seller"), InverseProperty("ShipmentItemsSellers")]
        public virtual Customer CustomerSeller
        {
            get
            {
                // Loads the seller from tbCustomer using the same lazy, fill-once pattern.
                return Seller.HasValue ? (this._CustomerSeller ?? (this._CustomerSeller = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.Seller).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Currency (InitialCurrencyFK), Parent
        /// </summary>
        [ForeignKey("InitialCurrencyFK"), InverseProperty("ShipmentItemsInitialCurrencyFKs")]
        public virtual Currency CurrencyInitialCurrencyFK
        {
            get
            {
                // Has its own cache, separate from the purchase currency. If both keys hold the
                // same id, that currency is loaded twice.
                return InitialCurrencyFK.HasValue ? (this._InitialCurrencyFK ?? (this._InitialCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.InitialCurrencyFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Currency (PurchaseCurrencyFK), Parent
        /// </summary>
        [ForeignKey("PurchaseCurrencyFK"), InverseProperty("ShipmentItemsPurchaseCurrencyFKs")]
        public virtual Currency CurrencyPurchaseCurrencyFK
        {
            get
            {
                // Queries tbCurrency like the initial currency does but fills _PurchaseCurrencyFK.
                return PurchaseCurrencyFK.HasValue ? (this._PurchaseCurrencyFK ?? (this._PurchaseCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.PurchaseCurrencyFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Each column is prefixed with the table name, and the table is aliased to its own name.
        /// Callers can therefore append joins or WHERE clauses that refer to tbShipmentItems.Column
        /// without ambiguity. The \r\n breaks only format the text.
        /// </summary>
        public string _SelectSQL => "SELECT " + this._TableName + ".EntryID,\r\n " + this._TableName + ".ItemDescription,\r\n " + this._TableName + ".ShipmentFK,\r\n " + this._TableName + ".DateManufactured,\r\n " + this._TableName + ".DatePurchased,\r\n " + this._TableName + ".ManufacturingCode,\r\n " + this._TableName + ".SourceCountry,\r\n " + this._TableName + ".Seller,\r\n " + this._TableName + ".InitialCost,\r\n " + this._TableName + ".InitialCurrencyFK,\r\n " + this._TableName + ".PurchaseCost,\r\n " + this._TableName + ".PurchaseCurrencyFK,\r\n " + this._TableName + ".CreatedBy,\r\n " + this._TableName + ".CreatedOn,\r\n " + this._TableName + ".UpdatedBy,\r\n " + this._TableName + ".UpdatedOn,\r\n " + this._TableName + ".IsDeleted,\r\n " + this._TableName + ".SysRowVersion,\r\n " + this._TableName + ".SysRef\r\nFROM " + this._TableName + " " + this._TableName;

        public override string ToString()
        {
            // Uses the default withParents of false, so no parent rows are loaded. For example, it
            // yields "EntryID:7,ItemDescription:Box,..." with all braces and quotes removed.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so every filled foreign key loads its parent. The
            // parent's rendering loses its braces too and ends up flattened into this one string.
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"", "").Replace("/Date(", "new Date(").Replace(@")/", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 and empty strings render as null, while an unset foreign key renders
            // as an empty quoted string. Dates and decimals use the current culture's ToString.
            // When withParents is true, the matching parent row must exist, because its rendering
            // is called directly on the loaded object.
            return "{"
                   + "\"EntryID\":" + (this.EntryID >= 1 ? "\"" + this.EntryID.ToString() + "\"" : "null")
                   + ",\"ItemDescription\":" + (string.IsNullOrEmpty(this.ItemDescription) ? "null" : "\"" + this.ItemDescription + "\"")
                   + ",\"GoodsClassificationFK\":" + (this.GoodsClassificationFK < 1 ? "\"\"" : withParents ? this.GoodsClassificationGoodsClassificationFK.ToStringUrlParameters(withParents) : '"' + this.GoodsClassificationFK.ToString() + '"')
                   + ",\"DateManufactured\":" + (!this.DateManufactured.HasValue ? "null" : "\"" + this.DateManufactured.ToString() + "\"")
                   + ",\"DatePurchased\":" + (!this.DatePurchased.HasValue ? "null" : "\"" + this.DatePurchased.ToString() + "\"")
                   + ",\"ManufacturingCode\":" + (string.IsNullOrEmpty(this.ManufacturingCode) ? "null" : "\"" + this.ManufacturingCode + "\"")
                   + ",\"SourceCountry\":" + (!this.SourceCountry.HasValue ? "\"\"" : withParents ? this.AddressCountrySourceCountry.ToStringUrlParameters(withParents) : '"' + this.SourceCountry.ToString() + '"')
                   + ",\"Seller\":" + (!this.Seller.HasValue ? "\"\"" : withParents ? this.CustomerSeller.ToStringUrlParameters(withParents) : '"' + this.Seller.ToString() + '"')
                   + ",\"InitialCost\":" + (!this.InitialCost.HasValue ? "null" : "\"" + this.InitialCost.ToString() + "\"")
                   + ",\"InitialCurrencyFK\":" + (!this.InitialCurrencyFK.HasValue ? "\"\"" : withParents ? this.CurrencyInitialCurrencyFK.ToStringUrlParameters(withParents) : '"' + this.InitialCurrencyFK.ToString() + '"')
                   + ",\"PurchaseCost\":" + (!this.PurchaseCost.HasValue ? "null" : "\"" + this.PurchaseCost.ToString() + "\"")
                   + ",\"PurchaseCurrencyFK\":" + (!this.PurchaseCurrencyFK.HasValue ? "\"\"" : withParents ? this.CurrencyPurchaseCurrencyFK.ToStringUrlParameters(withParents) : '"' + this.PurchaseCurrencyFK.ToString() + '"')
                   + ",\"CreatedBy\":" + (!this.CreatedBy.HasValue ? "null" : "\"" + this.CreatedBy.ToString() + "\"")
                   + ",\"CreatedOn\":" + (!this.CreatedOn.HasValue ? "null" : "\"" + this.CreatedOn.ToString() + "\"")
                   + ",\"UpdatedBy\":" + (!this.UpdatedBy.HasValue ? "null" : "\"" + this.UpdatedBy.ToString() + "\"")
                   + ",\"UpdatedOn\":" + (!this.UpdatedOn.HasValue ? "null" : "\"" + this.UpdatedOn.ToString() + "\"")
                   + ",\"IsDeleted\":\"" + this.IsDeleted.ToString() + "\""
                   + ",\"SysRowVersion\":\"" + this.SysRowVersion.ToString() + "\""
                   + ",\"SysRef\":" + (string.IsNullOrEmpty(this.SysRef) ? "null" : "\"" + this.SysRef + "\"")
                   + "}";
        }

        /// <summary>
        /// Produces the same flattened output as ToString, with parents not loaded.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateManufactured { get; set; }
        public DateTime? DatePurchased { get; set; }
        /// <summary>
        /// Values below 1 render as null in ToStringUrlParameters and mark a row not yet stored.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Non-nullable key, where 0 stands for no classification. This is why the parent getter
        /// tests "&gt;= 1".
        /// </summary>
        public int GoodsClassificationFK { get; set; }
        public decimal? InitialCost { get; set; }
        public int? InitialCurrencyFK { get; set; }
        public bool IsDeleted { get; set; }
        public string ItemDescription { get; set; }
        public string ManufacturingCode { get; set; }
        public decimal? PurchaseCost { get; set; }
        public int? PurchaseCurrencyFK { get; set; }
        public int? Seller { get; set; }
        public int? SourceCountry { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
