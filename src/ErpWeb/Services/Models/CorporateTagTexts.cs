// The SQL pieces and messages that CRUD.CorporateTag.cs takes by coded name (NOTFOUND, CONTROL_LINK, ENTRYID_EQUAL ...); that
// file reaches them with "using static". Those whose name and use give their text have it: INSTANCEHASNOINFORMATION,
// the "null" that an argument is compared with (lower-cased) before it is parsed, and FALSE_INT_STRING, the "0" of a
// false answer. The others are hidden strings of the program, declared only so that their callers compile: they are
// not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Holds no static state, so touching the class fails on nothing by itself; a failure comes
	/// only from reading one of its throwing properties, at that read.
	/// </summary>
	internal static class @CorporateTagTexts
	{
		/// <summary>
		/// FALSE_INT_STRING and INSTANCEHASNOINFORMATION are the only const members, so they alone
		/// can be read freely and used in case labels or as default parameter values.
		/// </summary>
		internal const string FALSE_INT_STRING = "0";
		/// <summary>
		/// The four-letter text, not a null reference, so a comparison with it matches an argument
		/// spelt "null", not a missing argument.
		/// </summary>
		internal const string INSTANCEHASNOINFORMATION = "null";
		/// <summary>
		/// This and every member after it is a get-only property whose getter throws
		/// NotSupportedException. A caller therefore compiles, but cannot use it where C# needs a
		/// constant, such as a case label, an attribute argument or a default parameter value.
		/// </summary>
		internal static string @ASSOCIATED_USER_LINK_PART1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ASSOCIATED_USER_LINK_PART2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ASSOCIATED_USER_LINK_PART3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ASSOCIATED_USER_LINK_PART4 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ASSOCIATED_USER_LINK_PART5 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CHANGEDBYANOTHER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CONTROL_LINK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CORPORATETAG_LINK_STATIC_PART2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ContICorpoTag { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ENTRYID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ENTRYID_EQUAL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EQUALEND { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FIELD_NAME_LINK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FIELD_VALUE_LINK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HAS_PERMISSION_TO_UPDATE_OTHERS_CODE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HAS_PERMISSION_TO_UPDATE_OTHERS_CODE_AFTER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MANAGED_USERS_LINK_PART1 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MANAGED_USERS_LINK_PART2 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MANAGED_USERS_LINK_PART3 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NOTFOUND { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NOT_A_DATETIME_ERROR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NOT_A_INT_ERROR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NO_PERMISSION_TO_UPDATE_OTHERS { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UPDATEDBY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UPDATEDBY_EQUAL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UPDATEDON { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UPDATEDON_LINK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
