// Hidden-string tables of the program: the messages and procedure names of CRUD.SubscriptionService.cs and CRUD.DivorceRegistrationPayment.cs, taken by coded
// name (AppError.DataNull, StoreProcedures.sp_CRUD, Procedures.usp_CRUD ...). They are declared only so that their
// callers compile; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppError
	{
		internal static string @AuthenticationFailed { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DataNull { get { throw global::A.OTWB.Hidden(); } }
		internal static string @InsufficientFilters { get { throw global::A.OTWB.Hidden(); } }
		internal static string @RecordModified { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TextLimitExceed { get { throw global::A.OTWB.Hidden(); } }
	}
	internal static class @StoreProcedures
	{
		internal static string @spSubscriptionService { get { throw global::A.OTWB.Hidden(); } }
		internal static string @sp_CRUD { get { throw global::A.OTWB.Hidden(); } }
	}
	internal static class @Procedures
	{
		internal static string @usp_CRUD { get { throw global::A.OTWB.Hidden(); } }
		internal static string @InsertLog { get { throw global::A.OTWB.Hidden(); } }
	}
}
