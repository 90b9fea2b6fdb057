// A hidden-string accessor of the program: CRUD.WsZbGetStatement.cs writes the HTML of a state image into its SQL with
// BTN.IMG(code, title, css class, style). Declared only so that its caller compiles; the texts are not decoded or written
// here, so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @BTN
	{
		internal static string @IMG(string code, string title, string cssClass, string style) { throw global::A.OTWB.Hidden(); }
	}
}
