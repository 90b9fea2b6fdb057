// Pieces that CRUD.VendorCard-ViolationType.cs takes from Constants. SqlNull() is the SQL null, "null" (as Const.SqlNull; it stands where the
// key has no text). SqlCast() is a hidden string of the program whose text no file shows, written as the value of two
// columns of its log row: declared only so that its caller compiles, it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static string @SqlNull() { return "null"; }
		public static string @SqlCast() { throw global::A.OTWB.Hidden(); }
	}
}

// Hidden strings and numbers of the program that CRUD.WsAccessApi-WsAccessAuthorizationToken.cs takes from Constants: the texts of its procedures
// (StoreProcedures.WsAccessApi_EXECFORUSER, ..._TAKEOVER_TABLECOUNTERS, WsAccessAuthorizationToken_INSERT), of its Config
// query (SPConfig.the_one_and_only_configuration, ..._COMMENTO) and the numbers its UserData query casts to int
// (TypeUserAbility.AUTORIZZATORE, TypeUserStatus.ATTIVO). No file shows them; declared only so that their caller
// compiles, each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static class @StoreProcedures
		{
			public static string @WsAccessApi_EXECFORUSER { get { throw global::A.OTWB.Hidden(); } }
			public static string @WsAccessApi_TAKEOVER_TABLECOUNTERS { get { throw global::A.OTWB.Hidden(); } }
			public static string @WsAccessAuthorizationToken_INSERT { get { throw global::A.OTWB.Hidden(); } }
		}

		public static class @SPConfig
		{
			public static string @the_one_and_only_configuration { get { throw global::A.OTWB.Hidden(); } }
			public static string @the_one_and_only_configuration_COMMENTO { get { throw global::A.OTWB.Hidden(); } }
		}

		public static class @TypeUserAbility
		{
			public static int @AUTORIZZATORE { get { throw global::A.OTWB.Hidden(); } }
		}

		public static class @TypeUserStatus
		{
			public static int @ATTIVO { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
