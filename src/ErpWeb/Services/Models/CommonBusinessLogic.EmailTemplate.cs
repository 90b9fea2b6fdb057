// Hidden strings of the program that CommonBusinessLogic gives to BusinessLogic.DepartmentKpi-Deployment.cs (its mail template pieces). They are declared only
// so that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public static partial class CommonBusinessLogic
	{
		internal static string @_EmailTemplateHtmlHead_Lite { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EmailTemplate_UrlAddress_Details { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EmailTemplate_UrlAddress_TableName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_EmailTemplate_UrlAddress_Deployment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
