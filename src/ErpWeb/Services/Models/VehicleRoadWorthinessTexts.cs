// Hidden strings of the program that VehicleRoadWorthiness.CRUD.cs takes by coded name: its messages (_60_Messages), the
// query of the signatures (_21_sqlSign.query()) and the pieces of the query of a user (_19_MUser, _20_session).
// Declared only so that their callers compile; the strings are not decoded or written here, so each member throws when
// read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @_60_Messages
	{
		internal static string @updateConfilctOccured() { throw global::A.OTWB.Hidden(); }
		internal static string @updateConfilctEarlierSaved() { throw global::A.OTWB.Hidden(); }
		internal static string @_participatingCheckersIgnored() { throw global::A.OTWB.Hidden(); }
		internal static class @_61_Messages
		{
			internal static string @_participatingCheckersSaved() { throw global::A.OTWB.Hidden(); }
		}
	}

	internal static class @_21_sqlSign
	{
		internal static string @query() { throw global::A.OTWB.Hidden(); }
	}

	internal static class @_19_MUser
	{
		internal static string @I { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SessionLE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsActive { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IsDeleted { get { throw global::A.OTWB.Hidden(); } }
	}

	internal static class @_20_session
	{
		internal static string @SessionID { get { throw global::A.OTWB.Hidden(); } }
	}
}
