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
						var uda = await DTO.UserData(ObfuscatedStrings.Get(393123) +
							Utils.GetSessionValue(Sessions.UserEntryID, ObfuscatedStrings.Get(1525)) + ObfuscatedStrings.Get(16392) +
							Utils.GetSessionValue(Sessions.SessionID, ObfuscatedStrings.Get(1525)) + ObfuscatedStrings.Get(393186) +
							singleMenuRole.CreatedBy.Value.ToString() + ObfuscatedStrings.Get(16452) + 1.ToString() + ObfuscatedStrings.Get(16477) + 1.ToString());

						if (uda != null && uda.Count > 0 && uda[0].IsActive && !uda[0].IsDeleted)
						{
							var dt = await Utils.GetDTAsync(ObfuscatedStrings.Get(1492892) + _MenuRole.UpdatedBy.Value.ToString() + ObfuscatedStrings.Get(2226) + singleMenuRole.CreatedBy.Value.ToString() + ObfuscatedStrings.Get(1492969), false, "", "");
							if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == ObfuscatedStrings.Get(1534))
							{
								throw new Exception(ObfuscatedStrings.Get(1492988));
							}
							dt = null;
						}
						uda = null;
					}

					return singleMenuRole;
				}
				else
				{
					throw new Exception(ObfuscatedStrings.Get(1492740));
				}
			}
			throw new Exception(ObfuscatedStrings.Get(1492669));
		}

		public static async Task<List<MenuRole>> Edit(MenuRole maMenuRole)
		{
			var sSql = "";
			var sWhere = "";
			var newValue = "";
			var oldValue = "";
			var maMenuRoleDb = await GetSingle(maMenuRole);

			newValue = Utils.valNull(maMenuRole.EntryID.ToString(CultureInfo.InvariantCulture), true);
			sWhere = sWhere + ObfuscatedStrings.Get(1492638) + newValue;

			newValue = Utils.valNull(maMenuRole.MenuRoleName);
			oldValue = Utils.valNull(maMenuRoleDb.MenuRoleName);
			if (newValue != oldValue)
			{
				sSql = sSql + ObfuscatedStrings.Get(2753314) + newValue;
			}

			newValue = Utils.valNull(maMenuRole.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(maMenuRoleDb.UpdatedBy.ToString(), true);
			if (newValue != oldValue)
			{
				sSql = sSql + ObfuscatedStrings.Get(1492412) + newValue;
			}

			newValue = Utils.valNull(Utils.ToDateString(maMenuRole.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(maMenuRoleDb.UpdatedOn));
			if (newValue != oldValue)
			{
				sSql = sSql + ObfuscatedStrings.Get(1492464) + newValue;
			}

			newValue = Utils.valNull(maMenuRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(maMenuRoleDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				sSql = sSql + ObfuscatedStrings.Get(1492516) + newValue;
			}

			if (sSql == "")
			{
				return null;
			}

			var reader = await Utils.MSSQLModify(ObfuscatedStrings.Get(2753349), sSql.Substring(2), sWhere.Substring(5).Replace(ObfuscatedStrings.Get(1492606), ObfuscatedStrings.Get(1492621)));
			return DTO.MenuRole(reader);
		}

		public static async Task<int> Delete(MenuRole _MenuRole)
		{
			var sSql = "";
			var lastEntryID = "";
			var maMenuRole = await GetSingle(_MenuRole);

			lastEntryID = _MenuRole.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(lastEntryID))
			{
				lastEntryID = ObfuscatedStrings.Get(1525);
			}

			sSql = sSql + ObfuscatedStrings.Get(1492638) + lastEntryID;

			return await Utils.MSSQLDelete(ObfuscatedStrings.Get(2753349), sSql.Substring(5).Replace(ObfuscatedStrings.Get(1492606), ObfuscatedStrings.Get(1492621)));
		}

		public static async Task<List<MenuRole>> MenuRole()
		{
			var reader = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL("", 1, 25));
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(int entryID)
		{
			var reader = await Utils.V(ObfuscatedStrings.Get(2753378) + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string condition)
		{
			var reader = await Utils.V(ObfuscatedStrings.Get(2753481) + condition);
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string search, int page, int pageSize)
		{
			var reader = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(search, page, pageSize));
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string search, string column, int value, int page, int pageSize)
		{
			var sql = ErpWeb.Services.Models.MenuRole.ALL(search, page, pageSize)
				+ ObfuscatedStrings.Get(1493668) + column
				+ ObfuscatedStrings.Get(1493675) + value.ToString(CultureInfo.InvariantCulture);
			var reader = await Utils.V(sql);
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MenuRole>> MenuRole(string search, int page, int pageSize, string suffix)
		{
			var reader = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(search, page, pageSize) + suffix);
			return DTO.MenuRole(reader);
		}

		public static async Task<List<MethodOfBirth>> Create(MethodOfBirth _MethodOfBirth)
		{
			await BusinessLogic.ValidateBeforePost(_MethodOfBirth, Utils.CrudAction.Create);

			var sColumns = "";
			var sWhere = "";
			var sValue = "";
			var sValues = "";
			var sUpdate = "";

			sValue = Utils.valNull(_MethodOfBirth.MethodOfBirthName);
			sWhere = sWhere + ObfuscatedStrings.Get(2753594) + sValue;
			sValues = sValues + ObfuscatedStrings.Get(2226) + sValue;
			sColumns += ObfuscatedStrings.Get(2753645);
			sUpdate = sUpdate + ObfuscatedStrings.Get(2753684) + sValue;

			sValue = Utils.valNull(_MethodOfBirth.CreatedBy.ToString(), true);
			sValues = sValues + ObfuscatedStrings.Get(2226) + sValue;
			sColumns += ObfuscatedStrings.Get(1492285);
			sUpdate = sUpdate + ObfuscatedStrings.Get(1492308) + sValue;

			sValue = Utils.valNull(Utils.ToDateString(_MethodOfBirth.CreatedOn));
			sValues = sValues + ObfuscatedStrings.Get(2226) + sValue;
			sColumns += ObfuscatedStrings.Get(1492337);
			sUpdate = sUpdate + ObfuscatedStrings.Get(1492360) + sValue;

			sValue = ObfuscatedStrings.Get(1525);
			sValues = sValues + ObfuscatedStrings.Get(2226) + sValue;
			sColumns += ObfuscatedStrings.Get(1492389);
			sUpdate = sUpdate + ObfuscatedStrings.Get(1492412) + sValue;

			sValue = ObfuscatedStrings.Get(1525);
			sValues = sValues + ObfuscatedStrings.Get(2226) + sValue;
			sColumns += ObfuscatedStrings.Get(1492441);
			sUpdate = sUpdate + ObfuscatedStrings.Get(1492464) + sValue;

			sValue = ObfuscatedStrings.Get(1534);
			sValues = sValues + ObfuscatedStrings.Get(2226) + sValue;
			sColumns += ObfuscatedStrings.Get(1492493);
			sUpdate = sUpdate + ObfuscatedStrings.Get(1492516) + sValue;

			var reader = await Utils.MSSQLInsert(ObfuscatedStrings.Get(2753729), sColumns.Substring(2), sValues.Substring(2), sUpdate.Substring(2), sWhere.Substring(5).Replace(ObfuscatedStrings.Get(1492606), ObfuscatedStrings.Get(1492621)));
			return DTO.MethodOfBirth(reader);
		}
	}
}
