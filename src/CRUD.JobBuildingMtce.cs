/*
 * Reads, edits and deletes JobBuildingMtce rows. The list methods build one query, run it through
 * V and map the reader with DTO.JobBuildingMtce. Edit and Delete both validate first and then call
 * GetData. GetData fetches the stored row by EntryID and enforces the row-version and supervision
 * checks, so neither method writes a missing, stale or unpermitted record. Edit sends only the
 * changed fields to K; Delete sends the key to M and returns its count.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Same result as the paged overload below with an empty search and the default page
		/// settings.
		/// </summary>
		public static async Task<List<JobBuildingMtce>> SPOut()
		{
			SqlDataReader DR = await V(ErpWeb.Services.Models.JobBuildingMtce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.JobBuildingMtce(DR);
		}

		public static async Task<List<JobBuildingMtce>> SPOut2(int orgCenterEntryID)
		{
			// Runs the SPOut2 procedure with the id in invariant form, so the text does not vary
			// with the thread's culture.
			SqlDataReader DR = await V("EXEC JobBuildingMtceSPOut2 " + orgCenterEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.JobBuildingMtce(DR);
		}

		/// <summary>
		/// An empty argument means that filter is unused; any other text must parse, as a DateTime
		/// for TransDate and as an int for the rest, so an Amount such as 12.5 is rejected.
		/// Arguments must not be null, since ToLower is called on each.
		/// </summary>
		public static async Task<List<JobBuildingMtce>> Search(string JobFK, string AddressLocationFK, string MaintenanceTypeFK, string ServiceProviderFK, string TransDate, string CostAllocation, string Amount)
		{
			int i;
			DateTime dt;
			if (JobFK.ToLower() != "" && !int.TryParse(JobFK, out i))
				throw new Exception(Resources.Data.WrongJobBuildingMtceJobFK);
			if (AddressLocationFK.ToLower() != "" && !int.TryParse(AddressLocationFK, out i))
				throw new Exception(Resources.Data.WrongJobBuildingMtceAddressLocationFK);
			if (MaintenanceTypeFK.ToLower() != "" && !int.TryParse(MaintenanceTypeFK, out i))
				throw new Exception(Resources.Data.WrongJobBuildingMtceMaintenanceTypeFK);
			if (ServiceProviderFK.ToLower() != "" && !int.TryParse(ServiceProviderFK, out i))
				throw new Exception(Resources.Data.WrongJobBuildingMtceServiceProviderFK);
			if (TransDate.ToLower() != "" && !DateTime.TryParse(TransDate, out dt))
				throw new Exception(Resources.Data.WrongJobBuildingMtceTransDate);
			if (CostAllocation.ToLower() != "" && !int.TryParse(CostAllocation, out i))
				throw new Exception(Resources.Data.WrongJobBuildingMtceCostAllocation);
			if (Amount.ToLower() != "" && !int.TryParse(Amount, out i))
				throw new Exception(Resources.Data.WrongJobBuildingMtceAmount);

			// Every value is wrapped in single quotes, so an unused filter reaches the procedure
			// as an empty string.
			SqlDataReader DR = await V("EXEC JobBuildingMtceSearch @JobFK = '" + JobFK + "', @AddressLocationFK = '" + AddressLocationFK + "', @MaintenanceTypeFK = '" + MaintenanceTypeFK + "', @ServiceProviderFK = '" + ServiceProviderFK + "', @TransDate = '" + TransDate + "', @CostAllocation = '" + CostAllocation + "', @Amount = '" + Amount + "'");
			return DTO.JobBuildingMtce(DR);
		}

		public static async Task<List<JobBuildingMtce>> JobBuildingMtce(string SearchText, int PageNumber, int PageSize)
		{
			SqlDataReader DR = await V(ErpWeb.Services.Models.JobBuildingMtce.ALL(SearchText, PageNumber, PageSize));
			return DTO.JobBuildingMtce(DR);
		}

		/// <summary>The row of tbJobBuildingMtce whose EntryID is given (GetData).</summary>
		public static async Task<List<JobBuildingMtce>> JobBuildingMtce(int EntryID)
		{
			// m is created only for its select list and table name; the id travels as the @EntryID
			// parameter.
			ErpWeb.Services.Models.JobBuildingMtce m = new ErpWeb.Services.Models.JobBuildingMtce();
			SqlDataReader DR = await V("SELECT " + m._SelectSQL + " FROM " + m._TableName + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
			return DTO.JobBuildingMtce(DR);
		}

		/// <summary>
		/// Returns the stored row after the same chain of checks used by the other record kinds:
		/// exactly one row, equal SysRowVersion, and a supervision test when the editor differs
		/// from the creator.
		/// </summary>
		private static async Task<JobBuildingMtce> GetData(JobBuildingMtce Record)
		{
			List<JobBuildingMtce> Records = await ErpWeb.Services.Models.CRUD.JobBuildingMtce(Record.EntryID);
			if (Records == null || Records.Count != 1) throw new Exception(Resources.Data.SelectedJobBuildingMtceDoesNotExist);
			JobBuildingMtce R = Records[0];
			if (R.SysRowVersion != Record.SysRowVersion) throw new Exception(Resources.Data.StaleJobBuildingMtce);
			if (Record.UpdatedBy != null && R.CreatedBy != null && R.CreatedBy.Value != Record.UpdatedBy.Value)
			{
				// A Config row for this session updated less than an hour ago, per the DATEDIFF
				// filter, accepts the edit without the user checks.
				List<Config> Cs = await DTO.Config("EntrySessionID = " + Record.UpdatedBy.Value.ToString() + " AND DATEDIFF(hour, UpdatedOn, GETDATE()) < 1");
				if (Cs != null && Cs.Count > 0) return R;
				List<UserData> Us = await DTO.UserData("cmpwn = " + GetSessionValue(Sessions.UserEntryID, "") + " AND auth = " + GetSessionValue(Sessions.SessionID, "") + " AND vehno = " + R.CreatedBy.Value.ToString() + " AND actind = " + 1.ToString() + " AND supv = " + 1.ToString());
				// Only an active, non-deleted first user row leads to the budget-planner query;
				// with no such row the stored record is returned.
				if (Us != null && Us.Count > 0 && Us[0].IsActive && !Us[0].IsDeleted)
				{
					System.Data.DataTable dt = await GetDTAsync("SELECT 1 FROM ADYBUDGETPLANNER WHERE EntrySessionID = " + Record.UpdatedBy.Value.ToString() + " AND UserEntryID = " + R.CreatedBy.Value.ToString() + " AND GETDATE() BETWEEN [From] AND [To]", false, "", "");
					// Throws when no planner row covers the current time between [From] and [To]
					// for this pair of ids, or when the first cell reads as "True".
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "True") throw new Exception(Resources.Data.NoPermissionToSupervise);
				}
			}
			return R;
		}

		public static async Task<List<JobBuildingMtce>> Edit(JobBuildingMtce Record)
		{
			await BusinessLogic.ValidateBeforePost(Record, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			// S collects changed fields as lines of Name:value; T holds the key as EntryID:value.
			string S = "", T = "", Temp = "", Temp1 = "";
			JobBuildingMtce OldRecord = await GetData(Record);
			Temp = valNull(Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            T = T + Environment.NewLine + "EntryID" + ":" + Temp;
			Temp = valNull(Record.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			Temp1 = valNull(OldRecord.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// Values are compared as valNull text; for example, an Amount stored as 100 and sent
			// as 120 adds a line made of Amount: and valNull of 120, while 100 against 100 adds
			// nothing.
			if (Temp != Temp1) S = S + Environment.NewLine + "JobFK" + ":" + Temp;
			Temp = valNull(Record.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			Temp1 = valNull(OldRecord.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "AddressLocationFK" + ":" + Temp;
			Temp = valNull(Record.MaintenanceTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			Temp1 = valNull(OldRecord.MaintenanceTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "MaintenanceTypeFK" + ":" + Temp;
			Temp = valNull(Record.ServiceProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			Temp1 = valNull(OldRecord.ServiceProviderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "ServiceProviderFK" + ":" + Temp;
			Temp = valNull(Record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			Temp1 = valNull(OldRecord.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "Amount" + ":" + Temp;
            Temp = valNull(Record.CurrencyFK.ToString(), true);
            Temp1 = valNull(OldRecord.CurrencyFK.ToString(), true);
            if (Temp != Temp1) S = S + Environment.NewLine + "CurrencyFK" + ":" + Temp;
            Temp = valNull(ToDateString(Record.TransDate));
			Temp1 = valNull(ToDateString(OldRecord.TransDate));
			if (Temp != Temp1) S = S + Environment.NewLine + "TransDate" + ":" + Temp;
			Temp = valNull(Record.Reference);
			Temp1 = valNull(OldRecord.Reference);
			if (Temp != Temp1) S = S + Environment.NewLine + "Reference" + ":" + Temp;
			Temp = valNull(Record.Notes);
			Temp1 = valNull(OldRecord.Notes);
			if (Temp != Temp1) S = S + Environment.NewLine + "Notes" + ":" + Temp;
			// UpdatedBy, UpdatedOn and IsDeleted are compared like any other field, while
			// CreatedBy and CreatedOn have no comparison and never reach K.
			Temp = valNull(Record.UpdatedBy.ToString(), true);
			Temp1 = valNull(OldRecord.UpdatedBy.ToString(), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "UpdatedBy" + ":" + Temp;
			Temp = valNull(ToDateString(Record.UpdatedOn));
			Temp1 = valNull(ToDateString(OldRecord.UpdatedOn));
			if (Temp != Temp1) S = S + Environment.NewLine + "UpdatedOn" + ":" + Temp;
			Temp = valNull(Record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			Temp1 = valNull(OldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "IsDeleted" + ":" + Temp;
			Temp = valNull(Record.CostAllocation.ToString(), true);
			Temp1 = valNull(OldRecord.CostAllocation.ToString(), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "CostAllocation" + ":" + Temp;
			Temp = valNull(Record.ItemCount.ToString(), true);
			Temp1 = valNull(OldRecord.ItemCount.ToString(), true);
			if (Temp != Temp1) S = S + Environment.NewLine + "ItemCount" + ":" + Temp;
			// No difference means no write and a null result, not an empty list; callers must
			// handle null.
			if (S == "") return null;
			// Substring drops the newline in front of the first entry; with the single key entry,
			// T becomes EntryID:value and the AND replacement finds nothing to change.
			SqlDataReader DR = await K("JobBuildingMtce", S.Substring(Environment.NewLine.Length), T.Substring(Environment.NewLine.Length).Replace(Environment.NewLine, "AND"));
			return DTO.JobBuildingMtce(DR);
		}

		public static async Task<int> Delete(JobBuildingMtce Record)
		{
			// Validation and GetData both run before M, so a missing, stale or unpermitted record
			// throws and nothing is deleted.
			await BusinessLogic.ValidateBeforePost(Record, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
			string S = "", T = "";
			JobBuildingMtce OldRecord = await GetData(Record);
			T = Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(T)) T = "";
			S = S + Environment.NewLine + "EntryID" + ":" + T;
			// The key list is a single EntryID:value entry once the leading newline is cut; M's
			// int is returned unchanged.
			int OutEntry = await M("JobBuildingMtce", S.Substring(Environment.NewLine.Length).Replace(Environment.NewLine, "AND"));

            return OutEntry;
		}
	}
}
