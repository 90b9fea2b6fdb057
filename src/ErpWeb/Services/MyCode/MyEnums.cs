// The message that CRUD.BillGroup.cs throws when a number is not given as one
// (MyCode.MyEnums.MyExceptions.OutputInteger_ExceptionText). No file shows its text: a hidden string of the program,
// declared only so that its caller compiles; it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	internal static class @MyEnums
	{
		internal static class @MyExceptions
		{
			internal static string @OutputInteger_ExceptionText { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
