// Hidden numbers of the program that the creator check of CRUD.CrimeReportingAttachmentType-CrimeVictims.cs writes into its UserData query
// (BusinessLogic.UserRights.Other.GetHashCode(), BusinessLogic.UserAccessLevel.Update.GetHashCode()). No file declares
// them or shows their numbers; they are declared only so that their caller compiles, and each throws when read (as
// A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal static class @UserRights
		{
			internal static int @Other { get { throw global::A.OTWB.Hidden(); } }
		}

		internal static class @UserAccessLevel
		{
			internal static int @Update { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
