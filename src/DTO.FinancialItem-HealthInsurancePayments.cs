/*
 * Each async method here takes a query string, awaits V with it, and passes the awaited result to
 * a synchronous overload of the same name, returning that overload's list as the task's result.
 * The steps always run in that order: the mapping call starts only after V's task finishes. Apart
 * from the query text, the methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The awaited result of V, not qry, selects the synchronous FinancialItem overload; a call
        /// with the string itself would bind back to this async method instead.
        /// </summary>
        public static async Task<List<FinancialItem>> FinancialItem(string qry)
        {
            // If V's task is still pending, this await hands control back to the caller, and the
            // lines below run only once the task finishes.
            var rdr = await V(qry);

            // The list is returned exactly as the overload gives it, so an empty or null result
            // reaches the caller unchanged.
            var resp = FinancialItem(rdr);
            return resp;
        }
        public static async Task<List<Frequency>> Frequency(string qry)
        {
            var rdr = await V(qry);

            var resp = Frequency(rdr);
            return resp;
        }
        public static async Task<List<FuelSupplier>> FuelSupplier(string qry)
        {
            var rdr = await V(qry);

            var resp = FuelSupplier(rdr);
            return resp;
        }
        public static async Task<List<FuelSupplierOutlet>> FuelSupplierOutlet(string qry)
        {
            var rdr = await V(qry);

            var resp = FuelSupplierOutlet(rdr);
            return resp;
        }
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(string qry)
        {
            var rdr = await V(qry);

            var resp = FuelVoucherAllocation(rdr);
            return resp;
        }
        public static async Task<List<FuelVoucherPrepayment>> FuelVoucherPrepayment(string qry)
        {
            var rdr = await V(qry);

            var resp = FuelVoucherPrepayment(rdr);
            return resp;
        }
        public static async Task<List<FuelVoucherUsage>> FuelVoucherUsage(string qry)
        {
            var rdr = await V(qry);

            var resp = FuelVoucherUsage(rdr);
            return resp;
        }
        /// <summary>
        /// The same two steps as FinancialItem; the methods differ only in which overload they call
        /// and which element type they return.
        /// </summary>
        public static async Task<List<GLChart>> GLChart(string qry)
        {
            var rdr = await V(qry);

            var resp = GLChart(rdr);
            return resp;
        }
        public static async Task<List<GLTrans>> GLTrans(string qry)
        {
            var rdr = await V(qry);

            var resp = GLTrans(rdr);
            return resp;
        }
        public static async Task<List<GLTransRecurring>> GLTransRecurring(string qry)
        {
            var rdr = await V(qry);

            var resp = GLTransRecurring(rdr);
            return resp;
        }
        public static async Task<List<GatePass>> GatePass(string qry)
        {
            var rdr = await V(qry);

            var resp = GatePass(rdr);
            return resp;
        }
        public static async Task<List<GoodsClassification>> GoodsClassification(string qry)
        {
            var rdr = await V(qry);

            var resp = GoodsClassification(rdr);
            return resp;
        }
        public static async Task<List<GoodsReceivedNotes>> GoodsReceivedNotes(string qry)
        {
            var rdr = await V(qry);

            var resp = GoodsReceivedNotes(rdr);
            return resp;
        }
        public static async Task<List<GroupMembers>> GroupMembers(string qry)
        {
            var rdr = await V(qry);

            var resp = GroupMembers(rdr);
            return resp;
        }
        public static async Task<List<HealthInsurance>> HealthInsurance(string qry)
        {
            var rdr = await V(qry);

            var resp = HealthInsurance(rdr);
            return resp;
        }
        /// <summary>
        /// A new entity follows this shape: an overload with the same name must accept V's result
        /// and return a matching list type, or the call below will not compile.
        /// </summary>
        public static async Task<List<HealthInsurancePayments>> HealthInsurancePayments(string qry)
        {
            var rdr = await V(qry);

            var resp = HealthInsurancePayments(rdr);
            return resp;
        }
    }
}
