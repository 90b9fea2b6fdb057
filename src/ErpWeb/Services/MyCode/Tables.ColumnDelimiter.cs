// A hidden string of the program: the wrapped column delimiter that CRUD.AuditPlanWorkAttachmentType.cs takes by coded name
// (Tables.ColumnDelimWrapped). It is declared only so that its callers compile; the string is not decoded or written
// here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Tables
	{
		internal static string @ColumnDelimWrapped { get { throw global::A.OTWB.Hidden(); } }
	}
}
