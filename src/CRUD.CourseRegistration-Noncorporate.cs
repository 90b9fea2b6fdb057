/*
 * Mirrors the other entity files for CourseRegistration: create, edit and delete entry points, a
 * pre-write check, and read overloads. Every SQL fragment comes from a call to global::A.OTWB.B
 * with a numeric argument. The same argument is reused wherever the same fragment is needed; for
 * example, 2226 comes before each value and 1492638 introduces the EntryID condition. Edit and
 * Delete both depend on GetForUpdate, which throws unless the stored row exists, matches
 * SysRowVersion and passes the editor-versus-creator lookup. Readers are converted by
 * DTO.CourseRegistration.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Validates for Create, then grows four accumulators per column. Only CourseSchedulingFK
		/// and NoncorporateFK are added to backup, which becomes the last argument after dropping
		/// its first five characters.
		/// </summary>
		public static async Task<List<CourseRegistration>> Create(CourseRegistration item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
			string cols = "";
			string vals = "";
			string param = "";
			string update = "";
			string backup = "";
			param = Utils.valNull(item.CourseSchedulingFK.ToString(CultureInfo.InvariantCulture), true);
			backup += global::A.OTWB.B(2613171) + param;
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(2613265) + param;
			cols += global::A.OTWB.B(2613224);
			param = Utils.valNull(item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			backup += global::A.OTWB.B(1538540) + param;
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1538618) + param;
			cols += global::A.OTWB.B(1538585);
			param = Utils.valNull(item.CreatedBy.ToString(), true);
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1492308) + param;
			cols += global::A.OTWB.B(1492285);
			param = Utils.valNull(Utils.ToDateString(item.CreatedOn));
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1492360) + param;
			cols += global::A.OTWB.B(1492337);
			// These three columns take fixed values, B(1525) twice and then B(1534), rather than
			// values from item.
			param = global::A.OTWB.B(1525);
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1492412) + param;
			cols += global::A.OTWB.B(1492389);
			param = global::A.OTWB.B(1525);
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1492464) + param;
			cols += global::A.OTWB.B(1492441);
			param = global::A.OTWB.B(1534);
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1492516) + param;
			cols += global::A.OTWB.B(1492493);
			param = Utils.valNull(item.CorporateFK.ToString(), true);
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1573579) + param;
			cols += global::A.OTWB.B(1573552);
			param = Utils.valNull(item.IcePaymentFK.ToString(), true);
			vals += global::A.OTWB.B(2226) + param;
			update += global::A.OTWB.B(1532790) + param;
			cols += global::A.OTWB.B(1532761);
			// Before the call, cols, vals and update each lose two leading characters and backup
			// loses five. A Replace between two more B results is then applied to backup.
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2614296), cols.Substring(2), vals.Substring(2), update.Substring(2), backup.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.CourseRegistration(reader);
		}
		/// <summary>
		/// Compares item with the row from GetForUpdate column by column and adds a SET fragment
		/// only where the formatted text differs. CreatedBy, CreatedOn and the key are never
		/// changed here.
		/// </summary>
		public static async Task<List<CourseRegistration>> Edit(CourseRegistration item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
			string cols = "";
			string param = "";
			string update = "";
			// GetForUpdate must run first: it supplies the old values and throws when the row is
			// missing, stale or fails the access test.
			CourseRegistration old = await CRUD.GetForUpdate(item);
			CourseRegistration old2 = old;
			old = null;
			// Here cols holds only the EntryID condition, built with the same B(1492638) fragment
			// that Delete uses.
			param = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			cols += global::A.OTWB.B(1492638) + param;
			param = Utils.valNull(item.CourseSchedulingFK.ToString(CultureInfo.InvariantCulture), true);
			string param2 = Utils.valNull(old2.CourseSchedulingFK.ToString(CultureInfo.InvariantCulture), true);
			if (param != param2)
			{
				update += global::A.OTWB.B(2613265) + param;
			}
			param = Utils.valNull(item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			param2 = Utils.valNull(old2.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			if (param != param2)
			{
				update += global::A.OTWB.B(1538618) + param;
			}
			param = Utils.valNull(item.UpdatedBy.ToString(), true);
			param2 = Utils.valNull(old2.UpdatedBy.ToString(), true);
			if (param != param2)
			{
				update += global::A.OTWB.B(1492412) + param;
			}
			param = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
			param2 = Utils.valNull(Utils.ToDateString(old2.UpdatedOn));
			if (param != param2)
			{
				update += global::A.OTWB.B(1492464) + param;
			}
			param = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			param2 = Utils.valNull(old2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (param != param2)
			{
				update += global::A.OTWB.B(1492516) + param;
			}
			param = Utils.valNull(item.CorporateFK.ToString(), true);
			param2 = Utils.valNull(old2.CorporateFK.ToString(), true);
			if (param != param2)
			{
				update += global::A.OTWB.B(1573579) + param;
			}
			param = Utils.valNull(item.IcePaymentFK.ToString(), true);
			param2 = Utils.valNull(old2.IcePaymentFK.ToString(), true);
			if (param != param2)
			{
				update += global::A.OTWB.B(1532790) + param;
			}
			// When no column differs, no SQL runs and the method returns null, not an empty list.
			if (update == "")
			{
				return null;
			}
			SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2614296), update.Substring(2), cols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.CourseRegistration(reader);
		}
		/// <summary>
		/// Validates for Delete and runs GetForUpdate for its exceptions. It then passes only the
		/// EntryID condition, with the first five characters dropped.
		/// </summary>
		public static async Task<int> Delete(CourseRegistration item)
		{
			await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
			CourseRegistration old = await CRUD.GetForUpdate(item);
			CourseRegistration old2 = old;
			old = null;
			string param = item.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(param))
			{
				param = global::A.OTWB.B(1525);
			}
			string cols = "";
			cols += global::A.OTWB.B(1492638) + param;
			return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2614296), cols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}
		/// <summary>
		/// Applies three checks in order: exactly one row for EntryID, a matching SysRowVersion,
		/// then the editor-versus-creator lookup when both ids are set and differ.
		/// </summary>
		private static async Task<CourseRegistration> GetForUpdate(CourseRegistration item)
		{
			List<CourseRegistration> list = await CRUD.CourseRegistration(item.EntryID);
			if (list == null || list.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			CourseRegistration current = list[0];
			if (current.SysRowVersion != item.SysRowVersion)
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// A non-empty configs result skips the remaining lookups and returns the stored
				// row.
				if (configs == null || configs.Count == 0)
				{
					List<UserData> Users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
					// Only an active, non-deleted first user row leads to the GetDTAsync test.
					// That test throws when it returns no rows or a first value equal to B(1534).
					if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
					{
						DataTable dataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
						DataTable dt = dataTable;
						dataTable = null;
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						{
							throw new Exception(global::A.OTWB.B(1492988));
						}
						dt = null;
					}
					configs = null;
					Users = null;
				}
			}
			return current;
		}
		/// <summary>
		/// Uses the one-argument ALL overload, unlike the paged overload below.
		/// </summary>
		public static async Task<List<CourseRegistration>> CourseRegistration()
		{
			return DTO.CourseRegistration(await Utils.V(ErpWeb.Services.Models.CourseRegistration.ALL("")));
		}
		public static async Task<List<CourseRegistration>> CourseRegistration(int EntryID)
		{
			return DTO.CourseRegistration(await Utils.V(global::A.OTWB.B(2614345) + EntryID.ToString(CultureInfo.InvariantCulture)));
		}
		public static async Task<List<CourseRegistration>> CourseRegistration(string where, int pageNumber, int pageSize)
		{
			return DTO.CourseRegistration(await Utils.V(ErpWeb.Services.Models.CourseRegistration.ALL(where, pageNumber, pageSize)));
		}
		/// <summary>
		/// Each argument must equal B(1525) after lowering, or parse as an int, or the method
		/// throws its own message before any query. The out variable p is reused by the second
		/// parse.
		/// </summary>
		public static async Task<List<CourseRegistration>> CourseRegistration(string CourseSchedulingFK, string Noncorporate)
		{
			if (CourseSchedulingFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CourseSchedulingFK, out int p))
			{
				throw new Exception(global::A.OTWB.B(2613728));
			}
			if (Noncorporate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Noncorporate, out p))
			{
				throw new Exception(global::A.OTWB.B(1617408));
			}
			// The B(1538540) fragment that joins the two keys here is the same one that follows
			// CourseSchedulingFK in Create's backup string.
			return DTO.CourseRegistration(await Utils.V(global::A.OTWB.B(2614468) + CourseSchedulingFK + global::A.OTWB.B(1538540) + Noncorporate));
		}
	}
}
