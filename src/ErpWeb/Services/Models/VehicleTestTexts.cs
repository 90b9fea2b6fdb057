// The SQL pieces that CRUD.VehicleTestFee-VehicleTestAttachmentType.cs takes by bare name; that file reaches them with "using static" (SP by its class name,
// as CRUD has a method SP). AND is " AND " (cut off with Substring(5)), OB is " ORDER BY " (before the sort column) and
// SP the space after a comma. DATE, whose text its name does not give, is a
// hidden string of the program, declared only so that its callers compile: it is not decoded or written here, so it
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @VehicleTestTexts
	{
		internal const string AND = " AND ";
		internal const string OB = " ORDER BY ";
		internal const string SP = " ";
		internal static string @DATE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
