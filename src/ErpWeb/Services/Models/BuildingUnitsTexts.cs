// Hidden strings of the program: the messages that CRUD.BuildingAttachmentType-BuildingUnits.cs throws (it wrote them Sessions.KeyTooLong,
// Sessions.Invalid, Sessions.ChangeConflict, Sessions.AccessDenied; Sessions holds the session keys). They are declared
// only so that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @BuildingUnitsTexts
	{
		internal static string @KeyTooLong { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Invalid { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ChangeConflict { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AccessDenied { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
