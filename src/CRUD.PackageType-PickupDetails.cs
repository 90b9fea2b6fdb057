/*
 * Reads, deletes and inserts PackageType and PickupDetails rows. Delete validates, then calls
 * CheckPackageType, which reloads the stored row, compares row versions and, for an editor who is
 * not the creator, applies creator-permission checks before Utils.M removes the row. The read
 * overloads build SQL for Utils.V and map the result with DTO.PackageType, checking any
 * caller-supplied column or clause first. PickupDetails builds column, value, update and condition
 * fragments for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// CheckPackageType throws for a missing, stale or forbidden row, so the delete runs only
		/// after every check passes.
		/// </summary>
		public static async Task<int> Delete(PackageType d)
		{
			await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);

			string sql = "";
			string pk_val = "";
			PackageType e = await CheckPackageType(d);

			pk_val = d.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(pk_val))
			{
				pk_val = "null";
			}
			// For EntryID 5 this builds " AND EntryID=5", which Substring(5) turns into
			// "EntryID=5" before it reaches Utils.M.
			sql = sql + " AND EntryID=" + pk_val;

			return await Utils.M("PackageType", sql.Substring(5).Replace("AND ", "WHERE "));
		}

		/// <summary>
		/// Returns the stored row, requiring exactly one row for the EntryID and an equal
		/// SysRowVersion.
		/// </summary>
		private static async Task<PackageType> CheckPackageType(PackageType d)
		{
			// 	//check if record exists and is ok to modify

			List<PackageType> ld = await PackageType(d.EntryID);
			if (ld == null || ld.Count != 1)
			{
				throw new Exception("This record cannot be edited because the system finds it non-existent. Someone may have deleted it.");
			}

			var e = ld[0];
			if (e.SysRowVersion != d.SysRowVersion)
			{
				throw new Exception("This record cannot be edited because it has been modified by someone else after you retrieved it. Close this and retrieve the record again.");
			}
			//end check

			if (d.UpdatedBy.HasValue &&
				e.CreatedBy.HasValue &&
				e.CreatedBy.Value != d.UpdatedBy.Value)
			{
				#region 
				// valu holds a comma list. Wrapping both valu and the id in commas matches whole
				// entries only: valu "3,12" becomes ",3,12,", which matches updater 12 via
				// "%,12,%" but not updater 2. Any match returns the stored row and skips the
				// remaining checks.
				List<Config> lcf = await DTO.Config("select Config.* from Config where ConfigGroup='SM_SYSTEM' And ConfigKey='BLOCK_CREATOR_PERMISSIONS' And Len(valu)>0 And valu<>'NA' And ','+valu+',' like '%," + d.UpdatedBy.Value.ToString() + ",%' ");
				if (lcf != null && lcf.Count > 0)
				{
					return e;
				}

				// Finds the session's UserData row named SYSTEM_LOGGED_IN_USER_ENTRY_ID whose valu
				// is the creator id, and which is active and not deleted.
				List<UserData> lud = await DTO.UserData(
					"select   * " +
					"  from UserData where UserEntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "      and SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "'    and Name='SYSTEM_LOGGED_IN_USER_ENTRY_ID'    and valu=" + e.CreatedBy.Value.ToString() + " and IsActive=" + 1 + " and IsDeleted<>" + 1

				);

				// The role comparison runs only when that session row is found; otherwise the
				// stored row is returned.
				if (lud != null && lud.Count > 0 && lud[0].IsActive == true && lud[0].IsDeleted == false)
				{
					// Counts role pairs where the editor's role valu is not 'NA' and is
					// numerically below the creator's. A count of 0 blocks the edit.
					DataTable dt= await Utils.GetDTAsync(

						"select	count(1) no  " +
						"from (values(" + d.UpdatedBy.Value.ToString() + ", " + e.CreatedBy.Value.ToString() + ")) ids(logged_in_id, creator_id) " +
						"cross apply dbo.fxAccessAppUserRoles_entryid(ids.logged_in_id) logged_in_roles " +
						"cross apply dbo.fxAccessAppUserRoles_entryid(ids.creator_id) creator_roles " +
						"where ( " +
						"	logged_in_roles.valu<>'NA' " +
						"	and " +
						"	convert(int, logged_in_roles.valu) <  convert(int, creator_roles.valu) " +
						") "
						, false);

					if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0]).ToString() == "0")
					{
						throw new Exception("This record cannot be edited because it was created by a user in a higher role or with higher level of authority.");
					}
					else
					{
						dt = null;
					}
				}

				lcf = null;
				lud = null;
				#endregion
			}
		
			return e;
		}

		/// <summary>
		/// Called with no argument, it uses Utils.INVALID_INT_POSITIVE as the id.
		/// </summary>
		public static async Task<List<PackageType>> PackageType(int entryid= Utils.INVALID_INT_POSITIVE)
		{
			return DTO.PackageType(

				await Utils.V("SELECT PackageType.* FROM dbo.PackageType PackageType WHERE PackageType.EntryID=" + entryid.ToString(CultureInfo.InvariantCulture))
				
			);
		}

		public static async Task<List<PackageType>> PackageType()
		{
			return DTO.PackageType(

				await Utils.V(ErpWeb.Services.Models.PackageType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))

						);
		}


		/// <summary>
		/// parentField must pass IsColumnName before it is placed in the text. The call appends "
		/// and PackageType.&lt;field&gt;=&lt;id&gt;" to the ALL output, which receives rows before
		/// start.
		/// </summary>
		public static async Task<List<PackageType>> PackageType(string filter, string parentField, int parentId, int rows, int start)
		{
			if (!IsColumnName(parentField)) throw new ArgumentException("Invalid column name.", nameof(parentField));
			return DTO.PackageType(

				await Utils.V(ErpWeb.Services.Models.PackageType.ALL(filter, rows, start) + " and PackageType." + parentField + "=" + parentId.ToString(CultureInfo.InvariantCulture))

						);
		}

		public static async Task<List<PackageType>> PackageType(string filter, int rows, int start)
		{
			return DTO.PackageType(

				await Utils.V(ErpWeb.Services.Models.PackageType.ALL(filter, rows, start))

						);
		}

		public static async Task<List<PackageType>> PackageType(string criteria)
		{
			// The same 150-character limit as the other searches; a "null" text in any case skips
			// it.
			if (criteria.ToLower() != "null" && criteria.Length > 150)
			{
				throw new Exception("Search string should not exceed 150 characters.");
			}

			return DTO.PackageType(

				await Utils.V("EXEC dbo.PackageType_Search " + Utils.SingleQuotesExceptNull(criteria))

						);
		}

		public static async Task<List<PackageType>> PackageType(string filter, int rows, int start, string orderBy)
		{
			// orderBy must pass IsFilterCondition and is then appended as given.
			if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			return DTO.PackageType(

				await Utils.V(ErpWeb.Services.Models.PackageType.ALL(filter, rows, start) + orderBy)

						);
		}

		/// <summary>
		/// Validates for Create, then builds sqlc (columns), sqlv (values), sqlu (assignments) and
		/// sqlw (match conditions). Only PickupRequestScheduleFK enters sqlw.
		/// </summary>
		public static async Task<List<PickupDetails>> PickupDetails(PickupDetails d)
		{
			await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Create);

			string sqlc = "";
			string sqlw = "";
			string tmpval = "";
			string sqlv = "";
			string sqlu = "";
			// The ?. operator gives valNull a null string when the nullable key has no value.
			tmpval = Utils.valNull(d.PickupRequestScheduleFK?.ToString(CultureInfo.InvariantCulture), true);
			sqlw += " AND PickupRequestScheduleFK=" + tmpval;
			sqlv += ", " + tmpval;
			sqlc += ", PickupRequestScheduleFK";
			sqlu += ", PickupRequestScheduleFK=" + tmpval;
			tmpval = Utils.valNull(d.PackageTypeFK?.ToString(CultureInfo.InvariantCulture), true);
			sqlv += ", " + tmpval;
			sqlc += ", PackageTypeFK";
			sqlu += ", PackageTypeFK=" + tmpval;
			tmpval = Utils.valNull(d.ReceiverFK?.ToString(CultureInfo.InvariantCulture), true);
			sqlv += ", " + tmpval;
			sqlc += ", ReceiverFK";
			sqlu += ", ReceiverFK=" + tmpval;
			tmpval = Utils.valNull(d.QrCode);
			sqlv += ", " + tmpval;
			sqlc += ", QrCode";
			sqlu += ", QrCode=" + tmpval;
			// A missing DeliveryFee passes an empty string to valNull instead of null.
			tmpval = Utils.valNull(d.DeliveryFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			sqlv += ", " + tmpval;
			sqlc += ", DeliveryFee";
			sqlu += ", DeliveryFee=" + tmpval;
			tmpval = Utils.valNull(d.IcePaymentFK.ToString(), true);
			sqlv += ", " + tmpval;
			sqlc += ", IcePaymentFK";
			sqlu += ", IcePaymentFK=" + tmpval;
			tmpval = Utils.valNull(d.CreatedBy.ToString(), true);
			sqlv += ", " + tmpval;
			sqlc += ", CreatedBy";
			sqlu += ", CreatedBy=" + tmpval;
			tmpval = Utils.valNull(Utils.ToDateString(d.CreatedOn));
			sqlv += ", " + tmpval;
			sqlc += ", CreatedOn";
			sqlu += ", CreatedOn=" + tmpval;
			// UpdatedBy and UpdatedOn are always null and IsDeleted is always 0 on insert.
			tmpval = "null";
			sqlv += ", " + tmpval;
			sqlc += ", UpdatedBy";
			sqlu += ", UpdatedBy=" + tmpval;
			tmpval = "null";
			sqlv += ", " + tmpval;
			sqlc += ", UpdatedOn";
			sqlu += ", UpdatedOn=" + tmpval;
			tmpval = "0";
			sqlv += ", " + tmpval;
			sqlc += ", IsDeleted";
			sqlu += ", IsDeleted=" + tmpval;
			tmpval = Utils.valNull(d.SenderReference);
			sqlv += ", " + tmpval;
			sqlc += ", SenderReference";
			sqlu += ", SenderReference=" + tmpval;
			tmpval = Utils.valNull(d.Notes);
			sqlv += ", " + tmpval;
			sqlc += ", Notes";
			sqlu += ", Notes=" + tmpval;
			tmpval = Utils.valNull(Utils.ToDateString(d.ExpectedDeliveryDate));
			sqlv += ", " + tmpval;
			sqlc += ", ExpectedDeliveryDate";
			sqlu += ", ExpectedDeliveryDate=" + tmpval;
			tmpval = Utils.valNull(d.DeliveryScheduleFK.ToString(), true);
			sqlv += ", " + tmpval;
			sqlc += ", DeliveryScheduleFK";
			sqlu += ", DeliveryScheduleFK=" + tmpval;

			// For key 4, sqlw " AND PickupRequestScheduleFK=4" becomes
			// "PickupRequestScheduleFK=4"; the other fragments lose their leading ", ".
			return DTO.PickupDetails(await Utils.I("PickupDetails", sqlc.Substring(2), sqlv.Substring(2), sqlu.Substring(2), sqlw.Substring(5).Replace("AND ", "WHERE ")));
		}
	}
}
