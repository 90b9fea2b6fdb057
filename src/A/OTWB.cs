/*
 * Declares three static classes whose members all end by throwing NotSupportedException, so any
 * call or property read fails at once and nothing is ever returned. A.OTWB declares string results
 * keyed by number through the B overloads and by name through many getters and two nested groups,
 * and its Hidden builds the exception those members throw. A.V.OTWB.A takes a code string and
 * declares an int result, but it reuses the same exception. A.NTWB.J takes a long and a stream and
 * builds an exception of its own. No class keeps state, so members can be read in any order and
 * from any thread.
 */
namespace A
{
	/// <summary>
	/// The program's hidden string table: hands out its strings by number or by coded name. It is declared only so
	/// that its callers compile; the strings are not decoded here, so each member throws when read.
	/// </summary>
	internal static class OTWB
	{
		/// <summary>
		/// Two overloads let callers pass an int or a uint number without a cast. Both end in the
		/// same throw, so neither returns a string for any number, including zero or a negative
		/// int.
		/// </summary>
		internal static string B(int id) { throw Hidden(); }
		/// <summary>
		/// An argument of type uint binds here, while an int literal binds to the int overload,
		/// since an exact match beats a conversion.
		/// </summary>
		internal static string B(uint id) { throw Hidden(); }
		/// <summary>
		/// Returns the exception rather than throwing it, so each member can write throw Hidden().
		/// The compiler then sees that the member never reaches its end, so no return value is
		/// needed. Every string member of this class, of StringTable and of A.V.OTWB shares this
		/// one message, so a caught exception does not tell which member was read; the stack trace
		/// does.
		/// </summary>
		internal static System.NotSupportedException Hidden() { return new System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// Each property has only a getter whose body is the shared throw, so reading it, even
		/// inside a concatenation or an interpolation, fails before any text is built. With no
		/// setter, nothing can place a value here.
		/// </summary>
		internal static string @A1 { get { throw Hidden(); } }
		internal static string @ANDRUNNINGON { get { throw Hidden(); } }
		internal static string @B1154488 { get { throw Hidden(); } }
		internal static string @B1155694 { get { throw Hidden(); } }
		internal static string @B1155696 { get { throw Hidden(); } }
		internal static string @B1155874 { get { throw Hidden(); } }
		internal static string @B1156186 { get { throw Hidden(); } }
		internal static string @B1156195 { get { throw Hidden(); } }
		internal static string @B1156213 { get { throw Hidden(); } }
		internal static string @B1156222 { get { throw Hidden(); } }
		internal static string @B1156247 { get { throw Hidden(); } }
		internal static string @B1156324 { get { throw Hidden(); } }
		internal static string @B1156452 { get { throw Hidden(); } }
		internal static string @B1156838 { get { throw Hidden(); } }
		internal static string @B1156861 { get { throw Hidden(); } }
		internal static string @B1156882 { get { throw Hidden(); } }
		internal static string @B1156986 { get { throw Hidden(); } }
		internal static string @B1157008 { get { throw Hidden(); } }
		internal static string @B1157066 { get { throw Hidden(); } }
		internal static string @B1157089 { get { throw Hidden(); } }
		internal static string @B1157100 { get { throw Hidden(); } }
		internal static string @B1157117 { get { throw Hidden(); } }
		internal static string @B1157177 { get { throw Hidden(); } }
		internal static string @B1157254 { get { throw Hidden(); } }
		internal static string @B1157256 { get { throw Hidden(); } }
		internal static string @B1157315 { get { throw Hidden(); } }
		internal static string @B1157319 { get { throw Hidden(); } }
		internal static string @B1157340 { get { throw Hidden(); } }
		internal static string @B1157360 { get { throw Hidden(); } }
		internal static string @B1157376 { get { throw Hidden(); } }
		internal static string @B1157436 { get { throw Hidden(); } }
		internal static string @B1157441 { get { throw Hidden(); } }
		internal static string @B1157495 { get { throw Hidden(); } }
		internal static string @B1157541 { get { throw Hidden(); } }
		internal static string @B1157553 { get { throw Hidden(); } }
		internal static string @B1157586 { get { throw Hidden(); } }
		internal static string @B1157921 { get { throw Hidden(); } }
		internal static string @B1157936 { get { throw Hidden(); } }
		internal static string @B1157959 { get { throw Hidden(); } }
		/// <summary>
		/// The @ prefix makes an identifier verbatim. None of these names is a C# keyword, so the
		/// prefix changes nothing and each member is reached by the same name without it.
		/// </summary>
		internal static string @B281988 { get { throw Hidden(); } }
		internal static string @B281989 { get { throw Hidden(); } }
		internal static string @B618294 { get { throw Hidden(); } }
		internal static string @C5 { get { throw Hidden(); } }
		internal static string @D1 { get { throw Hidden(); } }
		internal static string @F { get { throw Hidden(); } }
		internal static string @FIRSTTERMCLOSING { get { throw Hidden(); } }
		internal static string @I { get { throw Hidden(); } }
		internal static string @N { get { throw Hidden(); } }
		internal static string @NEWSCHOOLYEARNAME { get { throw Hidden(); } }
		internal static string @O { get { throw Hidden(); } }
		internal static string @P { get { throw Hidden(); } }
		internal static string @Q { get { throw Hidden(); } }
		internal static string @S { get { throw Hidden(); } }
		internal static string @SCHOOLCLOSEDATE { get { throw Hidden(); } }
		internal static string @SCHOOLWILLOPENON { get { throw Hidden(); } }
		internal static string @SCHOOLYEARUPON { get { throw Hidden(); } }
		internal static string @SECONDTERMCLOSING { get { throw Hidden(); } }
		internal static string @THIRDTERMCLOSING { get { throw Hidden(); } }
		internal static string @W { get { throw Hidden(); } }
		internal static string @X { get { throw Hidden(); } }
		internal static string @Y { get { throw Hidden(); } }
		internal static string @YOURENTRYINTOTHEDB { get { throw Hidden(); } }
		internal static string @Z { get { throw Hidden(); } }
		internal static string @bB { get { throw Hidden(); } }
		internal static string @bC { get { throw Hidden(); } }
		internal static string @bD { get { throw Hidden(); } }
		internal static string @bE { get { throw Hidden(); } }
		internal static string @bF { get { throw Hidden(); } }
		internal static string @bG { get { throw Hidden(); } }
		internal static string @bH { get { throw Hidden(); } }
		internal static string @bI { get { throw Hidden(); } }
		internal static string @bJ { get { throw Hidden(); } }
		internal static string @bK { get { throw Hidden(); } }
		internal static string @bL { get { throw Hidden(); } }
		internal static string @bM { get { throw Hidden(); } }
		internal static string @bN { get { throw Hidden(); } }
		internal static string @bO { get { throw Hidden(); } }
		internal static string @bP { get { throw Hidden(); } }
		internal static string @bQ { get { throw Hidden(); } }
		internal static string @bR { get { throw Hidden(); } }
		internal static string @bS { get { throw Hidden(); } }
		internal static string @bT { get { throw Hidden(); } }
		internal static string @bU { get { throw Hidden(); } }
		internal static string @bV { get { throw Hidden(); } }
		internal static string @bW { get { throw Hidden(); } }
		internal static string @bX { get { throw Hidden(); } }
		internal static string @bY { get { throw Hidden(); } }
		internal static string @bZ { get { throw Hidden(); } }
		internal static string @c0 { get { throw Hidden(); } }
		internal static string @c1 { get { throw Hidden(); } }
		internal static string @c2 { get { throw Hidden(); } }
		internal static string @c3 { get { throw Hidden(); } }
		internal static string @c4 { get { throw Hidden(); } }
		internal static string @c5 { get { throw Hidden(); } }
		internal static string @c6 { get { throw Hidden(); } }
		internal static string @cA { get { throw Hidden(); } }
		internal static string @cB { get { throw Hidden(); } }
		internal static string @cC { get { throw Hidden(); } }
		internal static string @cD { get { throw Hidden(); } }
		internal static string @cE { get { throw Hidden(); } }
		internal static string @cF { get { throw Hidden(); } }
		internal static string @cG { get { throw Hidden(); } }
		internal static string @cH { get { throw Hidden(); } }
		internal static string @ca { get { throw Hidden(); } }
		internal static string @cb { get { throw Hidden(); } }
		internal static string @cc { get { throw Hidden(); } }
		internal static string @cd { get { throw Hidden(); } }
		internal static string @ce { get { throw Hidden(); } }
		internal static string @cf { get { throw Hidden(); } }
		internal static string @cg { get { throw Hidden(); } }
		internal static string @ch { get { throw Hidden(); } }
		internal static string @ci { get { throw Hidden(); } }
		internal static string @cj { get { throw Hidden(); } }
		internal static string @ck { get { throw Hidden(); } }
		internal static string @cl { get { throw Hidden(); } }
		internal static string @cm { get { throw Hidden(); } }
		internal static string @cn { get { throw Hidden(); } }
		internal static string @co { get { throw Hidden(); } }
		internal static string @cp { get { throw Hidden(); } }
		internal static string @cq { get { throw Hidden(); } }
		internal static string @cr { get { throw Hidden(); } }
		internal static string @cs { get { throw Hidden(); } }
		internal static string @ct { get { throw Hidden(); } }
		internal static string @cu { get { throw Hidden(); } }
		internal static string @cv { get { throw Hidden(); } }
		internal static string @cw { get { throw Hidden(); } }
		internal static string @cx { get { throw Hidden(); } }
		internal static string @cy { get { throw Hidden(); } }
		internal static string @cz { get { throw Hidden(); } }
		internal static string @hF { get { throw Hidden(); } }
		internal static string @iG { get { throw Hidden(); } }
		internal static string @iR { get { throw Hidden(); } }
		internal static string @jD { get { throw Hidden(); } }
		internal static string @rN { get { throw Hidden(); } }
		internal static string @yyyy { get { throw Hidden(); } }
		/// <summary>
		/// C# accepts Unicode letters in identifiers, so these names compile as written. Callers
		/// must spell each one exactly, numeric suffix included, since each suffix makes a separate
		/// member.
		/// </summary>
		internal static string @新疆农业大学_5651 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9123 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9266 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9280 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9375 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9436 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9473 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9530 { get { throw Hidden(); } }
		internal static string @新疆农业大学_9570 { get { throw Hidden(); } }
		internal static string @新疆维吾尔自治区_5128 { get { throw Hidden(); } }
		/// <summary>
		/// Nested static class that groups further names under OTWB.Custom_Messages. Its getters
		/// reach Hidden without qualification, because a nested type sees the members of its
		/// enclosing type.
		/// </summary>
		internal static class Custom_Messages
		{
			/// <summary>
			/// Each message name is a getter like the others. Code that formats an error with one
			/// of them fails with NotSupportedException instead of showing a message.
			/// </summary>
			internal static string Invalid_Date { get { throw Hidden(); } }
			internal static string Invalid_FirstId { get { throw Hidden(); } }
			internal static string Invalid_SecondId { get { throw Hidden(); } }
			internal static string Invalid_ThirdId { get { throw Hidden(); } }
			internal static string No_DataExist { get { throw Hidden(); } }
			internal static string NotLatest_DataDB { get { throw Hidden(); } }
			internal static string no { get { throw Hidden(); } }
			internal static string user_does_have_permission_update { get { throw Hidden(); } }
		}
		/// <summary>
		/// A second nested group, read as OTWB.Custom_SQLs followed by the name. Like the rest it
		/// holds no state, and every getter throws the shared exception.
		/// </summary>
		internal static class Custom_SQLs
		{
			internal static string FilterPrefix { get { throw Hidden(); } }
			internal static string FilterSeparator { get { throw Hidden(); } }
			internal static string NullValue { get { throw Hidden(); } }
			internal static string PatientCare_Search { get { throw Hidden(); } }
			internal static string PatientCare_Search_Date { get { throw Hidden(); } }
			internal static string PatientCare_Search_SecondId { get { throw Hidden(); } }
			internal static string PatientCare_Search_ThirdId { get { throw Hidden(); } }
			internal static string Where_EntryID { get { throw Hidden(); } }
			internal static string and_Filename { get { throw Hidden(); } }
			internal static string and_PatientCareFK { get { throw Hidden(); } }
			internal static string and_SessionID { get { throw Hidden(); } }
		}
	}

	/// <summary>Reads the program's hidden resources; declared only so that its callers compile.</summary>
	internal static class NTWB
	{
		/// <summary>
		/// Throws a NotSupportedException built here with its own message rather than through
		/// OTWB.Hidden, so a handler can tell it apart from the string members by its text. Neither
		/// the key nor the stream is used, and the stream is not closed.
		/// </summary>
		internal static byte[] J(long key, System.IO.Stream stream) { throw new System.NotSupportedException("The program's hidden resources are not available."); }
	}
}

namespace A.V
{
	/// <summary>Turns a coded name into the number of a hidden string; declared only so that its callers compile.</summary>
	internal static class OTWB
	{
		/// <summary>
		/// The global:: prefix is needed here: inside A.V the bare name OTWB means this class,
		/// which has no Hidden, so only the fully qualified name reaches the shared exception. The
		/// code argument is never read, so null and empty codes throw the same way.
		/// </summary>
		internal static int A(string code) { throw global::A.OTWB.Hidden(); }
	}
}
