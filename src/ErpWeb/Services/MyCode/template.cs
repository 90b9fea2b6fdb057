// Text markers of the program's serialization template (EmployeePromotionsProcessingAction.cs: template.ObjectEntryId ...)
// whose texts no file holds. They are declared only so that their callers compile; like A.OTWB, each member
// throws when read.
namespace ErpWeb.Services.MyCode
{
	internal static class @template
	{
		private static global::System.NotSupportedException Hidden() { return new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @BooleanFalse { get { throw Hidden(); } }
		internal static string @BooleanTrue { get { throw Hidden(); } }
		internal static string @NullDateValue { get { throw Hidden(); } }
		internal static string @NullIntegerValue { get { throw Hidden(); } }
		internal static string @NullPropertyValue { get { throw Hidden(); } }
		internal static string @ObjectEntryId { get { throw Hidden(); } }
		internal static string @ObjectHasForeignKeys { get { throw Hidden(); } }
		internal static string @ObjectHasForeignKeysWithParents { get { throw Hidden(); } }
		internal static string @ObjectHasForeignKeysWithoutParents { get { throw Hidden(); } }
		internal static string @ObjectIsParent { get { throw Hidden(); } }
		internal static string @StringEmptyValue { get { throw Hidden(); } }
	}
}
