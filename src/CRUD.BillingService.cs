/*
 * Searches BillingService rows and creates, updates, deletes and checks BillingServiceDiscount
 * rows, assembling SQL text from fragments returned by A.OTWB.B. Create, update and delete each
 * start with BusinessLogic.ValidateBeforePost. Update and delete then call
 * CheckBillingServiceDiscount, which reloads the row by EntryID and compares SysRowVersion before
 * any write. Create passes column, value, assignment and condition lists to Utils.I. Update passes
 * only the changed assignments to Utils.K, and delete passes a condition to Utils.M. Readers are
 * mapped by DTO.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Globalization;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// sort is appended directly after ALL's output, so it must pass IsFilterCondition first.
		/// filter goes to ALL as given.
		/// </summary>
		public static async Task<List<BillingService>> SearchBillingService(string filter, int page, int pageSize, string sort)
		{
			if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillingService.ALL(filter, page, pageSize) + sort);
			return DTO.BillingService(reader);
		}

		/// <summary>
		/// Builds four strings in step, one fragment per column, with the same separator fragment
		/// before each value. BillingServiceFK and DiscountTypeFK also feed the condition string
		/// that Utils.I receives.
		/// </summary>
		public static async Task<List<BillingServiceDiscount>> CreateBillingServiceDiscount(BillingServiceDiscount item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
			string columns = "";
			string where = "";
			string value = "";
			string values = "";
			string sets = "";

			value = Utils.valNull(item.BillingServiceFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(2026885) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(2026934);
			sets = sets + global::A.OTWB.B(2026971) + value;

			// DiscountTypeFK is nullable. When it has no value, the ?. operator hands valNull a
			// null string instead of throwing.
			value = Utils.valNull(item.DiscountTypeFK?.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1572784) + value;
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1572829);
			sets = sets + global::A.OTWB.B(1572862) + value;

			value = Utils.valNull(item.DiscountAmount.ToString(CultureInfo.InvariantCulture), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1572901);
			sets = sets + global::A.OTWB.B(1572934) + value;

			value = Utils.valNull(item.CreatedBy.ToString(), true);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			sets = sets + global::A.OTWB.B(1492308) + value;

			value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			sets = sets + global::A.OTWB.B(1492360) + value;

			// The last three columns take fixed fragments instead of values from item.
			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492389);
			sets = sets + global::A.OTWB.B(1492412) + value;

			value = global::A.OTWB.B(1525);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492441);
			sets = sets + global::A.OTWB.B(1492464) + value;

			value = global::A.OTWB.B(1534);
			values = values + global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492493);
			sets = sets + global::A.OTWB.B(1492516) + value;

			// Substring(2) and Substring(5) strip the leading separator from each list and from
			// the condition. Each fragment is therefore written with a separator of that length in
			// front of it.
			SqlDataReader reader = await Utils.I(global::A.OTWB.B(2027014), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.BillingServiceDiscount(reader);
		}

		/// <summary>
		/// Reloads the stored row through CheckBillingServiceDiscount and renders each editable
		/// field of item and of that row the same way through valNull. An assignment is added only
		/// when the two texts differ. For example, a DiscountAmount of 10 stored and 10 sent adds
		/// nothing.
		/// </summary>
		public static async Task<List<BillingServiceDiscount>> UpdateBillingServiceDiscount(BillingServiceDiscount item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
			string sets = "";
			string where = "";
			string value = "";
			string oldValue = "";
			BillingServiceDiscount existing = await CheckBillingServiceDiscount(item);

			// The condition holds only EntryID, so one row at most is targeted.
			value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1492638) + value;

			value = Utils.valNull(item.BillingServiceFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.BillingServiceFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(2026971) + value;

			value = Utils.valNull(item.DiscountTypeFK?.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.DiscountTypeFK?.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1572862) + value;

			value = Utils.valNull(item.DiscountAmount.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.DiscountAmount.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1572934) + value;

			value = Utils.valNull(item.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1492412) + value;

			value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
			if (value != oldValue) sets = sets + global::A.OTWB.B(1492464) + value;

			value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (value != oldValue) sets = sets + global::A.OTWB.B(1492516) + value;

			// When no field changed, the method returns null without running any SQL, so callers
			// must expect a null list.
			if (sets == "")
			{
				return null;
			}

			SqlDataReader reader = await Utils.K(global::A.OTWB.B(2027014), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.BillingServiceDiscount(reader);
		}

		/// <summary>
		/// Runs the same version and permission check as an update before deleting. The int
		/// returned comes straight from Utils.M.
		/// </summary>
		public static async Task<int> DeleteBillingServiceDiscount(BillingServiceDiscount item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
			string where = "";
			string value = "";
			await CheckBillingServiceDiscount(item);

			value = item.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(value))
			{
				value = global::A.OTWB.B(1525);
			}
			where = where + global::A.OTWB.B(1492638) + value;

			return await Utils.M(global::A.OTWB.B(2027014), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Throws when EntryID matches anything other than exactly one row, or when SysRowVersion
		/// differs. The permission lookups below run only when UpdatedBy and the stored CreatedBy
		/// both have values and differ.
		/// </summary>
		public static async Task<BillingServiceDiscount> CheckBillingServiceDiscount(BillingServiceDiscount item)
		{
			List<BillingServiceDiscount> found = await BillingServiceDiscount(item.EntryID);
			if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			BillingServiceDiscount existing = found[0];
			if (!(existing.SysRowVersion == item.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

			if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// Any Config row returned for the updater allows the change at once and returns
				// the stored row.
				if (config != null && config.Count > 0)
				{
					return existing;
				}

				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// When the creator comes back active and not deleted, a table lookup built from
				// the updater's and creator's ids must return a first cell that differs from a
				// fixed fragment, or the method throws. A missing or inactive creator falls
				// through, and the stored row is returned.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}

			return existing;
		}

		/// <summary>
		/// Loads the first page using the default page number and page size.
		/// </summary>
		public static async Task<List<BillingServiceDiscount>> BillingServiceDiscount()
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.BillingServiceDiscount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.BillingServiceDiscount(reader);
		}

		/// <summary>
		/// The id is appended with invariant formatting, giving a plain digit string.
		/// </summary>
		public static async Task<List<BillingServiceDiscount>> BillingServiceDiscount(int entryId)
		{
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(2027071) + entryId.ToString(CultureInfo.InvariantCulture));
			return DTO.BillingServiceDiscount(reader);
		}

	}

}
