using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Threading.Tasks;
	
	[Table("tbVatRemittance", Schema="dbo")]
	public partial class VatRemittance
	{
		public VatRemittance()
		{
		}
	
		public string _ModelName { get { return "VatRemittance"; } }
		public string _TableName { get { return "tbVatRemittance"; } }
		public string _SelectSQL { get { return "SELECT [EntryID],[RemittanceRef],[VatAmountRemitted],[DateRemitted],[CurrencyFK],[RemittedToFirsAccountFK],[Notes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[VatFilingFK] FROM [dbo].[tbVatRemittance]"; } }
	
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("&","{a}").Replace("?","{b}").Replace("&","");
		}
	
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&","{a}").Replace("?","{b}").Replace("=","[e]").Replace("\"", "\\\"").Replace("{e}","\"");
		}
	
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + "?" + "EntryID=" + ((this.EntryID < 1) ? "" : this.EntryID.ToString())+"&" + "RemittanceRef=" + ((string.IsNullOrEmpty(this.RemittanceRef))? "null&" : this.RemittanceRef + "&") + "VatAmountRemitted=" + ((this.VatAmountRemitted == 0)? "null&" : this.VatAmountRemitted.ToString()+"&") + "DateRemitted=" + this.DateRemitted + "&" + ((this.CurrencyFK == null)? "" : (withParents)? "{a}CurrencyCurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "{a}" :"CurrencyFK=" + this.CurrencyFK.ToString()+"&") + ((this.RemittedToFirsAccountFK < 1)? "" : (withParents)? "{a}CustomerBankAccountRemittedToFirsAccountFK=" + this.CustomerBankAccountRemittedToFirsAccountFK.ToStringUrlParameters(withParents) + "{a}" :"RemittedToFirsAccountFK=" + this.RemittedToFirsAccountFK.ToString()+"&") + "Notes=" + ((string.IsNullOrEmpty(this.Notes))? "null&" : this.Notes + "&") + "CreatedBy=" + ((this.CreatedBy == null)? "null&" : this.CreatedBy.ToString()+"&") + "CreatedOn=" + ((this.CreatedOn == null)? "null&" : this.CreatedOn.ToString()+"&") + "UpdatedBy=" + ((this.UpdatedBy == null)? "null&" : this.UpdatedBy.ToString()+"&") + "UpdatedOn=" + ((this.UpdatedOn == null)? "null&" : this.UpdatedOn.ToString()+"&") + "IsDeleted=" +this.IsDeleted+ "&" + "SysRowVersion=" +this.SysRowVersion+ "&" + "SysRef=" + ((string.IsNullOrEmpty(this.SysRef))? "null&" : this.SysRef + "&") + ((this.VatFilingFK == null)? "" : (withParents)? "{a}VatFilingVatFilingFK=" + this.VatFilingVatFilingFK.ToStringUrlParameters(withParents) + "{a}" :"VatFilingFK=" + this.VatFilingFK.ToString()+"&") + "";
		}
	
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?","").Replace("&","");
		}
	
		public virtual async Task<System.Collections.Generic.ICollection<VatCollection>> VatCollectionVatRemittanceFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.VatCollection_X("SELECT * FROM tbVatCollection WHERE [VatRemittanceFK] = " + this.EntryID.ToString() + ((string.IsNullOrWhiteSpace(sqlFilter)) ? "" : " AND " + sqlFilter));
		}
	
		private Currency _CurrencyCurrencyFK;
		[ForeignKey("CurrencyFK"), InverseProperty("VatRemittanceCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return (this.CurrencyFK == null) ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE [EntryID] = " + this.CurrencyFK.ToString()).FirstOrDefault());
			}
		}
		private CustomerBankAccount _CustomerBankAccountRemittedToFirsAccountFK;
		[ForeignKey("RemittedToFirsAccountFK"), InverseProperty("VatRemittanceRemittedToFirsAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountRemittedToFirsAccountFK
		{
			get
			{
				return (this.RemittedToFirsAccountFK < 1) ? null : _CustomerBankAccountRemittedToFirsAccountFK ?? (_CustomerBankAccountRemittedToFirsAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE [EntryID] = " + this.RemittedToFirsAccountFK.ToString()).FirstOrDefault());
			}
		}
		private VatFiling _VatFilingVatFilingFK;
		[ForeignKey("VatFilingFK"), InverseProperty("VatRemittanceVatFilingFKs")]
		public virtual VatFiling VatFilingVatFilingFK
		{
			get
			{
				return (this.VatFilingFK == null) ? null : _VatFilingVatFilingFK ?? (_VatFilingVatFilingFK = DTO.VatFiling_X("SELECT * FROM tbVatFiling WHERE [EntryID] = " + this.VatFilingFK.ToString()).FirstOrDefault());
			}
		}
	
		private static string _SysDataSP = "sp_VatRemittance_";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		// RECORD LIST BY TEXT SEARCH
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "SELECT * FROM " + SysDataSP + "ALL("
				+ "" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	
		public static string RowFirst(int id,string search="")
		{
			return "SELECT * FROM " + SysDataSP + "ALL("
				+ "" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	
		public static string RowLast(int id,string search="")
		{
			return "SELECT * FROM " + SysDataSP + "ALL("
				+ "" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	
		public static string RowPrevious(int id,string search="")
		{
			return "SELECT * FROM " + SysDataSP + "ALL("
				+ "" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	
		public static string RowNext(int id,string search="")
		{
			return "SELECT * FROM " + SysDataSP + "ALL("
				+ "" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _RemittanceRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _VatAmountRemitted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime _DateRemitted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _RemittedToFirsAccountFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VatFilingFK;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public System.DateTime DateRemitted { get { return _DateRemitted; } set { _DateRemitted = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string RemittanceRef { get { return _RemittanceRef; } set { _RemittanceRef = value; } }
		public int RemittedToFirsAccountFK { get { return _RemittedToFirsAccountFK; } set { _RemittedToFirsAccountFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public decimal VatAmountRemitted { get { return _VatAmountRemitted; } set { _VatAmountRemitted = value; } }
		public int? VatFilingFK { get { return _VatFilingFK; } set { _VatFilingFK = value; } }
	}
	
	public partial class VatRemittance_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _RemittanceRef_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _VatAmountRemitted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateRemitted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RemittedToFirsAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VatFilingFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _RemittanceRef_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _VatAmountRemitted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateRemitted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RemittedToFirsAccountFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VatFilingFK_2;
		private string _SysDataSP = "sp_VatRemittance_";
		#if REPEAT // built in VatRemittance_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
		// RECORD LIST BY TEXT SEARCH
		public string Search()
		{
			return "SELECT * FROM " + SysDataSP + "ALL("
				+ "" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1"))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")))
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.RemittanceRef_1,false)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.VatAmountRemitted_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.VatAmountRemitted_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRemitted_1))
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRemitted_2))
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.RemittedToFirsAccountFK_1?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.RemittedToFirsAccountFK_2?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1,false)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.VatFilingFK_1?.ToString(),true)
				+ ", " + ErpWeb.Services.MyCode.Utils.valNull(this.VatFilingFK_2?.ToString(),true) + ")";
		}
	}
}
