/*
 * Builds the text of a stored-procedure call that searches bank payment authorisation records. The
 * nullable filter properties are set first, typically by MVC model binding. Search() then reads
 * them and joins the procedure name, two fixed literals, two session values and each filter that
 * is set into a single EXEC statement. The class runs nothing itself; it only returns the command
 * text for a caller to execute.
 */
namespace ErpWeb.Services.Models
{
using System;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class BankPaymentAuthorisation_Search
{
	#region Model 
	
	/// <summary>
	/// The procedure name is excluded from MVC binding by the class attribute, so posted values
	/// cannot set it. Because the getter is private, only Search() reads it; other code can replace
	/// it only through the public setter.
	/// </summary>
	public string SysDataSP { private get; set; } = "SP_BankPaymentAuthorisation_Select_ALL";
	
	#endregion 
	
	#region Methods 
	/// <summary>
	/// Returns the EXEC text and touches no database. Each filter is appended only when it has a
	/// value, and an unset one is left out entirely rather than passed as NULL. For example, with
	/// only EntryID_1 = 5 set, the text ends after the session value with ", " plus the result of
	/// Utils.valNull("5", true), and nothing follows.
	/// </summary>
	public string Search()
	{//REM !IMPORTANT! This does NOT include identifiers/keys used for updating a record. !IMPORTANT! 
		// The values are written as positional arguments in this fixed order, so the argument
		// count changes with which filters are set. The two date filters go through
		// Utils.ToDateString before valNull, and the string filters use valNull with false.
		return "EXEC " + SysDataSP + " 'Search' ,'BankPaymentAuthorisation' ," + Utils.GetSessionValue(Sessions.UserEntryID, string.Empty) + ", " + Utils.GetSessionValue(Sessions.SessionID, string.Empty) + (!EntryID_1.HasValue ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) + (!BankPaymentBatchFK_1.HasValue ? "" : ", " + Utils.valNull(BankPaymentBatchFK_1.ToString(), true)) + (!BankPaymentBatchFK_2.HasValue ? "" : ", " + Utils.valNull(BankPaymentBatchFK_2.ToString(), true)) + (!AuthorisingSignatory_1.HasValue ? "" : ", " + Utils.valNull(AuthorisingSignatory_1.ToString(), true)) + (!AuthorisingSignatory_2.HasValue ? "" : ", " + Utils.valNull(AuthorisingSignatory_2.ToString(), true)) + (!AuthorisationDate_1.HasValue ? "" : ", " + Utils.valNull(MyCode.Utils.ToDateString(AuthorisationDate_1))) + (!AuthorisationDate_2.HasValue ? "" : ", " + Utils.valNull(MyCode.Utils.ToDateString(AuthorisationDate_2))) + (null == ipAddress_1 ? "" : ", " + Utils.valNull(ipAddress_1, false)) + (null == EncryptedUserName_1 ? "" : ", " + Utils.valNull(EncryptedUserName_1, false)) + (null == EncryptedPassword_1 ? "" : ", " + Utils.valNull(EncryptedPassword_1, false)) + "";
	}
	#endregion 
	
	#region Data 
	
	#pragma warning disable IDE1006
	/// <summary>
	/// The _1 and _2 backing fields are plain storage for their properties; Search() reads only the
	/// properties.
	/// </summary>
	private int? _EntryID_1;
	public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
	#pragma warning disable IDE1006
	private int? _EntryID_2;
	public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	
	#pragma warning disable IDE1006
	private int? _BankPaymentBatchFK_1;
	public int? BankPaymentBatchFK_1 { get { return _BankPaymentBatchFK_1; } set { _BankPaymentBatchFK_1 = value; } }
	#pragma warning disable IDE1006
	private int? _BankPaymentBatchFK_2;
	public int? BankPaymentBatchFK_2 { get { return _BankPaymentBatchFK_2; } set { _BankPaymentBatchFK_2 = value; } }
	
	#pragma warning disable IDE1006
	private int? _AuthorisingSignatory_1;
	public int? AuthorisingSignatory_1 { get { return _AuthorisingSignatory_1; } set { _AuthorisingSignatory_1 = value; } }
	#pragma warning disable IDE1006
	private int? _AuthorisingSignatory_2;
	public int? AuthorisingSignatory_2 { get { return _AuthorisingSignatory_2; } set { _AuthorisingSignatory_2 = value; } }
	
	#pragma warning disable IDE1006
	/// <summary>
	/// These dates are the only filters converted to a string by a helper before valNull.
	/// </summary>
	private DateTime? _AuthorisationDate_1;
	public DateTime? AuthorisationDate_1 { get { return _AuthorisationDate_1; } set { _AuthorisationDate_1 = value; } }
	#pragma warning disable IDE1006
	private DateTime? _AuthorisationDate_2;
	public DateTime? AuthorisationDate_2 { get { return _AuthorisationDate_2; } set { _AuthorisationDate_2 = value; } }
	
	#pragma warning disable IDE1006
	/// <summary>
	/// Search() appends a string filter whenever it is non-null, so an empty string is still passed
	/// on.
	/// </summary>
	private string _ipAddress_1;
	public string ipAddress_1 { get { return _ipAddress_1; } set { _ipAddress_1 = value; } }
	#pragma warning disable IDE1006
	private string _ipAddress_2;
	public string ipAddress_2 { get { return _ipAddress_2; } set { _ipAddress_2 = value; } }
	
	#pragma warning disable IDE1006
	private string _EncryptedUserName_1;
	public string EncryptedUserName_1 { get { return _EncryptedUserName_1; } set { _EncryptedUserName_1 = value; } }
	#pragma warning disable IDE1006
	private string _EncryptedUserName_2;
	public string EncryptedUserName_2 { get { return _EncryptedUserName_2; } set { _EncryptedUserName_2 = value; } }
	
	#pragma warning disable IDE1006
	private string _EncryptedPassword_1;
	public string EncryptedPassword_1 { get { return _EncryptedPassword_1; } set { _EncryptedPassword_1 = value; } }
	#pragma warning disable IDE1006
	private string _EncryptedPassword_2;
	public string EncryptedPassword_2 { get { return _EncryptedPassword_2; } set { _EncryptedPassword_2 = value; } }
	
	#endregion 
}//Model BankPaymentAuthorisation_Search
}//namespace ErpWeb.Services.Models
