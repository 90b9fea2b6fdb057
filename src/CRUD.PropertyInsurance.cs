/*
 * Reads PropertyInsurance rows and inserts, updates and deletes PropertyInsurancePayments rows.
 * Reads send SQL text to Utils.V and map the rows with DTO.PropertyInsurance. Writes build
 * separated lists and trim the first separator with Substring before calling Utils.I, Utils.K or
 * Utils.M. Update and delete first await Edit(payment), and an exception from it stops the write.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// First page with an empty search string and the default page number and size.
		/// </summary>
		public static async Task<List<PropertyInsurance>> UJDB()
		{
			SqlDataReader reader = await Utils.V(PropertyInsurance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.PropertyInsurance(reader);
		}

		public static async Task<List<PropertyInsurance>> VJDB(int id)
		{
			// The id is appended as invariant-culture digits after a fixed prefix.
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(2818145) + id.ToString(CultureInfo.InvariantCulture));
			return DTO.PropertyInsurance(reader);
		}

		/// <summary>
		/// Each argument must equal a fixed token once lowercased, or parse as its type. The parsed
		/// values are discarded.
		/// </summary>
		public static async Task<List<PropertyInsurance>> WJDB(string firstId, string secondId, string date)
		{
			int parsedId;
			DateTime parsedDate;
			if (firstId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstId, out parsedId))
			{
				throw new Exception(global::A.OTWB.B(1562614));
			}
			if (secondId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondId, out parsedId))
			{
				throw new Exception(global::A.OTWB.B(2818266));
			}
			if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate))
			{
				throw new Exception(global::A.OTWB.B(1900947));
			}
			// The three arguments are inserted between fixed pieces exactly as the caller passed
			// them.
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(2818357) + firstId + global::A.OTWB.B(2817867) + secondId + global::A.OTWB.B(1900500) + date);
			return DTO.PropertyInsurance(reader);
		}

		public static async Task<List<PropertyInsurance>> XJDB(string search, int page, int pageSize)
		{
			SqlDataReader reader = await Utils.V(PropertyInsurance.ALL(search, page, pageSize));
			return DTO.PropertyInsurance(reader);
		}

		public static async Task<List<PropertyInsurance>> YJDB(string search, string text, int value, int page, int pageSize)
		{
			// Single quotes are doubled before embedding, so O'Neil becomes O''Neil; a null text
			// becomes an empty string.
			string safeText = (text ?? "").Replace("'", "''");
			SqlDataReader reader = await Utils.V(PropertyInsurance.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + safeText + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.PropertyInsurance(reader);
		}

		public static async Task<List<PropertyInsurance>> ZJDB(string search, int page, int pageSize, string condition)
		{
			// The condition is appended after ALL only once IsFilterCondition accepts it.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(PropertyInsurance.ALL(search, page, pageSize) + condition);
			return DTO.PropertyInsurance(reader);
		}

		/// <summary>
		/// Builds four lists for Utils.I: columns, values, column assignments for updates, and a
		/// condition on PropertyInsuranceFK and TransDate. Each field appends the same rendered
		/// value to values and updates, so the lists stay in the same order.
		/// </summary>
		public static async Task<List<PropertyInsurancePayments>> AKDB(PropertyInsurancePayments payment)
		{
			string columns = "";
			string where = "";
			string value = "";
			string values = "";
			string updates = "";

			value = Utils.valNull(payment.PropertyInsuranceFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(2149168) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2149223);
			updates = updates + global::A.OTWB.B(2149266) + value;

			value = Utils.valNull(Utils.ToDateString(payment.TransDate));
			where = where + global::A.OTWB.B(1499595) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1499630);
			updates = updates + global::A.OTWB.B(1499653) + value;

			value = Utils.valNull(Utils.ToDateString(payment.ValueDate));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1545783);
			updates = updates + global::A.OTWB.B(1545806) + value;

			value = Utils.valNull(payment.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1493769);
			updates = updates + global::A.OTWB.B(1493800) + value;

			value = Utils.valNull(payment.Amount.ToString(CultureInfo.InvariantCulture), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1501457);
			updates = updates + global::A.OTWB.B(1501474) + value;

			value = Utils.valNull(payment.PaymentRef);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1560111);
			updates = updates + global::A.OTWB.B(1560136) + value;

			value = Utils.valNull(payment.ReceiptRef);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2497271);
			updates = updates + global::A.OTWB.B(2497296) + value;

			value = Utils.valNull(payment.CurrencyFK.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1506533);
			updates = updates + global::A.OTWB.B(1506558) + value;

			value = Utils.valNull(payment.PaidBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2296033);
			updates = updates + global::A.OTWB.B(2296050) + value;

			value = Utils.valNull(payment.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			updates = updates + global::A.OTWB.B(1492308) + value;

			value = Utils.valNull(Utils.ToDateString(payment.CreatedOn));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			updates = updates + global::A.OTWB.B(1492360) + value;

			// These last three columns take fixed values and ignore whatever the payment object
			// holds.
			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492389);
			updates = updates + global::A.OTWB.B(1492412) + value;

			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492441);
			updates = updates + global::A.OTWB.B(1492464) + value;

			value = global::A.OTWB.B(1534);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492493);
			updates = updates + global::A.OTWB.B(1492516) + value;

			// Substring(2) and Substring(5) drop the characters the first append placed before the
			// first item; the Replace then runs on the condition text.
			SqlDataReader reader = await Utils.I(global::A.OTWB.B(2818499), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.PropertyInsurancePayments(reader);
		}

		/// <summary>
		/// Change-only update: each field is compared with the row returned by Edit, and only
		/// differing fields are added to the SET list.
		/// </summary>
		public static async Task<List<PropertyInsurancePayments>> BKDB(PropertyInsurancePayments payment)
		{
			string updates = "";
			string where = "";
			string newValue = "";
			string oldValue = "";

			PropertyInsurancePayments original = await Edit(payment);

			// The condition uses EntryID only and is never part of the SET list.
			newValue = Utils.valNull(payment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1492638) + newValue;

			newValue = Utils.valNull(payment.PropertyInsuranceFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(original.PropertyInsuranceFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(2149266) + newValue;

			newValue = Utils.valNull(Utils.ToDateString(payment.TransDate));
			oldValue = Utils.valNull(Utils.ToDateString(original.TransDate));
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1499653) + newValue;

			newValue = Utils.valNull(Utils.ToDateString(payment.ValueDate));
			oldValue = Utils.valNull(Utils.ToDateString(original.ValueDate));
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1545806) + newValue;

			newValue = Utils.valNull(payment.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(original.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1493800) + newValue;

			newValue = Utils.valNull(payment.Amount.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(original.Amount.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1501474) + newValue;

			newValue = Utils.valNull(payment.PaymentRef);
			oldValue = Utils.valNull(original.PaymentRef);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1560136) + newValue;

			newValue = Utils.valNull(payment.ReceiptRef);
			oldValue = Utils.valNull(original.ReceiptRef);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(2497296) + newValue;

			newValue = Utils.valNull(payment.CurrencyFK.ToString(), true);
			oldValue = Utils.valNull(original.CurrencyFK.ToString(), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1506558) + newValue;

			newValue = Utils.valNull(payment.PaidBy.ToString(), true);
			oldValue = Utils.valNull(original.PaidBy.ToString(), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(2296050) + newValue;

			newValue = Utils.valNull(payment.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492412) + newValue;

			newValue = Utils.valNull(Utils.ToDateString(payment.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492464) + newValue;

			newValue = Utils.valNull(payment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492516) + newValue;

			// When no field differs, no SQL is sent and null is returned.
			if (updates == "")
			{
				return null;
			}

			// Utils.K gets the same target as the insert in AKDB, plus the trimmed SET list and
			// condition.
			SqlDataReader reader = await Utils.K(global::A.OTWB.B(2818499), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.PropertyInsurancePayments(reader);
		}

		/// <summary>
		/// Deletes by EntryID and returns Utils.M's integer result. The Edit result is discarded;
		/// only its completion is awaited.
		/// </summary>
		public static async Task<int> CKDB(PropertyInsurancePayments payment)
		{
			string where = "";
			string entryId = "";

			await Edit(payment);

			entryId = payment.EntryID.ToString(CultureInfo.InvariantCulture);
			// Falls back to a fixed token when the key renders as empty text.
			if (string.IsNullOrEmpty(entryId))
			{
				entryId = global::A.OTWB.B(1525);
			}
			where = where + global::A.OTWB.B(1492638) + entryId;

			return await Utils.M(global::A.OTWB.B(2818499), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}
	}
}
