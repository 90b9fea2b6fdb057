using System.Globalization;
using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class JobBankCharges_Search
	{

		#region Fields


		int? _intID;
		int? _intJobFK;
		int? _intCustomerBankAccountFK;
		decimal? _decAmount;
		DateTime? _datDate;
		int? _intBankChargesTypeFK;
		string _szRef;
		string _szNotes;
		int? _costAllocation;
		int? _itemCount;
		int? _intID2;
		int? _intJobFK2;
		int? _intCustomerBankAccountFK2;
		decimal? _decAmount2;
		DateTime? _datDate2;
		int? _intBankChargesTypeFK2;
		string _szRef2;
		string _szNotes2;
		int? _costAllocation2;
		int? _itemCount2;
		string _SysDataSP = "webu_JobBankChargesSearch";

		#endregion



 

		#region Properties
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1 { get { return _intID; } set { _intID = value; } }

 
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
		public int? JobFK_1 { get { return _intJobFK; } set { _intJobFK = value; } }

	 
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_1 { get { return _intCustomerBankAccountFK; } set { _intCustomerBankAccountFK = value; } }

	 
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		public decimal? Amount_1 { get { return _decAmount; } set { _decAmount = value; } }

	 
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
		public DateTime? TransDate_1 { get { return _datDate; } set { _datDate = value; } }

	 
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "BankChargesTypeFK")]
		public int? BankChargesTypeFK_1 { get { return _intBankChargesTypeFK; } set { _intBankChargesTypeFK = value; } }

	 
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
		public string Reference_1 { get { return _szRef; } set { _szRef = value; } }

	 
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public string Notes_1 { get { return _szNotes; } set { _szNotes = value; } }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
		public int? CostAllocation_1 { get { return _costAllocation; } set { _costAllocation = value; } }
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
		public int? ItemCount_1 { get { return _itemCount; } set { _itemCount = value; } }

	 
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_2 { get { return _intID2; } set { _intID2 = value; } }

	 
		[GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
		public int? JobFK_2 { get { return _intJobFK2; } set { _intJobFK2 = value; } }

	 
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_2 { get { return _intCustomerBankAccountFK2; } set { _intCustomerBankAccountFK2 = value; } }

	 
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		public decimal? Amount_2 { get { return _decAmount2; } set { _decAmount2 = value; } }

	 
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
		public DateTime? TransDate_2 { get { return _datDate2; } set { _datDate2 = value; } }

	 
		[GenericCompare(CompareToPropertyName = "BankChargesTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "BankChargesTypeFK")]
		public int? BankChargesTypeFK_2 { get { return _intBankChargesTypeFK2; } set { _intBankChargesTypeFK2 = value; } }

	 
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
		public string Reference_2 { get { return _szRef2; } set { _szRef2 = value; } }

	 
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public string Notes_2 { get { return _szNotes2; } set { _szNotes2 = value; } }
		[GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
		public int? CostAllocation_2 { get { return _costAllocation2; } set { _costAllocation2 = value; } }
		[GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
		public int? ItemCount_2 { get { return _itemCount2; } set { _itemCount2 = value; } }

		#if REPEAT // built in JobBankCharges_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
		#endregion



		#region Methods


		public string Search()
		{
	return "Exec " + SysDataSP + " "
	+ "@DataMode=20,"
	+ "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
	+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
	+ (_intID.HasValue ? ",@EntryID1=" + Utils.valNull(_intID.ToString(), true) : "")
	+ (_intID2.HasValue ? ",@EntryID2=" + Utils.valNull(_intID2.ToString(), true) : "")
	+ (_intJobFK.HasValue ? ",@JobFK1=" + Utils.valNull(_intJobFK.ToString(), true) : "")
	+ (_intJobFK2.HasValue ? ",@JobFK2=" + Utils.valNull(_intJobFK2.ToString(), true) : "")
	+ (_intCustomerBankAccountFK.HasValue ? ",@CustomerBankAccountFK1=" + Utils.valNull(_intCustomerBankAccountFK.ToString(), true) : "")
	+ (_intCustomerBankAccountFK2.HasValue ? ",@CustomerBankAccountFK2=" + Utils.valNull(_intCustomerBankAccountFK2.ToString(), true) : "")
	+ (_decAmount.HasValue ? ",@Amount1=" + Utils.valNull(_decAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
	+ (_decAmount2.HasValue ? ",@Amount2=" + Utils.valNull(_decAmount2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
	+ (_datDate.HasValue ? ",@TransDate1=" + Utils.valNull(_datDate.ToDateString()) : "")
	+ (_datDate2.HasValue ? ",@TransDate2=" + Utils.valNull(_datDate2.ToDateString()) : "")
	+ (_intBankChargesTypeFK.HasValue ? ",@BankChargesTypeFK1=" + Utils.valNull(_intBankChargesTypeFK.ToString(), true) : "")
	+ (_intBankChargesTypeFK2.HasValue ? ",@BankChargesTypeFK2=" + Utils.valNull(_intBankChargesTypeFK2.ToString(), true) : "")
	+ (_szRef != null ? ",@Reference1=" + Utils.valNull(_szRef) : "")
	+ (_szNotes != null ? ",@Notes1=" + Utils.valNull(_szNotes) : "")
	+ (_costAllocation.HasValue ? ",@CostAllocation1=" + Utils.valNull(_costAllocation.ToString(), true) : "")
	+ (_costAllocation2.HasValue ? ",@CostAllocation2=" + Utils.valNull(_costAllocation2.ToString(), true) : "")
	+ (_itemCount.HasValue ? ",@ItemCount1=" + Utils.valNull(_itemCount.ToString(), true) : "")
	+ (_itemCount2.HasValue ? ",@ItemCount2=" + Utils.valNull(_itemCount2.ToString(), true) : "")
			;
		}

		#endregion

	}

}
