using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region "Create"
		public static async Task<List<InsurancePlanBenefits>> C(InsurancePlanBenefits record)
		{
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

			string columns = String.Empty;
			string where = String.Empty;
			string value = String.Empty;
			string values = String.Empty;
			string assignments = String.Empty;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + " AND InsuranceCompanyFK = " + value;
			values = values + ", " + value;
			columns += ", InsuranceCompanyFK";
			assignments = assignments + ", InsuranceCompanyFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + " AND InsurancePlanFK = " + value;
			values = values + ", " + value;
			columns += ", InsurancePlanFK";
			assignments = assignments + ", InsurancePlanFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.InsuranceBenefitsFK.ToString(CultureInfo.InvariantCulture), true);
			where = where + " AND InsuranceBenefitsFK = " + value;
			values = values + ", " + value;
			columns += ", InsuranceBenefitsFK";
			assignments = assignments + ", InsuranceBenefitsFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.BenefitLocation.ToString(), true);
			where = where + " AND BenefitLocation = " + value;
			values = values + ", " + value;
			columns += ", BenefitLocation";
			assignments = assignments + ", BenefitLocation = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
			values = values + ", " + value;
			columns += ", CreatedBy";
			assignments = assignments + ", CreatedBy = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.CreatedOn));
			values = values + ", " + value;
			columns += ", CreatedOn";
			assignments = assignments + ", CreatedOn = " + value;

			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedBy";
			assignments = assignments + ", UpdatedBy = " + value;

			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedOn";
			assignments = assignments + ", UpdatedOn = " + value;

			value = "0";
			values = values + ", " + value;
			columns += ", IsDeleted";
			assignments = assignments + ", IsDeleted = " + value;

			return DTO.InsurancePlanBenefits(await ErpWeb.Services.MyCode.Utils.I("InsurancePlanBenefits", columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace("'null'", "null")));

		}
		#endregion

		#region "Delete"
		public static async Task<int> D(InsurancePlanBenefits record)
		{
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string where = String.Empty;
			string entryId;

			await ErpWeb.Services.Models.CRUD.UpdateInsurancePlanBenefits(record);

			entryId = record.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(entryId))
				entryId = "null";

			where = where + " AND EntryID = " + entryId;

			return await ErpWeb.Services.MyCode.Utils.M("InsurancePlanBenefits", where.Substring(5).Replace("'null'", "null"));
		}

		#endregion

		#region "Edit"
		public static async Task<List<InsurancePlanBenefits>> E(InsurancePlanBenefits record)
		{
			await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
			string assignments = String.Empty;
			string where = String.Empty;
			string value = String.Empty;
			string originalValue = String.Empty;
			InsurancePlanBenefits original = await ErpWeb.Services.Models.CRUD.UpdateInsurancePlanBenefits(record);

			value = ErpWeb.Services.MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + " AND EntryID = " + value;
			value = ErpWeb.Services.MyCode.Utils.valNull(record.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(original.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != originalValue) assignments = assignments + ", InsuranceCompanyFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(original.InsurancePlanFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != originalValue) assignments = assignments + ", InsurancePlanFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.InsuranceBenefitsFK.ToString(CultureInfo.InvariantCulture), true);
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(original.InsuranceBenefitsFK.ToString(CultureInfo.InvariantCulture), true);
			if (value != originalValue) assignments = assignments + ", InsuranceBenefitsFK = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.BenefitLocation.ToString(), true);
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(original.BenefitLocation.ToString(), true);
			if (value != originalValue) assignments = assignments + ", BenefitLocation = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(original.UpdatedBy.ToString(), true);
			if (value != originalValue) assignments = assignments + ", UpdatedBy = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.UpdatedOn));
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.UpdatedOn));
			if (value != originalValue) assignments = assignments + ", UpdatedOn = " + value;

			value = ErpWeb.Services.MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			originalValue = ErpWeb.Services.MyCode.Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (value != originalValue) assignments = assignments + ", IsDeleted = " + value;

			if (assignments == "")
				return null;

			else
				return DTO.InsurancePlanBenefits(await ErpWeb.Services.MyCode.Utils.K("InsurancePlanBenefits", assignments.Substring(2), where.Substring(5).Replace("'null'", "null")));



		}
		#endregion

		#region "All"
		public static async Task<List<InsurancePlan>> InsurancePlan(string companyId, string searchText)
		{
			if (companyId.ToLower() != "null" && !int.TryParse(companyId, out int parsedId))
				throw new Exception("CID NOT Valid, Find it before use this Method");

			if (searchText.ToLower() != "null" && searchText.Length > 250)
				throw new Exception("Search Text, NOT Valid, It must be less than 250 chars");

			return DTO.InsurancePlan(await ErpWeb.Services.MyCode.Utils.V(@" where InsuranceCompanyFK = " + companyId + @" and EntryID like " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(searchText)));
		}
		public static async Task<List<InsurancePlan>> InsurancePlan(string companyId, int page, int pageSize)
		{
			return DTO.InsurancePlan(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsurancePlan.ALL(companyId, page, pageSize)));
		}
		public static async Task<List<InsurancePlan>> InsurancePlan(string companyId, string field, int id, int page, int pageSize)
		{
			if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
			return DTO.InsurancePlan(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsurancePlan.ALL(companyId, page, pageSize) + " and " + field + " = " + id.ToString(CultureInfo.InvariantCulture)));
		}
		#if REPEAT // built in CRUD.InsuranceCompanyRating-InsurancePlan.cs
		public static async Task<List<InsurancePlan>> InsurancePlan(string companyId, int page, int pageSize, string filter)
		{
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			return DTO.InsurancePlan(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InsurancePlan.ALL(companyId, page, pageSize) + filter));
		}
		#endif
		#endregion
	}
}
