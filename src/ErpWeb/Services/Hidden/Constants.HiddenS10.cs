// Hidden strings of the program that CRUD.2157.cs takes by name from Constants (SQLinserting, SQLselectVehicleLicenseFeeWhere0 ...)
// and that CRUD.47.cs takes (C_CA, PLs, RPLs, SELECT_TOP_25, SELECT_TOP_100) and CRUD.1489.cs (SO, after its sort column).
// They are declared only so that their callers compile; the strings are not decoded or written here, so each throws
// when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static string @SQLbracket { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLinsertState0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLinsertVehicleLicenseFeeAttachment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLinserting { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLlogFilename { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLorderByDirection { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLselectVehicleLicenseFeeWhere0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLselectVehicleLicenseFeeWhereState0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLseparator6039 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @C_CA { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @PLs { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @RPLs { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SELECT_TOP_100 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SELECT_TOP_25 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
