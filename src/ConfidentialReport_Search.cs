using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Linq.Expressions;

using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ConfidentialReport_Search
	{
		#if REPEAT // built in ConfidentialReport.cs
		public ConfidentialReport_Search()
		{
		}
		#endif

        private string _sysDataSP = "spApi_DTO_ConfidentialReport";

		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="TypeOfConfidentialReportFK")]public int? TypeOfConfidentialReportFK_1 { get; set; }
		[Display(Name="ReportDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ReportDate_1 { get; set; }
		[Display(Name="ReportDetails")]
		[MaxLength(2000)]public string ReportDetails_1 { get; set; }
		[MaxLength(50)]
		[Display(Name="ipAddress")]public string ipAddress_1 { get; set; }

		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]public int? EntryID_2 { get; set; }
		[Display(Name="TypeOfConfidentialReportFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="TypeOfConfidentialReportFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]public int? TypeOfConfidentialReportFK_2 { get; set; }
		[Display(Name="ReportDate")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="ReportDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]public DateTime? ReportDate_2 { get; set; }
		[Display(Name="ReportDetails")]
		[MaxLength(2000)]public string ReportDetails_2 { get; set; }
		[Display(Name="ipAddress")]
		[MaxLength(50)]public string ipAddress_2 { get; set; }


        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }


		public string Search()
		{
			return "exec " + SysDataSP + " @executeType='FILTER_PAGINATED', @sqlParamsJSON='{" +
                              "\"jwtUserID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\""
                              + ",\"jwt\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
                              "" +
				(!EntryID_1.HasValue ? "" : ",\"EntryID_1\":" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ",\"EntryID_2\":" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!TypeOfConfidentialReportFK_1.HasValue ? "" : ",\"TypeOfConfidentialReportFK_1\":" + ErpWeb.Services.MyCode.Utils.valNull(TypeOfConfidentialReportFK_1.ToString(), true)) +
				(!TypeOfConfidentialReportFK_2.HasValue ? "" : ",\"TypeOfConfidentialReportFK_2\":" + ErpWeb.Services.MyCode.Utils.valNull(TypeOfConfidentialReportFK_2.ToString(), true)) +
				(!ReportDate_1.HasValue ? "" : ",\"ReportDate_1\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(Utils.ToDateString(ReportDate_1)) + "\"") +
				(!ReportDate_2.HasValue ? "" : ",\"ReportDate_2\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(Utils.ToDateString(ReportDate_2)) + "\"") +
				(ipAddress_1 == null ? "" : ",\"ipAddress_1\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ipAddress_1) + "\"") + "}'";
		}
	}

}
