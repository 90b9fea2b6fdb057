/*
 * Reads AssignedTask rows through V and writes changes through K and M, with the text fragments
 * and error messages taken from A.OTWB.B. Before any write, Validate_AssignedTask reloads the
 * stored row by EntryID and rejects a row count other than one or a SysRowVersion mismatch. When
 * the updater differs from the creator, it can also run further permission lookups before it
 * returns the stored row. Validate compares each editable field of the incoming object with that
 * stored row and sends only the changed fields, while Validate_Edit sends just the key. Each
 * public method returns the task of a private async twin that does the work.
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the private task directly, so awaiting this method awaits the same work and sees
		/// the same exceptions.
		/// </summary>
		public static Task<List<AssignedTask>> Validate(AssignedTask ThisObject)
		{
			return Validate_(ThisObject);
		}
		/// <summary>
		/// Runs ValidateBeforePost with CrudAction.Edit, then loads the stored row through
		/// Validate_AssignedTask, which throws if the row is missing or the version is stale. It
		/// then builds Sql, holding the key condition, and OldFields, holding one fragment for each
		/// field whose normalized value differs.
		/// </summary>
		async static Task<List<AssignedTask>> Validate_(AssignedTask ThisObject)
		{
			await BusinessLogic.ValidateBeforePost(ThisObject, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string OldFields = "", Sql = "", OldValue = "", ObjectValue = "";
			var OldObject = await Validate_AssignedTask(ThisObject);
			// The key fragment is always added. Later, Substring(5) removes the first five
			// characters of Sql, so only the part of this fragment after them is sent.
			OldValue = valNull(ThisObject.EntryID.ToString(CultureInfo.InvariantCulture), true); Sql += A.OTWB.B(1492638) + OldValue;
			// Both sides go through valNull before they are compared, so only a real difference in
			// the normalized text adds a fragment. Unchanged fields never reach the write.
			OldValue = valNull(ThisObject.AssignedTaskName); ObjectValue = valNull(OldObject.AssignedTaskName); if (OldValue != ObjectValue) OldFields += A.OTWB.B(2112491) + OldValue;
			OldValue = valNull(ThisObject.UpdatedBy.ToString(), true); ObjectValue = valNull(OldObject.UpdatedBy.ToString(), true); if (OldValue != ObjectValue) OldFields += A.OTWB.B(1492412) + OldValue;
			// UpdatedOn is compared as ToDateString text on both sides, so the comparison and the
			// value written use the same string form.
			OldValue = valNull(ToDateString(ThisObject.UpdatedOn)); ObjectValue = valNull(ToDateString(OldObject.UpdatedOn)); if (OldValue != ObjectValue) OldFields += A.OTWB.B(1492464) + OldValue;
			// The local e holds each side's IsDeleted in turn, so both values are formatted with
			// bool.ToString and the invariant culture.
			bool e = ThisObject.IsDeleted; OldValue = valNull(e.ToString(CultureInfo.InvariantCulture), true); e = OldObject.IsDeleted; ObjectValue = valNull(e.ToString(CultureInfo.InvariantCulture), true); if (OldValue != ObjectValue) OldFields += A.OTWB.B(1492516) + OldValue;
			OldValue = valNull(ThisObject.ProjectFK.ToString(), true); ObjectValue = valNull(OldObject.ProjectFK.ToString(), true); if (OldValue != ObjectValue) OldFields += A.OTWB.B(2112592) + OldValue;
			OldValue = valNull(ThisObject.SupportFK.ToString(), true); ObjectValue = valNull(OldObject.SupportFK.ToString(), true); if (OldValue != ObjectValue) OldFields += A.OTWB.B(2112644) + OldValue;
			OldValue = valNull(ThisObject.UrgencyFK.ToString(), true); ObjectValue = valNull(OldObject.UrgencyFK.ToString(), true); if (OldValue != ObjectValue) OldFields += A.OTWB.B(1534662) + OldValue;
			// An empty OldFields means no field differs. The method returns null without writing,
			// so callers must treat null as "nothing changed".
			if (OldFields == "") return null;
			// Substring(2) drops the first two characters of the first field fragment. The key
			// text loses its first five characters and has one A.OTWB.B string replaced by
			// another, and the reader returned by K is converted by DTO.AssignedTask.
			return DTO.AssignedTask(await K(A.OTWB.B(2112673), OldFields.Substring(2), Sql.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
		}
		public static Task<int> Validate_Edit(AssignedTask ThisObject)
		{
			return Validate_Edit_(ThisObject);
		}
		/// <summary>
		/// Runs ValidateBeforePost with CrudAction.Delete and the same stored-row check, then
		/// passes only the EntryID condition to M and returns M's integer.
		/// </summary>
		async static Task<int> Validate_Edit_(AssignedTask ThisObject)
		{
			await BusinessLogic.ValidateBeforePost(ThisObject, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string OldFields = "", Sql = "";
			var OldObject = await CRUD.Validate_AssignedTask(ThisObject);
			// Only the EntryID contributes to the condition; no other field of the incoming object
			// is read here.
			Sql = (ThisObject.EntryID).ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(Sql)) Sql = A.OTWB.B(1525); OldFields += A.OTWB.B(1492638) + Sql;
			return await M(A.OTWB.B(2112673), OldFields.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
		}
		public static Task<AssignedTask> Validate_AssignedTask(AssignedTask ThisObject)
		{
			return Validate_AssignedTask_(ThisObject);
		}
		/// <summary>
		/// This is the shared guard for both write paths. Its return value is the stored row, which
		/// Validate uses as the baseline for its field comparison.
		/// </summary>
		async static Task<AssignedTask> Validate_AssignedTask_(AssignedTask ThisObject)
		{
			var OldObject = await CRUD.AssignedTask(ThisObject.EntryID);
			// Exactly one row must come back. Both zero rows and several rows raise the same
			// exception.
			if (OldObject == null || OldObject.Count != 1) throw new Exception(A.OTWB.B(1492669));
			var OldTask = OldObject[0];
			// The caller must send back the SysRowVersion it read. Any change to the stored row
			// since then makes the versions differ and raises.
			if (OldTask.SysRowVersion != ThisObject.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
			// The extra checks run only when UpdatedBy and the stored CreatedBy both have values
			// and those values differ. Editing your own row, or leaving either id empty, skips
			// them.
			if (ThisObject.UpdatedBy.HasValue && OldTask.CreatedBy.HasValue && OldTask.CreatedBy.Value != ThisObject.UpdatedBy.Value)
			{
				var _Config = await DTO.Config(A.OTWB.B(14533) + ThisObject.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
				// A non-empty DTO.Config result for the updater skips all remaining checks. The
				// user lookup below runs only when that result is null or empty.
				if (_Config == null || _Config.Count == 0)
				{
					// The filter combines the session user id and session id from GetSessionValue
					// (each defaulting to A.OTWB.B(1525) when absent), the creator's id, and two
					// literal 1 values.
					var _UserData = await DTO.UserData(A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + OldTask.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
					// The final lookup runs only if the first UserData row is active and not
					// deleted. Otherwise the stored row is returned without it.
					if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
					{
						var dt = await GetDTAsync(A.OTWB.B(1492892) + ThisObject.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + OldTask.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
						// A null table, a table with no rows, or a first cell equal to
						// A.OTWB.B(1534) stops the write with an exception.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
						{
							throw new Exception(A.OTWB.B(1492988));
						}
					}
				}
			}
			return OldTask;
		}
		public static Task<List<AssignedTask>> AssignedTask()
		{
			return AssignedTask_();
		}
		async static Task<List<AssignedTask>> AssignedTask_()
		{
			// An empty first argument to ALL plus the default page constants gives the unfiltered
			// first page.
			return DTO.AssignedTask(await V(ErpWeb.Services.Models.AssignedTask.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}
		public static Task<List<AssignedTask>> AssignedTask(int EntryID)
		{
			return AssignedTask_(EntryID);
		}
		async static Task<List<AssignedTask>> AssignedTask_(int EntryID)
		{
			// Looks up by key alone. Validate_AssignedTask relies on this returning exactly one
			// row.
			return DTO.AssignedTask(await V(A.OTWB.B(2112710) + EntryID.ToString(CultureInfo.InvariantCulture)));
		}
		public static Task<List<AssignedTask>> AssignedTask(string AssignedTaskName, string EntryID)
		{
			return AssignedTask_(AssignedTaskName, EntryID);
		}
		async static Task<List<AssignedTask>> AssignedTask_(string AssignedTaskName, string EntryID)
		{
			// A name whose lower-case form equals A.OTWB.B(1525) passes unchecked; any other name
			// longer than 250 characters raises. A null name throws on ToLower.
			if (AssignedTaskName.ToLower() != A.OTWB.B(1525) && AssignedTaskName.Length > 250) throw new Exception(A.OTWB.B(2112821));

			// EntryID must parse as an int unless its lower-case form equals A.OTWB.B(1525). The
			// raw string, not the parsed int, is what gets concatenated.
			if (EntryID.ToLower() != A.OTWB.B(1525) && !int.TryParse(EntryID, out int _EntryID)) throw new Exception(A.OTWB.B(2112948));

			// The name goes through SingleQuotesExceptNull before it is concatenated, while
			// EntryID is inserted exactly as validated above.
			return DTO.AssignedTask(await V(A.OTWB.B(2113037) + SingleQuotesExceptNull(AssignedTaskName) + A.OTWB.B(2113167) + EntryID + A.OTWB.B(1508159)));
		}
		public static Task<List<AssignedTask>> AssignedTask(string AssignedTaskName, int Take, int Skip)
		{
			return AssignedTask_(AssignedTaskName, Take, Skip);
		}
		async static Task<List<AssignedTask>> AssignedTask_(string AssignedTaskName, int Take, int Skip)
		{
			return DTO.AssignedTask(await V(Models.AssignedTask.ALL(AssignedTaskName, Take, Skip)));
		}
		public static Task<List<AssignedTask>> AssignedTask(string AssignedTaskName, string FilterField, int FilterValue, int Take, int Skip)
		{
			return AssignedTask_(AssignedTaskName, FilterField, FilterValue, Take, Skip);
		}
		async static Task<List<AssignedTask>> AssignedTask_(string AssignedTaskName, string FilterField, int FilterValue, int Take, int Skip)
		{
			// FilterField is concatenated into the text as a name, so only values that
			// IsColumnName accepts pass. FilterValue is an int, formatted with the invariant
			// culture.
			if (!IsColumnName(FilterField)) throw new ArgumentException("Invalid column name.", nameof(FilterField));
			return DTO.AssignedTask(await V(ErpWeb.Services.Models.AssignedTask.ALL(AssignedTaskName, Take, Skip) + A.OTWB.B(1493668) + FilterField + A.OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture)));
		}
		public static Task<List<AssignedTask>> AssignedTask(string AssignedTaskName, int Take, int Skip, string WhereExtraConditions)
		{
			return AssignedTask_(AssignedTaskName, Take, Skip, WhereExtraConditions);
		}
		async static Task<List<AssignedTask>> AssignedTask_(string AssignedTaskName, int Take, int Skip, string WhereExtraConditions)
		{
			// WhereExtraConditions is appended verbatim after the ALL text, so IsFilterCondition
			// is the only check on it.
			if (!IsFilterCondition(WhereExtraConditions)) throw new Exception("Invalid filter");
			return DTO.AssignedTask(await V(ErpWeb.Services.Models.AssignedTask.ALL(AssignedTaskName, Take, Skip) + WhereExtraConditions));
		}
	}
}
