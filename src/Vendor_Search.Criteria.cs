#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Data.Entity;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Vendor_Search
	{

		[System.ComponentModel.DataAnnotations.Display(Name="EntryID"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="CustomerFK"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CustomerFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="DateApproved"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateApproved_1 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="DateSuspended"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateSuspended_1 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="EntryID"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name="CustomerFK"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="CustomerFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? CustomerFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="DateApproved"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="DateApproved_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? DateApproved_2 { get; set; }

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="DateSuspended"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="DateSuspended_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? DateSuspended_2 { get; set; }

		#region SysDataSP
		private string _SysDataSP = "PR_Vendor";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endregion

        #region SysMethod(s)
        #if REPEAT // built in Vendor_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " 'Search', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				 + (EntryID_1 == null ? "" : (", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) ))
				 + (EntryID_2 == null ? "" : (", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) ))
				 + (CustomerFK_1 == null ? "" : (", @CustomerFK_1=" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true) ))
				 + (CustomerFK_2 == null ? "" : (", @CustomerFK_2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true) ))
				 + (DateApproved_1 == null ? "" : (", @DateApproved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateApproved_1)) ))
				 + (DateApproved_2 == null ? "" : (", @DateApproved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateApproved_2)) ))
				 + (DateSuspended_1 == null ? "" : (", @DateSuspended_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSuspended_1)) ))
				 + (DateSuspended_2 == null ? "" : (", @DateSuspended_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSuspended_2)) ))
            ;
        }
        #endif
        #endregion
	}
}
#pragma warning restore 1591
