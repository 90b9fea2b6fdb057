// The column list that CRUD.Births.cs selects from UserData ("SELECT " + UserData.SelectAll + " from UserData ..."): all
// the columns, "*", as its name says. A plain constant, not a hidden string (the file keeps the name it was given).
namespace ErpWeb.Services.Models
{
	public partial class UserData
	{
		internal static string @SelectAll { get { return "*"; } }
	}
}
