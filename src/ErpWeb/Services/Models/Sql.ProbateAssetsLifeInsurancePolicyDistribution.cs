namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		/// <summary>The table of ProbateAssetsLifeInsurancePolicyDistribution, which its CRUD saves into (Utils.I, Utils.K, Utils.M) (CRUD.ProbateAssetsLifeInsurancePolicy-ProbateAssetsLifeInsurancePolicyDistribution.cs).</summary>
		public const string ProbateAssetsLifeInsurancePolicyDistribution = "tbProbateAssetsLifeInsurancePolicyDistribution";
	}
}
