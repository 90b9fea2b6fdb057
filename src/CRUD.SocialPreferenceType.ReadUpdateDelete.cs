/*
 * Updates, deletes and reads SocialPreferenceType rows. Update and Delete both validate through
 * BusinessLogic.ValidateBeforePost and then call GetSE. GetSE reloads the row by EntryID, requires
 * a single match with the same SysRowVersion, and applies the cross-user permission checks; any
 * exception it throws stops the write. Update then sends only the columns whose formatted value
 * differs and returns null when none do. Delete sends only the key condition and returns the
 * integer from Utils.M. The private read overloads build SQL from fixed fragments or the entity's
 * ALL builder and map readers through DTO.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		public static async Task<List<SocialPreferenceType>> Update(SocialPreferenceType SocialPreferenceType)
		{
			SocialPreferenceType Orgntjs;

			await BusinessLogic.ValidateBeforePost(SocialPreferenceType, Utils.CrudAction.Edit);
			string x = "";
			string Sql = "";
			string attr = "";
			string OriginalValue = "";
			// GetSE's checks run before any SQL text is built, and the row it returns is the
			// baseline for every comparison below.
			Orgntjs = await GetSE(SocialPreferenceType);
			{
				// The EntryID condition is built on every call; it is cut with Substring(5) when
				// passed on.
				attr = Utils.valNull(SocialPreferenceType.EntryID.ToString(CultureInfo.InvariantCulture), true);
				Sql = Sql + global::A.OTWB.B(1492638) + attr;
			}
			attr = Utils.valNull(SocialPreferenceType.SocialPreferenceTypeName);
			{
				OriginalValue = Utils.valNull(Orgntjs.SocialPreferenceTypeName);
				// The name is written only if its valNull form differs from the stored one;
				// UpdatedBy, UpdatedOn and IsDeleted below follow the same rule.
				if (attr != OriginalValue) x = x + global::A.OTWB.B(2172022) + attr;
			}
			attr = Utils.valNull(SocialPreferenceType.UpdatedBy.ToString(), true);
			{
				OriginalValue = Utils.valNull(Orgntjs.UpdatedBy.ToString(), true);
				if (attr != OriginalValue) x = x + global::A.OTWB.B(1492412) + attr;
			}
			attr = Utils.valNull(Utils.ToDateString(SocialPreferenceType.UpdatedOn));
			{
				OriginalValue = Utils.valNull(Utils.ToDateString(Orgntjs.UpdatedOn));
				if (attr != OriginalValue) x = x + global::A.OTWB.B(1492464) + attr;
			}
			attr = Utils.valNull(SocialPreferenceType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			{
				OriginalValue = Utils.valNull(Orgntjs.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if (attr != OriginalValue) x = x + global::A.OTWB.B(1492516) + attr;
			}
			// If no column differs, Utils.K is not called and the result is null, not an empty
			// list.
			if (x == "") return null;

			// Uses the same EntryID condition fragment and Replace pair as Delete and the
			// SocialPreference update.
			SqlDataReader dr = await Utils.K(global::A.OTWB.B(2172081), x.Substring(2), Sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			List<SocialPreferenceType> objs = DTO.SocialPreferenceType(dr);
			return objs;
		}

		public static async Task<int> Delete(SocialPreferenceType SocialPreferenceType)
		{
			int r;
			string x;
			string Sql;

			await BusinessLogic.ValidateBeforePost(SocialPreferenceType, Utils.CrudAction.Delete);
			x = "";
			Sql = "";
			SocialPreferenceType obj;
			{
				// Awaited for its checks: a missing row, a version mismatch or a refused
				// cross-user edit throws here, and the delete is never sent.
				obj = await GetSE(SocialPreferenceType);
			}
			{
				Sql = SocialPreferenceType.EntryID.ToString(CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(Sql))
				{
					Sql = global::A.OTWB.B(1525);
				}
				x = x + global::A.OTWB.B(1492638) + Sql;
			}
			// Returns the integer from Utils.M unchanged.
			r = await Utils.M(global::A.OTWB.B(2172081), x.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return r;
		}

		static async Task<SocialPreferenceType> GetSE(SocialPreferenceType SocialPreferenceType)
		{
			SocialPreferenceType obj;

			// Exactly one row must come back for the key; a null list or any other count throws.
			List<SocialPreferenceType> objs = (await CRUD.SocialPreferenceType(SocialPreferenceType.EntryID));

			if (objs == null || objs.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			obj = objs[0];
			{
				if (obj.SysRowVersion != SocialPreferenceType.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
			}
			// The permission checks run only when UpdatedBy and CreatedBy are both set and differ.
			if (SocialPreferenceType.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != SocialPreferenceType.UpdatedBy.Value)
			{
				List<Config> conf = await DTO.Config(global::A.OTWB.B(14533) + SocialPreferenceType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

				// The creator lookup and the query after it run only when no Config row exists for
				// the updater.
				if (conf == null || conf.Count == 0)
				{

					{
						List<UserData> validation = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
							+ Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + obj.CreatedBy.Value.ToString()
							+ global::A.OTWB.B(16452) + 1.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + 1.ToString(CultureInfo.InvariantCulture));
						if (validation != null && validation.Count > 0 && validation[0].IsActive && !validation[0].IsDeleted)
						{
							DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + SocialPreferenceType.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + obj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
							// Throws when the query returns no row or when its first cell equals
							// the string from B(1534).
							if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw
								   new Exception(global::A.OTWB.B(1492988));
						}
					}

				}

			}
			return obj;
		}


		static async Task<List<SocialPreferenceType>> SocialPreferenceType(string sqlWhere, int currentPage, int pageSize)
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreferenceType.ALL(sqlWhere, currentPage, pageSize));
			return (DTO.SocialPreferenceType(dr));
		}


		static async Task<List<SocialPreferenceType>> SocialPreferenceType(int SocialPreferenceTypeEntryID)
		{
			SqlDataReader dr = await Utils.V(global::A.OTWB.B(2172134) + SocialPreferenceTypeEntryID.ToString(CultureInfo.InvariantCulture));
			return (DTO.SocialPreferenceType(dr));
		}


		static async Task<List<SocialPreferenceType>> SearchBySocialPreferenceTypeName(string SocialPreferenceTypeName)
		{
			// Names longer than 150 characters are rejected unless they match the string from
			// B(1525) in any letter case; a null name throws at ToLower.
			if (SocialPreferenceTypeName.ToLower() != global::A.OTWB.B(1525) && SocialPreferenceTypeName.Length > 150)
			{
				throw new Exception(global::A.OTWB.B(2172261));
			}
			SqlDataReader dr = await Utils.V(global::A.OTWB.B(2172405) + Utils.SingleQuotesExceptNull(SocialPreferenceTypeName));
			return (DTO.SocialPreferenceType(dr));
		}

		public static async Task<List<SocialPreferenceType>> SocialPreferenceType()
		{
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreferenceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return (DTO.SocialPreferenceType(dr));
		}


		static async Task<List<SocialPreferenceType>> SocialPreferenceType(string sqlWhere, string columnName, int value, int currentPage, int pageSize)
		{
			// columnName is placed into the SQL text, so it must pass IsColumnName first.
			if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreferenceType.ALL(sqlWhere, currentPage, pageSize) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
			return (DTO.SocialPreferenceType(dr));
		}

		static async Task<List<SocialPreferenceType>> SocialPreferenceType(string sqlWhere, int currentPage, int pageSize, string sqlSuffix)
		{
			// sqlSuffix follows ALL's output directly, so it must pass IsFilterCondition first.
			if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreferenceType.ALL(sqlWhere, currentPage, pageSize) + sqlSuffix);
			return (DTO.SocialPreferenceType(dr));
		}
	}
}
