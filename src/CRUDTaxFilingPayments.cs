/*
 * Reads, updates and deletes tax filing payment rows by building command text, running it through
 * MyCode.Utils (V to read, K to update, M to delete) and turning each reader into a list with
 * DTO.TaxFilingPayments. Rows can be fetched by entry ID, by default paging, by search text, by
 * sort order, or by three filters that are checked first. Update and Delete both call RecentData
 * first, which reloads the stored row, rejects a model whose SysRowVersion no longer matches and
 * applies a creator check. The model passed in must therefore carry the row version it was read
 * with.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<TaxFilingPayments>> TaxFilingPayments(int EntryID)
		{
			// The ID is formatted with the invariant culture, so the command text does not change
			// with the server's regional settings.
			SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(2880814) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.TaxFilingPayments(dr);
		}
		public static async Task<List<TaxFilingPayments>> TaxFilingPayments()
		{
			// Same as a search with empty find text, using the page number and page size defaults
			// from Utils.
			SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.TaxFilingPayments(dr);
		}
		public static async Task<List<TaxFilingPayments>> TaxFilingPayments(string TaxFilingFK, string LinkedFK, string DateValue)
		{
			int parsedKey;
			DateTime parsedDate;
			// Each filter must either equal the text from B(1525), compared after ToLower, or
			// parse as an int or DateTime; otherwise an exception is thrown before any query runs.
			if (TaxFilingFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(TaxFilingFK, out parsedKey))
				throw new Exception(global::A.OTWB.B(1602909));
			if (LinkedFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(LinkedFK, out parsedKey))
				throw new Exception(global::A.OTWB.B(1853001));
			if (DateValue.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(DateValue, out parsedDate))
				throw new Exception(global::A.OTWB.B(2230860));

			// The original filter strings go into the command, not the parsed values, so a valid
			// date keeps the caller's own format.
			SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(2880935) + TaxFilingFK + global::A.OTWB.B(1854488) + LinkedFK + global::A.OTWB.B(2881065) + DateValue);
			return DTO.TaxFilingPayments(dr);
		}
		public static async Task<List<TaxFilingPayments>> TaxFilingPayments(string findText, int PageNo, int PageSize)
		{
			SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingPayments.ALL(findText, PageNo, PageSize));
			return DTO.TaxFilingPayments(dr);
		}
		public static async Task<List<TaxFilingPayments>> TaxFilingPayments(string SortColumnName, string SortType, int PageNo, int PageSize)
		{
			// Unlike the search overload, this one passes a sort column and direction on to ALL
			// along with the paging values.
			SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingPayments.ALL(SortColumnName, SortType, PageNo, PageSize));
			return DTO.TaxFilingPayments(dr);
		}

		public static async Task<List<TaxFilingPayments>> Update(TaxFilingPayments model)
		{
			// Validation runs before the stored row is read, so a rejected model never reaches the
			// database.
			await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Edit);

			var field = "";
			var value = "";
			var prevValue = "";
			var curValue = "";

			// RecentData throws unless exactly one stored row matches and its SysRowVersion equals
			// the model's, so all comparisons below are against the current stored state.
			var prev = await RecentData(model);
			TaxFilingPayments entry = prev;
			prev = null;

			// The entry ID always goes into value as the key for the update, whether or not
			// anything changed.
			prevValue = MyCode.Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			value += global::A.OTWB.B(1492638) + prevValue;

			// Each block formats the model's value and the stored value the same way; only when
			// they differ is the model's value appended to field. For example, if only Notes
			// changed, field holds just the Notes piece.
			prevValue = MyCode.Utils.valNull(model.TaxFilingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			curValue = MyCode.Utils.valNull(entry.TaxFilingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (prevValue != curValue) field += global::A.OTWB.B(1602663) + prevValue;

			prevValue = MyCode.Utils.valNull(model.ExpectedAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			curValue = MyCode.Utils.valNull(entry.ExpectedAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (prevValue != curValue) field += global::A.OTWB.B(1991869) + prevValue;

			prevValue = MyCode.Utils.valNull(model.CurrencyFK.ToString(), true);
			curValue = MyCode.Utils.valNull(entry.CurrencyFK.ToString(), true);
			if (prevValue != curValue) field += global::A.OTWB.B(1506558) + prevValue;

			prevValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.ExpectedDate));
			curValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.ExpectedDate));
			if (prevValue != curValue) field += global::A.OTWB.B(1991937) + prevValue;

			prevValue = MyCode.Utils.valNull(model.RemittingBankFK.ToString(), true);
			curValue = MyCode.Utils.valNull(entry.RemittingBankFK.ToString(), true);
			if (prevValue != curValue) field += global::A.OTWB.B(2880650) + prevValue;

			prevValue = MyCode.Utils.valNull(model.ReceivingBankFK.ToString(), true);
			curValue = MyCode.Utils.valNull(entry.ReceivingBankFK.ToString(), true);
			if (prevValue != curValue) field += global::A.OTWB.B(2880726) + prevValue;

			prevValue = MyCode.Utils.valNull(model.PaymentRef);
			curValue = MyCode.Utils.valNull(entry.PaymentRef);
			if (prevValue != curValue) field += global::A.OTWB.B(1560136) + prevValue;

			prevValue = MyCode.Utils.valNull(model.ReceiptRef);
			curValue = MyCode.Utils.valNull(entry.ReceiptRef);
			if (prevValue != curValue) field += global::A.OTWB.B(2497296) + prevValue;

			prevValue = MyCode.Utils.valNull(model.Notes);
			curValue = MyCode.Utils.valNull(entry.Notes);
			if (prevValue != curValue) field += global::A.OTWB.B(1493964) + prevValue;

			// AmountReceived may be null; a null on either side becomes an empty string, so null
			// versus 0 still counts as a change.
			prevValue = MyCode.Utils.valNull(model.AmountReceived?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			curValue = MyCode.Utils.valNull(entry.AmountReceived?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (prevValue != curValue) field += global::A.OTWB.B(1888384) + prevValue;

			prevValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateReceived));
			curValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.DateReceived));
			if (prevValue != curValue) field += global::A.OTWB.B(1888493) + prevValue;

			prevValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateConfirmed));
			curValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.DateConfirmed));
			if (prevValue != curValue) field += global::A.OTWB.B(1507316) + prevValue;

			prevValue = MyCode.Utils.valNull(model.PaidBy.ToString(), true);
			curValue = MyCode.Utils.valNull(entry.PaidBy.ToString(), true);
			if (prevValue != curValue) field += global::A.OTWB.B(2296050) + prevValue;

			prevValue = MyCode.Utils.valNull(model.IceCheckFK.ToString(), true);
			curValue = MyCode.Utils.valNull(entry.IceCheckFK.ToString(), true);
			if (prevValue != curValue) field += global::A.OTWB.B(1547730) + prevValue;

			prevValue = MyCode.Utils.valNull(model.UpdatedBy.ToString(), true);
			curValue = MyCode.Utils.valNull(entry.UpdatedBy.ToString(), true);
			if (prevValue != curValue) field += global::A.OTWB.B(1492412) + prevValue;

			prevValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.UpdatedOn));
			curValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.UpdatedOn));
			if (prevValue != curValue) field += global::A.OTWB.B(1492464) + prevValue;

			prevValue = MyCode.Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			curValue = MyCode.Utils.valNull(entry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (prevValue != curValue) field += global::A.OTWB.B(1492516) + prevValue;

			// If no field differs, nothing is written and null is returned, so callers must allow
			// for a null result.
			if (field == "") return null;

			// field is never empty here, and a fixed number of leading characters is trimmed from
			// field and value before K runs with the changed fields and the key.
			SqlDataReader dr = await MyCode.Utils.K(global::A.OTWB.B(2880767),field.Substring(2),value.Substring(5).Replace(global::A.OTWB.B(1492606),global::A.OTWB.B(1492621)));
			return DTO.TaxFilingPayments(dr);
		}

		static async Task<TaxFilingPayments> RecentData(TaxFilingPayments model)
		{
			var cTaxFilingPayments = await TaxFilingPayments(model.EntryID);

			if (cTaxFilingPayments == null || cTaxFilingPayments.Count != 1)
				throw new Exception(global::A.OTWB.B(1492669));

			var curTaxFilingPayments = cTaxFilingPayments[0];
			if (curTaxFilingPayments.SysRowVersion != model.SysRowVersion)
				throw new Exception(global::A.OTWB.B(1492740));


			// This check runs only when both UpdatedBy and CreatedBy are set and hold different
			// users; if the updater's config lookup returns rows, the check is skipped.
			if (model.UpdatedBy.HasValue && curTaxFilingPayments.CreatedBy.HasValue && curTaxFilingPayments.CreatedBy.Value != model.UpdatedBy.Value)
			{
				var LogingInUserConfig = await DTO.Config(global::A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (LogingInUserConfig == null || LogingInUserConfig.Count == 0)
				{
					// The creator is looked up with the current session's user ID and session ID,
					// and only one record is requested, as the two trailing 1 values show.
					List<UserData> glotbl_UserMst = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + curTaxFilingPayments.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
					if (glotbl_UserMst != null && glotbl_UserMst.Count > 0 && glotbl_UserMst[0].IsActive && !glotbl_UserMst[0].IsDeleted)
					{
						DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + curTaxFilingPayments.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
						// If the lookup linking updater and creator returns no rows, or its first
						// cell equals the text from B(1534), the edit is refused; an inactive or
						// deleted creator skips this check.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
							throw new Exception(global::A.OTWB.B(1492988));
						dt = null;

					}

					glotbl_UserMst = null;
				}

				LogingInUserConfig = null;
			}
			return curTaxFilingPayments;
		}


		/// <summary>
		/// Deleting still goes through RecentData, so a stale row version or a failed creator check
		/// stops the delete just as it stops an update.
		/// </summary>
		public static async Task<int> Delete(TaxFilingPayments model)
		{
			await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Delete);
			var field = "";
			var value = "";

			var prev = await RecentData(model);
			TaxFilingPayments entry = prev;
            prev = null;

			value = model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            
			if (string.IsNullOrEmpty(value)) value = global::A.OTWB.B(1525);
			field += global::A.OTWB.B(1492638) + value;

			// The key is trimmed and gets the same Replace as in Update, and M's integer result is
			// returned to the caller unchanged.
			int result = await MyCode.Utils.M(global::A.OTWB.B(2880767),field.Substring(5).Replace(global::A.OTWB.B(1492606),global::A.OTWB.B(1492621)));
			return result;
		}
		  
	}
}
