// Hidden strings of the program that CRUD.CourseTeacher.cs and CRUD.Events.cs take by name inside CRUD (_ALL_SqlAll, fromDB,
// InsertINTOPREFIX: the starts of their queries and the target of their commands). Declared only so that their callers
// compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		internal static string @_ALL_SqlAll { get { throw global::A.OTWB.Hidden(); } }
		internal static string @fromDB { get { throw global::A.OTWB.Hidden(); } }
		internal static string @InsertINTOPREFIX { get { throw global::A.OTWB.Hidden(); } }
	}
}
