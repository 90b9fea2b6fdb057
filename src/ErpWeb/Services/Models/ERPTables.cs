// Names that CRUD.AddressLocationUsage-DaysOfWeek.cs takes for its writes and checks. ERPTables.DaysOfWeek, the table it gives Utils.I, Utils.K and
// Utils.M, is the table of DaysOfWeek (its _TableName), as its name says. UserDataTempBE.GetData(user, session, creator,
// a, b) gives the text of its UserData query, a hidden string of the program whose text no file shows: declared only
// so that its caller compiles, it throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @ERPTables
	{
		internal static string @DaysOfWeek { get { return new global::ErpWeb.Services.Models.DaysOfWeek()._TableName; } }
	}

	internal static class @UserDataTempBE
	{
		internal static string @GetData(string userEntryID, string sessionID, string createdBy, int a, int b) { throw global::A.OTWB.Hidden(); }
	}
}
