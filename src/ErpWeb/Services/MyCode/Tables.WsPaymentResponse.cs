// The SQL pieces and messages that CRUD.WsPmtGateWayResponse.cs takes by name from Tables.WSPaymentResponse, Tables.UserData,
// Tables.UsersFilter, Tables.ConfigFilter and Tables.Config. Those whose name gives their text have it:
// - the column assignments of WsPmtGateWayResponse (", Pending=", cut off with Substring(2)) and the condition on its
//   key (" AND EntryID=", cut off with Substring(5));
// - the columns of the user checks that a value follows at once (ConfigFilter.EntryID, UsersFilter.SessionID,
//   .IsActive, .IsDeleted): the column and "=", as the file writes " AND EntryID=";
// - WSPaymentResponse.Value_EQUALS_, the "=" between a column and its value after ALL(...), as CRUD.LicensedCustomerAttachmentType-LinkBook.cs writes it.
// The others (the selects NAME, the joiners and, and2, where2, the filters SelectBy, UsersSysFormID, order, the
// WsPmtGateWayResponse queries and its messages) are hidden strings of the program, declared only so that their
// callers compile: they are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Tables
	{
		public static partial class @Config
		{
			public static string @NAME { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @and { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		public static class @ConfigFilter
		{
			public static string @EntryID { get { return "EntryID="; } }
			public static string @UsersSysFormID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @order { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		public static partial class @UserData
		{
			public static string @NAME { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		public static class @UsersFilter
		{
			public static string @IsActive { get { return "IsActive="; } }
			public static string @IsDeleted { get { return "IsDeleted="; } }
			public static string @SelectBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SessionID { get { return "SessionID="; } }
			public static string @and { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @and2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @where2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		public static class @WSPaymentResponse
		{
			public const string AND_EntryID_ = " AND EntryID=";
			public const string IsDeleted_SET_ = ", IsDeleted=";
			public const string IsPending_SET_ = ", IsPending=";
			public const string Pending_SET_ = ", Pending=";
			public const string PgPaymentFK_SET_ = ", PgPaymentFK=";
			public const string UpdatedBy_SET_ = ", UpdatedBy=";
			public const string UpdatedOn_SET_ = ", UpdatedOn=";
			public const string WsPmtGateWayRequestFK_SET_ = ", WsPmtGateWayRequestFK=";
			public static string @Editability_CheckBy_GetTableEditabilityForCurrentUser2_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @Editability_CheckBy_GetTableEditabilityForCurrentUser_2EntryID_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @EntryIDCheck_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @EntryID_WHERE_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @Field_AND_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @FirstKeyInvalid { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @FirstKey_WHERE_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @NAME { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SecondKeyInvalid { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @SecondKey_AND_ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			public static string @Value_EQUALS_ { get { return "="; } }
		}
	}
}
