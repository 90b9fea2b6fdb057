// The names CRUD.WsElvedorUploadFileXmlTrans-CmsValueAttachment.cs takes from Globals.Schema. Schema.CmsValueAttachment is the table it gives Utils.I/K/M:
// "CmsValueAttachment", by the bare model name as the other CRUD files write that argument. Schema.UserT.ViewName is
// "UserT": CRUD.WsElvedorUploadFileXmlTrans-CmsValueAttachment.cs selects "from " + ViewName + " where UserT.EntryID=" and runs ViewName + "_Sp_LogIn".
namespace Globals
{
	public static class @Schema
	{
		public static string @CmsValueAttachment { get { return "CmsValueAttachment"; } }
		public static class @UserT
		{
			public static string @ViewName { get { return "UserT"; } }
		}
	}
}
