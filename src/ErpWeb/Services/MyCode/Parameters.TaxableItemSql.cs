// Hidden strings of the program: the SQL pieces that CRUD.TaxType-TaxableItem.cs takes from Parameters by coded name
// (Parameters.ALL_TaxableItem, Parameters.AND_SessionID ...). They are declared only so that their callers compile; the
// strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Parameters
	{
		internal static string @ALL_TaxableItem { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ALL_TaxableItem_ByKey { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AND_IsActive_Eq { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AND_IsDeleted_Eq { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AND_LoginUserFK { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AND_SessionID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CONFIG_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CONFIG_NextDayApply_CreateUpdate_TaxableItems { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CONFIG_Supervisor_ReportsTo { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UserData_All { get { throw global::A.OTWB.Hidden(); } }
	}
}
