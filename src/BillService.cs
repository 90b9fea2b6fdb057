using System.Linq;
using ErpWeb.Services.MyCode;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
#if REPEAT // built in BillService.Mapped.cs
[Table("tbBillService", Schema = "dbo")]
#endif
public partial class BillService 
{
	public BillService()
	{
		
	}
	
	// ===================================================

	
	#if REPEAT // built in BillService.Mapped.cs
	public string _ModelName
	{
		get { return "BillService"; }
	}
	#endif

	#if REPEAT // built in BillService.Mapped.cs
	public string _TableName
	{
		get { return "tbBillService"; }
	}
	#endif

	#if REPEAT // built in BillService.Mapped.cs
	public string _SelectSQL
	{
		get { return @"SELECT * FROM tbBillService ORDER BY EntryID DESC "; }
	}
	#endif

	// ---------------------------------------------------

	#if REPEAT // built in BillService.Mapped.cs
	public override string ToString()
	{
		return ToStringUrlParameters().Replace("&#39;", "''").Replace("({", "(").Replace("}) or null", "");
	}
	#endif

	#if REPEAT // built in BillService.Mapped.cs
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("&#39;", "''").Replace("({", "(").Replace("}) or null", "").Replace("<", @"\u003c").Replace(">", @"\u003e");
	}
	#endif

	#if REPEAT // built in BillService.Mapped.cs
	public string ToStringUrlParameters(bool withParents = false)
	{
		return "({" + (EntryID >= 1 ? "EntryID=" + EntryID + "}) and {" : "") + (BillProviderFK < 1 ? "" : (withParents ? "BillProviderBillProviderFK = " + BillProviderBillProviderFK.ToStringUrlParameters(withParents) + "}) and {" : "BillProviderFK=" + BillProviderFK + "}) and {")) + (string.IsNullOrEmpty(ServiceName) ? "" : "ServiceName=" + ServiceName + "}) and {") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "}) and {") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "}) and {") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "}) and {") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "}) and {") + "IsDeleted="+IsDeleted+"}) and {" + "SysRowVersion="+SysRowVersion+"}) and {" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "}) and {") + "null}";
	}
	#endif

	#if REPEAT // built in BillService.Mapped.cs
	public string ToStringUrl()
	{
		return ToStringUrlParameters(false).Replace("({", "").Replace("}) and {null}", "").Replace("}) or null", "");
	}
	#endif
	
	// ---------------------------------------------------

	
	#if REPEAT // built in BillService.Mapped.cs
	public virtual async Task<ICollection<BillAccount>> BillAccountBillServiceFKs(string sqlFilter = "")
	{
		if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		return await DTO.BillAccount_XAsync("BillServiceFK=" + this.EntryID + ((sqlFilter == "") ? "" : (" and " + sqlFilter)));
	}
	#endif
	
	// ---------------------------------------------------
	
	[ForeignKey("BillProviderFK")]
	[InverseProperty("BillServiceBillProviderFKs")]
	public virtual BillProvider BillProviderBillProviderFK
	{
		get
		{
			return this.BillProviderFK < 1 ? null :
				 BillProvider_ ?? (BillProvider_ = DTO.BillProvider_X("SELECT * FROM tbBillProvider WHERE EntryID=" + this.BillProviderFK).FirstOrDefault()) ;
		}
	}


	// ===================================================
	 
	// -- entities used by the above properties, set on a per need basis

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int EntryID_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int BillProviderFK_;

	private BillProvider BillProvider_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string ServiceName_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? CreatedBy_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? CreatedOn_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? UpdatedBy_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? UpdatedOn_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool IsDeleted_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private long SysRowVersion_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string SysRef_;

	private static string SysDataSP_ = "mySysData";
	public static string SysDataSP
	{
		private get { return SysDataSP_; }
		set { SysDataSP_ = value; }
	}
	
	// ------
	


	// ===================================================

			
	public static string ALL(string search = "", int pageNo = 1 , int pageSize = 25) 
	{ 
		return "EXEC " + SysDataSP + " @Action='ALL',@UserEntryFK=" +
			Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+Utils.valNull(search)+",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); 
	}

	// ---------------------------------------

	public static string RowFirst(int id, string search = "") 
	{ 
		return "EXEC " + SysDataSP + " @Action='FIRST',@UserEntryFK=" +
			Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+Utils.valNull(search)+",@EntryID="+id.ToString(CultureInfo.InvariantCulture);
	}

	// ---------------------------------------

	public static string RowLast(int id, string search = "") 
	{ 
		return "EXEC " + SysDataSP + " @Action='LAST',@UserEntryFK=" +
			Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+Utils.valNull(search)+",@EntryID="+id.ToString(CultureInfo.InvariantCulture);
	}

	// ---------------------------------------

	public static string RowPrevious(int id, string search = "") 
	{ 
		return "EXEC " + SysDataSP + " @Action='PREVIOUS',@UserEntryFK=" +
			Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+Utils.valNull(search)+",@EntryID="+id.ToString(CultureInfo.InvariantCulture);
	}

	// ---------------------------------------

	public static string RowNext(int id, string search = "") 
	{ 
		return "EXEC " + SysDataSP + " @Action='NEXT',@UserEntryFK=" +
			Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+Utils.valNull(search)+",@EntryID="+id.ToString(CultureInfo.InvariantCulture);
	}
}
	
// ################################################################################	

// ---------------------------------------------


}
