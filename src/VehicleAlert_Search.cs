using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleAlert_Search
	{
		public VehicleAlert_Search(){ }
		#if REPEAT // built in VehicleAlert.cs
		private string _SysDataSP = "dbo.spSysData"; 
		#endif
		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}						
	    [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }
	    [Display(Name = "VehicleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	  	public Nullable<int> VehicleFK_1 { get; set; }
	    [Display(Name = "AlertTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	  	public Nullable<int> AlertTypeFK_1 { get; set; }
	    [Display(Name = "DateRaised")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
	  	public Nullable<DateTime> DateRaised_1 { get; set; }
	    [Display(Name = "DateCleared")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
	  	public Nullable<DateTime> DateCleared_1 { get; set; }
	    [MaxLength(2000)]
		[Display(Name = "AlertDetails")]
	  	public string AlertDetails_1 { get; set; }
	    [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage="End value must be greater than or equal to start value")]
		public Nullable<int> EntryID_2 { get; set; }
	    [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage="End value must be greater than or equal to start value")]
		[Display(Name = "VehicleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	  	public Nullable<int> VehicleFK_2 { get; set; }
	    [GenericCompare(CompareToPropertyName = "AlertTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage="End value must be greater than or equal to start value")]
		[Display(Name = "AlertTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	  	public Nullable<int> AlertTypeFK_2 { get; set; }
	    [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage="End value must be greater than or equal to start value")]
		[Display(Name = "DateRaised")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
	  	public Nullable<DateTime> DateRaised_2 { get; set; }
	    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "DateCleared")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateCleared_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage="End value must be greater than or equal to start value")]
	  	public Nullable<DateTime> DateCleared_2 { get; set; }
	    [MaxLength(2000)]
		[Display(Name = "AlertDetails")]
	  	public string AlertDetails_2 { get; set; }
	  	
		#if REPEAT // built in VehicleAlert.cs
		public string Search()
		{
			return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + "" + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + "" + (!VehicleFK_1.HasValue ? "" : ",@VehicleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_1.ToString(), true)) + "" + (!VehicleFK_2.HasValue ? "" : ",@VehicleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_2.ToString(), true)) + "" + (!AlertTypeFK_1.HasValue ? "" : ",@AlertTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AlertTypeFK_1.ToString(), true)) + "" + (!AlertTypeFK_2.HasValue ? "" : ",@AlertTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AlertTypeFK_2.ToString(), true)) + "" + (!DateRaised_1.HasValue ? "" : ",@DateRaised_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))) + "" + (!DateRaised_2.HasValue ? "" : ",@DateRaised_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2))) + "" + (!DateCleared_1.HasValue ? "" : ",@DateCleared_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCleared_1))) + "" + (!DateCleared_2.HasValue ? "" : ",@DateCleared_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCleared_2))) + "";
		}
		#endif
	}
}
