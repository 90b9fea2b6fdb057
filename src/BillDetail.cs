/*
 * Exposes a bill detail row's parent Bill and ServiceFee as lazy read-only properties, and returns
 * the shipment item charges and documents that point back to it by EntryID. Each parent getter
 * queries once and keeps the result in its public underscore-prefixed property, so a value
 * assigned there ahead of time is returned without a query.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public  partial class BillDetail
    {
		
		
		[InverseProperty("BillDetailBillDetailFKs")]
        [ForeignKey("BillFK")]
        public virtual Bill BillBillFK { get {return ( BillFK >= 1) ? _BillBillFK ?? (_BillBillFK = DTO.Bill_X("tbBill.EntryID=" + BillFK.ToString()).FirstOrDefault()) : null;} }
		
		
		
		[InverseProperty("BillDetailServiceFeeFKs")]
        [ForeignKey("ServiceFeeFK")]
        public virtual ServiceFee ServiceFeeServiceFeeFK { get {return ( ServiceFeeFK >= 1) ? _ServiceFeeServiceFeeFK ?? (_ServiceFeeServiceFeeFK = DTO.ServiceFee_X("tbServiceFee.EntryID=" + ServiceFeeFK.ToString()).FirstOrDefault()) : null;} }
		
		
		
		

        public IEnumerable<ShipmentItemsCharges> ShipmentItemsCharges_X()
        {
            return DTO.ShipmentItemsCharges_X("SELECT * FROM tbShipmentItemsCharges WHERE tbShipmentItemsCharges.BillDetailsFK=" + EntryID.ToString());
        }
		
        public IEnumerable<Document> Document_X()
        {
            return DTO.Document_X("tbDocument.BillDetailsFK=" + EntryID.ToString());
        }
		
        public int BillFK { get; set; }
        public int EntryID { get; set; }
        public int ServiceFeeFK { get; set; }
        public Bill _BillBillFK { get; set; }
        public ServiceFee _ServiceFeeServiceFeeFK { get; set; }
    }
}
