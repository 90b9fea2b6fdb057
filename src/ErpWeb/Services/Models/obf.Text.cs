// A hidden-string table of the program: callers take its strings by coded name or number (obf.Text.L_03372, obf.Text.L_03607 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// This outer internal static class has no members of its own besides the nested Text class, so
	/// callers always go through obf.Text, and neither class can be instantiated.
	/// </summary>
	internal static class @obf
	{
		/// <summary>
		/// Text is the nested static class that holds every string property; each getter has no
		/// field behind it and throws again on every read, so reading the same name repeatedly
		/// never yields a value.
		/// </summary>
		internal static class @Text
		{
			/// <summary>
			/// The message is the same for every member, so when a read fails the stack trace, not
			/// the message, shows which property was read, for example the getter of L_03372.
			/// </summary>
			internal static string @L_03372 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_03607 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_06895 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_09459 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// L_1016940 has seven digits where its neighbours have five; it sorts here by plain
			/// character order, and its position changes nothing because it behaves like every
			/// other member.
			/// </summary>
			internal static string @L_1016940 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// L_12671 to L_12674 run in sequence, but no code steps through them by number; each
			/// is a separate property, and a caller that needs several must read each one by name.
			/// </summary>
			internal static string @L_12671 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_12672 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_12673 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_12674 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_12749 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// The properties have getters only, so an assignment such as obf.Text.L_12997 = x does
			/// not compile; the table can be read but never changed at run time.
			/// </summary>
			internal static string @L_12997 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_13171 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_13177 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_13185 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_14224 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// Numbers that fall between members, such as L_15674, are not declared, so using one
			/// fails at compile time rather than at run time.
			/// </summary>
			internal static string @L_15673 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15676 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15684 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15687 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15690 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15691 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15693 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// The getter throws before it returns, so an expression such as "a" + obf.Text.L_15702
			/// ends in NotSupportedException and the concatenation is never performed.
			/// </summary>
			internal static string @L_15702 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15704 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15705 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15706 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15707 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15708 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15709 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15710 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15711 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15712 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15713 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15714 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15715 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15716 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15717 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15718 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// L_15718 is followed directly by L_15721; skipped numbers mean nothing to this code,
			/// and adding a member between them would affect no other member.
			/// </summary>
			internal static string @L_15721 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15722 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15723 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15724 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// From L_15745 to L_15769 the numbers rise by three each time; the step exists only in
			/// the names, since no expression here computes a name from a number.
			/// </summary>
			internal static string @L_15745 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15748 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15751 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15754 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15757 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15760 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15763 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @L_15766 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// This is the last member; because its getter throws, code that reads it in a static
			/// field initializer sees the failure as TypeInitializationException when that code's
			/// own type is first used.
			/// </summary>
			internal static string @L_15769 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
