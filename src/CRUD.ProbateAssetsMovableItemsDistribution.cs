/*
 * Reads, updates and deletes the distribution rows for a probate asset's movable items through
 * stored procedures, and turns each returned SqlDataReader into a list with
 * DTO.ProbateAssetsMovableItemsDistribution. The read overloads differ only in how they build the
 * command text: a default page, a single EntryID, a foreign-key pair, or a sorted page with an
 * optional FK filter. Post and Delete first call BusinessLogic.ValidateBeforePost. They then call
 * ProbateAssetsMovableItemsDistributionVerify, which re-reads the row by EntryID and checks
 * SysRowVersion and ownership before any write is sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static System.String;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the first page at Utils.PageNumberDefault and Utils.PageSizeDefault with an
		/// empty sort order, using the model's ALL command text.
		/// </summary>
		public static async Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution()
		{
			SqlDataReader sqlreader = await V(ErpWeb.Services.Models.ProbateAssetsMovableItemsDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ProbateAssetsMovableItemsDistribution(sqlreader);
		}

		public static async Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution(int EntryID)
		{
			// EntryID is formatted with the invariant culture, so the number in the command text
			// never carries culture-specific separators. Verify depends on this overload returning
			// exactly one row.
			SqlDataReader sqlreader = await V(Env.sp + "ProbateAssetsMovableItemsDistributionGet @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ProbateAssetsMovableItemsDistribution(sqlreader);
		}

		public static async Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution(string FieldFK, string FieldFKValue)
		{
			// Each argument must either equal "null" in any casing or parse as an int, or an
			// exception is thrown before any command is built. A null argument throws at ToLower.
			// For example, FieldFK "null" with FieldFKValue "42" passes, while "abc" throws.
			if (FieldFK.ToLower() != "null" && !int.TryParse(FieldFK, out int i))
			{
				throw new Exception("FieldFKValue must be integer.");
			}
			if (FieldFKValue.ToLower() != "null" && !int.TryParse(FieldFKValue, out i))
			{
				throw new Exception("FieldFKValue must be integer.");
			}
			// With the inputs above, the text becomes "...GetFK @null = 42". FieldFK supplies the
			// parameter name after "@".
			SqlDataReader sqlreader = await V(Env.sp + "ProbateAssetsMovableItemsDistributionGetFK @" + FieldFK + " = " + FieldFKValue);
			return DTO.ProbateAssetsMovableItemsDistribution(sqlreader);
		}

		public static async Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution(string SortOrder, int CurrentPage, int PageSize)
		{
			SqlDataReader sqlreader = await V(ErpWeb.Services.Models.ProbateAssetsMovableItemsDistribution.ALL(SortOrder, CurrentPage, PageSize));
			return DTO.ProbateAssetsMovableItemsDistribution(sqlreader);
		}

		public static async Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution(string SortOrder, string FieldFK, int FieldFKValue, int CurrentPage, int PageSize)
		{
			// FieldFK is wrapped in single quotes, with null treated as empty and each embedded
			// quote doubled, so "ab'c" becomes @FieldFK='ab''c'. FieldFKValue is appended as an
			// invariant-culture integer.
			SqlDataReader sqlreader = await V(ErpWeb.Services.Models.ProbateAssetsMovableItemsDistribution.ALL(SortOrder, CurrentPage, PageSize) + ",@FieldFK='" + (FieldFK ?? "").Replace("'", "''") + "',@FieldFKValue=" + FieldFKValue.ToString(CultureInfo.InvariantCulture));
			return DTO.ProbateAssetsMovableItemsDistribution(sqlreader);
		}

		public static async Task<List<ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistributionPost(ProbateAssetsMovableItemsDistribution a)
		{
			// Validation runs with CrudAction.Edit before the stored row is read, so an object
			// that is rejected never triggers the verify read.
			await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);
			
			string sql = "";
			string s = "";
			string ff = "", ffnew = "";

			// b is the current stored row. Verify throws if the row is missing, duplicated or has
			// a different SysRowVersion, so every comparison below is against the version the
			// caller loaded.
			ProbateAssetsMovableItemsDistribution b = await ProbateAssetsMovableItemsDistributionVerify(a);
			
			ff = valNull(a.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// EntryID goes only into s, the key list, and is never compared or changed.
			s = s + ", EntryID=" + ff;
			
			// Each column is formatted the same way for the incoming a and the stored b, and only
			// a differing pair adds ", Column=value" to sql. For example, AmountDue 100 against a
			// stored 90 adds the AmountDue entry, while equal values add nothing.
			ff = valNull(a.ProbateAssetsMovableItemsFK.ToString(CultureInfo.InvariantCulture), true);
			ffnew = valNull(b.ProbateAssetsMovableItemsFK.ToString(CultureInfo.InvariantCulture), true);
			if (ff != ffnew) sql = sql + ", ProbateAssetsMovableItemsFK=" + ff;
			
			ff = valNull(a.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			ffnew = valNull(b.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			if (ff != ffnew) sql = sql + ", ProbateRelativesFK=" + ff;
			
			ff = valNull(a.AmountDue.ToString(CultureInfo.InvariantCulture), true);
			ffnew = valNull(b.AmountDue.ToString(CultureInfo.InvariantCulture), true);
			if (ff != ffnew) sql = sql + ", AmountDue=" + ff;
			
			// UpdatedBy is formatted with plain ToString and no culture, unlike the numeric
			// columns above.
			ff = valNull(a.UpdatedBy.ToString(), true);
			ffnew = valNull(b.UpdatedBy.ToString(), true);
			if (ff != ffnew) sql = sql + ", UpdatedBy=" + ff;
			
			ff = valNull(ToDateString(a.UpdatedOn));
			ffnew = valNull(ToDateString(b.UpdatedOn));
			if (ff != ffnew) sql = sql + ", UpdatedOn=" + ff;
			
			ff = valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			ffnew = valNull(b.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (ff != ffnew) sql = sql + ", IsDeleted=" + ff;
			// When no column differs, no command is sent and the caller gets null rather than an
			// empty list.
			if (sql == "")
				return null;

			// Substring(2) removes the leading ", " from both lists, and every "*" in the key list
			// is turned into a tab before the call.
			SqlDataReader sqlreader = await K(Env.sp + "ProbateAssetsMovableItemsDistributionPost", sql.Substring(2), s.Substring(2).Replace("*", "\t"));
			return DTO.ProbateAssetsMovableItemsDistribution(sqlreader);
		}

		public static async Task<int> ProbateAssetsMovableItemsDistributionDelete(ProbateAssetsMovableItemsDistribution a)
		{
			// Validation uses CrudAction.Delete. The verify result b is not used afterwards; the
			// call matters only for the exceptions it can throw.
			await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);
			
			string s = "";
			string ff;

			ProbateAssetsMovableItemsDistribution b = await ProbateAssetsMovableItemsDistributionVerify(a);
			
			ff = a.EntryID.ToString(CultureInfo.InvariantCulture);
			if (IsNullOrEmpty(ff))
				ff = "null";
			s = s + ", EntryID=" + ff;
			
			// Returns the integer result of M for the delete procedure, with EntryID as the only
			// key.
			return await M(Env.sp + "ProbateAssetsMovableItemsDistributionDelete", s.Substring(2).Replace("*", "\t"));
		}

		private static async Task<ProbateAssetsMovableItemsDistribution> ProbateAssetsMovableItemsDistributionVerify(ProbateAssetsMovableItemsDistribution a)
		{
			// Re-reads the row by the caller's EntryID. Anything other than exactly one row,
			// including a null list, throws with an empty message.
			List<ProbateAssetsMovableItemsDistribution> list = await ProbateAssetsMovableItemsDistribution(a.EntryID);
			if (list == null || list.Count != 1)
				throw new Exception("");

			ProbateAssetsMovableItemsDistribution b = list[0];
			// The row version must match exactly, so a row changed since the caller loaded it
			// cannot be overwritten.
			if (b.SysRowVersion != a.SysRowVersion)
				throw new Exception("");

			// The extra check runs only when a has UpdatedBy, the stored row has CreatedBy, and
			// the two differ. Editing a row you created skips it.
			if (a.UpdatedBy.HasValue && b.CreatedBy.HasValue && b.CreatedBy.Value != a.UpdatedBy.Value)
			{
				// Any Config row returned for the UpdatedBy value returns the stored row at once
				// and skips the user lookup.
				List<Config> config = await DTO.Config("" + a.UpdatedBy.Value.ToString() + "");
				if (config != null && config.Count > 0)
					return b;

				// The lookup text includes the session's UserEntryID and SessionID, defaulting to
				// "null" when absent, and the row's creator. Only an active, non-deleted first
				// user leads to the next query.
				List<UserData> users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "null") + "" + GetSessionValue(Sessions.SessionID, "null") + "" + b.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await GetDTAsync("" + a.UpdatedBy.Value.ToString() + "" + b.CreatedBy.Value.ToString() + "", false, "", "");
					// Throws when the table is null or empty, or when its first cell prints as an
					// empty string. Otherwise control falls through and the stored row is
					// returned.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
						throw new Exception("");
				}
			}

			// The stored row returned here is the baseline that Post diffs against.
			return b;
		}
	}
}
