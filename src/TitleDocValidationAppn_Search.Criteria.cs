using ErpWeb.Services.MyCode;
using System;


namespace ErpWeb.Services.Models
{
       [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
       public partial class TitleDocValidationAppn_Search 
    {

        

	[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		
	public int? EntryID_1{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		
	public int? AddressLocationFK_1{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "ApplicantFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		
	public int? ApplicantFK_1{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "DateSubmitted")]
	[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
	[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]

		
	public DateTime? DateSubmitted_1{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted")]
	[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
	[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]

		
	public DateTime? DateCompleted_1{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		
	public int? BillDetailsFK_1{get;set;}
	

		


	[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		
	public int? EntryID_2{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		
	public int? AddressLocationFK_2{get;set;}
	

	[System.ComponentModel.DataAnnotations.Display(Name = "ApplicantFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "ApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		
	public int? ApplicantFK_2{get;set;}
	
	
	[System.ComponentModel.DataAnnotations.Display(Name = "DateSubmitted")]
	[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
	[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
	[GenericCompare(CompareToPropertyName = "DateSubmitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
								
	
	
	public DateTime? DateSubmitted_2{get;set;}
	
							
	
	[System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted")]
	[System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
	[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
	[GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
								
	
	
	public DateTime? DateCompleted_2{get;set;}
	
							
	
	[System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

		
	public int? BillDetailsFK_2{get;set;}
	

string _SysDataSP="SP_TitleDocValidationAppn_Search";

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


	private static string QuoteProcedureName(string name)
	{
	if (string.IsNullOrEmpty(name)) return name;
	string[] parts = name.Split('.');
	for (int i = 0; i < parts.Length; i++)
	{
	string part = parts[i].Trim();
	if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
	part = part.Substring(1, part.Length - 2).Replace("]]", "]");
	parts[i] = "[" + part.Replace("]", "]]") + "]";
	}
	return string.Join(".", parts);
	}


	#if REPEAT // built in TitleDocValidationAppn_Search.cs
	public string Search()
	{
	return "EXEC " + QuoteProcedureName(SysDataSP) + " NULL" + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +(EntryID_1 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "")  +(EntryID_2 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "")  +(AddressLocationFK_1 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(),true) : "")  +(AddressLocationFK_2 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(),true) : "")  +(ApplicantFK_1 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_1.ToString(),true) : "")  +(ApplicantFK_2 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_2.ToString(),true) : "")  +(DateSubmitted_1 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_1)) : "")  +(DateSubmitted_2 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_2)) : "")  +(DateCompleted_1 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) : "")  +(DateCompleted_2 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) : "")  +(BillDetailsFK_1 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(),true) : "")  +(BillDetailsFK_2 != null ? "," + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(),true) : "");
	}
	#endif


     }
}
