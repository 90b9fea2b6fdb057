// Names that CRUD files take from Constants. SQLinsertVehicleLicenseFeeAttachment, the table CRUD.VehicleLicenseFee.cs gives Utils.I for
// its insert, is "VehicleLicenseFeeAttachment", by the bare model name as the other CRUD files write that argument. The
// others are hidden strings of the program whose text no file shows: the SQL texts and pieces of CRUD.VehicleLicenseFee.cs
// (SQLinserting, SQLlogFilename, SQLbracket, SQLinsertState0, SQLselectVehicleLicenseFeeWhere0, ...WhereState0,
// SQLseparator6039, SQLorderByDirection), of CRUD.CourierStreet-CustomerFullName.cs (C_CA, PLs, RPLs, SELECT_TOP_25, SELECT_TOP_100) and of
// CRUD.VehicleTestFee-VehicleTestAttachmentType.cs (SO, after its sort column). They are declared only so that their callers compile; the strings are not
// decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class Constants
	{
		public static string @SQLbracket { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLinsertState0 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		public static string @SQLinsertVehicleLicenseFeeAttachment { get { return "VehicleLicenseFeeAttachment"; } }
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
