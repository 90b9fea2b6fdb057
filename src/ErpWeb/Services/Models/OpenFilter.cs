// The SQL pieces that CRUD.HotelExpense-HotelStays.cs builds its conditions from. Those whose name gives their text have it: " AND " (cut off
// with Substring(5)), " OR " and "=". The others (NoDeleted, andAdmin, WHERE, andBR, WHERE_BR), whose text their name
// does not give, are hidden strings of the program, declared only so that their callers compile: they are not decoded or
// written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @OpenFilter
	{
		internal const string AND = " AND ";
		internal const string OR = " OR ";
		internal const string EQUAL = "=";
		internal static string @NoDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @andAdmin { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WHERE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @andBR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WHERE_BR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
