using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


        /// <summary>
        /// Inside DTO each record type shares its name with a method. In type positions such as
        /// List&lt;StampDuty&gt; the name resolves to the type, and in call positions it resolves
        /// to the method group.
        /// </summary>
        #if REPEAT // built in DTO.StaffLoanRequest-StockSharesDividend.cs
        public async static Task<List<StampDuty>> StampDuty(string query)
        {
            // The null is always replaced before the return, so a normal completion never yields
            // this initial value.
            List<StampDuty> result = null;
            // The reader can only be handed on after this await completes. An exception raised
            // here skips the mapping and surfaces as a faulted task to the caller.
            SqlDataReader reader = await Utils.V(query);
            // This call takes the reader, so it binds to the same-named overload with a
            // SqlDataReader parameter rather than recursing into this string-based method. Every
            // wrapper below relies on that overload pairing.
            result = StampDuty(reader);
            return result;
        }
        #endif
        /// <summary>
        /// Same pattern as StampDuty: the query text goes to Utils.V unchanged, with nothing added
        /// here.
        /// </summary>
        #if REPEAT // built in DTO.StaffLoanRequest-StockSharesDividend.cs
        public async static Task<List<StampDutyPayments>> StampDutyPayments(string query)
        {
            List<StampDutyPayments> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StampDutyPayments(reader);
            return result;
        }
        public async static Task<List<StockShares>> StockShares(string query)
        {
            List<StockShares> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockShares(reader);
            return result;
        }
        public async static Task<List<StockSharesBonus>> StockSharesBonus(string query)
        {
            List<StockSharesBonus> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockSharesBonus(reader);
            return result;
        }
        public async static Task<List<StockSharesDividend>> StockSharesDividend(string query)
        {
            List<StockSharesDividend> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockSharesDividend(reader);
            return result;
        }
        #endif

        #if REPEAT // built in DTO.StockSharesHolding.cs
        public async static Task<List<StockSharesHolding>> StockSharesHolding(string query)
        {
            List<StockSharesHolding> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockSharesHolding(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.StockSharesPricingHistory.cs
        public async static Task<List<StockSharesPricingHistory>> StockSharesPricingHistory(string query)
        {
            List<StockSharesPricingHistory> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockSharesPricingHistory(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.StockSharesRegistrar.cs
        public async static Task<List<StockSharesRegistrar>> StockSharesRegistrar(string query)
        {
            List<StockSharesRegistrar> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockSharesRegistrar(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.StockSharesSplit.cs
        public async static Task<List<StockSharesSplit>> StockSharesSplit(string query)
        {
            List<StockSharesSplit> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = StockSharesSplit(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.SupplierCriteria.cs
        public async static Task<List<SupplierCriteria>> SupplierCriteria(string query)
        {
            List<SupplierCriteria> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = SupplierCriteria(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.SupplierRating.cs
        public async static Task<List<SupplierRating>> SupplierRating(string query)
        {
            List<SupplierRating> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = SupplierRating(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.Support.cs
        public async static Task<List<Support>> Support(string query)
        {
            List<Support> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = Support(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.SupportAttachment.cs
        public async static Task<List<SupportAttachment>> SupportAttachment(string query)
        {
            List<SupportAttachment> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = SupportAttachment(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.SupportAttachmentType.cs
        public async static Task<List<SupportAttachmentType>> SupportAttachmentType(string query)
        {
            List<SupportAttachmentType> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = SupportAttachmentType(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.SuspensionType.cs
        public async static Task<List<SuspensionType>> SuspensionType(string query)
        {
            List<SuspensionType> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = SuspensionType(reader);
            return result;
        }
        #endif
        #if REPEAT // built in DTO.SysMail-TaxAuditComplaints.cs
        public async static Task<List<SysMail>> SysMail(string query)
        {
            List<SysMail> result = null;
            SqlDataReader reader = await Utils.V(query);
            result = SysMail(reader);
            return result;
        }
        #endif
    }
}
