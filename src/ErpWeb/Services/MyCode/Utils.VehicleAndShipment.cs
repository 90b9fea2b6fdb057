// Hidden strings of the program: the select of the vehicles that CRUD.Vehicle.cs reads (Utils.B + " AND a.EntryID=..."),
// the source code of a delete and the module prefix of an error message that CRUD.Shipment.cs uses (Utils.SrcCodeDelete,
// Setting.GetPrefix(number, module)), and the search text LeaveSchedule_Search.Query.cs starts its field with (SYSConst.DataSPSpecialSearch).
// No file shows their text; they are declared only so that their callers compile, so each throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @B { get { throw global::A.OTWB.Hidden(); } }
		public static string @SrcCodeDelete { get { throw global::A.OTWB.Hidden(); } }
	}
}

namespace ErpWeb.Services.Models
{
	public static partial class SYSConst
	{
		public static string @DataSPSpecialSearch { get { throw global::A.OTWB.Hidden(); } }
	}

	public static class @Setting
	{
		public static string @GetPrefix(int errorNumber, int module) { throw global::A.OTWB.Hidden(); }
	}
}
