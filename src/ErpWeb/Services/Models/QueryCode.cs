// A hidden-string table of the program: callers take its SQL pieces by coded name (QueryCode.VehicleAccidentReportVictimsCC,
// the columns CRUD.VehicleAccidentReportInvolving-VehicleAccidentReportVictims.cs reads). Declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @QueryCode
	{
		internal static string @VehicleAccidentReportVictimsCC { get { throw global::A.OTWB.Hidden(); } }
	}
}
