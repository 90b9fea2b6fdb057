using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;


using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbScheduledPayments", Schema = "dbo")]
	public class ScheduledPayments
	{
		static string _StoredProcedure = "";

		public string _ModelName { get { return "tbScheduledPayments"; } }
		public string _TableName { get { return "ScheduledPayments"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbScheduledPayments WITH (NOLOCK) "; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\r\n", "|").Replace("\r", "|").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\r\n", "|").Replace("\r", "|").Replace("\\", @"\\").Replace("\"", @"\""").Replace("\t", @"\t");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			string str = "";
			str += (EntryID < 1) ? "" : "&EntryID=" + EntryID + "";
			str += (AccountChartFK < 1) ? "" : ((withParents) ? "&GLChartAccountChartFK=" + GLChartAccountChartFK.ToStringUrlParameters(withParents) + "&": "&AccountChartFK=" + AccountChartFK + "");
			str += (Amount >= 1) ? "&Amount=" + Amount + "" : "";
			str += (StartDate == null) ? "" : "&StartDate=" + StartDate + "";
			str += !ReminderFrequencyFK.HasValue ? "" : ((withParents) ? "&FrequencyReminderFrequencyFK=" + FrequencyReminderFrequencyFK.ToStringUrlParameters(withParents) + "&": "&ReminderFrequencyFK=" + ReminderFrequencyFK + "");
			str += "&IsActive=" + IsActive + "";
			str += !PostingChartFK.HasValue ? "" : ((withParents) ? "&PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&": "&PostingChartFK=" + PostingChartFK + "");
			str += !string.IsNullOrEmpty(Notes) ? "&Notes=" + Notes + "" : "";
			str += (CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy + "";
			str += (CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn + "";
			str += (UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy + "";
			str += (UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn + "";
			str += "&IsDeleted=" + IsDeleted + "";
			str += "&SysRowVersion=" + SysRowVersion + "";
			str += !string.IsNullOrEmpty(SysRef) ? "&SysRef=" + SysRef + "" : "";
			str += "\r";
            return str;
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("|", "").Replace("\r", "").Replace("&", "");
		}
        
		


		public int EntryID { get; set; }
		public int AccountChartFK { get; set; }
		public decimal Amount { get; set; }
		public DateTime? StartDate { get; set; }
		public int? ReminderFrequencyFK { get; set; }
		public bool IsActive { get; set; }
		public int? PostingChartFK { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		[ForeignKey("AccountChartFK")]
		[InverseProperty("ScheduledPaymentsAccountChartFKs")]
		public virtual GLChart GLChartAccountChartFK
		{
			get
			{
				return (AccountChartFK < 1) ? null : _GLChartAccountChartFK ?? (_GLChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID=" + AccountChartFK.ToString()).FirstOrDefault());
			}
		} GLChart _GLChartAccountChartFK;
		[ForeignKey("ReminderFrequencyFK")]
		[InverseProperty("ScheduledPaymentsReminderFrequencyFKs")]
		public virtual Frequency FrequencyReminderFrequencyFK
		{
			get
			{
				return (!ReminderFrequencyFK.HasValue) ? null : _FrequencyReminderFrequencyFK ?? (_FrequencyReminderFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + ReminderFrequencyFK.ToString()).FirstOrDefault());
			}
		} Frequency _FrequencyReminderFrequencyFK;
		[ForeignKey("PostingChartFK")]
		[InverseProperty("ScheduledPaymentsPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
				return (!PostingChartFK.HasValue) ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault());
			}
		} PostingChart _PostingChartPostingChartFK;
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'ScheduledPayments', " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", "+ Utils.valNull(search) +", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'ScheduledPayments', " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", "+ Utils.valNull(search) +", @id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'ScheduledPayments', " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", "+ Utils.valNull(search) +", @id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'ScheduledPayments', " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", "+ Utils.valNull(search) +", @id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'ScheduledPayments', " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", "+ Utils.valNull(search) +", @id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string SysDataSP { get; set; }
	}

	public partial class ScheduledPayments_Search
	{
		#if REPEAT // built in ScheduledPayments_Search.cs
		public int? EntryID_1 { get; set; }
		public int? AccountChartFK_1 { get; set; }
		public decimal? Amount_1 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public int? ReminderFrequencyFK_1 { get; set; }
		public bool? IsActive_1 { get; set; }
		public int? PostingChartFK_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? AccountChartFK_2 { get; set; }
		public decimal? Amount_2 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public int? ReminderFrequencyFK_2 { get; set; }
		public bool? IsActive_2 { get; set; }
		public int? PostingChartFK_2 { get; set; }
		public string Notes_2 { get; set; }
		#endif

		string _StoredProcedure = "";
		public ScheduledPayments_Search() {}
		#if REPEAT // built in ScheduledPayments_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " 'ScheduledPayments', " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", " + Utils.GetSessionValue(Sessions.SessionID , "0") + ""
			+ ((EntryID_1.HasValue) ? ", @EntryID_1="		+ Utils.valNull(EntryID_1.ToString(), true) : "")
			+ ((EntryID_2.HasValue) ? ", @EntryID_2="		+ Utils.valNull(EntryID_2.ToString(), true) : "")
			+ ((AccountChartFK_1.HasValue) ? ", @AccountChartFK_1="		+ Utils.valNull(AccountChartFK_1.ToString(), true) : "")
			+ ((AccountChartFK_2.HasValue) ? ", @AccountChartFK_2="		+ Utils.valNull(AccountChartFK_2.ToString(), true) : "")
			+ ((Amount_1.HasValue) ? ", @Amount_1="		+ Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
			+ ((Amount_2.HasValue) ? ", @Amount_2="		+ Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
			+ ((StartDate_1.HasValue) ? ", @StartDate_1="		+ Utils.valNull(Utils.ToDateString(StartDate_1)) : "")
			+ ((StartDate_2.HasValue) ? ", @StartDate_2="		+ Utils.valNull(Utils.ToDateString(StartDate_2)) : "")
			+ ((ReminderFrequencyFK_1.HasValue) ? ", @ReminderFrequencyFK_1="		+ Utils.valNull(ReminderFrequencyFK_1.ToString(), true) : "")
			+ ((ReminderFrequencyFK_2.HasValue) ? ", @ReminderFrequencyFK_2="		+ Utils.valNull(ReminderFrequencyFK_2.ToString(), true) : "")
			+ ((IsActive_1.HasValue) ? ", @IsActive_1="		+ Utils.valNull(IsActive_1.ToString(), true) : "")
			+ ((PostingChartFK_1.HasValue) ? ", @PostingChartFK_1="		+ Utils.valNull(PostingChartFK_1.ToString(), true) : "")
			+ ((PostingChartFK_2.HasValue) ? ", @PostingChartFK_2="		+ Utils.valNull(PostingChartFK_2.ToString(), true) : "")
			+ ((Notes_1 != null) ? ", @Notes_1="		+ Utils.valNull(Notes_1, false) : "")

			;
		}
		#endif
	}
}
