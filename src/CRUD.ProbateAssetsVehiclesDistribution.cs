/*
 * Reads, creates, updates and deletes ProbateAssetsVehiclesDistribution rows by building statement
 * text and handing it to Utils.V, Utils.I, Utils.K or Utils.M.
 * DTO.ProbateAssetsVehiclesDistribution turns each returned reader into a list. Every write first
 * awaits BusinessLogic.ValidateBeforePost for its CrudAction. PUT and DELETE then go through
 * GetServerRow, which reloads the stored row by EntryID and throws if it is missing, if it was
 * saved since the caller read it, or if the updating user may not change it. PUT compares that
 * stored row with the entry field by field and sends only what differs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web.UI;
using Microsoft.SqlServer.Server;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Security;
using System.Data.SqlTypes;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{

		/// <summary>
		/// Returns only the first page, using an empty filter with Utils.PageNumberDefault and
		/// Utils.PageSizeDefault, so rows beyond the default page size are not included.
		/// </summary>
		public static async Task<List<ProbateAssetsVehiclesDistribution>> ProbateAssetsVehiclesDistribution()
		{
			var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsVehiclesDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ProbateAssetsVehiclesDistribution(dr);
		}
		/// <summary>
		/// Looks the row up through Sp_ProbateAssetsVehiclesDistribution_GetByID but still returns
		/// a list. GetServerRow treats anything other than exactly one element as not found.
		/// </summary>
		public static async Task<List<ProbateAssetsVehiclesDistribution>> ProbateAssetsVehiclesDistribution(int EntryID)
		{
			var dr = await ErpWeb.Services.MyCode.Utils.V("EXEC Sp_ProbateAssetsVehiclesDistribution_GetByID " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ProbateAssetsVehiclesDistribution(dr);
		}
		#region "Asynchronous Operations"

		/// <summary>
		/// Inserts a new row. Four strings are grown one field at a time, each piece starting with
		/// a comma: lstrInsertFields holds quoted column names, lstrInsertValues the values,
		/// lstrAutoEntryID name/value pairs, and Val1 only the two foreign keys.
		/// </summary>
		public async static Task<List<ProbateAssetsVehiclesDistribution>> POST(ProbateAssetsVehiclesDistribution Entry)
		{
			await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Create);
			String lstrInsertFields, lstrInsertValues, Val1, Val2, lstrAutoEntryID;
			lstrInsertFields = "";
			lstrInsertValues = "";
			Val1 = "";
			Val2 = "";
			lstrAutoEntryID = "";
			// The foreign keys and AmountDue are formatted with InvariantCulture, so the statement
			// text does not depend on the server's culture settings.
			Val2 = Utils.valNull(Entry.ProbateAssetsVehiclesFK.ToString(CultureInfo.InvariantCulture), true);
			Val1 = Val1 + ",N'@ProbateAssetsVehiclesFK'" + Val2;
			lstrInsertValues = lstrInsertValues + "," + Val2;
			lstrAutoEntryID = lstrAutoEntryID + ",N'@ProbateAssetsVehiclesFK'," + Val2;
			lstrInsertFields += ",N'ProbateAssetsVehiclesFK'";
			Val2 = Utils.valNull(Entry.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			Val1 = Val1 + ",N'@ProbateRelativesFK'" + Val2;
			lstrInsertValues = lstrInsertValues + "," + Val2;
			lstrAutoEntryID = lstrAutoEntryID + ",N'@ProbateRelativesFK'," + Val2;
			lstrInsertFields += ",N'ProbateRelativesFK'";
			Val2 = Utils.valNull(Entry.AmountDue.ToString(CultureInfo.InvariantCulture), true);
			lstrInsertValues += "," + Val2;
			lstrAutoEntryID = lstrAutoEntryID + ",N'@AmountDue'," + Val2;
			lstrInsertFields += ",N'AmountDue'";
			// CreatedBy is nullable, as its HasValue use in GetServerRow shows. When it is empty,
			// ToString yields an empty string, and that is what valNull receives.
			Val2 = Utils.valNull(Entry.CreatedBy.ToString(), true);
			lstrInsertFields += ",N'CreatedBy'";
			lstrInsertValues += "," + Val2;
			lstrAutoEntryID += ",N'@CreatedBy'," + Val2;
			Val2 = Utils.valNull(Utils.ToDateString(Entry.CreatedOn));
			lstrInsertFields += ",N'CreatedOn'";
			lstrInsertValues += "," + Val2;
			lstrAutoEntryID += ",N'@CreatedOn'," + Val2;
			// These fixed values mean a new row always starts with UpdatedBy and UpdatedOn as NULL
			// and IsDeleted as 0, whatever the entry holds.
			Val2 = "NULL";
			lstrInsertFields += ",N'UpdatedBy'";
			lstrInsertValues += "," + Val2;
			lstrAutoEntryID += ",N'@UpdatedBy'," + Val2;
			Val2 = "NULL";
			lstrInsertFields += ",N'UpdatedOn'";
			lstrInsertValues += "," + Val2;
			lstrAutoEntryID += ",N'@UpdatedOn'," + Val2;
			Val2 = "0";
			lstrInsertFields += ",N'IsDeleted'";
			lstrInsertValues += "," + Val2;
			lstrAutoEntryID += ",N'@IsDeleted'," + Val2;
			// Substring trims each leading separator before the call. For example,
			// lstrInsertValues ",5,7,100" becomes "5,7,100", and lstrInsertFields and
			// lstrAutoEntryID lose their leading ",N".
			var dr = await Utils.I("ProbateAssetsVehiclesDistribution", lstrInsertFields.Substring(2), lstrInsertValues.Substring(1), lstrAutoEntryID.Substring(2), Val1.Substring(5).Replace(",'@", ",N'@"));
			return DTO.ProbateAssetsVehiclesDistribution(dr);
		}
		/// <summary>
		/// Updates an existing row. GetServerRow must succeed before any text is built, because its
		/// row supplies the values each field is compared with. CreatedBy and CreatedOn are never
		/// compared, so this method cannot change them.
		/// </summary>
		public async static Task<List<ProbateAssetsVehiclesDistribution>> PUT(ProbateAssetsVehiclesDistribution Entry)
		{
			await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Edit);
			String lstrFields, lstrCriteria, valEntry, valServer;
			lstrFields = "";
			lstrCriteria = "";
			valEntry = "";
			valServer = "";
			var ServerRow = await CRUD.GetServerRow(Entry);
			var EditableServerRow = ServerRow;
			ServerRow = null;
			// EntryID goes only into the criteria, never into the changed-field list, so the key
			// itself is never updated.
			valEntry = Utils.valNull(Entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
			lstrCriteria += ",N'@EntryID'," + valEntry;

			valEntry = Utils.valNull(Entry.ProbateAssetsVehiclesFK.ToString(CultureInfo.InvariantCulture), true);
			valServer = Utils.valNull(EditableServerRow.ProbateAssetsVehiclesFK.ToString(CultureInfo.InvariantCulture), true);

			// Both sides go through the same formatting before comparison. A
			// ProbateAssetsVehiclesFK of 12 against a stored 12 adds nothing, while 13 against 12
			// appends the name with the entry's value.
			if (valEntry != valServer) lstrFields += ",N'@ProbateAssetsVehiclesFK'," + valEntry;
			valEntry = Utils.valNull(Entry.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			valServer = Utils.valNull(EditableServerRow.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);

			if (valEntry != valServer) lstrFields += ",N'@ProbateRelativesFK'," + valEntry;
			valEntry = Utils.valNull(Entry.AmountDue.ToString(CultureInfo.InvariantCulture), true);
			valServer = Utils.valNull(EditableServerRow.AmountDue.ToString(CultureInfo.InvariantCulture), true);

			if (valEntry != valServer) lstrFields += ",N'@AmountDue'," + valEntry;
			valEntry = Utils.valNull(Entry.UpdatedBy.ToString(), true);
			valServer = Utils.valNull(EditableServerRow.UpdatedBy.ToString(), true);

			if (valEntry != valServer) lstrFields += ",N'@UpdatedBy'," + valEntry;
			valEntry = Utils.valNull(Utils.ToDateString(Entry.UpdatedOn));
			valServer = Utils.valNull(Utils.ToDateString(EditableServerRow.UpdatedOn));

			if (valEntry != valServer) lstrFields += ",N'@UpdatedOn'," + valEntry;
			valEntry = Utils.valNull(Entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			valServer = Utils.valNull(EditableServerRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

			if (valEntry != valServer) lstrFields += ",N'@IsDeleted'," + valEntry;
			// When no field differs, nothing is sent and null is returned instead of a list, so
			// callers must handle a null result.
			if (lstrFields == "") return null;

			var dr = await Utils.K("ProbateAssetsVehiclesDistribution", lstrFields.Substring(2), lstrCriteria.Substring(5).Replace(",'@", ",N'@"));
			return DTO.ProbateAssetsVehiclesDistribution(dr);
		}
		/// <summary>
		/// Deletes by EntryID and returns the integer from Utils.M. GetServerRow is awaited first,
		/// so a missing row, a stale SysRowVersion or a refused cross-user change throws before
		/// anything is removed.
		/// </summary>
		public async static Task<Int32> DELETE(ProbateAssetsVehiclesDistribution Entry)
		{
			await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Delete);
			String Criteria, valEntry;
			Criteria = "";
			valEntry = "";
			var ServerRow = await CRUD.GetServerRow(Entry);
			var EditableServerRow = ServerRow;
			ServerRow = null;
			valEntry = Entry.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(valEntry)) valEntry = "NULL";
			Criteria = Criteria + ",N'@EntryID'," + valEntry;
			return await Utils.M("ProbateAssetsVehiclesDistribution", Criteria.Substring(5).Replace(",'@", ",N'@"));
		}
		/// <summary>
		/// Enforces three rules in order: exactly one stored row must exist, its SysRowVersion must
		/// equal the caller's, and a change by someone other than the creator must be allowed.
		/// </summary>
		private async static Task<ProbateAssetsVehiclesDistribution> GetServerRow(ProbateAssetsVehiclesDistribution Entry)
		{
			var ServerRows = await CRUD.ProbateAssetsVehiclesDistribution(Entry.EntryID);
			if (ServerRows == null || ServerRows.Count != 1) throw new Exception("The record could not be found.");
			var ServerRow = ServerRows[0];
			// The caller must send back the SysRowVersion it read. If the stored row has a
			// different value, this throws.
			if (ServerRow.SysRowVersion != Entry.SysRowVersion) throw new Exception("The record has been changed by another user.");
			// The permission checks run only when UpdatedBy and the stored CreatedBy are both set
			// and differ. A creator editing their own row, or a request without UpdatedBy, passes
			// straight through.
			if (Entry.UpdatedBy.HasValue && ServerRow.CreatedBy.HasValue && ServerRow.CreatedBy.Value != Entry.UpdatedBy.Value)
			{
				var Configs = await DTO.Config("EXEC Sp_Config_GetByUser N'" + Entry.UpdatedBy.Value.ToString() + "'");
				// Any Config record returned for the updater allows the change at once and skips
				// the creator and permission queries.
				if (Configs != null && Configs.Count > 0) return ServerRow;
				var Users = await DTO.UserData("EXEC Sp_UserData_Get " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", N'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', " + ServerRow.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @PageSize=" + 1.ToString());
				// Fn_CanEditUserRecords is consulted only for an active, undeleted creator. If the
				// creator's record is missing, inactive or deleted, the row is returned unchecked.
				if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
				{
					var Permission = await Utils.GetDTAsync("SELECT dbo.Fn_CanEditUserRecords(" + Entry.UpdatedBy.Value.ToString() + "," + ServerRow.CreatedBy.Value.ToString() + ")", false, "", "");
					// No rows, or a first cell of "0", counts as a refusal; any other value allows
					// the change.
					if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You are not allowed to change this record.");
					}
				}
			}
			return ServerRow;
		}
		#endregion "ASync Transactions"
	}
}
