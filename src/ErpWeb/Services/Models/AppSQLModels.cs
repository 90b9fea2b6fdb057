// SQL texts of the program's payroll approvals, taken by coded name (AppSQLModels.cmdPayrollProcessProcessingApproval ...).
// They are declared only so that their callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppSQLModels
	{
		internal static string @cmdPayrollProcessProcessingApproval { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cmdPayrollProcessProcessingApprovalNotYetApprove { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cmdPayrollProcessUserRelated { get { throw global::A.OTWB.Hidden(); } }
		internal static string @csWhereCriteria { get { throw global::A.OTWB.Hidden(); } }
		internal static string @egwhere01 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @sCriteriaWhere { get { throw global::A.OTWB.Hidden(); } }
	}
}
