// A hidden-string table of the program: callers take its strings by coded name or number (JobAccountingTaxFeesStr.s006, JobAccountingTaxFeesStr.s095 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Internal static class without fields or static constructor. Naming the type never fails;
	/// only reading a property throws, and it throws again on each read.
	/// </summary>
	internal static class @JobAccountingTaxFeesStr
	{
		/// <summary>
		/// The same s-numbers recur in the other Job classes, but JobAccountingTaxFeesStr.s006 and
		/// JobAdvertStr.s006 are separate properties that each throw on their own. Changing one
		/// leaves the other as it is.
		/// </summary>
		internal static string @s006 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s095 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s227 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s234 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s406 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s451 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s470 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s489 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s508 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// s520 is declared here but not in JobAdvertStr, JobAirfareStr, JobAllowanceStr,
		/// JobAuditFeesStr or JobBuildingInsuranceStr. JobAdvertStr.s520 therefore does not
		/// compile, while JobAccountingTaxFeesStr.s520 compiles and throws when read.
		/// </summary>
		internal static string @s520 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s527 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// s541, s558 and s581 are shared with JobAuditFeesStr but not with the other Job classes.
		/// A read moved between these two classes keeps compiling for these three names, yet it
		/// throws in both.
		/// </summary>
		internal static string @s541 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s546 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s558 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s573 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s581 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s661 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s674 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @s846 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// global::System keeps the exception type bound to the root namespace. Since the getter
		/// only throws, no value, null or empty string reaches the caller. The message names no
		/// member, so the stack trace shows which one was read.
		/// </summary>
		internal static string @s977 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
