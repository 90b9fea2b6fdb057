/*
 * Maintains InsuranceCompanyRating rows: it reads them by id, by four key values or by page, and
 * edits or deletes a single row. Update and Delete both run business validation first and then
 * LoadForChange. LoadForChange reloads the stored row by EntryID, rejects it when the row version
 * differs, and may run an ownership check that compares the editing user with the creator. Update
 * compares each field of the incoming item with the stored copy and sends only the changed fields.
 * Delete builds a condition on EntryID alone. Every query result goes through
 * DTO.InsuranceCompanyRating to become a list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Data;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Numeric fields are rendered with the invariant culture so both sides of each comparison
		/// use the same format. A field whose value still equals the stored value is never added to
		/// changes.
		/// </summary>
		public static async Task<List<InsuranceCompanyRating>> Update(InsuranceCompanyRating item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
			string changes = "";
			string condition = "";
			string current = "";
			string previous = "";
			// LoadForChange must run before any comparison because it supplies the baseline
			// values. It also throws on a stale row version, so a concurrent edit is stopped here
			// before anything is sent.
			InsuranceCompanyRating original = await CRUD.LoadForChange(item);
			current = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// The condition keys on EntryID only. It is built before the comparisons, so it is
			// never empty when it is used below.
			condition = condition + global::A.OTWB.B(1492638) + current;
			current = Utils.valNull(item.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
			previous = Utils.valNull(original.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(2461260) + current;
			}
			current = Utils.valNull(item.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
			previous = Utils.valNull(original.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(2462629) + current;
			}
			current = Utils.valNull(item.InsuranceRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
			previous = Utils.valNull(original.InsuranceRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(2462776) + current;
			}
			current = Utils.valNull(item.RatedBy.ToString(CultureInfo.InvariantCulture), true);
			previous = Utils.valNull(original.RatedBy.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(1714543) + current;
			}
			current = Utils.valNull(item.Rating.ToString(CultureInfo.InvariantCulture), true);
			previous = Utils.valNull(original.Rating.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(1525662) + current;
			}
			// UpdatedBy is nullable, so ToString without a culture yields an empty string when it
			// has no value, and that empty string is what valNull receives.
			current = Utils.valNull(item.UpdatedBy.ToString(), true);
			previous = Utils.valNull(original.UpdatedBy.ToString(), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(1492412) + current;
			}
			// Dates are compared as the strings Utils.ToDateString produces, so two timestamps
			// that render the same are treated as unchanged.
			current = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
			previous = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(1492464) + current;
			}
			current = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			previous = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (current != previous)
			{
				changes = changes + global::A.OTWB.B(1492516) + current;
			}
			// Returning null rather than an empty list tells callers that no write was made, so
			// they must check for null.
			if (changes == "")
			{
				return null;
			}
			// Substring(2) on changes and Substring(5) on condition strip a fixed-length prefix
			// from the first fragment. Every fragment appended above must therefore begin with a
			// separator of exactly that length.
			SqlDataReader reader = await Utils.K(global::A.OTWB.B(2462829), changes.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.InsuranceCompanyRating(reader);
		}

		/// <summary>
		/// LoadForChange runs only as a guard here and its returned row is discarded. A stale
		/// SysRowVersion or a failed ownership check still stops the delete.
		/// </summary>
		public static async Task<int> Delete(InsuranceCompanyRating item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
			string condition = "";
			string entryId = "";
			await CRUD.LoadForChange(item);
			entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryId))
			{
				entryId = global::A.OTWB.B(1525);
			}
			condition = condition + global::A.OTWB.B(1492638) + entryId;
			return await Utils.M(global::A.OTWB.B(2462829), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Throws unless exactly one stored row matches EntryID (zero rows and duplicates both
		/// fail) and its SysRowVersion equals the caller's. When the editor differs from the
		/// creator, a config lookup keyed on the editor's id that returns any rows allows the
		/// change at once. Otherwise the creator's user record is fetched using session values.
		/// Only if that user is active and not deleted does a further query run, and its first cell
		/// must exist and differ from a fixed string or the change is rejected.
		/// </summary>
		private static async Task<InsuranceCompanyRating> LoadForChange(InsuranceCompanyRating item)
		{
			List<InsuranceCompanyRating> stored = await CRUD.InsuranceCompanyRating(item.EntryID);
			if (stored == null || !(stored.Count == 1))
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			InsuranceCompanyRating original = stored[0];
			if (!(original.SysRowVersion == item.SysRowVersion))
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// Skipped when either id is missing or when the editor is the creator; in those cases
			// the stored row is returned without any extra query.
			if (item.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (config != null && config.Count > 0)
				{
					return original;
				}
				List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// When the creator record is missing, inactive or deleted, no further check runs
				// and the change is allowed.
				if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
				{
					DataTable access = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return original;
		}

		public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating()
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.InsuranceCompanyRating(reader);
		}

		public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating(int entryId)
		{
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(2462886) + entryId.ToString(CultureInfo.InvariantCulture));
			return DTO.InsuranceCompanyRating(reader);
		}

		/// <summary>
		/// Each key string must equal the fixed string from B(1525) after lowercasing or parse as
		/// an int, otherwise it throws before querying. The parsed value is discarded and the
		/// original strings are appended unchanged.
		/// </summary>
		public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating(string insuranceCompanyFK, string insurancePlanFK, string insuranceRatingItemFK, string ratedBy)
		{
			int parsed;
			if (insuranceCompanyFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(insuranceCompanyFK, out parsed))
			{
				throw new Exception(global::A.OTWB.B(2461512));
			}
			if (insurancePlanFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(insurancePlanFK, out parsed))
			{
				throw new Exception(global::A.OTWB.B(2463018));
			}
			if (insuranceRatingItemFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(insuranceRatingItemFK, out parsed))
			{
				throw new Exception(global::A.OTWB.B(2463109));
			}
			if (ratedBy.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ratedBy, out parsed))
			{
				throw new Exception(global::A.OTWB.B(2249868));
			}
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(2463212) + insuranceCompanyFK + global::A.OTWB.B(2462547) + insurancePlanFK + global::A.OTWB.B(2462670) + insuranceRatingItemFK + global::A.OTWB.B(2249592) + ratedBy);
			return DTO.InsuranceCompanyRating(reader);
		}

		public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating(string filter, int page, int pageSize)
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyRating.ALL(filter, page, pageSize));
			return DTO.InsuranceCompanyRating(reader);
		}

		public static async Task<List<InsuranceCompanyRating>> InsuranceCompanyRating(string filter, string field, int value, int page, int pageSize)
		{
			// Single quotes in field are doubled before it is appended. value is an int, so it is
			// formatted with the invariant culture.
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InsuranceCompanyRating.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + field?.Replace("'", "''") + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.InsuranceCompanyRating(reader);
		}
	}
}
