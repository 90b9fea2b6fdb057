/*
 * Adds lazily loaded parent rows and text serializations to a charge record. Each navigation
 * property runs a SELECT only when its foreign key is 1 or more, and keeps the first row in a
 * backing field so that later reads skip the query. ToStringUrlParameters writes every column as a
 * query string. ToString, ToStringJson and ToStringUrl are built from it by swapping or stripping
 * separators. With withParents true, serializing calls each parent's own ToStringUrlParameters,
 * which loads those parents from the database.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class ShipmentItemsCharge
    {


        /// <summary>
        /// A ShipmentItemsFK of 0 or less gives null without a query; otherwise the first matching
        /// row is returned, or null when none matches.
        /// </summary>
        [InverseProperty("ShipmentItemsChargeShipmentItemsFKs")]
        [ForeignKey("ShipmentItemsFK")]
        public virtual ShipmentItem ShipmentItemsShipmentItemsFK { get { return (ShipmentItemsFK >= 1) ? _ShipmentItemsShipmentItemsFK ?? (_ShipmentItemsShipmentItemsFK = DTO.ShipmentItem_X("SELECT * FROM tbShipmentItems WHERE tbShipmentItems.EntryID=" + ShipmentItemsFK.ToString()).FirstOrDefault()) : null; } }

        /// <summary>
        /// Same lazy pattern as above, keyed on ChargeTypeFK.
        /// </summary>
        [InverseProperty("ShipmentItemsChargeChargeTypeFKs")]
        [ForeignKey("ChargeTypeFK")]
        public virtual ChargeType ChargeTypeChargeTypeFK { get { return (ChargeTypeFK >= 1) ? _ChargeTypeChargeTypeFK ?? (_ChargeTypeChargeTypeFK = DTO.ChargeType_X("SELECT * FROM tbChargeType WHERE tbChargeType.EntryID=" + ChargeTypeFK.ToString()).FirstOrDefault()) : null; } }

        /// <summary>
        /// Same lazy pattern, keyed on CurrencyFK.
        /// </summary>
        [InverseProperty("ShipmentItemsChargeCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK { get { return (CurrencyFK >= 1) ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null; } }

        /// <summary>
        /// Same lazy pattern, keyed on BillDetailsFK.
        /// </summary>
        [InverseProperty("ShipmentItemsChargeBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetail BillDetailsBillDetailsFK { get { return (BillDetailsFK >= 1) ? _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetail_X("SELECT * FROM tbBillDetails WHERE tbBillDetails.EntryID=" + BillDetailsFK.ToString()).FirstOrDefault()) : null; } }

        /// <summary>
        /// Fixed metadata; _SelectSQL reads all columns of the table named by _TableName.
        /// </summary>
        public string _ModelName { get { return "Charge"; } }
        public string _TableName { get { return "tbShipmentItemsCharges"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbShipmentItemsCharges"; } }




        public override string ToString()
        {
            // The leading ? is dropped, & becomes § and = becomes ¶, so "?EntryID=5&..." turns
            // into "EntryID¶5§...".
            return ToStringUrlParameters().Replace("&", "§").Replace("=", "¶").Replace("?", "");
        }

        public string ToStringJson(Boolean withParents = true)
        {
            // Here withParents defaults to true, so parent rows are loaded and nested. Percent
            // signs become _g_ and both quote marks are removed.
            return ToStringUrlParameters(withParents).Replace("&", "§").Replace("=", "¶").Replace("?", "").Replace("%", "_g_").Replace("'", "").Replace("\"", "");
        }

        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // An EntryID below 1 is written as -1. A foreign key of 1 or more writes its key with
            // an empty value, then either the nested parent or an underscored copy. For example,
            // ShipmentItemsFK 7 without parents gives
            // "&ShipmentItemsFK=&_ShipmentItemsFK=7&&ChargeTypeFK=".
            return
                "?" +
                    "EntryID=" + ((EntryID < 1) ? "-1" : EntryID.ToString()) +
                    "&ShipmentItemsFK=" + ((ShipmentItemsFK < 1) ? "" : withParents ? "&ShipmentItemsShipmentItemsFK=" + ShipmentItemsShipmentItemsFK.ToStringUrlParameters(withParents) + "&" : "&_ShipmentItemsFK=" + ShipmentItemsFK.ToString() + "&") +
                    "&ChargeTypeFK=" + ((ChargeTypeFK < 1) ? "" : withParents ? "&ChargeTypeChargeTypeFK=" + ChargeTypeChargeTypeFK.ToStringUrlParameters(withParents) + "&" : "&_ChargeTypeFK=" + ChargeTypeFK.ToString() + "&") +
                    "&ChargeAmount=" + ChargeAmount.ToString() +
                    "&CurrencyFK=" + ((CurrencyFK < 1) ? "" : withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "&_CurrencyFK=" + CurrencyFK.ToString() + "&") +
                    "&DueDate=" + ((DueDate == null) ? "" : DueDate.ToString()) +
                    "&BillDetailsFK=" + ((BillDetailsFK < 1) ? "" : withParents ? "&BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "&_BillDetailsFK=" + BillDetailsFK.ToString() + "&") +
                    "&CreatedBy=" + ((CreatedBy == null) ? "" : CreatedBy.ToString()) +
                    "&CreatedOn=" + ((CreatedOn == null) ? "" : CreatedOn.ToString()) +
                    "&UpdatedBy=" + ((UpdatedBy == null) ? "" : UpdatedBy.ToString()) +
                    "&UpdatedOn=" + ((UpdatedOn == null) ? "" : UpdatedOn.ToString()) +
                    "&Guid=" + Guid.ToString() +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysVersion=" + SysRowVersion.ToString() +
                    "&SysRow=" + ((SysRef == null) ? "" : SysRef) +
                    "&";
        }


        public string ToStringUrl()
        {
            // Only ? and & are removed and = is kept, so fields run together, as in
            // "EntryID=5ShipmentItemsFK=...".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Serialized under the key SysRow, with an empty value when null.
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Serialized under the key SysVersion, not its own name.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
