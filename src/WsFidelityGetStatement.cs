using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
[Table("tbWsFidelityGetStatement", Schema = "dbo")]
public partial class WsFidelityGetStatement
{
	#region Constructor
	public WsFidelityGetStatement()
	{
	}
	#endregion

	#region Properties
	private static string _SysDataSP = "SysDataSP";
	public string _ModelName { get { return "WsFidelityGetStatement"; } }
	public string _TableName { get { return "tbWsFidelityGetStatement"; } }
	public string _SelectSQL { get { return "SELECT EntryID,WsFidelityApiFK,AppId,AppKey,AccountNumber,StartDate,EndDate,StatusCode,StatusMessage,CustomerBankAccountFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM dbo.tbWsFidelityGetStatement "; } }
	public override string ToString()
	{
		return ToStringUrlParameters(false).Replace("EntryID=", "ID=").Replace("&SysRowVersion<>", "").Replace("&CustomerBankAccountFK=0", "");
	}

	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("EntryID=", "ID=").Replace("&SysRowVersion<>", "").Replace("&WsFidelityApiWsFidelityApiFK", "&ParentWsFidelityApiFK").Replace("CustomerBankAccountCustomerBankAccountFK", "ParentCustomerBankAccountFK").Replace("CustomerBankAccountFK", "ParentCustomerBankAccountFK");
	}

	public string ToStringUrlParameters(bool withParents = false)
	{
		return "EntryID=" + (EntryID < 1 ? "{ID}" : EntryID.ToString() + "") + 
				(WsFidelityApiFK < 1 ? "" : withParents ? "&WsFidelityApiFK=" + WsFidelityApiWsFidelityApiFK.ToStringUrlParameters(withParents) + "" : "&WsFidelityApiFK=" + WsFidelityApiFK.ToString() + "") + 
				"&AppId=" + (string.IsNullOrEmpty(AppId) ? "" : AppId + "") + 
				"&AppKey=" + (string.IsNullOrEmpty(AppKey) ? "" : AppKey + "") + 
				"&AccountNumber=" + (string.IsNullOrEmpty(AccountNumber) ? "" : AccountNumber + "") + 
				"&StartDate=" + StartDate.ToString() + 
				"&EndDate=" + EndDate.ToString() + "" + 
				"&StatusCode=" + (string.IsNullOrEmpty(StatusCode) ? "" : StatusCode + "") + 
				"&StatusMessage=" + (string.IsNullOrEmpty(StatusMessage) ? "" : StatusMessage + "") + 
				(CustomerBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "") + 
				"&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "") + 
				"&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "") + 
				"&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "") + 
				"&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "") + 
				"&IsDeleted=" + IsDeleted.ToString() + 
				"&SysRowVersion=" + SysRowVersion.ToString() + 
				"&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "") + 
				"";
	}

	public string ToStringUrl()
	{
		return ToStringUrlParameters(false).Replace("EntryID=", "").Replace("{ID}", "").Replace("&CustomerBankAccountFK=0", "");
	}

	public async virtual Task<ICollection<WsFidelityGetStatementTrans>> WsFidelityGetStatementTransWsFidelityGetStatementFKs(string sqlFilter = "") 
	{
		return await Task.Run(() => DTO.WsFidelityGetStatementTrans_X("SELECT * FROM tbWsFidelityGetStatementTrans WHERE WsFidelityGetStatementFK=" + this.EntryID) as ICollection<WsFidelityGetStatementTrans>);
	}

	[InverseProperty("WsFidelityGetStatementWsFidelityApiFKs")]
	[ForeignKey("WsFidelityApiFK")]
	public virtual WsFidelityApi WsFidelityApiWsFidelityApiFK
	{
		get
		{
			if(this.WsFidelityApiFK >= 1)
			{
				return _WsFidelityApiWsFidelityApiFK ?? (_WsFidelityApiWsFidelityApiFK = DTO.WsFidelityApi_X("SELECT * FROM tbWsFidelityApi WHERE EntryID=" + this.WsFidelityApiFK).FirstOrDefault());
			}
			else
			{
				return null;
			}
		}
	}

	[InverseProperty("WsFidelityGetStatementCustomerBankAccountFKs")]
	[ForeignKey("CustomerBankAccountFK")]
	public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
	{
		get
		{
			if(this.CustomerBankAccountFK >= 1)
			{
				return _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.CustomerBankAccountFK).FirstOrDefault());
			}
			else
			{
				return null;
			}
		}
	}

	public static string SysDataSP {private get { return _SysDataSP;} set { _SysDataSP = value;} }
	private WsFidelityApi _WsFidelityApiWsFidelityApiFK;
	private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
	#endregion

	#region PublicMethods
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @Action='ALL'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
	public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='ALL'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + id.ToString(CultureInfo.InvariantCulture); }
	public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='ALL'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + id.ToString(CultureInfo.InvariantCulture); }
	public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='ALL'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + id.ToString(CultureInfo.InvariantCulture); }
	public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='ALL'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + id.ToString(CultureInfo.InvariantCulture); }
	#endregion
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public string AccountNumber { get; set; }
	public string AppId { get; set; }
	public string AppKey { get; set; }
	public int? CreatedBy { get; set; }
	public DateTime? CreatedOn { get; set; }
	public int CustomerBankAccountFK { get; set; }
	public DateTime EndDate { get; set; }
	public int EntryID { get; set; }
	public bool IsDeleted { get; set; }
	public DateTime StartDate { get; set; }
	public string StatusCode { get; set; }
	public string StatusMessage { get; set; }
	public string SysRef { get; set; }
	public long SysRowVersion { get; set; }
	public int? UpdatedBy { get; set; }
	public DateTime? UpdatedOn { get; set; }
	public int WsFidelityApiFK { get; set; }
    // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on WsFidelityGetStatement.
    public int Iid { get; set; }
    public bool IsPopup { get; set; }
    public string MailerBaseUrl { get; set; }
    public string RequestUrl { get; set; }
    public string TestAppReplAt { get; set; }
    public string TestAppUrl { get; set; }
} // End Partial Class

public partial class WsFidelityGetStatement_Search
{
	#region Properties
	private string _SysDataSP = "SysDataSP";
	#if REPEAT // built in WsFidelityGetStatement.GenSearch.cs
	public string SysDataSP {private get { return _SysDataSP;} set { _SysDataSP = value;} }
	public string Search()
	{
		return "EXEC " + SysDataSP + " @Action='SEARCH'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + (EntryID_1==null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2==null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (WsFidelityApiFK_1==null ? "" : ",@WsFidelityApiFK_1=" + Utils.valNull(WsFidelityApiFK_1.ToString(), true)) + (WsFidelityApiFK_2==null ? "" : ",@WsFidelityApiFK_2=" + Utils.valNull(WsFidelityApiFK_2.ToString(), true)) + (AppId_1==null ? "" : ",@AppId=" + Utils.valNull(AppId_1, false)) + (AppKey_1==null ? "" : ",@AppKey=" + Utils.valNull(AppKey_1, false)) + (AccountNumber_1==null ? "" : ",@AccountNumber=" + Utils.valNull(AccountNumber_1, false)) + (StartDate_1==null ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) + (StartDate_2==null ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) + (EndDate_1==null ? "" : ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) + (EndDate_2==null ? "" : ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) + (StatusCode_1==null ? "" : ",@StatusCode=" + Utils.valNull(StatusCode_1, false)) + (StatusMessage_1==null ? "" : ",@StatusMessage=" + Utils.valNull(StatusMessage_1, false)) + (CustomerBankAccountFK_1==null ? "" : ",@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2==null ? "" : ",@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true));
	}
	#endif
	#endregion
} // End Partial Class
} // End Namespace
