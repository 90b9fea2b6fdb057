/*
 * Collects optional filter values for recurring payroll services and turns them into one SQL EXEC
 * command string for a stored procedure. Search reads the current user and session from session
 * state, then appends each filter that has a value, in a fixed order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is left out of MVC model binding, so the procedure name stays at its default
    /// unless code sets it. Each absent filter adds no argument at all, so with only EntryID_1 set,
    /// the command ends after the session value with just that one argument.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PayrollServiceRecurring_Search { public int? EntryID_1 { get; set; } public int? EntryID_2 { get; set; } public int? EmployerFK_1 { get; set; } public int? EmployerFK_2 { get; set; } public string PayrollName_1 { get; set; } public string PayrollName_2 { get; set; } private string _sysDataSP = "dbo.sp_PayrollServiceRecurring_Json"; public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } } public string Search() { return "EXEC " + SysDataSP + " N'tbPayrollServiceRecurring', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  ( EntryID_1.HasValue ? (", " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)  )  : "" ) + ( EntryID_2.HasValue ? (", " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)  )  : "" ) + ( EmployerFK_1.HasValue ? (", " +  ErpWeb.Services.MyCode.Utils.valNull(EmployerFK_1.ToString(), true)  )  : "" ) + ( EmployerFK_2.HasValue ? (", " +  ErpWeb.Services.MyCode.Utils.valNull(EmployerFK_2.ToString(), true)  )  : "" ) + ( PayrollName_1 == null ? "" : (" , " + ErpWeb.Services.MyCode.Utils.valNull(PayrollName_1, false) ) );}
    }
}
