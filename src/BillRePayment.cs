using System.Linq;
using ErpWeb.Services.MyCode;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
#if REPEAT // built in BillRePayment.Mapped.cs
[Table("tbBillRePayment", Schema = "dbo")]
#endif
public partial class BillRePayment 
{
	public BillRePayment()
	{
		
	}
	
	// ===================================================

	
	public string _ModelName
	{
		get { return "BillRePayment"; }
	}

	public string _TableName
	{
		get { return "tbBillRePayment"; }
	}

	public string _SelectSQL
	{
		get { return @"SELECT * FROM tbBillRePayment ORDER BY EntryID DESC "; }
	}

	// ---------------------------------------------------

	#if REPEAT // built in BillRePayment.Mapped.cs
	public override string ToString()
	{
		return ToStringUrlParameters().Replace("&#39;", "''").Replace("({", "(").Replace("}) or null", "");
	}
	#endif

	#if REPEAT // built in BillRePayment.Mapped.cs
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("&#39;", "''").Replace("({", "(").Replace("}) or null", "").Replace("<", @"\u003c").Replace(">", @"\u003e");
	}
	#endif

	#if REPEAT // built in BillRePayment.Mapped.cs
	public string ToStringUrlParameters(bool withParents = false)
	{
		return "({" + (EntryID >= 1 ? "EntryID=" + EntryID + "}) and {" : "") + (BillPaymentFK < 1 ? "" : (withParents ? "BillPaymentBillPaymentFK = " + BillPaymentBillPaymentFK.ToStringUrlParameters(withParents) + "}) and {" : "BillPaymentFK=" + BillPaymentFK + "}) and {")) + ((AmountPaid == 0) ? "" : "AmountPaid=" + AmountPaid + "}) and {") + "DatePaid=" + DatePaid + "}) and {" + (RePaidBy < 1 ? "" : (withParents ? "ChatUserRePaidBy = " + ChatUserRePaidBy.ToStringUrlParameters(withParents) + "}) and {" : "RePaidBy=" + RePaidBy + "}) and {")) + (!PmtCount.HasValue ? "" : "PmtCount=" + PmtCount + "}) and {") + (string.IsNullOrEmpty(PmtRef) ? "" : "PmtRef=" + PmtRef + "}) and {") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "}) and {") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "}) and {") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "}) and {") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "}) and {") + "IsDeleted="+IsDeleted+"}) and {" + "SysRowVersion="+SysRowVersion+"}) and {" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "}) and {") + "null}";
	}
	#endif

	#if REPEAT // built in BillRePayment.Mapped.cs
	public string ToStringUrl()
	{
		return ToStringUrlParameters(false).Replace("({", "").Replace("}) and {null}", "").Replace("}) or null", "");
	}
	#endif
	
	
	// ---------------------------------------------------

	
	[ForeignKey("BillPaymentFK")]
	[InverseProperty("BillRePaymentBillPaymentFKs")]
	public virtual BillPayment BillPaymentBillPaymentFK
	{
		get
		{
			return this.BillPaymentFK < 1 ? null :
				 BillPayment_ ?? (BillPayment_ = DTO.BillPayment_X("SELECT * FROM tbBillPayment WHERE EntryID=" + this.BillPaymentFK).FirstOrDefault()) ;
		}
	}
	
	[ForeignKey("RePaidBy")]
	[InverseProperty("BillRePaymentRePaidBys")]
	public virtual ChatUser ChatUserRePaidBy
	{
		get
		{
			return this.RePaidBy < 1 ? null :
				 ChatUser_ ?? (ChatUser_ = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + this.RePaidBy).FirstOrDefault()) ;
		}
	}


	// ===================================================
	
	// -- entities used by the above properties, set on a per need basis

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int EntryID_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int BillPaymentFK_;

	private BillPayment BillPayment_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private decimal AmountPaid_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime DatePaid_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int RePaidBy_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? PmtCount_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string PmtRef_;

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

	private ChatUser ChatUser_;

	private static string SysDataSP_ = "mySysData";
	#if REPEAT // built in BillRePayment.Mapped.cs
	public static string SysDataSP
	{
		private get { return SysDataSP_; }
		set { SysDataSP_ = value; }
	}
	#endif
	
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
    
// ################################################################################

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class BillRePayment_Search 
{
	public BillRePayment_Search()
	{

	}

	// ---------------------------------------------------

	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? EntryID_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? BillPaymentFK_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private decimal? AmountPaid_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? DatePaid_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? RePaidBy_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? PmtCount_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string PmtRef_1_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? EntryID_2_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? BillPaymentFK_2_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private decimal? AmountPaid_2_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? DatePaid_2_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? RePaidBy_2_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? PmtCount_2_;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string PmtRef_2_;

	private string SysDataSP_="mySysData";
	public string SysDataSP
	{
		private get { return SysDataSP_; }
		set { SysDataSP_ = value; }
	}
	
	// -------------------

	
	public string Search()
	{
	    return "EXEC " + SysDataSP + " @Action='SEARCH',@UserEntryFK="+
			Utils.GetSessionValue(Sessions.UserEntryID)+",@SessionID=" +
			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			// -----------------------------------------
			(EntryID_1.HasValue ? ",@EntryID_1="
			+ Utils.valNull(EntryID_1.ToString(), true)
			: "") +
			(!EntryID_2.HasValue ? "" : ",@EntryID_2="
			+ Utils.valNull(EntryID_2.ToString(), true)) +
			(!BillPaymentFK_1.HasValue ? "" : ",@BillPaymentFK_1="
			+ Utils.valNull(BillPaymentFK_1.ToString(), true)) +
			(!BillPaymentFK_2.HasValue ? "" : ",@BillPaymentFK_2="
			+ Utils.valNull(BillPaymentFK_2.ToString(), true)) +
			(!AmountPaid_1.HasValue ? "" : ",@AmountPaid_1="
			+ Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(!AmountPaid_2.HasValue ? "" : ",@AmountPaid_2="
			+ Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(!DatePaid_1.HasValue ? "" : ",@DatePaid_1="
			+ Utils.valNull(Utils.ToDateString(DatePaid_1))) +
			(!DatePaid_2.HasValue ? "" : ",@DatePaid_2="
			+ Utils.valNull(Utils.ToDateString(DatePaid_2))) +
			(!RePaidBy_1.HasValue ? "" : ",@RePaidBy_1="
			+ Utils.valNull(RePaidBy_1.ToString(), true)) +
			(!RePaidBy_2.HasValue ? "" : ",@RePaidBy_2="
			+ Utils.valNull(RePaidBy_2.ToString(), true)) +
			(!PmtCount_1.HasValue ? "" : ",@PmtCount_1="
			+ Utils.valNull(PmtCount_1.ToString(), true)) +
			(!PmtCount_2.HasValue ? "" : ",@PmtCount_2="
			+ Utils.valNull(PmtCount_2.ToString(), true)) +
			(PmtRef_1==null ? "" : ",@PmtRef_="
			+ Utils.valNull(PmtRef_1, false))
			 ;
	}

	// ---------------------------------------------------
	
}
	
// ################################################################################	
    

// ---------------------------------------------


}
