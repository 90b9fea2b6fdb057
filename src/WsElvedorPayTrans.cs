/*
 * Maps one row of the dbo.tbWsElvedorPayTrans table and turns it into text in three related forms,
 * all derived from the bracketed key/value string built by ToStringUrlParameters. The four parent
 * properties load their rows lazily through the DTO query helpers on first read and then keep the
 * result in private fields. The static methods only build "exec" command strings for the procedure
 * held in the shared static SysDataSP. Each string carries the current session's user and session
 * IDs and then either a paging or a row-navigation parameter.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
   /// <summary>
   /// Auto-generated Model DTO for 'tbWsElvedorPayTrans'
   /// </summary>
	[Table("tbWsElvedorPayTrans", Schema="dbo")]
	public class WsElvedorPayTrans
	{
		#pragma warning disable 1591

		public WsElvedorPayTrans() {}
	
		public string _ModelName 
		{
			get
			{
				// GetCurrentMethod().DeclaringType is the class that declares this getter, so the
				// result stays "WsElvedorPayTrans" even when it is read through a derived type.
				return System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name.ToString(CultureInfo.InvariantCulture);
			}
		}
	
		public string _TableName 
		{
			get
			{
				return "tbWsElvedorPayTrans";
			}
		}
	
		public string _SelectSQL
		{
			get
			{
				return DTO.SelectSQL(_ModelName, false);
			}
		}

		#region Properties

		public int EntryID { get; set; }

		public int WsElvedorPayMerchantFK { get; set; }

		public int PayingCustomerFK { get; set; }

		public string TransRef { get; set; }

		public decimal TransAmount { get; set; }

		public int CurrencyFK { get; set; }

		public DateTime TransDate { get; set; }

		public int? PaymentMethodFK { get; set; }

		public string PaymentStatus { get; set; }

		public DateTime? LastStatusCheckDate { get; set; }

		public string Narration { get; set; }

		public string Display { get; set; }

		public string PaymentStatusRef { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		public string SysRef { get; set; }

		public string ResponseDescription { get; set; }

		public string ResponseCode { get; set; }

		#endregion

		public override string ToString()
		{
			// Swaps brackets for braces and drops every comma, including commas inside string
			// values. For example, [\"EntryID\":5,\"TransRef\":\"A\",] becomes
			// {\"EntryID\":5\"TransRef\":\"A\"}.
			return ToStringUrlParameters().Replace("[","{").Replace("]","}").Replace(",","");
		}

		public string ToStringJson(Boolean withParents = true)
		{
			// Parents are expanded by default here. Quotes are escaped as \\\" so the text can sit
			// inside another quoted string. The ^ round trip leaves commas as they were, so the
			// trailing comma before the closing brace stays.
			return ToStringUrlParameters(withParents).Replace("[", "{").Replace("]", "}").Replace("\"", "\\" + "\"").Replace(",", "^").Replace("^", ",");
		}

		public string ToStringUrlParameters(Boolean withParents = false)
		{
			// A field is left out when a key is below 1, a nullable value is empty, a string is
			// null or empty, or TransAmount is 0; TransDate, IsDeleted and SysRowVersion are
			// always written. Every entry ends in a comma, so the text closes with ",]". Dates and
			// decimals use the current culture's default format. With withParents, each present
			// key is replaced by the parent's own string, which reads the navigation property and
			// can run a database query.
			return      
		         "[" 
		    	+ (EntryID < 1 ? "" : "\"EntryID\":" + EntryID + ",")
		    	+ (WsElvedorPayMerchantFK < 1 ? "" : withParents ? "\"WsElvedorPayMerchantWsElvedorPayMerchantFK\":" + WsElvedorPayMerchantWsElvedorPayMerchantFK.ToStringUrlParameters(withParents) + "," : "\"WsElvedorPayMerchantFK\":" + WsElvedorPayMerchantFK + ",")
		    	+ (PayingCustomerFK < 1 ? "" : withParents ? "\"CustomerBankAccountPayingCustomerFK\":" + CustomerBankAccountPayingCustomerFK.ToStringUrlParameters(withParents) + "," : "\"PayingCustomerFK\":" + PayingCustomerFK + ",")
		    	+ (String.IsNullOrEmpty(TransRef) ? "" : "\"TransRef\":\"" + TransRef + "\",")
		    	+ (TransAmount == 0 ? "" : "\"TransAmount\":" + TransAmount + ",")
		    	+ (CurrencyFK < 1 ? "" : withParents ? "\"CurrencyCurrencyFK\":" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "," : "\"CurrencyFK\":" + CurrencyFK + ",")
		    	+ "\"TransDate\":\"" + TransDate + "\","
		    	+ (!PaymentMethodFK.HasValue ? "" : withParents ? "\"PaymentMethodPaymentMethodFK\":" + PaymentMethodPaymentMethodFK.ToStringUrlParameters(withParents) + "," : "\"PaymentMethodFK\":" + PaymentMethodFK + ",")
		    	+ (String.IsNullOrEmpty(PaymentStatus) ? "" : "\"PaymentStatus\":\"" + PaymentStatus + "\",")
		    	+ (!LastStatusCheckDate.HasValue ? "" : "\"LastStatusCheckDate\":\"" + LastStatusCheckDate + "\",")
		    	+ (String.IsNullOrEmpty(Narration) ? "" : "\"Narration\":\"" + Narration + "\",")
		    	+ (String.IsNullOrEmpty(Display) ? "" : "\"Display\":\"" + Display + "\",")
		    	+ (String.IsNullOrEmpty(PaymentStatusRef) ? "" : "\"PaymentStatusRef\":\"" + PaymentStatusRef + "\",")
		    	+ (!CreatedBy.HasValue ? "" : "\"CreatedBy\":" + CreatedBy + ",")
		    	+ (!CreatedOn.HasValue ? "" : "\"CreatedOn\":\"" + CreatedOn + "\",")
		    	+ (!UpdatedBy.HasValue ? "" : "\"UpdatedBy\":" + UpdatedBy + ",")
		    	+ (!UpdatedOn.HasValue ? "" : "\"UpdatedOn\":\"" + UpdatedOn + "\",")
		    	+ "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + ","
		    	+ "\"SysRowVersion\":" + SysRowVersion + ","
		    	+ (String.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":\"" + SysRef + "\",")
		    	+ (String.IsNullOrEmpty(ResponseDescription) ? "" : "\"ResponseDescription\":\"" + ResponseDescription + "\",")
		    	+ (String.IsNullOrEmpty(ResponseCode) ? "" : "\"ResponseCode\":\"" + ResponseCode + "\",")
		    	+ "]";
		}

		public string ToStringUrl()
		{
			// Removes brackets and quotes. For example, EntryID 5 and TransRef A give
			// EntryID:5,TransRef:A,TransDate:…,IsDeleted:false,SysRowVersion:0, with the trailing
			// comma kept.
			return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("\"", "");
		}

		#pragma warning restore 1591

		//Foreign Keys

		#region Child objects

		private WsElvedorPayMerchant wsElvedorPayMerchant;

		[ForeignKey("WsElvedorPayMerchantFK")]
		[InverseProperty("WsElvedorPayTransWsElvedorPayMerchantFKs")]
		public virtual WsElvedorPayMerchant WsElvedorPayMerchantWsElvedorPayMerchantFK 
		{
		    // When the key is at least 1, the first read runs a query and stores the first row,
		    // and later reads return the stored row. If no row matches, the field stays null and
		    // the next read queries again. Keys below 1 give null without touching the database.
		    get { return WsElvedorPayMerchantFK >= 1 ? wsElvedorPayMerchant ?? (wsElvedorPayMerchant = DTO.WsElvedorPayMerchant_X("SELECT * FROM tbWsElvedorPayMerchant WHERE EntryID=" + WsElvedorPayMerchantFK.ToString()).FirstOrDefault()) : null; }
		}

		private CustomerBankAccount customerBankAccount;

		[ForeignKey("PayingCustomerFK")]
		[InverseProperty("WsElvedorPayTransPayingCustomerFKs")]
		public virtual CustomerBankAccount CustomerBankAccountPayingCustomerFK 
		{
		    get { return PayingCustomerFK >= 1 ? customerBankAccount ?? (customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + PayingCustomerFK.ToString()).FirstOrDefault()) : null; }
		}

		private Currency currency;

		[ForeignKey("CurrencyFK")]
		[InverseProperty("WsElvedorPayTransCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK 
		{
		    get { return CurrencyFK >= 1 ? currency ?? (currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null; }
		}

		private PaymentMethod paymentMethod;

		[ForeignKey("PaymentMethodFK")]
		[InverseProperty("WsElvedorPayTransPaymentMethodFKs")]
		public virtual PaymentMethod PaymentMethodPaymentMethodFK 
		{
		    // This key is tested only for null, not for being at least 1, so a value of 0 or a
		    // negative value still runs the lookup.
		    get { return PaymentMethodFK != null ? paymentMethod ?? (paymentMethod = DTO.PaymentMethod_X("SELECT * FROM tbPaymentMethod WHERE EntryID=" + PaymentMethodFK.ToString()).FirstOrDefault()) : null; }
		}
		#endregion

 
		// Data Methods
		private static string sysDataSP = "Ws_ElvedorPaySvc_GetRows";

		/// <summary>
		/// @sys_data procedure
		/// </summary>
		public static string SysDataSP
		{
			// The value is static, so setting it changes the procedure used by every instance and
			// by all the static builders below. Outside code can assign it but cannot read it.
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}
		
		/// <summary></summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The user and session IDs come from session state and are wrapped in single quotes;
			// the search text goes through Utils.valNull. The page numbers use the invariant
			// culture, so the defaults give ",@PageNo=1,@PageSize=25".
			return "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
	
		/// <summary></summary>
		public static string RowFirst(int id, string search = "")
		{
			// Shares the prefix of ALL but has no paging. Only the last named parameter differs
			// among RowFirst, RowLast, RowPrevious and RowNext, and each passes id as that
			// parameter, for example ",@First=42".
			return "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + Utils.valNull(search) + ",@First=" + id.ToString(CultureInfo.InvariantCulture);
		}
	
		/// <summary></summary>
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + Utils.valNull(search) + ",@Last=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary></summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + Utils.valNull(search) + ",@Previous=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary></summary>
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," + "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + Utils.valNull(search) + ",@Next=" + id.ToString(CultureInfo.InvariantCulture);
		}
		//-----------------------------------------------------
	}
}
