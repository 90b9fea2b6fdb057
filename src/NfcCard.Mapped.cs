using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// _ModelName : a short name of the model
	/// _TableName : database table name
	/// _SelectSQL : contents of the 'select' when row(s) is being queried
	/// ToStringUrl() : convert to "querystring" format without starting & end '?' and '&'
	/// ToStringUrlParameters() : convert to "querystring" format with starting '?' and without ending '&'
    /// Note : these models are meant to be as pure as possible
	/// </summary>

    [System.ComponentModel.DataAnnotations.Schema.Table("tbNfcCard", Schema = "dbo")]
    public partial class NfcCard
    {
        // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
        public const string eEntryID = "EntryID";
        public const string eTagId = "TagId";
        public const string eCustomerFK = "CustomerFK";
        public const string eBalance = "Balance";
        public const string eCurrencyFK = "CurrencyFK";
        public const string eEncryptedCardPIN = "EncryptedCardPIN";
        public const string eUserDeviceFK = "UserDeviceFK";
        public const string eIsVendorRestricted = "IsVendorRestricted";
        public const string ePerTransactionLimit = "PerTransactionLimit";
        public const string ePerdailyLimit = "PerdailyLimit";
        public const string eIsSuspended = "IsSuspended";
        public const string esysNfcCardName = "sysNfcCardName";
        public const string eDateUsageStopped = "DateUsageStopped";
        public const string eCreatedBy = "CreatedBy";
        public const string eCreatedOn = "CreatedOn";
        public const string eUpdatedBy = "UpdatedBy";
        public const string eUpdatedOn = "UpdatedOn";
        public const string eIsDeleted = "IsDeleted";
        public const string eSysRowVersion = "SysRowVersion";
        public const string eSysRef = "SysRef";
        public const string eCustomerPhoneFK = "CustomerPhoneFK";
        public const string eQrCode = "QrCode";

        
        public NfcCard()
        {
        }

        private Customer _Customer;
        private Currency _Currency;
        private UserDevice _UserDevice;
        private CustomerPhone _CustomerPhone;
        private static string _SysDataSP = ConfigurationManager.AppSettings["SysDataSP"];
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        public string NfcCardNumber { get; set; }
        public bool IsActive { get; set; }
        public int? NoncorporateFK { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Tag Id")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string TagId { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerCustomerFK")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Customer")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Balance")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Balance { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Currency")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        public int CurrencyFK { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Encrypted Card PIN")]
        public string EncryptedCardPIN { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "User Device")]
        public Nullable<int> UserDeviceFK { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Vendor Restricted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsVendorRestricted { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Per Transaction Limit")]
        public decimal PerTransactionLimit { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Perdaily Limit")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> PerdailyLimit { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Suspended?")]
        public bool IsSuspended { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "sys Nfc Card Name")]
        public string sysNfcCardName { get; set; }

        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Date Usage Stopped")]
        public Nullable<System.DateTime> DateUsageStopped { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Customer Phone")]
        public Nullable<int> CustomerPhoneFK { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Qr Code")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string QrCode { get; set; }

        /// <summary>
        /// Short name of this Model
        /// </summary>
        public string _ModelName
        { get { return "NfcCard"; } }

        /// <summary>
        /// Table name in database (if any)
        /// </summary>
        public string _TableName
        { get { return @"tbNfcCard"; } }

        /// <summary>
        /// Selection from database
        /// </summary>
        public string _SelectSQL
        { get { return @"SELECT * FROM tbNfcCard"; } }

        /// <summary>
        /// For logging client request
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("& ", "⋙ ").Replace("? ", "❓ ").Replace("&", "");
        }

        /// <summary>
        /// To escape '&' in json string
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("& ", "⋙ ").Replace("? ", "❓ ").Replace("&", "\\u0026").Replace(" ", "%20").Replace("+ ", "+");
        }

        /// <summary>
        /// Conversion to URL parameters
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in NfcCard.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "? "
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(TagId) ? "TagId="+"null&" : "TagId=" + TagId + "&")
                + (CustomerFK < 1 ? "" : withParents ? CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&")
                + (Balance == null ? "Balance="+"null&" : "Balance=" + Balance.ToString() + "&")
                + (CurrencyFK < 1 ? "" : withParents ? CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
                + (string.IsNullOrEmpty(EncryptedCardPIN) ? "EncryptedCardPIN=" + "null&" : "EncryptedCardPIN=" + EncryptedCardPIN + "&")
                + ((UserDeviceFK == null) ? "" : withParents ? UserDeviceUserDeviceFK.ToStringUrlParameters(withParents) + "&" : "UserDeviceFK=" + UserDeviceFK.ToString() + "&")
                + "IsVendorRestricted="+IsVendorRestricted.ToString()+"&"
                + (PerTransactionLimit == 0 ? "PerTransactionLimit=0.00&": "PerTransactionLimit=" + PerTransactionLimit.ToString() + "&")
                + (PerdailyLimit == null ? "PerdailyLimit="+"null&" : "PerdailyLimit=" + PerdailyLimit.ToString() + "&")
                + "IsSuspended="+IsSuspended.ToString()+"&"
                + (string.IsNullOrEmpty(sysNfcCardName) ? "sysNfcCardName="+"null&" : "sysNfcCardName=" + sysNfcCardName + "&")
                + (DateUsageStopped == null ? "DateUsageStopped=" + "null&" : "DateUsageStopped=" + DateUsageStopped.ToString() + "&")
                + (CreatedBy == null ? "CreatedBy="+"null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn="+"null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy="+"null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn="+"null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted="+IsDeleted.ToString()+"&"
                + "SysRowVersion="+SysRowVersion.ToString()+"&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef="+"null&" : "SysRef=" + SysRef + "&")
                + (CustomerPhoneFK == null ? "" : withParents ? CustomerPhoneCustomerPhoneFK.ToStringUrlParameters(withParents) + "&" : "CustomerPhoneFK=" + CustomerPhoneFK.ToString() + "&")
                + (string.IsNullOrEmpty(QrCode) ? "QrCode="+"null" : "QrCode=" + QrCode + "&")
                + "";
        }
        #endif

        /// <summary>
        /// Formatted for URL parameters
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("? ", "").Replace("&", "");
        }

        #region snippet_BalanceCheckNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<BalanceCheck>> BalanceCheckNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<BalanceCheck> BalanceChecks = await DTO.BalanceCheck("SELECT * FROM tbBalanceCheck WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return BalanceChecks;
        }
        #endregion

        #region snippet_ExpectedFundingNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<ExpectedFunding>> ExpectedFundingNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<ExpectedFunding> ExpectedFundings = await DTO.ExpectedFunding("SELECT * FROM tbExpectedFunding WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return ExpectedFundings;
        }
        #endregion

        #region snippet_NfcCardAttachmentNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<NfcCardAttachment>> NfcCardAttachmentNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<NfcCardAttachment> NfcCardAttachments = await DTO.NfcCardAttachment("SELECT * FROM tbNfcCardAttachment WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return NfcCardAttachments;
        }
        #endregion

        #region snippet_NfcCollectorNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<NfcCollector>> NfcCollectorNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<NfcCollector> NfcCollectors = await DTO.NfcCollector("SELECT * FROM tbNfcCollector WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return NfcCollectors;
        }
        #endregion

        #region snippet_NfcPaymentPayingCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<NfcPayment>> NfcPaymentPayingCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<NfcPayment> NfcPayments = await DTO.NfcPayment("SELECT * FROM tbNfcPayment WHERE PayingCardFK=" + this.EntryID + sqlFilter);
            return NfcPayments;
        }
        #endregion

        #region snippet_NfcPaymentReceivingCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<NfcPayment>> NfcPaymentReceivingCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<NfcPayment> NfcPayments = await DTO.NfcPayment("SELECT * FROM tbNfcPayment WHERE ReceivingCardFK=" + this.EntryID + sqlFilter);
            return NfcPayments;
        }
        #endregion

        #region snippet_NfcPaymentQrPayingCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<NfcPaymentQr>> NfcPaymentQrPayingCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<NfcPaymentQr> NfcPaymentQrs = await DTO.NfcPaymentQr("SELECT * FROM tbNfcPaymentQr WHERE PayingCardFK=" + this.EntryID + sqlFilter);
            return NfcPaymentQrs;
        }
        #endregion

        #region snippet_NfcPaymentQrReceivingCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<NfcPaymentQr>> NfcPaymentQrReceivingCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<NfcPaymentQr> NfcPaymentQrs = await DTO.NfcPaymentQr("SELECT * FROM tbNfcPaymentQr WHERE ReceivingCardFK=" + this.EntryID + sqlFilter);
            return NfcPaymentQrs;
        }
        #endregion

        #region snippet_StaffAttendanceNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<StaffAttendance>> StaffAttendanceNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<StaffAttendance> StaffAttendances = await DTO.StaffAttendance("SELECT * FROM tbStaffAttendance WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return StaffAttendances;
        }
        #endregion

        #region snippet_UserDeviceDefaultNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<UserDevice>> UserDeviceDefaultNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<UserDevice> UserDevices = await DTO.UserDevice("SELECT * FROM tbUserDevice WHERE DefaultNfcCardFK=" + this.EntryID + sqlFilter);
            return UserDevices;
        }
        #endregion

        #region snippet_VehicleTagNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<VehicleTag>> VehicleTagNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<VehicleTag> VehicleTags = await DTO.VehicleTag("SELECT * FROM tbVehicleTag WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return VehicleTags;
        }
        #endregion

        #region snippet_VendorCardNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<VendorCard>> VendorCardNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<VendorCard> VendorCards = await DTO.VendorCard("SELECT * FROM tbVendorCard WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return VendorCards;
        }
        #endregion

        #region snippet_VisitorNfcCardFKs
        public async virtual System.Threading.Tasks.Task<ICollection<Visitor>> VisitorNfcCardFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!(sqlFilter.Trim() == string.Empty) && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }
            List<Visitor> Visitors = await DTO.Visitor("SELECT * FROM tbVisitor WHERE NfcCardFK=" + this.EntryID + sqlFilter);
            return Visitors;
        }
        #endregion


        #region snippet_CustomerCustomerFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"CustomerFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NfcCardCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (this.CustomerFK < 1)
                {
                    return null;
                }
                if (_Customer == null)
                {
                    _Customer = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID=" + this.CustomerFK.ToString()).FirstOrDefault();
                }
                return _Customer;
            }
        }
        #endregion

        #region snippet_CurrencyCurrencyFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"CurrencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NfcCardCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (this.CurrencyFK < 1)
                {
                    return null;
                }
                if (_Currency == null)
                {
                    _Currency = DTO.Currency_X(@"SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault();
                }
                return _Currency;
            }
        }
        #endregion

        #region snippet_UserDeviceUserDeviceFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"UserDeviceFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NfcCardUserDeviceFKs")]
        public virtual UserDevice UserDeviceUserDeviceFK
        {
            get
            {
                if (this.UserDeviceFK == null)
                {
                    return null;
                }
                if (_UserDevice == null)
                {
                    _UserDevice = DTO.UserDevice_X(@"SELECT * FROM tbUserDevice WHERE EntryID=" + this.UserDeviceFK.ToString()).FirstOrDefault();
                }
                return _UserDevice;
            }
        }
        #endregion

        #region snippet_CustomerPhoneCustomerPhoneFK
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"CustomerPhoneFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NfcCardCustomerPhoneFKs")]
        public virtual CustomerPhone CustomerPhoneCustomerPhoneFK
        {
            get
            {
                if (this.CustomerPhoneFK == null)
                {
                    return null;
                }
                if (_CustomerPhone == null)
                {
                    _CustomerPhone = DTO.CustomerPhone_X(@"SELECT * FROM tbCustomerPhone WHERE EntryID=" + this.CustomerPhoneFK.ToString()).FirstOrDefault();
                }
                return _CustomerPhone;
            }
        }
        #endregion

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Get all records
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        #if REPEAT // built in NfcCard.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".[NfcCard.GET] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @search=" + Utils.valNull(search)
                + ", @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get first row by this id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[NfcCard.GET] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @search=" + Utils.valNull(search)
                + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        /// <summary>
        /// Get lastrow by this id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in NfcCard.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[NfcCard.GET] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @search=" + Utils.valNull(search)
                + ", @END_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get the previous row by this id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in NfcCard.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[NfcCard.GET] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @search=" + Utils.valNull(search)
                + ", @BEFORE_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Get the next row by this id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in NfcCard.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[NfcCard.GET] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @search=" + Utils.valNull(search)
                + ", @AFTER_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
