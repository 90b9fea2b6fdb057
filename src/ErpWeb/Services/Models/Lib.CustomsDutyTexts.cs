// Hidden strings of the program that CRUD.CustomsDuty-VerifyResource.cs takes from Lib: the values it writes where a key has none
// (Lib.TNBNull), its messages (TNotFoundMessage, TVerionErrorMessage) and the pieces of its checks (TCompany, TDId,
// TMId, TProfile, TSID, TSecurityLink, TWId) and the numbers it casts to int (WIEntry._Manager,
// WIRDesignation._GeneralManager). No file shows them; declared only so that their caller compiles, each throws when
// read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Lib
	{
		internal static string @TCompany { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TDId { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TMId { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TNBNull { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TNotFoundMessage { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TProfile { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TSID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TSecurityLink { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TVerionErrorMessage { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TWId { get { throw global::A.OTWB.Hidden(); } }

		internal static class @WIEntry
		{
			internal static int @_Manager { get { throw global::A.OTWB.Hidden(); } }
		}

		internal static class @WIRDesignation
		{
			internal static int @_GeneralManager { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
