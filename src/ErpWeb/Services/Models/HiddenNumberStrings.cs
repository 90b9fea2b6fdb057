// The program's hidden strings taken by number as an extension of the number (2688574.S(), CRUD.IdentificationType-IncomeSource.cs; "".A(1640), BusinessLogic.EmployeeNetpay-FormqDutyAssessment.cs).
// Declared only so that its callers compile: the strings are not in this repository and are not decoded here,
// so it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @HiddenNumberStrings
	{
		internal static string @S(this int code) { throw global::A.OTWB.Hidden(); }
		internal static string @B(this int code) { throw global::A.OTWB.Hidden(); } // 2951020.B(), BusinessLogic.BankPayment-BillBoardBooking.cs
		internal static string @A(this string text, int code) { throw global::A.OTWB.Hidden(); }
	}
}
