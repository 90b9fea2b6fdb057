using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillMeter_Search
		{
		#if REPEAT // built in BillMeter.cs
		public BillMeter_Search() {}
		#endif

    		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
public int? EntryID_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(50), System.ComponentModel.DataAnnotations.Display(Name = "MeterSerial")]
public string MeterSerial_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(150), System.ComponentModel.DataAnnotations.Display(Name = "MakeModel")]
public string MakeModel_1 { get; set; }
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
[System.ComponentModel.DataAnnotations.Display(Name="PurchaseDate")]
public DateTime? PurchaseDate_1 { get; set; }
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
[System.ComponentModel.DataAnnotations.Display(Name="DeploymentDate")]
public DateTime? DeploymentDate_1 { get; set; }
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "InitialReading")]
public int? InitialReading_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "IsInActive")]
public bool? IsInActive_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(100), System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
public string Notes_1 { get; set; }
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
public int? EntryID_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(50), System.ComponentModel.DataAnnotations.Display(Name = "MeterSerial")]
public string MeterSerial_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(150), System.ComponentModel.DataAnnotations.Display(Name = "MakeModel")]
public string MakeModel_2 { get; set; }
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), GenericCompare(CompareToPropertyName = "PurchaseDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
[System.ComponentModel.DataAnnotations.Display(Name="PurchaseDate")]
public DateTime? PurchaseDate_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "DeploymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
[System.ComponentModel.DataAnnotations.Display(Name="DeploymentDate")]
public DateTime? DeploymentDate_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "InitialReading_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), System.ComponentModel.DataAnnotations.Display(Name = "InitialReading")]
public int? InitialReading_2 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "IsInActive")]
public bool? IsInActive_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(100), System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
public string Notes_2 { get; set; }
        
		private string _SysDataSP = "dbo.BillMeter_X";
		public string SysDataSP 
		{ 
			private get { return _SysDataSP; } 
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in BillMeter.cs
		public string Search()
		{
			System.Text.StringBuilder SB = new System.Text.StringBuilder();

			SB.Append("Exec " + SysDataSP + " @SessionAppID = " +  Utils.GetSessionValue(Sessions.UserEntryID));
			SB.Append(", @SessionID = " +  Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)));
			SB.Append((EntryID_1.HasValue ? ", EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true)  : "") + (EntryID_2.HasValue ? ", EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true)  : ""));
			SB.Append(MeterSerial_1 != null ? ", MeterSerial_1 = " + Utils.valNull(MeterSerial_1)  : "");
			SB.Append(MakeModel_1 != null ? ", MakeModel_1 = " + Utils.valNull(MakeModel_1)  : "");
			SB.Append((PurchaseDate_1.HasValue ? ", PurchaseDate_1 = " + Utils.valNull(Utils.ToDateString(PurchaseDate_1))  : "") + (PurchaseDate_2.HasValue ? ", PurchaseDate_2 = " + Utils.valNull(Utils.ToDateString(PurchaseDate_2))  : ""));
			SB.Append((DeploymentDate_1.HasValue ? ", DeploymentDate_1 = " + Utils.valNull(Utils.ToDateString(DeploymentDate_1))  : "") + (DeploymentDate_2.HasValue ? ", DeploymentDate_2 = " + Utils.valNull(Utils.ToDateString(DeploymentDate_2))  : ""));
			SB.Append((InitialReading_1.HasValue ? ", InitialReading_1 = " + Utils.valNull(InitialReading_1.ToString(), isNumeric: true)  : "") + (InitialReading_2.HasValue ? ", InitialReading_2 = " + Utils.valNull(InitialReading_2.ToString(), isNumeric: true)  : ""));
			SB.Append(IsInActive_1.HasValue ? ", IsInActive_1 = " + Utils.valNull(IsInActive_1.ToString(), isNumeric: true)  : "");
			SB.Append(Notes_1 != null ? ", Notes_1 = " + Utils.valNull(Notes_1)  : "");
		
			return SB.ToString();
		}
		#endif
   	}
}
