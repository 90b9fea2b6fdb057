/*
 * Deletes and lists bank payment beneficiary rows and creates fuel type rows. Delete first awaits
 * CheckBeforeUpdate. That method reloads the stored row, compares its SysRowVersion with the
 * caller's copy and, when the updater differs from the creator, consults user data and a
 * permission table. Only after that does Delete build its EntryID argument for Utils.M. The list
 * overloads build query text, pass it to Utils.V and map the reader through
 * DTO.BankPaymentBeneficiaries. Create for FuelType validates the record, then assembles parallel
 * column, value, update and filter strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<int> Delete(BankPaymentBeneficiaries BankPaymentBeneficiaries)
		{
			// Awaited before any text is built, so a missing row, a version mismatch or a refused
			// cross-user change throws and nothing reaches Utils.M.
			BankPaymentBeneficiaries ExistingBankPaymentBeneficiaries = await CheckBeforeUpdate(BankPaymentBeneficiaries);

			string QueryParameter = "";
			string tmpEntryId = "";
			tmpEntryId = BankPaymentBeneficiaries.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(tmpEntryId)) { tmpEntryId = "NULL"; }
			// For EntryID 42 this gives "EntryID=42". Substring(5) on the return line keeps
			// "ID=42", and with no "&" present the Replace leaves it unchanged.
			QueryParameter = QueryParameter + "EntryID=" + tmpEntryId;

			return await Utils.M("spBankPaymentBeneficiariesUpdate", QueryParameter.Substring(5).Replace("&", ","));
		}

		/// <summary>
		/// Exactly one row must come back, or "MSG.IDNotFound" is thrown. A SysRowVersion that
		/// differs from the caller's copy throws with an empty message, so a stale edit is refused.
		/// Returns the stored row, not the caller's object.
		/// </summary>
		public static async Task<BankPaymentBeneficiaries> CheckBeforeUpdate(BankPaymentBeneficiaries BankPaymentBeneficiaries)
		{
			List<BankPaymentBeneficiaries> BankPaymentBeneficiariesDTO = await CRUD.BankPaymentBeneficiaries(BankPaymentBeneficiaries.EntryID);
			if (BankPaymentBeneficiariesDTO == null || BankPaymentBeneficiariesDTO.Count != 1) throw new Exception("MSG.IDNotFound");
			BankPaymentBeneficiaries ExistingBankPaymentBeneficiaries = BankPaymentBeneficiariesDTO[0];
			if (ExistingBankPaymentBeneficiaries.SysRowVersion != BankPaymentBeneficiaries.SysRowVersion) throw new Exception("");

			// Runs only when both UpdatedBy and the stored CreatedBy have values and they differ.
			// An edit by the creator, or a record lacking either id, goes straight to the return.
			if (BankPaymentBeneficiaries.UpdatedBy.HasValue && ExistingBankPaymentBeneficiaries.CreatedBy.HasValue && ExistingBankPaymentBeneficiaries.CreatedBy.Value != BankPaymentBeneficiaries.UpdatedBy.Value)
			{
				List<UserData> CreatorData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "" + ExistingBankPaymentBeneficiaries.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
				// The permission table is read only when the first user row is active and not
				// deleted. Otherwise the row is returned without further checks.
				if (CreatorData != null && CreatorData.Count > 0 && CreatorData[0].IsActive && !CreatorData[0].IsDeleted)
				{
					DataTable PermissionTable = await Utils.GetDTAsync("" + BankPaymentBeneficiaries.UpdatedBy.Value.ToString() + "" + ExistingBankPaymentBeneficiaries.CreatedBy.Value.ToString() + "", false, "", "");
					// A null table, zero rows or an empty first cell all throw, so the change
					// proceeds only when the first cell holds text.
					if (PermissionTable == null || PermissionTable.Rows.Count == 0 || PermissionTable.Rows[0][0].ToString() == "")
					{
						throw new Exception("");
					}
				}
			}
			return ExistingBankPaymentBeneficiaries;
		}

		public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiaries(int EntryID, int PageSize = 0, int PageIndex = 0)
		{
			SqlDataReader BankPaymentBeneficiariesDataSet = await Utils.V(ErpWeb.Services.Models.BankPaymentBeneficiaries.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.BankPaymentBeneficiaries(BankPaymentBeneficiariesDataSet);
		}
        
        public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiaries(int PageSize, int PageIndex)
		{
			SqlDataReader BankPaymentBeneficiariesDataSet = await Utils.V("EXEC spBankPaymentBeneficiariesList " + PageSize.ToString(CultureInfo.InvariantCulture));
			return DTO.BankPaymentBeneficiaries(BankPaymentBeneficiariesDataSet);
		}
        public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiariesW(string Filter, string LangCode)
		{
			SqlDataReader BankPaymentBeneficiariesDataSet = await Utils.V("EXEC BankPaymentBeneficiariesListW " + Filter + ", " + LangCode);
			return DTO.BankPaymentBeneficiaries(BankPaymentBeneficiariesDataSet);
		}

        public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiariesC(string Filter, int PageSize, int PageIndex)
		{
			// ALL takes the page index before the page size, the reverse of this method's
			// parameter order.
			SqlDataReader BankPaymentBeneficiariesDataSet = await Utils.V(ErpWeb.Services.Models.BankPaymentBeneficiaries.ALL(Filter, PageIndex, PageSize));
			return DTO.BankPaymentBeneficiaries(BankPaymentBeneficiariesDataSet);
		}
        public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiariesC(string Filter, string OrderBy, int SortOption, int PageSize, int PageIndex)
		{
			// OrderBy must pass IsFilterCondition, or "Invalid filter" is thrown before any query
			// is sent. EntryID ASC follows as a second sort key.
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			SqlDataReader BankPaymentBeneficiariesDataSet =await  Utils.V(ErpWeb.Services.Models.BankPaymentBeneficiaries.ALL(Filter, PageIndex, PageSize) + " ORDER BY " + OrderBy + " ASC, EntryID ASC" + SortOption.ToString(CultureInfo.InvariantCulture));
			return DTO.BankPaymentBeneficiaries(BankPaymentBeneficiariesDataSet);
		}
        public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiariesC(string Filter, int PageSize, int PageIndex, string QuerySuffix)
		{
			// The suffix is checked by IsFilterCondition and then appended verbatim after the ALL
			// text.
			if (!IsFilterCondition(QuerySuffix)) throw new Exception("Invalid filter");
			SqlDataReader BankPaymentBeneficiariesDataSet = await Utils.V(ErpWeb.Services.Models.BankPaymentBeneficiaries.ALL(Filter, PageIndex, PageSize) + QuerySuffix);
			return DTO.BankPaymentBeneficiaries(BankPaymentBeneficiariesDataSet);
		}

		public static async Task<List<FuelType>> Create(FuelType FuelType)
		{
			await BusinessLogic.ValidateBeforePost(FuelType, Utils.CrudAction.Create);

			string QueryColumns = "";
			string QueryParameter = "";
			string tmpValue = "";
			string QueryValues = "";
			string QueryUpdate = "";

			// Each field adds ", "-prefixed pieces to the column, value and update lists. Only
			// FuelTypeName also goes to QueryParameter, prefixed with " AND ".
			tmpValue = Utils.valNull(FuelType.FuelTypeName);
			QueryParameter = QueryParameter + " AND FuelTypeName=" + tmpValue;
			QueryValues = QueryValues + ", " + tmpValue;
			QueryColumns += ", FuelTypeName";
			QueryUpdate = QueryUpdate + ", FuelTypeName=" + tmpValue;

			tmpValue = Utils.valNull(FuelType.CreatedBy.ToString(), true);
			QueryValues = QueryValues + ", " + tmpValue;
			QueryColumns += ", CreatedBy";
			QueryUpdate = QueryUpdate + ", CreatedBy=" + tmpValue;

			tmpValue = Utils.valNull(Utils.ToDateString(FuelType.CreatedOn));
			QueryValues = QueryValues + ", " + tmpValue;
			QueryColumns += ", CreatedOn";
			QueryUpdate = QueryUpdate + ", CreatedOn=" + tmpValue;

			// On creation, UpdatedBy and UpdatedOn are written as literal NULL and IsDeleted as 0,
			// whatever the record holds.
			tmpValue = "NULL";
			QueryValues = QueryValues + ", " + tmpValue;
			QueryColumns += ", UpdatedBy";
			QueryUpdate = QueryUpdate + ", UpdatedBy=" + tmpValue;

			tmpValue = "NULL";
			QueryValues = QueryValues + ", " + tmpValue;
			QueryColumns += ", UpdatedOn";
			QueryUpdate = QueryUpdate + ", UpdatedOn=" + tmpValue;

			tmpValue = "0";
			QueryValues = QueryValues + ", " + tmpValue;
			QueryColumns += ", IsDeleted";
			QueryUpdate = QueryUpdate + ", IsDeleted=" + tmpValue;

			// Substring(2) drops the leading ", ", so ", FuelTypeName, CreatedBy" becomes
			// "FuelTypeName, CreatedBy". Substring(5) drops the leading " AND ", leaving
			// "FuelTypeName=" followed by the value.
			SqlDataReader FuelTypeDataSet = await Utils.I("tbFuelType", QueryColumns.Substring(2), QueryValues.Substring(2), QueryUpdate.Substring(2), QueryParameter.Substring(5).Replace("&", ","));
			return DTO.FuelType(FuelTypeDataSet);
		}
    }
}
