using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Data.Common;
using ErpWeb.Services.MyCode;
using System.Collections;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbFrequencyPerMonth", Schema = "dbo")]
	public partial class FrequencyPerMonth
	{
		#region Model
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 EntryID { get; set; }

		[MaxLength(50), Required]
		[Display(Name = "Frequency Name")]
		public string FrequencyName { get; set; }

		[Required]
		[Display(Name = "Months Interval")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 MonthsInterval { get; set; }

		[Required]
		[Display(Name = "Day Of Month")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 DayOfMonth { get; set; }

		[Required]
		[Display(Name = "Hour Of Day")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 HourOfDay { get; set; }

		[Required]
		[Display(Name = "Minute Of Hour")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 MinuteOfHour { get; set; }

		[Required]
		[Display(Name = "Second Of Minute")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 SecondOfMinute { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }


		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		#endregion

		#region Navigation Properties

		public string _ModelName { get { return "FrequencyPerMonth"; } }
		public string _TableName { get { return "tbFrequencyPerMonth"; } }

		public string _SelectSQL
		{
			get
			{ return $@"SELECT t0.EntryID, t0.FrequencyName, t0.MonthsInterval, t0.DayOfMonth, t0.HourOfDay, t0.MinuteOfHour, t0.SecondOfMinute, t0.CreatedBy, t0.CreatedOn, t0.UpdatedBy, t0.UpdatedOn, t0.IsDeleted, t0.SysRowVersion FROM { _TableName} t0"; }
		}
		
		#if REPEAT // built in FrequencyPerMonth.cs
		public override string ToString() { return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace("\"", ""); }
		#endif

		#if REPEAT // built in FrequencyPerMonth.cs
		public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;").Replace("=", ": ").Replace("<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;DateFormat: dd/MM/yyyy", "").Replace("<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;UiFormat: dd/MM/yyyy", ""); }
		#endif

		#if REPEAT // built in FrequencyPerMonth.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ (EntryID < 1 ? "EntryID=&" : $"EntryID={EntryID}&")
				+ (string.IsNullOrEmpty(FrequencyName) ? "FrequencyName=&" : $"FrequencyName={FrequencyName}&")
				+ (MonthsInterval < 1 ? "MonthsInterval=&" : $"MonthsInterval={MonthsInterval}&")
				+ (DayOfMonth < 1 ? "DayOfMonth=&" : $"DayOfMonth={DayOfMonth}&")
				+ (HourOfDay < 1 ? "HourOfDay=&" : $"HourOfDay={HourOfDay}&")
				+ (MinuteOfHour < 1 ? "MinuteOfHour=&" : $"MinuteOfHour={MinuteOfHour}&")
				+ (SecondOfMinute < 1 ? "SecondOfMinute=&" : $"SecondOfMinute={SecondOfMinute}&")
				+ (CreatedBy.HasValue ? $"CreatedBy={CreatedBy}&" : "CreatedBy=&")
				+ (CreatedOn.HasValue ? $"CreatedOn={CreatedOn}&" : "CreatedOn=&")
				+ (UpdatedBy.HasValue ? $"UpdatedBy={UpdatedBy}&" : "UpdatedBy=&")
				+ (UpdatedOn.HasValue ? $"UpdatedOn={UpdatedOn}&" : "UpdatedOn=&")
				+ $"DateFormat=dd/MM/yyyy&UiFormat=dd/MM/yyyy&IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}";
		}
		#endif

		#if REPEAT // built in FrequencyPerMonth.cs
		public string ToStringUrl() { return this.ToStringUrlParameters().Replace("?", "").Replace("DateFormat=dd/MM/yyyy&", "").Replace("&", "/").Replace("=", "/"); }
		#endif


		public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerMonthFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "")
			{
				// insert word AND if missing
				if (!sqlFilter.Trim().ToLower().StartsWith("and "))
				{
					sqlFilter = " AND " + sqlFilter;
				}
			}

			var rows = new List<EmailReportSchedule>();
			rows = await DTO.EmailReportSchedule("SELECT * FROM tbEmailReportSchedule WHERE FrequencyPerMonthFK = " + EntryID + sqlFilter + " ");

			return rows;
		}
		#endregion

		#region Static

		static string sysdataSP = "sp_FrequencyPerMonth";
		
		#if REPEAT // built in FrequencyPerMonth.cs
		public static string SysDataSP { set { sysdataSP = value; } private get { return sysdataSP; } }
		#endif
		
		/// <summary>
		/// Prepare the query String--> [All]
		/// </summary>
		/// <returns></returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} @paramIndex=0, @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, @Search={Utils.valNull(search)}, @PageNo={pageNo}, @PageSize={pageSize}";
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @paramIndex=-1, @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, @Search={Utils.valNull(search)}, @SelectedId={id}";
		}
		
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @paramIndex=-2, @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, @Search={Utils.valNull(search)}, @SelectedId={id}";
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @paramIndex=-3, @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, @Search={Utils.valNull(search)}, @SelectedId={id}";
		}
		
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @paramIndex=-4, @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}, @Search={Utils.valNull(search)}, @SelectedId={id}";
		}
		#endregion

	}

}
