#pragma warning disable

using System;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Net.Http;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Represents object <see cref="AppraisalPeriod"/> from entity <c>AppraisalPeriod</c>.<para></para>
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AppraisalPeriod_Search
	{
		public AppraisalPeriod_Search() { }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get; set; } // EntryID (Primary key)

		[MaxLength(50)]
		[Display(Name = "PeriodName")]
		public string PeriodName_1 { get; set; } // PeriodName (length: 50)

		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]
		public System.DateTime? StartDate_1 { get; set; } // StartDate

		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "EndDate")]
		public System.DateTime? EndDate_1 { get; set; } // EndDate

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; } // EntryID (Primary key)

		[MaxLength(50)]
		[Display(Name = "PeriodName")]
		public string PeriodName_2 { get; set; } // PeriodName (length: 50)

		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]
		[GenericCompare(CompareToPropertyName="StartDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.DateTime? StartDate_2 { get; set; } // StartDate

		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "EndDate")]
		[GenericCompare(CompareToPropertyName="EndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public System.DateTime? EndDate_2 { get; set; } // EndDate

		string sysDataSP = @"[dbo].[AppData]";
		public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set { sysDataSP = value; }
		}

		#if REPEAT // built in AppraisalPeriod.cs
		public string Search()
		{
			return "execute " + SysDataSP + (" 'AppraisalPeriod.All', " + Utils.GetSessionValue(Sessions.UserEntryID, null) + ",") + (" " + Utils.GetSessionValue(Sessions.SessionID, null)) + (EntryID_1.HasValue ? (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "") + (EntryID_2.HasValue ? (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "") + (null == PeriodName_1 ? "" : (", @PeriodName_1 = " + Utils.valNull(PeriodName_1, false))) +	(!StartDate_1.HasValue ? "" : (", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1)))) +	(!StartDate_2.HasValue ? "" : (", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2)))) +	(!EndDate_1.HasValue ? "" : (", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1)))) +	(!EndDate_2.HasValue ? "" : (", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2))));
		}
		#endif

	}
}
