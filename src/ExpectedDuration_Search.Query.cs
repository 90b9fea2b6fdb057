using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ExpectedDuration_Search
	{
		//Search หน้า ExpectedDuration
		#if REPEAT // built in ExpectedDuration_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public String ExpectedDurationName_1 { get; set; }
		public int? ExpectedMinutes_1 { get; set; }
		public int? ExpectedMinutes_2 { get; set; }
		public int? ExpectedHours_1 { get; set; }
		public int? ExpectedHours_2 { get; set; }
		public int? ExpectedDays_1 { get; set; }
		public int? ExpectedDays_2 { get; set; }
		public int? ExpectedWeeks_1 { get; set; }
		public int? ExpectedWeeks_2 { get; set; }
		public int? ExpectedMonths_1 { get; set; }
		public int? ExpectedMonths_2 { get; set; }
		#endif

		public string SysDataSP { get; set; } = "vbStdData";
		public String Search()
		{
			return " exec " + QuoteProcedureName(SysDataSP) + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID) 
			       + ",@TxnName=" + Utils.GetSessionValue (Sessions.SessionID) 
			       + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
			       + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 
			       + (ExpectedDurationName_1 == null ? "" : ",@ExpectedDurationName_1#=" + Utils.valNull(ExpectedDurationName_1, false)) 
			       + (ExpectedMinutes_1 == null ? "" : ",@ExpectedMinutes_1=" + Utils.valNull(ExpectedMinutes_1.ToString(), true)) 
			       + (ExpectedMinutes_2 == null ? "" : ",@ExpectedMinutes_2=" + Utils.valNull(ExpectedMinutes_2.ToString(), true)) 
			       + (ExpectedHours_1 == null ? "" : ",@ExpectedHours_1=" + Utils.valNull(ExpectedHours_1.ToString(), true)) 
			       + (ExpectedHours_2 == null ? "" : ",@ExpectedHours_2=" + Utils.valNull(ExpectedHours_2.ToString(), true)) 
			       + (ExpectedDays_1 == null ? "" : ",@ExpectedDays_1=" + Utils.valNull(ExpectedDays_1.ToString(), true)) 
			       + (ExpectedDays_2 == null ? "" : ",@ExpectedDays_2=" + Utils.valNull(ExpectedDays_2.ToString(), true)) 
			       + (ExpectedWeeks_1 == null ? "" : ",@ExpectedWeeks_1=" + Utils.valNull(ExpectedWeeks_1.ToString(), true)) 
			       + (ExpectedWeeks_2 == null ? "" : ",@ExpectedWeeks_2=" + Utils.valNull(ExpectedWeeks_2.ToString(), true)) 
			       + (ExpectedMonths_1 == null ? "" : ",@ExpectedMonths_1=" + Utils.valNull(ExpectedMonths_1.ToString(), true)) 
			       + (ExpectedMonths_2 == null ? "" : ",@ExpectedMonths_2=" + Utils.valNull(ExpectedMonths_2.ToString(), true)) + "" + "";
		}

		private static string QuoteProcedureName(string name)
		{
			return string.Join(".", Array.ConvertAll((name ?? "").Split('.'), p => "[" + p.Replace("]", "]]") + "]"));
		}

	}
}
