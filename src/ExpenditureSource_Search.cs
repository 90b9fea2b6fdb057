/*
 * Builds one SQL exec command for the stored procedure named in SysDataSP from the expenditure
 * source search filters.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluded from MVC binding, so posted form data cannot change the procedure name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ExpenditureSource_Search
	{
		//Search หน้า ExpenditureSource
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public String ExpenditureSourceName_1 { get; set; }

		public string SysDataSP { get; set; } = "vbStdData";
		public String Search()
		{
			// Each filter is appended only when it is not null, so an empty search passes just the
			// session key and transaction name.
			return " exec " + QuoteProcedureName(SysDataSP) + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID) 
			       + ",@TxnName=" + Utils.GetSessionValue (Sessions.SessionID) 
			       + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
			       + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 
			       + (ExpenditureSourceName_1 == null ? "" : ",@ExpenditureSourceName_1=" + Utils.valNull(ExpenditureSourceName_1, false)) + "" + "";
		}

		private static string QuoteProcedureName(string name)
		{
			// Each dot-separated part is wrapped in brackets with ] doubled, e.g. dbo.sp becomes
			// [dbo].[sp]; null gives [].
			return string.Join(".", Array.ConvertAll((name ?? "").Split('.'), p => "[" + p.Replace("]", "]]") + "]"));
		}

	}
}
