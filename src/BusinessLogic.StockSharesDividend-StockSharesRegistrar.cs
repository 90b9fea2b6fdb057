using A;
using System;
using System.Linq;
using System.Threading.Tasks;
using Utils = ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{	
	public partial class BusinessLogic
	{
		/// <summary>
		/// Builds one email and one text for a dividend record. The email goes only when the
		/// looked-up address is non-empty, and the text is checked separately, so either can go
		/// without the other.
		/// </summary>
		private async Task NotifyStockSharesDividend(StockSharesDividend entity, Utils.CrudAction action)
		{
			string clientName = Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				string body = OTWB.B(3762456);
				body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
				// Create reports CreatedBy, while Edit and Delete report UpdatedBy. Any other
				// action adds no actor line.
				if (action == Utils.CrudAction.Create)
				{
					body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (action == Utils.CrudAction.Edit)
				{
					body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (action == Utils.CrudAction.Delete)
				{
					body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				// Every field line is a label, the value and the same closing piece, so fields can
				// be reordered or dropped one at a time.
				body = body + OTWB.B(3762249) + entity.StockSharesFK.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3762612) + entity.DividendPerShare.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3762653) + entity.DividendDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				// Null text fields are skipped whole, so the email never shows a label with no
				// value.
				if (!object.ReferenceEquals(entity.Notes, null))
				{
					body = body + OTWB.B(2953118) + entity.Notes + OTWB.B(1490130);
				}
				if (!object.ReferenceEquals(entity.SysRef, null))
				{
					body = body + OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
				}
				string to = emailAddress;
				string from = await CommonBusinessLogic.GetUserEmail();
				// The subject uses the upper-cased client name, but the text message below uses
				// the name as returned.
				await Utils.SendMail(to, from, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3762684), true, "");
			}
			if (smsNumber != "")
			{
				await Utils.SendSMS(smsNumber, OTWB.B(3762725) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
		}

		/// <summary>
		/// A linked party is checked only when its key is set, so a holding with no seller, buyer,
		/// broker or exchange passes with no calls.
		/// </summary>
		private async Task ValidateStockSharesHolding(StockSharesHolding entity, Utils.CrudAction action)
		{
			if (entity.Seller.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(entity.CustomerSeller);
			}
			if (entity.Buyer.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(entity.CustomerBuyer);
			}
			if (entity.StockBrokerFK.HasValue)
			{
				// Brokers and exchanges go through the customer check with both extra flags set to
				// false, unlike buyers and sellers.
				await CommonBusinessLogic.ValidateCustomer(entity.CorporateStockBrokerFK, false, false);
			}
			if (entity.ExchangeFK.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(entity.CorporateExchangeFK, false, false);
			}
		}

		/// <summary>
		/// Follows the same email and text pattern as the dividend notice, with more optional
		/// lines.
		/// </summary>
		private async Task NotifyStockSharesHolding(StockSharesHolding entity, Utils.CrudAction action, string additionalInfo, bool flag)
		{
			string clientName = Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				string body = OTWB.B(3762820);
				body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
				if (action == Utils.CrudAction.Create)
				{
					body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (action == Utils.CrudAction.Edit)
				{
					body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (action == Utils.CrudAction.Delete)
				{
					body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				// Nullable fields add a line only when HasValue is true. All numbers, ids and
				// amounts use one shared format string.
				if (entity.Buyer.HasValue)
				{
					body = body + OTWB.B(3003516) + entity.Buyer.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.Seller.HasValue)
				{
					body = body + OTWB.B(3002612) + entity.Seller.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				body = body + OTWB.B(3762249) + entity.StockSharesFK.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(2952318) + entity.TransDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (!object.ReferenceEquals(entity.TransRef, null))
				{
					body = body + OTWB.B(3039761) + entity.TransRef + OTWB.B(1490130);
				}
				// Quantity and TotalAmount are required, so they always appear, though only
				// TotalAmount is given the shared number format.
				body = body + OTWB.B(3003388) + entity.Quantity.ToString() + OTWB.B(1490130);
				if (entity.UnitPrice.HasValue)
				{
					body = body + OTWB.B(3208379) + entity.UnitPrice.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.StockBrokerFK.HasValue)
				{
					body = body + OTWB.B(3762974) + entity.StockBrokerFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.ExchangeFK.HasValue)
				{
					body = body + OTWB.B(3761959) + entity.ExchangeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				body = body + OTWB.B(3207553) + entity.TotalAmount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				if (entity.TransactionCharges.HasValue)
				{
					body = body + OTWB.B(3763003) + entity.TransactionCharges.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (!object.ReferenceEquals(entity.Notes, null))
				{
					body = body + OTWB.B(2953118) + entity.Notes + OTWB.B(1490130);
				}
				if (entity.DateExecuted.HasValue)
				{
					body = body + OTWB.B(3763046) + entity.DateExecuted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				}
				if (!object.ReferenceEquals(entity.ExchangeRef, null))
				{
					body = body + OTWB.B(3763077) + entity.ExchangeRef + OTWB.B(1490130);
				}
				if (!object.ReferenceEquals(entity.StockBrokerRef, null))
				{
					body = body + OTWB.B(3763106) + entity.StockBrokerRef + OTWB.B(1490130);
				}
				if (entity.BuyerBankAcount.HasValue)
				{
					body = body + OTWB.B(3763143) + entity.BuyerBankAcount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.SellerBankAcount.HasValue)
				{
					body = body + OTWB.B(3763182) + entity.SellerBankAcount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.StockSharesSplitFK.HasValue)
				{
					body = body + OTWB.B(3763223) + entity.StockSharesSplitFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.StockSharesBonusFK.HasValue)
				{
					body = body + OTWB.B(3763264) + entity.StockSharesBonusFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (entity.StockSharesDividendFK.HasValue)
				{
					body = body + OTWB.B(3763305) + entity.StockSharesDividendFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (!object.ReferenceEquals(entity.SysRef, null))
				{
					body = body + OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
				}
				string to = emailAddress;
				string from = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(to, from, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3763352), true, "");
			}
			if (smsNumber != "")
			{
				await Utils.SendSMS(smsNumber, OTWB.B(3763391) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
		}

		private async Task ValidateStockSharesPricingHistory(StockSharesPricingHistory entity, Utils.CrudAction action)
		{
		}

		private async Task NotifyStockSharesPricingHistory(StockSharesPricingHistory entity, Utils.CrudAction action, string additionalInfo, bool flag)
		{
			string clientName = Utils.GetClientName();
			string emailAddress = "";
			string smsNumber = "";
			(emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);
			if (emailAddress != "")
			{
				string body = OTWB.B(3763484);
				body = body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
				if (action == Utils.CrudAction.Create)
				{
					body = body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (action == Utils.CrudAction.Edit)
				{
					body = body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (action == Utils.CrudAction.Delete)
				{
					body = body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				body = body + OTWB.B(3762249) + entity.StockSharesFK.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3763654) + entity.QuotedPrice.ToString() + OTWB.B(1490130);
				// QuoteDate uses a different date format string from the other notices' dates.
				body = body + OTWB.B(3645321) + entity.QuoteDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				if (!object.ReferenceEquals(entity.Notes, null))
				{
					body = body + OTWB.B(2953118) + entity.Notes + OTWB.B(1490130);
				}
				if (!object.ReferenceEquals(entity.SysRef, null))
				{
					body = body + OTWB.B(2951187) + entity.SysRef + OTWB.B(1490130);
				}
				string to = emailAddress;
				string from = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(to, from, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3763683), true, "");
			}
			if (smsNumber != "")
			{
				await Utils.SendSMS(smsNumber, OTWB.B(3763736) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
		}

#if REPEAT // built in BusinessLogic.StockSharesRegistrar-SupplierRating.cs (this copy calls MyCode.Servers.Utils.ValidateDelete, declared nowhere)
		private async Task ValidateStockSharesRegistrar(StockSharesRegistrar entity, Utils.CrudAction action)
		{
			// Only deletes are checked here. Create and edit pass with no calls.
			if (action == Utils.CrudAction.Delete)
			{
				await MyCode.Servers.Utils.ValidateDelete(1941, 0, entity.EntryID, 0);
			}
		}
#endif
	}
}
