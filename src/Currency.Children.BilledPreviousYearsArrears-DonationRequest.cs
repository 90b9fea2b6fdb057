/*
 * Adds methods to the partial Currency class that fetch collections of related records for this
 * currency. Each one builds a condition text from " EntryID = " and this instance's EntryID, can
 * add a condition from the caller, and awaits the DTO method of the same name with that text. Most
 * methods first pass the caller's text to CRUD.IsFilterCondition and then put " AND " in front of
 * it. CourierChargesPremium and CourtFilingType skip both steps. The methods share no state apart
 * from EntryID, so they can be called in any order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbCurrency", Schema = "dbo")]
    public partial class Currency
    {
        /// <summary>
        /// MemberID holds an extra condition, not an id. The default empty string leaves only the
        /// EntryID condition.
        /// </summary>
        public async Task<ICollection<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string MemberID = "")
        {
            // The check runs on the caller's text before anything is added to it. If the text is
            // rejected, a plain Exception is thrown and no DTO call is made.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            // The text is trimmed and lowercased only for this test; the stored value keeps its
            // original spacing. Text that already starts with "and " is kept as it is, and the
            // test needs the space after "and". Blank text is also left alone.
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            // Example: with EntryID 7 and MemberID "Status = 1", the prefix makes it " AND Status
            // = 1". The text passed on is then " EntryID = 7  AND Status = 1 ".
            var dataset = await DTO.BilledPreviousYearsArrears($" EntryID = {EntryID.ToString()} {MemberID} ");
            return dataset;
        }
        /// <summary>
        /// This has the same shape as BilledPreviousYearsArrears, but the template has no space
        /// before MemberID. The separating space comes from the " AND " prefix.
        /// </summary>
        public async Task<ICollection<BilledPropertyItem>> BilledPropertyItem(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            // With an empty MemberID this passes " EntryID = 7 " for a currency whose EntryID is
            // 7.
            var dataset = await DTO.BilledPropertyItem($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<BilledStockItem>> BilledStockItem(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.BilledStockItem($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<BilledVehicleItem>> BilledVehicleItem(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.BilledVehicleItem($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<BillItem>> BillItem(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.BillItem($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        /// <summary>
        /// This is the same checked pattern, used only to choose the CollectionType records.
        /// </summary>
        public async Task<ICollection<CollectionType>> CollectionType(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.CollectionType($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<Contract>> Contract(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.Contract($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<CorporateFinancialDetails>> CorporateFinancialDetails(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.CorporateFinancialDetails($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<CorporateStaffing>> CorporateStaffing(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.CorporateStaffing($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<CourierCharges>> CourierCharges(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.CourierCharges($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<CourierChargesPremium>> CourierChargesPremium(string MemberID = "")
        {
            // Here MemberID is added exactly as given, with no check and no prefix. An extra
            // condition must therefore bring its own AND.
            return await DTO.CourierChargesPremium($" EntryID = {EntryID.ToString()} {MemberID} ");
        }
        public async Task<ICollection<CourtFilingType>> CourtFilingType(string MemberID = "")
        {
            // This works the same as CourierChargesPremium: the caller's text goes straight into
            // the condition without being checked.
            return await DTO.CourtFilingType($" EntryID = {EntryID.ToString()} {MemberID} ");
        }
        /// <summary>
        /// From here on, the methods go back to checking and prefixing the condition before calling
        /// the DTO.
        /// </summary>
        public async Task<ICollection<CustomerBankAccount>> CustomerBankAccount(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.CustomerBankAccount($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<CustomsDuty>> CustomsDuty(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.CustomsDuty($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        public async Task<ICollection<DirectLoanRequest>> DirectLoanRequest(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            var dataset = await DTO.DirectLoanRequest($" EntryID = {EntryID.ToString()}{MemberID} ");
            return dataset;
        }
        /// <summary>
        /// This is the last related collection in the class, built with the same check-then-prefix
        /// steps.
        /// </summary>
        public async Task<ICollection<DonationRequest>> DonationRequest(string MemberID = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(MemberID)) throw new Exception("Invalid filter");
            if ((MemberID.Trim() != "") && !MemberID.Trim().ToLower().StartsWith("and "))
                MemberID = " AND " + MemberID;
            // Like BilledPreviousYearsArrears, this template keeps a space between the id and
            // MemberID.
            var dataset = await DTO.DonationRequest($" EntryID = {EntryID.ToString()} {MemberID} ");
            return dataset;
        }
    }
}
