/*
 * Reads, creates, edits and deletes vehicle parking attachment types. Every write first runs
 * BusinessLogic.ValidateBeforePost. Edit and delete then call
 * GetCheckedVehicleParkingAttachmentType, which reloads the stored row and enforces row-version
 * and ownership rules before any SQL is built. Create builds parallel field, value, SET and
 * key-filter strings. Edit sends only the fields that differ from the stored row. The catch blocks
 * rethrow, so every failure reaches the caller.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
	    /// <summary>
	    /// Returns the first page with an empty filter and the default page number and size.
	    /// </summary>
	    public async static System.Threading.Tasks.Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentType()
		{
			List<VehicleParkingAttachmentType> result;
			try
			{
				result = DTO.VehicleParkingAttachmentType(await Utils.V(ErpWeb.Services.Models.VehicleParkingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			} catch(Exception exception) { throw exception; }

		    return result;
		}
		/// <summary>
		/// Runs the VehicleParkingAttachmentType_GET procedure with the id formatted in the
		/// invariant culture. The check method depends on this overload.
		/// </summary>
		public async static System.Threading.Tasks.Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentType(int id)
		{
			List<VehicleParkingAttachmentType> result;
			try
			{
				result = DTO.VehicleParkingAttachmentType(await Utils.V("EXEC VehicleParkingAttachmentType_GET " + id.ToString(CultureInfo.InvariantCulture) + ""));
			} catch(Exception exception) { throw exception; }

		    return result;
		}

		/// <summary>
		/// Names longer than 150 characters are rejected unless the name equals the token
		/// OTWB.B(1525), compared case-insensitively. A null name throws NullReferenceException at
		/// ToLower.
		/// </summary>
		public async static System.Threading.Tasks.Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentTypes(string VehicleParkingAttachmentTypeName)
		{
		    if (VehicleParkingAttachmentTypeName.ToLower() != OTWB.B(1525) && VehicleParkingAttachmentTypeName.Length > 150)
			{
			    throw new Exception("Wörter muss die eingabe kürzer als 150 characters.");
			}
			List<VehicleParkingAttachmentType> result;
			try
			{
				// The name is quoted through SingleQuotesExceptNull and passed as the
				// @VehicleParkingAttachmentTypeName argument of
				// VehicleParkingAttachmentType_Query.
				result = DTO.VehicleParkingAttachmentType(await Utils.V($"EXEC VehicleParkingAttachmentType_Query" +
				" " +
				$"@VehicleParkingAttachmentTypeName = {SingleQuotesExceptNull(VehicleParkingAttachmentTypeName)}"));
			}
			catch(Exception exception) { throw exception; }
		    return result;
		}

		/// <summary>
		/// Inserts a type after validation. Only the name goes into the key filter, so the name
		/// alone identifies an existing type. The other fields are added to the field, value and
		/// SET lists in matching order.
		/// </summary>
		public async static System.Threading.Tasks.Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentTypeCreate(VehicleParkingAttachmentType VehicleParkingAttachmentType)
		{
			List<VehicleParkingAttachmentType> result;

			try
			{
				await BusinessLogic.ValidateBeforePost(VehicleParkingAttachmentType, Utils.CrudAction.Create);

						string insertFields = "";
						string keyFilter = "";
						string value = "";
						string insertValues = "";
						string updateSets = "";
						//
						value = Utils.valNull(VehicleParkingAttachmentType.VehicleParkingAttachmentTypeName);
						keyFilter += OTWB.B(2932236) + value;
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(2932317);
						updateSets += OTWB.B(2932386) + value;
						//
						value = Utils.valNull(VehicleParkingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(1511118);
						updateSets += OTWB.B(1511143) + value;
						//
						value = Utils.valNull(VehicleParkingAttachmentType.CreatedBy.ToString(), true);
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(1492285);
						updateSets += OTWB.B(1492308) + value;
						//
						value = Utils.valNull(Utils.ToDateString(VehicleParkingAttachmentType.CreatedOn));
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(1492337);
						updateSets += OTWB.B(1492360) + value;
						//
						value = OTWB.B(1525);
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(1492389);
						updateSets += OTWB.B(1492412) + value;
						//
						value = OTWB.B(1525);
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(1492441);
						updateSets += OTWB.B(1492464) + value;
						//
						value = OTWB.B(1534);
						insertValues += OTWB.B(2226) + value;
						insertFields += OTWB.B(1492493);
						updateSets += OTWB.B(1492516) + value;
						// The Substring calls trim each list's leading separator before the lists,
						// and the key filter with its replacement applied, go to Utils.I.
						SqlDataReader reader = await Utils.I(OTWB.B(2932461), insertFields.Substring(2), insertValues.Substring(2), updateSets.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
				result = DTO.VehicleParkingAttachmentType(reader);
			}
			catch(Exception exception)
			{
				throw exception;
			}

			return result;
		}

		/// <summary>
		/// Returns null when no compared field differs. CreatedBy and CreatedOn are never compared,
		/// so an edit leaves them as stored.
		/// </summary>
		public async static System.Threading.Tasks.Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentTypeEdit(VehicleParkingAttachmentType VehicleParkingAttachmentType)
		{
			List<VehicleParkingAttachmentType> result = null;

			try
			{
				await BusinessLogic.ValidateBeforePost(VehicleParkingAttachmentType, Utils.CrudAction.Edit);

				string sqlSets = "";
				string keyFilter = "";
				string newValue = "";
				string oldValue = "";
				// Must run before the comparisons: it throws on a missing or stale row or a denied
				// ownership check, and it supplies the old values.
				VehicleParkingAttachmentType vpat = await GetCheckedVehicleParkingAttachmentType(VehicleParkingAttachmentType);
				//
				newValue = Utils.valNull(VehicleParkingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
				keyFilter += OTWB.B(1492638) + newValue;
				//
				newValue = Utils.valNull(VehicleParkingAttachmentType.VehicleParkingAttachmentTypeName);
				oldValue = Utils.valNull(vpat.VehicleParkingAttachmentTypeName);
				if (newValue != oldValue)
				{
					sqlSets = sqlSets + OTWB.B(2932386) + newValue;
				}
				newValue = Utils.valNull(VehicleParkingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
				oldValue = Utils.valNull(vpat.IsRequired.ToString(CultureInfo.InvariantCulture), true);
				if (newValue != oldValue)
				{
					sqlSets = sqlSets + OTWB.B(1511143) + newValue;
				}
				newValue = Utils.valNull(VehicleParkingAttachmentType.UpdatedBy.ToString(), true);
				oldValue = Utils.valNull(vpat.UpdatedBy.ToString(), true);
				if (newValue != oldValue)
				{
					sqlSets = sqlSets + OTWB.B(1492412) + newValue;
				}
				newValue = Utils.valNull(Utils.ToDateString(VehicleParkingAttachmentType.UpdatedOn));
				oldValue = Utils.valNull(Utils.ToDateString(vpat.UpdatedOn));
				if (newValue != oldValue)
				{
					sqlSets = sqlSets + OTWB.B(1492464) + newValue;
				}
				newValue = Utils.valNull(VehicleParkingAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				oldValue = Utils.valNull(vpat.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if (newValue != oldValue)
				{
					sqlSets = sqlSets + OTWB.B(1492516) + newValue;
				}
				//
				if (sqlSets == "") { return null; }else {
					SqlDataReader reader = await Utils.K(OTWB.B(2932461), sqlSets.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
					result = DTO.VehicleParkingAttachmentType(reader);
				}
			} catch(Exception exception) { throw exception; }
			return result;
		}

		/// <summary>
		/// Returns the int from Utils.M, or 0 if the method does not get that far.
		/// </summary>
		public async static System.Threading.Tasks.Task<int> VehicleParkingAttachmentTypeDelete(VehicleParkingAttachmentType VehicleParkingAttachmentType)
		{
			int result = 0;
			try
			{
				await BusinessLogic.ValidateBeforePost(VehicleParkingAttachmentType, Utils.CrudAction.Delete);
					string keyFilter = "";
					// The returned row is discarded; the call is made only so that its checks can
					// throw first.
					await GetCheckedVehicleParkingAttachmentType(VehicleParkingAttachmentType);
					string deletedEntryID = VehicleParkingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
					if (string.IsNullOrEmpty(deletedEntryID)) { deletedEntryID = "NULL"; }
					keyFilter += OTWB.B(1492638) + deletedEntryID;
					int tmpDeletedId = await Utils.M(OTWB.B(2932461), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
					result = tmpDeletedId;
			} catch(Exception exception) { throw exception; }

			return result;
		}

		/// <summary>
		/// Requires exactly one stored row and an equal SysRowVersion. When the posted UpdatedBy
		/// differs from the stored CreatedBy, a non-empty configuration result allows the change
		/// outright.
		/// </summary>
		private async static System.Threading.Tasks.Task<VehicleParkingAttachmentType> GetCheckedVehicleParkingAttachmentType(VehicleParkingAttachmentType VehicleParkingAttachmentType)
		{
			List<VehicleParkingAttachmentType> stored = await CRUD.VehicleParkingAttachmentType(VehicleParkingAttachmentType.EntryID);
			if (stored == null || stored.Count != 1)
			{
				throw new Exception(OTWB.B(1492669));
			}
			VehicleParkingAttachmentType current = stored[0];
			if (current.SysRowVersion != VehicleParkingAttachmentType.SysRowVersion)
			{
				throw new Exception(OTWB.B(1492740));
			}
			if (VehicleParkingAttachmentType.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != VehicleParkingAttachmentType.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(OTWB.B(14533) + VehicleParkingAttachmentType.UpdatedBy.Value.ToString() + OTWB.B(14705));
				if (config != null && config.Count > 0)
				{
					return current;
				}
				// Without that configuration row, the creator's user record is looked up within
				// the current session. When the creator is missing, inactive or deleted, the
				// method returns the row without any permission query.
				List<UserData> owner = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
				if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
				{
					DataTable permission = await Utils.GetDTAsync(OTWB.B(1492892) + VehicleParkingAttachmentType.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
					// An empty permission result, or a first cell equal to OTWB.B(1534), rejects
					// the change.
					if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == OTWB.B(1534))
					{
						throw new Exception(OTWB.B(1492988));
					}
				}
			}
			return current;
		}
	}
}
