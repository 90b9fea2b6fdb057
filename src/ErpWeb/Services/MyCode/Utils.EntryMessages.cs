// Hidden strings of the program: the messages that CRUD.ReversalRequestProcessingAction-ApplicationSubmittedProcessingException.cs throws (Utils.Message_Entry_ModuleItem_Fetch_Fail,
// Utils.Message_Entry_Editing_Trace). They are declared only so that their callers compile; the strings are not decoded
// or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @Message_Entry_ModuleItem_Fetch_Fail { get { throw global::A.OTWB.Hidden(); } }
		public static string @Message_Entry_Editing_Trace { get { throw global::A.OTWB.Hidden(); } }
	}
}
