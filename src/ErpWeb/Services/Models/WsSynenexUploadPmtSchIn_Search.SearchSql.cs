// Hidden strings of the program used by WsSynenexUploadPmtSchIn_Search.Criteria.cs (Span_2 ...): the data procedure and the
// pieces of its search command. Declared only so that the caller compiles; they are not decoded or written here, so each
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class WsSynenexUploadPmtSchIn_Search
	{
		/// <summary>
		/// These are private static, so only code inside the enclosing partial class, in any of its
		/// files, can read them; each read ends in an exception from the call and never yields a
		/// string.
		/// </summary>
		private static string @Span_2 { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// The trailing number is part of the name, not an index: the numbers skip values (2, 16,
		/// 22, 33, 46, then 106 upward), so the members cannot be walked by counting.
		/// </summary>
		private static string @Span_16 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_22 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_33 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_46 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_106 { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// After Span_107 the next member is Span_109; a reference to any name not declared here
		/// fails at compile time, not at run time.
		/// </summary>
		private static string @Span_107 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_109 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_110 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_111 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_112 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_113 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_114 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_115 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_116 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_117 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_118 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_119 { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// These members declare no field or static constructor, so reading them triggers no
		/// initialization of shared state.
		/// </summary>
		private static string @Span_120 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_121 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_122 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_123 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_124 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_125 { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// Being private, they are out of reach even of types derived from the enclosing class.
		/// </summary>
		private static string @Span_126 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_127 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_128 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_129 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_130 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_131 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_132 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_133 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_134 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_135 { get { throw global::A.OTWB.Hidden(); } }
		private static string @Span_136 { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// Like its neighbours, this last member has no setter, so reassigning it does not compile.
		/// </summary>
		private static string @Span_137 { get { throw global::A.OTWB.Hidden(); } }
	}
}
