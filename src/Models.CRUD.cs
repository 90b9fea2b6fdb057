/*
 * Reads JobVehicleInsurance records by building query text, passing it to Utils.V and turning the
 * result into a list through DTO.JobVehicleInsurance. The lookup overloads differ only in how they
 * build that text: a stored-procedure call, or the ALL query with extra conditions appended.
 * Deletion first runs BusinessLogic.ValidateBeforePost, then re-reads the stored record through
 * JobVehicleInsuranceInDb, which throws on a missing row, a row-version mismatch or a failed
 * access check. Only after both succeed is the procedure call handed to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;


namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Rereads the record by EntryID and checks it against the caller's copy, returning the
		/// stored version.
		/// </summary>
		private async static Task<JobVehicleInsurance> JobVehicleInsuranceInDb(JobVehicleInsurance company)
		{
			List<JobVehicleInsurance> L1;
			L1 = await ErpWeb.Services.Models.CRUD.JobVehicleInsurance(company.EntryID);

			// Exactly one row is required, so both a missing record and duplicate rows throw.
			if (L1 == null || L1.Count != 1) throw new Exception("Problem retrieving Company");
			JobVehicleInsurance companyInDb;

			companyInDb = L1[0];
			// Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
			// record changed since it was read is rejected.
			if (companyInDb.SysRowVersion != company.SysRowVersion) throw new Exception("Concurrency error");

			// The access check runs only when the updater and the creator are both set and differ.
			if (company.UpdatedBy != null && companyInDb.CreatedBy != null && companyInDb.CreatedBy != company.UpdatedBy)
			{
				// If the updater is found as a user whose ParentEntryID is a company, the
				// remaining checks are skipped.
				var c2 = await DTO.Config("Select * From Users Where EntryID = " + company.UpdatedBy + " and ParentEntryID In (Select EntryID from Companies)");
				if (c2 == null || c2.Count == 0)
				{
					var lUserData2 = await DTO.UserData("exec spGetUserRestricted " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ",'Users Where EntryID = " + companyInDb.CreatedBy + "'," + 1 + "," + 1);
					// The group check runs only when the creator lookup returns an active,
					// non-deleted user; otherwise the method returns without it.
					if (lUserData2 != null && lUserData2.Count > 0 && lUserData2[0].IsActive && !lUserData2[0].IsDeleted)
					{
						DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fUserinGroup(" + company.UpdatedBy + ",'SysGroupPriviledges Where GroupEntryID in (Select GroupEntryID from SysGroupPriviledges Where UserEntryID=" + companyInDb.CreatedBy + ")')", false);
						// A missing row or a result of "0" from fUserinGroup denies access.
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You do not have access to this company");
						dt = null;
					}
				}
			}
			return companyInDb;
		}

		public async static Task<int> DeleteJobVehicleInsurance(JobVehicleInsurance Company)
		{
			await BusinessLogic.ValidateBeforePost(Company, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string cols = "";

			// Called for its exceptions, so the delete stops on a concurrency or access failure.
			var companyInDb = await JobVehicleInsuranceInDb(Company);

			string EntryID = Company.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
			cols = cols + "EntryID = " + EntryID;

			// Each "=" becomes "='" and each "," becomes "',", so "EntryID = 42" is passed as
			// "EntryID =' 42".
			return await ErpWeb.Services.MyCode.Utils.M("spDeleteCompany", cols.Substring(0).Replace("=", "='").Replace(",", "',"));
		}

		public async static Task<List<JobVehicleInsurance>> JobVehicleInsurance()
		{
			// Uses an empty EntryID with the default page number and page size.
			var a1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobVehicleInsurance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.JobVehicleInsurance(a1);
		}

		public async static Task<List<JobVehicleInsurance>> JobVehicleInsurance(int EntryID)
		{
			var a1 = await ErpWeb.Services.MyCode.Utils.V("exec spGetJobVehicleInsurance " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.JobVehicleInsurance(a1);
		}

		public async static Task<List<JobVehicleInsurance>> JobVehicleInsurance(string OrganizationID, string InsuranceTypeEntryID, string VehicleEntryID, string CancellationDate, string PageNo, string PageSize)
		{
			int i;
			// Each argument must be the text "null" in any case or must parse as its type. It is
			// then inserted as given, so "NULL" passes through unchanged.
			if (OrganizationID.ToLower() != "null" && !int.TryParse(OrganizationID, out i)) throw new Exception("Cannot parse OrganizationID to int");
			if (InsuranceTypeEntryID.ToLower() != "null" && !int.TryParse(InsuranceTypeEntryID, out i)) throw new Exception("Cannot parse InsuranceTypeEntryID to int");
			if (VehicleEntryID.ToLower() != "null" && !int.TryParse(VehicleEntryID, out i)) throw new Exception("Cannot parse VehicleEntryID to int");
			DateTime d;
			if (CancellationDate.ToLower() != "null" && !DateTime.TryParse(CancellationDate, out d)) throw new Exception("Cannot parse CancellationDate to DateTime");
			if (PageNo.ToLower() != "null" && !int.TryParse(PageNo, out i)) throw new Exception("Cannot parse PageNo to int");
			if (PageSize.ToLower() != "null" && !int.TryParse(PageSize, out i)) throw new Exception("Cannot parse PageSize to int");

			// Only CancellationDate goes through SingleQuotesExceptNull; the numeric values are
			// inserted as plain text.
			var a1 = await ErpWeb.Services.MyCode.Utils.V("exec spGetJobVehicleInsurance " + OrganizationID + "," + InsuranceTypeEntryID + "," + VehicleEntryID + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CancellationDate) + "," + PageNo + "," + PageSize + "");

            return DTO.JobVehicleInsurance(a1);
		}

		public async static Task<List<JobVehicleInsurance>> JobVehicleInsurance(string EntryID, int PageNo = 1, int PageSize = 25)
		{
			var a1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobVehicleInsurance.ALL(EntryID, PageNo, PageSize));

            return DTO.JobVehicleInsurance(a1);
		}

		public async static Task<List<JobVehicleInsurance>> JobVehicleInsurance(string EntryID, string OrganizationID, int OrganizationEntryID, int PageNo = 1, int PageSize = 25)
		{
			// A null OrganizationID becomes an empty string and single quotes are doubled, so
			// O'Neil is written as 'O''Neil'.
			var a1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobVehicleInsurance.ALL(EntryID, PageNo, PageSize) + " and OrganizationID = '" + (OrganizationID ?? "").Replace("'", "''") + "' and OrganizationEntryID = " + OrganizationEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.JobVehicleInsurance(a1);
		}

		/// <summary>
		/// Use only for directly accessing database
		/// System to System interactions only, not for clients
		/// </summary>
		public async static Task<List<JobVehicleInsurance>> JobVehicleInsuranceAll(string EntryID, int PageNo, int PageSize, string Filter)
		{
			// Filter is appended exactly as given, so it has to pass IsFilterCondition first or
			// the method throws.
			if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
			var a1 = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobVehicleInsurance.ALL(EntryID, PageNo, PageSize) + Filter);

			return DTO.JobVehicleInsurance(a1);
		}
	}

}
