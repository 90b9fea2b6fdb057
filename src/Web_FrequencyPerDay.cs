using System;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.Routing;
using System.Globalization;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in FrequencyPerDay.cs
	[Table("tbFrequencyPerDay", Schema = "dbo")]
	#endif
	public partial class FrequencyPerDay
	{

		#region Properties

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[MaxLength(50)]
		[Required]

		[Display(Name = "Frequency Name")]
		public string FrequencyName { get; set; }

		[Required]

		[Display(Name = "Days Interval")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int DaysInterval { get; set; }

		[Required]

		[Display(Name = "Hour Of Day")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int HourOfDay { get; set; }

		[Required]

		[Display(Name = "Minute Of Hour")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int MinuteOfHour { get; set; }

		[Required]

		[Display(Name = "Second Of Minute")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int SecondOfMinute { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required]

		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		#if REPEAT // built in FrequencyPerDay.cs
		public string _ModelName { get { return "FrequencyPerDay"; } }
		public string _TableName { get { return "tbFrequencyPerDay"; } }
		public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbFrequencyPerDay]"; } }
		#endif

		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("=", ":").Replace("_0_", ".").Replace("_3_", "_");
		}
		#if REPEAT // built in FrequencyPerDay.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"
			+ "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()+"&")
			+ "&FrequencyName=" + (string.IsNullOrEmpty(FrequencyName) ? "" : FrequencyName+"&")
			+ "&DaysInterval=" + (DaysInterval < 1 ? "" : DaysInterval.ToString()+"&")
			+ "&HourOfDay=" + (HourOfDay < 1 ? "" : HourOfDay.ToString()+"&")
			+ "&MinuteOfHour=" + (MinuteOfHour < 1 ? "" : MinuteOfHour.ToString()+"&")
			+ "&SecondOfMinute=" + (SecondOfMinute < 1 ? "" : SecondOfMinute.ToString()+"&")
			+ "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()+"&")
				+ "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()+"&")
			+ "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()+"&")
				+ "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()+"&")
			+ "&IsDeleted=" + (IsDeleted.ToString()+"&")
			+ "&SysRowVersion=" + (SysRowVersion.ToString()+"&")
			+"}";
		}
		#endif
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endregion

		#region Generated Methods

		#region SP names

		private static string _SysDataSP = "SP_Get_SysData";
		#if REPEAT // built in FrequencyPerDay.cs
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @Command='ALL', @ModelName='FrequencyPerDay'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-9") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-9") + "'" + ",@Search=N" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command='RowFirst', @ModelName='FrequencyPerDay'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-9") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-9") + "'" + ",@Search=N" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command='RowLast', @ModelName='FrequencyPerDay'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-9") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-9") + "'" + ",@Search=N" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command='RowPrevious', @ModelName='FrequencyPerDay'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-9") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-9") + "'" + ",@Search=N" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command='RowNext', @ModelName='FrequencyPerDay'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-9") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-9") + "'" + ",@Search=N" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#endregion


		#endregion
	}
}


namespace ErpWeb.Services.Models
{
	public partial class FrequencyPerDay_Search
	{
		#region Properties

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[MaxLength(50)]

		[Display(Name = "FrequencyName")]
		public string FrequencyName_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "DaysInterval")]
		public int? DaysInterval_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "HourOfDay")]
		public int? HourOfDay_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "MinuteOfHour")]
		public int? MinuteOfHour_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "SecondOfMinute")]
		public int? SecondOfMinute_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[MaxLength(50)]

		[Display(Name = "FrequencyName")]
		public string FrequencyName_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "DaysInterval_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "DaysInterval")]
		public int? DaysInterval_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "HourOfDay_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "HourOfDay")]
		public int? HourOfDay_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "MinuteOfHour_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "MinuteOfHour")]
		public int? MinuteOfHour_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "SecondOfMinute_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		[Display(Name = "SecondOfMinute")]
		public int? SecondOfMinute_2 { get; set; }

		#endregion

		#region Generated Methods

		#if REPEAT // built in FrequencyPerDay_Search.cs
		private string _SysDataSP = "SP_Get_SysData";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
		public string Search()
		{
			return "EXEC " + SysDataSP + " @Command='Search', @ModelName='FrequencyPerDay'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-9") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-9") + "'"
			+ (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))

			+ (FrequencyName_1 == null ? "" : ",@FrequencyName_1=N" + Utils.valNull(FrequencyName_1))
			+ (DaysInterval_1 == null ? "" : ",@DaysInterval_1=" + Utils.valNull(DaysInterval_1.ToString(), true))
			+ (DaysInterval_2 == null ? "" : ",@DaysInterval_2=" + Utils.valNull(DaysInterval_2.ToString(), true))

			+ (HourOfDay_1 == null ? "" : ",@HourOfDay_1=" + Utils.valNull(HourOfDay_1.ToString(), true))
			+ (HourOfDay_2 == null ? "" : ",@HourOfDay_2=" + Utils.valNull(HourOfDay_2.ToString(), true))

			+ (MinuteOfHour_1 == null ? "" : ",@MinuteOfHour_1=" + Utils.valNull(MinuteOfHour_1.ToString(), true))
			+ (MinuteOfHour_2 == null ? "" : ",@MinuteOfHour_2=" + Utils.valNull(MinuteOfHour_2.ToString(), true))

			+ (SecondOfMinute_1 == null ? "" : ",@SecondOfMinute_1=" + Utils.valNull(SecondOfMinute_1.ToString(), true))
			+ (SecondOfMinute_2 == null ? "" : ",@SecondOfMinute_2=" + Utils.valNull(SecondOfMinute_2.ToString(), true))

			;
		}

		#endregion

	}
}
