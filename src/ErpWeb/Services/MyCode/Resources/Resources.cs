// Hidden-string tables of the program that callers reach as resources under other names (MyCode.Resources.Resources.X,
// ErpWeb.Resources.GlobalResource.X, global::Resources.Master.X); there is no .resx behind them. They are declared
// only so that their callers compile; the strings are not decoded or written here, so each member throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.MyCode.Resources
{
	/// <summary>
	/// Each property of the three classes in this file has a getter whose only statement throws
	/// NotSupportedException with one fixed message. There is no backing field, cache or resource
	/// lookup, so every read throws and none returns a string, not even an empty one.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Being internal, these members are limited to this assembly, and code outside it cannot
		/// compile against them.
		/// </summary>
		internal static string @BillDeliveryTypeName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BilledCustomerAttachmentName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BilledCustomerAttachmentTypeName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BilledPropertyAttachmentName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BilledPropertyAttachmentTypeName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Message { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @New2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @On { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SiteName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @discardedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}

namespace ErpWeb.Resources
{
	/// <summary>
	/// GlobalResource lives in ErpWeb.Resources, a different namespace from the class above, so
	/// callers write ErpWeb.Resources.GlobalResource.X or import that namespace. Its three members
	/// throw on read like the rest.
	/// </summary>
	internal static class GlobalResource
	{
		internal static string @LogedUserNotValid { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoRecordsFoundWithEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RowVersionNeedsRefresh { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}

namespace Resources
{
	/// <summary>
	/// Master is in the top-level Resources namespace. Inside ErpWeb.Services.MyCode.Resources, the
	/// bare name Resources finds the class declared there first, so code in that namespace must
	/// write global::Resources.Master to reach this one.
	/// </summary>
	internal static class Master
	{
		/// <summary>
		/// A catch that handles only other exception types lets the NotSupportedException from
		/// EMPTY_RECORD or NEVER_UPDATED pass on up to the caller's caller.
		/// </summary>
		internal static string @EMPTY_RECORD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NEVER_UPDATED { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
