// A hidden-string accessor of the program: CRUD.ComplianceRecommendation-ComplianceResponseTeam.cs takes its messages and SQL texts by code
// (Literal("7a9b73d9...")). It is declared only so that its callers compile; the strings are not decoded here and no
// decoder is written, so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		internal static string @Literal(string code) { throw global::A.OTWB.Hidden(); }
	}
}
