using System.Data.Common;
using System.Threading.Tasks;
using System.Net.Http;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Customer table class [dbo].[tbCustomer]
	///	 Primary Keys - EntryID
	///	 ForeignKeys - dbo.tbCorporate.CorporateCorporateFK dbo.tbNoncorporate.NoncorporateNoncorporateFK dbo.tbUserData.UserDataUserDataFK 
	///	 Method Aliases - 
	///						AddressBookCustomerCustomerFK / Customer.AddressBookCustomerCustomerFKs
	///						AffidavitDeclarant / Customer.AffidavitDeclarants
	///						AffidavitRecipientRecipient / Customer.AffidavitRecipientRecipients
	///						ApplicationSubmittedCustomerFK / Customer.ApplicationSubmittedCustomerFKs
	///						AutoSweepSetupCustomerFK / Customer.AutoSweepSetupCustomerFKs
	///						BankCustomerFK / Customer.BankCustomerFKs
	///						BankDepositSenderFK / Customer.BankDepositSenderFKs
	///						BankDepositBeneficiariesBeneficiary / Customer.BankDepositBeneficiariesBeneficiarys
	///						BankNameCustomerFK / Customer.BankNameCustomerFKs
	///						BankTransactionSenderFK / Customer.BankTransactionSenderFKs
	///						BankTransactionRecipientFK / Customer.BankTransactionRecipientFKs
	///						BankTransactionBeneficiariesBeneficiary / Customer.BankTransactionBeneficiariesBeneficiarys
	///						BankTransactionBeneficiaryBeneficiary / Customer.BankTransactionBeneficiaryBeneficiarys
	///						BillBoardBookingCustomerFK / Customer.BillBoardBookingCustomerFKs
	///						BillComplaintsComplainantFK / Customer.BillComplaintsComplainantFKs
	///						BillDeliveryDeliveredBy / Customer.BillDeliveryDeliveredBys
	///						BillDeliveryReceivedBy / Customer.BillDeliveryReceivedBys
	///						BilledCustomerCustomerFK / Customer.BilledCustomerCustomerFKs
	///						BilledMeterCustomerCustomerFK / Customer.BilledMeterCustomerCustomerFKs
	///						BilledPropertyCustomerCustomerFK / Customer.BilledPropertyCustomerCustomerFKs
	///						BilledVehicleCustomerCustomerFK / Customer.BilledVehicleCustomerCustomerFKs
	/// AddressBookCustomerCustomerFKs
	/// AffidavitDeclarants
	/// AffidavitRecipientRecipients
	/// ApplicationSubmittedCustomerFKs
	/// AutoSweepSetupCustomerFKs
	/// BankCustomerFKs
	/// BankDepositSenderFKs
	/// BankDepositBeneficiariesBeneficiarys
	/// BankNameCustomerFKs
	/// BankTransactionSenderFKs
	/// BankTransactionRecipientFKs
	/// BankTransactionBeneficiariesBeneficiarys
	/// BankTransactionBeneficiaryBeneficiarys
	/// BillBoardBookingCustomerFKs
	/// BillComplaintsComplainantFKs
	/// BillDeliveryDeliveredBys
	/// BillDeliveryReceivedBys
	/// BilledCustomerCustomerFKs
	/// BilledMeterCustomerCustomerFKs
	/// BilledPropertyCustomerCustomerFKs
	/// BilledVehicleCustomerCustomerFKs
	/// </summary>
	[Table("tbCustomer", Schema = "dbo")]
	public partial class Customer {
		// Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? customer_id => EntryID;
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string customer_name { get; set; }

		#region Primitive Properties

		///<summary>
		/// EntryID
		/// Primary Key
		///</summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "EntryID", Description = "EntryID")]
		[Required]
		public int EntryID { get => entryID; set { entryID = value;}}
		/// <summary>
		/// Hiding the backing field keeps the debugger view down to the public property. The same
		/// attribute is used on every backing field below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
	
		///<summary>
		/// CorporateFK
		///</summary>
		[Display(Name = "CorporateFK", Description = "CorporateFK")]
		public int? CorporateFK { get => corporateFK; set { corporateFK = value;}}
		/// <summary>
		/// When this is null, CorporateFK is left out of the URL string entirely. When it is set
		/// and parents are requested, the whole Corporate record is nested in its place.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? corporateFK;
	
		///<summary>
		/// NoncorporateFK
		///</summary>
		[Display(Name = "NoncorporateFK", Description = "NoncorporateFK")]
		public int? NoncorporateFK { get => noncorporateFK; set { noncorporateFK = value;}}
		/// <summary>
		/// When this is null, NoncorporateFK is left out of the URL string, the same way as
		/// CorporateFK.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? noncorporateFK;
	
		///<summary>
		/// CreditLimit
		///</summary>
		[Display(Name = "CreditLimit", Description = "CreditLimit")]
		public decimal? CreditLimit { get => creditLimit; set { creditLimit = value;}}
		/// <summary>
		/// CreditLimit is nullable. When null, it is written as "CreditLimit=|" rather than left
		/// out.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? creditLimit;
	
		///<summary>
		/// TaxId
		///</summary>
		[Display(Name = "TaxId", Description = "TaxId")]
		[StringLength(20)]
		public string TaxId { get => taxId; set { taxId = value;}}
		/// <summary>
		/// StringLength(20) is checked by validation only. The string builders write longer values
		/// unchanged.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string taxId;
	
		///<summary>
		/// VATId
		///</summary>
		[Display(Name = "VATId", Description = "VATId")]
		[StringLength(20)]
		public string VATId { get => vatId; set { vatId = value;}}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vatId;
	
		///<summary>
		/// UserDataFK
		///</summary>
		[Display(Name = "UserDataFK", Description = "UserDataFK")]
			public int? UserDataFK { get => userDataFK; set { userDataFK = value;}}
		/// <summary>
		/// When this is null, UserDataFK is left out of the URL string. With parents requested, it
		/// is replaced by the UserData record's own block.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? userDataFK;
	
		///<summary>
		/// PayerID
		///</summary>
		[Display(Name = "PayerID", Description = "PayerID")]
		[StringLength(12)]
		public string PayerID { get => payerID; set { payerID = value;}}
		/// <summary>
		/// The 12-character limit is enforced only through data annotation validation.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string payerID;
	
		///<summary>
		/// LastDepositDate
		///</summary>
		[Display(Name = "LastDepositDate", Description = "LastDepositDate")]
		public DateTime? LastDepositDate {get => lastDepositDate; set {lastDepositDate = value;}}
		/// <summary>
		/// When a date is present, it is formatted with the current culture's DateTime.ToString.
		/// The text therefore depends on server culture.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? lastDepositDate;
	
		///<summary>
		/// LastPaymentDate
		///</summary>
		[Display(Name = "LastPaymentDate", Description = "LastPaymentDate")]
		public DateTime? LastPaymentDate {get => lastPaymentDate; set {lastPaymentDate = value;}}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? lastPaymentDate;
	
		///<summary>
		/// CreatedBy
		///</summary>
		[Display(Name = "CreatedBy", Description = "CreatedBy")]
		public int? CreatedBy {get => createdBy; set {createdBy = value;}}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;
	
		///<summary>
		/// CreatedOn
		///</summary>
		[Display(Name = "CreatedOn", Description = "CreatedOn")]
		public DateTime? CreatedOn {get => createdOn; set {createdOn = value;}}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
	
		///<summary>
		/// UpdatedBy
		///</summary>
		[Display(Name = "UpdatedBy", Description = "UpdatedBy")]
		public int? UpdatedBy {get => updatedBy; set {updatedBy = value;}}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;
	
		///<summary>
		/// UpdatedOn
		///</summary>
		[Display(Name = "UpdatedOn", Description = "UpdatedOn")]
		public DateTime? UpdatedOn {get => updatedOn; set {updatedOn = value;}}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;

        ///<summary>
        /// QrPerTransactionLimit
        ///</summary>
        [Display(Name = "QrPerTransactionLimit", Description = "QrPerTransactionLimit")]
        public decimal? QrPerTransactionLimit { get => qrPerTransactionLimit; set { qrPerTransactionLimit = value; } }
        /// <summary>
        /// When these QR limits are null, they are written as empty fields in the URL string. No
        /// range is enforced here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? qrPerTransactionLimit;

        ///<summary>
        /// QrDailyLimit
        ///</summary>
        [Display(Name = "QrDailyLimit", Description = "QrDailyLimit")]
        public decimal? QrDailyLimit { get => qrDailyLimit; set { qrDailyLimit = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? qrDailyLimit;

        ///<summary>
        /// IsMerchantQrSuspended
        ///</summary>
        [Display(Name = "IsMerchantQrSuspended", Description = "IsMerchantQrSuspended")]
        public bool IsMerchantQrSuspended { get => isMerchantQrSuspended; set { isMerchantQrSuspended = value; } }
        /// <summary>
        /// Non-nullable bools are always written, as "True" or "False", never as an empty field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isMerchantQrSuspended;
        /// <summary>
        /// IsCustomerQrSuspended
        /// </summary>
        [Display(Name = "IsCustomerQrSuspended", Description = "IsCustomerQrSuspended")]
        public bool IsCustomerQrSuspended { get => isCustomerQrSuspended; set { isCustomerQrSuspended = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isCustomerQrSuspended;

        ///<summary>
        /// IsDeleted
        ///</summary>
        [Display(Name = "IsDeleted", Description = "IsDeleted")]
		[Required]
		public bool IsDeleted {get => isDeleted; set {isDeleted = value;}}
		/// <summary>
		/// IsDeleted is always written, even when false. Because it is a non-nullable bool,
		/// [Required] cannot fail for it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
	
		///<summary>
		/// SysRowVersion
		///</summary>
		[Display(Name = "SysRowVersion", Description = "SysRowVersion")]
		[Required]
		public long SysRowVersion { get => sysRowVersion; set { sysRowVersion = value;}}
		/// <summary>
		/// The row version behind SysRowVersion above; the DTO readers set it from the row.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
	
		///<summary>
		/// SysRef
		///</summary>
		[Display(Name = "SysRef", Description = "SysRef")]
		[StringLength(16)]
		public string SysRef { get => sysRef; set { sysRef = value;}}
		/// <summary>
		/// The 16-character limit on SysRef is checked by validation, not by the setter.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;
	
		///<summary>
		/// Notes
		///</summary>
		[Display(Name = "Notes", Description = "Notes")]
		public string Notes {get => notes; set {notes = value;}}
		/// <summary>
		/// Notes has no length limit. Any "|", "=" or "{" in it goes into the URL string as is,
		/// apart from the replacements made by ToString and ToStringJson.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes;
		#endregion Primitive Properties

		#region Navigation Properties

		/// <summary>
		/// dbo.tbCorporate.CorporateCorporateFK
		/// dbo.tbCorporate.CorporateCustomerFKs
		/// Backing Field
		/// </summary>
		#pragma warning disable 0169
		private Corporate corporateCorporateFK;
		#pragma warning restore 0169
	
		/// <summary>
		/// dbo.tbNoncorporate.NoncorporateNoncorporateFK
		/// dbo.tbNoncorporate.NoncorporateCustomerFKs
		/// Backing Field
		/// </summary>
		#pragma warning disable 0169
		private Noncorporate noncorporateNoncorporateFK;
		#pragma warning restore 0169
	
		/// <summary>
		/// dbo.tbUserData.UserDataUserDataFK
		/// dbo.tbUserData.UserDataCustomerFKs
		/// Backing Field
		/// </summary>
		#pragma warning disable 0169
		private UserData userDataUserDataFK;
		#pragma warning restore 0169

		#endregion Navigation Properties

		#region Static Collections
		/// <summary>
		/// Get the class-level table name
		/// </summary>
		public string _ModelName {get => "Customer";}
	
		/// <summary>
		/// Returns'[dbo].[tbCustomer]'
		/// </summary>
		public string _TableName {get => "[dbo].[tbCustomer]";}
		/// <summary>
		/// This holds the same literal that _TableName returns. Both must change together if the
		/// table is renamed.
		/// </summary>
		private static string tableName = "[dbo].[tbCustomer]";
	
		/// <summary>
		/// Select statement to return records
		/// </summary>
		public string _SelectSQL {get => "SELECT * FROM [dbo].[tbCustomer]";}
	
		/// <summary>
		///  Converts this Customer instance values to an URL Parameter String
		/// </summary>
		/// <returns>Customer instance as an URL-ready Data String</returns>
		public override string ToString() {
			// Passes through the same string as ToStringUrlParameters with withParents left false.
			// Double quotes become single quotes, and every "{" becomes the MVCJSONBEGIN marker.
			// Every "|" is removed, including the separators, so fields run together, e.g.
			// "EntryID=5CreditLimit=100.50".
			return ToStringUrlParameters().Replace(@"""","'").Replace("{",@"MVCJSONBEGIN").Replace("|","");
		}
	
		/// <summary>
		///  Converts this Customer instance values to a LoadJSON Parameter String
		/// </summary>
		/// <returns>Customer instance as an LoadJSON-ready Data String</returns>
		public string ToStringJson(bool withParents = true) {
			// Unlike ToString, this includes parent records by default and keeps the "|"
			// separators. After the quote and brace swaps, "#" becomes %23, "^" becomes %40 and
			// "&" becomes %26. The order matters only in that the marker swap runs before these,
			// so no marker text is touched. No other characters are escaped, including "%", "="
			// and "|" inside values.
			return ToStringUrlParameters(withParents).Replace(@"""","'").Replace("{",@"MVCJSONBEGIN").Replace("#",@"%23").Replace("^",@"%40").Replace("&",@"%26");
		}
	
		/// <summary>
		///  Converts this Customer instance values to an URL Parameter String
		/// </summary>
		/// <returns>Customer instance as an URL-ready Data String</returns>
		public string ToStringUrlParameters(bool withParents = false) {
			// Builds one record as "MVCJSONBEGIN" + "Name=value|" pairs + "MVCJSONEND". Values are
			// written raw, with no escaping. If EntryID is below 1 (not yet saved), it is written
			// as "EntryID=|". Null foreign keys are left out entirely, while other null or empty
			// fields are still written as "Name=|". With withParents, a set foreign key is
			// replaced by the parent's own nested MVCJSONBEGIN…MVCJSONEND block, and the flag is
			// passed down to it. Decimals and dates use the current culture's ToString, and bools
			// give "True"/"False". Field order does not follow declaration order: SysRowVersion
			// and SysRef come before the Qr fields, and Notes comes last. For example, EntryID 5,
			// CreditLimit 100.50 and no foreign keys start as
			// "MVCJSONBEGINEntryID=5|CreditLimit=100.50|TaxId=|…".
			return "MVCJSONBEGIN" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "|" : "EntryID=|") + (CorporateFK == null ? "" : (withParents ? "CorporateCorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "|" : "CorporateFK=" + CorporateFK.ToString() + "|")) + (NoncorporateFK == null ? "" : (withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "|" : "NoncorporateFK=" + NoncorporateFK.ToString() + "|")) + (CreditLimit == null ? "CreditLimit=|" : "CreditLimit=" + CreditLimit.ToString() + "|") + (string.IsNullOrEmpty(TaxId) ? "TaxId=|" : "TaxId=" + TaxId + "|") + (string.IsNullOrEmpty(VATId) ? "VATId=|" : "VATId=" + VATId + "|") + (UserDataFK == null ? "" : (withParents ? "UserDataUserDataFK=" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "|" : "UserDataFK=" + UserDataFK.ToString() + "|")) + (string.IsNullOrEmpty(PayerID) ? "PayerID=|" : "PayerID=" + PayerID + "|") + (LastDepositDate == null ? "LastDepositDate=|" : "LastDepositDate=" + LastDepositDate.ToString() + "|") + (LastPaymentDate == null ? "LastPaymentDate=|" : "LastPaymentDate=" + LastPaymentDate.ToString() + "|") + (CreatedBy == null ? "CreatedBy=|" : "CreatedBy=" + CreatedBy.ToString() + "|") + (CreatedOn == null ? "CreatedOn=|" : "CreatedOn=" + CreatedOn.ToString() + "|") + (UpdatedBy == null ? "UpdatedBy=|" : "UpdatedBy=" + UpdatedBy.ToString() + "|") + (UpdatedOn == null ? "UpdatedOn=|" : "UpdatedOn=" + UpdatedOn.ToString() + "|") + "IsDeleted=" + IsDeleted.ToString() + "|" + "SysRowVersion=" + SysRowVersion.ToString() + "|" + (string.IsNullOrEmpty(SysRef) ? "SysRef=|" : "SysRef=" + SysRef + "|") + (QrPerTransactionLimit == null ? "QrPerTransactionLimit=|" : "QrPerTransactionLimit=" + QrPerTransactionLimit.ToString() + "|") + (QrDailyLimit == null ? "QrDailyLimit=|" : "QrDailyLimit=" + QrDailyLimit.ToString() + "|") + "IsMerchantQrSuspended=" + IsMerchantQrSuspended.ToString() + "|" + "IsCustomerQrSuspended=" + IsCustomerQrSuspended.ToString() + "|" + (string.IsNullOrEmpty(Notes) ? "Notes=|" : "Notes=" + Notes + "|") + "MVCJSONEND";
		}
	
		/// <summary>
		/// Converts this Customer instance values to an URL String with noted limitations, such as quotes and brackets
		/// </summary>
		/// <returns>Customer instance as an URL-ready Data String</returns>
		public string ToStringUrl() {
			// Strips both markers and every "|" from the output without parents, so nested parent
			// blocks never appear here. For example, "MVCJSONBEGINEntryID=5|…MVCJSONEND" becomes
			// "EntryID=5…".
			return ToStringUrlParameters().Replace("MVCJSONBEGIN","").Replace("MVCJSONEND","").Replace("|","");
		}
		/// <summary>
		/// Foreign Key Method: AddressBookCustomerCustomerFK [dbo].[tbAddressBookCustomer]
		/// Alias method: AddressBookCustomerCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressBookCustomer"/> of AddressBookCustomerCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbAddressBookCustomer

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerCustomerFKs(string sqlFilter = "") {
			return DTO.AddressBookCustomer(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressBookCustomer] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesCustomerFKs(string sqlFilter = "") {
			return DTO.BroadcastMessages(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBroadcastMessages] WHERE CustomerFK = @CustomerFK " + sqlFilter, new System.Data.SqlClient.SqlParameter("@CustomerFK", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressBuildingLeaseLandlordFK [dbo].[tbAddressBuildingLease]
		/// Alias method: AddressBuildingLeaseLandlordFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressBuildingLease"/> of AddressBuildingLeaseLandlordFK</returns>
		/// <remarks>
		/// FK Table: tbAddressBuildingLease

		/// FK Column: LandlordFK
		/// </remarks>
		public virtual async Task<ICollection<AddressBuildingLease>> AddressBuildingLeaseLandlordFKs(string sqlFilter = "") {
			return DTO.AddressBuildingLease(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressBuildingLease] WHERE LandlordFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressBuildingLeaseTenantFK [dbo].[tbAddressBuildingLease]
		/// Alias method: AddressBuildingLeaseTenantFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressBuildingLease"/> of AddressBuildingLeaseTenantFK</returns>
		/// <remarks>
		/// FK Table: tbAddressBuildingLease

		/// FK Column: TenantFK
		/// </remarks>
		public virtual async Task<ICollection<AddressBuildingLease>> AddressBuildingLeaseTenantFKs(string sqlFilter = "") {
			return DTO.AddressBuildingLease(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressBuildingLease] WHERE TenantFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationAmenityOwnedBy [dbo].[tbAddressLocationAmenity]
		/// Alias method: AddressLocationAmenityOwnedBys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationAmenity"/> of AddressLocationAmenityOwnedBy</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationAmenity

		/// FK Column: OwnedBy
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationAmenity>> AddressLocationAmenityOwnedBys(string sqlFilter = "") {
			return DTO.AddressLocationAmenity(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationAmenity] WHERE OwnedBy = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationAmenityMtceMaintainedBy [dbo].[tbAddressLocationAmenityMtce]
		/// Alias method: AddressLocationAmenityMtceMaintainedBys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationAmenityMtce"/> of AddressLocationAmenityMtceMaintainedBy</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationAmenityMtce

		/// FK Column: MaintainedBy
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationAmenityMtce>> AddressLocationAmenityMtceMaintainedBys(string sqlFilter = "") {
			return DTO.AddressLocationAmenityMtce(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationAmenityMtce] WHERE MaintainedBy = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationLeaseLandlordFK [dbo].[tbAddressLocationLease]
		/// Alias method: AddressLocationLeaseLandlordFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationLease"/> of AddressLocationLeaseLandlordFK</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationLease

		/// FK Column: LandlordFK
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationLease>> AddressLocationLeaseLandlordFKs(string sqlFilter = "") {
			return DTO.AddressLocationLease(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationLease] WHERE LandlordFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationLeaseTenantFK [dbo].[tbAddressLocationLease]
		/// Alias method: AddressLocationLeaseTenantFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationLease"/> of AddressLocationLeaseTenantFK</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationLease

		/// FK Column: TenantFK
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationLease>> AddressLocationLeaseTenantFKs(string sqlFilter = "") {
			return DTO.AddressLocationLease(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationLease] WHERE TenantFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationOccupantCustomerFK [dbo].[tbAddressLocationOccupant]
		/// Alias method: AddressLocationOccupantCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationOccupant"/> of AddressLocationOccupantCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationOccupant

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationOccupant>> AddressLocationOccupantCustomerFKs(string sqlFilter = "") {
			return DTO.AddressLocationOccupant(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationOccupant] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationOwnerCustomerFK [dbo].[tbAddressLocationOwner]
		/// Alias method: AddressLocationOwnerCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationOwner"/> of AddressLocationOwnerCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationOwner

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationOwner>> AddressLocationOwnerCustomerFKs(string sqlFilter = "") {
			return DTO.AddressLocationOwner(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationOwner] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AddressLocationUsageUsageBy [dbo].[tbAddressLocationUsage]
		/// Alias method: AddressLocationUsageUsageBys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AddressLocationUsage"/> of AddressLocationUsageUsageBy</returns>
		/// <remarks>
		/// FK Table: tbAddressLocationUsage

		/// FK Column: UsageBy
		/// </remarks>
		public virtual async Task<ICollection<AddressLocationUsage>> AddressLocationUsageUsageBys(string sqlFilter = "") {
			return DTO.AddressLocationUsage(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationUsage] WHERE UsageBy = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AffidavitDeclarant [dbo].[tbAffidavit]
		/// Alias method: AffidavitDeclarants
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="Affidavit"/> of AffidavitDeclarant</returns>
		/// <remarks>
		/// FK Table: tbAffidavit

		/// FK Column: DeclarantFK
		/// </remarks>
		public virtual async Task<ICollection<Affidavit>> AffidavitDeclarants(string sqlFilter = "") {
			return DTO.Affidavit(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAffidavit] WHERE DeclarantFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AffidavitRecipientRecipient [dbo].[tbAffidavitRecipient]
		/// Alias method: AffidavitRecipientRecipients
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AffidavitRecipient"/> of AffidavitRecipientRecipient</returns>
		/// <remarks>
		/// FK Table: tbAffidavitRecipient

		/// FK Column: RecipientFK
		/// </remarks>
		public virtual async Task<ICollection<AffidavitRecipient>> AffidavitRecipientRecipients(string sqlFilter = "") {
			return DTO.AffidavitRecipient(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAffidavitRecipient] WHERE RecipientFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: ApplicationSubmittedCustomerFK [dbo].[tbApplicationSubmitted]
		/// Alias method: ApplicationSubmittedCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="ApplicationSubmitted"/> of ApplicationSubmittedCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbApplicationSubmitted

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<ApplicationSubmitted>> ApplicationSubmittedCustomerFKs(string sqlFilter = "") {
			return DTO.ApplicationSubmitted(await MyCode.Utils.V("SELECT * FROM [dbo].[tbApplicationSubmitted] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: AutoSweepSetupCustomerFK [dbo].[tbAutoSweepSetup]
		/// Alias method: AutoSweepSetupCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="AutoSweepSetup"/> of AutoSweepSetupCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbAutoSweepSetup

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<AutoSweepSetup>> AutoSweepSetupCustomerFKs(string sqlFilter = "") {
			return DTO.AutoSweepSetup(await MyCode.Utils.V("SELECT * FROM [dbo].[tbAutoSweepSetup] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankCustomerFK [dbo].[tbBank]
		/// Alias method: BankCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="Bank"/> of BankCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBank

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<Bank>> BankCustomerFKs(string sqlFilter = "") {
			return DTO.Bank(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBank] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankDepositSenderFK [dbo].[tbBankDeposit]
		/// Alias method: BankDepositSenderFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankDeposit"/> of BankDepositSenderFK</returns>
		/// <remarks>
		/// FK Table: tbBankDeposit

		/// FK Column: SenderFK
		/// </remarks>
		public virtual async Task<ICollection<BankDeposit>> BankDepositSenderFKs(string sqlFilter = "") {
			return DTO.BankDeposit(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankDeposit] WHERE SenderFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankDepositBeneficiariesBeneficiary [dbo].[tbBankDepositBeneficiaries]
		/// Alias method: BankDepositBeneficiariesBeneficiarys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankDepositBeneficiaries"/> of BankDepositBeneficiariesBeneficiary</returns>
		/// <remarks>
		/// FK Table: tbBankDepositBeneficiaries

		/// FK Column: BeneficiaryFK
		/// </remarks>
		public virtual async Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesBeneficiarys(string sqlFilter = "") {
			return DTO.BankDepositBeneficiaries(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankDepositBeneficiaries] WHERE BeneficiaryFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankNameCustomerFK [dbo].[tbBankName]
		/// Alias method: BankNameCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankName"/> of BankNameCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBankName

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<BankName>> BankNameCustomerFKs(string sqlFilter = "") {
			return DTO.BankName(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankName] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankTransactionSenderFK [dbo].[tbBankTransaction]
		/// Alias method: BankTransactionSenderFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankTransaction"/> of BankTransactionSenderFK</returns>
		/// <remarks>
		/// FK Table: tbBankTransaction

		/// FK Column: SenderFK
		/// </remarks>
		public virtual async Task<ICollection<BankTransaction>> BankTransactionSenderFKs(string sqlFilter = "") {
			return DTO.BankTransaction(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankTransaction] WHERE SenderFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankTransactionRecipientFK [dbo].[tbBankTransaction]
		/// Alias method: BankTransactionRecipientFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankTransaction"/> of BankTransactionRecipientFK</returns>
		/// <remarks>
		/// FK Table: tbBankTransaction

		/// FK Column: RecipientFK
		/// </remarks>
		public virtual async Task<ICollection<BankTransaction>> BankTransactionRecipientFKs(string sqlFilter = "") {
			return DTO.BankTransaction(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankTransaction] WHERE RecipientFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankTransactionBeneficiariesBeneficiary [dbo].[tbBankTransactionBeneficiaries]
		/// Alias method: BankTransactionBeneficiariesBeneficiarys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankTransactionBeneficiaries"/> of BankTransactionBeneficiariesBeneficiary</returns>
		/// <remarks>
		/// FK Table: tbBankTransactionBeneficiaries

		/// FK Column: BeneficiaryFK
		/// </remarks>
		public virtual async Task<ICollection<BankTransactionBeneficiaries>> BankTransactionBeneficiariesBeneficiarys(string sqlFilter = "") {
			return DTO.BankTransactionBeneficiaries(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankTransactionBeneficiaries] WHERE BeneficiaryFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BankTransactionBeneficiaryBeneficiary [dbo].[tbBankTransactionBeneficiary]
		/// Alias method: BankTransactionBeneficiaryBeneficiarys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BankTransactionBeneficiary"/> of BankTransactionBeneficiaryBeneficiary</returns>
		/// <remarks>
		/// FK Table: tbBankTransactionBeneficiary

		/// FK Column: BeneficiaryFK
		/// </remarks>
		public virtual async Task<ICollection<BankTransactionBeneficiary>> BankTransactionBeneficiaryBeneficiarys(string sqlFilter = "") {
			return DTO.BankTransactionBeneficiary(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBankTransactionBeneficiary] WHERE BeneficiaryFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BillBoardBookingCustomerFK [dbo].[tbBillBoardBooking]
		/// Alias method: BillBoardBookingCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BillBoardBooking"/> of BillBoardBookingCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBillBoardBooking

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<BillBoardBooking>> BillBoardBookingCustomerFKs(string sqlFilter = "") {
			return DTO.BillBoardBooking(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBillBoardBooking] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BillComplaintsComplainantFK [dbo].[tbBillComplaints]
		/// Alias method: BillComplaintsComplainantFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BillComplaints"/> of BillComplaintsComplainantFK</returns>
		/// <remarks>
		/// FK Table: tbBillComplaints

		/// FK Column: ComplainantFK
		/// </remarks>
		public virtual async Task<ICollection<BillComplaints>> BillComplaintsComplainantFKs(string sqlFilter = "") {
			return DTO.BillComplaints(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBillComplaints] WHERE ComplainantFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BillDeliveryDeliveredBy [dbo].[tbBillDelivery]
		/// Alias method: BillDeliveryDeliveredBys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BillDelivery"/> of BillDeliveryDeliveredBy</returns>
		/// <remarks>
		/// FK Table: tbBillDelivery

		/// FK Column: DeliveredBy
		/// </remarks>
		public virtual async Task<ICollection<BillDelivery>> BillDeliveryDeliveredBys(string sqlFilter = "") {
			return DTO.BillDelivery(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBillDelivery] WHERE DeliveredBy = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BillDeliveryReceivedBy [dbo].[tbBillDelivery]
		/// Alias method: BillDeliveryReceivedBys
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BillDelivery"/> of BillDeliveryReceivedBy</returns>
		/// <remarks>
		/// FK Table: tbBillDelivery

		/// FK Column: ReceivedBy
		/// </remarks>
		public virtual async Task<ICollection<BillDelivery>> BillDeliveryReceivedBys(string sqlFilter = "") {
			return DTO.BillDelivery(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBillDelivery] WHERE ReceivedBy = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BilledCustomerCustomerFK [dbo].[tbBilledCustomer]
		/// Alias method: BilledCustomerCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BilledCustomer"/> of BilledCustomerCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBilledCustomer

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<BilledCustomer>> BilledCustomerCustomerFKs(string sqlFilter = "") {
			return DTO.BilledCustomer(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledCustomer] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BilledMeterCustomerCustomerFK [dbo].[tbBilledMeterCustomer]
		/// Alias method: BilledMeterCustomerCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BilledMeterCustomer"/> of BilledMeterCustomerCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBilledMeterCustomer

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<BilledMeterCustomer>> BilledMeterCustomerCustomerFKs(string sqlFilter = "") {
			return DTO.BilledMeterCustomer(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledMeterCustomer] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BilledPropertyCustomerCustomerFK [dbo].[tbBilledPropertyCustomer]
		/// Alias method: BilledPropertyCustomerCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BilledPropertyCustomer"/> of BilledPropertyCustomerCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBilledPropertyCustomer

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<BilledPropertyCustomer>> BilledPropertyCustomerCustomerFKs(string sqlFilter = "") {
			return DTO.BilledPropertyCustomer(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledPropertyCustomer] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		/// <summary>
		/// Foreign Key Method: BilledVehicleCustomerCustomerFK [dbo].[tbBilledVehicleCustomer]
		/// Alias method: BilledVehicleCustomerCustomerFKs
		/// </summary>
		/// <param name="sqlFilter">Optional filter for the lazy load, e.g. WHERE Active = 1 ORDER BY Name OFFSET 0 limit 100</param>
		/// <returns>One or many <see cref="BilledVehicleCustomer"/> of BilledVehicleCustomerCustomerFK</returns>
		/// <remarks>
		/// FK Table: tbBilledVehicleCustomer

		/// FK Column: CustomerFK
		/// </remarks>
		public virtual async Task<ICollection<BilledVehicleCustomer>> BilledVehicleCustomerCustomerFKs(string sqlFilter = "") {
			return DTO.BilledVehicleCustomer(await MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledVehicleCustomer] WHERE CustomerFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		#endregion
		public static int ByEntryID { get; set; }
		public string CustomerId { get; set; }
		public string EmailAddress { get; set; }
		public int Id { get; set; }
		public string SMSPhoneNumber { get; set; }
		public int? SalesRepresentativeFK { get; set; }
		public static string SysDataSP { get; set; }
		public string Value { get; set; }
	}
}
