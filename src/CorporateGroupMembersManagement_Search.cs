using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models{

	[System.Web.Mvc.Bind(Exclude="SysDataSP")]
	public partial class CorporateGroupMembersManagement_Search{
		int? entryID;
		int? corporateGroupMembersFK;
		int? departmentFK;
		DateTime? dateStarted;
		DateTime? dateStopped;
		int? entryID_2;
		int? corporateGroupMembersFK_2;
		int? departmentFK_2;
		DateTime? dateStarted_2;
		DateTime? dateStopped_2;
		string sysDataSP = "dataView.SP_CorporateGroupMembersManagement";

		[Display(Name="EntryID")][RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get { return entryID; } set {entryID = value; }}
		[Display(Name="CorporateGroupMembersFK")][RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? CorporateGroupMembersFK_1 { get { return corporateGroupMembersFK; } set {corporateGroupMembersFK = value; }}
		[Display(Name="DepartmentFK")][RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? DepartmentFK_1 { get { return departmentFK; } set {departmentFK = value; }}
		[Display(Name="DateStarted")][DataType(DataType.Date)][DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateStarted_1 { get { return dateStarted; } set {dateStarted = value; }}
		[Display(Name="DateStopped")][DataType(DataType.Date)][DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateStopped_1 { get { return dateStopped; } set {dateStopped = value; }}

		[Display(Name="EntryID")][GenericCompare(CompareToPropertyName="EntryID_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")][RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 { get { return entryID_2; } set {entryID_2 = value; }}
		[Display(Name="CorporateGroupMembersFK")][GenericCompare(CompareToPropertyName="CorporateGroupMembersFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")][RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? CorporateGroupMembersFK_2 { get { return corporateGroupMembersFK_2; } set {corporateGroupMembersFK_2 = value; }}
		[Display(Name="DepartmentFK")][GenericCompare(CompareToPropertyName="DepartmentFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")][RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? DepartmentFK_2 { get { return departmentFK_2; } set {departmentFK_2 = value; }}
		[Display(Name="DateStarted")][GenericCompare(CompareToPropertyName="DateStarted_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")][DataType(DataType.Date)][DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateStarted_2 { get { return dateStarted_2; } set {dateStarted_2 = value; }}
		[Display(Name="DateStopped")][GenericCompare(CompareToPropertyName="DateStopped_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")][DataType(DataType.Date)][DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateStopped_2 { get { return dateStopped_2; } set {dateStopped_2 = value; }}
		#if REPEAT // built in CorporateGroupMembersManagement.cs
		public string SysDataSP { private get {return sysDataSP; } set { sysDataSP = value; }}
		#endif

		#if REPEAT // built in CorporateGroupMembersManagement.cs
		public string Search(){
			return @"EXEC "+SysDataSP+@" 
				@SearchTypeEnum='"+(int)AlrotraSearchTypeEnum.GetData+"', @UserEntryID='"+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+"' ,@SessionID='"+MyCode.Utils.GetSessionValue(Sessions.SessionID)+"'"+(EntryID_1==null ? "" : ", @EntryID="+MyCode.Utils.valNull(EntryID_1.ToString(), true) )+(EntryID_2==null ? "" : ", @EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(), true) )+(CorporateGroupMembersFK_1==null ? "" : ", @CorporateGroupMembersFK="+MyCode.Utils.valNull(CorporateGroupMembersFK_1.ToString(), true) )+(CorporateGroupMembersFK_2==null ? "" : ", @CorporateGroupMembersFK_2="+MyCode.Utils.valNull(CorporateGroupMembersFK_2.ToString(), true) )+(DepartmentFK_1==null ? "" : ", @DepartmentFK="+MyCode.Utils.valNull(DepartmentFK_1.ToString(), true) )+(DepartmentFK_2==null ? "" : ", @DepartmentFK_2="+MyCode.Utils.valNull(DepartmentFK_2.ToString(), true) )+(DateStarted_1==null ? "" : ", @DateStarted="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)) )+(DateStarted_2==null ? "" : ", @DateStarted_2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)) )+(DateStopped_1==null ? "" : ", @DateStopped="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1)) )+(DateStopped_2==null ? "" : ", @DateStopped_2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)) );
		}
		#endif

	}
}
