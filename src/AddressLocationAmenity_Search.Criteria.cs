using System;
using System.Web;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Security;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AddressLocationAmenity_Search
	{

		#region MAIN SEARCH PROPERTIES

		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set;}
		
		[Display(Name="AddressLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 {get; set;}
		
		[Display(Name="AmenityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AmenityFK_1 {get; set;}
		
		[Display(Name="Capacity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Capacity_1 {get; set;}
		
		[Display(Name="OwnedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? OwnedBy_1 {get; set;}
		
		[Display(Name="DateInstalled")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateInstalled_1 {get; set;}
		
		[Display(Name="DateRemoved")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateRemoved_1 {get; set;}
		
		[Display(Name="BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK_1 {get; set;}
		
		[Display(Name="Notes")]
		[MaxLength(500)]
		public string Notes_1 {get; set;}
		
		[Display(Name="SerialNo")]
		[MaxLength(150)]
		public string SerialNo_1 {get; set;}
		

		#endregion MAIN SEARCH PROPERTIES

		#region RANGE SEARCH PROPERTIES

		
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set;}
		
		[Display(Name="AddressLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AddressLocationFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? AddressLocationFK_2 {get; set;}
		
		[Display(Name="AmenityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AmenityFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? AmenityFK_2 {get; set;}
		
		[Display(Name="Capacity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="Capacity_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? Capacity_2 {get; set;}
		
		[Display(Name="OwnedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="OwnedBy_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? OwnedBy_2 {get; set;}
		
		[Display(Name="DateInstalled")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateInstalled_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateInstalled_2 {get; set;}
		
		[Display(Name="DateRemoved")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateRemoved_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateRemoved_2 {get; set;}
		
		[Display(Name="BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="BillDetailsFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? BillDetailsFK_2 {get; set;}
		
		[Display(Name="Notes")]
		[MaxLength(500)]
		public string Notes_2 {get; set;}
		
		[Display(Name="SerialNo")]
		[MaxLength(150)]
		public string SerialNo_2 {get; set;}
		

		private string sysDataSP = "AddressLocationAmenity_SelectBySearch";

		#endregion RANGE SEARCH PROPERTIES


		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}


		#if REPEAT // built in AddressLocationAmenity_Search.cs
		public string Search()
		{
			string ParamValues = "";
			ParamValues = "exec " + SysDataSP +" @sysUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ((EntryID_1 == null) ? "": ", @EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "": ", @EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((AddressLocationFK_1 == null) ? "": ", @AddressLocationFK=" + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true)) + ((AddressLocationFK_2 == null) ? "": ", @AddressLocationFK2=" + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true)) + ((AmenityFK_1 == null) ? "": ", @AmenityFK=" + MyCode.Utils.valNull(AmenityFK_1.ToString(), true)) + ((AmenityFK_2 == null) ? "": ", @AmenityFK2=" + MyCode.Utils.valNull(AmenityFK_2.ToString(), true)) + ((Capacity_1 == null) ? "": ", @Capacity=" + MyCode.Utils.valNull(Capacity_1.ToString(), true)) + ((Capacity_2 == null) ? "": ", @Capacity2=" + MyCode.Utils.valNull(Capacity_2.ToString(), true)) + ((OwnedBy_1 == null) ? "": ", @OwnedBy=" + MyCode.Utils.valNull(OwnedBy_1.ToString(), true)) + ((OwnedBy_2 == null) ? "": ", @OwnedBy2=" + MyCode.Utils.valNull(OwnedBy_2.ToString(), true)) + ((DateInstalled_1 == null) ? "": ", @DateInstalled=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateInstalled_1))) + ((DateInstalled_2 == null) ? "": ", @DateInstalled2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateInstalled_2))) + ((DateRemoved_1 == null) ? "": ", @DateRemoved=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_1))) + ((DateRemoved_2 == null) ? "": ", @DateRemoved2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_2))) + ((BillDetailsFK_1 == null) ? "": ", @BillDetailsFK=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) + ((BillDetailsFK_2 == null) ? "": ", @BillDetailsFK2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)) + ((Notes_1 == null) ? "": ", @Notes=" + MyCode.Utils.valNull(Notes_1, false)) + ((SerialNo_1 == null) ? "": ", @SerialNo=" + MyCode.Utils.valNull(SerialNo_1, false));
            return ParamValues;
		}
		#endif
	}
}
