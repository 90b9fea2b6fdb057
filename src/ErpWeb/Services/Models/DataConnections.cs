// The client code of the program's kitchen database that BusinessLogic.OverTimeProcessing-PayGrade.cs sends its SMS under
// (DataConnections.DBKitchenClientCode); no file shows it. Declared only so that its callers compile; it is not decoded
// or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DataConnections
	{
		internal static string @DBKitchenClientCode { get { throw global::A.OTWB.Hidden(); } }
	}
}
