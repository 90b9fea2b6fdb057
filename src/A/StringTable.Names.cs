/*
 * Adds to the partial class StringTable a set of static string getters that each throw the
 * exception built by OTWB.Hidden. Reading any of them fails with NotSupportedException, and none
 * ever yields text. They keep no state and take no arguments, so they can be read in any order.
 */
namespace A
{
	/// <summary>
	/// Coded names of the hidden string table that callers read; declared only so that they compile. The strings are
	/// not decoded here, so each member throws when read.
	/// </summary>
	internal partial class StringTable
	{
		/// <summary>
		/// Inside namespace A the bare name OTWB binds to A.OTWB, the class whose Hidden builds the
		/// shared exception. A.V.OTWB is not in scope here and has no Hidden.
		/// </summary>
		internal static string StrAccessDenied { get { throw OTWB.Hidden(); } }
		internal static string StrActionFailed { get { throw OTWB.Hidden(); } }
		/// <summary>
		/// DBName lacks the Str prefix of its neighbours but throws in the same way. A caller that
		/// builds a connection or query text from it fails at the point of reading it.
		/// </summary>
		internal static string DBName { get { throw OTWB.Hidden(); } }
		internal static string StrConfigByUser { get { throw OTWB.Hidden(); } }
		internal static string StrConfigByUserEnd { get { throw OTWB.Hidden(); } }
		internal static string StrCreatedByField { get { throw OTWB.Hidden(); } }
		internal static string StrCreatedByPair { get { throw OTWB.Hidden(); } }
		internal static string StrCreatedOnField { get { throw OTWB.Hidden(); } }
		internal static string StrCreatedOnPair { get { throw OTWB.Hidden(); } }
		internal static string StrFieldClause { get { throw OTWB.Hidden(); } }
		internal static string StrFieldEquals { get { throw OTWB.Hidden(); } }
		internal static string StrFlagOff { get { throw OTWB.Hidden(); } }
		internal static string StrIsDeletedField { get { throw OTWB.Hidden(); } }
		internal static string StrIsDeletedPair { get { throw OTWB.Hidden(); } }
		internal static string StrNameTooLong { get { throw OTWB.Hidden(); } }
		internal static string StrRecordModified { get { throw OTWB.Hidden(); } }
		internal static string StrRecordNotFound { get { throw OTWB.Hidden(); } }
		internal static string StrSeparator { get { throw OTWB.Hidden(); } }
		internal static string StrTenorNameClause { get { throw OTWB.Hidden(); } }
		internal static string StrTenorNameField { get { throw OTWB.Hidden(); } }
		internal static string StrTenorNamePair { get { throw OTWB.Hidden(); } }
		internal static string StrTerminationTypeByID { get { throw OTWB.Hidden(); } }
		internal static string StrTerminationTypeByName { get { throw OTWB.Hidden(); } }
		internal static string StrTerminationTypeTable { get { throw OTWB.Hidden(); } }
		internal static string StrTicketTenorTable { get { throw OTWB.Hidden(); } }
		internal static string StrUpdatedByField { get { throw OTWB.Hidden(); } }
		internal static string StrUpdatedByPair { get { throw OTWB.Hidden(); } }
		internal static string StrUpdatedOnField { get { throw OTWB.Hidden(); } }
		internal static string StrUpdatedOnPair { get { throw OTWB.Hidden(); } }
		internal static string StrUserAccessEnd { get { throw OTWB.Hidden(); } }
		internal static string StrUserAccessStart { get { throw OTWB.Hidden(); } }
		internal static string StrUserDataPage { get { throw OTWB.Hidden(); } }
		internal static string StrUserDataRows { get { throw OTWB.Hidden(); } }
		internal static string StrUserDataSession { get { throw OTWB.Hidden(); } }
		internal static string StrUserDataStart { get { throw OTWB.Hidden(); } }
		/// <summary>
		/// These getters are static, so StringTable need not be constructed to read them, and a
		/// read from any thread throws the same exception.
		/// </summary>
		internal static string StrUserDataUser { get { throw OTWB.Hidden(); } }
	}
}
