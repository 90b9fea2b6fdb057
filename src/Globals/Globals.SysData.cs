// The stored procedures of the searches, named after the search (CaseDefendant_Search.cs, JobBuildingInsurance_Search.Criteria.cs).
namespace Globals
{
	public static partial class SysData
	{
		public const string CaseDefendant_Search = "CaseDefendant_Search";
		public const string JobBuildingInsurance_Search = "JobBuildingInsurance_Search";
	}
}
