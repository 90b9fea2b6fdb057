// Hidden strings of the program that CRUD.ParkingReservation-BroadcastMessages.cs takes by coded name (Tr.And, Tr.True, Tr.False). They are declared only
// so that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Tr
	{
		internal static string @And { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @False { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @True { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
