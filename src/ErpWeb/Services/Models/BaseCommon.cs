// A hidden-string table of the program: the role value that CRUD.AuditPlanWorkAttachmentType.cs takes by coded name
// (BaseCommon.Roles.HasRmmAdmin). It is declared only so that its callers compile; the strings are not decoded or
// written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @BaseCommon
	{
		internal static class @Roles
		{
			internal static string @HasRmmAdmin { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
