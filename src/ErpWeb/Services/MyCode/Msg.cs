// A hidden-string table of the program: CRUD.PrepaidParkingAttachment.cs takes its messages by coded name (MyCode.Msg.ID_mustb_INT ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @Msg
	{
		internal static string @ID_mustb_INT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Code_len_max { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
