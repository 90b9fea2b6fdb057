/*
 * Adds to Currency a set of async fetchers, each returning the rows of one view whose CurrencyID
 * equals this currency's EntryID, newest UpdateDate first. Every method runs the same three steps:
 * CRUD.IsFilterCondition checks the caller's extra condition, a leading " and " is added when
 * needed, and the condition is spliced between the CurrencyID test and the Order by clause. The
 * finished SQL text goes to the matching DTO method, and its result is returned as is. EntryID is
 * read into every query, so it must hold this currency's ID before any call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class Currency
    {
        /// <summary>
        /// xtra is an extra SQL condition, empty for none. With EntryID 7 and xtra "Status = 1",
        /// the text sent is "Select * from vwRouteFare Where CurrencyID=7 and Status = 1 Order by
        /// UpdateDate Desc"; with xtra "" it ends "CurrencyID=7 Order by UpdateDate Desc".
        /// </summary>
        public async Task<ICollection<RouteFare>> GetRouteFare(string xtra)
        {
            // The check comes first, so a rejected condition throws before any SQL is built; xtra
            // must also be non-null by the time Trim is called on the next line.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            // The test ignores case and surrounding spaces but needs "and" followed by a space, so
            // "AND x = 1" is kept as written while "andx = 1" or "Brand = 1" gets " and " put in
            // front. A kept condition is spliced in untrimmed, so its own leading space is what
            // separates it from the CurrencyID value.
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
           // The extra condition has to sit between the CurrencyID test and Order by; appended
           // after the ordering it would leave text the query cannot parse.
           return  await DTO.RouteFare("Select * from vwRouteFare Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// Same steps as GetRouteFare, reading vwShipment.
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipment(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.Shipment("Select * from vwShipment Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// Same steps as GetRouteFare, reading vwShipmentItems.
        /// </summary>
        public async Task<ICollection<ShipmentItems>> GetShipmentItems(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.ShipmentItems("Select * from vwShipmentItems Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// Builds exactly the same query text as GetShipmentItems and returns the same element
        /// type.
        /// </summary>
        public async Task<ICollection<ShipmentItems>> GetShipmentItemsD(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.ShipmentItems("Select * from vwShipmentItems Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }
        /// <summary>
        /// Several views here are named differently from their types: vwShipmentItemsCharge,
        /// vwStampDuty, vwTaxAuditAssessment, vwTaxFilings and vwTaxFilingAssessment. A view name
        /// therefore cannot be derived from the type name, and renaming a type does not change the
        /// view it reads.
        /// </summary>
        public async Task<ICollection<ShipmentItemsCharges>> GetShipmentItemsCharges(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.ShipmentItemsCharges("Select * from vwShipmentItemsCharge Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<SparepartPrice>> GetSparepartPricing(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.SparepartPrice("Select * from vwSparepartPricing Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<StaffLoanDetail>> GetStaffLoanDetails(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.StaffLoanDetail("Select * from vwStaffLoanDetail Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<StaffLoanRepayment>> GetStaffLoanRepayments(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.StaffLoanRepayment("Select * from vwStaffLoanRepayment Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<StaffLoanRepmt>> GetStaffLoanRepmts(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.StaffLoanRepmt("Select * from vwStaffLoanRepmt Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<StaffLoanRequest>> GetStaffLoanRequest(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.StaffLoanRequest("Select * from vwStaffLoanRequest Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// Reads vwStampDuty, although the type and DTO method are named StampDutyPayments.
        /// </summary>
        public async Task<ICollection<StampDutyPayments>> GetStampDutyPayments(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.StampDutyPayments("Select * from vwStampDuty Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<SubscriptionPricing>> GetSubscriptionPricing(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.SubscriptionPricing("Select * from vwSubscriptionPricing Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<TaxAuditDetails>> GetTaxAuditDetails(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.TaxAuditDetails("Select * from vwTaxAuditDetails Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// Reads vwTaxAuditAssessment rather than a view named after TaxAuditProcessingAssessment.
        /// </summary>
        public async Task<ICollection<TaxAuditProcessingAssessment>> GetTaxAuditProcessingAssessment(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.TaxAuditProcessingAssessment("Select * from vwTaxAuditAssessment Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        public async Task<ICollection<TaxFilingDetails>> GetTaxFilingDetails(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.TaxFilingDetails("Select * from vwTaxFilingDetails Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// Reads vwTaxFilings, not vwTaxFilingPayments.
        /// </summary>
        public async Task<ICollection<TaxFilingPayments>> GetTaxFilingPayments(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.TaxFilingPayments("Select * from vwTaxFilings Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }

        /// <summary>
        /// The method name leaves out "Processing", but it returns TaxFilingProcessingAssessment
        /// rows read from vwTaxFilingAssessment.
        /// </summary>
        public async Task<ICollection<TaxFilingProcessingAssessment>> GetTaxFilingAssessment(string xtra)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(xtra)) throw new Exception("Invalid filter");
            if (xtra.Trim() != "" && !xtra.Trim().ToLower().StartsWith("and ")) { xtra = " and " + xtra; }
            return await DTO.TaxFilingProcessingAssessment("Select * from vwTaxFilingAssessment Where CurrencyID=" + this.EntryID.ToString() + xtra + " Order by UpdateDate Desc");
        }
    }
}
