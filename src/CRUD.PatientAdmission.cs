/*
 * Reads, updates and deletes patient admission rows by building SQL text pieces and passing them
 * to Utils helpers, then mapping each returned SqlDataReader to a list with DTO.PatientAdmission.
 * Update and Delete first call BusinessLogic.ValidateBeforePost and then VerifyCanChange.
 * VerifyCanChange reloads the stored row by EntryID, compares SysRowVersion and applies a
 * creator/updater permission check, so a write only goes ahead against the row version the caller
 * last read. Update compares each posted field with its stored value, puts only the changed fields
 * into the set clause, and returns null when nothing differs. The read methods differ only in how
 * they put the query text together.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Validation runs before the stored copy is loaded, so a rejected edit never reaches the
		/// database. VerifyCanChange then throws on a missing row, a stale SysRowVersion or a
		/// refused cross-user edit. The row it returns is the baseline for every comparison below.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAdmission>> Update(PatientAdmission admission)
		{
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(admission, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			var setClause = "";
			var whereClause = "";
			PatientAdmission current = await VerifyCanChange(admission);

			// Fields are compared as their rendered strings, so a field counts as changed only
			// when its valNull output differs. For example, a stored PatientFK of 12 and a posted
			// 15 appends that field's assignment fragment followed by 15, while equal values add
			// nothing. setClause.Substring(2) later drops the first two characters, so every
			// assignment fragment has to begin with a two-character separator.
			void AppendIfChanged(string newValue, string oldValue, string assignment)
			{
				if (newValue != oldValue) setClause = setClause + assignment + newValue;
			}

			// EntryID is rendered with the invariant culture, so the key text never carries
			// culture-specific formatting.
			string key = ErpWeb.Services.MyCode.Utils.valNull(admission.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// whereClause starts empty, so it holds exactly this one fragment plus the key.
			// Substring(5) later strips the first five characters of that fragment.
			whereClause = whereClause + global::A.OTWB.B(1492638) + key;

			// Each call pairs the posted value with the stored one, rendered through the same
			// valNull/ToString path. Because of this, formatting alone cannot register as a
			// change. Integer keys use the invariant culture.
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.PatientFK.ToString(CultureInfo.InvariantCulture), true), ErpWeb.Services.MyCode.Utils.valNull(current.PatientFK.ToString(CultureInfo.InvariantCulture), true), global::A.OTWB.B(1679160));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.IsInPatient.ToString(CultureInfo.InvariantCulture), true), ErpWeb.Services.MyCode.Utils.valNull(current.IsInPatient.ToString(CultureInfo.InvariantCulture), true), global::A.OTWB.B(1718775));
			// Dates are compared by their ToDateString text rather than as DateTime values, so two
			// dates that render alike count as unchanged.
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(admission.AdmissionStarted)), ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.AdmissionStarted)), global::A.OTWB.B(1718894));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(admission.AdmissionStopped)), ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.AdmissionStopped)), global::A.OTWB.B(1718974));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.AdmissionStopReasonFK.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.AdmissionStopReasonFK.ToString(), true), global::A.OTWB.B(1719064));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.HealthInsuranceSubscriptionFK.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.HealthInsuranceSubscriptionFK.ToString(), true), global::A.OTWB.B(1719180));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.RetainershipFK.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.RetainershipFK.ToString(), true), global::A.OTWB.B(1689777));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.NextOfKin01.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.NextOfKin01.ToString(), true), global::A.OTWB.B(1689843));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.NextOfKin02.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.NextOfKin02.ToString(), true), global::A.OTWB.B(1689903));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.NextOfKin03.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.NextOfKin03.ToString(), true), global::A.OTWB.B(1689963));
			// Notes is text, so valNull is called without the second argument, unlike the numeric
			// and flag fields.
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.Notes), ErpWeb.Services.MyCode.Utils.valNull(current.Notes), global::A.OTWB.B(1493964));
			// UpdatedBy is nullable, and its plain ToString() gives an empty string when it has no
			// value. UpdatedBy and UpdatedOn are compared like data fields, so a request that
			// changes only these still produces a non-empty set clause and a write.
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.UpdatedBy.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true), global::A.OTWB.B(1492412));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(admission.UpdatedOn)), ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn)), global::A.OTWB.B(1492464));
			// IsDeleted is compared here too, so an Update can also change the deleted flag.
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.IsDeleted.ToString(CultureInfo.InvariantCulture), true), ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true), global::A.OTWB.B(1492516));
			AppendIfChanged(ErpWeb.Services.MyCode.Utils.valNull(admission.BillingServiceItemFK.ToString(), true), ErpWeb.Services.MyCode.Utils.valNull(current.BillingServiceItemFK.ToString(), true), global::A.OTWB.B(1679351));

			// When no field differs, nothing is written and the caller gets null rather than an
			// empty list.
			if (setClause == "")
			{
				return null;
			}
			// Three arguments go to Utils.K: the table fragment, the set clause without its first
			// two characters, and the where clause without its first five characters after the
			// OTWB.B(1492606) to OTWB.B(1492621) replacement. The returned reader is mapped back
			// into admissions.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1719249), setClause.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.PatientAdmission(reader);
		}
		/// <summary>
		/// entryId is an int in invariant form, so only digits and an optional minus sign reach the
		/// query text. VerifyCanChange expects exactly one row back for an existing EntryID.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAdmission>> PatientAdmission(int entryId)
		{
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1719294) + entryId.ToString(CultureInfo.InvariantCulture));
			return DTO.PatientAdmission(reader);
		}
		/// <summary>
		/// Each argument must either equal the OTWB.B(1525) value, compared after ToLower, or parse
		/// as an int (id) or a DateTime (date). Anything else throws before a query is built. A
		/// null argument throws NullReferenceException at ToLower.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAdmission>> PatientAdmissionFind(string id, string date)
		{
			// Validate inputs for security
			if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out int parsedId))
			{
				throw new System.Exception(global::A.OTWB.B(1679582));
			}
			if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out DateTime parsedDate))
			{
				throw new System.Exception(global::A.OTWB.B(1719413));
			}
			// parsedId and parsedDate are used only for the checks. The caller's original strings
			// are what get appended, so the date keeps whatever format DateTime.TryParse accepted
			// under the current culture.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1719518) + id + global::A.OTWB.B(1718808) + date);
			return DTO.PatientAdmission(reader);
		}
		/// <summary>
		/// Returns the stored row only when exactly one row matches EntryID, its SysRowVersion
		/// equals the posted one, and the cross-user check passes. Every failure throws a plain
		/// Exception.
		/// </summary>
		public static async System.Threading.Tasks.Task<PatientAdmission> VerifyCanChange(PatientAdmission admission)
		{
			List<PatientAdmission> found = await PatientAdmission(admission.EntryID);
			// A null list, an empty list and more than one match all throw the same message.
			if (found == null || !(found.Count == 1))
			{
				throw new System.Exception(global::A.OTWB.B(1492669));
			}
			var current = found[0];
			// The posted SysRowVersion must equal the stored one. An edit based on an older read
			// therefore fails instead of overwriting a newer change.
			if (!(current.SysRowVersion == admission.SysRowVersion))
			{
				throw new System.Exception(global::A.OTWB.B(1492740));
			}
			// The checks inside apply only when both the updater and the stored creator are known
			// and differ. An edit by the creator, or one with either value unset, goes straight to
			// returning the row.
			if (admission.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != admission.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + admission.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// A non-empty Config result lets this updater through without further checks. Only
				// when none is found are the creator lookup and the role permission consulted.
				if (config == null || config.Count == 0)
				{
					List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
					// The permission query runs only when the lookup returns an active,
					// non-deleted user. Otherwise the method falls through and returns the row
					// without that check.
					if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
					{
						DataTable permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + admission.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
						// A null table, no rows, or a first cell equal to OTWB.B(1534) all count
						// as a refusal.
						if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						{
							throw new System.Exception(global::A.OTWB.B(1492988));
						}
						permission = null;
					}
				}
			}
			
			return current;
		}
		/// <summary>
		/// Follows the same validation and VerifyCanChange sequence as Update, so a stale or
		/// refused delete throws before any row is touched. current is used only for those checks,
		/// and the method returns the count that Utils.M gives back.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> Delete(PatientAdmission admission)
		{
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(admission, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			var whereClause = "";
			var key = "";
			PatientAdmission current = await VerifyCanChange(admission);
			key = admission.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(key))
			{
				key = global::A.OTWB.B(1525);
			}
			// The key is appended after the same fragment as in Update, and the where clause is
			// trimmed and rewritten the same way, so both methods target the row identically.
			whereClause = whereClause + global::A.OTWB.B(1492638) + key;
			int affected = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1719249), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return affected;
		}
		/// <summary>
		/// field must pass IsColumnName before it is concatenated into the query. value is an int
		/// rendered in invariant form. Both are appended after the base query that
		/// PatientAdmission.ALL builds from filter, page and pageSize.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAdmission>> PatientAdmissionPageBy(string filter, string field, int value, int page, int pageSize)
		{
			if (!IsColumnName(field))
			{
				throw new System.ArgumentException("Invalid field name.", nameof(field));
			}
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PatientAdmission.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return DTO.PatientAdmission(reader);
		}
		/// <summary>
		/// Uses an empty filter with the Utils default page number and page size, so it returns
		/// only that page, not every admission.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAdmission>> PatientAdmissionList()
		{
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PatientAdmission.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.PatientAdmission(reader);
		}
		/// <summary>
		/// filter, page and pageSize go to PatientAdmission.ALL unchanged, with no checks here.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAdmission>> PatientAdmissionPage(string filter, int page, int pageSize)
		{
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PatientAdmission.ALL(filter, page, pageSize));
			return DTO.PatientAdmission(reader);
		}
	}
}
