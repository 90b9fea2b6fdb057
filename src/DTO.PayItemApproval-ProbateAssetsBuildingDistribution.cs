using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

		/// <summary>
		/// Every helper in this file follows one pattern. The text in S goes unchanged to Utils.V,
		/// and the awaited reader goes to the method named after the result type. Adding a list
		/// means adding one more such pair.
		/// </summary>
		public static async Task<List<PayItemApproval>> ERIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			// That method runs synchronously once the await has finished. This helper neither
			// reads nor closes the reader itself, so all row handling happens in the named method.
			return PayItemApproval(S1);
		}

		public static async Task<List<CacCapitalAllotmentPayment>> FRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return CacCapitalAllotmentPayment(S1);
		}

		public static async Task<List<DeploymentPayrollApproval>> GRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return DeploymentPayrollApproval(S1);
		}

		public static async Task<List<EmployeeSkills>> HRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return EmployeeSkills(S1);
		}

		public static async Task<List<Skills>> IRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return Skills(S1);
		}

		public static async Task<List<SkillsRank>> JRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return SkillsRank(S1);
		}

		public static async Task<List<CustomerBankTsa>> KRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return CustomerBankTsa(S1);
		}

		public static async Task<List<AddressLga>> LRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return AddressLga(S1);
		}

		public static async Task<List<AddressWard>> MRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return AddressWard(S1);
		}

		public static async Task<List<ExpenseType>> NRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return ExpenseType(S1);
		}

		public static async Task<List<LoanReconciliation>> ORIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return LoanReconciliation(S1);
		}

		public static async Task<List<NewsPaper>> PRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return NewsPaper(S1);
		}

		public static async Task<List<ProbateAssetsBankAccounts>> QRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return ProbateAssetsBankAccounts(S1);
		}

		public static async Task<List<ProbateAssetsBankAccountsDistribution>> RRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return ProbateAssetsBankAccountsDistribution(S1);
		}

		public static async Task<List<ProbateAssetsBuilding>> SRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return ProbateAssetsBuilding(S1);
		}

		#if REPEAT // built in DTO.ProbateAssetsBuildingDistribution-ProbateExpenses.cs
		public static async Task<List<ProbateAssetsBuildingDistribution>> TRIB(string S)
		{
			SqlDataReader S1 = await Utils.V(S);
			return ProbateAssetsBuildingDistribution(S1);
		}
		#endif

	}
}
