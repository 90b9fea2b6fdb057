// A hidden-string table of the program: callers take its strings by coded name or number (Resource1.InputMustBeADateTimeField, Resource1.InputMustBeInteger ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @Resource1
	{
		internal static string @InputMustBeADateTimeField { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InputMustBeInteger { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @InvalidPleaseContactTheSystemAdministratorForMoreInformation { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoRecordFoundWithTheGivenCriteria { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordUpdatedByAnotherUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolFeesYear { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SchoolFeesYearEdited { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
