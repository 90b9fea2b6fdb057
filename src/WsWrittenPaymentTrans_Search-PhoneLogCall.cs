using System.Linq;
using System.Globalization;
using System;
using System.Web;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;

using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
	// WsWrittenPaymentTrans_Search
	public partial class WsWrittenPaymentTrans_Search 
	{
        public WsWrittenPaymentTrans_Search() { }

        // FILTER SEARCH FIELDS 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID1; // EntryID ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID2; // EntryID ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _WsWrittenPaymentFK_1; // WsWrittenPaymentFK ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _WsWrittenPaymentFK_2; // WsWrittenPaymentFK ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1; // Amount ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2; // Amount ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PaymentDate_1; // PaymentDate ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PaymentDate_2; // PaymentDate ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_1; // Reference ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_2; // Reference ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Remarks_1; // Remarks ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Remarks_2; // Remarks ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryCode_1; // BeneficiaryCode ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryCode_2; // BeneficiaryCode ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryName_1; // BeneficiaryName ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryName_2; // BeneficiaryName ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryAcctNumber_1; // BeneficiaryAcctNumber ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryAcctNumber_2; // BeneficiaryAcctNumber ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryBankCode_1; // BeneficiaryBankCode ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BeneficiaryBankCode_2; // BeneficiaryBankCode ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResponseDescription_1; // ResponseDescription ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResponseDescription_2; // ResponseDescription ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResponseCode_1; // ResponseCode ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ResponseCode_2; // ResponseCode ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BeneficiaryFK_1; // BeneficiaryFK ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BeneficiaryFK_2; // BeneficiaryFK ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentStatus_1; // PaymentStatus ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentStatus_2; // PaymentStatus ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _LastStatusCheckDate_1; // LastStatusCheckDate ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _LastStatusCheckDate_2; // LastStatusCheckDate ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentStatusRef_1; // PaymentStatusRef ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _PaymentStatusRef_2; // PaymentStatusRef ...
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SelectionRowsFK_1; // SelectionRowsFK ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SelectionRowsFK_2; // SelectionRowsFK ... 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK_1; // IcePaymentFK ...
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK_2; // IcePaymentFK ... 

        private string _SysDataSP = "spR_WsWrittenPaymentTrans_Search";
        #if REPEAT // built in WsWrittenPaymentTrans_Search.cs
        #if REPEAT // built in WsWrittenPaymentTrans_Search.cs
        #endif
        public string SysDataSP { private get{ return _SysDataSP; } set{ _SysDataSP = value; } }
        #endif

        public string Search()
        {
            string search =
                  "exec "
                + SysDataSP
                + " "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", "
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(WsWrittenPaymentFK_1?.ToString(), true)
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(WsWrittenPaymentFK_2?.ToString(), true)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_1))
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_2))
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(Remarks_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryCode_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryName_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryAcctNumber_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryBankCode_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(ResponseDescription_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryFK_1?.ToString(), true)
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryFK_2?.ToString(), true)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentStatus_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStatusCheckDate_1))
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastStatusCheckDate_2))
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentStatusRef_1, false)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(SelectionRowsFK_1?.ToString(), true)
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(SelectionRowsFK_2?.ToString(), true)
                
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1?.ToString(), true)
                + ", " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2?.ToString(), true)
                
				;
			
			return search;		
		}
 	}	
	// EOF WsWrittenPaymentTrans_Search
    



	
/// <summary>  PhoneLogCall </summary>
[Table("tbPhoneLogCall", Schema = "dbo")]
public partial class PhoneLogCall
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _EntryID;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private decimal _CallingPhone;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private decimal _ReceivingPhone;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime _ActionDate;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _MessageContent;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? _CallingCustomerFK;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? _ReceivingCustomerFK;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? _DateProcessed;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? _CreatedBy;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? _CreatedOn;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? _UpdatedBy;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? _UpdatedOn;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool _IsDeleted;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private long _SysRowVersion;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _SysRef;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _Notes;

	private Customer _CustomerCallingCustomerFK;
	private Customer _CustomerReceivingCustomerFK;

    public PhoneLogCall() {}
          
    public string _ModelName { get { return "PhoneLogCall"; } }
    public string _TableName { get { return "tbPhoneLogCall"; } }
    public string _SelectSQL { get { return "spR_PhoneLogCall_Search"; } }
    
	public override string ToString()
    {
		return ToStringUrlParameters().Replace("EntryID=", "id=").Replace("ServiceName=", "w=").Replace("&quot;", "");
    }
	
    public string ToStringJson(bool withParents = true)
    {
		return ToStringUrlParameters(withParents).Replace("EntryID=", "id=").Replace("ServiceName=", "w=")
            .Replace("&quot;", "~").Replace("\"", "").Replace("~", "\"")
            ;
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
		return "&" 
    		          
		+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") 
		
		+ (CallingPhone < 1 ? "" : "CallingPhone=" + CallingPhone.ToString() + "&") 
		
		+ (ReceivingPhone < 1 ? "" : "ReceivingPhone=" + ReceivingPhone.ToString() + "&") 
		
		+ "ActionDate=" 
		+ ActionDate.ToString() + "&" 
		
		+ (string.IsNullOrEmpty(MessageContent) ? "MessageContent=&" : "MessageContent=" + MessageContent + "&") 
		
		+ (CallingCustomerFK == null ? "" : withParents ? CustomerCallingCustomerFK.ToStringUrlParameters(withParents) + "&" : "CallingCustomerFK=" + CallingCustomerFK.ToString() + "&") 
		
		+ (ReceivingCustomerFK == null ? "" : withParents ? CustomerReceivingCustomerFK.ToStringUrlParameters(withParents) + "&" : "ReceivingCustomerFK=" + ReceivingCustomerFK.ToString() + "&") 
		
		+ (DateProcessed == null ? "" : "DateProcessed=" + DateProcessed.ToString() + "&") 
		
		+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") 
		
		+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") 
		
		+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
		
		+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
		
		+ "IsDeleted=" 
		+ IsDeleted.ToString() + "&" 
		
		+ "SysRowVersion=" 
		+ SysRowVersion.ToString() + "&" 
		
		+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") 
		
		+ (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") 
    	+ "";
    }
    
    public string ToStringUrl()
    {
		return ToStringUrlParameters().Replace("EntryID=", "").Replace("&quot;", "");
    }
  
	/// <summary>  Get parent CustomerCallingCustomerFK record </summary>
	[ForeignKey("CallingCustomerFK")]
	[InverseProperty("PhoneLogCallCallingCustomerFKs")]
   
    public virtual Customer CustomerCallingCustomerFK
    {
        get
        {
            return !CallingCustomerFK.HasValue ? null : _CustomerCallingCustomerFK ?? (_CustomerCallingCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CallingCustomerFK.ToString()).FirstOrDefault());
        }
    }
	/// <summary>  Get parent CustomerReceivingCustomerFK record </summary>
	[ForeignKey("ReceivingCustomerFK")]
	[InverseProperty("PhoneLogCallReceivingCustomerFKs")]

    public virtual Customer CustomerReceivingCustomerFK
    {
        get
        {
            return !ReceivingCustomerFK.HasValue ? null : _CustomerReceivingCustomerFK ?? (_CustomerReceivingCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ReceivingCustomerFK.ToString()).FirstOrDefault());
        }
    }
    
	// SQL queries
    private static string _SysDataSP = "dbo.spR_PhoneLogCall_Search";
    public static string SysDataSP { private get{ return _SysDataSP; } set{ _SysDataSP = value; } }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
	+ ErpWeb.Services.MyCode.Utils.valNull(search)
	+ ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
	;}
    public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
	+ ErpWeb.Services.MyCode.Utils.valNull(search)
	+ ", 'RowFirst', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}
    public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
	+ ErpWeb.Services.MyCode.Utils.valNull(search)
	+ ", 'RowLast', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}
    public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
	+ ErpWeb.Services.MyCode.Utils.valNull(search)
	+ ", 'RowPrevious', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}
    public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
	+ ErpWeb.Services.MyCode.Utils.valNull(search)
	+ ", 'RowNext', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}
	public DateTime ActionDate { get { return _ActionDate; } set { _ActionDate = value; } }
	public DateTime? CallDate { get; set; }
	public int? CallingCustomerFK { get { return _CallingCustomerFK; } set { _CallingCustomerFK = value; } }
	public decimal CallingPhone { get { return _CallingPhone; } set { _CallingPhone = value; } }
	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	public DateTime? DateProcessed { get { return _DateProcessed; } set { _DateProcessed = value; } }
	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
	public string FromName { get; set; }
	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	public string Message { get; set; }
	public string MessageContent { get { return _MessageContent; } set { _MessageContent = value; } }
	public string MobileNo { get; set; }
	public string Notes { get { return _Notes; } set { _Notes = value; } }
	public int? ReceivingCustomerFK { get { return _ReceivingCustomerFK; } set { _ReceivingCustomerFK = value; } }
	public decimal ReceivingPhone { get { return _ReceivingPhone; } set { _ReceivingPhone = value; } }
	public int? RelatedAccountFK { get; set; }
	public int? RelatedLeadFK { get; set; }
	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
}
// EOF PhoneLogCall

}  // eof namespace ErpWeb.Services.Models
