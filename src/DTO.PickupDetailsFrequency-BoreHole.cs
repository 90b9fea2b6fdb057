/*
 * Each method here gives one model type an async loader: it awaits U.V with the caller's SP string
 * to obtain a SqlDataReader, then passes that reader to the same-named DTO overload that takes a
 * reader and returns that overload's list. The methods share no state, so they can be called in
 * any order and independently.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Claims;
using System.Threading.Tasks;

using U = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		#region New Model
		/// <summary>
		/// The SP string reaches U.V unchanged, so which rows come back is decided by that call and
		/// not by this wrapper.
		/// </summary>
		public async static Task<List<PickupDetailsFrequency>> PickupDetailsFrequencyAsync(string SP)
		{
			// The reader is awaited before the overload runs, so an exception from U.V faults this
			// task and no list is built.
			SqlDataReader r = await U.V(SP);
			// PickupDetailsFrequency(r) calls a DTO method, not a constructor of the model type,
			// because creating an instance would need new.
			return PickupDetailsFrequency(r);
		}
		public async static Task<List<BillItemDiscount>> BillItemDiscountAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BillItemDiscount(r);
		}
		public async static Task<List<InvoiceRequestLpo>> InvoiceRequestLpoAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return InvoiceRequestLpo(r);
		}
		public async static Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachmentAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return InvoiceRequestLpoAttachment(r);
		}
		public async static Task<List<InvoiceRequestLpoAttachmentType>> InvoiceRequestLpoAttachmentTypeAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return InvoiceRequestLpoAttachmentType(r);
		}
		public async static Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRankingAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return InvoiceRequestQuotesRanking(r);
		}
		public async static Task<List<PaymentCheckout>> PaymentCheckoutAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return PaymentCheckout(r);
		}
		/// <summary>
		/// The tax-related wrappers follow the same two steps; only the overload that turns the
		/// reader into objects differs.
		/// </summary>
		public async static Task<List<TaxableTransaction>> TaxableTransactionAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return TaxableTransaction(r);
		}
		public async static Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthorityAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return TaxableTransactionAuthority(r);
		}
		public async static Task<List<TaxResidency>> TaxResidencyAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return TaxResidency(r);
		}
		public async static Task<List<BillDeliveryType>> BillDeliveryTypeAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BillDeliveryType(r);
		}
		public async static Task<List<BilledCustomerAttachment>> BilledCustomerAttachmentAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BilledCustomerAttachment(r);
		}
		public async static Task<List<BilledCustomerAttachmentType>> BilledCustomerAttachmentTypeAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BilledCustomerAttachmentType(r);
		}
		public async static Task<List<BilledPropertyAttachment>> BilledPropertyAttachmentAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BilledPropertyAttachment(r);
		}
		public async static Task<List<BilledPropertyAttachmentType>> BilledPropertyAttachmentTypeAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BilledPropertyAttachmentType(r);
		}
		/// <summary>
		/// As with every wrapper above, the reader goes to BoreHole exactly as U.V returned it,
		/// with no check in between.
		/// </summary>
		public async static Task<List<BoreHole>> BoreHoleAsync(string SP)
		{
			SqlDataReader r = await U.V(SP);
			return BoreHole(r);
		}
		#endregion
	}
}
