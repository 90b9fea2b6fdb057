// Hidden strings of the program that CRUD.JobEquipmentMtce.cs writes between the fields of its lists and change descriptions
// (_Delim, _EqualDelim, _ValueDelim). No file shows their text; declared only so that their caller compiles, each
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		private static string @_Delim { get { throw global::A.OTWB.Hidden(); } }
		private static string @_EqualDelim { get { throw global::A.OTWB.Hidden(); } }
		private static string @_ValueDelim { get { throw global::A.OTWB.Hidden(); } }
	}
}
