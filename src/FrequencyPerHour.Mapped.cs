using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
	[Table("tbFrequencyPerHour", Schema = "dbo")]
	public partial class FrequencyPerHour
	{
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		
		[MaxLength(50)]
		[Required]
		[Display(Name = "Frequency Name")]
		public string FrequencyName { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Hours Interval")]
		public int HoursInterval { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Minute Of Hour")]
		public int MinuteOfHour { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Second Of Minute")]
		public int SecondOfMinute { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public Nullable<int> CreatedBy { get; set; }
		
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public Nullable<System.DateTime> CreatedOn { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public Nullable<int> UpdatedBy { get; set; }
		
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public Nullable<System.DateTime> UpdatedOn { get; set; }
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerHourFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
			{
				sqlFilter = OTWB.B(1479106) + sqlFilter;
			}
			return await DTO.EmailReportSchedule(OTWB.B(4394382) + this.EntryID.ToString() + sqlFilter + OTWB.B(1490921));
		}
		
		public string _ModelName
		{
			get
			{
				return OTWB.B(1439848);
			}
		}
		
		public string _TableName
		{
			get
			{
				return OTWB.B(1439881);
			}
		}
		
		public string _SelectSQL
		{
			get
			{
				return OTWB.B(1439918);
			}
		}

		#if REPEAT // built in FrequencyPerHour.cs
		public static string SysDataSP { private get; set; } = OTWB.B(1440069);
		#endif
		
		#if REPEAT // built in FrequencyPerHour.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		public static string RowFirst(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
		}
		
		#if REPEAT // built in FrequencyPerHour.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return OTWB.B(8419) + ((EntryID >= 1) ? (OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) : OTWB.B(15109)) + (string.IsNullOrEmpty(FrequencyName) ? OTWB.B(418265) : (OTWB.B(418228) + FrequencyName + OTWB.B(6461))) + ((HoursInterval < 1) ? OTWB.B(1440030) : (OTWB.B(1439993) + HoursInterval.ToString() + OTWB.B(6461))) + ((MinuteOfHour < 1) ? OTWB.B(1439364) : (OTWB.B(1439329) + MinuteOfHour.ToString() + OTWB.B(6461))) + ((SecondOfMinute < 1) ? OTWB.B(1439440) : (OTWB.B(1439401) + SecondOfMinute.ToString() + OTWB.B(6461))) + ((!CreatedBy.HasValue) ? OTWB.B(15897) : (OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))) + ((!CreatedOn.HasValue) ? OTWB.B(15957) : (OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))) + ((!UpdatedBy.HasValue) ? OTWB.B(16017) : (OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))) + ((!UpdatedOn.HasValue) ? OTWB.B(16077) : (OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(24877);
		}
		#endif
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
		}
	}
	
	public partial class FrequencyPerHour_Search
	{
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Nullable<int> EntryID_1 { get; set; }
		
		[MaxLength(50)]
		[Display(Name = "FrequencyName")]
		public string FrequencyName_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "HoursInterval")]
		public Nullable<int> HoursInterval_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MinuteOfHour")]
		public Nullable<int> MinuteOfHour_1 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SecondOfMinute")]
		public Nullable<int> SecondOfMinute_1 { get; set; }

		
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_2 { get; set; }
		
		[Display(Name = "FrequencyName")]
		[MaxLength(50)]
		public string FrequencyName_2 { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "HoursInterval_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "HoursInterval")]
		public Nullable<int> HoursInterval_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "MinuteOfHour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MinuteOfHour")]
		public Nullable<int> MinuteOfHour_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "SecondOfMinute_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SecondOfMinute")]
		public Nullable<int> SecondOfMinute_2 { get; set; }

		#if REPEAT // built in FrequencyPerHour_Search.cs
		public string SysDataSP { private get; set; } = OTWB.B(1440069);
		#endif
		
		#if REPEAT // built in FrequencyPerHour_Search.cs
		public string Search()
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((EntryID_1.HasValue) ? (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) : "") + ((!EntryID_2.HasValue) ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((FrequencyName_1 == null) ? "" : (OTWB.B(418335) + Utils.valNull(FrequencyName_1, false))) + ((!HoursInterval_1.HasValue) ? "" : (OTWB.B(1440114) + Utils.valNull(HoursInterval_1.ToString(), true))) + ((!HoursInterval_2.HasValue) ? "" : (OTWB.B(1440157) + Utils.valNull(HoursInterval_2.ToString(), true))) + ((!MinuteOfHour_1.HasValue) ? "" : (OTWB.B(1439676) + Utils.valNull(MinuteOfHour_1.ToString(), true))) + ((!MinuteOfHour_2.HasValue) ? "" : (OTWB.B(1439717) + Utils.valNull(MinuteOfHour_2.ToString(), true))) + ((!SecondOfMinute_1.HasValue) ? "" : (OTWB.B(1439758) + Utils.valNull(SecondOfMinute_1.ToString(), true))) + ((!SecondOfMinute_2.HasValue) ? "" : (OTWB.B(1439803) + Utils.valNull(SecondOfMinute_2.ToString(), true)));
		}
		#endif
	}
}
