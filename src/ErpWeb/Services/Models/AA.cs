// A hidden-string table of the program: callers take its strings by coded name (AA.DataLibrary, the data procedure
// of JobVehicleFuel_Search.Criteria.cs). Declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AA
	{
		internal static string @DataLibrary { get { throw global::A.OTWB.Hidden(); } }
	}
}
