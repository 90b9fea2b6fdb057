using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	
	
	#region ShipmentAttachment
	
	
	/// <summary>
	/// Represents records of {Table: tbShipmentAttachment} view
	/// </summary>
	public partial class ShipmentAttachment_Search{
		
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> entryID_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> shipmentFK_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string filename_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> fileSize_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string mimeType_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string notes_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> attachmentType_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> entryID_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> shipmentFK_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string filename_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> fileSize_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string mimeType_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string notes_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> attachmentType_2;
		
		private string _SearchSQL = "Select " + DB.tbShipmentAttachment_Columns;
		
		public ShipmentAttachment_Search() {
		}
		
		#if REPEAT // built in ShipmentAttachment_Search.cs
		public string Search() {
		    return _SearchSQL + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
		    (this.EntryID_1 == null ? "" : (" and (tb.[EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) +
		    (this.EntryID_2 == null ? "" : (" and tb.[EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) +
		    (this.ShipmentFK_1 == null ? "" : (" and (tb.[ShipmentFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.ShipmentFK_1.ToString(), true))) +
		    (this.ShipmentFK_2 == null ? "" : (" and tb.[ShipmentFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.ShipmentFK_2.ToString(), true))) +
		    (this.Filename_1 == null ? "" : (" and tb.[Filename] like N'%' + " + ErpWeb.Services.MyCode.Utils.valNull(this.Filename_1, false) + " + '%'")) +
		    (this.FileSize_1 == null ? "" : (" and (tb.[FileSize] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_1.ToString(), true))) +
		    (this.FileSize_2 == null ? "" : (" and tb.[FileSize] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_2.ToString(), true))) +
		    (this.MimeType_1 == null ? "" : (" and (tb.[MimeType] like N'%' + " + ErpWeb.Services.MyCode.Utils.valNull(this.MimeType_1, false) + " + '%'")) +
		    (this.Notes_1 == null ? "" : (" and tb.[Notes] like N'%' + " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) + " + '%'")) +
		    (this.AttachmentType_1 == null ? "" : (" and (cb2.[EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true))) +
		    (this.AttachmentType_2 == null ? "" : (" and cb2.[EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true)));
		}
		#endif
		
	}
	
	#endregion
	
	#region ShipmentAttachmentType
	
	/// <summary>
	/// Represents records of {Table: tbShipmentAttachmentType} view
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.Table("tbShipmentAttachmentType", Schema = "dbo")]
	public partial class ShipmentAttachmentType {

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int entryID;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string shipmentAttachmentTypeName;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isRequired;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> createdBy;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> createdOn;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> updatedBy;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> updatedOn;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isDeleted;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long sysRowVersion;
		
		private static string selectSQL = "Select " + DB.tbShipmentAttachmentType_Columns;
		
		public string _ModelName {
			get {
				return "ShipmentAttachmentType";
			}
		}
		
		public string _TableName {
			get {
				return "tbShipmentAttachmentType";
			}
		}
		
		public string _SelectSQL {
			get { return selectSQL; }
		}
		
		public override string ToString() {
			return ToStringUrlParameters().Replace("?", "{").Replace("<XloadT/>", "}").Replace("&", "");
		}
		
		public string ToStringJson(bool withParents = true) {
		    return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("<XloadT/>", "}")
				.Replace("<<quotee>>", "\"").Replace("<<recordEntryID>>", "null").Replace("$", "");
		}
		
		public string ToStringUrlParameters(bool withParents = false) {
		    return "?" + (EntryID < 1 ? "recordEntryID=<<recordEntryID>>&" : "recordEntryID=" + EntryID.ToString() + "&") +
			(!string.IsNullOrEmpty(ShipmentAttachmentTypeName) ? "shipmentAttachmentTypeName=<<quotee>>" + ShipmentAttachmentTypeName + "&" : "shipmentAttachmentTypeName=<<recordEntryID>>&") +
			"isRequired=" + IsRequired.ToString() + "&" +
			(CreatedBy == null ? "createdBy=<<recordEntryID>>&" : "createdBy=" + CreatedBy.ToString() + "&") +
			(CreatedOn == null ? "createdOn=<<recordEntryID>>&" : "createdOn=" + CreatedOn.ToString() + "&") +
			(UpdatedBy == null ? "updatedBy=<<recordEntryID>>&" : "updatedBy=" + UpdatedBy.ToString() + "&") +
			(UpdatedOn == null ? "updatedOn=<<recordEntryID>>&" : "updatedOn=" + UpdatedOn.ToString() + "&") +
			"isDeleted=" + IsDeleted.ToString() + "&" +
			"sysRowVersion=" + SysRowVersion.ToString() +
			"$";
		}
		
		public string ToStringUrl() {
		    return ToStringUrlParameters().Replace("?", "")
		        .Replace("<<quotee>>", "")
		        .Replace("&", "");
		}
		
		public virtual async Task<System.Collections.Generic.ICollection<ShipmentAttachment>> ShipmentAttachmentAttachmentTypes(string sqlFilter = "") {
		    return DTO.ShipmentAttachment(await Utils.V(
		        "Select " + DB.tbShipmentAttachment_Columns + " from tbShipmentAttachment where AttachmentType = @id " + sqlFilter, new System.Data.SqlClient.SqlParameter("@id", EntryID)
		    ));
		}
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
		    return "Select " + DB.tbShipmentAttachmentType_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		        ", pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
		        ", pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentAttachmentType_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentAttachmentType_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentAttachmentType_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentAttachmentType_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public int? CreatedBy { get; set; }
		public System.DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public string ShipmentAttachmentTypeName { get; set; }
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public System.DateTime? UpdatedOn { get; set; }
	}
	
	
	
	/// <summary>
	/// Represents records of {Table: tbShipmentAttachmentType} view
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ShipmentAttachmentType_Search{
		
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> entryID_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string shipmentAttachmentTypeName_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<bool> isRequired_1;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> entryID_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string shipmentAttachmentTypeName_2;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<bool> isRequired_2;
		
		private string _SearchSQL = "Select " + DB.tbShipmentAttachmentType_Columns;
		
		public ShipmentAttachmentType_Search() {
		}
		
		public string Search() {
		    return _SearchSQL + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
		    (this.EntryID_1 == null ? "" : (" and (tb.[EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) +
		    (this.EntryID_2 == null ? "" : (" and tb.[EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) +
		    (this.ShipmentAttachmentTypeName_1 == null ? "" : (" and tb.[ShipmentAttachmentTypeName] like N'%' + " + ErpWeb.Services.MyCode.Utils.valNull(this.ShipmentAttachmentTypeName_1, false) + " + '%'")) +
		    (this.IsRequired_1 == null ? "" : (" and tb.[IsRequired]=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true)));
		}
		
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
		public string ShipmentAttachmentTypeName_1 { get; set; }
		public string SysDataSP { get; set; }
	}
	
	#endregion
	
	#region ShipmentCharges
	
	/// <summary>
	/// Represents records of {Table: tbShipmentChargesPayment} view
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.Table("tbShipmentChargesPayment", Schema = "dbo")]
	public partial class ShipmentChargesPayment {

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int entryID;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> shipmentFK;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal amount;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> currencyFK;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime date;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> createdOn;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int createdBy;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int chargeMethod;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string receiptNo;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string notes;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> debitBankAccountFK;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> creditBankAccountFK;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> debitDate;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> updatedBy;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> updatedOn;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isDeleted;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long sysRowVersion;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string paidBy;

		// ShipmentFK
		private Shipment shipmentShipmentFK;
		
		// CurrencyFK
		private Currency currencyCurrencyFK;
		
		// DebitBankAccountFK
		private CustomerBankAccount customerBankAccountDebitBankAccountFK;
		
		// CreditBankAccountFK
		private CustomerBankAccount customerBankAccountCreditBankAccountFK;
		
		// PaidBy
		private Customer customerPaidBy;
		
		private static string selectSQL = "Select " + DB.tbShipmentChargesPayment_Columns;

		// ShipmentFK
		#if REPEAT // built in ShipmentChargesPayment.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ShipmentFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ShipmentChargesPaymentShipmentFKs")]
		public virtual Shipment ShipmentShipmentFK {
			get {
				if (shipmentShipmentFK == null && this.ShipmentFK != null)
					shipmentShipmentFK = DTO.Shipment("SELECT * FROM tbShipment WHERE EntryID=" + this.ShipmentFK.ToString()).Result.FirstOrDefault();
				return shipmentShipmentFK;
			}
		}
		#endif
		
		// CurrencyFK
		#if REPEAT // built in ShipmentChargesPayment.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ShipmentChargesPaymentCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK {
			get {
				if (currencyCurrencyFK == null && this.CurrencyFK != null)
					currencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).Result.FirstOrDefault();
				return currencyCurrencyFK;
			}
		}
		#endif
		
		// DebitBankAccountFK
		#if REPEAT // built in ShipmentChargesPayment.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("DebitBankAccountFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ShipmentChargesPaymentDebitBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountDebitBankAccountFK {
			get {
				if (customerBankAccountDebitBankAccountFK == null)
					customerBankAccountDebitBankAccountFK = DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.DebitBankAccountFK.ToString()).Result.FirstOrDefault();
				return customerBankAccountDebitBankAccountFK;
			}
		}
		#endif
		
		// CreditBankAccountFK
		#if REPEAT // built in ShipmentChargesPayment.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CreditBankAccountFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ShipmentChargesPaymentCreditBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCreditBankAccountFK {
			get {
				if (customerBankAccountCreditBankAccountFK == null)
					customerBankAccountCreditBankAccountFK = DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.CreditBankAccountFK.ToString()).Result.FirstOrDefault();
				return customerBankAccountCreditBankAccountFK;
			}
		}
		#endif
		
		// PaidBy
		#if REPEAT // built in ShipmentChargesPayment.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("PaidBy")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("ShipmentChargesPaymentPaidBys")]
		public virtual Customer CustomerPaidBy {
			get {
				if (customerPaidBy == null && this.PaidBy != null)
					customerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + this.PaidBy.ToString()).Result.FirstOrDefault();
				return customerPaidBy;
			}
		}
		#endif
		
		#region Collections
		#endregion
		
		#region Helping Functions
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
		    return "Select " + DB.tbShipmentChargesPayment_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		        ", pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
		        ", pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentChargesPayment_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentChargesPayment_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentChargesPayment_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "") {
		    return "Select top 1 " + DB.tbShipmentChargesPayment_Columns + " " + SysDataSP + " " +
		        ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,  " +
		        ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " " +
		        ", search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " " +
		       ", id=" + id.ToString(CultureInfo.InvariantCulture);
		}
	#endregion
	
	}
	#endregion

}
