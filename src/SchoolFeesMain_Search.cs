using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public  partial class SchoolFeesMain_Search
	{
		
		
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Nullable<int> EntryID_1 {get; set;}
		
		
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SchoolFK")]
		public Nullable<int> SchoolFK_1 {get; set;}
		
		
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillItemFK")]
		public Nullable<int> BillItemFK_1 {get; set;}
		
		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
		public Nullable<decimal> Amount_1 {get; set;}
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[Display(Name = "DateStarted")]
		public Nullable<DateTime> DateStarted_1 {get; set;}
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[Display(Name = "DateStopped")]
		public Nullable<DateTime> DateStopped_1 {get; set;}
		[Display(Name = "OncePerAdmission")]
		public Nullable<bool> OncePerAdmission_1 {get; set;}
		[Display(Name = "OncePerYear")]
		public Nullable<bool> OncePerYear_1 {get; set;}
		[Display(Name = "OncePerAcademicPeriod")]
		public Nullable<bool> OncePerAcademicPeriod_1 {get; set;}
		
		
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2 {get; set;}
		
		
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SchoolFK")]
		[GenericCompare(CompareToPropertyName = "SchoolFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> SchoolFK_2 {get; set;}
		
		
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillItemFK")]
		[GenericCompare(CompareToPropertyName = "BillItemFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> BillItemFK_2 {get; set;}
		
		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
		[GenericCompare(CompareToPropertyName = "Amount_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> Amount_2 {get; set;}
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[Display(Name = "DateStarted")]
		[GenericCompare(CompareToPropertyName = "DateStarted_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<DateTime> DateStarted_2 {get; set;}
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[Display(Name = "DateStopped")]
		[GenericCompare(CompareToPropertyName = "DateStopped_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<DateTime> DateStopped_2 {get; set;}
		[Display(Name = "OncePerAdmission")]
		public Nullable<bool> OncePerAdmission_2 {get; set;}
		[Display(Name = "OncePerYear")]
		public Nullable<bool> OncePerYear_2 {get; set;}
		[Display(Name = "OncePerAcademicPeriod")]
		public Nullable<bool> OncePerAcademicPeriod_2 {get; set;}
		
		private string _sysdata = "SchoolFees";
		[JsonIgnore]
		public string SysDataSP { private get
			{
				return _sysdata;
			}
			set
			{
				
				_sysdata = value;
			}
		}

		#if REPEAT // built in ModelSchoolFeesMain.cs
		public string Search()
		{
			
			return "SchoolFeesMain_SP  @cmd= 'search' " + SysDataSP +" ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +" ,@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1==null?"" : " ,@EntryID_1= " +Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2==null?"" : " ,@EntryID_2= " +Utils.valNull(EntryID_2.ToString(), true)) + (SchoolFK_1==null?"" : " ,@SchoolFK_1= " +Utils.valNull(SchoolFK_1.ToString(), true)) + (SchoolFK_2==null?"" : " ,@SchoolFK_2= " +Utils.valNull(SchoolFK_2.ToString(), true)) + (BillItemFK_1==null?"" : " ,@BillItemFK_1= " +Utils.valNull(BillItemFK_1.ToString(), true)) + (BillItemFK_2==null?"" : " ,@BillItemFK_2= " +Utils.valNull(BillItemFK_2.ToString(), true)) + (Amount_1==null?"" : " ,@Amount_1= " +Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2==null?"" : " ,@Amount_2= " +Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DateStarted_1==null?"" : " ,@DateStarted_1= " +Utils.valNull(Utils.ToDateString(DateStarted_1))) + (DateStarted_2==null?"" : " ,@DateStarted_2= " +Utils.valNull(Utils.ToDateString(DateStarted_2))) + (DateStopped_1==null?"" : " ,@DateStopped_1= " +Utils.valNull(Utils.ToDateString(DateStopped_1))) + (DateStopped_2==null?"" : " ,@DateStopped_2= " +Utils.valNull(Utils.ToDateString(DateStopped_2))) + (OncePerAdmission_1==null?"" : " ,@OncePerAdmission_1= " +Utils.valNull(OncePerAdmission_1.ToString(), true)) + (OncePerYear_1==null?"" : " ,@OncePerYear_1= " +Utils.valNull(OncePerYear_1.ToString(), true)) + (OncePerAcademicPeriod_1==null?"" : " ,@OncePerAcademicPeriod_1= " +Utils.valNull(OncePerAcademicPeriod_1.ToString(), true));
			
		}
		#endif
	}
}
