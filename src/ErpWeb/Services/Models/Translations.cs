// A hidden-string table of the program: callers take its strings by coded name or number (Translations.FieldNames.Medi_20230123_171, Translations.FieldNames.Medi_20230123_277 ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Four nested static classes group the members, so a member is reached through its group, as
	/// in Translations.MessageTexts followed by the member name; no group holds state or caches a
	/// value.
	/// </summary>
	internal static class @Translations
	{
		internal static class @FieldNames
		{
			/// <summary>
			/// The six FieldNames members differ only in their trailing number, and that number is
			/// part of the name, not an index, so a member cannot be chosen by a number computed at
			/// run time.
			/// </summary>
			internal static string @Medi_20230123_171 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_277 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_279 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_280 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_281 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_282 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		internal static class @InsertFields
		{
			/// <summary>
			/// This member has the same name as the first member of FieldNames, yet the two are
			/// separate properties in separate classes, and reading one does not read the other.
			/// </summary>
			internal static string @Medi_20230123_171 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		internal static class @MessageTexts
		{
			/// <summary>
			/// The MessageTexts numbers run without gaps from 172 to 178, just after the 171 used
			/// in the other groups; each one is still an independent property.
			/// </summary>
			internal static string @Medi_20230123_172 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_173 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_174 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_175 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_176 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_177 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medi_20230123_178 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		internal static class @TableNames
		{
			/// <summary>
			/// TableNames mixes two name patterns, and callers must match each spelling exactly;
			/// since these are properties rather than constants, they cannot appear in a switch
			/// case label or an attribute argument.
			/// </summary>
			internal static string @Medi_20230123_71 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medical_School_Management_php_12 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @Medical_School_Management_php_20 { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
