using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class BankAccountSignatory_Search
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? entryId1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? customerBankAccountFk1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string? signatoryClass1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? noncorporateFk1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? entryId2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? customerBankAccountFk2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string? signatoryClass2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? noncorporateFk2;

	private string sysDataSP;

	[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
	public int? EntryID_1
	{
		get
		{
			return entryId1;
		}
		set
		{
			entryId1 = value;
		}
	}

	[System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? CustomerBankAccountFK_1
	{
		get
		{
			return customerBankAccountFk1;
		}
		set
		{
			customerBankAccountFk1 = value;
		}
	}

	[System.ComponentModel.DataAnnotations.MaxLength(1)]
	[System.ComponentModel.DataAnnotations.Display(Name = "SignatoryClass")]
	public string? SignatoryClass_1
	{
		get
		{
			return signatoryClass1;
		}
		set
		{
			signatoryClass1 = value;
		}
	}

	[System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
	[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? NoncorporateFK_1
	{
		get
		{
			return noncorporateFk1;
		}
		set
		{
			noncorporateFk1 = value;
		}
	}

	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
	public int? EntryID_2
	{
		get
		{
			return entryId2;
		}
		set
		{
			entryId2 = value;
		}
	}

	[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
	[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? CustomerBankAccountFK_2
	{
		get
		{
			return customerBankAccountFk2;
		}
		set
		{
			customerBankAccountFk2 = value;
		}
	}

	[System.ComponentModel.DataAnnotations.MaxLength(1)]
	[System.ComponentModel.DataAnnotations.Display(Name = "SignatoryClass")]
	public string? SignatoryClass_2
	{
		get
		{
			return signatoryClass2;
		}
		set
		{
			signatoryClass2 = value;
		}
	}

	[System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
	[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? NoncorporateFK_2
	{
		get
		{
			return noncorporateFk2;
		}
		set
		{
			noncorporateFk2 = value;
		}
	}

	public string SysDataSP
	{
		private get
		{
			return sysDataSP;
		}
		set
		{
			sysDataSP = value;
		}
	}

	#if REPEAT // built in BankAccountSignatory_Search.cs
	public string Search()
	{
		return "exec " + SysDataSP + " @Action=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@ForeignKey=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ((!EntryID_1.HasValue) ? "" : (",@Param1=" + Utils.valNull(EntryID_1.ToString(), isDate: true))) + ((!EntryID_2.HasValue) ? "" : (",@Param2=" + Utils.valNull(EntryID_2.ToString(), isDate: true))) + ((!CustomerBankAccountFK_1.HasValue) ? "" : (",@Param3=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), isDate: true))) + ((!CustomerBankAccountFK_2.HasValue) ? "" : (",@Param4=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), isDate: true))) + ((SignatoryClass_1 != null) ? (",@Param5=" + Utils.valNull(SignatoryClass_1, isDate: false)) : "") + ((!NoncorporateFK_1.HasValue) ? "" : (",@Param6=" + Utils.valNull(NoncorporateFK_1.ToString(), isDate: true))) + ((!NoncorporateFK_2.HasValue) ? "" : (",@Param7=" + Utils.valNull(NoncorporateFK_2.ToString(), isDate: true)));
	}
	#endif
}
