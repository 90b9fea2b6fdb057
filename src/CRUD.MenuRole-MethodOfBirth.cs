/*
 * Reads MenuRole rows, changes or removes a single MenuRole after a guard check, and builds a
 * MethodOfBirth record for Utils.I. GetSingle is the shared guard. Edit and Delete await it first,
 * so a missing row, a row-version mismatch or a failed creator check throws before any change text
 * is built. Each MenuRole(...) overload passes query text to Utils.V and hands the returned reader
 * to DTO.MenuRole, and GetSingle relies on the EntryID overload. Edit and Create build their
 * clause strings by appending prefixed B fragments, then trim the leading prefix with Substring
 * before passing them on.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the stored MenuRole for the caller's EntryID, or throws. Exactly one row must
		/// come back. A null list makes r?.Count null, which is not 1, so it reaches the final
		/// throw, as do zero or several rows. The caller's SysRowVersion must equal the stored one,
		/// or the else-branch throw fires.
		/// </summary>
		private static async Task<MenuRole> GetSingle(MenuRole _MenuRole)
		{
			var r = await MenuRole(_MenuRole.EntryID);

			if (r?.Count == 1)
			{
				var singleMenuRole = r[0];

				if (_MenuRole.SysRowVersion == singleMenuRole.SysRowVersion)
				{
					// Check if UpdatedBy is real User valid and not hidden

					if (_MenuRole.UpdatedBy != null && singleMenuRole.CreatedBy != null && singleMenuRole.CreatedBy.Value != _MenuRole.UpdatedBy.Value)
					{
						// Reached only when UpdatedBy and the stored CreatedBy are both set and
						// differ. When the updater is the creator, or either id is missing, the
						// stored row is returned with no further lookup. This lookup combines both
						// session values with the creator's id.
						var uda = await DTO.UserData(global::A.OTWB.B(393123) +
							Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
							Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
							singleMenuRole.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

						// The second lookup runs only when the first returns at least one row
						// whose first entry is active and not deleted. Otherwise the checks end
						// and the stored row is returned.
						if (uda != null && uda.Count > 0 && uda[0].IsActive && !uda[0].IsDeleted)
						{
							var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + _MenuRole.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + singleMenuRole.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
							// A null table, an empty table, or a first cell whose text equals the
							// B(1534) fragment all block the change with an exception. The cell is
							// compared as a string.
							if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
							{
								throw new Exception(global::A.OTWB.B(1492988));
							}
							dt = null;
						}
						uda = null;
					}

					return singleMenuRole;
				}
				else
				{
					throw new Exception(global::A.OTWB.B(1492740));
				}
			}
			throw new Exception(global::A.OTWB.B(1492669));
		}

		public static async Task<List<MenuRole>> Edit(MenuRole maMenuRole)
		{
			var sSql = "";
			var sWhere = "";
			var newValue = "";
			var oldValue = "";
			// Awaited before anything else, so a not-found, stale-version or creator-check failure
			// throws and nothing is passed to Utils.K. maMenuRoleDb is the stored copy that each
			// field is compared against.
			var maMenuRoleDb = await GetSingle(maMenuRole);

			// The key condition is always appended, so sWhere is never empty when Substring(5)
			// runs below.
			newValue = Utils.valNull(maMenuRole.EntryID.ToString(CultureInfo.InvariantCulture), true);
			sWhere = sWhere + global::A.OTWB.B(1492638) + newValue;

			newValue = Utils.valNull(maMenuRole.MenuRoleName);
			oldValue = Utils.valNull(maMenuRoleDb.MenuRoleName);
			// Each field is compared as its valNull text, and only a changed field adds an
			// assignment. For example, if only MenuRoleName differs, sSql holds that one fragment.
			if (newValue != oldValue)
			{
				sSql = sSql + global::A.OTWB.B(2753314) + newValue;
			}

			// UpdatedBy is nullable, and ToString on an empty nullable gives an empty string. A
			// null on both sides therefore compares equal and adds nothing.
			newValue = Utils.valNull(maMenuRole.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(maMenuRoleDb.UpdatedBy.ToString(), true);
			if (newValue != oldValue)
			{
				sSql = sSql + global::A.OTWB.B(1492412) + newValue;
			}

			newValue = Utils.valNull(Utils.ToDateString(maMenuRole.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(maMenuRoleDb.UpdatedOn));
			if (newValue != oldValue)
			{
				sSql = sSql + global::A.OTWB.B(1492464) + newValue;
			}

			newValue = Utils.valNull(maMenuRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(maMenuRoleDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				sSql = sSql + global::A.OTWB.B(1492516) + newValue;
			}

			// With no changed fields, nothing is passed on and null is returned rather than an
			// empty list, so callers must handle null.
			if (sSql == "")
			{
				return null;
			}

			// Substring(2) and Substring(5) assume every fragment appended to sSql starts with a
			// two-character prefix and every fragment in sWhere with a five-character one.
			// Changing a fragment's prefix shifts these cuts. The Replace applies to the condition
			// only.
			var reader = await Utils.K(global::A.OTWB.B(2753349), sSql.Substring(2), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.MenuRole(reader);
		}

		public static async Task<int> Delete(MenuRole _MenuRole)
		{
			var sSql = "";
			var lastEntryID = "";
			// Awaited so that GetSingle's exceptions (not found, stale version, creator check)
			// stop the call to Utils.M.
			var maMenuRole = await GetSingle(_MenuRole);

			lastEntryID = _MenuRole.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(lastEntryID))
			{
				lastEntryID = global::A.OTWB.B(1525);
			}

			sSql = sSql + global::A.OTWB.B(1492638) + lastEntryID;

			return await Utils.M(global::A.OTWB.B(2753349), sSql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		public static async Task<List<MenuRole>> MenuRole()
		{
			var reader = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(int entryID)
		{
			// Used by GetSingle. The id is formatted with the invariant culture, so its digits
			// carry no culture-specific separators.
			var reader = await Utils.V(global::A.OTWB.B(2753378) + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string condition)
		{
			// The condition is appended directly after the fixed B prefix.
			var reader = await Utils.V(global::A.OTWB.B(2753481) + condition);
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string search, int page, int pageSize)
		{
			var reader = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(search, page, pageSize));
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string search, string column, int value, int page, int pageSize)
		{
			// The column name and integer value go between two B fragments after the paged ALL
			// text. The value uses invariant formatting.
			var sql = ErpWeb.Services.Models.MenuRole.ALL(search, page, pageSize)
				+ global::A.OTWB.B(1493668) + column
				+ global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture);
			var reader = await Utils.V(sql);
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string search, int page, int pageSize, string suffix)
		{
			// A suffix rejected by IsFilterCondition throws "Invalid filter" before Utils.V is
			// called.
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			var reader = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(search, page, pageSize) + suffix);
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MethodOfBirth>> Create(MethodOfBirth _MethodOfBirth)
		{
			// Validation with the Create action runs first, and an exception from it stops the
			// method before any string is built.
			await BusinessLogic.ValidateBeforePost(_MethodOfBirth, Utils.CrudAction.Create);

			var sColumns = "";
			var sWhere = "";
			var sValue = "";
			var sValues = "";
			var sUpdate = "";

			// Each field appends in the same order to sColumns, sValues and sUpdate, so the nth
			// column lines up with the nth value. Only the name also goes into sWhere, which makes
			// it the sole match condition passed to Utils.I.
			sValue = Utils.valNull(_MethodOfBirth.MethodOfBirthName);
			sWhere = sWhere + global::A.OTWB.B(2753594) + sValue;
			sValues = sValues + global::A.OTWB.B(2226) + sValue;
			sColumns += global::A.OTWB.B(2753645);
			sUpdate = sUpdate + global::A.OTWB.B(2753684) + sValue;

			sValue = Utils.valNull(_MethodOfBirth.CreatedBy.ToString(), true);
			sValues = sValues + global::A.OTWB.B(2226) + sValue;
			sColumns += global::A.OTWB.B(1492285);
			sUpdate = sUpdate + global::A.OTWB.B(1492308) + sValue;

			sValue = Utils.valNull(Utils.ToDateString(_MethodOfBirth.CreatedOn));
			sValues = sValues + global::A.OTWB.B(2226) + sValue;
			sColumns += global::A.OTWB.B(1492337);
			sUpdate = sUpdate + global::A.OTWB.B(1492360) + sValue;

			// This and the next two fields take fixed B values, not anything from the input
			// object.
			sValue = global::A.OTWB.B(1525);
			sValues = sValues + global::A.OTWB.B(2226) + sValue;
			sColumns += global::A.OTWB.B(1492389);
			sUpdate = sUpdate + global::A.OTWB.B(1492412) + sValue;

			sValue = global::A.OTWB.B(1525);
			sValues = sValues + global::A.OTWB.B(2226) + sValue;
			sColumns += global::A.OTWB.B(1492441);
			sUpdate = sUpdate + global::A.OTWB.B(1492464) + sValue;

			sValue = global::A.OTWB.B(1534);
			sValues = sValues + global::A.OTWB.B(2226) + sValue;
			sColumns += global::A.OTWB.B(1492493);
			sUpdate = sUpdate + global::A.OTWB.B(1492516) + sValue;

			// Each of the four lists begins with a prefix that Substring strips. The Replace runs
			// on the condition text only, and the reader is converted by DTO.MethodOfBirth.
			var reader = await Utils.I(global::A.OTWB.B(2753729), sColumns.Substring(2), sValues.Substring(2), sUpdate.Substring(2), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.MethodOfBirth(reader);
		}
	}
}
